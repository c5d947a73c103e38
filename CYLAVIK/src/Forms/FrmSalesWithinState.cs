/*
 * Shows a return's sales within the state in two grids, VAT goods and non-VAT goods, both stored
 * in tbltaxinterstatesales and told apart by cTableID values 'SaleVatGoods' and 'SaleNonVatGoods'.
 * On load the column layouts are built first, then GetData and GetData1 fill the grids, then
 * NetTotal fills the summary boxes from grid contents plus one database query. Editing a cell
 * recomputes that row's amounts, rates and taxes, marks the row in hidden column 15 and refreshes
 * the totals. Save writes marked rows, delete buttons remove rows, and the two import buttons
 * merge sales-register and sales-return totals into the table before reloading. Every query is
 * scoped by Program.nCodeNo, cFinYear, nPeriod and nReturnID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace CYLAVIK.Forms
{
    public partial class FrmSalesWithinState : Form
    {
        /// <summary>
        /// Only builds the designer controls; grid columns and data are set up later by the Load
        /// handler, which must run before any grid handler touches column indexes.
        /// </summary>
        public FrmSalesWithinState()
        {
            InitializeComponent();
        }

        #region GridDeclare
        /// <summary>
        /// Shared connection used only by the two sales-return import methods; every other method
        /// opens its own DbConnection for its queries.
        /// </summary>
        DbConnection Con = new DbConnection();
        /// <summary>
        /// Tested by txtEdit_KeyPress against a list of grid names. This initial value is not in
        /// that list, but both branches there apply the same digit check, so keystroke filtering is
        /// the same either way.
        /// </summary>
        public String GrdType = "GrdTaxOnSalePurVatGoods";
        #endregion

        #region Grid Functions

        /// <summary>
        /// Rebuilds the VAT grid's 16 columns in a fixed order that every other method addresses by
        /// index: 0 hidden record ID, 1 serial, 2 dealer type, 3 commodity, 4 tax rate, 5
        /// additional rate, 6 gross sales, 7 sales return, 8 net sales, 9 tax-included YES/NO, 10
        /// tax, 11 additional tax, 12 total, 13 tax collected, 14 delete button, 15 hidden edit
        /// flag. Reordering these calls would break saving, loading and totals.
        /// </summary>
        public void FnSaleWithinStateVatGoods(DataGridView GrdTaxOnSalePurVatGoods)
        {
            DbConnection Gcon = new DbConnection();
            DataTable Dt_Data = new DataTable();

            // Rows are cleared before columns, and columns are cleared before being added again,
            // so a repeated call does not stack duplicate columns.
            GrdTaxOnSalePurVatGoods.RowHeadersVisible = false;
            GrdTaxOnSalePurVatGoods.ColumnHeadersVisible = true;
            GrdTaxOnSalePurVatGoods.Rows.Clear();
            GrdTaxOnSalePurVatGoods.Columns.Clear();
            // AddColumnText, AddColumnCombo and AddColumnDelBtn append in call order, which is
            // what fixes the column indexes listed above.
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "ID");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Sr.No");
            ClsCommon.AddColumnCombo(GrdTaxOnSalePurVatGoods, "Type Of Dealer", "Registered|UnRegistered");
            // Builds the commodity list for this return only. Each entry's label joins the two
            // rates and the name, so a commodity with rate 5 and additional rate 1 shows as "( 5+1
            // )" followed by its name; the value kept in the cell is the tblcommoditydetails
            // nRecId.
            Dt_Data = Gcon.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecId as `nRecId` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            // Because the combo's value member is nRecId, column 3 holds a tblcommoditydetails
            // record ID, which CellEndEdit uses to look up rates and Save writes to nCommID.
            ClsCommon.AddColumnCombo(GrdTaxOnSalePurVatGoods, "Commodity", Dt_Data, "CNAME", "nRecId");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Tax Rate");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Additional Rate");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Gross Sales");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Sales Return/ Credit ");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Net Sales");
            ClsCommon.AddColumnCombo(GrdTaxOnSalePurVatGoods, "Whether Tax Included ?", "YES|NO");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Tax");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Additional Tax");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Total");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Tax Collected");
            ClsCommon.AddColumnDelBtn(GrdTaxOnSalePurVatGoods, "Delete");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "EDIT");

            // Widths are fractions of the grid's current width; for the designer width of 752
            // pixels, 0.06 gives 45.12 and Convert.ToInt16 rounds to 45, 0.10 gives 75, and 0.30
            // gives 225.6, rounded to 226.
            GrdTaxOnSalePurVatGoods.Columns[1].Width = (Int16) Convert.ToInt16((0.06) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[2].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[3].Width = (Int16) Convert.ToInt16((0.30) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[4].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[5].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[6].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[7].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[8].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[9].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[10].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[11].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[12].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[13].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurVatGoods.Width);
            // The delete-button column gets a slightly narrower share; columns 0 and 15 get no
            // width because they are hidden next.
            GrdTaxOnSalePurVatGoods.Columns[14].Width = (Int16) Convert.ToInt16((0.08) * GrdTaxOnSalePurVatGoods.Width);

            // Column 0 carries the database nRecID and column 15 the "1"/"0" edited flag; both
            // must stay in the grid for Save to work, only hidden.
            GrdTaxOnSalePurVatGoods.Columns[0].Visible = false;
            GrdTaxOnSalePurVatGoods.Columns[15].Visible = false;
            // Serial numbers are assigned by SetReIndex and rates come from the commodity lookup,
            // so neither is typed by the user.
            GrdTaxOnSalePurVatGoods.Columns[1].ReadOnly = true;
            GrdTaxOnSalePurVatGoods.Columns[4].ReadOnly = true;

            //Lock Condition...
            if (!Program.CheckLockPeriod())
            {
                // When CheckLockPeriod returns false, gross sales and sales return are locked in
                // every row; net sales is left open.
                ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 6, true);
                ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 7, true);
            }
            else
            {
                // With nAutoCal 1, CellEndEdit computes gross as return plus net, so gross is
                // locked; with nAutoCal 0 it computes net as gross minus return, so net is locked.
                // Other nAutoCal values lock neither.
                if (Program.nAutoCal == 1)
                {
                    ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 6, true);
                }
                else if (Program.nAutoCal == 0)
                {
                    ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 8, true);
                }
            }

            // Tax, additional tax and total are always derived from rates and net sales, so they
            // are read-only regardless of lock state; column 13, tax collected, stays editable.
            GrdTaxOnSalePurVatGoods.Columns[10].ReadOnly = true;
            GrdTaxOnSalePurVatGoods.Columns[11].ReadOnly = true;
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 4, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 10, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 11, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 12, true);

            // Dealer type fills any leftover width but never shrinks below 100 pixels, keeping its
            // combo text readable.
            GrdTaxOnSalePurVatGoods.Columns[2].MinimumWidth = 100;
            GrdTaxOnSalePurVatGoods.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Adds one blank row for data entry; GetData clears rows again afterwards, so this
            // matters only until data is loaded.
            GrdTaxOnSalePurVatGoods.Rows.Add(1);

           
        }


        /// <summary>
        /// Builds the non-VAT grid with exactly the same 16-column layout, the same read-only rules
        /// and the same lock handling as the VAT grid, so the shared totals, save loop and key
        /// handler can use identical indexes for both grids.
        /// </summary>
        public void FnSaleWithinStateNonVatGoods(DataGridView GrdTaxOnSalePurNonVatGoods)
        {

            DataTable Dt_Data = new DataTable();
            DbConnection Gcon = new DbConnection();

            GrdTaxOnSalePurNonVatGoods.RowHeadersVisible = false;
            GrdTaxOnSalePurNonVatGoods.ColumnHeadersVisible = true;
            GrdTaxOnSalePurNonVatGoods.Rows.Clear();
            GrdTaxOnSalePurNonVatGoods.Columns.Clear();
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "ID");
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "Sr.No");
            ClsCommon.AddColumnCombo(GrdTaxOnSalePurNonVatGoods, "Type Of Dealer", "Registered|UnRegistered");
            // Same commodity list as the VAT grid: all commodities of this return are offered, not
            // only non-VAT ones.
            Dt_Data = Gcon.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecId as `nRecId` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(GrdTaxOnSalePurNonVatGoods, "Commodity", Dt_Data, "CNAME", "nRecId");
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "Tax Rate");
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "Additional Rate");
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "Gross Sales");
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "Sales Return/ Credit ");
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "Net Sales");
            ClsCommon.AddColumnCombo(GrdTaxOnSalePurNonVatGoods, "Whether Tax Included ?", "YES|NO");
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "Tax");
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "Additional Tax");
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "Total");
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "Tax Collected");
            ClsCommon.AddColumnDelBtn(GrdTaxOnSalePurNonVatGoods, "Delete");
            ClsCommon.AddColumnText(GrdTaxOnSalePurNonVatGoods, "EDIT");

            GrdTaxOnSalePurNonVatGoods.Columns[1].Width = (Int16) Convert.ToInt16((0.06) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[2].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[3].Width = (Int16) Convert.ToInt16((0.30) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[4].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[5].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[6].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[7].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[8].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[9].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[10].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[11].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[12].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[13].Width = (Int16) Convert.ToInt16((0.10) * GrdTaxOnSalePurNonVatGoods.Width);
            GrdTaxOnSalePurNonVatGoods.Columns[14].Width = (Int16) Convert.ToInt16((0.08) * GrdTaxOnSalePurNonVatGoods.Width);

            GrdTaxOnSalePurNonVatGoods.Columns[0].Visible = false;
            GrdTaxOnSalePurNonVatGoods.Columns[15].Visible = false;
            GrdTaxOnSalePurNonVatGoods.Columns[1].ReadOnly = true;
            GrdTaxOnSalePurNonVatGoods.Columns[4].ReadOnly = true;

            //Lock Condition...
            if (!Program.CheckLockPeriod())
            {
                ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurNonVatGoods, 6, true);
                ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurNonVatGoods, 7, true);
            }
            else
            {
                if (Program.nAutoCal == 1)
                {
                    ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurNonVatGoods, 6, true);
                }
                else if (Program.nAutoCal == 0)
                {
                    ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurNonVatGoods, 8, true);
                }
            }

            // Columns 10 and 11 are locked here only through GrdReadOnlyCol, without the direct
            // ReadOnly assignments made in the VAT version.
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurNonVatGoods, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurNonVatGoods, 4, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurNonVatGoods, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurNonVatGoods, 10, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurNonVatGoods, 11, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurNonVatGoods, 12, true);

            
            GrdTaxOnSalePurNonVatGoods.Columns[2].MinimumWidth = 100;
            GrdTaxOnSalePurNonVatGoods.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // One entry row is added; GetData1 clears and refills the grid during Load.
            GrdTaxOnSalePurNonVatGoods.Rows.Add(1);


        }
        #endregion

        /// <summary>
        /// Order matters: columns must exist before GetData and GetData1 write cells by index, and
        /// NetTotal reads the filled grids, so it runs last.
        /// </summary>
        private void FrmSalesWithinState_Load(object sender, EventArgs e)
        {
            BackColor = SystemColors.GradientInactiveCaption;
            // In a locked period the sales-return import and the commission-agent button are
            // disabled; the sale-register import stays enabled but is stopped by CheckLock inside
            // its handler if that check fails.
            if (!Program.CheckLockPeriod())
            {
                CmdImportSR.Enabled = false;
                btnNext.Enabled = false;
            }

            // Each call rebuilds columns and re-queries the commodity list, so it also resets any
            // column state left from earlier.
            FnSaleWithinStateVatGoods(this.GrdTaxOnSalePurVatGoods);
            FnSaleWithinStateNonVatGoods(this.GrdTaxOnSalePurNonVatGoods);
            // GetData fills the VAT grid and GetData1 the non-VAT grid from tbltaxinterstatesales.
            GetData();
            GetData1();
            // Summary boxes are derived values, so they are filled only after both grids are
            // loaded.
            NetTotal();
        }

        /// <summary>
        /// Recomputes every summary box from the current grid contents, apart from central sales,
        /// which comes from a database query. It is called after load, after each cell edit, after
        /// each row delete and after each import, so the boxes always reflect the grids rather than
        /// saved data.
        /// </summary>
        private void NetTotal()
        {
            
            // Grand total is the sum of net sales (column 8) over both grids; tax total is the sum
            // of column 12 over both grids.
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGTotal.Text = Convert.ToString(TaxTotal());
            // Registered and unregistered totals exclude the tax part of tax-included rows, as
            // worked in RegTotal.
            TxtSalesInStateReg.Text = Convert.ToString(RegTotal());
            TxtSalesStateInUReg.Text = Convert.ToString(UnRegTotal());
            // Central sales comes only from NetSales, which reads rows stored under other cTableID
            // tags rather than this form's grids.
            TxtCentralSales.Text = Convert.ToString(NetSales());
            // Net sales shown is the sum of the three boxes above; for example registered 1000,
            // unregistered 500 and central 200 give 1700. RegTotal, UnRegTotal and NetSales are
            // each evaluated a second time here, so NetSales runs its query twice per call.
            TxtGrossSales.Text = Convert.ToString(Convert.ToDouble(RegTotal())+Convert.ToDouble(UnRegTotal())+Convert.ToDouble(NetSales()));
        }
    

        #region Save



        /// <summary>
        /// Writes grid rows to tbltaxinterstatesales as delete-then-insert by nRecID, VAT grid
        /// first, then non-VAT grid. Only tax collected, dealer type, commodity, the three sale
        /// amounts and the tax-included flag are stored; nRate and nTax are written as 0 because
        /// loading recomputes rates and taxes from tblcommoditydetails.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            // If CheckLock returns false, nothing is written.
            if (!Program.CheckLock()) return;
            DbConnection CCon = new DbConnection();
            // Holds the record ID for the row being saved; each qualifying row sets it before use.
            String ID = "0";
            for (int i = 0; i < GrdTaxOnSalePurVatGoods.Rows.Count; i++)
            {
                // A row is saved only if dealer type, commodity and tax-included are all filled
                // and the row is either marked edited ("1" in column 15) or has any value in tax
                // collected. Rows loaded from the database have tax collected filled, so they are
                // rewritten on every save even when unchanged.
                if (string.Concat(GrdTaxOnSalePurVatGoods[2, i].Value) != "" && string.Concat(GrdTaxOnSalePurVatGoods[3, i].Value) != "" && string.Concat(GrdTaxOnSalePurVatGoods[9, i].Value) != "" && (string.Concat(GrdTaxOnSalePurVatGoods.Rows[i].Cells[15].Value) == "1" || string.Concat(GrdTaxOnSalePurVatGoods[13, i].Value) != ""))
                {
                    // An empty column 0 means the row has never been saved.
                    if (string.Concat(GrdTaxOnSalePurVatGoods[0, i].Value) == "")
                    {
                        // New IDs are one more than the highest nRecID in the whole table, across
                        // both cTableID values and all returns, so an empty table starts at 1.
                        ID = CCon.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales");
                    }
                    else
                    {
                        // Existing rows keep their ID so the delete below removes the previous
                        // copy of the same record.
                        ID = GrdTaxOnSalePurVatGoods[0, i].Value.ToString();
                    }

                    // Removes the old copy of this record, limited to this return, office and the
                    // 'SaleVatGoods' tag; for a new ID nothing matches and the insert simply adds
                    // the row.
                    CCon.Execute("Delete From tbltaxinterstatesales where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nRecID = " + ID + " and nOfficeID = " + Program.nOfficeID + " and cTableID='SaleVatGoods'");

                    // Column 2 and column 9 are read with Value.ToString(), which the row filter
                    // above guarantees are non-empty. Tax-included is stored as 1 for "YES" and 0
                    // for anything else.
                    CCon.Execute("insert into tbltaxinterstatesales (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cTraType,nCommID,nRate,nSaleAmt,nSaleReturn,nNetSale,nWTIncluded,nTax,nTaxCollected) values ( '" + ID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'SaleVatGoods','" + GrdTaxOnSalePurVatGoods.Rows[i].Cells[2].Value.ToString() + "','" + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods.Rows[i].Cells[3].Value).ToString()) + "','0','" + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods.Rows[i].Cells[6].Value).ToString()) + "','" + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods.Rows[i].Cells[7].Value).ToString()) + "','" + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods.Rows[i].Cells[8].Value).ToString()) + "','" + (GrdTaxOnSalePurVatGoods.Rows[i].Cells[9].Value.ToString() == "YES" ? "1" : "0") + "','0','" + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods.Rows[i].Cells[13].Value).ToString()) + "')");
                    // Clearing the edited flag and storing the ID makes the next save rewrite this
                    // same record instead of creating another.
                    GrdTaxOnSalePurVatGoods.Rows[i].Cells[15].Value = "0";
                    // The ID is written back to column 0 so later saves and the delete button find
                    // this record.
                    GrdTaxOnSalePurVatGoods.Rows[i].Cells[0].Value = (string)ID;
                }
                // Restores the exit caption that CellEndEdit changed to "Cancel"; it is reset once
                // per row, saved or not.
                CmdExit.Text = "E&xit";
            }


            // Resetting the ID has no effect on the loop below, since each saved row assigns it
            // first.
            ID= "0";
            for (int i = 0; i < GrdTaxOnSalePurNonVatGoods.Rows.Count; i++)
            {
                // Same save condition as the VAT grid, applied to the non-VAT grid.
                if (string.Concat(GrdTaxOnSalePurNonVatGoods[2, i].Value) != "" && string.Concat(GrdTaxOnSalePurNonVatGoods[3, i].Value) != "" && string.Concat(GrdTaxOnSalePurNonVatGoods[9, i].Value) != "" && (string.Concat(GrdTaxOnSalePurNonVatGoods.Rows[i].Cells[15].Value) == "1" || string.Concat(GrdTaxOnSalePurNonVatGoods[13, i].Value) != ""))
                {
                    if (string.Concat(GrdTaxOnSalePurNonVatGoods[0, i].Value) == "")
                    {
                        ID = CCon.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales");
                    }
                    else
                    {
                        ID = GrdTaxOnSalePurNonVatGoods[0, i].Value.ToString();
                    }

                    // The delete is scoped to 'SaleNonVatGoods', so a VAT row with the same nRecID
                    // is not touched.
                    CCon.Execute("Delete From tbltaxinterstatesales where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nRecID = " + ID + " and nOfficeID = " + Program.nOfficeID + " and cTableID='SaleNonVatGoods'");

                    // Same insert as for VAT rows, tagged 'SaleNonVatGoods'.
                    CCon.Execute("insert into tbltaxinterstatesales (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cTraType,nCommID,nRate,nSaleAmt,nSaleReturn,nNetSale,nWTIncluded,nTax,nTaxCollected) values ( '" + ID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'SaleNonVatGoods','" + GrdTaxOnSalePurNonVatGoods.Rows[i].Cells[2].Value.ToString() + "','" + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods.Rows[i].Cells[3].Value).ToString()) + "','0','" + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods.Rows[i].Cells[6].Value).ToString()) + "','" + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods.Rows[i].Cells[7].Value).ToString()) + "','" + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods.Rows[i].Cells[8].Value).ToString()) + "','" + (GrdTaxOnSalePurNonVatGoods.Rows[i].Cells[9].Value.ToString() == "YES" ? "1" : "0") + "','0','" + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods.Rows[i].Cells[13].Value).ToString()) + "')");
                    GrdTaxOnSalePurNonVatGoods.Rows[i].Cells[15].Value = "0";
                    GrdTaxOnSalePurNonVatGoods.Rows[i].Cells[0].Value = (string)ID;
                }
                CmdExit.Text = "E&xit";
            }
        }

        /// <summary>
        /// Closes the form without saving; edits not yet saved are lost.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region VatGoods

        /// <summary>
        /// Renumbers the serial column after every row addition, including each row added while
        /// loading.
        /// </summary>
        private void GrdTaxOnSalePurVatGoods_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
           ClsCommon.SetReIndex(GrdTaxOnSalePurVatGoods, 1);
        }

        /// <summary>
        /// Recomputes one VAT row after any cell edit. It marks the row edited, rounds typed
        /// amounts, fills whichever of gross or net is derived (per nAutoCal), refreshes rates from
        /// the chosen commodity, recomputes tax, additional tax and total, and then refreshes the
        /// summary boxes and runs CheckFields on columns 2, 3 and 9.
        /// </summary>
        private void GrdTaxOnSalePurVatGoods_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataTable Dt_Data = new DataTable();
            DbConnection Gcon = new DbConnection();

            // The exit caption becomes "Cancel" to show there are unsaved changes; Save switches
            // it back.
            CmdExit.Text = "&Cancel";
            // Marks the row for Save even if the value did not actually change.
            GrdTaxOnSalePurVatGoods.Rows[e.RowIndex].Cells[15].Value = "1";

            // Sale amounts and tax collected are rounded to two decimals; for example 1234.567
            // becomes 1234.57. The column test uses the current cell while the write uses the
            // edited cell from the event.
            if (GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 6 || GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 7 || GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 8 || GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 13)
            {
                GrdTaxOnSalePurVatGoods[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[e.ColumnIndex, e.RowIndex].Value)), 2);
            }
            // Mode 1 derives gross from return plus net; for example return 150 and net 850 give
            // gross 1000.
            if (Program.nAutoCal == 1)
            {
                if (string.Concat(GrdTaxOnSalePurVatGoods[7, e.RowIndex].Value) != "" || string.Concat(GrdTaxOnSalePurVatGoods[8, e.RowIndex].Value) != "")
                {
                    GrdTaxOnSalePurVatGoods[6, e.RowIndex].Value = ClsCommon.CheckNegative(Convert.ToDouble(GrdTaxOnSalePurVatGoods[7, e.RowIndex].Value) + Convert.ToDouble(GrdTaxOnSalePurVatGoods[8, e.RowIndex].Value));
                }
            }

            else if (Program.nAutoCal == 0)
            {
                // Mode 0 derives net from gross minus return; for example gross 1000 and return
                // 150 give net 850. The result passes through CheckNegative.
                if (string.Concat(GrdTaxOnSalePurVatGoods[6, e.RowIndex].Value) != "" || string.Concat(GrdTaxOnSalePurVatGoods[7, e.RowIndex].Value) != "")
                {
                    GrdTaxOnSalePurVatGoods[8, e.RowIndex].Value = ClsCommon.CheckNegative(Convert.ToDouble(GrdTaxOnSalePurVatGoods[6, e.RowIndex].Value) - Convert.ToDouble(GrdTaxOnSalePurVatGoods[7, e.RowIndex].Value));
                }
            }

            // When a commodity is chosen, both rates are reloaded from tblcommoditydetails for
            // this return, so typed rates are never kept.
            if (string.Concat(GrdTaxOnSalePurVatGoods[3, e.RowIndex].Value)!="")
            {
                this.GrdTaxOnSalePurVatGoods[4, e.RowIndex].Value =
                Gcon.ExecuteResult("Select cRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdTaxOnSalePurVatGoods[3, e.RowIndex].Value + "");
                this.GrdTaxOnSalePurVatGoods[5, e.RowIndex].Value =
                Gcon.ExecuteResult("Select cAddRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdTaxOnSalePurVatGoods[3, e.RowIndex].Value + "");


            }
            

            // The tax-included flag becomes 1 only for exactly "YES"; an empty combo counts as not
            // included.
            int VAT = string.Concat(GrdTaxOnSalePurVatGoods[9, e.RowIndex].Value) == "YES" ? 1 : 0;
            // Tax uses CalcTax with the tax rate first and the additional rate second on net
            // sales; the additional tax call below swaps the two rates so the same routine yields
            // the other share. Results are stored as strings.
            GrdTaxOnSalePurVatGoods[10, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[4, e.RowIndex].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[5, e.RowIndex].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[8, e.RowIndex].Value)), VAT, false).ToString();
            GrdTaxOnSalePurVatGoods[11, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[5, e.RowIndex].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[4, e.RowIndex].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[8, e.RowIndex].Value)), VAT, false).ToString();

            // Total is the sum of the two tax columns, passed through CheckNegative.
            GrdTaxOnSalePurVatGoods[12, e.RowIndex].Value = ClsCommon.CheckNegative(Convert.ToDouble(GrdTaxOnSalePurVatGoods[10, e.RowIndex].Value) + Convert.ToDouble(GrdTaxOnSalePurVatGoods[11, e.RowIndex].Value));
            // Tax collected is overwritten with the computed total only when the edited column is
            // the rate (4) or tax-included (9) column; edits to sale amounts leave any collected
            // figure as entered.
            if (e.ColumnIndex == 4 || e.ColumnIndex == 9)
            {
                if (!(e.ColumnIndex == 13))
                    GrdTaxOnSalePurVatGoods[13, e.RowIndex].Value = ClsCommon.CheckNegative(Convert.ToDouble(GrdTaxOnSalePurVatGoods[10, e.RowIndex].Value) + Convert.ToDouble(GrdTaxOnSalePurVatGoods[11, e.RowIndex].Value));
            }

            // Totals are refreshed on every edit, so the summary boxes always follow the grids,
            // saved or not.
            NetTotal();

            // Validates dealer type, commodity and tax-included for this row; those are the same
            // three columns Save requires.
            ClsCommon.CheckFields("2,3,9", e.RowIndex, GrdTaxOnSalePurVatGoods);
        }

        /// <summary>
        /// Handles the delete-button column of the VAT grid. The record is removed from the
        /// database immediately, not at the next save.
        /// </summary>
        private void GrdTaxOnSalePurVatGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection CCon = new DbConnection();
            // Clicks on the header (-1) and on the last row, the grid's entry row, are ignored.
            if (e.ColumnIndex == 14 && GrdTaxOnSalePurVatGoods.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
            {
                // A failed CheckLock stops the delete before the confirmation is shown.
                if (!Program.CheckLock()) return;
                if ((MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)).ToString() == "Yes")
                {
                    // Deletes by nRecID without a cTableID filter; IDs come from the maximum over
                    // the whole table, so the ID alone picks the record. A never-saved row has an
                    // empty column 0, which is passed through ClsCommon.val.
                    CCon.Execute("Delete From tbltaxinterstatesales where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nrecId = " + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods.Rows[e.RowIndex].Cells[0].Value).ToString()) + " and nOfficeID = " + Program.nOfficeID + " ");
                    // The row is removed from the grid after the database delete, then serials and
                    // totals are refreshed.
                    GrdTaxOnSalePurVatGoods.Rows.RemoveAt(e.RowIndex);
                    ClsCommon.SetReIndex(GrdTaxOnSalePurVatGoods, 1);
                    NetTotal();
                }
            }
        }
        /// <summary>
        /// Restricts typing in the gross, return and net columns of the VAT grid. The text editing
        /// control is reused between cells, so the key handler is always removed first and added
        /// back only for columns 6–8, to avoid stacking handlers.
        /// </summary>
        private void GrdTaxOnSalePurVatGoods_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid's text editing control derives from TextBox, so its base type name
            // identifies text cells; combo cells fail this test and get no key filter.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox T = e.Control as TextBox;
                // Removing before adding keeps at most one copy of the handler on the reused
                // control.
                T.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                // Tax collected (column 13) is not filtered here, although CellEndEdit still
                // rounds it through ClsCommon.val.
                if (GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 6 || GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 7 || GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 8)
                {
                    T.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }
        /// <summary>
        /// Key filter shared by both grids' text editors. It blocks input past 14 characters except
        /// backspace, and otherwise allows only digits, backspace and the period, showing a message
        /// for any other key. Both branches of the grid-name test apply the same rule.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {


            // EditedFormattedValue holds the text before this key is applied, so once 14
            // characters are present only backspace (8) gets through.
            if (GrdTaxOnSalePurVatGoods.Rows[GrdTaxOnSalePurVatGoods.CurrentCell.RowIndex].Cells[GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else
            {

                // The check only takes this branch for column 1 and a listed grid name; the else
                // branch below behaves identically.
                if ((GrdType == " " || GrdType == "SalesTaxable82" || GrdType == "TaxPayableSchedule1" || GrdType == "TaxPayableSchedule2" || GrdType == "TaxRatewiseBreakupSch2" || GrdType == "TaxPayableSchedule3" || GrdType == "TaxPayableOthers" || GrdType == "TaxPayableEligibleSale" || GrdType == "CQBa6" || GrdType == "CQBa7" || GrdType == "CQBa8" || GrdType == "CQBb6" || GrdType == "CQBb7" || GrdType == "CQBb8" || GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82" || GrdType == "Annex1Sch1" || GrdType == "Annex1Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex1Sch5" || GrdType == "Annex2Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex2Sch3" || GrdType == "Annex2Sch4" || GrdType == "Annex2Sch5" || GrdType == "Annex3Sch1" || GrdType == "Annex3Sch2" || GrdType == "Annex3Sch3" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch5" || GrdType == "Annex4Sch1" || GrdType == "Annex4Sch2" || GrdType == "Annex4Sch3" || GrdType == "Annex4Sch4" || GrdType == "Annex4Sch5" || GrdType == "Annex5Sch1" || GrdType == "Annex5Sch2" || GrdType == "Annex5Sch3" || GrdType == "Annex5Sch4" || GrdType == "Annex5Sch5") && GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 1)
                {
                    // Character codes 48–57 are the digits 0–9, 8 is backspace and 46 is the
                    // period; a minus sign is rejected, so negative values cannot be typed.
                    if ((e.KeyChar < 48 || e.KeyChar > 57) & e.KeyChar != 8 & e.KeyChar != 46)
                    {
                        MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if ((e.KeyChar < 48 || e.KeyChar > 57) & e.KeyChar != 8 & e.KeyChar != 46)
                    {
                        MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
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
        /// Reloads the VAT grid from 'SaleVatGoods' rows of this return and office, ordered by
        /// nRecID. Rates come from the joined tblcommoditydetails record, not from the stored row,
        /// and taxes are recomputed with CalcTax exactly as in CellEndEdit.
        /// </summary>
        private void GetData()
        {
            DbConnection Gcon = new DbConnection();
            System.Data.DataTable Dt = new System.Data.DataTable();
            // Clearing rows first discards unsaved edits; this method is also run by the round-off
            // checkbox and after imports.
            GrdTaxOnSalePurVatGoods.Rows.Clear();
            // Resets the session variable @a so the query below numbers rows 1, 2, 3…; this only
            // works if both statements run on the same database session.
            Gcon.Execute("select @a :=0");

            // The SQL also computes Tax and AddTax, adding 0.000001 before rounding so that halves
            // round up, for example net 1050 at rate 5 with tax included gives 1050×5/105 = 50;
            // this method ignores those columns and recomputes with CalcTax.
            Dt = Gcon.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,a.cTraType as `vType`, b.nRecId as `CommId` ,b.cRate  as  `nRate`,b.cAddRate as `AddRate`,a.nSaleAmt  as `nSaleAmt`,a.nSaleReturn as `nSaleReturn`,a.nNetSale  as `nNetSale`,a.nWTIncluded  as `nWTIncluded`,round(.000001+if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100)) 'Tax',round(.000001+if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax' ,nTaxCollected as 'TaxCollected' from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId  left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='SaleVatGoods' and a.nOfficeID = " + Program.nOfficeID + " order By a.nRecid ", "DATA");
            // Each added row lands at index i because the grid was cleared and new rows are placed
            // before the entry row.
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                GrdTaxOnSalePurVatGoods.Rows.Add(1);
                // Column 0 receives the database ID, which Save and the delete button rely on.
                GrdTaxOnSalePurVatGoods[0, i].Value = Dt.Rows[i]["nrID"];
                GrdTaxOnSalePurVatGoods[1, i].Value = Dt.Rows[i]["Sr"];
                GrdTaxOnSalePurVatGoods[2, i].Value = Dt.Rows[i]["vType"].ToString();
                GrdTaxOnSalePurVatGoods[3, i].Value = Dt.Rows[i]["CommID"];
                GrdTaxOnSalePurVatGoods[4, i].Value = Dt.Rows[i]["nRate"];
                GrdTaxOnSalePurVatGoods[5, i].Value = Dt.Rows[i]["AddRate"];
                GrdTaxOnSalePurVatGoods[6, i].Value = Dt.Rows[i]["nSaleAmt"];
                GrdTaxOnSalePurVatGoods[7, i].Value = Dt.Rows[i]["nSaleReturn"];
                GrdTaxOnSalePurVatGoods[8, i].Value = Dt.Rows[i]["nNetSale"];
                // Stored 1 becomes "YES"; any other value, including null, becomes "NO".
                GrdTaxOnSalePurVatGoods[9, i].Value = Dt.Rows[i]["nWTIncluded"].ToString() == "1" ? "YES" : "NO";
                int VAT = string.Concat(GrdTaxOnSalePurVatGoods[9, i].Value) == "YES" ? 1 : 0;
                // Tax and additional tax are recomputed with CalcTax using the same swapped-rate
                // calls as CellEndEdit, so loaded and edited rows match.
                GrdTaxOnSalePurVatGoods[10, i].Value = Program.CalcTax(ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[4, i].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[5, i].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[8, i].Value)), VAT, false).ToString();
                GrdTaxOnSalePurVatGoods[11, i].Value = Program.CalcTax(ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[5, i].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[4, i].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[8, i].Value)), VAT, false).ToString();
                GrdTaxOnSalePurVatGoods[12, i].Value = ClsCommon.CheckNegative(Convert.ToDouble(GrdTaxOnSalePurVatGoods[10, i].Value) + Convert.ToDouble(GrdTaxOnSalePurVatGoods[11, i].Value));
                // Tax collected is taken as stored, so Save will later treat this row as saveable.
                GrdTaxOnSalePurVatGoods[13, i].Value = Dt.Rows[i]["TaxCollected"];
            }
            // Final renumbering replaces the SQL serials with the grid's own sequence.
            ClsCommon.SetReIndex(GrdTaxOnSalePurVatGoods, 1);
        }

        #endregion

        #region NonVatGoods

        /// <summary>
        /// Same key-filter wiring as the VAT grid, for the non-VAT grid's gross, return and net
        /// columns; it attaches the same shared handler.
        /// </summary>
        private void GrdTaxOnSalePurNonVatGoods_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox T = e.Control as TextBox;
                T.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 6 || GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 7 || GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 8)
                {
                    T.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }
        /// <summary>
        /// Renumbers the non-VAT grid's serials whenever rows are added.
        /// </summary>
        private void GrdTaxOnSalePurNonVatGoods_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdTaxOnSalePurNonVatGoods, 1);
        }

        /// <summary>
        /// Same recalculation as the VAT grid's CellEndEdit, applied to the non-VAT grid: mark
        /// edited, round amounts, derive gross or net per nAutoCal, reload rates, recompute taxes
        /// and total, refresh totals and validate.
        /// </summary>
        private void GrdTaxOnSalePurNonVatGoods_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataTable Dt_Data = new DataTable();
            DbConnection Gcon = new DbConnection();

            CmdExit.Text = "&Cancel";
            GrdTaxOnSalePurNonVatGoods.Rows[e.RowIndex].Cells[15].Value = "1";

            if (GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 6 || GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 7 || GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 8 || GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 13)
            {
                GrdTaxOnSalePurNonVatGoods[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[e.ColumnIndex, e.RowIndex].Value)), 2);
            }
            if (Program.nAutoCal == 1)
            {
                if (string.Concat(GrdTaxOnSalePurNonVatGoods[7, e.RowIndex].Value) != "" || string.Concat(GrdTaxOnSalePurNonVatGoods[8, e.RowIndex].Value) != "")
                {
                    GrdTaxOnSalePurNonVatGoods[6, e.RowIndex].Value = ClsCommon.CheckNegative(Convert.ToDouble(GrdTaxOnSalePurNonVatGoods[7, e.RowIndex].Value) + Convert.ToDouble(GrdTaxOnSalePurNonVatGoods[8, e.RowIndex].Value));
                }
            }
            else if (Program.nAutoCal == 0)
            {
                if (string.Concat(GrdTaxOnSalePurNonVatGoods[6, e.RowIndex].Value) != "" || string.Concat(GrdTaxOnSalePurNonVatGoods[7, e.RowIndex].Value) != "")
                {
                    GrdTaxOnSalePurNonVatGoods[8, e.RowIndex].Value = ClsCommon.CheckNegative(Convert.ToDouble(GrdTaxOnSalePurNonVatGoods[6, e.RowIndex].Value) - Convert.ToDouble(GrdTaxOnSalePurNonVatGoods[7, e.RowIndex].Value));
                }
            }

            if (string.Concat(GrdTaxOnSalePurNonVatGoods[3, e.RowIndex].Value) != "")
            {
                this.GrdTaxOnSalePurNonVatGoods[4, e.RowIndex].Value =
                Gcon.ExecuteResult("Select cRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdTaxOnSalePurNonVatGoods[3, e.RowIndex].Value + "");
                this.GrdTaxOnSalePurNonVatGoods[5, e.RowIndex].Value =
                Gcon.ExecuteResult("Select cAddRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nRecId =  " + GrdTaxOnSalePurNonVatGoods[3, e.RowIndex].Value + "");
            }

            int VAT = string.Concat(GrdTaxOnSalePurNonVatGoods[9, e.RowIndex].Value) == "YES" ? 1 : 0;
            GrdTaxOnSalePurNonVatGoods[10, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[4, e.RowIndex].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[5, e.RowIndex].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[8, e.RowIndex].Value)), VAT, false);
            GrdTaxOnSalePurNonVatGoods[11, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[5, e.RowIndex].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[4, e.RowIndex].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[8, e.RowIndex].Value)), VAT, false);
            GrdTaxOnSalePurNonVatGoods[12, e.RowIndex].Value = ClsCommon.CheckNegative(Convert.ToDouble(GrdTaxOnSalePurNonVatGoods[10, e.RowIndex].Value) + Convert.ToDouble(GrdTaxOnSalePurNonVatGoods[11, e.RowIndex].Value));
            if (e.ColumnIndex == 4 || e.ColumnIndex == 9)
            {
                if (!(e.ColumnIndex == 13))
                    GrdTaxOnSalePurNonVatGoods[13, e.RowIndex].Value = ClsCommon.CheckNegative(Convert.ToDouble(GrdTaxOnSalePurNonVatGoods[10, e.RowIndex].Value) + Convert.ToDouble(GrdTaxOnSalePurNonVatGoods[11, e.RowIndex].Value));
            }

            NetTotal();

            ClsCommon.CheckFields("2,3,9", e.RowIndex, GrdTaxOnSalePurNonVatGoods);
        }


        /// <summary>
        /// Delete button for the non-VAT grid; it follows the same rules as the VAT version: header
        /// and entry row are ignored, CheckLock and confirmation are required, and the database
        /// record is removed at once.
        /// </summary>
        private void GrdTaxOnSalePurNonVatGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection CCon = new DbConnection();
            if (e.ColumnIndex == 14 && GrdTaxOnSalePurNonVatGoods.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
            {
                if (!Program.CheckLock()) return;
                if ((MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)).ToString() == "Yes")
                {
                    // As with VAT rows, the delete matches on nRecID only, without a cTableID
                    // filter.
                    CCon.Execute("Delete From tbltaxinterstatesales where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nrecId = " + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods.Rows[e.RowIndex].Cells[0].Value).ToString()) + " and nOfficeID = " + Program.nOfficeID + " ");
                    GrdTaxOnSalePurNonVatGoods.Rows.RemoveAt(e.RowIndex);
                    ClsCommon.SetReIndex(GrdTaxOnSalePurNonVatGoods, 1);
                    NetTotal();
                }
            }
        }
        /// <summary>
        /// Sums net sales (column 8) over every row of both grids, including unsaved rows; for
        /// example VAT nets 1000 and 500 plus a non-VAT net 200 give 1700.
        /// </summary>
        private double GrandTotal()
        {
            double fnDa = 0;
            int i = 0;
            for (i = 0; i < GrdTaxOnSalePurVatGoods.Rows.Count; i++)
            {
                fnDa = Convert.ToDouble(fnDa) + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[8, i].Value).ToString());
            }
            for (i = 0; i < GrdTaxOnSalePurNonVatGoods.Rows.Count; i++)
            {
                fnDa = Convert.ToDouble(fnDa) + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[8, i].Value).ToString());
            }
            return fnDa;
        }
        /// <summary>
        /// Sums the total-tax column (12) over both grids, which is tax plus additional tax per
        /// row.
        /// </summary>
        private double TaxTotal()
        {
            double fnDa = 0;
            int i = 0;
            for (i = 0; i < GrdTaxOnSalePurVatGoods.Rows.Count; i++)
            {
                fnDa = Convert.ToDouble(fnDa) + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[12, i].Value).ToString());
            }
            for (i = 0; i < GrdTaxOnSalePurNonVatGoods.Rows.Count; i++)
            {
                fnDa = Convert.ToDouble(fnDa) + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[12, i].Value).ToString());
            }
            return fnDa;
        }
        /// <summary>
        /// Sums the ex-tax value of rows whose dealer type is exactly "Registered" in both grids.
        /// Tax-included rows contribute net minus tax and additional tax, others contribute net
        /// unchanged; for example net 1050 with tax 50, additional 0 and "YES" adds 1000, and net
        /// 1000 with "NO" also adds 1000.
        /// </summary>
        private double RegTotal()
        {
            double fnDa = 0;
            int i = 0;
            for (i = 0; i < GrdTaxOnSalePurVatGoods.Rows.Count; i++)
            {
                // Only exact matches count; rows with an empty dealer type are in neither the
                // registered nor the unregistered total.
                if (string.Concat(GrdTaxOnSalePurVatGoods[2, i].Value) == "Registered")
                {
                    // For tax-included rows the net figure already contains the tax, so the
                    // computed tax columns are subtracted to get the base.
                    if (string.Concat(GrdTaxOnSalePurVatGoods[9, i].Value) == "YES")
                    {
                        fnDa = Convert.ToDouble(fnDa) + (ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[8, i].Value).ToString()) - (ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[10, i].Value).ToString()) + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[11, i].Value).ToString())));
                    }
                    else
                    {
                        fnDa = Convert.ToDouble(fnDa) + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[8, i].Value).ToString());
                    }
                }
            }
            for (i = 0; i < GrdTaxOnSalePurNonVatGoods.Rows.Count; i++)
            {
                if (string.Concat(GrdTaxOnSalePurNonVatGoods[2, i].Value) == "Registered")
                {
                    if (string.Concat(GrdTaxOnSalePurNonVatGoods[9, i].Value) == "YES")
                    {
                        fnDa = Convert.ToDouble(fnDa) + (ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[8, i].Value).ToString()) - (ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[10, i].Value).ToString()) + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[11, i].Value).ToString())));
                    }
                    else
                    {
                        fnDa = Convert.ToDouble(fnDa) + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[8, i].Value).ToString());
                    }
                }
            }
            return fnDa;
        }
        /// <summary>
        /// Same calculation as RegTotal for rows whose dealer type is exactly "UnRegistered",
        /// across both grids.
        /// </summary>
        private double UnRegTotal()
        {
            double fnDa = 0;
            int i = 0;
            for (i = 0; i < GrdTaxOnSalePurVatGoods.Rows.Count; i++)
            {
                if (string.Concat(GrdTaxOnSalePurVatGoods[2, i].Value) == "UnRegistered")
                {
                    if (string.Concat(GrdTaxOnSalePurVatGoods[9, i].Value) == "YES")
                    {
                        fnDa = Convert.ToDouble(fnDa) + (ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[8, i].Value).ToString()) - (ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[10, i].Value).ToString()) + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[11, i].Value).ToString())));
                    }
                    else
                    {
                        fnDa = Convert.ToDouble(fnDa) + ClsCommon.val(string.Concat(GrdTaxOnSalePurVatGoods[8, i].Value).ToString());
                    }
                }
            }
            for (i = 0; i < GrdTaxOnSalePurNonVatGoods.Rows.Count; i++)
            {
                if (string.Concat(GrdTaxOnSalePurNonVatGoods[2, i].Value) == "UnRegistered")
                {
                    if (string.Concat(GrdTaxOnSalePurNonVatGoods[9, i].Value) == "YES")
                    {
                        fnDa = Convert.ToDouble(fnDa) + (ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[8, i].Value).ToString()) - (ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[10, i].Value).ToString()) + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[11, i].Value).ToString())));
                    }
                    else
                    {
                        fnDa = Convert.ToDouble(fnDa) + ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[8, i].Value).ToString());
                    }
                }
            }
            return fnDa;
        }

        /// <summary>
        /// Reloads the non-VAT grid from 'SaleNonVatGoods' rows. It follows GetData, except that it
        /// does not join the commodity master and it first fills the tax columns from SQL before
        /// replacing them with CalcTax results.
        /// </summary>
        private void GetData1()
        {
            DbConnection Gcon = new DbConnection();
            System.Data.DataTable Dt = new System.Data.DataTable();
            GrdTaxOnSalePurNonVatGoods.Rows.Clear();

            // Resets the row counter used by the query's serial column, as in GetData.
            Gcon.Execute("select @a :=0");

            // The office filter is written without a table prefix here; the SQL tax formulas match
            // those in GetData.
            Dt = Gcon.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,a.cTraType as `vType`,b.nRecId as `CommId` ,b.cRate  as  `nRate`,b.cAddRate as `AddRate`,a.nSaleAmt  as `nSaleAmt`,a.nSaleReturn as `nSaleReturn`,a.nNetSale  as `nNetSale`,a.nWTIncluded  as `nWTIncluded`,round(.000001+if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100)) 'Tax',round(.000001+if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax',nTaxCollected as 'TaxCollected' from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='SaleNonVatGoods' and nOfficeID = " + Program.nOfficeID + " order By a.nRecid ", "DATA");
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                GrdTaxOnSalePurNonVatGoods.Rows.Add(1);
                GrdTaxOnSalePurNonVatGoods[0, i].Value = Dt.Rows[i]["nrID"];
                GrdTaxOnSalePurNonVatGoods[1, i].Value = Dt.Rows[i]["Sr"];
                GrdTaxOnSalePurNonVatGoods[2, i].Value = Dt.Rows[i]["vType"].ToString();
                GrdTaxOnSalePurNonVatGoods[3, i].Value = Dt.Rows[i]["CommID"];
                GrdTaxOnSalePurNonVatGoods[4, i].Value = Dt.Rows[i]["nRate"];
                GrdTaxOnSalePurNonVatGoods[5, i].Value = Dt.Rows[i]["AddRate"];
                GrdTaxOnSalePurNonVatGoods[6, i].Value = Dt.Rows[i]["nSaleAmt"];
                GrdTaxOnSalePurNonVatGoods[7, i].Value = Dt.Rows[i]["nSaleReturn"];
                GrdTaxOnSalePurNonVatGoods[8, i].Value = Dt.Rows[i]["nNetSale"];
                GrdTaxOnSalePurNonVatGoods[9, i].Value = Dt.Rows[i]["nWTIncluded"].ToString() == "1" ? "YES" : "NO";
                // These SQL-derived tax values are overwritten a few lines later, so the grid ends
                // up showing the CalcTax figures.
                GrdTaxOnSalePurNonVatGoods[10, i].Value = Dt.Rows[i]["Tax"];
                GrdTaxOnSalePurNonVatGoods[11, i].Value = Dt.Rows[i]["AddTax"];
                GrdTaxOnSalePurNonVatGoods[12, i].Value = ClsCommon.val(Convert.ToString(Dt.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(Dt.Rows[i]["AddTax"]).ToString());
                GrdTaxOnSalePurNonVatGoods[13, i].Value = Dt.Rows[i]["TaxCollected"];

                int VAT = string.Concat(GrdTaxOnSalePurNonVatGoods[9, i].Value) == "YES" ? 1 : 0;
                // The final tax, additional tax and total come from CalcTax, consistent with the
                // VAT grid and with CellEndEdit.
                GrdTaxOnSalePurNonVatGoods[10, i].Value = Program.CalcTax(ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[4, i].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[5, i].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[8, i].Value)), VAT, false).ToString();
                GrdTaxOnSalePurNonVatGoods[11, i].Value = Program.CalcTax(ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[5, i].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[4, i].Value)), ClsCommon.val(string.Concat(GrdTaxOnSalePurNonVatGoods[8, i].Value)), VAT, false).ToString();
                GrdTaxOnSalePurNonVatGoods[12, i].Value = ClsCommon.CheckNegative(Convert.ToDouble(GrdTaxOnSalePurNonVatGoods[10, i].Value) + Convert.ToDouble(GrdTaxOnSalePurNonVatGoods[11, i].Value));
                GrdTaxOnSalePurNonVatGoods[13, i].Value = Dt.Rows[i]["TaxCollected"];
            }
           
            ClsCommon.SetReIndex(GrdTaxOnSalePurNonVatGoods, 1);

        }

        #endregion

        /// <summary>
        /// Merges sale-register totals into both grids' tables after CheckLock and a confirmation,
        /// then reloads both grids and totals. Matching records are updated and new ones inserted;
        /// records with no match in the register are left in place.
        /// </summary>
        private void CmdImport_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            if ((MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)).ToString() == "Yes")
            {
                // Both imports write straight to the database; the reloads that follow discard any
                // unsaved grid edits.
                ImportVATDetails();
                ImportNONVATDetails();
                GetData();
                GetData1();
                NetTotal();
            }
        }
        /// <summary>
        /// Aggregates own-account VAT sales from tblsalestatedetails for this return, one result
        /// row per commodity, rate pair, tax-included flag and dealer type, and merges each into
        /// 'SaleVatGoods' records. A record matching commodity, dealer type and tax-included flag
        /// is updated; otherwise a new one is inserted.
        /// </summary>
        public void ImportVATDetails()
        {
            DbConnection Gcon = new DbConnection();
            DataTable Dt_Data = new DataTable();
            double lnID = 0;
            double lnTax = 0;

            // Any dealer type other than 'Registered' maps to 'UnRegistered'. A source flag of '2'
            // becomes '0' (tax not included) and every other value becomes '1'. The taxable amount
            // is summed gross minus summed other reductions; for example 1200 gross and 200
            // reductions give 1000.
            Dt_Data = Gcon.Execute("Select  nCommID, COM.cRate as `TaxRate`,IF(SAL.cDealerType='Registered','Registered','UnRegistered') as `Dealer` ,COM.cAddRate as `AddRateTax`,nQty,IFNULL(Sum(nGAmount),0) as `GrossAmount`,IFNULL(Sum(nAnyOtherRed),0) as `nAnyOtherRed`,IFNULL(Sum(nGAmount),0) - IFNULL(Sum(nAnyOtherRed),0)  as `nTaxableAmt`,IF(nWTIncluded = '2', '0','1') as `nWTIncluded` ,IFNULL(Sum(nTaxCollected),0) as `nTaxCollected` From tblsalestatedetails as SAL left join tblcommoditydetails as `COM` ON SAL.nCommID=COM.nRecId  Where SAL.nCodeNo = " + Program.nCodeNo + " and SAL.nFinYear=" + Program.cFinYear + " and SAL.nPeriod =" + Program.nPeriod + " and SAL.nReturnID=" + Program.nReturnID + " and SAL.nOfficeID = " + Program.nOfficeID + " and cSaleType = 'Sales Own A/C' and SAL.cGoodsType='VAT' Group by nCommID,COM.cRate,COM.cAddRate,SAL.nWTIncluded,SAL.cDealerType", "tblpurreg");

            if (Dt_Data.Rows.Count > 0)
            {
                for (int i = 0; i < Dt_Data.Rows.Count; i++)
                {
                    // The collected tax from the register is used as is; only a total of 0 falls
                    // back to CalcTax below.
                    lnTax = ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxCollected"]));
                    if (lnTax == 0)
                    {
                        // The fallback passes true as CalcTax's last argument, unlike the grid
                        // recalculations, which pass false.
                        lnTax = Program.CalcTax(ClsCommon.val(string.Concat(Dt_Data.Rows[i]["TaxRate"])), ClsCommon.val(string.Concat(Dt_Data.Rows[i]["AddRateTax"])), ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"])), ((string.Concat(Dt_Data.Rows[i]["nWTIncluded"])) == "1" ? 1 : 0), true);
                    }
                    // The match uses commodity, dealer type and tax-included flag, the same keys
                    // the import groups by.
                    if (Convert.ToInt16(Gcon.ExecuteResult("select count(*) from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' and  cTraType =  '" + Dt_Data.Rows[i]["Dealer"] + "' and nWTIncluded =  '" + Dt_Data.Rows[i]["nWTIncluded"] + "' and cTableID = 'SaleVatGoods' ")) == 0)
                    {
                        // New IDs are one above the table-wide maximum, as in Save.
                        lnID = Convert.ToInt32(Gcon.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                        // New records get gross and net both equal to the taxable amount, with
                        // sales return 0 and nRate and nTax 0, since rates are read from
                        // tblcommoditydetails at load time.
                        Gcon.Execute("INSERT INTO tbltaxinterstatesales(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cTraType,nRate,nCommID,nSaleAmt,nSaleReturn,nNetSale,nTax,nWTIncluded,nTaxCollected) values ( '" + lnID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'SaleVatGoods','" + ClsCommon.Txt((Dt_Data.Rows[i]["Dealer"]).ToString()) + "',0,'" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nCommID"]).ToString()) + "','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"]).ToString()) + "','0','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"]).ToString()) + "','0','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nWTIncluded"]).ToString()) + "'," + lnTax + ")");
                    }
                    else
                    {
                        // Fetches the ID of the matching record for the update below.
                        lnID = Convert.ToInt32(Gcon.ExecuteResult("select nRecID from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' and  cTraType =  '" + Dt_Data.Rows[i]["Dealer"] + "' and nWTIncluded =  '" + Dt_Data.Rows[i]["nWTIncluded"] + "' and cTableID = 'SaleVatGoods'  "));
                        string strQuery = "";
                        // The update keeps any sales return already recorded and adjusts one side
                        // to match nAutoCal. With an existing return of 100 and taxable 900, mode
                        // 0 sets net 900 and gross 1000, while any other mode sets gross 900 and
                        // net 800.
                        if (Program.nAutoCal == 0)
                        {
                            strQuery = "nNetSale =" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"])) + ", nSaleAmt = nSaleReturn+" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"]));
                        }
                        else
                        {
                            strQuery = "nSaleAmt =" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"])) + ", nNetSale=" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"])) + "-nSaleReturn";
                        }

                        // Tax collected is overwritten with the imported or computed value,
                        // replacing anything entered in the grid.
                        Gcon.Execute("UPDATE tbltaxinterstatesales SET  nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' ,   cTraType =  '" + Dt_Data.Rows[i]["Dealer"] + "' , nWTIncluded =  '" + Dt_Data.Rows[i]["nWTIncluded"] + "', " + strQuery + ",nTaxCollected=" + lnTax + " where  nRecID=" + lnID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'SaleVatGoods' ");
                    }
                }
            }
        }
        /// <summary>
        /// Same merge as ImportVATDetails for 'Non VAT' own-account sales, written to
        /// 'SaleNonVatGoods' records with the same matching keys, insert values and nAutoCal update
        /// rules.
        /// </summary>
        public void ImportNONVATDetails()
        {
            DbConnection Gcon = new DbConnection();
            DataTable Dt_Data = new DataTable();
            double lnID = 0;
            double lnTax = 0;

            // Identical aggregation except for the goods-type filter; the dealer and tax-included
            // mappings are the same.
            Dt_Data = Gcon.Execute("Select  nCommID, COM.cRate as `TaxRate`,IF(SAL.cDealerType='Registered','Registered','UnRegistered') as `Dealer` ,COM.cAddRate as `AddRateTax`,nQty,IFNULL(Sum(nGAmount),0) as `GrossAmount`,IFNULL(Sum(nAnyOtherRed),0) as `nAnyOtherRed`,IFNULL(Sum(nGAmount),0) - IFNULL(Sum(nAnyOtherRed),0)  as `nTaxableAmt`,IF(nWTIncluded = '2', '0','1') as `nWTIncluded` ,IFNULL(Sum(nTaxCollected),0) as `nTaxCollected` From tblsalestatedetails as SAL left join tblcommoditydetails as `COM` ON SAL.nCommID=COM.nRecId  Where SAL.nCodeNo = " + Program.nCodeNo + " and SAL.nFinYear=" + Program.cFinYear + " and SAL.nPeriod =" + Program.nPeriod + " and SAL.nReturnID=" + Program.nReturnID + " and SAL.nOfficeID = " + Program.nOfficeID + " and SAL.cGoodsType ='Non VAT' and SAL.cSaleType = 'Sales Own A/C' Group by nCommID,COM.cRate,COM.cAddRate,SAL.nWTIncluded,SAL.cDealerType", "tblpurreg");

            if (Dt_Data.Rows.Count > 0)
            {
                for (int i = 0; i < Dt_Data.Rows.Count; i++)
                {
                    lnTax = ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxCollected"]));
                    if (lnTax == 0)
                    {
                        lnTax = Program.CalcTax(ClsCommon.val(string.Concat(Dt_Data.Rows[i]["TaxRate"])), ClsCommon.val(string.Concat(Dt_Data.Rows[i]["AddRateTax"])), ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"])), ((string.Concat(Dt_Data.Rows[i]["nWTIncluded"])) == "1" ? 1 : 0), true);
                    }
                    if (Convert.ToInt16(Gcon.ExecuteResult("select count(*) from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' and  cTraType =  '" + Dt_Data.Rows[i]["Dealer"] + "' and nWTIncluded =  '" + Dt_Data.Rows[i]["nWTIncluded"] + "' and cTableID = 'SaleNonVatGoods' ")) == 0)
                    {
                        lnID = Convert.ToInt32(Gcon.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                        Gcon.Execute("INSERT INTO tbltaxinterstatesales(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cTraType,nRate,nCommID,nSaleAmt,nSaleReturn,nNetSale,nTax,nWTIncluded,nTaxCollected) values ( '" + lnID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'SaleNonVatGoods','" + ClsCommon.Txt((Dt_Data.Rows[i]["Dealer"]).ToString()) + "',0,'" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nCommID"]).ToString()) + "','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"]).ToString()) + "','0','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"]).ToString()) + "','0','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nWTIncluded"]).ToString()) + "'," + lnTax + ")");
                    }
                    else
                    {
                        lnID = Convert.ToInt32(Gcon.ExecuteResult("select nRecID from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' and  cTraType =  '" + Dt_Data.Rows[i]["Dealer"] + "' and nWTIncluded =  '" + Dt_Data.Rows[i]["nWTIncluded"] + "' and cTableID = 'SaleNonVatGoods'  "));
                        string strQuery = "";
                        if (Program.nAutoCal == 0)
                        {
                            strQuery = "nNetSale =" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"])) + ", nSaleAmt = nSaleReturn+" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"]));
                        }
                        else
                        {
                            strQuery = "nSaleAmt =" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"])) + ", nNetSale=" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nTaxableAmt"])) + "-nSaleReturn";
                        }

                        Gcon.Execute("UPDATE tbltaxinterstatesales SET  nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' ,   cTraType =  '" + Dt_Data.Rows[i]["Dealer"] + "' , nWTIncluded =  '" + Dt_Data.Rows[i]["nWTIncluded"] + "', " + strQuery + ",nTaxCollected=" + lnTax + " where  nRecID=" + lnID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'SaleNonVatGoods' ");
                    }
                }
            }
        }
        /// <summary>
        /// Computes the central sales figure from tbltaxinterstatesales rows tagged
        /// 'GrdTaxInStatesaleVAT' or 'GrdTaxInStatesaleNVAT', tags this form never writes. Each row
        /// contributes gross minus return, less the tax part when tax is included.
        /// </summary>
        private double NetSales()
        {
            DbConnection Dcon = new DbConnection();
            DataTable Dt_Data = new DataTable();
            double lnNetSale = 0;

            // The tax part uses only nRate: for a tax-included row with gross 1100, return 0 and
            // rate 10, it is round(1100×10/110) = 100. Rows without tax included give 0.
            Dt_Data = Dcon.Execute("Select nSaleAmt-nsaleReturn as `NetSale`, round(if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),0)) as `TaxAmount`  From tbltaxinterstatesales   Where   nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and  nPeriod = '" + Program.nPeriod + "' and  nReturnID ='" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " and cTableId IN ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') order by nRecID ", "DATA");

            for (int i = 0; i < Dt_Data.Rows.Count; i++)
            {
                // Continuing the example, that row adds 1100 − 100 = 1000 to the result.
                lnNetSale = lnNetSale + ClsCommon.val(Dt_Data.Rows[i]["NetSale"].ToString()) - ClsCommon.val(Dt_Data.Rows[i]["TaxAmount"].ToString());
            }
            return lnNetSale;
        }

        /// <summary>
        /// Opens a new commission-agent form as a child of the main MDI window on every click; this
        /// form stays open.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            FrmSlsCommAgent frmCommAgent = new FrmSlsCommAgent();
            frmCommAgent.MdiParent = (Form)Program.Fm;
            frmCommAgent.Show();
        }

        /// <summary>
        /// Merges sale-return totals into both grids' tables, after CheckLock and a confirmation,
        /// then reloads the grids and totals. The button is disabled at load in a locked period.
        /// </summary>
        private void CmdImportSR_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            // Only an explicit "No" cancels; a YesNo box returns either Yes or No.
            if ((MessageBox.Show("Are You Sure...????  You want to Import Data !", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)).ToString() == "No") return;
                
            VATReturnRegisterVAT();
            VATReturnRegisterNONVAT();
            GetData();
            GetData1();
            NetTotal();
        }
        /// <summary>
        /// Aggregates own-account VAT sale returns per commodity, split by whether the customer has
        /// a TIN, and writes the summed returned taxable value into matching 'SaleVatGoods'
        /// records. A customer with no TIN or none on file counts as UnRegistered.
        /// </summary>
        private void VATReturnRegisterVAT()
        {
            DataTable Dt_Data = new DataTable();
            double lnID = 0;
            double lnSaleReturn = 0;
            string cType = "";


            // Grouping on whether the TIN is blank means each commodity gives at most two rows,
            // one blank-TIN group and one with a TIN; the cTin value returned for a group is
            // therefore blank exactly when the group is unregistered.
            Dt_Data = Con.Execute("select Cust.cTin,PRD.nRecID,nCommID,Sum(nRTaxVal) as `nRTaxVal`,SUM(nRAmt) as `nRAmt` from tblSaleRetDet PRD left join tblcommoditydetails as COM on nCommID=COM.nRecID  left join tblcustomer as Cust ON PRD.nPurID=Cust.nRecID   Where PRD.nCodeNo = " + Program.nCodeNo + " and PRD.nFinYear=" + Program.cFinYear + " and PRD.nPeriod =" + Program.nPeriod + " and PRD.nReturnID=" + Program.nReturnID + " and PRD.nOfficeID = " + Program.nOfficeID + " and cGoodsType = 'Vat' and cSaleDes='Sales in Own A/c' Group By nCommID, IFNULL(Cust.cTin,'')='' ", "tblpurretdet");
            for (int i = 0; i < Dt_Data.Rows.Count; i++)
            {
                // A database null reaches string.Concat as DBNull, which prints as empty, so it
                // also maps to "UnRegistered".
                cType = string.Concat(Dt_Data.Rows[i]["cTin"]) == "" ? "UnRegistered" : "Registered";

                // Matches on commodity and dealer type only; the tax-included flag is ignored,
                // unlike the sale-register import.
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' and cTableID = 'SaleVatGoods' and cTraType='" + cType + "'")) == 0)
                {
                    lnID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                    // A new record gets the return value as both gross and return, and net sales
                    // is not set by this insert.
                    Con.Execute("INSERT INTO tbltaxinterstatesales(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nSaleAmt,nSaleReturn,cTraType) values ( '" + lnID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'SaleVatGoods','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nCommID"]).ToString()) + "','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"]).ToString()) + "','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"]).ToString()) + "','" + cType + "')");
                }
                else
                {
                    // lnSaleReturn holds the matched record's nRecID, not an amount; it is used
                    // only in the update's WHERE clause.
                    lnSaleReturn = Convert.ToInt32(Con.ExecuteResult("select nRecID from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' and cTableID = 'SaleVatGoods' and cTraType='" + cType + "'"));
                    string strQuery = "";
                    // Both nAutoCal branches build the same SET clause, so the mode makes no
                    // difference here: return is replaced and net becomes gross minus return; for
                    // example gross 1000 and return 150 give net 850.
                    if (Program.nAutoCal == 0)
                    {
                        strQuery = "nSaleReturn =" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"])) + ", nNetSale = nSaleAmt-" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"]));
                    }
                    else
                    {
                        strQuery = "nSaleReturn =" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"])) + ", nNetSale = nSaleAmt-" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"]));
                    }
                    // The dealer type and commodity are rewritten with the values they were
                    // matched on, so only the return and net actually change.
                    Con.Execute("UPDATE tbltaxinterstatesales SET  cTraType='" + cType + "', nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' , " + strQuery + " where  nRecID=" + lnSaleReturn + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'SaleVatGoods' ");
                }
            }
        }
        /// <summary>
        /// Same return merge as VATReturnRegisterVAT for 'Non Vat' goods, written to
        /// 'SaleNonVatGoods' records with the same TIN-based dealer type, matching keys and update
        /// rule.
        /// </summary>
        private void VATReturnRegisterNONVAT()
        {
            DataTable Dt_Data = new DataTable();
            double lnID = 0;
            string cType = "";


            // Same grouping as the VAT version, without the summed nRAmt column.
            Dt_Data = Con.Execute("select Cust.cTin,PRD.nRecID,nCommID,Sum(nRTaxVal) as `nRTaxVal` from tblSaleRetDet PRD left join tblcommoditydetails as COM on nCommID=COM.nRecID  left join tblcustomer as Cust ON PRD.nPurID=Cust.nRecID   Where PRD.nCodeNo = " + Program.nCodeNo + " and PRD.nFinYear=" + Program.cFinYear + " and PRD.nPeriod =" + Program.nPeriod + " and PRD.nReturnID=" + Program.nReturnID + " and PRD.nOfficeID = " + Program.nOfficeID + " and cGoodsType = 'Non Vat' and cSaleDes='Sales in Own A/c' Group By nCommID, IFNULL(Cust.cTin,'')='' ", "tblpurretdet");
            for (int i = 0; i < Dt_Data.Rows.Count; i++)
            {
                cType = string.Concat(Dt_Data.Rows[i]["cTin"]) == "" ? "UnRegistered" : "Registered";

                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' and cTableID = 'SaleNonVatGoods' and cTraType='" + cType + "'")) == 0)
                {
                    lnID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                    Con.Execute("INSERT INTO tbltaxinterstatesales(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nSaleAmt,nSaleReturn,cTraType) values ( '" + lnID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'SaleNonVatGoods','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nCommID"]).ToString()) + "','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"]).ToString()) + "','" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"]).ToString()) + "','" + cType + "')");
                }
                else
                {
                    lnID = Convert.ToInt32(Con.ExecuteResult("select nRecID from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' and cTableID = 'SaleNonVatGoods' and cTraType='" + cType + "'"));
                    string strQuery = "";
                    if (Program.nAutoCal == 0)
                    {
                        strQuery = "nSaleReturn =" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"])) + ", nNetSale = nSaleAmt-" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"]));
                    }
                    else
                    {
                        strQuery = "nSaleReturn =" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"])) + ", nNetSale = nSaleAmt-" + ClsCommon.val(string.Concat(Dt_Data.Rows[i]["nRTaxVal"]));
                    }
                    Con.Execute("UPDATE tbltaxinterstatesales SET cTraType='" + cType + "',nCommID = '" + Dt_Data.Rows[i]["nCommID"] + "' , " + strQuery + " where  nRecID=" + lnID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'SaleNonVatGoods' ");
                }
            }
        }

        /// <summary>
        /// Wired by the designer to the group box's Enter event and does nothing.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Wired to the VAT grid's value-changed event and does nothing; recalculation happens in
        /// CellEndEdit instead.
        /// </summary>
        private void GrdTaxOnSalePurVatGoods_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Reloads both grids from the database, discarding unsaved edits, without calling
        /// NetTotal; the summary boxes keep their previous values. The checkbox is hidden in the
        /// designer.
        /// </summary>
        private void chkRoundof_CheckedChanged(object sender, EventArgs e)
        {
            GetData();
            GetData1();
        }
    }
}
