namespace CYLAVIK.Forms
{
    partial class FrmPurchaseReturnDetail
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
            this.grpPRDet = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.DGVPurR = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboNM = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtINV = new CYLAVIK.KDKText();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDF = new CYLAVIK.KDKText();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDTo = new CYLAVIK.KDKText();
            this.CmdFind = new System.Windows.Forms.Button();
            this.grpPRDet.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVPurR)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPRDet
            // 
            this.grpPRDet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPRDet.Controls.Add(this.panel1);
            this.grpPRDet.Location = new System.Drawing.Point(7, 10);
            this.grpPRDet.Name = "grpPRDet";
            this.grpPRDet.Size = new System.Drawing.Size(851, 389);
            this.grpPRDet.TabIndex = 0;
            this.grpPRDet.TabStop = false;
            this.grpPRDet.Text = "Purchase Return Detail";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.CmdFind);
            this.panel1.Controls.Add(this.CmdExit);
            this.panel1.Controls.Add(this.CmdSave);
            this.panel1.Controls.Add(this.DGVPurR);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Location = new System.Drawing.Point(8, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(837, 366);
            this.panel1.TabIndex = 0;
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(749, 340);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.TabIndex = 5;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Enabled = false;
            this.CmdSave.Location = new System.Drawing.Point(668, 340);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.TabIndex = 4;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // DGVPurR
            // 
            this.DGVPurR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGVPurR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVPurR.Location = new System.Drawing.Point(10, 46);
            this.DGVPurR.Name = "DGVPurR";
            this.DGVPurR.Size = new System.Drawing.Size(818, 278);
            this.DGVPurR.TabIndex = 3;
            this.DGVPurR.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVPurR_CellValueChanged);
            this.DGVPurR.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DGVPurR_CellBeginEdit);
            this.DGVPurR.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DGVPurR_RowsAdded);
            this.DGVPurR.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVPurR_CellEndEdit);
            this.DGVPurR.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVPurR_CellClick);
            this.DGVPurR.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGVPurR_EditingControlShowing);
            this.DGVPurR.CurrentCellChanged += new System.EventHandler(this.DGVPurR_CurrentCellChanged);
            this.DGVPurR.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DGVPurR_DataError);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.54546F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.45454F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 118F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboNM, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtINV, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDF, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDTo, 7, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(825, 30);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search By Name";
            // 
            // cboNM
            // 
            this.cboNM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboNM.FormattingEnabled = true;
            this.cboNM.Location = new System.Drawing.Point(96, 4);
            this.cboNM.Name = "cboNM";
            this.cboNM.Size = new System.Drawing.Size(101, 21);
            this.cboNM.TabIndex = 1;
            this.cboNM.SelectedIndexChanged += new System.EventHandler(this.cboNM_SelectedIndexChanged);
            this.cboNM.TextChanged += new System.EventHandler(this.cboNM_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(203, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Invoice No.";
            // 
            // txtINV
            // 
            this.txtINV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtINV.LimitMax = 99999999999999D;
            this.txtINV.LimitMin = -99999999999999D;
            this.txtINV.Location = new System.Drawing.Point(277, 3);
            this.txtINV.MaxLength = 75;
            this.txtINV.Name = "txtINV";
            this.txtINV.ReadOnly = false;
            this.txtINV.Size = new System.Drawing.Size(112, 24);
            this.txtINV.TabIndex = 3;
            this.txtINV.TextType = CYLAVIK.enTextType.typText;
            this.txtINV.TextValue = "";
            this.txtINV.Load += new System.EventHandler(this.txtINV_Load);
            this.txtINV.Leave += new System.EventHandler(this.txtINV_Leave);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(395, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Date From";
            // 
            // txtDF
            // 
            this.txtDF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDF.LimitMax = 99999999999999D;
            this.txtDF.LimitMin = -99999999999999D;
            this.txtDF.Location = new System.Drawing.Point(486, 6);
            this.txtDF.MaxLength = 10;
            this.txtDF.Name = "txtDF";
            this.txtDF.ReadOnly = false;
            this.txtDF.Size = new System.Drawing.Size(118, 18);
            this.txtDF.TabIndex = 5;
            this.txtDF.TextType = CYLAVIK.enTextType.typDate;
            this.txtDF.TextValue = "";
            this.txtDF.Leave += new System.EventHandler(this.txtDF_Leave);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(610, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Date To";
            // 
            // txtDTo
            // 
            this.txtDTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDTo.LimitMax = 99999999999999D;
            this.txtDTo.LimitMin = -99999999999999D;
            this.txtDTo.Location = new System.Drawing.Point(720, 6);
            this.txtDTo.MaxLength = 75;
            this.txtDTo.Name = "txtDTo";
            this.txtDTo.ReadOnly = false;
            this.txtDTo.Size = new System.Drawing.Size(102, 18);
            this.txtDTo.TabIndex = 7;
            this.txtDTo.TextType = CYLAVIK.enTextType.typText;
            this.txtDTo.TextValue = "";
            this.txtDTo.Leave += new System.EventHandler(this.txtDTo_Leave);
            // 
            // CmdFind
            // 
            this.CmdFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdFind.Location = new System.Drawing.Point(603, 340);
            this.CmdFind.Name = "CmdFind";
            this.CmdFind.Size = new System.Drawing.Size(59, 23);
            this.CmdFind.TabIndex = 6;
            this.CmdFind.Text = "&Find";
            this.CmdFind.UseVisualStyleBackColor = true;
            this.CmdFind.Click += new System.EventHandler(this.CmdFind_Click);
            // 
            // FrmPurchaseReturnDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(870, 415);
            this.ControlBox = false;
            this.Controls.Add(this.grpPRDet);
            this.Name = "FrmPurchaseReturnDetail";
            this.Text = "Purchase Return Detail";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmPurchaseReturnDetail_Load);
            this.grpPRDet.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVPurR)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPRDet;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView DGVPurR;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboNM;
        private System.Windows.Forms.Label label2;
        private KDKText txtINV;
        private System.Windows.Forms.Label label3;
        private KDKText txtDF;
        private System.Windows.Forms.Label label4;
        private KDKText txtDTo;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CmdFind;
    }
}
