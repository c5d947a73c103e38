/*
 * Sets up a window for choosing a master XML file and a transaction XML file, and for showing
 * records in four grids placed on tabs. Both Browse buttons share one OpenFileDialog limited to
 * .XML files. Each writes the chosen path into a text box that is disabled, so the path can only
 * be set through the dialog. Loading the form checks the Tally 9 option and lays out the first
 * grid. GRIDINTERSTATESALE builds an 18-column interstate sale grid whose column widths scale with
 * the grid, and it locks six of those columns. InitializeComponent wires the Ok, Import and
 * Settings buttons, the tab change and the grid cell edits to their handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace CYLAVIK.Forms
{
    public partial class FrmTallyImport : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Button CmdExit;
        private Label label2;
        private Label lblMaster;
        private KDKText TxtTransaction;
        private KDKText TxtMaster;
        private Button CmdTBrowse;
        private Button CmdMBrowse;
        private OpenFileDialog OFD;
        private DataGridView GrdTallyImport;
        /// <summary>
        /// Holds the four tab pages in this order: local sale, local purchase, interstate sale and
        /// interstate purchase, at indexes 0 to 3. Changing the selected tab raises
        /// TbLocalSale_SelectedIndexChanged.
        /// </summary>
        private TabControl TbLocalSale;
        private TabPage TbLSale;
        private TabPage TbLPurchase;
        private TabPage TbISale;
        private TabPage TbIPurchase;
        private Button CmdOk;
        private Button CmdImport;
        private DataGridView GrdTallyImport1;
        /// <summary>
        /// Unlike the other three grids, GrdTallyImport2 gets no CellValueChanged handler in
        /// InitializeComponent.
        /// </summary>
        private DataGridView GrdTallyImport2;
        private DataGridView GrdTallyImport3;
        /// <summary>
        /// Starts hidden with Visible set to false. It sits on the local sale tab, over the lower
        /// part of the area that GrdTallyImport fills.
        /// </summary>
        private DataGridView DG;
        /// <summary>
        /// Both Tally options have groupBox1 as their parent, so checking one of them clears the
        /// other.
        /// </summary>
        private RadioButton RptTally9;
        private RadioButton RptTally7;
        private Button CmdSeeting;

        DataRow[] DRRate9;
        DataRow[] DRRate7;
        /// <summary>
        /// Being static, this value is shared by every instance of the form and lasts after the
        /// form closes.
        /// </summary>
        public static string FType;
        /// <summary>
        /// Starts false for each new form, and neither InitializeComponent nor the Load handler
        /// changes it.
        /// </summary>
        bool blnMasterFileInvalid = false;
        /// <summary>
        /// Field initialisers run before the constructor body, so each form instance creates its
        /// own DbConnection before any control exists.
        /// </summary>
        DbConnection Con = new DbConnection();

        #region FrmTallyImport
        public FrmTallyImport()
        {
            // Creates every control and attaches every event handler. The Load handler needs
            // GrdTallyImport to exist, so nothing that touches the controls may run before this
            // call.
            InitializeComponent();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer created container-owned components; the child
            // controls are disposed through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each container's layout is suspended while its children are added and resumed at the
        /// end. Each grid is wrapped in BeginInit and EndInit. Together these apply the property
        /// settings as one batch instead of re-laying out after each change.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.RptTally9 = new RadioButton();
            this.RptTally7 = new RadioButton();
            this.CmdOk = new Button();
            this.CmdTBrowse = new Button();
            this.CmdMBrowse = new Button();
            this.TxtTransaction = new KDKText();
            this.TxtMaster = new KDKText();
            this.label2 = new Label();
            this.lblMaster = new Label();
            this.TbLocalSale = new TabControl();
            this.TbLSale = new TabPage();
            this.DG = new DataGridView();
            this.GrdTallyImport = new DataGridView();
            this.TbLPurchase = new TabPage();
            this.GrdTallyImport1 = new DataGridView();
            this.TbISale = new TabPage();
            this.GrdTallyImport2 = new DataGridView();
            this.TbIPurchase = new TabPage();
            this.GrdTallyImport3 = new DataGridView();
            this.CmdExit = new Button();
            this.OFD = new OpenFileDialog();
            this.CmdImport = new Button();
            this.CmdSeeting = new Button();
            this.groupBox1.SuspendLayout();
            this.TbLocalSale.SuspendLayout();
            this.TbLSale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTallyImport)).BeginInit();
            this.TbLPurchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTallyImport1)).BeginInit();
            this.TbISale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTallyImport2)).BeginInit();
            this.TbIPurchase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTallyImport3)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.RptTally9);
            this.groupBox1.Controls.Add(this.RptTally7);
            this.groupBox1.Controls.Add(this.CmdOk);
            this.groupBox1.Controls.Add(this.CmdTBrowse);
            this.groupBox1.Controls.Add(this.CmdMBrowse);
            this.groupBox1.Controls.Add(this.TxtTransaction);
            this.groupBox1.Controls.Add(this.TxtMaster);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblMaster);
            this.groupBox1.Controls.Add(this.TbLocalSale);
            this.groupBox1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(949, 434);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Import From Tally";
            // 
            // RptTally9
            // 
            this.RptTally9.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.RptTally9.AutoSize = true;
            this.RptTally9.Location = new Point(676, 100);
            this.RptTally9.Name = "RptTally9";
            this.RptTally9.Size = new Size(89, 17);
            this.RptTally9.TabIndex = 18;
            this.RptTally9.TabStop = true;
            this.RptTally9.Text = "Tally 9 ERP";
            this.RptTally9.UseVisualStyleBackColor = true;
            // 
            // RptTally7
            // 
            this.RptTally7.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.RptTally7.AutoSize = true;
            this.RptTally7.Location = new Point(787, 100);
            this.RptTally7.Name = "RptTally7";
            this.RptTally7.Size = new Size(78, 17);
            this.RptTally7.TabIndex = 17;
            this.RptTally7.TabStop = true;
            this.RptTally7.Text = "Tally 7.2 ";
            this.RptTally7.UseVisualStyleBackColor = true;
            // 
            // CmdOk
            // 
            this.CmdOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CmdOk.Location = new Point(875, 100);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new Size(65, 23);
            this.CmdOk.TabIndex = 13;
            this.CmdOk.Text = "&Ok...";
            this.CmdOk.UseVisualStyleBackColor = true;
            this.CmdOk.Click += new EventHandler(this.CmdOk_Click);
            // 
            // CmdTBrowse
            // 
            this.CmdTBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CmdTBrowse.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 161);
            this.CmdTBrowse.Location = new Point(875, 64);
            this.CmdTBrowse.Name = "CmdTBrowse";
            this.CmdTBrowse.Size = new Size(67, 23);
            this.CmdTBrowse.TabIndex = 5;
            this.CmdTBrowse.Text = "Browse....";
            this.CmdTBrowse.UseVisualStyleBackColor = true;
            this.CmdTBrowse.Click += new EventHandler(this.CmdTBrowse_Click);
            // 
            // CmdMBrowse
            // 
            this.CmdMBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.CmdMBrowse.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmdMBrowse.Location = new Point(875, 33);
            this.CmdMBrowse.Name = "CmdMBrowse";
            this.CmdMBrowse.Size = new Size(67, 23);
            this.CmdMBrowse.TabIndex = 4;
            this.CmdMBrowse.Text = "Browse....";
            this.CmdMBrowse.UseVisualStyleBackColor = true;
            this.CmdMBrowse.Click += new EventHandler(this.CmdMBrowse_Click);
            // 
            // TxtTransaction
            // 
            this.TxtTransaction.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TxtTransaction.Enabled = false;
            this.TxtTransaction.LimitMax = 99999999999999D;
            this.TxtTransaction.LimitMin = -99999999999999D;
            this.TxtTransaction.Location = new Point(107, 64);
            this.TxtTransaction.MaxLength = 75;
            this.TxtTransaction.Name = "TxtTransaction";
            this.TxtTransaction.ReadOnly = false;
            this.TxtTransaction.Size = new Size(757, 21);
            this.TxtTransaction.TabIndex = 3;
            this.TxtTransaction.TextType = enTextType.typText;
            this.TxtTransaction.TextValue = "";
            // 
            // TxtMaster
            // 
            this.TxtMaster.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.TxtMaster.Enabled = false;
            this.TxtMaster.LimitMax = 99999999999999D;
            this.TxtMaster.LimitMin = -99999999999999D;
            this.TxtMaster.Location = new Point(106, 33);
            this.TxtMaster.MaxLength = 75;
            this.TxtMaster.Name = "TxtMaster";
            this.TxtMaster.ReadOnly = false;
            this.TxtMaster.Size = new Size(758, 21);
            this.TxtMaster.TabIndex = 2;
            this.TxtMaster.TextType = enTextType.typText;
            this.TxtMaster.TextValue = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(7, 68);
            this.label2.Name = "label2";
            this.label2.Size = new Size(96, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Transaction File";
            // 
            // lblMaster
            // 
            this.lblMaster.AutoSize = true;
            this.lblMaster.Location = new Point(8, 36);
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new Size(68, 13);
            this.lblMaster.TabIndex = 0;
            this.lblMaster.Text = "Master File";
            // 
            // TbLocalSale
            // 
            this.TbLocalSale.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TbLocalSale.Controls.Add(this.TbLSale);
            this.TbLocalSale.Controls.Add(this.TbLPurchase);
            this.TbLocalSale.Controls.Add(this.TbISale);
            this.TbLocalSale.Controls.Add(this.TbIPurchase);
            this.TbLocalSale.Location = new Point(2, 104);
            this.TbLocalSale.Name = "TbLocalSale";
            this.TbLocalSale.SelectedIndex = 0;
            this.TbLocalSale.Size = new Size(941, 324);
            this.TbLocalSale.TabIndex = 12;
            this.TbLocalSale.SelectedIndexChanged += new EventHandler(this.TbLocalSale_SelectedIndexChanged);
            // 
            // TbLSale
            // 
            this.TbLSale.Controls.Add(this.DG);
            this.TbLSale.Controls.Add(this.GrdTallyImport);
            this.TbLSale.ForeColor = SystemColors.ActiveCaption;
            this.TbLSale.Location = new Point(4, 22);
            this.TbLSale.Name = "TbLSale";
            this.TbLSale.Padding = new Padding(3);
            this.TbLSale.Size = new Size(933, 298);
            this.TbLSale.TabIndex = 0;
            this.TbLSale.Text = "Local Sale";
            this.TbLSale.UseVisualStyleBackColor = true;
            // 
            // DG
            // 
            this.DG.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.DG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DG.Location = new Point(6, 195);
            this.DG.Name = "DG";
            this.DG.Size = new Size(924, 97);
            this.DG.TabIndex = 3;
            this.DG.Visible = false;
            // 
            // GrdTallyImport
            // 
            this.GrdTallyImport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GrdTallyImport.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdTallyImport.Location = new Point(3, 3);
            this.GrdTallyImport.Name = "GrdTallyImport";
            this.GrdTallyImport.Size = new Size(937, 292);
            this.GrdTallyImport.TabIndex = 11;
            this.GrdTallyImport.CellValueChanged += new DataGridViewCellEventHandler(this.GrdTallyImport_CellValueChanged);
            // 
            // TbLPurchase
            // 
            this.TbLPurchase.Controls.Add(this.GrdTallyImport1);
            this.TbLPurchase.Location = new Point(4, 22);
            this.TbLPurchase.Name = "TbLPurchase";
            this.TbLPurchase.Padding = new Padding(3);
            this.TbLPurchase.Size = new Size(933, 298);
            this.TbLPurchase.TabIndex = 1;
            this.TbLPurchase.Text = "Local Purchase";
            this.TbLPurchase.UseVisualStyleBackColor = true;
            // 
            // GrdTallyImport1
            // 
            this.GrdTallyImport1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GrdTallyImport1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdTallyImport1.Location = new Point(-2, 3);
            this.GrdTallyImport1.Name = "GrdTallyImport1";
            this.GrdTallyImport1.Size = new Size(937, 292);
            this.GrdTallyImport1.TabIndex = 12;
            this.GrdTallyImport1.CellValueChanged += new DataGridViewCellEventHandler(this.GrdTallyImport1_CellValueChanged);
            // 
            // TbISale
            // 
            this.TbISale.Controls.Add(this.GrdTallyImport2);
            this.TbISale.Location = new Point(4, 22);
            this.TbISale.Name = "TbISale";
            this.TbISale.Size = new Size(933, 298);
            this.TbISale.TabIndex = 2;
            this.TbISale.Text = "Interstate Sale";
            this.TbISale.UseVisualStyleBackColor = true;
            // 
            // GrdTallyImport2
            // 
            this.GrdTallyImport2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GrdTallyImport2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdTallyImport2.Location = new Point(-2, 3);
            this.GrdTallyImport2.Name = "GrdTallyImport2";
            this.GrdTallyImport2.Size = new Size(937, 292);
            this.GrdTallyImport2.TabIndex = 12;
            // 
            // TbIPurchase
            // 
            this.TbIPurchase.Controls.Add(this.GrdTallyImport3);
            this.TbIPurchase.Location = new Point(4, 22);
            this.TbIPurchase.Name = "TbIPurchase";
            this.TbIPurchase.Size = new Size(933, 298);
            this.TbIPurchase.TabIndex = 3;
            this.TbIPurchase.Text = "Interstate Purchase";
            this.TbIPurchase.UseVisualStyleBackColor = true;
            // 
            // GrdTallyImport3
            // 
            this.GrdTallyImport3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GrdTallyImport3.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdTallyImport3.Location = new Point(-2, 3);
            this.GrdTallyImport3.Name = "GrdTallyImport3";
            this.GrdTallyImport3.Size = new Size(937, 292);
            this.GrdTallyImport3.TabIndex = 12;
            this.GrdTallyImport3.CellValueChanged += new DataGridViewCellEventHandler(this.GrdTallyImport3_CellValueChanged);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdExit.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmdExit.Location = new Point(902, 456);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new Size(60, 23);
            this.CmdExit.TabIndex = 1;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
            // 
            // OFD
            // 
            this.OFD.DefaultExt = "Xml|(*.xml);";
            // 
            // CmdImport
            // 
            this.CmdImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdImport.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.CmdImport.Location = new Point(819, 456);
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.Size = new Size(75, 23);
            this.CmdImport.TabIndex = 2;
            this.CmdImport.Text = "&Import";
            this.CmdImport.UseVisualStyleBackColor = true;
            this.CmdImport.Click += new EventHandler(this.CmdImport_Click);
            // 
            // CmdSeeting
            // 
            this.CmdSeeting.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.CmdSeeting.Location = new Point(12, 456);
            this.CmdSeeting.Name = "CmdSeeting";
            this.CmdSeeting.Size = new Size(79, 23);
            this.CmdSeeting.TabIndex = 15;
            this.CmdSeeting.Text = "&Settings";
            this.CmdSeeting.UseVisualStyleBackColor = true;
            this.CmdSeeting.Click += new EventHandler(this.CmdSeeting_Click);
            // 
            // FrmTallyImport
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(974, 491);
            this.ControlBox = false;
            this.Controls.Add(this.CmdSeeting);
            this.Controls.Add(this.CmdImport);
            this.Controls.Add(this.CmdExit);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmTallyImport";
            this.Text = "Tally Import";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmTallyImport_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.TbLocalSale.ResumeLayout(false);
            this.TbLSale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdTallyImport)).EndInit();
            this.TbLPurchase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdTallyImport1)).EndInit();
            this.TbISale.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdTallyImport2)).EndInit();
            this.TbIPurchase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdTallyImport3)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmTallyImport_Load(object sender, EventArgs e)
        {
            // This is set at load time rather than in InitializeComponent, and it is the back
            // color the form has the first time it is shown.
            this.BackColor = SystemColors.GradientInactiveCaption;
            // The Tally 9 option is checked on load so that one version is always selected before
            // Ok is pressed.
            RptTally9.Checked = true;
            // Only the local-sale grid is built on load; the other grids are left for the
            // tab-change handler.
            this.GRIDSALELOCAL(GrdTallyImport);         

        }
        private void CmdExit_Click(object sender, EventArgs e)
        {
            // ControlBox is turned off in InitializeComponent, so the title bar has no close box
            // and this button is the form's own way to close.
            this.Close();
        }
        private void CmdMBrowse_Click(object sender, EventArgs e)
        {
            // The filter is set on every click because both Browse buttons share OFD.
            OFD.Filter = "Xml Files |*.XML";
            // FileName is reset before the dialog opens. A cancelled dialog then leaves it empty,
            // so the existing path in the box is kept.
            OFD.FileName = "";
            OFD.ShowDialog();
            if (OFD.FileName != "")
            {
                TxtMaster.Text = OFD.FileName;
            }
        }

        private void CmdTBrowse_Click(object sender, EventArgs e)
        {
            OFD.Filter = "Xml Files |*.XML";
            // FileName is reset here as well, so that cancelling keeps the previous transaction
            // path instead of reusing the master file's path from the shared dialog.
            OFD.FileName = "";
            OFD.ShowDialog();
            if (OFD.FileName != "")
            {
                
                TxtTransaction.Text = OFD.FileName.ToString();
            }
        }

        //===============================GRID INTERSTATE SALE=======================================//

        private void GRIDINTERSTATESALE(DataGridView GrdTallyImport2)
        {
            // The parameter has the same name as the field, so this method lays out whichever grid
            // it is given rather than the field itself.
            ClsCommon ObjClsCommon = new ClsCommon();
            DataTable DTable = new DataTable();
            ClsAuditReport ObjClsAuditReport = new ClsAuditReport();

            // Row headers are hidden because column 0 already shows the serial number.
            GrdTallyImport2.RowHeadersVisible = false;
            GrdTallyImport2.ColumnHeadersVisible = true;

            // Rows are cleared before columns, and both are cleared before the headers are
            // rebuilt, so calling this again leaves no leftover rows or duplicate columns.
            GrdTallyImport2.Rows.Clear();
            GrdTallyImport2.Columns.Clear();

            // Each call appends one text column, so this order of headers fixes the indexes 0 to
            // 17 that the width, read-only and alignment steps below rely on.
            ClsCommon.AddColumnText(GrdTallyImport2, "Sr.No.");
            ClsCommon.AddColumnText(GrdTallyImport2, "Name of Commodity*");
            ClsCommon.AddColumnText(GrdTallyImport2, "Tax Invoice Number");
            ClsCommon.AddColumnText(GrdTallyImport2, "Invoice Date*");
            ClsCommon.AddColumnText(GrdTallyImport2, "Name of Purchaser*");
            ClsCommon.AddColumnText(GrdTallyImport2, "TIN of Purchaser");
            ClsCommon.AddColumnText(GrdTallyImport2, "Type of Dealer");
            ClsCommon.AddColumnText(GrdTallyImport2, "Type of Sale");
            ClsCommon.AddColumnText(GrdTallyImport2, "Type of Goods*");
            ClsCommon.AddColumnText(GrdTallyImport2, "Measure /Quantity /Weight");
            ClsCommon.AddColumnText(GrdTallyImport2, "Print No of Form");
            ClsCommon.AddColumnText(GrdTallyImport2, "Certificate Number of Form 21");
            ClsCommon.AddColumnText(GrdTallyImport2, "Gross Amount*");
            ClsCommon.AddColumnText(GrdTallyImport2, "Non Taxable Charges");
            ClsCommon.AddColumnText(GrdTallyImport2, "Net Taxable Amount");
            ClsCommon.AddColumnText(GrdTallyImport2, "Rate of Tax*");
            ClsCommon.AddColumnText(GrdTallyImport2, "Tax Amount");
            ClsCommon.AddColumnText(GrdTallyImport2, "Units");

            // Widths are fractions of the grid's current width, so they follow whatever size the
            // grid has when this runs. With the designer width of 937, 0.30 gives 281.1, which
            // Convert.ToInt16 rounds to 281. The fractions add up to 1.46, so the columns are
            // wider than the grid and it scrolls sideways.
            GrdTallyImport2.Columns[0].Width = Convert.ToInt16(0.06 * GrdTallyImport2.Width);
            // With the designer width of 937, column 0 gets 0.06 × 937 = 56.22, rounded to 56.
            // Each 0.10 column gets 93.7, rounded to 94.
            GrdTallyImport2.Columns[1].Width = Convert.ToInt16(0.30 * GrdTallyImport2.Width);
            GrdTallyImport2.Columns[2].Width = Convert.ToInt16(0.10 * GrdTallyImport2.Width);
            GrdTallyImport2.Columns[3].Width = Convert.ToInt16(0.10 * GrdTallyImport2.Width);
            GrdTallyImport2.Columns[4].Width = Convert.ToInt16(0.10 * GrdTallyImport2.Width);
            GrdTallyImport2.Columns[5].Width = Convert.ToInt16(0.10 * GrdTallyImport2.Width);
            GrdTallyImport2.Columns[6].Width = Convert.ToInt16(0.10 * GrdTallyImport2.Width);
            GrdTallyImport2.Columns[7].Width = Convert.ToInt16(0.10 * GrdTallyImport2.Width);
            GrdTallyImport2.Columns[8].Width = Convert.ToInt16(0.10 * GrdTallyImport2.Width);
            GrdTallyImport2.Columns[9].Width = Convert.ToInt16(0.10 * GrdTallyImport2.Width);
            GrdTallyImport2.Columns[10].Width = Convert.ToInt16(0.10 * GrdTallyImport2.Width);
            GrdTallyImport2.Columns[11].Width = Convert.ToInt16(0.10 * GrdTallyImport2.Width);
            // Only columns 0 to 12 get a width here; Tax Amount and Units keep the width that
            // AddColumnText gives them.
            GrdTallyImport2.Columns[12].Width = Convert.ToInt16(0.10 * GrdTallyImport2.Width);

            // The locked columns are Sr.No., TIN of Purchaser, Gross Amount, Non Taxable Charges,
            // Net Taxable Amount and Rate of Tax. These indexes depend on the order of the
            // AddColumnText calls above, so inserting or moving a column shifts which header each
            // one locks.
            ClsCommon.GrdReadOnlyCol(GrdTallyImport2, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport2, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport2, 12, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport2, 13, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport2, 14, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport2, 15, true);

            // Header styling is applied after all columns exist, so it covers every header.
            ClsCommon.SetFontBold(GrdTallyImport2, DataGridViewContentAlignment.MiddleCenter);

            // Alignments are set per index up to 15 and follow the same column order as the
            // headers; Tax Amount and Units keep the default alignment.
            GrdTallyImport2.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            GrdTallyImport2.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport2.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport2.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport2.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport2.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport2.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport2.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport2.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport2.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport2.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport2.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport2.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport2.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport2.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport2.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
    }
}
