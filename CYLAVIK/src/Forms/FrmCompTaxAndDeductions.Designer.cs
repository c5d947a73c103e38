namespace CYLAVIK.Forms
{
    partial class FrmCompTaxAndDeductions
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
            this.GrdComputationoftax = new System.Windows.Forms.GroupBox();
            this.CmdImportF2 = new System.Windows.Forms.Button();
            this.CmdAnnexuerF1 = new System.Windows.Forms.Button();
            this.CmdAnnexureF2 = new System.Windows.Forms.Button();
            this.CmdImportF1 = new System.Windows.Forms.Button();
            this.lblcomTax = new System.Windows.Forms.Label();
            this.GrdCompOfTax = new System.Windows.Forms.DataGridView();
            this.GrpDeductions = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CmdImportPur = new System.Windows.Forms.Button();
            this.CmdImportSale = new System.Windows.Forms.Button();
            this.lblperiod = new System.Windows.Forms.Label();
            this.lblSPeriod = new System.Windows.Forms.Label();
            this.CmbSPeriod = new System.Windows.Forms.ComboBox();
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.lblRUS6 = new System.Windows.Forms.Label();
            this.GrdDeductions = new System.Windows.Forms.DataGridView();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.GrdComputationoftax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdCompOfTax)).BeginInit();
            this.GrpDeductions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDeductions)).BeginInit();
            this.SuspendLayout();
            // 
            // GrdComputationoftax
            // 
            this.GrdComputationoftax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdComputationoftax.Controls.Add(this.CmdImportF2);
            this.GrdComputationoftax.Controls.Add(this.CmdAnnexuerF1);
            this.GrdComputationoftax.Controls.Add(this.CmdAnnexureF2);
            this.GrdComputationoftax.Controls.Add(this.CmdImportF1);
            this.GrdComputationoftax.Controls.Add(this.lblcomTax);
            this.GrdComputationoftax.Controls.Add(this.GrdCompOfTax);
            this.GrdComputationoftax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrdComputationoftax.Location = new System.Drawing.Point(12, 12);
            this.GrdComputationoftax.Name = "GrdComputationoftax";
            this.GrdComputationoftax.Size = new System.Drawing.Size(907, 482);
            this.GrdComputationoftax.TabIndex = 0;
            this.GrdComputationoftax.TabStop = false;
            this.GrdComputationoftax.Text = "Computation Of Tax";
            // 
            // CmdImportF2
            // 
            this.CmdImportF2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdImportF2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdImportF2.Location = new System.Drawing.Point(731, 15);
            this.CmdImportF2.Name = "CmdImportF2";
            this.CmdImportF2.Size = new System.Drawing.Size(167, 23);
            this.CmdImportF2.TabIndex = 5;
            this.CmdImportF2.Text = "Import From Annexure F2";
            this.CmdImportF2.UseVisualStyleBackColor = true;
            this.CmdImportF2.Click += new System.EventHandler(this.CmdImportF2_Click);
            // 
            // CmdAnnexuerF1
            // 
            this.CmdAnnexuerF1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdAnnexuerF1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdAnnexuerF1.Location = new System.Drawing.Point(693, 452);
            this.CmdAnnexuerF1.Name = "CmdAnnexuerF1";
            this.CmdAnnexuerF1.Size = new System.Drawing.Size(99, 23);
            this.CmdAnnexuerF1.TabIndex = 4;
            this.CmdAnnexuerF1.Text = "Annexure F1";
            this.CmdAnnexuerF1.UseVisualStyleBackColor = true;
            this.CmdAnnexuerF1.Click += new System.EventHandler(this.CmdAnnexuerF1_Click);
            // 
            // CmdAnnexureF2
            // 
            this.CmdAnnexureF2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdAnnexureF2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdAnnexureF2.Location = new System.Drawing.Point(799, 452);
            this.CmdAnnexureF2.Name = "CmdAnnexureF2";
            this.CmdAnnexureF2.Size = new System.Drawing.Size(102, 23);
            this.CmdAnnexureF2.TabIndex = 3;
            this.CmdAnnexureF2.Text = "Annexure F2";
            this.CmdAnnexureF2.UseVisualStyleBackColor = true;
            this.CmdAnnexureF2.Click += new System.EventHandler(this.CmdAnnexureF2_Click);
            // 
            // CmdImportF1
            // 
            this.CmdImportF1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdImportF1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdImportF1.Location = new System.Drawing.Point(554, 15);
            this.CmdImportF1.Name = "CmdImportF1";
            this.CmdImportF1.Size = new System.Drawing.Size(176, 24);
            this.CmdImportF1.TabIndex = 2;
            this.CmdImportF1.Text = "Import From Annexure F1";
            this.CmdImportF1.UseVisualStyleBackColor = true;
            this.CmdImportF1.Click += new System.EventHandler(this.CmdImportF1_Click);
            // 
            // lblcomTax
            // 
            this.lblcomTax.AutoSize = true;
            this.lblcomTax.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcomTax.Location = new System.Drawing.Point(10, 21);
            this.lblcomTax.Name = "lblcomTax";
            this.lblcomTax.Size = new System.Drawing.Size(312, 13);
            this.lblcomTax.TabIndex = 1;
            this.lblcomTax.Text = "Gross Amount Of Tax Payable On Purchase Of Goods";
            // 
            // GrdCompOfTax
            // 
            this.GrdCompOfTax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdCompOfTax.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdCompOfTax.Location = new System.Drawing.Point(6, 50);
            this.GrdCompOfTax.Name = "GrdCompOfTax";
            this.GrdCompOfTax.Size = new System.Drawing.Size(895, 392);
            this.GrdCompOfTax.TabIndex = 0;
            this.GrdCompOfTax.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdCompOfTax_CellBeginEdit);
            this.GrdCompOfTax.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCompOfTax_CellClick);
            this.GrdCompOfTax.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCompOfTax_CellEndEdit);
            this.GrdCompOfTax.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCompOfTax_CellValueChanged);
            this.GrdCompOfTax.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdCompOfTax_EditingControlShowing);
            this.GrdCompOfTax.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdCompOfTax_RowsAdded);
            // 
            // GrpDeductions
            // 
            this.GrpDeductions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpDeductions.Controls.Add(this.label2);
            this.GrpDeductions.Controls.Add(this.label1);
            this.GrpDeductions.Controls.Add(this.CmdImportPur);
            this.GrpDeductions.Controls.Add(this.CmdImportSale);
            this.GrpDeductions.Controls.Add(this.lblperiod);
            this.GrpDeductions.Controls.Add(this.lblSPeriod);
            this.GrpDeductions.Controls.Add(this.CmbSPeriod);
            this.GrpDeductions.Controls.Add(this.cmbPeriod);
            this.GrpDeductions.Controls.Add(this.lblRUS6);
            this.GrpDeductions.Controls.Add(this.GrdDeductions);
            this.GrpDeductions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpDeductions.Location = new System.Drawing.Point(6, 33);
            this.GrpDeductions.Name = "GrpDeductions";
            this.GrpDeductions.Size = new System.Drawing.Size(907, 461);
            this.GrpDeductions.TabIndex = 1;
            this.GrpDeductions.TabStop = false;
            this.GrpDeductions.Text = "Deductions";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(536, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(322, 13);
            this.label2.TabIndex = 9;
            this.label2.Text = "When Rebate Is Admissible On Vat Paid On Sales";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(345, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "When Rebate is Admissible On Vat Paid On Purchase";
            // 
            // CmdImportPur
            // 
            this.CmdImportPur.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdImportPur.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdImportPur.Location = new System.Drawing.Point(751, 12);
            this.CmdImportPur.Name = "CmdImportPur";
            this.CmdImportPur.Size = new System.Drawing.Size(149, 23);
            this.CmdImportPur.TabIndex = 7;
            this.CmdImportPur.Text = "Import From Purchase";
            this.CmdImportPur.UseVisualStyleBackColor = true;
            this.CmdImportPur.Click += new System.EventHandler(this.CmdImportPur_Click);
            // 
            // CmdImportSale
            // 
            this.CmdImportSale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdImportSale.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdImportSale.Location = new System.Drawing.Point(618, 12);
            this.CmdImportSale.Name = "CmdImportSale";
            this.CmdImportSale.Size = new System.Drawing.Size(131, 23);
            this.CmdImportSale.TabIndex = 6;
            this.CmdImportSale.Text = "Import From Sales";
            this.CmdImportSale.UseVisualStyleBackColor = true;
            this.CmdImportSale.Click += new System.EventHandler(this.CmdImportSale_Click);
            // 
            // lblperiod
            // 
            this.lblperiod.AutoSize = true;
            this.lblperiod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblperiod.Location = new System.Drawing.Point(10, 41);
            this.lblperiod.Name = "lblperiod";
            this.lblperiod.Size = new System.Drawing.Size(43, 13);
            this.lblperiod.TabIndex = 3;
            this.lblperiod.Text = "Period";
            // 
            // lblSPeriod
            // 
            this.lblSPeriod.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSPeriod.AutoSize = true;
            this.lblSPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSPeriod.Location = new System.Drawing.Point(455, 41);
            this.lblSPeriod.Name = "lblSPeriod";
            this.lblSPeriod.Size = new System.Drawing.Size(82, 13);
            this.lblSPeriod.TabIndex = 4;
            this.lblSPeriod.Text = "Select Period";
            // 
            // CmbSPeriod
            // 
            this.CmbSPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmbSPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSPeriod.Enabled = false;
            this.CmbSPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbSPeriod.FormattingEnabled = true;
            this.CmbSPeriod.Location = new System.Drawing.Point(600, 37);
            this.CmbSPeriod.Name = "CmbSPeriod";
            this.CmbSPeriod.Size = new System.Drawing.Size(300, 21);
            this.CmbSPeriod.TabIndex = 5;
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.Enabled = false;
            this.cmbPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriod.FormattingEnabled = true;
            this.cmbPeriod.Location = new System.Drawing.Point(123, 37);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(282, 21);
            this.cmbPeriod.TabIndex = 2;
            this.cmbPeriod.SelectedValueChanged += new System.EventHandler(this.cmbPeriod_SelectedValueChanged);
            // 
            // lblRUS6
            // 
            this.lblRUS6.AutoSize = true;
            this.lblRUS6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRUS6.Location = new System.Drawing.Point(6, 15);
            this.lblRUS6.Name = "lblRUS6";
            this.lblRUS6.Size = new System.Drawing.Size(210, 13);
            this.lblRUS6.TabIndex = 1;
            this.lblRUS6.Text = "Rebate Under Section 6 Of The Act.";
            // 
            // GrdDeductions
            // 
            this.GrdDeductions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdDeductions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdDeductions.Location = new System.Drawing.Point(9, 102);
            this.GrdDeductions.Name = "GrdDeductions";
            this.GrdDeductions.Size = new System.Drawing.Size(892, 351);
            this.GrdDeductions.TabIndex = 0;
            this.GrdDeductions.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdDeductions_CellBeginEdit);
            this.GrdDeductions.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDeductions_CellClick);
            this.GrdDeductions.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDeductions_CellEndEdit);
            this.GrdDeductions.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDeductions_CellValueChanged);
            this.GrdDeductions.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdDeductions_EditingControlShowing);
            this.GrdDeductions.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdDeductions_RowsAdded);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(834, 500);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(80, 23);
            this.CmdExit.TabIndex = 2;
            this.CmdExit.Text = "<<Back";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Enabled = false;
            this.CmdSave.Location = new System.Drawing.Point(762, 500);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(69, 23);
            this.CmdSave.TabIndex = 3;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // FrmCompTaxAndDeductions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(931, 526);
            this.ControlBox = false;
            this.Controls.Add(this.GrpDeductions);
            this.Controls.Add(this.GrdComputationoftax);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CmdExit);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmCompTaxAndDeductions";
            this.Text = "ComputationOf Tax/Deductions";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmCompTaxAndDeductions_Load);
            this.GrdComputationoftax.ResumeLayout(false);
            this.GrdComputationoftax.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdCompOfTax)).EndInit();
            this.GrpDeductions.ResumeLayout(false);
            this.GrpDeductions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDeductions)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox GrdComputationoftax;
        private System.Windows.Forms.DataGridView GrdCompOfTax;
        private System.Windows.Forms.Label lblcomTax;
        private System.Windows.Forms.Button CmdAnnexuerF1;
        private System.Windows.Forms.Button CmdAnnexureF2;
        private System.Windows.Forms.Button CmdImportF1;
        private System.Windows.Forms.GroupBox GrpDeductions;
        private System.Windows.Forms.DataGridView GrdDeductions;
        private System.Windows.Forms.Label lblRUS6;
        private System.Windows.Forms.Label lblperiod;
        private System.Windows.Forms.Label lblSPeriod;
        private System.Windows.Forms.ComboBox CmbSPeriod;
        private System.Windows.Forms.ComboBox cmbPeriod;
        private System.Windows.Forms.Button CmdImportPur;
        private System.Windows.Forms.Button CmdImportSale;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CmdImportF2;
    }
}
