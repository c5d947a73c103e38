/*
 * Handlers for a sale-register form, most of them writing to tblsalestatedetails through the
 * shared connection field Con for the current code, year, period, return and office held in
 * Program. The Excel import first checks every row, then asks whether to overwrite or append. It
 * then finds or creates a commodity master row, a commodity detail row and a customer for each
 * sheet row before inserting the sale row. A second import copies the latest return of each
 * earlier period into the current one. Other handlers keep the unit list, date boxes, commodity
 * defaults and grid layout in step.
 */
using System;
using System.Data;
using System.Windows.Forms; 
using System.Linq;


namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfSaleWithinState : Form
    {

    #region Import Button Click

    private void cmdImport_Click(object sender, System.EventArgs e)
        {
            if (!Program.CheckLock()) return;

            ClsCommon ObjFunc = new ClsCommon();
            string strFileName = "";
            string nCommID = "";
            string nCustID = "";
            string m_Msg; 
            string BarMsg;

            // The status bar text is kept here because the loop overwrites it with progress, and
            // it is put back on every exit after the file dialog.
            BarMsg = Program.Fm.tsClientName.Text;
            openFileDialog1.FileName = "";
            // Only .xls files are offered. If the dialog is cancelled the file name stays empty,
            // so the whole import is skipped and only the status bar is restored.
            openFileDialog1.Filter = "Excel Files |*.xls";
            openFileDialog1.ShowDialog();
            strFileName = openFileDialog1.FileName;
            if (strFileName != "")
            {
                this.Refresh();
                // The filter leaves out sheet rows whose commodity, goods type or purchaser name
                // is empty, so such rows are neither checked nor imported. A null table ends the
                // import without a message.
                DataTable Dt = Con.OpenExcelSheet(@strFileName, "Sale Within state", "where `name of commodity`<>'' and `Type of Goods`<>'' and `Name of Purchaser`<>''");
                if (Dt == null)
                    return;
                if (Dt.Rows.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("No Record found for import!", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // This pass runs before anything is written. One row with an empty Gross Amount or
                // Rate of Tax stops the whole import with no database change.
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    if (Dt.Rows[i]["Gross Amount"].ToString() == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Gross Amount is mandatory in Excel Template please fill it first");
                        return;
                    }
                    if (Dt.Rows[i]["Rate of Tax"].ToString() == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Rate of Tax is mandatory in Excel Template please fill it first");
                        return;
                    }

                }
                DataTable dtdata = Con.Execute("select * from tblsalestatedetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod, "Data");
                if (dtdata.Rows.Count > 0)
                {
                    // The answer is compared as the DialogResult text. Yes deletes the current
                    // rows inside a transaction before inserting, No keeps them and adds the new
                    // rows, and Cancel leaves at once.
                    m_Msg = System.Windows.Forms.MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "UP VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
                    if (m_Msg == "Yes")
                    {
                        Con.Execute("START TRANSACTION");
                        Con.Execute("delete from tblsalestatedetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID + " and nPeriod=" + Program.nPeriod, "Data");
                    }
                    else if (m_Msg == "Cancel")
                    {
                        return;
                    }
                }
                // Counts only rows actually inserted, so rows skipped for their date are not
                // included.
                int iSave = 0; 
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    try
                    {

                        // A row is skipped without any message when its Invoice Date gives an
                        // empty date or fails the period check. Neither case stops the loop.
                        if (ClsCommon.GetDate(Dt.Rows[i]["Invoice Date"].ToString()) != "")
                        {
                            if (ObjFunc.IsValidPeriodDate(ClsCommon.GetDate(Dt.Rows[i]["Invoice Date"].ToString()), false))
                            {

                                // The progress shows the zero-based index of the table row, so the
                                // first data row reads 0.
                                Program.Fm.tsClientName.Text = "Reading Row No. : " + i.ToString();
                                Program.Fm.statusStrip1.Refresh();

                                // The master is matched by commodity name alone. The HSN Code
                                // column is read only when a new master row has to be created.
                                nCommID = Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='" + SqlText(Dt.Rows[i]["Name of Commodity"].ToString()) + "'");
                                if (nCommID == "")
                                {
                                    // New masters take ids below the current smallest one. With a
                                    // minimum of -3 the id is -4. With a minimum of 1, or an empty
                                    // table, the expression gives 0, which is turned into -1. Any
                                    // row already holding that id is deleted before the insert.
                                    nMaxid = Con.ExecuteResult("Select  if(IFNULL(MIN(nRecID)-1,0)=0,-1,IFNULL(MIN(nRecID)-1,0))As Maxid  From  tblcommoditymaster");
                                    Con.ExecuteResult("Delete From  tblcommoditymaster Where  nRecID = " + nMaxid);
                                    Con.Execute("INSERT INTO  tblcommoditymaster ( nRecID ,cName,cCode) values ( '" + nMaxid + "','" + SqlText(Dt.Rows[i]["Name of Commodity"].ToString()) + "','" + SqlText(Dt.Rows[i]["HSN Code"].ToString()) + "')");
                                    nCommID = nMaxid;
                                }
                                // The template's rate columns are percent cells (12.50% holds 0.125),
                                // so the rate is matched and stored times 100: 12.5. A detail row is
                                // reused only when commodity, rate and additional rate all match for
                                // this code, year, period and return.
                                DataTable dtCCheck = Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + " and cCommID='" + nCommID + "' and cRate=" + ClsCommon.val(Dt.Rows[i]["Rate of Tax"].ToString()) * 100 + " and cAddRate=" + ClsCommon.val(Dt.Rows[i]["Additional Rate of Tax"].ToString()) * 100, "Data");
                                if (dtCCheck.Rows.Count > 0)
                                {
                                    // From here nCommID holds the tblcommoditydetails id, not the
                                    // master id, and that detail id is what the sale row stores.
                                    nCommID = dtCCheck.Rows[0]["nRecID"].ToString();
                                }
                                else
                                {
                                    // The next id is max plus one, or 1 when the table is empty.
                                    // The new detail row is typed 'Sale' and takes its goods type
                                    // from this sheet row.
                                    nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
                                    Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + nCommID + "','" + ClsCommon.val(Dt.Rows[i]["Rate of Tax"].ToString()) * 100 + "','Sale','" + SqlText(Dt.Rows[i]["Type of Goods"].ToString()) + "','" + ClsCommon.val(Dt.Rows[i]["Additional Rate of Tax"].ToString()) * 100 + "')");
                                    nCommID = nMaxid;
                                }
                                // An existing customer is reused only when both name and TIN match
                                // within this code number.
                                dtCCheck = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and cName='" + SqlText(Dt.Rows[i]["Name of Purchaser"].ToString()) + "' and cTIN='" + SqlText(Dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                if (dtCCheck.Rows.Count > 0)
                                {
                                    nMaxid = dtCCheck.Rows[0]["nRecID"].ToString();
                                }
                                else
                                {
                                    // If the TIN already belongs to a differently named customer,
                                    // the customer is stored once with an empty TIN and found
                                    // again by its name after that, so the same TIN never appears
                                    // under two names here.
                                    DataTable dt = Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo + " and  cTIN='" + SqlText(Dt.Rows[i]["TIN of Purchaser"].ToString()) + "'", "tblcustomer");
                                    if (dt.Rows.Count > 0)
                                    {
                                        DataTable dtName = Con.Execute("Select nRecID from tblcustomer where cType='CUST' and nCodeNo=? and cName=? and cTIN=''", "tblcustomer", new object[] { Program.nCodeNo, Dt.Rows[i]["Name of Purchaser"].ToString() });
                                        // A customer with this name and an empty TIN is reused
                                        // when one exists. Otherwise a fresh id of max plus one is
                                        // taken and the row is inserted just below.
                                        nMaxid = dtName.Rows.Count > 0 ? dtName.Rows[0]["nRecID"].ToString() : Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        if (dtName.Rows.Count == 0)
                                            Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cPIN,cDistrict,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','CUST','" + SqlText(Dt.Rows[i]["Name of Purchaser"].ToString()) + "','','" + SqlText(Dt.Rows[i]["Building Name"].ToString()) + "','" + SqlText(Dt.Rows[i]["Building No"].ToString()) + "','" + SqlText(Dt.Rows[i]["Street"].ToString()) + "','" + SqlText(Dt.Rows[i]["Area"].ToString()) + "','" + SqlText(Dt.Rows[i]["City"].ToString()) + "','" + SqlText(Dt.Rows[i]["PINCode"].ToString()) + "','" + SqlText(Dt.Rows[i]["District"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }
                                    else
                                    {
                                        nMaxid = Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
                                        Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cPIN,cDistrict,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','CUST','" + SqlText(Dt.Rows[i]["Name of Purchaser"].ToString()) + "','" + SqlText(Dt.Rows[i]["TIN of Purchaser"].ToString()) + "','" + SqlText(Dt.Rows[i]["Building Name"].ToString()) + "','" + SqlText(Dt.Rows[i]["Building No"].ToString()) + "','" + SqlText(Dt.Rows[i]["Street"].ToString()) + "','" + SqlText(Dt.Rows[i]["Area"].ToString()) + "','" + SqlText(Dt.Rows[i]["City"].ToString()) + "','" + SqlText(Dt.Rows[i]["PINCode"].ToString()) + "','" + SqlText(Dt.Rows[i]["District"].ToString()) + "','Individual','UTTAR PRADESH')");

                                    }

                                }
                                // nMaxid is reused for several ids, so the customer id is copied
                                // out before it is overwritten for the sale row.
                                nCustID = nMaxid;

                                // The first sale row ever gets id 1, because MAX over an empty
                                // table is null and IFNULL turns it into 1.
                                nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");
                                // Gross and taxable amounts are rounded to two decimals. The rate
                                // is stored times 100 as in the commodity lookup, so 0.05 becomes
                                // 5. nWTIncluded is always written as 2, and Total Tax is written
                                // as quoted text.
                                Con.Execute("INSERT INTO  tblsalestatedetails" +
                                                        "  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate " +
                                                        ", nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values ('" + nMaxid + "'," + Program.nCodeNo +
                                                        ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID +
                                                        " ," + nCommID + ",'" + SqlText(Dt.Rows[i]["Type of Goods"].ToString()) + "','" + SqlText(Dt.Rows[i]["Type of Dealer"].ToString()) + "'," + nCustID + ",'" + SqlText(Dt.Rows[i]["Tax Invoice Number"].ToString()) +
                                                        "','" + SqlText(ClsCommon.GetDate(Dt.Rows[i]["Invoice Date"].ToString())) + "','" + SqlText(Dt.Rows[i]["Measure/Quantity/Weight"].ToString()) + "'," + System.Math.Round(ClsCommon.val(Dt.Rows[i]["Gross Amount"].ToString()), 2)
                                                        + "," + System.Math.Round(ClsCommon.val(Dt.Rows[i]["Taxable Amount"].ToString()), 2) + "," + ClsCommon.val(Dt.Rows[i]["Rate of Tax"].ToString()) * 100 + ",2," + ClsCommon.val(Dt.Rows[i]["Any Other Reduction"].ToString())
                                                        + ",'" + SqlText(Dt.Rows[i]["Type of Sale"].ToString()) + "','" + SqlText(Dt.Rows[i]["Certificate Number"].ToString()) + "','" + SqlText(Dt.Rows[i]["Units"].ToString()) + "','"
                                                        + SqlText(Dt.Rows[i]["Total Tax"].ToString()) +
                                                        "')");
                                
                                // Only counted once every insert for the row has returned without
                                // an exception.
                                iSave += 1;
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // The first failing row stops the import. After an overwrite the old rows
                        // come back and the rows inserted go; on an append the rows inserted stay.
                        // The grid is not refreshed, and the status bar text is restored.
                        Con.Execute("ROLLBACK");
                        System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Program.Fm.tsClientName.Text = BarMsg;
                        return;
                    }

                }
                // Reached only when no row threw. After the commit the combos, totals and grid are
                // rebuilt for the current From and To dates before the count is reported.
                Con.Execute("COMMIT");
                FillCmbFromDatabase();
                Calculation();
                FillGrid(TxtFrom.Text, TxtTo.Text);
                SetButton(false, 0);
                // When every filtered row was skipped for its date, the same "No Record found"
                // message as for an empty sheet is shown, even though the commit has run.
                if(iSave>0)
                    System.Windows.Forms.MessageBox.Show(iSave.ToString() + " Record Import Successfully", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    System.Windows.Forms.MessageBox.Show("No Record found for import", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
            }
            // Also reached after a cancelled file dialog, when the text was never changed.
            Program.Fm.tsClientName.Text = BarMsg;
        }

    #endregion 

    #region Other Methods

    /// <summary>
    /// Backslashes are doubled and single quotes doubled, so O'Neil\A becomes O''Neil\\A inside a
    /// quoted SQL literal. A null or DBNull value becomes an empty string through Convert.ToString.
    /// </summary>
    private static string SqlText(object value)
    {
        return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
    }

    private void GrdPurFromDealer_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {

    }

    private void label5_Click(object sender, EventArgs e)
    {

    }

    /// <summary>
    /// Deletes the unit named in the combo text, then rebinds the combos so the removed unit no
    /// longer appears.
    /// </summary>
    private void CmdUDel_Click(object sender, EventArgs e)
    {
        if (System.Windows.Forms.MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "Yes")
        {
            DeleteDataInListFill(CmbUnits.Text);
            COMBOBIND();
        }
    }
    private void DeleteDataInListFill(string TextName)
    {
        DataTable Dt = new DataTable();
        // Only entries with nId above zero are deleted. Units stored with nId zero or below stay
        // even when the user confirms.
        Dt = Con.Execute("Delete from tblListFill where cType = 'Units' and nId > 0  and  cName = '" + SqlText(TextName) + "'", "tblListFill");

    }
    private void DisableDelBtn(string cUnit)
    {
        string nId = Con.ExecuteResult("Select nID From tbllistfill where cType  = 'Units' and  cName ='" + SqlText(cUnit) + "' ");

        int nIdValue;
        // The button is enabled only when the lookup parses as a positive integer. An unknown unit
        // gives an empty result and disables it, matching the nId > 0 rule of the delete.
        if (int.TryParse(nId, out nIdValue) && nIdValue > 0)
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
        // While CFlag is false, changes of selection leave the delete button as it is.
        if (CFlag)
        {
            DisableDelBtn(CmbUnits.Text);
        }
    }

    #endregion 

    #region Event

    private void FrmDetailOfSaleWithinState_Activated(object sender, EventArgs e)
    {
        // The last grid row is passed to SetFontBold each time the form is activated. The current
        // row is then re-applied through GridClick, and Edit is disabled when no row is selected.
        if (GrdPurFromDealer.Rows.Count > 0) ClsCommon.SetFontBold(GrdPurFromDealer, GrdPurFromDealer.Rows.Count - 1);
        if (GrdPurFromDealer.CurrentRow != null)
            GridClick(GrdPurFromDealer.CurrentRow.Index);
        else
            CmdEdit.Enabled = false;
    }

    private void TxtTo_Change(object sender, EventArgs e)
    {
        // Every text change reloads the grid, so a half-typed date is passed to FillGrid as it
        // stands.
        FillGrid(TxtFrom.Text, TxtTo.Text);
    }     

    private void TxtTo_Leave(object sender, EventArgs e)
    {
        if (TxtTo.Text != "" && TxtFrom.Text != "")
        {
            // Only two dates are compared; other text is let be, as in the From box.
            DateTime dTo, dFrom;
            // The warning appears only when both texts parse as dates and To is earlier than From.
            // Focus then goes back to the To box, but its text is kept.
            if (DateTime.TryParse(TxtTo.Text, out dTo) && DateTime.TryParse(TxtFrom.Text, out dFrom) && dTo < dFrom)
            {
                System.Windows.Forms.MessageBox.Show("From Date can not be greater To Date", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtTo.Focus();
            }
        }
    }

    private void CmdPur_Click(object sender, EventArgs e)
    {        
        // The customer form gets the purchaser combo and the static type "CUST" before it is shown
        // as an MDI child. Show returns at once, so the refill below runs before any customer is
        // added in that window.
        FrmDtlCustomerSupplier DS = new FrmDtlCustomerSupplier(CmbNamePurchaser);
        FrmDtlCustomerSupplier.vType = "CUST";
        DS.Text = "Detail of Customer";
        DS.MdiParent = Program.Fm;
        DS.Show();
        FillCmbFromDatabase();        
    }

    private void CmbTypeSale_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Compared by item text. The certificate number box can be used only for sales through a
        // commission agent.
        if (Convert.ToString(CmbTypeSale.SelectedItem) == "Sale Through Commission Agent")
        {
            TxtCerNo.Enabled = true;
        }
        else
        {
            TxtCerNo.Enabled = false;
        }
    }

    private void TxtInvoiceDate_Leave(object sender, EventArgs e)
    {
        ClsCommon ObjFunc = new ClsCommon();
        // The invoice date is checked only when the Opt_ISBE list entry reads exactly "True". An
        // invalid date sends focus back to the box without clearing it.
        if (Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_ISBE'") == "True")
        {
            if (!ObjFunc.IsValidPeriodDate(TxtInvoiceDate.Text))
            {
                TxtInvoiceDate.Focus();
            }
        }
    }

    private void CmbNameofCommodity_SelectedIndexChanged(object sender, EventArgs e)
    {
        DataTable dt = new DataTable();
        if (CmbNameofCommodity.SelectedIndex != -1)
        {
            // The selected value is a tblcommoditydetails id. Its goods type, rate and additional
            // rate are copied into the boxes in their stored form, so a rate held as 5 shows as 5.
            dt = Con.Execute("Select cGdsType as `GoodsType`,cRate as `Rate`,cAddRate as `AddRate`  From tblcommoditydetails Where nRecID =" + ClsCommon.val(CmbNameofCommodity.SelectedValue + ""), "DATA");
            if (dt.Rows.Count > 0)
            {
                CmbTypeofGoods.Text = dt.Rows[0]["GoodsType"].ToString();
                TxtTaxRate.Text = dt.Rows[0]["Rate"].ToString();
                TxtAddRateTax.Text = dt.Rows[0]["AddRate"].ToString();
            }
        }
    }

    private void CmdImportP_Click(object sender, EventArgs e)
    {
        // A local connection is used here instead of the form's Con field for every query in this
        // handler.
        DbConnection Con = new DbConnection();
        DataTable DTP = new DataTable();
        DataTable DT = new DataTable();
        string strCond = "";
        // Only an answer of No stops the copy. Closing the box any other way is not possible with
        // Yes/No buttons, so Yes proceeds.
        if (System.Windows.Forms.MessageBox.Show("Are you sure do you want overwrite existing Data?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO") return;
        // One row per period below 17 in this code and year, each with its highest return id. No
        // periods means nothing is deleted or copied.
        DTP = Con.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
        if (DTP.Rows.Count == 0) return;
        for (int i = 0; i < DTP.Rows.Count; i++)
        {
            // The pairs are joined with Or. For periods 1 (return 2) and 2 (return 1) the text
            // becomes " (nPeriod=1 and nReturnID=2) Or  (nPeriod=2 and nReturnID=1)" before it is
            // wrapped in " and(...)".
            strCond = strCond + (strCond == "" ? "" : " Or ") + " (nPeriod=" + DTP.Rows[i][0] + " and nReturnID=" + DTP.Rows[i][1] + ")";
        }

        strCond = " and(" + strCond + ")";
        // The source rows are read before the delete below. If the current period and return are
        // among the latest pairs, its own rows are still copied back.
        DT = Con.Execute("Select * From tblsalestatedetails Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' " + strCond + "", "DATA");
        // Only the current period and return are cleared, whatever periods were read above.
        Con.Execute("Delete  From tblsalestatedetails Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + "");
        int nRecID; int CommID;
        for (int i = 0; i < DT.Rows.Count; i++)
        {
            // Ids are taken one by one as max plus one, so the copied rows get increasing new ids.
            nRecID = System.Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblsalestatedetails"));
            // The stored commodity id is passed with its source period and return, and whatever
            // CheckComm returns is stored in the copy. Every other column is carried over
            // unchanged apart from period, return and office.
            CommID = ClsCommon.CheckComm(System.Convert.ToInt32(DT.Rows[i]["nCommID"]), System.Convert.ToInt32(DT.Rows[i]["nPeriod"]), System.Convert.ToInt32(DT.Rows[i]["nReturnID"]), Con);
            Con.Execute("insert into  tblsalestatedetails( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty,nGAmount,nTaxableAmt,nRate ,nWTIncluded,nAnyOtherRed,nTaxCollected,cSaleType,cCertificateNo,cUnit) values ( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + CommID + "','" + SqlText(DT.Rows[i]["cGoodsType"]) + "','" + SqlText(DT.Rows[i]["cDealerType"]) + "','" + DT.Rows[i]["nCustomerID"] + "','" + SqlText(DT.Rows[i]["cInvoiceNo"]) + "','" + SqlText(DT.Rows[i]["cInvoiceDate"]) + "','" + DT.Rows[i]["nQty"] + "','" + DT.Rows[i]["nGAmount"] + "','" + DT.Rows[i]["nTaxableAmt"] + "','" + DT.Rows[i]["nRate"] + "','" + DT.Rows[i]["nWTIncluded"] + "','" + DT.Rows[i]["nAnyOtherRed"] + "','" + DT.Rows[i]["nTaxCollected"] + "','" + SqlText(DT.Rows[i]["cSaleType"]) + "','" + SqlText(DT.Rows[i]["cCertificateNo"]) + "','" + SqlText(DT.Rows[i]["cUnit"]) + "')");
        }
        FillCmbFromDatabase();
        FillGrid(TxtFrom.Text, TxtTo.Text);
    }

    private void CmdReport_Click(object sender, EventArgs e)
    {
        // Prints the rows currently shown in the grid under the title "Local Sale Register".
        ClsCommon.PrintReport(Con,GrdPurFromDealer, "Local Sale Register", true, true, true);
    }

    private void ChkShowDetails_CheckedChanged(object sender, EventArgs e)
    {
        // Checked hides the entry panels and the import panel so the grid fills the group box.
        // Unchecked shows them again and puts the grid 30 pixels below panel1.
        if (ChkShowDetails.Checked)
        {
            tableLayoutPanel1.Visible = false;
            label19.Visible = false;
            panel1.Visible = false;
            PanImport.Visible = false;
            // Top is set before Height because the height is worked out from the new top. For
            // example, a group box height of 500 with a top of 20 gives 470.
            GrdPurFromDealer.Top = this.groupBox1.Top;
            GrdPurFromDealer.Height = this.groupBox1.Height - this.GrdPurFromDealer.Top - 10;
            ChkShowDetails.Text = "Hide Details";
        }
        else if (!ChkShowDetails.Checked)
        {
            tableLayoutPanel1.Visible = true;
            label19.Visible = true;
            panel1.Visible = true;
            PanImport.Visible = true;
            GrdPurFromDealer.Top = this.panel1.Top + 30;
            // With panel1 at 200, the top becomes 230. A group box height of 600 then gives a grid
            // height of 360.
            GrdPurFromDealer.Height = this.groupBox1.Height - this.GrdPurFromDealer.Top - 10;
            ChkShowDetails.Text = "Show All Details";
        }
    }
    #endregion
}
}
