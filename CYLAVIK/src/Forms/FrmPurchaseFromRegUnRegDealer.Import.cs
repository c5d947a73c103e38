/*
 * Imports purchase rows from an Excel sheet into tblpurreg for the current Program.nCodeNo,
 * cFinYear, nPeriod, nReturnID and nOfficeID, adding missing commodity, commodity-rate and
 * supplier rows as it goes. It can also copy the register from the highest return of each earlier
 * period into the current return. The other handlers keep the entry fields in step: rates and
 * goods type from the chosen commodity, the seller's tax number, date checks, the units delete
 * button, and the layout of the detail panels. Most new ids are one more than the table's current
 * maximum, read just before each insert. Every query is built as text, with text values passed
 * through SqlText.
 */
#region using

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data.OleDb;

#endregion


namespace CYLAVIK.Forms
{
    public partial class FrmPurchaseFromRegUnRegDealer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Doubles each backslash and single quote so the value can sit inside a single-quoted SQL
        /// literal, and turns null into an empty string; for example A'B becomes A''B and C:\d
        /// becomes C:\\d.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Reads the sheet, checks every row first, then asks whether to overwrite, append or stop.
        /// For each row it resolves a commodity, then a rate row for that commodity, then a
        /// supplier, and inserts one register row pointing at the rate row and the supplier. It
        /// commits at the end, or rolls back and stops at the first row that throws.
        /// </summary>
        private void cmdimport_Click(object sender, EventArgs e)
        {
            // Nothing else runs when Program.CheckLock() returns false.
            if (!Program.CheckLock()) return;
            ClsCommon CLS = new ClsCommon();
            string fFile = "";
            string Result = "";
            string cSupplierID = "";
            string cOverwriteAnswer = "";


            openFileDialog1.FileName = "";
            // Only files ending in .xls are offered.
            openFileDialog1.Filter = "Excel Files |*.xls";
            // The status text is saved here because rows overwrite it with progress, and it is put
            // back on the error path and at the end.
            string labelName = Program.Fm.tsClientName.Text;
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName == "") return;
            fFile = openFileDialog1.FileName;
            if (fFile != "")
            {
                Refresh();
                // Rows with an empty commodity name, goods type or seller name are dropped by the
                // sheet query itself; the backticks are needed because the column names contain
                // spaces.
                DataTable MyDT = Con.OpenExcelSheet(fFile, "Purchase Within State", " where `name of commodity`<>''" +
                                                                                    " and `Type of Goods`<>''" +
                                                                                    " and `Name of Seller`<>''");
                // Nothing has been written yet at this point, so returning leaves the data
                // unchanged.
                if (MyDT == null) return;
                if (MyDT.Rows.Count == 0)
                {
                    MessageBox.Show("No Record found for import!", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // Every row is checked before any write, so one missing tax rate stops the whole
                // import with nothing changed.
                for (int i = 0; i < MyDT.Rows.Count; i++)
                {
                    if(MyDT.Rows[i]["Rate of Tax"].ToString()=="")
                    {
                        MessageBox.Show("Rate of Tax is mandatory in Excel Template please fill it first");
                        return;
                    }
                }
                // Looks for register rows already held for the same five keys to decide whether to
                // ask about overwriting.
                DataTable Result3 = Con.Execute("select * from tblpurreg where nCodeNo=" + Program.nCodeNo +
                                         " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID +
                                         " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod + "", "Data");
                if (Result3.Rows.Count > 0)
                {
                    // DialogResult.ToString gives "Yes", "No" or "Cancel"; Yes deletes the
                    // existing rows, No keeps them and appends, Cancel stops with nothing changed.
                    cOverwriteAnswer = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.",
                    "UP VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                    if (cOverwriteAnswer == "Yes")
                    {
                        Con.Execute("START TRANSACTION");
                        Con.Execute("delete from tblpurreg where nCodeNo=" + Program.nCodeNo +
                                                       " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID +
                                                       " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod + "", "Data");
                    }

                    else
                        if (cOverwriteAnswer == "Cancel") return;

                }
                // Counts rows that pass both date checks; rows that fail them are skipped without
                // a message and aren't counted.
                int count = 0;


                for (int i = 0; i < MyDT.Rows.Count; i++)
                {
                    try
                    {
                        // A row is skipped when GetDate turns its invoice date into an empty
                        // string, or when IsValidPeriodDate rejects it.
                        if (ClsCommon.GetDate(MyDT.Rows[i]["Invoice Date"].ToString()) != "")
                        {
                            if (CLS.IsValidPeriodDate(MyDT.Rows[i]["Invoice Date"].ToString(), false))
                            {
                                // The progress text shows the zero-based index, so the first row
                                // reads as row 0.
                                Program.Fm.tsClientName.Text = "Reading Row No. : " + i.ToString();
                                Program.Fm.statusStrip1.Refresh();
                                count = count + 1;
                                // The commodity is found by exact name; Result holds its nRecID,
                                // or an empty string when there is none.
                                Result = Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='" + SqlText(MyDT.Rows[i]["Name of Commodity"].ToString()) + "'");
                                if (Result == "")
                                {
                                    // A new commodity takes one less than the smallest id, or -1
                                    // when that would be 0 or the table is empty: smallest 1 gives
                                    // -1, smallest -3 gives -4, smallest 5 gives 4.
                                    nMaxid = Con.ExecuteResult("Select  if(IFNULL(MIN(nRecID)-1,0)=0,-1,IFNULL(MIN(nRecID)-1,0))As Maxid  From  tblcommoditymaster");
                                    // Any row already holding the chosen id is removed first, so
                                    // the insert below never meets a duplicate id.
                                    Con.ExecuteResult("Delete From  tblcommoditymaster Where  nRecID = " + nMaxid);
                                    // The sheet's HSN Code is stored as the commodity's cCode.
                                    Con.Execute("INSERT INTO  tblcommoditymaster ( nRecID ,cName,cCode) values ( '" + nMaxid + "','" + SqlText(MyDT.Rows[i]["Name of Commodity"].ToString()) + "','" + SqlText(MyDT.Rows[i]["HSN Code"].ToString()) + "')");
                                    Result = nMaxid;
                                }

                                // Looks for a rate row for this commodity and return with the same
                                // rates; Exempt goods match rates of 0, otherwise the rate is the
                                // sheet's value times 100, so a rate val reads as 5 is matched as
                                // 500.
                                DataTable MyDT2 = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +
                                                          " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod +
                                                          "' and nReturnID=" + Program.nReturnID + " and cCommID='" + Result +
                                                          "' and cRate=" + (MyDT.Rows[i]["Type of Goods"].ToString() == "Exempt" ? 0 : ClsCommon.val(MyDT.Rows[i]["Rate of Tax"].ToString())*100) +
                                                          " and cAddRate=" + (MyDT.Rows[i]["Type of Goods"].ToString() == "Exempt" ? 0 : ClsCommon.val(MyDT.Rows[i]["Additional Rate of Tax"].ToString()) * 100) + "", "Data");
                                if (MyDT2.Rows.Count > 0)
                                {
                                    Result = MyDT2.Rows[0]["nRecID"].ToString();
                                }
                                else
                                {
                                    // Rate rows take the current maximum plus one, unlike the
                                    // commodity master's decreasing ids.
                                    nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                    // The new rate row stores the same scaled rates as the lookup
                                    // above, so the next row with that commodity and rate finds
                                    // it; cTrType is always 'Sale'.
                                    Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Result
                                                + "','" + (MyDT.Rows[i]["Type of Goods"].ToString() == "Exempt" ? 0 : ClsCommon.val(MyDT.Rows[i]["Rate of Tax"].ToString())*100) + "','Sale','" + SqlText(MyDT.Rows[i]["Type of Goods"].ToString())
                                                + "','" + (MyDT.Rows[i]["Type of Goods"].ToString() == "Exempt" ? 0 : ClsCommon.val(MyDT.Rows[i]["Additional Rate of Tax"].ToString())*100) + "')");
                                    Result = nMaxid;
                                }
                                //---- For Supplier----
                                DataTable MyDT3 = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(MyDT.Rows[i]["Name of Seller"].ToString()) + "' and cTIN='" + SqlText(MyDT.Rows[i]["TIN of Selling Dealer"].ToString()) + "'", "tblcustomer");
                                if (MyDT3.Rows.Count > 0)
                                {
                                    // nMaxid now carries the supplier id, which is copied to
                                    // cSupplierID after this branch.
                                    nMaxid = MyDT3.Rows[0]["nRecID"].ToString();
                                }
                                else
                                {
                                    // When the tax number is already held by a supplier under
                                    // another name, the supplier is added once with a blank tax
                                    // number and found again by its name after that, so the same
                                    // number is never saved against two supplier names.
                                    DataTable MyDT4 = Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = " + Program.nCodeNo + " and  cTIN='" + SqlText(MyDT.Rows[i]["TIN of Selling Dealer"].ToString()) + "'", "tblcustomer");
                                    if (MyDT4.Rows.Count > 0)
                                    {
                                        // The code number and seller name are passed as a separate
                                        // value array for the two ? marks rather than built into
                                        // the query text.
                                        DataTable MyDT5 = Con.Execute("Select nRecID from tblcustomer where cType='SUPP' and nCodeNo=? and cName=? and cTIN=''", "tblcustomer", new object[] { Program.nCodeNo, MyDT.Rows[i]["Name of Seller"].ToString() });
                                        nMaxid = MyDT5.Rows.Count > 0 ? MyDT5.Rows[0]["nRecID"].ToString() : Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        if (MyDT5.Rows.Count == 0)
                                            Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cPIN,cDistrict,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(MyDT.Rows[i]["Name of Seller"].ToString()) + "','','" + SqlText(MyDT.Rows[i]["Building Name"].ToString()) + "','" + SqlText(MyDT.Rows[i]["Building No"].ToString()) + "','" + SqlText(MyDT.Rows[i]["Street"].ToString()) + "','" + SqlText(MyDT.Rows[i]["Area"].ToString()) + "','" + SqlText(MyDT.Rows[i]["City"].ToString()) + "','" + SqlText(MyDT.Rows[i]["PINCode"].ToString()) + "','" + SqlText(MyDT.Rows[i]["District"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }

                                    else
                                    {
                                        // Neither the name nor the tax number is on file, so the
                                        // supplier is added with the sheet's tax number and
                                        // address, status Individual and a fixed state.
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cPIN,cDistrict,cStatus,cState) values ( '" + nMaxid + "'," +
                                            "'" + Program.nCodeNo + "','SUPP','" + SqlText(MyDT.Rows[i]["Name of Seller"].ToString()) + "','" + SqlText(MyDT.Rows[i]["TIN of Selling Dealer"].ToString()) + "'," +
                                            "'" + SqlText(MyDT.Rows[i]["Building Name"].ToString()) + "','" + SqlText(MyDT.Rows[i]["Building No"].ToString()) + "','" + SqlText(MyDT.Rows[i]["Street"].ToString()) + "','" + SqlText(MyDT.Rows[i]["Area"].ToString()) + "','" + SqlText(MyDT.Rows[i]["City"].ToString()) + "'," +
                                            "'" + SqlText(MyDT.Rows[i]["PINCode"].ToString()) + "','" + SqlText(MyDT.Rows[i]["District"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }

                                }
                                //---------------------
                                cSupplierID = nMaxid;
                                // The register id is the maximum plus one, or 1 on an empty table.
                                nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
                                // nCommID gets the rate row id and cSName the supplier id, not the
                                // name. nRate holds the scaled rate or 0 for Exempt, the taxable
                                // amount is rounded to two places, and nWTIncluded is always 2.
                                // The invoice and capital-goods dates pass through GetDate while
                                // the purchase order date is stored as read.
                                Con.Execute("INSERT INTO  tblpurreg( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear
                                            + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + Result + ",'" + SqlText(MyDT.Rows[i]["Type of Goods"].ToString()) + "','" + SqlText(MyDT.Rows[i]["Type of Dealer"].ToString())
                                            + "'," + cSupplierID + ",'" + SqlText(MyDT.Rows[i]["VAT Goods Used"].ToString()) + "','" + SqlText(ClsCommon.GetDate(MyDT.Rows[i]["Date of Purchase of Capital Goods"].ToString())) + "'," + "'" + SqlText(MyDT.Rows[i]["TIN of Selling Dealer"].ToString()) + "','" + SqlText(MyDT.Rows[i]["Tax Invoice Number"].ToString()) + "','" + SqlText(ClsCommon.GetDate(MyDT.Rows[i]["Invoice Date"].ToString()))
                                            + "','" + SqlText(MyDT.Rows[i]["Measure/Quantity/Weight"].ToString()) + "'," + (MyDT.Rows[i]["Type of Goods"].ToString() == "Exempt" ? 0 : ClsCommon.val(MyDT.Rows[i]["Rate of Tax"].ToString()) * 100) + "," + Math.Round(ClsCommon.val(MyDT.Rows[i]["Taxable Amount"].ToString()), 2) + ",2,'"  + SqlText(MyDT.Rows[i]["Type of Purchase"].ToString()) +
                                             "','" + SqlText(MyDT.Rows[i]["Certificate Number of From V"].ToString()) + "'," + ClsCommon.val(MyDT.Rows[i]["Tax Paid"].ToString())+ ",'" + ClsCommon.Txt(MyDT.Rows[i]["Units"].ToString()) + "','" + SqlText(MyDT.Rows[i]["Purchase Order Number"].ToString()) + "','" + SqlText(MyDT.Rows[i]["Purchase Order Date"].ToString()) + "')");
                            }
                        }
                    }
                    catch (Exception ep)
                    {
                        // The first failing row ends the loop: no later rows are read, the status
                        // text is restored and the method returns.
                        Con.Execute("ROLLBACK");
                        MessageBox.Show(ep.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Program.Fm.tsClientName.Text = labelName;
                        return;
                    }
                }
                // COMMIT is issued whenever the loop finishes, in both the overwrite and the
                // append case.
                Con.Execute("COMMIT");
                // The combos, the grid for the From/To range and the button state are reloaded so
                // the new rows show.
                FillCmbFromDatabase();
                PurchaseFrom(TxtFrom.Text, TxtTo.Text);
                SetButton(false, 0);
                // count is 0 when every row was skipped by the date checks, which gives the same
                // message as an empty sheet.
                if (count > 0)
                    MessageBox.Show(count + " Record Import Successfully", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show("No Record found for import", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Program.Fm.tsClientName.Text = labelName;
         }




        /// <summary>
        /// Reads cRate and cAddRate of the rate row whose id is the commodity combo's
        /// SelectedValue; those are the stored values, which the import scales by 100. When no row
        /// matches, both boxes keep their old text.
        /// </summary>
        private void FillRate()
        {
            DataTable MyDT = new DataTable();
            // Adding "" turns a null SelectedValue into an empty string before ClsCommon.val reads
            // it.
            MyDT = Con.Execute("Select cRate as `Rate` From tblcommoditydetails where nRecID=" + ClsCommon.val(CmbNameCommodity.SelectedValue + ""), "DATA");
            if (MyDT.Rows.Count > 0)
            {
                TxtRateTax.Text = MyDT.Rows[0]["Rate"].ToString();
            }

            MyDT = new DataTable();
            MyDT = Con.Execute("Select cAddRate as `AddRate` From tblcommoditydetails where nRecID=" + ClsCommon.val(CmbNameCommodity.SelectedValue + ""), "DATA");
            if (MyDT.Rows.Count > 0)
            {
                TxtAddTaxRate.Text = MyDT.Rows[0]["AddRate"].ToString();
            }
        }


        /// <summary>
        /// Empty handler; leaving the commodity combo does nothing.
        /// </summary>
        private void CmbNameCommodity_Leave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Fills the seller's tax number from the chosen supplier id and then reloads the commodity
        /// rates whether or not a seller was chosen.
        /// </summary>
        private void CmbNameofSeller_Leave(object sender, EventArgs e)
        {
            // The index check keeps SelectedValue.ToString from running when nothing is selected.
            if (CmbNameofSeller.SelectedIndex != -1)
            {
                TxtTINSelling.Text = Con.ExecuteResult("Select cTIN  From tblcustomer Where nCodeno =" + Program.nCodeNo + " and nRecId =" + ClsCommon.val(CmbNameofSeller.SelectedValue.ToString()) + " ");
            }
            FillRate();
        }

        /// <summary>
        /// The period check runs only when the Opt_ISBE entry of tblListFill holds "True"; a
        /// rejected date sends focus back to the invoice date. An empty purchase date is then set
        /// to the invoice date.
        /// </summary>
        private void TxtInvoiceDate_Leave(object sender, EventArgs e)
        {
            ClsCommon CLS = new ClsCommon();
            if (Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_ISBE'")=="True")
            {
                if (!CLS.IsValidPeriodDate(TxtInvoiceDate.Text))
                {
                    TxtInvoiceDate.Focus();
                }
            }
            if (TxtPurDate.Text == "")
            {
                TxtPurDate.Text = Convert.ToString(TxtInvoiceDate.Text);
            }
        }

        /// <summary>
        /// Replaces the current return's register rows with copies of the rows held by the highest
        /// return of each period below 17 in this financial year, then reloads the grid.
        /// </summary>
        private void CmdImportP_Click(object sender, EventArgs e)
        {
            // A new local DbConnection named Con is used here, hiding the form's Con for this
            // method.
            DbConnection Con = new DbConnection();
            DataTable DT = new DataTable();
            string PreStr = "";
            // Only an explicit No stops here; the answer is compared in upper case.
            if (MessageBox.Show("Are you sure do you want overwrite existing Data?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO") return;
            // Get Previous Period Return ID
            DT = Con.Execute("select nPeriod, max(nReturnID) from tblreturnperiod" +
                                    " Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "'" +
                                    " and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            // With no return periods found, the method stops before deleting anything.
            if (DT.Rows.Count == 0) return;
            // Builds one OR clause per period; rows (1,2) and (2,1) give " and( (nPeriod=1 and
            // nReturnID=2) Or  (nPeriod=2 and nReturnID=1))".
            for (int i = 0; i < DT.Rows.Count; i++)
                PreStr = PreStr +
                         (PreStr == "" ? "" : " Or ") + " (nPeriod=" + DT.Rows[i][0] + " and nReturnID=" +
                         DT.Rows[i][1] + ")";
            PreStr = " and(" + PreStr + ")";

            // Import Data From Previous Return
            DT = Con.Execute("Select * From tblpurreg Where nCodeNo= '"
                             + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' " + PreStr, "DATA");

            // Delete Data for Selected Return
            Con.Execute("Delete  From tblpurreg Where nCodeNo= '"
                        + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod +
                        " and nReturnID=" + Program.nReturnID);
            // Insert Fetched data for Imported Return
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // The id is read again for each row so every insert sees the row added just before
                // it.
                int nId = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurreg"));
                // The stored commodity id, together with the source row's period and return, is
                // handed to ClsCommon.CheckComm, and its result is written as nCommID.
                int nComm = ClsCommon.CheckComm((int)Convert.ToInt32(DT.Rows[i]["nCommID"]), (int)Convert.ToInt16(DT.Rows[i]["nPeriod"]),
                    (int)Convert.ToInt16(DT.Rows[i]["nReturnID"]), Con);
                // Every value is written as a quoted text literal, with the period and return
                // replaced by the current ones.
                Con.Execute("insert into  tblpurreg  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed,cDatePur,cSTIN, cInvoiceNo , cInvoiceDate , nQty,nRate,nTaxableAmt ,nWTIncluded,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values ( " +
                            "'" + nId + "','" + Program.nCodeNo + "','" + Program.cFinYear +
                            "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + nComm + "'," +
                            "'" + SqlText(DT.Rows[i]["cGoodsType"].ToString()) +
                            "','" + SqlText(DT.Rows[i]["cDealerType"].ToString()) + "'," + "'" + SqlText(DT.Rows[i]["cSName"].ToString()) +
                            "','" + SqlText(DT.Rows[i]["cVGUsed"].ToString()) + "','" + SqlText(DT.Rows[i]["cDatePur"].ToString()) + "','" + SqlText(DT.Rows[i]["cSTIN"].ToString()) + "','" + SqlText(DT.Rows[i]["cInvoiceNo"].ToString()) + "'," +
                            "'" + SqlText(DT.Rows[i]["cInvoiceDate"].ToString()) + "','" + SqlText(DT.Rows[i]["nQty"].ToString()) + "','" + SqlText(DT.Rows[i]["nRate"].ToString()) + "','" + SqlText(DT.Rows[i]["nTaxableAmt"].ToString()) + "'," +
                             "'" + SqlText(DT.Rows[i]["nWTIncluded"].ToString()) + "','" + SqlText(DT.Rows[i]["cSaleType"].ToString()) + "'," +
                             "'" + SqlText(DT.Rows[i]["cCertificateNo"].ToString()) + "','" + SqlText(DT.Rows[i]["nTaxPaid"].ToString()) + "','" + SqlText(DT.Rows[i]["cUnit"].ToString()) + "','" + SqlText(DT.Rows[i]["cPOrderNo"].ToString()) + "' ,'" + SqlText(DT.Rows[i]["cPOrderDate"].ToString()) + "')");
            }
            // Refreash Grid
            PurchaseFrom(TxtFrom.Text, TxtTo.Text);
        }

        /// <summary>
        /// Prints the grid with the title Local Purchase Register.
        /// </summary>
        private void CmdReport_Click(object sender, EventArgs e)
        {
            ClsCommon.PrintReport(Con, GrdPurFromDealer, "Local Purchase Register", true, true, true);
        }

        /// <summary>
        /// Enables the invoice-received combo only when the current return's nDealerType is 1.
        /// </summary>
        private void CheckDealerType()
        {
            DataTable DT = new DataTable();
            string cDealerType;
            cDealerType = Con.ExecuteResult("Select nDealerType From tblreturnperiod Where  nCodeNo =" +
            Program.nCodeNo + " and nfinyear ='" + Program.cFinYear + "' and nPeriod =" +
            Program.nPeriod + " and nReturnID = ' " + Program.nReturnID + " '");
            if (Convert.ToInt32(cDealerType) == 1)
            {
                CmbInvoReceived.Enabled = true;
            }
            else
            {
                CmbInvoReceived.Enabled = false;
            }
        }

        /// <summary>
        /// After a Yes, deletes the unit named in the units combo and rebinds the combos.
        /// </summary>
        private void CmdUDel_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "Yes")
            {
                DeleteDataInListFill(CmbUnits.Text);
                COMBOBIND();
            }
        }

        /// <summary>
        /// Only Units entries with nId above 0 are removed, so entries with nId 0 or below always
        /// stay.
        /// </summary>
        private void DeleteDataInListFill(string TextName)
        {
            DataTable MyDT = new DataTable();
            MyDT = Con.Execute("Delete from tblListFill where cType = 'Units' and nId > 0  and  cName = '"
                + SqlText(TextName) + "'", "tblListFill");
            
        }

        /// <summary>
        /// The delete button is enabled only when the unit's nID is above 0, matching the rows
        /// DeleteDataInListFill will remove.
        /// </summary>
        private void DisableDelBtn(string cUnit)
        {
            string result = Con.ExecuteResult("Select nID From tbllistfill where cType  = 'Units' and  cName ='" + SqlText(cUnit) + "'  ");
            if (Convert.ToInt32(result) > 0)
            {
                CmdUDel.Enabled = true;
            }
            else
            {
                CmdUDel.Enabled = false;
            }

        }

        /// <summary>
        /// The delete button is updated only while CFlag is set.
        /// </summary>
        private void CmbUnits_SelectedValueChanged_1(object sender, EventArgs e)
        {
            if (CFlag)
            { 
                DisableDelBtn(CmbUnits.Text);
           
            }
        }
        /// <summary>
        /// On activation the last grid row is bolded and the current row, if any, is loaded through
        /// GridClick; with no current row Edit is disabled.
        /// </summary>
        private void FrmPurchaseFromRegUnRegDealer_Activated(object sender, EventArgs e)
        {
            if (GrdPurFromDealer.Rows.Count > 0) ClsCommon.SetFontBold(GrdPurFromDealer,GrdPurFromDealer.Rows.Count-1);
            if (GrdPurFromDealer.CurrentRow != null) GridClick(GrdPurFromDealer.CurrentRow.Index); else CmdEdit.Enabled = false;
        }

        /// <summary>
        /// When both dates are filled and To is earlier than From, the user is told and focus moves
        /// to the To box.
        /// </summary>
        private void TxtFrom_Leave(object sender, EventArgs e)
        {
            if (TxtTo.Text != "" && TxtFrom.Text != "")
            {
                if (Convert.ToDateTime(TxtTo.Text) < Convert.ToDateTime(TxtFrom.Text))
                {
                    MessageBox.Show("From Date can not be greater To Date", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    TxtTo.Focus();
                }
            }
        }

        /// <summary>
        /// The grid is reloaded on every change of the To text.
        /// </summary>
        private void TxtTo_Change(object sender, EventArgs e)
        {
            PurchaseFrom(TxtFrom.Text, TxtTo.Text);
        }


        /// <summary>
        /// Opens the supplier form as an MDI child with the seller combo and type SUPP; Show
        /// returns at once, so FillCmbFromDatabase runs while that form is still open.
        /// </summary>
        private void CmdSeller_Click(object sender, EventArgs e)
        {
            FrmDtlCustomerSupplier Frm = new FrmDtlCustomerSupplier(CmbNameofSeller);
            FrmDtlCustomerSupplier.vType = "SUPP";
            Frm.Text = "Detail of Supplier";
            Frm.MdiParent = Program.Fm;
            Frm.Show();
            FillCmbFromDatabase();
        }

         /// <summary>
         /// Empty handler.
         /// </summary>
         private void TxtAddTaxRate_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The certificate number box is enabled only for Purchase Through Commission Agent.
        /// </summary>
        private void CmbTypePur_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Convert.ToString(CmbTypePur.SelectedItem) == "Purchase Through Commission Agent")
            {
                TxtCerNo.Enabled = true;
            }
            else
            {
                TxtCerNo.Enabled = false;
            }
        }

        /// <summary>
        /// Tax paid always mirrors the total tax box.
        /// </summary>
        private void TxtTotalTax_Change(object sender, EventArgs e)
        {
            TxtTaxPaid.Text = TxtTotalTax.Text;
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void CmbTypeofDealer_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the goods type from the chosen rate row, then reloads its rates.
        /// </summary>
        private void CmbNameCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable MyDT = new DataTable();
            if (CmbNameCommodity.SelectedIndex != -1)
            {
                MyDT = Con.Execute("Select cGdsType as `GoodsType`  From tblcommoditydetails Where nRecID ="+ClsCommon.val(CmbNameCommodity.SelectedValue.ToString()), "DATA");
                if (MyDT.Rows.Count > 0)
                {
                    CmbTypeOfGoods.Text = MyDT.Rows[0]["GoodsType"].ToString();
                }
            }
            FillRate();
        }

        /// <summary>
        /// Recalculates when the Whether Tax choice changes.
        /// </summary>
        private void CmbWhetherTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            Calculation();
        }

        /// <summary>
        /// Checked hides the entry panels and stretches the grid from the group's top, leaving 10
        /// pixels at the bottom: a group with top 20 and height 500 gives a grid top of 20 and
        /// height 470. Unchecked shows the panels and puts the grid 30 pixels below panel1.
        /// </summary>
        private void ChkHideGroupBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkHideGroupBox.Checked)
            {
                tableLayoutPanel1.Visible = false;
                lblPrompt.Visible = false;
                PanImport.Visible = false;
                panel1.Visible = false;
                GrdPurFromDealer.Top = GrpPurchReg.Top;
                GrdPurFromDealer.Height = GrpPurchReg.Height - GrdPurFromDealer.Top - 10;

                ChkHideGroupBox.Text = "Hide Details";
            }
            else if (!ChkHideGroupBox.Checked)
            {
                tableLayoutPanel1.Visible = true;
                lblPrompt.Visible = true;

                PanImport.Visible = true;
                panel1.Visible = true;
                GrdPurFromDealer.Top = panel1.Top+30;
                GrdPurFromDealer.Height = GrpPurchReg.Height - GrdPurFromDealer.Top - 10;
                ChkHideGroupBox.Text = "Show All Details";
            }

        }
        /// <summary>
        /// When both dates are filled and the purchase order date is later than the invoice date,
        /// the user is told and focus goes back to the purchase order date.
        /// </summary>
        private void TxtPurDate_Leave(object sender, EventArgs e)
        {
            if (TxtPurDate.Text != "" && TxtInvoiceDate.Text != "")
            {
                if (Convert.ToDateTime(TxtInvoiceDate.Text) < Convert.ToDateTime(TxtPurDate.Text))
                {
                    MessageBox.Show("Purchase Order Date can not be greater To Invoice Date", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    TxtPurDate.Focus();
                }
            }
        }

    }
}
