namespace CYLAVIK.Forms
{
    partial class FrmSalesReturnDetail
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmdFind = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.cboNM = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtINV = new KDKText();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDF = new KDKText();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDTo = new KDKText();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.GrdSaleRtnDtl = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdSaleRtnDtl)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CmdFind);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.Add(this.CmdExit);
            this.groupBox1.Controls.Add(this.CmdSave);
            this.groupBox1.Controls.Add(this.GrdSaleRtnDtl);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(8, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(786, 499);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sales Return Detail";
            // 
            // CmdFind
            // 
            this.CmdFind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdFind.Location = new System.Drawing.Point(565, 470);
            this.CmdFind.Name = "CmdFind";
            this.CmdFind.Size = new System.Drawing.Size(62, 23);
            this.CmdFind.TabIndex = 5;
            this.CmdFind.Text = "&Find";
            this.CmdFind.UseVisualStyleBackColor = true;
            this.CmdFind.Click += new System.EventHandler(this.CmdFind_Click);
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
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cboNM, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtINV, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDF, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtDTo, 7, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(780, 30);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search By Name";
            // 
            // cboNM
            // 
            this.cboNM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cboNM.FormattingEnabled = true;
            this.cboNM.Location = new System.Drawing.Point(75, 4);
            this.cboNM.Name = "cboNM";
            this.cboNM.Size = new System.Drawing.Size(77, 21);
            this.cboNM.TabIndex = 1;
            this.cboNM.SelectedIndexChanged += new System.EventHandler(this.cboNM_SelectedIndexChanged);
            this.cboNM.TextChanged += new System.EventHandler(this.cboNM_TextChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(158, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 26);
            this.label2.TabIndex = 2;
            this.label2.Text = "Invoice No.";
            // 
            // txtINV
            // 
            this.txtINV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtINV.LimitMax = 99999999999999D;
            this.txtINV.LimitMin = -99999999999999D;
            this.txtINV.Location = new System.Drawing.Point(232, 3);
            this.txtINV.MaxLength = 75;
            this.txtINV.Name = "txtINV";
            this.txtINV.ReadOnly = false;
            this.txtINV.Size = new System.Drawing.Size(112, 24);
            this.txtINV.TabIndex = 3;
            this.txtINV.TextType = enTextType.typText;
            this.txtINV.TextValue = "";
            this.txtINV.Load += new System.EventHandler(this.txtINV_Load);
            this.txtINV.Leave += new System.EventHandler(this.txtINV_Leave);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(350, 8);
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
            this.txtDF.Location = new System.Drawing.Point(441, 3);
            this.txtDF.MaxLength = 10;
            this.txtDF.Name = "txtDF";
            this.txtDF.ReadOnly = false;
            this.txtDF.Size = new System.Drawing.Size(118, 24);
            this.txtDF.TabIndex = 5;
            this.txtDF.TextType = enTextType.typDate;
            this.txtDF.TextValue = "";
            this.txtDF.Leave += new System.EventHandler(this.txtDF_Leave);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(565, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Date To";
            // 
            // txtDTo
            // 
            this.txtDTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDTo.LimitMax = 99999999999999D;
            this.txtDTo.LimitMin = -99999999999999D;
            this.txtDTo.Location = new System.Drawing.Point(650, 3);
            this.txtDTo.MaxLength = 75;
            this.txtDTo.Name = "txtDTo";
            this.txtDTo.ReadOnly = false;
            this.txtDTo.Size = new System.Drawing.Size(127, 24);
            this.txtDTo.TabIndex = 7;
            this.txtDTo.TextType = enTextType.typText;
            this.txtDTo.TextValue = "";
            this.txtDTo.Leave += new System.EventHandler(this.txtDTo_Leave);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(705, 470);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Enabled = false;
            this.CmdSave.Location = new System.Drawing.Point(636, 470);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(63, 23);
            this.CmdSave.TabIndex = 0;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // GrdSaleRtnDtl
            // 
            this.GrdSaleRtnDtl.AllowUserToResizeRows = false;
            this.GrdSaleRtnDtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdSaleRtnDtl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdSaleRtnDtl.Location = new System.Drawing.Point(6, 53);
            this.GrdSaleRtnDtl.Name = "GrdSaleRtnDtl";
            this.GrdSaleRtnDtl.Size = new System.Drawing.Size(774, 411);
            this.GrdSaleRtnDtl.TabIndex = 0;
            this.GrdSaleRtnDtl.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdSaleRtnDtl_CellBeginEdit);
            this.GrdSaleRtnDtl.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdSaleRtnDtl_RowsAdded);
            this.GrdSaleRtnDtl.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdSaleRtnDtl_CellEndEdit);
            this.GrdSaleRtnDtl.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdSaleRtnDtl_CellClick);
            this.GrdSaleRtnDtl.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdSaleRtnDtl_EditingControlShowing);
            this.GrdSaleRtnDtl.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.GrdSaleRtnDtl_DataError);
            // 
            // FrmSalesReturnDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(800, 556);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmSalesReturnDetail";
            this.Text = "Sales Return Detail";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmSalesReturnDetail_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdSaleRtnDtl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboNM;
        private System.Windows.Forms.Label label2;
        private KDKText txtINV;
        private System.Windows.Forms.Label label3;
        private KDKText txtDF;
        private System.Windows.Forms.Label label4;
        private KDKText txtDTo;
        private System.Windows.Forms.Button CmdFind;
        public System.Windows.Forms.DataGridView GrdSaleRtnDtl;
    }
}
