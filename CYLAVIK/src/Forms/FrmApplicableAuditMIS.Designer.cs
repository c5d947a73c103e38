namespace CYLAVIK.Forms
{
    partial class FrmApplicableAuditMIS
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.CmbSearchBy = new System.Windows.Forms.ComboBox();
            this.CmdSearch = new System.Windows.Forms.Button();
            this.GrdApplicableAudit = new System.Windows.Forms.DataGridView();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.TxtSearch = new KDKText();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdApplicableAudit)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search By";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.Add(this.GrdApplicableAudit);
            this.groupBox1.Controls.Add(this.CmdExit);
            this.groupBox1.Controls.Add(this.CmdSave);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(13, 9);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(754, 448);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Applicable Audit (MIS of Audit)";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmbSearchBy, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtSearch, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmdSearch, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(16, 19);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(720, 32);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // CmbSearchBy
            // 
            this.CmbSearchBy.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbSearchBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSearchBy.FormattingEnabled = true;
            this.CmbSearchBy.Location = new System.Drawing.Point(147, 5);
            this.CmbSearchBy.Name = "CmbSearchBy";
            this.CmbSearchBy.Size = new System.Drawing.Size(246, 21);
            this.CmbSearchBy.TabIndex = 0;
            this.CmbSearchBy.Click += new System.EventHandler(this.CmbSearchBy_Click);
            // 
            // CmdSearch
            // 
            this.CmdSearch.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmdSearch.Location = new System.Drawing.Point(651, 4);
            this.CmdSearch.Name = "CmdSearch";
            this.CmdSearch.Size = new System.Drawing.Size(66, 23);
            this.CmdSearch.TabIndex = 2;
            this.CmdSearch.Text = "&Search";
            this.CmdSearch.UseVisualStyleBackColor = true;
            this.CmdSearch.Click += new System.EventHandler(this.CmdSearch_Click);
            // 
            // GrdApplicableAudit
            // 
            this.GrdApplicableAudit.AllowUserToAddRows = false;
            this.GrdApplicableAudit.AllowUserToDeleteRows = false;
            this.GrdApplicableAudit.AllowUserToResizeRows = false;
            this.GrdApplicableAudit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.GrdApplicableAudit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdApplicableAudit.Location = new System.Drawing.Point(16, 57);
            this.GrdApplicableAudit.Name = "GrdApplicableAudit";
            this.GrdApplicableAudit.Size = new System.Drawing.Size(720, 356);
            this.GrdApplicableAudit.TabIndex = 4;
            this.GrdApplicableAudit.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdApplicableAudit_RowsAdded);
            this.GrdApplicableAudit.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdApplicableAudit_CellEndEdit);
            this.GrdApplicableAudit.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.CmdExit.Location = new System.Drawing.Point(661, 419);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.TabIndex = 4;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.CmdSave.Location = new System.Drawing.Point(580, 419);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.TabIndex = 3;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // TxtSearch
            // 
            this.TxtSearch.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.TxtSearch.LimitMax = 99999999999999D;
            this.TxtSearch.LimitMin = -99999999999999D;
            this.TxtSearch.Location = new System.Drawing.Point(399, 5);
            this.TxtSearch.MaxLength = 75;
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.ReadOnly = false;
            this.TxtSearch.Size = new System.Drawing.Size(246, 21);
            this.TxtSearch.TabIndex = 1;
            this.TxtSearch.TextType = enTextType.typText;
            this.TxtSearch.TextValue = "";
            // 
            // FrmApplicableAuditMIS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(782, 486);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmApplicableAuditMIS";
            this.Text = "Applicable Audit (MIS of Audit)";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmApplicableAudit_MIS__Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdApplicableAudit)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private KDKText TxtSearch;
        private System.Windows.Forms.ComboBox CmbSearchBy;
        private System.Windows.Forms.DataGridView GrdApplicableAudit;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CmdSearch;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
