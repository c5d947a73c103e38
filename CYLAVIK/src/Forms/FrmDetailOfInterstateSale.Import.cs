/*
 * Handles the events of the interstate sale screen: deleting and cancelling records, importing
 * sale rows from an Excel sheet, copying rows from earlier periods, removing units and switching
 * the layout. The Excel import reads the sheet through Con.OpenExcelSheet and checks every row.
 * For each row it then finds or creates a commodity master row, a commodity detail row and a
 * customer row, and inserts a sale row into tblinterstatedetails. Most queries are scoped by the
 * static context in Program: code number, financial year, period, return and office. The shared
 * nMaxid field carries ids between steps. After data changes, handlers reload the grid for the
 * TxtFrom/TxtTo date range and reset the buttons.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfInterstateSale : Form
    {
        /// <summary>
        /// Converts the value to text, then doubles backslashes and single quotes so it can sit
        /// inside a single-quoted SQL literal. For example, O'Neil becomes O''Neil. A null or
        /// DBNull value gives an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Deletes the record whose id is held in nRecid. The entry fields and buttons are reset
        /// whether the user answers Yes or No.
        /// </summary>
        private void CmdDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure,You want to Delete Current Record", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "Yes")
            {
                // Besides nRecID, the delete is also limited by code, year, period, return and
                // office, so only a row in the current context can match.
                Con.Execute("Delete From tblinterstatedetails where nRecID= '" + nRecid + "' and nCodeNo =" +
                    Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = "
                    + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " +
                         Program.nOfficeID + " " + "");
                // The grid is reloaded only when a row was deleted, using the date range in the
                // From and To boxes.
                FillGrid(TxtFrom.Text, TxtTo.Text);
            }
            ClearData();
            SetButton(false, 0);
            // If a grid row is still current, it is loaded back through GridClick. An empty grid
            // leaves nothing to edit, so Edit is disabled.
            if (GrdDetailOfInstateSale.CurrentRow != null)
                GridClick(GrdDetailOfInstateSale.CurrentRow.Index);
            else
                CmdEdit.Enabled = false;
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // While a record is being edited this button reads "&Cancel" (the ampersand marks its
            // keyboard shortcut). Otherwise it closes the form.
            if (CmdExit.Text != "&Cancel")
                this.Close();
            else
            {
                // On Cancel the buttons go back to browse state and the current grid row is
                // reselected before the entry fields are cleared.
                SetButton(false, 0);
                if (GrdDetailOfInstateSale.CurrentRow != null)
                    GridClick(GrdDetailOfInstateSale.CurrentRow.Index);
                else
                    CmdEdit.Enabled = false;
                ClearData();
            }
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Imports the sheet in two passes. The first pass only checks mandatory cells, so nothing
        /// is written when a check fails. The second pass writes one sale row per sheet row.
        /// </summary>
        private void cmdImport_Click_1(object sender, EventArgs e)
        {
            if (!Program.CheckLock())
                return;
            ClsCommon cls = new ClsCommon();
            string Nam = "", cCustId = "";
            // The status strip text is saved here because the loop overwrites it with progress,
            // and it is put back at the end.
            string cStatusText = Program.Fm.tsClientName.Text;
            openFileDialog1.FileName = "";
            // Only .xls files are offered. If the dialog is cancelled, FileName stays empty and
            // only the status text is restored.
            openFileDialog1.Filter = "Excel Files |*.xls";
            openFileDialog1.ShowDialog();
            Nam = openFileDialog1.FileName;
            if (Nam != "")
            {
                Refresh();
                // The where clause is applied to the "Interstate Sale" sheet. Only rows with
                // commodity, goods type and purchaser all filled are read.
                DataTable dt = Con.OpenExcelSheet(Nam, "Interstate Sale", "where `name of commodity`<>'' and `Type of Goods`<>'' and `Name of Purchaser`<>''");
                if (dt == null)
                    return;
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("No Record found for import!", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                int i;
                // Every row must have Gross Amount and Rate of Tax. The first blank cell stops the
                // import before any database change.
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["Gross Amount"].ToString() == "")
                    {
                        MessageBox.Show("Gross Amount is mandatory in Excel Template please fill it first");
                        return;
                    }
                    if (dt.Rows[i]["Rate of Tax"].ToString() == "")
                    {
                        MessageBox.Show("Rate of Tax is mandatory in Excel Template please fill it first");
                        return;
                    }
                }

                DataTable dts; string cAns;

                // Looks for rows already saved for the current code, year, return, office and
                // period, to decide between overwrite and append.
                DataTable dtTemp = Con.Execute("select * from tblinterstatedetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod, "Data");
                if (dtTemp.Rows.Count > 0)
                {

                    cAns = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "UP VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                    if (cAns == "Yes")
                    {
                        // The transaction is begun only on overwrite, so the delete and the
                        // inserts that follow can be committed or rolled back together.
                        Con.Execute("START TRANSACTION");
                        Con.Execute("delete from tblinterstatedetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod, "Data");
                    }
                    else if (cAns == "Cancel")
                    {
                        return;
                    }
                }

                // Counts the rows inserted, for the final message.
                int i1 = 0;
                for (i = 0; i < dt.Rows.Count; i++)
                {

                    // Any invalid date or exception stops the whole import at that row. After an
                    // overwrite the old rows come back and the rows inserted go; on an append the
                    // rows inserted stay. The grid is not refreshed.
                    try
                    {
                        // GetDate returning an empty string marks a blank or unreadable invoice
                        // date, which sends the row to the else branch below.
                        if (ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) != "")
                        {
                            if (cls.IsValidPeriodDate(dt.Rows[i]["Invoice Date"].ToString(), false))
                            {
                                // The row number shown is zero-based. The client name is put back
                                // at the end of a run that completes, and when a row throws.
                                Program.Fm.tsClientName.Text = "Reading Row No. : " + i.ToString();
                                Program.Fm.statusStrip1.Refresh();
                                // Looks up the commodity by its exact name. From here on Nam holds
                                // the commodity id instead of the file name.
                                Nam = Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='" + SqlText(dt.Rows[i]["Name of Commodity"].ToString()) + "'");
                                if (Nam == "")
                                {
                                    // A new master id is one below the current minimum, and -1
                                    // when that would be 0 or the table is empty. For example, a
                                    // minimum of -3 gives -4, a minimum of 1 gives -1, and an
                                    // empty table gives -1.
                                    nMaxid = Con.ExecuteResult("Select  if(IFNULL(MIN(nRecID)-1,0)=0,-1,IFNULL(MIN(nRecID)-1,0))As Maxid  From  tblcommoditymaster");
                                    // Clears the chosen id first, so the insert below cannot meet
                                    // an existing row with that id.
                                    Con.ExecuteResult("Delete From  tblcommoditymaster Where  nRecID = " + nMaxid + "");
                                    // The sheet's HSN Code is stored as the commodity's code.
                                    Con.Execute("INSERT INTO  tblcommoditymaster ( nRecID ,cName,cCode) values ( '" + nMaxid + "','" + SqlText(dt.Rows[i]["Name of Commodity"].ToString()) + "','" + SqlText(dt.Rows[i]["HSN Code"].ToString()) + "')");
                                    Nam = nMaxid;
                                }
                                // The template's rate column holds percent cells (12.50% holds 0.125):
                                // the rate is matched and saved times 100, 12.5.
                                dts = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + SqlText(Nam) + "' and cRate=" + ClsCommon.val(dt.Rows[i]["Rate of Tax"].ToString()) * 100 + "", "Data");
                                // A detail row matching the commodity and rate in this code, year,
                                // period and return is reused. Nam then becomes that detail row's
                                // id, which is what the sale row stores as nCommID.
                                if (dts.Rows.Count > 0)
                                {
                                    Nam = dts.Rows[0]["nRecID"].ToString();
                                }
                                else
                                {
                                    // The new detail id is the largest id plus one: a largest id
                                    // of 40 gives 41, and an empty table gives 1. The row is
                                    // tagged as a Sale with the sheet's goods type.
                                    nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                    Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + SqlText(Nam) + "','" + ClsCommon.val(dt.Rows[i]["Rate of Tax"].ToString()) * 100 + "','Sale','" + SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "')");
                                    Nam = nMaxid;
                                }
                                // A customer is reused only when both the name and the TIN match
                                // under this code number.
                                dts = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                if (dts.Rows.Count > 0)
                                {
                                    nMaxid = dts.Rows[0]["nRecID"].ToString();
                                }
                                else
                                {
                                    // If the TIN already belongs to a customer under another name,
                                    // the customer is saved once with a blank TIN and found again
                                    // by its name after that. Otherwise the sheet TIN is kept.
                                    dts = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and  cTIN='" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dts.Rows.Count > 0)
                                    {
                                        DataTable dtName = Con.Execute("Select nRecID from tblcustomer where cType='CUST' and nCodeNo=? and cName=? and cTIN=''", "tblcustomer", new object[] { Program.nCodeNo, dt.Rows[i]["Name of Purchaser"].ToString() });
                                        // Reuses the blank-TIN customer with this name when one
                                        // exists. Otherwise it takes the largest customer id plus
                                        // one.
                                        nMaxid = dtName.Rows.Count > 0 ? dtName.Rows[0]["nRecID"].ToString() : Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        if (dtName.Rows.Count == 0)
                                            Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cPIN,cDistrict,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','CUST','" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','','" + SqlText(dt.Rows[i]["Building Name"].ToString()) + "','" + SqlText(dt.Rows[i]["Building No"].ToString()) + "','" + SqlText(dt.Rows[i]["Street"].ToString()) + "','" + SqlText(dt.Rows[i]["Area"].ToString()) + "','" + SqlText(dt.Rows[i]["City"].ToString()) + "','" + SqlText(dt.Rows[i]["PINCode"].ToString()) + "','" + SqlText(dt.Rows[i]["District"].ToString()) + "','Individual','UTTAR PRADESH')");
                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        // Both customer inserts save the address fields from the
                                        // sheet, with status 'Individual' and state 'UTTAR
                                        // PRADESH'.
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cPIN,cDistrict,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','CUST','" + SqlText(dt.Rows[i]["Name of Purchaser"].ToString()) + "','" + SqlText(dt.Rows[i]["TIN of Purchaser"].ToString()) + "','" + SqlText(dt.Rows[i]["Building Name"].ToString()) + "','" + SqlText(dt.Rows[i]["Building No"].ToString()) + "','" + SqlText(dt.Rows[i]["Street"].ToString()) + "','" + SqlText(dt.Rows[i]["Area"].ToString()) + "','" + SqlText(dt.Rows[i]["City"].ToString()) + "','" + SqlText(dt.Rows[i]["PINCode"].ToString()) + "','" + SqlText(dt.Rows[i]["District"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                }
                                // cCustId keeps the customer ID, because nMaxid is reused for the new
                                // sale row ID on the next line.
                                cCustId = nMaxid;
                                // Gets the new sale id as the largest id plus one, or 1 on an
                                // empty table. The insert that follows stores Nam as nCommID and
                                // cCustId as nSuppID. It rounds gross amount and non-taxable
                                // charges to 2 places and stores the sheet's Tax Amount as
                                // nCSTCollected.
                                nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
                                // nWTIncluded is always written as 1 for imported rows. The
                                // certificate number is written quoted, as its text.
                                Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected,cSnoC) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + Nam + ",'" + SqlText(dt.Rows[i]["Type of Sale"].ToString()) + "','" + SqlText(dt.Rows[i]["Type of Goods"].ToString()) + "','" + SqlText(dt.Rows[i]["Type of Dealer"].ToString()) + "'," + cCustId + ",'" + SqlText(dt.Rows[i]["Tax Invoice Number"].ToString()) + "','" + ClsCommon.GetDate(dt.Rows[i]["Invoice Date"].ToString()) + "','" + SqlText(dt.Rows[i]["Measure/Quantity/Weight"].ToString()) + "','" + SqlText(dt.Rows[i]["Print No of Form"].ToString()) + "'," + Math.Round(ClsCommon.val(dt.Rows[i]["Gross Amount"].ToString()), 2) + "," + Math.Round(ClsCommon.val(dt.Rows[i]["Non Taxable Charges"].ToString()), 2) + "," + ClsCommon.val(dt.Rows[i]["Rate of Tax"].ToString()) * 100 + ",1,'" + SqlText(dt.Rows[i]["Certificate Number of Form 21"].ToString()) + "','" + ClsCommon.Txt(dt.Rows[i]["Units"].ToString()) + "','" + ClsCommon.Txt(dt.Rows[i]["Tax Amount"].ToString()) + "','" + ClsCommon.Txt(dt.Rows[i]["S NO C Form"].ToString()) + "')");
                                // Counted only after the insert returns without throwing.
                                i1++;
                            }
                            else
                            {
                                Con.Execute("ROLLBACK");
                                // This message is for a date that was read but does not match the
                                // selected period. The blank or unreadable case is handled below.
                                MessageBox.Show("Invalid Date!! Do Not Match The Current Selected Period ", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                        else
                        {
                            Con.Execute("ROLLBACK");
                            MessageBox.Show("Invalid Date/Blank Date. please check data in excel sheet.");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        Con.Execute("ROLLBACK");
                        MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Program.Fm.tsClientName.Text = cStatusText;
                        return;
                    }
                }
                // Reached only when every row was inserted. The combo boxes are refilled so new
                // commodities and customers appear, and then the grid is reloaded.
                Con.Execute("COMMIT");
                FillCmbFromDatabase();
                FillGrid(TxtFrom.Text, TxtTo.Text);
                SetButton(false, 0);
                if (i1 > 0)
                    MessageBox.Show(i1.ToString() + " Record Import Successfully", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("No Record found for import", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Restores the saved status text on every path that reaches here, including a
            // cancelled file dialog.
            Program.Fm.tsClientName.Text = cStatusText;
        }

        /// <summary>
        /// RateEnabled runs first. Then the C-form serial box is enabled for the three C-form sale
        /// types and disabled for others, without clearing its text.
        /// </summary>
        private void CmbTypeofSale_SelectedIndexChanged(object sender, EventArgs e)
        {
            RateEnabled();

            if (CmbTypeofSale.Text == "Sales Against C Form" || CmbTypeofSale.Text == "Sales Against C+EI Form" || CmbTypeofSale.Text == "Sales Against C+EII Form")
            {
                TxtSnoC.Enabled = true;
            }
            else
            {
                TxtSnoC.Enabled = false;
            }

        }

        private void CmbTypeGood_SelectedIndexChanged(object sender, EventArgs e)
        {
            RateEnabled();
        }

        /// <summary>
        /// Enables rate and non-taxable entry for "Sales Against C Form" with any goods type, or
        /// for "Sales Without C Form" with VAT or Non VAT goods. In every other case, such as
        /// "Sales Against C+EI Form", the rate selection is cleared and the non-taxable text is
        /// emptied.
        /// </summary>
        private void RateEnabled()
        {

            if (CmbTypeofSale.Text == "Sales Against C Form" ||
                (CmbTypeofSale.Text == "Sales Without C Form" && (CmbTypeGood.Text == "VAT" || CmbTypeGood.Text == "Non VAT")))
            {
                CmbRate.Enabled = true;
                TxtNonTaxable.Enabled = true;
            }
            else
            {
                CmbRate.Enabled = false;
                ClsCommon.ClearSelection(CmbRate);
                TxtNonTaxable.Enabled = false;
                TxtNonTaxable.Text = "";
            }
        }

        private void TxtInvoiceDate_Leave(object sender, EventArgs e)
        {
            ClsCommon cls = new ClsCommon();
            // The invoice date is checked against the period only when the Opt_ISBE option row in
            // tblListFill holds "True". A failed check keeps focus in the date box.
            if (Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_ISBE'") == "True")
            {
                if (!cls.IsValidPeriodDate(TxtInvoiceDate.Text))
                {
                    TxtInvoiceDate.Focus();
                }
            }
        }

        /// <summary>
        /// Copies into the current period and return the sale rows of the latest return of each
        /// earlier period in the year. A local DbConnection is used instead of the form's Con.
        /// </summary>
        private void CmdImportP_Click(object sender, EventArgs e)
        {
            DbConnection Con = new DbConnection();
            DataTable dt = new DataTable();
            DataTable dta = new DataTable();
            string NP = "";

            // The answer is upper-cased before comparing, so only a No stops the copy.
            if (MessageBox.Show("Are you sure do you want overwrite existing Data?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                return;
            // Takes, for each period below 17 in this code and year, the highest return id. With
            // no such period, nothing is copied or deleted.
            dta = Con.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dta.Rows.Count == 0)
                return;
            for (int i = 0; i < dta.Rows.Count; i++)
            {
                NP += NP == "" ? "" : " Or ";
                // Joins the pairs with Or. For example, period 1 with return 2 and period 2 with
                // return 1 give " and( (nPeriod=1 and nReturnID=2) Or  (nPeriod=2 and
                // nReturnID=1))".
                NP += " (nPeriod=" + dta.Rows[i][0] + " and nReturnID=" + dta.Rows[i][1] + ")";
            }
            NP = " and(" + NP + ")";
            // The source rows are read before the delete below. If the current period and return
            // are among the sources, their rows are already held in dt and get reinserted.
            dt = Con.Execute("Select * From tblinterstatedetails Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' " + NP, "DATA");
            // The delete covers the current code, year, period and return, without an office
            // condition.
            Con.Execute("Delete  From tblinterstatedetails Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" +
                Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + "");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The largest id is read again for each row, so every insert takes the next free
                // id.
                int max = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblinterstatedetails"));
                // The commodity ID is resolved through CheckComm for the source period and return.
                // Convert.ToInt16 throws for a period or return id outside the short range.
                int Ncomm = ClsCommon.CheckComm(Convert.ToInt32(dt.Rows[i]["nCommID"]), Convert.ToInt16(dt.Rows[i]["nPeriod"]), Convert.ToInt16(dt.Rows[i]["nReturnID"]), Con);
                // Every copied column is written as quoted text through SqlText. The commodity id
                // is replaced by the one CheckComm returned, and period and return take the
                // current values.
                Con.Execute("insert into  tblinterstatedetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, nCommID , cSaleType , cGoodsType , cDealerType , nSuppID , cInvoiceNo ,cInvoiceDate, cQty,nPrintdForm,nGAmount,nNonTaxCharge,nRate ,nWTIncluded,nCSTCollected,cCertificateNo,cUnit,cSnoC) values ( '" + max + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Ncomm + "','" + SqlText(dt.Rows[i]["cSaleType"]) + "','" + SqlText(dt.Rows[i]["cGoodsType"]) + "','" + SqlText(dt.Rows[i]["cDealerType"]) + "','" + SqlText(dt.Rows[i]["nSuppID"]) + "','" + SqlText(dt.Rows[i]["cInvoiceNo"]) + "','" + SqlText(dt.Rows[i]["cInvoiceDate"]) + "','" + SqlText(dt.Rows[i]["cQty"]) + "','" + SqlText(dt.Rows[i]["nPrintdForm"]) + "','" + SqlText(dt.Rows[i]["nGAmount"]) + "','" + SqlText(dt.Rows[i]["nNonTaxCharge"]) + "','" + SqlText(dt.Rows[i]["nRate"]) + "','" + SqlText(dt.Rows[i]["nWTIncluded"]) + "','" + SqlText(dt.Rows[i]["nCSTCollected"]) + "','" + SqlText(dt.Rows[i]["cCertificateNo"]) + "','" + SqlText(dt.Rows[i]["cUnit"]) + "','" + SqlText(dt.Rows[i]["cSnoC"]) + "')");
            }
            FillCmbFromDatabase();
            FillGrid(TxtFrom.Text, TxtTo.Text);
        }
        private void CmdReport_Click(object sender, EventArgs e)
        {
            // Prints the rows of the grid under the title "InterState Sale Register".
            ClsCommon.PrintReport(Con, GrdDetailOfInstateSale, "InterState Sale Register", true, true, true);
        }
        private void CmdUDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are You Sure,You want to Delete Current Record", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "Yes")
            {
                // Removes the unit named in the combo box and rebinds the unit list.
                DeleteDataInListFill(CmbUnits.Text);
                COMBOBIND();
            }
        }
        private void DeleteDataInListFill(string TextName)
        {
            DataTable dt = new DataTable();
            // Only entries with nId above zero can be removed, so entries with nId of zero or less
            // stay whatever name is given.
            dt = Con.Execute("Delete from tblListFill where cType = 'Units' and nId > 0  and  cName = '" + SqlText(TextName) + "'", "tblListFill");
        }
        /// <summary>
        /// Enables unit delete only for a unit whose nID is positive, matching the rule in
        /// DeleteDataInListFill.
        /// </summary>
        private void DisableDelBtn(string cUnit)
        {
            string nid = Con.ExecuteResult("Select nID From tbllistfill where cType  = 'Units' and  cName ='" + SqlText(cUnit) + "'  ");
            if (Convert.ToInt32(nid) > 0)
            {
                CmdUDel.Enabled = true;
            }
            else
            {
                CmdUDel.Enabled = false;
            }
        }

        private void CmbUnits_SelectedValueChanged(object sender, EventArgs e)
        {
            // The delete button is updated only while CFlag is set.
            if (CFlag)
            {
                DisableDelBtn(CmbUnits.Text);
            }
        }

        private void FrmDetailOfInterstateSale_Activated(object sender, EventArgs e)
        {
            // Bolds the last grid row each time the form is activated, then refreshes the form XXI
            // balance and reloads the current row.
            if (GrdDetailOfInstateSale.Rows.Count > 0)
                ClsCommon.SetFontBold(GrdDetailOfInstateSale, GrdDetailOfInstateSale.Rows.Count - 1);
            CerTificateNO();
            if (GrdDetailOfInstateSale.CurrentRow != null)
                GridClick(GrdDetailOfInstateSale.CurrentRow.Index);
            else
                CmdEdit.Enabled = false;
        }
        private void TxtFrom_Leave(object sender, EventArgs e)
        {
            // Compares the dates only when both boxes are filled. A To date earlier than the From
            // date shows the message and moves focus to To.
            if (TxtTo.Text != "" && TxtFrom.Text != "")
            {
                if (Convert.ToDateTime(ClsCommon.GetDate(TxtTo.Text)) < Convert.ToDateTime(ClsCommon.GetDate(TxtFrom.Text)))
                {
                    MessageBox.Show("From Date can not be greater To Date", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    TxtTo.Focus();
                }
            }
        }

        private void TxtFrom_Change(object sender, EventArgs e)
        {
            // Every change to the From text reloads the grid for the current range.
            FillGrid(TxtFrom.Text, TxtTo.Text);
        }
        private void button1_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            DbConnection Con = new DbConnection();
            // From financial year 2010 on, the form first checks for commodity details in the
            // current context whose cCommId lies from 1 to 2756. If any exist, it opens the
            // mapping form instead of the commodity form.
            if (ClsCommon.val(Program.cFinYear) >= 2010)
            {
                dt = Con.Execute("Select TBL.cCommId as `Comm` from tblcommoditydetails as TBL left join  tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where  TBL.nCodeNo=" +
                Program.nCodeNo + " and TBL.nFinYear='" + Program.cFinYear + "' and TBL.nPeriod =" + Program.nPeriod + " and TBL.nReturnID=" + Program.nReturnID +
                " and ( TBL.cCommId > 0 and TBL.cCommId <=2756) order By TBL.nRecid", "DATA");
                if (dt.Rows.Count > 0)
                {
                    FrmCommdityMapping frmcomm = new FrmCommdityMapping();
                    frmcomm.MdiParent = Program.Fm;
                    // CloseAllForm is passed the mapping form before it is shown.
                    ClsCommon.CloseAllForm(frmcomm);
                    frmcomm.Show();
                }
                else
                {
                    FrmCommodityDetail frm = new FrmCommodityDetail(CmbNameOfCommodity);
                    frm.MdiParent = Program.Fm;
                    frm.Show();
                    // Show does not wait for the user, so the combo boxes are refilled right after
                    // the form opens, not after it closes.
                    FillCmbFromDatabase();
                }
            }
            else
            {
                FrmCommodityDetail frm = new FrmCommodityDetail(CmbNameOfCommodity);
                frm.MdiParent = Program.Fm;
                frm.Show();
                FillCmbFromDatabase();
            }
        }
        private void CmdPur_Click(object sender, EventArgs e)
        {
            FrmDtlCustomerSupplier frm = new FrmDtlCustomerSupplier(CmbNamePurchaser);
            // vType is set on the class, not on frm, before the form is shown.
            FrmDtlCustomerSupplier.vType = "CUST";
            frm.Text = "Detail of Customer";
            frm.MdiParent = Program.Fm;
            frm.Show();
            FillCmbFromDatabase();
        }
        private void CerTificateNO()
        {
            DataTable dt = new DataTable();
            // Reads the closing balance of form XXI, type taskPart1, for the full current context,
            // including office, and shows it in TxtBal21.
            string bal = Con.ExecuteResult("Select nClBalance From tblformissued Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" +
                Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "'and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" +
                Program.nOfficeID + "' and cFormType = 'taskPart1' and  cFormName = 'XXI' ");
            TxtBal21.Text = bal;
        }

        private void CmbNameOfCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // Nothing happens when no commodity is selected. Otherwise the goods type of the
            // selected commodity detail row fills the goods type combo.
            if (CmbNameOfCommodity.SelectedIndex != -1)
            {
                dt = Con.Execute("Select cGdsType as `GoodsType` From tblcommoditydetails Where nRecID =" + ClsCommon.val(CmbNameOfCommodity.SelectedValue + ""), "DATA");
                if (dt.Rows.Count > 0)
                {
                    CmbTypeGood.Text = dt.Rows[0]["GoodsType"].ToString();
                }
            }
        }

        private void ChkShowDetails_CheckedChanged(object sender, EventArgs e)
        {
            // Checking hides the entry panels and moves the grid up to the group's top. The height
            // is always the group height minus the grid top minus 10.
            if (ChkShowDetails.Checked)
            {
                tableLayoutPanel1.Visible = false;
                label18.Visible = false;
                panel1.Visible = false;
                PanImport.Visible = false;
                GrdDetailOfInstateSale.Top = GrpInterState.Top;
                GrdDetailOfInstateSale.Height = GrpInterState.Height - GrdDetailOfInstateSale.Top - 10;
                ChkShowDetails.Text = "Hide Details";
            }
            else if (!ChkShowDetails.Checked)
            {
                tableLayoutPanel1.Visible = true;
                label18.Visible = true;
                panel1.Visible = true;
                PanImport.Visible = true;
                // With a group height of 500 and panel1.Top of 200, the grid top becomes 230 and
                // its height 260.
                GrdDetailOfInstateSale.Top = panel1.Top + 30;
                GrdDetailOfInstateSale.Height = GrpInterState.Height - GrdDetailOfInstateSale.Top - 10;
                ChkShowDetails.Text = "Show All Details";
            }
        }
    }
}
