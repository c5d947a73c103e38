namespace CYLAVIK.Forms
{
    partial class FrmDetailOfRITC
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
            this.components = new System.ComponentModel.Container();
            this.LblCap = new System.Windows.Forms.Label();
            this.smartExplorerTaskPane1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
            this.group1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("Details of  RITC");
            this.taskTaxableGoods = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Taxable Goods");
            this.taskManufProPac = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Manuf/ Pro/ Packed ");
            this.taskCapitalGoods = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Capital Goods");
            this.GrdCompWhereTaxable = new System.Windows.Forms.DataGridView();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdCompWhereTaxable)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblCap
            // 
            this.LblCap.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.LblCap.Location = new System.Drawing.Point(14, 20);
            this.LblCap.Name = "LblCap";
            this.LblCap.Size = new System.Drawing.Size(620, 28);
            this.LblCap.TabIndex = 0;
            this.LblCap.Text = "(I) computation where taxable goods other than Non vat goods and capital goods are disposed of otherwise than by way of sale";
            // 
            // smartExplorerTaskPane1
            // 
            this.smartExplorerTaskPane1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.group1});
            this.smartExplorerTaskPane1.Location = new System.Drawing.Point(0, 0);
            this.smartExplorerTaskPane1.Name = "smartExplorerTaskPane1";
            this.smartExplorerTaskPane1.Size = new System.Drawing.Size(180, 620);
            this.smartExplorerTaskPane1.TabIndex = 1;
            this.smartExplorerTaskPane1.Text = "smartExplorerTaskPane1";
            // 
            // group1
            // 
            this.group1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.taskTaxableGoods,
            this.taskManufProPac,
            this.taskCapitalGoods});
            this.group1.Name = "group1";
            this.group1.Text = "Details of  RITC";
            // 
            // taskTaxableGoods
            // 
            this.taskTaxableGoods.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.taskTaxableGoods.Name = "taskTaxableGoods";
            this.taskTaxableGoods.Text = "Taxable Goods";
            this.taskTaxableGoods.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskTaxableGoods_Click);
            // 
            // taskManufProPac
            // 
            this.taskManufProPac.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.taskManufProPac.Name = "taskManufProPac";
            this.taskManufProPac.Text = "Manuf/ Pro/ Packed ";
            this.taskManufProPac.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskManufProPac_Click);
            // 
            // taskCapitalGoods
            // 
            this.taskCapitalGoods.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.taskCapitalGoods.Name = "taskCapitalGoods";
            this.taskCapitalGoods.Text = "Capital Goods";
            this.taskCapitalGoods.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskCapitalGoods_Click);
            // 
            // GrdCompWhereTaxable
            // 
            this.GrdCompWhereTaxable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdCompWhereTaxable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdCompWhereTaxable.Location = new System.Drawing.Point(17, 59);
            this.GrdCompWhereTaxable.Name = "GrdCompWhereTaxable";
            this.GrdCompWhereTaxable.Size = new System.Drawing.Size(617, 485);
            this.GrdCompWhereTaxable.TabIndex = 1;
            this.GrdCompWhereTaxable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdCompWhereTaxable_RowsAdded);
            this.GrdCompWhereTaxable.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCompWhereTaxable_CellEndEdit);
            this.GrdCompWhereTaxable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCompWhereTaxable_CellClick);
            this.GrdCompWhereTaxable.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdCompWhereTaxable_EditingControlShowing);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Location = new System.Drawing.Point(5, 10);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.TabIndex = 1;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(86, 10);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CmdExit);
            this.groupBox1.Controls.Add(this.CmdSave);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(669, 571);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(165, 37);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.LblCap);
            this.groupBox2.Controls.Add(this.GrdCompWhereTaxable);
            this.groupBox2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(188, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(649, 558);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Details of RITC";
            // 
            // FrmDetailOfRITC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(847, 620);
            this.ControlBox = false;
            this.Controls.Add(this.smartExplorerTaskPane1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmDetailOfRITC";
            this.Text = "Detail of RITC";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmDetailOfRITC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdCompWhereTaxable)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LblCap;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane smartExplorerTaskPane1;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group group1;
        private System.Windows.Forms.DataGridView GrdCompWhereTaxable;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskTaxableGoods;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskManufProPac;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskCapitalGoods;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
