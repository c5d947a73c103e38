/*
 * Records, edits, deletes and prints payment entries of type VAT, CST or entry tax, chosen by the
 * static vPayType, for the company, year, period, return and office held on Program. On load the
 * labels are set for the payment type, the combos are filled and the grid of saved entries is
 * shown with the input panel locked. Entering a grid row puts its id in nRecid and reloads that
 * row from tblvatcstpay into the inputs. The New/Save and Edit/Update buttons switch between
 * browse and entry modes through ContState and SetButton. Every write is scoped by the same
 * Program keys plus vPayType, and text values pass through SqlText first.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace CYLAVIK.Forms
{
    public partial class FrmVATCSTPaymentDetail : Form
    {
        /// <summary>
        /// Id of the selected tblvatcstpay row. Zero means no row is chosen or a new one is being
        /// entered. Delete and Edit act only when it is above zero.
        /// </summary>
        double nRecid = 0;// current record id
        /// <summary>
        /// Payment type shared by every instance. It is read at load and in every query, so it must
        /// be set before the form loads. The code handles the values "VAT", "CST" and "ETAX".
        /// </summary>
        public static string vPayType;

        public FrmVATCSTPaymentDetail()
        {
            InitializeComponent();
        }

        private void FrmVATCSTPaymentDetail_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

            DataTable dt = new DataTable();
            DbConnection dbcon = new DbConnection();

            // Index 0 is Monthly and index 1 is Quarterly. CmbTaxLiability_SelectedIndexChanged
            // and CmbSltPeriod_Leave rely on these positions.
            CmbTaxLiability.Items.Insert(0, "Monthly");
            CmbTaxLiability.Items.Insert(1, "Quarterly");

            // Only VAT shows the challan-type list and loads its three items. Every other type
            // takes the CST labels and shows the branch message.
            if (FrmVATCSTPaymentDetail.vPayType == "VAT")
            {
                lblMsg.Visible = false;
                label11.Text = "Amount of VAT *";
                GrpVATCSTPay.Text = "VAT Payment Details";
                LblChallanType.Visible = true;
                CmbChallanType.Visible = true;
                CmbChallanType.Items.Add("Vat Payment");
                CmbChallanType.Items.Add("Purchase Tax");
                CmbChallanType.Items.Add("Others");
            }
            else
            {
                lblMsg.Visible = true;
                label11.Text = "Amount of CST *";
                GrpVATCSTPay.Text = "CST Payment Details";
            }
            // Runs after the VAT/CST choice and overrides the CST labels for entry tax. The branch
            // message set visible in the else block stays visible.
            if (FrmVATCSTPaymentDetail.vPayType == "ETAX")
            {
                label11.Text = "Amount of Entry Tax *";
                GrpVATCSTPay.Text = "Entry Tax Payment Detail";
                LblChallanType.Visible = false;
                CmbChallanType.Visible = false;
            }

            // Lock the inputs, fill the lists, then show the grid. SetButton goes last because it
            // reads the grid's row count to disable Edit and Delete when nothing is saved.
            ContState(false);
            FillCombo();
            FillGrid();
            SetButton(false, 0);
        }

        //---------------------------------------------------------------------
        private void FillCombo()
        {
            DataTable dt = new DataTable();
            DbConnection dbcon = new DbConnection();

            //  fill bank name
            dt = dbcon.Execute("select nID,cName from tbllistfill where cType='BANK' order by cName", "State");
            CmbBankName.Refresh();
            CmbBankName.DataSource = dt;
            CmbBankName.DisplayMember = "cName";
            CmbBankName.ValueMember = "cName";
            ClsCommon.ClearSelection(CmbBankName);

            //  fill branch name
            DataTable dtBranch = dbcon.Execute("select Distinct cBranch from tblvatcstpay  order by cBranch", "Branch");
            cmbBranchName.DataSource = dtBranch;
            cmbBranchName.DisplayMember = "cBranch";
            cmbBranchName.ValueMember = "cBranch";
            ClsCommon.ClearSelection(cmbBranchName);
        }
        //---------------------------------------------------------------------
        private bool Validation()
        {
            // Checks run in screen order and stop at the first failure, focusing the field to fix.
            // The amount test compares the text with "0", the designer default.
            if (CmbTaxLiability.SelectedIndex == -1)
            {
                MessageBox.Show(" Please Select Tax Liability ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbTaxLiability.Focus();
                return false;
            }
            if (CmbSltPeriod.SelectedIndex == -1)
            {
                MessageBox.Show(" Please Select Period ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbSltPeriod.Focus();
                return false;
            }
            if (TxtPayDate.Text == "")
            {
                MessageBox.Show(" Please Fill Date of Payment ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtPayDate.Focus();
                return false;
            }
            if (TxtAmtOfCST.Text == "0")
            {
                MessageBox.Show(" Please Fill Amount ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TxtAmtOfCST.Focus();
                return false;
            }
            return true;
        }

        //--------------------------------------------------------
        private void CmbTaxLiability_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into Tab so the user can move through the fields with the Enter key.
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }
        }
        //--------------------------------------------------------
        private void CmbSltPeriod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }
        }
        //--------------------------------------------------------

        private void CmbBankName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }
        }
        //---------------------------------------------------------------------
        private void FillGrid()
        {
            DbConnection dbcon = new DbConnection();
            DataTable dt = new DataTable();

            GrdVATPayDtl.RowHeadersVisible = false;
            GrdVATPayDtl.ColumnHeadersVisible = true;

            // VAT rows also return challan type and district columns. CST and entry tax use the
            // same six-column query. Every query is limited to the session keys and vPayType.
            if (FrmVATCSTPaymentDetail.vPayType == "VAT")
            {
                dt = dbcon.Execute("Select nRecID as `Unid`, cChallan as `Challan No.`,cBank as `Name of the Bank`, cBranch as `Name of the Branch`, cDatePay as `Date of Payment`, nCSTVATAmt  as `Amount` ,cChallanType as `Type of Challan`,cDistrict as `District` from tblvatcstpay Where nCodeno =" + Program.nCodeNo + " and nfinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnId = " + Program.nReturnID + " and cType ='" + FrmVATCSTPaymentDetail.vPayType + "' and nOfficeID = " + Program.nOfficeID + "", "tblvatcstpay");               
            }
            else if (FrmVATCSTPaymentDetail.vPayType == "CST")
            {
                dt = dbcon.Execute("Select nRecID as `Unid`, cChallan as `Challan No.`,cBank as `Name of the Bank`, cBranch as `Name of the Branch`, cDatePay as `Date of Payment`, nCSTVATAmt  as `Amount` from tblvatcstpay Where nCodeno =" + Program.nCodeNo + " and nfinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnId = " + Program.nReturnID + " and cType ='" + FrmVATCSTPaymentDetail.vPayType + "' and nOfficeID = " + Program.nOfficeID + "", "tblvatcstpay");
            }
            else if (FrmVATCSTPaymentDetail.vPayType == "ETAX")
            {
                dt = dbcon.Execute("Select nRecID as `Unid`, cChallan as `Challan No.`,cBank as `Name of the Bank`, cBranch as `Name of the Branch`, cDatePay as `Date of Payment`, nCSTVATAmt  as `Amount` from tblvatcstpay Where nCodeno =" + Program.nCodeNo + " and nfinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnId = " + Program.nReturnID + " and cType ='" + FrmVATCSTPaymentDetail.vPayType + "' and nOfficeID = " + Program.nOfficeID + "", "tblvatcstpay");
            }
            GrdVATPayDtl.DataSource = dt;

            // Column 0 is the hidden Unid that RowEnter reads into nRecid. Columns 1 to 5 each get
            // 20% of the grid width, for example 144 px of a 720 px grid. Column 2 then fills the
            // leftover space with a floor of 100 px.
            GrdVATPayDtl.Columns[0].Visible = false;
            GrdVATPayDtl.Columns[1].Width = Convert.ToInt16(0.20 * GrdVATPayDtl.Width);
            GrdVATPayDtl.Columns[2].Width = Convert.ToInt16(0.20 * GrdVATPayDtl.Width);
            GrdVATPayDtl.Columns[3].Width = Convert.ToInt16(0.20 * GrdVATPayDtl.Width);
            GrdVATPayDtl.Columns[4].Width = Convert.ToInt16(0.20 * GrdVATPayDtl.Width);
            GrdVATPayDtl.Columns[5].Width = Convert.ToInt16(0.20 * GrdVATPayDtl.Width);
            GrdVATPayDtl.Columns[1].ReadOnly = true;
            GrdVATPayDtl.Columns[2].MinimumWidth = 100;
            GrdVATPayDtl.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdVATPayDtl.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }
        //---------------------------------------------------------------------
        private void ContState(bool vState)
        {
            // The grid is disabled whenever the panel is enabled. A row change during entry would
            // fire RowEnter and overwrite the fields being typed.
            tableLayoutPanel1.Enabled = vState;
            GrdVATPayDtl.Enabled = !vState;
        }
        //---------------------------------------------------------------------
        private void TxtIntrestAmt_Leave(object sender, EventArgs e)
        {
            TxtTotal.Text = Math.Round(Convert.ToDouble(TxtIntrestAmt.Text) + Convert.ToDouble(TxtAmtOfCST.Text),2).ToString();
        }
        //---------------------------------------------------------------------
        private void TxtAmtOfCST_Leave(object sender, EventArgs e)
        {
            TxtTotal.Text = Math.Round(Convert.ToDouble(TxtIntrestAmt.Text) +Convert.ToDouble(TxtAmtOfCST.Text),2).ToString();
        }
        //---------------------------------------------------------------------
        private void CmdNew_Click(object sender, EventArgs e)
        {
            //Whether Company is Lock for Entry
            if (Program.CheckLock() == false) return;

            DbConnection dbcon = new DbConnection();
            string vRecid = "";
            string vTranBank = "";
            string vTranBranch = "";

            // The button's caption is the mode. "&New" starts an entry and "&Save" writes it.
            if (CmdNew.Text == "&New")
            {
                ClearCont();// clear all controls
                ContState(true);// set Enabled and disabled true on necessary ocntrol
                // The comparison is true here, so SetButton switches the captions to
                // Save/Update/Cancel. It also disables Edit and Delete while the new entry is
                // open.
                SetButton((CmdNew.Text == "&New"), 1);// set text on butotn 
                CmbTaxLiability.Focus();
                // Zero marks the entry as new. If Cancel is pressed instead, nothing is tied to an
                // old row.
                nRecid = 0;
            }
            else if (CmdNew.Text == "&Save")
            {
                if (Validation() == true)//validation
                {
                    // Adds a typed bank name to the bank list before the payment is stored, so the
                    // next FillCombo offers it.
                    CheckBankExist();
                    // The new id is the table-wide maximum plus one, or 1 when the table is empty.
                    // For example, with ids 1 to 7 saved, the new row gets 8.
                    vRecid = dbcon.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblvatcstpay ");
                    // The stored period is the selected period's nID, not its name. The interest
                    // and amount are stored from the box text as typed.
                    dbcon.Execute("INSERT INTO tblvatcstpay ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID,cType, cTaxLiability , nPayPeriod , cBank , cBranch , cChallan , cTCNo , cDueDate , cDatePay , nIntAmount,nCSTVATAmt , cChallanType,cDistrict,cBankCode) values ( '" + vRecid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + " ," + Program.nOfficeID + ",'" + FrmVATCSTPaymentDetail.vPayType + "','" + CmbTaxLiability.Text + "','" + CmbSltPeriod.SelectedValue + "','" + SqlText(CmbBankName.Text) + "','" + SqlText(cmbBranchName.Text) + "','" + SqlText(TxtChallanNo.Text) + "','" + SqlText(TxtTCNo.Text) + "','" + SqlText(TxtDueDate.Text) + "','" + SqlText(TxtPayDate.Text) + "', '" + SqlText(TxtIntrestAmt.Text) + "',  '" + SqlText(TxtAmtOfCST.Text) + "' ,'" + CmbChallanType.Text + "','" + SqlText(TxtDistrict.Text) + "','" + SqlText(txtBankCode.Text) + "')");

                    ContState(false);// set enabled and disable on conttrol
                    FillGrid();
                    // The caption is now "&Save", so this passes false. That restores the
                    // New/Edit/Exit captions.
                    SetButton((CmdNew.Text == "&New"), 1);// set text OF BUTTON 
                    // The current bank and branch are captured before FillCombo rebinds both
                    // lists, then set back on the reloaded lists.
                    vTranBank = Convert.ToString(CmbBankName.SelectedValue);
                    vTranBranch = Convert.ToString(cmbBranchName.SelectedValue);
                    FillCombo();
                    ClsCommon.SetSelectedValue(CmbBankName, vTranBank);
                    ClsCommon.SetSelectedValue(cmbBranchName, vTranBranch);
                }
            }
        }

        private void CheckBankExist()
        {
            DbConnection dbcon = new DbConnection();
            DataTable dt = new DataTable();

            //  fill bank name
            dt = dbcon.Execute("select nID,cName from tbllistfill where cType='BANK' order by cName", "State");
            DataRow[] foundRows;
            
            // Doubling quotes also keeps a name with an apostrophe valid inside the
            // DataTable.Select filter string.
            foundRows = dt.Select("cName = '" + SqlText(CmbBankName.SelectedValue) + "'");

            // No matching name means the bank is new. It gets the next BANK id, or 1 if there are
            // none.
            if (foundRows.Length < 1)
            {
                string vrecid = dbcon.ExecuteResult("Select IFNULL(MAX(nID)+1,1) as `Maxid` From  tbllistfill where cType='BANK'");
                dbcon.Execute("Insert into tblListFill values('BANK','" + vrecid + "','"+SqlText(CmbBankName.Text) +"')");
            }
        }
        //----------------------------------------------------------------------------
        private void SetButton(bool cVal, short ButtonNo)
        {
            // ButtonNo 1 is the New/Save path, 2 is the Edit/Update path and 0 resets to browse
            // mode. cVal true means entry mode. For example, SetButton(true, 2) disables New,
            // enables Delete and shows Update and Cancel.
            if (ButtonNo == 1)
            {
                CmdEdit.Enabled = !cVal;
                CmdDelete.Enabled = false;
            }
            else if (ButtonNo == 2)
            {
                CmdNew.Enabled = !cVal;
                CmdDelete.Enabled = cVal;
            }
            else if (ButtonNo == 0)
            {
                CmdNew.Enabled = true;
                CmdEdit.Enabled = true;
                CmdDelete.Enabled = false;
            }
            // Captions are how the click handlers know their mode, so they must change in step
            // with ContState.
            if (cVal)
            {
                CmdNew.Text = "&Save";
                CmdEdit.Text = "&Update";
                CmdExit.Text = "&Cancel";
            }
            else
            {
                CmdNew.Text = "&New";
                CmdEdit.Text = "&Edit";
                CmdExit.Text = "E&xit";
            }
            // With no saved rows there is nothing to edit or delete, whatever the mode above
            // chose.
            if (GrdVATPayDtl.Rows.Count == 0)
            {
                CmdEdit.Enabled = false;
                CmdDelete.Enabled = false;
            }
        }
        //---------------------------------------------------------------------
        private void ClearCont()
        {
            CmbTaxLiability.SelectedIndex = -1;
            ClsCommon.ClearSelection(CmbSltPeriod);
            ClsCommon.ClearSelection(CmbBankName);
            ClsCommon.ClearSelection(cmbBranchName);
            CmbChallanType.SelectedIndex = -1;
            TxtDistrict.Text = "";
            TxtChallanNo.Text = "";
            TxtTCNo.Text = "";
            TxtDueDate.Text = "";
            TxtPayDate.Text = "";
            TxtIntrestAmt.Text = "";
            TxtTotal.Text = "";
            TxtAmtOfCST.Text = "";
            txtBankCode.Text = "";
        }
        //---------------------------------------------------------------------
        private void CmdExit_Click(object sender, EventArgs e)
        {
            // The same button closes the form in browse mode. In entry mode it shows Cancel, which
            // discards the inputs and returns to browse mode without writing.
            if (CmdExit.Text != "&Cancel")
            {
                this.Close();
            }
            else
            {
                ContState(false);
                ClearCont();
                SetButton(false, 0);
                nRecid = 0;
                // The grid is reloaded last so the grid shows stored values again after a cancel.
                FillGrid();
            }
        }
        //---------------------------------------------------------------------
        private void CmdDelete_Click(object sender, EventArgs e)
        {
            DbConnection dbcon = new DbConnection();
            // Needs a row chosen from the grid. With nRecid at zero the click does nothing and no
            // prompt is shown.
            if (nRecid > 0)
            {
                if ((MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Information)).ToString() == DialogResult.Yes.ToString())
                {
                    // The delete is limited by the row id and also by the session keys and payment
                    // type, so it cannot reach another return's row with the same id.
                    dbcon.Execute("Delete From tblvatcstpay where nRecID= '" + nRecid + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cType = '" + FrmVATCSTPaymentDetail.vPayType + "'");
                    ContState(false);// set enabled and disable on conttrol
                    nRecid = 0;
                    ClearCont();
                    FillGrid();
                    SetButton(false, 0);   // visibility
                }
            }
        }
        //---------------------------------------------------------------------
        private void CmdEdit_Click(object sender, EventArgs e)
        {
            //Whether Company is Lock for Entry
            if (Program.CheckLock() == false) return;

            DbConnection dbcon = new DbConnection();
            if (CmdEdit.Text == "&Edit")
            {
                // Edit only unlocks the panel when a row is selected. The fields already hold that
                // row from getdatafromgrid.
                if (nRecid > 0)
                {
                    ContState(true);
                    // The comparison is true here, so the form enters entry mode and the Edit
                    // button becomes Update.
                    SetButton((CmdEdit.Text == "&Edit"), 2);
                }
                else
                { }
            }
            else if (CmdEdit.Text == "&Update")
            {

                if (nRecid > 0)
                {
                    if (Validation() == true)//validation
                    {
                        CheckBankExist();
                        // Updates the selected row in place, scoped the same way as the delete.
                        // nRecID and the session keys are not changed.
                        dbcon.Execute("UPDATE tblvatcstpay set  cTaxLiability ='" + CmbTaxLiability.Text + "', nPayPeriod ='" + CmbSltPeriod.SelectedValue + "', cBank ='" + SqlText(CmbBankName.Text) + "', cBranch ='" + SqlText(cmbBranchName.Text) + "', cChallan ='" + SqlText(TxtChallanNo.Text) + "', cTCNo ='" + SqlText(TxtTCNo.Text) + "', cDueDate ='" + SqlText(TxtDueDate.Text) + "', cDatePay ='" + SqlText(TxtPayDate.Text) + "', nIntAmount ='" + SqlText(TxtIntrestAmt.Text) + "', nCSTVATAmt ='" + SqlText(TxtAmtOfCST.Text) + "' ,cChallanType = '" + CmbChallanType.Text + "',cDistrict = '" + SqlText(TxtDistrict.Text) + "',cBankCode = '" + SqlText(txtBankCode.Text) + "' where  nRecID =" + nRecid + " and  nCodeNo =" + Program.nCodeNo + " and  nFinYear ='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and  nReturnID =  " + Program.nReturnID + " and cType ='" + FrmVATCSTPaymentDetail.vPayType + "' and nOfficeID = " + Program.nOfficeID + ""); 

                        ContState(false);
                        // The caption is now "&Update", so this passes false and restores browse
                        // mode. FillCombo then picks up any new bank or branch.
                        SetButton((CmdEdit.Text == "&Edit"), 2);
                        FillCombo();
                        FillGrid();
                    }
                }
            }
        }
        //---------------------------------------------------------------------

        private void CmbTaxLiability_SelectedIndexChanged(object sender, EventArgs e)
        {
            DbConnection dbcon = new DbConnection();
            DataTable dt = new DataTable();
            // Setting the index to -1 in ClearCont also fires this event, and the guard skips the
            // reload.
            if (CmbTaxLiability.SelectedIndex != -1)
            {
                if (CmbTaxLiability.SelectedIndex == 0)
                {
                    // Monthly periods are list ids 1 to 12 and quarterly periods are ids 13 to 16.
                    // The chosen nID is what Save stores as nPayPeriod.
                    dt = dbcon.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 1 and 12", "tbllistfill");
                }
                else if (CmbTaxLiability.SelectedIndex == 1)
                {
                    dt = dbcon.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 13 and 16", "tbllistfill");
                }
                CmbSltPeriod.DataSource = dt;
                CmbSltPeriod.DisplayMember = "cName";
                CmbSltPeriod.ValueMember = "nID";
                ClsCommon.ClearSelection(CmbSltPeriod);
            }
        }

        //--------------------------------------------------------
        private int GetMonth1(string dMonth)
        {
            int dRetMonth = 0;

            // Builds a date from the month name and reads its month number. For example, "April"
            // parses as "01/April/2000", giving 4.
            dRetMonth = (Convert.ToDateTime("01/" + dMonth + "/2000")).Month;
            dRetMonth = dRetMonth < 10 ? dRetMonth : dRetMonth;
            return dRetMonth;

        }
        
        //--------------------------------------------------------

        private void CmbSltPeriod_Leave(object sender, EventArgs e)
        {
            string vYear = "";
            // Fills the due date from the chosen period and Program.cFinYear. It only acts on
            // leaving the period box with a period selected.
            if (CmbSltPeriod.SelectedIndex != -1)
            {
                if (CmbTaxLiability.SelectedIndex == 0)
                {
                    // December to March fall due in cFinYear + 1. For example, with cFinYear 2023,
                    // December gives 20/01/2024, January gives 20/02/2024, and March gives
                    // 25/03/2024 through the February month plus one.
                    if (CmbSltPeriod.Text.ToString() == "December")
                    {
                        vYear = Convert.ToString((Convert.ToInt32(Program.cFinYear)) + 1);
                        DateTime dueDate = Convert.ToDateTime("20/01/" + vYear + "");
                        TxtDueDate.Text = dueDate.ToString("dd/MM/yyyy");
                    }
                    else if (CmbSltPeriod.Text.ToString() == "January")
                    {
                        vYear = Convert.ToString((Convert.ToInt32(Program.cFinYear)) + 1);
                        DateTime dueDate = Convert.ToDateTime("20/" + Convert.ToInt32(GetMonth1("January") + 1) + "/" + vYear + "");
                        TxtDueDate.Text = dueDate.ToString("dd/MM/yyyy");
                    }
                    else if (CmbSltPeriod.Text.ToString() == "February")
                    {
                        vYear = Convert.ToString((Convert.ToInt32(Program.cFinYear)) + 1);
                        DateTime dueDate = Convert.ToDateTime("20/" + Convert.ToInt32(GetMonth1("February") + 1) + "/" + vYear + "");
                        TxtDueDate.Text = dueDate.ToString("dd/MM/yyyy");
                    }
                    else if (CmbSltPeriod.Text.ToString() == "March")
                    {
                        vYear = Convert.ToString((Convert.ToInt32(Program.cFinYear)) + 1);
                        DateTime dueDate = Convert.ToDateTime("25/" + Convert.ToInt32(GetMonth1("February") + 1) + "/" + vYear + "");
                        TxtDueDate.Text = dueDate.ToString("dd/MM/yyyy");
                    }
                    else
                    {

                        // Other months fall due on the 20th of the next month in cFinYear. For
                        // example, April 2023 gives GetMonth1 = 4, plus 1, so 20/05/2023.
                        DateTime dueDate = Convert.ToDateTime("20/" + Convert.ToInt32(GetMonth1(CmbSltPeriod.Text.ToString()) + 1) + "/" + Program.cFinYear + "");
                        TxtDueDate.Text = dueDate.ToString("dd/MM/yyyy");
                    }
                }
                else if (CmbTaxLiability.SelectedIndex == 1)
                {
                    // Quarters use the month after their last month. The first quarter gives
                    // 20/07/cFinYear and the second 20/10/cFinYear. The third gives 20/01 and the
                    // fourth 25/03, both in cFinYear + 1.
                    if (CmbSltPeriod.Text.ToString() == "First Quarter")
                    {
                        DateTime dueDate = Convert.ToDateTime("20/" + Convert.ToInt32(GetMonth1("June") + 1) + "/" + Program.cFinYear + "");
                        TxtDueDate.Text = dueDate.ToString("dd/MM/yyyy");
                    }
                    if (CmbSltPeriod.Text.ToString() == "Second Quarter")
                    {
                        DateTime dueDate = Convert.ToDateTime("20/" + Convert.ToInt32(GetMonth1("September") + 1) + "/" + Program.cFinYear + "");
                        TxtDueDate.Text = dueDate.ToString("dd/MM/yyyy");
                    }
                    if (CmbSltPeriod.Text.ToString() == "Third Quarter")
                    {
                        vYear = Convert.ToString((Convert.ToInt32(Program.cFinYear)) + 1);
                        DateTime dueDate = Convert.ToDateTime("20/01/" + vYear + "");
                        TxtDueDate.Text = dueDate.ToString("dd/MM/yyyy");
                    }
                    if (CmbSltPeriod.Text.ToString() == "Fourth Quarter")
                    {
                        vYear = Convert.ToString((Convert.ToInt32(Program.cFinYear)) + 1);
                        DateTime dueDate = Convert.ToDateTime("25/" + Convert.ToInt32(GetMonth1("February") + 1) + "/" + vYear + "");
                        TxtDueDate.Text = dueDate.ToString("dd/MM/yyyy");
                    }
                }
            }
        }
        //---------------------------------------------------------------------
        private void GrdVATPayDtl_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A negative index is a header row, not a data row, so it is ignored.
            if (e.RowIndex < 0) return;

            // Reads the hidden Unid column set up by FillGrid, then loads the full row from the
            // table.
            nRecid = Convert.ToInt32(GrdVATPayDtl[0, e.RowIndex].Value);
            getdatafromgrid();
        }
        //---------------------------------------------------------------------
        private void getdatafromgrid()
        {
            DataTable dtGetData = new DataTable();
            DbConnection dbcon = new DbConnection();

            if (nRecid > 0)
            {
                // The total is computed in SQL as interest plus amount, not read from a stored
                // column.
                dtGetData = dbcon.Execute("Select cTaxLiability,nPayPeriod,cBank,cBranch,cChallan,cTCNo,cDueDate,cDatePay,cDatePay,nIntAmount,nCSTVATAmt,nIntAmount+nCSTVATAmt as `Total`,cChallanType,cDistrict,cBankCode from tblvatcstpay  Where  nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod =" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and nRecId=" + nRecid + " and cType ='" + FrmVATCSTPaymentDetail.vPayType + "' and nOfficeID = " + Program.nOfficeID + "", "tblVatCSTPay");
                if (dtGetData.Rows.Count > 0)
                {
                    // Setting the liability text changes its index and fires SelectedIndexChanged.
                    // That reloads the monthly or quarterly period list before the period value is
                    // looked up in the next line.
                    CmbTaxLiability.Text = dtGetData.Rows[0]["cTaxLiability"].ToString();
                    ClsCommon.SetSelectedValue(CmbSltPeriod, dtGetData.Rows[0]["nPayPeriod"]);
                    CmbBankName.Text = dtGetData.Rows[0]["cBank"].ToString();
                    cmbBranchName.Text = dtGetData.Rows[0]["cBranch"].ToString();
                    TxtChallanNo.Text = dtGetData.Rows[0]["cChallan"].ToString();
                    TxtTCNo.Text = dtGetData.Rows[0]["cTCNo"].ToString();
                    TxtDueDate.Text = dtGetData.Rows[0]["cDueDate"].ToString();
                    TxtPayDate.Text = dtGetData.Rows[0]["cDatePay"].ToString();
                    TxtIntrestAmt.Text = dtGetData.Rows[0]["nIntAmount"].ToString();
                    TxtTotal.Text = dtGetData.Rows[0]["Total"].ToString();
                    
                    TxtAmtOfCST.Text = dtGetData.Rows[0]["nCSTVATAmt"].ToString();
                    // An empty challan type, as CST and entry-tax rows have, clears the list
                    // selection instead of looking for a blank item.
                    if (dtGetData.Rows[0]["cChallanType"].ToString() == "")
                    {
                        CmbChallanType.SelectedIndex = -1;
                    }
                    else
                    {
                        CmbChallanType.Text = (dtGetData.Rows[0]["cChallanType"].ToString());
                    }
                    TxtDistrict.Text = dtGetData.Rows[0]["cDistrict"].ToString();
                    txtBankCode.Text = dtGetData.Rows[0]["cBankCode"].ToString();
                }
            }
        }
        //---------------------------------------------------------------------

        private void CmdChallan_Click(object sender, EventArgs e)
        {
            this.Refresh();
         
            DbConnection dbcon = new DbConnection();

            // The Opt_PRINT list entry chooses the printer class. When it reads "True", ClsFormNI
            // prints four pages here. Otherwise ClsFormIA.FormI runs without a page count.
            if (dbcon.ExecuteResult("Select cName from tblListFill where cType ='Opt_PRINT'") == "True")
            {
                ClsFormNI ClsNI = new ClsFormNI();
                this.Refresh();
                ClsNI.FormI(FrmVATCSTPaymentDetail.vPayType, Convert.ToInt16(nRecid),4);
            }
            else
            {
                ClsFormIA ClsIA = new ClsFormIA();
                this.Refresh();

                ClsIA.FormI(FrmVATCSTPaymentDetail.vPayType, Convert.ToInt16(nRecid));
            }

        }

        private void CmdAuto_Click(object sender, EventArgs e)
        {
            double numDays = 0;
            double intAmt = 0;
            // The interest is reset to 0 first. If either date is blank or the payment is not
            // late, the total becomes just the amount.
            TxtIntrestAmt.Text = "0";
            if (TxtDueDate.Text != "" && TxtPayDate.Text != "")
            {
                DateTime dDueDt = Convert.ToDateTime(TxtDueDate.Text);
                DateTime dPayDt = Convert.ToDateTime(TxtPayDate.Text);
                // The number of days paid after the due date. A payment on or before the due date
                // gives zero or less, and no interest is charged.
                numDays = Convert.ToDouble((dPayDt - dDueDt).TotalDays.ToString());
                if (Convert.ToInt32(numDays) > 0)
                {
                    // Uses a 366-day year when cFinYear + 1 divides by 4, for example cFinYear
                    // 2023 gives 2024, and 365 days otherwise.
                    if ((Convert.ToInt32(Program.cFinYear) + 1) % 4 == 0)
                    {
                        intAmt = Math.Round((numDays / 366) * 0.15 * ClsCommon.val(TxtAmtOfCST.Text), 2);
                        TxtIntrestAmt.Text = intAmt.ToString();
                    }
                    else
                    {
                        // Interest is 15% a year on the amount, prorated by day and rounded to 2
                        // places. For example, 10000 paid 30 days late in a 365-day year gives
                        // 30/365 × 0.15 × 10000 = 123.29.
                        intAmt = Math.Round((numDays / 365) * (0.15 * ClsCommon.val(TxtAmtOfCST.Text)), 2);
                        TxtIntrestAmt.Text = intAmt.ToString();
                    }
                }
            }
            TxtTotal.Text = Convert.ToString(Math.Round(Convert.ToDouble(TxtIntrestAmt.Text) + Convert.ToDouble(TxtAmtOfCST.Text), 2));
        }

        private void btnChallan2_Click(object sender, EventArgs e)
        {
            this.Refresh();

            DbConnection dbcon = new DbConnection();

            // Same printer choice as CmdChallan_Click, but the ClsFormNI branch passes 2 for the
            // shorter challan.
            if (dbcon.ExecuteResult("Select cName from tblListFill where cType ='Opt_PRINT'") == "True")
            {
                ClsFormNI ClsNI = new ClsFormNI();
                this.Refresh();
                ClsNI.FormI(FrmVATCSTPaymentDetail.vPayType, Convert.ToInt16(nRecid), 2);
            }
            else
            {
                ClsFormIA ClsIA = new ClsFormIA();
                this.Refresh();

                ClsIA.FormI(FrmVATCSTPaymentDetail.vPayType, Convert.ToInt16(nRecid));
            }
        }

        //---------------------------------------------------------------------
        // doubles single quotes so a text value can be placed inside a quoted SQL literal
        private static string SqlText(object vValue)
        {
            // Convert.ToString turns a null argument, such as an unselected SelectedValue, into an
            // empty string, so the Replace call always has a string to work on.
            return Convert.ToString(vValue).Replace("'", "''");
        }
    }
}
