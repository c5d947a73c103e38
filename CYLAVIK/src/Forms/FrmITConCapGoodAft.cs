/*
 * Lets the user view and edit capital-goods purchase amounts per financial year, with ITC earned,
 * ITC claimed and the balance carried forward, stored in tblitccgaft under the code number, year,
 * period, return and office held in Program. On load, SetGrid builds the columns and FillRecords
 * calls ViewLastYearData, which puts the latest saved row of each earlier year at the top, locked.
 * FillRecords then appends the rows saved for the current return. Cell edits recompute the balance
 * columns and flag the row, and CmdSave_Click inserts or updates only flagged rows.
 * btnImport_Click fills the current-year row from purchase registers and saves it at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmITConCapGoodAft : System.Windows.Forms.Form
    {
        public FrmITConCapGoodAft()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Shared by every query in the form: Execute with a table name returns a DataTable,
        /// Execute without one runs a statement, and ExecuteResult returns a single value.
        /// </summary>
        private DbConnection Con = new DbConnection();

        /// <summary>
        /// Column positions in the order SetGrid adds them. Some methods use the raw numbers
        /// instead (2, 4, 5, 6, 8, 9 for year, earned, claimed, balance, carried forward, edit
        /// flag), so reordering columns means updating both.
        /// </summary>
        private const int enumSNO = 0;
        private const int enumID = 1;
        private const int enumFYear = 2;
        private const int enumPAmt = 3;
        private const int enumITCErnCG = 4;
        private const int enumITCClmLP = 5;
        private const int enumBalAvail = 6;
        private const int enumITCClnDY = 7;
        private const int enumBITCCF = 8;
        private const int enumEdit = 9;
        private const int enumDel = 10;
        private const int enumLoc = 11;

        /// <summary>
        /// The grid must be built before FillRecords writes cells by column index.
        /// </summary>
        private void FrmITConCapGoodAft_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            SetGrid();
            FillRecords();
        }

        /// <summary>
        /// Clears both rows and columns so the layout can be rebuilt from scratch each time.
        /// </summary>
        private void SetGrid()
        {

            DGvITCG.RowHeadersVisible = false;
            DGvITCG.ColumnHeadersVisible = true;

            DGvITCG.Rows.Clear();
            DGvITCG.Columns.Clear();

            ClsCommon.AddColumnText(DGvITCG, "Sr.No");
            ClsCommon.AddColumnText(DGvITCG, "id");

            // Builds the pipe-separated option list for the year combo, one "Y-(Y+1)" entry per
            // year from the fixed first year through Program.cFinYear. The trailing pipe is
            // trimmed afterwards. Program.cFinYear must be a plain numeric year or Convert.ToInt32
            // throws.
            string strFinYear = "";
            for (int i = 2008; i <= Convert.ToInt32(Program.cFinYear); i++)
            {
                strFinYear = strFinYear + i + "-" + (i + 1) + "|";
            }
            strFinYear = strFinYear.TrimEnd(new char[] { '|' });


            ClsCommon.AddColumnCombo(DGvITCG, "Financial Year", strFinYear);

            ClsCommon.AddColumnText(DGvITCG, "Purchase Amount", 14);
            ClsCommon.AddColumnText(DGvITCG, "ITC earned on Capital Goods", 14);
            ClsCommon.AddColumnText(DGvITCG, "ITC Claimed up to last period", 14);
            ClsCommon.AddColumnText(DGvITCG, "Balance Available", 14);
            ClsCommon.AddColumnText(DGvITCG, "ITC Claimed During the Year", 14);
            ClsCommon.AddColumnText(DGvITCG, "Balance ITC Carried Forward", 14);

            ClsCommon.AddColumnText(DGvITCG, "edit");
            ClsCommon.AddColumnDelBtn(DGvITCG, "Delete");
            ClsCommon.AddColumnText(DGvITCG, "Loc");

            ClsCommon.GrdReadOnlyCol(DGvITCG, 2, true);
            ClsCommon.GrdReadOnlyCol(DGvITCG, 8, true);


            DGvITCG.Columns[enumID].Visible = false;
            DGvITCG.Columns[enumEdit].Visible = false;
            DGvITCG.Columns[enumLoc].Visible = false;
            DGvITCG.Columns[enumSNO].ReadOnly = true;
            DGvITCG.Columns[enumSNO].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            // Column 6 is Balance Available. CellEndEdit and the loaders derive it from columns 4
            // and 5, so it is read-only and shaded like Sr.No.
            DGvITCG.Columns[6].ReadOnly = true;
            DGvITCG.Columns[6].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;

            DGvITCG.Columns[enumSNO].Width = 70;// "Sr.No
            DGvITCG.Columns[2].Width = 150;// "Financial Y
            DGvITCG.Columns[3].Width = 120;// "Purchase Amt
            DGvITCG.Columns[4].Width = 130;// "ITC earned on capit
            DGvITCG.Columns[5].Width = 120;// "ITC claimed up to 
            DGvITCG.Columns[6].Width = 110;// "Balance Available
            DGvITCG.Columns[enumITCClnDY].Width = 110;// "ITC Claimed During the Year

            DGvITCG.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGvITCG.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGvITCG.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGvITCG.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGvITCG.Columns[enumITCClnDY].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGvITCG.Columns[enumBITCCF].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Any edit writes "1" into the hidden edit column (9), which is the flag CmdSave_Click
        /// looks for. Balance is earned minus claimed up to last period, and carried forward is
        /// balance minus claimed during the year.
        /// </summary>
        private void DGvITCG_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DGvITCG[9, e.RowIndex].Value = "1";

            if (e.ColumnIndex == 4 || e.ColumnIndex == 5)
            {
                // Editing earned or claimed-last-period recomputes both derived columns. For
                // example, earned 1000 and claimed 300 give a balance of 700; with 200 claimed
                // this year, carried forward becomes 500.
                DGvITCG[6, e.RowIndex].Value = ClsCommon.val(Convert.ToString(DGvITCG[4, e.RowIndex].Value))
                                    - ClsCommon.val(Convert.ToString(DGvITCG[5, e.RowIndex].Value));
                DGvITCG[8, e.RowIndex].Value = ClsCommon.val(Convert.ToString(DGvITCG[6, e.RowIndex].Value))
                                    - ClsCommon.val(Convert.ToString(DGvITCG[enumITCClnDY, e.RowIndex].Value));
            }


            // Changing only the claimed-during-year value leaves the balance unchanged and
            // recomputes carried forward alone.
            if (e.ColumnIndex == enumITCClnDY)
            {
                DGvITCG[enumBITCCF, e.RowIndex].Value = ClsCommon.val(Convert.ToString(DGvITCG[6, e.RowIndex].Value))
                                    - ClsCommon.val(Convert.ToString(DGvITCG[enumITCClnDY, e.RowIndex].Value));
            }


            if (e.ColumnIndex == enumITCClnDY)
            {
                // A claim above the balance is rejected. For example, with a balance of 700,
                // entering 800 shows the message and blanks the claim cell.
                if (ClsCommon.val(Convert.ToString(DGvITCG[6, e.RowIndex].Value)) < ClsCommon.val(Convert.ToString(DGvITCG[enumITCClnDY, e.RowIndex].Value)))
                {
                    MessageBox.Show("Amount cannot be more than balance Amount", "Zen Up VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    DGvITCG[enumITCClnDY, e.RowIndex].Value = "";
                }
            }
        }

        /// <summary>
        /// The grid reuses one TextBox-derived editing control across cells. The KeyPress handler
        /// is always detached first so it never stacks, and is reattached only for the numeric
        /// columns 3 to 8.
        /// </summary>
        private void DGvITCG_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txtEdit = e.Control as TextBox;
                txtEdit.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);

                if (DGvITCG.CurrentCell.ColumnIndex == 3 || DGvITCG.CurrentCell.ColumnIndex == 4 || DGvITCG.CurrentCell.ColumnIndex == 5 || DGvITCG.CurrentCell.ColumnIndex == 6 || DGvITCG.CurrentCell.ColumnIndex == 7 || DGvITCG.CurrentCell.ColumnIndex == 8)
                {
                    txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

        /// <summary>
        /// Only digits and backspace (char 8) pass. A decimal point, minus sign or any other key
        /// shows the message and is swallowed, so typed amounts are whole non-negative numbers.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {

            if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != 8))
            {
                MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
            }
            else { e.Handled = false; }
        }

        private void DGvITCG_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>
        /// Returns without saving when Program.CheckLock() is false. A row is saved only when its
        /// earned value is nonzero and its edit flag is "1", so an edited row with zero earned is
        /// skipped. The two balance columns are not stored; the loaders recompute them.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            string sqry = string.Empty;
            if (!(Program.CheckLock())) { return; }
            double ID = 0;
            for (int iCnt = 0; iCnt < DGvITCG.Rows.Count; iCnt++)
            {
                if (ClsCommon.val(Convert.ToString(DGvITCG[4, iCnt].Value)) != 0 && Convert.ToString(DGvITCG.Rows[iCnt].Cells[enumEdit].Value) == "1")
                {
                    if (Convert.ToString(DGvITCG[enumID, iCnt].Value) == "")
                    {
                        // The next id is max(nRecID)+1, queried after each insert, so two new rows
                        // in one save get consecutive ids (for example 8, then 9 after a max of
                        // 7).
                        ID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from TblITCCGAft"));
                    }
                    else { ID = Convert.ToInt32(DGvITCG[enumID, iCnt].Value); }

                    // An empty id cell means the row has never been saved, so it is inserted with
                    // the full return context. Otherwise it is updated by id within the same
                    // context.
                    if (Convert.ToString(DGvITCG[enumID, iCnt].Value) == "")
                    {
                        sqry = " INSERT INTO tblitccgaft(nRecID,nCodeNo,nFinYear,";
                        sqry = sqry + "nPeriod,nReturnID,nOfficeID,cTFinYear,nPurAmt,nITCErnCG,";
                        sqry = sqry + "nITCClmLP,nITCClmDy) values (" + ID + "," + Program.nCodeNo + ",'" + Program.cFinYear
                                        + "'," + Program.nPeriod + "," + Program.nReturnID + "," + Program.nOfficeID;
                        sqry = sqry + ",'" + Convert.ToString(DGvITCG[enumFYear, iCnt].Value) + "'," + ClsCommon.val(Convert.ToString(DGvITCG[enumPAmt, iCnt].Value))
                                      + "," + ClsCommon.val(Convert.ToString(DGvITCG[enumITCErnCG, iCnt].Value)) + "," + ClsCommon.val(Convert.ToString(DGvITCG[enumITCClmLP, iCnt].Value)) + "," + ClsCommon.val(Convert.ToString(DGvITCG[enumITCClnDY, iCnt].Value)) + ")";

                    }
                    else
                    {
                        sqry = " UPDATE tblitccgaft SET ";
                        sqry = sqry + "cTFinYear='" + Convert.ToString(DGvITCG[enumFYear, iCnt].Value);
                        sqry = sqry + "',nPurAmt=" + ClsCommon.val(Convert.ToString(DGvITCG[enumPAmt, iCnt].Value)) + ",nITCErnCG=" + ClsCommon.val(Convert.ToString(DGvITCG[enumITCErnCG, iCnt].Value)) +
                        ",nITCClmLP=" + ClsCommon.val(Convert.ToString(DGvITCG[enumITCClmLP, iCnt].Value)) + ",nITCClmDy=" + ClsCommon.val(Convert.ToString(DGvITCG[enumITCClnDY, iCnt].Value));
                        sqry = sqry + " where nRecID=" + ID + " and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear;
                        sqry = sqry + "' and nPeriod=" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID;

                    }
                    Con.Execute(sqry);
                    // Clearing the flag and writing the id back means the next save updates this
                    // row instead of inserting it again.
                    DGvITCG.Rows[iCnt].Cells[enumEdit].Value = "";
                    DGvITCG.Rows[iCnt].Cells[enumID].Value = ID;
                }
            }

            // Reverses what CellBeginEdit set, returning the buttons to their idle state.
            CmdExit.Text = "E&xit";
            CmdSave.Enabled = false;
        }

        /// <summary>
        /// While edits are pending, CellBeginEdit labels this button Cancel. Cancelling reloads
        /// from the database and drops unsaved edits; otherwise the button closes the form.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                CmdExit.Text = "E&xit";
                CmdSave.Enabled = false;
                FillRecords();
            }
            else
                this.Close();
        }
        /// <summary>
        /// ViewLastYearData clears the grid and adds earlier-year rows, so current-return rows are
        /// appended after them. Their serial numbers continue from that count.
        /// </summary>
        private void FillRecords()
        {
            ViewLastYearData();
            // Both branches yield Rows.Count, the index of the next row to be added.
            int RowIDX = DGvITCG.Rows.Count == 0 ? 0 : DGvITCG.Rows.Count;
            string sqry = "SELECT * FROM tblitccgaft";
            sqry = sqry + " where  nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear;
            sqry = sqry + "' and nPeriod=" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and nOfficeID=" + Program.nOfficeID;
            System.Data.DataTable dtb = Con.Execute(sqry, "tblitccgaft");


            if (dtb.Rows.Count > 0)
            {
                // cnt walks the query result while RowIDX walks grid rows; both advance together.
                for (int cnt = 0; cnt < dtb.Rows.Count; cnt++, RowIDX++)
                {
                    DGvITCG.Rows.Add();
                    DGvITCG[enumID, RowIDX].Value = dtb.Rows[cnt]["nRecID"];
                    DGvITCG[enumSNO, RowIDX].Value = RowIDX + 1;
                    DGvITCG[enumFYear, RowIDX].Value = dtb.Rows[cnt]["cTFinYear"];
                    DGvITCG[enumPAmt, RowIDX].Value = dtb.Rows[cnt]["nPurAmt"];
                    DGvITCG[enumITCErnCG, RowIDX].Value = dtb.Rows[cnt]["nITCErnCG"];
                    DGvITCG[enumITCClmLP, RowIDX].Value = dtb.Rows[cnt]["nITCClmLP"];
                    DGvITCG[enumBalAvail, RowIDX].Value = ClsCommon.val(Convert.ToString(DGvITCG[enumITCErnCG, RowIDX].Value))
                                                    - ClsCommon.val(Convert.ToString(DGvITCG[enumITCClmLP, RowIDX].Value));
                    DGvITCG[enumITCClnDY, RowIDX].Value = dtb.Rows[cnt]["nITCClmDy"];
                    // Computed straight from the stored values; equals earned minus
                    // claimed-last-period minus claimed-during-year, matching the balance column
                    // minus column 7.
                    DGvITCG[enumBITCCF, RowIDX].Value = Convert.ToDouble(dtb.Rows[cnt]["nITCErnCG"]) - Convert.ToDouble(dtb.Rows[cnt]["nITCClmLP"]) - Convert.ToDouble(dtb.Rows[cnt]["nITCClmDy"]);
                }
            }
            else
            {
                // With nothing saved for the current return, one blank row is offered, prefilled
                // with the current year label and the next serial number.
                DGvITCG.Rows.Add();
                DGvITCG[enumFYear, DGvITCG.Rows.Count - 1].Value = Convert.ToInt32(Program.cFinYear) + "-" + (Convert.ToInt32(Program.cFinYear) + 1);
                DGvITCG[enumSNO, DGvITCG.Rows.Count - 1].Value = DGvITCG.Rows.Count;
            }
        }
        /// <summary>
        /// Returns one clause ending in "Or" that matches rows of the given year at its last return
        /// period and that period's highest return id. If the year has no periods, the period is 0
        /// and the return id is -1. The caller strips the final "Or".
        /// </summary>
        private string strCrtLastYear(string strFyear)
        {
            string strReturn = "";
            Int32 iPrd = 0;
            iPrd = GetLastPeriod(strFyear, false);
            strReturn = "(nCodeNo=" + Program.nCodeNo + " and  nFinYear='" + strFyear + "' And nperiod=" + iPrd + " And nReturnID=" + GetLastReturnID(strFyear, iPrd) + ") Or";
            return strReturn;
        }
        /// <summary>
        /// Loads, read-only, the rows saved at the last return of each earlier year that has data
        /// for this code number. Returns with an empty grid when there is no earlier year.
        /// </summary>
        private void ViewLastYearData()
        {
            DGvITCG.Rows.Clear();
            string sqry = "";
            sqry = "SELECT * FROM tblitccgaft";
            sqry = sqry + " where  nCodeNo=" + Program.nCodeNo + " and ";

            // convert(nFinYear, signed) compares the stored year text numerically with the current
            // year.
            System.Data.DataTable dtb = Con.Execute("Select Distinct nFinYear From tblitccgaft Where nCodeNo=" + Program.nCodeNo + " and convert(nFinYear,signed)<"
                                + Convert.ToInt32(Program.cFinYear), "Data");

            string strLYear = "";
            if (dtb.Rows.Count > 0)
            {
                for (int cnt = 0; cnt < dtb.Rows.Count; cnt++)
                {
                    strLYear = strLYear + strCrtLastYear(Convert.ToString(dtb.Rows[cnt][0]));
                }
            }

            if (!string.IsNullOrEmpty(strLYear))
            {
                // Drops the trailing "Or" left by the last strCrtLastYear clause.
                strLYear = strLYear.Remove(strLYear.LastIndexOf("Or"));
            }
            else
                return;
            if (!string.IsNullOrEmpty(strLYear))
                sqry = sqry + strLYear;

            System.Data.DataTable dt = Con.Execute(sqry, "tblitccgaft");
            if (dt.Rows.Count > 0)
            {
                // The grid was cleared at the top, so grid row index equals result row index here.
                for (int cnt = 0; cnt < dt.Rows.Count; cnt++)
                {
                    DGvITCG.Rows.Add();
                    DGvITCG[enumSNO, cnt].Value = cnt + 1;
                    DGvITCG[enumFYear, cnt].Value = dt.Rows[cnt]["cTFinYear"];
                    DGvITCG[enumPAmt, cnt].Value = Convert.ToDouble(dt.Rows[cnt]["nPurAmt"]);
                    DGvITCG[enumITCErnCG, cnt].Value = Convert.ToDouble(dt.Rows[cnt]["nITCErnCG"]);
                    DGvITCG[enumITCClmLP, cnt].Value = Convert.ToDouble(dt.Rows[cnt]["nITCClmLP"]);
                    DGvITCG[enumBalAvail, cnt].Value = ClsCommon.val(Convert.ToString(DGvITCG[enumITCErnCG, cnt].Value)) - ClsCommon.val(Convert.ToString(DGvITCG[enumITCClmLP, cnt].Value));
                    DGvITCG[enumITCClnDY, cnt].Value = Convert.ToDouble(dt.Rows[cnt]["nITCClmDy"]);
                    DGvITCG[enumBITCCF, cnt].Value = ClsCommon.val(Convert.ToString(DGvITCG[enumBalAvail, cnt].Value))
                                    - ClsCommon.val(Convert.ToString(DGvITCG[enumITCClnDY, cnt].Value));
                }
                LockGrid();
            }
        }
        /// <summary>
        /// Makes every row except the last read-only and shaded, and sets its Loc cell to "1",
        /// which CellClick checks before allowing a delete. The last row is locked only when the
        /// current year already has earlier return periods. LockGrid is called before
        /// current-return rows are appended, so that last row is the last earlier-year row.
        /// </summary>
        private void LockGrid()
        {
            bool blnLock = false;
            System.Data.DataTable dtb = Con.Execute("Select count(*) as cnt from tblreturnPeriod Where nCodeNo='" + Program.nCodeNo + "' And nPeriod< "
                                          + Program.nPeriod + " And nFinYear='" + Program.cFinYear + "'", "");
            if (dtb.Rows.Count > 0)
            {
                if (Convert.ToInt32(dtb.Rows[0][0]) != 0) blnLock = true;
            }


            for (int cnt = 0; cnt < DGvITCG.Rows.Count; cnt++)
            {
                if (cnt == DGvITCG.Rows.Count - 1)
                {
                    if (blnLock)
                    {
                        DGvITCG.Rows[cnt].ReadOnly = true;
                        DGvITCG.Rows[cnt].DefaultCellStyle.BackColor = Color.Beige;
                        DGvITCG[enumLoc, cnt].Value = "1";
                    }
                }
                else
                {
                    DGvITCG.Rows[cnt].ReadOnly = true;
                    DGvITCG.Rows[cnt].DefaultCellStyle.BackColor = Color.Beige;
                    DGvITCG[enumLoc, cnt].Value = "1";
                }
            }
        }
        /// <summary>
        /// Finds the highest period saved for the previous year under this return and office, then
        /// reads nITCClmDy from the row at that period with the previous year's highest return id.
        /// Returns 0 when either lookup finds nothing.
        /// </summary>
        private double GetLastYealCFAmt()
        {
            double dblReturn = 0;
            string sqry = "Select ifnull(max(nPeriod),0) from tblitccgaft where ";
            sqry = sqry + " nCodeNo=" + Program.nCodeNo + " And nFinYear='" + (Convert.ToInt32(Program.cFinYear) - 1);
            sqry = sqry + "' And nReturnID=" + Program.nReturnID + " And nOfficeID=" + Program.nOfficeID;
            System.Data.DataTable dt = Con.Execute(sqry, "tblitccgaft");
            if (dt.Rows.Count > 0)
            {
                if (Convert.ToInt32(dt.Rows[0][0]) != 0)
                {
                    sqry = "Select * from tblitccgaft where ";
                    sqry = sqry + " nCodeNo=" + Program.nCodeNo + " And nFinYear='" + (Convert.ToInt32(Program.cFinYear) - 1);
                    sqry = sqry + "' And nPeriod=" + Convert.ToInt32(dt.Rows[0][0]) + " And nReturnID=" + GetLastReturnID((Convert.ToInt32(Program.cFinYear) - 1).ToString()) + " And nOfficeID=" + Program.nOfficeID;
                    System.Data.DataTable dtb = Con.Execute(sqry, "tblitccgaft");
                    if (dtb.Rows.Count > 0)
                    {
                        dblReturn = Convert.ToDouble(dtb.Rows[0]["nITCClmDy"]);
                    }
                }
            }
            return dblReturn;
        }

        /// <summary>
        /// After confirmation, sums purchase amount and tax over this return's capital-goods rows
        /// from the two purchase table ids. Tax comes from Program.CalcTax, whose fourth argument
        /// is 1 or 0 following nWTIncluded. Each grid row whose year label starts with the current
        /// year then gets these totals, and the form saves immediately. The claimed-during-year
        /// cell is not changed.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            string sqry = string.Empty;
            Double dblCGPurchase = 0;
            Double dblPurchase = 0;
            Double dblTaxAmount = 0;
            Double dblITCClaimDY = 0;
            if (MessageBox.Show("Are You Sure You Want To Import ?", "Zen UP VAT",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;

             sqry = "select TPR.*,cRate,cAddRate from tblpurunregister TPR left join ";
            sqry += " tblcommoditydetails COM on TPR.ncommid=COM.nRecID Where TPR.cType='Capital Goods' ";
            sqry += " And TPR.nCodeNo=" + Program.nCodeNo + " And TPR.nFinYear='" + Program.cFinYear;
            sqry += "' And TPR.nPeriod = " + Program.nPeriod + " And TPR.nReturnID="
                            + Program.nReturnID + " And TPR.nOfficeID=" + Program.nOfficeID;
             sqry += " And (cTableID='PURREGVATGOODS' Or cTableID='PURUNREGVATGOODS')";

                DataTable dtb = Con.Execute(sqry, "tblpurunregister");
                for (int cnt = 0; cnt < dtb.Rows.Count; cnt++)
                {
                    if (Convert.ToInt32(dtb.Rows[cnt]["nWTIncluded"]) == 1)
                    {
                        dblITCClaimDY = Program.CalcTax(Convert.ToDouble(dtb.Rows[cnt]["cRate"]), Convert.ToDouble(dtb.Rows[cnt]["cAddRate"]), Convert.ToDouble(dtb.Rows[cnt]["nAmt"]), 1, true);
                    }
                    else
                    {
                        dblITCClaimDY = Program.CalcTax(Convert.ToDouble(dtb.Rows[cnt]["cRate"]), Convert.ToDouble(dtb.Rows[cnt]["cAddRate"]), Convert.ToDouble(dtb.Rows[cnt]["nAmt"]), 0, true);
                    }

                    dblTaxAmount += dblITCClaimDY;
                    dblCGPurchase += Convert.ToDouble(dtb.Rows[cnt]["nAmt"]);
                }

                for (int cnt = 0; cnt < DGvITCG.Rows.Count; cnt++)
                {
                    // The first four characters of a label such as "Y-(Y+1)" are the starting
                    // year, compared with Program.cFinYear.
                    if (Convert.ToString(DGvITCG[enumFYear, cnt].Value).Substring(0, 4) == Program.cFinYear)
                    {

                        DGvITCG[enumPAmt, cnt].Value = dblCGPurchase;

                       
                        // Earned is this return's tax plus the carried-forward balance of the
                        // previous return. Claimed-last-period is reset to 0, so balance and
                        // carried forward both equal earned, and the row is flagged for saving.
                        Double dblLPBal = GetLastPeriodBal(); 

                        DGvITCG[enumITCErnCG, cnt].Value = dblTaxAmount + dblLPBal;
                        DGvITCG[enumITCClmLP, cnt].Value = "0";
                        DGvITCG[enumBalAvail, cnt].Value = dblTaxAmount + dblLPBal;
                        DGvITCG[enumBITCCF, cnt].Value = dblTaxAmount + dblLPBal;
                        DGvITCG.Rows[cnt].Cells[enumEdit].Value = "1";
                    }
                }


            CmdSave_Click(null,null);
        }

        /// <summary>
        /// Returns the latest return period recorded for a year, or 0 if there is none. With
        /// blnCurYear, only periods before Program.nPeriod count. Results are sorted by year, then
        /// by a computed rank: period 5 ranks 50, period 14 ranks (14-12)*30+1 = 61, and periods of
        /// 17 or more rank 121, so period 14 outranks period 5.
        /// </summary>
        private int GetLastPeriod(string strFinYear, bool blnCurYear)
        {
            int iPeriod = 0;
            System.Data.DataTable dt = new System.Data.DataTable();
            string sqry = "Select if(nPeriod<13,nPeriod*10,if(nPeriod<17,(nPeriod-12)*30+1,121))Last ,nFinYear,nPeriod from tblreturnperiod";
            sqry = sqry + " Where nCodeNo=" + Program.nCodeNo + " and (nFinYear='" + strFinYear + "') ";
            if (blnCurYear)
            {
                sqry = sqry + " And nPeriod <" + Program.nPeriod;
            }
            sqry += " order by 2 desc,1 desc";
            dt = Con.Execute(sqry, "Data");
            if (dt.Rows.Count > 0)
            {
                // Both branches take the first sorted row; blnCurYear only changes the filter.
                if (!blnCurYear)
                    iPeriod = Convert.ToInt32(dt.Rows[0]["nPeriod"]);
                else
                    if (dt.Rows.Count > 0)
                    {
                        iPeriod = Convert.ToInt32(dt.Rows[0]["nPeriod"]);
                    }
            }
            return iPeriod;

        }
        /// <summary>
        /// Returns the carried-forward amount of the most recent earlier return. It looks first at
        /// earlier periods of the current year, then at the last period of the previous year, and
        /// returns 0 when neither exists or no row is stored. The value is (earned - claimed last
        /// period) - claimed during year at that year, period and highest return id.
        /// </summary>
        private double GetLastPeriodBal()
        {

            Double dblBal = 0;
            string strFYear = "";
            int iPeriod = GetLastPeriod(Program.cFinYear, true);
            int iRid = GetLastReturnID(Program.cFinYear, iPeriod);
            if (iPeriod == 0 || iPeriod == Program.nPeriod)
            {
                iPeriod = GetLastPeriod((Convert.ToInt32(Program.cFinYear) - 1).ToString(), false);
                if (iPeriod == 0)
                    return 0;
                strFYear = (Convert.ToInt32(Program.cFinYear) - 1).ToString();
                iRid = GetLastReturnID(strFYear, iPeriod);
            }
            else
            {
                strFYear = Program.cFinYear;
            }
            System.Data.DataTable dt = Con.Execute("Select ((nITCErnCG-nITCClmLP)-nITCClmDy) As ITCCF from tblitccgaft Where nFinYear='" + strFYear + "' And nCodeNo=" + Program.nCodeNo + " And nPeriod="
                              + iPeriod + " And nReturnID=" + iRid + "", "Data");
            if (dt.Rows.Count > 0)
            {
                dblBal = Convert.ToDouble(dt.Rows[0][0]);
            }

            return dblBal;
        }

        /// <summary>
        /// Sums nITCClmDy for the year and office, limited to the period and return pairs from
        /// GetReturnQry. An empty sum comes back as DBNull and yields 0.
        /// </summary>
        private double GetITCClaimedDY(string strFyear, bool blnAddCurrentPrd)
        {
            string sqry = string.Empty;
            Double dblval = 0;
            sqry = "SELECT Sum(nITCClmDy) As AmtClm FROM tblitccgaft WHERE ";
            sqry = sqry + " nCodeNo=" + Program.nCodeNo + " And nFinYear='" + strFyear;
            sqry = sqry + "' And nOfficeID=" + Program.nOfficeID;
            sqry = sqry + " And " + GetReturnQry(strFyear, blnAddCurrentPrd) + "";
            System.Data.DataTable dt = Con.Execute(sqry, "tblitccgaft");
            if (dt.Rows.Count > 0)
            {
                if (!(dt.Rows[0][0] == System.DBNull.Value))
                    dblval = Convert.ToDouble(dt.Rows[0][0]);
            }

            return dblval;
        }
        /// <summary>
        /// Builds "(nPeriod=p And nReturnid=r) OR" for each distinct return period of
        /// Program.cFinYear, optionally only those before Program.nPeriod, with r from
        /// GetLastReturnID for strFYear. The final "OR" is then removed.
        /// </summary>
        private string GetReturnQry(string strFYear, bool blnAddCurrentPrd)
        {
            string strTemp = "";
            string sqry = "";
            sqry = "Select distinct nperiod from tblreturnperiod Where nCodeNo=" + Program.nCodeNo + " And  nFinYear='"
                         + Program.cFinYear + "'";
            if (!blnAddCurrentPrd) sqry = sqry + " And nperiod <" + Program.nPeriod;
            System.Data.DataTable dt = Con.Execute(sqry, "Data");
            if (dt.Rows.Count > 0)
            {
                for (int x = 0; x < dt.Rows.Count; x++)
                {
                    strTemp = strTemp + "(nPeriod=" + Convert.ToString(dt.Rows[x][0]) + " And nReturnid=" + GetLastReturnID(strFYear, Convert.ToInt32(dt.Rows[x][0])) + ") OR";
                }

            }

            strTemp = strTemp.Remove(strTemp.LastIndexOf("OR"));
            return strTemp;
        }
        /// <summary>
        /// Highest return id for the year at Program.nPeriod. ifnull makes this 0 when there is
        /// none; -1 is returned only if the query yields no row.
        /// </summary>
        private int GetLastReturnID(string strFYear)
        {
            Int32 iTemp = -1;
            System.Data.DataTable dt = Con.Execute("Select ifnull(max(nReturnId),0) As maxRid from tblreturnperiod Where nFinYear='" + strFYear
                        + "' And nPeriod=" + Program.nPeriod + " And nCodeNo=" + Program.nCodeNo, "Data");
            if (dt.Rows.Count > 0)
            {
                iTemp = Convert.ToInt32(dt.Rows[0][0]);
            }
            return iTemp;
        }

        /// <summary>
        /// Highest return id for the given year and period, or -1 when none exists, so clauses
        /// built from it carry -1 in that case.
        /// </summary>
        private int GetLastReturnID(string strFYear, int iPeriod)
        {
            Int32 iTemp = -1;
            System.Data.DataTable dt = Con.Execute("Select ifnull(max(nReturnId),-1) As maxRid from tblreturnperiod Where nFinYear='" + strFYear
                        + "' And nPeriod=" + iPeriod + " And nCodeNo=" + Program.nCodeNo, "Data");
            if (dt.Rows.Count > 0)
            {
                iTemp = Convert.ToInt32(dt.Rows[0][0]);
            }
            return iTemp;
        }

        /// <summary>
        /// Starting any edit switches Exit to Cancel and enables Save until CmdSave_Click or Cancel
        /// reverses it.
        /// </summary>
        private void DGvITCG_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            CmdExit.Text = "&Cancel";
            CmdSave.Enabled = true;
        }


        /// <summary>
        /// Only clicks on the Delete column of a data row (not the header at -1) act. Rows with Loc
        /// "1" are refused. Otherwise the click needs CheckLock and confirmation, deletes the
        /// stored record by nRecId if it has an id, and removes the grid row, ignoring any removal
        /// error.
        /// </summary>
        private void DGvITCG_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == enumDel)
                {
                    if (ClsCommon.val(Convert.ToString(DGvITCG[enumLoc, e.RowIndex].Value)) != 1)
                    {
                        if (!(Program.CheckLock())) return;
                        if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT"
                                   , MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            if (Convert.ToString(DGvITCG[enumID, e.RowIndex].Value) != "")
                            {
                                Con.Execute("Delete From tblitccgaft where nRecId =" + Convert.ToString(DGvITCG[enumID, e.RowIndex].Value));
                            }

                            try
                            {
                                DGvITCG.Rows.RemoveAt(e.RowIndex);
                            }
                            catch
                            {

                            }
                            // Keeps at least one row, labelled with the current year, if the last
                            // row was removed.
                            if (DGvITCG.Rows.Count == 0)
                            {
                                DGvITCG.Rows.Add();
                                DGvITCG[enumFYear, DGvITCG.Rows.Count - 1].Value = Convert.ToInt32(Program.cFinYear) + "-" + (Convert.ToInt32(Program.cFinYear) + 1);
                            }
                            ClsCommon.SetReIndex(DGvITCG, enumSNO);
                            // Reloads the whole grid from the database, so unsaved edits in other
                            // rows are discarded after a delete.
                            FillRecords();
                        }
                    }
                    else
                    {
                        MessageBox.Show("You Can not delete, It is locked", "ZenUp Vat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

            }
        }
    }
}
