/*
 * Keeps a dealer's return rows for purchases from registered dealers in two grids, one for VAT
 * goods and one for non-VAT goods. Both grids are stored in tblpurunregister and told apart by
 * cTableID. On load the grids are built, filled from that table with tax recomputed in SQL from
 * the commodity rates, and the two total boxes are set. Each cell edit recalculates the row's
 * purchase figures and tax, flags the row in a hidden EditId column and refreshes the totals; Save
 * writes only flagged rows, deleting and re-inserting each by its record id. Two import buttons
 * merge rows aggregated from the purchase register or the purchase return detail into
 * tblpurunregister, then reload the grids. Queries are scoped by Program's current nCodeNo,
 * cFinYear, nPeriod and nReturnID, and most of them also by nOfficeID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace CYLAVIK.Forms
{
    /// <summary>
    /// Purchases from registered dealers (Return Detail, CmdDetails1): the counterpart of
    /// FrmPurchaseFromUnregistered, its rows kept in tblpurunregister as PURREGVATGOODS and
    /// PURREGNVATGOODS, which ClsPurchaseSale totals.
    /// </summary>
    public class FrmPurchaseFromRegistered : System.Windows.Forms.Form
    {
        #region Vaiables & Object Declarations

        /// <summary>
        /// Holds the two captions, both grids, the two import buttons and the total fields.
        /// </summary>
        private GroupBox groupBox1;
        /// <summary>
        /// VAT goods grid, 18 columns: 0 record id (hidden), 1 Sr.No, 2 type of goods, 3 used as, 4
        /// commodity, 5 rate, 6 additional rate, 7 quantity, 8 gross, 9 return, 10 purchase amount,
        /// 11 tax included, 12 tax, 13 additional tax, 14 total tax due, 15 tax paid, 16 delete, 17
        /// EditId (hidden). Every handler addresses cells by these indexes.
        /// </summary>
        private DataGridView GrdPurRegVatGoods;
        private Label label2;
        private Label label1;
        /// <summary>
        /// Non-VAT goods grid with the same layout minus the type-of-goods column, so from "Used As
        /// ?" on each index is one lower than in the VAT grid: commodity 3, purchase amount 9,
        /// total tax due 13, tax paid 14, delete 15, EditId 16.
        /// </summary>
        private DataGridView GrdPurRegNVatGoods;
        private Label label4;
        private Label label3;
        /// <summary>
        /// Shows TaxTotal, the sum of Total Tax Due over both grids. The Purchase Amount total goes
        /// to TxtGrandTotal, despite the similar names.
        /// </summary>
        private KDKText TxtGTotal;
        /// <summary>
        /// Shows GrandTotal, the sum of Purchase Amount (VAT column 10 plus non-VAT column 9) over
        /// both grids.
        /// </summary>
        private KDKText TxtGrandTotal;
        private Button CmdExit;
        private Button CmdSave;
        /// <summary>
        /// Form-level connection used by the return-register import methods; the other methods each
        /// create their own DbConnection.
        /// </summary>
        private DbConnection Con = new DbConnection();
        private TableLayoutPanel tableLayoutPanel1;
        private Button CmdImport;
        /// <summary>
        /// Imports from the purchase return detail; disabled at load when Program.CheckLockPeriod
        /// returns false.
        /// </summary>
        private Button CmdImportRR;
        private Label label5;
        /// <summary>
        /// Paired with label5, which starts hidden. The code in this file neither reads nor writes
        /// this field.
        /// </summary>
        private KDKText txtPurExemptGood;
        #endregion
        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent only creates and wires the controls. The grids get their columns
        /// later, in the Load handler.
        /// </summary>
        public FrmPurchaseFromRegistered()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the VAT goods grid from scratch: it clears the rows and columns, adds the 18
        /// columns in the fixed order that every other method indexes by, sets widths, read-only
        /// flags and alignment, and leaves one empty row. It must run before
        /// FillRegEVATGoodsDetail, which writes into these columns by index.
        /// </summary>
        public void FnPurFromRegVatGoods(DataGridView GrdPurRegVatGoods)
        {
            ClsCommon ObjClsCommon = new ClsCommon();
            DataTable DtbRes = new DataTable();
            DbConnection Dbc = new DbConnection();
            ClsAuditReport ObjClsAuditReport = new ClsAuditReport();

            GrdPurRegVatGoods.RowHeadersVisible = false;
            GrdPurRegVatGoods.ColumnHeadersVisible = true;
            // Clearing the rows before the columns drops any loaded data, so this call is only
            // meant for a fresh load.
            GrdPurRegVatGoods.Rows.Clear();
            GrdPurRegVatGoods.Columns.Clear();

            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Unid");
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Sr.No");
            ClsCommon.AddColumnCombo(GrdPurRegVatGoods, "Type Of Goods", "Capital Goods|Other Than Capital Goods");
            ClsCommon.AddColumnCombo(GrdPurRegVatGoods, "Used As ?", "Same form|Manuf/Processing/Packing");
            // Loads the commodity choices for this dealer, year, return and period. The display
            // text is the rate, additional rate and name joined, e.g. rate 12.5, additional 0.5
            // and name X give "( 12.5+0.5 )X"; nRecId is the stored value. Column 4 therefore
            // holds a tblcommoditydetails id, which the rate lookups and the save depend on.
            DtbRes = Dbc.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecId as `nRecId` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(GrdPurRegVatGoods, "Commodity", DtbRes, "CNAME", "nRecId");
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Rate", 14);
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Additional Rate", 14);
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Gross Purchase", 14);
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Purchase Return", 14);
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Purchase Amount", 14);
            // The saved value is exactly "YES" or "NO". CellEndEdit compares against "YES" and the
            // fill methods write these same two strings, so the items must keep this spelling.
            ClsCommon.AddColumnCombo(GrdPurRegVatGoods, "Whether Tax Included ?", "YES|NO");
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Tax");
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Additional Tax");
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Total Tax Due");
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "Tax Paid");
            ClsCommon.AddColumnDelBtn(GrdPurRegVatGoods, "Delete");
            ClsCommon.AddColumnText(GrdPurRegVatGoods, "EditId");

            // Column 0 carries the tblpurunregister record id and column 17 the edited flag; both
            // stay out of view but are read by save and delete.
            GrdPurRegVatGoods.Columns[0].Visible = false;
            GrdPurRegVatGoods.Columns[17].Visible = false;
            // Widths are fixed fractions of the grid width at the time of the call, e.g. 0.07 ×
            // 727 ≈ 51 pixels. They are not recomputed if the grid is later resized.
            GrdPurRegVatGoods.Columns[1].Width = (short)Convert.ToInt16((0.07) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[3].Width = (short)Convert.ToInt16((0.20) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[4].Width = (short)Convert.ToInt16((0.4) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[5].Width = (short)Convert.ToInt16((0.10) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[6].Width = (short)Convert.ToInt16((0.10) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[7].Width = (short)Convert.ToInt16((0.10) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[10].Width = (short)Convert.ToInt16((0.10) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[11].Width = (short)Convert.ToInt16((0.10) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[12].Width = (short)Convert.ToInt16((0.10) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[13].Width = (short)Convert.ToInt16((0.10) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[14].Width = (short)Convert.ToInt16((0.10) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[16].Width = (short)Convert.ToInt16((0.10) * GrdPurRegVatGoods.Width);
            GrdPurRegVatGoods.Columns[1].ReadOnly = true;
            // Sr.No, both rates and the three tax columns are read-only because they are derived:
            // the rates from the chosen commodity, and the taxes in CellEndEdit.
            ClsCommon.GrdReadOnlyCol(GrdPurRegVatGoods, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdPurRegVatGoods, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdPurRegVatGoods, 6, true);
            ClsCommon.GrdReadOnlyCol(GrdPurRegVatGoods, 12, true);
            ClsCommon.GrdReadOnlyCol(GrdPurRegVatGoods, 13, true);
            ClsCommon.GrdReadOnlyCol(GrdPurRegVatGoods, 14, true);
            ClsCommon.GridAlignmentCol(GrdPurRegVatGoods, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegVatGoods, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegVatGoods, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegVatGoods, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegVatGoods, 9, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegVatGoods, 10, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegVatGoods, 12, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegVatGoods, 13, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegVatGoods, 14, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegVatGoods, 15, DataGridViewContentAlignment.MiddleRight);
            // When the period check fails, gross (8) and return (9) become read-only as well,
            // leaving Purchase Amount as the only amount the user can enter.
            if (!Program.CheckLockPeriod())
            {
                ClsCommon.GrdReadOnlyCol(GrdPurRegVatGoods, 8, true);
                ClsCommon.GrdReadOnlyCol(GrdPurRegVatGoods, 9, true);
            }
            else
            {
                // With nAutoCal 1, gross is derived as return plus amount, so its column is
                // locked. With nAutoCal 0, amount is derived as gross minus return, so column 10
                // is locked instead. The derived column always matches the arithmetic in
                // CellEndEdit.
                if (Program.nAutoCal == 1) //Purchase Amt. Auto Calculate
                {
                    ClsCommon.GrdReadOnlyCol(GrdPurRegVatGoods, 8, true);
                }
                else if (Program.nAutoCal == 0)
                {
                    ClsCommon.GrdReadOnlyCol(GrdPurRegVatGoods, 10, true);
                }

            }
            // Column 2 fills the leftover width but never shrinks below 100 pixels.
            GrdPurRegVatGoods.Columns[2].MinimumWidth = 100;
            GrdPurRegVatGoods.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Seeds one row so the grid is never empty before the fill runs.
            GrdPurRegVatGoods.Rows.Add(1);
        }

        /// <summary>
        /// Non-VAT counterpart of FnPurFromRegVatGoods. It has no type-of-goods column, so every
        /// later index is one lower: commodity 3, rate 4, additional rate 5, gross 7, return 8,
        /// amount 9, tax included 10, taxes 11 to 13, tax paid 14, delete 15, EditId 16.
        /// </summary>
        public void FnPurFromRegNVatGoods(DataGridView GrdPurRegNVatGoods)
        {
            ClsCommon ObjClsCommon = new ClsCommon();
            DataTable DtbRes = new DataTable();
            DbConnection Dbc = new DbConnection();
            ClsAuditReport ObjClsAuditReport = new ClsAuditReport();

            GrdPurRegNVatGoods.RowHeadersVisible = false;
            GrdPurRegNVatGoods.ColumnHeadersVisible = true;
            GrdPurRegNVatGoods.Rows.Clear();
            GrdPurRegNVatGoods.Columns.Clear();

            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Unid");
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Sr.No");
            ClsCommon.AddColumnCombo(GrdPurRegNVatGoods, "Used As ?", "Same form|Manuf/Processing/Packing");
            // Same commodity list as the VAT grid; the value bound to column 3 is the
            // tblcommoditydetails record id.
            DtbRes = Dbc.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecId as `nRecId` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(GrdPurRegNVatGoods, "Commodity", DtbRes, "CNAME", "nRecId");
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Rate", 14);
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Additional Rate", 14);
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Gross Purchase", 14);
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Purchase Return", 14);
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Purchase Amount", 14);
            ClsCommon.AddColumnCombo(GrdPurRegNVatGoods, "Whether Tax Included ?", "YES|NO");
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Tax");
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Additional Tax");
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Total Tax Due");
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "Tax Paid");
            ClsCommon.AddColumnDelBtn(GrdPurRegNVatGoods, "Delete");
            ClsCommon.AddColumnText(GrdPurRegNVatGoods, "EditId");

            GrdPurRegNVatGoods.Columns[0].Visible = false;
            // Column 16 is the hidden EditId flag that save and CellEndEdit read.
            GrdPurRegNVatGoods.Columns[16].Visible = false;
            GrdPurRegNVatGoods.Columns[1].Width = (short)Convert.ToInt16((0.07) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[2].Width = (short)Convert.ToInt16((0.20) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[3].Width = (short)Convert.ToInt16((0.4) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[4].Width = (short)Convert.ToInt16((0.10) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[5].Width = (short)Convert.ToInt16((0.10) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[6].Width = (short)Convert.ToInt16((0.10) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[9].Width = (short)Convert.ToInt16((0.10) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[10].Width = (short)Convert.ToInt16((0.10) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[11].Width = (short)Convert.ToInt16((0.10) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[12].Width = (short)Convert.ToInt16((0.10) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[13].Width = (short)Convert.ToInt16((0.10) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[15].Width = (short)Convert.ToInt16((0.10) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[16].Width = (short)Convert.ToInt16((0.10) * GrdPurRegNVatGoods.Width);
            GrdPurRegNVatGoods.Columns[1].ReadOnly = true;
            // Locks Sr.No, both rates and the tax and additional-tax columns (11, 12). Total Tax
            // Due (13) is locked too, because CellEndEdit recomputes it on every edit.
            ClsCommon.GrdReadOnlyCol(GrdPurRegNVatGoods, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdPurRegNVatGoods, 4, true);
            ClsCommon.GrdReadOnlyCol(GrdPurRegNVatGoods, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdPurRegNVatGoods, 11, true);
            ClsCommon.GrdReadOnlyCol(GrdPurRegNVatGoods, 12, true);
            ClsCommon.GrdReadOnlyCol(GrdPurRegNVatGoods, 13, true);
            ClsCommon.GridAlignmentCol(GrdPurRegNVatGoods, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegNVatGoods, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegNVatGoods, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegNVatGoods, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegNVatGoods, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegNVatGoods, 9, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegNVatGoods, 11, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegNVatGoods, 12, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegNVatGoods, 13, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdPurRegNVatGoods, 14, DataGridViewContentAlignment.MiddleRight);

            // Same lock rule as the VAT grid, shifted down one column: gross 7, return 8, amount
            // 9.
            if (!Program.CheckLockPeriod())
            {
                ClsCommon.GrdReadOnlyCol(GrdPurRegNVatGoods, 7, true);
                ClsCommon.GrdReadOnlyCol(GrdPurRegNVatGoods, 8, true);
            }
            else
            {
                if (Program.nAutoCal == 1) //Purchase Amt. Auto Calculate
                {
                    ClsCommon.GrdReadOnlyCol(GrdPurRegNVatGoods, 7, true);
                }
                else if (Program.nAutoCal == 0)
                {
                    ClsCommon.GrdReadOnlyCol(GrdPurRegNVatGoods, 9, true);
                }

            }
            GrdPurRegNVatGoods.Columns[2].MinimumWidth = 100;
            GrdPurRegNVatGoods.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdPurRegNVatGoods.Rows.Add(1);
        }
        #endregion
        #region Vat Forms Events

        /// <summary>
        /// Filters keystrokes in numeric grid cells. It lets through digits (codes 48 to 57), the
        /// decimal point (46) and backspace (8). Any other key raises a message and is swallowed by
        /// setting Handled. Several decimal points or a pasted value are not caught here.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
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
        /// Load order matters: build both grids, fill them from tblpurunregister, then total. The
        /// totals read cells that exist only after both fills.
        /// </summary>
        private void FrmPurchaseFromRegistered_Load(object sender, System.EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            // Disables import from the purchase return register for the rest of the form's life
            // when the period check fails.
            if (!Program.CheckLockPeriod())
            {
                CmdImportRR.Enabled = false;
            }
            FnPurFromRegVatGoods(GrdPurRegVatGoods);
            FnPurFromRegNVatGoods(GrdPurRegNVatGoods);
            FillRegEVATGoodsDetail();
            FillRegNonVATGoodsDetail();
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGTotal.Text = Convert.ToString(TaxTotal());
        }

        private void CmdExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// After any cell edit in a VAT row, marks the row for save, rounds the money cells and
        /// rederives whichever amount nAutoCal leaves computed. It then reloads both rates for the
        /// chosen commodity, recomputes tax, additional tax, total tax due and (unless the user
        /// just typed it) tax paid, and refreshes both form totals.
        /// </summary>
        private void GrdPurRegVatGoods_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int nWTI = 0;
            DbConnection Dbc = new DbConnection();
            // Flags the row on every finished edit, even when the value is unchanged.
            // CmdSave_Click writes only rows whose column 17 is "1".
            GrdPurRegVatGoods[17, e.RowIndex].Value = "1";
            // The money columns gross, return, amount and tax paid are rounded to two places, e.g.
            // 1234.567 becomes 1234.57.
            if (GrdPurRegVatGoods.CurrentCell.ColumnIndex == 8 || GrdPurRegVatGoods.CurrentCell.ColumnIndex == 9 || GrdPurRegVatGoods.CurrentCell.ColumnIndex == 10 || GrdPurRegVatGoods.CurrentCell.ColumnIndex == 15)
            {
                GrdPurRegVatGoods[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[e.ColumnIndex, e.RowIndex].Value)), 2);
            }

            // nAutoCal 0 derives amount = gross − return, e.g. 1000 − 200 = 800. nAutoCal 1
            // instead derives gross = return + amount, e.g. 200 + 800 = 1000. Any other value
            // leaves both untouched.
            if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
            {
                GrdPurRegVatGoods[10, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[8, e.RowIndex].Value)), 2) - Math.Round(ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[9, e.RowIndex].Value)), 2);
            }
            else if (Program.nAutoCal == 1)
            {
                GrdPurRegVatGoods[8, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[9, e.RowIndex].Value)), 2) + Math.Round(ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[10, e.RowIndex].Value)), 2);
            }

            // Rates are always refetched from tblcommoditydetails by the commodity id in column 4.
            // Changing the commodity therefore replaces both rates, and the read-only rate cells
            // can never drift from the master row.
            if (Convert.ToString(GrdPurRegVatGoods[4, e.RowIndex].Value) != "")
            {
                GrdPurRegVatGoods[5, e.RowIndex].Value = Dbc.ExecuteResult("Select cRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdPurRegVatGoods[4, e.RowIndex].Value);
                GrdPurRegVatGoods[6, e.RowIndex].Value = Dbc.ExecuteResult("Select cAddRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdPurRegVatGoods[4, e.RowIndex].Value);
            }

            // Tax is computed only once rate, amount and the tax-included choice are all present;
            // otherwise column 12 keeps its previous value. nWTI is 1 only for "YES".
            if (Convert.ToString(GrdPurRegVatGoods[5, e.RowIndex].Value) != "" && Convert.ToString(GrdPurRegVatGoods[10, e.RowIndex].Value) != "" && Convert.ToString(GrdPurRegVatGoods[11, e.RowIndex].Value) != "")
            {
                nWTI = Convert.ToString(GrdPurRegVatGoods[11, e.RowIndex].Value).ToString() == "YES" ? 1 : 0;
                GrdPurRegVatGoods[12, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[6, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[10, e.RowIndex].Value)), nWTI, false); //tax
            }

            // Additional tax uses the same call with the two rates swapped, additional rate first
            // and base rate second, over the same amount and tax-included flag.
            if (Convert.ToString(GrdPurRegVatGoods[6, e.RowIndex].Value) != "" && Convert.ToString(GrdPurRegVatGoods[10, e.RowIndex].Value) != "" && Convert.ToString(GrdPurRegVatGoods[11, e.RowIndex].Value) != "")
            {
                nWTI = Convert.ToString(GrdPurRegVatGoods[11, e.RowIndex].Value).ToString() == "YES" ? 1 : 0;
                GrdPurRegVatGoods[13, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[6, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[10, e.RowIndex].Value)), nWTI, false);
            }

            // Total Tax Due is simply tax plus additional tax, e.g. 125.00 + 5.00 = 130.00.
            GrdPurRegVatGoods[14, e.RowIndex].Value = (ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[12, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[13, e.RowIndex].Value)));
            // Tax paid defaults to the total tax. The only exception is the edit that set it by
            // hand: a later edit in any other column of the row overwrites a typed value again.
            if (e.ColumnIndex != 15)
            {
                GrdPurRegVatGoods[15, e.RowIndex].Value = (ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[12, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[13, e.RowIndex].Value)));
            }
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGTotal.Text = Convert.ToString(TaxTotal());
            ClsCommon.CheckFields("3", e.RowIndex, GrdPurRegVatGoods);
        }

        /// <summary>
        /// Sums Purchase Amount over every row of both grids, including the trailing new row. Blank
        /// cells go through ClsCommon.val like any other value.
        /// </summary>
        private double GrandTotal()
        {
            double Software_dSum = 0;
            int nCnt = 0;
            for (nCnt = 0; nCnt < GrdPurRegVatGoods.Rows.Count; nCnt++)
            {
                Software_dSum = Convert.ToDouble(Software_dSum) + ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[10, nCnt].Value));
            }

            for (nCnt = 0; nCnt < GrdPurRegNVatGoods.Rows.Count; nCnt++)
            {
                Software_dSum = Convert.ToDouble(Software_dSum) + ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[9, nCnt].Value));
            }
            return Software_dSum;
        }

        /// <summary>
        /// Sums Total Tax Due over both grids: VAT column 14 and non-VAT column 13.
        /// </summary>
        private double TaxTotal()
        {
            double Software_dSum = 0;
            int nCnt = 0;
            for (nCnt = 0; nCnt < GrdPurRegVatGoods.Rows.Count; nCnt++)
            {
                Software_dSum = Convert.ToDouble(Software_dSum) + ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[14, nCnt].Value));
            }

            for (nCnt = 0; nCnt < GrdPurRegNVatGoods.Rows.Count; nCnt++)
            {
                Software_dSum = Convert.ToDouble(Software_dSum) + ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[13, nCnt].Value));
            }
            return Software_dSum;

        }

        /// <summary>
        /// Runs whenever rows are added, including during the fill loops, and passes column 1
        /// (Sr.No) to ClsCommon.SetReIndex.
        /// </summary>
        private void GrdPurRegVatGoods_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdPurRegVatGoods, 1);
        }

        private void GrdPurRegNVatGoods_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdPurRegNVatGoods, 1);
        }

        /// <summary>
        /// Saves every flagged row of both grids into tblpurunregister. Nothing is written when
        /// Program.CheckLock returns false. A row is written only if it has a commodity, a rate and
        /// a purchase amount and its EditId is "1"; rows missing any of these stay flagged and
        /// unsaved.
        /// </summary>
        private void CmdSave_Click(object sender, System.EventArgs e)
        {
            if (!Program.CheckLock()) return;
            DbConnection Dbc = new DbConnection();
            double nID = 0;
            int nRow = 0;
            for (nRow = 0; nRow < GrdPurRegVatGoods.Rows.Count; nRow++)
            {
                if (Convert.ToString(GrdPurRegVatGoods[4, nRow].Value) != "" && Convert.ToString(GrdPurRegVatGoods[5, nRow].Value) != "" && Convert.ToString(GrdPurRegVatGoods[10, nRow].Value) != ""
                    && Convert.ToString(GrdPurRegVatGoods.Rows[nRow].Cells[17].Value) == "1")
                {
                    // A row without a record id gets max(nRecID)+1 over the whole table. Each
                    // insert lands before the next lookup, so new rows take consecutive ids, e.g.
                    // with max 40 the first two new rows become 41 and 42.
                    if (Convert.ToString(GrdPurRegVatGoods[0, nRow].Value) == "")
                        nID = Convert.ToInt32(Dbc.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                    else
                        nID = Convert.ToInt32(GrdPurRegVatGoods[0, nRow].Value);
                    // Deleting the row's id within this dealer, year, period, return, office and
                    // table id before inserting makes the pair act as an insert-or-replace.
                    Dbc.ExecuteResult("Delete From  tblpurunregister Where nCodeNo =" + Program.nCodeNo + "  and nRecID=" + nID + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and cTableID ='PURREGVATGOODS' and nOfficeID = " + Program.nOfficeID + "");
                    // Stores type (col 2), used-as (3), commodity id (4), quantity (7), gross (8),
                    // return (9), amount (10), tax included as 1/0 (11) and tax paid (15). nRate
                    // and nTax are written as 0; the load query recomputes tax from the commodity
                    // rates, so the tax cells themselves are never persisted.
                    Dbc.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nRate,cUsed,nCommID,nQty,nAmt,nWTIncluded,nTax,nGPurchase,nRPurchase,nTaxPaid,cType) " +
                    "values ( '" + nID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURREGVATGOODS','0','" + GrdPurRegVatGoods[3, nRow].Value + "','" + ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[4, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[7, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[10, nRow].Value)) + "'," + ((Convert.ToString(GrdPurRegVatGoods[11, nRow].Value) == "YES" ? 1 : 0)) + ",'0','" + ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[8, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[9, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[15, nRow].Value)) + "','" + ClsCommon.Txt(Convert.ToString(GrdPurRegVatGoods[2, nRow].Value)) + "')");
                    // Clearing the flag stops an unchanged row being rewritten on the next save.
                    // Storing the id makes the next save replace this record instead of creating
                    // another.
                    GrdPurRegVatGoods.Rows[nRow].Cells[17].Value = "";
                    GrdPurRegVatGoods.Rows[nRow].Cells[0].Value = nID;
                }
            }
            nID = 0;
            nRow = 0;

            for (nRow = 0; nRow < GrdPurRegNVatGoods.Rows.Count; nRow++)
            {
                // Non-VAT save: the same rule with commodity 3, rate 4, amount 9 and flag 16. The
                // insert has no cType column because this grid has no type-of-goods choice.
                if (Convert.ToString(GrdPurRegNVatGoods[3, nRow].Value) != "" && Convert.ToString(GrdPurRegNVatGoods[4, nRow].Value) != "" && Convert.ToString(GrdPurRegNVatGoods[9, nRow].Value) != ""
                    && Convert.ToString(GrdPurRegNVatGoods.Rows[nRow].Cells[16].Value) == "1")
                {
                    if (Convert.ToString(GrdPurRegNVatGoods[0, nRow].Value) == "")
                        nID = Convert.ToInt32(Dbc.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                    else
                        nID = Convert.ToInt32(GrdPurRegNVatGoods[0, nRow].Value);
                    Dbc.ExecuteResult("Delete From  tblpurunregister Where nCodeNo =" + Program.nCodeNo + "  and nRecID=" + nID + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and cTableID ='PURREGNVATGOODS' and nOfficeID = " + Program.nOfficeID + " ");
                    Dbc.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nRate,cUsed,nCommID,nQty,nAmt,nWTIncluded,nTax,nGPurchase,nRPurchase,nTaxPaid) " +
                    "values ( '" + nID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURREGNVATGOODS','0','" + GrdPurRegNVatGoods[2, nRow].Value + "','" + ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[3, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[6, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[9, nRow].Value)) + "'," + ((Convert.ToString(GrdPurRegNVatGoods[10, nRow].Value) == "YES" ? 1 : 0)) + ",'0','" + ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[7, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[8, nRow].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[14, nRow].Value)) + "')");
                    GrdPurRegNVatGoods.Rows[nRow].Cells[16].Value = "";
                    GrdPurRegNVatGoods.Rows[nRow].Cells[0].Value = nID;
                }
            }
        }

        /// <summary>
        /// The editing TextBox can be reused between cells, so the handler is removed first and
        /// then re-added only for quantity, gross, return, amount and tax paid. This keeps it from
        /// piling up or lingering on text columns. The type check matches the grid's text editing
        /// control, whose base class is TextBox.
        /// </summary>
        private void GrdPurRegVatGoods_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txtEdit = e.Control as TextBox;
                txtEdit.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);

                if (GrdPurRegVatGoods.CurrentCell.ColumnIndex == 7 || GrdPurRegVatGoods.CurrentCell.ColumnIndex == 8 || GrdPurRegVatGoods.CurrentCell.ColumnIndex == 9 || GrdPurRegVatGoods.CurrentCell.ColumnIndex == 10 || GrdPurRegVatGoods.CurrentCell.ColumnIndex == 15)
                {
                    txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

        /// <summary>
        /// Same filter for the non-VAT grid, over its columns 6, 7, 8, 9 and 14.
        /// </summary>
        private void GrdPurRegNVatGoods_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txtEdit = e.Control as TextBox;
                txtEdit.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);

                if (GrdPurRegNVatGoods.CurrentCell.ColumnIndex == 6 || GrdPurRegNVatGoods.CurrentCell.ColumnIndex == 7 || GrdPurRegNVatGoods.CurrentCell.ColumnIndex == 8 || GrdPurRegNVatGoods.CurrentCell.ColumnIndex == 9 || GrdPurRegNVatGoods.CurrentCell.ColumnIndex == 14)
                {
                    txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }
        /// <summary>
        /// Replaces the VAT grid's rows with the saved PURREGVATGOODS records for the current
        /// return and office, ordered by record id. Tax and additional tax come from the query, not
        /// from stored values; Total Tax Due is added up here.
        /// </summary>
        private void FillRegEVATGoodsDetail()
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbData = new DataTable();

            // Resets the MySQL user variable @a, which the next query increments to number the
            // rows in its Sr column.
            Dbc.Execute("select @a :=0");
            GrdPurRegVatGoods.Rows.Clear();

            // The left join to tblcommoditydetails supplies both rates. Tax included: amount ×
            // rate / (100 + rate + additional), e.g. 1130 × 12.5 / 113 = 125. Otherwise amount ×
            // rate / 100, e.g. 1000 × 12.5 / 100 = 125. The added 0.000001 tips a value sitting
            // just under a half-cent boundary up before the two-place rounding.
            DtbData = Dbc.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,cUsed,a.cType as `vType`, b.nRecId as `CommId` ,b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nQty as `nQty`,a.nAmt  as `PurAmt`,a.nWTIncluded  as `nWTI`,a.nTax as `nTax`,round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100),2) 'Tax',round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100),2) 'AddTax',nGPurchase as `nGPurchase`,nRPurchase as `nRPurchase` ,nTaxPaid as `nTaxPaid` from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='PURREGVATGOODS' and a.nOfficeID=" + Program.nOfficeID + " order By a.nRecid ", "DATA");
            if (DtbData.Rows.Count > 0)
            {
                for (int nCnt = 0; nCnt < DtbData.Rows.Count; nCnt++)
                {
                    // The grid was cleared above, so the row just added sits at index nCnt and the
                    // cell writes below hit it.
                    GrdPurRegVatGoods.Rows.Add(1);
                    GrdPurRegVatGoods[0, nCnt].Value = DtbData.Rows[nCnt]["nrID"];
                    GrdPurRegVatGoods[1, nCnt].Value = DtbData.Rows[nCnt]["Sr"];
                    GrdPurRegVatGoods[2, nCnt].Value = DtbData.Rows[nCnt]["vType"].ToString();
                    GrdPurRegVatGoods[3, nCnt].Value = DtbData.Rows[nCnt]["cUsed"].ToString();
                    GrdPurRegVatGoods[4, nCnt].Value = DtbData.Rows[nCnt]["CommID"];
                    GrdPurRegVatGoods[5, nCnt].Value = DtbData.Rows[nCnt]["nRate"];
                    GrdPurRegVatGoods[6, nCnt].Value = DtbData.Rows[nCnt]["AddRate"];
                    GrdPurRegVatGoods[7, nCnt].Value = DtbData.Rows[nCnt]["nQty"];
                    GrdPurRegVatGoods[8, nCnt].Value = DtbData.Rows[nCnt]["nGPurchase"];
                    GrdPurRegVatGoods[9, nCnt].Value = DtbData.Rows[nCnt]["nRPurchase"];
                    GrdPurRegVatGoods[10, nCnt].Value = DtbData.Rows[nCnt]["PurAmt"];
                    // Maps the stored 1/0 back to the combo's "YES"/"NO" strings, which
                    // CellEndEdit compares against.
                    GrdPurRegVatGoods[11, nCnt].Value = (DtbData.Rows[nCnt]["nWTI"].ToString() == "1" ? "YES" : "NO");
                    GrdPurRegVatGoods[12, nCnt].Value = DtbData.Rows[nCnt]["Tax"];
                    GrdPurRegVatGoods[13, nCnt].Value = DtbData.Rows[nCnt]["AddTax"];
                    GrdPurRegVatGoods[14, nCnt].Value = (ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[13, nCnt].Value)) + ClsCommon.val(Convert.ToString(GrdPurRegVatGoods[12, nCnt].Value)));
                    GrdPurRegVatGoods[15, nCnt].Value = DtbData.Rows[nCnt]["nTaxPaid"];
                }
            }
            // Passes column 1 to SetReIndex once more after the bulk load.
            ClsCommon.SetReIndex(GrdPurRegVatGoods, 1);
        }

        /// <summary>
        /// Non-VAT counterpart of FillRegEVATGoodsDetail. It reads PURREGNVATGOODS records with the
        /// same tax formulas and skips the cType column.
        /// </summary>
        private void FillRegNonVATGoodsDetail()
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbData = new DataTable();

            Dbc.Execute("select @a :=0");
            GrdPurRegNVatGoods.Rows.Clear();

            DtbData = Dbc.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,cUsed,a.cType as `vType`,b.nRecId as `CommId` , b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nQty as `nQty`,a.nAmt  as `PurAmt`,a.nWTIncluded  as `nWTI`,a.nTax as `nTax`,round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100),2) 'Tax',round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100),2) 'AddTax',nGPurchase as `nGPurchase`,nRPurchase as `nRPurchase` ,nTaxPaid as `nTaxPaid` from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='PURREGNVATGOODS' and a.nOfficeID= " + Program.nOfficeID + " order By a.nRecid ", "DATA");
            if (DtbData.Rows.Count > 0)
            {
                for (int nCnt = 0; nCnt < DtbData.Rows.Count; nCnt++)
                {
                    GrdPurRegNVatGoods.Rows.Add(1);
                    GrdPurRegNVatGoods[0, nCnt].Value = DtbData.Rows[nCnt]["nrID"];
                    GrdPurRegNVatGoods[1, nCnt].Value = DtbData.Rows[nCnt]["Sr"];
                    GrdPurRegNVatGoods[2, nCnt].Value = DtbData.Rows[nCnt]["cUsed"].ToString();
                    GrdPurRegNVatGoods[3, nCnt].Value = DtbData.Rows[nCnt]["CommID"];
                    GrdPurRegNVatGoods[4, nCnt].Value = DtbData.Rows[nCnt]["nRate"];
                    GrdPurRegNVatGoods[5, nCnt].Value = DtbData.Rows[nCnt]["AddRate"];
                    GrdPurRegNVatGoods[6, nCnt].Value = DtbData.Rows[nCnt]["nQty"];
                    GrdPurRegNVatGoods[7, nCnt].Value = DtbData.Rows[nCnt]["nGPurchase"];
                    GrdPurRegNVatGoods[8, nCnt].Value = DtbData.Rows[nCnt]["nRPurchase"];
                    GrdPurRegNVatGoods[9, nCnt].Value = DtbData.Rows[nCnt]["PurAmt"];
                    GrdPurRegNVatGoods[10, nCnt].Value = (DtbData.Rows[nCnt]["nWTI"].ToString() == "1" ? "YES" : "NO");
                    GrdPurRegNVatGoods[11, nCnt].Value = DtbData.Rows[nCnt]["Tax"];
                    GrdPurRegNVatGoods[12, nCnt].Value = DtbData.Rows[nCnt]["AddTax"];
                    GrdPurRegNVatGoods[13, nCnt].Value = (ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[11, nCnt].Value)) + ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[12, nCnt].Value)));
                    GrdPurRegNVatGoods[14, nCnt].Value = DtbData.Rows[nCnt]["nTaxPaid"];

                }
            }
            ClsCommon.SetReIndex(GrdPurRegNVatGoods, 1);
        }

        /// <summary>
        /// Non-VAT counterpart of GrdPurRegVatGoods_CellEndEdit. Flag 16, commodity 3, rates 4 and
        /// 5, gross 7, return 8, amount 9, tax included 10, taxes 11 to 13, tax paid 14; the
        /// arithmetic and ordering are the same.
        /// </summary>
        private void GrdPurRegNVatGoods_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int nWTI = 0;
            DbConnection Dbc = new DbConnection();
            GrdPurRegNVatGoods[16, e.RowIndex].Value = "1";

            if (GrdPurRegNVatGoods.CurrentCell.ColumnIndex == 7 || GrdPurRegNVatGoods.CurrentCell.ColumnIndex == 8 || GrdPurRegNVatGoods.CurrentCell.ColumnIndex == 9 || GrdPurRegNVatGoods.CurrentCell.ColumnIndex == 14)
            {
                GrdPurRegNVatGoods[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[e.ColumnIndex, e.RowIndex].Value)), 2);
            }

            // nAutoCal 0 derives amount in column 9 as gross minus return; nAutoCal 1 derives
            // gross in column 7 as return plus amount.
            if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
            {
                GrdPurRegNVatGoods[9, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[7, e.RowIndex].Value)), 2) - Math.Round(ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[8, e.RowIndex].Value)), 2);
            }
            else if (Program.nAutoCal == 1)
            {
                GrdPurRegNVatGoods[7, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[8, e.RowIndex].Value)), 2) + Math.Round(ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[9, e.RowIndex].Value)), 2);
            }

            if (Convert.ToString(GrdPurRegNVatGoods[3, e.RowIndex].Value) != "")
            {
                GrdPurRegNVatGoods[4, e.RowIndex].Value = Dbc.ExecuteResult("Select cRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdPurRegNVatGoods[3, e.RowIndex].Value);
                GrdPurRegNVatGoods[5, e.RowIndex].Value = Dbc.ExecuteResult("Select cAddRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdPurRegNVatGoods[3, e.RowIndex].Value);
            }

            if (Convert.ToString(GrdPurRegNVatGoods[4, e.RowIndex].Value) != "" && Convert.ToString(GrdPurRegNVatGoods[9, e.RowIndex].Value) != "" && Convert.ToString(GrdPurRegNVatGoods[10, e.RowIndex].Value) != "")
            {
                nWTI = Convert.ToString(GrdPurRegNVatGoods[10, e.RowIndex].Value).ToString() == "YES" ? 1 : 0;
                GrdPurRegNVatGoods[11, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[4, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[9, e.RowIndex].Value)), nWTI, false); //tax
            }

            if (Convert.ToString(GrdPurRegNVatGoods[5, e.RowIndex].Value) != "" && Convert.ToString(GrdPurRegNVatGoods[9, e.RowIndex].Value) != "" && Convert.ToString(GrdPurRegNVatGoods[10, e.RowIndex].Value) != "")
            {
                nWTI = Convert.ToString(GrdPurRegNVatGoods[10, e.RowIndex].Value).ToString() == "YES" ? 1 : 0;
                GrdPurRegNVatGoods[12, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[4, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[9, e.RowIndex].Value)), nWTI, false);
            }

            GrdPurRegNVatGoods[13, e.RowIndex].Value = (ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[11, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[12, e.RowIndex].Value)));
            // As in the VAT grid, tax paid is reset to the total tax except on the edit made in
            // the tax paid column itself.
            if (e.ColumnIndex != 14)
            {
                GrdPurRegNVatGoods[14, e.RowIndex].Value = (ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[11, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdPurRegNVatGoods[12, e.RowIndex].Value)));
            }
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGTotal.Text = Convert.ToString(TaxTotal());
            ClsCommon.CheckFields("3", e.RowIndex, GrdPurRegNVatGoods);
        }
        /// <summary>
        /// Handles a click on the VAT grid's delete button (column 16). The trailing new-entry row
        /// is excluded, since AllowUserToAddRows keeps its default. After Program.CheckLock and a
        /// Yes answer, a saved row is deleted from tblpurunregister, then the grid row is removed,
        /// Sr.No renumbered and the totals refreshed.
        /// </summary>
        private void GrdPurRegVatGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbRes = new DataTable();
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 16 && GrdPurRegVatGoods.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    if (e.RowIndex >= 0)
                    {
                        if (!Program.CheckLock()) return;
                        if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            // A row never saved has no record id, so it is only dropped from the
                            // grid.
                            if (Convert.ToString(GrdPurRegVatGoods[0, e.RowIndex].Value) != "")
                            {
                                Dbc.Execute("Delete From tblpurunregister where nRecId =" + GrdPurRegVatGoods[0, e.RowIndex].Value + " and nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and  cTableid ='PURREGVATGOODS' and nOfficeID= " + Program.nOfficeID);

                            }
                            GrdPurRegVatGoods.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdPurRegVatGoods, 1);
                            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
                            TxtGTotal.Text = Convert.ToString(TaxTotal());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same delete flow for the non-VAT grid, whose delete button is column 15, removing
        /// PURREGNVATGOODS records.
        /// </summary>
        private void GrdPurRegNVatGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbRes = new DataTable();
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 15 && GrdPurRegNVatGoods.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    if (e.RowIndex >= 0)
                    {
                        if (!Program.CheckLock()) return;
                        if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            if (Convert.ToString(GrdPurRegNVatGoods[0, e.RowIndex].Value) != "")
                            {
                                Dbc.Execute("Delete From tblpurunregister where nRecId =" + GrdPurRegNVatGoods[0, e.RowIndex].Value + " and nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and  cTableid ='PURREGNVATGOODS' and nOfficeID= " + Program.nOfficeID);

                            }
                            GrdPurRegNVatGoods.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdPurRegNVatGoods, 1);
                            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
                            TxtGTotal.Text = Convert.ToString(TaxTotal());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Imports from the purchase register into both tables after Program.CheckLock and a Yes
        /// answer, then refreshes the totals. Each import method reloads its own grid.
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
        /// Merges the registered-dealer "Purchase Own A/C" purchases of VAT and capital goods from
        /// tblpurreg into PURREGVATGOODS. Per commodity, rates, goods type and tax-included group
        /// it inserts a new record or updates the existing one, then reloads the VAT grid. When the
        /// query returns no rows the grid and table are left as they are.
        /// </summary>
        public void ImportVATDetails()
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbData = new DataTable();

            double nRecID = 0;
            String cTyp = "";
            double nTaxPaid = 0;
            // Sums nTaxableAmt and nTaxPaid per group. A source nWTIncluded of '2' becomes 0 and
            // any other value becomes 1. The used-in-manufacture text is mapped to the grid's
            // "Manuf/Processing/Packing" item, anything else to "Same form".
            DtbData = Dbc.Execute("Select COM.cRate as `TaxRate`,COM.cAddRate as `AddRateTax`,PUR.cGoodsType,IF(PUR.cVGUsed='Used in Manufacture Process Packing','Manuf/Processing/Packing','Same form') as `cUsed` , nCommID, COM.cRate as `TaxRate`, COM.cAddRate as `AddRateTax`,nQty, IFNULL(Sum(nTaxableAmt),0) as `TaxableAmount`,IF(nWTIncluded = '2', '0','1') as `nWTIncluded` ,round(.000001+if(PUR.nWTIncluded=1,(IFNULL(Sum(nTaxableAmt),0)*COM.cRate/(100+COM.cAddRate+COM.cRate)),IFNULL(Sum(nTaxableAmt),0)*COM.cRate/100),2) as `TaxAmount`,round(.000001+if(PUR.nWTIncluded=1,(IFNULL(Sum(nTaxableAmt),0)*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),IFNULL(Sum(nTaxableAmt),0)*COM.cAddRate/100),2) as `AdditionalTaxAmount`, SUM(nTaxPaid) as `nTaxPaid` From tblpurreg as PUR left join tblcommoditydetails as `COM` ON PUR.nCommID=COM.nRecId  Where PUR.nCodeNo = " + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cDealerType ='Registered' and cSaleType = 'Purchase Own A/C' and cGoodsType In('VAT','Capital Goods') Group by nCommID,COM.cRate,COM.cAddRate,PUR.cGoodsType,PUR.nWTIncluded", "tblpurreg");
            if (DtbData.Rows.Count > 0)
            {

                // Clearing here discards unsaved grid edits; the refill at the end shows the table
                // state instead.
                GrdPurRegVatGoods.Rows.Clear();
                for (int nCount = 0; nCount < DtbData.Rows.Count; nCount++)
                {
                    // Goods type "VAT" maps to "Other Than Capital Goods"; the only other type the
                    // query selects is capital goods.
                    cTyp = Convert.ToString(DtbData.Rows[nCount]["cGoodsType"]) == "VAT" ? "Other Than Capital Goods" : "Capital Goods";
                    nTaxPaid = ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nTaxPaid"]));
                    // When the register carries no tax paid for the group, a value from
                    // Program.CalcTax over the rates and taxable amount is used, with its last
                    // argument true.
                    if (nTaxPaid == 0)
                    {
                        nTaxPaid = Program.CalcTax(ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxRate"])), ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["AddRateTax"])), ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])), (Convert.ToString(DtbData.Rows[nCount]["nTaxPaid"]) == "1" ? 1 : 0), true);
                    }
                    // A record counts as already imported when one exists for this return, office,
                    // commodity and goods type.
                    if (Convert.ToInt16(Dbc.ExecuteResult("select count(*) from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and cTableID = 'PURREGVATGOODS' and cType='" + cTyp + "'")) == 0)
                    {
                        nRecID = Convert.ToInt32(Dbc.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                        // New records get amount and gross both equal to the taxable amount, e.g.
                        // 5000 and 5000, with no purchase return.
                        Dbc.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nRate,cUsed,nCommID,nQty,nAmt,nWTIncluded,nTax,nGPurchase,cType,nTaxPaid) " +
                          "values ( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURREGVATGOODS','0','" + ClsCommon.Txt(DtbData.Rows[nCount]["cUsed"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["nCommID"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["nQty"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["TaxableAmount"].ToString()) + "'," + (ClsCommon.val(DtbData.Rows[nCount]["nWTIncluded"].ToString()) == 1 ? "1" : "0") + " ,'0','" + ClsCommon.val(DtbData.Rows[nCount]["TaxableAmount"].ToString()) + "','" + cTyp + "'," + nTaxPaid + ")");
                    }
                    else
                    {
                        nRecID = Convert.ToInt32(Dbc.ExecuteResult("select nRecID from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and cTableID = 'PURREGVATGOODS'  "));
                        string cTxt = "";
                        // For an existing record the stored return is kept. nAutoCal 0: amount =
                        // taxable and gross = return + taxable, e.g. taxable 5000 with return 300
                        // gives gross 5300. Otherwise gross = taxable and amount = taxable −
                        // return, e.g. amount 4700.
                        if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
                        {
                            cTxt = "nAmt =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + ", nGPurchase=nRPurchase+" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"]));
                        }
                        else
                        {
                            cTxt = "nGPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + ", nAmt=" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + "-nRPurchase";
                        }
                        Dbc.Execute("UPDATE tblpurunregister SET  cType='" + cTyp + "', nWTIncluded ='" + DtbData.Rows[nCount]["nWTIncluded"] + "',  nQty ='" + DtbData.Rows[nCount]["nQty"] + "', nTaxPaid =" + nTaxPaid + " , " + cTxt + "" +
                        " where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'PURREGVATGOODS' ");
                    }
                }
                // Reloads from the table, so the grid shows each record's merged values with their
                // record ids.
                FillRegEVATGoodsDetail();
            }
        }

        /// <summary>
        /// Non-VAT counterpart of ImportVATDetails. It takes "Non VAT" goods, groups without goods
        /// type and matches existing PURREGNVATGOODS records on commodity alone.
        /// </summary>
        public void ImportNONVATDetails()
        {
            DbConnection Dbc = new DbConnection();
            DataTable DtbData = new DataTable();
            double nRecID = 0;
            double nTaxPaid = 0;
            // Resets @a for the Sr column of the next query.
            Dbc.Execute("select @a :=0");
            DtbData = Dbc.Execute("Select @a :=@a+1 as `Sr`,COM.cRate as `TaxRate`,COM.cAddRate as `AddRateTax`,IF(PUR.cVGUsed='Used in Manufacture Process Packing','Manuf/Processing/Packing','Same form') as `cUsed` , nCommID, COM.cRate as `TaxRate`, COM.cAddRate as `AddRateTax`,nQty, IFNULL(Sum(nTaxableAmt),0) as `TaxableAmount`,IF(nWTIncluded = '2', '0','1') as `nWTIncluded`,round(.000001+if(PUR.nWTIncluded=1,(IFNULL(Sum(nTaxableAmt),0)*COM.cRate/(100+COM.cAddRate+COM.cRate)),IFNULL(Sum(nTaxableAmt),0)*COM.cRate/100),2) as `TaxAmount`,round(.000001+if(PUR.nWTIncluded=1,(IFNULL(Sum(nTaxableAmt),0)*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),IFNULL(Sum(nTaxableAmt),0)*COM.cAddRate/100),2) as `AdditionalTaxAmount`,SUM(nTaxPaid) as `nTaxPaid` From tblpurreg as PUR left join tblcommoditydetails as `COM` ON PUR.nCommID=COM.nRecId  Where PUR.nCodeNo = " + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cDealerType ='Registered' and cSaleType = 'Purchase Own A/C' and cGoodsType ='Non VAT' Group by nCommID,COM.cRate,COM.cAddRate,PUR.nWTIncluded", "tblpurreg");
            if (DtbData.Rows.Count > 0)
            {
                GrdPurRegNVatGoods.Rows.Clear();
                for (int nCount = 0; nCount < DtbData.Rows.Count; nCount++)
                {
                    nTaxPaid = ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nTaxPaid"]));
                    if (nTaxPaid == 0)
                    {
                        nTaxPaid = Program.CalcTax(ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxRate"])), ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["AddRateTax"])), ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])), (Convert.ToString(DtbData.Rows[nCount]["nTaxPaid"]) == "1" ? 1 : 0), true);
                    }
                    if (Convert.ToInt16(Dbc.ExecuteResult("select count(*) from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and cTableID = 'PURREGNVATGOODS' ")) == 0)
                    {
                        nRecID = Convert.ToInt32(Dbc.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                        Dbc.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nRate,cUsed,nCommID,nQty,nAmt,nWTIncluded,nTax,nGPurchase,nTaxPaid) " +
                          "values ( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURREGNVATGOODS','0','" + ClsCommon.Txt(DtbData.Rows[nCount]["cUsed"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["nCommID"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["nQty"].ToString()) + "','" + ClsCommon.val(DtbData.Rows[nCount]["TaxableAmount"].ToString()) + "'," + (ClsCommon.val(DtbData.Rows[nCount]["nWTIncluded"].ToString()) == 1 ? "1" : "0") + " ,'0','" + ClsCommon.val(DtbData.Rows[nCount]["TaxableAmount"].ToString()) + "'," + nTaxPaid + ")");
                    }
                    else
                    {
                        nRecID = Convert.ToInt32(Dbc.ExecuteResult("select nRecID from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and cTableID = 'PURREGNVATGOODS'  "));
                        string cTxt = "";
                        if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
                        {
                            cTxt = "nAmt =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + ", nGPurchase=nRPurchase+" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"]));
                        }
                        else
                        {
                            cTxt = "nGPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + ", nAmt=" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["TaxableAmount"])) + "-nRPurchase";
                        }

                        Dbc.Execute("UPDATE tblpurunregister SET  nWTIncluded ='" + DtbData.Rows[nCount]["nWTIncluded"] + "',  nQty ='" + DtbData.Rows[nCount]["nQty"] + "',nTaxPaid =" + nTaxPaid + " , " + cTxt + "" +
                        " where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'PURREGNVATGOODS' ");
                    }
                }
                FillRegNonVATGoodsDetail();
            }
        }

        /// <summary>
        /// Imports from the purchase return register into both tables and refreshes the totals.
        /// Unlike CmdImport_Click there is no Program.CheckLock call here; the button is disabled
        /// at load when CheckLockPeriod returns false.
        /// </summary>
        private void CmdImportRR_Click(object sender, EventArgs e)
        {
            // Only a "No" answer stops the import; the dialog offers just Yes and No.
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")
            {
                return;
            }
            VATReturnRegisterVAT();
            VATReturnRegisterNONVAT();
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGTotal.Text = Convert.ToString(TaxTotal());
        }

        /// <summary>
        /// Merges purchase returns from tblpurretdet into PURREGVATGOODS. It takes "Purchase in Own
        /// A/c" returns of VAT or capital goods from dealers with a non-empty cTIN, grouped by
        /// commodity, and maps goods type and usage to the grid's combo texts. A record matching
        /// commodity, type and usage is updated; otherwise one is inserted. The VAT grid is
        /// reloaded afterwards.
        /// </summary>
        private void VATReturnRegisterVAT()
        {
            DataTable DtbData = new DataTable();
            double nRecID = 0;
            // Uses the form-level Con connection. The nRTaxVal column of each group is the return
            // value written below.
            DtbData = Con.Execute("select *,IF(cGoodsType='VAT','Other Than Capital Goods',IF(cGoodsType='Capital','Capital Goods','')) as `tType`, IF(cUsed = 'Manufacturing/Processing','Manuf/Processing/Packing','Same form') as `tUsed` from tblpurretdet PRD left join tblcustomer as Cust ON PRD.nDealerID=Cust.nRecID Where Cust.cTIN<>'' and PRD.nCodeNo = " + Program.nCodeNo + " and PRD.nFinYear=" + Program.cFinYear + " and PRD.nPeriod =" + Program.nPeriod + "  and nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cPurDes='Purchase in Own A/c' and (cGoodsType = 'Vat' or cGoodsType = 'Capital') Group By nCommID ", "tblpurretdet");
            for (int nCount = 0; nCount < DtbData.Rows.Count; nCount++)
            {
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount][10].ToString() + "' and  cType='" + DtbData.Rows[nCount]["tType"] + "' and cUsed='" + DtbData.Rows[nCount]["tUsed"] + "' and cTableID = 'PURREGVATGOODS' ")) == 0)
                {
                    nRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                    // A new record gets both return and gross set to nRTaxVal, with no purchase
                    // amount.
                    Con.Execute("insert into  tblpurunregister  (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nRPurchase,nGPurchase,cType,cUsed) values ( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURREGVATGOODS','" + DtbData.Rows[nCount]["nCommID"] + "','" + DtbData.Rows[nCount]["nRTaxVal"] + "','" + DtbData.Rows[nCount]["nRTaxVal"] + "','" + DtbData.Rows[nCount]["tType"] + "','" + DtbData.Rows[nCount]["tUsed"] + "')");
                }
                else
                {
                    nRecID = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and  cType='" + DtbData.Rows[nCount]["tType"] + "' and cUsed='" + DtbData.Rows[nCount]["tUsed"] + "' and cTableID = 'PURREGVATGOODS' "));

                    string cTxt = "";
                    // nAutoCal 0 sets return = nRTaxVal and gross = stored amount + nRTaxVal, e.g.
                    // amount 4700 with return 300 gives gross 5000. Otherwise gross = nRTaxVal and
                    // amount = nRTaxVal minus the stored return, since this branch leaves
                    // nRPurchase unchanged.
                    if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
                    {
                        cTxt = "nRPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + ", nGPurchase=nAmt+" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"]));
                    }
                    else
                    {
                        cTxt = "nGPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + ", nAmt=" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + "-nRPurchase";
                    }
                    Con.Execute("UPDATE tblpurunregister SET  " + cTxt + ", cType='" + DtbData.Rows[nCount]["tType"] + "',cUsed='" + DtbData.Rows[nCount]["tUsed"] + "' where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'PURREGVATGOODS'  ");
                }
            }
            // Reloads the VAT grid even when no rows were imported.
            FillRegEVATGoodsDetail();
        }

        /// <summary>
        /// Non-VAT counterpart of VATReturnRegisterVAT. It takes "Non Vat" goods, has no type
        /// mapping and matches existing PURREGNVATGOODS records on commodity and usage; it does not
        /// filter on the purchase description.
        /// </summary>
        private void VATReturnRegisterNONVAT()
        {
            DataTable DtbData = new DataTable();
            double nRecID = 0;
            DtbData = Con.Execute("select *, IF(cUsed = 'Manufacturing/Processing','Manuf/Processing/Packing','Same form') as `tUsed` from tblpurretdet PRD left join tblcustomer as Cust ON PRD.nDealerID=Cust.nRecID Where Cust.cTIN<>'' and PRD.nCodeNo = " + Program.nCodeNo + " and PRD.nFinYear=" + Program.cFinYear + " and PRD.nPeriod =" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cGoodsType = 'Non Vat' Group By nCommID ", "tblpurretdet");
            for (int nCount = 0; nCount < DtbData.Rows.Count; nCount++)
            {
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount][10].ToString() + "' and cUsed='" + DtbData.Rows[nCount]["tUsed"] + "' and cTableID = 'PURREGNVATGOODS' ")) == 0)
                {
                    nRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                    Con.Execute("insert into  tblpurunregister  (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nRPurchase,nGPurchase,cUsed) values ( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'PURREGNVATGOODS','" + DtbData.Rows[nCount]["nCommID"] + "','" + DtbData.Rows[nCount]["nRTaxVal"] + "','" + DtbData.Rows[nCount]["nRTaxVal"] + "','" + DtbData.Rows[nCount]["tUsed"] + "')");
                }
                else
                {

                    nRecID = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblpurunregister where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtbData.Rows[nCount]["nCommID"].ToString() + "' and cUsed='" + DtbData.Rows[nCount]["tUsed"] + "' and cTableID = 'PURREGNVATGOODS' "));
                    string cTxt = "";
                    if (Program.nAutoCal == 0) //Purchase Amt. Auto Calculate
                    {
                        cTxt = "nRPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + ", nGPurchase=nAmt+" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"]));
                    }
                    else
                    {
                        cTxt = "nGPurchase =" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + ", nAmt=" + ClsCommon.val(Convert.ToString(DtbData.Rows[nCount]["nRTaxVal"])) + "-nRPurchase";
                    }
                    Con.Execute("UPDATE tblpurunregister SET cUsed='" + DtbData.Rows[nCount]["tUsed"] + "'," + cTxt + " where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'PURREGNVATGOODS'  ");
                }
            }
            // Reloads the non-VAT grid from the table.
            FillRegNonVATGoodsDetail();
        }
        /// <summary>
        /// Disposes the designer container when disposing is true, then defers to the base form.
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
        /// Creates and lays out the controls and attaches the grid, button and Load handlers. The
        /// grids receive no columns here; FrmPurchaseFromRegistered_Load builds them.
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
            GrdPurRegVatGoods = new System.Windows.Forms.DataGridView();
            label3 = new System.Windows.Forms.Label();
            GrdPurRegNVatGoods = new System.Windows.Forms.DataGridView();
            CmdExit = new System.Windows.Forms.Button();
            CmdSave = new System.Windows.Forms.Button();
            TxtGTotal = new KDKText();
            TxtGrandTotal = new KDKText();
            label4 = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GrdPurRegVatGoods).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GrdPurRegNVatGoods).BeginInit();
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
            groupBox1.Text = "Purchase from Registered";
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
            tableLayoutPanel1.Controls.Add(GrdPurRegVatGoods, 0, 1);
            tableLayoutPanel1.Controls.Add(label3, 0, 2);
            tableLayoutPanel1.Controls.Add(GrdPurRegNVatGoods, 0, 3);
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
            GrdPurRegVatGoods.AllowUserToResizeRows = false;
            GrdPurRegVatGoods.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GrdPurRegVatGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GrdPurRegVatGoods.Location = new System.Drawing.Point(3, 31);
            GrdPurRegVatGoods.Name = "GrdPurRegVatGoods";
            GrdPurRegVatGoods.Size = new System.Drawing.Size(727, 172);
            GrdPurRegVatGoods.TabIndex = 1;
            GrdPurRegVatGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(GrdPurRegVatGoods_CellClick);
            GrdPurRegVatGoods.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(GrdPurRegVatGoods_CellEndEdit);
            GrdPurRegVatGoods.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(GrdPurRegVatGoods_EditingControlShowing);
            GrdPurRegVatGoods.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(GrdPurRegVatGoods_RowsAdded);
            label3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(3, 211);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(727, 13);
            label3.TabIndex = 0;
            label3.Text = "2. Non Vat Goods";
            GrdPurRegNVatGoods.AllowUserToResizeRows = false;
            GrdPurRegNVatGoods.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GrdPurRegNVatGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GrdPurRegNVatGoods.Location = new System.Drawing.Point(3, 233);
            GrdPurRegNVatGoods.Name = "GrdPurRegNVatGoods";
            GrdPurRegNVatGoods.Size = new System.Drawing.Size(727, 142);
            GrdPurRegNVatGoods.TabIndex = 1;
            GrdPurRegNVatGoods.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(GrdPurRegNVatGoods_CellClick);
            GrdPurRegNVatGoods.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(GrdPurRegNVatGoods_CellEndEdit);
            GrdPurRegNVatGoods.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(GrdPurRegNVatGoods_EditingControlShowing);
            GrdPurRegNVatGoods.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(GrdPurRegNVatGoods_RowsAdded);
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
            Name = "FrmPurchaseFromRegistered";
            Text = "Purchase from Registered";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            Load += new System.EventHandler(FrmPurchaseFromRegistered_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)GrdPurRegVatGoods).EndInit();
            ((System.ComponentModel.ISupportInitialize)GrdPurRegNVatGoods).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}
