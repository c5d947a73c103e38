/*
 * Maintains the interstate sale entries of the current return, keyed by the Program context values
 * nCodeNo, cFinYear, nPeriod, nReturnID and nOfficeID. The Excel import resolves or creates
 * commodity master, commodity detail and customer rows for each sheet row before inserting the
 * sale, so the sale's nCommID and nSuppID point at those rows. A second import copies the latest
 * return of each earlier period into the current one. The other handlers keep the rate, C-form and
 * unit delete controls in step with the combo choices, and each change ends by refilling the grid
 * and reselecting its current row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfInterstateSale : Form
    {
        /// <summary>
        /// Record id of the grid row now selected; CmdDelete_Click uses it to find the row to
        /// delete.
        /// </summary>
        private double nRecid = 0;
        /// <summary>
        /// Scratch holder for ids read back from queries; the import reuses it in turn for the
        /// commodity master, commodity detail, customer and sale ids, so each value must be copied
        /// out before the next query overwrites it.
        /// </summary>
        private string nMaxid;
        /// <summary>
        /// Only while this is true does a change of unit selection recheck whether the unit delete
        /// button may be enabled.
        /// </summary>
        private bool CFlag = false;
        private DbConnection Con;

        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling backslashes and single quotes,
        /// so "O'Neil" becomes "O''Neil"; null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
                return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Deletes the selected sale only after a Yes answer, matching both the record id and the
        /// full current return context, so a row of another return with the same id is left alone.
        /// </summary>
        private void CmdDelete_Click(object sender, EventArgs e)
        {

            if (System.Windows.Forms.MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk).ToString() == "Yes")
            {
                Con.Execute("Delete From tblinterstatedetails where nRecID= '" + nRecid + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
                FillGrid(TxtFrom.Text, TxtTo.Text);
            }
            // These steps run whether or not the user confirmed, so the form always leaves edit
            // mode and the entry fields are cleared.
            ClearData();
            SetButton(false, 0);
            // Reselecting the current grid row reloads its values into the fields; with an empty
            // grid there is nothing to edit, so Edit is disabled.
            if (GrdDetailOfInstateSale.CurrentRow != null)
                GridClick(GrdDetailOfInstateSale.CurrentRow.Index);
            else
                CmdEdit.Enabled = false;
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {

            // The button reads "&Cancel" while an entry is being added or edited; then it abandons
            // the edit and restores the grid selection instead of closing the form.
            if ((CmdExit.Text != "&Cancel"))
                this.Close();
            else
            {
                SetButton(false, 0);
                if (GrdDetailOfInstateSale.CurrentRow != null)
                    GridClick(GrdDetailOfInstateSale.CurrentRow.Index);
                else
                    CmdEdit.Enabled = false;
            }
        }

        private void cmdImport_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Imports rows from the "Interstate Sale" sheet of an .xls file into the current return,
        /// after the lock check passes. Only sheet rows with a commodity, goods type and purchaser
        /// are read. The first row with a blank or out-of-period date, or any exception, stops the
        /// import with a message, and rows already inserted stay in the table.
        /// </summary>
        private void cmdImport_Click_1(object sender, EventArgs e)
        {
            if (!Program.CheckLock())
                return;
            string cFileName = "";
            string nCommId = "";
            string nSuppId = "";
            string cOverWrite = "";
            // The status label is borrowed to show progress and is given this saved text back at
            // the end.
            string cClientName = Program.Fm.tsClientName.Text;
            ClsCommon objCommon = new ClsCommon();
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Excel Files |*.xls";
            openFileDialog1.ShowDialog();
            cFileName = openFileDialog1.FileName;
            // An empty file name means the dialog was dismissed, so nothing is imported.
            if (cFileName != "")
            {
                this.Refresh();
                DataTable DT = Con.OpenExcelSheet(cFileName, "Interstate Sale", "where `name of commodity`<>'' and `Type of Goods`<>'' and `Name of Purchaser`<>''");
                if (DT == null)
                { return; }
                if (DT.Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("No Record found for import!", "UP VAT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return;
                }

                // Any existing rows for this return decide the three-way prompt: Yes deletes them
                // first, No keeps them and appends, Cancel stops before anything is written.
                DataTable DTD = Con.Execute("select * from tblinterstatedetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod + "", "Data");
                if (DTD.Rows.Count > 0)
                {
                    cOverWrite = System.Windows.Forms.MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "UP VAT", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question).ToString();
                    if (cOverWrite == "Yes")
                    {
                        Con.Execute("delete from tblinterstatedetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod + "", "Data");
                    }
                    else if (cOverWrite == "Cancel")
                    {
                        return;
                    }
                }

                int iRecord, i;
                iRecord = 0;
                for (i = 0; i <= DT.Rows.Count - 1; i++)
                {
                    try
                    {
                        // GetDate returns an empty string for a blank or unreadable date; such a
                        // row ends the whole import rather than being skipped.
                        if (ClsCommon.GetDate(DT.Rows[i]["Invoice Date"].ToString()) != "")
                        {
                            if ((objCommon.IsValidPeriodDate(DT.Rows[i]["Invoice Date"].ToString(), false)))
                            {
                                Program.Fm.tsClientName.Text = "Reading Row No. : " + i.ToString();
                                Program.Fm.statusStrip1.Refresh();
                                // The commodity master is matched by exact name only; the HSN code
                                // is used just when a new master row is created.
                                nCommId = Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='" + SqlText(DT.Rows[i]["Name of Commodity"].ToString()) + "'");
                                if (nCommId == "")
                                {
                                    // New master ids count downward from the lowest id in use: a
                                    // minimum of 5 gives 4, a minimum of -3 gives -4, and a
                                    // minimum of 1 or an empty table gives -1, because a result of
                                    // 0 is replaced by -1.
                                    nMaxid = Con.ExecuteResult("Select  if(IFNULL(MIN(nRecID)-1,0)=0,-1,IFNULL(MIN(nRecID)-1,0))As Maxid  From  tblcommoditymaster");
                                    // Any row already holding the chosen id is removed so the
                                    // insert below cannot collide with it.
                                    Con.ExecuteResult("Delete From  tblcommoditymaster Where  nRecID = " + nMaxid + "");
                                    Con.Execute("INSERT INTO  tblcommoditymaster ( nRecID ,cName,cCode) values ( '" + nMaxid + "','" + SqlText(DT.Rows[i]["Name of Commodity"].ToString()) + "','"+ SqlText(DT.Rows[i]["HSN Code"].ToString()) +"')");
                                    nCommId = nMaxid;
                                }
                                // The sheet's tax rate is stored times 100, so 0.05 is matched as
                                // 5. A commodity detail is reused only when commodity and rate
                                // both match within this return.
                                DataTable DTC = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + nCommId + "' and cRate=" + (ClsCommon.val(DT.Rows[i]["Rate of Tax"].ToString()) * 100) + "", "Data");
                                if (DTC.Rows.Count > 0)
                                {
                                    // From here on nCommId holds the commodity detail id, not the
                                    // master id; that detail id is what the sale row stores in
                                    // nCommID.
                                    nCommId = DTC.Rows[0]["nRecID"].ToString();
                                }
                                else
                                {
                                    nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                    Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + nCommId + "','" + (ClsCommon.val(DT.Rows[i]["Rate of Tax"].ToString()) * 100) + "','Sale','" + SqlText(DT.Rows[i]["Type of Goods"].ToString()) + "')");
                                    nCommId = nMaxid;
                                }
                                // A customer is reused only when name and TIN both match under
                                // this nCodeNo.
                                DataTable DTS = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(DT.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(DT.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");

                                if (DTS.Rows.Count > 0)
                                {
                                    nMaxid = DTS.Rows[0]["nRecID"].ToString();
                                }
                                else if (Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and  cTIN='" + SqlText(DT.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer").Rows.Count > 0)
                                {
                                    nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                    Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cStatus,cState) " +
                                                                                "values ( '" + nMaxid + "','" + Program.nCodeNo + "','CUST','" + SqlText(DT.Rows[i]["Name of Purchaser"].ToString()) + "','','" + SqlText(DT.Rows[i]["Building Name"].ToString()) + "','" + SqlText(DT.Rows[i]["Building No"].ToString()) + "','" + SqlText(DT.Rows[i]["Street"].ToString()) + "','" + SqlText(DT.Rows[i]["Area"].ToString()) + "','" + SqlText(DT.Rows[i]["City"].ToString()) + "','" + SqlText(DT.Rows[i]["PINCode"].ToString()) + "','" + SqlText(DT.Rows[i]["District"].ToString()) + "','Individual','UTTAR PRADESH')");
                                }
                                else
                                {
                                    nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                    Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cStatus,cState) " +
                                                                                "values ( '" + nMaxid + "','" + Program.nCodeNo + "','CUST','" + SqlText(DT.Rows[i]["Name of Purchaser"].ToString()) + "','" + SqlText(DT.Rows[i]["TIN of Purchaser"].ToString()) + "','" + SqlText(DT.Rows[i]["Building Name"].ToString()) + "','" + SqlText(DT.Rows[i]["Building No"].ToString()) + "','" + SqlText(DT.Rows[i]["Street"].ToString()) + "','" + SqlText(DT.Rows[i]["Area"].ToString()) + "','" + SqlText(DT.Rows[i]["City"].ToString()) + "','" + SqlText(DT.Rows[i]["PINCode"].ToString()) + "','" + SqlText(DT.Rows[i]["District"].ToString()) + "','Individual','UTTAR PRADESH')");
                                }
                                // The customer id is kept in nSuppId before nMaxid is reused for
                                // the sale id.
                                nSuppId = nMaxid;
                                // The sale id is one more than the highest id in the table, or 1
                                // when the table is empty.
                                nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");

                                // The gross amount and the non-taxable charges are rounded to two
                                // places, the rate is stored times 100, nWTIncluded is fixed at 1,
                                // and the sheet's Tax Amount goes into nCSTCollected.
                                Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected,cSnoC) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," +
                                                        nCommId + ",'" + SqlText(DT.Rows[i]["Type of Sale"].ToString()) + "','" + SqlText(DT.Rows[i]["Type of Goods"].ToString()) + "','" + SqlText(DT.Rows[i]["Type of Dealer"].ToString()) + "'," + nSuppId + ",'" + SqlText(DT.Rows[i]["Tax Invoice Number"].ToString()) + "','" + ClsCommon.GetDate(DT.Rows[i]["Invoice Date"].ToString()) + "','" + SqlText(DT.Rows[i]["Measure/Quantity/Weight"].ToString()) + "','" + SqlText(DT.Rows[i]["Print No of Form"].ToString()) + "'," + Math.Round(ClsCommon.val(DT.Rows[i]["Gross Amount"].ToString()), 2) + "," + +Math.Round(ClsCommon.val(DT.Rows[i]["Non Taxable Charges"].ToString()), 2) + "," + (ClsCommon.val(DT.Rows[i]["Rate of Tax"].ToString()) * 100.00) + ",1," + ClsCommon.val(DT.Rows[i]["Certificate Number of Form 21"].ToString()) + ",'" + ClsCommon.Txt(DT.Rows[i]["Units"].ToString()) + "','" + ClsCommon.Txt(DT.Rows[i]["Tax Amount"].ToString()) + "','" + ClsCommon.Txt(DT.Rows[i]["S NO C Form"].ToString()) + "')");
                                iRecord = iRecord + 1;
                            }
                            else
                            {
                                // A date outside the selected period stops the import at this row;
                                // rows inserted before it are not removed.
                                System.Windows.Forms.MessageBox.Show("Invalid Date!! Do Not Match The Current Selected Period ", "UP VAT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid Date/Blank Date. please check data in excel sheet.");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure in a row, such as a missing column, shows its message and
                        // stops the loop the same way.
                        System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error !!", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return;
                    }
                }
                // The combos are refilled before the grid because the import may have created new
                // commodity and customer rows.
                FillCmbFromDatabase();
                FillGrid(TxtFrom.Text, TxtTo.Text);
                SetButton(false, 0);
                if (iRecord > 0)
                    MessageBox.Show(string.Format("{0} Record Import Successfully", iRecord), "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else
                    MessageBox.Show("No Record found for import", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            Program.Fm.tsClientName.Text = cClientName;
        }

        /// <summary>
        /// Sale type drives both the rate fields and the C-form serial field; that field is open
        /// only for the three "Against C" sale types.
        /// </summary>
        private void CmbTypeofSale_SelectedIndexChanged(object sender, EventArgs e)
        {

            RateEnabled();

            if ((CmbTypeofSale.Text == "Sales Against C Form" || CmbTypeofSale.Text == "Sales Against C+EI Form" || CmbTypeofSale.Text == "Sales Against C+EII Form"))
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
        /// Rate and non-taxable charge are editable for "Sales Against C Form", and for "Sales
        /// Without C Form" when goods are "VAT" or "Non VAT". In every other case both are cleared
        /// and locked, so a stale rate cannot be saved.
        /// </summary>
        private void RateEnabled()
        {
            if (CmbTypeofSale.Text == "Sales Against C Form" || (CmbTypeofSale.Text == "Sales Without C Form" && (CmbTypeGood.Text == "VAT" || CmbTypeGood.Text == "Non VAT")))
            {
                CmbRate.Enabled = true;
                TxtNonTaxable.Enabled = true;
            }
            else
            {
                CmbRate.Enabled = false;
                CmbRate.SelectedIndex = -1;
                TxtNonTaxable.Enabled = false;
                TxtNonTaxable.Text = "";
            }
        }
        /// <summary>
        /// The period check runs only when the tblListFill option row of type Opt_ISBE holds
        /// "True". An invalid date sends focus back to the date box.
        /// </summary>
        private void TxtInvoiceDate_Leave(object sender, EventArgs e)
        {
            ClsCommon objClsCommon = new ClsCommon();
            if (Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_ISBE'") == "True")
            {
                if ((objClsCommon.IsValidPeriodDate(TxtInvoiceDate.Text) == false))
                {
                    TxtInvoiceDate.Focus();
                }
            }
        }

        /// <summary>
        /// Replaces the current return's sale rows with copies of the rows from the latest return
        /// of each period below 17 in this financial year.
        /// </summary>
        private void CmdImportP_Click(object sender, EventArgs e)
        {
            DbConnection con = new DbConnection();
            DataTable dtMonth = new DataTable();
            DataTable dtData = new DataTable();
            string cPeriod = "";

            // DialogResult.No prints as "No", so upper-casing makes this match "NO".
            if (MessageBox.Show("Are you sure do you want overwrite existing Data?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                return;
            // Grouping by period and taking max(nReturnID) keeps one return per period, the most
            // recent one.
            dtMonth = con.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");

            if (dtMonth.Rows.Count == 0)
                return;

            for (int i = 0; i < dtMonth.Rows.Count; i++)
            {
                // Joins one clause per period, so two periods give " (nPeriod=1 and nReturnID=2)
                // Or  (nPeriod=2 and nReturnID=1)".
                cPeriod = cPeriod + (cPeriod == "" ? "" : " Or ") + " (nPeriod=" + dtMonth.Rows[i][0] + " and nReturnID=" + dtMonth.Rows[i][1] + ")";
            }

            cPeriod = " and(" + cPeriod + ")";

            // The source rows are read before the delete below, so any rows of the current return
            // that match the filter are held in memory and written back.
            dtData = con.Execute("Select * From tblinterstatedetails Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' " + cPeriod, "DATA");

            // This delete has no nOfficeID condition, so it clears the current return's rows for
            // every office.
            con.Execute("Delete  From tblinterstatedetails Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID=" + Program.nReturnID);
            for (int i = 0; i < dtData.Rows.Count; i++)
            {
                // The next id is fetched again on every pass, because each insert raises the
                // table's maximum.
                int nRecId = Convert.ToInt32(con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblinterstatedetails"));
                // CheckComm maps each copied commodity id, using the row's own period and return,
                // to the id that is stored for the current return.
                int nCommId = ClsCommon.CheckComm(Convert.ToInt16(dtData.Rows[i]["nCommID"]), Convert.ToInt16(dtData.Rows[i]["nPeriod"]), Convert.ToInt16(dtData.Rows[i]["nReturnID"]), con);
                // The copy takes the current period and return but no nOfficeID. All other columns
                // are carried over as read, with text columns passed through SqlText.
                con.Execute("insert into  tblinterstatedetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, nCommID , cSaleType , cGoodsType , cDealerType , nSuppID , cInvoiceNo ,cInvoiceDate, cQty,nPrintdForm,nGAmount,nNonTaxCharge,nRate ,nWTIncluded,nCSTCollected,cCertificateNo,cUnit,cSnoC) " +
                    "values ( '" + nRecId + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + nCommId + "','" + SqlText(Convert.ToString(dtData.Rows[i]["cSaleType"])) + "','" + SqlText(Convert.ToString(dtData.Rows[i]["cGoodsType"])) + "','" + SqlText(Convert.ToString(dtData.Rows[i]["cDealerType"])) + "','" + dtData.Rows[i]["nSuppID"] + "','" + SqlText(Convert.ToString(dtData.Rows[i]["cInvoiceNo"])) + "','" + SqlText(Convert.ToString(dtData.Rows[i]["cInvoiceDate"])) + "','" + SqlText(Convert.ToString(dtData.Rows[i]["cQty"])) + "','" + dtData.Rows[i]["nPrintdForm"] + "','" + dtData.Rows[i]["nGAmount"] + "','" + dtData.Rows[i]["nNonTaxCharge"] + "','" + dtData.Rows[i]["nRate"] + "','" + dtData.Rows[i]["nWTIncluded"] + "','" + dtData.Rows[i]["nCSTCollected"] + "','" + SqlText(Convert.ToString(dtData.Rows[i]["cCertificateNo"])) + "','" + SqlText(Convert.ToString(dtData.Rows[i]["cUnit"])) + "','" + SqlText(Convert.ToString(dtData.Rows[i]["cSnoC"])) + "')");
            }

            FillCmbFromDatabase();
            FillGrid(TxtFrom.Text, TxtTo.Text);
        }

        private void CmdReport_Click(object sender, EventArgs e)
        {
            // Prints the grid as it is now filtered and shown, under the "InterState Sale
            // Register" title.
            ClsCommon.PrintReport(Con, GrdDetailOfInstateSale, "InterState Sale Register", true, true, true);
        }

        private void CmdUDel_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk).ToString() == "Yes")
            {
                // After the delete the units combo is rebound so the removed unit disappears from
                // the list.
                DeleteDataInListFill(CmbUnits.Text);
                COMBOBIND();

            }
        }

        /// <summary>
        /// Only rows with nId greater than 0 are deleted, so a unit with nId 0 or below survives
        /// even when its name matches. The returned table is not used.
        /// </summary>
        private void DeleteDataInListFill(string TextName)
        {
            DataTable dt = new DataTable();
            dt = Con.Execute("Delete from tblListFill where cType = 'Units' and nId > 0  and  cName = '" + SqlText(TextName) + "'", "tblListFill");
        }

        /// <summary>
        /// Enables the unit delete button only for a unit whose nID is above 0, the same rule that
        /// DeleteDataInListFill applies.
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
            if (CFlag)
            {
                DisableDelBtn(CmbUnits.Text);
            }
        }

        /// <summary>
        /// Each time the form is activated it bolds the last grid row, reloads the Form XXI balance
        /// and reselects the current row, so its fields reflect changes made in other forms.
        /// </summary>
        private void FrmDetailOfInterstateSale_Activated(object sender, EventArgs e)
        {
            if (GrdDetailOfInstateSale.Rows.Count > 0) ClsCommon.SetFontBold(GrdDetailOfInstateSale, GrdDetailOfInstateSale.Rows.Count - 1);
            CerTificateNO();
            if (GrdDetailOfInstateSale.CurrentRow != null)
                GridClick(GrdDetailOfInstateSale.CurrentRow.Index);
            else
                CmdEdit.Enabled = false;
        }

        /// <summary>
        /// Both dates are converted through GetDate before comparing; a To date earlier than the
        /// From date gives a warning and moves focus to the To box.
        /// </summary>
        private void TxtFrom_Leave(object sender, EventArgs e)
        {
            if (TxtTo.Text != "" && TxtFrom.Text != "")
            {
                if (Convert.ToDateTime(ClsCommon.GetDate(TxtTo.Text)) < Convert.ToDateTime(ClsCommon.GetDate(TxtFrom.Text)))
                {
                    System.Windows.Forms.MessageBox.Show("From Date can not be greater To Date", "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    TxtTo.Focus();
                }
            }
        }

        /// <summary>
        /// The grid is refilled on every change of the From date, using both range boxes.
        /// </summary>
        private void TxtFrom_Change(object sender, EventArgs e)
        {
            FillGrid(TxtFrom.Text, TxtTo.Text);
        }

        /// <summary>
        /// From financial year 2010, if any commodity detail of the current return has a cCommId in
        /// the range above 0 up to 2756, the mapping form opens instead of the commodity entry
        /// form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            DbConnection con = new DbConnection();
            if (ClsCommon.val(Program.cFinYear) >= 2010)
            {
                dt = con.Execute("Select TBL.cCommId as `Comm` from tblcommoditydetails as TBL left join  tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where  TBL.nCodeNo=" + Program.nCodeNo + " and TBL.nFinYear='" + Program.cFinYear + "' and TBL.nPeriod =" + Program.nPeriod + " and TBL.nReturnID=" + Program.nReturnID + " and ( TBL.cCommId > 0 and TBL.cCommId <=2756) order By TBL.nRecid", "DATA");
                if (dt.Rows.Count > 0)
                {
                    var FrmCommdityMapping = new FrmCommdityMapping();
                    FrmCommdityMapping.MdiParent = Program.Fm;
                    // CloseAllForm is given the new mapping form before it is shown.
                    ClsCommon.CloseAllForm(FrmCommdityMapping);
                    FrmCommdityMapping.Show();
                }
                else
                {

                    // The commodity combo is handed to the detail form, and the combo is refilled
                    // right after Show, which returns without waiting for the form to close.
                    var FrmCommodityDetail = new FrmCommodityDetail(CmbNameOfCommodity);
                    FrmCommodityDetail.MdiParent = Program.Fm;
                    FrmCommodityDetail.Show();
                    FillCmbFromDatabase();
                }
            }
            else
            {
                var FrmCommodityDetail = new FrmCommodityDetail(CmbNameOfCommodity);
                FrmCommodityDetail.MdiParent = Program.Fm;
                FrmCommodityDetail.Show();
                FillCmbFromDatabase();
            }
            
        }

        private void CmdPur_Click(object sender, EventArgs e)
        {
            var oFom = new FrmDtlCustomerSupplier(CmbNamePurchaser);
            // vType is static, so it is set before Show to make the shared customer/supplier form
            // open in customer mode.
            FrmDtlCustomerSupplier.vType = "CUST";
            oFom.Text = "Detail of Customer";
            oFom.MdiParent = Program.Fm;
            oFom.Show();
            FillCmbFromDatabase();
        }

        /// <summary>
        /// Shows in TxtBal21 the closing balance of Form XXI for the current return context, read
        /// from tblformissued where cFormType is 'taskPart1'.
        /// </summary>
        private void CerTificateNO()
        {
            DataTable dt = new DataTable();
            string CertificateNo = "";
            CertificateNo = Con.ExecuteResult("Select nClBalance From tblformissued Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "'and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cFormType = 'taskPart1' and  cFormName = 'XXI' ");
            TxtBal21.Text = CertificateNo;
        }

        private void CmbNameOfCommodity_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable DT = new DataTable();
            if (CmbNameOfCommodity.SelectedIndex != -1)
            {
                // The combo's value is a commodity detail id, so its goods type is copied into the
                // goods combo; when no row is found the goods combo keeps its old text.
                DT = Con.Execute("Select cGdsType as `GoodsType` From tblcommoditydetails Where nRecID =" + ClsCommon.val(Convert.ToString(CmbNameOfCommodity.SelectedValue)), "DATA");
                if (DT.Rows.Count > 0)
                {
                    CmbTypeGood.Text = DT.Rows[0]["GoodsType"].ToString();
                }
            }
        }

        /// <summary>
        /// Hides the entry panels and stretches the grid up to the group box top; unchecking shows
        /// them again and puts the grid 30 pixels below panel1. In both cases the grid stops 10
        /// pixels short of the group box height.
        /// </summary>
        private void ChkShowDetails_CheckedChanged(object sender, EventArgs e)
        {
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

                GrdDetailOfInstateSale.Top = panel1.Top + 30;
                GrdDetailOfInstateSale.Height = GrpInterState.Height - GrdDetailOfInstateSale.Top - 10;
                ChkShowDetails.Text = "Show All Details";
            }
        }
    }
}
