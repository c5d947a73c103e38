/*
 * Imports rows from one of four source tables (local sale, local purchase, inter-state purchase,
 * inter-state sale) into the matching register table. The branch is chosen by the selected tab of
 * TbLocalSale, and rows are written for the current Program code number, financial year, return,
 * office and period. Each branch loads its table and, when the register already holds rows for
 * that scope, asks whether to overwrite, append or stop. For every row with its required cells and
 * a date inside the period, it finds or creates a commodity master entry, a rate-keyed commodity
 * details entry and a customer or supplier, then inserts the register row. New IDs come from the
 * table's current maximum plus one, read just before each insert, except commodity master IDs,
 * which count down below the minimum.
 */
namespace CYLAVIK.Forms
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    public partial class FrmTallyImport : Form
    {
        /// <summary>
        /// Turns a cell value into text for a single-quoted SQL literal by doubling each backslash
        /// and each single quote, so O'Neil becomes O''Neil and A\B becomes A\\B. Convert.ToString
        /// gives an empty string for null, and DBNull also converts to an empty string, so a
        /// missing cell is written as ''.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Import button handler. The selected tab's Name picks one of four branches, and a tab
        /// whose name matches none of them does nothing. The branches share the locals declared
        /// below but never pass values to one another, because each branch resets them before use.
        /// </summary>
        private void CmdImport_Click(object sender, EventArgs e)
        {
            string cSQLStatement;
            ClsCommon common;
            string cImportType;
            // Holds the commodity master ID while that entry is resolved, then is overwritten with
            // the commodity details nRecID, which is what every register insert stores in nCommID.
            string cCommID;
            string cPartyID;
            string cOverwrite;
            string cStatusText;
            // Scratch holder for the ID last read or generated: commodity master, then commodity
            // details, then customer or supplier, and finally the register row itself, in that
            // order within each row.
            string cNewID;
            DataTable dtImport;
            DataTable dtLookup;
            int nImported;
            int nRow;
            Exception exception;

            // Local sale branch, writing to tblsalestatedetails.
            if (this.TbLocalSale.SelectedTab.Name == "TbLSale")
            {
                // When Program.CheckLock returns false, the import ends here with no message from
                // this method.
                if (!Program.CheckLock())
                {
                    return;
                }
                common = new ClsCommon();
                cImportType = "TbLSale";
                cCommID = "";
                cPartyID = "";
                cOverwrite = "";
                // The tsClientName text is kept here so it can be put back once the loop has
                // replaced it with row progress.
                cStatusText = Program.Fm.tsClientName.Text;
                cNewID = "";
                if (cImportType != "")
                {
                    this.Refresh();
                    dtImport = new DataTable();
                    dtImport = this.GetLocalSlsTable();
                    // A null table ends the import silently; an empty one shows a message first.
                    // Neither case touches the database.
                    if (dtImport == null)
                    {
                        return;
                    }
                    if (dtImport.Rows.Count == 0)
                    {
                        MessageBox.Show("No Record found for import!", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Looks for rows already stored under the same code number, financial year,
                    // return, office and period. Only this scope is ever deleted on overwrite, so
                    // rows for other periods or returns are left as they are.
                    dtLookup = Con.Execute("select * from tblsalestatedetails where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID.ToString() + " and nOfficeID=" + Program.nOfficeID.ToString() + " and nPeriod=" + Program.nPeriod.ToString(), "Data");
                    if (dtLookup.Rows.Count > 0)
                    {
                        // The DialogResult is compared as text. "Yes" overwrites, "Cancel" stops,
                        // and "No" falls through to append without starting a transaction, so the
                        // later COMMIT and any ROLLBACK then run with no transaction opened by
                        // this method.
                        cOverwrite = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "UP VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                        if (cOverwrite == "Yes")
                        {
                            // The delete runs before any source row is checked. If the import then
                            // finds nothing valid, the deleted rows are not put back by this
                            // method; if it stops on an error, they are rolled back.
                            Con.Execute("START TRANSACTION");
                            Con.Execute("delete from tblsalestatedetails where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID.ToString() + " and nOfficeID=" + Program.nOfficeID.ToString() + " and nPeriod=" + Program.nPeriod.ToString(), "Data");
                        }
                        else if (cOverwrite == "Cancel")
                        {
                            return;
                        }
                    }
                    // nImported counts only rows written. nRow is the zero-based index into the
                    // source table and is also the number shown as progress, so the first row
                    // reads as 0.
                    nImported = 0;
                    nRow = 0;
                    while (nRow < dtImport.Rows.Count)
                    {
                        // Any exception shows its message and ends the whole import at that row.
                        // After an overwrite the old rows come back and the rows written go; on an
                        // append the rows written before it stay in the database.
                        try
                        {
                            // A row is considered only if GetDate yields a non-empty date and the
                            // commodity, type of sale, purchaser, gross amount and rate cells are
                            // not DBNull. Type of Goods is joined with "", so both DBNull and an
                            // empty string reject the row. Rows failing any test are skipped
                            // without a message and are not counted.
                            if ((ClsCommon.GetDate(dtImport.Rows[nRow]["Invoice Date"].ToString()) != "") && (dtImport.Rows[nRow]["Name of Commodity"] != DBNull.Value) && ((dtImport.Rows[nRow]["Type of Goods"] + "") != "") && (dtImport.Rows[nRow]["Type of Sale"] != DBNull.Value) && (dtImport.Rows[nRow]["Name of Purchaser"] != DBNull.Value) && (dtImport.Rows[nRow]["Gross Amount"] != DBNull.Value) && (dtImport.Rows[nRow]["Rate of Tax"] != DBNull.Value))
                            {
                                // Rows whose date IsValidPeriodDate rejects for the current period
                                // are also skipped silently. This branch passes the converted date
                                // string, while the other three branches pass the raw cell text.
                                if (common.IsValidPeriodDate(ClsCommon.GetDate(dtImport.Rows[nRow]["Invoice Date"].ToString()), false))
                                {
                                    // statusStrip1 is refreshed right after the text is set so the
                                    // progress shows while this loop still holds the UI thread.
                                    Program.Fm.tsClientName.Text = "Reading Row No. : " + nRow.ToString();
                                    Program.Fm.statusStrip1.Refresh();
                                    // The commodity master is matched by exact name only; a hit
                                    // returns its nRecID as text.
                                    cCommID = Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='" + SqlText(dtImport.Rows[nRow]["Name of Commodity"]) + "'");
                                    if (string.IsNullOrEmpty(cCommID))
                                    {
                                        // New master IDs go below the current minimum:
                                        // MIN(nRecID)-1, or -1 when that comes to 0 or the table
                                        // is empty. With a minimum of -3 the new ID is -4; with a
                                        // minimum of 1 the result 0 becomes -1; with a minimum of
                                        // 7 it is 6.
                                        cNewID = Con.ExecuteResult("Select  if(IFNULL(MIN(nRecID)-1,0)=0,-1,IFNULL(MIN(nRecID)-1,0))As Maxid  From  tblcommoditymaster");
                                        // Removes any row already holding the chosen ID before the
                                        // insert below writes that ID.
                                        Con.ExecuteResult("Delete From  tblcommoditymaster Where  nRecID = " + cNewID);
                                        // New master entries get code '0000' and the commodity
                                        // name as escaped text.
                                        Con.Execute("INSERT INTO  tblcommoditymaster ( nRecID ,cName,cCode) values ( '" + cNewID + "','" + SqlText(dtImport.Rows[nRow]["Name of Commodity"]) + "','0000')");
                                        if (cCommID == "")
                                        {
                                            cCommID = cNewID;
                                        }
                                    }
                                    // Commodity details are looked up by code, year, period,
                                    // return, master ID, rate and additional rate, with both rates
                                    // scaled by 100. A Rate of Tax that val reads as 12.5 is
                                    // matched as cRate=1250, and an Additional Rate of 1 as
                                    // cAddRate=100. A hit reuses that details row's nRecID.
                                    dtLookup = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod.ToString() + "' and nReturnID=" + Program.nReturnID.ToString() + " and cCommID='" + cCommID + "' and cRate=" + (ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString() + " and cAddRate=" + (ClsCommon.val(dtImport.Rows[nRow]["Additional Rate of Tax"].ToString()) * 100.0).ToString(), "Data");
                                    if (dtLookup.Rows.Count > 0)
                                    {
                                        cCommID = dtLookup.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // When no details row matches, one is added with ID max+1
                                        // (1 for an empty table), transaction type 'Sale', the
                                        // goods type and the same scaled rates used in the lookup,
                                        // so a later row with that commodity and those rates finds
                                        // it.
                                        cNewID = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + cNewID + "','" + Program.nCodeNo.ToString() + "','" + Program.cFinYear + "','" + Program.nPeriod.ToString() + "','" + Program.nReturnID.ToString() + "','" + cCommID + "','" + (ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString() + "','Sale','" + SqlText(dtImport.Rows[nRow]["Type of Goods"]) + "','" + (ClsCommon.val(dtImport.Rows[nRow]["Additional Rate of Tax"].ToString()) * 100.0).ToString() + "')");
                                        cCommID = cNewID;
                                    }
                                    // Purchasers are matched as type 'CUST' under the same code
                                    // number by exact name and TIN. A missing TIN cell is matched
                                    // against an empty TIN, because SqlText turns DBNull into ''.
                                    dtLookup = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo.ToString() + " and cName='" + SqlText(dtImport.Rows[nRow]["Name of Purchaser"]) + "' and cTIN='" + SqlText(dtImport.Rows[nRow]["TIN of Purchaser"]) + "'", "tblcustomer");
                                    if (dtLookup.Rows.Count > 0)
                                    {
                                        cNewID = dtLookup.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // The next customer ID is taken across the whole table,
                                        // not per code number. New entries get status 'Individual'
                                        // and state 'UTTAR PRADESH' whatever the row holds.
                                        cNewID = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + cNewID + "','" + Program.nCodeNo.ToString() + "','CUST','" + SqlText(dtImport.Rows[nRow]["Name of Purchaser"]) + "','" + SqlText(dtImport.Rows[nRow]["TIN of Purchaser"]) + "','Individual','UTTAR PRADESH')");
                                    }
                                    cPartyID = cNewID;
                                    // The register ID is MAX+1, or 1 on an empty table, read just
                                    // before the insert, so each row written raises the maximum
                                    // for the next row.
                                    cNewID = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");
                                    // Gross Amount is rounded to a whole number before saving.
                                    // Taxable Amount, Any Other Reduction and Total Tax are
                                    // written as parsed. Certificate Number is stored as its text.
                                    // nWTIncluded is fixed at 2 for local sales.
                                    Con.Execute("INSERT INTO  tblsalestatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ( '" + cNewID + "'," + Program.nCodeNo.ToString() + ",'" + Program.cFinYear + "'," + Program.nPeriod.ToString() + ", " + Program.nReturnID.ToString() + "," + Program.nOfficeID.ToString() + " ," + cCommID + ",'" + SqlText(dtImport.Rows[nRow]["Type of Goods"]) + "','" + SqlText(dtImport.Rows[nRow]["Type of Dealer"]) + "'," + cPartyID + ",'" + SqlText(dtImport.Rows[nRow]["Tax Invoice Number"]) + "','" + ClsCommon.GetDate(dtImport.Rows[nRow]["Invoice Date"].ToString()) + "','" + SqlText(dtImport.Rows[nRow]["Measure/Quantity/Weight"]) + "'," + Math.Round(ClsCommon.val(dtImport.Rows[nRow]["Gross Amount"].ToString())).ToString() + "," + ClsCommon.val(dtImport.Rows[nRow]["Taxable Amount"].ToString()).ToString() + "," + (ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString() + ",2," + ClsCommon.val(dtImport.Rows[nRow]["Any Other Reduction"].ToString()).ToString() + ",'" + SqlText(dtImport.Rows[nRow]["Type of Sale"]) + "','" + SqlText(dtImport.Rows[nRow]["Certificate Number"].ToString()) + "','" + ClsCommon.Txt(dtImport.Rows[nRow]["Units"].ToString()) + "'," + ClsCommon.val(dtImport.Rows[nRow]["Total Tax"].ToString()).ToString() + ")");
                                    // Counted only after the insert returns. In the two purchase
                                    // branches the count is raised before the writes instead.
                                    nImported++;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Con.Execute("ROLLBACK");
                            exception = ex;
                            MessageBox.Show(exception.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // tsClientName is put back before returning so the row progress text
                            // does not stay on screen.
                            Program.Fm.tsClientName.Text = cStatusText;
                            return;
                        }
                        nRow++;
                    }
                    // Reached only when every row was handled without an exception. On the
                    // overwrite path this commits the delete together with every insert made
                    // since.
                    Con.Execute("COMMIT");
                    // A zero count reports no records even when the source table had rows, because
                    // every one of them failed the cell or period checks.
                    if (nImported > 0)
                    {
                        MessageBox.Show(nImported.ToString() + " Record Import Successfully", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("No Record found for import", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // Restores the status bar text saved before the loop, as the error path above
                // does.
                Program.Fm.tsClientName.Text = cStatusText;
            }
            else if (this.TbLocalSale.SelectedTab.Name == "TbLPurchase")
            {
                // Local purchase branch, writing to tblpurreg. It follows the local sale branch
                // but records sellers as suppliers.
                if (!Program.CheckLock())
                {
                    return;
                }
                common = new ClsCommon();
                cImportType = "Local Purchase";
                cCommID = "";
                cPartyID = "";
                cOverwrite = "";
                cNewID = "";
                cStatusText = Program.Fm.tsClientName.Text;
                if (cImportType != "")
                {
                    this.Refresh();
                    dtImport = this.GetLocalPurTable();
                    if (dtImport == null)
                    {
                        return;
                    }
                    if (dtImport.Rows.Count == 0)
                    {
                        MessageBox.Show("No Record found for import!", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The existing-row check and the delete on overwrite use tblpurreg with the
                    // same code, year, return, office and period scope.
                    dtLookup = Con.Execute("select * from tblpurreg where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID.ToString() + " and nOfficeID=" + Program.nOfficeID.ToString() + " and nPeriod=" + Program.nPeriod.ToString(), "Data");
                    if (dtLookup.Rows.Count > 0)
                    {
                        cOverwrite = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "UP VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                        if (cOverwrite == "Yes")
                        {
                            // As in the sale branch, the transaction begins only on overwrite and
                            // covers the delete and every insert that follows.
                            Con.Execute("START TRANSACTION");
                            Con.Execute("delete from tblpurreg where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID.ToString() + " and nOfficeID=" + Program.nOfficeID.ToString() + " and nPeriod=" + Program.nPeriod.ToString(), "Data");
                        }
                        else if (cOverwrite == "Cancel")
                        {
                            return;
                        }
                    }
                    nImported = 0;
                    nRow = 0;
                    while (nRow < dtImport.Rows.Count)
                    {
                        try
                        {
                            // Required here are the date, commodity, rate, taxable amount, a
                            // non-empty Type of Goods and the seller name. Gross amount and type
                            // of purchase are not checked.
                            if ((ClsCommon.GetDate(dtImport.Rows[nRow]["Invoice Date"].ToString()) != "") && (dtImport.Rows[nRow]["Name of Commodity"] != DBNull.Value) && (dtImport.Rows[nRow]["Rate of Tax"] != DBNull.Value) && (dtImport.Rows[nRow]["Taxable Amount"] != DBNull.Value) && (dtImport.Rows[nRow]["Type of Goods"].ToString() != "") && (dtImport.Rows[nRow]["Name of Seller"] != DBNull.Value))
                            {
                                if (common.IsValidPeriodDate(dtImport.Rows[nRow]["Invoice Date"].ToString(), false))
                                {
                                    Program.Fm.tsClientName.Text = "Reading Row No. : " + nRow.ToString();
                                    // The count is raised before any write for the row. An
                                    // exception later in the row ends the import, so a count that
                                    // includes a failed row is never shown.
                                    nImported++;
                                    Program.Fm.statusStrip1.Refresh();
                                    cCommID = Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='" + SqlText(dtImport.Rows[nRow]["Name of Commodity"]) + "'");
                                    if (string.IsNullOrEmpty(cCommID))
                                    {
                                        cNewID = Con.ExecuteResult("Select  if(IFNULL(MIN(nRecID)-1,0)=0,-1,IFNULL(MIN(nRecID)-1,0))As Maxid  From  tblcommoditymaster");
                                        Con.ExecuteResult("Delete From  tblcommoditymaster Where  nRecID = " + cNewID);
                                        Con.Execute("INSERT INTO  tblcommoditymaster ( nRecID ,cName,cCode) values ( '" + cNewID + "','" + SqlText(dtImport.Rows[nRow]["Name of Commodity"]) + "','0000')");
                                        if (cCommID == "")
                                        {
                                            cCommID = cNewID;
                                        }
                                    }
                                    // For goods typed exactly "Exempt", both rates are taken as 0
                                    // in this lookup, in the details insert and in the register's
                                    // nRate, whatever the cells hold. Other goods use the cell
                                    // rates times 100, so a rate of 5 becomes 500.
                                    dtLookup = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod.ToString() + "' and nReturnID=" + Program.nReturnID.ToString() + " and cCommID='" + cCommID + "' and cRate=" + (dtImport.Rows[nRow]["Type of Goods"].ToString() == "Exempt" ? 0.0 : ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString() + " and cAddRate=" + (dtImport.Rows[nRow]["Type of Goods"].ToString() == "Exempt" ? 0.0 : ClsCommon.val(dtImport.Rows[nRow]["Additional Rate of Tax"].ToString()) * 100.0).ToString(), "Data");
                                    if (dtLookup.Rows.Count > 0)
                                    {
                                        cCommID = dtLookup.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        cNewID = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + cNewID + "','" + Program.nCodeNo.ToString() + "','" + Program.cFinYear + "','" + Program.nPeriod.ToString() + "','" + Program.nReturnID.ToString() + "','" + cCommID + "','" + (dtImport.Rows[nRow]["Type of Goods"].ToString() == "Exempt" ? 0.0 : ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString() + "','Sale','" + SqlText(dtImport.Rows[nRow]["Type of Goods"]) + "','" + (dtImport.Rows[nRow]["Type of Goods"].ToString() == "Exempt" ? 0.0 : ClsCommon.val(dtImport.Rows[nRow]["Additional Rate of Tax"].ToString()) * 100.0).ToString() + "')");
                                        cCommID = cNewID;
                                    }
                                    // Sellers are matched or created as type 'SUPP' by name and
                                    // TIN of Selling Dealer, under the same rules as purchasers in
                                    // the sale branch.
                                    dtLookup = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo.ToString() + " and cName='" + SqlText(dtImport.Rows[nRow]["Name of Seller"]) + "' and cTIN='" + SqlText(dtImport.Rows[nRow]["TIN of Selling Dealer"]) + "'", "tblcustomer");
                                    if (dtLookup.Rows.Count > 0)
                                    {
                                        cNewID = dtLookup.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        cNewID = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + cNewID + "','" + Program.nCodeNo.ToString() + "','SUPP','" + SqlText(dtImport.Rows[nRow]["Name of Seller"]) + "','" + SqlText(dtImport.Rows[nRow]["TIN of Selling Dealer"]) + "','Individual','UTTAR PRADESH')");
                                    }
                                    cPartyID = cNewID;
                                    cNewID = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
                                    // tblpurreg stores the supplier ID in cSName and the seller's
                                    // TIN again in cSTIN. Taxable Amount goes through Math.Round,
                                    // which rounds halves to even: 100.5 becomes 100 and 101.5
                                    // becomes 102. cDatePur is the GetDate form of Date of
                                    // Purchase of Capital Goods, nWTIncluded is 2, Type of
                                    // Purchase goes to cSaleType, and Tax Paid goes to nTaxPaid as
                                    // parsed.
                                    cSQLStatement = "INSERT INTO  tblpurreg  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit) values ( '" + cNewID + "'," + Program.nCodeNo.ToString() + ",'" + Program.cFinYear + "'," + Program.nPeriod.ToString() + ", " + Program.nReturnID.ToString() + "," + Program.nOfficeID.ToString() + " ," + cCommID + ",'" + SqlText(dtImport.Rows[nRow]["Type of Goods"]) + "','" + SqlText(dtImport.Rows[nRow]["Type of Dealer"]) + "'," + cPartyID + ",'" + SqlText(dtImport.Rows[nRow]["VAT Goods Used"]) + "','" + ClsCommon.GetDate(dtImport.Rows[nRow]["Date of Purchase of Capital Goods"].ToString()) + "','" + SqlText(dtImport.Rows[nRow]["TIN of Selling Dealer"]) + "','" + SqlText(dtImport.Rows[nRow]["Tax Invoice Number"]) + "','" + ClsCommon.GetDate(dtImport.Rows[nRow]["Invoice Date"].ToString()) + "','" + SqlText(dtImport.Rows[nRow]["Measure/Quantity/Weight"]) + "'," + (dtImport.Rows[nRow]["Type of Goods"].ToString() == "Exempt" ? 0.0 : ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString() + "," + Math.Round(ClsCommon.val(dtImport.Rows[nRow]["Taxable Amount"].ToString())).ToString() + ",2,'" + SqlText(dtImport.Rows[nRow]["Type of Purchase"]) + "','" + SqlText(dtImport.Rows[nRow]["Certificate Number of From V"].ToString()) + "'," + ClsCommon.val(dtImport.Rows[nRow]["Tax Paid"].ToString()).ToString() + ",'" + ClsCommon.Txt(dtImport.Rows[nRow]["Units"].ToString()) + "')";
                                    Con.Execute(cSQLStatement);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Con.Execute("ROLLBACK");
                            exception = ex;
                            MessageBox.Show(exception.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Program.Fm.tsClientName.Text = cStatusText;
                            return;
                        }
                        nRow++;
                    }
                    Con.Execute("COMMIT");
                    if (nImported > 0)
                    {
                        MessageBox.Show(nImported.ToString() + " Record Import Successfully", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("No Record found for import", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                Program.Fm.tsClientName.Text = cStatusText;
            }
            else if (this.TbLocalSale.SelectedTab.Name == "TbIPurchase")
            {
                // Inter-state purchase branch, writing to tblintpur.
                if (!Program.CheckLock())
                {
                    return;
                }
                common = new ClsCommon();
                cImportType = "Inter State Purchase";
                cCommID = "";
                cPartyID = "";
                cOverwrite = "";
                cNewID = "";
                cStatusText = Program.Fm.tsClientName.Text;
                if (cImportType != "")
                {
                    this.Refresh();
                    dtImport = this.GetIstatePurTable();
                    if (dtImport == null)
                    {
                        return;
                    }
                    if (dtImport.Rows.Count == 0)
                    {
                        MessageBox.Show("No Record found for import!", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // tblintpur is checked and, on overwrite, cleared for the same scope as the
                    // other registers.
                    dtLookup = Con.Execute("select * from tblintpur where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID.ToString() + " and nOfficeID=" + Program.nOfficeID.ToString() + " and nPeriod=" + Program.nPeriod.ToString(), "Data");
                    if (dtLookup.Rows.Count > 0)
                    {
                        cOverwrite = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "UP VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                        if (cOverwrite == "Yes")
                        {
                            Con.Execute("START TRANSACTION");
                            Con.Execute("delete from tblintpur where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID.ToString() + " and nOfficeID=" + Program.nOfficeID.ToString() + " and nPeriod=" + Program.nPeriod.ToString(), "Data");
                        }
                        else if (cOverwrite == "Cancel")
                        {
                            return;
                        }
                    }
                    nImported = 0;
                    nRow = 0;
                    while (nRow < dtImport.Rows.Count)
                    {
                        try
                        {
                            // Rows whose Form Name is "D Form" are skipped. Convert.ToString turns
                            // a DBNull Form Name into "", which passes. Type of Goods only has to
                            // be non-DBNull, so an empty string is accepted, and neither the rate
                            // nor the taxable amount is required.
                            if ((ClsCommon.GetDate(dtImport.Rows[nRow]["Invoice Date"].ToString()) != "") && (dtImport.Rows[nRow]["Name of Commodity"] != DBNull.Value) && (dtImport.Rows[nRow]["Type of Goods"] != DBNull.Value) && (dtImport.Rows[nRow]["Name of Seller"] != DBNull.Value) && (Convert.ToString(dtImport.Rows[nRow]["Form Name"]) != "D Form"))
                            {
                                if (common.IsValidPeriodDate(dtImport.Rows[nRow]["Invoice Date"].ToString(), false))
                                {
                                    Program.Fm.tsClientName.Text = "Reading Row No. : " + nRow.ToString();
                                    // As in local purchase, the count is raised before the writes.
                                    nImported++;
                                    Program.Fm.statusStrip1.Refresh();
                                    cCommID = Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='" + SqlText(dtImport.Rows[nRow]["Name of Commodity"]) + "'");
                                    if (string.IsNullOrEmpty(cCommID))
                                    {
                                        cNewID = Con.ExecuteResult("Select  if(IFNULL(MIN(nRecID)-1,0)=0,-1,IFNULL(MIN(nRecID)-1,0))As Maxid  From  tblcommoditymaster");
                                        Con.ExecuteResult("Delete From  tblcommoditymaster Where  nRecID = " + cNewID);
                                        Con.Execute("INSERT INTO  tblcommoditymaster ( nRecID ,cName,cCode) values ( '" + cNewID + "','" + SqlText(dtImport.Rows[nRow]["Name of Commodity"]) + "','0000')");
                                        if (cCommID == "")
                                        {
                                            cCommID = cNewID;
                                        }
                                    }
                                    // The details lookup and insert here use Rate of Tax times 100
                                    // alone. There is no additional-rate column and no Exempt
                                    // case, so an exempt row keeps its stated rate.
                                    dtLookup = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod.ToString() + "' and nReturnID=" + Program.nReturnID.ToString() + " and cCommID='" + cCommID + "' and cRate=" + (ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString(), "Data");
                                    if (dtLookup.Rows.Count > 0)
                                    {
                                        cCommID = dtLookup.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        cNewID = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + cNewID + "','" + Program.nCodeNo.ToString() + "','" + Program.cFinYear + "','" + Program.nPeriod.ToString() + "','" + Program.nReturnID.ToString() + "','" + cCommID + "','" + (ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString() + "','Sale','" + SqlText(dtImport.Rows[nRow]["Type of Goods"]) + "')");
                                        cCommID = cNewID;
                                    }
                                    // Sellers are matched or created as 'SUPP' by name and TIN, as
                                    // in the local purchase branch.
                                    dtLookup = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo.ToString() + " and cName='" + SqlText(dtImport.Rows[nRow]["Name of Seller"]) + "' and cTIN='" + SqlText(dtImport.Rows[nRow]["TIN of Selling Dealer"]) + "'", "tblcustomer");
                                    if (dtLookup.Rows.Count > 0)
                                    {
                                        cNewID = dtLookup.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        cNewID = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + cNewID + "','" + Program.nCodeNo.ToString() + "','SUPP','" + SqlText(dtImport.Rows[nRow]["Name of Seller"]) + "','" + SqlText(dtImport.Rows[nRow]["TIN of Selling Dealer"]) + "','Individual','UTTAR PRADESH')");
                                    }
                                    cPartyID = cNewID;
                                    // Register ID is MAX+1 over tblintpur, or 1 when it is empty.
                                    cNewID = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    // nWTIncluded is 1 here. Form Name passes through GetFormType
                                    // before it is stored as cFormType. The Tax Invoice No column
                                    // (not Tax Invoice Number) fills cInvoiceNo, and Serial Number
                                    // of Form 38 is stored as parsed in nSNO38. Taxable Amount is
                                    // rounded half to even, as in the local purchase branch.
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit) values ( '" + cNewID + "'," + Program.nCodeNo.ToString() + ",'" + Program.cFinYear + "'," + Program.nPeriod.ToString() + ", " + Program.nReturnID.ToString() + "," + Program.nOfficeID.ToString() + "," + cCommID + " ,'" + SqlText(dtImport.Rows[nRow]["Type of Goods"]) + "','" + SqlText(dtImport.Rows[nRow]["Type of Purchase"]) + "'," + cPartyID + ",'" + SqlText(dtImport.Rows[nRow]["Tax Invoice No"]) + "','" + ClsCommon.GetDate(dtImport.Rows[nRow]["Invoice Date"].ToString()) + "','" + SqlText(dtImport.Rows[nRow]["Measure/Quantity/Weight"]) + "'," + (ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString() + "," + Math.Round(ClsCommon.val(dtImport.Rows[nRow]["Taxable Amount"].ToString())).ToString() + ",1,'" + this.GetFormType(dtImport.Rows[nRow]["Form Name"].ToString()) + "','" + SqlText(dtImport.Rows[nRow]["Certificate Number"].ToString()) + "'," + ClsCommon.val(dtImport.Rows[nRow]["Serial Number of Form 38"].ToString()).ToString() + ",'" + ClsCommon.Txt(dtImport.Rows[nRow]["Units"].ToString()) + "')");
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Con.Execute("ROLLBACK");
                            exception = ex;
                            MessageBox.Show(exception.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Program.Fm.tsClientName.Text = cStatusText;
                            return;
                        }
                        nRow++;
                    }
                    Con.Execute("COMMIT");
                    if (nImported > 0)
                    {
                        MessageBox.Show(nImported.ToString() + " Record Import Successfully", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("No Record found for import", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                Program.Fm.tsClientName.Text = cStatusText;
            }
            else if (this.TbLocalSale.SelectedTab.Name == "TbISale")
            {
                // Inter-state sale branch, writing to tblinterstatedetails. It matches purchasers
                // as 'CUST', like the local sale branch.
                if (!Program.CheckLock())
                {
                    return;
                }
                common = new ClsCommon();
                cImportType = "Inter state sale";
                cCommID = "";
                cPartyID = "";
                cOverwrite = "";
                cStatusText = Program.Fm.tsClientName.Text;
                cNewID = "";
                if (cImportType != "")
                {
                    this.Refresh();
                    dtImport = this.GetIstateSaleTable();
                    if (dtImport == null)
                    {
                        return;
                    }
                    if (dtImport.Rows.Count == 0)
                    {
                        MessageBox.Show("No Record found for import!", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The existing-row check and overwrite delete use the same scope as the other
                    // registers.
                    dtLookup = Con.Execute("select * from tblinterstatedetails where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID.ToString() + " and nOfficeID=" + Program.nOfficeID.ToString() + " and nPeriod=" + Program.nPeriod.ToString(), "Data");
                    if (dtLookup.Rows.Count > 0)
                    {
                        cOverwrite = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "UP VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                        if (cOverwrite == "Yes")
                        {
                            Con.Execute("START TRANSACTION");
                            Con.Execute("delete from tblinterstatedetails where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID.ToString() + " and nOfficeID=" + Program.nOfficeID.ToString() + " and nPeriod=" + Program.nPeriod.ToString(), "Data");
                        }
                        else if (cOverwrite == "Cancel")
                        {
                            return;
                        }
                    }
                    nImported = 0;
                    nRow = 0;
                    while (nRow < dtImport.Rows.Count)
                    {
                        try
                        {
                            // Requires the date, purchaser, commodity, a non-empty Type of Goods,
                            // gross amount and rate. Unlike the local sale branch, Type of Sale
                            // may be DBNull, and SqlText then writes it as ''.
                            if ((ClsCommon.GetDate(dtImport.Rows[nRow]["Invoice Date"].ToString()) != "") && (dtImport.Rows[nRow]["Name of Purchaser"] != DBNull.Value) && (dtImport.Rows[nRow]["Name of Commodity"] != DBNull.Value) && ((dtImport.Rows[nRow]["Type of Goods"] + "") != "") && (dtImport.Rows[nRow]["Gross Amount"] != DBNull.Value) && (dtImport.Rows[nRow]["Rate of Tax"] != DBNull.Value))
                            {
                                // The raw Invoice Date text is passed to the period check here, as
                                // in both purchase branches.
                                if (common.IsValidPeriodDate(dtImport.Rows[nRow]["Invoice Date"].ToString(), false))
                                {
                                    Program.Fm.tsClientName.Text = "Reading Row No. : " + nRow.ToString();
                                    Program.Fm.statusStrip1.Refresh();
                                    cCommID = Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='" + SqlText(dtImport.Rows[nRow]["Name of Commodity"]) + "'");
                                    if (string.IsNullOrEmpty(cCommID))
                                    {
                                        cNewID = Con.ExecuteResult("Select  if(IFNULL(MIN(nRecID)-1,0)=0,-1,IFNULL(MIN(nRecID)-1,0))As Maxid  From  tblcommoditymaster");
                                        Con.ExecuteResult("Delete From  tblcommoditymaster Where  nRecID = " + cNewID);
                                        Con.Execute("INSERT INTO  tblcommoditymaster ( nRecID ,cName,cCode) values ( '" + cNewID + "','" + SqlText(dtImport.Rows[nRow]["Name of Commodity"]) + "','0000')");
                                        if (cCommID == "")
                                        {
                                            cCommID = cNewID;
                                        }
                                    }
                                    // Details are matched by rate alone, as in the inter-state
                                    // purchase branch, so a rate of 2 is matched as cRate=200.
                                    dtLookup = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo.ToString() + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod.ToString() + "' and nReturnID=" + Program.nReturnID.ToString() + " and cCommID='" + cCommID + "' and cRate=" + (ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString(), "Data");
                                    if (dtLookup.Rows.Count > 0)
                                    {
                                        cCommID = dtLookup.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        cNewID = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + cNewID + "','" + Program.nCodeNo.ToString() + "','" + Program.cFinYear + "','" + Program.nPeriod.ToString() + "','" + Program.nReturnID.ToString() + "','" + cCommID + "','" + (ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString() + "','Sale','" + SqlText(dtImport.Rows[nRow]["Type of Goods"]) + "')");
                                        cCommID = cNewID;
                                    }
                                    // Purchasers are matched by exact name and TIN under the
                                    // current code number; a new one takes the table-wide max+1
                                    // ID.
                                    dtLookup = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo.ToString() + " and cName='" + SqlText(dtImport.Rows[nRow]["Name of Purchaser"]) + "' and cTIN='" + SqlText(dtImport.Rows[nRow]["TIN of Purchaser"]) + "'", "tblcustomer");
                                    if (dtLookup.Rows.Count > 0)
                                    {
                                        cNewID = dtLookup.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        cNewID = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + cNewID + "','" + Program.nCodeNo.ToString() + "','CUST','" + SqlText(dtImport.Rows[nRow]["Name of Purchaser"]) + "','" + SqlText(dtImport.Rows[nRow]["TIN of Purchaser"]) + "','Individual','UTTAR PRADESH')");
                                    }
                                    cPartyID = cNewID;
                                    // Register ID is MAX+1 over tblinterstatedetails, or 1 when it
                                    // is empty.
                                    cNewID = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
                                    // Gross Amount is rounded half to even before saving; Non
                                    // Taxable Charges and the scaled rate are stored as parsed,
                                    // and nWTIncluded is 1. Measure/Quantity/Weight goes into cQty
                                    // and Print No of Form into nPrintdForm as escaped text.
                                    // Certificate Number of Form 21 fills cCertificateNo, and the
                                    // parsed Tax Amount goes into nCSTCollected inside quotes.
                                    Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + cNewID + "'," + Program.nCodeNo.ToString() + ",'" + Program.cFinYear + "'," + Program.nPeriod.ToString() + ", " + Program.nReturnID.ToString() + "," + Program.nOfficeID.ToString() + " ," + cCommID + ",'" + SqlText(dtImport.Rows[nRow]["Type of Sale"]) + "','" + SqlText(dtImport.Rows[nRow]["Type of Goods"]) + "','" + SqlText(dtImport.Rows[nRow]["Type of Dealer"]) + "'," + cPartyID + ",'" + SqlText(dtImport.Rows[nRow]["Tax Invoice Number"]) + "','" + ClsCommon.GetDate(dtImport.Rows[nRow]["Invoice Date"].ToString()) + "','" + SqlText(dtImport.Rows[nRow]["Measure/Quantity/Weight"]) + "','" + SqlText(dtImport.Rows[nRow]["Print No of Form"]) + "'," + Math.Round(ClsCommon.val(dtImport.Rows[nRow]["Gross Amount"].ToString())).ToString() + "," + ClsCommon.val(dtImport.Rows[nRow]["Non Taxable Charges"].ToString()).ToString() + "," + (ClsCommon.val(dtImport.Rows[nRow]["Rate of Tax"].ToString()) * 100.0).ToString() + ",1,'" + SqlText(dtImport.Rows[nRow]["Certificate Number of Form 21"].ToString()) + "','" + ClsCommon.Txt(dtImport.Rows[nRow]["Units"].ToString()) + "','" + ClsCommon.val(dtImport.Rows[nRow]["Tax Amount"].ToString()).ToString() + "')");
                                    // Counted after the insert, as in the local sale branch.
                                    nImported++;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Con.Execute("ROLLBACK");
                            exception = ex;
                            MessageBox.Show(exception.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Program.Fm.tsClientName.Text = cStatusText;
                            return;
                        }
                        nRow++;
                    }
                    Con.Execute("COMMIT");
                    if (nImported > 0)
                    {
                        MessageBox.Show(nImported.ToString() + " Record Import Successfully", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show("No Record found for import", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                Program.Fm.tsClientName.Text = cStatusText;
            }
        }
    }
}
