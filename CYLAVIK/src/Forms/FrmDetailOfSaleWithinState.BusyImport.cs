/*
 * Imports sales lines from the "Local Sale" sheet of a chosen .xls workbook into
 * tblsalestatedetails, scoped to the code, year, return, office and period held on Program. The
 * handler reads the filtered sheet first. If rows already exist for that scope, it asks whether to
 * overwrite them (deleting them first), append to them, or abort. Each sheet row whose invoice
 * date converts and passes the period check is resolved to a commodity master id. Then each of
 * seventeen sale columns, each tied in code to one fixed rate and additional-rate pair, produces a
 * found-or-created commodity-detail record, a found-or-created customer record and one
 * sales-detail insert, in that order per column. Ids come from max-plus-one queries passed through
 * the shared nMaxid field. After the loop the work is committed, the form's combos, totals and
 * grid are refreshed and the number of inserted lines is reported.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfSaleWithinState : Form
    {
        #region "Import"

        /// <summary>
        /// Click handler that runs the whole import on the UI thread, from file choice to final
        /// message. Every database step goes through Con with SQL text built by concatenation.
        /// SqlText escapes the sheet text values, and ClsCommon.val converts the amount cells. Any
        /// exception inside the row loop stops the import at that row, issues ROLLBACK and returns.
        /// Early returns for a null or empty sheet, or for Cancel at the overwrite prompt, leave
        /// the form without a grid refresh.
        /// </summary>
        private void CmdBusyImport_Click(object sender, EventArgs e)
        {
            // This instance is needed only for IsValidPeriodDate, which is called on an object.
            // GetDate, val, Txt and AddCommodity are all called statically on ClsCommon.
            ClsCommon clscommon = new ClsCommon();
            // These locals carry ids from one step to the next within a sheet row. cCommID is set
            // once per row. cCommDetailId and nCuStomerID are reassigned inside every sale-column
            // block before the insert that uses them, so no value from an earlier column or row
            // reaches an insert.
            string Cfilename = "", cCommDetailId = "", cCommID = "", nCuStomerID = "", cStatusText;
            // Holds the DialogResult of the overwrite prompt as text. It stays empty when no rows
            // exist for the current scope, and then neither the delete branch nor the cancel
            // branch runs.
            string Overwrite = "";
            // The status text is saved here and written back at the very end. The early returns
            // and the catch block leave the method before that restore line, so only the normal
            // path and the no-file path reach it.
            cStatusText = Program.Fm.tsClientName.Text;
            // Clearing FileName first matters because the dialog's result is never checked. If the
            // user cancels, FileName stays empty, and the emptiness test below skips the whole
            // import instead of reusing a path from an earlier run.
            openFileDialog1.FileName = "";
            // Only the .xls extension is offered in the picker. The filter string has the display
            // label before the bar and the pattern after it.
            openFileDialog1.Filter = "Excel Files |*.xls";
            openFileDialog1.ShowDialog();          
            // The chosen path is the only signal used. An empty string means no file was picked,
            // and the method then falls straight through to the status restore.
            Cfilename = openFileDialog1.FileName;


            if (Cfilename != "")
            {
                #region " Validities "
                // Repaints the form after the dialog closes, so the area the dialog covered is
                // redrawn before the sheet read and the long row loop keep the UI thread busy.
                Refresh();

                // Reads the sheet named "Local Sale" with a where clause that keeps only rows
                // where commodity name, goods type and purchaser name are all non-empty. Backticks
                // quote column names that contain spaces. Rows missing any of the three never
                // reach the loop, so later code can rely on those cells being filled.
                DataTable dt = Con.OpenExcelSheet(Cfilename, "Local Sale", "where `Name of Commodity`<>'' and `Type of Goods`<>'' and `Name of Purchaser`<>''");

                // A null table ends the handler without any message. No database changes have been
                // made at this point.
                if (dt == null)
                    return;

                // The filter can leave zero rows even when the sheet has data, for example when
                // every row lacks a purchaser name. That case gets an information box and stops
                // before any existing data is touched.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("No Record found for import!", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Counts existing sales-detail rows for exactly the current code, year, return,
                // office and period. The same five conditions are used by the delete below, so
                // overwrite removes precisely the rows this query found. Program.cFinYear is
                // placed without quotes, like the numeric ids.
                DataTable ss = Con.Execute("select * from tblsalestatedetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod, "Data");
                // The prompt appears only when rows already exist for this scope. With no existing
                // rows the loop starts straight away and every imported line is simply added.
                if (ss.Rows.Count > 0)
                {
                    // DialogResult.ToString() yields "Yes", "No" or "Cancel" for a YesNoCancel
                    // box. Closing the box with its close button or Esc returns Cancel. "No"
                    // matches neither test below, so it appends: existing rows stay and new ones
                    // are added after them.
                    Overwrite = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "UP VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                    if (Overwrite == "Yes")
                    {
                        // The transaction opened here covers the delete and the row inserts that
                        // follow. It is ended either by the COMMIT after the loop or by the
                        // ROLLBACK in the catch block.
                        Con.Execute("START TRANSACTION");
                        // Deletes the existing lines for the scope before any new ones are
                        // inserted. This ordering means the later max-plus-one ids are computed
                        // over the table without the removed rows.
                        Con.Execute("delete from tblsalestatedetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod, "Data");

                    }
                    else if (Overwrite == "Cancel")
                    {
                        // Cancel stops before the delete and before any insert, so the existing
                        // data is unchanged.
                        return;
                    }
                }

                #endregion

                // Counts sales-detail inserts, not sheet rows. A sheet row with the 1%, 4+1 and
                // 20% sale cells filled adds 3, and a row whose date is rejected adds 0. The final
                // message reports this total.
                int importCount = 0;

                // Walks the filtered sheet rows in order. Because ids are computed per insert,
                // rows processed earlier get lower nRecID values in every table they create
                // records in.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The try wraps one sheet row at a time, but its catch returns from the
                    // method. The first failure therefore ends the import, and no later row is
                    // attempted.
                    try
                    {
                        // A row whose Invoice Date does not convert to a non-empty string through
                        // GetDate is skipped silently and not counted. The same conversion runs
                        // again for the period check and for each insert of this row.
                        if (ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) != "")
                        {
                            // Rows whose converted date fails the period check are also skipped
                            // without a message. Only rows passing both date tests reach the
                            // commodity and sale-column steps.
                            if (clscommon.IsValidPeriodDate(ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()), false))
                            {
                                // Repaints the status strip once per accepted row so it keeps
                                // drawing while the loop holds the UI thread.
                                Program.Fm.statusStrip1.Refresh();

                                // obRow is the same row as dt.Rows[i]. The sale-column tests below
                                // read through obRow, while the values written use dt.Rows[i];
                                // both refer to one DataRow.
                                DataRow obRow = dt.Rows[i];
                                // Looks up the commodity master id by exact name only, escaped
                                // through SqlText. The lookup has no nCodeNo or period condition,
                                // so one master record serves every client and period that uses
                                // that name.
                                cCommID = Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='" + SqlText(dt.Rows[i]["Name of Commodity"].ToString()) + "'");
                                // An empty result means the name is not in the master yet.
                                // AddCommodity then creates it and its returned id is used for
                                // every sale column of this row.
                                if (string.IsNullOrEmpty(cCommID))
                                    cCommID = ClsCommon.AddCommodity(Con, dt.Rows[i]["Name of Commodity"].ToString());


                                // First of seventeen sale-column blocks: a non-empty gross-sales
                                // cell means the sheet has a line at rate 1 with additional rate
                                // 0. Each block runs independently, so one sheet row can produce
                                // several inserts. Blocks with additional rate 0 take the tax cell
                                // as is, instead of summing two cells.
                                if (obRow["Gross Sales(1%) Amount"].ToString() != "")
                                {
                                    // Finds the commodity-detail record for this client, year,
                                    // period, return, commodity and rate pair. Concatenation turns
                                    // the literals into "cRate=1 and cAddRate=0". Office and goods
                                    // type are not part of this key, so an existing record is
                                    // reused whatever goods type the current row has.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 1 + " and cAddRate=" + 0 + "", "Data");
                                    // When one or more records match, the first returned row's id
                                    // is used and no new detail record is created.
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // The next detail id is the table-wide maximum plus one,
                                        // computed just before the insert. For example, with a
                                        // highest nRecID of 41 the new record gets 42; on an empty
                                        // table IFNULL turns the null maximum into 0, giving 1.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Creates the detail record with transaction type 'Sale'
                                        // and this row's Type of Goods. All values, numeric ones
                                        // included, are sent as quoted text. The goods type is
                                        // stored only at creation, so later rows that hit the same
                                        // key keep the first row's goods type.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                                Program.nCodeNo + "','" +
                                                Program.cFinYear + "','" +
                                                Program.nPeriod + "','" +
                                                Program.nReturnID + "','" +
                                                cCommID + "','" +
                                                1 + "','Sale','" +
                                                SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                                0 + "')");
                                        // The id just inserted becomes the commodity-detail id for
                                        // this sale line, matching what the lookup branch would
                                        // return on the next pass.
                                        cCommDetailId = nMaxid;

                                    }


                                    // Finds the purchaser among this client's customer records
                                    // (cType 'CUST') by exact escaped name and TIN together. The
                                    // same name with a different TIN, including an empty TIN,
                                    // counts as a different customer and leads to a new record.
                                    DataTable dd10 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN = '" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dd10.Rows.Count > 0)
                                    {
                                        // An existing customer's id is taken from the first
                                        // matching row and parked in nMaxid until it is copied
                                        // below.
                                        nMaxid = dd10.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // New customer ids are table-wide maximum plus one, using
                                        // the same IFNULL form as the detail table, so the first
                                        // customer ever created gets 1.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        // New customers are stored with this client's code, the
                                        // purchaser name and TIN, and the fixed literals
                                        // 'Individual' and 'UTTAR PRADESH' for status and state,
                                        // whatever the sheet says.
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                           nMaxid + "','" +
                                           Program.nCodeNo + "','CUST','" +
                                           SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                           SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // This copy must happen before the next line, because nMaxid
                                    // is overwritten there with the sales-detail id. Without it
                                    // the customer column of the insert would receive the new
                                    // sales id.
                                    nCuStomerID = nMaxid;

                                    // Computes the sales-detail id. MAX(nRecID)+1 is null on an
                                    // empty table and IFNULL turns that into 1; with a highest id
                                    // of 250 it yields 251. A delete on overwrite earlier can
                                    // lower this maximum.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");


                                    // Writes one sales line. nCommID receives the commodity-detail
                                    // record id, not the master id. The scope values come from
                                    // Program and the text cells go through SqlText. nRate and
                                    // nWTIncluded are the literals 1 and 2, and nTaxCollected is
                                    // the sheet's "Tax 1%" cell unmodified. Gross and taxable
                                    // amounts are passed through val without rounding in this
                                    // block.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                        nMaxid + "'," +
                                        Program.nCodeNo + ",'" +
                                        Program.cFinYear + "'," +
                                        Program.nPeriod + ", " +
                                        Program.nReturnID + "," +
                                        Program.nOfficeID + " ," +
                                        cCommDetailId + ",'" +
                                        SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                        nCuStomerID + ",'" +
                                        SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                        ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                        ClsCommon.val(dt.Rows[i]["Gross Sales(1%) Amount"].ToString()) + "," +
                                        ClsCommon.val(dt.Rows[i]["Taxable Amount"].ToString()) + "," +
                                        1 + ",2," +
                                        ClsCommon.val(dt.Rows[i]["Any Other Reduction"].ToString()) + ",'" +
                                        SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                        ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                        ClsCommon.val(dt.Rows[i]["Tax 1%"] + "") + "')");


                                    // Counted only after the insert returns; an insert that throws
                                    // goes to the catch instead.
                                    importCount += 1;

                                }

                                // Sale column at rate 1 with additional rate 0.5. Its taxable and
                                // reduction cells carry the suffix 1, and its tax is the sum of
                                // two cells rather than one.
                                if (obRow["Sale (1 + #5)"].ToString() != "")
                                {
                                    // Same lookup key as the first block except cAddRate, which
                                    // concatenates to "cAddRate=0.5". The same commodity can
                                    // therefore have several detail records in one period, one per
                                    // rate pair actually used.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 1 + " and cAddRate=" + 0.5 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // New detail ids use the same maximum-plus-one query. A
                                        // detail record created by an earlier block for this row
                                        // already counts toward the maximum here.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // The creation insert differs from the first block only in
                                        // the additional-rate literal 0.5.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                            Program.nCodeNo + "','" +
                                            Program.cFinYear + "','" +
                                            Program.nPeriod + "','" +
                                            Program.nReturnID + "','" +
                                            cCommID + "','" +
                                            1 + "','Sale','" +
                                            SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                            0.5 + "')");
                                        cCommDetailId = nMaxid;

                                    }

                               
                                    // Each block repeats the customer lookup. When a sheet row
                                    // fills several sale columns, the first block creates the
                                    // customer and every later block finds that record, so the
                                    // purchaser is created at most once per row.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                           nMaxid + "','" +
                                           Program.nCodeNo + "','CUST','" +
                                           SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                           SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // The customer id is copied out of nMaxid before the tax sum
                                    // and the sales-id query that follow.
                                    nCuStomerID = nMaxid;

                                    // Sales-detail id for this block's line. It is one above the
                                    // id the previous block just inserted, because every insert
                                    // raises the maximum.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 1%1"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax #5%"].ToString()));

                                    // Same column list as the first block. Gross comes from "Sale
                                    // (1 + #5)", taxable and reduction from the cells with suffix
                                    // 1, nRate is 1, and the summed Tax is written unquoted at the
                                    // end.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                        nMaxid + "'," +
                                        Program.nCodeNo + ",'" +
                                        Program.cFinYear + "'," +
                                        Program.nPeriod + ", " +
                                        Program.nReturnID + "," +
                                        Program.nOfficeID + " ," +
                                        cCommDetailId + ",'" +
                                        SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                        nCuStomerID + ",'" +
                                        SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                        ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                        ClsCommon.val(dt.Rows[i]["Sale (1 + #5)"].ToString()) + "," +
                                        ClsCommon.val(dt.Rows[i]["Taxable Amount1"].ToString()) + "," +
                                        1 + ",2," +
                                        ClsCommon.val(dt.Rows[i]["Any Other Reduction1"].ToString()) + ",'" +
                                        SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                        ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "'," +
                                        Tax + ")");


                                    // One more line counted for this sheet row.
                                    importCount += 1;
                                }


                                // Sale column at rate 1 with additional rate 1. It reads the cells
                                // with suffix 2, and its tax sums "Tax 1%2" and "Additional Tax
                                // #1%".
                                if (obRow["Sale (1 + 1)"].ToString() != "")
                                {
                                    // Lookup key with cRate=1 and cAddRate=1, separate from the
                                    // two earlier rate-1 variants.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 1 + " and cAddRate=" + 1 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Next detail id, computed only when the key has no record
                                        // yet.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Stores rate 1 and additional rate 1 with this row's
                                        // goods type.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                          Program.nCodeNo + "','" +
                                          Program.cFinYear + "','" +
                                          Program.nPeriod + "','" +
                                          Program.nReturnID + "','" +
                                          cCommID + "','" +
                                          1 + "','Sale','" +
                                          SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                          1 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Purchaser lookup again, with the same name and TIN
                                    // conditions as the earlier blocks.
                                    DataTable dt00 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt00.Rows.Count > 0)
                                    {
                                        nMaxid = dt00.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                          nMaxid + "','" +
                                          Program.nCodeNo + "','CUST','" +
                                          SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                          SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Copies the found or newly created customer id before nMaxid
                                    // is reused below.
                                    nCuStomerID = nMaxid;
                                    // Here the tax sum is computed before the sales-id query. The
                                    // order does not matter, since the sum depends only on the
                                    // sheet row.
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 1%2"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax #1%"].ToString()));
                                    // Sales-detail id, read just before the insert that uses it.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Inserts the line with gross from "Sale (1 + 1)", taxable
                                    // "Taxable Amount2", reduction "Any Other Reduction2" and rate
                                    // 1. Like the first two blocks, it sends amounts unrounded.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                        nMaxid + "'," +
                                        Program.nCodeNo + ",'" +
                                        Program.cFinYear + "'," +
                                        Program.nPeriod + ", " +
                                        Program.nReturnID + "," +
                                        Program.nOfficeID + " ," +
                                        cCommDetailId + ",'" +
                                        SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                        nCuStomerID + ",'" +
                                        SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                        ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                        ClsCommon.val(dt.Rows[i]["Sale (1 + 1)"].ToString()) + "," +
                                        ClsCommon.val(dt.Rows[i]["Taxable Amount2"].ToString()) + "," +
                                        1 + ",2," +
                                        ClsCommon.val(dt.Rows[i]["Any Other Reduction2"].ToString()) + ",'" +
                                        SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                        ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "'," +
                                        Tax + ")");

                                    // Counted after a successful insert.
                                    importCount += 1;

                                }

                                // Sale column at rate 4 with additional rate 1. Only the 4+1 and
                                // 4+#5 columns are handled for rate 4; there is no rate-4 block
                                // with additional rate 0. This block rounds both gross and taxable
                                // amounts to two decimals.
                                if (obRow["Sale (4+1)"].ToString() != "")
                                {
                                    // Detail lookup for rate 4 and additional rate 1.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 4 + " and cAddRate=" + 1 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Next detail id from the same maximum-plus-one query.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // The creation insert carries 4 as rate and 1 as
                                        // additional rate.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                        Program.nCodeNo + "','" +
                                        Program.cFinYear + "','" +
                                        Program.nPeriod + "','" +
                                        Program.nReturnID + "','" +
                                        cCommID + "','" +
                                        4 + "','Sale','" +
                                        SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                        1 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Customer lookup for the purchaser of this sheet row.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                       nMaxid + "','" +
                                       Program.nCodeNo + "','CUST','" +
                                       SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                       SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Keeps the customer id before the tax sum and the sales-id
                                    // query.
                                    nCuStomerID = nMaxid;
                                    // Tax is "Tax 4%1" plus "Additional Tax 1%".
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 4%1"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax 1%"].ToString()));
                                    // Sales-detail id for this line.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Amounts go through Math.Round to two places, so 1234.567 is
                                    // stored as 1234.57. nRate is 4. In this block the summed Tax
                                    // is quoted as text.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                    nMaxid + "'," +
                                    Program.nCodeNo + ",'" +
                                    Program.cFinYear + "'," +
                                    Program.nPeriod + ", " +
                                    Program.nReturnID + "," +
                                    Program.nOfficeID + " ," +
                                    cCommDetailId + ",'" +
                                    SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                    nCuStomerID + ",'" +
                                    SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                    ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Sale (4+1)"].ToString()), 2) + "," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Taxable Amount4"].ToString()), 2) + "," +
                                    4 + ",2," +
                                    ClsCommon.val(dt.Rows[i]["Any Other Reduction4"].ToString()) + ",'" +
                                    SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                    ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                    Tax + "')");
                                    // Counted once per filled 4+1 cell.
                                    importCount += 1;
                                }


                                // Sale column at rate 4 with additional rate 0.5. The gross amount
                                // is rounded, but the taxable amount is raised to the next whole
                                // number.
                                if (obRow["Sale (4+#5)"].ToString() != "")
                                {
                                    // Detail lookup key with cRate=4 and cAddRate=0.5.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 4 + " and cAddRate=" + 0.5 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Detail id for a key that does not exist yet.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Stores rate 4 and additional rate 0.5.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                        Program.nCodeNo + "','" +
                                        Program.cFinYear + "','" +
                                        Program.nPeriod + "','" +
                                        Program.nReturnID + "','" +
                                        cCommID + "','" +
                                        4 + "','Sale','" +
                                        SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                        0.5 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Same purchaser lookup as the other blocks.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                       nMaxid + "','" +
                                       Program.nCodeNo + "','CUST','" +
                                       SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                       SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Customer id saved before nMaxid takes the sales id.
                                    nCuStomerID = nMaxid;
                                    // Tax is "Tax 4%" plus "Additional Tax #5%1"; the base-tax
                                    // cell here has no numeric suffix.
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 4%"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax #5%1"].ToString()));
                                    // Sales-detail id computed just before the insert.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Math.Ceiling on "Taxable Amount3" turns 1234.01 into 1235
                                    // and leaves 1234 unchanged, while gross is rounded to two
                                    // places. A maintainer matching totals against the sheet
                                    // should expect this upward difference.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                    nMaxid + "'," +
                                    Program.nCodeNo + ",'" +
                                    Program.cFinYear + "'," +
                                    Program.nPeriod + ", " +
                                    Program.nReturnID + "," +
                                    Program.nOfficeID + " ," +
                                    cCommDetailId + ",'" +
                                    SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                    nCuStomerID + ",'" +
                                    SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                    ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Sale (4+#5)"].ToString()), 2) + "," +
                                    Math.Ceiling(ClsCommon.val(dt.Rows[i]["Taxable Amount3"].ToString())) + "," +
                                    4 + ",2," +
                                    ClsCommon.val(dt.Rows[i]["Any Other Reduction3"].ToString()) + ",'" +
                                    SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                    ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                    Tax + "')");
                                    // Counted after the 4+#5 insert.
                                    importCount += 1;

                                }

                                // Sale column at rate 12.5 with no additional rate. Like the other
                                // additional-rate-0 blocks, it takes tax directly from one cell,
                                // "Tax 12#50%". Its taxable amount is ceiled and its gross
                                // rounded.
                                if (obRow["sale 12#50%"].ToString() != "")
                                {
                                    // The literal 12.5 is concatenated into the SQL, so the key
                                    // compares cRate with 12.5 and cAddRate with 0.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 12.5 + " and cAddRate=" + 0 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Next detail id when no 12.5/0 record exists for this
                                        // commodity and period.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Stores rate 12.5 and additional rate 0.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                       Program.nCodeNo + "','" +
                                       Program.cFinYear + "','" +
                                       Program.nPeriod + "','" +
                                       Program.nReturnID + "','" +
                                       cCommID + "','" +
                                       12.5 + "','Sale','" +
                                       SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                       0 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Purchaser lookup for this line.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                        nMaxid + "','" +
                                        Program.nCodeNo + "','CUST','" +
                                        SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Copies the customer id out of nMaxid.
                                    nCuStomerID = nMaxid;

                                    // Sales-detail id. This block has no tax sum, so it follows
                                    // directly after the customer step.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Inserts with nRate 12.5, gross from "sale 12#50%" rounded to
                                    // two places, taxable from "Taxable Amount5" ceiled, and
                                    // reduction from "Any Other Reduction5". The tax cell is
                                    // converted through val and quoted.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                        nMaxid + "'," +
                                        Program.nCodeNo + ",'" +
                                        Program.cFinYear + "'," +
                                        Program.nPeriod + ", " +
                                        Program.nReturnID + "," +
                                        Program.nOfficeID + " ," +
                                        cCommDetailId + ",'" +
                                        SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                        nCuStomerID + ",'" +
                                        SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                        ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                        Math.Round(ClsCommon.val(dt.Rows[i]["sale 12#50%"].ToString()), 2) + "," +
                                        Math.Ceiling(ClsCommon.val(dt.Rows[i]["Taxable Amount5"].ToString())) + "," +
                                        12.5 + ",2," +
                                        ClsCommon.val(dt.Rows[i]["Any Other Reduction5"].ToString()) + ",'" +
                                        SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                        ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                        ClsCommon.val(dt.Rows[i]["Tax 12#50%"] + "") + "')");

                                    // Counted once per filled 12.5% cell.
                                    importCount += 1;
                                }


                                // Sale column at rate 12.5 with additional rate 0.5, reading the
                                // suffix 6 taxable and reduction cells.
                                if (obRow["Sale (12#50+#5)"].ToString() != "")
                                {
                                    // Detail lookup for rate 12.5 and additional rate 0.5.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 12.5 + " and cAddRate=" + 0.5 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // New detail id when this pair is missing.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Creates the detail record for rate 12.5 and additional
                                        // rate 0.5.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                       Program.nCodeNo + "','" +
                                       Program.cFinYear + "','" +
                                       Program.nPeriod + "','" +
                                       Program.nReturnID + "','" +
                                       cCommID + "','" +
                                       12.5 + "','Sale','" +
                                       SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                       0.5 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Purchaser lookup, the same as the other blocks.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                        nMaxid + "','" +
                                        Program.nCodeNo + "','CUST','" +
                                        SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Customer id kept before the later reuse of nMaxid.
                                    nCuStomerID = nMaxid;
                                    // Tax is "Tax 12#50%1" plus "Additional Tax #5%2". For
                                    // example, 125 and 5 give 130.
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 12#50%1"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax #5%2"].ToString()));
                                    // Sales-detail id for this line.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Gross is rounded to two places and "Taxable Amount6" is
                                    // ceiled. nRate is 12.5 and the summed Tax is written
                                    // unquoted.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                    nMaxid + "'," +
                                    Program.nCodeNo + ",'" +
                                    Program.cFinYear + "'," +
                                    Program.nPeriod + ", " +
                                    Program.nReturnID + "," +
                                    Program.nOfficeID + " ," +
                                    cCommDetailId + ",'" +
                                    SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                    nCuStomerID + ",'" +
                                    SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                    ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Sale (12#50+#5)"].ToString()), 2) + "," +
                                    Math.Ceiling(ClsCommon.val(dt.Rows[i]["Taxable Amount6"].ToString())) + "," +
                                    12.5 + ",2," +
                                    ClsCommon.val(dt.Rows[i]["Any Other Reduction6"].ToString()) + ",'" +
                                    SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                    ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "'," +
                                    Tax + ")");
                                    // Counted after the insert succeeds.
                                    importCount += 1;
                                }


                                // Sale column at rate 12.5 with additional rate 1. Both amounts
                                // are rounded to two places here, unlike the 0.5 variant above.
                                if (obRow["Sale (12#50+1)"].ToString() != "")
                                {
                                    // Detail lookup key with cRate=12.5 and cAddRate=1.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 12.5 + " and cAddRate=" + 1 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Detail id computed only on a missing key.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Stores rate 12.5 and additional rate 1.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                      Program.nCodeNo + "','" +
                                      Program.cFinYear + "','" +
                                      Program.nPeriod + "','" +
                                      Program.nReturnID + "','" +
                                      cCommID + "','" +
                                      12.5 + "','Sale','" +
                                      SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                      1 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Customer lookup again for this row's purchaser.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                      nMaxid + "','" +
                                      Program.nCodeNo + "','CUST','" +
                                      SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                      SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Customer id saved before the tax sum and the sales-id query.
                                    nCuStomerID = nMaxid;
                                    // Tax is "Tax 12#50%2" plus "Additional Tax 1%1".
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 12#50%2"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax 1%1"].ToString()));
                                    // Sales-detail id for this line.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Inserts gross "Sale (12#50+1)" and taxable "Taxable
                                    // Amount7", both rounded to two decimals, with nRate 12.5 and
                                    // reduction "Any Other Reduction7".
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                    nMaxid + "'," +
                                    Program.nCodeNo + ",'" +
                                    Program.cFinYear + "'," +
                                    Program.nPeriod + ", " +
                                    Program.nReturnID + "," +
                                    Program.nOfficeID + " ," +
                                    cCommDetailId + ",'" +
                                    SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                    nCuStomerID + ",'" +
                                    SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                    ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Sale (12#50+1)"].ToString()), 2) + "," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Taxable Amount7"].ToString()), 2) + "," +
                                    12.5 + ",2," +
                                    ClsCommon.val(dt.Rows[i]["Any Other Reduction7"].ToString()) + ",'" +
                                    SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                    ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "'," +
                                    Tax + ")");

                                    // Counted once per filled 12.5+1 cell.
                                    importCount += 1;

                                }
                                // Sale column at rate 20 with no additional rate. Tax comes
                                // directly from "Tax 20%", and both amounts are rounded to two
                                // places.
                                if (obRow["Sale 20%"].ToString() != "")
                                {
                                    // Detail lookup for rate 20 and additional rate 0.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 20 + " and cAddRate=" + 0 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Next detail id when the 20/0 pair is absent.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Creates the detail record with rate 20 and additional
                                        // rate 0.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                      Program.nCodeNo + "','" +
                                      Program.cFinYear + "','" +
                                      Program.nPeriod + "','" +
                                      Program.nReturnID + "','" +
                                      cCommID + "','" +
                                     20 + "','Sale','" +
                                      SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                     0 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Purchaser lookup for this sale column.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                      nMaxid + "','" +
                                      Program.nCodeNo + "','CUST','" +
                                      SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                      SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Customer id copied before the sales-id query reuses nMaxid.
                                    nCuStomerID = nMaxid;

                                    // Sales-detail id; no tax sum is needed in this block.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Inserts with nRate 20, gross "Sale 20%" and taxable "Taxable
                                    // Amount8" rounded to two places, and the "Tax 20%" cell
                                    // through val as a quoted value.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                           nMaxid + "'," +
                                           Program.nCodeNo + ",'" +
                                           Program.cFinYear + "'," +
                                           Program.nPeriod + ", " +
                                           Program.nReturnID + "," +
                                           Program.nOfficeID + " ," +
                                           cCommDetailId + ",'" +
                                           SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                           SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                           nCuStomerID + ",'" +
                                           SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                           ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                           SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                           Math.Round(ClsCommon.val(dt.Rows[i]["Sale 20%"].ToString()), 2) + "," +
                                           Math.Round(ClsCommon.val(dt.Rows[i]["Taxable Amount8"].ToString()), 2) + "," +
                                           20 + ",2," +
                                           ClsCommon.val(dt.Rows[i]["Any Other Reduction8"].ToString()) + ",'" +
                                           SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                           SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                           ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                           ClsCommon.val(dt.Rows[i]["Tax 20%"] + "") + "')");

                                    // Counted after the 20% insert.
                                    importCount += 1;
                                }

                                // Sale column at rate 20 with additional rate 0.5. This block uses
                                // the "Sales" spelling in its column name and the suffix 9 cells.
                                if (obRow["Sales (20+#5)"].ToString() != "")
                                {
                                    // Detail lookup key with cRate=20 and cAddRate=0.5.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 20 + " and cAddRate=" + 0.5 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Detail id for a new 20/0.5 record.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Stores rate 20 and additional rate 0.5.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                       Program.nCodeNo + "','" +
                                       Program.cFinYear + "','" +
                                       Program.nPeriod + "','" +
                                       Program.nReturnID + "','" +
                                       cCommID + "','" +
                                       20 + "','Sale','" +
                                       SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                       0.5 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Customer lookup for this row's purchaser.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                       nMaxid + "','" +
                                       Program.nCodeNo + "','CUST','" +
                                       SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                       SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Keeps the customer id before nMaxid is overwritten.
                                    nCuStomerID = nMaxid;
                                    // Tax is "Tax 20%1" plus "Additional Tax #5%3".
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 20%1"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax #5%3"].ToString()));
                                    // Sales-detail id for this line.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Both amounts are rounded to two places, nRate is 20, and the
                                    // summed Tax goes in unquoted.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                    nMaxid + "'," +
                                    Program.nCodeNo + ",'" +
                                    Program.cFinYear + "'," +
                                    Program.nPeriod + ", " +
                                    Program.nReturnID + "," +
                                    Program.nOfficeID + " ," +
                                    cCommDetailId + ",'" +
                                    SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                    nCuStomerID + ",'" +
                                    SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                    ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Sales (20+#5)"].ToString()), 2) + "," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Taxable Amount9"].ToString()), 2) + "," +
                                    20 + ",2," +
                                    ClsCommon.val(dt.Rows[i]["Any Other Reduction9"].ToString()) + ",'" +
                                    SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                    ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "'," +
                                    Tax + ")");
                                    // Counted once per filled 20+#5 cell.
                                    importCount += 1;
                                }
                                // Sale column at rate 20 with additional rate 1. Here the gross
                                // amount is ceiled and the taxable amount rounded, the reverse of
                                // the blocks that ceil taxable.
                                if (obRow["Sales (20 +1)"].ToString() != "")
                                {
                                    // Detail lookup for rate 20 and additional rate 1.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 20 + " and cAddRate=" + 1 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Next detail id when the pair has no record.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Creates the 20/1 detail record.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                        Program.nCodeNo + "','" +
                                        Program.cFinYear + "','" +
                                        Program.nPeriod + "','" +
                                        Program.nReturnID + "','" +
                                        cCommID + "','" +
                                         20 + "','Sale','" +
                                        SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                        1 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Purchaser lookup, the same as in every block.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                        nMaxid + "','" +
                                        Program.nCodeNo + "','CUST','" +
                                        SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Customer id kept aside.
                                    nCuStomerID = nMaxid;
                                    // Tax is "Tax 20%2" plus "Additional Tax 1%2".
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 20%2"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax 1%2"].ToString()));
                                    // Sales-detail id, computed after the tax sum.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Math.Ceiling on "Sales (20 +1)" turns 999.10 into 1000,
                                    // while "Taxable Amount10" is rounded to two places. nRate is
                                    // 20 and Tax is quoted.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                    nMaxid + "'," +
                                    Program.nCodeNo + ",'" +
                                    Program.cFinYear + "'," +
                                    Program.nPeriod + ", " +
                                    Program.nReturnID + "," +
                                    Program.nOfficeID + " ," +
                                    cCommDetailId + ",'" +
                                    SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                    nCuStomerID + ",'" +
                                    SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                    ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                    Math.Ceiling(ClsCommon.val(dt.Rows[i]["Sales (20 +1)"].ToString())) + "," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Taxable Amount10"].ToString()), 2) + "," +
                                    20 + ",2," +
                                    ClsCommon.val(dt.Rows[i]["Any Other Reduction10"].ToString()) + ",'" +
                                    SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                    ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                    Tax + "')");
                                    // Counted after the insert.
                                    importCount += 1;
                                }

                                // Sale column at rate 21 with no additional rate. The test reads
                                // "Sale 21%" but the insert reads "sale 21%". DataRow name lookup
                                // falls back to a case-insensitive match when no exact-case column
                                // exists, so both spellings reach the same column as long as the
                                // sheet has only one of them.
                                if (obRow["Sale 21%"].ToString() != "")
                                {
                                    // Detail lookup for rate 21 and additional rate 0.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 21 + " and cAddRate=" + 0 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Detail id for a new 21/0 record.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Stores rate 21 and additional rate 0.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                       Program.nCodeNo + "','" +
                                       Program.cFinYear + "','" +
                                       Program.nPeriod + "','" +
                                       Program.nReturnID + "','" +
                                       cCommID + "','" +
                                       21 + "','Sale','" +
                                       SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                       0 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Customer lookup for the purchaser.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                      nMaxid + "','" +
                                      Program.nCodeNo + "','CUST','" +
                                      SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                      SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Customer id copied out before reuse.
                                    nCuStomerID = nMaxid;

                                    // Sales-detail id; this block takes its tax from a single
                                    // cell.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Inserts with nRate 21, gross and "Taxable Amount11" rounded
                                    // to two places, and tax from "Tax 21%" through val.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                    nMaxid + "'," +
                                    Program.nCodeNo + ",'" +
                                    Program.cFinYear + "'," +
                                    Program.nPeriod + ", " +
                                    Program.nReturnID + "," +
                                    Program.nOfficeID + " ," +
                                    cCommDetailId + ",'" +
                                    SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                    nCuStomerID + ",'" +
                                    SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                    ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["sale 21%"].ToString()), 2) + "," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Taxable Amount11"].ToString()), 2) + "," +
                                    21 + ",2," +
                                    ClsCommon.val(dt.Rows[i]["Any Other Reduction11"].ToString()) + ",'" +
                                    SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                    ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                    ClsCommon.val(dt.Rows[i]["Tax 21%"] + "") + "')");

                                    // Counted once per filled 21% cell.
                                    importCount += 1;
                                }
                                // Sale column at rate 21 with additional rate 0.5. The taxable
                                // amount is ceiled and the gross rounded.
                                if (obRow["Sales (21+#5)"].ToString() != "")
                                {
                                    // Detail lookup key with cRate=21 and cAddRate=0.5.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 21 + " and cAddRate=" + 0.5 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Detail id for a missing 21/0.5 record.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Creates the 21/0.5 detail record.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                        Program.nCodeNo + "','" +
                                        Program.cFinYear + "','" +
                                        Program.nPeriod + "','" +
                                        Program.nReturnID + "','" +
                                        cCommID + "','" +
                                        21 + "','Sale','" +
                                        SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                        0.5 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Purchaser lookup for this line.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                       nMaxid + "','" +
                                       Program.nCodeNo + "','CUST','" +
                                       SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                       SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Keeps the customer id.
                                    nCuStomerID = nMaxid;
                                    // Tax is "Tax 21%1" plus "Additional Tax #5%4".
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 21%1"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax #5%4"].ToString()));
                                    // Sales-detail id for this line.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Gross rounded to two places, "Taxable Amount12" ceiled,
                                    // nRate 21, and the summed Tax quoted.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                    nMaxid + "'," +
                                    Program.nCodeNo + ",'" +
                                    Program.cFinYear + "'," +
                                    Program.nPeriod + ", " +
                                    Program.nReturnID + "," +
                                    Program.nOfficeID + " ," +
                                    cCommDetailId + ",'" +
                                    SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                    nCuStomerID + ",'" +
                                    SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                    ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Sales (21+#5)"].ToString()), 2) + "," +
                                    Math.Ceiling(ClsCommon.val(dt.Rows[i]["Taxable Amount12"].ToString())) + "," +
                                    21 + ",2," +
                                    ClsCommon.val(dt.Rows[i]["Any Other Reduction12"].ToString()) + ",'" +
                                    SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                    ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                    Tax + "')");
                                    // Counted after the insert.
                                    importCount += 1;
                                }

                                // Sale column at rate 21 with additional rate 1, where both
                                // amounts are rounded to two places.
                                if (obRow["Sales (21+1)"].ToString() != "")
                                {
                                    // Detail lookup for rate 21 and additional rate 1.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 21 + " and cAddRate=" + 1 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Next detail id when this pair is absent.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Stores rate 21 and additional rate 1.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                        Program.nCodeNo + "','" +
                                        Program.cFinYear + "','" +
                                        Program.nPeriod + "','" +
                                        Program.nReturnID + "','" +
                                        cCommID + "','" +
                                        21 + "','Sale','" +
                                        SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                        1 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Purchaser lookup again.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                       nMaxid + "','" +
                                       Program.nCodeNo + "','CUST','" +
                                       SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                       SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Customer id saved before nMaxid is reused.
                                    nCuStomerID = nMaxid;
                                    // Tax is "Tax 21%2" plus "Additional Tax 1%3".
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 21%2"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax 1%3"].ToString()));
                                    // Sales-detail id for this line.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Inserts gross "Sales (21+1)" and taxable "Taxable Amount13",
                                    // rounded, with nRate 21 and reduction "Any Other
                                    // Reduction13".
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                    nMaxid + "'," +
                                    Program.nCodeNo + ",'" +
                                    Program.cFinYear + "'," +
                                    Program.nPeriod + ", " +
                                    Program.nReturnID + "," +
                                    Program.nOfficeID + " ," +
                                    cCommDetailId + ",'" +
                                    SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                    nCuStomerID + ",'" +
                                    SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                    ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Sales (21+1)"].ToString()), 2) + "," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Taxable Amount13"].ToString()), 2) + "," +
                                    21 + ",2," +
                                    ClsCommon.val(dt.Rows[i]["Any Other Reduction13"].ToString()) + ",'" +
                                    SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                    ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                    Tax + "')");

                                    // Counted once per filled 21+1 cell.
                                    importCount += 1;
                                }

                                // Sale column at rate 32.5 with no additional rate. Tax comes
                                // directly from "Tax 32#50%" and both amounts are rounded.
                                if (obRow["sale32#5%"].ToString() != "")
                                {
                                    // The literal 32.5 goes into the key, with cAddRate 0.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 32.5 + " and cAddRate=" + 0 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Detail id for a new 32.5/0 record.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Creates the 32.5/0 detail record.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                      Program.nCodeNo + "','" +
                                      Program.cFinYear + "','" +
                                      Program.nPeriod + "','" +
                                      Program.nReturnID + "','" +
                                      cCommID + "','" +
                                     32.5 + "','Sale','" +
                                      SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                     0 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Customer lookup for the purchaser.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                      nMaxid + "','" +
                                      Program.nCodeNo + "','CUST','" +
                                      SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                      SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Customer id copied before the sales-id query.
                                    nCuStomerID = nMaxid;

                                    // Sales-detail id; there is no tax sum in this block.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Inserts with nRate 32.5, gross "sale32#5%" and taxable
                                    // "Taxable Amount14" rounded to two places, and tax from the
                                    // single cell.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                           nMaxid + "'," +
                                           Program.nCodeNo + ",'" +
                                           Program.cFinYear + "'," +
                                           Program.nPeriod + ", " +
                                           Program.nReturnID + "," +
                                           Program.nOfficeID + " ," +
                                           cCommDetailId + ",'" +
                                           SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                           SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                           nCuStomerID + ",'" +
                                           SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                           ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                           SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                           Math.Round(ClsCommon.val(dt.Rows[i]["sale32#5%"].ToString()), 2) + "," +
                                           Math.Round(ClsCommon.val(dt.Rows[i]["Taxable Amount14"].ToString()), 2) + "," +
                                           32.5 + ",2," +
                                           ClsCommon.val(dt.Rows[i]["Any Other Reduction14"].ToString()) + ",'" +
                                           SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                           SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                           ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                           ClsCommon.val(dt.Rows[i]["Tax 32#50%"] + "") + "')");

                                    // Counted after the 32.5% insert.
                                    importCount += 1;
                                }

                                // Sale column at rate 32.5 with additional rate 0.5. Its taxable
                                // amount is ceiled, following the pattern of the other 0.5 blocks
                                // at rates 4, 12.5 and 21.
                                if (obRow["Sales (32#50+#5)"].ToString() != "")
                                {
                                    // Detail lookup key with cRate=32.5 and cAddRate=0.5.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 32.5 + " and cAddRate=" + 0.5 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Next detail id when this pair has no record.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Stores rate 32.5 and additional rate 0.5.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                       Program.nCodeNo + "','" +
                                       Program.cFinYear + "','" +
                                       Program.nPeriod + "','" +
                                       Program.nReturnID + "','" +
                                       cCommID + "','" +
                                       32.5 + "','Sale','" +
                                       SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                       0.5 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Purchaser lookup for this line.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                        nMaxid + "','" +
                                        Program.nCodeNo + "','CUST','" +
                                        SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                        SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Keeps the customer id.
                                    nCuStomerID = nMaxid;
                                    // Tax is "Tax 32#50%1" plus "Additional Tax #5%5".
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 32#50%1"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax #5%5"].ToString()));
                                    // Sales-detail id for this line.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Gross rounded to two places, "Taxable Amount15" ceiled,
                                    // nRate 32.5, and the summed Tax quoted.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                    nMaxid + "'," +
                                    Program.nCodeNo + ",'" +
                                    Program.cFinYear + "'," +
                                    Program.nPeriod + ", " +
                                    Program.nReturnID + "," +
                                    Program.nOfficeID + " ," +
                                    cCommDetailId + ",'" +
                                    SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                    nCuStomerID + ",'" +
                                    SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                    ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Sales (32#50+#5)"].ToString()), 2) + "," +
                                    Math.Ceiling(ClsCommon.val(dt.Rows[i]["Taxable Amount15"].ToString())) + "," +
                                    32.5 + ",2," +
                                    ClsCommon.val(dt.Rows[i]["Any Other Reduction15"].ToString()) + ",'" +
                                    SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                    ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                    Tax + "')");
                                    // Counted once per filled 32.5+#5 cell.
                                    importCount += 1;
                                }

                                // Last sale column: rate 32.5 with additional rate 1, using the
                                // suffix 16 cells and rounding both amounts.
                                if (obRow["Sales 32#50+1"].ToString() != "")
                                {
                                    // Detail lookup for rate 32.5 and additional rate 1.
                                    DataTable dt1 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommID + "' and cRate=" + 32.5 + " and cAddRate=" + 1 + "", "Data");
                                    if (dt1.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt1.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Detail id for a missing 32.5/1 record.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Creates the 32.5/1 detail record.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" +
                                       Program.nCodeNo + "','" +
                                       Program.cFinYear + "','" +
                                       Program.nPeriod + "','" +
                                       Program.nReturnID + "','" +
                                       cCommID + "','" +
                                       32.5 + "','Sale','" +
                                       SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                       1 + "')");
                                        cCommDetailId = nMaxid;

                                    }


                                    // Customer lookup for the final block.
                                    DataTable dt0 = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt0.Rows.Count > 0)
                                    {
                                        nMaxid = dt0.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" +
                                     nMaxid + "','" +
                                     Program.nCodeNo + "','CUST','" +
                                     SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" +
                                     SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    // Customer id saved before nMaxid holds the sales id.
                                    nCuStomerID = nMaxid;
                                    // Tax is "Tax 32#50%2" plus "Additional Tax 1%4".
                                    double Tax = Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Tax 32#50%2"].ToString())) + Convert.ToDouble(ClsCommon.val(dt.Rows[i]["Additional Tax 1%4"].ToString()));
                                    // Sales-detail id for the last possible line of this sheet
                                    // row.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");

                                    // Inserts gross "Sales 32#50+1" and taxable "Taxable
                                    // Amount16", both rounded, with nRate 32.5. After this block
                                    // the loop moves on to the next sheet row.
                                    Con.Execute(@"INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" +
                                    nMaxid + "'," +
                                    Program.nCodeNo + ",'" +
                                    Program.cFinYear + "'," +
                                    Program.nPeriod + ", " +
                                    Program.nReturnID + "," +
                                    Program.nOfficeID + " ," +
                                    cCommDetailId + ",'" +
                                    SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," +
                                    nCuStomerID + ",'" +
                                    SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" +
                                    ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Measure /Quantity/Weight"].ToString()) + "'," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Sales 32#50+1"].ToString()), 2) + "," +
                                    Math.Round(ClsCommon.val(dt.Rows[i]["Taxable Amount16"].ToString()), 2) + "," +
                                    32.5 + ",2," +
                                    ClsCommon.val(dt.Rows[i]["Any Other Reduction16"].ToString()) + ",'" +
                                    SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" +
                                    SqlText(dt.Rows[i]["Certificate Number"].ToString()) + "','" +
                                    ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" +
                                    Tax + "')");
                                    // Counted after the final block's insert.
                                    importCount += 1;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Issued for any exception in the row, whether a missing sheet column, a
                        // conversion failure or a database error. The return that follows skips
                        // the COMMIT, the form refresh and the status restore.
                        Con.Execute("ROLLBACK");
                        // Shows only the exception message; the failing sheet row and column are
                        // not part of it.
                        MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Leaves the method, so rows after the failing one are never processed.
                        return;
                    }

                }
                // Reached only when every row finished without an exception. It ends the
                // transaction opened on the overwrite path.
                Con.Execute("COMMIT");

                // The refresh steps run in this order after the commit: combo lists, then totals
                // through Calculation, then the grid for the range in TxtFrom and TxtTo, then the
                // button state. Newly created commodities and customers therefore show up in the
                // lists.
                FillCmbFromDatabase();
                Calculation();
                FillGrid(TxtFrom.Text, TxtTo.Text);
                SetButton(false, 0);
                // A zero count after a completed loop means every filtered row was rejected by the
                // date checks or had no filled sale column. This reuses the "No Record found"
                // text, although the sheet did contain rows.
                if (importCount > 0) MessageBox.Show(importCount.ToString() + " Record Import Successfully", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information); else MessageBox.Show("No Record found for import", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Puts back the status text saved at the start. Both the completed-import path and the
            // no-file path reach this line.
            Program.Fm.tsClientName.Text = cStatusText;
        }

        /// <summary>
        /// Escapes a value for placement inside single-quoted SQL literals. It doubles each
        /// backslash first, then each single quote, so "O'Neil" becomes "O''Neil" and "A\B" becomes
        /// "A\\B". Doing backslashes first keeps the quote step from being affected by the
        /// backslash step. A null argument would throw, but the callers pass ToString() results
        /// from DataRow cells, which are empty strings rather than null for missing values.
        /// </summary>
        private static string SqlText(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #endregion

    }
}
