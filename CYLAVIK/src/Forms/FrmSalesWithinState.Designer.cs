namespace CYLAVIK.Forms
{
    partial class FrmSalesWithinState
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
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.GrdTaxOnSalePurVatGoods = new System.Windows.Forms.DataGridView();
            this.label7 = new System.Windows.Forms.Label();
            this.GrdTaxOnSalePurNonVatGoods = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtGrossSales = new KDKText();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtCentralSales = new KDKText();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtSalesInStateReg = new KDKText();
            this.TxtSalesStateInUReg = new KDKText();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.CmdImport = new System.Windows.Forms.Button();
            this.CmdImportSR = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.chkRoundof = new System.Windows.Forms.CheckBox();
            this.txtExemptGoods = new KDKText();
            this.label9 = new System.Windows.Forms.Label();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.TxtGTotal = new KDKText();
            this.TxtGrandTotal = new KDKText();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxOnSalePurVatGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxOnSalePurNonVatGoods)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.Add(this.CmdExit);
            this.groupBox1.Controls.Add(this.CmdSave);
            this.groupBox1.Controls.Add(this.TxtGTotal);
            this.groupBox1.Controls.Add(this.TxtGrandTotal);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(13, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(779, 509);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sales within State";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.GrdTaxOnSalePurVatGoods, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.GrdTaxOnSalePurNonVatGoods, 0, 3);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(9, 141);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.83871F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.51613F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.16129F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.12903F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(758, 307);
            this.tableLayoutPanel2.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(81, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "1. Vat Goods";
            // 
            // GrdTaxOnSalePurVatGoods
            // 
            this.GrdTaxOnSalePurVatGoods.AllowUserToResizeRows = false;
            this.GrdTaxOnSalePurVatGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdTaxOnSalePurVatGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdTaxOnSalePurVatGoods.Location = new System.Drawing.Point(3, 17);
            this.GrdTaxOnSalePurVatGoods.Name = "GrdTaxOnSalePurVatGoods";
            this.GrdTaxOnSalePurVatGoods.Size = new System.Drawing.Size(752, 129);
            this.GrdTaxOnSalePurVatGoods.TabIndex = 3;
            this.GrdTaxOnSalePurVatGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxOnSalePurVatGoods_CellClick);
            this.GrdTaxOnSalePurVatGoods.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxOnSalePurVatGoods_CellEndEdit);
            this.GrdTaxOnSalePurVatGoods.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxOnSalePurVatGoods_CellValueChanged);
            this.GrdTaxOnSalePurVatGoods.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdTaxOnSalePurVatGoods_EditingControlShowing);
            this.GrdTaxOnSalePurVatGoods.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdTaxOnSalePurVatGoods_RowsAdded);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 149);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "2. Non Vat Goods";
            // 
            // GrdTaxOnSalePurNonVatGoods
            // 
            this.GrdTaxOnSalePurNonVatGoods.AllowUserToResizeRows = false;
            this.GrdTaxOnSalePurNonVatGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdTaxOnSalePurNonVatGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdTaxOnSalePurNonVatGoods.Location = new System.Drawing.Point(3, 167);
            this.GrdTaxOnSalePurNonVatGoods.Name = "GrdTaxOnSalePurNonVatGoods";
            this.GrdTaxOnSalePurNonVatGoods.Size = new System.Drawing.Size(752, 137);
            this.GrdTaxOnSalePurNonVatGoods.TabIndex = 3;
            this.GrdTaxOnSalePurNonVatGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxOnSalePurNonVatGoods_CellClick);
            this.GrdTaxOnSalePurNonVatGoods.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxOnSalePurNonVatGoods_CellEndEdit);
            this.GrdTaxOnSalePurNonVatGoods.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdTaxOnSalePurNonVatGoods_RowsAdded);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.52507F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.51715F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.7599F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtGrossSales, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.TxtCentralSales, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.TxtSalesInStateReg, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.TxtSalesStateInUReg, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.CmdImport, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.CmdImportSR, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.btnNext, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkRoundof, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtExemptGoods, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(758, 118);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Net Sales";
            // 
            // TxtGrossSales
            // 
            this.TxtGrossSales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtGrossSales.Enabled = false;
            this.TxtGrossSales.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtGrossSales.LimitMax = 99999999999999D;
            this.TxtGrossSales.LimitMin = -99999999999999D;
            this.TxtGrossSales.Location = new System.Drawing.Point(151, 3);
            this.TxtGrossSales.MaxLength = 15;
            this.TxtGrossSales.Name = "TxtGrossSales";
            this.TxtGrossSales.ReadOnly = true;
            this.TxtGrossSales.Size = new System.Drawing.Size(195, 21);
            this.TxtGrossSales.TabIndex = 0;
            this.TxtGrossSales.TextType = enTextType.typSingedReal;
            this.TxtGrossSales.TextValue = "0.00";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(352, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(212, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Central Sales";
            // 
            // TxtCentralSales
            // 
            this.TxtCentralSales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtCentralSales.Enabled = false;
            this.TxtCentralSales.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtCentralSales.LimitMax = 99999999999999D;
            this.TxtCentralSales.LimitMin = -99999999999999D;
            this.TxtCentralSales.Location = new System.Drawing.Point(570, 3);
            this.TxtCentralSales.MaxLength = 15;
            this.TxtCentralSales.Name = "TxtCentralSales";
            this.TxtCentralSales.ReadOnly = true;
            this.TxtCentralSales.Size = new System.Drawing.Size(185, 21);
            this.TxtCentralSales.TabIndex = 1;
            this.TxtCentralSales.TextType = enTextType.typSingedReal;
            this.TxtCentralSales.TextValue = "0.00";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 26);
            this.label2.TabIndex = 0;
            this.label2.Text = "Sales within state to Registered dealer";
            // 
            // TxtSalesInStateReg
            // 
            this.TxtSalesInStateReg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSalesInStateReg.Enabled = false;
            this.TxtSalesInStateReg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSalesInStateReg.LimitMax = 99999999999999D;
            this.TxtSalesInStateReg.LimitMin = -99999999999999D;
            this.TxtSalesInStateReg.Location = new System.Drawing.Point(151, 31);
            this.TxtSalesInStateReg.MaxLength = 15;
            this.TxtSalesInStateReg.Name = "TxtSalesInStateReg";
            this.TxtSalesInStateReg.ReadOnly = true;
            this.TxtSalesInStateReg.Size = new System.Drawing.Size(195, 21);
            this.TxtSalesInStateReg.TabIndex = 2;
            this.TxtSalesInStateReg.TextType = enTextType.typSingedReal;
            this.TxtSalesInStateReg.TextValue = "0.00";
            // 
            // TxtSalesStateInUReg
            // 
            this.TxtSalesStateInUReg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSalesStateInUReg.Enabled = false;
            this.TxtSalesStateInUReg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSalesStateInUReg.LimitMax = 99999999999999D;
            this.TxtSalesStateInUReg.LimitMin = -99999999999999D;
            this.TxtSalesStateInUReg.Location = new System.Drawing.Point(570, 31);
            this.TxtSalesStateInUReg.MaxLength = 15;
            this.TxtSalesStateInUReg.Name = "TxtSalesStateInUReg";
            this.TxtSalesStateInUReg.ReadOnly = true;
            this.TxtSalesStateInUReg.Size = new System.Drawing.Size(185, 21);
            this.TxtSalesStateInUReg.TabIndex = 3;
            this.TxtSalesStateInUReg.TextType = enTextType.typSingedReal;
            this.TxtSalesStateInUReg.TextValue = "0.00";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(352, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(212, 26);
            this.label4.TabIndex = 0;
            this.label4.Text = "Sales within state to Unregistered dealer";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(142, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Tax on Sale";
            // 
            // CmdImport
            // 
            this.CmdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdImport.Location = new System.Drawing.Point(573, 59);
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.Size = new System.Drawing.Size(182, 25);
            this.CmdImport.TabIndex = 4;
            this.CmdImport.Text = "Import From Sale Register";
            this.CmdImport.UseVisualStyleBackColor = true;
            this.CmdImport.Click += new System.EventHandler(this.CmdImport_Click);
            // 
            // CmdImportSR
            // 
            this.CmdImportSR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdImportSR.Location = new System.Drawing.Point(573, 90);
            this.CmdImportSR.Name = "CmdImportSR";
            this.CmdImportSR.Size = new System.Drawing.Size(182, 25);
            this.CmdImportSR.TabIndex = 15;
            this.CmdImportSR.Text = "Import From Sales Return";
            this.CmdImportSR.UseVisualStyleBackColor = true;
            this.CmdImportSR.Click += new System.EventHandler(this.CmdImportSR_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.Location = new System.Drawing.Point(353, 59);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(211, 25);
            this.btnNext.TabIndex = 14;
            this.btnNext.Text = "&Sales Through Commission Agent";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // chkRoundof
            // 
            this.chkRoundof.AutoSize = true;
            this.chkRoundof.Location = new System.Drawing.Point(352, 90);
            this.chkRoundof.Name = "chkRoundof";
            this.chkRoundof.Size = new System.Drawing.Size(113, 17);
            this.chkRoundof.TabIndex = 15;
            this.chkRoundof.Text = "Round of Value";
            this.chkRoundof.UseVisualStyleBackColor = true;
            this.chkRoundof.Visible = false;
            this.chkRoundof.CheckedChanged += new System.EventHandler(this.chkRoundof_CheckedChanged);
            // 
            // txtExemptGoods
            // 
            this.txtExemptGoods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExemptGoods.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExemptGoods.LimitMax = 99999999999999D;
            this.txtExemptGoods.LimitMin = -99999999999999D;
            this.txtExemptGoods.Location = new System.Drawing.Point(151, 59);
            this.txtExemptGoods.MaxLength = 15;
            this.txtExemptGoods.Name = "txtExemptGoods";
            this.txtExemptGoods.ReadOnly = true;
            this.txtExemptGoods.Size = new System.Drawing.Size(195, 21);
            this.txtExemptGoods.TabIndex = 16;
            this.txtExemptGoods.TextType = enTextType.typSingedReal;
            this.txtExemptGoods.TextValue = "0.00";
            this.txtExemptGoods.Visible = false;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 58);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(142, 26);
            this.label9.TabIndex = 17;
            this.label9.Text = "Sales Turnover of Exempt Goods";
            this.label9.Visible = false;
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(686, 480);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(75, 22);
            this.CmdExit.TabIndex = 10;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Location = new System.Drawing.Point(605, 480);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 22);
            this.CmdSave.TabIndex = 8;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // TxtGTotal
            // 
            this.TxtGTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtGTotal.Enabled = false;
            this.TxtGTotal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtGTotal.LimitMax = 99999999999999D;
            this.TxtGTotal.LimitMin = -99999999999999D;
            this.TxtGTotal.Location = new System.Drawing.Point(628, 454);
            this.TxtGTotal.MaxLength = 15;
            this.TxtGTotal.Name = "TxtGTotal";
            this.TxtGTotal.ReadOnly = true;
            this.TxtGTotal.Size = new System.Drawing.Size(142, 22);
            this.TxtGTotal.TabIndex = 7;
            this.TxtGTotal.TextType = enTextType.typSingedReal;
            this.TxtGTotal.TextValue = "0.00";
            // 
            // TxtGrandTotal
            // 
            this.TxtGrandTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtGrandTotal.Enabled = false;
            this.TxtGrandTotal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtGrandTotal.LimitMax = 99999999999999D;
            this.TxtGrandTotal.LimitMin = -99999999999999D;
            this.TxtGrandTotal.Location = new System.Drawing.Point(480, 454);
            this.TxtGrandTotal.MaxLength = 15;
            this.TxtGrandTotal.Name = "TxtGrandTotal";
            this.TxtGrandTotal.ReadOnly = true;
            this.TxtGrandTotal.Size = new System.Drawing.Size(142, 23);
            this.TxtGrandTotal.TabIndex = 6;
            this.TxtGrandTotal.TextType = enTextType.typSingedReal;
            this.TxtGrandTotal.TextValue = "0.00";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(383, 457);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(74, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Grand Total";
            // 
            // FrmSalesWithinState
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(805, 528);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmSalesWithinState";
            this.Text = "Sales within State";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmSalesWithinState_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxOnSalePurVatGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxOnSalePurNonVatGoods)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView GrdTaxOnSalePurVatGoods;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.DataGridView GrdTaxOnSalePurNonVatGoods;
        private KDKText TxtGTotal;
        private KDKText TxtGrandTotal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private KDKText TxtGrossSales;
        private System.Windows.Forms.Label label3;
        private KDKText TxtCentralSales;
        private System.Windows.Forms.Label label2;
        private KDKText TxtSalesInStateReg;
        private KDKText TxtSalesStateInUReg;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button CmdImport;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button CmdImportSR;
        private System.Windows.Forms.CheckBox chkRoundof;
        private KDKText txtExemptGoods;
        private System.Windows.Forms.Label label9;
    }
}
