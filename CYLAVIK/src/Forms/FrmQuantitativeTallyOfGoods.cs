/*
 * Windows Forms screen that keeps a quantitative tally for the current return: quantities and
 * values of goods per commodity and type, covering opening stock, receipts, sales, consumption,
 * disposals and closing stock. Each entry is a tblquantitative row whose cFieldType holds the
 * category code. Clicking a task in the side pane copies its Name into GrdType, rebuilds the
 * single grid through a Dsgn method, reloads it with FillGrd, then adjusts the grid and buttons
 * with setgrid and SetButton; almost every other handler branches on GrdType. Starting a cell edit
 * locks the pane and turns Exit into Cancel until SaveData writes the changed rows or
 * CmdExit_Click reloads and discards them. Import buttons replace a category's stored rows from
 * register, return or earlier-period tables and Auto Import derives closing quantities, while
 * Total and Summary are read-only aggregates. Most tally reads and writes are scoped by the code
 * number, financial year, period, return id and office id held in Program.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// One grid serves every category, so its column indexes form a contract. In the entry layouts,
    /// 0 is the hidden tblquantitative nRecID, 1 the serial, 2 the commodity detail id, 3 the type,
    /// 4 quantity, 5 value, 6 the Delete button and 7 a hidden changed flag. The closing stock
    /// layout uses 5 for rate and 6 for closing value and has no flag. FillGrd, SaveData,
    /// CellEndEdit, CellClick, EditingControlShowing and txtEdit_KeyPress address cells by these
    /// numbers, so moving a column means changing every Dsgn method and those handlers together.
    /// </summary>
    public class FrmQuantitativeTallyOfGoods : Form
    {
        /// <summary>
        /// Side pane holding the category tasks. CellBeginEdit disables it, and SaveData or a
        /// Cancel through CmdExit_Click enables it again, so the category, and with it GrdType,
        /// cannot change while grid edits are unsaved.
        /// </summary>
        private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane QSALEST1;
        /// <summary>
        /// Holds the sixteen tasks in display order. The order is only visual, because each task is
        /// wired to its own Click handler rather than dispatched by position.
        /// </summary>
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group group1;
        /// <summary>
        /// Task Names are more than labels. Each Click handler copies e.Item.Name into GrdType, and
        /// SaveData and the imports write GrdType into tblquantitative.cFieldType. Renaming a task
        /// therefore changes the code stored for its rows and breaks the many string comparisons on
        /// GrdType in this form.
        /// </summary>
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QOP;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QPUR;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QRecTR;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QRecOth;
        /// <summary>
        /// Total has no stored rows of its own. Its handler shows read-only sums of opening stock
        /// and the three receipt categories, and SetButton disables Save while it is selected.
        /// </summary>
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task Total;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QInSale;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QSaleEx;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QSaleIm;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QSaleout;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QMan;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QCPRO;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QCPAC;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QDIS;
        /// <summary>
        /// Closing stock (code "QCS") uses its own layout, with a rate and a closing value in place
        /// of the Delete button and changed flag. SaveData and CmdAImport_Click rewrite its rows as
        /// a whole set rather than row by row.
        /// </summary>
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QCS;
        /// <summary>
        /// Hidden by the designer and shown by FrmQuantitativeTallyOfGoods_Load only after the
        /// first grid layout has been built, so the user never sees an empty, unformatted grid.
        /// </summary>
        private GroupBox groupBox1;
        /// <summary>
        /// Doubles as Cancel. CellBeginEdit relabels it "&amp;Cancel", and CmdExit_Click tests that
        /// exact text to choose between discarding edits and closing the form, so both places must
        /// keep the same caption string.
        /// </summary>
        private Button CmdExit;
        /// <summary>
        /// Enabled by SetButton for every category except Total and disabled after a save or
        /// cancel. CellBeginEdit enables it again as soon as the user starts editing a cell.
        /// </summary>
        private Button CmdSave;
        /// <summary>
        /// Its columns are torn down and rebuilt by a Dsgn method whenever the category changes. In
        /// the summary view it is bound to a DataTable; in the other views FillGrd fills it cell by
        /// cell.
        /// </summary>
        private DataGridView GrdQuantitativeTallyInTrading;
        /// <summary>
        /// Caption above the grid naming the current category; each category handler sets its text.
        /// </summary>
        private Label LblCap;
        /// <summary>
        /// Releases the designer's component container, which owns the task pane, before the base
        /// Form disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It creates the side pane with one group of sixteen tasks, each
        /// Named with the code its Click handler copies into GrdType, and it wires the grid and
        /// button events. The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs apply the
        /// settings in one batch. groupBox1, CmdImport, CmdAImport and LblMsg start hidden; the
        /// Load handler and the category handlers decide when they appear.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.QSALEST1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
            this.group1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("Quantitative Tally ");
            this.QOP = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Opening Stock");
            this.QPUR = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Purchase");
            this.QRecTR = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Received By Transfer");
            this.QRecOth = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Received Otherwise");
            this.Total = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Total");
            this.QSALEST = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Sales Within State");
            this.QInSale = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Interstate Sale");
            this.QSaleEx = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Sale in Course Export");
            this.QSaleIm = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Sale in Course Import");
            this.QSaleout = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Sale Outside of State");
            this.QMan = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Consumption in Manufacturing");
            this.QCPRO = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Consumption in Processing");
            this.QCPAC = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Consumption in Packing");
            this.QDIS = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Disposable Otherwise");
            this.QCS = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Closing Stock");
            this.QSummary = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Quantitative Summary");
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.LblCap = new System.Windows.Forms.Label();
            this.GrdQuantitativeTallyInTrading = new System.Windows.Forms.DataGridView();
            this.CmdAImport = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdImport = new System.Windows.Forms.Button();
            this.CmdImportR = new System.Windows.Forms.Button();
            this.LblMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.QSALEST1)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdQuantitativeTallyInTrading)).BeginInit();
            this.SuspendLayout();
            // 
            // QSALEST1
            // 
            this.QSALEST1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QSALEST1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.group1});
            this.QSALEST1.Location = new System.Drawing.Point(0, 0);
            this.QSALEST1.Name = "QSALEST1";
            this.QSALEST1.Size = new System.Drawing.Size(223, 620);
            this.QSALEST1.TabIndex = 0;
            this.QSALEST1.Text = "QSALEST1";
            this.group1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.QOP,
            this.QPUR,
            this.QRecTR,
            this.QRecOth,
            this.Total,
            this.QSALEST,
            this.QInSale,
            this.QSaleEx,
            this.QSaleIm,
            this.QSaleout,
            this.QMan,
            this.QCPRO,
            this.QCPAC,
            this.QDIS,
            this.QCS,
            this.QSummary});
            this.group1.Name = "group1";
            this.group1.Text = "Quantitative Tally ";
            // 
            // QOP
            // 
            this.QOP.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QOP.Name = "QOP";
            this.QOP.Text = "Opening Stock";
            this.QOP.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.OP_Click);
            // 
            // QPUR
            // 
            this.QPUR.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QPUR.Name = "QPUR";
            this.QPUR.Text = "Purchase";
            this.QPUR.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.PUR_Click);
            // 
            // QRecTR
            // 
            this.QRecTR.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QRecTR.Name = "QRecTR";
            this.QRecTR.Text = "Received By Transfer";
            this.QRecTR.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.RecTR_Click);
            // 
            // QRecOth
            // 
            this.QRecOth.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QRecOth.Name = "QRecOth";
            this.QRecOth.Text = "Received Otherwise";
            this.QRecOth.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.RecOth_Click);
            // 
            // Total
            // 
            this.Total.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.Total.Name = "Total";
            this.Total.Text = "Total";
            this.Total.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.Total_Click);
            // 
            // QSALEST
            // 
            this.QSALEST.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QSALEST.Name = "QSALEST";
            this.QSALEST.Text = "Sales Within State";
            this.QSALEST.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.SINstate_Click);
            // 
            // QInSale
            // 
            this.QInSale.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QInSale.Name = "QInSale";
            this.QInSale.Text = "Interstate Sale";
            this.QInSale.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.InSale_Click);
            // 
            // QSaleEx
            // 
            this.QSaleEx.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QSaleEx.Name = "QSaleEx";
            this.QSaleEx.Text = "Sale in Course Export";
            this.QSaleEx.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.SaleEx_Click);
            // 
            // QSaleIm
            // 
            this.QSaleIm.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QSaleIm.Name = "QSaleIm";
            this.QSaleIm.Text = "Sale in Course Import";
            this.QSaleIm.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.SaleIm_Click);
            // 
            // QSaleout
            // 
            this.QSaleout.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QSaleout.Name = "QSaleout";
            this.QSaleout.Text = "Sale Outside of State";
            this.QSaleout.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.Saleout_Click);
            // 
            // QMan
            // 
            this.QMan.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QMan.Name = "QMan";
            this.QMan.Text = "Consumption in Manufacturing";
            this.QMan.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.Man_Click);
            // 
            // QCPRO
            // 
            this.QCPRO.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QCPRO.Name = "QCPRO";
            this.QCPRO.Text = "Consumption in Processing";
            this.QCPRO.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.CPRO_Click);
            // 
            // QCPAC
            // 
            this.QCPAC.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QCPAC.Name = "QCPAC";
            this.QCPAC.Text = "Consumption in Packing";
            this.QCPAC.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.CPAC_Click);
            // 
            // QDIS
            // 
            this.QDIS.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QDIS.Name = "QDIS";
            this.QDIS.Text = "Disposable Otherwise";
            this.QDIS.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.DIS_Click);
            // 
            // QCS
            // 
            this.QCS.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QCS.Name = "QCS";
            this.QCS.Text = "Closing Stock";
            this.QCS.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.CS_Click);
            // 
            // QSummary
            // 
            this.QSummary.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.QSummary.Name = "QSummary";
            this.QSummary.Text = "Quantitative Summary";
            this.QSummary.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.QSummary_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.LblCap);
            this.groupBox1.Controls.Add(this.GrdQuantitativeTallyInTrading);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(229, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(614, 572);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Quantitative Tally of Goods in Trading / Manufacturing / Processing / Packing";
            this.groupBox1.Visible = false;
            // 
            // LblCap
            // 
            this.LblCap.AutoSize = true;
            this.LblCap.Location = new System.Drawing.Point(16, 24);
            this.LblCap.Name = "LblCap";
            this.LblCap.Size = new System.Drawing.Size(90, 13);
            this.LblCap.TabIndex = 1;
            this.LblCap.Text = "Opening Stock";
            // 
            // GrdQuantitativeTallyInTrading
            // 
            this.GrdQuantitativeTallyInTrading.AllowUserToResizeRows = false;
            this.GrdQuantitativeTallyInTrading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdQuantitativeTallyInTrading.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdQuantitativeTallyInTrading.Location = new System.Drawing.Point(6, 54);
            this.GrdQuantitativeTallyInTrading.Name = "GrdQuantitativeTallyInTrading";
            this.GrdQuantitativeTallyInTrading.Size = new System.Drawing.Size(600, 503);
            this.GrdQuantitativeTallyInTrading.TabIndex = 0;
            this.GrdQuantitativeTallyInTrading.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdQuantitativeTallyInTrading_CellBeginEdit);
            this.GrdQuantitativeTallyInTrading.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdQuantitativeTallyInTrading_RowsAdded);
            this.GrdQuantitativeTallyInTrading.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdQuantitativeTallyInTrading_CellEndEdit);
            this.GrdQuantitativeTallyInTrading.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdQuantitativeTallyInTrading_CellClick);
            this.GrdQuantitativeTallyInTrading.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdQuantitativeTallyInTrading_EditingControlShowing);
            // 
            // CmdAImport
            // 
            this.CmdAImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdAImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdAImport.Location = new System.Drawing.Point(619, 586);
            this.CmdAImport.Name = "CmdAImport";
            this.CmdAImport.Size = new System.Drawing.Size(89, 23);
            this.CmdAImport.TabIndex = 4;
            this.CmdAImport.Text = "&Auto Import";
            this.CmdAImport.UseVisualStyleBackColor = true;
            this.CmdAImport.Visible = false;
            this.CmdAImport.Click += new System.EventHandler(this.CmdAImport_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdExit.Location = new System.Drawing.Point(780, 586);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(60, 23);
            this.CmdExit.TabIndex = 0;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdSave.Location = new System.Drawing.Point(714, 586);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(61, 23);
            this.CmdSave.TabIndex = 0;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdImport
            // 
            this.CmdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdImport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdImport.Location = new System.Drawing.Point(231, 585);
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.Size = new System.Drawing.Size(140, 23);
            this.CmdImport.TabIndex = 3;
            this.CmdImport.Text = "&Import From Register";
            this.CmdImport.UseVisualStyleBackColor = true;
            this.CmdImport.Visible = false;
            this.CmdImport.Click += new System.EventHandler(this.CmdImport_Click);
            // 
            // CmdImportR
            // 
            this.CmdImportR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdImportR.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdImportR.Location = new System.Drawing.Point(371, 585);
            this.CmdImportR.Name = "CmdImportR";
            this.CmdImportR.Size = new System.Drawing.Size(129, 23);
            this.CmdImportR.TabIndex = 5;
            this.CmdImportR.Text = "&Import From Return";
            this.CmdImportR.UseVisualStyleBackColor = true;
            this.CmdImportR.Click += new System.EventHandler(this.CmdImportR_Click);
            // 
            // LblMsg
            // 
            this.LblMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblMsg.ForeColor = System.Drawing.Color.Red;
            this.LblMsg.Location = new System.Drawing.Point(12, 486);
            this.LblMsg.Name = "LblMsg";
            this.LblMsg.Size = new System.Drawing.Size(198, 44);
            this.LblMsg.TabIndex = 6;
            this.LblMsg.Text = "Note :-Exempted goods purchase not imported as no Quantitative details entered in" +
                " Return Details";
            this.LblMsg.Visible = false;
            // 
            // FrmQuantitativeTallyOfGoods
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(847, 620);
            this.ControlBox = false;
            this.Controls.Add(this.LblMsg);
            this.Controls.Add(this.CmdImportR);
            this.Controls.Add(this.CmdAImport);
            this.Controls.Add(this.CmdImport);
            this.Controls.Add(this.CmdExit);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.QSALEST1);
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmQuantitativeTallyOfGoods";
            this.Text = "Quantitative Tally of Goods in Trading / Manufacturing / Processing / Packing";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmQuantitativeTallyOfGoods_Load);
            ((System.ComponentModel.ISupportInitialize)(this.QSALEST1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdQuantitativeTallyInTrading)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer container for components such as the side pane; Dispose releases it with the
        /// form.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Shared database helper used for every statement. Execute returns a DataTable and is also
        /// used for DELETE and INSERT statements. ExecuteResult returns one value as a string,
        /// which callers compare with "0" or "1", parse, or place straight into a grid cell.
        /// </summary>
        DbConnection Con = new DbConnection();
        /// <summary>
        /// Current category code. It starts as "QOP" to match the opening stock layout built in
        /// FrmQuantitativeTallyOfGoods_Load. Because every Click handler returns when the clicked
        /// task's Name equals GrdType, clicking Opening Stock first does not reload the grid.
        /// </summary>
        string GrdType = "QOP";
        /// <summary>
        /// Record id of the grid row SaveData is writing. It is read from column 0 after a new id
        /// has been put there, if one was needed.
        /// </summary>
        string nMaxid = "";
        /// <summary>
        /// Import button whose caption the category handlers set, either from periodic or from
        /// register. SetButton decides whether it is visible, and CmdImport_Click branches on
        /// GrdType to pick the source table.
        /// </summary>
        private Button CmdImport;
        /// <summary>
        /// Sales-within-state task. Its Name "QSALEST" is what SINstate_Click stores in GrdType and
        /// what the summary groups as local sale.
        /// </summary>
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QSALEST;
        /// <summary>
        /// Auto Import button. Only CS_Click shows it, and CmdAImport_Click regenerates the closing
        /// stock quantities from the other categories.
        /// </summary>
        private Button CmdAImport;
        /// <summary>
        /// Summary task. Its handler binds an aggregate query to the grid instead of going through
        /// FillGrd.
        /// </summary>
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task QSummary;
        /// <summary>
        /// Import-from-return button. SetButton shows it only for purchase, local sale and
        /// interstate sale, and places it directly right of CmdImport.
        /// </summary>
        private Button CmdImportR;
        /// <summary>
        /// Red note that PUR_Click shows while the purchase category is selected; every other
        /// handler except SINstate_Click hides it.
        /// </summary>
        private Label LblMsg;

        /// <summary>
        /// Builds only the controls. The first grid layout and data load are done in
        /// FrmQuantitativeTallyOfGoods_Load, once the form is shown.
        /// </summary>
        public FrmQuantitativeTallyOfGoods()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Switches the grid to opening stock. The steps follow a fixed order that every category
        /// handler repeats: guard against reselecting the same category, set GrdType and the
        /// caption, unbind, rebuild columns, fill rows, then set new-row permission and buttons.
        /// </summary>
        private void OP_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            // Reselecting the current task does nothing, so rows the user has typed but not saved
            // are not thrown away by an accidental second click.
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Opening Stock";
            CmdAImport.Visible = false;
            CmdImport.Text = "Import From Periodic";
            LblMsg.Visible = false;
            // The summary view binds a DataTable. A bound DataGridView does not allow Rows.Clear,
            // which the Dsgn method calls next, so the binding is dropped first.
            GrdQuantitativeTallyInTrading.DataSource = null;
            // Columns must exist before FillGrd, because FillGrd writes cells by index and the
            // commodity combo needs its list in place to display the stored ids.
            DsgnQOP(GrdQuantitativeTallyInTrading);
            FillGrd();
            // setgrid and SetButton both read GrdType, so they run after it has been updated
            // above.
            setgrid();
            SetButton();

        }

        /// <summary>
        /// Switches to purchases. Unlike the other categories, it shows LblMsg, and it sets the
        /// import caption to "Import From Register".
        /// </summary>
        private void PUR_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Purchase";
            CmdAImport.Visible = false;
            CmdImport.Text = "Import From Register";
            LblMsg.Visible = true;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQPUR(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }

        /// <summary>
        /// Switches to stock received by transfer. SetButton keeps both import buttons hidden for
        /// this category, so the import caption left by the previous category has no effect.
        /// </summary>
        private void RecTR_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Received By Transfer";
            CmdAImport.Visible = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQRecTR(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }

        /// <summary>
        /// Switches to stock received otherwise. It follows the same sequence as the transfer
        /// category, and SetButton hides both import buttons.
        /// </summary>
        private void RecOth_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Received Otherwise";
            CmdAImport.Visible = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQRecOth(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }

        /// <summary>
        /// Switches to the read-only Total view. DsgnTotal builds five text columns, FillGrd sums
        /// the opening and receipt rows, and setgrid and SetButton block new rows and saving.
        /// </summary>
        private void Total_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Total";
            CmdAImport.Visible = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnTotal(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }

        /// <summary>
        /// Switches to interstate sales. This is one of the three categories for which SetButton
        /// can show both import buttons.
        /// </summary>
        private void InSale_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Interstate Sale";
            CmdImport.Text = "Import From Register";
            CmdAImport.Visible = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQInSale(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }

        /// <summary>
        /// Switches to sales in the course of export. Only the register import applies here;
        /// SetButton hides the return import.
        /// </summary>
        private void SaleEx_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Sale in the Course of Export";
            CmdImport.Text = "Import From Register";
            CmdAImport.Visible = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQSaleEx(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }

        /// <summary>
        /// Switches to sales in the course of import. Only the register import applies here;
        /// CmdImport_Click filters interstate details by the matching sale type.
        /// </summary>
        private void SaleIm_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Sale in the Course of Import";
            CmdImport.Text = "Import From Register";
            CmdAImport.Visible = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQSaleIm(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }

        /// <summary>
        /// Switches to sales outside the state. Only the register import applies here.
        /// </summary>
        private void Saleout_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Sale Outside of State";
            CmdImport.Text = "Import From Register";
            CmdAImport.Visible = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQSaleout(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }

        /// <summary>
        /// Switches to consumption in manufacturing. This is a manual-entry category with no import
        /// button.
        /// </summary>
        private void Man_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Consumption in Manufacturing";
            CmdAImport.Visible = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQMan(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }

        /// <summary>
        /// Switches to consumption in processing. This is a manual-entry category with no import
        /// button.
        /// </summary>
        private void CPRO_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Consumption in Processing";
            CmdAImport.Visible = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQCPRO(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
            
        }

        /// <summary>
        /// Switches to consumption in packing. This is a manual-entry category with no import
        /// button.
        /// </summary>
        private void CPAC_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Consumption in Packing";
            CmdAImport.Visible = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQCPAC(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }

        /// <summary>
        /// Switches to goods disposed of otherwise. This is a manual-entry category with no import
        /// button.
        /// </summary>
        private void DIS_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Disposable Otherwise";
            CmdAImport.Visible = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQDIS(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }

        /// <summary>
        /// Switches to closing stock. It is the only handler that shows Auto Import. DsgnCS uses
        /// the rate and value layout, and setgrid blocks new rows, so closing rows come from
        /// FillGrd or from Auto Import.
        /// </summary>
        private void CS_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Closing Stock";
            CmdAImport.Visible = true;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnCS(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }
        /// <summary>
        /// Switches to the summary. The handler skips FillGrd, because DsgnSummary binds its own
        /// query result, and it skips SetButton, hiding the import buttons and disabling Save
        /// itself. Any later category handler calls SetButton, which sets those buttons again.
        /// </summary>
        private void QSummary_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Quantitative Summary";
            CmdImport.Visible = false;
            CmdAImport.Visible = false;
            CmdImportR.Visible = false;
            CmdSave.Enabled = false;
            LblMsg.Visible = false;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnSummary(GrdQuantitativeTallyInTrading);
            setgrid();
        }
        
        /// <summary>
        /// Sets Save and the two import buttons for the current GrdType. Save is enabled except for
        /// Total. The imports need Program.nPeriod to equal 17 and a category that has an import
        /// source.
        /// </summary>
        private void SetButton()
        {
            if(GrdType=="Total") CmdSave.Enabled = false;
                else CmdSave.Enabled = true;
            // Visibility is first set from the period alone. The nested if below, whose else binds
            // to the inner condition, narrows it to seven categories: opening stock, purchase,
            // local sale, interstate sale, export, import and outside-state sale. When the period
            // is not 17, the button stays hidden whatever the category.
            CmdImport.Visible = (Program.nPeriod == 17);
            if(CmdImport.Visible)            
            if (GrdType == "QOP" || GrdType == "QPUR" || GrdType == "QInSale" || GrdType == "QSaleEx" || GrdType == "QSaleIm" || GrdType == "QSaleout" || GrdType == "QSALEST")
                CmdImport.Visible = true;
            else CmdImport.Visible = false;
            // The same two-step test applies to the return import: period 17 first, then purchase,
            // local sale or interstate sale.
            CmdImportR.Visible = (Program.nPeriod == 17);
            if(CmdImportR.Visible)
            if (GrdType == "QPUR" || GrdType == "QSALEST" || GrdType == "QInSale")
            {
                CmdImportR.Visible = true;
                // Docks the button against the right edge of CmdImport. With the designer values
                // this gives 231 + 140 = 371, the position the designer already uses, so the two
                // buttons stay joined if CmdImport is moved or resized.
                CmdImportR.Left = CmdImport.Left + CmdImport.Width;
                CmdImportR.Top = CmdImport.Top;
            }
            else
            {
                CmdImportR.Visible = false;
            }
        }
        /// <summary>
        /// Builds the eight-column entry layout for opening stock; the other entry Dsgn methods
        /// copy it with different headers. The commodity list is reloaded from the database on
        /// every call, so commodities added for the return appear after switching categories.
        /// </summary>
        private void DsgnQOP(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            // Rows are cleared before Columns, and the caller has already removed any DataSource;
            // clearing a bound grid's rows is not allowed.
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            // Lists the commodity detail rows of the current return, with a label such as "[5+1]
            // Rice" built from cRate, cAddRate and the master name. concat_ws skips a NULL
            // cAddRate, giving "[5] Rice". A detail row with no master gives a NULL name, and
            // MySQL concat then returns NULL for the whole label.
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear 
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            // The combo shows Name but stores the detail nRecID. That id is what FillGrd puts in
            // column 2 and SaveData writes as nCommID.
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            // The two type values are the same strings the purchase register import writes into
            // cType, so imported and typed rows group together in the totals and summary.
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Opening Stock Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Opening Stock Value", 14);
            // Column 6 is the Delete button that CellClick watches, and column 7, "EndID", is the
            // changed flag that CellEndEdit sets and SaveData reads.
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            // The serial is display-only; RowsAdded and CellClick renumber it through
            // ClsCommon.SetReIndex.
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            // The record id and the changed flag stay hidden but must keep indexes 0 and 7.
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            // The commodity column takes the spare width, with a floor of 220 pixels so long
            // labels stay readable.
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Purchase layout, identical to DsgnQOP except for the headers and the loop that turns on
        /// wrapping for every column so the longer headers fit.
        /// </summary>
        private void DsgnQPUR(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Purchase Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Purchase Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            // Wrap mode is set per column after all columns exist, so the loop reaches every
            // column, including the hidden ones.
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Received-by-transfer layout, the same eight columns as DsgnQOP with wrapping enabled.
        /// Column indexes must stay aligned with FillGrd and SaveData.
        /// </summary>
        private void DsgnQRecTR(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Received By Transfer Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Received By Transfer Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Received-otherwise layout, the same eight columns as DsgnQOP with wrapping enabled.
        /// </summary>
        private void DsgnQRecOth(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Received Otherwise Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Received Otherwise Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Layout for the Total view: five read-only text columns with no hidden id, no Delete
        /// button and no changed flag. Here column 1 holds a ready-made label rather than a combo,
        /// because FillGrd writes the joined commodity text directly.
        /// </summary>
        private void DsgnTotal(DataGridView GrdQuantitativeTallyInTrading)
        {

            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();

            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Name Of Commodity", 75);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Type", 25);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Total Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Total Value", 14);
           
            // Every column is read-only, so CellBeginEdit never fires in this view, and Save stays
            // disabled through SetButton.
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 2, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 3, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 4, true);
            GrdQuantitativeTallyInTrading.Columns[0].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 210;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 80;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
          
            // Rows grow to fit wrapped commodity labels, which can run to several lines in the
            // 210-pixel column.
            GrdQuantitativeTallyInTrading.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            GrdQuantitativeTallyInTrading.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);

            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // The minimum width is larger than in the entry layouts because this column carries
            // the full label text instead of a combo.
            GrdQuantitativeTallyInTrading.Columns[1].MinimumWidth = 300;
            GrdQuantitativeTallyInTrading.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Sales-within-state layout, used by SINstate_Click for code "QSALEST"; otherwise the same
        /// eight columns as DsgnQOP.
        /// </summary>
        private void DsgnQSaleWithInState(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sale WithIn State Measure/Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sale Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Interstate sale layout, the same eight columns as DsgnQOP with wrapping enabled.
        /// </summary>
        private void DsgnQInSale(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Interstate Sale Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Interstate Sale Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Export sale layout, the same eight columns as DsgnQOP with wrapping enabled.
        /// </summary>
        private void DsgnQSaleEx(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sale in the course of Export Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sale in the course of Export Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Import sale layout, the same eight columns as DsgnQOP with wrapping enabled.
        /// </summary>
        private void DsgnQSaleIm(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sale in the course of Import Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sale in the course of Import Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Outside-state sale layout, the same eight columns as DsgnQOP with wrapping enabled.
        /// </summary>
        private void DsgnQSaleout(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sale outside of State Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sale outside of State Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Manufacturing consumption layout, the same eight columns as DsgnQOP.
        /// </summary>
        private void DsgnQMan(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Consumption in Manufacturing Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Consumption in Manufacturing Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Processing consumption layout, the same eight columns as DsgnQOP.
        /// </summary>
        private void DsgnQCPRO(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Consumption in Processing Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Consumption in Processing Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Packing consumption layout, the same eight columns as DsgnQOP.
        /// </summary>
        private void DsgnQCPAC(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Consumption in Packing Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Consumption in Packing Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Disposed-otherwise layout, the same eight columns as DsgnQOP.
        /// </summary>
        private void DsgnQDIS(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Type", ("Same Form|Finished, Semi Finished, Waste"));
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Disposable Otherwise Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Disposable Otherwise Value", 14);
            ClsCommon.AddColumnDelBtn(GrdQuantitativeTallyInTrading, "Delete");
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            GrdQuantitativeTallyInTrading.Columns[0].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[7].Visible = false;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 220;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Closing stock layout with seven columns: hidden id, serial, commodity combo, type as
        /// plain text, quantity, rate per unit and closing value. There is no Delete button or
        /// changed flag, because SaveData rewrites every closing row.
        /// </summary>
        private void DsgnCS(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Unid", 10);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Sr.No", 10);
            nDT = Con.Execute("Select concat('[',concat_ws('+',cRate,cAddRate),'] ',MAS.cName)as `Name` "
                + ",DTL.nRecID as `nRecID` from tblcommoditydetails as DTL left join tblcommoditymaster as MAS "
                + "On DTL.cCommID=MAS.nRecID where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear
                + "' and nPeriod=" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(GrdQuantitativeTallyInTrading, "Name Of Commodity", nDT, "Name", "nRecID");
            // Type is plain text here because the value comes from the grouped rows that FillGrd
            // loads, not from a user choice.
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Type", 25);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Closing Stock Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Closing Stock Rate Per Unit", 14);
            ClsCommon.AddColumnText(GrdQuantitativeTallyInTrading, "Closing Stock Value", 14);
            // Serial, commodity and type are locked, so the user edits only quantity, rate and
            // value. EditingControlShowing attaches the numeric key filter to exactly those
            // columns.
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 2, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 3, true);
            GrdQuantitativeTallyInTrading.Columns[1].Width = 60;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 140;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 110;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[6].Width = 100;

            GrdQuantitativeTallyInTrading.Columns[0].Visible = false; 
            GrdQuantitativeTallyInTrading.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            GrdQuantitativeTallyInTrading.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 6, DataGridViewContentAlignment.MiddleRight);
            for (int nRow = 0; nRow < GrdQuantitativeTallyInTrading.Columns.Count; nRow++)
            {
                GrdQuantitativeTallyInTrading.Columns[nRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // The commodity column is allowed to shrink further than in the entry layouts, to make
            // room for the extra rate and value columns.
            GrdQuantitativeTallyInTrading.Columns[2].MinimumWidth = 140;
            GrdQuantitativeTallyInTrading.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Builds the summary by binding a pivot query straight to the grid. This produces 22
        /// read-only columns, one line per commodity and type, from every "Q" row of the current
        /// return and office.
        /// </summary>
        private void DsgnSummary(DataGridView GrdQuantitativeTallyInTrading)
        {
            DataTable nDT = new DataTable();
            GrdQuantitativeTallyInTrading.RowHeadersVisible = false;
            GrdQuantitativeTallyInTrading.ColumnHeadersVisible = true;
            GrdQuantitativeTallyInTrading.Rows.Clear();
            GrdQuantitativeTallyInTrading.Columns.Clear();
            // Each pair of SUM(if(...)) expressions totals one category or group of categories.
            // Purchase adds transfers and other receipts; total adds opening stock; export adds
            // import and outside-state sales; consumption adds manufacturing, processing and
            // packing. Closing rate comes from nValue of "QCS" rows and closing value from
            // nClosingValue. The last column is ((outflow values + closing value) - (opening +
            // receipt values)) / outflow values x 100, rounded to 2 places. For example, opening
            // 1000, purchase 5000, local sale 6000 and closing 1500 give (7500 - 6000) / 6000 x
            // 100 = 25.00. With no outflow value, MySQL returns NULL for the division.
            nDT = Con.Execute("select MAS.cName as 'Name Of Commodity'  ,cType as 'Type'" +
",SUM(if(cFieldType='QOP',nQTY,0))'Opening Stock Measure/ Quantity',SUM(if(cFieldType='QOP',nValue,0)) AS 'Opening Stock Value'" +
",SUM(if(cFieldType IN('QPUR','QRecTR','QRecOth'),nQTY,0))'Purchase Measure/ Quantity',SUM(if(cFieldType IN('QPUR','QRecTR','QRecOth'),nValue,0))'Purchase Value'" +
",SUM(if(cFieldType IN('QOP','QPUR','QRecTr','QRecOth'),nQTY,0))'Total Quantity',SUM(if(cFieldType IN('QOP','QPUR','QRecTr','QRecOth'),nValue,0))'Total Value'" +
",SUM(if(cFieldType='QSALEST',nQTY,0))'Local Sale Measure/ Quantity',SUM(if(cFieldType='QSALEST',nValue,0))'Local Sale Value'" +
",SUM(if(cFieldType='QInSale',nQTY,0))'Interstate Sale Measure/ Quantity',SUM(if(cFieldType='QInSale',nValue,0))'Interstate Sale Value'" +
",SUM(if(cFieldType IN('QSaleEx','QSaleIm','QSaleout'),nQTY,0))'Sale in the course of Export Measure/ Quantity',SUM(if(cFieldType IN('QSaleEx','QSaleIm','QSaleout'),nValue,0))'Sale in the course of Export Value'" +
",SUM(if(cFieldType IN('QMan','QCPRO','QCPAC'),nQTY,0))'Consumption  Measure/ Quantity',SUM(if(cFieldType IN('QMan','QCPRO','QCPAC'),nValue,0))'Consumption  Value'" +
",SUM(if(cFieldType='QDIS',nQTY,0))'Disposable Otherwise Measure/ Quantity',SUM(if(cFieldType='QDIS',nValue,0))'Disposable Otherwise Value'" +
",SUM(if(cFieldType='QCS',nQTY,0))'Closing Stock Quantity',SUM(if(cFieldType='QCS',nValue,0))'Closing Stock Rate',SUM(if(cFieldType='QCS',nClosingValue,0))'Closing Stock Value'" +
" ,round(((((SUM(if(cFieldType='QSALEST',nValue,0))+SUM(if(cFieldType='QInSale',nValue,0))+SUM(if(cFieldType IN('QSaleEx','QSaleIm','QSaleout'),nValue,0))+SUM(if(cFieldType IN('QMan','QCPRO','QCPAC'),nValue,0))+SUM(if(cFieldType='QDIS',nValue,0))+SUM(if(cFieldType='QCS',nClosingValue,0))))-(SUM(if(cFieldType='QOP',nValue,0))+SUM(if(cFieldType IN('QPUR','QRecTR','QRecOth'),nValue,0))))/((SUM(if(cFieldType='QSALEST',nValue,0))+SUM(if(cFieldType='QInSale',nValue,0))+SUM(if(cFieldType IN('QSaleEx','QSaleIm','QSaleout'),nValue,0))+SUM(if(cFieldType IN('QMan','QCPRO','QCPAC'),nValue,0))+SUM(if(cFieldType='QDIS',nValue,0))))*100),2)as `Gross Profit Ratio`   " +
"from tblquantitative as `QT` left join tblcommoditydetails as `COM` on QT.nCommID=COM.nRecID left join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID where QT.nCodeNo= " + Program.nCodeNo +
" and QT.nFinYear = " + Program.cFinYear + " and QT.nPeriod =" + Program.nPeriod + " and QT.nReturnID = " + Program.nReturnID + "" +
" and QT.nOfficeID = " + Program.nOfficeID + " and left(cFieldType,1)='Q'  Group by nCommID,cType order by QT.nRecID", "tblquantitative1");
            // Binding replaces row-by-row filling. CmdExit_Click and the category handlers rely on
            // DataSource being set back to null before the next Dsgn call.
            GrdQuantitativeTallyInTrading.DataSource = nDT;
            // Locks all 22 columns, indexes 0 through 21; adding a column to the query needs
            // another line here.
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 2, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 3, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 4, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 6, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 7, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 8, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 9, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 10, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 11, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 12, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 13, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 14, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 15, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 16, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 17, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 18, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 19, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 20, true);
            ClsCommon.GrdReadOnlyCol(GrdQuantitativeTallyInTrading, 21, true);

            GrdQuantitativeTallyInTrading.Columns[0].Width = 150;
            GrdQuantitativeTallyInTrading.Columns[1].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[2].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[3].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[4].Width = 100;
            GrdQuantitativeTallyInTrading.Columns[5].Width = 100;
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdQuantitativeTallyInTrading, 5, DataGridViewContentAlignment.MiddleRight);
            GrdQuantitativeTallyInTrading.Columns[0].MinimumWidth = 200;
            GrdQuantitativeTallyInTrading.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdQuantitativeTallyInTrading.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Turns off sorting so the rows keep the query's nRecID order.
            ClsCommon.SetNonSort(GrdQuantitativeTallyInTrading);
            ClsCommon.SetFontBold(GrdQuantitativeTallyInTrading, DataGridViewContentAlignment.MiddleCenter);
        }
        /// <summary>
        /// Loads the grid for the current GrdType, after the matching Dsgn method has created its
        /// columns. The entry categories load their own rows, Total sums opening stock and
        /// receipts, and every other code, in practice closing stock, shows one line per commodity
        /// and type with its saved closing figures.
        /// </summary>
        private void FillGrd()
        {
            DataTable nDT = new DataTable();
            string cCNT; string cVAT;string cTR;
            // The thirteen entry categories share one query and one column mapping; closing stock,
            // Total and Summary are excluded.
            if (GrdType == "QOP" || GrdType == "QPUR" || GrdType == "QRecTR" || GrdType == "QRecOth" || GrdType == "QInSale" || GrdType == "QSaleEx" || GrdType == "QSaleIm" || GrdType == "QSaleout" || GrdType == "QMan" || GrdType == "QCPRO" || GrdType == "QCPAC" || GrdType == "QDIS" || GrdType == "QSALEST")
            {
                // Rows are ordered by nRecID, so records appear in the order their ids were
                // allocated.
                nDT = Con.Execute("Select nRecID ,nCommID ,cType ,nQty ,nValue " +
                                "From tblquantitative Where nCodeNo= " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and cFieldType = '" + GrdType + "' and nOfficeID = " + Program.nOfficeID + " order By nRecID", "tblquantitative");
                // Clearing here lets CmdExit_Click reuse FillGrd to throw away unsaved edits
                // without rebuilding columns.
                GrdQuantitativeTallyInTrading.Rows.Clear();
                if (nDT.Rows.Count > 0)
                {
                    for (int alc = 0; alc < nDT.Rows.Count; alc++)
                    {
                        // Each Rows.Add raises RowsAdded, which renumbers the serials. The new row
                        // is inserted before the new-row placeholder, so index alc addresses it.
                        GrdQuantitativeTallyInTrading.Rows.Add(1);
                        GrdQuantitativeTallyInTrading[0, alc].Value = nDT.Rows[alc]["nRecID"];
                        // Columns 6 and 7 are left empty, so loaded rows carry no changed flag and
                        // SaveData skips them until the user edits them.
                        GrdQuantitativeTallyInTrading[1, alc].Value = alc + 1;
                        GrdQuantitativeTallyInTrading[2, alc].Value = nDT.Rows[alc]["nCommID"];
                        GrdQuantitativeTallyInTrading[3, alc].Value = nDT.Rows[alc]["cType"].ToString();
                        GrdQuantitativeTallyInTrading[4, alc].Value = nDT.Rows[alc]["nQty"];
                        GrdQuantitativeTallyInTrading[5, alc].Value = nDT.Rows[alc]["nValue"];
                    }
                }
            }
            else if (GrdType == "Total")
            {
                // Adds quantity and value across opening stock, purchase, transfer receipts and
                // other receipts, grouped by commodity and type. IFNULL turns a group with only
                // NULL amounts into 0.
                nDT = Con.Execute("Select b.cRate,b.cAddRate,c.cName as `cName`,cType,IFNULL(sum(nQty),0) as `nQty`, " +
                " IFNULL(sum(nValue),0) as `nValue`  From tblquantitative as a left join tblcommoditydetails as b On a.nCommId =b.nRecID" +
                " left join tblcommoditymaster as c on b.cCommId = c.nRecId  Where a.nCodeNo= " + Program.nCodeNo + ""
                + " and a.nFinYear = " + Program.cFinYear + " and a.nPeriod =" + Program.nPeriod + " and a.nReturnID = " + Program.nReturnID + ""
                + " and a.nOfficeID = " + Program.nOfficeID + " and a.cFieldType IN ('QOP','QPUR','QRecTr','QRecOth')"
                + " Group By a.nCommId,cType", "tblquantitative");
                if (nDT.Rows.Count > 0)
                {
                    // All rows are added in one call, because this view has no placeholder row;
                    // setgrid turns it off for Total.
                    GrdQuantitativeTallyInTrading.Rows.Add(nDT.Rows.Count);
                    for (int alc = 0; alc < nDT.Rows.Count; alc++)
                    {
                        GrdQuantitativeTallyInTrading[0, alc].Value = alc + 1;
                        // Unlike the SQL label in the entry layouts, this always writes the plus
                        // sign: rate "5" with an empty additional rate gives "[5+] Rice".
                        GrdQuantitativeTallyInTrading[1, alc].Value = "[" + nDT.Rows[alc]["cRate"].ToString() + "+" + nDT.Rows[alc]["cAddRate"].ToString() + "] " + nDT.Rows[alc]["cName"].ToString();
                        GrdQuantitativeTallyInTrading[2, alc].Value = nDT.Rows[alc]["cType"].ToString();
                        GrdQuantitativeTallyInTrading[3, alc].Value = nDT.Rows[alc]["nQty"];
                        GrdQuantitativeTallyInTrading[4, alc].Value = nDT.Rows[alc]["nValue"];
                    }
                }
            }
            else
            {
                // Lists each commodity and type that appears in any non-closing "Q" row. As a
                // result, the closing stock grid offers every traded item, even before a closing
                // figure has been saved for it.
                nDT = Con.Execute("select nRecID,nCommID,cType,cFieldType,nQTY,nClosingValue from tblquantitative where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and left(cFieldType,1)='Q' and cFieldType <>'QCS' Group by nCommID,cType order by nRecID", "tblquantitative");
                if (nDT.Rows.Count > 0)
                {
                    GrdQuantitativeTallyInTrading.Rows.Clear();
                    for (int alc = 0; alc < nDT.Rows.Count; alc++)
                    {
                            GrdQuantitativeTallyInTrading.Rows.Add(1);
                            // The nRecID here comes from the grouped non-closing row. SaveData's
                            // closing branch reuses it as the id of the closing row it inserts,
                            // because the value is non-zero.
                            GrdQuantitativeTallyInTrading[0, alc].Value = nDT.Rows[alc]["nRecID"];
                            GrdQuantitativeTallyInTrading[1, alc].Value = alc + 1;
                            GrdQuantitativeTallyInTrading[2, alc].Value = nDT.Rows[alc]["nCommID"];
                            GrdQuantitativeTallyInTrading[3, alc].Value = nDT.Rows[alc]["cType"].ToString();
                            // Three separate lookups fetch the saved closing quantity, rate
                            // (stored in nValue) and closing value for this commodity and type.
                            // The strings are placed in the cells as returned.
                            cCNT = Con.ExecuteResult("Select nQty from tblquantitative where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear
                                + " and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cFieldType='QCS' and nCommID=" + nDT.Rows[alc]["nCommID"] + " and cType='" + nDT.Rows[alc]["cType"] + "'");
                            GrdQuantitativeTallyInTrading[4, alc].Value = cCNT;
                            cVAT = Con.ExecuteResult("Select nValue from tblquantitative where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear
                                + " and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cFieldType='QCS' and nCommID=" + nDT.Rows[alc]["nCommID"] + " and cType='" + nDT.Rows[alc]["cType"] + "'");
                            GrdQuantitativeTallyInTrading[5, alc].Value = cVAT;
                            cTR = Con.ExecuteResult("Select nClosingValue from tblquantitative where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear
                                + " and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cFieldType='QCS' and nCommID=" + nDT.Rows[alc]["nCommID"] + " and cType='" + nDT.Rows[alc]["cType"] + "'");
                            GrdQuantitativeTallyInTrading[6, alc].Value = cTR;
                    }
                }
            }
        }

        /// <summary>
        /// Key filter attached by EditingControlShowing to the text editor of columns 4 to 6. It
        /// caps input at 14 characters and restricts keys to digits, backspace and, in the numeric
        /// columns, the decimal point.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {

            // With "12345678901234" (14 characters) already in the cell, any further key except
            // backspace (char 8) is swallowed, so the user can still delete.
            if (GrdQuantitativeTallyInTrading.Rows[GrdQuantitativeTallyInTrading.CurrentCell.RowIndex].Cells[GrdQuantitativeTallyInTrading.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else
            {

                // Closing stock is in this list as well as the entry categories, because its rate
                // and value columns also take decimals.
                if ((GrdType == "QCS" || GrdType == "QOP" || GrdType == "QPUR" || GrdType == "QRecTR" || GrdType == "QRecOth" || GrdType == "QInSale" || GrdType == "QSaleEx" || GrdType == "QSaleIm" || GrdType == "QSaleout" || GrdType == "QMan" || GrdType == "QCPRO" || GrdType == "QCPAC" || GrdType == "QDIS" || GrdType == "QSALEST") && (GrdQuantitativeTallyInTrading.CurrentCell.ColumnIndex == 4 || GrdQuantitativeTallyInTrading.CurrentCell.ColumnIndex == 5 || GrdQuantitativeTallyInTrading.CurrentCell.ColumnIndex == 6))
                {
                    // Only digits, backspace and '.' pass. Minus signs are rejected, and the
                    // number of dots is not limited here; CellEndEdit later re-formats the text
                    // through ClsCommon.val.
                    if (((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != (char)8 && e.KeyChar != '.')))
                    {
                        MessageBox.Show("Value Must be Numeric", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }

                }
                else
                {
                    // This branch accepts whole numbers only. EditingControlShowing attaches the
                    // handler only when the condition above holds, so this path is reached only if
                    // that pairing changes.
                    if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != (char)8))
                    {
                        MessageBox.Show("Value Must be Numeric", "Zen  UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Cancel or exit. In edit mode, the button reloads the grid from the database, discarding
        /// unsaved edits; otherwise it closes the form.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                CmdExit.Text = "E&xit";
                QSALEST1.Enabled = true;
                CmdSave.Enabled = false;
                // Reloading with the existing columns is enough to restore stored values. Save
                // stays disabled until the next CellBeginEdit, even for categories where SetButton
                // would enable it.
                FillGrd();

            }
            else
                Close();
        }
        
        /// <summary>
        /// Builds the opening stock layout to match GrdType's initial "QOP", shows the grid panel,
        /// loads the rows and sets the buttons. This path does not go through OP_Click, whose guard
        /// would return immediately.
        /// </summary>
        private void FrmQuantitativeTallyOfGoods_Load(object sender, EventArgs e)
        {
            BackColor = SystemColors.GradientInactiveCaption;
            DsgnQOP(GrdQuantitativeTallyInTrading);
            groupBox1.Visible = true;
            // The period check is repeated inside SetButton, which narrows these values by
            // category; the assignments here are overridden by the call below.
            CmdImport.Visible = Program.nPeriod == 17;
            CmdImportR.Visible = Program.nPeriod == 17;
            CmdImport.Text = "Import From Periodic";
            FillGrd();
            // setgrid is not called here, so the grid keeps the DataGridView default of allowing
            // the new-row placeholder, which matches what setgrid sets for opening stock.
            SetButton();

        }

        /// <summary>
        /// Renumbers the serial column whenever rows are added. The summary is skipped because its
        /// bound columns have no serial, and column 1 there is the type.
        /// </summary>
        private void GrdQuantitativeTallyInTrading_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if(GrdType!="QSummary") ClsCommon.SetReIndex(GrdQuantitativeTallyInTrading, 1);
        }

        /// <summary>
        /// Writes the grid back to tblquantitative. Entry categories save only rows whose changed
        /// flag is set, as a delete followed by an insert under the row's id. Closing stock deletes
        /// all its rows for the return and re-inserts every grid row. Afterwards the form leaves
        /// edit mode.
        /// </summary>
        private void SaveData()
        {
            int nCt;

            // Same thirteen entry categories as FillGrd; Total and Summary fall through both
            // branches and only reset the edit state.
            if (GrdType == "QOP" || GrdType == "QPUR" || GrdType == "QRecTR" || GrdType == "QRecOth" || GrdType == "QInSale" || GrdType == "QSaleEx" || GrdType == "QSaleIm" || GrdType == "QSaleout" || GrdType == "QMan" || GrdType == "QCPRO" | GrdType == "QCPAC" || GrdType == "QDIS" || GrdType == "QSALEST")
            {
                for (nCt = 0; nCt < GrdQuantitativeTallyInTrading.Rows.Count; nCt++)
                {
                    // CellEndEdit stores the integer 1 in column 7, and Convert.ToString turns it
                    // into "1". Untouched rows loaded by FillGrd have no flag and are not
                    // rewritten.
                    if (Convert.ToString(GrdQuantitativeTallyInTrading.Rows[nCt].Cells[7].Value) == "1")
                    {
                        // Rows with no commodity chosen, including the empty placeholder row, are
                        // skipped even when flagged.
                        if (Convert.ToString(GrdQuantitativeTallyInTrading[2, nCt].Value) != "")
                        {
                            if (Convert.ToString(GrdQuantitativeTallyInTrading[0, nCt].Value) == "")
                            {
                                // A new row receives MAX(nRecID)+1 within this code number, or 1
                                // when there is none. The id is written back into column 0 so a
                                // later save updates the same record. For example, with 41 as the
                                // current maximum, the first new row gets 42. A second new row in
                                // the same pass gets 43, because the first is inserted before the
                                // next MAX query runs.
                                GrdQuantitativeTallyInTrading[0, nCt].Value = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblquantitative Where nCodeNo =" + Program.nCodeNo + "");
                            }
                            nMaxid = GrdQuantitativeTallyInTrading[0, nCt].Value.ToString();
                            // Deleting by id and category before inserting makes the pair act as
                            // an update. For a freshly allocated id, the delete matches nothing.
                            Con.Execute("Delete  From tblquantitative Where cFieldType = '" + GrdType + "' and  nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                        "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "" +
                                        "  and nRecID=" + ClsCommon.val("" + GrdQuantitativeTallyInTrading[0, nCt].Value) + "");

                            // Quantity and value pass through ClsCommon.val, and the type through
                            // SqlText, so the quotes around them in the statement stay balanced.
                            Con.Execute("insert into  tblquantitative  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID , nOfficeID ," +
                                "nCommID , cType , cFieldType , nQty , nValue) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear +
                                "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + ClsCommon.val("" + GrdQuantitativeTallyInTrading[2, nCt].Value) +
                                "','" + SqlText(GrdQuantitativeTallyInTrading[3, nCt].Value) + "','" + GrdType + "','" + ClsCommon.val("" + GrdQuantitativeTallyInTrading[4, nCt].Value) +
                                "','" + ClsCommon.val("" + GrdQuantitativeTallyInTrading[5, nCt].Value) + "')");
                            // Clears the flag so saving again without further edits does not
                            // rewrite the row.
                            GrdQuantitativeTallyInTrading.Rows[nCt].Cells[7].Value = "0";
                        }
                    }
                }
            }
            if (GrdType == "QCS")
            {
                // Closing stock is replaced as a whole set. Rows removed from the grid would
                // disappear from the table, and every remaining row is inserted again below.
                Con.Execute("Delete  From tblquantitative Where cFieldType='QCS' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                for (nCt = 0; nCt < GrdQuantitativeTallyInTrading.Rows.Count; nCt++)
                {

                    // Tests the numeric value rather than the text, so both an empty cell and "0"
                    // get a new id.
                    if (ClsCommon.val("" + GrdQuantitativeTallyInTrading[0, nCt].Value) == 0)
                    {
                        GrdQuantitativeTallyInTrading[0, nCt].Value = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblquantitative Where nCodeNo =" + Program.nCodeNo + "");
                    }
                    nMaxid = GrdQuantitativeTallyInTrading[0, nCt].Value.ToString();
                    // Quantity, rate and closing value go to nQty, nValue and nClosingValue. The
                    // summary and the opening stock import read the rate back from nValue.
                    Con.Execute("insert into  tblquantitative  (nRecID,nCodeNo,nFinYear ,nPeriod,nReturnID,nOfficeID,nCommID,cType,cFieldType, nQty ,nValue,nClosingValue) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" +
                                Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + ClsCommon.val("" + GrdQuantitativeTallyInTrading[2, nCt].Value) +
                                "','" + SqlText(GrdQuantitativeTallyInTrading[3, nCt].Value) + "','" + GrdType + "','" + ClsCommon.val("" + GrdQuantitativeTallyInTrading[4, nCt].Value) + "','" + ClsCommon.val("" + GrdQuantitativeTallyInTrading[5, nCt].Value) +
                                "','" + ClsCommon.val("" + GrdQuantitativeTallyInTrading[6, nCt].Value) + "')");
                }

            }
            // Runs for every category and restores the state CellBeginEdit changed: Exit caption,
            // enabled pane and disabled Save.
            CmdExit.Text = "E&xit";
            QSALEST1.Enabled = true;
            CmdSave.Enabled = false;
        }

        /// <summary>
        /// Prepares text for a single-quoted MySQL literal by doubling backslashes and single
        /// quotes. For example, "O'Neil" becomes "O''Neil" and "a\b" becomes "a\\b"; a null value
        /// becomes an empty string through Convert.ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// Saves only when Program.CheckLock() returns true; otherwise the grid and edit state stay
        /// as they are.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            SaveData();
        }

        /// <summary>
        /// Runs after each cell edit. For entry categories, it marks the row changed, formats
        /// quantity and value to two decimals and hands the row to ClsCommon.CheckFields. For
        /// closing stock, it recomputes closing value as quantity times rate.
        /// </summary>
        private void GrdQuantitativeTallyInTrading_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            double nVAT, nCN;
            if (GrdType == "QOP" || GrdType == "QPUR" || GrdType == "QRecTR" || GrdType == "QRecOth" || GrdType == "QInSale" || GrdType == "QSaleEx" || GrdType == "QSaleIm" || GrdType == "QSaleout" || GrdType == "QMan" || GrdType == "QCPRO" || GrdType == "QCPAC" || GrdType == "QDIS" || GrdType == "QSALEST")
            {
                // Any edited column sets the flag, including commodity and type, so SaveData
                // rewrites the row even when no number changed.
                GrdQuantitativeTallyInTrading[7, e.RowIndex].Value = 1;
                if (e.ColumnIndex == 4 || e.ColumnIndex == 5)
                {
                    // Normalises the typed text through ClsCommon.val, so "12.5" is stored in the
                    // cell as "12.50".
                    GrdQuantitativeTallyInTrading[e.ColumnIndex, e.RowIndex].Value = ClsCommon.val("" + GrdQuantitativeTallyInTrading[e.ColumnIndex, e.RowIndex].Value).ToString("0.00");

                    // Fills the other numeric cell of the row with "0" when it was never touched,
                    // so the insert in SaveData has both amounts.
                    if (GrdQuantitativeTallyInTrading[5, e.RowIndex].Value == null) GrdQuantitativeTallyInTrading[5, e.RowIndex].Value = "0";
                    if (GrdQuantitativeTallyInTrading[4, e.RowIndex].Value == null) GrdQuantitativeTallyInTrading[4, e.RowIndex].Value = "0";

                }
                ClsCommon.CheckFields("2", e.RowIndex, GrdQuantitativeTallyInTrading);
            }

            // Closing stock has no changed flag; SaveData rewrites all its rows.
            if (GrdType == "QCS")
            {
                nVAT = ClsCommon.val("" + GrdQuantitativeTallyInTrading[5, e.RowIndex].Value);
                nCN = ClsCommon.val("" + GrdQuantitativeTallyInTrading[4, e.RowIndex].Value);
                // A negative quantity counts as 0 for the product, so a quantity of -3 with any
                // rate gives a closing value of 0.
                if (nCN < 0) nCN = 0;

                // Uses the values read above, before re-formatting. A quantity of 10 and a rate of
                // 12.5 give 125. Typing directly into column 6 keeps the typed value until
                // quantity or rate is edited again.
                if (e.ColumnIndex == 4 || e.ColumnIndex == 5) GrdQuantitativeTallyInTrading[6, e.RowIndex].Value = nCN * nVAT;

                if (e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 4)
                {
                    // The edited cell is re-formatted to two decimals. The computed value in
                    // column 6 stays an unformatted double unless column 6 itself was the edited
                    // cell.
                    GrdQuantitativeTallyInTrading[e.ColumnIndex, e.RowIndex].Value = ClsCommon.val("" + GrdQuantitativeTallyInTrading[e.ColumnIndex, e.RowIndex].Value).ToString("0.00");

                    if (GrdQuantitativeTallyInTrading[5, e.RowIndex].Value == null) GrdQuantitativeTallyInTrading[5, e.RowIndex].Value = "0";
                    if (GrdQuantitativeTallyInTrading[4, e.RowIndex].Value == null) GrdQuantitativeTallyInTrading[4, e.RowIndex].Value = "0";
                    if (GrdQuantitativeTallyInTrading[6, e.RowIndex].Value == null) GrdQuantitativeTallyInTrading[6, e.RowIndex].Value = "0";

                }
            }
        }

        /// <summary>
        /// Total and closing stock have no new-row placeholder, because their rows come only from
        /// queries. The entry categories and the summary keep it.
        /// </summary>
        private void setgrid()
        {
            if (GrdType == "Total" || GrdType == "QCS")
            {
                GrdQuantitativeTallyInTrading.AllowUserToAddRows = false;
            }
            else
            {
                GrdQuantitativeTallyInTrading.AllowUserToAddRows = true;
            }
        }

        /// <summary>
        /// Handles the Delete button in column 6 for entry categories. It removes the record and
        /// its grid row, and drops the commodity's closing stock row once no other non-closing row
        /// for that commodity and type remains.
        /// </summary>
        private void GrdQuantitativeTallyInTrading_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (GrdType == "QOP" || GrdType == "QPUR" || GrdType == "QRecTR" || GrdType == "QRecOth" || GrdType == "QInSale" || GrdType == "QSaleEx" || GrdType == "QSaleIm" || GrdType == "QSaleout" || GrdType == "QMan" || GrdType == "QCPRO" || GrdType == "QCPAC" || GrdType == "QDIS" || GrdType == "QSALEST")
            {
                // Skips the header row (index -1) and the last row, which is the new-row
                // placeholder in these categories, so clicking Delete on the blank entry line does
                // nothing.
                if (e.ColumnIndex == 6 & GrdQuantitativeTallyInTrading.Rows.Count - 1 != e.RowIndex & e.RowIndex != -1)
                {
                    // Counts this commodity and type's rows across every non-closing category. The
                    // count comes back as a string, so exactly "1" means the row being deleted is
                    // the last one, handled by the else branch with a warning.
                    if (Con.ExecuteResult("Select Count(*) From tblquantitative where cFieldType<>'QCS' and nCommID='" + ClsCommon.val("" + GrdQuantitativeTallyInTrading[2, e.RowIndex].Value) + "' and cType='" + SqlText(GrdQuantitativeTallyInTrading[3, e.RowIndex].Value) +
                        "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "") != "1")
                    {
                        // Only a "Yes" answer proceeds; the result is compared by its enum name.
                        if (MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            // Commodity and type are captured before RemoveAt, because the
                            // follow-up closing stock check needs them after the grid row is gone.
                            object nCommID = GrdQuantitativeTallyInTrading[2, e.RowIndex].Value;
                            object cType = GrdQuantitativeTallyInTrading[3, e.RowIndex].Value;
                            // Deletes by category and id. An unsaved row has an empty id, so "0" +
                            // "" becomes 0, which matches no record, and the grid row is simply
                            // removed.
                            Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                    "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "" +
                                    "  and nRecId =" + Convert.ToInt16("0" + GrdQuantitativeTallyInTrading[0, e.RowIndex].Value) + "");
                            GrdQuantitativeTallyInTrading.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdQuantitativeTallyInTrading, 1);

                            // Recounts after the delete. When nothing is left, for example when
                            // the clicked row was never saved and had no siblings, the closing
                            // stock row for that commodity and type is removed as well.
                            if (Con.ExecuteResult("Select Count(*) From tblquantitative where cFieldType<>'QCS' and nCommID='" + ClsCommon.val("" + nCommID) + "' and cType='" + 
                                SqlText(cType) + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + 
                                " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "") =="0")
                            {
                                Con.Execute("Delete From tblquantitative where cFieldType='QCS' and nCommID='" + ClsCommon.val("" + nCommID) + "' and cType='" +
                                    SqlText(cType) + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod +
                                    " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                            }
                        }
                    }
                    else
                    {
                        // The last remaining row for this commodity and type is being deleted, so
                        // the closing stock row goes with it after a confirmation that says so.
                        if (MessageBox.Show("Are You Sure,You want to Delete Current Record\nAfter Deleting Record Will Also Delete From Closing Stock", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "" +
                                "  and nRecId =" + Convert.ToInt16("0" + GrdQuantitativeTallyInTrading[0, e.RowIndex].Value) + "");
                            // Reads commodity and type from the grid row before RemoveAt below, so
                            // this delete must stay ahead of it.
                            Con.Execute("Delete From tblquantitative where cFieldType='QCS' and nCommID='" + ClsCommon.val("" + GrdQuantitativeTallyInTrading[2, e.RowIndex].Value) + "' and cType='" + SqlText(GrdQuantitativeTallyInTrading[3, e.RowIndex].Value) +
                                "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");

                            GrdQuantitativeTallyInTrading.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdQuantitativeTallyInTrading, 1);
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Attaches the numeric key filter to the cell's text editor for quantity, rate and value
        /// columns. Combo editors and other columns are left alone.
        /// </summary>
        private void GrdQuantitativeTallyInTrading_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid's text editing control derives from TextBox, so the base type name
            // identifies it; the combo editor fails this test.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox tb = e.Control as TextBox;
                // The grid reuses one editing control across cells. Removing the handler first
                // stops it from being attached twice, and keeps it off columns that should accept
                // free text.
                tb.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (GrdType == "QOP" || GrdType == "QPUR" || GrdType == "QRecTR" || GrdType == "QRecOth" || GrdType == "QInSale" || GrdType == "QSaleEx" || GrdType == "QSaleIm" || GrdType == "QSaleout" || GrdType == "QMan" || GrdType == "QCPRO" || GrdType == "QCPAC" || GrdType == "QDIS" || GrdType == "QSALEST" || GrdType == "QCS")
                {
                    if (GrdQuantitativeTallyInTrading.CurrentCell.ColumnIndex == 4 || GrdQuantitativeTallyInTrading.CurrentCell.ColumnIndex == 5 || GrdQuantitativeTallyInTrading.CurrentCell.ColumnIndex == 6)
                    {
                        // Attached only for columns 4 to 6, matching the column test inside
                        // txtEdit_KeyPress.
                        tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the current category's stored rows with figures from register tables (purchase
        /// and sales) or from an earlier return (opening stock), after a confirmation, then
        /// reloads. The source queries filter on period '17', and SetButton shows this button only
        /// when Program.nPeriod is 17, so the source rows and the inserted rows refer to the same
        /// period.
        /// </summary>
        private void CmdImport_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            DataTable nDT = new DataTable();
            string Lcrt, nCN;
            int i, TVAT, nMval;
            // Each branch follows the same pattern: confirm, read the aggregated source rows,
            // delete this category's rows for the return, then insert one row per source line.
            if (GrdType == "QPUR")
            {
                if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                // Purchase register totals per commodity, with taxable amount as the value.
                // cVGUsed is mapped to the two type strings offered by the Type combo: 'In Same
                // Form and Condition' becomes 'Same Form', and anything else becomes the
                // finished/semi-finished/waste value.
                nDT = Con.Execute("Select nCommID,IFNULL(Sum(nQty),0) as `nQty`, IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt`,if(cVGUsed='In Same Form and Condition','Same Form','Finished, Semi Finished, Waste') as Type  From tblpurreg Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17'"
                    + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " group by nCommID ", "tblpurreg");
                // The delete runs after the source query, so the existing rows are still present
                // if that query fails.
                Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                    "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
                for (i = 0; i < nDT.Rows.Count; i++)
                {
                    // Each insert takes MAX(nRecID)+1 over the whole table, not per code number as
                    // SaveData does, so the new ids stay clear of any existing row.
                    nMval = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                    Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,nQty,nValue,cType) values ( '" + nMval + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
            + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[i][0].ToString() + "' ,'" + ClsCommon.val(nDT.Rows[i][1].ToString()) + "' ,'" + ClsCommon.val(nDT.Rows[i][2].ToString()) + "' ,'" + nDT.Rows[i][3].ToString() + "')");

                }
                nDT = new DataTable();
                // Rows from tblintpur are appended to the same category without a second delete
                // and without cType. A commodity found in both tables therefore gets two purchase
                // rows.
                nDT = Con.Execute("Select nCommID,IFNULL(Sum(nQty),0) as `nQty`,IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt`  From tblintpur Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17'"
                        + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " group by nCommID ", "tblintpur");
                for (i = 0; i < nDT.Rows.Count; i++)
                {
                    nMval = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                    Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,nQty,nValue) values ( '" + nMval + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
            + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[i][0].ToString() + "' ,'" + ClsCommon.val(nDT.Rows[i][1].ToString()) + "' ,'" + ClsCommon.val(nDT.Rows[i][2].ToString()) + "')");
                }
            }
            else if (GrdType == "QInSale")
            {
                if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                // Interstate sales exclude the three sale types handled by the export, import and
                // outside-state categories. The value is gross amount minus non-tax charges, so
                // 1000 gross with 50 charges gives 950.
                nDT = Con.Execute("Select nCommID,IFNULL(Sum(cQty),0) as `cQty`,(IFNULL(sum(nGAmount),0)-IFNULL(sum(nNonTaxCharge),0)) as `NetTaxAmt`  From tblinterstatedetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17'"
                    + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cSaleType Not IN('In The Course Of Export u/s 5(1)','In The Course Of Import','Sales OutSide The State') group by nCommID ", "tblinterstatedetails");
                Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                    "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
                for (i = 0; i < nDT.Rows.Count; i++)
                {
                    nMval = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                    Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,nQty,nValue) values ( '" + nMval + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
            + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[i][0].ToString() + "' ,'" + ClsCommon.val(nDT.Rows[i][1].ToString()) + "' ,'" + ClsCommon.val(nDT.Rows[i][2].ToString()) + "')");
                }
            }
            else if (GrdType == "QSaleEx")
            {
                if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                // Export sales are interstate details whose sale type is the export value excluded
                // from the interstate branch above.
                nDT = Con.Execute("Select nCommID,IFNULL(Sum(cQty),0) as `cQty`,(IFNULL(sum(nGAmount),0)-IFNULL(sum(nNonTaxCharge),0)) as `NetTaxAmt`  From tblinterstatedetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17'"
                    + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cSaleType ='In The Course Of Export u/s 5(1)' group by nCommID ", "tblinterstatedetails");
                Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                    "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
                for (i = 0; i < nDT.Rows.Count; i++)
                {
                    nMval = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                    Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,nQty,nValue) values ( '" + nMval + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
            + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[i][0].ToString() + "' ,'" + ClsCommon.val(nDT.Rows[i][1].ToString()) + "' ,'" + ClsCommon.val(nDT.Rows[i][2].ToString()) + "')");
                }
            }
            else if (GrdType == "QSALEST")
            {
                if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                // Local sales come from tblsalestatedetails, taking quantity and taxable amount
                // per commodity.
                nDT = Con.Execute("Select nCommID,IFNULL(Sum(nQty),0) as `nQty`,(IFNULL(sum(nTaxableAmt),0)) as `nTaxableAmt`  From tblsalestatedetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17'"
                    + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + "  group by nCommID ", "tblsalestatedetails");
                Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                    "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
                for (i = 0; i < nDT.Rows.Count; i++)
                {
                    nMval = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                    Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,nQty,nValue) values ( '" + nMval + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
            + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[i][0].ToString() + "' ,'" + ClsCommon.val(nDT.Rows[i][1].ToString()) + "' ,'" + ClsCommon.val(nDT.Rows[i][2].ToString()) + "')");
                }
            }
            else if (GrdType == "QSaleIm")
            {
                if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                // Import sales are interstate details with the import sale type; the value is
                // calculated as in the interstate branch.
                nDT = Con.Execute("Select nCommID,IFNULL(Sum(cQty),0) as `cQty`,(IFNULL(sum(nGAmount),0)-IFNULL(sum(nNonTaxCharge),0)) as `NetTaxAmt`  From tblinterstatedetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17'"
                    + " and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cSaleType = 'In The Course Of Import' group by nCommID ", "tblinterstatedetails");
                Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                    "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
                for (i = 0; i < nDT.Rows.Count; i++)
                {
                    nMval = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                    Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,nQty,nValue) values ( '" + nMval + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
            + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[i][0].ToString() + "' ,'" + ClsCommon.val(nDT.Rows[i][1].ToString()) + "' ,'" + ClsCommon.val(nDT.Rows[i][2].ToString()) + "')");
                }
            }
            else if (GrdType == "QSaleout")
            {
                if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                // Outside-state sales are interstate details with the outside-state sale type.
                nDT = Con.Execute("Select nCommID,IFNULL(Sum(cQty),0) as `cQty`,(IFNULL(sum(nGAmount),0)-IFNULL(sum(nNonTaxCharge),0)) as `NetTaxAmt`  From tblinterstatedetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17'"
                    + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cSaleType = 'Sales OutSide The State' group by nCommID ", "tblinterstatedetails");
                Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                    "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
                for (i = 0; i < nDT.Rows.Count; i++)
                {
                    nMval = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                    Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,nQty,nValue) values ( '" + nMval + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
            + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[i][0].ToString() + "' ,'" + ClsCommon.val(nDT.Rows[i][1].ToString()) + "' ,'" + ClsCommon.val(nDT.Rows[i][2].ToString()) + "')");
                }
            }
            else if (GrdType == "QOP")
            {
                // Opening stock carries forward figures from an earlier return. It prefers a
                // return from an earlier financial year and otherwise takes the opening stock of
                // the earliest period in the current year.
                if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                DataTable nDT1 = new DataTable();
                // Ordering by year ascending and period descending makes row 0 the lowest
                // financial year before the current one, taking that year's highest period and the
                // largest return id recorded for it.
                nDT1 = Con.Execute("select nPeriod, max(nReturnID),nFinYear from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear <'" + Program.cFinYear + "' group by nCodeNo,nFinYear,nPeriod order by nFinYear Asc,nPeriod desc", "DTP");

                if (nDT1.Rows.Count > 0)
                {
                    // The filter text starts with "and" because it is spliced in right after the
                    // nCodeNo condition in the following queries.
                    Lcrt = "and nPeriod=" + nDT1.Rows[0][0] + " and nReturnID=" + nDT1.Rows[0][1] + " and nFinYear='" + nDT1.Rows[0][2] + "'";

                    // Nets quantities per commodity and type: inflow codes add, while the
                    // interstate, export, import, outside-state, manufacturing, processing,
                    // packing and disposal codes subtract. For example, opening 100, purchase 50
                    // and interstate sale 30 give 120. The nValue selected here is replaced in the
                    // loop below.
                    nDT = Con.Execute("select nRecID,nCommID,cType,cFieldType,sum(nQTY*(if(cFieldType in ('QInSale','QSaleEx','QSaleIm','QSaleout','QMan','QCPRO','QCPAC','QDIS'),-1,1))) nQTY ,nValue,nPeriod,nReturnID,nFinYear from tblquantitative where nCodeNo= " + Program.nCodeNo + " " + Lcrt +
                        " and nOfficeID = " + Program.nOfficeID + " and left(cFieldType,1)='Q' and cFieldType<>'QCS' Group by nCommID,cType order by nRecID", "tblquantitative");

                    for (i = 0; i < nDT.Rows.Count; i++)
                    {
                        // The earlier return's commodity id, period, return id and year go to
                        // ClsCommon.CheckComm, and its integer result later replaces nCommID in
                        // the row.
                        TVAT = ClsCommon.CheckComm((int)Convert.ToInt32(nDT.Rows[i]["nCommID"]), (int)Convert.ToInt16(nDT.Rows[i]["nPeriod"]), (int)Convert.ToInt16(nDT.Rows[i]["nReturnID"]), Con, nDT.Rows[i]["nFinYear"].ToString());
                        
                        // The earlier return's closing rate is looked up with the old commodity
                        // id, which is why nCommID is overwritten only after this query.
                        nCN = Con.ExecuteResult("Select nValue from tblquantitative where nCodeNo= " + Program.nCodeNo + " " + Lcrt
                            + " and nOfficeID = " + Program.nOfficeID + " and cFieldType='QCS' and nCommID=" + nDT.Rows[i]["nCommID"] + " and cType='" + nDT.Rows[i]["cType"] + "'");
                       
                        nDT.Rows[i]["nCommID"] = TVAT;
                        // The rate replaces nValue, so the insert below can compute value as
                        // quantity times rate.
                        nDT.Rows[i]["nValue"] = ClsCommon.val(nCN);
                    }
                    // The delete comes after all reading and mapping, so a failure above leaves
                    // the current opening stock untouched.
                    Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                 "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");

                    // One MAX query then consecutive ids through nMval++, instead of one query per
                    // row as in the other import branches.
                    nMval = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                    for (i = 0; i < nDT.Rows.Count; i++)
                    {
                        // The stored value is net quantity times the earlier closing rate: 120
                        // units at 12.5 give 1500.
                        Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,cType,nQty,nValue) values ( '" + nMval++ + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
                + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[i]["nCommID"] + "' ,'" + nDT.Rows[i]["cType"].ToString() + "',"
                + "'" + ClsCommon.val(nDT.Rows[i]["nQTY"].ToString()) + "' ,'" + ClsCommon.val(nDT.Rows[i]["nQTY"].ToString()) * ClsCommon.val(nDT.Rows[i]["nValue"].ToString()) + "')");
                    }
                }
                else
                {
                    // No earlier year exists, so the lowest period of the current year is used,
                    // with its largest return id.
                    nDT1 = Con.Execute("select nPeriod, max(nReturnID),nFinYear from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' group by nCodeNo,nFinYear,nPeriod order by nPeriod Asc", "DTP");

                    if (nDT1.Rows.Count > 0)
                    {
                        Lcrt = "and nPeriod=" + nDT1.Rows[0][0] + " and nReturnID=" + nDT1.Rows[0][1] + " and nFinYear='" + nDT1.Rows[0][2] + "'";

                        // Copies that period's opening stock rows as they are, with quantity and
                        // value unchanged.
                        nDT = Con.Execute("select nRecID,nCommID,cType,cFieldType,nQTY,nValue,nPeriod,nReturnID from tblquantitative where nCodeNo= " + Program.nCodeNo + " " + Lcrt + " and nOfficeID = " + Program.nOfficeID + " and cFieldType='QOP' order by nRecID"
                            , "tblquantitative");
                        for (i = 0; i < nDT.Rows.Count; i++)
                        {
                            // Uses the CheckComm overload without a year, because the source is in
                            // the current financial year.
                            TVAT = ClsCommon.CheckComm((int)Convert.ToInt32(nDT.Rows[i]["nCommID"]), (int)Convert.ToInt16(nDT.Rows[i]["nPeriod"]), (int)Convert.ToInt16(nDT.Rows[i]["nReturnID"]), Con);
                            nDT.Rows[i]["nCommID"] = TVAT;
                        }
                        Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                    "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");

                        nMval = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                        for (i = 0; i < nDT.Rows.Count; i++)
                        {
                            Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,cType,nQty,nValue) values ( '" + nMval++ + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
                    + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[i]["nCommID"] + "' ,'" + nDT.Rows[i]["cType"].ToString() + "',"
                    + "'" + ClsCommon.val(nDT.Rows[i]["nQTY"].ToString()) + "' ,'" + ClsCommon.val(nDT.Rows[i]["nValue"].ToString()) + "')");
                        }
                    }
                }
                // Rebuilds the layout so the commodity combo's list is re-read before FillGrd
                // displays the imported ids.
                DsgnQOP(GrdQuantitativeTallyInTrading);
            }
            // Reloads for every category. When the user answered No, the method returned before
            // reaching this point; no other branch rebuilds columns.
            FillGrd();
        }

        /// <summary>
        /// Switches to sales within the state, using DsgnQSaleWithInState for code "QSALEST".
        /// </summary>
        private void SINstate_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            LblCap.Text = "Sales WithIn State";
            CmdImport.Text = "Import From Register";
            CmdAImport.Visible = false;
            // Shown here, then SetButton below sets it again from the period and category, so this
            // assignment does not decide the final state.
            CmdImportR.Visible = true;
            GrdQuantitativeTallyInTrading.DataSource = null;
            DsgnQSaleWithInState(GrdQuantitativeTallyInTrading);
            FillGrd();
            setgrid();
            SetButton();
        }
        /// <summary>
        /// Enters edit mode when any cell starts editing: the side pane is locked, Exit becomes
        /// Cancel and Save is enabled. SaveData or CmdExit_Click undoes these three changes.
        /// </summary>
        private void GrdQuantitativeTallyInTrading_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            QSALEST1.Enabled = false;
            CmdExit.Text = "&Cancel";
            CmdSave.Enabled = true;
        }

        /// <summary>
        /// Regenerates closing stock quantities from the other categories of the current return:
        /// every inflow added and every sale, consumption and disposal subtracted, per commodity
        /// and type. Rate and closing value are left for the user to enter in the grid. It runs
        /// without the lock check or confirmation used by the other imports.
        /// </summary>
        private void CmdAImport_Click(object sender, EventArgs e)
        {
            DataTable nDT = new DataTable();
            // For example, opening 100 plus purchase 50, minus local sale 70, minus packing
            // consumption 10, gives a closing quantity of 70.00; the sum is rounded to two
            // decimals.
            nDT = Con.Execute("select nRecID,nCommID,cType,cFieldType,nValue,round(sum(nQTY*(if(cFieldType in ('QSALEST','QInSale','QSaleEx','QSaleIm','QSaleout','QMan','QCPRO','QCPAC','QDIS'),-1,1))),2) nQTY,nClosingValue from tblquantitative where nCodeNo= " + Program.nCodeNo
                + " and nFinYear = " + Program.cFinYear + " and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID
                + " and left(cFieldType,1)='Q' and cFieldType<>'QCS' Group by nCommID,cType order by nRecID", "tblquantitative");
            // Existing closing rows are removed before the row count is checked, so a return with
            // no other tally rows ends up with no closing stock.
            Con.Execute("Delete From tblquantitative Where  nCodeNo= " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " " +
                        "and nOfficeID = " + Program.nOfficeID + " and cFieldType = 'QCS'", "tblquantitative");
            if (nDT.Rows.Count > 0)
            {
                // Takes one MAX(nRecID)+1 over the whole table and then numbers the inserts
                // consecutively.
                int nMVal = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                for (int vn = 0; vn < nDT.Rows.Count; vn++)
                {
                    // Only quantity is written. nValue and nClosingValue are not included in the
                    // insert, and the user fills them in through CellEndEdit before saving.
                    Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,cType,nQty) values ( '" + nMVal++ + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
                    + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','QCS','" + nDT.Rows[vn]["nCommID"] + "' ,'" + nDT.Rows[vn]["cType"].ToString() + "','" + ClsCommon.val(nDT.Rows[vn]["nQTY"].ToString()) + "')");
                }
                // Rebuilds the closing stock layout so the commodity combo is reloaded before
                // FillGrd shows the regenerated rows.
                DsgnCS(GrdQuantitativeTallyInTrading);
            }
            FillGrd();
        }

        /// <summary>
        /// Imports purchase, local sale or interstate sale figures from the return detail tables of
        /// the current period, replacing the category's stored rows after a confirmation. Only the
        /// branch matching GrdType runs, and nothing happens for other categories.
        /// </summary>
        private void ImportFromRetrun()
        {
            // Stops when Program.CheckLock() returns false. CmdImportR_Click still reloads the
            // grid afterwards.
            if (!Program.CheckLock()) return;
            DataTable nDT = new DataTable();
            if (GrdType == "QPUR")
            {
                if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                // Groups by commodity and by whether tax is included. Net amount is the amount
                // minus tax paid when nWTIncluded is 1, so 1180 with 180 tax gives 1000, and a
                // commodity with both kinds of entry produces two rows.
                nDT = Con.Execute("Select b.nRecId as `CommId` ,SUM(a.nQty) as `nQty`,SUM(a.nAmt)  as `PurAmt`,SUM(a.nTaxPaid) as `TAXPAID`,(if(a.nWTIncluded=1, (SUM(a.nAmt)-SUM(a.nTaxPaid)),SUM(a.nAmt))) as NETSALE "
                   + "from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId " +
                   " Where  a.nCodeNo = '" + Program.nCodeNo + "' and  a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod = '" + Program.nPeriod + "' and a.nReturnID = '" + Program.nReturnID + "'" +
                    "  and a.nOfficeID = '" + Program.nOfficeID + "' and " +
                "  a.cTableid  IN('PURREGVATGOODS','PURREGNVATGOODS','PURUNREGVATGOODS','PURUNREGNVATGOODS') Group by b.nRecId,a.nWTIncluded order By a.nRecid ", "");
                // Deletes the category's rows only after the source query has returned.
                Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                    "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
                for (int nc = 0; nc < nDT.Rows.Count; nc++)
                {
                    // Each insert reads MAX(nRecID)+1 again, so each row gets an id one past the
                    // row just inserted. Quantity comes from column 1 and the net amount from
                    // column 4; cType is not written.
                    int nMVal = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                    Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,nQty,nValue) values ( '" + nMVal + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
            + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[nc][0].ToString() + "' ,'" + ClsCommon.val(nDT.Rows[nc][1].ToString()) + "' ,'" + ClsCommon.val(nDT.Rows[nc][4].ToString()) + "' )");
                }
            }
            if (GrdType == "QSALEST")
            {
                if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                // Local sales use net sale with collected tax removed when tax is included. Column
                // 4 is that net figure; quantity is not imported.
                nDT = Con.Execute("Select a.nCommID as `CommId`  ,SUM(a.nNetSale)  as `nNetSale1` ,a.nWTIncluded  as `nWTIncluded`,SUM(a.nTaxCollected) as `TAXC` ,(if(a.nWTIncluded=1, (SUM(a.nNetSale)-SUM(a.nTaxCollected)),SUM(a.nNetSale))) 'nNetSale' from tbltaxinterstatesales  as a left join " +
               "tblcommoditydetails as b ON a.nCommID=b.nRecId   Where  a.nCodeNo = '" + Program.nCodeNo + "' and  a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod = '" + Program.nPeriod + "' and a.nReturnID = '" + Program.nReturnID + "'  and a.nOfficeID = '" + Program.nOfficeID + "' and  a.cTableid IN('SaleVatGoods','SaleNonVatGoods') Group by a.nCommID,a.nWTIncluded order By a.nRecid  ", "");
                Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                    "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
                for (int nc = 0; nc < nDT.Rows.Count; nc++)
                {
                    int nMVal = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                    // Only nValue is written for local sales, so their quantity stays unset in the
                    // tally.
                    Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,nValue) values ( '" + nMVal + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
            + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[nc][0].ToString() + "' ,'" + ClsCommon.val(nDT.Rows[nc][4].ToString()) + "')");
                }
            }
            if (GrdType == "QInSale")
            {
                if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
                    return;
                // For interstate sales, the net figure sits in column 2 because this query selects
                // three columns rather than five.
                nDT = Con.Execute("Select a.nCommID as `CommId`  ,SUM(a.nNetSale)  as `nNetSale`,(if(a.nWTIncluded=1, (SUM(a.nNetSale)-SUM(a.nTaxCollected)),SUM(a.nNetSale))) 'nNetSale1' from tbltaxinterstatesales  as a left join " +
              "tblcommoditydetails as b ON a.nCommID=b.nRecId   Where  a.nCodeNo = '" + Program.nCodeNo + "' and  a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod = '" + Program.nPeriod + "' and a.nReturnID = '" + Program.nReturnID + "'  and a.nOfficeID = '" + Program.nOfficeID + "' and  a.cTableid IN('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') Group by a.nCommID,a.nWTIncluded order By a.nRecid  ", "");
                Con.Execute("Delete From tblquantitative where cFieldType='" + GrdType + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear +
                                    "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
                for (int nc = 0; nc < nDT.Rows.Count; nc++)
                {
                    int nMVal = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                    // Column 2 (the tax-adjusted net sale) becomes the value; quantity and type
                    // are not imported.
                    Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,nValue) values ( '" + nMVal + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','"
            + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + GrdType + "','" + nDT.Rows[nc][0].ToString() + "' ,'" + ClsCommon.val(nDT.Rows[nc][2].ToString()) + "')");
                }
            }
        }
        /// <summary>
        /// Runs the return import, then reloads the grid from the database whether or not anything
        /// was imported.
        /// </summary>
        private void CmdImportR_Click(object sender, EventArgs e)
        {
            ImportFromRetrun();
            FillGrd();
        }
    }
}
