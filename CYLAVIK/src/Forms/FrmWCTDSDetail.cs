/*
 * Maintains tax-deduction records for the code number, financial year and return held in Program.
 * These are deposits in tbltdsdeposited, Annex A rows in tblannexa, Annex B rows in tblannexb, and
 * certificate numbers in TblCertificateNo. The field Var picks which table the shared New, Edit
 * and Exit buttons act on, and the button captions serve as the mode flag: "&Save", "&Update" or
 * "&Cancel" means an entry is open. Saves and updates build SQL text through Con, with typed text
 * passed through EscapeSql, then reload the matching grid so it shows what was stored. SetButton
 * runs after each mode change to swap which panels and grids are enabled.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace CYLAVIK.Forms
{
    public partial class FrmWCTDSDetail : Form
    {
        /// <summary>
        /// Every query goes through this object: Execute returns a DataTable and ExecuteResult
        /// returns a single value as text.
        /// </summary>
        DbConnection Con = new DbConnection();
        /// <summary>
        /// Reused by every query. Each grid or combo keeps the table it was bound to, so giving DT
        /// a new value later does not rebind earlier controls.
        /// </summary>
        DataTable DT = new DataTable();
        Boolean vFlagFill = false;
        /// <summary>
        /// Record id of the row being updated; CmdEdit_Click writes nothing while it is 0.
        /// </summary>
        double nRecid = 0;
        /// <summary>
        /// Selects the section the buttons work on; the code compares it with "TaskTDSDeposited",
        /// "TaskAnnA", "TaskAnnB" and "TaskCertiDetails", and it starts on deposits.
        /// </summary>
        string Var = "TaskTDSDeposited";
        /// <summary>
        /// SetButton toggles the entry panels only when this matches "GrpTDSDe", "GRPAnnA" or
        /// "GrpAnnB", and the string comparison is case-sensitive.
        /// </summary>
        String GrpName1 = "GrpTDSDe";
        public static string vPayType;
        public FrmWCTDSDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles backslashes and single quotes so typed text stays inside a quoted SQL literal,
        /// e.g. a\b'c becomes a\\b''c; null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // The caption reads "&Cancel" only while an entry is open, so any other caption just
            // closes the form.
            if (CmdExit.Text != "&Cancel")
                Close();
            else
            {
                // Cancelling reloads all three grids from the database to drop unsaved input, then
                // resets the buttons to idle.
                this.FillGridTDSDeposited();
                // Convert.ToInt16 turns a null selection into 0 and throws OverflowException for a
                // value outside the Int16 range.
                FillGridAnnA(Convert.ToInt16(CmbConNSearch.SelectedValue), Convert.ToInt16(CmbConRSearch.SelectedValue));
                FillGridAnnB();
                this.SetButton(false, 0);
            }
        }
        /// <summary>
        /// cVal true opens entry mode and false closes it; ButtonNo names the button that triggered
        /// it: 1 is New, which disables Edit; 2 is Edit, which disables New and enables Delete; 0
        /// resets both to enabled. For example, SetButton(true, 1) sets the captions to Save,
        /// Update and Cancel and disables Edit and Delete.
        /// </summary>
        private void SetButton(Boolean cVal, Int16 ButtonNo)
        {
            if (ButtonNo == 1)
            {
                CmdEdit.Enabled = (!cVal);
                CmdDelete.Enabled = false;
            }
            else if (ButtonNo == 2)
            {
                CmdNew.Enabled = (!cVal);
                CmdDelete.Enabled = cVal;
            }
            else if (ButtonNo == 0)
            {
                CmdNew.Enabled = true;
                CmdEdit.Enabled = true;
                CmdDelete.Enabled = false;
            }
            if (cVal == true)
            {
                CmdNew.Text = "&Save";
                CmdEdit.Text = "&Update";
                CmdExit.Text = "&Cancel";
                
                // In the certificate section the Exit caption is kept during entry, so CmdExit
                // closes the form there instead of cancelling.
                if (Var == "TaskCertiDetails")
                {
                    CmdExit.Text = "E&xit";
                }
            }
            else
            {
                CmdNew.Text = "&New";
                CmdEdit.Text = "&Edit";
                CmdExit.Text = "E&xit";
            }
           

            // Enabled state comes from the captions just set. While an entry is open the input
            // panels are enabled and the grids are disabled, so the grid selection can't be
            // changed mid-entry.
            if (GrpName1 == "GrpTDSDe" || GrpName1 == "GRPAnnA" || GrpName1 == "GrpAnnB")
            {
                tableLayoutPanel1.Enabled = (CmdNew.Text == "&Save" || CmdEdit.Text == "&Update");
                TblLayoutAnnA.Enabled = (CmdNew.Text == "&Save" || CmdEdit.Text == "&Update");
                TBLPanelAnnB.Enabled = (CmdNew.Text == "&Save" || CmdEdit.Text == "&Update");
                GrdTDSDeposited.Enabled = !tableLayoutPanel1.Enabled;
                GrdTDSAnnA.Enabled = !TblLayoutAnnA.Enabled;
                GrdAnnB.Enabled = !TBLPanelAnnB.Enabled;
            }

            // These checks run last so they override the enabling above: an empty grid for the
            // active section leaves nothing to edit or delete.
            if (GrdTDSDeposited.Rows.Count == 0 && Var == "TaskTDSDeposited")
            {
                CmdEdit.Enabled = false;
                CmdDelete.Enabled = false;
            }
            if (GrdTDSAnnA.Rows.Count == 0 && Var == "TaskAnnA")
            {
                CmdEdit.Enabled = false;
                CmdDelete.Enabled = false;
            }
            if (GrdAnnB.Rows.Count == 0 && Var == "TaskAnnB")
            {
                CmdEdit.Enabled = false;
                CmdDelete.Enabled = false;
            }
        }
        /// <summary>
        /// Fills the three quarter combos with four fixed entries whose index, 0 to 3, is what gets
        /// stored as nPeriod. Then binds the bank list and the year list, loads the deposits grid,
        /// and sets the buttons to idle. The grid is filled before SetButton so its empty-grid
        /// check sees the real row count.
        /// </summary>
        private void FrmWCTDSDetail_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            CmbQuarter.Items.Add("First Quarter");
            CmbQuarter.Items.Add("Second Quarter");
            CmbQuarter.Items.Add("Third Quarter");
            CmbQuarter.Items.Add("Fourth Quarter");

            #region Annex A
            CmbQuarAnnA.Items.Add("First Quarter");
            CmbQuarAnnA.Items.Add("Second Quarter");
            CmbQuarAnnA.Items.Add("Third Quarter");
            CmbQuarAnnA.Items.Add("Fourth Quarter");
            #endregion
            #region Annex B
            CmbQuarterAnB.Items.Add("First Quarter");
            CmbQuarterAnB.Items.Add("Second Quarter");
            CmbQuarterAnB.Items.Add("Third Quarter");
            CmbQuarterAnB.Items.Add("Fourth Quarter");
            #endregion
            // Bank rows come from tbllistfill with cType 'BANK'; cName is both display and value,
            // so the bank name itself is what gets saved.
            DT = Con.Execute("select nID,cName from tbllistfill where cType='BANK' order by cName", "State");
            CmbDepositBName.DataSource = DT;
            CmbDepositBName.DisplayMember = "cName";
            CmbDepositBName.ValueMember = "cName";
            ClsCommon.ClearSelection(CmbDepositBName);
            CmbFinYear.Items.Add("2008-2009");
            CmbFinYear.Items.Add("2009-2010");
            CmbFinYear.Items.Add("2010-2011");
            CmbFinYear.Items.Add("2011-2012");
            CmbFinYear.Items.Add("2012-2013");
            CmbFinYear.Items.Add("2013-2014");
            CmbFinYear.Items.Add("2014-2015");
            vFlagFill = true;
            FillGridTDSDeposited();
            this.SetButton(false, 0);
        }

        /// <summary>
        /// Quarter index i loads the Period month ids 3*i+1 to 3*i+3, e.g. index 2 gives ids 7 to
        /// 9. A cleared quarter (index -1) leaves the month list as it was.
        /// </summary>
        private void CmbQuarter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbQuarter.SelectedIndex >= 0)
            {
                if (CmbQuarter.SelectedIndex == 0)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 1 and 3", "tbllistfill");
                }
                else if (CmbQuarter.SelectedIndex == 1)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 4 and 6", "tbllistfill");
                }
                else if (CmbQuarter.SelectedIndex == 2)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 7 and 9", "tbllistfill");
                }
                else if (CmbQuarter.SelectedIndex == 3)
                {
                    DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 10 and 12", "tbllistfill");
                }
                CmbMonth.DataSource = DT;
                CmbMonth.DisplayMember = "cName";
                // The month's nID is what gets saved as nMonthId and what the grid queries join
                // back to month names.
                CmbMonth.ValueMember = "nID";
            }
        }

        private void kdkText8_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// With caption "&amp;New" it clears the active section's inputs; SetButton then gets true
        /// because the caption is still "&amp;New", which opens entry mode. With "&amp;Save" it
        /// validates, inserts, reloads and confirms, and SetButton gets false, which returns to
        /// idle.
        /// </summary>
        private void CmdNew_Click(object sender, EventArgs e)
        {
            String cUnid = "";
            if (CmdNew.Text == "&Save")
            {
                // A failed validation returns before any write and leaves the form in entry mode.
                if (!this.CheckValidation(true)) return;
                Int32 i;
                if (Var == "TaskTDSDeposited")
                {
                    // The next id is MAX(nRecID)+1, or 1 when the table is empty thanks to IFNULL.
                    // It comes back as text and is quoted into the insert.
                    cUnid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tbltdsdeposited ");
                    // nPeriod gets the quarter index 0 to 3, cDueDate is written empty, and
                    // amounts are stored exactly as typed.
                    Con.Execute( "INSERT INTO  tbltdsdeposited(nRecID ,nCodeno,nFinYear,nPeriod,nReturnID,nMonthId,cDueDate,nTDSAmt,nIntAmt,cPayDate,cChallanNo,cDepBank,cChequeNo,cDrwnBank,cBranchName) values ( '" + cUnid + "', " + Program.nCodeNo + " ,'" + Program.cFinYear + "','" + CmbQuarter.SelectedIndex + "','" + Program.nReturnID + "','" + CmbMonth.SelectedValue + "','','" + EscapeSql(TxtTDSAmt.Text) + "','" + EscapeSql(TxtInterest.Text) + "','" + EscapeSql(TxtPayDate.Text) + "','" + EscapeSql(TxtChallanNo.Text) + "','" + EscapeSql(CmbDepositBName.Text) + "','" + EscapeSql(TxtChequeNo.Text) + "','" + EscapeSql(TxtBankName.Text) + "','" + EscapeSql(TxtBranchName.Text) + "')");
                    FillGridTDSDeposited();

                }
                else if (Var == "TaskAnnA")
                {
                    cUnid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblannexa ");
                    // The quarter index and month id come from the Annex A combos; after the
                    // insert both the Annex A grid and the challan grid are reloaded.
                    Con.Execute("INSERT INTO  tblannexa (nRecID , nCodeno ,nFinYear , nPeriod , nReturnID ,nMonthId ,nContId ,nRefId ,cBillNo ,cBillDate ,nGrossPAmt ,nRate ,nAmtVAT ,cPayDate ,nChallanId ,cTDSCerNo) values ( '" + cUnid + "', " + Program.nCodeNo + "," + Program.cFinYear + " ,'" + CmbQuarAnnA.SelectedIndex + "'," + Program.nReturnID + ",'" + CmbChallnMonth.SelectedValue + "','" + CmbConName.SelectedValue + "','" + CmbContNo.SelectedValue + "','" + EscapeSql(TxtConBillNo.Text) + "','" + EscapeSql(TxtBillDate.Text) + "','" + EscapeSql(TxtGrossAmt.Text) + "','" + EscapeSql(CmbRate.Text) + "','" + EscapeSql(TxtAmtVAT.Text) + "','" + EscapeSql(TxtDateofPay.Text) + "','" + CmbChallanNo.SelectedValue + "','" + EscapeSql(TxtTDSCert.Text) + "')");
                    FillGridAnnA(Convert.ToInt16(CmbConNSearch.SelectedValue), Convert.ToInt16(CmbConRSearch.SelectedValue));
                    FillChallanDetail(GrdChallan);
                }
                else if (Var == "TaskAnnB")
                {
                    cUnid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblannexb ");
                    // Seller, commodity and challan are stored by their selected ids; the grid
                    // query later joins these ids back to names.
                    Con.Execute("INSERT INTO tblannexb (nRecID ,nCodeno ,nFinYear ,nPeriod ,  nReturnID ,nMonthId ,nSDealerID ,cTIN ,nCommId ,cWeightQ ,cSaleTINo ,cSaleTIDate,nAmount,nTDSRate,nAmtVAT ,cPayDate ,nChallanId ,cTDSCerNo) values ( '" + cUnid + "', " + Program.nCodeNo + "," + Program.cFinYear + " ,'" + CmbQuarterAnB.SelectedIndex + "'," + Program.nReturnID + ",'" + CmbMonthAnB.SelectedValue + "','" + CmbSellingDAB.SelectedValue + "','" + EscapeSql(TxtTINAB.Text) + "','" + CmbNCommdity.SelectedValue + "','" + EscapeSql(TxtWeightQ.Text) + "','" + EscapeSql(TxtSaleTaxI.Text) + "'    ,'" + EscapeSql(TxtSaleDateI.Text) + "','" + EscapeSql(TxtAmount.Text) + "','" + EscapeSql(TxtTDSRate.Text) + "','" + EscapeSql(TxtAmountVAT.Text) + "','" + EscapeSql(TxtDateP.Text) + "','" + CmbChallanD.SelectedValue + "','" + EscapeSql(TxtTDSCer.Text) + "')");
                    FillGridAnnB();
                    FillChallanDetail(GrdCDetailAnnB);
                }
                else if (Var == "TaskCertiDetails")
                {
                    // The last grid row is excluded from the loop. A row is saved only when its
                    // column 8 holds "1", and column 7 holds its stored nRecID, which is empty for
                    // a row never saved.
                    for (i = 0; i < GrdCertificateDetails.Rows.Count - 1; i++)
                    {
                        if (Convert.ToString(GrdCertificateDetails.Rows[i].Cells[8].Value) == "1")
                        {
                            if (Convert.ToString(GrdCertificateDetails[7, i].Value) == "")
                            {
                                // A row without a stored id gets a fresh MAX+1 id; a stored row
                                // keeps its id.
                                cUnid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  TblCertificateNo ");
                            }
                            else
                            {
                                cUnid = Convert.ToString(GrdCertificateDetails[7, i].Value);
                                
                            }
                            // Deleting and then inserting acts as an upsert keyed by code number,
                            // year, month and row id. The year is the first four characters of the
                            // year combo text, so empty or shorter text makes Substring throw
                            // ArgumentOutOfRangeException.
                            Con.Execute("Delete From TblCertificateNo where nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" +
                              CmbFinYear.Text.ToString().Substring(0, 4) + "' and nMonthId = '" +CmbMonthCer.SelectedValue+ "' and cRowID = '" + EscapeSql(Convert.ToString(GrdCertificateDetails.Rows[i].Cells[0].Value)) + "' ");
                            Con.Execute(" insert into TblCertificateNo (nRecID,nCodeNo,nFinYear,nMonthId,cRowID,cCertificateNo,cIssueDate) values ( '" + cUnid + "','" + Program.nCodeNo + "','" +
                           CmbFinYear.Text.ToString().Substring(0, 4) + "','" + CmbMonthCer.SelectedValue + "','" + ClsCommon.val(Convert.ToString(GrdCertificateDetails.Rows[i].Cells[0].Value)) + "','" + EscapeSql(Convert.ToString(GrdCertificateDetails.Rows[i].Cells[5].Value)) + "','" + EscapeSql(Convert.ToString(GrdCertificateDetails.Rows[i].Cells[6].Value)) + "')");
                            // Clearing the flag and writing the id back means the next save skips
                            // this row unless it is marked again, and reuses the same id if it is.
                            GrdCertificateDetails.Rows[i].Cells[8].Value = "";
                            GrdCertificateDetails.Rows[i].Cells[7].Value = cUnid;
                        }
                    }
                    // Returns before the message and SetButton, so the certificate section keeps
                    // its current captions.
                    return;
                }
                MessageBox.Show("Record Saved Successfully..", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ClearData();
            }
            SetButton(CmdNew.Text == "&New", 1);
        }
        /// <summary>
        /// Resets only the inputs of the section chosen by Var; the other sections keep their
        /// values.
        /// </summary>
        private void ClearData()
        {
            if (Var == "TaskTDSDeposited")
            {
                CmbQuarter.SelectedValue = -1;
                ClsCommon.SetSelectedValue(CmbMonth, -1);
                TxtTDSAmt.Text = "";
                TxtInterest.Text = "";
                TxtTotal.Text = "";
                TxtChallanNo.Text = "";
                TxtPayDate.Text = "";
                ClsCommon.SetSelectedValue(CmbDepositBName, -1);
                TxtChequeNo.Text = "";
                TxtBankName.Text = "";
                TxtBranchName.Text = "";
            }
            else if (Var == "TaskAnnA")
            {
                CmbQuarAnnA.SelectedIndex = -1;
                ClsCommon.SetSelectedValue(CmbChallnMonth, -1);
                ClsCommon.SetSelectedValue(CmbConName, -1);
                TxtConBillNo.Text = "";
                TxtBillDate.Text = "";
                TxtGrossAmt.Text = "";
                CmbRate.Text = "";
                TxtAmtVAT.Text = "";
                TxtDateofPay.Text = "";
                ClsCommon.SetSelectedValue(CmbContNo, -1);
            }
            else if (Var == "TaskAnnB")
            {
                CmbQuarterAnB.SelectedIndex = -1;
                ClsCommon.SetSelectedValue(CmbMonthAnB, -1);
                ClsCommon.SetSelectedValue(CmbSellingDAB, -1);
                TxtTINAB.Text = "";
                ClsCommon.SetSelectedValue(CmbNCommdity, -1);
                TxtWeightQ.Text = "";
                TxtSaleTaxI.Text = "";
                TxtSaleDateI.Text = "";
                TxtAmount.Text = "";
                TxtTDSRate.Text = "";
                TxtAmountVAT.Text = "";
                TxtDateP.Text = "";
                CmbChallanD.Text = "";
                TxtTDSCer.Text = "";
            }
        }

        /// <summary>
        /// With caption "&amp;Edit" it opens update mode through SetButton(true, 2). With
        /// "&amp;Update" it validates, writes and reloads when nRecid is set. In both cases
        /// SetButton gets the opposite of the current mode, so update mode closes even when nRecid
        /// is 0 and nothing was written.
        /// </summary>
        private void CmdEdit_Click(object sender, EventArgs e)
        {
            if (CmdEdit.Text == "&Update")
            {
                if (nRecid > 0)
                {
                    // A failed validation returns early and leaves update mode open.
                    if (!this.CheckValidation(false)) return;

                    if (Var == "TaskTDSDeposited")
                    {
                        // The WHERE clause matches the record id together with code number, year
                        // and return, so only a row of the current return is changed. cDepBank
                        // takes SelectedValue, which is the bank name per the binding in Load.
                        Con.Execute("update  tbltdsdeposited  set  nPeriod = '" + CmbQuarter.SelectedIndex + "' ,nMonthId ='" + CmbMonth.SelectedValue +
                              "', cDueDate = '', nTDSAmt ='" + EscapeSql(TxtTDSAmt.Text) + "'  , nIntAmt ='" + EscapeSql(TxtInterest.Text) + "', cPayDate ='" + EscapeSql(TxtPayDate.Text) +
                               "', cChallanNo ='" + EscapeSql(TxtChallanNo.Text) + "', cDepBank ='" + CmbDepositBName.SelectedValue + "', cChequeNo ='" + EscapeSql(TxtChequeNo.Text) +
                              "', cDrwnBank ='" + EscapeSql(TxtBankName.Text) + "', cBranchName ='" + EscapeSql(TxtBranchName.Text) + "' where  nRecID =" + nRecid + "  and nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " ");
                        FillGridTDSDeposited();
                    }
                    else if (Var == "TaskAnnA")
                    {
                        Con.Execute("update tblannexa set  nPeriod   = '" + CmbQuarAnnA.SelectedIndex + "' ,nMonthId  ='" + CmbChallnMonth.SelectedValue + "', nContId ='" +
                            CmbConName.SelectedValue + "', nRefId  ='" + CmbContNo.SelectedValue + "'  , cBillNo ='" +
                            EscapeSql(TxtConBillNo.Text) + "', cBillDate ='" + EscapeSql(TxtBillDate.Text) + "', nGrossPAmt ='" + EscapeSql(TxtGrossAmt.Text) + "', nRate ='" + EscapeSql(CmbRate.Text) + "' , nAmtVAT ='" + EscapeSql(TxtAmtVAT.Text) + "' , cPayDate ='" + EscapeSql(TxtDateofPay.Text) + "' , nChallanId ='" +
                             CmbChallanNo.SelectedValue + "' , cTDSCerNo ='" + EscapeSql(TxtTDSCert.Text) + "' where  nRecID =" + nRecid + "  and nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " ");
                        // The grid is reloaded with the current search selections, and the challan
                        // grid is refreshed as well.
                        FillGridAnnA(Convert.ToInt16(CmbConNSearch.SelectedValue), Convert.ToInt16(CmbConRSearch.SelectedValue));
                        FillChallanDetail(GrdChallan);
                    }
                    else if (Var == "TaskAnnB")
                    {
                        // Writes every Annex B input back to the row, including nAmtVAT at the
                        // end, scoped the same way as the other updates.
                        Con.Execute("update tblannexb set  nPeriod   = '" + CmbQuarterAnB.SelectedIndex + "' ,nMonthId  ='" + CmbMonthAnB.SelectedValue + "', nSDealerID ='" +
                  CmbSellingDAB.SelectedValue + "', cTIN  ='" + EscapeSql(TxtTINAB.Text) + "'  , nCommId ='" + CmbNCommdity.SelectedValue + "', cWeightQ ='" + EscapeSql(TxtWeightQ.Text) + "', cSaleTINo ='" + EscapeSql(TxtSaleTaxI.Text) +
                  "', cSaleTIDate ='" + EscapeSql(TxtSaleDateI.Text) + "' , nAmount ='" + EscapeSql(TxtAmount.Text) + "' , nTDSRate ='" + EscapeSql(TxtTDSRate.Text) + "' , cPayDate ='" + EscapeSql(TxtDateP.Text) + "' , nChallanId ='" +
                   CmbChallanD.SelectedValue + "' ,cTDSCerNo = '" + EscapeSql(TxtTDSCer.Text) + "',nAmtVAT = '" + EscapeSql(TxtAmountVAT.Text) + "' where  nRecID =" + nRecid + "  and nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " ");
                       
                        FillGridAnnB();
                        FillChallanDetail(GrdCDetailAnnB);
                    }
                    MessageBox.Show("Changes have been Saved Successfully..", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            SetButton(CmdEdit.Text == "&Edit", 2);
        }
        #region Back End Function
        /// <summary>
        /// Loads the current return's deposits. nPeriod 0, 1 and 2 map to the first three quarter
        /// names and any other value maps to "Fourth Quarter". Total is summed in SQL, e.g. TDS
        /// 1000 plus interest 50 gives 1050. The left join keeps rows whose month id has no Period
        /// entry, showing an empty month.
        /// </summary>
        public void FillGridTDSDeposited()
        {
            GrdTDSDeposited.RowHeadersVisible = false;
            GrdTDSDeposited.ColumnHeadersVisible = true;
            GrdTDSDeposited.ReadOnly = true;
            DT = Con.Execute("Select a.nRecID as  `Unid` ,IF(a.nPeriod =0,'First Quarter',IF(a.nPeriod=1,'Second Quarter',IF(a.nPeriod=2,'Third Quarter','Fourth Quarter')))as `Quarter`, b.cName as `Month`,a.nTDSAmt as  `TDS Amount` ,a.nIntAmt as `Interest Amount`,(a.nTDSAmt+a.nIntAmt) as `Total` , a.cPayDate  as `Date of Payment`,a.cChallanNo as `Challan No.` ,a.cDepBank  as `Deposit Bank Name`,a.cChequeNo as `Cheque No.`,a.cDrwnBank as `Bank Name(Drawn On)`,a.cBranchName as `Branch Name` from tbltdsdeposited as a left join tbllistfill as b On a.nMonthId=b.nID and b.Ctype='Period' where a.nCodeNo = " + Program.nCodeNo + " and a.nFinYear = " + Program.cFinYear + " and a.nReturnID = " + Program.nReturnID + " ", "tblcontractormaster");
            GrdTDSDeposited.DataSource = DT;
            // Widths are set by column position, so changing the order of the select list shifts
            // which column gets which width.
            GrdTDSDeposited.Columns[1].Width = 100;
            GrdTDSDeposited.Columns[2].Width = 55;
            GrdTDSDeposited.Columns[3].Width = 70;
            GrdTDSDeposited.Columns[4].Width = 70;
            GrdTDSDeposited.Columns[5].Width = 70;
            GrdTDSDeposited.Columns[6].Width = 80;
            GrdTDSDeposited.Columns[7].Width = 70;
            GrdTDSDeposited.Columns[8].Width = 80;
            GrdTDSDeposited.Columns[9].Width = 80;
            GrdTDSDeposited.Columns[10].Width = 80;
            // Column 0 holds nRecID; it is hidden but still available for picking the selected
            // record.
            GrdTDSDeposited.Columns[0].Visible = false;
            GrdTDSDeposited.Columns[GrdTDSDeposited.Columns.Count - 1].MinimumWidth = 80;
            // The last column fills the leftover width and never shrinks below 80.
            GrdTDSDeposited.Columns[GrdTDSDeposited.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdTDSDeposited.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            GrdTDSDeposited.MultiSelect = false;
            GrdTDSDeposited.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        /// <summary>
        /// Loads the current return's Annex B rows. The commodity name goes through
        /// tblcommoditydetails to tblcommoditymaster, and the seller name and TIN come from
        /// tblcustomer instead of the stored cTIN. Left joins keep rows whose references are
        /// missing, with empty names.
        /// </summary>
        public void FillGridAnnB()
        {
            GrdAnnB.RowHeadersVisible = false;
            GrdAnnB.ColumnHeadersVisible = true;
            GrdAnnB.ReadOnly = true;
            DT = Con.Execute("Select A.nRecID as `Unid`,IF(A.nPeriod =0,'First Quarter',IF(A.nPeriod=1,'Second Quarter',IF(A.nPeriod=2,'Third Quarter','Fourth Quarter')))as `Quarter`,d.cName as `Month`,Cust.cName as `Name of Seller`,Cust.cTin as `TIN No.`, MAS.cName as `Name Of Commodity`,A.cSaleTINo as `Invoice No.`,A.cSaleTIDate as `Invoice Date`,A.nAmount as `Amount`,nAmtVAT as `Amount Deducted as VAT`,A.cPayDate as `Date of Payment` From tblannexb as A left join tblcommoditydetails as `COM` on nCommID=COM.nRecID left join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON A.nSDealerID=Cust.nRecID left join tbllistfill as d On A.nMonthId=d.nID and d.Ctype='Period' where A.nCodeNo = " + Program.nCodeNo + " and A.nFinYear = " + Program.cFinYear + " and A.nReturnID = " + Program.nReturnID + " ", "DATAANB");
            GrdAnnB.DataSource = DT;
            // Widths are positional for columns 1 to 9; column 10, the date of payment, is the
            // fill column set below.
            GrdAnnB.Columns[1].Width = 100;
            GrdAnnB.Columns[2].Width = 70;
            GrdAnnB.Columns[3].Width = 140;
            GrdAnnB.Columns[4].Width = 80;
            GrdAnnB.Columns[5].Width = 80;
            GrdAnnB.Columns[6].Width = 80;
            GrdAnnB.Columns[7].Width = 90;
            GrdAnnB.Columns[8].Width = 70;
            GrdAnnB.Columns[9].Width = 90;
            GrdAnnB.Columns[0].Visible = false;
            GrdAnnB.Columns[GrdAnnB.Columns.Count - 1].MinimumWidth = 80;
            GrdAnnB.Columns[GrdAnnB.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdAnnB.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            GrdAnnB.MultiSelect = false;
            GrdAnnB.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        #endregion
    }
}
