namespace CYLAVIK.Forms
{
    partial class FrmDetailofPurReceiptIntolocalarea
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDetailofPurReceiptIntolocalarea));
            this.GrpDPRLocalArea = new System.Windows.Forms.GroupBox();
            this.LblPurType = new System.Windows.Forms.Label();
            this.GrdDetailpurrIntolSale = new System.Windows.Forms.DataGridView();
            this.CmdDelete = new System.Windows.Forms.Button();
            this.CmdEdit = new System.Windows.Forms.Button();
            this.CmdNew = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblperiod = new System.Windows.Forms.Label();
            this.lblSPeriod = new System.Windows.Forms.Label();
            this.CmbSPeriod = new System.Windows.Forms.ComboBox();
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.lblComm = new System.Windows.Forms.Label();
            this.lblInvoiceD = new System.Windows.Forms.Label();
            this.lblvalueG = new System.Windows.Forms.Label();
            this.lblOthExp = new System.Windows.Forms.Label();
            this.lblAmtTaxCha = new System.Windows.Forms.Label();
            this.CmbCommodity = new System.Windows.Forms.ComboBox();
            this.lblTypePur = new System.Windows.Forms.Label();
            this.lblManu = new System.Windows.Forms.Label();
            this.lblInvoiceno = new System.Windows.Forms.Label();
            this.CmbTPurchase = new System.Windows.Forms.ComboBox();
            this.CmbNameManu = new System.Windows.Forms.ComboBox();
            this.TxtInvoiceno = new CYLAVIK.KDKText();
            this.TxtInvoiceDate = new CYLAVIK.KDKText();
            this.TxtValueGoods = new CYLAVIK.KDKText();
            this.TxtOthEx = new CYLAVIK.KDKText();
            this.TxtAmtofTax = new CYLAVIK.KDKText();
            this.GrpDPRLocalArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDetailpurrIntolSale)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrpDPRLocalArea
            // 
            this.GrpDPRLocalArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpDPRLocalArea.Controls.Add(this.LblPurType);
            this.GrpDPRLocalArea.Controls.Add(this.GrdDetailpurrIntolSale);
            this.GrpDPRLocalArea.Controls.Add(this.CmdDelete);
            this.GrpDPRLocalArea.Controls.Add(this.CmdEdit);
            this.GrpDPRLocalArea.Controls.Add(this.CmdNew);
            this.GrpDPRLocalArea.Controls.Add(this.CmdExit);
            this.GrpDPRLocalArea.Controls.Add(this.tableLayoutPanel1);
            this.GrpDPRLocalArea.Location = new System.Drawing.Point(12, 12);
            this.GrpDPRLocalArea.Name = "GrpDPRLocalArea";
            this.GrpDPRLocalArea.Size = new System.Drawing.Size(895, 408);
            this.GrpDPRLocalArea.TabIndex = 0;
            this.GrpDPRLocalArea.TabStop = false;
            this.GrpDPRLocalArea.Text = "Detail of Purchase/ Receipt Into Local Area";
            // 
            // LblPurType
            // 
            this.LblPurType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LblPurType.AutoSize = true;
            this.LblPurType.ForeColor = System.Drawing.Color.Red;
            this.LblPurType.Location = new System.Drawing.Point(17, 210);
            this.LblPurType.Name = "LblPurType";
            this.LblPurType.Size = new System.Drawing.Size(280, 13);
            this.LblPurType.TabIndex = 5;
            this.LblPurType.Text = "Note :-Please Fill Type Of Purchase  For Report.";
            // 
            // GrdDetailpurrIntolSale
            // 
            this.GrdDetailpurrIntolSale.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdDetailpurrIntolSale.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdDetailpurrIntolSale.Location = new System.Drawing.Point(18, 229);
            this.GrdDetailpurrIntolSale.Name = "GrdDetailpurrIntolSale";
            this.GrdDetailpurrIntolSale.ReadOnly = true;
            this.GrdDetailpurrIntolSale.Size = new System.Drawing.Size(859, 170);
            this.GrdDetailpurrIntolSale.TabIndex = 4;
            this.GrdDetailpurrIntolSale.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDetailpurrIntolSale_RowEnter);
            // 
            // CmdDelete
            // 
            this.CmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdDelete.Location = new System.Drawing.Point(747, 200);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(62, 23);
            this.CmdDelete.TabIndex = 2;
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.UseVisualStyleBackColor = true;
            this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            // 
            // CmdEdit
            // 
            this.CmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdEdit.Location = new System.Drawing.Point(679, 200);
            this.CmdEdit.Name = "CmdEdit";
            this.CmdEdit.Size = new System.Drawing.Size(66, 23);
            this.CmdEdit.TabIndex = 1;
            this.CmdEdit.Text = "&Edit";
            this.CmdEdit.UseVisualStyleBackColor = true;
            this.CmdEdit.Click += new System.EventHandler(this.CmdEdit_Click);
            // 
            // CmdNew
            // 
            this.CmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdNew.Location = new System.Drawing.Point(615, 200);
            this.CmdNew.Name = "CmdNew";
            this.CmdNew.Size = new System.Drawing.Size(63, 23);
            this.CmdNew.TabIndex = 0;
            this.CmdNew.Text = "&New";
            this.CmdNew.UseVisualStyleBackColor = true;
            this.CmdNew.Click += new System.EventHandler(this.CmdNew_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(812, 200);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(64, 23);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.42623F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65.57377F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 188F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 243F));
            this.tableLayoutPanel1.Controls.Add(this.lblperiod, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSPeriod, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmbSPeriod, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbPeriod, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblComm, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblInvoiceD, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblvalueG, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblOthExp, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblAmtTaxCha, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.CmbCommodity, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTypePur, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblManu, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblInvoiceno, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.CmbTPurchase, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.CmbNameManu, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtInvoiceno, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtInvoiceDate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.TxtValueGoods, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.TxtOthEx, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.TxtAmtofTax, 3, 4);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(18, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(859, 171);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // lblperiod
            // 
            this.lblperiod.AutoSize = true;
            this.lblperiod.Location = new System.Drawing.Point(3, 0);
            this.lblperiod.Name = "lblperiod";
            this.lblperiod.Size = new System.Drawing.Size(43, 13);
            this.lblperiod.TabIndex = 0;
            this.lblperiod.Text = "Period";
            // 
            // lblSPeriod
            // 
            this.lblSPeriod.AutoSize = true;
            this.lblSPeriod.Location = new System.Drawing.Point(430, 0);
            this.lblSPeriod.Name = "lblSPeriod";
            this.lblSPeriod.Size = new System.Drawing.Size(82, 13);
            this.lblSPeriod.TabIndex = 1;
            this.lblSPeriod.Text = "Select Period";
            // 
            // CmbSPeriod
            // 
            this.CmbSPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbSPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSPeriod.Enabled = false;
            this.CmbSPeriod.FormattingEnabled = true;
            this.CmbSPeriod.Location = new System.Drawing.Point(618, 3);
            this.CmbSPeriod.Name = "CmbSPeriod";
            this.CmbSPeriod.Size = new System.Drawing.Size(238, 21);
            this.CmbSPeriod.TabIndex = 1;            
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.Enabled = false;
            this.cmbPeriod.FormattingEnabled = true;
            this.cmbPeriod.Location = new System.Drawing.Point(150, 3);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(274, 21);
            this.cmbPeriod.TabIndex = 0;
            this.cmbPeriod.SelectedIndexChanged += new System.EventHandler(this.cmbPeriod_SelectedIndexChanged);
            // 
            // lblComm
            // 
            this.lblComm.AutoSize = true;
            this.lblComm.Location = new System.Drawing.Point(3, 27);
            this.lblComm.Name = "lblComm";
            this.lblComm.Size = new System.Drawing.Size(125, 13);
            this.lblComm.TabIndex = 4;
            this.lblComm.Text = "Name of Commodity";
            // 
            // lblInvoiceD
            // 
            this.lblInvoiceD.AutoSize = true;
            this.lblInvoiceD.Location = new System.Drawing.Point(3, 89);
            this.lblInvoiceD.Name = "lblInvoiceD";
            this.lblInvoiceD.Size = new System.Drawing.Size(80, 13);
            this.lblInvoiceD.TabIndex = 8;
            this.lblInvoiceD.Text = "Invoice Date";
            // 
            // lblvalueG
            // 
            this.lblvalueG.AutoSize = true;
            this.lblvalueG.Location = new System.Drawing.Point(430, 89);
            this.lblvalueG.Name = "lblvalueG";
            this.lblvalueG.Size = new System.Drawing.Size(161, 13);
            this.lblvalueG.TabIndex = 9;
            this.lblvalueG.Text = "Value of Goods(Incl Exp) *";
            // 
            // lblOthExp
            // 
            this.lblOthExp.AutoSize = true;
            this.lblOthExp.Location = new System.Drawing.Point(3, 118);
            this.lblOthExp.Name = "lblOthExp";
            this.lblOthExp.Size = new System.Drawing.Size(97, 13);
            this.lblOthExp.TabIndex = 10;
            this.lblOthExp.Text = "Other Expenses";
            // 
            // lblAmtTaxCha
            // 
            this.lblAmtTaxCha.AutoSize = true;
            this.lblAmtTaxCha.Location = new System.Drawing.Point(430, 118);
            this.lblAmtTaxCha.Name = "lblAmtTaxCha";
            this.lblAmtTaxCha.Size = new System.Drawing.Size(182, 26);
            this.lblAmtTaxCha.TabIndex = 11;
            this.lblAmtTaxCha.Text = "Amount of Entry Tax Charged *";
            // 
            // CmbCommodity
            // 
            this.CmbCommodity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCommodity.FormattingEnabled = true;
            this.CmbCommodity.Location = new System.Drawing.Point(150, 30);
            this.CmbCommodity.Name = "CmbCommodity";
            this.CmbCommodity.Size = new System.Drawing.Size(274, 21);
            this.CmbCommodity.TabIndex = 2;
            // 
            // lblTypePur
            // 
            this.lblTypePur.AutoSize = true;
            this.lblTypePur.Location = new System.Drawing.Point(430, 27);
            this.lblTypePur.Name = "lblTypePur";
            this.lblTypePur.Size = new System.Drawing.Size(108, 13);
            this.lblTypePur.TabIndex = 6;
            this.lblTypePur.Text = "Type Of Purchase";
            // 
            // lblManu
            // 
            this.lblManu.AutoSize = true;
            this.lblManu.Location = new System.Drawing.Point(3, 58);
            this.lblManu.Name = "lblManu";
            this.lblManu.Size = new System.Drawing.Size(134, 13);
            this.lblManu.TabIndex = 7;
            this.lblManu.Text = "Name of Manufacturer";
            // 
            // lblInvoiceno
            // 
            this.lblInvoiceno.AutoSize = true;
            this.lblInvoiceno.Location = new System.Drawing.Point(430, 58);
            this.lblInvoiceno.Name = "lblInvoiceno";
            this.lblInvoiceno.Size = new System.Drawing.Size(72, 13);
            this.lblInvoiceno.TabIndex = 5;
            this.lblInvoiceno.Text = "Invoice No.";
            // 
            // CmbTPurchase
            // 
            this.CmbTPurchase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbTPurchase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTPurchase.FormattingEnabled = true;
            this.CmbTPurchase.Location = new System.Drawing.Point(618, 30);
            this.CmbTPurchase.Name = "CmbTPurchase";
            this.CmbTPurchase.Size = new System.Drawing.Size(238, 21);
            this.CmbTPurchase.TabIndex = 3;
            this.CmbTPurchase.SelectedIndexChanged += new System.EventHandler(this.CmbTPurchase_SelectedIndexChanged);
            // 
            // CmbNameManu
            // 
            this.CmbNameManu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbNameManu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbNameManu.FormattingEnabled = true;
            this.CmbNameManu.Location = new System.Drawing.Point(150, 61);
            this.CmbNameManu.Name = "CmbNameManu";
            this.CmbNameManu.Size = new System.Drawing.Size(274, 21);
            this.CmbNameManu.TabIndex = 4;
            // 
            // TxtInvoiceno
            // 
            this.TxtInvoiceno.LimitMax = 9.999999999999E+12;
            this.TxtInvoiceno.LimitMin = -9.999999999999E+12;
            this.TxtInvoiceno.Location = new System.Drawing.Point(618, 61);
            this.TxtInvoiceno.MaxLength = 15;
            this.TxtInvoiceno.Name = "TxtInvoiceno";
            this.TxtInvoiceno.ReadOnly = false;
            this.TxtInvoiceno.Size = new System.Drawing.Size(238, 21);
            this.TxtInvoiceno.TabIndex = 5;
            this.TxtInvoiceno.TextType = CYLAVIK.enTextType.typSingedInt;
            this.TxtInvoiceno.TextValue = "0";
            // 
            // TxtInvoiceDate
            // 
            this.TxtInvoiceDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtInvoiceDate.LimitMax = 9.9999999999999E+13;
            this.TxtInvoiceDate.LimitMin = -9.9999999999999E+13;
            this.TxtInvoiceDate.Location = new System.Drawing.Point(150, 92);
            this.TxtInvoiceDate.MaxLength = 10;
            this.TxtInvoiceDate.Name = "TxtInvoiceDate";
            this.TxtInvoiceDate.ReadOnly = false;
            this.TxtInvoiceDate.Size = new System.Drawing.Size(274, 23);
            this.TxtInvoiceDate.TabIndex = 6;
            this.TxtInvoiceDate.TextType = CYLAVIK.enTextType.typDate;
            this.TxtInvoiceDate.TextValue = "";
            // 
            // TxtValueGoods
            // 
            this.TxtValueGoods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtValueGoods.LimitMax = 9.999999999999E+12;
            this.TxtValueGoods.LimitMin = -9.999999999999E+12;
            this.TxtValueGoods.Location = new System.Drawing.Point(618, 92);
            this.TxtValueGoods.MaxLength = 15;
            this.TxtValueGoods.Name = "TxtValueGoods";
            this.TxtValueGoods.ReadOnly = false;
            this.TxtValueGoods.Size = new System.Drawing.Size(238, 23);
            this.TxtValueGoods.TabIndex = 7;
            this.TxtValueGoods.TextType = CYLAVIK.enTextType.typSingedReal;
            this.TxtValueGoods.TextValue = "0.00";
            // 
            // TxtOthEx
            // 
            this.TxtOthEx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtOthEx.LimitMax = 9.999999999999E+12;
            this.TxtOthEx.LimitMin = -9.999999999999E+12;
            this.TxtOthEx.Location = new System.Drawing.Point(150, 121);
            this.TxtOthEx.MaxLength = 15;
            this.TxtOthEx.Name = "TxtOthEx";
            this.TxtOthEx.ReadOnly = false;
            this.TxtOthEx.Size = new System.Drawing.Size(274, 29);
            this.TxtOthEx.TabIndex = 8;
            this.TxtOthEx.TextType = CYLAVIK.enTextType.typSingedReal;
            this.TxtOthEx.TextValue = "0.00";
            // 
            // TxtAmtofTax
            // 
            this.TxtAmtofTax.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtAmtofTax.LimitMax = 9.999999999999E+12;
            this.TxtAmtofTax.LimitMin = -9.999999999999E+12;
            this.TxtAmtofTax.Location = new System.Drawing.Point(618, 121);
            this.TxtAmtofTax.MaxLength = 15;
            this.TxtAmtofTax.Name = "TxtAmtofTax";
            this.TxtAmtofTax.ReadOnly = false;
            this.TxtAmtofTax.Size = new System.Drawing.Size(238, 29);
            this.TxtAmtofTax.TabIndex = 9;
            this.TxtAmtofTax.TextType = CYLAVIK.enTextType.typSingedReal;
            this.TxtAmtofTax.TextValue = "0.00";
            // 
            // FrmDetailofPurReceiptIntolocalarea
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(919, 432);
            this.ControlBox = false;
            this.Controls.Add(this.GrpDPRLocalArea);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDetailofPurReceiptIntolocalarea";
            this.Text = "Detail of Purchase Receipt Into Local Area";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FrmDetailofPurReceiptIntolocalarea_Activated);
            this.Load += new System.EventHandler(this.FrmDetailofPurReceiptIntolocalarea_Load);
            this.GrpDPRLocalArea.ResumeLayout(false);
            this.GrpDPRLocalArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDetailpurrIntolSale)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GrpDPRLocalArea;
        private System.Windows.Forms.Label lblSPeriod;
        private System.Windows.Forms.Label lblperiod;
        private System.Windows.Forms.ComboBox CmbSPeriod;
        private System.Windows.Forms.ComboBox cmbPeriod;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblComm;
        private System.Windows.Forms.Label lblInvoiceno;
        private System.Windows.Forms.Label lblTypePur;
        private System.Windows.Forms.Label lblManu;
        private System.Windows.Forms.Label lblInvoiceD;
        private System.Windows.Forms.Label lblvalueG;
        private System.Windows.Forms.Label lblOthExp;
        private System.Windows.Forms.Label lblAmtTaxCha;
        private System.Windows.Forms.ComboBox CmbCommodity;
        private System.Windows.Forms.Button CmdDelete;        
        private System.Windows.Forms.Button CmdEdit;
        private System.Windows.Forms.Button CmdNew;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.ComboBox CmbTPurchase;
        private System.Windows.Forms.ComboBox CmbNameManu;
        private System.Windows.Forms.DataGridView GrdDetailpurrIntolSale;
        private KDKText TxtInvoiceno;
        private KDKText TxtInvoiceDate;
        private KDKText TxtValueGoods;
        private KDKText TxtOthEx;
        private KDKText TxtAmtofTax;
        private System.Windows.Forms.Label LblPurType;
    }
}
