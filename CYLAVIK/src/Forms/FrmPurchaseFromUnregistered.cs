/*
 * Records purchases from unregistered dealers for the current return in two grids, VAT goods and
 * non-VAT goods. Rows are stored in tblpurunregister and told apart by cTableID 'PURUNREGVATGOODS'
 * or 'PURUNREGNVATGOODS'. On load the grid columns are built, saved rows are read back with tax
 * recomputed in SQL from the commodity rates, and the two total boxes are filled. Editing a cell
 * derives the gross or net amount as Program.nAutoCal directs, looks up rates, recomputes tax and
 * sets a hidden EditId cell to "1"; Save writes only rows carrying that flag. Two import buttons
 * insert or update aggregated rows from the purchase register and the purchase return register,
 * then reload the grids from the table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CYLAVIK.Forms
{
    /// <summary>
    /// Summary description for FrmPurchaseFromUnregistered.
    /// </summary>
    public class FrmPurchaseFromUnregistered : System.Windows.Forms.Form
    {
        #region Vaiables & Object Declarations

        private GroupBox groupBox1;
        /// <summary>
        /// VAT-goods grid with 18 columns: 0 hidden record id, 1 serial, 2 goods type, 3 usage, 4
        /// commodity, 5-6 rates, 7 quantity, 8 gross, 9 return, 10 purchase amount, 11
        /// tax-included, 12-14 taxes, 15 tax paid, 16 delete, 17 hidden edit flag.
        /// </summary>
        private DataGridView GrdPurUnregVatGoods;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Non-VAT grid; it has no goods-type column, so from column 2 onward every index is one
        /// lower than in the VAT grid (commodity 3, amount 9, tax paid 14, delete 15, edit flag
        /// 16).
        /// </summary>
        private DataGridView GrdPurUnregNVatGoods;
        private Label label4;
        private Label label3;
        /// <summary>
        /// Shows TaxTotal(), the sum of the Total Tax Due columns of both grids; it is disabled in
        /// the designer, so it only displays.
        /// </summary>
        private KDKText TxtGTotal;
        /// <summary>
        /// Shows GrandTotal(), the sum of the purchase amount columns of both grids; it is
        /// disabled, so it only displays.
        /// </summary>
        private KDKText TxtGrandTotal;
        private Button CmdExit;
        private Button CmdSave;
        /// <summary>
        /// Form-level connection used by the purchase-return import methods; the other methods each
        /// create their own local DbConnection.
        /// </summary>
        private DbConnection Con = new DbConnection();
        private TableLayoutPanel tableLayoutPanel1;
        private Button CmdImport;
        /// <summary>
        /// Disabled on load when Program.CheckLockPeriod() returns false; its click handler has no
        /// lock check of its own.
        /// </summary>
        private Button CmdImportRR;
        private Label label5;
        private KDKText txtPurExemptGood;
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Only builds the controls and wires the handlers; grid columns and data are added later
        /// by the Load handler.
        /// </summary>
        public FrmPurchaseFromUnregistered()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the VAT grid from scratch: clears rows and columns, adds the 18 columns in a
        /// fixed order that every other method addresses by index, then sets widths, read-only
        /// cells, alignment and the lock and auto-calculation rules. Adding or reordering a column
        /// shifts every hard-coded index in this class.
        /// </summary>
        public void FnPurFromRegVatGoods(DataGridView GrdPurUnregVatGoods)
        {
            ClsCommon ObjClsCommon = new ClsCommon();
            DataTable DtbRes = new DataTable();
            DbConnection Dbc = new DbConnection();
            ClsAuditReport ObjClsAuditReport = new ClsAuditReport();

            GrdPurUnregVatGoods.RowHeadersVisible = false;
            GrdPurUnregVatGoods.ColumnHeadersVisible = true;
            // Clearing columns as well as rows lets the method run again on a grid that was
            // already built without duplicating columns.
            GrdPurUnregVatGoods.Rows.Clear();
            GrdPurUnregVatGoods.Columns.Clear();

            // The hidden Unid column holds the tblpurunregister nRecID of a saved row; it stays
            // empty for rows not yet saved, and Save uses that to choose between a new id and the
            // existing one.
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Unid");
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Sr.No");
            // These item texts must match exactly what imports and saved rows place in the cell. A
            // combo cell whose value is not in its item list makes the DataGridView raise
            // DataError.
            ClsCommon.AddColumnCombo(GrdPurUnregVatGoods, "Type Of Goods", "Capital Goods|Other Than Capital Goods");
            ClsCommon.AddColumnCombo(GrdPurUnregVatGoods, "Used As ?", "Same form|Manuf/Processing/Packing");
            // Commodity choices for the current code, year, return and period; the display text
            // puts the rate and additional rate in brackets before the commodity master name, and
            // the cell value is the details row's nRecId, which later queries look rates up by.
            DtbRes = Dbc.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecId as `nRecId` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(GrdPurUnregVatGoods, "Commodity", DtbRes, "CNAME", "nRecId");
            // The numeric columns are created with a third argument of 14, passed to
            // ClsCommon.AddColumnText; the tax columns that follow are added without it.
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Rate", 14);
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Additional Rate", 14);
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Gross Purchase", 14);
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Purchase Return", 14);
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Purchase Amount", 14);
            ClsCommon.AddColumnCombo(GrdPurUnregVatGoods, "Whether Tax Included ?", "YES|NO");
            // Columns 12-14 are filled by CellEndEdit and by the load query and are made read-only
            // below; column 15 (Tax Paid) stays editable.
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Tax");
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Additional Tax");
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Total Tax Due");
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "Tax Paid");
            // Column 16 is the delete button that GrdPurUnregVatGoods_CellClick watches for.
            ClsCommon.AddColumnDelBtn(GrdPurUnregVatGoods, "Delete");
            // Column 17 is the hidden dirty flag: CellEndEdit sets it to "1" and Save clears it
            // after writing the row.
            ClsCommon.AddColumnText(GrdPurUnregVatGoods, "EditId");

            // Hides the record id and the edit flag columns, which the user must not change.
            GrdPurUnregVatGoods.Columns[0].Visible = false;
            GrdPurUnregVatGoods.Columns[17].Visible = false;
            // Widths are fractions of the grid width taken once, at build time. With the designer
            // width of 727, 0.07 gives 50.89, which Convert.ToInt16 rounds to 51, and 0.4 gives
            // 290.8, which rounds to 291.
            GrdPurUnregVatGoods.Columns[1].Width = (short)Convert.ToInt16((0.07) * GrdPurUnregVatGoods.Width);
            GrdPurUnregVatGoods.Columns[3].Width = (short)Convert.ToInt16((0.20) * GrdPurUnregVatGoods.Width);
            GrdPurUnregVatGoods.Columns[4].Width = (short)Convert.ToInt16((0.4) * GrdPurUnregVatGoods.Width);
            GrdPurUnregVatGoods.Columns[5].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregVatGoods.Width);
            GrdPurUnregVatGoods.Columns[6].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregVatGoods.Width);
            GrdPurUnregVatGoods.Columns[7].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregVatGoods.Width);
            GrdPurUnregVatGoods.Columns[10].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregVatGoods.Width);
            GrdPurUnregVatGoods.Columns[11].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregVatGoods.Width);
            GrdPurUnregVatGoods.Columns[12].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregVatGoods.Width);
            GrdPurUnregVatGoods.Columns[13].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregVatGoods.Width);
            GrdPurUnregVatGoods.Columns[14].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregVatGoods.Width);
            GrdPurUnregVatGoods.Columns[16].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregVatGoods.Width);
            // Serial, rate, additional rate and the three tax-due columns are computed values, so
            // they are not typed by the user.
            GrdPurUnregVatGoods.Columns[1].ReadOnly = true;
            ClsCommon.GrdReadOnlyCol(GrdPurUnregVatGoods, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdPurUnregVatGoods, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdPurUnregVatGoods, 6, true);
            ClsCommon.GrdReadOnlyCol(GrdPurUnregVatGoods, 12, true);
            ClsCommon.GrdReadOnlyCol(GrdPurUnregVatGoods, 13, true);
            ClsCommon.GrdReadOnlyCol(GrdPurUnregVatGoods, 14, true);
            // Numeric columns are right-aligned; columns 11 (YES/NO) and 16 (delete button) are
            // left as they are.
            ClsCommon.GridAlignmentCol(GrdPurUnregVatGoods, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregVatGoods, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregVatGoods, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregVatGoods, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregVatGoods, 9, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregVatGoods, 10, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregVatGoods, 12, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregVatGoods, 13, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregVatGoods, 14, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregVatGoods, 15, DataGridViewContentAlignment.MiddleRight);
            // When CheckLockPeriod returns false, gross (8) and return (9) are both locked, so
            // only the purchase amount can be typed.
            if (!Program.CheckLockPeriod())
            {
                ClsCommon.GrdReadOnlyCol(GrdPurUnregVatGoods, 8, true);
                ClsCommon.GrdReadOnlyCol(GrdPurUnregVatGoods, 9, true);
            }
            else
            {
                // In the open case exactly one of gross or purchase amount is locked, the one
                // CellEndEdit derives: mode 1 derives gross as return plus amount, mode 0 derives
                // amount as gross minus return. Any other nAutoCal value locks neither.
                if (Program.nAutoCal == 1) //Purchase Amt. Auto Calculate
                {
                    ClsCommon.GrdReadOnlyCol(GrdPurUnregVatGoods, 8, true);
                }
                else if (Program.nAutoCal == 0)
                {
                    ClsCommon.GrdReadOnlyCol(GrdPurUnregVatGoods, 10, true);
                }

            }
            // Column 2 (goods type) takes whatever width the fixed-fraction columns leave, but
            // never less than 100 pixels.
            GrdPurUnregVatGoods.Columns[2].MinimumWidth = 100;
            GrdPurUnregVatGoods.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Starts with one blank row; the load path clears it again when
            // FillUnRegEVATGoodsDetail refills the grid.
            GrdPurUnregVatGoods.Rows.Add(1);
        }

        /// <summary>
        /// Same build as FnPurFromRegVatGoods for the non-VAT grid, with the goods-type column left
        /// out and every later index one lower; the lock and auto-calculation rules lock gross (7),
        /// return (8) or amount (9) in the same pattern.
        /// </summary>
        public void FnPurFromRegNVatGoods(DataGridView GrdPurUnregNVatGoods)
        {
            ClsCommon ObjClsCommon = new ClsCommon();
            DataTable DtbRes = new DataTable();
            DbConnection Dbc = new DbConnection();
            ClsAuditReport ObjClsAuditReport = new ClsAuditReport();

            GrdPurUnregNVatGoods.RowHeadersVisible = false;
            GrdPurUnregNVatGoods.ColumnHeadersVisible = true;
            GrdPurUnregNVatGoods.Rows.Clear();
            GrdPurUnregNVatGoods.Columns.Clear();

            // Column 0 again holds the saved nRecID and column 16 the edit flag; both are hidden
            // below.
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Unid");
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Sr.No");
            ClsCommon.AddColumnCombo(GrdPurUnregNVatGoods, "Used As ?", "Same form|Manuf/Processing/Packing");
            // Same commodity list as the VAT grid, so both grids offer the same commodities for
            // the current return.
            DtbRes = Dbc.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecId as `nRecId` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(GrdPurUnregNVatGoods, "Commodity", DtbRes, "CNAME", "nRecId");
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Rate", 14);
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Additional Rate", 14);
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Gross Purchase", 14);
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Purchase Return", 14);
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Purchase Amount", 14);
            ClsCommon.AddColumnCombo(GrdPurUnregNVatGoods, "Whether Tax Included ?", "YES|NO");
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Tax");
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Additional Tax");
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Total Tax Due");
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "Tax Paid");
            ClsCommon.AddColumnDelBtn(GrdPurUnregNVatGoods, "Delete");
            ClsCommon.AddColumnText(GrdPurUnregNVatGoods, "EditId");

            GrdPurUnregNVatGoods.Columns[0].Visible = false;
            GrdPurUnregNVatGoods.Columns[16].Visible = false;
            // Here column 2 (usage) gets a fixed fraction but is also set to Fill below, so it is
            // sized by the space left over, with a minimum of 100 pixels.
            GrdPurUnregNVatGoods.Columns[1].Width = (short)Convert.ToInt16((0.07) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[2].Width = (short)Convert.ToInt16((0.20) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[3].Width = (short)Convert.ToInt16((0.4) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[4].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[5].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[6].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[9].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[10].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[11].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[12].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[13].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[15].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[16].Width = (short)Convert.ToInt16((0.10) * GrdPurUnregNVatGoods.Width);
            GrdPurUnregNVatGoods.Columns[1].ReadOnly = true;
            // Read-only: serial, rate, additional rate and the three tax-due columns (11-13).
            ClsCommon.GrdReadOnlyCol(GrdPurUnregNVatGoods, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdPurUnregNVatGoods, 4, true);
            ClsCommon.GrdReadOnlyCol(GrdPurUnregNVatGoods, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdPurUnregNVatGoods, 11, true);
            ClsCommon.GrdReadOnlyCol(GrdPurUnregNVatGoods, 12, true);
            ClsCommon.GrdReadOnlyCol(GrdPurUnregNVatGoods, 13, true);
            ClsCommon.GridAlignmentCol(GrdPurUnregNVatGoods, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregNVatGoods, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregNVatGoods, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregNVatGoods, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregNVatGoods, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregNVatGoods, 9, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregNVatGoods, 11, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregNVatGoods, 12, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregNVatGoods, 13, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurUnregNVatGoods, 14, DataGridViewContentAlignment.MiddleRight);

            // Gross (7) and return (8) are locked when the period check fails; otherwise mode 1
            // locks gross and mode 0 locks purchase amount (9), matching
            // GrdPurUnregNVatGoods_CellEndEdit.
            if (!Program.CheckLockPeriod())
            {
                ClsCommon.GrdReadOnlyCol(GrdPurUnregNVatGoods, 7, true);
                ClsCommon.GrdReadOnlyCol(GrdPurUnregNVatGoods, 8, true);
            }
            else
            {
                if (Program.nAutoCal == 1) //Purchase Amt. Auto Calculate
                {
                    ClsCommon.GrdReadOnlyCol(GrdPurUnregNVatGoods, 7, true);
                }
                else if (Program.nAutoCal == 0)
                {
                    ClsCommon.GrdReadOnlyCol(GrdPurUnregNVatGoods, 9, true);
                }

            }
            // Column 2 is the usage combo in this grid; it fills the space the other columns
            // leave.
            GrdPurUnregNVatGoods.Columns[2].MinimumWidth = 100;
            GrdPurUnregNVatGoods.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdPurUnregNVatGoods.Rows.Add(1);
        }
        #endregion
        #region Vat Forms Events

        /// <summary>
        /// Numeric key filter attached by the EditingControlShowing handlers: it lets through the
        /// characters '0' to '9', the decimal point and Backspace, and cancels any other key after
        /// a message box.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 48 to 57 are the character codes of '0' to '9', 46 is '.', and 8 is Backspace.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 46 && e.KeyChar != 8)
            {
                MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Order matters: both grids must have their columns before the fill methods write cells by
        /// index, and the totals are read only after both grids are filled.
        /// </summary>
        private void FrmPurchaseFromUnregistered_Load(object sender, System.EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            // The return-register import is made unavailable for a locked period; the
            // purchase-register import and Save check Program.CheckLock() when clicked instead.
            if (!Program.CheckLockPeriod())
            {
                CmdImportRR.Enabled = false;
            }
            FnPurFromRegVatGoods(GrdPurUnregVatGoods);
            FnPurFromRegNVatGoods(GrdPurUnregNVatGoods);
            // Each fill clears the blank row added by the column builder and loads the saved rows
            // for the current return.
            FillUnRegEVATGoodsDetail();
            FillUnRegNonVATGoodsDetail();
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGTotal.Text = Convert.ToString(TaxTotal());
        }

        private void CmdExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Recomputes one VAT row after any cell edit ends: rounds typed numbers, derives gross or
        /// amount, fetches the commodity rates, computes tax and additional tax through
        /// Program.CalcTax, fills Total Tax Due and a default Tax Paid, then refreshes both form
        /// totals.
        /// </summary>
        private void GrdPurUnregVatGoods_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int nWTI = 0;
            DbConnection Dbc = new DbConnection();
            // The row is flagged as changed whenever an edit ends, even if the value did not
            // change, so Save will rewrite it.
            GrdPurUnregVatGoods[17, e.RowIndex].Value = "1";
            // The current cell is still the edited cell at this point; only gross, return, amount
            // and tax paid are rounded, not the quantity.
            if (GrdPurUnregVatGoods.CurrentCell.ColumnIndex == 8 || GrdPurUnregVatGoods.CurrentCell.ColumnIndex == 9 || GrdPurUnregVatGoods.CurrentCell.ColumnIndex == 10 || GrdPurUnregVatGoods.CurrentCell.ColumnIndex == 15)
            {
                // Math.Round uses banker's rounding by default, so 1.125 becomes 1.12, while 2.456
                // becomes 2.46.
                GrdPurUnregVatGoods[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[e.ColumnIndex, e.RowIndex].Value)), 2);
            }

            // Keeps gross minus return equal to the amount. In mode 0 a gross of 5000 and a return
            // of 200 give an amount of 4800; in mode 1 a return of 200 and an amount of 4800 give
            // a gross of 5000.
            if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
            {
                GrdPurUnregVatGoods[10, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[8, e.RowIndex].Value)), 2) - Math.Round(ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[9, e.RowIndex].Value)), 2);
            }
            else if (Program.nAutoCal == 1)
            {
                GrdPurUnregVatGoods[8, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[9, e.RowIndex].Value)), 2) + Math.Round(ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[10, e.RowIndex].Value)), 2);
            }

            // Rates are fetched again on every edit once a commodity is chosen, so the rate cells
            // always show the current tblcommoditydetails values for that record.
            if (Convert.ToString(GrdPurUnregVatGoods[4, e.RowIndex].Value) != "")
            {
                GrdPurUnregVatGoods[5, e.RowIndex].Value = Dbc.ExecuteResult("Select cRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdPurUnregVatGoods[4, e.RowIndex].Value);
                GrdPurUnregVatGoods[6, e.RowIndex].Value = Dbc.ExecuteResult("Select cAddRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdPurUnregVatGoods[4, e.RowIndex].Value);
            }

            // Tax is computed only after a rate, an amount and a YES/NO choice are all present;
            // until then column 12 keeps its old value.
            if (Convert.ToString(GrdPurUnregVatGoods[5, e.RowIndex].Value) != "" && Convert.ToString(GrdPurUnregVatGoods[10, e.RowIndex].Value) != "" && Convert.ToString(GrdPurUnregVatGoods[11, e.RowIndex].Value) != "")
            {
                nWTI = Convert.ToString(GrdPurUnregVatGoods[11, e.RowIndex].Value).ToString() == "YES" ? 1 : 0;
                // The final false argument is what this handler passes to CalcTax; the import
                // methods pass true when they work out tax paid.
                GrdPurUnregVatGoods[12, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[6, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[10, e.RowIndex].Value)), nWTI, false); //tax
            }

            if (Convert.ToString(GrdPurUnregVatGoods[6, e.RowIndex].Value) != "" && Convert.ToString(GrdPurUnregVatGoods[10, e.RowIndex].Value) != "" && Convert.ToString(GrdPurUnregVatGoods[11, e.RowIndex].Value) != "")
            {
                nWTI = Convert.ToString(GrdPurUnregVatGoods[11, e.RowIndex].Value).ToString() == "YES" ? 1 : 0;
                // The same CalcTax call with the two rates swapped gives the additional-tax share,
                // so the rate and additional rate trade places relative to the tax call above.
                GrdPurUnregVatGoods[13, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[6, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[10, e.RowIndex].Value)), nWTI, false);
            }

            // Total Tax Due is recomputed even if neither tax was refreshed above, from whatever
            // columns 12 and 13 already hold.
            GrdPurUnregVatGoods[14, e.RowIndex].Value = (ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[12, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[13, e.RowIndex].Value)));
            // Tax Paid defaults to the total tax due; a value typed into column 15 survives only
            // until another cell in that row is edited, which overwrites it again.
            if (e.ColumnIndex != 15)
            {
                GrdPurUnregVatGoods[15, e.RowIndex].Value = (ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[12, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[13, e.RowIndex].Value)));
            }
            // Totals are recomputed across every row of both grids after each edit, not adjusted
            // incrementally.
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGTotal.Text = Convert.ToString(TaxTotal());
            // The helper is called last, with the row's final computed values in place.
            ClsCommon.CheckFields("3", e.RowIndex, GrdPurUnregVatGoods);
        }

        /// <summary>
        /// Sums the purchase amount columns, 10 in the VAT grid and 9 in the non-VAT grid, over
        /// every row including the grid's blank new row.
        /// </summary>
        private double GrandTotal()
        {
            double Software_dSum = 0;
            int nCnt = 0;
            // Each cell is read as text and converted by ClsCommon.val before being added.
            for (nCnt = 0; nCnt < GrdPurUnregVatGoods.Rows.Count; nCnt++)
            {
                Software_dSum = Convert.ToDouble(Software_dSum) + ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[10, nCnt].Value));
            }

            for (nCnt = 0; nCnt < GrdPurUnregNVatGoods.Rows.Count; nCnt++)
            {
                Software_dSum = Convert.ToDouble(Software_dSum) + ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[9, nCnt].Value));
            }
            return Software_dSum;
        }

        /// <summary>
        /// Sums Total Tax Due, column 14 of the VAT grid and column 13 of the non-VAT grid, over
        /// every row of both.
        /// </summary>
        private double TaxTotal()
        {
            double Software_dSum = 0;
            int nCnt = 0;
            for (nCnt = 0; nCnt < GrdPurUnregVatGoods.Rows.Count; nCnt++)
            {
                Software_dSum = Convert.ToDouble(Software_dSum) + ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[14, nCnt].Value));
            }

            for (nCnt = 0; nCnt < GrdPurUnregNVatGoods.Rows.Count; nCnt++)
            {
                Software_dSum = Convert.ToDouble(Software_dSum) + ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[13, nCnt].Value));
            }
            return Software_dSum;

        }

        /// <summary>
        /// Renumbers column 1 whenever rows are added, whether one at a time by the fill loops or
        /// by the user starting a new row.
        /// </summary>
        private void GrdPurUnregVatGoods_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdPurUnregVatGoods, 1);
        }

        private void GrdPurUnregNVatGoods_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdPurUnregNVatGoods, 1);
        }

        /// <summary>
        /// Writes every flagged row of both grids back to tblpurunregister, replacing any stored
        /// row with the same id. Only rows with a commodity, a rate, a purchase amount and the edit
        /// flag "1" are written; others, including flagged rows still missing a value, are skipped
        /// and keep their flag.
        /// </summary>
        private void CmdSave_Click(object sender, System.EventArgs e)
        {
            // Nothing is saved when Program.CheckLock() returns false.
            if (!Program.CheckLock()) return;
            DbConnection Dbc = new DbConnection();
            double nID = 0;
            int nRow = 0;
            for (nRow = 0; nRow < GrdPurUnregVatGoods.Rows.Count; nRow++)
            {
                // Commodity (4), rate (5) and amount (10) must all be filled and the edit flag set
                // before a row is written.
                if (Convert.ToString(GrdPurUnregVatGoods[4, nRow].Value) != "" && Convert.ToString(GrdPurUnregVatGoods[5, nRow].Value) != "" && Convert.ToString(GrdPurUnregVatGoods[10, nRow].Value) != ""
                    && Convert.ToString(GrdPurUnregVatGoods.Rows[nRow].Cells[17].Value) == "1")
                {
                    // A new row gets one more than the largest nRecID in the whole table, not only
                    // within this return; a saved row reuses the id kept in its hidden column 0.
                    if (Convert.ToString(GrdPurUnregVatGoods[0, nRow].Value) == "")
                        nID = Convert.ToInt32(Dbc.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                    else
                        nID = Convert.ToInt32(GrdPurUnregVatGoods[0, nRow].Value);
                    // The delete is limited to this row's id, return scope and cTableID, so the
                    // insert that follows replaces the row whole rather than adding a second copy.
                    Dbc.ExecuteResult("Delete From  tblpurunregister Where nCodeNo =" + Program.nCodeNo + "  and nRecID=" + nID + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and cTableID ='PURUNREGVATGOODS' and nOfficeID = " + Program.nOfficeID + "");
                    // nRate and nTax are stored as 0; tax is not saved but recomputed from the
                    // commodity rates whenever the grid is loaded. The YES/NO cell is stored as 1
                    // or 0 in nWTIncluded.
                    Dbc.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nRate,cUsed,nCommID,nQty,nAmt,nWTIncluded,nTax,nGPurchase,nRPurchase,nTaxPaid,cType) " +
                    "values ( '" + nID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURUNREGVATGOODS','0','" + GrdPurUnregVatGoods[3, nRow].Value + "','" + ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[4, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[7, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[10, nRow].Value)) + "'," + ((Convert.ToString(GrdPurUnregVatGoods[11, nRow].Value) == "YES" ? 1 : 0)) + ",'0','" + ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[8, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[9, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[15, nRow].Value)) + "','" + ClsCommon.Txt(Convert.ToString(GrdPurUnregVatGoods[2, nRow].Value)) + "')");
                    // Clearing the flag and keeping the id means a second Save skips an unchanged
                    // row and, when the row is edited again, replaces it under the same nRecID.
                    GrdPurUnregVatGoods.Rows[nRow].Cells[17].Value = "";
                    GrdPurUnregVatGoods.Rows[nRow].Cells[0].Value = nID;
                }
            }
            nID = 0;
            nRow = 0;

            // Same pass for the non-VAT grid, with the commodity in column 3, the rate in 4, the
            // amount in 9 and the flag in 16.
            for (nRow = 0; nRow < GrdPurUnregNVatGoods.Rows.Count; nRow++)
            {
                if (Convert.ToString(GrdPurUnregNVatGoods[3, nRow].Value) != "" && Convert.ToString(GrdPurUnregNVatGoods[4, nRow].Value) != "" && Convert.ToString(GrdPurUnregNVatGoods[9, nRow].Value) != ""
                    && Convert.ToString(GrdPurUnregNVatGoods.Rows[nRow].Cells[16].Value) == "1")
                {
                    if (Convert.ToString(GrdPurUnregNVatGoods[0, nRow].Value) == "")
                        nID = Convert.ToInt32(Dbc.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                    else
                        nID = Convert.ToInt32(GrdPurUnregNVatGoods[0, nRow].Value);
                    Dbc.ExecuteResult("Delete From  tblpurunregister Where nCodeNo =" + Program.nCodeNo + "  and nRecID=" + nID + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and cTableID ='PURUNREGNVATGOODS' and nOfficeID = " + Program.nOfficeID + " ");
                    // This insert has no cType column, so non-VAT rows take whatever default the
                    // table gives cType.
                    Dbc.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nRate,cUsed,nCommID,nQty,nAmt,nWTIncluded,nTax,nGPurchase,nRPurchase,nTaxPaid) " +
                    "values ( '" + nID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURUNREGNVATGOODS','0','" + GrdPurUnregNVatGoods[2, nRow].Value + "','" + ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[3, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[6, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[9, nRow].Value)) + "'," + ((Convert.ToString(GrdPurUnregNVatGoods[10, nRow].Value) == "YES" ? 1 : 0)) + ",'0','" + ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[7, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[8, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[14, nRow].Value)) + "')");
                    GrdPurUnregNVatGoods.Rows[nRow].Cells[16].Value = "";
                    GrdPurUnregNVatGoods.Rows[nRow].Cells[0].Value = nID;
                }
            }
        }

        /// <summary>
        /// The DataGridView reuses one editing TextBox across cells, so the key filter is always
        /// detached first and reattached only for quantity, gross, return, amount and tax paid.
        /// Without the removal the handler would stay on text cells or be added more than once.
        /// </summary>
        private void GrdPurUnregVatGoods_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid's text editing control derives from TextBox, so its base type name matches
            // here; combo cells use a different control and are left alone.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txtEdit = e.Control as TextBox;
                txtEdit.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);

                if (GrdPurUnregVatGoods.CurrentCell.ColumnIndex == 7 || GrdPurUnregVatGoods.CurrentCell.ColumnIndex == 8 || GrdPurUnregVatGoods.CurrentCell.ColumnIndex == 9 || GrdPurUnregVatGoods.CurrentCell.ColumnIndex == 10 || GrdPurUnregVatGoods.CurrentCell.ColumnIndex == 15)
                {
                    txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

        /// <summary>
        /// Same filter wiring for the non-VAT grid, whose numeric columns are 6, 7, 8, 9 and 14.
        /// </summary>
        private void GrdPurUnregNVatGoods_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txtEdit = e.Control as TextBox;
                txtEdit.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);

                if (GrdPurUnregNVatGoods.CurrentCell.ColumnIndex == 6 || GrdPurUnregNVatGoods.CurrentCell.ColumnIndex == 7 || GrdPurUnregNVatGoods.CurrentCell.ColumnIndex == 8 || GrdPurUnregNVatGoods.CurrentCell.ColumnIndex == 9 || GrdPurUnregNVatGoods.CurrentCell.ColumnIndex == 14)
                {
                    txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }
        /// <summary>
        /// Reloads the VAT grid from the saved 'PURUNREGVATGOODS' rows of the current return and
        /// office, ordered by nRecID. Rates come from the joined commodity details, not from the
        /// stored row, and tax and additional tax are computed in the query.
        /// </summary>
        private void FillUnRegEVATGoodsDetail()
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbData = new DataTable();

            // Resets the MySQL user variable that the next query increments for each row to
            // produce the serial number.
            Dbc.Execute("select @a :=0");
            GrdPurUnregVatGoods.Rows.Clear();

            // If nWTIncluded is 1 the tax is carved out of the amount, otherwise added on top. For
            // amount 1000, rate 12.5 and additional rate 1.5: tax-included gives 1000*12.5/114 =
            // 109.65 and 1000*1.5/114 = 13.16; otherwise 125.00 and 15.00. Adding .000001 nudges
            // exact halves upward before rounding.
            DtbData = Dbc.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,cUsed,a.cType as `vType`, b.nRecId as `CommId` ,b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nQty as `nQty`,a.nAmt  as `PurAmt`,a.nWTIncluded  as `nWTI`,a.nTax as `nTax`,round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100),2) 'Tax',round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100),2) 'AddTax',nGPurchase as `nGPurchase`,nRPurchase as `nRPurchase` ,nTaxPaid as `nTaxPaid` from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='PURUNREGVATGOODS' and a.nOfficeID=" + Program.nOfficeID + " order By a.nRecid ", "DATA");
            if (DtbData.Rows.Count > 0)
            {
                for (int nCnt = 0; nCnt < DtbData.Rows.Count; nCnt++)
                {
                    // Rows are added one by one; each added row lands before the grid's blank new
                    // row, so index nCnt addresses the row just added.
                    GrdPurUnregVatGoods.Rows.Add(1);
                    GrdPurUnregVatGoods[0, nCnt].Value = DtbData.Rows[nCnt]["nrID"];
                    GrdPurUnregVatGoods[1, nCnt].Value = DtbData.Rows[nCnt]["Sr"];
                    GrdPurUnregVatGoods[2, nCnt].Value = DtbData.Rows[nCnt]["vType"].ToString();
                    GrdPurUnregVatGoods[3, nCnt].Value = DtbData.Rows[nCnt]["cUsed"].ToString();
                    // The commodity cell takes the details nRecId, which must appear in the combo
                    // list built from the same return's commodities.
                    GrdPurUnregVatGoods[4, nCnt].Value = DtbData.Rows[nCnt]["CommID"];
                    GrdPurUnregVatGoods[5, nCnt].Value = DtbData.Rows[nCnt]["nRate"];
                    GrdPurUnregVatGoods[6, nCnt].Value = DtbData.Rows[nCnt]["AddRate"];
                    GrdPurUnregVatGoods[7, nCnt].Value = DtbData.Rows[nCnt]["nQty"];
                    GrdPurUnregVatGoods[8, nCnt].Value = DtbData.Rows[nCnt]["nGPurchase"];
                    GrdPurUnregVatGoods[9, nCnt].Value = DtbData.Rows[nCnt]["nRPurchase"];
                    GrdPurUnregVatGoods[10, nCnt].Value = DtbData.Rows[nCnt]["PurAmt"];
                    // The stored 1 or 0 is turned back into the "YES"/"NO" text the combo column
                    // holds.
                    GrdPurUnregVatGoods[11, nCnt].Value = (DtbData.Rows[nCnt]["nWTI"].ToString() == "1" ? "YES" : "NO");
                    GrdPurUnregVatGoods[12, nCnt].Value = DtbData.Rows[nCnt]["Tax"];
                    GrdPurUnregVatGoods[13, nCnt].Value = DtbData.Rows[nCnt]["AddTax"];
                    // Total Tax Due is rebuilt here from the two computed taxes; Tax Paid comes
                    // from the stored value.
                    GrdPurUnregVatGoods[14, nCnt].Value = (ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[13, nCnt].Value)) + ClsCommon.val(Convert.ToString(GrdPurUnregVatGoods[12, nCnt].Value)));
                    GrdPurUnregVatGoods[15, nCnt].Value = DtbData.Rows[nCnt]["nTaxPaid"];
                }
            }
            // Renumbers column 1 after loading, whatever serial the query produced.
            ClsCommon.SetReIndex(GrdPurUnregVatGoods, 1);
        }

        /// <summary>
        /// Same reload for the non-VAT grid from the 'PURUNREGNVATGOODS' rows, with the SQL tax
        /// formula and the one-lower column indexes.
        /// </summary>
        private void FillUnRegNonVATGoodsDetail()
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbData = new DataTable();

            Dbc.Execute("select @a :=0");
            GrdPurUnregNVatGoods.Rows.Clear();

            // The query returns cType, but this grid has no goods-type column, so that value is
            // not used here.
            DtbData = Dbc.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,cUsed,a.cType as `vType`,b.nRecId as `CommId` , b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nQty as `nQty`,a.nAmt  as `PurAmt`,a.nWTIncluded  as `nWTI`,a.nTax as `nTax`,round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100),2) 'Tax',round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100),2) 'AddTax',nGPurchase as `nGPurchase`,nRPurchase as `nRPurchase` ,nTaxPaid as `nTaxPaid` from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='PURUNREGNVATGOODS' and a.nOfficeID= " + Program.nOfficeID + " order By a.nRecid ", "DATA");
            if (DtbData.Rows.Count > 0)
            {
                for (int nCnt = 0; nCnt < DtbData.Rows.Count; nCnt++)
                {
                    GrdPurUnregNVatGoods.Rows.Add(1);
                    GrdPurUnregNVatGoods[0, nCnt].Value = DtbData.Rows[nCnt]["nrID"];
                    GrdPurUnregNVatGoods[1, nCnt].Value = DtbData.Rows[nCnt]["Sr"];
                    GrdPurUnregNVatGoods[2, nCnt].Value = DtbData.Rows[nCnt]["cUsed"].ToString();
                    GrdPurUnregNVatGoods[3, nCnt].Value = DtbData.Rows[nCnt]["CommID"];
                    GrdPurUnregNVatGoods[4, nCnt].Value = DtbData.Rows[nCnt]["nRate"];
                    GrdPurUnregNVatGoods[5, nCnt].Value = DtbData.Rows[nCnt]["AddRate"];
                    GrdPurUnregNVatGoods[6, nCnt].Value = DtbData.Rows[nCnt]["nQty"];
                    GrdPurUnregNVatGoods[7, nCnt].Value = DtbData.Rows[nCnt]["nGPurchase"];
                    GrdPurUnregNVatGoods[8, nCnt].Value = DtbData.Rows[nCnt]["nRPurchase"];
                    GrdPurUnregNVatGoods[9, nCnt].Value = DtbData.Rows[nCnt]["PurAmt"];
                    GrdPurUnregNVatGoods[10, nCnt].Value = (DtbData.Rows[nCnt]["nWTI"].ToString() == "1" ? "YES" : "NO");
                    GrdPurUnregNVatGoods[11, nCnt].Value = DtbData.Rows[nCnt]["Tax"];
                    GrdPurUnregNVatGoods[12, nCnt].Value = DtbData.Rows[nCnt]["AddTax"];
                    // Total Tax Due in column 13 is the sum of the computed tax (11) and
                    // additional tax (12).
                    GrdPurUnregNVatGoods[13, nCnt].Value = (ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[11, nCnt].Value)) + ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[12, nCnt].Value)));
                    GrdPurUnregNVatGoods[14, nCnt].Value = DtbData.Rows[nCnt]["nTaxPaid"];

                }
            }
            ClsCommon.SetReIndex(GrdPurUnregNVatGoods, 1);
        }

        /// <summary>
        /// Non-VAT counterpart of GrdPurUnregVatGoods_CellEndEdit: flags the row, rounds typed
        /// numbers, derives gross or amount, refreshes rates and taxes, defaults Tax Paid, then
        /// updates both totals.
        /// </summary>
        private void GrdPurUnregNVatGoods_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int nWTI = 0;
            DbConnection Dbc = new DbConnection();
            // Column 16 is this grid's edit flag read by Save.
            GrdPurUnregNVatGoods[16, e.RowIndex].Value = "1";

            // Rounded columns here are gross (7), return (8), amount (9) and tax paid (14).
            if (GrdPurUnregNVatGoods.CurrentCell.ColumnIndex == 7 || GrdPurUnregNVatGoods.CurrentCell.ColumnIndex == 8 || GrdPurUnregNVatGoods.CurrentCell.ColumnIndex == 9 || GrdPurUnregNVatGoods.CurrentCell.ColumnIndex == 14)
            {
                GrdPurUnregNVatGoods[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[e.ColumnIndex, e.RowIndex].Value)), 2);
            }

            // Mode 0 computes amount (9) as gross (7) minus return (8); mode 1 computes gross as
            // return plus amount.
            if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
            {
                GrdPurUnregNVatGoods[9, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[7, e.RowIndex].Value)), 2) - Math.Round(ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[8, e.RowIndex].Value)), 2);
            }
            else if (Program.nAutoCal == 1)
            {
                GrdPurUnregNVatGoods[7, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[8, e.RowIndex].Value)), 2) + Math.Round(ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[9, e.RowIndex].Value)), 2);
            }

            // Column 3 holds the commodity id; rates land in columns 4 and 5.
            if (Convert.ToString(GrdPurUnregNVatGoods[3, e.RowIndex].Value) != "")
            {
                GrdPurUnregNVatGoods[4, e.RowIndex].Value = Dbc.ExecuteResult("Select cRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdPurUnregNVatGoods[3, e.RowIndex].Value);
                GrdPurUnregNVatGoods[5, e.RowIndex].Value = Dbc.ExecuteResult("Select cAddRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdPurUnregNVatGoods[3, e.RowIndex].Value);
            }

            // Needs rate (4), amount (9) and the YES/NO choice (10) before computing tax.
            if (Convert.ToString(GrdPurUnregNVatGoods[4, e.RowIndex].Value) != "" && Convert.ToString(GrdPurUnregNVatGoods[9, e.RowIndex].Value) != "" && Convert.ToString(GrdPurUnregNVatGoods[10, e.RowIndex].Value) != "")
            {
                nWTI = Convert.ToString(GrdPurUnregNVatGoods[10, e.RowIndex].Value).ToString() == "YES" ? 1 : 0;
                GrdPurUnregNVatGoods[11, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[4, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[9, e.RowIndex].Value)), nWTI, false); //tax
            }

            if (Convert.ToString(GrdPurUnregNVatGoods[5, e.RowIndex].Value) != "" && Convert.ToString(GrdPurUnregNVatGoods[9, e.RowIndex].Value) != "" && Convert.ToString(GrdPurUnregNVatGoods[10, e.RowIndex].Value) != "")
            {
                nWTI = Convert.ToString(GrdPurUnregNVatGoods[10, e.RowIndex].Value).ToString() == "YES" ? 1 : 0;
                // Rates swapped, as in the VAT grid, to get the additional-tax share.
                GrdPurUnregNVatGoods[12, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[4, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[9, e.RowIndex].Value)), nWTI, false);
            }

            GrdPurUnregNVatGoods[13, e.RowIndex].Value = (ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[11, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[12, e.RowIndex].Value)));
            // Tax Paid (14) is overwritten unless the edit was in that column itself.
            if (e.ColumnIndex != 14)
            {
                GrdPurUnregNVatGoods[14, e.RowIndex].Value = (ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[11, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdPurUnregNVatGoods[12, e.RowIndex].Value)));
            }
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGTotal.Text = Convert.ToString(TaxTotal());
            ClsCommon.CheckFields("3", e.RowIndex, GrdPurUnregNVatGoods);
        }
        /// <summary>
        /// Handles the delete-button column (16): after the lock check and a confirmation, removes
        /// the stored record if the row has an id, then the grid row, then renumbers and re-totals.
        /// </summary>
        private void GrdPurUnregVatGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbRes = new DataTable();
            if (e.RowIndex != -1)
            {
                // The last row is excluded, since the grid's final row is its blank new-row entry.
                if (e.ColumnIndex == 16 && GrdPurUnregVatGoods.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    if (e.RowIndex >= 0)
                    {
                        // Deleting is refused when Program.CheckLock() returns false, before the
                        // confirmation dialog is shown.
                        if (!Program.CheckLock()) return;
                        if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            // A row never saved has no id in column 0, so it is only removed from
                            // the grid.
                            if (Convert.ToString(GrdPurUnregVatGoods[0, e.RowIndex].Value) != "")
                            {
                                Dbc.Execute("Delete From tblpurunregister where nRecId =" + GrdPurUnregVatGoods[0, e.RowIndex].Value + " and nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and  cTableid ='PURUNREGVATGOODS' and nOfficeID= " + Program.nOfficeID);

                            }
                            // Removing rows does not raise RowsAdded, so the serials are
                            // renumbered explicitly on the next line.
                            GrdPurUnregVatGoods.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdPurUnregVatGoods, 1);
                            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
                            TxtGTotal.Text = Convert.ToString(TaxTotal());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same delete flow for the non-VAT grid, whose delete button is column 15 and whose
        /// records use cTableID 'PURUNREGNVATGOODS'.
        /// </summary>
        private void GrdPurUnregNVatGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbRes = new DataTable();
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 15 && GrdPurUnregNVatGoods.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    if (e.RowIndex >= 0)
                    {
                        if (!Program.CheckLock()) return;
                        if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            if (Convert.ToString(GrdPurUnregNVatGoods[0, e.RowIndex].Value) != "")
                            {
                                Dbc.Execute("Delete From tblpurunregister where nRecId =" + GrdPurUnregNVatGoods[0, e.RowIndex].Value + " and nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and  cTableid ='PURUNREGNVATGOODS' and nOfficeID= " + Program.nOfficeID);

                            }
                            GrdPurUnregNVatGoods.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdPurUnregNVatGoods, 1);
                            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
                            TxtGTotal.Text = Convert.ToString(TaxTotal());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Imports both sections from the purchase register after the lock check and a
        /// confirmation, then refreshes the totals; each import reloads its own grid.
        /// </summary>
        private void CmdImport_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
            {
                ImportVATDetails();
                ImportNONVATDetails();
                TxtGrandTotal.Text = Convert.ToString(GrandTotal());
                TxtGTotal.Text = Convert.ToString(TaxTotal());
            }
        }

        /// <summary>
        /// Rebuilds VAT rows from tblpurreg entries for 'Non Registered' dealers, sale type
        /// 'Purchase Own A/C' and goods type VAT or Capital Goods. Amounts are grouped per
        /// commodity, rates, goods type and tax-included flag. Each group updates a matching stored
        /// row or inserts a new one, and the grid is then reloaded; when nothing matches, neither
        /// the table nor the grid is touched.
        /// </summary>
        public void ImportVATDetails()
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbData = new DataTable();

            double nRecID = 0;
            String cTyp = "";
            double nTaxPaid = 0;
            // Register usage text is mapped onto the two combo items, and nWTIncluded '2' becomes
            // 0 with any other value becoming 1. Taxable amounts and tax paid are summed per
            // group.
            DtbData = Dbc.Execute("Select COM.cRate as `TaxRate`,COM.cAddRate as `AddRateTax`,PUR.cGoodsType,IF(PUR.cVGUsed='Used in Manufacture Process Packing','Manuf/Processing/Packing','Same form') as `cUsed` , nCommID, COM.cRate as `TaxRate`, COM.cAddRate as `AddRateTax`,nQty, IFNULL(Sum(nTaxableAmt),0) as `TaxableAmount`,IF(nWTIncluded = '2', '0','1') as `nWTIncluded` ,round(.000001+if(PUR.nWTIncluded=1,(IFNULL(Sum(nTaxableAmt),0)*COM.cRate/(100+COM.cAddRate+COM.cRate)),IFNULL(Sum(nTaxableAmt),0)*COM.cRate/100),2) as `TaxAmount`,round(.000001+if(PUR.nWTIncluded=1,(IFNULL(Sum(nTaxableAmt),0)*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),IFNULL(Sum(nTaxableAmt),0)*COM.cAddRate/100),2) as `AdditionalTaxAmount`, SUM(nTaxPaid) as `nTaxPaid` From tblpurreg as PUR left join tblcommoditydetails as `COM` ON PUR.nCommID=COM.nRecId  Where PUR.nCodeNo = " + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cDealerType ='Non Registered' and cSaleType = 'Purchase Own A/C' and cGoodsType In('VAT','Capital Goods') Group by nCommID,COM.cRate,COM.cAddRate,PUR.cGoodsType,PUR.nWTIncluded", "tblpurreg");
            if (DtbData.Rows.Count > 0)
            {

                // The grid is cleared only when there is something to import; the reload at the
                // end fills it again from the table.
                GrdPurUnregVatGoods.Rows.Clear();
                for (int nCount = 0; nCount < DtbData.Rows.Count; nCount++)
                {
                    // Any goods type other than "VAT", which here can only be Capital Goods, maps
                    // to the "Capital Goods" combo item.
                    cTyp = Convert.ToString(DtbData.Rows[nCount]["cGoodsType"]) == "VAT" ? "Other Than Capital Goods" : "Capital Goods";
                    nTaxPaid = ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nTaxPaid"]));
                    // When the register carries no tax paid for the group, a value is computed
                    // through CalcTax from the group's rates and taxable amount, with true as the
                    // last argument.
                    if (nTaxPaid == 0)
                    {
                        nTaxPaid = Program.CalcTax(ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxRate"])), ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["AddRateTax"])), ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])), (Convert.ToString(DtbData.Rows[nCount]["nTaxPaid"]) == "1" ? 1 : 0), true);
                    }
                    // A row is new when no stored VAT row of this return has the same commodity
                    // and goods type, so one commodity can have separate capital and non-capital
                    // rows.
                    if (Convert.ToInt16(Dbc.ExecuteResult("select count(*) from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and cTableID = 'PURUNREGVATGOODS' and cType='" + cTyp + "'")) == 0)
                    {
                        nRecID = Convert.ToInt32(Dbc.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                        // A new row gets the table-wide next nRecID, with the taxable amount
                        // written to both nAmt and nGPurchase, and 0 for nRate and nTax.
                        Dbc.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nRate,cUsed,nCommID,nQty,nAmt,nWTIncluded,nTax,nGPurchase,cType,nTaxPaid) " +
                          "values ( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURUNREGVATGOODS','0','" + ClsCommon.Txt(DtbData.Rows[nCount]["cUsed"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["nCommID"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["nQty"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["TaxableAmount"].ToString()) + "'," + (ClsCommon.val(DtbData.Rows[nCount]["nWTIncluded"].ToString()) == 1 ? "1" : "0") + " ,'0','" + ClsCommon.val(DtbData.Rows[nCount]["TaxableAmount"].ToString()) + "','" + cTyp + "'," + nTaxPaid + ")");
                    }
                    else
                    {
                        // An existing row is located by commodity and cTableID within the current
                        // scope.
                        nRecID = Convert.ToInt32(Dbc.ExecuteResult("select nRecID from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and cTableID = 'PURUNREGVATGOODS'  "));
                        string cTxt = "";
                        // An update keeps the stored return and moves the other figure so gross
                        // minus return still equals amount. With a stored return of 200 and a
                        // taxable amount of 5000, mode 0 sets amount 5000 and gross 5200, while
                        // the other mode sets gross 5000 and amount 4800.
                        if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
                        {
                            cTxt = "nAmt =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + ", nGPurchase=nRPurchase+" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"]));
                        }
                        else
                        {
                            cTxt = "nGPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + ", nAmt=" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + "-nRPurchase";
                        }
                        // Goods type, tax-included flag, quantity and tax paid are overwritten
                        // from the register along with the amounts.
                        Dbc.Execute("UPDATE tblpurunregister SET  cType='" + cTyp + "', nWTIncluded ='" + DtbData.Rows[nCount]["nWTIncluded"] + "',  nQty ='" + DtbData.Rows[nCount]["nQty"] + "', nTaxPaid =" + nTaxPaid + " , " + cTxt + "" +
                        " where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'PURUNREGVATGOODS' ");
                    }
                }
                // Reloading from the table keeps the grid matched to what was stored, including
                // rows this import did not touch.
                FillUnRegEVATGoodsDetail();
            }
        }

        /// <summary>
        /// Same import for 'Non VAT' goods into 'PURUNREGNVATGOODS' rows. There is no goods type
        /// here, so groups are keyed by commodity, rates and tax-included flag, and existing rows
        /// are matched by commodity alone.
        /// </summary>
        public void ImportNONVATDetails()
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbData = new DataTable();
            double nRecID = 0;
            double nTaxPaid = 0;
            // Resets the MySQL user variable that numbers the rows of the next query's Sr column,
            // which the rest of this method does not read.
            Dbc.Execute("select @a :=0");
            DtbData = Dbc.Execute("Select @a :=@a+1 as `Sr`,COM.cRate as `TaxRate`,COM.cAddRate as `AddRateTax`,IF(PUR.cVGUsed='Used in Manufacture Process Packing','Manuf/Processing/Packing','Same form') as `cUsed` , nCommID, COM.cRate as `TaxRate`, COM.cAddRate as `AddRateTax`,nQty, IFNULL(Sum(nTaxableAmt),0) as `TaxableAmount`,IF(nWTIncluded = '2', '0','1') as `nWTIncluded`,round(.000001+if(PUR.nWTIncluded=1,(IFNULL(Sum(nTaxableAmt),0)*COM.cRate/(100+COM.cAddRate+COM.cRate)),IFNULL(Sum(nTaxableAmt),0)*COM.cRate/100),2) as `TaxAmount`,round(.000001+if(PUR.nWTIncluded=1,(IFNULL(Sum(nTaxableAmt),0)*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),IFNULL(Sum(nTaxableAmt),0)*COM.cAddRate/100),2) as `AdditionalTaxAmount`,SUM(nTaxPaid) as `nTaxPaid` From tblpurreg as PUR left join tblcommoditydetails as `COM` ON PUR.nCommID=COM.nRecId  Where PUR.nCodeNo = " + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cDealerType ='Non Registered' and cSaleType = 'Purchase Own A/C' and cGoodsType ='Non VAT' Group by nCommID,COM.cRate,COM.cAddRate,PUR.nWTIncluded", "tblpurreg");
            if (DtbData.Rows.Count > 0)
            {
                GrdPurUnregNVatGoods.Rows.Clear();
                for (int nCount = 0; nCount < DtbData.Rows.Count; nCount++)
                {
                    nTaxPaid = ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nTaxPaid"]));
                    if (nTaxPaid == 0)
                    {
                        nTaxPaid = Program.CalcTax(ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxRate"])), ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["AddRateTax"])), ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])), (Convert.ToString(DtbData.Rows[nCount]["nTaxPaid"]) == "1" ? 1 : 0), true);
                    }
                    // One stored non-VAT row per commodity in this return decides between insert
                    // and update.
                    if (Convert.ToInt16(Dbc.ExecuteResult("select count(*) from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and cTableID = 'PURUNREGNVATGOODS' ")) == 0)
                    {
                        nRecID = Convert.ToInt32(Dbc.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                        // Same insert as the VAT import, without cType.
                        Dbc.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nRate,cUsed,nCommID,nQty,nAmt,nWTIncluded,nTax,nGPurchase,nTaxPaid) " +
                          "values ( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURUNREGNVATGOODS','0','" + ClsCommon.Txt(DtbData.Rows[nCount]["cUsed"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["nCommID"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["nQty"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["TaxableAmount"].ToString()) + "'," + (ClsCommon.val(DtbData.Rows[nCount]["nWTIncluded"].ToString()) == 1 ? "1" : "0") + " ,'0','" + ClsCommon.val(DtbData.Rows[nCount]["TaxableAmount"].ToString()) + "'," + nTaxPaid + ")");
                    }
                    else
                    {
                        nRecID = Convert.ToInt32(Dbc.ExecuteResult("select nRecID from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and cTableID = 'PURUNREGNVATGOODS'  "));
                        string cTxt = "";
                        // Same amount rule as the VAT import: the stored return is kept and either
                        // gross or amount is moved to follow the new taxable total.
                        if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
                        {
                            cTxt = "nAmt =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + ", nGPurchase=nRPurchase+" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"]));
                        }
                        else
                        {
                            cTxt = "nGPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + ", nAmt=" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + "-nRPurchase";
                        }

                        Dbc.Execute("UPDATE tblpurunregister SET  nWTIncluded ='" + DtbData.Rows[nCount]["nWTIncluded"] + "',  nQty ='" + DtbData.Rows[nCount]["nQty"] + "',nTaxPaid =" + nTaxPaid + " , " + cTxt + "" +
                        " where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'PURUNREGNVATGOODS' ");
                    }
                }
                // The grid is reloaded only when the register query returned rows.
                FillUnRegNonVATGoodsDetail();
            }
        }

        /// <summary>
        /// Imports purchase-return figures into both sections after a confirmation, then refreshes
        /// totals. Only an explicit "No" cancels.
        /// </summary>
        private void CmdImportRR_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
            {
                return;
            }
            // The VAT section is imported first, then the non-VAT section; each reloads its own
            // grid.
            VATReturnRegisterVAT();
            VATReturnRegisterNONVAT();
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGTotal.Text = Convert.ToString(TaxTotal());
        }

        /// <summary>
        /// Folds purchase-return values from tblpurretdet into the VAT rows. It reads entries whose
        /// dealer has an empty cTIN, for own-account purchases of 'Vat' or 'Capital' goods, grouped
        /// by commodity. The return value nRTaxVal either starts a new row or adjusts an existing
        /// one with the same commodity, goods type and usage.
        /// </summary>
        private void VATReturnRegisterVAT()
        {
            DataTable DtbData = new DataTable();
            double nRecID = 0;
            // Goods types map to the combo texts, 'VAT' to "Other Than Capital Goods" and
            // 'Capital' to "Capital Goods", with anything else giving an empty text. Usage
            // 'Manufacturing/Processing' becomes "Manuf/Processing/Packing" and every other value
            // "Same form".
            DtbData = Con.Execute("select *,IF(cGoodsType='VAT','Other Than Capital Goods',IF(cGoodsType='Capital','Capital Goods','')) as `tType`, IF(cUsed = 'Manufacturing/Processing','Manuf/Processing/Packing','Same form') as `tUsed` from tblpurretdet PRD left join tblcustomer as Cust ON PRD.nDealerID=Cust.nRecID Where Cust.cTIN='' and PRD.nCodeNo = " + Program.nCodeNo + " and PRD.nFinYear=" + Program.cFinYear + " and PRD.nPeriod =" + Program.nPeriod + "  and nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cPurDes='Purchase in Own A/c' and (cGoodsType = 'Vat' or cGoodsType = 'Capital') Group By nCommID ", "tblpurretdet");
            for (int nCount = 0; nCount < DtbData.Rows.Count; nCount++)
            {
                // The count reads the commodity id by position, index 10 of the select * row, so
                // the column order of tblpurretdet matters; the insert and lookup below read it by
                // name.
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount][10].ToString() + "' and  cType='" + DtbData.Rows[nCount]["tType"] + "' and cUsed='" + DtbData.Rows[nCount]["tUsed"] + "' and cTableID = 'PURUNREGVATGOODS' ")) == 0)
                {
                    nRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                    // A new row gets the return value in both nRPurchase and nGPurchase; nAmt is
                    // not set here.
                    Con.Execute("insert into  tblpurunregister  (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nRPurchase,nGPurchase,cType,cUsed) values ( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURUNREGVATGOODS','" + DtbData.Rows[nCount]["nCommID"] + "','" + DtbData.Rows[nCount]["nRTaxVal"] + "','" + DtbData.Rows[nCount]["nRTaxVal"] + "','" + DtbData.Rows[nCount]["tType"] + "','" + DtbData.Rows[nCount]["tUsed"] + "')");
                }
                else
                {
                    nRecID = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and  cType='" + DtbData.Rows[nCount]["tType"] + "' and cUsed='" + DtbData.Rows[nCount]["tUsed"] + "' and cTableID = 'PURUNREGVATGOODS' "));

                    string cTxt = "";
                    // In mode 0 the return is replaced and gross becomes amount plus return, so a
                    // stored amount of 4800 and a return of 300 give a gross of 5100. The other
                    // mode sets gross to the return value and amount to that value minus the
                    // stored return.
                    if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
                    {
                        cTxt = "nRPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + ", nGPurchase=nAmt+" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"]));
                    }
                    else
                    {
                        cTxt = "nGPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + ", nAmt=" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + "-nRPurchase";
                    }
                    // Goods type and usage are rewritten along with the amounts, for the row found
                    // by id within the current scope.
                    Con.Execute("UPDATE tblpurunregister SET  " + cTxt + ", cType='" + DtbData.Rows[nCount]["tType"] + "',cUsed='" + DtbData.Rows[nCount]["tUsed"] + "' where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'PURUNREGVATGOODS'  ");
                }
            }
            // The VAT grid is reloaded even when no return rows were found.
            FillUnRegEVATGoodsDetail();
        }

        /// <summary>
        /// Same return-register import for 'Non Vat' goods into 'PURUNREGNVATGOODS' rows, matched
        /// by commodity and usage only. This query has no purchase-description filter.
        /// </summary>
        private void VATReturnRegisterNONVAT()
        {
            DataTable DtbData = new DataTable();
            double nRecID = 0;
            DtbData = Con.Execute("select *, IF(cUsed = 'Manufacturing/Processing','Manuf/Processing/Packing','Same form') as `tUsed` from tblpurretdet PRD left join tblcustomer as Cust ON PRD.nDealerID=Cust.nRecID Where Cust.cTIN='' and PRD.nCodeNo = " + Program.nCodeNo + " and PRD.nFinYear=" + Program.cFinYear + " and PRD.nPeriod =" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cGoodsType = 'Non Vat' Group By nCommID ", "tblpurretdet");
            for (int nCount = 0; nCount < DtbData.Rows.Count; nCount++)
            {
                // As in the VAT version, the commodity id is taken from position 10 of the select
                // * row.
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount][10].ToString() + "' and cUsed='" + DtbData.Rows[nCount]["tUsed"] + "' and cTableID = 'PURUNREGNVATGOODS' ")) == 0)
                {
                    nRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                    // New non-VAT rows carry the return value as both return and gross, with usage
                    // but no goods type.
                    Con.Execute("insert into  tblpurunregister  (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nRPurchase,nGPurchase,cUsed) values ( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURUNREGNVATGOODS','" + DtbData.Rows[nCount]["nCommID"] + "','" + DtbData.Rows[nCount]["nRTaxVal"] + "','" + DtbData.Rows[nCount]["nRTaxVal"] + "','" + DtbData.Rows[nCount]["tUsed"] + "')");
                }
                else
                {

                    nRecID = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and cUsed='" + DtbData.Rows[nCount]["tUsed"] + "' and cTableID = 'PURUNREGNVATGOODS' "));
                    string cTxt = "";
                    // Same two update rules as the VAT version, applied to the non-VAT row found
                    // by id.
                    if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
                    {
                        cTxt = "nRPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + ", nGPurchase=nAmt+" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"]));
                    }
                    else
                    {
                        cTxt = "nGPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + ", nAmt=" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + "-nRPurchase";
                    }
                    Con.Execute("UPDATE tblpurunregister SET cUsed='" + DtbData.Rows[nCount]["tUsed"] + "'," + cTxt + " where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'PURUNREGNVATGOODS'  ");
                }
            }
            // Reloads the non-VAT grid from the table regardless of how many rows were imported.
            FillUnRegNonVATGoodsDetail();
        }
        /// <summary>
        /// Disposes the designer component container when disposing is true, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: one group box holds the import buttons, a table panel stacking the VAT
        /// label, VAT grid, non-VAT label and non-VAT grid, the Save and Exit buttons and the two
        /// total boxes. This method also wires every grid, button and Load handler in this class,
        /// so a handler left unwired here never runs.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox1 = new System.Windows.Forms.GroupBox();
            label5 = new System.Windows.Forms.Label();
            txtPurExemptGood = new KDKText();
            CmdImportRR = new System.Windows.Forms.Button();
            CmdImport = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label2 = new System.Windows.Forms.Label();
            GrdPurUnregVatGoods = new System.Windows.Forms.DataGridView();
            label3 = new System.Windows.Forms.Label();
            GrdPurUnregNVatGoods = new System.Windows.Forms.DataGridView();
            CmdExit = new System.Windows.Forms.Button();
            CmdSave = new System.Windows.Forms.Button();
            TxtGTotal = new KDKText();
            TxtGrandTotal = new KDKText();
            label4 = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GrdPurUnregVatGoods).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GrdPurUnregNVatGoods).BeginInit();
            SuspendLayout();
            groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(txtPurExemptGood);
            groupBox1.Controls.Add(CmdImportRR);
            groupBox1.Controls.Add(CmdImport);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Controls.Add(CmdExit);
            groupBox1.Controls.Add(CmdSave);
            groupBox1.Controls.Add(TxtGTotal);
            groupBox1.Controls.Add(TxtGrandTotal);
            groupBox1.Controls.Add(label4);
            groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            groupBox1.Location = new System.Drawing.Point(16, 6);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(768, 499);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Purchase from Unregistered";
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(16, 17);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(215, 13);
            label5.TabIndex = 13;
            label5.Text = "Purchase Turnover of Exempt goods";
            label5.Visible = false;
            txtPurExemptGood.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            txtPurExemptGood.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
            txtPurExemptGood.LimitMax = 9.9999999999999E+13D;
            txtPurExemptGood.LimitMin = -9.9999999999999E+13D;
            txtPurExemptGood.Location = new System.Drawing.Point(301, 10);
            txtPurExemptGood.MaxLength = 15;
            txtPurExemptGood.Name = "txtPurExemptGood";
            txtPurExemptGood.ReadOnly = false;
            txtPurExemptGood.Size = new System.Drawing.Size(175, 22);
            txtPurExemptGood.TabIndex = 12;
            txtPurExemptGood.TextType = enTextType.typSingedReal;
            txtPurExemptGood.TextValue = "0.00";
            CmdImportRR.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            CmdImportRR.Location = new System.Drawing.Point(300, 38);
            CmdImportRR.Name = "CmdImportRR";
            CmdImportRR.Size = new System.Drawing.Size(243, 24);
            CmdImportRR.TabIndex = 9;
            CmdImportRR.Text = "Import From Purchase Return Register";
            CmdImportRR.UseVisualStyleBackColor = true;
            CmdImportRR.Click += new System.EventHandler(CmdImportRR_Click);
            CmdImport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            CmdImport.Location = new System.Drawing.Point(550, 38);
            CmdImport.Name = "CmdImport";
            CmdImport.Size = new System.Drawing.Size(196, 24);
            CmdImport.TabIndex = 8;
            CmdImport.Text = "Import From Purchase Register";
            CmdImport.UseVisualStyleBackColor = true;
            CmdImport.Click += new System.EventHandler(CmdImport_Click);
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(16, 38);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(102, 13);
            label1.TabIndex = 0;
            label1.Text = "Tax on Purchase";
            tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(label2, 0, 0);
            tableLayoutPanel1.Controls.Add(GrdPurUnregVatGoods, 0, 1);
            tableLayoutPanel1.Controls.Add(label3, 0, 2);
            tableLayoutPanel1.Controls.Add(GrdPurUnregNVatGoods, 0, 3);
            tableLayoutPanel1.Location = new System.Drawing.Point(16, 62);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.629428F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 47.13897F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.476684F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38.60104F));
            tableLayoutPanel1.Size = new System.Drawing.Size(733, 378);
            tableLayoutPanel1.TabIndex = 7;
            label2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(3, 7);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(727, 13);
            label2.TabIndex = 0;
            label2.Text = "1. Vat Goods";
            GrdPurUnregVatGoods.AllowUserToResizeRows = false;
            GrdPurUnregVatGoods.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GrdPurUnregVatGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GrdPurUnregVatGoods.Location = new System.Drawing.Point(3, 31);
            GrdPurUnregVatGoods.Name = "GrdPurUnregVatGoods";
            GrdPurUnregVatGoods.Size = new System.Drawing.Size(727, 172);
            GrdPurUnregVatGoods.TabIndex = 1;
            GrdPurUnregVatGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(GrdPurUnregVatGoods_CellClick);
            GrdPurUnregVatGoods.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(GrdPurUnregVatGoods_CellEndEdit);
            GrdPurUnregVatGoods.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(GrdPurUnregVatGoods_EditingControlShowing);
            GrdPurUnregVatGoods.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(GrdPurUnregVatGoods_RowsAdded);
            label3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 211);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(727, 13);
            label3.TabIndex = 0;
            label3.Text = "2. Non Vat Goods";
            GrdPurUnregNVatGoods.AllowUserToResizeRows = false;
            GrdPurUnregNVatGoods.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GrdPurUnregNVatGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GrdPurUnregNVatGoods.Location = new System.Drawing.Point(3, 233);
            GrdPurUnregNVatGoods.Name = "GrdPurUnregNVatGoods";
            GrdPurUnregNVatGoods.Size = new System.Drawing.Size(727, 142);
            GrdPurUnregNVatGoods.TabIndex = 1;
            GrdPurUnregNVatGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(GrdPurUnregNVatGoods_CellClick);
            GrdPurUnregNVatGoods.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(GrdPurUnregNVatGoods_CellEndEdit);
            GrdPurUnregNVatGoods.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(GrdPurUnregNVatGoods_EditingControlShowing);
            GrdPurUnregNVatGoods.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(GrdPurUnregNVatGoods_RowsAdded);
            CmdExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            CmdExit.Location = new System.Drawing.Point(671, 470);
            CmdExit.Name = "CmdExit";
            CmdExit.Size = new System.Drawing.Size(75, 23);
            CmdExit.TabIndex = 5;
            CmdExit.Text = "&Exit";
            CmdExit.UseVisualStyleBackColor = true;
            CmdExit.Click += new System.EventHandler(CmdExit_Click);
            CmdSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            CmdSave.Location = new System.Drawing.Point(590, 470);
            CmdSave.Name = "CmdSave";
            CmdSave.Size = new System.Drawing.Size(75, 23);
            CmdSave.TabIndex = 3;
            CmdSave.Text = "&Save";
            CmdSave.UseVisualStyleBackColor = true;
            CmdSave.Click += new System.EventHandler(CmdSave_Click);
            TxtGTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            TxtGTotal.Enabled = false;
            TxtGTotal.LimitMax = 9.9999999999999E+13D;
            TxtGTotal.LimitMin = -9.9999999999999E+13D;
            TxtGTotal.Location = new System.Drawing.Point(615, 446);
            TxtGTotal.MaxLength = 15;
            TxtGTotal.Name = "TxtGTotal";
            TxtGTotal.ReadOnly = false;
            TxtGTotal.Size = new System.Drawing.Size(131, 24);
            TxtGTotal.TabIndex = 2;
            TxtGTotal.TextType = enTextType.typSingedInt;
            TxtGTotal.TextValue = "0";
            TxtGrandTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            TxtGrandTotal.Enabled = false;
            TxtGrandTotal.LimitMax = 9.9999999999999E+13D;
            TxtGrandTotal.LimitMin = -9.9999999999999E+13D;
            TxtGrandTotal.Location = new System.Drawing.Point(468, 446);
            TxtGrandTotal.MaxLength = 15;
            TxtGrandTotal.Name = "TxtGrandTotal";
            TxtGrandTotal.ReadOnly = false;
            TxtGrandTotal.Size = new System.Drawing.Size(132, 24);
            TxtGrandTotal.TabIndex = 1;
            TxtGrandTotal.TextType = enTextType.typSingedInt;
            TxtGrandTotal.TextValue = "0";
            label4.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(374, 450);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(74, 13);
            label4.TabIndex = 0;
            label4.Text = "Grand Total";
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            ClientSize = new System.Drawing.Size(801, 516);
            ControlBox = false;
            Controls.Add(groupBox1);
            Name = "FrmPurchaseFromUnregistered";
            Text = "Purchase from Unregistered";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += new System.EventHandler(FrmPurchaseFromUnregistered_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)GrdPurUnregVatGoods).EndInit();
            ((System.ComponentModel.ISupportInitialize)GrdPurUnregNVatGoods).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}
