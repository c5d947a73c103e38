/*
 * Shows and edits an eight-row grid for ITC on capital goods, claimed in a fixed number of
 * instalments, and reads and writes rows of tblitccgason through one DbConnection. On load,
 * SetGrid builds the grid and SetPeriodCity sets noOfInst (6 for Month, 4 for Quarter).
 * FillRecords then fills column 1 or column 2, depending on Program.cFinYear. It uses this
 * return's saved row when there is one, or builds starting figures from earlier periods. Starting
 * an edit turns Exit into Cancel and enables Save, and CellEndEdit recomputes the derived rows.
 * Save inserts or updates one row, choosing by the hidden ID in row 7, and Cancel reloads
 * everything in the load order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYLAVIK;
namespace CYLAVIK.Forms
{
    public class FrmITConCapGoodsAsOn : Form
    {
        /// <summary>
        /// Column indexes into DGVITC: 0 is the description column, 1 holds the first year's
        /// figures and 2 the second year's.
        /// </summary>
        const int enumDes = 0;
        const int enum0809 = 1;
        const int enum0910 = 2;
        GroupBox grpITC;
        Label label1;
        ComboBox cboPer;
        DataGridView DGVITC;
        Button CmdExit;
        Button CmdSave;
        /// <summary>
        /// Total instalments the credit is spread over. SetPeriodCity and
        /// cboPer_SelectedIndexChanged set it. The balance rows and the row 0 limit in CellEndEdit
        /// are derived from it.
        /// </summary>
        int noOfInst = 6;
        /// <summary>
        /// One connection object shared by every query and write in the form.
        /// </summary>
        DbConnection Con = new DbConnection();

        private System.ComponentModel.IContainer components = null;

        public FrmITConCapGoodsAsOn()
        {
            InitializeComponent();
        }
        /// <summary>
        /// SetGrid must run first, because it adds the two combo items that SetPeriodCity selects
        /// by index. Setting SelectedIndex also raises cboPer_SelectedIndexChanged, which sets
        /// noOfInst again.
        /// </summary>
        private void FrmITConCapGoodsAsOn_Load(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            SetGrid();
            // The stored periodicity is read first, as Cancel does, so the balances are computed
            // with its number of instalments.
            SetPeriodCity();
            FillRecords();
            // When the year is "2008", column 2 is made read-only and hidden. When it is "2009",
            // column 1 (the prior year's totals) is made read-only and column 2 stays editable.
            if (Program.cFinYear == "2008")
                LockField(2, true);
            if (Program.cFinYear == "2009")
                LockField(1);
           
        }
        /// <summary>
        /// Filters only on the client code, so a row saved in any year, for any return, fixes the
        /// periodicity. A stored nInsPeriod of 0 selects Month and any other value selects Quarter.
        /// The stored value is the combo index written by Save. Once a row exists the combo is
        /// disabled; with no row the default is Month and the combo stays open.
        /// </summary>
        private void SetPeriodCity()
        {
            DataTable dtTmp1 = Con.Execute("select * FROM tblitccgason Where ncodeno=" + Program.nCodeNo, "Data");
            if (dtTmp1.Rows.Count > 0)
            {
                if (Convert.ToInt32(dtTmp1.Rows[0]["nInsPeriod"]) == 0)
                {
                    cboPer.SelectedIndex = 0;
                    cboPer.Enabled = false;
                    noOfInst = 6;
                }
                else
                {
                    cboPer.SelectedIndex = 1;
                    cboPer.Enabled = false;
                    noOfInst = 4;
                }
            }
            else
            {
                cboPer.SelectedIndex = 0;
                noOfInst = 6;
            }
        }
       
        /// <summary>
        /// Clears and rebuilds the columns, rows and labels. Cancel calls it again, so anything
        /// shown before is discarded.
        /// </summary>
        private void SetGrid()
        {
            cboPer.Items.Add("Month");
            cboPer.Items.Add("Quarter");
            DGVITC.RowHeadersVisible = false;
            DGVITC.ColumnHeadersVisible = true;
            DGVITC.Rows.Clear();
            DGVITC.Columns.Clear();
            ClsCommon.AddColumnText(DGVITC, "Description");
            ClsCommon.AddColumnText(DGVITC, "2008-2009(ITC Amount)", 14);
            ClsCommon.AddColumnText(DGVITC, "2009-2010(ITC Amount)", 14);
            // The rows are: 0 instalments claimed, 1 instalments left, 2 earned, 3 claimed to last
            // period, 4 balance (2 minus 3), 5 claimed now, 6 carried forward (4 minus 5), and 7 a
            // hidden nRecID that Save reads.
            DGVITC.Rows.Add(8);
            DGVITC[enumDes, 0].Value = "No Of installment already claimed";
            DGVITC[enumDes, 1].Value = "Balance Installment available";
            DGVITC[enumDes, 2].Value = "ITC earned capital goods";
            DGVITC[enumDes, 3].Value = "ITC claimed up to last period";
            DGVITC[enumDes, 4].Value = "Balance available";
            DGVITC[enumDes, 5].Value = "ITC claimed during the period";
            DGVITC[enumDes, 6].Value = "Balance ITC carried forward";
            DGVITC[enumDes, 7].Value = "ID";
            DGVITC.Columns[0].ReadOnly = true;
            DGVITC.Columns[0].DefaultCellStyle.BackColor = Color.Beige;
            DGVITC.Rows[7].Visible = false;
            
            // Integer percentages of the grid width. At the designer width of 717, column 0 gets
            // 717*40/100 = 286 and column 1 gets 215.
            DGVITC.Columns[0].Width = DGVITC.Width * 40 / 100;
            DGVITC.Columns[1].Width = DGVITC.Width * 30 / 100;
            // Column 2 is shown only for the "2009" year, where it fills the remaining width.
            if (Program.cFinYear == "2009")
                DGVITC.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            else
            {
                DGVITC.Columns[2].Visible = false;
            }
        }

        /// <summary>
        /// While edits are pending the button's text is "&amp;Cancel" (set by CellBeginEdit).
        /// Cancel restores Exit, disables Save and reloads the saved figures in the same order as
        /// Load, which drops unsaved edits.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                CmdExit.Text = "E&xit";
                CmdSave.Enabled = false;
                SetGrid();
                SetPeriodCity();
                FillRecords();
            }
            else
                Close();
        }
        /// <summary>
        /// Writes the column for the current year: column 1 for "2008", column 2 for "2009". For
        /// any other year nothing is written, but the buttons are still reset.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            string strSql=string.Empty;
            double intMax = 0;
            if (Program.cFinYear == "2008")
            {
                // A null or empty ID cell means FillRecords found no saved row for this return, so
                // a new row is inserted.
                if (DGVITC[1, 7].Value + "" == "")
                {
                    // The new key is the table-wide maximum nRecID plus one, so the first row ever
                    // gets 1.
                    intMax = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblitccgason"));
                    strSql = "INSERT INTO tblitccgason ";
                    strSql += "(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,";
                    strSql += "cTFinYear,nNoIns,nErnCap,nClaUp,nClaDur,nInsPeriod) values (";
                    // The same cFinYear value goes into both nFinYear and cTFinYear.
                    strSql = strSql + intMax + "," + Program.nCodeNo + ",'" +
                        Program.cFinYear + "'," +
                        Program.nPeriod + "," + Program.nReturnID + "," +
                        Program.nOfficeID + ",'"
                        + Program.cFinYear + "'," ;
                    // Only rows 0, 2, 3 and 5 and the combo index are stored. Rows 1, 4 and 6 are
                    // recomputed from these whenever the grid is filled or edited.
                    strSql = strSql + ClsCommon.val(Convert.ToString(DGVITC[1, 0].Value)) + "," + ClsCommon.val(Convert.ToString(DGVITC[1, 2].Value))+ "," +
                        ClsCommon.val(Convert.ToString(DGVITC[1, 3].Value));
                    strSql = strSql + "," +
                        ClsCommon.val(Convert.ToString(DGVITC[1, 5].Value)) +","+cboPer.SelectedIndex+ ")";
                    // Putting the new key in row 7 makes a second Save in the same session update
                    // this row instead of inserting again.
                    DGVITC[1, 7].Value = intMax.ToString();
                }
                else
                {
                    // The update matches on the stored key together with the return's code, year,
                    // period, return and office, so it only touches the row for this return.
                    intMax = Convert.ToInt32(DGVITC[1, 7].Value);
                    strSql = "UPDATE tblitccgason SET ";
                    strSql += "nNoIns=" + ClsCommon.val(Convert.ToString(DGVITC[1, 0].Value));
                    strSql += ",nErnCap=" + ClsCommon.val(Convert.ToString(DGVITC[1, 2].Value));
                    strSql += ",nClaUp=" + ClsCommon.val(Convert.ToString(DGVITC[1, 3].Value));
                    strSql += ",nClaDur=" + ClsCommon.val(Convert.ToString(DGVITC[1, 5].Value));
                    strSql += ",nInsPeriod=" + +cboPer.SelectedIndex;
                    strSql += " WHERE nRecID=" + intMax +
                        " and nCodeNo=" + Program.nCodeNo +
                        " and nFinYear='" + Program.cFinYear + "' and";
                    strSql += " nPeriod=" + Program.nPeriod +
                        " and nReturnID=" + Program.nReturnID+
                        " and nOfficeID=" + Program.nOfficeID;   
                }
                if(strSql!="")
                   Con.Execute(strSql);
            }
            else if (Program.cFinYear == "2009")
            {
                 // Same insert-or-update logic as above, using column 2 and its hidden ID cell.
                 if (DGVITC[2, 7].Value + "" == "")
                {
                    intMax = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblitccgason"));
                    strSql = "INSERT INTO tblitccgason ";
                    strSql += "(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,";
                    strSql += "cTFinYear,nNoIns,nErnCap,nClaUp,nClaDur,nInsPeriod) values (";
                    strSql = strSql + intMax + "," + Program.nCodeNo + ",'" +
                        Program.cFinYear + "'," +
                        Program.nPeriod + "," + Program.nReturnID + "," +
                        Program.nOfficeID + ",'"
                        + Program.cFinYear + "',";
                    strSql = strSql + ClsCommon.val(Convert.ToString(DGVITC[2, 0].Value)) 
                        + "," + ClsCommon.val(Convert.ToString(DGVITC[2, 2].Value))
                        + "," +ClsCommon.val(Convert.ToString(DGVITC[2, 3].Value));
                    strSql = strSql + "," +ClsCommon.val(Convert.ToString(DGVITC[2, 5].Value)) 
                        + "," + cboPer.SelectedIndex + ")";
                    DGVITC[2, 7].Value = intMax.ToString();
                }
                else
                {
                    intMax = Convert.ToInt32(DGVITC[2, 7].Value);
                    strSql = "UPDATE tblitccgason SET ";
                    strSql += "nNoIns=" + ClsCommon.val(Convert.ToString(DGVITC[2, 0].Value));
                    strSql += ",nErnCap=" + ClsCommon.val(Convert.ToString(DGVITC[2, 2].Value));
                    strSql += ",nClaUp=" + ClsCommon.val(Convert.ToString(DGVITC[2, 3].Value));
                    strSql += ",nClaDur=" + ClsCommon.val(Convert.ToString(DGVITC[2, 5].Value));
                    strSql += ",nInsPeriod=" + cboPer.SelectedIndex;
                    strSql += " WHERE nRecID=" + intMax +
                        " and nCodeNo=" + Program.nCodeNo +
                        " and nFinYear='" + Program.cFinYear + "' and";
                    strSql += " nPeriod=" + Program.nPeriod +
                        " and nReturnID=" + Program.nReturnID+
                        " and nOfficeID=" + Program.nOfficeID;   
                }
                 if(strSql!="")
                  Con.Execute(strSql,"tblitccgason");
            }
        
            // After saving, the form goes back to Exit mode, and Save stays disabled until another
            // edit begins.
            CmdExit.Text = "E&xit";
            CmdSave.Enabled = false;
        }
        /// <summary>
        /// Handles three cases. If this return already has a saved row, that row fills the grid. If
        /// the client has no row at all for the current year, figures are carried over from the
        /// latest "2008" record. Otherwise the previous period's row for this year is used. Only
        /// the first case sets the hidden ID, so Save updates the row in the first case and inserts
        /// one in the others.
        /// </summary>
        private void FillRecords()
        {
            string strSql = string.Empty;
            string strAPQry = "";
            string strAPQry1 = "";

            strSql = "SELECT * FROM tblitccgason ";

            // This is the same key that Save's update matches, so at most the row saved for this
            // exact return is expected.
            strSql += " WHERE nCodeNo=" + Program.nCodeNo + " and nFinYear='" +
                Program.cFinYear + "' And";
            strSql += " nPeriod =" + Program.nPeriod +
                " and nReturnID=" + Program.nReturnID+
                " and nOfficeID=" + Program.nOfficeID;
            DataTable dtTmp = Con.Execute(strSql, "tblitccgason");
            if (dtTmp.Rows.Count > 0)
            {
                for (int i = 0; i < dtTmp.Rows.Count; i++)
                {
                  
                if (Program.cFinYear == "2008")
                {
                    // Counts and sums the client's "2008" rows. GetReturnQry narrows them to the
                    // latest return of each period up to the current one. The count gives
                    // instalments claimed and the sum of nClaDur gives total claimed, with one
                    // group for each distinct nErnCap.
                    strAPQry = "SELECT count(*) as nINs, Sum(nClaDur) As Paid,nErnCap FROM tblitccgason Where nFinyear='2008' ";
                    strAPQry1 = GetReturnQry("2008", true, Program.nPeriod);
                    if (strAPQry1 != "")
                        strAPQry += " And " + strAPQry1 + " And nCodeNo="
                            + Program.nCodeNo + " and nOfficeID=" + Program.nOfficeID + " Group By nErnCap";
                    else
                        strAPQry += " And nCodeNo=" + Program.nCodeNo + " and nOfficeID=" + Program.nOfficeID + " Group By nErnCap"; 
                    DataTable dtAmt = Con.Execute(strAPQry, "Data");
                    if (dtAmt.Rows.Count > 0)
                    {
                        DGVITC[1, 7].Value = dtTmp.Rows[i]["nRecID"];
                        DGVITC[1, 0].Value = Convert.ToInt32(dtAmt.Rows[i]["nINs"]);
                        // A saved nNoIns of 0 shows the full noOfInst as still available.
                        // Otherwise the count is subtracted: with Month and 2 counted rows, row 1
                        // shows 6 - 2 = 4.
                        DGVITC[1, 1].Value = Convert.ToInt32(dtTmp.Rows[i]["nNoINs"]) == 0 ? noOfInst : noOfInst - Convert.ToInt32(dtAmt.Rows[i]["nINs"]);
                        DGVITC[1, 2].Value = dtTmp.Rows[i]["nErnCap"];
                        DGVITC[1, 3].Value = dtTmp.Rows[i]["nclaUP"];
                        DGVITC[1, 5].Value = dtTmp.Rows[i]["nClaDur"];
                        // Example: earned 12000, claimed to last period 4000 and claimed now 2000
                        // give row 4 = 8000 and row 6 = 6000.
                        DGVITC[1, 4].Value = ClsCommon.val(Convert.ToString(DGVITC[1, 2].Value)) - ClsCommon.val(Convert.ToString(DGVITC[1, 3].Value));
                        DGVITC[1, 6].Value = ClsCommon.val(Convert.ToString(DGVITC[1, 4].Value)) - ClsCommon.val(Convert.ToString(DGVITC[1, 5].Value));
                    }

                }
                    else if (Program.cFinYear == "2009")
                    {
                        // For "2009", column 1 summarises the whole of "2008". Passing period 0
                        // adds no upper bound, so every "2008" period counts, each at its latest
                        // return. Nothing is claimed in column 1 this year, so row 6 just repeats
                        // row 4.
                        DataTable dtAmt = Con.Execute("SELECT count(*) as nINs, Sum(nClaDur) As Paid,nErnCap FROM tblitccgason Where nFinyear='2008'" +
                                                    ((strAPQry1 = GetReturnQry("2008", true,0)) != "" ? " And " + strAPQry1 : "") + "  And nCodeNo=" + Program.nCodeNo + " and nOfficeID=" + Program.nOfficeID
                                                    + " Group By nErnCap ", "Data");
                        if (dtAmt.Rows.Count > 0)
                        {
                            DGVITC[1, 0].Value = Convert.ToInt32(dtAmt.Rows[0]["nINs"]);
                            DGVITC[1, 1].Value = noOfInst - Convert.ToInt32(dtAmt.Rows[0]["nINs"]);
                            DGVITC[1, 2].Value = dtAmt.Rows[0]["nErnCap"];
                            DGVITC[1, 3].Value = dtAmt.Rows[0]["Paid"];
                            DGVITC[1, 4].Value = ClsCommon.val(Convert.ToString(DGVITC[1, 2].Value)) - ClsCommon.val(Convert.ToString(DGVITC[1, 3].Value));
                            DGVITC[1, 6].Value = DGVITC[1, 4].Value;
                        }
                        // Column 1 holds last year's totals and is locked against edits.
                        LockField(1);

                            // The numeric cast on nFinYear keeps every row from both years. The
                            // period and return pairs are taken from "2008" return periods
                            // strictly before the current period, and are then applied to rows of
                            // either year.
                            strAPQry = "SELECT count(*) as nINs, Sum(nClaDur) As Paid,nErnCap FROM tblitccgason Where convert(nFinyear,signed)<=2009 ";
                            strAPQry1 = GetReturnQry("2008", false, Program.nPeriod);
                            if (strAPQry1 != "")
                                strAPQry += " And " + strAPQry1 + " And nCodeNo="
                                    + Program.nCodeNo + " and nOfficeID=" + Program.nOfficeID + " Group By nErnCap";
                            else
                                strAPQry += " And nCodeNo=" + Program.nCodeNo + " and nOfficeID=" + Program.nOfficeID + " Group By nErnCap";
                            dtAmt = Con.Execute(strAPQry, "Data");
                            if (dtAmt.Rows.Count > 0)
                            {
                                // The ID and rows 2, 3 and 5 come from this return's saved row.
                                // Rows 0 and 1 come from the aggregate count.
                                DGVITC[2, 7].Value = dtTmp.Rows[i]["nRecID"];
                                DGVITC[2, 0].Value = Convert.ToInt32(dtAmt.Rows[0]["nINs"]);
                                DGVITC[2, 1].Value = Convert.ToInt32(dtTmp.Rows[0]["nNoIns"]) == 0 ? noOfInst : noOfInst - Convert.ToInt32(dtAmt.Rows[0]["nINs"]);
                                DGVITC[2, 2].Value = dtTmp.Rows[i]["nErnCap"];
                                DGVITC[2, 3].Value = dtTmp.Rows[i]["nClaUp"];
                                DGVITC[2, 5].Value = dtTmp.Rows[i]["nClaDur"];
                                DGVITC[2, 4].Value = ClsCommon.val(Convert.ToString(DGVITC[2, 2].Value)) - ClsCommon.val(Convert.ToString(DGVITC[2, 3].Value));
                                DGVITC[2, 6].Value = ClsCommon.val(Convert.ToString(DGVITC[2, 4].Value)) - ClsCommon.val(Convert.ToString(DGVITC[2, 5].Value));
                            }
                    }
                }
            }
            else
            {
                // No row exists for this return. BlnNewYear decides whether this is the client's
                // first record in the current year.
                if (BlnNewYear())
                {
                    // GetLastid gives 0 when the client has no "2008" row. Keys made by Save start
                    // at 1, so the query then finds nothing.
                    strSql = "SELECT * FROM tblitccgason where nRecid=" + GetLastid(Program.nCodeNo);
                    DataTable dtTmp1 = Con.Execute(strSql, "tblitccgason");
                    if (dtTmp1.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtTmp1.Rows.Count; i++)
                        {
                            // Only the "2009" year is handled here: column 1 is filled with the
                            // "2008" totals, as in the saved-row case.
                            if (Program.cFinYear == "2009")
                            {
                                DataTable dtAmt = Con.Execute("SELECT count(*) as nINs, Sum(nClaDur) As Paid,nErnCap FROM tblitccgason Where nFinyear='2008'" +
                                                    ((strAPQry1 = GetReturnQry("2008", true, 0)) != "" ? " And " + strAPQry1 : "") + "  And nCodeNo=" + Program.nCodeNo + " and nOfficeID=" + Program.nOfficeID
                                                    + " Group By nErnCap ", "Data");
                                if (dtAmt.Rows.Count > 0)
                                {
                                    DGVITC[1, 0].Value = Convert.ToInt32(dtAmt.Rows[i]["nINs"]);
                                    DGVITC[1, 1].Value = noOfInst - Convert.ToInt32(dtAmt.Rows[i]["nINs"]);
                                    DGVITC[1, 2].Value = dtAmt.Rows[i]["nErnCap"];
                                    DGVITC[1, 3].Value = dtAmt.Rows[i]["Paid"];
                                    DGVITC[1, 4].Value = ClsCommon.val(Convert.ToString(DGVITC[1, 2].Value)) - ClsCommon.val(Convert.ToString(DGVITC[1, 3].Value));
                                    DGVITC[1, 6].Value = DGVITC[1, 4].Value;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The query looks for this year's row saved at the latest period before the
                    // current one, for the same return and office. If no earlier period exists,
                    // GetLastPeriod returns 0.
                    strSql = " SELECT * FROM tblitccgason ";
                    strSql += " WHERE nCodeNo=" + Program.nCodeNo + " and nFinYear='" +
                        Program.cFinYear + "' And";
                    strSql += " nPeriod =" + GetLastPeriod(Program.cFinYear, true) +
                        " and nReturnID=" + Program.nReturnID+
                        " and nOfficeID=" + Program.nOfficeID; 
                }
                // Runs whichever query strSql holds. In the new-year case that is the latest
                // "2008" record, run again here. Otherwise it is the previous period's row for
                // this year.
                DataTable dtTmp2 = Con.Execute(strSql, "tblitccgason");
                if (dtTmp2.Rows.Count > 0)
                {
                    for (int i = 0; i < dtTmp2.Rows.Count; i++)
                    {

                        // Nothing is claimed yet in this new return, so row 5 is set to 0 and rows
                        // 4 and 6 are recomputed from the earned amount and the total claimed so
                        // far.
                        if (Program.cFinYear == "2008")
                        {

                            strAPQry = "SELECT count(*) as nINs, Sum(nClaDur) As Paid,nErnCap FROM tblitccgason Where nFinyear='2008' ";
                            strAPQry1 = GetReturnQry("2008", true, Program.nPeriod);
                            if (strAPQry1 != "")
                                strAPQry += " And " + strAPQry1 + " And nCodeNo="
                                    + Program.nCodeNo + " and nOfficeID=" + Program.nOfficeID + " Group By nErnCap";
                            else
                                strAPQry += " And nCodeNo=" + Program.nCodeNo +
                                    " and nOfficeID=" + Program.nOfficeID + " Group By nErnCap";

                            DataTable dtAmt = Con.Execute(strAPQry, "Data");
                            if (dtAmt.Rows.Count > 0)
                            {
                                // Example: Quarter with 3 counted rows gives row 0 = 3 and row 1 =
                                // 4 - 3 = 1.
                                DGVITC[1, 0].Value = Convert.ToInt32(dtAmt.Rows[0]["nIns"]);
                                DGVITC[1, 1].Value = noOfInst - Convert.ToInt32(dtAmt.Rows[0]["nIns"]);
                                DGVITC[1, 2].Value = dtTmp2.Rows[i]["nErnCap"];
                                DGVITC[1, 3].Value = dtAmt.Rows[i]["Paid"];
                                DGVITC[1, 5].Value = 0;
                                DGVITC[1, 4].Value = ClsCommon.val(Convert.ToString(DGVITC[1, 2].Value)) - ClsCommon.val(Convert.ToString(DGVITC[1, 3].Value));
                                DGVITC[1, 6].Value = ClsCommon.val(Convert.ToString(DGVITC[1, 4].Value)) - ClsCommon.val(Convert.ToString(DGVITC[1, 5].Value));
                            }

                        }
                        else if (Program.cFinYear == "2009")
                        {
                            // Column 1 always shows earlier totals for this year, so it is locked
                            // before being filled.
                            LockField(1);

                            // A count of 0 means the client has no row in the current year. In
                            // that case column 2 starts from the "2008" totals: earned in row 2,
                            // paid in row 3, and their difference in row 4.
                            DataTable dtTmp1 = Con.Execute("Select Count(*) as cnt from tblitccgason Where nCodeNo=" + Program.nCodeNo + " And nFinYear='" +
                                Program.cFinYear + "'", "Data");
                            if (Convert.ToInt32(dtTmp1.Rows[0][0]) == 0)
                            {

                                DataTable dtAmt = Con.Execute("SELECT count(*) as nINs, Sum(nClaDur) As Paid,nErnCap FROM tblitccgason Where nFinyear='2008'" +
                                                        ((strAPQry1 = GetReturnQry("2008", true, 0)) != "" ? " And " + strAPQry1 : "") + "  And nCodeNo=" + Program.nCodeNo + " and nOfficeID=" +
                                Program.nOfficeID + " Group By nErnCap", "Data");
                                if (dtAmt.Rows.Count > 0)
                                {
                                    DGVITC[2, 0].Value = Convert.ToInt32(dtAmt.Rows[i]["nINs"]);
                                    DGVITC[2, 1].Value = noOfInst - ClsCommon.val(Convert.ToString(DGVITC[2, 0].Value));
                                    DGVITC[2, 2].Value = dtAmt.Rows[i]["nErnCap"];
                                    DGVITC[2, 3].Value = dtAmt.Rows[i]["Paid"];
                                    DGVITC[2, 4].Value = ClsCommon.val(Convert.ToString(dtAmt.Rows[i]["nErnCap"])) - ClsCommon.val(Convert.ToString(dtAmt.Rows[i]["Paid"]));
                                }

                            }
                            else
                            {
                                // The year already has rows but not for this return. Column 1
                                // shows the "2008" count plus one: with 2 rows and Month, row 0 =
                                // 3 and row 1 = 6 - 3 = 3.
                                DataTable dtAmt = Con.Execute("SELECT count(*) as nINs, Sum(nClaDur) As Paid,nErnCap FROM tblitccgason Where nFinyear='2008'" +
                                                 ((strAPQry1 = GetReturnQry("2008", true, 0)) != "" ? " And " + strAPQry1 : "") + "  And nCodeNo=" + Program.nCodeNo + " and nOfficeID=" +
                                Program.nOfficeID + " Group By nErnCap ", "Data");
                                if (dtAmt.Rows.Count > 0)
                                {
                                    DGVITC[1, 0].Value = Convert.ToInt32(dtAmt.Rows[i]["nINs"])+1;
                                    DGVITC[1, 1].Value = noOfInst - (Convert.ToInt32(dtAmt.Rows[i]["nINs"]) + 1);
                                    DGVITC[1, 2].Value = dtAmt.Rows[i]["nErnCap"];
                                    DGVITC[1, 3].Value = dtAmt.Rows[i]["Paid"];
                                    DGVITC[1, 4].Value = ClsCommon.val(Convert.ToString(DGVITC[1, 2].Value)) - ClsCommon.val(Convert.ToString(DGVITC[1, 3].Value));
                                    DGVITC[1, 6].Value = DGVITC[1, 4].Value;
                                }

                                // Column 2 then shows the aggregate over both years up to the
                                // current period, with row 5 zeroed for the new return, so row 6
                                // equals row 4.
                                strAPQry = "SELECT count(*) as nINs, Sum(nClaDur) As Paid,nErnCap FROM tblitccgason Where convert(nFinyear,signed)<=2009 ";
                                strAPQry1 = GetReturnQry("2008", true, Program.nPeriod);
                                if (strAPQry1 != "")
                                    strAPQry += " And " + strAPQry1 + " And nCodeNo="
                                        + Program.nCodeNo + " and nOfficeID=" + Program.nOfficeID + " Group By nErnCap";
                                else
                                    strAPQry += " And nCodeNo=" + Program.nCodeNo + " and nOfficeID=" + Program.nOfficeID + " Group By nErnCap";
                                dtAmt = Con.Execute(strAPQry, "Data");
                                if (dtAmt.Rows.Count > 0)
                                {
                                    DGVITC[2, 0].Value = Convert.ToInt32(dtAmt.Rows[0]["nINs"]);
                                    DGVITC[2, 1].Value = noOfInst - Convert.ToInt32(dtAmt.Rows[0]["nINs"]);
                                    DGVITC[2, 2].Value = dtAmt.Rows[0]["nErnCap"];
                                    DGVITC[2, 3].Value = dtAmt.Rows[0]["Paid"];
                                    DGVITC[2, 5].Value = 0;
                                    DGVITC[2, 4].Value = ClsCommon.val(Convert.ToString(DGVITC[2, 2].Value)) - ClsCommon.val(Convert.ToString(DGVITC[2, 3].Value));
                                    DGVITC[2, 6].Value = ClsCommon.val(Convert.ToString(DGVITC[2, 4].Value)) - ClsCommon.val(Convert.ToString(DGVITC[2, 5].Value));
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the nPeriod of the client's latest return period in strFinYear, or 0 when there
        /// is none. With blnCurYear it only looks at periods before Program.nPeriod.
        /// </summary>
        private int GetLastPeriod(string strFinYear, bool blnCurYear)
        {
            int intPer = 0;
            DataTable dtTmp = new DataTable();
          
            // The computed Last column gives each period an ordering key. Periods 1 to 12 map to
            // 10 to 120, periods 13 to 16 map to (n-12)*30+1, which is 31, 61, 91 or 121, and
            // anything else maps to 121. So, for example, periods 3 and 13 get keys 30 and 31, and
            // 13 sorts as later.
            string strSql = "Select if(nPeriod<13,nPeriod*10,if(nPeriod<17,(nPeriod-12)*30+1,121))Last ,nFinYear,nPeriod from tblreturnperiod";
            strSql = strSql + " Where nCodeNo=" + Program.nCodeNo + "" +
              " and (nFinYear='" + strFinYear + "') ";
            if (blnCurYear)
            {
                strSql = strSql + " And nPeriod <" + Program.nPeriod;
            }
            // Sorting is by nFinYear, then Last, both descending, so row 0 is the latest period.
            // With blnCurYear that is the latest period before the current one.
            strSql = strSql + " order by 2 desc,1 desc";

            dtTmp = Con.Execute(strSql, "Data");
            if (dtTmp.Rows.Count > 0)
                intPer = Convert.ToInt32(dtTmp.Rows[0]["nPeriod"]);
            return intPer;
        }
        /// <summary>
        /// Largest nRecID among the client's "2008" rows. Because of ifnull, the result is 0 when
        /// there are none.
        /// </summary>
        private long GetLastid(int clientCode)
        {
            long lngid = 0;
            DataTable dt = Con.Execute("Select ifnull(max(nrecid),0) as Mid from tblitccgason Where nCodeNO=" + clientCode + " And nFinYear='2008'", "tblitccgason");
            if (dt.Rows.Count > 0)
            {
                lngid = Convert.ToInt64(dt.Rows[0]["Mid"]);
            }
            return lngid;
        }
        /// <summary>
        /// Builds a WHERE fragment that keeps only the latest return of each period found in
        /// tblreturnperiod for the client and year. When blnAddCurrentPrd is false, periods are
        /// limited to those below Program.nPeriod. A nonzero Period limits them to those at or
        /// below Period. An empty string is returned when no period qualifies, and callers then
        /// leave out the " And ".
        /// </summary>
        private string GetReturnQry(string strFYear, bool blnAddCurrentPrd, int Period)
        {
            string strQry = "";
            string strFinEd = "";
            DataTable dtchk;
            strFinEd = "Select distinct nperiod from tblreturnperiod Where nCodeNo=" + Program.nCodeNo +
                " And  nFinYear='" + strFYear + "'";
            if (!blnAddCurrentPrd)
                strFinEd = strFinEd + " And nperiod <" + Program.nPeriod;

            if (Period != 0)
                strFinEd = strFinEd + " And nperiod <=" + Period;

            dtchk = Con.Execute(strFinEd, "Data");
            if (dtchk.Rows.Count > 0)
            {
                // Example: periods 1 and 2 with latest returns 5 and 7 produce "((nPeriod=1 And
                // nReturnid=5) OR(nPeriod=2 And nReturnid=7) )". The trailing "OR" is cut off
                // after the loop.
                for (int i = 0; i < dtchk.Rows.Count; i++)
                {
                    strQry = strQry + "(nPeriod=" + Convert.ToString(dtchk.Rows[i][0]) + " And nReturnid=" +
                               GetLastReturnID(strFYear, Convert.ToInt32(dtchk.Rows[i][0])) + ") OR";
                }
            }
            // Bracketed, so the conditions the callers add with And apply to every period.
            if (!string.IsNullOrEmpty(strQry))
                strQry = "(" + strQry.Remove(strQry.LastIndexOf("OR")) + ")";
            return strQry;
        }
        /// <summary>
        /// Largest nReturnId for the current Program.nPeriod and the given year, with ifnull
        /// turning no match into 0.
        /// </summary>
        private int GetLastReturnID(string strFYear)
        {
            int intRID = -1;
            DataTable Dt = Con.Execute("Select ifnull(max(nReturnId),0) As maxRid from tblreturnperiod Where nFinYear='" +
                            strFYear + "' And nPeriod=" + Program.nPeriod + " And nCodeNo=" + Program.nCodeNo, "Data");
            if (Dt.Rows.Count > 0)
            {
                intRID = Convert.ToInt32(Dt.Rows[0][0]);
            }
            return intRID;
        }
        /// <summary>
        /// Largest nReturnId for the given period and year, or -1 when there is none. GetReturnQry
        /// uses it to pair each period with its newest return.
        /// </summary>
        private int GetLastReturnID(string strFYear, int iPeriod)
        {
            int intRID = -1;
            DataTable Dt = Con.Execute("Select ifnull(max(nReturnId),-1) As maxRid from tblreturnperiod Where nFinYear='" +
                            strFYear + "' And nPeriod=" + iPeriod + " And nCodeNo=" + Program.nCodeNo, "Data");
            if (Dt.Rows.Count > 0)
            {
                intRID = Convert.ToInt32(Dt.Rows[0][0]);
            }
            return intRID;
        }
        /// <summary>
        /// True when the client has no tblitccgason row at all for the current fin year, whatever
        /// the period or return.
        /// </summary>
        private bool BlnNewYear()
        {
            bool blnNew = true;
            DataTable dtTemp = Con.Execute("SELECT * FROM tblitccgason  WHERE nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "'", "tblitccgason");
            if (dtTemp.Rows.Count > 0)
            {
                blnNew = false;
            }
            return blnNew;
        }
        /// <summary>
        /// Makes every cell of the column read-only and beige. Column 0 gets the same colour
        /// through its column style in SetGrid.
        /// </summary>
        private void LockField(int iField)
        {
            for (int i = 0; i < DGVITC.Rows.Count; i++)
            {
                DGVITC[iField, i].ReadOnly = true;
                DGVITC[iField, i].Style.BackColor = Color.Beige;
            }
        }
        /// <summary>
        /// Same as the one-argument overload, and also hides the whole column when Hide is true.
        /// </summary>
        private void LockField(int iField, bool Hide)
        {
            for (int i = 0; i < DGVITC.Rows.Count; i++)
            {
                DGVITC[iField, i].ReadOnly = true;
                DGVITC[iField, i].Style.BackColor = Color.Beige;
                if (Hide)
                    DGVITC.Columns[iField].Visible = false;
            }
        }
        /// <summary>
        /// Only the value columns 1 and 2 are checked. The row 5 limit check runs before row 6 is
        /// recomputed, so the carried-forward value uses the corrected claim.
        /// </summary>
        private void DGVITC_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
            {
                if (e.RowIndex == 0)
                {
                    // Example: with Quarter (4), entering 5 resets row 0 to 0 and row 1 to 4,
                    // while entering 3 gives row 1 = 1.
                    if (ClsCommon.val(Convert.ToString(DGVITC[e.ColumnIndex, e.RowIndex].Value)) > noOfInst)
                    {
                        MessageBox.Show("Installment CanNot be More Than " + noOfInst, "Nova Up VAt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        DGVITC[e.ColumnIndex, e.RowIndex].Value = 0;
                    }
                    DGVITC[e.ColumnIndex, 1].Value = noOfInst - ClsCommon.val(Convert.ToString(DGVITC[e.ColumnIndex, 0].Value));
                }
                // Row 1 is derived, so anything typed there is replaced by noOfInst minus row 0.
                // Editing it also locks the periodicity choice.
                if (e.RowIndex == 1)
                {
                    DGVITC[e.ColumnIndex, 1].Value = noOfInst - ClsCommon.val(Convert.ToString(DGVITC[e.ColumnIndex, 0].Value));
                    cboPer.Enabled = false;
                }
                if (e.RowIndex == 5)
                {
                    // Example: with balance 8000 in row 4, a claim of 9000 is rejected and reset
                    // to 0.
                    if (ClsCommon.val(Convert.ToString(DGVITC[e.ColumnIndex, 5].Value)) > ClsCommon.val(Convert.ToString(DGVITC[e.ColumnIndex, 4].Value)))
                    {
                        MessageBox.Show("Claimed Amt cannot be greater than Balance", "Nova Up VAt", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        DGVITC[e.ColumnIndex, 5].Value = 0;
                    }
                }
                // The derived balances are recomputed only when both source cells are non-empty,
                // so a blank cell leaves the old result in place.
                if (e.RowIndex == 2 || e.RowIndex == 3)
                {
                    if (DGVITC[e.ColumnIndex, 2].Value + "" != "" && DGVITC[e.ColumnIndex, 3].Value + "" != "")
                        DGVITC[e.ColumnIndex, 4].Value = ClsCommon.val(Convert.ToString(DGVITC[e.ColumnIndex, 2].Value)) - ClsCommon.val(Convert.ToString(DGVITC[e.ColumnIndex, 3].Value));
                }
                if (e.RowIndex == 4 || e.RowIndex == 5)
                {
                    if (DGVITC[e.ColumnIndex, 4].Value + "" != "" && DGVITC[e.ColumnIndex, 5].Value + "" != "")
                        DGVITC[e.ColumnIndex, 6].Value = ClsCommon.val(Convert.ToString(DGVITC[e.ColumnIndex, 4].Value)) - ClsCommon.val(Convert.ToString(DGVITC[e.ColumnIndex, 5].Value));
                }

            }
        }
        /// <summary>
        /// The grid reuses one editing TextBox across cells. The handler is removed before it is
        /// added again so it never runs twice, and it is attached only for columns 1 and 2, so
        /// column 0 takes any key.
        /// </summary>
        private void DGVITC_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox tb = e.Control as TextBox;
                tb.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (DGVITC.CurrentCell.ColumnIndex == 1||DGVITC.CurrentCell.ColumnIndex==2)
                {
                    tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }
        /// <summary>
        /// Accepts only the digits 0 to 9 and backspace (character 8). A decimal point, minus sign
        /// or other key is swallowed after a message box.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
            {
                MessageBox.Show("Value Must be Numeric", "Nova e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }

        }

        /// <summary>
        /// Any edit that starts puts the form into Cancel mode and allows Save.
        /// </summary>
        private void DGVITC_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            CmdExit.Text = "&Cancel";
            CmdSave.Enabled = true;
        }

        /// <summary>
        /// Also runs when SetPeriodCity sets SelectedIndex in code. Index 0 (Month) gives 6
        /// instalments and index 1 (Quarter) gives 4.
        /// </summary>
        private void cboPer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cboPer.SelectedIndex) == 0)
                noOfInst = 6;
            if ((cboPer.SelectedIndex) == 1)
                noOfInst = 4;
        }

        /// <summary>
        /// Releases the components container when there is one, then lets the base Form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the group box, grid, periodicity combo and buttons, and wires the Load, click,
        /// grid and combo handlers. Save starts disabled. AllowUserToAddRows is false, so the grid
        /// keeps exactly the eight rows SetGrid adds. ControlBox is off, so the form is closed
        /// through the Exit button.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpITC = new System.Windows.Forms.GroupBox();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.DGVITC = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.cboPer = new System.Windows.Forms.ComboBox();
            this.grpITC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVITC)).BeginInit();
            this.SuspendLayout();
            // 
            // grpITC
            // 
            this.grpITC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpITC.Controls.Add(this.CmdExit);
            this.grpITC.Controls.Add(this.CmdSave);
            this.grpITC.Controls.Add(this.DGVITC);
            this.grpITC.Controls.Add(this.label1);
            this.grpITC.Controls.Add(this.cboPer);
            this.grpITC.Location = new System.Drawing.Point(11, 16);
            this.grpITC.Name = "grpITC";
            this.grpITC.Size = new System.Drawing.Size(751, 363);
            this.grpITC.TabIndex = 0;
            this.grpITC.TabStop = false;
            this.grpITC.Text = "ITC On Capital Goods/Goods as on 1.1.2008";
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(666, 340);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.TabIndex = 7;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Enabled = false;
            this.CmdSave.Location = new System.Drawing.Point(585, 340);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.TabIndex = 6;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // DGVITC
            // 
            this.DGVITC.AllowUserToAddRows = false;
            this.DGVITC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGVITC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVITC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DGVITC.DefaultCellStyle = dataGridViewCellStyle2;
            this.DGVITC.Location = new System.Drawing.Point(20, 54);
            this.DGVITC.Name = "DGVITC";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DGVITC.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.DGVITC.Size = new System.Drawing.Size(717, 282);
            this.DGVITC.TabIndex = 2;
            this.DGVITC.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DGVITC_CellBeginEdit);
            this.DGVITC.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVITC_CellEndEdit);
            this.DGVITC.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGVITC_EditingControlShowing);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Periodicity";
            // 
            // cboPer
            // 
            this.cboPer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPer.FormattingEnabled = true;
            this.cboPer.Location = new System.Drawing.Point(81, 27);
            this.cboPer.Name = "cboPer";
            this.cboPer.Size = new System.Drawing.Size(136, 21);
            this.cboPer.TabIndex = 0;
            this.cboPer.SelectedIndexChanged += new System.EventHandler(this.cboPer_SelectedIndexChanged);
            // 
            // FrmITConCapGoodsAsOn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 393);
            this.ControlBox = false;
            this.Controls.Add(this.grpITC);
            this.Name = "FrmITConCapGoodsAsOn";
            this.Text = "ITC On Capital Goods/Goods as on 1.1.2008";
            this.Load += new System.EventHandler(this.FrmITConCapGoodsAsOn_Load);
            this.grpITC.ResumeLayout(false);
            this.grpITC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVITC)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
