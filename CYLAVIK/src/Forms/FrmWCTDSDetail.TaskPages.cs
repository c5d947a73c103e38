/*
 * Drives the task pages of a works-contract TDS form. Each task click sets Var to the clicked
 * item's name, shows one group box, and loads that page's combos and grids through Con.Execute.
 * Var is the shared state most methods branch on, so it must be set before any fill routine that
 * reads it. Choosing a grid row takes the record id from column 0 and fetches the full row by
 * nRecID, Program.nCodeNo, cFinYear and nReturnID, then copies its fields into the editing
 * controls. FillChallanDetail compares a challan's deposited TDS with the deductions recorded
 * against it, and CheckValidation checks each page's input.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xceed.SmartUI;
using CYLAVIK;
using Xceed.SmartUI.Controls;


namespace CYLAVIK.Forms
{
    public partial class FrmWCTDSDetail : Form
    {
        /// <summary>
        /// Rebuilds the certificate grid for one financial year and month. It drops all rows and
        /// columns, adds nine text columns, sizes and locks them, then lists every Annexure A and
        /// Annexure B entry of that month from one query.
        /// </summary>
        public void FillCertificateDetail(DataGridView GrdCertificateDetails, int FinID, int MonthID)
        {
            GrdCertificateDetails.RowHeadersVisible = false;
            GrdCertificateDetails.ColumnHeadersVisible = true;
            // Clearing both rows and columns makes each call start from an empty grid. The column
            // indexes used below assume these nine columns in exactly this order.
            GrdCertificateDetails.Rows.Clear();
            GrdCertificateDetails.Columns.Clear();
            ClsCommon.AddColumnText(GrdCertificateDetails, "Sr.No.");
            ClsCommon.AddColumnText(GrdCertificateDetails, "Name");
            ClsCommon.AddColumnText(GrdCertificateDetails, "Amount Paid");
            ClsCommon.AddColumnText(GrdCertificateDetails, "TDS Deducted");
            ClsCommon.AddColumnText(GrdCertificateDetails, "Annexure");
            ClsCommon.AddColumnText(GrdCertificateDetails, "Certificate No.");
            ClsCommon.AddColumnText(GrdCertificateDetails, "Issue Date", 14);
            ClsCommon.AddColumnText(GrdCertificateDetails, "UnId");
            ClsCommon.AddColumnText(GrdCertificateDetails, "EditId");



            // UnId and EditId (indexes 7 and 8) stay in the grid but hidden; the loop below writes
            // nothing into them.
            GrdCertificateDetails.Columns[7].Visible = false;
            GrdCertificateDetails.Columns[8].Visible = false;


            // Widths are fractions of the grid's current width, rounded by Convert.ToInt16 to a
            // whole number. For an 850-pixel grid, column 0 gets 0.06 × 850 = 51 and column 2 gets
            // 0.12 × 850 = 102.
            GrdCertificateDetails.Columns[0].Width = (int)Convert.ToInt16(0.06 * GrdCertificateDetails.Width);
            GrdCertificateDetails.Columns[1].Width = (int)Convert.ToInt16(0.2 * GrdCertificateDetails.Width);
            GrdCertificateDetails.Columns[2].Width = (int)Convert.ToInt16(0.12 * GrdCertificateDetails.Width);
            GrdCertificateDetails.Columns[3].Width = (int)Convert.ToInt16(0.12 * GrdCertificateDetails.Width);
            GrdCertificateDetails.Columns[4].Width = (int)Convert.ToInt16(0.1 * GrdCertificateDetails.Width);
            GrdCertificateDetails.Columns[5].Width = (int)Convert.ToInt16(0.15 * GrdCertificateDetails.Width);
            GrdCertificateDetails.Columns[6].Width = (int)Convert.ToInt16(0.15 * GrdCertificateDetails.Width);


            // Columns 0 to 4 become read-only, while Certificate No. and Issue Date (5 and 6)
            // remain editable.
            ClsCommon.GrdReadOnlyCol(GrdCertificateDetails, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdCertificateDetails, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdCertificateDetails, 2, true);
            ClsCommon.GrdReadOnlyCol(GrdCertificateDetails, 3, true);
            ClsCommon.GrdReadOnlyCol(GrdCertificateDetails, 4, true);

            // Certificate No. then takes whatever width is left after the other columns, never
            // less than 100 pixels, instead of the 15 % width set above.
            GrdCertificateDetails.Columns[5].MinimumWidth = 100;
            GrdCertificateDetails.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // The union lists Annexure A rows (gross and deducted amounts from tblannexa) and
            // Annexure B rows (tblannexb, with TDS computed as amount × rate / 100 and rounded).
            // The 0.000001 addend pushes an exact half upward: amount 1025 at rate 2 gives 20.5,
            // becomes 20.500001 and rounds to 21. Result column names come from the first select,
            // so Ann-B rows are also read through "Amount Paid". ORDER BY 1 sorts both kinds
            // together by nRecID.
            DT = Con.Execute("(select a.nRecID,d.cName as `Month`,b.cConName as `Name`,a.nGrossPAmt as  `Amount Paid`, a.nAmtVAT as `TDS deducted`,'Ann-A' as `Annexure` from tblannexa as a left join  tblcontractormaster as b On a.nContId=b.nRecID left join tblworkscontaward as c On a.nRefId=c.nRecID left join tbllistfill as d On a.nMonthId=d.nID and d.Ctype='Period' where a.nCodeNo = " + Program.nCodeNo + " and a.nFinYear = '" + FinID + "' and a.nMonthId = '" + MonthID + "'  ) union(Select A.nRecID as `Unid`,d.cName as `Month`,Cust.cName as `Name`,A.nAmount as `Amount` ,round(.000001+(A.nAmount*A.nTDSRate)/100) as `TDS deducted`,'Ann-B' as `Annexure` From tblannexb as A left join tblcommoditydetails as `COM` on nCommID=COM.nRecID left join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON A.nSDealerID=Cust.nRecID left join tbllistfill as d On A.nMonthId=d.nID and d.Ctype='Period' where A.nCodeNo = " + Program.nCodeNo + " and  A.nFinYear = '" + FinID + "' and A.nMonthId = '" + MonthID + "' ) order by 1", "DATACERN");

            // One grid row is added per result row, and only columns 1 to 4 are filled. Sr.No.,
            // Certificate No., Issue Date and the hidden ids stay empty after this loop. An empty
            // result leaves the grid with headers only.
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                GrdCertificateDetails.Rows.Add(1);
                GrdCertificateDetails[1, i].Value = DT.Rows[i]["Name"];

                GrdCertificateDetails[2, i].Value = DT.Rows[i]["Amount Paid"];

                GrdCertificateDetails[3, i].Value = DT.Rows[i]["TDS deducted"];

                GrdCertificateDetails[4, i].Value = DT.Rows[i]["Annexure"];
            }

            // The amount columns, the annexure label and the certificate number align right; the
            // headers are centred.
            GrdCertificateDetails.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdCertificateDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdCertificateDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdCertificateDetails.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdCertificateDetails.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Builds a one-row grid for the challan selected on the current page: TDS deposited on it,
        /// the sum deducted against it, and their difference. The combo and annexure table it reads
        /// depend on Var, so Var must already be set.
        /// </summary>
        public void FillChallanDetail(DataGridView GrdChallan)
        {
            GrdChallan.RowHeadersVisible = false;
            GrdChallan.ColumnHeadersVisible = true;
            GrdChallan.Rows.Clear();
            GrdChallan.Columns.Clear();
            ClsCommon.AddColumnText(GrdChallan, "Amount Deposited Excluding");
            ClsCommon.AddColumnText(GrdChallan, "Amount Deducted");
            ClsCommon.AddColumnText(GrdChallan, "Difference");

            // Each column starts at 30 % of the grid width, for example 180 pixels of a 600-pixel
            // grid. Column 0 is then switched to fill the remaining width, with a 100-pixel
            // minimum.
            GrdChallan.Columns[0].Width = (int)Convert.ToInt16(0.3 * GrdChallan.Width);
            GrdChallan.Columns[1].Width = (int)Convert.ToInt16(0.3 * GrdChallan.Width);
            GrdChallan.Columns[2].Width = (int)Convert.ToInt16(0.3 * GrdChallan.Width);

            //Read Only Columns
            ClsCommon.GrdReadOnlyCol(GrdChallan, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdChallan, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdChallan, 2, true);




            GrdChallan.Columns[0].MinimumWidth = 100;
            GrdChallan.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // This is row 0, the only row the branches below write to. On any page other than
            // Ann-A or Ann-B it stays empty.
            GrdChallan.Rows.Add(1);


            if (Var == "TaskAnnA")
            {
                // Placeholder case: selected value 0, vFlagFill set, and the exact "Not Yet
                // Deposited" entry text. Convert.ToInt16 turns a null SelectedValue into 0, so the
                // text comparison is what tells this entry apart from an empty selection.
                if (Convert.ToInt16(CmbChallanNo.SelectedValue) == 0 && vFlagFill && CmbChallanNo.Text == " - 0 - -- Not Yet Deposited --")
                {
                    GrdChallan[0, 0].Value = "---Not Yet Deposited---";
                    GrdChallan[1, 0].Value = "---Not Yet Deposited---";
                    GrdChallan[2, 0].Value = "---Not Yet Deposited---";
                }
                else if (Convert.ToInt16(CmbChallanNo.SelectedValue) != -1 && vFlagFill)
                {
                    // The deposit amount comes from tbltdsdeposited by the challan's nRecID. If no
                    // record matches, all three cells stay empty.
                    DT = Con.Execute("select nRecID,nTDSAmt   from tbltdsdeposited Where nCodeNo=" + Program.nCodeNo + " and nFinyear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " and nRecID = " + CmbChallanNo.SelectedValue + "", "DATA");
                    if (DT.Rows.Count > 0)
                    {
                        GrdChallan[0, 0].Value = DT.Rows[0]["nTDSAmt"];

                        DataTable DT1;
                        // Because of GROUP BY, a challan with no Annexure A rows returns no result
                        // row at all, so the Amount Deducted cell stays unset rather than showing
                        // 0.
                        DT1 = Con.Execute("select IFNULL(sum(nAmtVAT),0) as `Amount Deducted`  from tblannexa Where nCodeNo=" + Program.nCodeNo + " and nFinyear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + "  and nChallanId=" + ClsCommon.val(Convert.ToString(CmbChallanNo.SelectedValue)) + "  Group By nChallanId", "DATAC");

                        if (DT1.Rows.Count > 0)
                        {
                            GrdChallan[1, 0].Value = DT1.Rows[0]["Amount Deducted"];
                        }
                        // Difference is deposited minus deducted, both parsed through
                        // ClsCommon.val: 5000 deposited and 4800 deducted give 200.
                        GrdChallan[2, 0].Value = ClsCommon.val(Convert.ToString(GrdChallan[0, 0].Value)) - ClsCommon.val(Convert.ToString(GrdChallan[1, 0].Value));
                    }
                }
                else
                {
                    GrdChallan[0, 0].Value = "---Not Yet Deposited---";
                    GrdChallan[1, 0].Value = "---Not Yet Deposited---";
                    GrdChallan[2, 0].Value = "---Not Yet Deposited---";
                }
            }


            if (Var == "TaskAnnB")
            {
                // Same three cases as Ann-A, read from CmbChallanD. This branch writes to the
                // GrdCDetailAnnB field directly rather than to the GrdChallan parameter, and
                // TaskAnnB_Click passes that same grid.
                if (Convert.ToInt16(CmbChallanD.SelectedValue) == 0 && vFlagFill && CmbChallanD.Text == " - 0 - -- Not Yet Deposited --")
                {
                    GrdCDetailAnnB[0, 0].Value = "---Not Yet Deposited---";
                    GrdCDetailAnnB[1, 0].Value = "---Not Yet Deposited---";
                    GrdCDetailAnnB[2, 0].Value = "---Not Yet Deposited---";
                }

                else if (Convert.ToInt16(CmbChallanD.SelectedValue) != -1 && vFlagFill)
                {
                    DT = Con.Execute("select nRecID,nTDSAmt   from tbltdsdeposited Where nCodeNo=" + Program.nCodeNo + " and nFinyear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " and nRecID = " + CmbChallanD.SelectedValue + "", "DATA");
                    if (DT.Rows.Count > 0)
                    {
                        GrdCDetailAnnB[0, 0].Value = DT.Rows[0]["nTDSAmt"];


                        DataTable DT1;
                        // Without GROUP BY the sum always returns one row, and IFNULL turns "no
                        // Annexure B rows" into 0. So the deducted cell shows 0 here, where the
                        // Ann-A branch leaves it blank.
                        DT1 = Con.Execute("select  IFNULL(sum(nAmtVAT),0)  as `Amount Deducted`  from tblannexb Where nCodeNo=" + Program.nCodeNo + " and nFinyear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + "  and nChallanId=" + ClsCommon.val(Convert.ToString(CmbChallanD.SelectedValue)) + "  ", "DATAC");

                        if (DT1.Rows.Count == 0)
                        {
                            GrdCDetailAnnB[1, 0].Value = 0;
                        }
                        else if (DT1.Rows.Count > 0)
                        {
                            GrdCDetailAnnB[1, 0].Value = ClsCommon.val(DT1.Rows[0]["Amount Deducted"].ToString());
                        }
                        // Here the difference is stored as text, for example "250" for 1250
                        // deposited and 1000 deducted.
                        GrdCDetailAnnB[2, 0].Value = Convert.ToString(ClsCommon.val(Convert.ToString(GrdCDetailAnnB[0, 0].Value)) - ClsCommon.val(Convert.ToString(GrdCDetailAnnB[1, 0].Value)));
                    }
                }
                else
                {
                    GrdCDetailAnnB[0, 0].Value = "---Not Yet Deposited---";
                    GrdCDetailAnnB[1, 0].Value = "---Not Yet Deposited---";
                    GrdCDetailAnnB[2, 0].Value = "---Not Yet Deposited---";
                }

            }
            GrdChallan.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

        }
        /// <summary>
        /// Loads the deposit record whose nRecID is in column 0 of the given GrdTDSDeposited row
        /// into the deposit page's controls. Row index -1 clears those controls instead.
        /// </summary>
        private void GetDataFromGridWCTDS(int nRowIndex)
        {
            DataTable GrdDT = new DataTable(); ;
            if (nRowIndex != -1)
            {
                GrdDT = Con.Execute("Select * from tbltdsdeposited Where nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " and  nRecID =" + GrdTDSDeposited[0, nRowIndex].Value + "", "tbltdsdeposited");
                if (GrdDT.Rows.Count > 0)
                {
                    // The stored nPeriod is used directly as the quarter combo's index, so the
                    // combo's item order must match the stored values.
                    CmbQuarter.SelectedIndex = Convert.ToInt16(GrdDT.Rows[0]["nPeriod"].ToString());
                    ClsCommon.SetSelectedValue(CmbMonth, GrdDT.Rows[0]["nMonthId"].ToString());

                    TxtTDSAmt.Text = GrdDT.Rows[0]["nTDSAmt"].ToString();
                    TxtInterest.Text = GrdDT.Rows[0]["nIntAmt"].ToString();
                    // Total is recomputed from the two stored amounts rather than read from the
                    // table: TDS 1000 plus interest 50 shows 1050.
                    TxtTotal.Text = Convert.ToString(ClsCommon.val(Convert.ToString(GrdDT.Rows[0]["nTDSAmt"])) + ClsCommon.val(Convert.ToString(GrdDT.Rows[0]["nIntAmt"])));
                    TxtChallanNo.Text = GrdDT.Rows[0]["cChallanNo"].ToString();
                    TxtPayDate.Text = GrdDT.Rows[0]["cPayDate"].ToString();
                    ClsCommon.SetSelectedValue(CmbDepositBName, GrdDT.Rows[0]["cDepBank"].ToString());

                    TxtChequeNo.Text = GrdDT.Rows[0]["cChequeNo"].ToString();
                    TxtBankName.Text = GrdDT.Rows[0]["cDrwnBank"].ToString();
                    TxtBranchName.Text = GrdDT.Rows[0]["cBranchName"].ToString();
                }
            }
            else
            {
                ClearData();
            }
        }

        /// <summary>
        /// Fills the Annexure A controls from the tblannexa record whose id is in column 0 of the
        /// given GrdTDSAnnA row. Row index -1 leaves the controls untouched; only an id with no
        /// matching record calls ClearData.
        /// </summary>
        private void GetDataFromGridAnnA(int nRowIndex)
        {
            DataTable GrdDT = new DataTable();
            if (nRowIndex != -1)
            {
                GrdDT = Con.Execute("Select * from tblannexa Where  nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " and  nRecID =" + GrdTDSAnnA[0, nRowIndex].Value + "", "tblannexa");
                if (GrdDT.Rows.Count > 0)
                {
                    CmbQuarAnnA.SelectedIndex = Convert.ToInt16(GrdDT.Rows[0]["nPeriod"].ToString());
                    ClsCommon.SetSelectedValue(CmbChallnMonth, Convert.ToInt16(GrdDT.Rows[0]["nMonthId"].ToString()));
                    // Order matters here. The contractor must be selected before RefNo, which
                    // reloads CmbContNo with that contractor's contract references; only then can
                    // nRefId be selected in it.
                    ClsCommon.SetSelectedValue(CmbConName, Convert.ToInt16(GrdDT.Rows[0]["nContId"].ToString()));
                    RefNo();
                    ClsCommon.SetSelectedValue(CmbContNo, Convert.ToInt16(GrdDT.Rows[0]["nRefId"].ToString()));
                    TxtConBillNo.Text = GrdDT.Rows[0]["cBillNo"].ToString();
                    TxtBillDate.Text = GrdDT.Rows[0]["cBillDate"].ToString();
                    TxtGrossAmt.Text = GrdDT.Rows[0]["nGrossPAmt"].ToString();
                    CmbRate.Text = GrdDT.Rows[0]["nRate"].ToString();
                    TxtAmtVAT.Text = GrdDT.Rows[0]["nAmtVAT"].ToString();
                    TxtDateofPay.Text = GrdDT.Rows[0]["cPayDate"].ToString();
                    // The challan combo is refilled before its value is set, so the saved
                    // nChallanId can be found among its items.
                    FillChallanCOMBO();
                    ClsCommon.SetSelectedValue(CmbChallanNo, GrdDT.Rows[0]["nChallanId"].ToString());

                    TxtTDSCert.Text = GrdDT.Rows[0]["cTDSCerNo"].ToString();
                }
                else
                {
                    ClearData();
                }
            }

        }

        /// <summary>
        /// Same pattern for Annexure B, from tblannexb via GrdAnnB column 0. Row -1 clears the
        /// controls, while an unmatched id leaves them as they were.
        /// </summary>
        private void GetDataFromGridAnnB(int nRowIndex)
        {

            DataTable GrdDT = new DataTable();
            if (nRowIndex != -1)
            {
                GrdDT = Con.Execute("Select * from tblannexb Where  nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " and   nRecID =" + GrdAnnB[0, nRowIndex].Value + "", "tblannexb");
                if (GrdDT.Rows.Count > 0)
                {
                    CmbQuarterAnB.SelectedIndex = Convert.ToInt16(GrdDT.Rows[0]["nPeriod"].ToString());
                    ClsCommon.SetSelectedValue(CmbMonthAnB, Convert.ToInt16(GrdDT.Rows[0]["nMonthId"].ToString()));
                    ClsCommon.SetSelectedValue(CmbSellingDAB, Convert.ToInt16(GrdDT.Rows[0]["nSDealerID"].ToString()));
                    TxtTINAB.Text = GrdDT.Rows[0]["cTIN"].ToString();
                    ClsCommon.SetSelectedValue(CmbNCommdity, GrdDT.Rows[0]["nCommId"].ToString());
                    TxtWeightQ.Text = GrdDT.Rows[0]["cWeightQ"].ToString();
                    TxtSaleTaxI.Text = GrdDT.Rows[0]["cSaleTINo"].ToString();
                    TxtSaleDateI.Text = GrdDT.Rows[0]["cSaleTIDate"].ToString();
                    TxtAmount.Text = GrdDT.Rows[0]["nAmount"].ToString();
                    TxtTDSRate.Text = GrdDT.Rows[0]["nTDSRate"].ToString();
                    TxtAmountVAT.Text = GrdDT.Rows[0]["nAmtVAT"].ToString();
                    TxtDateP.Text = GrdDT.Rows[0]["cPayDate"].ToString();
                    // As in Ann-A, challans are refilled first so the stored nChallanId can be
                    // selected.
                    FillChallanCOMBO();
                    ClsCommon.SetSelectedValue(CmbChallanD, ClsCommon.val(GrdDT.Rows[0]["nChallanId"].ToString()));
                    TxtTDSCer.Text = GrdDT.Rows[0]["cTDSCerNo"].ToString();
                }
            }
            else
            {
                ClearData();
            }

        }

        private void GrdTDSDeposited_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the grid of the page shown loads its row: Cancel refills all three, and Mono raises RowEnter
            // for the first row of a hidden page's grid too, which took that row's id for the page shown.
            if (e.RowIndex >= 0 && Var == "TaskTDSDeposited")
            {
                nRecid = Convert.ToInt16(GrdTDSDeposited[0, e.RowIndex].Value);
                GetDataFromGridWCTDS(e.RowIndex);
            }
        }

        /// <summary>
        /// Checks the current page's required fields in order and stops at the first one that is
        /// missing: it shows a message, moves focus there and returns false. Pages other than the
        /// three data pages always pass.
        /// </summary>
        private bool CheckValidation(bool NewVal)
        {
            DataTable DTValidation = new DataTable();
            if (Var == "TaskTDSDeposited")
            {
                // The deposit page needs only a month and a non-empty challan number; amounts are
                // not checked.
                if (CmbMonth.SelectedIndex == -1)
                {
                    MessageBox.Show("Month Name Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CmbMonth.Focus();
                    return false;
                }
                else if (TxtChallanNo.Text == "")
                {
                    MessageBox.Show("Challan No. Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TxtChallanNo.Focus();
                    return false;
                }
                else
                    return true;

            }
            else
                if (Var == "TaskAnnA")
            {
                // Ann-A checks only its four combos: quarter, month, contractor and contract
                // reference.
                if (CmbQuarAnnA.SelectedIndex == -1)
                {
                    MessageBox.Show("Please Fill Quarter", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CmbQuarAnnA.Focus();
                    return false;
                }
                else
                    if (CmbChallnMonth.SelectedIndex == -1)
                {
                    MessageBox.Show("Please Fill Month", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CmbChallnMonth.Focus();
                    return false;
                }
                else
                    if (CmbConName.SelectedIndex == -1)
                {
                    MessageBox.Show("Contractor Name Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CmbConName.Focus();
                    return false;
                }
                else
                    if (CmbContNo.SelectedIndex == -1)
                {
                    MessageBox.Show("Contractor Code Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CmbContNo.Focus();
                    return false;
                }
                else return true;
            }
            else
                if (Var == "TaskAnnB")
            {
                if (CmbQuarterAnB.SelectedIndex == -1)
                {
                    MessageBox.Show("Please Fill Quarter", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CmbQuarterAnB.Focus();
                    return false;
                }
                else
                        if (CmbMonthAnB.SelectedIndex == -1)
                {
                    MessageBox.Show("Please Fill Month", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CmbMonthAnB.Focus();
                    return false;
                }
                else
                            if (CmbSellingDAB.SelectedIndex == -1)
                {
                    MessageBox.Show("Name of Selling Dealer Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CmbSellingDAB.Focus();
                    return false;
                }
                else
                                if (CmbNCommdity.SelectedIndex == -1)
                {
                    MessageBox.Show("Commodity Name Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    CmbNCommdity.Focus();
                    return false;
                }
                else
                      if (TxtAmount.Text == "0")
                {
                    MessageBox.Show("Amount Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TxtAmount.Focus();
                    return false;
                }
                else
                        if (TxtTDSRate.Text=="0.00")
                {
                    MessageBox.Show("Rate Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TxtTDSRate.Focus();
                    return false;
                }
                else
                            if (TxtDateP.Text == "")
                {
                    MessageBox.Show("Date of Payment Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    TxtDateP.Focus();
                    return false;
                }
                else return true;

            }
            else return true;

        }

        private void TxtTDSAmt_TextChange(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Clicking the page already shown returns at once, keeping its grid and selection.
        /// Otherwise Var takes the item name before any fill runs.
        /// </summary>
        private void TaskTDSDeposited_Click(object sender, SmartItemClickEventArgs e)
        {
            if (Var == e.Item.Name) return;
            Var = e.Item.Name;
            // Excel import is shown on the deposit and Ann-A pages and hidden on the certificate
            // and Ann-B pages.
            CmdImportExcel.Visible = true;

            HideGroupBox("GrpTDSDe");
            GrpSeeting.Visible = true;
            FillGridTDSDeposited();
            SetButton(false, 0);
        }
        private void TaskCertiDetails_Click(object sender, SmartItemClickEventArgs e)
        {

            if (Var == e.Item.Name) return;
            Var = e.Item.Name;

            HideGroupBox("GrpCerNo");
            CmdImportExcel.Visible = false;

            // Months are the 'Period' entries with nID 1 to 12. Their nID is the month value
            // passed to FillCertificateDetail.
            DT = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 1 and 12", "tbllistfill");
            CmbMonthCer.DataSource = DT;
            CmbMonthCer.DisplayMember = "cName";
            CmbMonthCer.ValueMember = "nID";
            // The year text is built as "Y-(Y+1)" from Program.cFinYear, and its first four
            // characters are parsed back, which assumes a four-digit year.
            CmbFinYear.Text = Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1).ToString();
            FillCertificateDetail(GrdCertificateDetails, Convert.ToInt16(CmbFinYear.Text.ToString().Substring(0, 4)), Convert.ToInt16(CmbMonthCer.SelectedValue));
            GETDATACERNO();

            GrpSeeting.Visible = false;
            SetButton(true, 1);

        }
        /// <summary>
        /// Shows only the group box whose name is given and hides the other three; an unknown name
        /// hides all four.
        /// </summary>
        private void HideGroupBox(String GrpName)
        {
            if (GrpName == "GrpTDSDe")
                GrpTDSDe.Visible = true;
            else
                GrpTDSDe.Visible = false;

            if (GrpName == "GrpCerNo")
                GrpCerNo.Visible = true;
            else
                GrpCerNo.Visible = false;

            if (GrpName == "GRPAnnA")
                GRPAnnA.Visible = true;
            else
                GRPAnnA.Visible = false;

            if (GrpName == "GrpAnnB")
                GrpAnnB.Visible = true;
            else
                GrpAnnB.Visible = false;

        }

        /// <summary>
        /// Ann-A setup order matters. Var is set first because FillChallanDetail checks Var ==
        /// "TaskAnnA". Challans load before the challan grid reads CmbChallanNo, and the search
        /// combos fill before FillGridAnnA reads their values.
        /// </summary>
        private void TaskAnnA_Click(object sender, SmartItemClickEventArgs e)
        {
            if (Var == e.Item.Name) return;
            Var = e.Item.Name;
            GrpSeeting.Visible = false;
            CmdImportExcel.Visible = true;
            FillCombo();
            FillRate();
            FillComboSearch();
            HideGroupBox("GRPAnnA");
            FillChallanCOMBO();
            FillChallanDetail(GrdChallan);
            FillGridAnnA(Convert.ToInt16(CmbConNSearch.SelectedValue), Convert.ToInt16(CmbConRSearch.SelectedValue));
            SetButton(false, 0);
        }
        /// <summary>
        /// Ann-B follows the same order with its own combos, loading challans before
        /// FillChallanDetail reads CmbChallanD.
        /// </summary>
        private void TaskAnnB_Click(object sender, SmartItemClickEventArgs e)
        {
            if (Var == e.Item.Name) return;
            Var = e.Item.Name;
            GrpSeeting.Visible = false;
            CmdImportExcel.Visible = false;
            FillCmbFromDatabase();
            HideGroupBox("GrpAnnB");
            FillChallanCOMBO();
            FillChallanDetail(GrdCDetailAnnB);
            FillGridAnnB();
            SetButton(false, 0);
        }
        /// <summary>
        /// The contractor list holds each contractor with at least one works-contract award for the
        /// current nCodeNo, listed once because of Distinct. ClearSelection leaves nothing chosen.
        /// </summary>
        private void FillCombo()
        {
            DT = Con.Execute("Select Distinct b.nRecID,b.cConName  from tblworkscontaward as a left join tblcontractormaster as b  On a.nContId = b.nRecID  Where a.nCodeNo=" + Program.nCodeNo + "  ", "DATA");
            CmbConName.DataSource = DT;
            CmbConName.ValueMember = "nRecID";
            CmbConName.DisplayMember = "cConName";
            ClsCommon.ClearSelection(CmbConName);
        }
        /// <summary>
        /// Same contractor list, bound to the search combo.
        /// </summary>
        private void FillComboSearch()
        {
            DT = Con.Execute("Select Distinct b.nRecID,b.cConName  from tblworkscontaward as a left join tblcontractormaster as b  On a.nContId = b.nRecID  Where a.nCodeNo=" + Program.nCodeNo + "  ", "DATA");
            CmbConNSearch.DataSource = DT;
            CmbConNSearch.ValueMember = "nRecID";
            CmbConNSearch.DisplayMember = "cConName";
            ClsCommon.ClearSelection(CmbConNSearch);
        }
        /// <summary>
        /// Loads the contract reference numbers of the selected contractor's awards. Each value is
        /// the award's nRecID, which tblannexa.nRefId points to. With no contractor chosen, the old
        /// list stays.
        /// </summary>
        private void RefNo()
        {
            if (CmbConName.SelectedIndex != -1)
            {
                DT = Con.Execute("Select  Distinct a.nRecID,a.cContRefNo from tblworkscontaward as a left join tblcontractormaster as b  On a.nContId = b.nRecID  Where a.nCodeNo=" + Program.nCodeNo + " and a.nContId = " + CmbConName.SelectedValue + "", "DATA");
                CmbContNo.DataSource = DT;
                CmbContNo.ValueMember = "nRecID";
                CmbContNo.DisplayMember = "cContRefNo";
            }
        }
        private void RefNoSearch()
        {
            if (CmbConNSearch.SelectedIndex != -1)
            {
                DT = Con.Execute("Select  Distinct a.nRecID,a.cContRefNo from tblworkscontaward as a left join tblcontractormaster as b  On a.nContId = b.nRecID  Where a.nCodeNo=" + Program.nCodeNo + " and a.nContId = " + CmbConNSearch.SelectedValue + "", "DATA");
                CmbConRSearch.DataSource = DT;
                CmbConRSearch.ValueMember = "nRecID";
                CmbConRSearch.DisplayMember = "cContRefNo";
            }
        }
        /// <summary>
        /// Leaving the contractor combo refreshes the reference list for the contractor just
        /// chosen.
        /// </summary>
        private void CmbConName_Leave(object sender, EventArgs e)
        {
            RefNo();
        }
        /// <summary>
        /// Loads the Annexure B lists: suppliers (cType 'SUPP') as selling dealers, and the
        /// commodities of the current year and return.
        /// </summary>
        private void FillCmbFromDatabase()
        {
            DataTable DT = new DataTable();
            // This local DT shadows the form's DT field, so these bindings leave the table in the
            // field unchanged.
            DT = Con.Execute("Select cName  as `Name` ,nRecID from tblcustomer Where cType ='SUPP' and nCodeNo = '" + Program.nCodeNo + "'", "tbllistfill");
            CmbSellingDAB.DataSource = DT;
            CmbSellingDAB.DisplayMember = "Name";
            CmbSellingDAB.ValueMember = "nRecID";


            // Each commodity shows as "( rate+extra )name"; rate 4, extra 1 and name Cement give
            // "( 4+1 )Cement". Its value is the tblcommoditydetails nRecID, which
            // tblannexb.nCommId refers to.
            DT = Con.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + "  ", "DATA");
            CmbNCommdity.DataSource = DT;
            CmbNCommdity.DisplayMember = "CNAME";
            CmbNCommdity.ValueMember = "cCommID";

        }
    }

}
