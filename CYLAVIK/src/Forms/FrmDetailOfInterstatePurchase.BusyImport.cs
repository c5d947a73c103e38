/*
 * Imports interstate purchase entries from the "Interstate Purchases" sheet of a chosen .xls
 * workbook into tblintpur, under the code number, financial year, return, office and period held
 * in Program. CmdImportBusy_Click reads the sheet and, when that period already has entries, asks
 * whether to overwrite, append or stop; on overwrite it deletes them inside a transaction that
 * ends in COMMIT or ROLLBACK. Each row whose invoice date passes two checks yields one entry per
 * filled rate column. Before each entry it resolves the commodity, a commodity-detail record for
 * that rate and a supplier, and creates any that is missing with a max-plus-one id. The member
 * nMaxid carries each found or new id from one step to the next, and SqlText escapes sheet text
 * placed inside quoted SQL literals.
 */
using System;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfInterstatePurchase : Form
    {
        /// <summary>
        /// Handles the import button. With no file chosen it does nothing except restore the status
        /// text at its end. A null sheet, an empty sheet, a Cancel at the prompt and an exception
        /// each return before that restore. A run that reaches the end of the loop commits, reloads
        /// the form's lists and grid, and reports how many entries were inserted.
        /// </summary>
        private void CmdImportBusy_Click(object sender, System.EventArgs e)
        {
            // Cm is used only for IsValidPeriodDate on each row; the other ClsCommon helpers here
            // (GetDate, AddCommodity, val, Txt) are called statically.
            ClsCommon Cm = new ClsCommon();
            // Each rate block sets cCommDetailId and cSuppId before its own tblintpur insert, so
            // values left from an earlier column are never used.
            string cCommDetailId = "", cCommId = "", cSuppId = "", cAnswer = "";
            // Saved so it can be written back as the method's last step; no line in this method
            // assigns that status text.
            string cStatusText = Program.Fm.tsClientName.Text;
            // Clearing FileName first means a dialog closed with Cancel leaves an empty name,
            // which the check below reads as no file chosen; the DialogResult returned by
            // ShowDialog is never looked at.
            openFileDialog1.FileName = "";
            // The dialog offers only the .xls pattern.
            openFileDialog1.Filter = "Excel Files |*.xls";
            openFileDialog1.ShowDialog();
            string filename = openFileDialog1.FileName;
            // An empty name skips the whole import and goes straight to the status-text restore at
            // the end of the method.
            if (filename != "")
            {
                // Repaints the form so the area under the closed dialog is redrawn before the
                // sheet read starts.
                this.Refresh();
                // Reads the sheet named Interstate Purchases with a condition that asks only for
                // rows whose commodity name, type of goods and seller name are all non-blank; rows
                // left out here never reach the loop, are not reported and do not count toward ok.
                System.Data.DataTable dTable = Con.OpenExcelSheet(filename, "Interstate Purchases"
                    , "where `name of commodity`<>'' and `Type of Goods`<>'' and `Name of Seller`<>''");
                // A null table ends the method with no message from this code and no restore of
                // the status text.
                if (dTable == null)
                    return;
                // With no rows left after the filter, a message is shown and the method returns
                // before touching the database.
                if (dTable.Rows.Count == 0)
                {
                    MessageBox.Show("No Record found for import!", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Checks for entries already saved under the same code number, financial year,
                // return, office and period. Only the row count is used, so a single matching
                // entry brings up the prompt.
                System.Data.DataTable dt_1 = Con.Execute("select * from tblintpur where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod, "Data");
                // When nothing exists yet, no prompt is shown and no transaction is started, which
                // is the same path as choosing append.
                if (dt_1.Rows.Count > 0)
                {
                    // The DialogResult is turned into its enum name, so cAnswer holds "Yes", "No"
                    // or "Cancel" and the checks below compare those strings. "No" matches neither
                    // check, so the import appends beside the existing entries without opening a
                    // transaction.
                    cAnswer = ((DialogResult)MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "UP VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)).ToString();
                    if (cAnswer == "Yes")
                    {
                        // Overwrite removes only the current period's entries, using the same
                        // five-part key as the check above. The delete runs before any row is
                        // read, in a transaction that an error later in the import rolls back.
                        Con.Execute("START TRANSACTION");
                        // Only tblintpur is cleared. Commodity, commodity-detail and supplier
                        // records from earlier imports stay in place and are found again by the
                        // lookups below, so an overwrite reuses their ids instead of creating new
                        // ones.
                        Con.Execute("delete from tblintpur where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod, "Data");
                    }
                    else if (cAnswer == "Cancel")
                    {
                        // Cancel returns before any write and before any transaction is opened.
                        return;
                    }
                }

                // ok counts tblintpur inserts, not sheet rows: a row with values in the 5% and 14%
                // columns adds 2, and a row with all thirteen rate columns filled adds 13. It
                // decides which closing message is shown.
                int ok = 0;

                // Rows are handled in sheet order. On an append each accepted row commits its
                // entries immediately; after an overwrite they are committed after the last row.
                for (int i = 0; i <= dTable.Rows.Count - 1; i++)
                {
                    // The try covers a whole spreadsheet row. The first exception shows its
                    // message and returns. After an overwrite the old entries come back and the
                    // entries inserted go; on an append the entries already inserted, including
                    // earlier columns of the failing row, stay in the database. The grid refresh
                    // and the summary message are skipped.
                    try
                    {
                        // GetDate converts the Invoice Date text; a row for which it returns an
                        // empty string is skipped with no message. Each insert below calls GetDate
                        // on the same cell again, so every entry from one row stores the same
                        // converted date.
                        if (ClsCommon.GetDate(dTable.Rows[i]["Invoice Date"].ToString()) != "")
                        {
                            // The converted date must also pass IsValidPeriodDate, called with
                            // false as its second argument. Failing rows are skipped silently too,
                            // so a sheet whose dates all fail ends with the 'No Record found'
                            // message, not an error.
                            if (Cm.IsValidPeriodDate(ClsCommon.GetDate(dTable.Rows[i]["Invoice Date"].ToString()), false))
                            {
                                // The loop holds the UI thread, so the status strip is repainted
                                // by hand once per accepted row.
                                Program.Fm.statusStrip1.Refresh();
                                // dRowTmp is the same DataRow as dTable.Rows[i]. Every column the
                                // blocks read must exist in the sheet: DataRow's string indexer
                                // throws for an unknown column name, and the catch then shows that
                                // message and stops the import at that row.
                                System.Data.DataRow dRowTmp = dTable.Rows[i];

                                // Looked up once per spreadsheet row and reused by every rate
                                // column below. cCommId holds the commodity's nRecID, matched
                                // exactly on cName. Each rate column with a value
                                // then creates or reuses its own tblcommoditydetails record for
                                // that id and rate.
                                cCommId = Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='" + SqlText(dTable.Rows[i]["Name of Commodity"].ToString()) + "' ");
                                // An empty result means no master record has exactly that name.
                                // AddCommodity receives the raw cell text rather than the SqlText
                                // form used in the lookup, and the id it returns serves every rate
                                // block of this row.
                                if (string.IsNullOrEmpty(cCommId))
                                    cCommId = ClsCommon.AddCommodity(Con, dTable.Rows[i]["Name of Commodity"].ToString());
                                // A rate cell counts as filled when its text is not empty: a
                                // DBNull cell gives an empty string and is skipped, while a cell
                                // holding 0 still inserts an entry with a taxable amount of 0. The
                                // thirteen blocks run in column order and each one can insert on
                                // its own.
                                if (dRowTmp["Pur 1%"].ToString() != "")
                                {
                                    // The lookup key is code number, financial year, period,
                                    // return, commodity id and rate. Office is not part of it, so
                                    // entries for different offices in the same period share one
                                    // detail record.
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 1 + "", "Data");
                                    // Any match means reuse; a detail record is created only when
                                    // none exists for this commodity and rate in the period.
                                    if (dt.Rows.Count > 0)
                                    {
                                        // With several matches the first row returned is taken;
                                        // the query requests no ordering.
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // New ids are one above the table's highest nRecID, or 1
                                        // for an empty table: with a highest id of 57 the new
                                        // detail record gets 58. The value is held as text in
                                        // nMaxid.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // The detail record is written with cTrType 'Sale' and
                                        // this row's Type of Goods. Later rows for the same
                                        // commodity and rate find and reuse it, so its goods type
                                        // stays whatever the first such row supplied.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 1 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        // Both branches leave cCommDetailId set, and the tblintpur
                                        // insert below writes it to nCommID.
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    // Suppliers are matched on name and TIN together, within the
                                    // current code number and type SUPP, so the same name with a
                                    // different TIN creates a second supplier. The TIN header is
                                    // read with two spaces after 'of'.
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        // nMaxid briefly carries the supplier id here. It must be
                                        // copied into cSuppId before the next line overwrites
                                        // nMaxid with the new tblintpur id; swapping those two
                                        // steps would store the entry's own id as its supplier.
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // A new supplier id is one above the highest nRecID across
                                        // the whole tblcustomer table, whatever its code number or
                                        // type.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        // New suppliers are saved with cStatus 'Individual' and a
                                        // fixed state value. Because each rate block repeats the
                                        // lookup, only the first filled column of a row can create
                                        // the supplier; the later columns of that row find it by
                                        // name and TIN.
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    // In both branches cSuppId ends up holding the found or newly
                                    // created supplier id.
                                    cSuppId = nMaxid;
                                    // IFNULL(MAX(nRecID)+1,1) gives 1 for an empty tblintpur. The
                                    // id is read again in every block, so one row's entries get
                                    // consecutive ids in column order: with a highest id of 40, a
                                    // row filled at 5% and 14% gets 41 and 42.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    // One purchase entry at the 1% rate. nRate takes the rate from
                                    // this column, nTaxableAmt is the cell rounded to 2 places
                                    // (1234.567 becomes 1234.57), and nWTIncluded is always 1.
                                    // Purchase Order Date keeps at most its first 10 characters,
                                    // so a 19-character date-time text is cut to its date part.
                                    // cCommDetailId and cSuppId go in unquoted, so they must be
                                    // numeric text.
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 1 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 1%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    // Counted only after the insert returns; an insert that throws
                                    // goes to the catch and is not counted.
                                    ok = ok + 1;
                                }
                                // The 2% block repeats the 1% steps, with rate 2 in the detail
                                // lookup, the detail insert and nRate, and with its amount taken
                                // from the Pur 2% cell. The commodity id found once for the row is
                                // shared.
                                if (dRowTmp["Pur 2%"].ToString() != "")
                                {
                                    // Detail records are per rate, so a commodity with values in
                                    // both the 1% and 2% columns ends up with two
                                    // tblcommoditydetails records for the period.
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 2 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 2 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    // If the 1% column of this row was filled, its block has
                                    // already found or created this supplier, so this lookup finds
                                    // it.
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    // Read after the supplier step, so a new supplier's id held in
                                    // nMaxid has already been copied to cSuppId.
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    // The amount is parsed by ClsCommon.val and rounded with
                                    // Math.Round to 2 places before it is joined into the SQL.
                                    // Math.Round's default mode rounds a midpoint to the even
                                    // digit, so 0.125 gives 0.12, and 99.999 gives 100.
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 2 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 2%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    ok = ok + 1;
                                }
                                // The 3% block follows the same steps with rate 3 and takes its
                                // amount from the Pur 3% cell.
                                if (dRowTmp["Pur 3%"].ToString() != "")
                                {
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 3 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // The max-plus-one id is read just before its insert, so a
                                        // detail record created by an earlier block of this row is
                                        // already counted: if the 1% block created record 58, this
                                        // one gets 59.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 3 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    // Serial Number of Form 38 goes through ClsCommon.val and is
                                    // written unquoted into nSNO38, so the number val returns
                                    // appears in the SQL text as it is.
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 3 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 3%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    ok = ok + 1;
                                }
                                // The 4% block follows the same steps with rate 4 and takes its
                                // amount from the Pur 4% cell.
                                if (dRowTmp["Pur 4%"].ToString() != "")
                                {
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 4 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // The detail insert quotes the rate as '4', while the
                                        // lookup above compares cRate with an unquoted 4.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 4 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    // The result of GetQuarterID for the Purpose cell is quoted
                                    // into nPURID.
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 4 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 4%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    ok = ok + 1;
                                }
                                // This block pairs the Pur 4#50% cell with rate 4.5; the 12.5,
                                // 13.5 and 32.5 blocks use columns named the same way.
                                if (dRowTmp["Pur 4#50%"].ToString() != "")
                                {
                                    // 4.5 becomes text through string concatenation, which formats
                                    // it with the current culture, so the SQL carries 4.5 as
                                    // written only under a culture whose decimal separator is a
                                    // dot. The rounded amounts in every block are formatted the
                                    // same way.
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 4.5 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        // Detail records for this rate store cRate as the quoted
                                        // text '4.5'.
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 4.5 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    // nRate is 4.5 here, and nTaxableAmt comes from the Pur 4#50%
                                    // cell.
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 4.5 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 4#50%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    ok = ok + 1;
                                }
                                // The 5% block follows the same steps with rate 5 and takes its
                                // amount from the Pur 5% cell.
                                if (dRowTmp["Pur 5%"].ToString() != "")
                                {
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 5 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        // Written as ifnull(Max(nRecID),0)+1, while the tblintpur
                                        // id uses IFNULL(MAX(nRecID)+1,1); both forms give 1 on an
                                        // empty table and max plus one otherwise.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 5 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    // Units goes through ClsCommon.Txt rather than SqlText before
                                    // it is quoted into cUnit.
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 5 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 5%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    ok = ok + 1;
                                }
                                // The 10% block follows the same steps with rate 10 and takes its
                                // amount from the Pur 10% cell.
                                if (dRowTmp["Pur 10%"].ToString() != "")
                                {
                                    // If the commodity already has a rate-10 detail record for
                                    // this period, a row with 1500 in this cell adds one tblintpur
                                    // entry pointing at that record and creates no new detail
                                    // record.
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 10 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 10 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    // Measure/Quantity/Weight is escaped and quoted into nQty, and
                                    // Type of Purchase is quoted into cPurType; apart from the
                                    // escaping, both are copied from the row unchanged.
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 10 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 10%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    ok = ok + 1;
                                }
                                // The 12.5 block follows the same steps and takes its amount from
                                // the Pur 12#50% cell.
                                if (dRowTmp["Pur 12#50%"].ToString() != "")
                                {
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 12.5 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 12.5 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    // Tax Invoice No, Form Name and Certificate Number are copied
                                    // as escaped text into cInvoiceNo, cFormType and
                                    // cCertificateNo, and the same values go into every entry made
                                    // from this row.
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 12.5 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 12#50%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    ok = ok + 1;
                                }
                                // The 13.5 block follows the same steps and takes its amount from
                                // the Pur 13#50% cell.
                                if (dRowTmp["Pur 13#50%"].ToString() != "")
                                {
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 13.5 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 13.5 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    // Purchase Order Number is escaped and copied as it is. The
                                    // date beside it is cut before SqlText escapes it, so the
                                    // 10-character limit counts the unescaped text.
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 13.5 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 13#50%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    ok = ok + 1;
                                }
                                // The 14% block follows the same steps with rate 14 and takes its
                                // amount from the Pur 14% cell.
                                if (dRowTmp["Pur 14%"].ToString() != "")
                                {
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 14 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 14 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    // Name and TIN come from the same row as in the earlier
                                    // blocks, so every entry from one row shares one supplier.
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    // Every tblintpur insert carries nOfficeID, which the
                                    // existence check and the overwrite delete include in their
                                    // key.
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 14 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 14%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    ok = ok + 1;
                                }
                                // The 20% block follows the same steps with rate 20 and takes its
                                // amount from the Pur 20% cell.
                                if (dRowTmp["Pur 20%"].ToString() != "")
                                {
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 20 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        // The found id stays as text and is later written unquoted
                                        // into nCommID.
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 20 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 20 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 20%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    ok = ok + 1;
                                }
                                // The 21% block follows the same steps with rate 21 and takes its
                                // amount from the Pur 21% cell.
                                if (dRowTmp["Pur 21%"].ToString() != "")
                                {
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 21 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 21 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 21 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 21%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    ok = ok + 1;
                                }
                                // The 32.5 block is the last one; after it the loop moves on to
                                // the next sheet row.
                                if (dRowTmp["Pur 32#50%"].ToString() != "")
                                {
                                    System.Data.DataTable dt = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + cCommId + "' and cRate=" + 32.5 + "", "Data");
                                    if (dt.Rows.Count > 0)
                                    {
                                        cCommDetailId = dt.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                        Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommId + "','" + 32.5 + "','Sale','" + SqlText(dRowTmp["Type of Goods"].ToString()) + "')");
                                        cCommDetailId = nMaxid;
                                    }

                                    //Import new Records for supplier Name
                                    System.Data.DataTable dtSupp = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dRowTmp["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    if (dtSupp.Rows.Count > 0)
                                    {
                                        nMaxid = dtSupp.Rows[0]["nRecID"].ToString();
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(dRowTmp["Name of Seller"].ToString()) + "','" + SqlText(dRowTmp["TIN of  Selling Dealer"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    cSuppId = nMaxid;
                                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
                                    Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + "," + cCommDetailId + " ,'" + SqlText(dRowTmp["Type of Goods"].ToString()) + "','" + SqlText(dRowTmp["Type of Purchase"].ToString()) + "'," + cSuppId + ",'" + SqlText(dRowTmp["Tax Invoice No"].ToString()) + "','" + ClsCommon.GetDate(dRowTmp["Invoice Date"].ToString()) + "','" + SqlText(dRowTmp["Measure/Quantity/Weight"].ToString()) + "'," + 32.5 + "," + Math.Round(ClsCommon.val(dRowTmp["Pur 32#50%"].ToString()), 2) + ",1,'" + SqlText(dRowTmp["Form Name"].ToString()) + "','" + SqlText(dRowTmp["Certificate Number"].ToString()) + "'," + ClsCommon.val(dRowTmp["Serial Number of Form 38"].ToString()) + ",'" + ClsCommon.Txt(dRowTmp["Units"].ToString()) + "','" + GetQuarterID(dRowTmp["Purpose"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Number"].ToString()) + "','" + SqlText(dRowTmp["Purchase Order Date"].ToString().Length > 10 ? dRowTmp["Purchase Order Date"].ToString().Substring(0, 10) : dRowTmp["Purchase Order Date"].ToString()) + "')");
                                    // At this point the row is done, and ok has grown by the
                                    // number of filled rate columns in it.
                                    ok = ok + 1;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception's message text is shown. The row index is not
                        // included, so on an append the failing spreadsheet row has to be found by
                        // checking which entries were already saved.
                        Con.Execute("ROLLBACK");
                        // Shown after the ROLLBACK above, so by the time the user sees the message
                        // an overwrite's delete has already been undone.
                        System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error !!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        // Repaints the status strip; the saved client text is not written back on
                        // this path.
                        Program.Fm.statusStrip1.Refresh();
                        // Leaving here skips the remaining sheet rows, the COMMIT below, the list
                        // and grid reload and the summary message.
                        return;
                    }
                }
                // Reached only when every row finished without an exception. After an overwrite it
                // makes the delete and all inserts permanent together; on the append paths no
                // START TRANSACTION was sent above.
                Con.Execute("COMMIT");
                // The reloads run after the COMMIT, so they read the saved data.
                FillCmbFromDatabase();
                // The grid is filled using the texts in TxtFrom and TxtTo as its range.
                FillGrid(TxtFrom.Text, TxtTo.Text);
                // SetButton(false, 0) runs after every completed import, whether or not anything
                // was inserted.
                SetButton(false, 0);

                // ok is zero when no row passed both date checks or no accepted row had a filled
                // rate column. After an overwrite with ok at zero, the old entries stay deleted,
                // because the COMMIT above has already run.
                if (ok > 0)
                    MessageBox.Show(ok.ToString() + " Record Import Successfully", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("No Record found for import", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Writes back the client name saved at the start; this is reached after a completed
            // import or when no file was chosen.
            Program.Fm.tsClientName.Text = cStatusText;
        }

        /// <summary>
        /// Prepares text for a single-quoted SQL literal: each backslash is doubled, then each
        /// single quote is doubled, so a\b'c becomes a\\b''c and it's becomes it''s.
        /// </summary>
        private static string SqlText(string value)
        {
            // A null value would throw from Replace; every caller here passes a DataRow cell's
            // ToString(), which gives an empty string for DBNull.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

    }
}
