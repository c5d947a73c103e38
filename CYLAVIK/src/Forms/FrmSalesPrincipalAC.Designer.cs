namespace CYLAVIK.Forms
{
    partial class FrmSalesPrincipalAC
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.GrpSalesPAC = new System.Windows.Forms.GroupBox();
            this.btnImpSrReg = new System.Windows.Forms.Button();
            this.btnImportLsReg = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.GrdTaxOnSalePurVatGoods = new System.Windows.Forms.DataGridView();
            this.label7 = new System.Windows.Forms.Label();
            this.GrdTaxOnSalePurNonVatGoods = new System.Windows.Forms.DataGridView();
            this.GrpSalesPAC.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxOnSalePurVatGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxOnSalePurNonVatGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // GrpSalesPAC
            // 
            this.GrpSalesPAC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpSalesPAC.Controls.Add(this.btnImpSrReg);
            this.GrpSalesPAC.Controls.Add(this.btnImportLsReg);
            this.GrpSalesPAC.Controls.Add(this.CmdExit);
            this.GrpSalesPAC.Controls.Add(this.CmdSave);
            this.GrpSalesPAC.Controls.Add(this.tableLayoutPanel2);
            this.GrpSalesPAC.Location = new System.Drawing.Point(12, 12);
            this.GrpSalesPAC.Name = "GrpSalesPAC";
            this.GrpSalesPAC.Size = new System.Drawing.Size(769, 373);
            this.GrpSalesPAC.TabIndex = 0;
            this.GrpSalesPAC.TabStop = false;
            this.GrpSalesPAC.Text = "Sales In Principal A/C";
            // 
            // btnImpSrReg
            // 
            this.btnImpSrReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImpSrReg.Location = new System.Drawing.Point(221, 344);
            this.btnImpSrReg.Name = "btnImpSrReg";
            this.btnImpSrReg.Size = new System.Drawing.Size(192, 23);
            this.btnImpSrReg.TabIndex = 18;
            this.btnImpSrReg.Text = "Import From  Sales Return Register";
            this.btnImpSrReg.UseVisualStyleBackColor = true;
            this.btnImpSrReg.Click += new System.EventHandler(this.btnImpSrReg_Click);
            // 
            // btnImportLsReg
            // 
            this.btnImportLsReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportLsReg.Location = new System.Drawing.Point(10, 344);
            this.btnImportLsReg.Name = "btnImportLsReg";
            this.btnImportLsReg.Size = new System.Drawing.Size(182, 23);
            this.btnImportLsReg.TabIndex = 17;
            this.btnImportLsReg.Text = "Import From Local Sales Register";
            this.btnImportLsReg.UseVisualStyleBackColor = true;
            this.btnImportLsReg.Click += new System.EventHandler(this.btnImportLsReg_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(685, 343);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.TabIndex = 16;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Enabled = false;
            this.CmdSave.Location = new System.Drawing.Point(604, 343);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.TabIndex = 15;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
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
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 20);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.83871F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.51613F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.16129F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 46.12903F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(758, 317);
            this.tableLayoutPanel2.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "1. Vat Goods";
            // 
            // GrdTaxOnSalePurVatGoods
            // 
            this.GrdTaxOnSalePurVatGoods.AllowUserToResizeRows = false;
            this.GrdTaxOnSalePurVatGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdTaxOnSalePurVatGoods.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GrdTaxOnSalePurVatGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GrdTaxOnSalePurVatGoods.DefaultCellStyle = dataGridViewCellStyle2;
            this.GrdTaxOnSalePurVatGoods.Location = new System.Drawing.Point(3, 18);
            this.GrdTaxOnSalePurVatGoods.Name = "GrdTaxOnSalePurVatGoods";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdTaxOnSalePurVatGoods.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.GrdTaxOnSalePurVatGoods.Size = new System.Drawing.Size(752, 134);
            this.GrdTaxOnSalePurVatGoods.TabIndex = 3;
            this.GrdTaxOnSalePurVatGoods.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdTaxOnSalePurVatGoods_CellBeginEdit);
            this.GrdTaxOnSalePurVatGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxOnSalePurVatGoods_CellClick);
            this.GrdTaxOnSalePurVatGoods.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxOnSalePurVatGoods_CellEndEdit);
            this.GrdTaxOnSalePurVatGoods.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.GrdTaxOnSalePurVatGoods_DataError);
            this.GrdTaxOnSalePurVatGoods.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdTaxOnSalePurVatGoods_EditingControlShowing);
            this.GrdTaxOnSalePurVatGoods.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdTaxOnSalePurVatGoods_RowsAdded);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 155);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "2. Non Vat Goods";
            // 
            // GrdTaxOnSalePurNonVatGoods
            // 
            this.GrdTaxOnSalePurNonVatGoods.AllowUserToResizeRows = false;
            this.GrdTaxOnSalePurNonVatGoods.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdTaxOnSalePurNonVatGoods.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.GrdTaxOnSalePurNonVatGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GrdTaxOnSalePurNonVatGoods.DefaultCellStyle = dataGridViewCellStyle5;
            this.GrdTaxOnSalePurNonVatGoods.Location = new System.Drawing.Point(3, 174);
            this.GrdTaxOnSalePurNonVatGoods.Name = "GrdTaxOnSalePurNonVatGoods";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdTaxOnSalePurNonVatGoods.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.GrdTaxOnSalePurNonVatGoods.Size = new System.Drawing.Size(752, 140);
            this.GrdTaxOnSalePurNonVatGoods.TabIndex = 3;
            this.GrdTaxOnSalePurNonVatGoods.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdTaxOnSalePurNonVatGoods_CellBeginEdit);
            this.GrdTaxOnSalePurNonVatGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxOnSalePurNonVatGoods_CellClick);
            this.GrdTaxOnSalePurNonVatGoods.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxOnSalePurNonVatGoods_CellEndEdit);
            this.GrdTaxOnSalePurNonVatGoods.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.GrdTaxOnSalePurNonVatGoods_DataError);
            this.GrdTaxOnSalePurNonVatGoods.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdTaxOnSalePurNonVatGoods_EditingControlShowing);
            this.GrdTaxOnSalePurNonVatGoods.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdTaxOnSalePurNonVatGoods_RowsAdded);
            // 
            // FrmSalesPrincipalAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 397);
            this.ControlBox = false;
            this.Controls.Add(this.GrpSalesPAC);
            this.Name = "FrmSalesPrincipalAC";
            this.Text = "Sales PrincipalAC";
            this.Load += new System.EventHandler(this.FrmSalesPrincipalAC_Load);
            this.GrpSalesPAC.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxOnSalePurVatGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxOnSalePurNonVatGoods)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox GrpSalesPAC;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView GrdTaxOnSalePurVatGoods;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DataGridView GrdTaxOnSalePurNonVatGoods;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button btnImportLsReg;
        private System.Windows.Forms.Button btnImpSrReg;
    }
}
