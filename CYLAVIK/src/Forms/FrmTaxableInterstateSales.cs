/*
 * Keeps two grids of taxable interstate sales, one for VAT goods and one for non-VAT goods, in the
 * table tbltaxinterstatesales. Rows of the two grids are told apart by cTableID, which holds the
 * grid's name, and are limited to the code, financial year, period, return and office held on
 * Program. On load both grids get the same fourteen columns, are filled from the table, and two
 * totals across both grids are shown: net sales and tax. A finished cell edit recalculates net
 * sales and tax in that row and flags the row in hidden column 13; Save writes only flagged,
 * complete rows back, deleting each one before inserting it again. Two import buttons rebuild the
 * rows from the interstate sales details or fold sale returns into them, then reload both grids;
 * each path that writes to the database first passes Program.CheckLock.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmTaxableInterstateSales : Form
    {
        /// <summary>
        /// Connection shared by the grid builders, the loaders, row deletion and the
        /// return-register import. Save and the sales-register import each open their own local
        /// DbConnection instead.
        /// </summary>
        DbConnection Con = new DbConnection();
        /// <summary>
        /// Scratch table shared by several methods: the grid builders fill it with combo lookups
        /// and the loaders overwrite it with saved rows. Its contents only mean something right
        /// after the call that last set it.
        /// </summary>
        DataTable DT = new DataTable();
        public string GrdType = "";
        public FrmTaxableInterstateSales()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the VAT grid's columns. Every handler reads columns by index in the order of the
        /// Add calls below: 0 record id (hidden), 1 serial number, 2 dealer type, 3 transaction
        /// type, 4 rate, 5 commodity, 6 sales amount, 7 sales return, 8 net sales, 9 tax included,
        /// 10 tax, 11 CST collected, 12 delete button, 13 edit flag (hidden). Inserting or moving a
        /// column shifts every index used in Save, the loaders, the totals and the edit handlers.
        /// </summary>
        public void FnTaxIntStateVatGoods(DataGridView GrdTaxInStatesaleVAT)
        {
            GrdTaxInStatesaleVAT.RowHeadersVisible = false;
            GrdTaxInStatesaleVAT.ColumnHeadersVisible = true;
            // Rows are cleared before columns, so calling this again leaves an empty grid with
            // fresh lookups, ready for GetDataVat.
            GrdTaxInStatesaleVAT.Rows.Clear();
            GrdTaxInStatesaleVAT.Columns.Clear();


            ClsCommon.AddColumnText(GrdTaxInStatesaleVAT, "Unid");
            ClsCommon.AddColumnText(GrdTaxInStatesaleVAT, "Sr.No");
            ClsCommon.AddColumnCombo(GrdTaxInStatesaleVAT, "Type Of Dealer", "Registered|UnRegistered");
            ClsCommon.AddColumnCombo(GrdTaxInStatesaleVAT, "Type Of Transaction", "With Declaration Form|Without Declaration Form");
            // Rate choices are the tbllistfill entries of type 'Rate' with ids 1 to 13, in id
            // order. The combo shows the name and also stores it, and GetDataVat writes saved
            // rates into this column with "%" appended.
            DT = Con.Execute("Select cName  as `Name` , nID   from tbllistfill Where cType ='Rate' and nID between 1 and 13 order by nID ", "tbllistfill");
            ClsCommon.AddColumnCombo(GrdTaxInStatesaleVAT, "Rate", DT, "Name", "Name");
            // Commodity choices are the commodity detail rows for the current code, year, return
            // and period. Each is shown as the master name followed by its rate and additional
            // rate, joined by '+' inside brackets; rates 5 and 1 give "Name[5+1] ". concat_ws
            // skips a null additional rate, giving "Name[5] ". The stored value is the detail
            // record id, the same value that nCommID holds in saved rows.
            DT = Con.Execute("select concat(TP.cName ,'[',concat_ws('+',cRate,cAddRate),'] ') as `CNAME`, GI.nRecId as `cCommID` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(GrdTaxInStatesaleVAT, "Commodity", DT, "CNAME", "cCommID");
            ClsCommon.AddColumnText(GrdTaxInStatesaleVAT, "Sales Amount");
            ClsCommon.AddColumnText(GrdTaxInStatesaleVAT, "Sales Return");
            ClsCommon.AddColumnText(GrdTaxInStatesaleVAT, "Net Sales Amount");
            ClsCommon.AddColumnCombo(GrdTaxInStatesaleVAT, "Whether Tax Included ?", "YES|NO");
            ClsCommon.AddColumnText(GrdTaxInStatesaleVAT, "Tax");
            ClsCommon.AddColumnText(GrdTaxInStatesaleVAT, "CST Collected");
            ClsCommon.AddColumnDelBtn(GrdTaxInStatesaleVAT, "Delete");
            ClsCommon.AddColumnText(GrdTaxInStatesaleVAT, "Edit");

            // No one types the serial number or the tax. Tax is filled by Program.CalcTax in
            // GrdTaxInStatesaleVAT_CellEndEdit.
            ClsCommon.GrdReadOnlyCol(GrdTaxInStatesaleVAT, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxInStatesaleVAT, 10, true);

            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleVAT, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleVAT, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleVAT, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleVAT, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleVAT, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleVAT, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleVAT, 9, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleVAT, 10, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleVAT, 11, DataGridViewContentAlignment.MiddleRight);
            GrdTaxInStatesaleVAT.Columns[0].Visible = false;
            GrdTaxInStatesaleVAT.Columns[13].Visible = false;
            // Widths are fractions of the grid's current width. At the 721-pixel width set in
            // InitializeComponent, 0.05 gives 36.05, which Convert.ToInt16 rounds to 36.
            // Convert.ToInt16 throws for results above 32767.
            GrdTaxInStatesaleVAT.Columns[1].Width = (int)Convert.ToInt16(0.05 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleVAT.Columns[3].Width = (int)Convert.ToInt16(0.15 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleVAT.Columns[4].Width = (int)Convert.ToInt16(0.08 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleVAT.Columns[5].Width = (int)Convert.ToInt16(0.40 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleVAT.Columns[6].Width = (int)Convert.ToInt16(0.09 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleVAT.Columns[7].Width = (int)Convert.ToInt16(0.09 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleVAT.Columns[8].Width = (int)Convert.ToInt16(0.09 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleVAT.Columns[9].Width = (int)Convert.ToInt16(0.09 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleVAT.Columns[10].Width = (int)Convert.ToInt16(0.09 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleVAT.Columns[11].Width = (int)Convert.ToInt16(0.09 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleVAT.Columns[12].Width = (int)Convert.ToInt16(0.07 * GrdTaxInStatesaleVAT.Width);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleVAT, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.SetFontBold(GrdTaxInStatesaleVAT, DataGridViewContentAlignment.MiddleCenter);

            // In auto-calc mode 1 the sales amount is derived as sales return plus net sales, so
            // column 6 is locked. In any other mode net sales is derived as sales amount minus
            // sales return, so column 8 is locked instead. The edit handlers apply the matching
            // formula.
            if (Program.nAutoCal == 1)
            {
                ClsCommon.GrdReadOnlyCol(GrdTaxInStatesaleVAT, 6, true);
            }
            else
            {
                ClsCommon.GrdReadOnlyCol(GrdTaxInStatesaleVAT, 8, true);
            }
            for (int i = 0; i < GrdTaxInStatesaleVAT.Columns.Count; i++)
            {
                GrdTaxInStatesaleVAT.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // The commodity column fills whatever width is left, which overrides the fraction set
            // above, and it never shrinks below 100 pixels.
            GrdTaxInStatesaleVAT.Columns[5].MinimumWidth = 100;
            GrdTaxInStatesaleVAT.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            GrdTaxInStatesaleVAT.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Builds the non-VAT grid with the same column order and the same rate and commodity
        /// lookups as FnTaxIntStateVatGoods. That lets Save, the loaders and the totals use the
        /// same indexes for both grids. It differs only in a few alignments and in the commodity
        /// width fraction.
        /// </summary>
        public void FnTaxIntStateNonVatGoods(DataGridView GrdTaxInStatesaleNVAT)
        {
            GrdTaxInStatesaleNVAT.RowHeadersVisible = false;
            GrdTaxInStatesaleNVAT.ColumnHeadersVisible = true;
            GrdTaxInStatesaleNVAT.Rows.Clear();
            GrdTaxInStatesaleNVAT.Columns.Clear();


            ClsCommon.AddColumnText(GrdTaxInStatesaleNVAT, "Unid");
            ClsCommon.AddColumnText(GrdTaxInStatesaleNVAT, "Sr.No");
            ClsCommon.AddColumnCombo(GrdTaxInStatesaleNVAT, "Type Of Dealer", "Registered|UnRegistered");
            ClsCommon.AddColumnCombo(GrdTaxInStatesaleNVAT, "Type Of Transaction", "With Declaration Form|Without Declaration Form");
            DT = Con.Execute("Select cName  as `Name` , nID   from tbllistfill Where cType ='Rate' and nID between 1 and 13 order by nID ", "tbllistfill");
            ClsCommon.AddColumnCombo(GrdTaxInStatesaleNVAT, "Rate", DT, "Name", "Name");
            DT = Con.Execute("select concat(TP.cName ,'[',concat_ws('+',cRate,cAddRate),'] ') as `CNAME`, GI.nRecId as `cCommID` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(GrdTaxInStatesaleNVAT, "Commodity", DT, "CNAME", "cCommID");
            ClsCommon.AddColumnText(GrdTaxInStatesaleNVAT, "Sales Amount");
            ClsCommon.AddColumnText(GrdTaxInStatesaleNVAT, "Sales Return");
            ClsCommon.AddColumnText(GrdTaxInStatesaleNVAT, "Net Sales Amount");
            ClsCommon.AddColumnCombo(GrdTaxInStatesaleNVAT, "Whether Tax Included ?", "YES|NO");
            ClsCommon.AddColumnText(GrdTaxInStatesaleNVAT, "Tax");
            ClsCommon.AddColumnText(GrdTaxInStatesaleNVAT, "CST Collected");
            ClsCommon.AddColumnDelBtn(GrdTaxInStatesaleNVAT, "Delete");
            ClsCommon.AddColumnText(GrdTaxInStatesaleNVAT, "Edit");

            ClsCommon.GrdReadOnlyCol(GrdTaxInStatesaleNVAT, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxInStatesaleNVAT, 10, true);

            // Same rule as in the VAT grid: the derived amount column is made read-only according
            // to Program.nAutoCal.
            if (Program.nAutoCal == 1)
            {
                ClsCommon.GrdReadOnlyCol(GrdTaxInStatesaleNVAT, 6, true);
            }
            else
            {
                ClsCommon.GrdReadOnlyCol(GrdTaxInStatesaleNVAT, 8, true);
            }


            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleNVAT, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleNVAT, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleNVAT, 4, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleNVAT, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleNVAT, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleNVAT, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleNVAT, 9, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleNVAT, 10, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleNVAT, 11, DataGridViewContentAlignment.MiddleRight);
            GrdTaxInStatesaleNVAT.Columns[0].Visible = false;
            GrdTaxInStatesaleNVAT.Columns[13].Visible = false;
            // These fractions are taken of the form's VAT grid width, not of the parameter's
            // width. Both grids are 721 pixels wide in InitializeComponent, so the results match
            // for as long as the two grids stay the same size.
            GrdTaxInStatesaleNVAT.Columns[1].Width = (int)Convert.ToInt16(0.05 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleNVAT.Columns[3].Width = (int)Convert.ToInt16(0.15 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleNVAT.Columns[4].Width = (int)Convert.ToInt16(0.08 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleNVAT.Columns[5].Width = (int)Convert.ToInt16(0.45 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleNVAT.Columns[6].Width = (int)Convert.ToInt16(0.09 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleNVAT.Columns[7].Width = (int)Convert.ToInt16(0.09 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleNVAT.Columns[8].Width = (int)Convert.ToInt16(0.09 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleNVAT.Columns[9].Width = (int)Convert.ToInt16(0.09 * GrdTaxInStatesaleVAT.Width);
            GrdTaxInStatesaleNVAT.Columns[10].Width = (int)Convert.ToInt16(0.08 * GrdTaxInStatesaleVAT.Width);

            GrdTaxInStatesaleNVAT.Columns[11].Width = (int)Convert.ToInt16(0.09 * GrdTaxInStatesaleVAT.Width);

            GrdTaxInStatesaleNVAT.Columns[12].Width = (int)Convert.ToInt16(0.07 * GrdTaxInStatesaleVAT.Width);
            ClsCommon.GridAlignmentCol(GrdTaxInStatesaleNVAT, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.SetFontBold(GrdTaxInStatesaleNVAT, DataGridViewContentAlignment.MiddleCenter);
            for (int i = 0; i < GrdTaxInStatesaleNVAT.Columns.Count; i++)
            {
                GrdTaxInStatesaleNVAT.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // As in the VAT grid, the commodity column fills the leftover width but stays at least
            // 100 pixels wide.
            GrdTaxInStatesaleNVAT.Columns[5].MinimumWidth = 100;
            GrdTaxInStatesaleNVAT.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Columns must exist before GetDataVat and GetDataNVat run, because both loaders write
        /// into cells by column index. The totals come last so that they are computed from the
        /// loaded rows.
        /// </summary>
        private void FrmTaxableInterstateSales_Load(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            FnTaxIntStateVatGoods(GrdTaxInStatesaleVAT);
            FnTaxIntStateNonVatGoods(GrdTaxInStatesaleNVAT);
            GetDataVat();
            GetDataNVat();
            // Net-sales total goes in TxtGrandTotal and tax total in TxtGrandTotal1. Both boxes
            // are disabled in InitializeComponent, so only code writes them.
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGrandTotal1.Text = Convert.ToString(TaxTotal());

            // The return-register import button is hidden when Program.CheckLockPeriod returns
            // false. The sales-register import stays visible and checks Program.CheckLock at click
            // time instead.
            if (!Program.CheckLockPeriod())
            {
                CmdRImport.Visible = false;
            }
        }



        private void GrdTaxInStatesaleVAT_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Writes back each row of both grids that the user has edited and that has every required
        /// cell filled. Each row is saved by deleting its record and inserting it again, then its
        /// id is written into column 0 and its flag is cleared.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            // When Program.CheckLock returns false nothing is written, and the row flags stay set
            // so that a later Save still picks those rows up.
            if (!Program.CheckLock()) return;
            DbConnection Con = new DbConnection();
            double nTemp;
            for (int i = 0; i < GrdTaxInStatesaleVAT.Rows.Count; i++)
            {
                // A row is saved only when transaction type, rate, commodity, sales amount, net
                // sales, tax included and tax are all non-empty and column 13 holds "1", the flag
                // that CellEndEdit sets. Dealer type, sales return and CST collected may be blank.
                // Loaded rows that were never edited and the trailing new row fail the flag test
                // and are skipped. Appending "" turns a null cell into an empty string, so the
                // tests never see null.
                if (GrdTaxInStatesaleVAT[3, i].Value + "" != "" && GrdTaxInStatesaleVAT.Rows[i].Cells[4].Value + "" != "" && GrdTaxInStatesaleVAT.Rows[i].Cells[5].Value + "" != "" && GrdTaxInStatesaleVAT.Rows[i].Cells[6].Value + "" != "" && GrdTaxInStatesaleVAT.Rows[i].Cells[8].Value + "" != "" && GrdTaxInStatesaleVAT.Rows[i].Cells[9].Value + "" != "" && GrdTaxInStatesaleVAT.Rows[i].Cells[10].Value + "" != "" && GrdTaxInStatesaleVAT.Rows[i].Cells[13].Value + "" == "1")
                {
                    // A blank column 0 marks a row that was never saved, and such a row gets one
                    // more than the largest nRecID in the whole table (1 when the table is empty).
                    // A saved row keeps its stored id.
                    if (GrdTaxInStatesaleVAT[0, i].Value + "" == "")
                    {
                        nTemp = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                    }
                    else
                    {
                        nTemp = Convert.ToInt32(GrdTaxInStatesaleVAT[0, i].Value);
                    }
                    // The delete followed by the insert replaces the record, matched on id, scope
                    // and grid name. For a newly numbered row the delete matches nothing.
                    Con.Execute("Delete From tbltaxinterstatesales where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nPeriod ='" + Program.nPeriod + "'and nReturnID = '" + Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleVAT' and nRecID =" + nTemp + " and  nOfficeID = " + Program.nOfficeID);
                    // Every value goes into the statement as a quoted literal. The rate is the
                    // cell's formatted value, meaning the text the combo shows. The tax-included
                    // flag is stored as 1 for "YES" and 0 for anything else.
                    Con.Execute("INSERT INTO  tbltaxinterstatesales  (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cDealerType,cTraType,nRate,nCommID,nSaleAmt,nSaleReturn,nNetSale,nWTIncluded,nTax,nTaxCollected ) values ( " + nTemp + " ," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + " ," + Program.nOfficeID + ",'GrdTaxInStatesaleVAT','" + ClsCommon.Txt(GrdTaxInStatesaleVAT[2, i].Value + "") + "','" + ClsCommon.Txt(GrdTaxInStatesaleVAT[3, i].Value + "") + "','" + ClsCommon.val(GrdTaxInStatesaleVAT[4, i].FormattedValue + "") + "','" + ClsCommon.val(GrdTaxInStatesaleVAT[5, i].Value + "") + "','" + ClsCommon.val(GrdTaxInStatesaleVAT[6, i].Value + "") + "','" + ClsCommon.val(GrdTaxInStatesaleVAT[7, i].Value + "") + "','" + ClsCommon.val(GrdTaxInStatesaleVAT[8, i].Value + "") + "','" + (ClsCommon.Txt(GrdTaxInStatesaleVAT[9, i].Value + "") == "YES" ? 1 : 0) + "','" + ClsCommon.val(GrdTaxInStatesaleVAT[10, i].Value + "") + "','" + ClsCommon.val(GrdTaxInStatesaleVAT[11, i].Value + "") + "')");


                    // Clearing the flag and writing the id back into column 0 stop a second Save
                    // from inserting the same row again under a new id.
                    GrdTaxInStatesaleVAT.Rows[i].Cells[13].Value = "";
                    GrdTaxInStatesaleVAT.Rows[i].Cells[0].Value = nTemp;
                }
            }

            // Same pass over the non-VAT grid, stored under cTableID GrdTaxInStatesaleNVAT. Here
            // the rate is taken from the cell's raw value rather than its formatted value.
            for (int i = 0; i < GrdTaxInStatesaleNVAT.Rows.Count; i++)
            {
                if (GrdTaxInStatesaleNVAT[3, i].Value + "" != "" && GrdTaxInStatesaleNVAT.Rows[i].Cells[4].Value + "" != "" && GrdTaxInStatesaleNVAT.Rows[i].Cells[5].Value + "" != "" && GrdTaxInStatesaleNVAT.Rows[i].Cells[6].Value + "" != "" && GrdTaxInStatesaleNVAT.Rows[i].Cells[8].Value + "" != "" && GrdTaxInStatesaleNVAT.Rows[i].Cells[9].Value + "" != "" && GrdTaxInStatesaleNVAT.Rows[i].Cells[10].Value + "" != "" && GrdTaxInStatesaleNVAT.Rows[i].Cells[13].Value + "" == "1")
                {
                    if (GrdTaxInStatesaleNVAT[0, i].Value + "" == "")
                    {
                        nTemp = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                    }
                    else
                    {
                        nTemp = Convert.ToInt32(GrdTaxInStatesaleNVAT[0, i].Value);
                    }
                    Con.Execute("Delete From tbltaxinterstatesales where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nPeriod ='" + Program.nPeriod + "'and nReturnID = '" + Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleNVAT' and nRecID =" + nTemp + " and nOfficeID = " + Program.nOfficeID);
                    Con.Execute("INSERT INTO  tbltaxinterstatesales(nRecID ,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cDealerType,cTraType,nRate,nCommID,nSaleAmt,nSaleReturn,nNetSale,nWTIncluded,nTax ,nTaxCollected) values ( " + nTemp + " ," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + " ," + Program.nOfficeID + ",'GrdTaxInStatesaleNVAT','" + ClsCommon.Txt(GrdTaxInStatesaleNVAT[2, i].Value + "") + "','" + ClsCommon.Txt(GrdTaxInStatesaleNVAT[3, i].Value + "") + "','" + ClsCommon.val(GrdTaxInStatesaleNVAT[4, i].Value + "") + "','" + ClsCommon.val(GrdTaxInStatesaleNVAT[5, i].Value + "") + "','" + ClsCommon.val(GrdTaxInStatesaleNVAT[6, i].Value + "") + "','" + ClsCommon.val(GrdTaxInStatesaleNVAT[7, i].Value + "") + "','" + ClsCommon.val(GrdTaxInStatesaleNVAT[8, i].Value + "") + "','" + (ClsCommon.Txt(GrdTaxInStatesaleNVAT[9, i].Value + "") == "YES" ? 1 : 0) + "','" + ClsCommon.val(GrdTaxInStatesaleNVAT[10, i].Value + "") + "','" + ClsCommon.val(GrdTaxInStatesaleNVAT[11, i].Value + "") + "')");
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[13].Value = "";
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[0].Value = nTemp;
                }
            }
        }


        /// <summary>
        /// Replaces the VAT grid's rows with the saved rows for the current scope, in id order. It
        /// leaves each row's edit flag unset, so Save ignores loaded rows until they are edited.
        /// </summary>
        private void GetDataVat()
        {
            int nRow = 0;
            DT = Con.Execute("Select nRecID, nSaleAmt, nSaleReturn , nNetSale, nTax,cDealerType, cTraType, nCommID ,nRate ,nWTIncluded ,nTaxCollected   From tbltaxinterstatesales    Where   nCodeNo = '" + Program.nCodeNo + "'and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID ='" + Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleVAT' and nOfficeID = " + Program.nOfficeID + "  order by nRecID ", "DATA");
            // When no saved rows exist the grid is left exactly as it is.
            if (DT.Rows.Count > 0)
            {
                nRow = DT.Rows.Count;
                // Each pass removes the row just above the last row. With three rows (two data
                // rows and the new row at index 2), i=2 removes index 1 and i=1 removes index 0,
                // leaving only the new row.
                for (int i = GrdTaxInStatesaleVAT.Rows.Count - 1; i > 0; i--)
                {
                    GrdTaxInStatesaleVAT.Rows.RemoveAt(i - 1);
                }
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    // Each Add inserts above the new row, so data row i ends up at index i, and
                    // Rows[i] is safe to address.
                    GrdTaxInStatesaleVAT.Rows.Add(1);
                    GrdTaxInStatesaleVAT.Rows[i].Cells[2].Value = DT.Rows[i]["cDealerType"].ToString();
                    GrdTaxInStatesaleVAT.Rows[i].Cells[3].Value = DT.Rows[i]["cTraType"].ToString();
                    // The stored rate is shown with "%" appended, so a stored 4 appears as "4%".
                    GrdTaxInStatesaleVAT.Rows[i].Cells[4].Value = DT.Rows[i]["nRate"] + "%";
                    // The commodity cell takes the stored detail id, which is the value member of
                    // the commodity combo.
                    GrdTaxInStatesaleVAT.Rows[i].Cells[5].Value = DT.Rows[i]["nCommID"];
                    GrdTaxInStatesaleVAT.Rows[i].Cells[6].Value = DT.Rows[i]["nSaleAmt"].ToString();
                    GrdTaxInStatesaleVAT.Rows[i].Cells[7].Value = DT.Rows[i]["nSaleReturn"].ToString();
                    GrdTaxInStatesaleVAT.Rows[i].Cells[8].Value = DT.Rows[i]["nNetSale"].ToString();
                    // A stored 1 is shown as "YES"; any other stored value is shown as "NO".
                    GrdTaxInStatesaleVAT[9, i].Value = DT.Rows[i]["nWTIncluded"].ToString() == "1" ? "YES" : "NO";
                    GrdTaxInStatesaleVAT.Rows[i].Cells[10].Value = DT.Rows[i]["nTax"].ToString();
                    GrdTaxInStatesaleVAT.Rows[i].Cells[11].Value = DT.Rows[i]["nTaxCollected"].ToString();
                    GrdTaxInStatesaleVAT.Rows[i].Cells[0].Value = DT.Rows[i]["nRecID"].ToString();
                }
                // After the loop Rows[nRow] is the trailing new row, and it gets nRow + 1. Because
                // nRow is at least 1 here, the value is at least 2 and never "1", so Save never
                // picks this row up.
                GrdTaxInStatesaleVAT.Rows[nRow].Cells[13].Value = (nRow + 1);
            }
        }


        /// <summary>
        /// Loads the non-VAT grid the same way as GetDataVat, using cTableID GrdTaxInStatesaleNVAT.
        /// The selected columns come in a different order, but every field is read by name, so the
        /// order makes no difference.
        /// </summary>
        private void GetDataNVat()
        {
            int nRow = 0;
            DT = Con.Execute("Select nRecID, nSaleAmt, nSaleReturn , nNetSale, nTax,cDealerType, cTraType ,nRate , nCommID  ,nWTIncluded ,nTaxCollected From tbltaxinterstatesales   Where   nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and  nPeriod = '" + Program.nPeriod + "' and  nReturnID ='" + Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleNVAT' and nOfficeID = " + Program.nOfficeID + "  order by nRecID ", "DATA");
            if (DT.Rows.Count > 0)
            {
                nRow = DT.Rows.Count;
                for (int i = GrdTaxInStatesaleNVAT.Rows.Count - 1; i > 0; i--)
                {
                    GrdTaxInStatesaleNVAT.Rows.RemoveAt(i - 1);
                }
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    GrdTaxInStatesaleNVAT.Rows.Add(1);
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[2].Value = DT.Rows[i]["cDealerType"].ToString();
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[3].Value = DT.Rows[i]["cTraType"].ToString();
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[4].Value = DT.Rows[i]["nRate"].ToString() + "%";
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[5].Value = DT.Rows[i]["nCommID"];
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[6].Value = DT.Rows[i]["nSaleAmt"].ToString();
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[7].Value = DT.Rows[i]["nSaleReturn"].ToString();
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[8].Value = DT.Rows[i]["nNetSale"].ToString();
                    GrdTaxInStatesaleNVAT[9, i].Value = DT.Rows[i]["nWTIncluded"].ToString() == "1" ? "YES" : "NO";
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[10].Value = DT.Rows[i]["nTax"].ToString();
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[11].Value = DT.Rows[i]["nTaxCollected"].ToString();
                    GrdTaxInStatesaleNVAT.Rows[i].Cells[0].Value = DT.Rows[i]["nRecID"].ToString();
                }
                // Same as the VAT loader: the trailing new row gets nRow + 1, which is never "1".
                GrdTaxInStatesaleNVAT.Rows[nRow].Cells[13].Value = (nRow + 1);
            }
        }


        /// <summary>
        /// Sums net sales (column 8) over every row of both grids, the trailing new rows included,
        /// converting each cell's text with ClsCommon.val. Rows holding 800.46 and 150 give 950.46.
        /// </summary>
        private double GrandTotal()
        {
            double nGTot = 0;
            for (int i = 0; i < GrdTaxInStatesaleVAT.Rows.Count; i++)
            {
                nGTot = Convert.ToDouble(nGTot) + ClsCommon.val(GrdTaxInStatesaleVAT[8, i].Value + "");
            }
            for (int i = 0; i < GrdTaxInStatesaleNVAT.Rows.Count; i++)
            {
                nGTot = Convert.ToDouble(nGTot) + ClsCommon.val(GrdTaxInStatesaleNVAT[8, i].Value + "");
            }

            return nGTot;

        }

        /// <summary>
        /// Sums the tax column (10) over every row of both grids in the same way as GrandTotal.
        /// </summary>
        private double TaxTotal()
        {
            double nGTot = 0;
            for (int i = 0; i < GrdTaxInStatesaleVAT.Rows.Count; i++)
            {
                nGTot = Convert.ToDouble(nGTot) + ClsCommon.val(GrdTaxInStatesaleVAT[10, i].Value + "");
            }
            for (int i = 0; i < GrdTaxInStatesaleNVAT.Rows.Count; i++)
            {
                nGTot = Convert.ToDouble(nGTot) + ClsCommon.val(GrdTaxInStatesaleNVAT[10, i].Value + "");
            }

            return nGTot;

        }
        /// <summary>
        /// Closes the form without saving, so rows still flagged in column 13 are not written.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs for every row addition, including each Rows.Add call in the loaders, and has
        /// ClsCommon.SetReIndex refresh the serial column.
        /// </summary>
        private void GrdTaxInStatesaleVAT_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdTaxInStatesaleVAT, 1);
        }

        private void GrdTaxInStatesaleNVAT_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdTaxInStatesaleNVAT, 1);
        }

        /// <summary>
        /// Runs after any VAT cell edit. It flags the row for Save, rounds amount cells, derives
        /// the locked amount, recalculates tax and CST collected, refreshes both totals, then hands
        /// the row to ClsCommon.CheckFields.
        /// </summary>
        private void GrdTaxInStatesaleVAT_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Every finished edit sets the flag, even in a combo column and even when the value
            // did not change.
            GrdTaxInStatesaleVAT.Rows[e.RowIndex].Cells[13].Value = "1";
            // The column test reads CurrentCell, but the rounding writes to e.ColumnIndex. Amounts
            // are rounded to two places with Math.Round's default to-even rule, so 1000.456
            // becomes 1000.46.
            if (GrdTaxInStatesaleVAT.CurrentCell.ColumnIndex == 6 || GrdTaxInStatesaleVAT.CurrentCell.ColumnIndex == 7 || GrdTaxInStatesaleVAT.CurrentCell.ColumnIndex == 8 || GrdTaxInStatesaleVAT.CurrentCell.ColumnIndex == 11)
            {
                GrdTaxInStatesaleVAT[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(GrdTaxInStatesaleVAT[e.ColumnIndex, e.RowIndex].Value + ""), 2);
            }
            // Mode 0 derives net sales. Sales 1000.46 and return 200 give net 800.46. This runs
            // after an edit in any column of the row, as long as either source cell is filled.
            if (Program.nAutoCal == 0)
            {
                if (GrdTaxInStatesaleVAT[6, e.RowIndex].Value + "" != "" || GrdTaxInStatesaleVAT[7, e.RowIndex].Value + "" != "")
                {
                    GrdTaxInStatesaleVAT[8, e.RowIndex].Value = Math.Round((ClsCommon.val(GrdTaxInStatesaleVAT[6, e.RowIndex].Value + "")), 2) - Math.Round(ClsCommon.val(GrdTaxInStatesaleVAT[7, e.RowIndex].Value + ""), 2);
                }
            }
            else if (Program.nAutoCal == 1)
            {
                // Mode 1 derives the sales amount. Return 200 and net 800.46 give sales 1000.46.
                // Any other mode value derives neither amount.
                if (GrdTaxInStatesaleVAT[7, e.RowIndex].Value + "" != "" || GrdTaxInStatesaleVAT[8, e.RowIndex].Value + "" != "")
                {
                    GrdTaxInStatesaleVAT[6, e.RowIndex].Value = Math.Round((ClsCommon.val(GrdTaxInStatesaleVAT[7, e.RowIndex].Value + "")), 2) + Math.Round(ClsCommon.val(GrdTaxInStatesaleVAT[8, e.RowIndex].Value + ""), 2);
                }
            }
            // The flag passed to Program.CalcTax is 1 only when column 9 reads exactly "YES".
            int WT = GrdTaxInStatesaleVAT[9, e.RowIndex].Value + "" == "YES" ? 1 : 0;
            // Tax is recomputed from the rate text, net sales and the flag only when the edit was
            // in rate, sales amount, sales return, net sales, tax included or CST collected. Edits
            // to dealer type, transaction type or commodity leave the tax unchanged.
            if (e.ColumnIndex == 4 || e.ColumnIndex == 6 || e.ColumnIndex == 7 || e.ColumnIndex == 8 || e.ColumnIndex == 9 || e.ColumnIndex == 11)
            {
                GrdTaxInStatesaleVAT[10, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(GrdTaxInStatesaleVAT[4, e.RowIndex].Value + ""), ClsCommon.val(GrdTaxInStatesaleVAT[8, e.RowIndex].Value + ""), WT);
                // CST collected is reset to the computed tax unless the edit was in the CST column
                // itself. A hand-entered CST therefore lasts only until another of the columns
                // above is edited.
                if(e.ColumnIndex!=11)  GrdTaxInStatesaleVAT[11, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(GrdTaxInStatesaleVAT[4, e.RowIndex].Value + ""), ClsCommon.val(GrdTaxInStatesaleVAT[8, e.RowIndex].Value + ""), WT);
            }
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGrandTotal1.Text = Convert.ToString(TaxTotal());
            // Passes the transaction type, rate, commodity and tax-included columns (3, 4, 5 and
            // 9) of the edited row to ClsCommon.CheckFields.
            ClsCommon.CheckFields("3,4,5,9", e.RowIndex, GrdTaxInStatesaleVAT);
        }

        /// <summary>
        /// Same steps as GrdTaxInStatesaleVAT_CellEndEdit, applied to the non-VAT grid, using the
        /// same column indexes and the same Program.nAutoCal formulas.
        /// </summary>
        private void GrdTaxInStatesaleNVAT_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            GrdTaxInStatesaleNVAT.Rows[e.RowIndex].Cells[13].Value = "1";
            if (GrdTaxInStatesaleNVAT.CurrentCell.ColumnIndex == 6 || GrdTaxInStatesaleNVAT.CurrentCell.ColumnIndex == 7 || GrdTaxInStatesaleNVAT.CurrentCell.ColumnIndex == 8 || GrdTaxInStatesaleNVAT.CurrentCell.ColumnIndex == 11)
            {
                GrdTaxInStatesaleNVAT[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(GrdTaxInStatesaleNVAT[e.ColumnIndex, e.RowIndex].Value + ""), 2);
            }
            if (Program.nAutoCal == 0)
            {
                if (GrdTaxInStatesaleNVAT[6, e.RowIndex].Value + "" != "" || GrdTaxInStatesaleNVAT[7, e.RowIndex].Value + "" != "")
                {
                    GrdTaxInStatesaleNVAT[8, e.RowIndex].Value = Math.Round(ClsCommon.val(GrdTaxInStatesaleNVAT[6, e.RowIndex].Value + ""), 2) - Math.Round(ClsCommon.val(GrdTaxInStatesaleNVAT[7, e.RowIndex].Value + ""), 2);
                }
            }

            else if (Program.nAutoCal == 1)
            {
                if (GrdTaxInStatesaleNVAT[7, e.RowIndex].Value + "" != "" || GrdTaxInStatesaleNVAT[8, e.RowIndex].Value + "" != "")
                {
                    GrdTaxInStatesaleNVAT[6, e.RowIndex].Value = Math.Round(ClsCommon.val(GrdTaxInStatesaleNVAT[7, e.RowIndex].Value + ""), 2) + Math.Round(ClsCommon.val(GrdTaxInStatesaleNVAT[8, e.RowIndex].Value + ""), 2);
                }
            }
            int WT = GrdTaxInStatesaleNVAT[9, e.RowIndex].Value + "" == "YES" ? 1 : 0;
            if (e.ColumnIndex == 4 || e.ColumnIndex == 6 || e.ColumnIndex == 7 || e.ColumnIndex == 8 || e.ColumnIndex == 9 || e.ColumnIndex == 11)
            {
                GrdTaxInStatesaleNVAT[10, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(GrdTaxInStatesaleNVAT[4, e.RowIndex].Value + ""), ClsCommon.val(GrdTaxInStatesaleNVAT[8, e.RowIndex].Value + ""), WT);
                if (e.ColumnIndex != 11) GrdTaxInStatesaleNVAT[11, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(GrdTaxInStatesaleNVAT[4, e.RowIndex].Value + ""), ClsCommon.val(GrdTaxInStatesaleNVAT[8, e.RowIndex].Value + ""), WT);
            }
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGrandTotal1.Text = Convert.ToString(TaxTotal());
            ClsCommon.CheckFields("3,4,5,9", e.RowIndex, GrdTaxInStatesaleNVAT);
        }


        /// <summary>
        /// Key filter for the VAT grid's amount editors. Once the edited text has 14 characters,
        /// every key except backspace (code 8) is dropped silently. Otherwise only digits, '.' and
        /// backspace get through; any other character, '-' included, shows a message and is
        /// dropped. The length test runs first, so a fifteenth character produces no message.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (GrdTaxInStatesaleVAT.Rows[GrdTaxInStatesaleVAT.CurrentCell.RowIndex].Cells[GrdTaxInStatesaleVAT.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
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
        /// The grid reuses one editing TextBox across cells. The handler is therefore removed
        /// before it is added again; otherwise each edit would attach another copy and the message
        /// would show several times. Only columns 6, 7, 8 and 11 get the filter. The grid's text
        /// editor derives from TextBox, so it passes the base-type test, while combo editors do not
        /// and are skipped.
        /// </summary>
        private void GrdTaxInStatesaleVAT_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox t1 = e.Control as TextBox;
                t1.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (GrdTaxInStatesaleVAT.CurrentCell.ColumnIndex == 6 || GrdTaxInStatesaleVAT.CurrentCell.ColumnIndex == 7 || GrdTaxInStatesaleVAT.CurrentCell.ColumnIndex == 8 || GrdTaxInStatesaleVAT.CurrentCell.ColumnIndex == 11)
                {
                    t1.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

        /// <summary>
        /// Same key filter as txtEdit_KeyPress, but it reads the non-VAT grid's current cell for
        /// the length test.
        /// </summary>
        private void txtEdit_KeyPress1(object sender, KeyPressEventArgs e)
        {
            if (GrdTaxInStatesaleNVAT.Rows[GrdTaxInStatesaleNVAT.CurrentCell.RowIndex].Cells[GrdTaxInStatesaleNVAT.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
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
        /// Attaches txtEdit_KeyPress1 to the non-VAT grid's text editor for columns 6, 7, 8 and 11,
        /// removing it first for the same reason as in the VAT grid.
        /// </summary>
        private void GrdTaxInStatesaleNVAT_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox t1 = e.Control as TextBox;
                t1.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress1);
                if (GrdTaxInStatesaleNVAT.CurrentCell.ColumnIndex == 6 || GrdTaxInStatesaleNVAT.CurrentCell.ColumnIndex == 7 || GrdTaxInStatesaleNVAT.CurrentCell.ColumnIndex == 8 || GrdTaxInStatesaleNVAT.CurrentCell.ColumnIndex == 11)
                {
                    t1.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress1);
                }
            }
        }






        /// <summary>
        /// A click in the delete column (12) removes the row. Clicks on the header (row -1) and on
        /// the trailing new row (index Count - 1), which cannot be removed, are ignored.
        /// </summary>
        private void GrdTaxInStatesaleVAT_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 12 && GrdTaxInStatesaleVAT.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
            {
                // When Program.CheckLock returns false the row stays in both the grid and the
                // table.
                if (!Program.CheckLock()) return;
                // The dialog result is compared through its enum name, so only the Yes button goes
                // on.
                if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                {
                    // A row with no id in column 0 was never saved, so it is only removed from the
                    // grid.
                    if (GrdTaxInStatesaleVAT[0, e.RowIndex].Value + "" != "")
                    {
                        // The database delete is limited to the row's id, the current scope and
                        // this grid's cTableID.
                        Con.Execute("Delete From tbltaxinterstatesales where nRecId = " + GrdTaxInStatesaleVAT[0, e.RowIndex].Value + " and  nCodeNo = " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and cTableID = 'GrdTaxInStatesaleVAT' and nOfficeID = " + Program.nOfficeID);
                    }
                    GrdTaxInStatesaleVAT.Rows.RemoveAt(e.RowIndex);
                    // After the removal, ClsCommon.SetReIndex is called on the serial column with
                    // an extra argument of 0.
                    ClsCommon.SetReIndex(GrdTaxInStatesaleVAT, 1, 0);
                }
            }
        }

        /// <summary>
        /// Same delete flow for the non-VAT grid, limited to cTableID GrdTaxInStatesaleNVAT.
        /// </summary>
        private void GrdTaxInStatesaleNVAT_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 12 && GrdTaxInStatesaleNVAT.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
            {
                if (!Program.CheckLock()) return;
                if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                {
                    if (GrdTaxInStatesaleNVAT[0, e.RowIndex].Value + "" != "")
                    {
                        Con.Execute("Delete From tbltaxinterstatesales where nRecId = " + GrdTaxInStatesaleNVAT[0, e.RowIndex].Value + " and nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nPeriod ='" + Program.nPeriod + "'and nReturnID = '" + Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleNVAT' and nOfficeID = " + Program.nOfficeID + "  ");
                    }
                    GrdTaxInStatesaleNVAT.Rows.RemoveAt(e.RowIndex);
                    ClsCommon.SetReIndex(GrdTaxInStatesaleNVAT, 1, 0);
                }
            }
        }

        /// <summary>
        /// Rebuilds both grids from the sales register. ImportVAT and ImportNonVAT write to the
        /// table, and only then do the loaders read it back. The two must run in that order, or the
        /// grids show the old rows.
        /// </summary>
        private void CmdImport_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
            {
                // Each import replaces its grid's saved rows only when its source query returns
                // rows. With no source rows, the existing saved data stays and the reload shows it
                // again.
                ImportVAT();
                ImportNonVAT();
                GetDataVat();
                GetDataNVat();
                TxtGrandTotal.Text = Convert.ToString(GrandTotal());
                TxtGrandTotal1.Text = Convert.ToString(TaxTotal());
            }
        }

        /// <summary>
        /// Replaces the saved VAT rows with one row per group of interstate VAT sales.
        /// </summary>
        private void ImportVAT()
        {
            DbConnection Con = new DbConnection();
            DataTable Tab = new DataTable();
            double nRecID = 0;
            double nAmt = 0;
            double nNetAmt = 0;
            double nTax = 0;
            // Groups VAT sales made against or without a C form by commodity, rate, tax-included
            // flag and sale type, summing gross amount, non-taxable charges and CST collected.
            // Sale type is mapped to the grid's declaration wording. Dealer type keeps
            // "Registered", turns "Non Registered" into "UnRegistered" and blanks anything else.
            // The tax-included flag is inverted: a source '0' becomes '1' and any other value
            // becomes '0'.
            Tab = Con.Execute("Select nCommID,IF(cSaleType='Sales Against C Form','With Declaration Form','Without Declaration Form') as `cSaleType`,cGoodsType,IF(cDealerType = 'Registered', 'Registered',IF(cDealerType = 'Non Registered','UnRegistered','')) as `Dealer Type`,cQty,IFNULL(Sum(nGAmount),0) as `GAmount` ,IFNULL(Sum(nNonTaxCharge),0) as `NetCharge`,nRate,IF(nWTIncluded = '0', '1','0') as `nWTIncluded`,IFNULL(Sum(nCSTCollected),0) as `nCSTCollected` From tblinterstatedetails Where nCodeNo = " + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod =" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cGoodsType='VAT' and cSaleType In ('Sales Against C Form','Sales Without C Form') Group By nCommID,nRate,nWTIncluded,cSaleType  ", "tblinterstatedetails");
            if (Tab.Rows.Count > 0)
            {
                // The grid is cleared and every saved VAT row in scope is deleted before any
                // insert, so the import replaces the data rather than merging it. Unsaved grid
                // edits are lost.
                GrdTaxInStatesaleVAT.Rows.Clear();
                Con.ExecuteResult("Delete From tbltaxinterstatesales  Where nCodeNo = " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cTableID='GrdTaxInStatesaleVAT'");
                for (int i = 0; i < Tab.Rows.Count; i++)
                {
                    nTax = ClsCommon.val("" + Tab.Rows[i]["nCSTCollected"]);
                    // Net amount is gross minus non-taxable charges, passed through
                    // ClsCommon.CheckNegative. Gross 1200 and charges 200 give 1000.
                    nNetAmt = ClsCommon.CheckNegative(ClsCommon.val(Tab.Rows[i]["GAmount"].ToString()) - ClsCommon.val(Tab.Rows[i]["NetCharge"].ToString()));
                    // Tax comes from Program.CalcTax using the group's rate, the net amount and
                    // the inverted flag.
                    nAmt = Program.CalcTax(ClsCommon.val(Tab.Rows[i]["nRate"].ToString()), nNetAmt, "" + Tab.Rows[i]["nWTIncluded"] == "1" ? 1 : 0);
                    // When the summed CST collected is zero, the computed tax is stored as the
                    // collected amount as well.
                    if (nTax == 0) nTax = nAmt;

                    // Ids are taken one at a time as one more than the table's current largest
                    // nRecID, so each insert sees the previous one.
                    nRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                    // Sales amount and net sales both receive the net amount and sales return is
                    // stored as 0, so a later return import can adjust them.
                    Con.Execute("INSERT INTO  tbltaxinterstatesales (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cDealerType,cTraType,nRate,nCommID,nSaleAmt,nSaleReturn,nNetSale,nWTIncluded,nTax,nTaxCollected) values (" + ClsCommon.val("" + nRecID) + ", " + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + ", " + Program.nOfficeID + " ,'GrdTaxInStatesaleVAT','" + ClsCommon.Txt(Tab.Rows[i]["Dealer Type"].ToString()) + "','" + ClsCommon.Txt(Tab.Rows[i]["cSaleType"].ToString()) + "'," + ClsCommon.val(Tab.Rows[i]["nRate"].ToString()) + "," + ClsCommon.val(Tab.Rows[i]["nCommID"].ToString()) + "," + nNetAmt + ",'0'," + nNetAmt + "," + ClsCommon.val(Tab.Rows[i]["nWTIncluded"].ToString()) + "," + nAmt + "," + nTax + ")");
                }
            }
        }


        /// <summary>
        /// Same as ImportVAT, for goods of type 'Non VAT', stored under cTableID
        /// GrdTaxInStatesaleNVAT.
        /// </summary>
        private void ImportNonVAT()
        {
            DbConnection Con = new DbConnection();
            DataTable Tab = new DataTable();
            double nRecID = 0;
            double nAmt = 0;
            double nNetAmt = 0;
            double nTax = 0;
            // Same grouping, mapping and flag inversion as the VAT query; only the goods-type
            // filter differs.
            Tab = Con.Execute("Select nCommID,IF(cSaleType='Sales Against C Form','With Declaration Form','Without Declaration Form') as `cSaleType`,cGoodsType,IF(cDealerType = 'Registered', 'Registered',IF(cDealerType = 'Non Registered','UnRegistered','')) as `Dealer Type`,cQty,IFNULL(Sum(nGAmount),0) as `GAmount` ,IFNULL(Sum(nNonTaxCharge),0) as `NetCharge`,nRate,IF(nWTIncluded = '0', '1','0') as `nWTIncluded` ,IFNULL(Sum(nCSTCollected),0) as `nCSTCollected` From tblinterstatedetails Where nCodeNo = " + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod =" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cGoodsType='Non VAT' and cSaleType In ('Sales Against C Form','Sales Without C Form') Group By nCommID,nRate,nWTIncluded,cSaleType  ", "tblinterstatedetails");
            if (Tab.Rows.Count > 0)
            {
                GrdTaxInStatesaleNVAT.Rows.Clear();
                Con.ExecuteResult("Delete From tbltaxinterstatesales  Where nCodeNo = " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cTableID='GrdTaxInStatesaleNVAT'");
                for (int i = 0; i < Tab.Rows.Count; i++)
                {
                    nTax = ClsCommon.val("" + Tab.Rows[i]["nCSTCollected"]);
                    nNetAmt = ClsCommon.CheckNegative(ClsCommon.val(Tab.Rows[i]["GAmount"].ToString()) - ClsCommon.val(Tab.Rows[i]["NetCharge"].ToString()));
                    nAmt = Program.CalcTax(ClsCommon.val(Tab.Rows[i]["nRate"].ToString()), nNetAmt, "" + Tab.Rows[i]["nWTIncluded"] == "1" ? 1 : 0);
                    if (nTax == 0) nTax = nAmt;

                    nRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                    Con.Execute("INSERT INTO  tbltaxinterstatesales (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cDealerType,cTraType,nRate,nCommID,nSaleAmt,nSaleReturn,nNetSale,nWTIncluded,nTax,nTaxCollected) values ( " + ClsCommon.val("" + nRecID) + ", " + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + ", " + Program.nOfficeID + " ,'GrdTaxInStatesaleNVAT','" + ClsCommon.Txt(Tab.Rows[i]["Dealer Type"].ToString()) + "','" + ClsCommon.Txt(Tab.Rows[i]["cSaleType"].ToString()) + "'," + ClsCommon.val(Tab.Rows[i]["nRate"].ToString()) + "," + ClsCommon.val(Tab.Rows[i]["nCommID"].ToString()) + "," + nNetAmt + ",'0'," + nNetAmt + "," + ClsCommon.val(Tab.Rows[i]["nWTIncluded"].ToString()) + "," + nAmt + "," + nTax + ")");
                }
            }
        }

        /// <summary>
        /// Folds interstate sale returns into the saved rows. Unlike the sales-register import, it
        /// deletes nothing. The loaders then rebuild both grids and the totals are refreshed.
        /// </summary>
        private void CmdRImport_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            // Only a "No" answer cancels; closing the dialog any other way lets the import run.
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No") return;
            VATReturnRegisterVAT();
            VATReturnRegisterNONVAT();
            GetDataVat();
            GetDataNVat();
            TxtGrandTotal.Text = Convert.ToString(GrandTotal());
            TxtGrandTotal1.Text = Convert.ToString(TaxTotal());
        }

        /// <summary>
        /// Sums sale-return values (nRTaxVal) for VAT goods in interstate sales, per commodity and
        /// sale description, and either adds a row for each group or updates the matching saved VAT
        /// row.
        /// </summary>
        private void VATReturnRegisterVAT()
        {
            DataTable TAB = new DataTable();
            double nRecID = 0;
            // The sale description is mapped to the same declaration wording the grid uses for
            // transaction type, so it can be matched against cTraType.
            TAB = Con.Execute("select PRD.nRecID,IF(cSaleDes='Sales Against C Form','With Declaration Form','Without Declaration Form') as `cSaleDes`,nCommID,Sum(nRTaxVal) as `nRTaxVal` from tblSaleRetDet PRD left join tblcommoditydetails as COM on nCommID=COM.nRecID Where PRD.nCodeNo = " + Program.nCodeNo + " and PRD.nFinYear=" + Program.cFinYear + " and PRD.nPeriod =" + Program.nPeriod + " and PRD.nReturnID=" + Program.nReturnID + " and PRD.nOfficeID = " + Program.nOfficeID + " and cGoodsType = 'Vat' and cSaleDes  IN('Sales Without C Form','Sales Against C Form') and cSaleType = 'Interstate Sales' Group By nCommID ,cSaleDes ", "TSALE1");
            for (int i = 0; i < TAB.Rows.Count; i++)
            {
                // A saved row matches when it has the same scope, commodity and transaction type
                // under the VAT grid's cTableID.
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + TAB.Rows[i]["nCommID"].ToString() + "' and cTableID = 'GrdTaxInStatesaleVAT' and cTraType = '" + TAB.Rows[i]["cSaleDes"].ToString() + "'")) == 0)
                {
                    // With no match, a row is inserted with rate text '1%' and with both sales
                    // amount and sales return set to the return value; a return of 200 gives sales
                    // 200 and return 200. Net sales, tax, dealer type and the tax-included flag
                    // are not given values.
                    nRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                    Con.Execute("INSERT INTO tbltaxinterstatesales(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nRate,nSaleAmt,nSaleReturn,cTraType) values ( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'GrdTaxInStatesaleVAT','" + ClsCommon.val(TAB.Rows[i]["nCommID"].ToString()) + "','1%','" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString()) + "','" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString()) + "','" + TAB.Rows[i]["cSaleDes"].ToString() + "')");
                }
                else
                {
                    // With a match, that row's id is fetched so that the update below touches only
                    // that row.
                    nRecID = Convert.ToInt32(Con.ExecuteResult("select nRecID from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + TAB.Rows[i]["nCommID"].ToString() + "' and cTableID = 'GrdTaxInStatesaleVAT'and cTraType = '" + TAB.Rows[i]["cSaleDes"].ToString() + "' "));
                    string sTemp = "";
                    // The return overwrites the stored one rather than adding to it, so repeating
                    // the import gives the same result. In mode 0, net 800 and return 200 give
                    // sales 1000. In any other mode, sales 1000 and return 200 give net 800.
                    if (Program.nAutoCal == 0)
                    {
                        sTemp = "nSaleReturn =" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString()) + ", nSaleAmt = nNetSale+" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString());
                    }
                    else
                    {
                        sTemp = "nSaleReturn =" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString()) + ", nNetSale=nSaleAmt-" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString());
                    }
                    // Tax and CST collected are not recomputed here; they change only through a
                    // later cell edit or a sales-register import.
                    Con.Execute("UPDATE tbltaxinterstatesales SET  cTraType='" + TAB.Rows[i]["cSaleDes"].ToString() + "', nCommID = '" + TAB.Rows[i]["nCommID"].ToString() + "' , " + sTemp + " where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'GrdTaxInStatesaleVAT' ");
                }
            }
        }



        /// <summary>
        /// Same as VATReturnRegisterVAT, for goods of type 'Non Vat', matching and writing rows
        /// under cTableID GrdTaxInStatesaleNVAT.
        /// </summary>
        private void VATReturnRegisterNONVAT()
        {
            DataTable TAB = new DataTable();
            double nRecID = 0;
            TAB = Con.Execute("select PRD.nRecID,IF(cSaleDes='Sales Against C Form','With Declaration Form','Without Declaration Form') as `cSaleDes`,nCommID,Sum(nRTaxVal) as `nRTaxVal` from tblSaleRetDet PRD left join tblcommoditydetails as COM on nCommID=COM.nRecID Where PRD.nCodeNo = " + Program.nCodeNo + " and PRD.nFinYear=" + Program.cFinYear + " and PRD.nPeriod =" + Program.nPeriod + " and PRD.nReturnID=" + Program.nReturnID + " and PRD.nOfficeID = " + Program.nOfficeID + " and cGoodsType = 'Non Vat' and cSaleDes  IN('Sales Without C Form','Sales Against C Form') and cSaleType = 'Interstate Sales' Group By nCommID ,cSaleDes ", "TSALE1");
            for (int i = 0; i < TAB.Rows.Count; i++)
            {
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + TAB.Rows[i]["nCommID"].ToString() + "' and cTableID = 'GrdTaxInStatesaleNVAT' and cTraType = '" + TAB.Rows[i]["cSaleDes"].ToString() + "'")) == 0)
                {
                    nRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                    Con.Execute("INSERT INTO tbltaxinterstatesales(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nRate,nSaleAmt,nSaleReturn,cTraType) values ( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'GrdTaxInStatesaleNVAT','" + ClsCommon.val(TAB.Rows[i]["nCommID"].ToString()) + "','1%','" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString()) + "','" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString()) + "','" + TAB.Rows[i]["cSaleDes"].ToString() + "')");
                }
                else
                {
                    nRecID = Convert.ToInt32(Con.ExecuteResult("select nRecID from tbltaxinterstatesales where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + TAB.Rows[i]["nCommID"].ToString() + "' and cTableID = 'GrdTaxInStatesaleNVAT' and cTraType = '" + TAB.Rows[i]["cSaleDes"].ToString() + "' "));
                    string sTemp = "";
                    // Same formulas as the VAT version, chosen by Program.nAutoCal: mode 0
                    // rebuilds the sales amount from net sales, any other mode rebuilds net sales
                    // from the sales amount.
                    if (Program.nAutoCal == 0)
                    {
                        sTemp = "nSaleReturn =" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString()) + ", nSaleAmt = nNetSale+" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString());
                    }
                    else
                    {
                        sTemp = "nSaleReturn =" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString()) + ", nNetSale=nSaleAmt-" + ClsCommon.val(TAB.Rows[i]["nRTaxVal"].ToString());
                    }
                    Con.Execute("UPDATE tbltaxinterstatesales SET  cTraType='" + TAB.Rows[i]["cSaleDes"].ToString() + "', nCommID = '" + TAB.Rows[i]["nCommID"].ToString() + "' , " + sTemp + " where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID = 'GrdTaxInStatesaleNVAT' ");
                }
            }
        }
    }
}
