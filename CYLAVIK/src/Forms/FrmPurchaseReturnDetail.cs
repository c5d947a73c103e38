/*
 * Lists, edits and saves purchase-return rows for the return context held in Program (nCodeNo,
 * cFinYear, nPeriod, nReturnID, nOfficeID), all in the single grid DGVPurR. On load, SetGrid
 * builds the columns, FillCombo binds the supplier filter, and FillData reads the saved rows from
 * tblpurretdet. Starting a cell edit switches the form into edit mode (Exit becomes Cancel, Save
 * is enabled). Finishing an edit fills derived cells and sets the hidden edit flag to "1". Save
 * writes only the flagged, complete rows, each as a delete followed by an insert, then clicks
 * Exit, which reloads the grid when in edit mode. The filter controls re-run FillData when they
 * change or lose focus, so the column constants below must stay in step with the column order in
 * SetGrid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace CYLAVIK.Forms
{
    public partial class FrmPurchaseReturnDetail : Form
    {
        /// <summary>
        /// Grid column indexes, in the order SetGrid adds its columns: enumID 0 is the hidden
        /// nRecid column, enumedit 28 is the hidden "Editid" flag and enumdel 29 is the Delete
        /// button. Reordering the AddColumn calls in SetGrid needs matching changes here.
        /// </summary>
        private const int enumID = 0;
        private const int enumSNo = 1;
        private const int enumNMOfSD = 2;
        private const int enumAdd = 3;
        private const int enumTin = 4;
        private const int enumTyOfPur = 5;
        private const int enumPurDes = 6;
        private const int enumTyOfGd = 7;
        private const int enumNMofCom = 8;
        private const int enumRtOfTx = 9;
        private const int enumAddTx = 10;
        private const int enumUsedAs = 11;
        private const int enumQt_Mes = 12;
        private const int enumIno = 13;
        private const int enumInDt = 14;
        private const int enumTxVG = 15;
        private const int enumAmt = 16;
        private const int enumTot1 = 17;
        private const int enumDtOfRet = 18;
        private const int enumQty = 19;
        private const int enumTxVG2 = 20;
        private const int enumAmtOfTax = 21;
        private const int enumTot2 = 22;
        private const int enumSnoOfDN_Iss = 23;
        private const int enumDT1 = 24;
        private const int enumSnoOfCN_Iss = 25;
        private const int enumDT2 = 26;
        private const int enumUnit = 27;
        private const int enumedit = 28;
        private const int enumdel = 29;
        /// <summary>
        /// Shared connection used by every query in the form except GetAllIds, which opens its own
        /// DbConnection.
        /// </summary>
        private DbConnection Con = new DbConnection();
        /// <summary>
        /// DGVPurR_CellEndEdit declares a local of the same name that hides this field, so that
        /// method neither reads nor writes it.
        /// </summary>
        private string strValue = string.Empty;

        public FrmPurchaseReturnDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each backslash and then each single quote, so a value can be placed inside a
        /// quoted SQL literal; for example O'Neil\ becomes O''Neil\\. A null value becomes an empty
        /// string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// The Exit button does two jobs, chosen by its caption. When the caption is "&amp;Cancel"
        /// (set by DGVPurR_CellBeginEdit), it leaves edit mode and reloads every row with no
        /// filter, which throws away unsaved grid edits because FillData clears the grid first.
        /// With any other caption it closes the form.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                CmdExit.Text = "E&xit";
                CmdSave.Enabled = false;
                FillData(0, "", "", "", enumSearch.enumSelect, false);
                return;
            }
            Close();
        }

        /// <summary>
        /// Rebuilds the grid from scratch, and the order of the AddColumn calls fixes every column
        /// index used by the enum constants. Both combo columns take their lists from the database
        /// each time the grid is rebuilt: the first lists suppliers (cType 'SUPP') for the current
        /// nCodeNo, and the second lists commodities for the current return context.
        /// </summary>
        private void SetGrid()
        {
            DGVPurR.RowHeadersVisible = false;
            DGVPurR.ColumnHeadersVisible = true;
            DGVPurR.Rows.Clear();
            DGVPurR.Columns.Clear();

            ClsCommon.AddColumnText(DGVPurR, "nRecid");
            ClsCommon.AddColumnText(DGVPurR, "Sr.No");
            
            // The combo shows cname and stores nrecid, so the cell value that CellEndEdit and
            // CmdSave_Click read back is the supplier's record id and not its name.
            DataTable dt = Con.Execute("Select nRecID as `nrecid`, cName as `cname` From tblcustomer where nCodeno =" + Program.nCodeNo + " and cType ='SUPP' order by nRecID", "tblcustomer");
            ClsCommon.AddColumnCombo(DGVPurR, "Name of Selling Dealer*",dt, "cname", "nrecid" );
            ClsCommon.AddColumnText(DGVPurR, "Address");
            ClsCommon.AddColumnText(DGVPurR, "TIN"); 

            // The combo helper is given one string whose items are separated by '|', and the last
            // item has no trailing separator.
            string strPurchaseDesc = "Purchase in Own A/c|Purchase in UP Principle A/c|";
            strPurchaseDesc += "Purchase through Commission Agent|";
            strPurchaseDesc += "Purchase in ex UP Principle A/c|Exempt Purchase|";
            strPurchaseDesc += "Purchase in Import|";
            strPurchaseDesc += "Purchase in Export|";
            strPurchaseDesc += "Taxable Interstate Purchase|";
            strPurchaseDesc += "Purchase through transfer of Document";

            ClsCommon.AddColumnCombo(DGVPurR, "Type Of Purchase", "Local Purchase|Interstate Purchase");
            ClsCommon.AddColumnCombo(DGVPurR, "Purchase Description", strPurchaseDesc);
            ClsCommon.AddColumnCombo(DGVPurR, "Type Of Goods", "Capital|Vat|Non Vat");
            // Each commodity's display text is built as "(rate+addrate)name", so cRate 5 and
            // cAddRate 1 show as "(5+1)" followed by the name. The cell value is the nRecID from
            // tblcommoditydetails, which CellEndEdit later uses to look up the rates.
            dt=Con.Execute("select Concat('(', GI.cRate,'+',GI.cAddRate,')',TP.cName) as `CNAME`, " +
                      "GI.nRecID as `cCommID` From  tblcommoditydetails GI Inner join tblcommoditymaster TP " +
                      " on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo +
                      "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID +
                      " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(DGVPurR, "Name of Commodity",dt,"CNAME","cCommID" );
            ClsCommon.AddColumnText(DGVPurR, "Rate Of Tax");
            ClsCommon.AddColumnText(DGVPurR, "Add Rate");
            ClsCommon.AddColumnCombo(DGVPurR, "Used as", "Same Form|Manufacturing/Processing");
            ClsCommon.AddColumnText(DGVPurR, "Quantity/Measure");
            ClsCommon.AddColumnText(DGVPurR, "Invoice No");
            ClsCommon.AddColumnText(DGVPurR, "Date");
            ClsCommon.AddColumnText(DGVPurR, "Taxable Value Of Goods*");
            ClsCommon.AddColumnText(DGVPurR, "Amount");
            ClsCommon.AddColumnText(DGVPurR, "Total");
            ClsCommon.AddColumnText(DGVPurR, "Date Of Return*");
            ClsCommon.AddColumnText(DGVPurR, "Quantity");
            ClsCommon.AddColumnText(DGVPurR, "Taxable Value Of Goods*");
            ClsCommon.AddColumnText(DGVPurR, "Amt Of Tax");
            ClsCommon.AddColumnText(DGVPurR, "Total");
            ClsCommon.AddColumnText(DGVPurR, "Sr.No of Debit Note Issued");
            ClsCommon.AddColumnText(DGVPurR, "Date");
            ClsCommon.AddColumnText(DGVPurR, "Sr.No of Credit Note Issued");
            ClsCommon.AddColumnText(DGVPurR, "Date");
            ClsCommon.AddColumnText(DGVPurR, "Units", 10);
            ClsCommon.AddColumnText(DGVPurR, "Editid");
            ClsCommon.AddColumnDelBtn(DGVPurR, "Delete");

            // Hides the record id and the edit flag. Both are still read and written by index
            // during save and load.
            DGVPurR.Columns[0].Visible = false;
            DGVPurR.Columns[enumedit].Visible = false ;
            // Sr.No, Address, TIN, both rate columns and both Total columns are made read-only and
            // shaded beige, because their values are filled in by code (FillData, CellEndEdit,
            // SetReIndex) and not typed by the user.
            DGVPurR.Columns[1].ReadOnly = true;
            DGVPurR.Columns[1].DefaultCellStyle.BackColor = Color.Beige;
            DGVPurR.Columns[3].ReadOnly = true;
            DGVPurR.Columns[3].DefaultCellStyle.BackColor = Color.Beige;
            DGVPurR.Columns[4].ReadOnly = true;
            DGVPurR.Columns[4].DefaultCellStyle.BackColor = Color.Beige;
            DGVPurR.Columns[9].ReadOnly = true;
            DGVPurR.Columns[9].DefaultCellStyle.BackColor = Color.Beige;
            DGVPurR.Columns[10].ReadOnly = true;
            DGVPurR.Columns[10].DefaultCellStyle.BackColor = Color.Beige;
            DGVPurR.Columns[17].ReadOnly = true;
            DGVPurR.Columns[17].DefaultCellStyle.BackColor = Color.Beige;
            DGVPurR.Columns[22].ReadOnly = true;
            DGVPurR.Columns[22].DefaultCellStyle.BackColor = Color.Beige;

            // Starts the grid with one empty data row.
            DGVPurR.Rows.Add(1);
            DGVPurR.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurR.Columns[22].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurR.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurR.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurR.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurR.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurR.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            ClsCommon.SetReIndex(DGVPurR, 1);
        }

        /// <summary>
        /// Checks whether a purchase type allows a purchase description. Both strings are
        /// upper-cased, so the match ignores case. It returns true only for the pairs listed below,
        /// and false for any other type, including an empty one.
        /// </summary>
        private bool ValidatePurDescription(string strPurchaseTyp, string strPurchaseDesc)
        {
            bool Result = false;
            switch (strPurchaseTyp.ToUpper())
            {
                case "LOCAL PURCHASE":
                    {
                        switch (strPurchaseDesc.ToUpper())
                        {
                            case "PURCHASE IN OWN A/C":
                            case "PURCHASE IN PRINCIPLE A/C":
                            case "PURCHASE THROUGH COMMISSION AGENT":
                            case "PURCHASE IN EX UP":
                            case "EXEMPT SALES":
                            Result = true;
                            break ;
                        }
                    break ;
                }
                  case "INTERSTATE PURCHASE":
                    {
                        switch (strPurchaseDesc.ToUpper())
                        {
                            case "PURCHASE IN UP":
                            case "PURCHASE IN EX UP":
                            case "PURCHASE IN IMPORT":
                            case "PURCHASE IN EXPORT":
                            case "TAXABLE INTERSTATE PURCHASE":
                            case "PURCHASE THROUGH TRANSFER OF DOCUMENT":
                            case "EXEMPT SALES":
                                Result = true;
                            break ;
                        }
                      break;
                  }
            }

            return Result;
        }

        /// <summary>
        /// Binds the supplier filter combo, ordered by name, with the id as its value.
        /// SelectedIndexChanged is detached while the data source is set, because binding changes
        /// the selection and would otherwise run FillData before the form has finished loading.
        /// Setting Text to "" leaves the filter box blank, so no supplier starts out selected.
        /// </summary>
        private void FillCombo()
        {
            cboNM.SelectedIndexChanged -= new EventHandler (cboNM_SelectedIndexChanged);
            DataTable dt = Con.Execute("Select nrecid,cname From tblcustomer where nCodeno =" + Program.nCodeNo + " and cType ='SUPP' order by cname", "tblcustomer");
            cboNM.DataSource  = dt;
            cboNM.DisplayMember ="cname";
            cboNM.ValueMember = "nrecid";
            cboNM.Text = "";
            cboNM.SelectedIndexChanged += new EventHandler(cboNM_SelectedIndexChanged); 
        }

        /// <summary>
        /// SetGrid has to run before FillData, because FillData writes cells by column index into
        /// the columns that SetGrid creates. The first load applies no filters.
        /// </summary>
        private void FrmPurchaseReturnDetail_Load(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            SetGrid();
            FillCombo();
            FillData(0, "", "", "", enumSearch.enumSelect, false);
        }

        /// <summary>
        /// Returns one more than the column's current maximum, or 1 when the table is empty,
        /// because ifnull turns a null maximum into 0.
        /// </summary>
        private long GetUniqueid(string strTbl, string strCol)
        {
            return Convert.ToInt64(Con.ExecuteResult("Select ifnull(Max(" + strCol + "),0)+1 As Maxid from " + strTbl));
        }

        private void DGVPurR_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Runs after any cell edit and keeps the dependent cells of that row in step. Choosing a
        /// dealer fills Address and TIN. Choosing a commodity fills both tax rates. Editing a value
        /// or tax cell recomputes its Total. Date cells are normalised through ClsCommon.GetDate.
        /// Purchase type and purchase description are checked against each other. At the end the
        /// row is always flagged for saving, whichever column was edited.
        /// </summary>
        private void DGVPurR_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ClsCommon objCls = new ClsCommon();
            string strDealerId;
            DataTable dtTin = new DataTable();
            if (e.ColumnIndex == enumNMOfSD )
            {
                strDealerId = Convert.ToString(DGVPurR[e.ColumnIndex, e.RowIndex].Value);
                if (!string.IsNullOrEmpty(strDealerId))
                {
                    // concat_ws skips null parts, so a customer with no building name still gets
                    // an address with no empty ", , " gaps. The city and PIN are joined with a '-'
                    // and placed inside the address as one part.
                    dtTin = Con.Execute("Select cTIN,concat_ws(', ',cBldNo,cBldName,cStreet,cArea," +
                    "concat_ws('-',cCity,cPIN),cDistrict,cState)as 'Address' from TblCustomer Where nRecID=" + strDealerId, "TblCustomer");
                    if (dtTin.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtTin.Rows)
                        {
                            if (dr["Address"] != DBNull.Value)
                                DGVPurR[3, e.RowIndex].Value = Convert.ToString(dr["Address"]);
                            if (dr["cTIN"] != DBNull.Value)
                                DGVPurR[4, e.RowIndex].Value = Convert.ToString(dr["cTIN"]);
                        }
                    }
                }
            }
            string strValue;
            if (e.ColumnIndex == enumNMofCom)
            {
                if (Convert.ToString(DGVPurR[enumNMofCom, e.RowIndex].Value) != "")
                {
                    DataTable  dt = Con.Execute("select * from tblcommoditydetails Where nCodeNo = '"  + Program.nCodeNo + "'and nFinYear = '" +
                        Program.cFinYear + "' and nReturnID=" + Program.nReturnID +  
                        " and nPeriod =" + Program.nPeriod + " And nRecID=" + Convert.ToString(DGVPurR[enumNMofCom, e.RowIndex].Value), "DATA");
                    if (dt.Rows.Count > 0)
                    {
                        if (dt.Rows[0]["cRate"] != DBNull.Value)
                            DGVPurR[enumRtOfTx, e.RowIndex].Value = Convert.ToString(dt.Rows[0]["cRate"]);
                        if (dt.Rows[0]["cAddRate"] != DBNull.Value)
                            DGVPurR[enumAddTx, e.RowIndex].Value = Convert.ToString(dt.Rows[0]["cAddRate"]);
                    }
                }
            }
            // The non-short-circuit | evaluates both comparisons, which gives the same result here
            // as || would. For example, a taxable value of 1000 and an amount of 50 give a Total
            // of 1050, and ClsCommon.val converts each cell's text to a number before they are
            // added.
            if (e.ColumnIndex == enumTxVG | e.ColumnIndex == enumAmt)
            {
                DGVPurR[enumTot1, e.RowIndex].Value = ClsCommon.val(Convert.ToString(DGVPurR[enumTxVG, e.RowIndex].Value)) +
                ClsCommon.val(Convert.ToString(DGVPurR[enumAmt, e.RowIndex].Value));
            }
            if (e.ColumnIndex == enumTxVG2 | e.ColumnIndex == enumAmtOfTax)
            {
                DGVPurR[enumTot2, e.RowIndex].Value = ClsCommon.val(Convert.ToString(DGVPurR[enumTxVG2, e.RowIndex].Value)) +
                ClsCommon.val(Convert.ToString(DGVPurR[enumAmtOfTax, e.RowIndex].Value));
            }
            // This if/else-if chain runs at most one branch per edit: a date column is normalised,
            // or else the return-date check runs, or else the type and description check runs.
            if (e.ColumnIndex == enumInDt)
                DGVPurR[enumInDt, e.RowIndex].Value = ClsCommon.GetDate(Convert.ToString(DGVPurR[enumInDt, e.RowIndex].Value));
            else if (e.ColumnIndex == enumDT1)
                DGVPurR[enumDT1, e.RowIndex].Value = ClsCommon.GetDate(Convert.ToString(DGVPurR[enumDT1, e.RowIndex].Value));
            else if (e.ColumnIndex == enumDT2)
                DGVPurR[enumDT2, e.RowIndex].Value = ClsCommon.GetDate(Convert.ToString(DGVPurR[enumDT2, e.RowIndex].Value));
            else if (e.ColumnIndex == enumDtOfRet)
            {
                DGVPurR[enumDtOfRet, e.RowIndex].Value = ClsCommon.GetDate(Convert.ToString(DGVPurR[enumDtOfRet, e.RowIndex].Value));
                // The period check on the return date runs only when the tblListFill row for
                // 'Opt_ISBE' holds the text "True", which is what true.ToString() returns. If the
                // date is outside the period, the cell is cleared, and CmdSave_Click skips rows
                // whose return date is empty.
                if (Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_ISBE'") == true.ToString())
                {
                    if (!objCls.IsValidPeriodDate(Convert.ToString(DGVPurR[enumDtOfRet, e.RowIndex].Value)))
                    {
                        DGVPurR[enumDtOfRet, e.RowIndex].Value = "";
                    }
                }
            }
            else if (e.ColumnIndex == enumTyOfPur || e.ColumnIndex == enumPurDes)
            {
                // Prefixing "" turns a null cell value into an empty string, so these comparisons
                // never throw on a blank cell.
                strValue = "" + DGVPurR[enumPurDes, e.RowIndex].Value;
                if (("" + DGVPurR[enumTyOfPur, e.RowIndex].Value) == "Local Purchase")
                {
                    // The descriptions are compared as exact, case-sensitive strings against the
                    // combo's item text.
                    if (strValue == "Purchase in Import" ||
                        strValue == "Purchase in Export" ||
                        strValue == "Taxable interstate Purchase" ||
                        strValue == "Purchase through transfer of Document")
                    {
                        MessageBox.Show("Please select a valid Description of purchase", "UPVAT",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        DGVPurR[enumPurDes, e.RowIndex].Value = "";
                    }
                }
                else
                {
                    // This branch covers every type other than "Local Purchase", including an
                    // empty type, and clears the description if it is one of the two local-only
                    // ones.
                    if (strValue == "Purchase in Own A/c" || strValue == "Purchase through Commission Agent")
                    {
                        MessageBox.Show("Please select a valid Description of purchase", "UPVAT",
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        DGVPurR[enumPurDes, e.RowIndex].Value = "";
                    }
                }
            }
            // The first argument is a comma-separated list of column indexes, built here as
            // "2,15,20", and the second call passes column 18 alone.
            ClsCommon.CheckFields("2" + "," + enumTxVG + "," + enumTxVG2, e.RowIndex, DGVPurR);
            ClsCommon.CheckFields("18", e.RowIndex, DGVPurR);
            // Setting the edit flag on every end-edit marks the row dirty even if the value did
            // not actually change. CmdSave_Click uses this flag to decide which rows to write.
            DGVPurR[enumedit, e.RowIndex].Value = "1";
        }

        /// <summary>
        /// Runs for each row added, whether by SetGrid, by FillData or by the user, so the Sr.No
        /// values are re-sequenced through ClsCommon.SetReIndex each time.
        /// </summary>
        private void DGVPurR_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(DGVPurR, 1);
        }

        /// <summary>
        /// Saves each grid row whose dealer, both taxable values and return date are filled in and
        /// whose edit flag is "1". Rows missing any of these are skipped without a message and keep
        /// their flag. When Program.CheckLock() returns false, nothing is saved.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            double dblID = 0;
            string strSQL=string.Empty ;
            if (!Program.CheckLock()) return;
            for (int intRow = 0; intRow < DGVPurR.Rows.Count; intRow++)
            {
                if (Convert.ToString(DGVPurR[2,intRow].Value) != "" &&
                    Convert.ToString(DGVPurR[enumTxVG, intRow].Value) != "" &&
                    Convert.ToString(DGVPurR[enumTxVG2, intRow].Value) != "" &&
                    Convert.ToString(DGVPurR[enumDtOfRet, intRow].Value) != "" &&
                    Convert.ToString(DGVPurR[enumedit, intRow].Value) == "1")
                {
                    // A row without an id gets the table maximum plus one (for example, 42 when
                    // the highest nRecID is 41). The id is then written back into the hidden
                    // column, so a later save of the same row reuses that id.
                    if (Convert.ToString(DGVPurR[enumID, intRow].Value) == "")
                    {
                        dblID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from TblPurRetDet"));
                        DGVPurR[enumID, intRow].Value = dblID;
                    }
                    else
                    {
                        dblID = Convert.ToDouble(DGVPurR[enumID, intRow].Value);
                    }
                    // Deleting any existing record with this id and then inserting the row again
                    // works as an update for saved rows and as a plain insert for new ones.
                    Con.ExecuteResult("Delete from tblpurretdet where nRecID=" + dblID + " and nCodeNo=" + Program.nCodeNo +
                    " and nFinYear=" + Program.cFinYear + " and nPeriod=" + Program.nPeriod + " and nReturnID=" +
                    Program.nReturnID + " and nOfficeID=" + Program.nOfficeID);
                    strSQL = " insert into tblpurretdet (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nDealerID,"
                    + "cPurType,cPurDes,cGoodsType,nCommID,cUsed,nQty,cInvoiceNo,cInvoiceDate,nTaxVal,nAmt,cReturnDate,nReturnQty,"
                    + "nRTaxVal,nRAmt,cDrNote,cDrDate,cCrNote,cCrDate,cUnit)";
                    // Text cells are escaped and quoted, while numeric cells pass through
                    // ClsCommon.val before being joined into the SQL.
                    strSQL = strSQL + " values (" + dblID + "," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod;
                    strSQL = strSQL + "," + Program.nReturnID + "," + Program.nOfficeID + "," + ClsCommon.val(Convert.ToString(DGVPurR[enumNMOfSD, intRow].Value));
                    strSQL = strSQL + ",'" + EscapeSql(Convert.ToString(DGVPurR[enumTyOfPur, intRow].Value)) + "','" + EscapeSql(Convert.ToString(DGVPurR[enumPurDes, intRow].Value)) + "','" + EscapeSql(Convert.ToString(DGVPurR[enumTyOfGd, intRow].Value)) + "'," + ClsCommon.val(Convert.ToString(DGVPurR[enumNMofCom, intRow].Value));
                    strSQL = strSQL + ",'" + EscapeSql(Convert.ToString(DGVPurR[enumUsedAs, intRow].Value)) + "'," + ClsCommon.val(Convert.ToString(DGVPurR[enumQt_Mes, intRow].Value));
                    strSQL = strSQL + ",'" + EscapeSql(Convert.ToString(DGVPurR[enumIno, intRow].Value)) + "','" + EscapeSql(Convert.ToString(DGVPurR[enumInDt, intRow].Value)) + "'," + ClsCommon.val(Convert.ToString(DGVPurR[enumTxVG, intRow].Value)) + "," + ClsCommon.val(Convert.ToString(DGVPurR[enumAmt, intRow].Value));
                    strSQL = strSQL + ",'" + EscapeSql(Convert.ToString(DGVPurR[enumDtOfRet, intRow].Value)) + "'," + ClsCommon.val(Convert.ToString(DGVPurR[enumQty, intRow].Value)) + ",";
                    strSQL = strSQL + ClsCommon.val(Convert.ToString(DGVPurR[enumTxVG2, intRow].Value)) + "," + ClsCommon.val(Convert.ToString(DGVPurR[enumAmtOfTax, intRow].Value));
                    strSQL = strSQL + ",'" + EscapeSql(Convert.ToString(DGVPurR[enumSnoOfDN_Iss, intRow].Value)) + "','" + EscapeSql(Convert.ToString(DGVPurR[enumDT1, intRow].Value)) + "'";
                    strSQL = strSQL + ",'" + EscapeSql(Convert.ToString(DGVPurR[enumSnoOfCN_Iss, intRow].Value)) + "','" + EscapeSql(Convert.ToString(DGVPurR[enumDT2, intRow].Value));
                    strSQL = strSQL + "','" + EscapeSql(Convert.ToString(DGVPurR[enumUnit, intRow].Value)) + "')";
                    Con.Execute(strSQL);
                    // Clears the flag after the insert, so the row is not written again unless it
                    // is edited again.
                    DGVPurR[enumedit, intRow].Value = "";
                }
            }
            // If the form is in edit mode, this reloads the grid and leaves edit mode. Otherwise
            // the click closes the form.
            CmdExit.PerformClick();
        }

        /// <summary>
        /// Clears the grid and reloads it from tblpurretdet for the current return context, joining
        /// the commodity table for the rates and the customer table for the address and TIN. Both
        /// totals are added up in SQL. With enumSelect, a non-zero lngCusId limits the result to
        /// that dealer, and 0 means all dealers. With enumKey, the dealer ids come from GetAllIds,
        /// which matches the start of the name typed in the combo. blnSearchOthers is not read.
        /// </summary>
        private void FillData(long lngCusId, string strInvoice, string strdtFm, string strdtTo, enumSearch es, bool blnSearchOthers)
        {
            string strSQL = string.Empty;
            int rowNum = 0;
            DGVPurR.Rows.Clear();
            try
            {

                if (es == enumSearch.enumSelect)
                {
                    strSQL = "select PRD.nRecID, PRD.nDealerID,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,";
                    strSQL += "cDistrict,cState)cAddress,Cust.cTIN,cPurType,cPurDes,cGoodsType,nCommID,";
                    strSQL +="COM.cRate,COM.cAddRate,cUsed,nQty,cInvoiceNo,cInvoiceDate,nTaxVal,nAmt,nTaxVal + nAmt as Total1,";
                    strSQL += "cReturnDate,nReturnQty,nRTaxVal,nRAmt,nRTaxVal + nRAmt as Total2,cDrNote,cDrDate,cCrNote,cCrDate,cUnit";
                    strSQL += " from tblpurretdet PRD  left join tblcommoditydetails as COM on nCommID=COM.nRecID ";
                    strSQL += " left join tblcustomer as Cust ON PRD.nDealerID=Cust.nRecID ";
                    strSQL = strSQL + " Where PRD.nCodeNo=" + Program.nCodeNo + " and  PRD.nFinYear='" + Program.cFinYear +
                    "' and PRD.nPeriod =" + Program.nPeriod + " and PRD.nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID;
                    if (lngCusId != 0)
                        strSQL = strSQL + " And nDealerID=" + lngCusId;
                    if (strInvoice != "")
                        strSQL = strSQL + " And cInvoiceNo='" + EscapeSql(strInvoice) + "'";
                    // With both dates given, invoice dates are matched inclusively between them.
                    // With only From given, dates on or after From are matched. A To date alone
                    // is ignored. The comparison is on the stored text.
                    if (strdtFm != "" && strdtTo != "")
                        strSQL = strSQL + " And cInvoiceDate between '" + EscapeSql(strdtFm) + "' and '" + EscapeSql(strdtTo) + "'";
                    else if (strdtFm != "")
                        strSQL = strSQL + " And cInvoiceDate >='" + EscapeSql(strdtFm) + "'";
                }
                else
                {
                    strSQL = "select PRD.nRecID, PRD.nDealerID,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,";
                    strSQL += "cDistrict,cState)cAddress,Cust.cTIN,cPurType,cPurDes,cGoodsType,nCommID,";
                    strSQL +="COM.cRate,COM.cAddRate,cUsed,nQty,cInvoiceNo,cInvoiceDate,nTaxVal,nAmt,nTaxVal + nAmt as Total1,";
                    strSQL += "cReturnDate,nReturnQty,nRTaxVal,nRAmt,nRTaxVal + nRAmt as Total2,cDrNote,cDrDate,cCrNote,cCrDate,cUnit";
                    strSQL += " from tblpurretdet PRD  left join tblcommoditydetails as COM on nCommID=COM.nRecID ";
                    strSQL += " left join tblcustomer as Cust ON PRD.nDealerID=Cust.nRecID ";
                    strSQL = strSQL + " Where PRD.nCodeNo=" + Program.nCodeNo + " and  PRD.nFinYear='" + Program.cFinYear +
                    "' and PRD.nPeriod =" + Program.nPeriod + " and PRD.nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID;
                    strSQL = strSQL + " And PRD.nDealerID in (" + GetAllIds() + ")";
                    if (strInvoice != "")
                        strSQL = strSQL + " And cInvoiceNo='" + EscapeSql(strInvoice) + "'";
                    if (strdtFm != "" && strdtTo != "")
                        strSQL = strSQL + " And cInvoiceDate between '" + EscapeSql(strdtFm) + "' and '" + EscapeSql(strdtTo) + "'";
                    else if (strdtFm != "")
                        strSQL = strSQL + " And cInvoiceDate >='" + EscapeSql(strdtFm) + "'";
                }
                DataTable dt = Con.Execute(strSQL, "TblPurRetDet");
                rowNum = 0;
                for (; rowNum < dt.Rows.Count; rowNum++)
                {
                    // Adding the row before writing its cells lets rowNum index the row just
                    // added.
                    DGVPurR.Rows.Add(1);
                    DGVPurR[enumSNo, rowNum].Value = rowNum + 1;
                    // Convert.ToInt32 throws on a null nRecID, nDealerID or nCommID from the left
                    // joins' source row. That exception, or any query error, is swallowed by the
                    // empty catch, leaving the grid filled only up to the row that failed.
                    DGVPurR[enumID, rowNum].Value = Convert.ToInt32(dt.Rows[rowNum]["nRecID"]);
                    DGVPurR[enumNMOfSD, rowNum].Value = Convert.ToInt32(dt.Rows[rowNum]["nDealerID"]);
                    DGVPurR[enumAdd, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cAddress"]);
                    DGVPurR[enumTin, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cTIN"]);
                    DGVPurR[enumTyOfPur, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cPurType"]);
                    DGVPurR[enumPurDes, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cPurDes"]);
                    DGVPurR[enumTyOfGd, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cGoodsType"]);
                    DGVPurR[enumNMofCom, rowNum].Value = Convert.ToInt32(dt.Rows[rowNum]["nCommID"]);
                    DGVPurR[enumRtOfTx, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cRate"]);
                    DGVPurR[enumAddTx, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cAddRate"]);
                    DGVPurR[enumUsedAs, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cUsed"]);
                    DGVPurR[enumQt_Mes, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["nQty"]);
                    DGVPurR[enumIno, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cInvoiceNo"]);
                    DGVPurR[enumInDt, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cInvoiceDate"]);
                    DGVPurR[enumTxVG, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["nTaxVal"]);
                    DGVPurR[enumAmt, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["nAmt"]);
                    DGVPurR[enumTot1, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["total1"]);
                    DGVPurR[enumDtOfRet, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cReturnDate"]);
                    DGVPurR[enumQty, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["nReturnQty"]);
                    DGVPurR[enumTxVG2, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["nRTaxVal"]);
                    DGVPurR[enumTot2, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["total2"]);
                    DGVPurR[enumAmtOfTax, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["nRAmt"]);
                    DGVPurR[enumSnoOfDN_Iss, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cDrNote"]);
                    DGVPurR[enumDT1, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cDrDate"]);
                    DGVPurR[enumSnoOfCN_Iss, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cCrNote"]);
                    DGVPurR[enumDT2, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cCrDate"]);
                    DGVPurR[enumUnit, rowNum].Value = Convert.ToString(dt.Rows[rowNum]["cUnit"]);
                    // Rows just loaded start unflagged, so Save writes them only after they are
                    // edited.
                    DGVPurR[enumedit, rowNum].Value = "";
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Returns the ids of suppliers whose name starts with the combo's text, joined with commas
        /// with the trailing comma trimmed, for example "3,7,12". It returns an empty string when
        /// no supplier matches.
        /// </summary>
        private string GetAllIds()
        {
            string strId = string.Empty;
            DbConnection objCon = new DbConnection();
            DataTable dt= objCon.Execute("Select nRecID From tblcustomer where nCodeno =" + Program.nCodeNo + " and cType ='SUPP' and cname like'" + EscapeSql(cboNM.Text) + "%' order by nRecID", "tblcustomer");
             if (dt.Rows.Count > 0)
            {
                for (int intRow = 0; intRow < dt.Rows.Count; intRow++)
                {
                    strId = strId + Convert.ToString(dt.Rows[intRow]["nRecID"]) + ",";
                }
                strId = strId.TrimEnd(',');
            }
            return strId;
        }

        /// <summary>
        /// Handling DataError with an empty body stops the grid from showing its default error
        /// dialog, for example when a loaded id is not in a combo column's list.
        /// </summary>
        private void DGVPurR_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// The grid reuses one TextBox editing control across cells. The numeric key filter is
        /// therefore always removed first, then added back only for the quantity, value and tax
        /// columns, so it never piles up and never stays on text columns. The check on
        /// BaseType.Name matches the grid's text editing control, which derives from TextBox.
        /// </summary>
        private void DGVPurR_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txt = e.Control as TextBox;
                txt.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (DGVPurR.CurrentCell.ColumnIndex == enumQt_Mes || DGVPurR.CurrentCell.ColumnIndex == enumTxVG || DGVPurR.CurrentCell.ColumnIndex == enumAmt
                    || DGVPurR.CurrentCell.ColumnIndex == enumQty || DGVPurR.CurrentCell.ColumnIndex == enumTxVG2 || DGVPurR.CurrentCell.ColumnIndex == enumAmtOfTax)
                {
                    txt.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits 0 to 9 (codes 48 to 57), '.' (46) and Backspace (8) get through.
            // Every other key, including '-', is blocked with a message. More than one '.' is not
            // prevented.
            if (((e.KeyChar < 48) | (e.KeyChar > 57)) & (e.KeyChar != Convert.ToChar(46)) & (e.KeyChar != 8))
            {
                MessageBox.Show("Value Must be Numeric", "e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void txtINV_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// If SelectedValue cannot be converted, CusId stays 0, and FillData then shows all dealers
        /// with the invoice and date filters still applied.
        /// </summary>
        private void cboNM_SelectedIndexChanged(object sender, EventArgs e)
        {
          long CusId=0;
            try
            {
                CusId = Convert.ToInt64(cboNM.SelectedValue);
            }
            catch
            {
            }
            FillData(CusId, txtINV.Text, txtDF.Text, txtDTo.Text, enumSearch.enumSelect, true);
        }

        /// <summary>
        /// Handles clicks on the Delete column only, and ignores header clicks (row -1) and the
        /// grid's last row. After Program.CheckLock() and a Yes answer, a row that has an id is
        /// deleted from tblpurretdet at once, matched by nRecId alone. The grid row is then removed
        /// and the serial numbers are re-sequenced. A row with no id is only removed from the grid.
        /// </summary>
        private void DGVPurR_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                return ;
            }
            else
            {
                if (e.ColumnIndex == enumdel)
                {
                    if (DGVPurR.Rows.Count - 1 != e.RowIndex)
                    {
                        if (!Program.CheckLock()) return;
                         if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "e UPVAT",MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString()  == "Yes")
                        {
                            if (Convert.ToString(DGVPurR[enumID, e.RowIndex].Value) != "")
                            {
                                Con.Execute("Delete From tblpurretdet where nRecId =" + Convert.ToString(DGVPurR[enumID, e.RowIndex].Value));
                            }
                            DGVPurR.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(DGVPurR, 1);
                        }
                    }
                }
            }
        }

        private void DGVPurR_CurrentCellChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Entering any cell edit switches the form into edit mode, so Exit then acts as Cancel
        /// (see CmdExit_Click) and Save is enabled.
        /// </summary>
        private void DGVPurR_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
             CmdExit.Text = "&Cancel";
             CmdSave.Enabled = true;
        }

        private void txtDF_Leave(object sender, EventArgs e)
        {
            long CusId = 0;
            try
            {
                CusId = Convert.ToInt64(cboNM.SelectedValue);
            }
            catch
            {
            }
            // Normalises the typed date before it is used as a filter. The date comparison in
            // FillData is done on the stored text, so both sides need the same format.
            txtDF.Text  = ClsCommon.GetDate(txtDF.Text);
            try
            {
                // If SelectedValue cannot be converted, the exception is caught and the grid is
                // left as it was. A null SelectedValue converts to 0, which means no dealer
                // filter.
                FillData(Convert.ToInt64(cboNM.SelectedValue), txtINV.Text, txtDF.Text, txtDTo.Text, enumSearch.enumSelect, true);
            }
            catch { }

        }

        private void txtDTo_Leave(object sender, EventArgs e)
        {
            long CusId = 0;
            try
            {
                CusId = Convert.ToInt64(cboNM.SelectedValue);
            }
            catch
            {
            }
            // As in txtDF_Leave, the date is normalised and then the grid is reloaded with all
            // current filters.
            txtDTo.Text = ClsCommon.GetDate(txtDTo.Text);
            try
            {
                FillData(Convert.ToInt64(cboNM.SelectedValue), txtINV.Text, txtDF.Text, txtDTo.Text, enumSearch.enumSelect, true);
            }
            catch { }
        }

        private void cboNM_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Typing in the combo uses the enumKey mode, which filters by dealers whose names
                // start with the typed text rather than by a single selected id.
                FillData(Convert.ToInt64(cboNM.SelectedValue), txtINV.Text, txtDF.Text, txtDTo.Text, enumSearch.enumKey, true);
            }
            catch { }
        }

        private void txtINV_Leave(object sender, EventArgs e)
        {
            try
            {
                FillData(Convert.ToInt64(cboNM.SelectedValue), txtINV.Text, txtDF.Text, txtDTo.Text, enumSearch.enumSelect, true);
            }
            catch { }
        }

        /// <summary>
        /// Opens FrmSearchSalesReturn without waiting for it to close, passing it this form's grid.
        /// The static FType is set to "PURC" after the constructor runs and before Show.
        /// </summary>
        private void CmdFind_Click(object sender, EventArgs e)
        {
            FrmSearchSalesReturn fFind = new FrmSearchSalesReturn(DGVPurR);
            FrmSearchSalesReturn.FType = "PURC";
            fFind.Show();
        }

        /// <summary>
        /// Chooses how FillData filters dealers: enumSelect by one dealer id, where 0 means all
        /// dealers, and enumKey by a name prefix from GetAllIds.
        /// </summary>
        private enum enumSearch
        {
            enumSelect = 0,
            enumKey = 1,
        }
    }
}
