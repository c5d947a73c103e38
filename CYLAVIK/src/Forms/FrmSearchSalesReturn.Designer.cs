namespace CYLAVIK.Forms
{
    partial class FrmSearchSalesReturn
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
            this.GrdSearchSaleRtnDtl = new System.Windows.Forms.DataGridView();
            this.CmdExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TxtDTo = new CYLAVIK.KDKText();
            this.TxtDFrom = new CYLAVIK.KDKText();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.CmbSaleType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CmdOk = new System.Windows.Forms.Button();
            this.TxtInvoice = new CYLAVIK.KDKText();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtSearchName = new CYLAVIK.KDKText();
            ((System.ComponentModel.ISupportInitialize)(this.GrdSearchSaleRtnDtl)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrdSearchSaleRtnDtl
            // 
            this.GrdSearchSaleRtnDtl.AllowUserToAddRows = false;
            this.GrdSearchSaleRtnDtl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdSearchSaleRtnDtl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdSearchSaleRtnDtl.Location = new System.Drawing.Point(6, 52);
            this.GrdSearchSaleRtnDtl.Name = "GrdSearchSaleRtnDtl";
            this.GrdSearchSaleRtnDtl.Size = new System.Drawing.Size(878, 408);
            this.GrdSearchSaleRtnDtl.TabIndex = 0;
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(828, 463);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(57, 23);
            this.CmdExit.TabIndex = 1;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(202, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Search by Name";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.TxtDTo);
            this.groupBox1.Controls.Add(this.TxtDFrom);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.CmbSaleType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CmdOk);
            this.groupBox1.Controls.Add(this.CmdExit);
            this.groupBox1.Controls.Add(this.TxtInvoice);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.TxtSearchName);
            this.groupBox1.Controls.Add(this.GrdSearchSaleRtnDtl);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(17, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(890, 492);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search Sales /Purchase Return";
            // 
            // TxtDTo
            // 
            this.TxtDTo.LimitMax = 9.9999999999999E+13;
            this.TxtDTo.LimitMin = -9.9999999999999E+13;
            this.TxtDTo.Location = new System.Drawing.Point(834, 19);
            this.TxtDTo.MaxLength = 75;
            this.TxtDTo.Name = "TxtDTo";
            this.TxtDTo.ReadOnly = false;
            this.TxtDTo.Size = new System.Drawing.Size(51, 21);
            this.TxtDTo.TabIndex = 11;
            this.TxtDTo.TextType = CYLAVIK.enTextType.typText;
            this.TxtDTo.TextValue = "";
            // 
            // TxtDFrom
            // 
            this.TxtDFrom.LimitMax = 9.9999999999999E+13;
            this.TxtDFrom.LimitMin = -9.9999999999999E+13;
            this.TxtDFrom.Location = new System.Drawing.Point(684, 19);
            this.TxtDFrom.MaxLength = 75;
            this.TxtDFrom.Name = "TxtDFrom";
            this.TxtDFrom.ReadOnly = false;
            this.TxtDFrom.Size = new System.Drawing.Size(100, 25);
            this.TxtDFrom.TabIndex = 10;
            this.TxtDFrom.TextType = CYLAVIK.enTextType.typText;
            this.TxtDFrom.TextValue = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(782, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Date To";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(615, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Date From";
            // 
            // CmbSaleType
            // 
            this.CmbSaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSaleType.FormattingEnabled = true;
            this.CmbSaleType.Location = new System.Drawing.Point(80, 21);
            this.CmbSaleType.Name = "CmbSaleType";
            this.CmbSaleType.Size = new System.Drawing.Size(121, 21);
            this.CmbSaleType.TabIndex = 7;
            this.CmbSaleType.SelectedIndexChanged += new System.EventHandler(this.CmbSaleType_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Sales Type";
            // 
            // CmdOk
            // 
            this.CmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOk.Location = new System.Drawing.Point(769, 463);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new System.Drawing.Size(51, 23);
            this.CmdOk.TabIndex = 4;
            this.CmdOk.Text = "&Ok";
            this.CmdOk.UseVisualStyleBackColor = true;
            this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            // 
            // TxtInvoice
            // 
            this.TxtInvoice.LimitMax = 9.9999999999999E+13;
            this.TxtInvoice.LimitMin = -9.9999999999999E+13;
            this.TxtInvoice.Location = new System.Drawing.Point(509, 19);
            this.TxtInvoice.MaxLength = 75;
            this.TxtInvoice.Name = "TxtInvoice";
            this.TxtInvoice.ReadOnly = false;
            this.TxtInvoice.Size = new System.Drawing.Size(105, 25);
            this.TxtInvoice.TabIndex = 5;
            this.TxtInvoice.TextType = CYLAVIK.enTextType.typText;
            this.TxtInvoice.TextValue = "";
            this.TxtInvoice.Change += new System.EventHandler(this.TxtInvoice_Change);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(435, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Invoice No.";
            // 
            // TxtSearchName
            // 
            this.TxtSearchName.LimitMax = 9.9999999999999E+13;
            this.TxtSearchName.LimitMin = -9.9999999999999E+13;
            this.TxtSearchName.Location = new System.Drawing.Point(306, 19);
            this.TxtSearchName.MaxLength = 75;
            this.TxtSearchName.Name = "TxtSearchName";
            this.TxtSearchName.ReadOnly = false;
            this.TxtSearchName.Size = new System.Drawing.Size(130, 25);
            this.TxtSearchName.TabIndex = 3;
            this.TxtSearchName.TextType = CYLAVIK.enTextType.typText;
            this.TxtSearchName.TextValue = "";
            this.TxtSearchName.Change += new System.EventHandler(this.TxtSearchName_Change);
            // 
            // FrmSearchSalesReturn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 507);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmSearchSalesReturn";
            this.Text = "Search Sales/Purchase  Return";
            this.Load += new System.EventHandler(this.FrmSearchSalesReturn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrdSearchSaleRtnDtl)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView GrdSearchSaleRtnDtl;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private KDKText TxtSearchName;
        private System.Windows.Forms.Label label2;
        private KDKText TxtInvoice;
        private System.Windows.Forms.Button CmdOk;
        private System.Windows.Forms.Label label3;
        private KDKText TxtDTo;
        private KDKText TxtDFrom;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox CmbSaleType;
    }
}
