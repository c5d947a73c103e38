namespace CYLAVIK.Forms
{
    partial class FrmAuditReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpAr = new System.Windows.Forms.GroupBox();
            this.CmdReport = new System.Windows.Forms.Button();
            this.CmdAsReturn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.dgvAuditRpt = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.CmbMember = new System.Windows.Forms.ComboBox();
            this.lblNameFirm = new System.Windows.Forms.Label();
            this.CmbFirm = new System.Windows.Forms.ComboBox();
            this.lblMemNo = new System.Windows.Forms.Label();
            this.CmbMemNo = new System.Windows.Forms.ComboBox();
            this.grpAr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuditRpt)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAr
            // 
            this.grpAr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAr.Controls.Add(this.CmdReport);
            this.grpAr.Controls.Add(this.CmdAsReturn);
            this.grpAr.Controls.Add(this.label2);
            this.grpAr.Controls.Add(this.label1);
            this.grpAr.Controls.Add(this.dgv2);
            this.grpAr.Controls.Add(this.btnExit);
            this.grpAr.Controls.Add(this.btnSave);
            this.grpAr.Controls.Add(this.btnImport);
            this.grpAr.Controls.Add(this.dgvAuditRpt);
            this.grpAr.Location = new System.Drawing.Point(5, 28);
            this.grpAr.Name = "grpAr";
            this.grpAr.Size = new System.Drawing.Size(876, 489);
            this.grpAr.TabIndex = 0;
            this.grpAr.TabStop = false;
            this.grpAr.Text = "Audit Report";
            this.grpAr.Enter += new System.EventHandler(this.grpAr_Enter);
            // 
            // CmdReport
            // 
            this.CmdReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdReport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdReport.Location = new System.Drawing.Point(327, 463);
            this.CmdReport.Name = "CmdReport";
            this.CmdReport.Size = new System.Drawing.Size(86, 23);
            this.CmdReport.TabIndex = 6;
            this.CmdReport.Text = "Audit Report";
            this.CmdReport.UseVisualStyleBackColor = true;
            this.CmdReport.Click += new System.EventHandler(this.CmdReport_Click);
            // 
            // CmdAsReturn
            // 
            this.CmdAsReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdAsReturn.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdAsReturn.Location = new System.Drawing.Point(419, 463);
            this.CmdAsReturn.Name = "CmdAsReturn";
            this.CmdAsReturn.Size = new System.Drawing.Size(147, 23);
            this.CmdAsReturn.TabIndex = 5;
            this.CmdAsReturn.Text = "&Import As Per Return";
            this.CmdAsReturn.UseVisualStyleBackColor = true;
            this.CmdAsReturn.Click += new System.EventHandler(this.CmdAsReturn_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(93, 470);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(166, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Press F5 To Search Remark";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 353);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(356, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "ITC On Capital Goods To Be Carry Forwarded With Year Wise Break Up :-";
            // 
            // dgv2
            // 
            this.dgv2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Location = new System.Drawing.Point(15, 369);
            this.dgv2.Name = "dgv2";
            this.dgv2.Size = new System.Drawing.Size(846, 91);
            this.dgv2.TabIndex = 2;
            this.dgv2.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv2_CellBeginEdit);
            this.dgv2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellEndEdit);
            this.dgv2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv2_CellClick);
            this.dgv2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvAuditRpt_EditingControlShowing);
            this.dgv2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvAuditRpt_KeyDown);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(794, 463);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(66, 23);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(726, 463);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(62, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "S&ave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Location = new System.Drawing.Point(569, 463);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(153, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "I&mport As Per Audit";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // dgvAuditRpt
            // 
            this.dgvAuditRpt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvAuditRpt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAuditRpt.Location = new System.Drawing.Point(15, 16);
            this.dgvAuditRpt.Name = "dgvAuditRpt";
            this.dgvAuditRpt.Size = new System.Drawing.Size(845, 334);
            this.dgvAuditRpt.TabIndex = 0;
            this.dgvAuditRpt.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv2_CellBeginEdit);
            this.dgvAuditRpt.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAuditRpt_CellEndEdit);
            this.dgvAuditRpt.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvAuditRpt_EditingControlShowing);
            this.dgvAuditRpt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvAuditRpt_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(375, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Name Of Member :-";
            // 
            // CmbMember
            // 
            this.CmbMember.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMember.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbMember.FormattingEnabled = true;
            this.CmbMember.Location = new System.Drawing.Point(480, 7);
            this.CmbMember.Name = "CmbMember";
            this.CmbMember.Size = new System.Drawing.Size(210, 21);
            this.CmbMember.TabIndex = 2;
            this.CmbMember.SelectedIndexChanged += new System.EventHandler(this.CmbMember_SelectedIndexChanged);
            this.CmbMember.Leave += new System.EventHandler(this.CmbMember_Leave);
            this.CmbMember.SelectedValueChanged += new System.EventHandler(this.CmbMember_SelectedValueChanged);
            // 
            // lblNameFirm
            // 
            this.lblNameFirm.AutoSize = true;
            this.lblNameFirm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNameFirm.Location = new System.Drawing.Point(8, 8);
            this.lblNameFirm.Name = "lblNameFirm";
            this.lblNameFirm.Size = new System.Drawing.Size(136, 13);
            this.lblNameFirm.TabIndex = 4;
            this.lblNameFirm.Text = "Name Of Consultant :-";
            // 
            // CmbFirm
            // 
            this.CmbFirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFirm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbFirm.FormattingEnabled = true;
            this.CmbFirm.Location = new System.Drawing.Point(152, 6);
            this.CmbFirm.Name = "CmbFirm";
            this.CmbFirm.Size = new System.Drawing.Size(221, 21);
            this.CmbFirm.TabIndex = 3;
            this.CmbFirm.Leave += new System.EventHandler(this.CmbFirm_Leave);
            this.CmbFirm.SelectedValueChanged += new System.EventHandler(this.CmbFirm_SelectedValueChanged);
            // 
            // lblMemNo
            // 
            this.lblMemNo.AutoSize = true;
            this.lblMemNo.Location = new System.Drawing.Point(695, 11);
            this.lblMemNo.Name = "lblMemNo";
            this.lblMemNo.Size = new System.Drawing.Size(93, 13);
            this.lblMemNo.TabIndex = 5;
            this.lblMemNo.Text = "Membership No. :-";
            // 
            // CmbMemNo
            // 
            this.CmbMemNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbMemNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbMemNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbMemNo.FormattingEnabled = true;
            this.CmbMemNo.Location = new System.Drawing.Point(799, 7);
            this.CmbMemNo.Name = "CmbMemNo";
            this.CmbMemNo.Size = new System.Drawing.Size(79, 21);
            this.CmbMemNo.TabIndex = 6;
            this.CmbMemNo.SelectedValueChanged += new System.EventHandler(this.CmbMemNo_SelectedValueChanged);
            // 
            // FrmAuditReport
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(890, 526);
            this.ControlBox = false;
            this.Controls.Add(this.CmbMemNo);
            this.Controls.Add(this.lblMemNo);
            this.Controls.Add(this.lblNameFirm);
            this.Controls.Add(this.CmbFirm);
            this.Controls.Add(this.CmbMember);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.grpAr);
            this.Name = "FrmAuditReport";
            this.Text = "Audit Report";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmAuditReport_Load);
            this.grpAr.ResumeLayout(false);
            this.grpAr.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAuditRpt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox grpAr;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.DataGridView dgvAuditRpt;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgv2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button CmdAsReturn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CmbMember;
        private System.Windows.Forms.Label lblNameFirm;
        private System.Windows.Forms.ComboBox CmbFirm;
        private System.Windows.Forms.Button CmdReport;
        private System.Windows.Forms.Label lblMemNo;
        private System.Windows.Forms.ComboBox CmbMemNo;
    }
}
