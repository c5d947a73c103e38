namespace CYLAVIK.Forms
{
    partial class FrmAnnexureF1F2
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
            this.GrpAnnexF1 = new System.Windows.Forms.GroupBox();
            this.GrdDetailpurrIntolPUR = new System.Windows.Forms.DataGridView();
            this.TBLLPUR = new System.Windows.Forms.TableLayoutPanel();
            this.lblperiod = new System.Windows.Forms.Label();
            this.lblSPeriod = new System.Windows.Forms.Label();
            this.CmbSellingD = new System.Windows.Forms.ComboBox();
            this.lblComm = new System.Windows.Forms.Label();
            this.CmbCommodity = new System.Windows.Forms.ComboBox();
            this.lblInvoiceno = new System.Windows.Forms.Label();
            this.TxtSaleValueGoods = new KDKText();
            this.lblvalueG = new System.Windows.Forms.Label();
            this.TxtPurValueGoods = new KDKText();
            this.TxtInvoiceNoF1 = new KDKText();
            this.lblTypeSale = new System.Windows.Forms.Label();
            this.TxtInvoiceDF1 = new KDKText();
            this.GrpAnnexF2 = new System.Windows.Forms.GroupBox();
            this.TBLLSAlES = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.CmbPurName = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtValueGF2 = new KDKText();
            this.TxtInvoiceF2 = new KDKText();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtInvoiceDF2 = new KDKText();
            this.label3 = new System.Windows.Forms.Label();
            this.CmbcommodityN = new System.Windows.Forms.ComboBox();
            this.GrdDetailpurrIntolSale = new System.Windows.Forms.DataGridView();
            this.CmdDelete = new System.Windows.Forms.Button();
            this.CmdEdit = new System.Windows.Forms.Button();
            this.CmdNew = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.GrpAnnexF1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDetailpurrIntolPUR)).BeginInit();
            this.TBLLPUR.SuspendLayout();
            this.GrpAnnexF2.SuspendLayout();
            this.TBLLSAlES.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDetailpurrIntolSale)).BeginInit();
            this.SuspendLayout();
            // 
            // GrpAnnexF1
            // 
            this.GrpAnnexF1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpAnnexF1.Controls.Add(this.GrdDetailpurrIntolPUR);
            this.GrpAnnexF1.Controls.Add(this.TBLLPUR);
            this.GrpAnnexF1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpAnnexF1.Location = new System.Drawing.Point(4, 28);
            this.GrpAnnexF1.Name = "GrpAnnexF1";
            this.GrpAnnexF1.Size = new System.Drawing.Size(912, 490);
            this.GrpAnnexF1.TabIndex = 2;
            this.GrpAnnexF1.TabStop = false;
            this.GrpAnnexF1.Text = "Annexure F1:- List Of Tax Paid Purchases";
            // 
            // GrdDetailpurrIntolPUR
            // 
            this.GrdDetailpurrIntolPUR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdDetailpurrIntolPUR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdDetailpurrIntolPUR.Location = new System.Drawing.Point(18, 125);
            this.GrdDetailpurrIntolPUR.Name = "GrdDetailpurrIntolPUR";
            this.GrdDetailpurrIntolPUR.ReadOnly = true;
            this.GrdDetailpurrIntolPUR.Size = new System.Drawing.Size(876, 359);
            this.GrdDetailpurrIntolPUR.TabIndex = 4;
            this.GrdDetailpurrIntolPUR.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDetailpurrIntolPUR_RowEnter);
            // 
            // TBLLPUR
            // 
            this.TBLLPUR.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBLLPUR.ColumnCount = 4;
            this.TBLLPUR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.64169F));
            this.TBLLPUR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 61.35831F));
            this.TBLLPUR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 188F));
            this.TBLLPUR.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 243F));
            this.TBLLPUR.Controls.Add(this.lblperiod, 0, 0);
            this.TBLLPUR.Controls.Add(this.lblSPeriod, 2, 0);
            this.TBLLPUR.Controls.Add(this.CmbSellingD, 1, 0);
            this.TBLLPUR.Controls.Add(this.lblComm, 2, 1);
            this.TBLLPUR.Controls.Add(this.CmbCommodity, 3, 1);
            this.TBLLPUR.Controls.Add(this.lblInvoiceno, 0, 2);
            this.TBLLPUR.Controls.Add(this.TxtSaleValueGoods, 1, 2);
            this.TBLLPUR.Controls.Add(this.lblvalueG, 2, 2);
            this.TBLLPUR.Controls.Add(this.TxtPurValueGoods, 3, 2);
            this.TBLLPUR.Controls.Add(this.TxtInvoiceNoF1, 3, 0);
            this.TBLLPUR.Controls.Add(this.lblTypeSale, 0, 1);
            this.TBLLPUR.Controls.Add(this.TxtInvoiceDF1, 1, 1);
            this.TBLLPUR.Location = new System.Drawing.Point(18, 20);
            this.TBLLPUR.Name = "TBLLPUR";
            this.TBLLPUR.RowCount = 3;
            this.TBLLPUR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.33333F));
            this.TBLLPUR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.66667F));
            this.TBLLPUR.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.TBLLPUR.Size = new System.Drawing.Size(876, 87);
            this.TBLLPUR.TabIndex = 4;
            // 
            // lblperiod
            // 
            this.lblperiod.AutoSize = true;
            this.lblperiod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblperiod.Location = new System.Drawing.Point(3, 0);
            this.lblperiod.Name = "lblperiod";
            this.lblperiod.Size = new System.Drawing.Size(115, 13);
            this.lblperiod.TabIndex = 0;
            this.lblperiod.Text = "Name of Selling Dealer";
            // 
            // lblSPeriod
            // 
            this.lblSPeriod.AutoSize = true;
            this.lblSPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSPeriod.Location = new System.Drawing.Point(447, 0);
            this.lblSPeriod.Name = "lblSPeriod";
            this.lblSPeriod.Size = new System.Drawing.Size(152, 13);
            this.lblSPeriod.TabIndex = 1;
            this.lblSPeriod.Text = "Tax Invoice/Sales Invoice No.";
            // 
            // CmbSellingD
            // 
            this.CmbSellingD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbSellingD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSellingD.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbSellingD.FormattingEnabled = true;
            this.CmbSellingD.Location = new System.Drawing.Point(174, 3);
            this.CmbSellingD.Name = "CmbSellingD";
            this.CmbSellingD.Size = new System.Drawing.Size(267, 21);
            this.CmbSellingD.TabIndex = 0;
            // 
            // lblComm
            // 
            this.lblComm.AutoSize = true;
            this.lblComm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComm.Location = new System.Drawing.Point(447, 29);
            this.lblComm.Name = "lblComm";
            this.lblComm.Size = new System.Drawing.Size(103, 13);
            this.lblComm.TabIndex = 4;
            this.lblComm.Text = "Name Of Commodity";
            // 
            // CmbCommodity
            // 
            this.CmbCommodity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbCommodity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbCommodity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbCommodity.FormattingEnabled = true;
            this.CmbCommodity.Location = new System.Drawing.Point(635, 32);
            this.CmbCommodity.Name = "CmbCommodity";
            this.CmbCommodity.Size = new System.Drawing.Size(238, 21);
            this.CmbCommodity.TabIndex = 3;
            // 
            // lblInvoiceno
            // 
            this.lblInvoiceno.AutoSize = true;
            this.lblInvoiceno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoiceno.Location = new System.Drawing.Point(3, 60);
            this.lblInvoiceno.Name = "lblInvoiceno";
            this.lblInvoiceno.Size = new System.Drawing.Size(80, 13);
            this.lblInvoiceno.TabIndex = 5;
            this.lblInvoiceno.Text = "Value of Goods";
            // 
            // TxtSaleValueGoods
            // 
            this.TxtSaleValueGoods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtSaleValueGoods.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtSaleValueGoods.LimitMax = 99999999999999D;
            this.TxtSaleValueGoods.LimitMin = -99999999999999D;
            this.TxtSaleValueGoods.Location = new System.Drawing.Point(174, 63);
            this.TxtSaleValueGoods.MaxLength = 15;
            this.TxtSaleValueGoods.Name = "TxtSaleValueGoods";
            this.TxtSaleValueGoods.ReadOnly = false;
            this.TxtSaleValueGoods.Size = new System.Drawing.Size(267, 21);
            this.TxtSaleValueGoods.TabIndex = 4;
            this.TxtSaleValueGoods.TextType = enTextType.typSingedReal;
            this.TxtSaleValueGoods.TextValue = "0.00";
            // 
            // lblvalueG
            // 
            this.lblvalueG.AutoSize = true;
            this.lblvalueG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblvalueG.Location = new System.Drawing.Point(447, 60);
            this.lblvalueG.Name = "lblvalueG";
            this.lblvalueG.Size = new System.Drawing.Size(150, 13);
            this.lblvalueG.TabIndex = 9;
            this.lblvalueG.Text = "Serial No Of From D Received";
            // 
            // TxtPurValueGoods
            // 
            this.TxtPurValueGoods.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPurValueGoods.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtPurValueGoods.LimitMax = 99999999999999D;
            this.TxtPurValueGoods.LimitMin = -99999999999999D;
            this.TxtPurValueGoods.Location = new System.Drawing.Point(635, 63);
            this.TxtPurValueGoods.MaxLength = 15;
            this.TxtPurValueGoods.Name = "TxtPurValueGoods";
            this.TxtPurValueGoods.ReadOnly = false;
            this.TxtPurValueGoods.Size = new System.Drawing.Size(238, 21);
            this.TxtPurValueGoods.TabIndex = 5;
            this.TxtPurValueGoods.TextType = enTextType.typSingedInt;
            this.TxtPurValueGoods.TextValue = "0";
            // 
            // TxtInvoiceNoF1
            // 
            this.TxtInvoiceNoF1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtInvoiceNoF1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtInvoiceNoF1.LimitMax = 99999999999999D;
            this.TxtInvoiceNoF1.LimitMin = -99999999999999D;
            this.TxtInvoiceNoF1.Location = new System.Drawing.Point(635, 3);
            this.TxtInvoiceNoF1.MaxLength = 15;
            this.TxtInvoiceNoF1.Name = "TxtInvoiceNoF1";
            this.TxtInvoiceNoF1.ReadOnly = false;
            this.TxtInvoiceNoF1.Size = new System.Drawing.Size(238, 21);
            this.TxtInvoiceNoF1.TabIndex = 1;
            this.TxtInvoiceNoF1.TextType = enTextType.typSingedInt;
            this.TxtInvoiceNoF1.TextValue = "0";
            // 
            // lblTypeSale
            // 
            this.lblTypeSale.AutoSize = true;
            this.lblTypeSale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTypeSale.Location = new System.Drawing.Point(3, 29);
            this.lblTypeSale.Name = "lblTypeSale";
            this.lblTypeSale.Size = new System.Drawing.Size(158, 13);
            this.lblTypeSale.TabIndex = 6;
            this.lblTypeSale.Text = "Tax Invoice/Sales Invoice Date";
            // 
            // TxtInvoiceDF1
            // 
            this.TxtInvoiceDF1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtInvoiceDF1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtInvoiceDF1.LimitMax = 99999999999999D;
            this.TxtInvoiceDF1.LimitMin = -99999999999999D;
            this.TxtInvoiceDF1.Location = new System.Drawing.Point(174, 32);
            this.TxtInvoiceDF1.MaxLength = 10;
            this.TxtInvoiceDF1.Name = "TxtInvoiceDF1";
            this.TxtInvoiceDF1.ReadOnly = false;
            this.TxtInvoiceDF1.Size = new System.Drawing.Size(267, 23);
            this.TxtInvoiceDF1.TabIndex = 2;
            this.TxtInvoiceDF1.TextType = enTextType.typDate;
            this.TxtInvoiceDF1.TextValue = "";
            // 
            // GrpAnnexF2
            // 
            this.GrpAnnexF2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpAnnexF2.Controls.Add(this.TBLLSAlES);
            this.GrpAnnexF2.Controls.Add(this.GrdDetailpurrIntolSale);
            this.GrpAnnexF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpAnnexF2.Location = new System.Drawing.Point(10, 6);
            this.GrpAnnexF2.Name = "GrpAnnexF2";
            this.GrpAnnexF2.Size = new System.Drawing.Size(910, 510);
            this.GrpAnnexF2.TabIndex = 3;
            this.GrpAnnexF2.TabStop = false;
            this.GrpAnnexF2.Text = "Annexure F2:- List Of Sales/Transfer On Which Tax Liability Is That Of The Purchaser/Transferee";
            // 
            // TBLLSAlES
            // 
            this.TBLLSAlES.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBLLSAlES.ColumnCount = 4;
            this.TBLLSAlES.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.12984F));
            this.TBLLSAlES.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.87016F));
            this.TBLLSAlES.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 188F));
            this.TBLLSAlES.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 243F));
            this.TBLLSAlES.Controls.Add(this.label1, 0, 0);
            this.TBLLSAlES.Controls.Add(this.label2, 2, 0);
            this.TBLLSAlES.Controls.Add(this.CmbPurName, 1, 0);
            this.TBLLSAlES.Controls.Add(this.label5, 0, 2);
            this.TBLLSAlES.Controls.Add(this.TxtValueGF2, 1, 2);
            this.TBLLSAlES.Controls.Add(this.TxtInvoiceF2, 3, 0);
            this.TBLLSAlES.Controls.Add(this.label4, 0, 1);
            this.TBLLSAlES.Controls.Add(this.TxtInvoiceDF2, 1, 1);
            this.TBLLSAlES.Controls.Add(this.label3, 2, 1);
            this.TBLLSAlES.Controls.Add(this.CmbcommodityN, 3, 1);
            this.TBLLSAlES.Location = new System.Drawing.Point(18, 19);
            this.TBLLSAlES.Name = "TBLLSAlES";
            this.TBLLSAlES.RowCount = 3;
            this.TBLLSAlES.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.14286F));
            this.TBLLSAlES.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 52.85714F));
            this.TBLLSAlES.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.TBLLSAlES.Size = new System.Drawing.Size(874, 102);
            this.TBLLSAlES.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name of Purchasing Dealer";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(445, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tax Invoice/Sales Invoice No.";
            // 
            // CmbPurName
            // 
            this.CmbPurName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbPurName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPurName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbPurName.FormattingEnabled = true;
            this.CmbPurName.Location = new System.Drawing.Point(167, 3);
            this.CmbPurName.Name = "CmbPurName";
            this.CmbPurName.Size = new System.Drawing.Size(272, 21);
            this.CmbPurName.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(3, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "Value of Goods";
            // 
            // TxtValueGF2
            // 
            this.TxtValueGF2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtValueGF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtValueGF2.LimitMax = 99999999999999D;
            this.TxtValueGF2.LimitMin = -99999999999999D;
            this.TxtValueGF2.Location = new System.Drawing.Point(167, 67);
            this.TxtValueGF2.MaxLength = 15;
            this.TxtValueGF2.Name = "TxtValueGF2";
            this.TxtValueGF2.ReadOnly = false;
            this.TxtValueGF2.Size = new System.Drawing.Size(272, 21);
            this.TxtValueGF2.TabIndex = 4;
            this.TxtValueGF2.TextType = enTextType.typSingedReal;
            this.TxtValueGF2.TextValue = "0.00";
            // 
            // TxtInvoiceF2
            // 
            this.TxtInvoiceF2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtInvoiceF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtInvoiceF2.LimitMax = 99999999999999D;
            this.TxtInvoiceF2.LimitMin = -99999999999999D;
            this.TxtInvoiceF2.Location = new System.Drawing.Point(633, 3);
            this.TxtInvoiceF2.MaxLength = 15;
            this.TxtInvoiceF2.Name = "TxtInvoiceF2";
            this.TxtInvoiceF2.ReadOnly = false;
            this.TxtInvoiceF2.Size = new System.Drawing.Size(238, 21);
            this.TxtInvoiceF2.TabIndex = 1;
            this.TxtInvoiceF2.TextType = enTextType.typSingedInt;
            this.TxtInvoiceF2.TextValue = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(158, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Tax Invoice/Sales Invoice Date";
            // 
            // TxtInvoiceDF2
            // 
            this.TxtInvoiceDF2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtInvoiceDF2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtInvoiceDF2.LimitMax = 99999999999999D;
            this.TxtInvoiceDF2.LimitMin = -99999999999999D;
            this.TxtInvoiceDF2.Location = new System.Drawing.Point(167, 33);
            this.TxtInvoiceDF2.MaxLength = 10;
            this.TxtInvoiceDF2.Name = "TxtInvoiceDF2";
            this.TxtInvoiceDF2.ReadOnly = false;
            this.TxtInvoiceDF2.Size = new System.Drawing.Size(272, 23);
            this.TxtInvoiceDF2.TabIndex = 2;
            this.TxtInvoiceDF2.TextType = enTextType.typDate;
            this.TxtInvoiceDF2.TextValue = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(445, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Name Of Commodity";
            // 
            // CmbcommodityN
            // 
            this.CmbcommodityN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbcommodityN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbcommodityN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbcommodityN.FormattingEnabled = true;
            this.CmbcommodityN.Location = new System.Drawing.Point(633, 33);
            this.CmbcommodityN.Name = "CmbcommodityN";
            this.CmbcommodityN.Size = new System.Drawing.Size(238, 21);
            this.CmbcommodityN.TabIndex = 3;
            // 
            // GrdDetailpurrIntolSale
            // 
            this.GrdDetailpurrIntolSale.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdDetailpurrIntolSale.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdDetailpurrIntolSale.Location = new System.Drawing.Point(12, 158);
            this.GrdDetailpurrIntolSale.Name = "GrdDetailpurrIntolSale";
            this.GrdDetailpurrIntolSale.ReadOnly = true;
            this.GrdDetailpurrIntolSale.Size = new System.Drawing.Size(881, 346);
            this.GrdDetailpurrIntolSale.TabIndex = 0;
            this.GrdDetailpurrIntolSale.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDetailpurrIntolSale_RowEnter);
            // 
            // CmdDelete
            // 
            this.CmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdDelete.Location = new System.Drawing.Point(787, 522);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(62, 23);
            this.CmdDelete.TabIndex = 2;
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.UseVisualStyleBackColor = true;
            this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            // 
            // CmdEdit
            // 
            this.CmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdEdit.Location = new System.Drawing.Point(719, 522);
            this.CmdEdit.Name = "CmdEdit";
            this.CmdEdit.Size = new System.Drawing.Size(66, 23);
            this.CmdEdit.TabIndex = 1;
            this.CmdEdit.Text = "&Edit";
            this.CmdEdit.UseVisualStyleBackColor = true;
            this.CmdEdit.Click += new System.EventHandler(this.CmdEdit_Click);
            // 
            // CmdNew
            // 
            this.CmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdNew.Location = new System.Drawing.Point(655, 522);
            this.CmdNew.Name = "CmdNew";
            this.CmdNew.Size = new System.Drawing.Size(63, 23);
            this.CmdNew.TabIndex = 0;
            this.CmdNew.Text = "&New";
            this.CmdNew.UseVisualStyleBackColor = true;
            this.CmdNew.Click += new System.EventHandler(this.CmdNew_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(852, 522);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(64, 23);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // FrmAnnexureF1F2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(942, 548);
            this.ControlBox = false;
            this.Controls.Add(this.GrpAnnexF2);
            this.Controls.Add(this.GrpAnnexF1);
            this.Controls.Add(this.CmdDelete);
            this.Controls.Add(this.CmdEdit);
            this.Controls.Add(this.CmdNew);
            this.Controls.Add(this.CmdExit);
            this.Name = "FrmAnnexureF1F2";
            this.Text = "AnnexureF1F2";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FrmAnnexureF1F2_Activated);
            this.Load += new System.EventHandler(this.FrmAnnexureF1F2_Load);
            this.GrpAnnexF1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdDetailpurrIntolPUR)).EndInit();
            this.TBLLPUR.ResumeLayout(false);
            this.TBLLPUR.PerformLayout();
            this.GrpAnnexF2.ResumeLayout(false);
            this.TBLLSAlES.ResumeLayout(false);
            this.TBLLSAlES.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDetailpurrIntolSale)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GrpAnnexF1;
        private System.Windows.Forms.GroupBox GrpAnnexF2;
        private System.Windows.Forms.DataGridView GrdDetailpurrIntolSale;
        private System.Windows.Forms.DataGridView GrdDetailpurrIntolPUR;
        private System.Windows.Forms.TableLayoutPanel TBLLPUR;
        private System.Windows.Forms.Label lblperiod;
        private System.Windows.Forms.Label lblSPeriod;
        private System.Windows.Forms.ComboBox CmbSellingD;
        private System.Windows.Forms.Label lblComm;
        private System.Windows.Forms.ComboBox CmbCommodity;
        private System.Windows.Forms.Label lblTypeSale;
        private System.Windows.Forms.Label lblInvoiceno;
        private KDKText TxtSaleValueGoods;
        private System.Windows.Forms.Label lblvalueG;
        private KDKText TxtPurValueGoods;
        private KDKText TxtInvoiceNoF1;
        private KDKText TxtInvoiceDF1;
        private System.Windows.Forms.TableLayoutPanel TBLLSAlES;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CmbPurName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox CmbcommodityN;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private KDKText TxtValueGF2;
        private KDKText TxtInvoiceF2;
        private KDKText TxtInvoiceDF2;
        private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Button CmdEdit;
        private System.Windows.Forms.Button CmdNew;
        private System.Windows.Forms.Button CmdExit;
    }
}
