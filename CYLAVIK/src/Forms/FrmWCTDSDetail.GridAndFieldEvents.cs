/*
 * Handles the grid, combo box and button events of the TDS detail form for its deposited-challan,
 * Annexure A, Annexure B and certificate-number views. The string field Var names the active task
 * and decides which grid's row entry is acted on and which tables a delete touches. nRecid carries
 * the ID read from column 0 of the last entered row through to CmdDelete_Click. Quarter choices
 * load a month combo, and the quarter index and month together filter the challan list built by
 * FillChallanCOMBO. vFlagFill is false while that list is rebound, so the challan combos' change
 * handlers skip FillChallanDetail until binding ends.
 */
namespace  CYLAVIK.Forms
{
    #region Using Directives

    // USING START
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.ExplorerTaskPane;

// USING END

    #endregion

    /// <summary>
    /// This class defines the visual appearance of a forms.
    /// </summary>
    public partial class FrmWCTDSDetail : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs only while Var is "TaskAnnA". It stores the row's ID from column 0 (nRecID in
        /// FillGridAnnA's query) in nRecid, so a later delete targets this row. It then rebuilds
        /// the challan list and its detail grid before GetDataFromGridAnnA copies the row into the
        /// edit fields.
        /// </summary>
        private void GrdTDSAnnA_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || Var != "TaskAnnA") //PREVENTS FROM THE HEADER CLICK, AND A HIDDEN PAGE'S GRID (SEE GrdTDSDeposited_RowEnter)
                return;

            this.nRecid = Convert.ToInt32(this.GrdTDSAnnA[0, e.RowIndex].Value);
            FillChallanCOMBO();
            FillChallanDetail(this.GrdChallan);
            GetDataFromGridAnnA(e.RowIndex);
        }

        /// <summary>
        /// Annexure B counterpart of GrdTDSAnnA_RowEnter: same order of steps, but it uses GrdAnnB,
        /// CmbChallanD's detail grid GrdCDetailAnnB and GetDataFromGridAnnB.
        /// </summary>
        private void GrdAnnB_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || Var != "TaskAnnB") //PREVENTS FROM THE HEADER CLICK, AND A HIDDEN PAGE'S GRID (SEE GrdTDSDeposited_RowEnter)
                return;

            this.nRecid = Convert.ToInt32(this.GrdAnnB[0, e.RowIndex].Value);
            FillChallanCOMBO();
            FillChallanDetail(this.GrdCDetailAnnB);
            GetDataFromGridAnnB(e.RowIndex);
        }

        /// <summary>
        /// Deletes the record whose ID sits in nRecid, choosing the table from Var. If Var matches
        /// none of the three tasks, nothing is deleted, but SetButton(false, 0) still runs after
        /// the user confirms.
        /// </summary>
        private void CmdDelete_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("Are you sure do you want Delete Record?" + "\n\n" + "Warning : Data will not be recoverable!!!", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "YES")
            {

                if (this.Var == "TaskTDSDeposited")
                {
                    // When ContID returns true, only the deposit row is removed. Otherwise a
                    // second prompt warns that the linked Annexure A and B rows will go too. Those
                    // rows are matched on nChallanId, the same value FillGridAnnA shows as the
                    // hidden `ID` column.
                    if (ContID(this.Con, Convert.ToInt16(nRecid)))
                    {
                        this.Con.Execute("Delete From tbltdsdeposited where nRecid =" + nRecid + " ");
                    }
                    else
                    {
                        if (MessageBox.Show("Deleting this Record Would Delete all the Related Entries in  Annexure A and Annexure B", "CylaVik", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question).ToString().ToUpper() == "YES")
                        {
                            this.Con.Execute("Delete From tbltdsdeposited where nRecid =" + nRecid + " ");
                            this.Con.Execute("Delete From tblannexa where nChallanId =" + nRecid + " ");
                            this.Con.Execute("Delete From tblannexb where nChallanId =" + nRecid + " ");
                        }
                    }
                    
                    // Runs even when the user answered No to the second prompt, so the form is
                    // cleared and the grid reloaded with nothing deleted.
                    this.ClearData();
                    this.FillGridTDSDeposited();
                    

                }

                else if (this.Var == "TaskAnnA")
                {
                    this.Con.Execute("Delete From tblannexa where nRecid =" + nRecid + " ");
                    this.ClearData();
                    // The grid is reloaded with the current search combo values, so the deleted
                    // row drops out of the same filtered view. The challan detail is refilled
                    // after it.
                    this.FillGridAnnA(Convert.ToInt16(this.CmbConNSearch.SelectedValue), Convert.ToInt16(this.CmbConRSearch.SelectedValue));
                    this.FillChallanDetail(this.GrdChallan);
                }
                else if (this.Var == "TaskAnnB")
                {
                    this.Con.Execute("Delete From tblannexb where nRecid =" + nRecid + " ");
                    this.ClearData();
                    this.FillGridAnnB();
                    this.FillChallanDetail(this.GrdCDetailAnnB);
                }
                this.SetButton(false, 0);
            }
        }

        private void CmbChallanNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // vFlagFill is false only while FillChallanCOMBO is rebinding this combo. Setting
            // DataSource there can change the selection, and this guard keeps the detail grid from
            // loading for a list that is half built.
            if (vFlagFill == true) { FillChallanDetail(this.GrdChallan); }
        }

        /// <summary>
        /// Builds the challan pick-list for the active annexure. A fixed row with ID 0 ("Not Yet
        /// Deposited") is unioned with the deposits for the chosen quarter index and month. The
        /// list is ordered by ID and value 0 is then selected, so a new entry starts out with no
        /// challan. For example, quarter index 2 and month ID 8 list only deposits stored with
        /// nPeriod 2 and nMonthId 8.
        /// </summary>
        private void FillChallanCOMBO()
        {
            DataTable rsTemp = new DataTable();
            vFlagFill = false;
            if (Var == "TaskAnnA")
            {
                rsTemp = Con.Execute("Select  0 as 'nRecID',concat(' - 0 - -- Not Yet Deposited --') as cChallanNo1 union Select " + "   `nRecID`" + ",Concat(cPayDate , ' - ' , nTDSAmt , ' - ' , cChallanNo) as `cChallanNo1`" + "  from tbltdsdeposited" + "   where nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " and nPeriod = '" + CmbQuarAnnA.SelectedIndex + "' and nMonthId = '" + CmbChallnMonth.SelectedValue + "' order by 1", "Data");
                this.CmbChallanNo.DataSource = rsTemp;
                this.CmbChallanNo.ValueMember = "nRecID";
                this.CmbChallanNo.DisplayMember = "cChallanNo1";
                ClsCommon.SetSelectedValue(CmbChallanNo, 0);
            }
            else if (Var == "TaskAnnB")
            {
                rsTemp = Con.Execute("Select  0 as 'nRecID',concat(' - 0 - -- Not Yet Deposited --') as cChallanNo1 union Select " + "   `nRecID`" + ",Concat(cPayDate , ' - ' , nTDSAmt , ' - ' , cChallanNo) as `cChallanNo1`" + "  from tbltdsdeposited" + "   where nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " and nPeriod = '" + CmbQuarterAnB.SelectedIndex + "' and nMonthId = '" + CmbMonthAnB.SelectedValue + "' order by 1", "Data");
                this.CmbChallanD.DataSource = rsTemp;
                this.CmbChallanD.ValueMember = "nRecID";
                this.CmbChallanD.DisplayMember = "cChallanNo1";
                ClsCommon.SetSelectedValue(CmbChallanD, 0);
            }
           
            vFlagFill = true;
        }

        /// <summary>
        /// Calls RefNoSearch when focus leaves the contractor search combo.
        /// </summary>
        private void CmbConNSearch_Leave(object sender, System.EventArgs e)
        {
            RefNoSearch();
        }

        private void CmdDisplay_Click(object sender, System.EventArgs e)
        {
            // Convert.ToInt16 of a null SelectedValue yields 0, so this does not throw when
            // nothing is selected.
            FillGridAnnA(System.Convert.ToInt16(this.CmbConNSearch.SelectedValue), System.Convert.ToInt16(CmbConRSearch.SelectedValue));
        }

        /// <summary>
        /// Fills the Annexure A grid from tblannexa, joined to the award, contractor and month-name
        /// tables. The filter is chosen from the two search combos: both selected filters on
        /// contractor and reference, one selected filters on that one, and neither lists every row
        /// for the current code, year and return. nPeriod 0–3 is shown as First to Fourth Quarter.
        /// Any other value also shows as Fourth Quarter.
        /// </summary>
        public void FillGridAnnA(int ContId, int RefID)
        {
            //********* To Fill up the Data GridView for Main Screen **********************
            DataTable rsMain = new DataTable();
            this.GrdTDSAnnA.RowHeadersVisible = false;
            this.GrdTDSAnnA.ColumnHeadersVisible = true;
            this.GrdTDSAnnA.ReadOnly = true;
            if (CmbConNSearch.SelectedIndex != -1 && CmbConRSearch.SelectedIndex != -1)
            {
                 rsMain = Con.Execute("select a.nRecID,IF(a.nPeriod =0,'First Quarter',IF(a.nPeriod=1,'Second Quarter',IF(a.nPeriod=2,'Third Quarter','Fourth Quarter')))as `Quarter`,d.cName as `Month`,b.cConName as `Contractor Name`,c.cContRefNo as `Ref No`,a.cBillNo as `Bill No`,a.cBillDate as `Bill Date`,a.nGrossPAmt as  `Amount Paid`, a.nAmtVAT as `Amount deducted as VAT`, cPayDate  as `Date of Payment`,nChallanId as `ID`,cTDSCerNo as `cTDSCerNo` from tblannexa as a "+ 
                " left join tblworkscontaward as c On a.nRefId=c.nRecID left join "+
                " tblcontractormaster as b On c.nContId=b.nRecID"+
                " left join tbllistfill as d On a.nMonthId=d.nID and d.Ctype='Period' where a.nCodeNo = " + Program.nCodeNo + " and a.nFinYear = " + Program.cFinYear + " and a.nReturnID = " + Program.nReturnID + " and a.nContId = '" + CmbConNSearch.SelectedValue + "' and a.nRefId = '" + CmbConRSearch.SelectedValue + "' ", "DATAANA");
            }
            else if(!(Convert.ToInt16(this.CmbConNSearch.SelectedIndex)==-1))
            {
                rsMain = Con.Execute("select a.nRecID,IF(a.nPeriod =0,'First Quarter',IF(a.nPeriod=1,'Second Quarter',IF(a.nPeriod=2,'Third Quarter','Fourth Quarter')))as `Quarter`,d.cName as `Month`,b.cConName as `Contractor Name`,c.cContRefNo as `Ref No`,a.cBillNo as `Bill No`,a.cBillDate as `Bill Date`,a.nGrossPAmt as  `Amount Paid`, a.nAmtVAT as `Amount deducted as VAT`, cPayDate  as `Date of Payment`,nChallanId as `ID`,cTDSCerNo as `cTDSCerNo` from tblannexa as a " +
            " left join tblworkscontaward as c On a.nRefId=c.nRecID left join " +
            " tblcontractormaster as b On c.nContId=b.nRecID" +
            " left join tbllistfill as d On a.nMonthId=d.nID and d.Ctype='Period' where a.nCodeNo = " + Program.nCodeNo + " and a.nFinYear = " + Program.cFinYear + " and a.nReturnID = " + Program.nReturnID + " and a.nContId = '" + CmbConNSearch.SelectedValue + "'  ", "DATAANA");
            
            }
            else if(!(Convert.ToInt16(CmbConRSearch.SelectedIndex)==-1))

            {
                rsMain = Con.Execute("select a.nRecID,IF(a.nPeriod =0,'First Quarter',IF(a.nPeriod=1,'Second Quarter',IF(a.nPeriod=2,'Third Quarter','Fourth Quarter')))as `Quarter`,d.cName as `Month`,b.cConName as `Contractor Name`,c.cContRefNo as `Ref No`,a.cBillNo as `Bill No`,a.cBillDate as `Bill Date`,a.nGrossPAmt as  `Amount Paid`, a.nAmtVAT as `Amount deducted as VAT`, cPayDate  as `Date of Payment`,nChallanId as `ID`,cTDSCerNo as `cTDSCerNo` from tblannexa as a " +
           " left join tblworkscontaward as c On a.nRefId=c.nRecID left join " +
           " tblcontractormaster as b On c.nContId=b.nRecID" +
           " left join tbllistfill as d On a.nMonthId=d.nID and d.Ctype='Period' where a.nCodeNo = " + Program.nCodeNo + " and a.nFinYear = " + Program.cFinYear + " and a.nReturnID = " + Program.nReturnID + "  and a.nRefId = '" + CmbConRSearch.SelectedValue + "' ", "DATAANA");
            }
            else if(rsMain.Rows.Count==0)
            {
            rsMain = Con.Execute("select a.nRecID,IF(a.nPeriod =0,'First Quarter',IF(a.nPeriod=1,'Second Quarter',IF(a.nPeriod=2,'Third Quarter','Fourth Quarter')))as `Quarter`,d.cName as `Month`,b.cConName as `Contractor Name`,c.cContRefNo as `Ref No`,a.cBillNo as `Bill No`,a.cBillDate as `Bill Date`,a.nGrossPAmt as  `Amount Paid`, a.nAmtVAT as `Amount deducted as VAT`, cPayDate  as `Date of Payment`,nChallanId as `ID`,cTDSCerNo as `cTDSCerNo` from tblannexa as a " +
           " left join tblworkscontaward as c On a.nRefId=c.nRecID " +
           " left join  tblcontractormaster as b On c.nContId=b.nRecID" +
           " left join tbllistfill as d On a.nMonthId=d.nID and d.Ctype='Period' where a.nCodeNo = " + Program.nCodeNo + " and a.nFinYear = " + Program.cFinYear + " and a.nReturnID = " + Program.nReturnID + " ", "DATAANA");
            }
            
            
            // The widths and visibility below go by column position and depend on the SELECT's
            // column order. Position 0 is nRecID, which the row-enter handler reads, 10 is the
            // challan ID and 11 is cTDSCerNo. Reordering the query would change what gets hidden
            // and what nRecid reads.
            this.GrdTDSAnnA.DataSource = rsMain;
            //To set the width of the columns
            GrdTDSAnnA.Columns[1].Width = 120;
            GrdTDSAnnA.Columns[2].Width = 80;
            GrdTDSAnnA.Columns[3].Width = 80;
            GrdTDSAnnA.Columns[4].Width = 80;
            GrdTDSAnnA.Columns[5].Width = 80;
            GrdTDSAnnA.Columns[6].Width = 100;
            GrdTDSAnnA.Columns[7].Width = 90;
            GrdTDSAnnA.Columns[8].Width = 90;
            GrdTDSAnnA.Columns[9].Width = 100;
            GrdTDSAnnA.Columns[0].Visible = false;
            GrdTDSAnnA.Columns[10].Visible = false;
            GrdTDSAnnA.Columns[11].Visible = false;
            GrdTDSAnnA.Columns[GrdTDSAnnA.Columns.Count - 1].MinimumWidth = 80;
            GrdTDSAnnA.Columns[GrdTDSAnnA.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            //Aligns the Data to the Center
            this.GrdTDSAnnA.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //Sets the MultiSelect of the grid to false
            this.GrdTDSAnnA.MultiSelect = false;
            //Selects the Entire Row.
            this.GrdTDSAnnA.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// Rebuilds the rate list: 2 and 4 come first, then each other non-zero distinct rate
        /// already saved in tblannexa for this code, year and return.
        /// </summary>
        private void FillRate()
        {
            DataTable rsTemp = new DataTable();
            this.CmbRate.Items.Clear();
            CmbRate.Items.Add("2");
            CmbRate.Items.Add("4");
            rsTemp = Con.Execute("Select Distinct nRate From tblannexa  where nCodeNo=" + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " and  nRate not in (2,4,0)", "tblTDSDetail");
            for (int i = 0; i < rsTemp.Rows.Count; i++)
            {
                // A saved rate equal to the combo's current text with "%" removed is not added.
                // For example, text "5%" and a stored rate "5" adds nothing for that row. Other
                // stored rates are added.
                if (CmbRate.Text.ToString().Replace("%","") != rsTemp.Rows[i]["nRate"].ToString())
                    this.CmbRate.Items.Add(rsTemp.Rows[i]["nRate"].ToString());
            }
        }

        /// <summary>
        /// Rejects a rate above 100, resets it to "0" and returns focus. Otherwise it recalculates
        /// the VAT amount as gross × rate / 100, provided the gross amount is non-zero and a rate
        /// is entered. For example, gross 5000 at rate 4 gives 200.
        /// </summary>
        private void CmbRate_Leave(object sender, System.EventArgs e)
        {
            if (ClsCommon.val(this.CmbRate.Text ?? "") > 100)
            {
                MessageBox.Show("Invalid Rate value, Please check it and try again.", "CylaVik", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.CmbRate.Text = "0";
                this.CmbRate.Focus();
            }
            else if (ClsCommon.val(TxtGrossAmt.Text ?? "") != 0 && CmbRate.Text != "")
            {
            TxtAmtVAT.Text = Convert.ToString(ClsCommon.val((TxtGrossAmt.Text ?? "").ToString()) * ClsCommon.val((CmbRate.Text ?? "").ToString()) / 100);
            }
        }

        /// <summary>
        /// When a supplier is selected, copies its cTIN from tblcustomer (type 'SUPP', current code
        /// number) into the TIN box. If there is no selection, the box keeps its old value.
        /// </summary>
        private void CmbSellingDAB_Leave(object sender, System.EventArgs e)
        {
            DataTable rs = new DataTable();
            if (!(this.CmbSellingDAB.SelectedIndex < 0))
            {
                this.TxtTINAB.Text = Con.ExecuteResult("Select cTIN  From tblcustomer where nCodeno =" + Program.nCodeNo + " and nrecId =" + this.CmbSellingDAB.SelectedValue + " and cType='SUPP'");
            }
        }

        private void CmbChallanD_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Annexure B twin of CmbChallanNo_SelectedIndexChanged, guarded by the same vFlagFill
            // flag.
            if (vFlagFill == true) { FillChallanDetail(this.GrdCDetailAnnB); }
        }

        /// <summary>
        /// Maps the quarter index to three month IDs in tbllistfill: index 0 gives 1–3, 1 gives
        /// 4–6, 2 gives 7–9 and 3 gives 10–12. It binds those months to CmbChallnMonth.
        /// FillChallanCOMBO runs afterwards even when no quarter is selected, because the challan
        /// list depends on both quarter and month.
        /// </summary>
        private void CmbQuarAnnA_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(this.CmbQuarAnnA.SelectedIndex < 0))
            {
                if (this.CmbQuarAnnA.SelectedIndex == 0)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 1 and 3", "tbllistfill");
                  
                }
                else if (this.CmbQuarAnnA.SelectedIndex == 1)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 4 and 6", "tbllistfill"); 
                }
                else if (this.CmbQuarAnnA.SelectedIndex == 2)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 7 and 9", "tbllistfill");
            
                }
                else if (this.CmbQuarAnnA.SelectedIndex == 3)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 10 and 12", "tbllistfill");
                }
                this.CmbChallnMonth.DataSource = DT;
                this.CmbChallnMonth.DisplayMember = "cName";
                this.CmbChallnMonth.ValueMember = "nID";
            }
            FillChallanCOMBO();
        }

        /// <summary>
        /// Same quarter-to-month mapping as CmbQuarAnnA_SelectedIndexChanged, but it binds
        /// CmbMonthAnB and so feeds the Annexure B challan list.
        /// </summary>
        private void CmbQuarterAnB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(this.CmbQuarterAnB.SelectedIndex < 0))
            {
                if (this.CmbQuarterAnB.SelectedIndex == 0)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 1 and 3", "tbllistfill");

                }
                else if (this.CmbQuarterAnB.SelectedIndex == 1)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 4 and 6", "tbllistfill");
                }
                else if (this.CmbQuarterAnB.SelectedIndex == 2)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 7 and 9", "tbllistfill");

                }
                else if (this.CmbQuarterAnB.SelectedIndex == 3)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 10 and 12", "tbllistfill");
                }
                this.CmbMonthAnB.DataSource = DT;
                this.CmbMonthAnB.DisplayMember = "cName";
                this.CmbMonthAnB.ValueMember = "nID";
            }
            FillChallanCOMBO();

        }

        /// <summary>
        /// Same range check and calculation as CmbRate_Leave, applied to TxtTDSRate and TxtAmount
        /// and written to TxtAmountVAT. For example, amount 1000 at rate 2 gives 20.
        /// </summary>
        private void TxtTDSRate_Leave(object sender, System.EventArgs e)
        {
            if (ClsCommon.val(this.TxtTDSRate.Text ?? "") > 100)
            {
                MessageBox.Show("Invalid Rate value, Please check it and try again.", "CylaVik", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                this.TxtTDSRate.Text = "0";
                this.TxtTDSRate.Focus();
            }
            else if (ClsCommon.val(TxtAmount.Text ?? "") != 0 && TxtTDSRate.Text != "")
            {
            TxtAmountVAT.Text = Convert.ToString(ClsCommon.val((TxtAmount.Text ?? "").ToString()) * ClsCommon.val((TxtTDSRate.Text ?? "").ToString()) / 100);
            }
        }

        /// <summary>
        /// The year passed on is the first four characters of the financial-year text, converted
        /// with Convert.ToInt16. That text must therefore start with four digits. GETDATACERNO runs
        /// after the grid is filled so that saved certificate numbers overlay the freshly loaded
        /// rows.
        /// </summary>
        private void CmbMonthCer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(CmbFinYear.SelectedIndex == -1))
            {
                FillCertificateDetail(GrdCertificateDetails, System.Convert.ToInt16(CmbFinYear.Text.ToString().Substring(0, 4)), System.Convert.ToInt16(CmbMonthCer.SelectedValue));
            }
            GETDATACERNO();
        }

        /// <summary>
        /// Fires for each batch of rows added, including rows added by binding, so the re-index
        /// call is repeated after every load.
        /// </summary>
        private void GrdCertificateDetails_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdCertificateDetails, 0, 0);
        }

        /// <summary>
        /// Any edit, in any column, sets column 8 of that row to "1". Column 6 holds the issue date
        /// that GETDATACERNO loads. An edited value there is passed through ClsCommon.GetDate, and
        /// appending "" turns a null cell into an empty string first.
        /// </summary>
        private void GrdCertificateDetails_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            GrdCertificateDetails.Rows[e.RowIndex].Cells[8].Value = "1";
            if (e.ColumnIndex == 6)
            {
                GrdCertificateDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.GetDate(GrdCertificateDetails.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "");
            }

        }

        private void GrdCertificateDetails_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Runs one query per grid row, matching column 0 against cRowID for the chosen year and
        /// month. The first match fills certificate number (column 5) and issue date (column 6).
        /// Rows without a match keep whatever they already hold. The loop stops one short of
        /// Rows.Count, so the grid's last row is never looked up.
        /// </summary>
        private void GETDATACERNO()
        {
            for (int i = 0; i < GrdCertificateDetails.Rows.Count - 1; i++)
            {
                this.DT = Con.Execute("Select * From tblcertificateno  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + System.Convert.ToInt16(CmbFinYear.Text.ToString().Substring(0, 4)) + "' and nMonthId = '" + CmbMonthCer.SelectedValue + "'and cRowID = '" + GrdCertificateDetails.Rows[i].Cells[0].Value + "'order by cRowID ", "DATA");
                if (DT.Rows.Count > 0)
                {
                    GrdCertificateDetails.Rows[i].Cells[5].Value = DT.Rows[0]["cCertificateNo"];
                    GrdCertificateDetails.Rows[i].Cells[6].Value = DT.Rows[0]["cIssueDate"];
                }
            }
        }

        /// <summary>
        /// Loads all twelve Period entries (IDs 1–12) into the certificate month combo once a
        /// financial year is chosen. Month IDs therefore follow the same numbering the quarter
        /// handlers split into groups of three.
        /// </summary>
        private void CmbFinYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(CmbFinYear.SelectedIndex == -1))
            {
                DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 1 and 12", "tbllistfill");
                this.CmbMonthCer.DataSource = DT;
                this.CmbMonthCer.DisplayMember = "cName";
                this.CmbMonthCer.ValueMember = "nID";
            }
        }

        /// <summary>
        /// Passes an extra SQL condition, "and nOfficeID = " plus the current office ID, to
        /// ClsForm27.RPTFORM27. A non-empty returned string is treated as an error message and
        /// shown to the user.
        /// </summary>
        private void CmdForm27_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsForm27 ClsRep = new ClsForm27();
            this.Refresh();
            string cAFields = "and nOfficeID = " + Program.nOfficeID;
            string cResult = ClsRep.RPTFORM27(cAFields);
            if (cResult != "")
            {
                MessageBox.Show(cResult, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Works like CmdForm27_Click, but for ClsForm25. It also passes CmbQuarter's selected
        /// index, which is -1 when no quarter is chosen.
        /// </summary>
        private void CmdForm25_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsForm25 ClsRep = new ClsForm25();
            this.Refresh();
            string cAFields = "and nOfficeID = " + Program.nOfficeID;
            string cResult = ClsRep.RPTFORM25(cAFields,CmbQuarter.SelectedIndex);  
            if (cResult != "")
            {
                MessageBox.Show(cResult, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
