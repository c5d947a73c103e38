namespace CYLAVIK.Forms
{
    partial class FrmTaxableInterstateSales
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
            this.GrpTaxISales = new System.Windows.Forms.GroupBox();
            this.CmdRImport = new System.Windows.Forms.Button();
            this.CmdImport = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.GrdTaxInStatesaleVAT = new System.Windows.Forms.DataGridView();
            this.GrdTaxInStatesaleNVAT = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.TxtGrandTotal1 = new KDKText();
            this.TxtGrandTotal = new KDKText();
            this.label4 = new System.Windows.Forms.Label();
            this.GrpTaxISales.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxInStatesaleVAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxInStatesaleNVAT)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tax on Sales";
            // 
            // GrpTaxISales
            // 
            this.GrpTaxISales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpTaxISales.Controls.Add(this.CmdRImport);
            this.GrpTaxISales.Controls.Add(this.CmdImport);
            this.GrpTaxISales.Controls.Add(this.tableLayoutPanel1);
            this.GrpTaxISales.Controls.Add(this.CmdExit);
            this.GrpTaxISales.Controls.Add(this.CmdSave);
            this.GrpTaxISales.Controls.Add(this.TxtGrandTotal1);
            this.GrpTaxISales.Controls.Add(this.TxtGrandTotal);
            this.GrpTaxISales.Controls.Add(this.label4);
            this.GrpTaxISales.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpTaxISales.Location = new System.Drawing.Point(12, 12);
            this.GrpTaxISales.Name = "GrpTaxISales";
            this.GrpTaxISales.Size = new System.Drawing.Size(748, 466);
            this.GrpTaxISales.TabIndex = 1;
            this.GrpTaxISales.TabStop = false;
            this.GrpTaxISales.Text = "Taxable Interstate Sales";
            // 
            // CmdRImport
            // 
            this.CmdRImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdRImport.Location = new System.Drawing.Point(180, 434);
            this.CmdRImport.Name = "CmdRImport";
            this.CmdRImport.Size = new System.Drawing.Size(221, 23);
            this.CmdRImport.TabIndex = 7;
            this.CmdRImport.Text = "&Import From Sales Return Register";
            this.CmdRImport.UseVisualStyleBackColor = true;
            this.CmdRImport.Click += new System.EventHandler(this.CmdRImport_Click);
            // 
            // CmdImport
            // 
            this.CmdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdImport.Location = new System.Drawing.Point(6, 433);
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.Size = new System.Drawing.Size(173, 23);
            this.CmdImport.TabIndex = 6;
            this.CmdImport.Text = "Import From Sale Register";
            this.CmdImport.UseVisualStyleBackColor = true;
            this.CmdImport.Click += new System.EventHandler(this.CmdImport_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.GrdTaxInStatesaleVAT, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.GrdTaxInStatesaleNVAT, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.864865F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.864865F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44.32433F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4.594594F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 42.43243F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(727, 370);
            this.tableLayoutPanel1.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "1. Vat Goods";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // GrdTaxInStatesaleVAT
            // 
            this.GrdTaxInStatesaleVAT.AllowUserToResizeRows = false;
            this.GrdTaxInStatesaleVAT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdTaxInStatesaleVAT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdTaxInStatesaleVAT.Location = new System.Drawing.Point(3, 37);
            this.GrdTaxInStatesaleVAT.Name = "GrdTaxInStatesaleVAT";
            this.GrdTaxInStatesaleVAT.Size = new System.Drawing.Size(721, 156);
            this.GrdTaxInStatesaleVAT.TabIndex = 2;
            this.GrdTaxInStatesaleVAT.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxInStatesaleVAT_CellClick);
            this.GrdTaxInStatesaleVAT.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxInStatesaleVAT_CellContentClick);
            this.GrdTaxInStatesaleVAT.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxInStatesaleVAT_CellEndEdit);
            this.GrdTaxInStatesaleVAT.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdTaxInStatesaleVAT_EditingControlShowing);
            this.GrdTaxInStatesaleVAT.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdTaxInStatesaleVAT_RowsAdded);
            // 
            // GrdTaxInStatesaleNVAT
            // 
            this.GrdTaxInStatesaleNVAT.AllowUserToResizeRows = false;
            this.GrdTaxInStatesaleNVAT.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdTaxInStatesaleNVAT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdTaxInStatesaleNVAT.Location = new System.Drawing.Point(3, 215);
            this.GrdTaxInStatesaleNVAT.Name = "GrdTaxInStatesaleNVAT";
            this.GrdTaxInStatesaleNVAT.Size = new System.Drawing.Size(721, 152);
            this.GrdTaxInStatesaleNVAT.TabIndex = 2;
            this.GrdTaxInStatesaleNVAT.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxInStatesaleNVAT_CellClick);
            this.GrdTaxInStatesaleNVAT.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdTaxInStatesaleNVAT_CellEndEdit);
            this.GrdTaxInStatesaleNVAT.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdTaxInStatesaleNVAT_EditingControlShowing);
            this.GrdTaxInStatesaleNVAT.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdTaxInStatesaleNVAT_RowsAdded);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 196);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "2. Non Vat Goods";
            this.label3.Click += new System.EventHandler(this.label2_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(657, 433);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.TabIndex = 4;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Location = new System.Drawing.Point(576, 433);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.TabIndex = 2;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // TxtGrandTotal1
            // 
            this.TxtGrandTotal1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtGrandTotal1.Enabled = false;
            this.TxtGrandTotal1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtGrandTotal1.LimitMax = 99999999999999D;
            this.TxtGrandTotal1.LimitMin = -99999999999999D;
            this.TxtGrandTotal1.Location = new System.Drawing.Point(591, 397);
            this.TxtGrandTotal1.MaxLength = 14;
            this.TxtGrandTotal1.Name = "TxtGrandTotal1";
            this.TxtGrandTotal1.ReadOnly = false;
            this.TxtGrandTotal1.Size = new System.Drawing.Size(142, 22);
            this.TxtGrandTotal1.TabIndex = 1;
            this.TxtGrandTotal1.TextType = enTextType.typSingedReal;
            this.TxtGrandTotal1.TextValue = "0.00";
            // 
            // TxtGrandTotal
            // 
            this.TxtGrandTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtGrandTotal.Enabled = false;
            this.TxtGrandTotal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtGrandTotal.LimitMax = 99999999999999D;
            this.TxtGrandTotal.LimitMin = -99999999999999D;
            this.TxtGrandTotal.Location = new System.Drawing.Point(441, 396);
            this.TxtGrandTotal.MaxLength = 14;
            this.TxtGrandTotal.Name = "TxtGrandTotal";
            this.TxtGrandTotal.ReadOnly = false;
            this.TxtGrandTotal.Size = new System.Drawing.Size(142, 23);
            this.TxtGrandTotal.TabIndex = 0;
            this.TxtGrandTotal.TextType = enTextType.typSingedReal;
            this.TxtGrandTotal.TextValue = "0.00";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(327, 400);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Grand Total";
            this.label4.Click += new System.EventHandler(this.label2_Click);
            // 
            // FrmTaxableInterstateSales
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(772, 490);
            this.ControlBox = false;
            this.Controls.Add(this.GrpTaxISales);
            this.Name = "FrmTaxableInterstateSales";
            this.ShowInTaskbar = false;
            this.Text = "Taxable Interstate Sales";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmTaxableInterstateSales_Load);
            this.GrpTaxISales.ResumeLayout(false);
            this.GrpTaxISales.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxInStatesaleVAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTaxInStatesaleNVAT)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox GrpTaxISales;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.DataGridView GrdTaxInStatesaleNVAT;
        private System.Windows.Forms.DataGridView GrdTaxInStatesaleVAT;
        private KDKText TxtGrandTotal1;
        private KDKText TxtGrandTotal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button CmdImport;
        private System.Windows.Forms.Button CmdRImport;
    }
}
