/*
 * Lists, edits, saves and deletes sales-return detail rows in GrdSaleRtnDtl, always scoped to the
 * code number, financial year, period, return and office held in Program's static fields. Load
 * binds the customer filter combo, builds the grid's columns in FnSalesRtnDtl, then fills the rows
 * through FillRecord1, which the filter controls also call to reload. Editing a cell puts "1" into
 * the hidden EditId column, fills derived cells (address, TIN, rates, totals) and turns Exit into
 * Cancel. CmdSave_Click writes only the marked rows back as a delete followed by an insert, and
 * Cancel reloads from the database. Every method reads grid cells by fixed column number, so the
 * column order in FnSalesRtnDtl is a contract that all of them share.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmSalesReturnDetail : Form
    {
        #region Field_Defination

        /// <summary>
        /// Column positions in GrdSaleRtnDtl, in the order FnSalesRtnDtl adds them. Only enumEdit
        /// is used by name; other methods use the same numbers as literals, so moving a column
        /// means updating both those literals and these constants.
        /// </summary>
        const int enumid = 0;
        const int enumSrno = 1;
        const int enumReOfGd = 2;
        const int enumNmOfPu = 3;
        const int enumAdd = 4;
        const int enumTin = 5;
        const int enumTyOfSl = 6;
        const int enumDesSl = 7;
        const int enumTyOfGd = 8;
        const int enumNmOfCm = 9;
        const int enumRtOfTx = 10;
        const int enumAdRt = 11;
        const int enumINo = 12;
        const int enumIDt = 13;
        const int enumQM = 14;
        const int enumTxVGd1 = 15;
        const int enumAmOfTx1 = 16;
        const int enumTot1 = 17;
        const int enumQnt = 18;
        const int enumTxVGd2 = 19;
        const int enumAmtOfTx2 = 20;
        const int enumTot2 = 21;
        const int enumSnCrNt = 22;
        const int enumDt1 = 23;
        const int enumSnDrNt = 24;
        const int enumDt2 = 25;
        const int enumUnit = 26;
        const int enumDel = 27;
        const int enumEdit = 28;
        #endregion
        /// <summary>
        /// Set to true as the last step of Load, after the grid has been built and filled.
        /// </summary>
        private bool blndone = false;
        public FrmSalesReturnDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Doubles each backslash and each single quote so the value can sit inside a single-quoted
        /// SQL literal, e.g. it's becomes it''s; null becomes an empty string.
        /// </summary>
        private static string SqlText(string strValue)
        {
            if (strValue == null) return "";
            return strValue.Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// Rebuilds the grid from nothing, producing 29 columns (0 to 28) that match the enum
        /// constants. The grid comes in as a parameter with the same name as the form field; Load
        /// passes the form's own grid.
        /// </summary>
        public void FnSalesRtnDtl(DataGridView GrdSaleRtnDtl)
        {
            ClsCommon objCom = new ClsCommon();
            DataTable RsTmp = new DataTable();
            DbConnection Conn = new DbConnection();
            ClsAuditReport objAud = new ClsAuditReport();

            GrdSaleRtnDtl.RowHeadersVisible = false;
            GrdSaleRtnDtl.ColumnHeadersVisible = true;
            // Rows are cleared before the columns are removed, so the grid holds no rows while its
            // schema changes.
            GrdSaleRtnDtl.Rows.Clear();
            GrdSaleRtnDtl.Columns.Clear(); //Clear all the previous tables' columns  
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Unid");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Sr.No");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Date of receipt of goods returned * ", 10);
            // The purchaser combo shows the customer name but stores nRecID. CellEndEdit and
            // CmdSave_Click read column 3 as that customer id.
            RsTmp = Conn.Execute("Select cName  as `Name` ," + "nRecID from tblcustomer Where  nCodeno =" + Program.nCodeNo + "  and cType ='CUST' ", "tbllistfill");
            ClsCommon.AddColumnCombo(GrdSaleRtnDtl, "Name of Purchaser* ", RsTmp, "Name", "nRecID");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Address", 75);
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "TIN", 11);
            // Fixed choices are given as one '|'-separated string. CellEndEdit compares Type Of
            // Sales and Describe Sales against these exact texts, so renaming an option here needs
            // the same change there.
            ClsCommon.AddColumnCombo(GrdSaleRtnDtl, "Type Of Sales", "Local Sales|Interstate Sales");
            string strSaleType = "Sales in Own A/c|Sales Through Commission agent|Sales in ex UP Principle|Sale of exempt goods|Sales in UP Principle A/c|Sales in Import|Sales Without C Form|Sales Against C Form|Sales Against H Form|Exempt Sales|Others";
            ClsCommon.AddColumnCombo(GrdSaleRtnDtl, "Describe Sales", strSaleType);
            ClsCommon.AddColumnCombo(GrdSaleRtnDtl, "Type Of Good", "Vat|Non Vat");
            // Each commodity is labelled "(rate+addrate)name". For example, cRate 5, cAddRate 1
            // and name Rice give "(5+1)Rice". The stored value is the tblcommoditydetails nRecID,
            // which CellEndEdit uses to fetch the two rates.
            RsTmp = Conn.Execute("select Concat('(', GI.cRate,'+'," +
                                "GI.cAddRate,')',TP.cName) as `CNAME`," +
                                " GI.nRecID as `cCommID` From " +
                                " tblcommoditydetails GI " +
                                "Inner join " +
                                "tblcommoditymaster TP  on GI.cCommID = TP.nRecID" +
                                " Where nCodeNo = '" + Program.nCodeNo + "'" +
                                "and nFinYear = '" + Program.cFinYear + "'" +
                                " and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(GrdSaleRtnDtl, "Name of Commodity *", RsTmp, "CNAME", "cCommID");

            // Columns 14 to 17 hold the original invoice's quantity, taxable value, tax and total.
            // Columns 18 to 21 below hold the same four figures for the returned goods, matching
            // nQty/nTaxVal/nAmt and nReturnQty/nRTaxVal/nRAmt in the save.
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Rate Of Tax", 50);
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Add Rate", 10);
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Invoice No", 50);
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Invoice Date", 10);
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Quantity / measure", 14);
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Taxable Value Of Goods*", 14);
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Amount of tax ", 14);
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Total ", 14);


            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Quantity");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Taxable Value Of Goods*");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Amount of Tax");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Total");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "S.No.of Credit Note Issued");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Date");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "S.No.of Debit Note Issued");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Date");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "Units");
            ClsCommon.AddColumnDelBtn(GrdSaleRtnDtl, "Delete");
            ClsCommon.AddColumnText(GrdSaleRtnDtl, "EditId");

            // Column 0 holds the database nRecID and EditId holds the edit mark. Both are needed
            // by code but hidden from the user.
            GrdSaleRtnDtl.Columns[0].Visible = false;
            GrdSaleRtnDtl.Columns[enumEdit].Visible = false;
            // Widths are fractions of the grid width at this moment. For a 774-pixel grid, column
            // 1 gets 0.07*774 = 54.18, which Convert.ToInt16 rounds to 54, and column 6 gets
            // 0.3*774 = 232.2, which rounds to 232.
            GrdSaleRtnDtl.Columns[1].Width = (int)Convert.ToInt16(0.07 * GrdSaleRtnDtl.Width);
            GrdSaleRtnDtl.Columns[2].Width = (int)Convert.ToInt16(0.1 * GrdSaleRtnDtl.Width);
            GrdSaleRtnDtl.Columns[3].Width = (int)Convert.ToInt16(0.1 * GrdSaleRtnDtl.Width);
            GrdSaleRtnDtl.Columns[4].Width = (int)Convert.ToInt16(0.1 * GrdSaleRtnDtl.Width);
            GrdSaleRtnDtl.Columns[5].Width = (int)Convert.ToInt16(0.1 * GrdSaleRtnDtl.Width);
            GrdSaleRtnDtl.Columns[6].Width = (int)Convert.ToInt16(0.3 * GrdSaleRtnDtl.Width);
            GrdSaleRtnDtl.Columns[7].Width = (int)Convert.ToInt16(0.1 * GrdSaleRtnDtl.Width);
            GrdSaleRtnDtl.Columns[8].Width = (int)Convert.ToInt16(0.1 * GrdSaleRtnDtl.Width);
            GrdSaleRtnDtl.Columns[9].Width = (int)Convert.ToInt16(0.1* GrdSaleRtnDtl.Width);
            GrdSaleRtnDtl.Columns[10].Width = (int)Convert.ToInt16(0.1 * GrdSaleRtnDtl.Width);
            GrdSaleRtnDtl.Columns[11].Width = (int)Convert.ToInt16(0.1 * GrdSaleRtnDtl.Width);
            GrdSaleRtnDtl.Columns[12].Width = (int)Convert.ToInt16(0.1 * GrdSaleRtnDtl.Width);

            // Sr.No, address, TIN, both rates and both totals are filled by code (renumbering,
            // customer lookup, commodity lookup, sums), so the user cannot type into them.
            GrdSaleRtnDtl.Columns[1].ReadOnly = true;
            ClsCommon.GrdReadOnlyCol(GrdSaleRtnDtl, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdSaleRtnDtl, 4, true);
            ClsCommon.GrdReadOnlyCol(GrdSaleRtnDtl, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdSaleRtnDtl, 10, true);
            ClsCommon.GrdReadOnlyCol(GrdSaleRtnDtl, 11, true);
            ClsCommon.GrdReadOnlyCol(GrdSaleRtnDtl, 17, true);
            ClsCommon.GrdReadOnlyCol(GrdSaleRtnDtl, 21, true);
            GrdSaleRtnDtl.Columns[2].MinimumWidth = 100;
            // The return-date column takes whatever width is left over, but never less than 100
            // pixels.
            GrdSaleRtnDtl.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            GrdSaleRtnDtl.Rows.Add(1);

            // The rate and amount columns are right-aligned so the figures line up.
            GrdSaleRtnDtl.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSaleRtnDtl.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            GrdSaleRtnDtl.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSaleRtnDtl.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSaleRtnDtl.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSaleRtnDtl.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSaleRtnDtl.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSaleRtnDtl.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSaleRtnDtl.Columns[19].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSaleRtnDtl.Columns[20].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSaleRtnDtl.Columns[21].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


        }
        /// <summary>
        /// Binds cboNM to the customer list. Load calls this before the grid has any columns, so
        /// the handlers are detached first to stop the binding from running FillRecord1 against an
        /// empty grid.
        /// </summary>
        private void FillCombo()
        {
            cboNM.SelectedIndexChanged -= new System.EventHandler(this.cboNM_SelectedIndexChanged);
            cboNM.TextChanged -= new System.EventHandler(this.cboNM_TextChanged);
            DbConnection Conn = new DbConnection();
            DataTable RsTmp = Conn.Execute("Select cName  as `Name` ,nRecID from tblcustomer Where  nCodeno =" + Program.nCodeNo + "  and cType ='CUST' ", "tbllistfill");
            cboNM.DataSource = RsTmp;
            cboNM.DisplayMember = "Name";
            cboNM.ValueMember = "nRecID";
            // Clears the displayed text so that no customer appears chosen at start-up.
            cboNM.Text = "";
            // Hooked again only after the list is bound and the text is cleared, so later user
            // picks refilter the grid.
            cboNM.SelectedIndexChanged += new System.EventHandler(this.cboNM_SelectedIndexChanged);
            cboNM.TextChanged -= new System.EventHandler(this.cboNM_TextChanged);
        }
        /// <summary>
        /// The order matters: bind the combo, then create the grid columns, then load every row for
        /// the current return. FillRecord1 is called with purchaser 0 and empty strings, which
        /// means no filter.
        /// </summary>
        private void FrmSalesReturnDetail_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            FillCombo();
            FnSalesRtnDtl(GrdSaleRtnDtl);
            FillRecord1(0, "", "", "", enumSearch.enumSelect, false);
            blndone = true;

        }

        /// <summary>
        /// Writes back every row marked as edited. A row is saved by deleting any record with the
        /// same id and then inserting the row in full, so new rows and changed rows take the same
        /// path.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            string strSqlIns = string.Empty, strSqlUpd = string.Empty, strSqlDel = string.Empty;
            // Nothing is written when Program.CheckLock returns false.
            if (!Program.CheckLock()) return;

            DbConnection Conn = new DbConnection();

            double dblID = 0;
            for (int i = 0; i < GrdSaleRtnDtl.Rows.Count; i++)
            {
                // A row is saved only if it has a purchaser, an original taxable value, a returned
                // taxable value and a commodity, and also carries the "1" edit mark. A marked row
                // missing any of these is skipped and keeps its mark, so a later save can pick it
                // up.
                if (Convert.ToString(GrdSaleRtnDtl[3, i].Value) != ""
                    && Convert.ToString(GrdSaleRtnDtl[15, i].Value) != ""
                    && Convert.ToString(GrdSaleRtnDtl[19, i].Value) != ""
                    && Convert.ToString(GrdSaleRtnDtl[9, i].Value) != ""
                                        && Convert.ToString(GrdSaleRtnDtl.Rows[i].Cells[enumEdit].Value) == "1")
                {

                    // A row with no id is new. It gets the table-wide maximum nRecID plus one,
                    // e.g. 41 becomes 42; on an empty table, ifnull makes this 0+1 = 1.
                    if (Convert.ToString(GrdSaleRtnDtl[0, i].Value) == "")
                    {
                        dblID = Convert.ToInt32(Conn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblSaleRetDet"));
                    }
                    else
                    {
                        dblID = Convert.ToInt32(GrdSaleRtnDtl[0, i].Value);
                    }
                    // Removes the previous copy of this record within the current scope, so the
                    // insert below acts as an update.
                    Conn.Execute("Delete from tblSaleRetDet where nRecID=" + dblID + " and nCodeNo=" +
                                 Program.nCodeNo + " and nFinYear='" +
                                 Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID=" +
                                 Program.nReturnID + " and nOfficeID=" +
                                 Program.nOfficeID + "");
                    // Text cells pass through SqlText and are quoted, while numeric cells go
                    // through ClsCommon.val unquoted. The two totals (17, 21) are not stored;
                    // FillRecord1 recomputes them in SQL. The debit note is taken from columns
                    // 24/25 and the credit note from 22/23.
                    strSqlIns = "insert into tblsaleretdet (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,";
                    strSqlIns = strSqlIns + "nPurID,cSaleType,cSaleDes,cGoodsType,nCommID,nQty,cInvoiceNo,cInvoiceDate,nTaxVal,";
                    strSqlIns = strSqlIns + "nAmt,cReturnDate,nReturnQty,nRTaxVal,nRAmt,cDrNote,cDrDate,cCrNote,cCrDate,cUnit) values (";
                    strSqlIns = strSqlIns + "" + dblID + "," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + "";
                    strSqlIns = strSqlIns + "," + Program.nReturnID + "," + Program.nOfficeID + "," + (ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[3, i].Value))) + "";
                    strSqlIns = strSqlIns + ",'" + SqlText(Convert.ToString(GrdSaleRtnDtl[6, i].Value)) + "','" + SqlText(Convert.ToString(GrdSaleRtnDtl[7, i].Value)) + "','" + SqlText(Convert.ToString(GrdSaleRtnDtl[8, i].Value)) + "'";
                    strSqlIns = strSqlIns + "," + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[9, i].Value)) + "";
                    strSqlIns = strSqlIns + "," + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[14, i].Value)) + ",'" + SqlText(Convert.ToString(GrdSaleRtnDtl[12, i].Value)) + "'";
                    strSqlIns = strSqlIns + ",'" + SqlText(Convert.ToString(GrdSaleRtnDtl[13, i].Value)) + "'," + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[15, i].Value)) + "";
                    strSqlIns = strSqlIns + "," + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[16, i].Value)) + ",'" + SqlText(Convert.ToString(GrdSaleRtnDtl[2, i].Value)) + "'";
                    strSqlIns = strSqlIns + "," + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[18, i].Value)) + " ,";
                    strSqlIns = strSqlIns + "" + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[19, i].Value)) + "";
                    strSqlIns = strSqlIns + "," + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[20, i].Value)) + ",'" + SqlText(Convert.ToString(GrdSaleRtnDtl[24, i].Value)) + "'";
                    strSqlIns = strSqlIns + ",'" + SqlText(Convert.ToString(GrdSaleRtnDtl[25, i].Value)) + "','" + SqlText(Convert.ToString(GrdSaleRtnDtl[22, i].Value)) + "'";
                    strSqlIns = strSqlIns + ",'" + SqlText(Convert.ToString(GrdSaleRtnDtl[23, i].Value)) + "','" + SqlText(Convert.ToString(GrdSaleRtnDtl[26, i].Value)) + "')";
                    Conn.Execute(strSqlIns);
                    // Clears the mark and records the id, so a second save leaves the row alone,
                    // and a later edit replaces the same record instead of creating another.
                    GrdSaleRtnDtl.Rows[i].Cells[enumEdit].Value = "";
                    GrdSaleRtnDtl.Rows[i].Cells[0].Value = dblID;
                }
            }
            // Leaves edit mode. The Exit caption set here differs from the designer's, but
            // CmdExit_Click only tests for "&Cancel", so either caption closes the form.
            if (CmdSave.Text == "&Save")
            {
                CmdSave.Enabled = false;
                CmdExit.Text = "&Exit";
            }
        }
        /// <summary>
        /// The button has two roles. As Cancel, it throws away unsaved grid edits by reloading all
        /// rows with no filter; otherwise it closes the form.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                CmdExit.Text = "E&xit";
                CmdSave.Enabled = false;
                FillRecord1(0, "", "", "", enumSearch.enumSelect, false);

            }
            else
                this.Close();
        }

        /// <summary>
        /// Runs after any cell edit. It marks the row, refreshes the purchaser details, normalises
        /// dates, fetches commodity rates, recalculates totals and checks that the type and
        /// description of sale fit together.
        /// </summary>
        private void GrdSaleRtnDtl_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            DbConnection Conn = new DbConnection();
            DataTable RsTmp = new DataTable();

            // Every finished edit marks the row, even when the value did not change, which makes
            // the row eligible for the next save.
            GrdSaleRtnDtl[enumEdit, e.RowIndex].Value = "1";
            if (Convert.ToString(GrdSaleRtnDtl[3, e.RowIndex].Value) != "")
            {
                // This runs on every edit of a row that has a purchaser, not only on edits to
                // column 3. concat_ws skips NULL parts, and city and PIN are joined with '-'.
                RsTmp = Conn.Execute("Select cTin ,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,concat_ws('-',cCity,cPIN),cDistrict,cState)as 'Address' From tblcustomer where nCodeno =" + Program.nCodeNo + " and nRecID =" + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[3, e.RowIndex].Value)) + "", "Data");
                if (RsTmp.Rows.Count > 0)
                {
                    GrdSaleRtnDtl[4, e.RowIndex].Value = RsTmp.Rows[0]["Address"].ToString();
                    GrdSaleRtnDtl[5, e.RowIndex].Value = RsTmp.Rows[0]["cTin"].ToString();
                }
            }
            // The four date columns are rewritten through ClsCommon.GetDate, so what is stored is
            // whatever form that helper returns.
            if (e.ColumnIndex == 23) // date Cr Note
            {
                GrdSaleRtnDtl[23, e.RowIndex].Value = ClsCommon.GetDate(Convert.ToString(GrdSaleRtnDtl[23, e.RowIndex].Value));
            }
            if (e.ColumnIndex == 25) // date Dr Note
            {
                GrdSaleRtnDtl[25, e.RowIndex].Value = ClsCommon.GetDate(Convert.ToString(GrdSaleRtnDtl[25, e.RowIndex].Value));
            }
            if (e.ColumnIndex == 13) // Invoice Date
            {
                GrdSaleRtnDtl[13, e.RowIndex].Value = ClsCommon.GetDate(Convert.ToString(GrdSaleRtnDtl[13, e.RowIndex].Value));
            }
            if (e.ColumnIndex == 2) // Return Receive Date
            {
                GrdSaleRtnDtl[2, e.RowIndex].Value = ClsCommon.GetDate(Convert.ToString(GrdSaleRtnDtl[2, e.RowIndex].Value));
            }
            // Picking a commodity copies its cRate and cAddRate into the read-only rate columns.
            // If no matching row exists in the current scope, the old rates remain.
            if (e.ColumnIndex == 9) //Commodity ID
            {
                RsTmp = Conn.Execute("select * From  tblcommoditydetails  Where  nRecID=" + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[9, e.RowIndex].Value)) + " And nCodeNo = '" + Program.nCodeNo + "'" +
                                     "and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
                if (RsTmp.Rows.Count > 0)
                {
                    GrdSaleRtnDtl[10, e.RowIndex].Value = RsTmp.Rows[0]["cRate"].ToString();
                    GrdSaleRtnDtl[11, e.RowIndex].Value = RsTmp.Rows[0]["cAddRate"].ToString();
                }
            }
            // Total is taxable value plus tax, e.g. 1000 and 50 give 1050. Each pair recalculates
            // only its own total, and only when one of its two inputs was edited.
            if (e.ColumnIndex == 19 || e.ColumnIndex == 20)
            {
                GrdSaleRtnDtl[21, e.RowIndex].Value = ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[19, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[20, e.RowIndex].Value));
            }
            else if (e.ColumnIndex == 15 || e.ColumnIndex == 16)
            {
                GrdSaleRtnDtl[17, e.RowIndex].Value = ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[15, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[16, e.RowIndex].Value));
            }
            else if (e.ColumnIndex == 6 || e.ColumnIndex == 7)
            {
                // Changing either the sale type or the description rechecks the description. Local
                // Sales rejects six descriptions. Any other type, including an empty cell, rejects
                // three. A rejected description is cleared after a message.
                string strDes = Convert.ToString(GrdSaleRtnDtl[7, e.RowIndex].Value);
                if (Convert.ToString(GrdSaleRtnDtl[6, e.RowIndex].Value) == "Local Sales")
                {
                    if (strDes == "Others" || strDes == "Sales Against H Form" || strDes == "Sales Against C Form" || strDes == "Sales Without C Form" || strDes == "Exempt Sales" || strDes == "Sales in Import")
                    {
                        MessageBox.Show("Please select a valid Description of Sale", "UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        GrdSaleRtnDtl[7, e.RowIndex].Value = "";
                    }
                }
                else
                {
                    if (strDes == "Sales in Own A/c" || strDes == "Sales Through Commission agent" || strDes == "Sale of exempt goods")
                    {
                        MessageBox.Show("Please select a valid Description of Sale", "UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        GrdSaleRtnDtl[7, e.RowIndex].Value = "";
                    }
                }

            }
            ClsCommon.CheckFields("3" + "," + 15 + "," + 19, e.RowIndex, GrdSaleRtnDtl);
            ClsCommon objCom = new ClsCommon();
            // When the tblListFill row of type Opt_ISBE has cName "True", a return date that fails
            // IsValidPeriodDate is cleared. This happens before the CheckFields call for column 2
            // below, so that call sees the cleared value.
            if (2 == e.ColumnIndex)//Date of Return
            {
                //Check ISBE  and date validation 16-09-15 
                if (Conn.ExecuteResult("Select cName from tblListFill where cType ='Opt_ISBE'") == "True")
                {
                    if (objCom.IsValidPeriodDate(Convert.ToString(GrdSaleRtnDtl[2, e.RowIndex].Value)) == false)
                    {
                        GrdSaleRtnDtl[2, e.RowIndex].Value = "";

                    }
                }
            }
            ClsCommon.CheckFields("2", e.RowIndex, GrdSaleRtnDtl);

        }
        /// <summary>
        /// Each added row, including every row FillRecord1 adds one at a time, triggers renumbering
        /// of the grid.
        /// </summary>
        private void GrdSaleRtnDtl_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdSaleRtnDtl, 1);//For ReIndexing
        }
        /// <summary>
        /// Attached only to numeric columns. Only digits, '.' and backspace get through; any other
        /// key, including a minus sign, shows a message and is discarded.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            //For KeyPress event for text box
            if ((e.KeyChar < '0' || e.KeyChar > '9') & (e.KeyChar != '.') & (e.KeyChar != '\b'))
            {
                MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); e.Handled = true;
            }
            else
            { e.Handled = false; }

        }
        /// <summary>
        /// The grid reuses one editing TextBox across cells. The handler is therefore removed every
        /// time and added back only for the numeric columns (14, 15, 16, 18, 19, 20), so it neither
        /// stacks up nor carries over to text columns. Combo cells fail the TextBox base-type test
        /// and are left untouched.
        /// </summary>
        private void GrdSaleRtnDtl_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txt = e.Control as TextBox;
                txt.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);

                if (GrdSaleRtnDtl.CurrentCell.ColumnIndex == 14 || GrdSaleRtnDtl.CurrentCell.ColumnIndex == 15 || GrdSaleRtnDtl.CurrentCell.ColumnIndex == 16 || GrdSaleRtnDtl.CurrentCell.ColumnIndex == 18 || GrdSaleRtnDtl.CurrentCell.ColumnIndex == 19 || GrdSaleRtnDtl.CurrentCell.ColumnIndex == 20)
                {
                    txt.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }

            }
        }
        /// <summary>
        /// Handles the Delete button column (27) after a lock check and a Yes/No confirmation.
        /// Header clicks and the last row are ignored.
        /// </summary>
        private void GrdSaleRtnDtl_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection Conn = new DbConnection();
            DataTable RsTmp = new DataTable();
            if (!(e.RowIndex == -1))
            {
                if (e.ColumnIndex == 27 && GrdSaleRtnDtl.Rows.Count - 1 != e.RowIndex && (e.RowIndex != -1))
                {
                    if (e.RowIndex >= 0)
                    {
                        if (!Program.CheckLock()) return;

                        if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {

                            // A row that was never saved has no id, so it is only removed from the
                            // grid. A saved row is also deleted from tblSaleRetDet by its nRecID.
                            if (Convert.ToString(GrdSaleRtnDtl[0, e.RowIndex].Value) != "")
                            {
                                Conn.Execute("Delete From tblSaleRetDet where nRecId =" + ClsCommon.val(Convert.ToString(GrdSaleRtnDtl[0, e.RowIndex].Value)) + "");
                            }
                            // Removing the row shifts later rows up, so serial numbers are rebuilt
                            // straight away.
                            GrdSaleRtnDtl.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdSaleRtnDtl, 1);

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Selects how FillRecord1 builds its query; only enumSelect has a SQL branch there.
        /// </summary>
        enum enumSearch { enumSelect, enumKey };
        /// <summary>
        /// Clears the grid and reloads it from tblSaleRetDet for the current scope, joined to
        /// commodity rates and customer details. Totals come back from SQL as nTaxVal+nAmt and
        /// nRTaxVal+nRAmt. The loaded rows carry no edit mark, so they are not saved until edited.
        /// </summary>
        private void FillRecord1(long lngPid, string strInvNo, string strDtFm, string strDtTo, enumSearch es, bool blnSearchOthers)
        {
            DbConnection Conn = new DbConnection();

            string strSql = string.Empty;
            GrdSaleRtnDtl.Rows.Clear();

            if (es == enumSearch.enumSelect)
            {
                strSql = "select PRD.nRecID,PRD.nPurID,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress,";
                strSql = strSql + "Cust.cTIN,cSaleType,cSaleDes,cGoodsType,nCommID,COM.cRate,COM.cAddRate,nQty,cInvoiceNo,cInvoiceDate,nTaxVal,nAmt,nTaxVal + nAmt as Total1,";
                strSql = strSql + "cReturnDate,nReturnQty,nRTaxVal,nRAmt,nRTaxVal + nRAmt as Total2,cDrNote,cDrDate,cCrNote,cCrDate,cUnit";
                strSql = strSql + " from tblSaleRetDet PRD ";
                strSql = strSql + " left join tblcommoditydetails as COM on nCommID=COM.nRecID ";
                strSql = strSql + " left join tblcustomer as Cust ON PRD.nPurID=Cust.nRecID";
                strSql = strSql + " Where PRD.nCodeNo= " + Program.nCodeNo + " and  PRD.nFinYear='" + Program.cFinYear + "'";
                strSql = strSql + " and PRD.nPeriod =" + Program.nPeriod + " and PRD.nReturnID=" + Program.nReturnID+ " and nOfficeID=" + Program.nOfficeID;

                // A purchaser id of 0 means no purchaser filter. An empty combo selection converts
                // to 0 in the callers.
                if (lngPid != 0) strSql = strSql + " And PRD.nPurID =" + lngPid;
                if (strInvNo != "") strSql = strSql + " And cInvoiceNo ='" + SqlText(strInvNo) + "'";
                // Both dates give a BETWEEN range and a start date alone gives >=. An end date
                // without a start date adds no condition. The comparison runs on cInvoiceDate as
                // stored.
                if (strDtFm != "" && strDtTo != "")
                {
                    strSql = strSql + " And cInvoiceDate between '" + SqlText(strDtFm) + "' And '" + SqlText(strDtTo) + "'";
                }
                else if (strDtFm != "")
                    strSql = strSql + " And cInvoiceDate >='" + SqlText(strDtFm) + "'";
            }

            DataTable RsTmp = Conn.Execute(strSql, "tblSaleRetDet");
            for (int i = 0; i < RsTmp.Rows.Count; i++)
            {
                // Index i lines up with the new row because the grid was emptied at the start and
                // Rows.Add places rows above the new-row placeholder.
                GrdSaleRtnDtl.Rows.Add();
                GrdSaleRtnDtl[3, i].Value = RsTmp.Rows[i]["nPurID"];
                GrdSaleRtnDtl[4, i].Value = RsTmp.Rows[i]["caddress"];
                GrdSaleRtnDtl[5, i].Value = RsTmp.Rows[i]["cTIN"];
                GrdSaleRtnDtl[6, i].Value = RsTmp.Rows[i]["cSaleType"];
                GrdSaleRtnDtl[7, i].Value = RsTmp.Rows[i]["cSaleDes"];
                GrdSaleRtnDtl[8, i].Value = RsTmp.Rows[i]["cGoodsType"];
                GrdSaleRtnDtl[9, i].Value = Convert.ToInt32(RsTmp.Rows[i]["nCommID"]);
                GrdSaleRtnDtl[10, i].Value = RsTmp.Rows[i]["cRate"];
                GrdSaleRtnDtl[11, i].Value = RsTmp.Rows[i]["cAddRate"];
                GrdSaleRtnDtl[14, i].Value = RsTmp.Rows[i]["nQty"];
                GrdSaleRtnDtl[12, i].Value = RsTmp.Rows[i]["cInvoiceNo"];
                GrdSaleRtnDtl[13, i].Value = RsTmp.Rows[i]["cInvoiceDate"];
                GrdSaleRtnDtl[15, i].Value = RsTmp.Rows[i]["nTaxVal"];
                GrdSaleRtnDtl[16, i].Value = RsTmp.Rows[i]["nAmt"];
                GrdSaleRtnDtl[17, i].Value = RsTmp.Rows[i]["total1"];
                GrdSaleRtnDtl[2, i].Value = RsTmp.Rows[i]["cReturnDate"];
                GrdSaleRtnDtl[18, i].Value = RsTmp.Rows[i]["nReturnQty"];
                GrdSaleRtnDtl[19, i].Value = RsTmp.Rows[i]["nRTaxVal"];
                GrdSaleRtnDtl[20, i].Value = RsTmp.Rows[i]["nRAmt"];
                GrdSaleRtnDtl[21, i].Value = RsTmp.Rows[i]["total2"];
                GrdSaleRtnDtl[24, i].Value = RsTmp.Rows[i]["cDrNote"];
                GrdSaleRtnDtl[25, i].Value = RsTmp.Rows[i]["cDrDate"];
                GrdSaleRtnDtl[22, i].Value = RsTmp.Rows[i]["cCrNote"];
                GrdSaleRtnDtl[23, i].Value = RsTmp.Rows[i]["cCrDate"];

                GrdSaleRtnDtl[26, i].Value = RsTmp.Rows[i]["cUnit"];

                // The hidden id lets a later save replace this record and lets Delete find it.
                // Sr.No is also set directly from the loop position.
                GrdSaleRtnDtl[0, i].Value = RsTmp.Rows[i]["nRecID"];
                GrdSaleRtnDtl[1, i].Value = i + 1;


            }
        }

        #region Combox Indexing

        /// <summary>
        /// Returns the nRecIDs of customers whose name starts with the combo text, in id order and
        /// comma-joined, e.g. "3,7,12". Returns an empty string when none match.
        /// </summary>
        private string GetAllIds()
        {
            string strResult = string.Empty;
            DbConnection Conn = new DbConnection();
            DataTable RsTmp = Conn.Execute("Select nRecID From tblcustomer where nCodeno =" + Program.nCodeNo + " and cType ='CUST' and cname like'" + SqlText(cboNM.Text) + "%' order by nRecID", "tblcustomer");
            if (RsTmp.Rows.Count > 0)
            {
                for (int i = 0; i < RsTmp.Rows.Count; i++)
                {
                    strResult = strResult + Convert.ToString(RsTmp.Rows[i]["nRecID"]) + ",";
                }
                strResult = strResult.TrimEnd(',');
            }
            return strResult;
        }

        /// <summary>
        /// Reloads the grid using all four filter fields. If SelectedValue cannot convert to long,
        /// the exception is swallowed and the grid stays as it was.
        /// </summary>
        private void cboNM_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                FillRecord1(Convert.ToInt64(cboNM.SelectedValue), txtINV.Text, txtDF.Text, txtDTo.Text, enumSearch.enumSelect, true);
            }
            catch
            { }
        }
        private void txtINV_Leave(object sender, EventArgs e)
        {
            long lngID = 0;
            try
            {
                lngID = Convert.ToInt64(cboNM.SelectedValue);
            }
            catch { }

            try
            {
                // Reruns the filter with the new invoice number, combined with the current
                // customer and dates.
                FillRecord1(Convert.ToInt64(cboNM.SelectedValue), txtINV.Text, txtDF.Text, txtDTo.Text, enumSearch.enumSelect, true);
            }
            catch { }
        }
        private void txtDF_Leave(object sender, EventArgs e)
        {
            long lngID = 0;
            // The date is normalised through GetDate and written back to the box before it is used
            // as a filter.
            txtDF.Text = ClsCommon.GetDate(txtDF.Text);
            try
            {
                lngID = Convert.ToInt64(cboNM.SelectedValue);
            }
            catch { }

            try
            {
                FillRecord1(Convert.ToInt64(cboNM.SelectedValue), txtINV.Text, txtDF.Text, txtDTo.Text, enumSearch.enumSelect, true);
            }
            catch { }
        }
        private void txtDTo_Leave(object sender, EventArgs e)
        {
            long lngID = 0;
            // Same normalisation as the start date; the end date only filters when a start date is
            // also present.
            txtDTo.Text = ClsCommon.GetDate(txtDTo.Text);
            try
            {
                lngID = Convert.ToInt64(cboNM.SelectedValue);
            }
            catch { }

            try
            {
                FillRecord1(Convert.ToInt64(cboNM.SelectedValue), txtINV.Text, txtDF.Text, txtDTo.Text, enumSearch.enumSelect, true);
            }
            catch { }
        }
        /// <summary>
        /// Entering any cell switches the form into edit mode: Exit becomes Cancel and Save is
        /// enabled until a save or a cancel resets them.
        /// </summary>
        private void GrdSaleRtnDtl_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            CmdExit.Text = "&Cancel";
            CmdSave.Enabled = true;
        }

        #endregion

        private void cboNM_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the refill is swallowed here.
                FillRecord1(Convert.ToInt64(cboNM.SelectedValue), txtINV.Text, txtDF.Text, txtDTo.Text, enumSearch.enumKey, true);
            }
            catch
            {

            }
        }

        private void txtINV_Load(object sender, EventArgs e)
        {

        }

        private void GrdSaleRtnDtl_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void CmdFind_Click(object sender, EventArgs e)
        {
            // The grid is handed to the search form. FType is static, so "SALE" is shared by every
            // FrmSearchSalesReturn instance, and the form is shown modeless.
            FrmSearchSalesReturn fmgr = new FrmSearchSalesReturn(GrdSaleRtnDtl);
            FrmSearchSalesReturn.FType = "SALE";
            fmgr.Show();

        }
    }
}
