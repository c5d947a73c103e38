using System.Windows.Forms;
namespace CYLAVIK.Forms
{
    public partial class FrmVATCSTPaymentDetail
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
            this.GrpVATCSTPay = new System.Windows.Forms.GroupBox();
            this.btnChallan2 = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.CmdChallan = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdDelete = new System.Windows.Forms.Button();
            this.CmdNew = new System.Windows.Forms.Button();
            this.CmdEdit = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CmbSltPeriod = new System.Windows.Forms.ComboBox();
            this.CmbBankName = new System.Windows.Forms.ComboBox();
            this.CmbTaxLiability = new System.Windows.Forms.ComboBox();
            this.cmbBranchName = new System.Windows.Forms.ComboBox();
            this.CmbChallanType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.LblChallanType = new System.Windows.Forms.Label();
            this.TxtChallanNo = new KDKText();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtPayDate = new KDKText();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtDueDate = new KDKText();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtTCNo = new KDKText();
            this.TxtDistrict = new KDKText();
            this.label8 = new System.Windows.Forms.Label();
            this.CmdAuto = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.TxtAmtOfCST = new KDKText();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtTotal = new KDKText();
            this.TxtIntrestAmt = new KDKText();
            this.label9 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtBankCode = new KDKText();
            this.GrdVATPayDtl = new System.Windows.Forms.DataGridView();
            this.GrpVATCSTPay.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdVATPayDtl)).BeginInit();
            this.SuspendLayout();
            // 
            // GrpVATCSTPay
            // 
            this.GrpVATCSTPay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpVATCSTPay.Controls.Add(this.btnChallan2);
            this.GrpVATCSTPay.Controls.Add(this.lblMsg);
            this.GrpVATCSTPay.Controls.Add(this.CmdChallan);
            this.GrpVATCSTPay.Controls.Add(this.CmdExit);
            this.GrpVATCSTPay.Controls.Add(this.CmdDelete);
            this.GrpVATCSTPay.Controls.Add(this.CmdNew);
            this.GrpVATCSTPay.Controls.Add(this.CmdEdit);
            this.GrpVATCSTPay.Controls.Add(this.tableLayoutPanel1);
            this.GrpVATCSTPay.Controls.Add(this.GrdVATPayDtl);
            this.GrpVATCSTPay.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpVATCSTPay.Location = new System.Drawing.Point(19, 8);
            this.GrpVATCSTPay.Name = "GrpVATCSTPay";
            this.GrpVATCSTPay.Size = new System.Drawing.Size(750, 479);
            this.GrpVATCSTPay.TabIndex = 0;
            this.GrpVATCSTPay.TabStop = false;
            this.GrpVATCSTPay.Text = "VAT / CST Payment Details";
            // 
            // btnChallan2
            //
            this.btnChallan2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnChallan2.Location = new System.Drawing.Point(196, 251);
            this.btnChallan2.Name = "btnChallan2";
            this.btnChallan2.Size = new System.Drawing.Size(138, 24);
            this.btnChallan2.TabIndex = 40;
            this.btnChallan2.Text = "Challan within 2 Page";
            this.btnChallan2.UseVisualStyleBackColor = true;
            this.btnChallan2.Click += new System.EventHandler(this.btnChallan2_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(13, 251);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(191, 26);
            this.lblMsg.TabIndex = 39;
            this.lblMsg.Text = "*Name of Branch also Mandatory For e-Filling.";
            this.lblMsg.Visible = false;
            // 
            // CmdChallan
            // 
            this.CmdChallan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CmdChallan.Location = new System.Drawing.Point(336, 251);
            this.CmdChallan.Name = "CmdChallan";
            this.CmdChallan.Size = new System.Drawing.Size(138, 24);
            this.CmdChallan.TabIndex = 2;
            this.CmdChallan.Text = "Challan within 4 Page";
            this.CmdChallan.UseVisualStyleBackColor = true;
            this.CmdChallan.Click += new System.EventHandler(this.CmdChallan_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CmdExit.Location = new System.Drawing.Point(666, 251);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(69, 24);
            this.CmdExit.TabIndex = 5;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdDelete
            // 
            this.CmdDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CmdDelete.Location = new System.Drawing.Point(600, 251);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(66, 24);
            this.CmdDelete.TabIndex = 4;
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.UseVisualStyleBackColor = true;
            this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            // 
            // CmdNew
            // 
            this.CmdNew.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CmdNew.Location = new System.Drawing.Point(475, 251);
            this.CmdNew.Name = "CmdNew";
            this.CmdNew.Size = new System.Drawing.Size(63, 24);
            this.CmdNew.TabIndex = 1;
            this.CmdNew.Text = "&New";
            this.CmdNew.UseVisualStyleBackColor = true;
            this.CmdNew.Click += new System.EventHandler(this.CmdNew_Click);
            // 
            // CmdEdit
            // 
            this.CmdEdit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CmdEdit.Location = new System.Drawing.Point(540, 251);
            this.CmdEdit.Name = "CmdEdit";
            this.CmdEdit.Size = new System.Drawing.Size(59, 24);
            this.CmdEdit.TabIndex = 3;
            this.CmdEdit.Text = "&Edit";
            this.CmdEdit.UseVisualStyleBackColor = true;
            this.CmdEdit.Click += new System.EventHandler(this.CmdEdit_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.02086F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.02778F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.22222F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.75F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.861111F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.CmbSltPeriod, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmbBankName, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.CmbTaxLiability, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbBranchName, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.CmbChallanType, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.LblChallanType, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.TxtChallanNo, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.TxtPayDate, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.TxtDueDate, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.TxtTCNo, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.TxtDistrict, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.CmdAuto, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.TxtAmtOfCST, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.label11, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.TxtTotal, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.TxtIntrestAmt, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtBankCode, 1, 7);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(15, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.21569F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.11765F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(720, 228);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Tax Liability *";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 34);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Name of Bank";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(320, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Select Period *";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(320, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Name of Branch";
            // 
            // CmbSltPeriod
            //
            this.CmbSltPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbSltPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSltPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbSltPeriod.FormattingEnabled = true;
            this.CmbSltPeriod.Location = new System.Drawing.Point(444, 3);
            this.CmbSltPeriod.MaxLength = 10;
            this.CmbSltPeriod.Name = "CmbSltPeriod";
            this.CmbSltPeriod.Size = new System.Drawing.Size(201, 21);
            this.CmbSltPeriod.TabIndex = 1;
            this.CmbSltPeriod.KeyDown += new KeyEventHandler(CmbSltPeriod_KeyDown);
            this.CmbSltPeriod.Leave += new System.EventHandler(this.CmbSltPeriod_Leave);
            // 
            // CmbBankName
            // 
            this.CmbBankName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbBankName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbBankName.FormattingEnabled = true;
            this.CmbBankName.Location = new System.Drawing.Point(111, 30);
            this.CmbBankName.MaxLength = 75;
            this.CmbBankName.Name = "CmbBankName";
            this.CmbBankName.Size = new System.Drawing.Size(203, 21);
            this.CmbBankName.TabIndex = 2;
            this.CmbBankName.KeyDown += new KeyEventHandler(CmbBankName_KeyDown);
            // 
            // CmbTaxLiability
            //
            this.CmbTaxLiability.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbTaxLiability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbTaxLiability.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbTaxLiability.FormattingEnabled = true;
            this.CmbTaxLiability.Location = new System.Drawing.Point(111, 3);
            this.CmbTaxLiability.MaxLength = 50;
            this.CmbTaxLiability.Name = "CmbTaxLiability";
            this.CmbTaxLiability.Size = new System.Drawing.Size(203, 21);
            this.CmbTaxLiability.TabIndex = 0;
            this.CmbTaxLiability.SelectedIndexChanged += new System.EventHandler(this.CmbTaxLiability_SelectedIndexChanged);
            this.CmbTaxLiability.KeyDown += new KeyEventHandler(CmbTaxLiability_KeyDown);
            // 
            // cmbBranchName
            // 
            this.cmbBranchName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBranchName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBranchName.FormattingEnabled = true;
            this.cmbBranchName.Location = new System.Drawing.Point(444, 30);
            this.cmbBranchName.MaxLength = 75;
            this.cmbBranchName.Name = "cmbBranchName";
            this.cmbBranchName.Size = new System.Drawing.Size(201, 21);
            this.cmbBranchName.TabIndex = 3;
            // 
            // CmbChallanType
            // 
            this.CmbChallanType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbChallanType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbChallanType.FormattingEnabled = true;
            this.CmbChallanType.Location = new System.Drawing.Point(444, 201);
            this.CmbChallanType.Name = "CmbChallanType";
            this.CmbChallanType.Size = new System.Drawing.Size(201, 21);
            this.CmbChallanType.TabIndex = 12;
            this.CmbChallanType.Visible = false;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(3, 64);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(102, 13);
            this.label12.TabIndex = 8;
            this.label12.Text = "District";
            // 
            // LblChallanType
            // 
            this.LblChallanType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.LblChallanType.AutoSize = true;
            this.LblChallanType.Location = new System.Drawing.Point(320, 206);
            this.LblChallanType.Name = "LblChallanType";
            this.LblChallanType.Size = new System.Drawing.Size(118, 13);
            this.LblChallanType.TabIndex = 22;
            this.LblChallanType.Text = "Type Of Challan";
            this.LblChallanType.Visible = false;
            // 
            // TxtChallanNo
            //
            this.TxtChallanNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtChallanNo.LimitMax = 9.9999999999999E+13D;
            this.TxtChallanNo.LimitMin = -9.9999999999999E+13D;
            this.TxtChallanNo.Location = new System.Drawing.Point(445, 61);
            this.TxtChallanNo.Margin = new System.Windows.Forms.Padding(4);
            this.TxtChallanNo.MaxLength = 25;
            this.TxtChallanNo.Name = "TxtChallanNo";
            this.TxtChallanNo.ReadOnly = false;
            this.TxtChallanNo.Size = new System.Drawing.Size(199, 20);
            this.TxtChallanNo.TabIndex = 5;
            this.TxtChallanNo.TextType = enTextType.typText;
            this.TxtChallanNo.TextValue = "";
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(320, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Challan Number";
            // 
            // TxtPayDate
            //
            this.TxtPayDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtPayDate.LimitMax = 9.9999999999999E+13D;
            this.TxtPayDate.LimitMin = -9.9999999999999E+13D;
            this.TxtPayDate.Location = new System.Drawing.Point(111, 116);
            this.TxtPayDate.MaxLength = 10;
            this.TxtPayDate.Name = "TxtPayDate";
            this.TxtPayDate.ReadOnly = false;
            this.TxtPayDate.Size = new System.Drawing.Size(203, 21);
            this.TxtPayDate.TabIndex = 8;
            this.TxtPayDate.TextType = enTextType.typDate;
            this.TxtPayDate.TextValue = "";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(3, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "T.C. No.";
            // 
            // TxtDueDate
            // 
            this.TxtDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDueDate.LimitMax = 9.9999999999999E+13D;
            this.TxtDueDate.LimitMin = -9.9999999999999E+13D;
            this.TxtDueDate.Location = new System.Drawing.Point(444, 88);
            this.TxtDueDate.MaxLength = 10;
            this.TxtDueDate.Name = "TxtDueDate";
            this.TxtDueDate.ReadOnly = false;
            this.TxtDueDate.Size = new System.Drawing.Size(201, 21);
            this.TxtDueDate.TabIndex = 7;
            this.TxtDueDate.TextType = enTextType.typDate;
            this.TxtDueDate.TextValue = "";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(320, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(118, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Due Date";
            // 
            // TxtTCNo
            //
            this.TxtTCNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtTCNo.LimitMax = 9.9999999999999E+13D;
            this.TxtTCNo.LimitMin = -9.9999999999999E+13D;
            this.TxtTCNo.Location = new System.Drawing.Point(112, 89);
            this.TxtTCNo.Margin = new System.Windows.Forms.Padding(4);
            this.TxtTCNo.MaxLength = 25;
            this.TxtTCNo.Name = "TxtTCNo";
            this.TxtTCNo.ReadOnly = false;
            this.TxtTCNo.Size = new System.Drawing.Size(201, 20);
            this.TxtTCNo.TabIndex = 6;
            this.TxtTCNo.TextType = enTextType.typText;
            this.TxtTCNo.TextValue = "";
            // 
            // TxtDistrict
            //
            this.TxtDistrict.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtDistrict.LimitMax = 9.9999999999999E+13D;
            this.TxtDistrict.LimitMin = -9.9999999999999E+13D;
            this.TxtDistrict.Location = new System.Drawing.Point(112, 61);
            this.TxtDistrict.Margin = new System.Windows.Forms.Padding(4);
            this.TxtDistrict.MaxLength = 25;
            this.TxtDistrict.Name = "TxtDistrict";
            this.TxtDistrict.ReadOnly = false;
            this.TxtDistrict.Size = new System.Drawing.Size(201, 20);
            this.TxtDistrict.TabIndex = 4;
            this.TxtDistrict.TextType = enTextType.typText;
            this.TxtDistrict.TextValue = "";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(3, 148);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Interest Amount";
            // 
            // CmdAuto
            // 
            this.CmdAuto.Location = new System.Drawing.Point(320, 144);
            this.CmdAuto.Name = "CmdAuto";
            this.CmdAuto.Size = new System.Drawing.Size(66, 22);
            this.CmdAuto.TabIndex = 10;
            this.CmdAuto.Text = "Auto...";
            this.CmdAuto.UseVisualStyleBackColor = true;
            this.CmdAuto.Click += new System.EventHandler(this.CmdAuto_Click);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(3, 114);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(102, 26);
            this.label10.TabIndex = 14;
            this.label10.Text = "Date of Payment *";
            // 
            // TxtAmtOfCST
            // 
            this.TxtAmtOfCST.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtAmtOfCST.LimitMax = 9.9999999999999E+13D;
            this.TxtAmtOfCST.LimitMin = -9.9999999999999E+13D;
            this.TxtAmtOfCST.Location = new System.Drawing.Point(444, 116);
            this.TxtAmtOfCST.MaxLength = 15;
            this.TxtAmtOfCST.Name = "TxtAmtOfCST";
            this.TxtAmtOfCST.ReadOnly = false;
            this.TxtAmtOfCST.Size = new System.Drawing.Size(201, 22);
            this.TxtAmtOfCST.TabIndex = 9;
            this.TxtAmtOfCST.TextType = enTextType.typSingedInt;
            this.TxtAmtOfCST.TextValue = "0";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(320, 114);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 26);
            this.label11.TabIndex = 19;
            this.label11.Text = "Amount of Entry Tax";
            // 
            // TxtTotal
            // 
            this.TxtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtTotal.LimitMax = 9.9999999999999E+13D;
            this.TxtTotal.LimitMin = -9.9999999999999E+13D;
            this.TxtTotal.Location = new System.Drawing.Point(111, 172);
            this.TxtTotal.MaxLength = 15;
            this.TxtTotal.Name = "TxtTotal";
            this.TxtTotal.ReadOnly = false;
            this.TxtTotal.Size = new System.Drawing.Size(203, 22);
            this.TxtTotal.TabIndex = 11;
            this.TxtTotal.TextType = enTextType.typSingedInt;
            this.TxtTotal.TextValue = "0";
            // 
            // TxtIntrestAmt
            // 
            this.TxtIntrestAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtIntrestAmt.LimitMax = 9.9999999999999E+13D;
            this.TxtIntrestAmt.LimitMin = -9.9999999999999E+13D;
            this.TxtIntrestAmt.Location = new System.Drawing.Point(111, 144);
            this.TxtIntrestAmt.MaxLength = 15;
            this.TxtIntrestAmt.Name = "TxtIntrestAmt";
            this.TxtIntrestAmt.ReadOnly = false;
            this.TxtIntrestAmt.Size = new System.Drawing.Size(203, 22);
            this.TxtIntrestAmt.TabIndex = 10;
            this.TxtIntrestAmt.TextType = enTextType.typSingedInt;
            this.TxtIntrestAmt.TextValue = "0";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(3, 177);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 13);
            this.label9.TabIndex = 21;
            this.label9.Text = "Total";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(3, 206);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(102, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "Bank Code";
            // 
            // txtBankCode
            // 
            this.txtBankCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBankCode.LimitMax = 9.9999999999999E+13D;
            this.txtBankCode.LimitMin = -9.9999999999999E+13D;
            this.txtBankCode.Location = new System.Drawing.Point(112, 202);
            this.txtBankCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtBankCode.MaxLength = 25;
            this.txtBankCode.Name = "txtBankCode";
            this.txtBankCode.ReadOnly = false;
            this.txtBankCode.Size = new System.Drawing.Size(201, 22);
            this.txtBankCode.TabIndex = 23;
            this.txtBankCode.TextType = enTextType.typText;
            this.txtBankCode.TextValue = "";
            // 
            // GrdVATPayDtl
            // 
            this.GrdVATPayDtl.AllowUserToAddRows = false;
            this.GrdVATPayDtl.AllowUserToDeleteRows = false;
            this.GrdVATPayDtl.AllowUserToResizeRows = false;
            this.GrdVATPayDtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdVATPayDtl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdVATPayDtl.Location = new System.Drawing.Point(15, 282);
            this.GrdVATPayDtl.Name = "GrdVATPayDtl";
            this.GrdVATPayDtl.ReadOnly = true;
            this.GrdVATPayDtl.Size = new System.Drawing.Size(720, 187);
            this.GrdVATPayDtl.TabIndex = 6;
            this.GrdVATPayDtl.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdVATPayDtl_RowEnter);
            // 
            // FrmVATCSTPaymentDetail
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(782, 486);
            this.ControlBox = false;
            this.Controls.Add(this.GrpVATCSTPay);
            this.Name = "FrmVATCSTPaymentDetail";
            this.Text = "VAT / CST Payment Details";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmVATCSTPaymentDetail_Load);
            this.GrpVATCSTPay.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdVATPayDtl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox GrpVATCSTPay;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CmbSltPeriod;
        private System.Windows.Forms.ComboBox CmbBankName;
        private System.Windows.Forms.ComboBox CmbTaxLiability;
        private System.Windows.Forms.ComboBox cmbBranchName;
        private System.Windows.Forms.Label label4;
        private KDKText TxtChallanNo;
        private KDKText TxtPayDate;
        private KDKText TxtDueDate;
        private KDKText TxtTCNo;
        private KDKText TxtDistrict;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private KDKText TxtAmtOfCST;
        private KDKText TxtIntrestAmt;
        private KDKText TxtTotal;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView GrdVATPayDtl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button CmdChallan;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Button CmdNew;
        private System.Windows.Forms.Button CmdEdit;
        private System.Windows.Forms.Button CmdAuto;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label LblChallanType;
        private System.Windows.Forms.ComboBox CmbChallanType;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label label13;
        private KDKText txtBankCode;
        private System.Windows.Forms.Button btnChallan2;
    }
}
