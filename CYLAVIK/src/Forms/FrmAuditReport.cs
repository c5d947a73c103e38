using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmAuditReport : Form
    {
        /// <summary>
        /// Column indices of dgvAuditRpt, in the order SetGrid adds its columns: 0 hidden id, 1
        /// description, 2 return amount, 3 audit amount, 4 remarks, then the hidden Auto, tbl and
        /// Edit columns at 5 to 7. DoCalculation and both import routines pass enumRet and
        /// enumAudit straight through as column numbers.
        /// </summary>
        private const int enumID = 0;
        private const int enumDesc = 1;
        private const int enumRet = 2;
        private const int enumAudit = 3;
        private const int enumRmk = 4;
        private const int enumAto = 5;
        private const int enumTbl = 6;
        private const int enumEdit1 = 7;
        /// <summary>
        /// Column indices of dgv2 in SetGrid's order: 0 hidden id, 1 financial year, 2 return, 3
        /// audit, 4 remarks, 5 the delete button, then hidden columns at 6 to 8. Columns 2 to 4
        /// have the same meaning as in dgvAuditRpt, which is why the shared EditingControlShowing
        /// and KeyDown handlers can treat both grids alike.
        /// </summary>
        private const int enumFYR2 = 1;
        private const int enumRet2 = 2;
        private const int enumAudit2 = 3;
        private const int enumRem2 = 4;
        private const int enumDel = 5;
        private const int enumAto2 = 6;
        private const int enumTbl2 = 7;
        private const int enumEdit2 = 8;
        public static string Mname;
        /// <summary>
        /// One-shot switches for the SelectedValueChanged handlers of CmbFirm and CmbMember: Load
        /// raises each flag before selecting the first item, and each handler clears its flag on
        /// every call, so only the first value change after Load reloads the dependent combo from
        /// there.
        /// </summary>
        bool KFlage = false;
        bool LFlage = false;
        /// <summary>
        /// Connection used by Load, Save, FillRecords1, the combo handlers, ITCAdjUPVAT,
        /// GetTotalTaxPayable and the two RET methods that read through dbcon. Several other
        /// methods declare a local DbConnection also named Con, which hides this field inside them.
        /// </summary>
        DbConnection Con = new DbConnection();
        public FrmAuditReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Escapes text for a single-quoted SQL literal by doubling backslashes and single quotes,
        /// so a\b's becomes a\\b''s; null gives an empty string. Save passes every free-text value
        /// through it: the three combo texts, remarks and the financial-year text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Fills the three cascading combos, then builds and loads the grids. SetGrid has to run
        /// before FillRecords1, because FillRecords1 looks rows up by the hidden ids that SetGrid
        /// writes into column 0 and then overwrites the combo texts from tblcainfo when a saved
        /// header exists.
        /// </summary>
        private void FrmAuditReport_Load(object sender, EventArgs e)
        {
            DataTable dtb = new DataTable();
            BackColor =SystemColors.GradientInactiveCaption;
            // Consultants are bound with display column Name and value nRecID. An empty result
            // leaves SelectedValue null, so no flag is raised and neither the member query nor the
            // membership-number query runs.
            dtb = Con.Execute("Select cName  as `Name` ,nRecID from tblconsultant", "DATA");
            CmbFirm.DataSource = dtb;
            CmbFirm.DisplayMember = "Name";
            CmbFirm.ValueMember = "nRecID";
            // SelectedValue is non-null only when at least one consultant was bound; the flag is
            // raised before index 0 is forced so that CmbFirm_SelectedValueChanged can reload
            // members on the next value change.
            if(CmbFirm.SelectedValue !=null)
            {
                KFlage = true;
                CmbFirm.SelectedIndex = 0;
            }
            if (CmbFirm.SelectedIndex != -1)
            {
                // Members of the selected consultant; SelectedValue is the consultant's nRecID and
                // is concatenated into the filter unquoted.
                dtb = Con.Execute("Select cName,nRecID From tblconsultantmem Where  nConID = " + CmbFirm.SelectedValue + "", "DATA1");
                CmbMember.DataSource = dtb;
                CmbMember.DisplayMember = "cName";
                CmbMember.ValueMember = "nRecID";
            }
            // Same pattern for members: the flag for CmbMember_SelectedValueChanged is raised only
            // when a member was bound, then the first member is selected.
            if (CmbMember.SelectedValue != null)
            {
                LFlage = true;
                CmbMember.SelectedIndex = 0;
            }
            if (CmbMember.SelectedIndex != -1)
            {
                // The membership-number list holds at most the one member row, since it filters on
                // that member's own nRecID; its value member is that same nRecID.
                dtb = Con.Execute("Select cMembershipNo,cName,nRecID From tblconsultantmem Where  nRecID = "+ CmbMember.SelectedValue +"", "DATA1");
                CmbMemNo.DataSource = dtb;
                CmbMemNo.DisplayMember = "cMembershipNo";
                CmbMemNo.ValueMember = "nRecID";
            }
            // Grids are rebuilt first, then the stored values and the saved consultant header are
            // loaded over them.
            SetGrid();
            FillRecords1();
        }

        /// <summary>
        /// Builds both grids from scratch. dgvAuditRpt gets eight text columns and a fixed 22-row
        /// statement with descriptions and hidden ids; dgv2 gets nine columns, with a delete button
        /// at index 5, and no preset rows. Rows and columns are cleared first so the method can run
        /// again on a populated grid, and any values already in the grids are dropped.
        /// </summary>
        private void SetGrid()
        {   
            dgvAuditRpt.RowHeadersVisible = false;
            dgvAuditRpt.ColumnHeadersVisible = true;
            dgvAuditRpt.Rows.Clear();
            dgvAuditRpt.Columns.Clear();
            ClsCommon.AddColumnText(dgvAuditRpt, "id");
            ClsCommon.AddColumnText(dgvAuditRpt, "Description");
            ClsCommon.AddColumnText(dgvAuditRpt, "As Per Return", 14);
            ClsCommon.AddColumnText(dgvAuditRpt, "As Per Audit", 14);
            ClsCommon.AddColumnText(dgvAuditRpt, "Remarks", 255);
            ClsCommon.AddColumnText(dgvAuditRpt, "Auto");
            ClsCommon.AddColumnText(dgvAuditRpt, "tbl");
            ClsCommon.AddColumnText(dgvAuditRpt, "Edit");
            // Adds 22 rows at indices 0 to 21, item 22 being index 21.
            dgvAuditRpt.Rows.Add(22);
            // Only description, both amounts and remarks are visible; the hidden id column still
            // keys every row, and FillRecords1 writes the table id into the hidden tbl column.
            dgvAuditRpt.Columns[0].Visible = false;
            dgvAuditRpt.Columns[5].Visible = false;
            dgvAuditRpt.Columns[6].Visible = false;
            dgvAuditRpt.Columns[7].Visible = false;
            // Descriptions are numbered 1 to 22, one more than the row index. The formulas in the
            // text, such as (1+2+3+4) on row index 4, use these one-based numbers, while
            // DoCalculation works on zero-based indices.
            dgvAuditRpt[1, 0].Value = "1. Opening Balance of ITC on Purchase";
            dgvAuditRpt[1, 1].Value = "2. Opening Balance of ITC on Opening Stock as on 1.1.2008";
            dgvAuditRpt[1, 2].Value = "3. Opening Balance of ITC available on capital goods purchased in previous Year(s)";
            dgvAuditRpt[1, 3].Value = "4. ITC available for the period under audit on purchase and opening stock";
            dgvAuditRpt[1, 4].Value = "5. Total ITC available for the Current Assessment Year(1+2+3+4)";

            dgvAuditRpt[1, 5].Value = "6. Tax Payable Under UP VAT Act,2008";
            dgvAuditRpt[1, 6].Value = "7. Tax Payable Under CST Act ";
            dgvAuditRpt[1, 7].Value = "8. Total Tax Payable(6+7) ";

            dgvAuditRpt[1, 8].Value = "9. ITC Adjusted in UP VAT Act,2008";
            dgvAuditRpt[1, 9].Value = "10. ITC Adjusted in CST Act,1956";
            dgvAuditRpt[1, 10].Value = "11. Total ITC Adjusted(9+10) ";
            dgvAuditRpt[1, 11].Value = "12. Net Tax Payable Under UP VAT Act,2008(6-9)";

            dgvAuditRpt[1, 12].Value = "13. UP VAT Deposited BY Challans";
            dgvAuditRpt[1, 13].Value = "14. Balance UP VAT Payable(12-13)";

            dgvAuditRpt[1, 14].Value = "15. Net Tax Payable Under The CST Act, 1956(7-10)";
            dgvAuditRpt[1, 15].Value = "16. CST Deposited By Challans";
            dgvAuditRpt[1, 16].Value = "17. Balance CST Payable(15-16)";

            dgvAuditRpt[1, 17].Value = "18. ITC Adjusted Against Dues Under UP VAT Or CST";
            dgvAuditRpt[1, 18].Value = "19. RITC Disclosed Under UP VAT Act,2008";
            dgvAuditRpt[1, 19].Value = "20. RITC Deposited/Adjusted";
            dgvAuditRpt[1, 20].Value = "21. ITC Refunded During The Year";

            dgvAuditRpt[1, 21].Value = "22. ITC To Carry Forwarded(5-11-18-19-21+20)";

            // Hidden ids key each row in tblauditreportnew under cTableID T1. Input rows get their
            // line number as id; the total rows at indices 4, 7, 10, 11, 13, 14 and 16 get an
            // empty id, which also keeps the F5 remark picker off them. Index 21 is a computed row
            // but keeps id 22, so its total is stored as well.
            dgvAuditRpt[0, 0].Value = "1";
            dgvAuditRpt[0, 1].Value = "2";
            dgvAuditRpt[0, 2].Value = "3";
            dgvAuditRpt[0, 3].Value = "4";
            dgvAuditRpt[0, 4].Value = "";

            dgvAuditRpt[0, 5].Value = "6";
            dgvAuditRpt[0, 6].Value = "7";
            dgvAuditRpt[0, 7].Value = "";

            dgvAuditRpt[0, 8].Value = "9";
            dgvAuditRpt[0, 9].Value = "10";
            dgvAuditRpt[0, 10].Value = "";
            dgvAuditRpt[0, 11].Value = "";

            dgvAuditRpt[0, 12].Value = "13";
            dgvAuditRpt[0, 13].Value = "";

            dgvAuditRpt[0, 14].Value = "";
            dgvAuditRpt[0, 15].Value = "16";
            dgvAuditRpt[0, 16].Value = "";

            dgvAuditRpt[0, 17].Value = "18";
            dgvAuditRpt[0, 18].Value = "19";
            dgvAuditRpt[0, 19].Value = "20";
            dgvAuditRpt[0, 20].Value = "21";

            dgvAuditRpt[0, 21].Value = "22";
            // The description column takes half the grid's width at build time, using integer
            // division: an 845-pixel grid gives 845*50/100 = 422. The remarks column then fills
            // whatever width is left.
            dgvAuditRpt.Columns[1].Width = dgvAuditRpt.Width * 50 / 100;
            dgvAuditRpt.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Descriptions cannot be edited, and exactly the eight rows DoCalculation overwrites
            // are made read-only, so every total is derived from its input rows and never typed.
            ClsCommon.GrdReadOnlyCol(dgvAuditRpt, 1,true);

            ClsCommon.GrdReadOnlyRow(dgvAuditRpt, 4,true);
            ClsCommon.GrdReadOnlyRow(dgvAuditRpt, 7,true);
            ClsCommon.GrdReadOnlyRow(dgvAuditRpt, 10,true);
            ClsCommon.GrdReadOnlyRow(dgvAuditRpt, 11,true);
            ClsCommon.GrdReadOnlyRow(dgvAuditRpt, 13,true);
            ClsCommon.GrdReadOnlyRow(dgvAuditRpt, 14, true);
            ClsCommon.GrdReadOnlyRow(dgvAuditRpt, 16,true);
            ClsCommon.GrdReadOnlyRow(dgvAuditRpt, 21,true);

            // dgv2 has no fixed rows: FillRecords1 adds one per stored T2 record, and the user
            // adds more through the grid's new-row placeholder at the end, which is why Save and
            // the delete handler leave out the last row.
            dgv2.RowHeadersVisible = false;
            dgv2.ColumnHeadersVisible = true;
            dgv2.Rows.Clear();
            dgv2.Columns.Clear();
            ClsCommon.AddColumnText(dgv2, "id");
            ClsCommon.AddColumnText(dgv2, "Financial Year", 10);
            ClsCommon.AddColumnText(dgv2, "As Per Return", 14);
            ClsCommon.AddColumnText(dgv2, "As Per Audit", 14);
            ClsCommon.AddColumnText(dgv2, "Remarks", 255);
            ClsCommon.AddColumnDelBtn(dgv2, "Delete");
            ClsCommon.AddColumnText(dgv2, "Aut");
            ClsCommon.AddColumnText(dgv2, "tbl");
            ClsCommon.AddColumnText(dgv2, "Edit");
            dgv2.Columns[0].Visible = false;
            dgv2.Columns[6].Visible = false;
            dgv2.Columns[7].Visible = false;
            dgv2.Columns[8].Visible = false;
            dgv2.Columns[0].Visible = false;
            // Widths are percentages of dgvAuditRpt's width, not dgv2's, so the two grids line up:
            // for an 845-pixel grid the columns are 422, 126, 126 and 211 pixels, and the remarks
            // column then fills the rest.
            dgv2.Columns[1].Width = dgvAuditRpt.Width * 50 / 100;
            dgv2.Columns[2].Width = dgvAuditRpt.Width * 15 / 100;
            dgv2.Columns[3].Width = dgvAuditRpt.Width * 15 / 100;
            dgv2.Columns[4].Width = dgvAuditRpt.Width * 25 / 100;
            dgv2.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }  
        /// <summary>
        /// Handles both grids. The grid reuses its editing TextBox between cells, so the numeric
        /// key filter is first detached and then attached again only in columns 2 and 3, the return
        /// and audit amounts in either grid; without the removal each edit would add another
        /// handler and the warning would show several times per key. The BaseType check matches the
        /// grid's text-box editing control, which derives from TextBox.
        /// </summary>
        private void dgvAuditRpt_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txtEdit = e.Control as TextBox;
                txtEdit.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (((DataGridView)sender).CurrentCell.ColumnIndex == 3 || ((DataGridView)sender).CurrentCell.ColumnIndex == 2)
                {
                    txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

        /// <summary>
        /// Admits digits, the decimal point and backspace (character 8); any other key is swallowed
        /// with a warning. Only single keystrokes are filtered; the final cell text in dgvAuditRpt
        /// is parsed through ClsCommon.val in dgvAuditRpt_CellEndEdit.
        /// </summary>
        void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8))
            {
                MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
            }
            else
                e.Handled = false;
        }

        /// <summary>
        /// The Exit button doubles as Cancel: edits, imports and member changes relabel it
        /// &amp;Cancel. Cancelling restores the label, disables Save and reloads all stored values
        /// through FillRecords1, discarding unsaved grid edits; otherwise the form closes without a
        /// prompt.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (btnExit.Text == "&Cancel")
            {
                btnExit.Text = "E&xit";
                btnSave.Enabled = false;
                FillRecords1();
            }
            else
                Close();
        }

        /// <summary>
        /// Writes the consultant header, the 22 statement rows and the year-wise rows for the
        /// return identified by the Program fields. The header is replaced by a delete followed by
        /// an insert, statement rows are inserted, updated or deleted one at a time, and year-wise
        /// rows are inserted or updated by their hidden id; finally the form returns to the
        /// unchanged state.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            double AdjrecId = 0;
            string strSql = string.Empty;
            // Any tblCAInfo row for this code, year, period and return is deleted and a new one
            // inserted from the three combos' display texts, leaving one header row for the
            // return. The texts go through SqlText.
            Con.Execute("Delete From tblCAInfo where nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "' and  nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "'");
            Con.Execute("insert into tblCAInfo (nCodeNo,nFinYear,nPeriod,nReturnID,cCname,cMname,nMemNo) values " + 
                "( '" + Program.nCodeNo + "' ,'" + Program.cFinYear + " ','" + Program.nPeriod + "','" + Program.nReturnID + "','" + SqlText(CmbFirm.Text) + "' , '" + SqlText(CmbMember.Text) + "','" + SqlText(CmbMemNo.Text) + "')");
            for (int i = 0; i < dgvAuditRpt.Rows.Count; i++)
            {
                // && binds tighter than ||, so a row is written when it has an id, or CmbFirm
                // shows any text, or CmbMember shows text and the row has a non-zero amount or a
                // remark. With a consultant shown, every row, blank-id total rows included, takes
                // the write branch; the delete branch runs only when the id and CmbFirm's text are
                // both empty and the member test fails.
                if (Convert.ToString(dgvAuditRpt[enumID, i].Value) != "" || Convert.ToString(CmbFirm.Text) != "" || Convert.ToString(CmbMember.Text) != "" && (ClsCommon.val(Convert.ToString(dgvAuditRpt[enumRet, i].Value)) != 0 || ClsCommon.val(Convert.ToString(dgvAuditRpt[enumAudit, i].Value)) != 0 || Convert.ToString(dgvAuditRpt[enumRmk, i].Value) != ""))
                {
                    // Existence check: ExecuteResult returns the count as text, and only the exact
                    // string 0 leads to an INSERT; any other result updates the matching T1 row
                    // for this code, year and period.
                    if (Con.ExecuteResult("Select count(*) from tblauditreportnew where nRecID = '" + dgvAuditRpt[enumID, i].Value + "' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + "  And cTableID='T1'") == "0")
                    {
                        strSql = "INSERT INTO tblauditreportnew (nRecID,nCodeNo,nFinYear,nPeriod,cTableID,nReturnAmt,nAuditAmt,cRemarks)";
                        // Amounts pass through ClsCommon.val and are concatenated as numbers, the
                        // remark is escaped with SqlText, and cTableID is written as T1 on every
                        // row.
                        strSql = strSql + "values ('" + dgvAuditRpt[enumID, i].Value + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ",'T1'";
                        strSql = strSql + "," + ClsCommon.val(dgvAuditRpt[enumRet, i].Value + "");
                        strSql = strSql + "," + ClsCommon.val(dgvAuditRpt[enumAudit, i].Value + "");
                        strSql = strSql + ",'" + SqlText(Convert.ToString(dgvAuditRpt[enumRmk, i].Value)) + "')";
                        Con.Execute(strSql);
                    }
                    else
                    {
                        strSql = "update tblauditreportnew set ";
                        strSql = strSql + "nReturnAmt=" + ClsCommon.val(dgvAuditRpt[enumRet, i].Value + "");
                        strSql = strSql + ",nAuditAmt=" + ClsCommon.val(dgvAuditRpt[enumAudit, i].Value + "");
                        strSql = strSql + ",cRemarks='" + SqlText(Convert.ToString(dgvAuditRpt[enumRmk, i].Value));
                        strSql = strSql + "' where nRecID='" + dgvAuditRpt[enumID, i].Value + "' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + "  And cTableID='T1'";
                        Con.Execute(strSql);
                    }
                }
                else
                {
                    // A row that fails the test has its stored T1 record removed, matched on the
                    // id converted by ClsCommon.val.
                    Con.Execute("Delete from tblauditreportnew where nRecID=" + ClsCommon.val(dgvAuditRpt[0, i].Value + "") + " and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + "  And cTableID='T1'");
                }
            }
            
            // Rows.Count - 1 leaves out the new-row placeholder at the end of dgv2. Rows without
            // an id become new T2 records; rows with one are updated in place.
            for (int i = 0; i < dgv2.Rows.Count - 1; i++)
            {
                if (Convert.ToString(dgv2[0, i].Value) == "")
                {
                    // A new id is one more than the largest T2 nRecID anywhere in the table, not
                    // only this return's, and 1 when there is none: if the largest T2 id is 7 the
                    // row gets 8. The insert runs at the end of this iteration, so the next new
                    // row in the same loop sees 8 and gets 9.
                    AdjrecId = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblauditreportnew Where cTableID='T2'"));
                    strSql = "INSERT INTO tblauditreportnew (nRecID,nCodeNo,nFinYear,nPeriod,cTableID,nReturnAmt,nAuditAmt,cRemarks,CaddInfo)";
                    strSql = strSql + "values (" + AdjrecId + "," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ",'T2'";
                    strSql = strSql + "," + ClsCommon.val(dgv2[2, i].Value + "");
                    strSql = strSql + "," + ClsCommon.val(dgv2[3, i].Value + "");
                    strSql = strSql + ",'" + SqlText(Convert.ToString(dgv2[4, i].Value)) + "','" + SqlText(Convert.ToString(dgv2[1, i].Value)) + "')";
                    // The new id is written back into the hidden column so a second Save updates
                    // this row instead of inserting it again, and the delete button can find its
                    // record.
                    dgv2[0, i].Value = AdjrecId.ToString();
                }
                else
                {
                    // Existing rows are updated by id within this code, year and period; the
                    // financial-year text goes to CaddInfo.
                    AdjrecId = ClsCommon.val(Convert.ToString(dgv2[0, i].Value));
                    strSql = "UPDATE tblauditreportnew set ";
                    strSql = strSql + "nReturnAmt=" + ClsCommon.val(dgv2[2, i].Value + "") + "";
                    strSql = strSql + ",nAuditAmt=" + ClsCommon.val(dgv2[3, i].Value + "") + "";
                    strSql = strSql + ",cRemarks='" + SqlText(Convert.ToString(dgv2[4, i].Value)) + "'";
                    strSql = strSql + ",CaddInfo='" + SqlText(Convert.ToString(dgv2[1, i].Value)) + "'";
                    strSql = strSql + " where nRecID=" + AdjrecId + " and nCodeNo=" + Program.nCodeNo + "";
                    strSql = strSql + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + "  And cTableID='T2'";
                }
                // Runs whichever statement the branch above built, insert or update.
                Con.Execute(strSql);
            }
            // Back to the unchanged state: Exit closes the form again and Save waits for the next
            // change.
            btnExit.Text = "E&xit";
            btnSave.Enabled = false;
        }

        /// <summary>
        /// Reloads everything stored for the current return: statement values from T1 rows, the
        /// year-wise grid from T2 rows and the consultant header from tblcainfo, then recomputes
        /// both amount columns. Depends on SetGrid having run, since rows are looked up by the
        /// hidden id in column 0.
        /// </summary>
        private void FillRecords1()
        {
            string strSql = string.Empty;
            // One query per grid row. Rows with no stored record have their amounts and remarks
            // cleared.
            for (int i = 0; i < dgvAuditRpt.Rows.Count; i++)
            {
                strSql = "Select * from tblauditreportnew where  nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + "  and nRecID  =" + ClsCommon.val(dgvAuditRpt[0, i].Value + "") + " And cTableID='T1'";
                DataTable dtbl = Con.Execute(strSql, "tblauditreportnew");
                if (dtbl.Rows.Count > 0)
                {
                    dgvAuditRpt[enumRet, i].Value = dtbl.Rows[0]["nReturnAmt"];
                    dgvAuditRpt[enumAudit, i].Value = dtbl.Rows[0]["nAuditAmt"];
                    dgvAuditRpt[enumRmk, i].Value = dtbl.Rows[0]["cRemarks"];
                    // The stored table id goes into the hidden tbl column; rows without a stored
                    // record keep whatever tbl value they already had.
                    dgvAuditRpt[enumTbl, i].Value = dtbl.Rows[0]["cTableID"];
                }
                else
                {
                    dgvAuditRpt[enumRet, i].Value = null;
                    dgvAuditRpt[enumAudit, i].Value = null;
                    dgvAuditRpt[enumRmk, i].Value = null;
                }
            }
            strSql = "Select * from tblauditreportnew  where  nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + "  And cTableID='T2'";
            DataTable dtb = Con.Execute(strSql, "tblauditreportnew");
            // dgv2 is cleared and rebuilt from the T2 records, which are matched on code, year and
            // period but not on return id, so every return of the period shows the same year-wise
            // rows.
            dgv2.Rows.Clear();
            for (int j = 0; j < dtb.Rows.Count; j++)
            {
                dgv2.Rows.Add();
                dgv2[0, j].Value = dtb.Rows[j]["nRecID"];
                dgv2[1, j].Value = Convert.ToString(dtb.Rows[j]["cAddInfo"]);
                dgv2[2, j].Value = dtb.Rows[j]["nReturnAmt"];
                dgv2[3, j].Value = dtb.Rows[j]["nAuditAmt"];
                dgv2[4, j].Value = dtb.Rows[j]["cRemarks"];
                dgv2[7, j].Value = dtb.Rows[j]["cTableID"];
            }
            DataTable dtn = new DataTable();
            // The header lookup does match nReturnID. Setting Text on a bound DropDownList combo
            // selects the item with that text; when no header row exists the combos keep the
            // defaults chosen in Load.
            dtn = Con.Execute("Select cCname,cMname,nMemNo From tblcainfo where  nCodeNo="+Program.nCodeNo+" and nFinYear='"+ Program.cFinYear+"' and nPeriod="+Program.nPeriod+" and nReturnID = "+Program.nReturnID+"" , "NEWT");
            if(dtn.Rows.Count>0)
            {
                CmbFirm.Text = dtn.Rows[0]["cCname"].ToString();
                CmbMember.Text = dtn.Rows[0]["cMname"].ToString();
                CmbMemNo.Text = dtn.Rows[0]["nMemNo"].ToString();
            }
            // Totals are always recomputed from the loaded inputs rather than taken from the
            // stored total rows; the return column and the audit column are independent of each
            // other.
            DoCalculation(2);
            DoCalculation(3);
        }

        /// <summary>
        /// Values typed into column 2 or 3 are parsed with ClsCommon.val and rounded to two places,
        /// so 12.3456 becomes 12.35. DoCalculation then runs for the edited column; for edits in
        /// other columns it does nothing.
        /// </summary>
        private void dgvAuditRpt_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvAuditRpt.CurrentCell.ColumnIndex == 2 || dgvAuditRpt.CurrentCell.ColumnIndex == 3)
            {
                dgvAuditRpt[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(dgvAuditRpt[e.ColumnIndex, e.RowIndex].Value + ""), 2);
            }
            DoCalculation(e.ColumnIndex);
        }

        /// <summary>
        /// Recomputes the derived rows of one amount column: 2 for return, 3 for audit, and any
        /// other number does nothing. Each formula reads only input rows or totals already updated
        /// earlier in the same call: row 11 before 13, row 14 before 16, rows 4 and 10 before 21.
        /// Reordering these assignments would let a total read a stale value.
        /// </summary>
        private void DoCalculation(int ColNo)
        {
            if (2 == ColNo)
            {
                // Row 4 is the sum of the four ITC inputs in rows 0 to 3: inputs 100, 50, 0 and 25
                // give 175.
                dgvAuditRpt[2, 4].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 0].Value)) + ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 1].Value)) + ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 2].Value)) + ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 3].Value));
                // Rows 7, 10 and 11 are total tax payable (5 + 6), total ITC adjusted (8 + 9) and
                // net UP VAT payable (5 - 8), on zero-based indices.
                dgvAuditRpt[2, 7].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 5].Value)) + ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 6].Value));
                dgvAuditRpt[2, 10].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 8].Value)) + ClsCommon.val (Convert.ToString(dgvAuditRpt[2, 9].Value));
                dgvAuditRpt[2, 11].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 5].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 8].Value));
                // Rows 13, 14 and 16 are balance VAT (11 - 12), net CST (6 - 9) and balance CST
                // (14 - 15). These plain differences can be negative; only row 21 is passed
                // through CheckNegative.
                dgvAuditRpt[2, 13].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 11].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 12].Value));
                dgvAuditRpt[2, 14].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 6].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 9].Value));
                dgvAuditRpt[2, 16].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 14].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 15].Value));

                // Row 21, the carry-forward: row 4 minus rows 10, 17, 18 and 20 plus row 19,
                // passed through ClsCommon.CheckNegative and then rounded to two places. With 175,
                // 40, 10, 5, 0 and 20 the value handed to CheckNegative is 175 - 40 - 10 - 5 - 0 +
                // 20 = 140.
                dgvAuditRpt[2, 21].Value = Math.Round(ClsCommon.CheckNegative(ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 4].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 10].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 17].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 18].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 20].Value)) + ClsCommon.val(Convert.ToString(dgvAuditRpt[2, 19].Value))),2);
            }
            if (3 == ColNo)
            {
                // Same formulas on the audit column; here row 7 is also rounded to two places.
                dgvAuditRpt[3, 4].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 0].Value)) + ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 1].Value)) + ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 2].Value)) + ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 3].Value));
                dgvAuditRpt[3, 7].Value = Math.Round(ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 5].Value)) + ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 6].Value)),2);
                dgvAuditRpt[3, 10].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 8].Value)) + ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 9].Value));
                dgvAuditRpt[3, 11].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 5].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 8].Value));
                dgvAuditRpt[3, 13].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 11].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 12].Value));
                dgvAuditRpt[3, 14].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 6].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 9].Value));
                dgvAuditRpt[3, 16].Value = ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 14].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 15].Value));
                dgvAuditRpt[3, 21].Value = Math.Round(ClsCommon.CheckNegative(ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 4].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 10].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 17].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 18].Value)) - ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 20].Value)) + ClsCommon.val(Convert.ToString(dgvAuditRpt[3, 19].Value))),2);
            }
        }

        /// <summary>
        /// Shared CellBeginEdit for both grids: starting any edit, even one that is then escaped,
        /// relabels Exit as Cancel and enables Save.
        /// </summary>
        private void dgv2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            btnExit.Text = "&Cancel";
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Delete-button handling for dgv2: a click in column 5 on any row but the last, which is
        /// the new-row placeholder, asks for confirmation, deletes the T2 record by id and removes
        /// the grid row. The delete takes effect at once, so Cancel does not bring the row back.
        /// Header clicks have RowIndex -1 and are ignored; the empty catch swallows any exception,
        /// and when the delete throws the row stays in the grid.
        /// </summary>
        private void dgv2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DbConnection Con = new DbConnection();
                if (e.RowIndex != -1)
                {
                    if (e.ColumnIndex == enumDel && dgv2.Rows.Count - 1 != e.RowIndex)
                    {
                        // The DialogResult is compared by its name, so only Yes goes on to delete.
                        if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                        {
                            // This delete does not filter on nReturnID, which the T2 insert in
                            // btnSave_Click does not write.
                            Con.Execute("Delete From tblauditreportnew where nRecId =" + ClsCommon.val(dgv2[0, e.RowIndex].Value + "") + "  and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " And cTableID='T2'");
                            dgv2.Rows.RemoveAt(e.RowIndex);
                        }
                    }
                }
            }
            catch 
            {
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            DoImport();
        }

        /// <summary>
        /// Fills the As Per Audit column from the stored data of the current period only, matched
        /// on Program.nCodeNo, cFinYear, nPeriod, nReturnID and nOfficeID, partly through
        /// ClsCompTax. Rows 17 and 19 are not touched and keep their values; at the end the audit
        /// totals are recomputed and the form is marked changed.
        /// </summary>
        private void DoImport()
        {
            string strSql = string.Empty;
            // Accumulators read from tbltaxpaycredit and tblitcearned; each stays 0 when its row
            // is missing, and that zero then feeds rows 8, 9, 18 and 20.
            double ItcAdj = 0;
            double CrditAdj = 0;
            double Trnsy = 0;
            double Admntc = 0;
            double Clcnic = 0;

            ClsCompTax clsTax = new ClsCompTax();
            DbConnection Con = new DbConnection();

            strSql = "Select nCrdPre from tbltaxpaycredit";
            strSql = strSql + " where  nCodeNo=" + Program.nCodeNo + "";
            strSql = strSql + " and nFinYear='" + Program.cFinYear + "' and nPeriod='" + Program.nPeriod + "" + "' and nReturnID=" + Program.nReturnID +" And nOfficeID=" + Program.nOfficeID + "";
            DataTable dtb = Con.Execute(strSql, "tbltaxpaycredit");
            // Row 0 takes nCrdPre of the first matching credit row for this period, or 0 when
            // there is none.
            if (dtb.Rows.Count > 0)
            {
                dgvAuditRpt[enumAudit, 0].Value = dtb.Rows[0][0];
            }
            else
            {
                dgvAuditRpt[enumAudit, 0].Value = 0;
            }
            strSql = "SELECT nITCCommClaim,nITCDealerClaim,nAnyRITC,nAnyRITCClaim FROM tblitcearned";
            strSql = strSql + " WHERE  nCodeNo=" + Program.nCodeNo + "";
            strSql = strSql + " AND nFinYear='" + Program.cFinYear + "' AND nPeriod='" + Program.nPeriod + "" + "' AND nReturnID=" + Program.nReturnID + " AND nOfficeID=" + Program.nOfficeID + "";
            dtb = Con.Execute(strSql, "tblitcearned");

            if (dtb.Rows.Count > 0)
            {
                // Row 1 is the commodity claim plus the dealer claim; nAnyRITCClaim is kept in
                // Trnsy for row 18 below.
                dgvAuditRpt[enumAudit, 1].Value = Convert.ToDouble(dtb.Rows[0]["nITCCommClaim"]) + Convert.ToDouble(dtb.Rows[0]["nITCDealerClaim"]);
                Trnsy = Convert.ToDouble(dtb.Rows[0]["nAnyRITCClaim"]);
            }
            else
            {
                dgvAuditRpt[enumAudit, 1].Value = 0;
            }

            strSql = "SELECT nInstallPreYrClaim,nInstallCurrYrClaim FROM tblitcearned";
            strSql = strSql + " WHERE  nCodeNo=" + Program.nCodeNo + "";
            strSql = strSql + " AND nFinYear='" + Program.cFinYear + "' AND nPeriod='" + Program.nPeriod + "" + "' AND nReturnID=" + Program.nReturnID + " AND nOfficeID=" + Program.nOfficeID + "";

            dtb = Con.Execute(strSql, "tblitcearned");
            if (dtb.Rows.Count > 0)
            {
                // Row 2 depends on the financial-year string: 2008 gives 0, 2009 the previous-year
                // instalment claim and 2010 the current-year one. For any other year with a stored
                // row, the cell keeps its earlier value.
                if (Program.cFinYear == "2008")
                {
                    dgvAuditRpt[enumAudit, 2].Value = 0;
                }
                if (Program.cFinYear == "2009")
                {
                    dgvAuditRpt[enumAudit, 2].Value = Convert.ToDouble(dtb.Rows[0]["nInstallPreYrClaim"]);
                }
                if (Program.cFinYear == "2010")
                {
                    dgvAuditRpt[enumAudit, 2].Value = Convert.ToDouble(dtb.Rows[0]["nInstallCurrYrClaim"]);
                }
            }
            else
            {
                dgvAuditRpt[enumAudit, 2].Value = 0;
            }

            strSql = " SELECT nItcSoldClaim,nITCManuClaim,nITCCommFormIVClm,ninstallCSClaim,nInstallPreYrClaim,nInstallCurrYrClaim,nInstallAnyYrClaim FROM tblitcearned";
            strSql = strSql + " WHERE  nCodeNo=" + Program.nCodeNo + "";
            strSql = strSql + " AND nFinYear='" + Program.cFinYear + "' AND nPeriod='" + Program.nPeriod + "" + "' AND nReturnID=" + Program.nReturnID + " AND nOfficeID=" + Program.nOfficeID + "";
            dtb = Con.Execute(strSql, "tblitcearned");

            // Row 3 sums six claim columns: in 2008 the previous-year instalment claim is one of
            // them, in every other year the current-year claim takes its place, so the 2009 branch
            // and the final branch give the same sum. With no stored row, row 3 is left as it was.
            if (dtb.Rows.Count > 0)
            {
                if (Program.cFinYear == "2008")
                {
                    dgvAuditRpt[enumAudit, 3].Value = Convert.ToDouble(dtb.Rows[0]["nItcSoldClaim"]) + Convert.ToDouble(dtb.Rows[0]["nITCManuClaim"]) + Convert.ToDouble(dtb.Rows[0]["nITCCommFormIVClm"]) + Convert.ToDouble(dtb.Rows[0]["ninstallCSClaim"]) + Convert.ToDouble(dtb.Rows[0]["nInstallPreYrClaim"]) + Convert.ToDouble(dtb.Rows[0]["nInstallAnyYrClaim"]);
                }
                else if ( Program.cFinYear == "2009")
                {
                    dgvAuditRpt[enumAudit, 3].Value = Convert.ToDouble(dtb.Rows[0]["nItcSoldClaim"]) + Convert.ToDouble(dtb.Rows[0]["nITCManuClaim"]) + Convert.ToDouble(dtb.Rows[0]["nITCCommFormIVClm"]) + Convert.ToDouble(dtb.Rows[0]["ninstallCSClaim"]) + Convert.ToDouble(dtb.Rows[0]["nInstallCurrYrClaim"]) + Convert.ToDouble(dtb.Rows[0]["nInstallAnyYrClaim"]);
                }
                else
                {
                    dgvAuditRpt[enumAudit, 3].Value = Convert.ToDouble(dtb.Rows[0]["nItcSoldClaim"]) + Convert.ToDouble(dtb.Rows[0]["nITCManuClaim"]) + Convert.ToDouble(dtb.Rows[0]["nITCCommFormIVClm"]) + Convert.ToDouble(dtb.Rows[0]["ninstallCSClaim"]) + Convert.ToDouble(dtb.Rows[0]["nInstallCurrYrClaim"]) + Convert.ToDouble(dtb.Rows[0]["nInstallAnyYrClaim"]);
                }
            }
            // Rows 5 and 6 are UP VAT payable from TaxPayUPVAT and the composition tax from
            // ClsCompTax.TotalCompTax for this period.
            dgvAuditRpt[enumAudit, 5].Value = TaxPayUPVAT();
            dgvAuditRpt[enumAudit, 6].Value = clsTax.TotalCompTax(Program.nPeriod);
            // The whole tbltaxpaycredit row supplies the credit columns used for rows 8, 9 and 20;
            // when it is missing those accumulators stay 0.
            strSql = "Select * From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ";
            dtb = Con.Execute(strSql, "DATA");
            if (dtb.Rows.Count > 0)
            {
                ItcAdj = Convert.ToDouble(dtb.Rows[0]["nCrdUPTTAct"]);
                CrditAdj = Convert.ToDouble(dtb.Rows[0]["nCrdAdj"]);
                Admntc = Convert.ToDouble(dtb.Rows[0]["nCrdUS41"]);
                Clcnic = Convert.ToDouble(dtb.Rows[0]["nCrdUS15"]);

            }
            // Row 8 is ITCAdjUPVAT's computed adjustment plus the stored nCrdUPTTAct, rounded to
            // two places. Row 9 is nCrdAdj, and rows 12 and 15 are the VAT and CST figures from
            // ClsCompTax, the CST one stored as text.
            dgvAuditRpt[enumAudit, 8].Value = Math.Round((ITCAdjUPVAT() + ItcAdj), 2);
            dgvAuditRpt[enumAudit, 9].Value = ClsCommon.val(CrditAdj +"");
            dgvAuditRpt[enumAudit, 12].Value = clsTax.VatDetails(Program.nPeriod);
            dgvAuditRpt[enumAudit, 15].Value = Convert.ToString(clsTax.CSTDetails(Program.nPeriod));
            ClsCompTax TotItc = new ClsCompTax();
            // Row 18 is ClsCompTax.TotalRITC for the period plus the any-RITC claim kept in Trnsy,
            // each parsed through ClsCommon.val, with the sum rounded to two places.
            dgvAuditRpt[enumAudit, 18].Value = Math.Round((ClsCommon.val(TotItc.TotalRITC(Program.nPeriod) + "") + ClsCommon.val(string.Concat(Trnsy))),2);

            // Row 20 adds nCrdUS41 and nCrdUS15 directly, without rounding or CheckNegative.
            dgvAuditRpt[enumAudit, 20].Value = Admntc + Clcnic;
            // enumAudit is 3, so this recomputes the audit totals before the form is marked
            // changed.
            DoCalculation(enumAudit);
            btnExit.Text = "&Cancel";
            btnSave.Enabled = true;
        }

        private void ImportReturn()
        {
            
        }

        /// <summary>
        /// Adds the disclosed RITC value of period nPrd in tblritc to the purchase value in
        /// tblritcdetails; the second query filters on Program.nPeriod rather than nPrd.
        /// IFNULL(SUM(...),0) makes each query return one row holding 0 when nothing matches, so
        /// Rows[0] is always present.
        /// </summary>
        public double TotalRITCDetail(Int16 nPrd)
        {
            DbConnection dcon = new DbConnection();

            DataTable dtbl = new DataTable();
            double InstP = 0;
            double PurP = 0;
            double TotPur = 0;
            dtbl = dcon.Execute("Select IFNULL(SUM(nDisvalue),0) 'DisAmount' from tblritc Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + nPrd + " and nReturnID =" + Program.nReturnID + " and nOfficeID= "+ Program.nOfficeID +"", "tblritc");
            InstP = Convert.ToDouble(dtbl.Rows[0]["DisAmount"]);
            dtbl = dcon.Execute("Select IFNULL(SUM(nPurvalue),0) 'nPurval' from tblritcdetails Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID= " + Program.nOfficeID + " ", "tblritcdetails");
            PurP = Convert.ToDouble(dtbl.Rows[0]["nPurval"]);
            TotPur = Convert.ToDouble(InstP) + Convert.ToDouble(PurP);
            return TotPur;
        }

        /// <summary>
        /// ITC adjusted against UP VAT for the current period: tax payable less composition tax,
        /// then less VAT paid, deposit adjustments and TDS, capped at the opening credit plus ITC
        /// earned. For example, with CrdBal 800 and deductions 300 + 100 + 50, the value handed to
        /// CheckNegative is 350; if that comes back as 350 and PrevBal + ITCEarned is 300, the
        /// method returns 300.
        /// </summary>
        private double ITCAdjUPVAT()
        {
            ClsCompTax clsTax = new ClsCompTax();
            double TaxPay = 0;
            double PayCr = 0;
            double Adj = 0;
            double PrevCrdBal = 0;
            double CrdBal = 0;
            double ITCAdj = 0;
            double PrevBal = 0;

            // The opening balance is nCrdPre of the period-17 credit row of the current year, with
            // nFinYear compared unquoted; it stays 0 when the row is missing or its value is null.
            DataTable dtrd = Con.Execute("Select nCrdPre From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nPeriod  =17 and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " order by nPeriod", "DATA");
            if (dtrd.Rows.Count > 0)
            {
                if (dtrd.Rows[0]["nCrdPre"] != DBNull.Value)
                    PrevBal = Convert.ToDouble(dtrd.Rows[0]["nCrdPre"]);
                else
                    PrevBal = 0;
            }

                // Each ClsCompTax call works on Program.nPeriod; ITCEarned is called once for the
                // comparison and again for the capped value.
                PayCr = clsTax.TaxDepositAdj(Program.nPeriod);
                TaxPay = clsTax.VatDetails(Program.nPeriod);
                Adj = clsTax.TdsCalc(Program.nPeriod);
                CrdBal = ClsCommon.CheckNegative(GetTotalTaxPayable()) - clsTax.TotalCompTax(Program.nPeriod);
                ITCAdj = ClsCommon.CheckNegative(CrdBal - (TaxPay + PayCr  + Adj ));
                if (ITCAdj > (PrevBal + clsTax.ITCEarned(Program.nPeriod)))
                {
                    ITCAdj = PrevBal + clsTax.ITCEarned(Program.nPeriod);
                    ITCAdj = PrevBal + clsTax.ITCEarned(Program.nPeriod);
                }
                else
                {
                    ITCAdj = ITCAdj;
                }
               return ITCAdj;
        }

        /// <summary>
        /// Total tax payable for the current period: the ClsCompTax purchase, within-state sale,
        /// transfer-of-right and composition-tax figures plus four pay columns from this period's
        /// tbltaxpaycredit row. Those four count as 0 when the row is missing.
        /// </summary>
        private double GetTotalTaxPayable()
        {
            double TotTaxPayble = 0;
            double PayCommSed = 0;
            double TaxPay = 0;
            double AmtPay = 0;
            double AmtOth = 0;
            ClsCompTax clsTax = new ClsCompTax();
            DataTable dtrd = new DataTable();
            dtrd = Con.Execute("Select * From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            if (dtrd.Rows.Count > 0)
            {
                PayCommSed = Convert.ToDouble(dtrd.Rows[0]["nPayTaxSourse"]);
                TaxPay = Convert.ToDouble(dtrd.Rows[0]["nPayXXVIB"]);
                AmtPay = Convert.ToDouble(dtrd.Rows[0]["nPayInsSch"]);
                AmtOth = Convert.ToDouble(dtrd.Rows[0]["nPayOther"]);
              
            }
            TotTaxPayble = clsTax.TotalTaxTurnPurchase(Program.nPeriod) + clsTax.TotalTaxTurnSaleWithIn(Program.nPeriod) + clsTax.TotalTaxTransferRight(Program.nPeriod) + PayCommSed + clsTax.TotalCompTax(Program.nPeriod) + TaxPay + AmtPay + AmtOth;
            return TotTaxPayble;
        }

        /// <summary>
        /// Credit brought forward into the current period. For period 17 it uses the previous
        /// year's period-17 row; without that row it takes the first nCrdPre among the current
        /// year's periods below 17. For other periods it uses the latest earlier period of the same
        /// year or, when none exists, the latest period of the previous year. Every path returns 0
        /// when no row matches.
        /// </summary>
        private double CalculateTaxCredit()
        {
            DbConnection dcon = new DbConnection();
            DataTable dtbl = new DataTable();
            ClsCompTax clsTax = new ClsCompTax();
            string strfy="";
            double PrevBl = 0, CrTax=0;
            Int16 nLprd = 0;
            if(Program.nPeriod==17)
            {
                // The previous year is computed numerically, so 2010 becomes 2009; Convert.ToInt16
                // throws FormatException when cFinYear is not numeric.
                strfy = Convert.ToString(Convert.ToInt16(Program.cFinYear) - 1);
                dtbl = dcon.Execute("Select nCrdPre,(nCrdAdj+nCrdUPTTAct+nCrdUS41+nCrdUS15)As TotITC" + " From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear = " + strfy + "  and nPeriod  = 17 and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    // CrTax = nCrdPre + ITCEarned - (TotITC + GetAdj), passed through
                    // CheckNegative: 500 + 200 - (300 + 50) hands 350 to that call. ITCEarned and
                    // GetAdj receive the previous-year string.
                    CrTax = ClsCommon.CheckNegative(Convert.ToDouble(dtbl.Rows[0]["nCrdPre"].ToString()) + clsTax.ITCEarned(Program.nPeriod, "", strfy) - (Convert.ToDouble(dtbl.Rows[0]["TotITC"].ToString()) + clsTax.GetAdj(strfy, Program.nPeriod, "")));
                }
                else
                {
                    dtbl = dcon.Execute("Select nCrdPre From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nPeriod  < 17 and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " order by nPeriod", "DATA");
                    if (dtbl.Rows.Count > 0)
                    {
                        CrTax = Convert.ToDouble(dtbl.Rows[0][0]);
                    }
                    else
                    {
                        CrTax = 0;
                    }
                }
            }
            else
            {
                strfy = Program.cFinYear;
                // Descending period order puts the latest period before the current one, within
                // this year, in row 0.
                dtbl = dcon.Execute("Select * From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear = " + strfy + " and nPeriod  < " + Program.nPeriod +" and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " order by nPeriod Desc", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    nLprd = Convert.ToInt16(dtbl.Rows[0]["nPeriod"].ToString());
                    // In this branch TotITC adds nPayOther to the four credit columns, unlike the
                    // period-17 branch.
                    dtbl = dcon.Execute("Select nCrdPre,(nCrdAdj+nCrdUPTTAct+nCrdUS41+nCrdUS15+nPayOther)As TotITC" + " From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear = " + strfy + "  and nPeriod  =" + nLprd + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
                    if (dtbl.Rows.Count > 0)
                    {
                        CrTax = ClsCommon.CheckNegative(Convert.ToDouble(dtbl.Rows[0]["nCrdPre"].ToString()) + clsTax.ITCEarned(nLprd, "", strfy) - (Convert.ToDouble(dtbl.Rows[0]["TotITC"].ToString()) + clsTax.GetAdj(strfy, nLprd, "")));
                    }
                    else
                    {
                        CrTax = 0;
                    }
                }
                else
                {
                    strfy = Convert.ToString(Convert.ToInt16(Program.cFinYear) - 1);

                    // No earlier period this year: the previous year's latest period, whatever its
                    // number, supplies both the balance and the period passed to ITCEarned and
                    // GetAdj.
                    dtbl = dcon.Execute("Select nCrdPre,(nCrdAdj+nCrdUPTTAct+nCrdUS41+nCrdUS15+nPayOther)As TotITC,nPeriod" + " From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear = " + strfy + "  and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " order by nPeriod Desc", "DATA");

                    if (dtbl.Rows.Count > 0)
                    {
                        nLprd = Convert.ToInt16(dtbl.Rows[0]["nPeriod"].ToString());
                        CrTax = ClsCommon.CheckNegative(Convert.ToDouble(dtbl.Rows[0]["nCrdPre"].ToString()) + clsTax.ITCEarned(nLprd, "", strfy) - (Convert.ToDouble(dtbl.Rows[0]["TotITC"].ToString()) + clsTax.GetAdj(strfy, nLprd, "")));
                    }
                    else
                    {
                        CrTax = 0;
                    }
                }
            }
            return CrTax;
        }

        /// <summary>
        /// UP VAT payable for the current period, used for audit row 5: the ClsCompTax purchase,
        /// within-state sale and transfer-of-right taxes, the commission-agent tax from
        /// ClsCompTax.TotalTaxSP, and four pay columns from this period's tbltaxpaycredit row.
        /// </summary>
        private double TaxPayUPVAT()
        {
            ClsCompTax clsTaxPayble = new ClsCompTax();
            DbConnection Con = new DbConnection();
            double TaxPay = 0;
            double TurnPur = clsTaxPayble.TotalTaxTurnPurchase(Program.nPeriod);
            double TurnSaleWthIn = clsTaxPayble.TotalTaxTurnSaleWithIn(Program.nPeriod);
            double OutSide = clsTaxPayble.TotalTaxTransferRight(Program.nPeriod);
            double TaxSorc = 0;
            double CompTax = clsTaxPayble.TotalCompTax(Program.nPeriod);
            double OthUpTax = 0;
            double AmtPay = 0;
            double OthAmt = 0;
            double CommAmtSp = clsTaxPayble.TotalTaxSP();
            DataTable dtrd = Con.Execute("Select * From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ","DATA");
            if (dtrd.Rows.Count > 0)
            {
                // Each stored value is converted to a string and then parsed; all four stay 0 when
                // the period has no credit row.
                TaxSorc = Convert.ToDouble(Convert.ToString(dtrd.Rows[0]["nPayTaxSourse"]));
                OthUpTax = Convert.ToDouble(Convert.ToString(dtrd.Rows[0]["nPayXXVIB"]));
                AmtPay = Convert.ToDouble(Convert.ToString(dtrd.Rows[0]["nPayInsSch"]));
                OthAmt = Convert.ToDouble(Convert.ToString(dtrd.Rows[0]["nPayOther"]));
               
            }
            return TaxPay = TurnPur + TurnSaleWthIn + OutSide + TaxSorc + OthUpTax + AmtPay + OthAmt + CommAmtSp;
        }

        /// <summary>
        /// F5 in the Remarks column opens the remark picker, only on rows with an id; computed rows
        /// have a blank id. Shared with dgv2: the picker writes into the grid the key came from.
        /// </summary>
        private void dgvAuditRpt_KeyDown(object sender, KeyEventArgs e)
        {
            int intCol = ((DataGridView)sender).CurrentCell.ColumnIndex;
            int intRow = ((DataGridView)sender).CurrentCell.RowIndex;
            if (e.KeyCode == Keys.F5)
            {
                if (intRow >= 0 && intCol == enumRmk)
                {
                    if (Convert.ToString(((DataGridView)sender)[0, intRow].Value) != "")
                    {
                        // The picker receives the grid the key came from; Save is enabled after
                        // the dialog closes, whether or not a remark was picked.
                        FrmAddRemark frm = new FrmAddRemark((DataGridView)sender, "Remark");
                        frm.ShowDialog();
                        btnExit.Text = "&Cancel";
                        btnSave.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Accepts only text of at most nine characters containing a hyphen, whose number before
        /// the first hyphen plus one equals the number after it, starting no earlier than 1990 and
        /// ending no later than 2022. Example: 2009-2010 passes; 2009-2011, 1989-1990, 2022-2023
        /// and 2009-10 all fail. Empty text fails at the length check.
        /// </summary>
        private bool ValidateFYear(string strFYear)
        {
            bool blnRes = true;
            if (strFYear.Length > 9 || strFYear.Length == 0)
                return false;
            else if (strFYear.IndexOf('-') == -1)
                return false;
            else
            {

                String[] Year = strFYear.Split('-');
                if (ClsCommon.val(Year[0]) + 1 != ClsCommon.val(Year[1]))
                    return false;
                else if (ClsCommon.val(Year[0]) < 1990)
                    return false;
                else if (ClsCommon.val(Year[1]) > 2022)
                    return false;
            }
            return blnRes;
        }

        private void dgv2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {   
            // Runs after an edit in any dgv2 column and checks that row's year cell, so finishing
            // an amount edit on a row with a blank or invalid year also shows the warning and
            // clears the year. The text goes through ClsCommon.Txt before validation.
            if (!ValidateFYear(ClsCommon.Txt(Convert.ToString(dgv2[enumFYR2, e.RowIndex].Value))))
            {
                MessageBox.Show("Invalid Financial Year, Please Enter Valid Financial Year", "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                dgv2[enumFYR2, e.RowIndex].Value = "";
            }
        }

        /// <summary>
        /// Fills the As Per Return column from every return period below 17 of the year, taking the
        /// highest return id of each period, and sums amounts across them where the current-period
        /// import reads a single row. Rows 1 to 3 and the credit accumulators are filled only when
        /// such periods exist; rows 5 to 20 are then filled from the RET helpers, and the return
        /// totals are recomputed.
        /// </summary>
        private void CmdAsReturn_Click(object sender, EventArgs e)
        {
            string strSql = string.Empty;
            double ItcAdj = 0;
            double CrditAdj = 0;
            double Trnsy = 0;
            double Admntc = 0;
            double Clcnic = 0;
            ClsCompTax clsTax = new ClsCompTax();
            DbConnection Con = new DbConnection();
            DataTable dtb = new DataTable();string strPrd = "";

            // One row per period below 17, holding that period and its largest nReturnID; these
            // pairs become an OR filter that every later query in this method appends.
            dtb = Con.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo +" and nFinYear ='" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod","DTP");
            if (dtb.Rows.Count > 0)
            {
                for (int i = 0; i < dtb.Rows.Count; i++)
                {
                    // Two periods, 1 with return 2 and 2 with return 1, give " (nPeriod=1 and
                    // nReturnID=2) Or  (nPeriod=2 and nReturnID=1)", which the next line wraps in
                    // " and(...)".
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtb.Rows[i][0] + " and nReturnID=" + dtb.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                // The earliest period recorded for the year, with no below-17 limit, selects the
                // opening credit row for row 0, and that row is matched on Program.nReturnID
                // rather than on the period's largest return id.
                string strt = "Select min(nPeriod) from tblreturnperiod where  nCodeNo=" + Program.nCodeNo + " and  nFinYear = '" + Program.cFinYear + "'";
                string strtmin = Con.ExecuteResult(strt);
                
                strSql = "Select SUM(nCrdPre) from tbltaxpaycredit where  nCodeNo=" + Program.nCodeNo + " and  nFinYear = '" + Program.cFinYear + "' and nPeriod='" + strtmin + "' and nReturnID=" + Program.nReturnID + "  and nOfficeID=" + Program.nOfficeID + " ";
                dtb = Con.Execute(strSql, "tbltaxpaycredit");
                if (dtb.Rows.Count > 0)
                {
                    // An aggregate without GROUP BY returns one row, so when no credit row matches
                    // the cell receives a database null, which DoCalculation later reads through
                    // Convert.ToString and ClsCommon.val.
                    dgvAuditRpt[enumRet, 0].Value = dtb.Rows[0][0];
                }
                else
                {
                    dgvAuditRpt[enumRet, 0].Value = 0;
                }
                // Row 1 is the summed commodity and dealer claims over the selected returns; the
                // summed any-RITC claim goes to Trnsy for row 18.
                strSql = "SELECT SUM(nITCCommClaim) as `nITCCommClaim`,SUM(nITCDealerClaim) as `nITCDealerClaim`,SUM(nAnyRITC) as `nAnyRITC`,SUM(nAnyRITCClaim) as `nAnyRITCClaim` FROM tblitcearned";
                strSql = strSql + " WHERE  nCodeNo=" + Program.nCodeNo + "";
                strSql = strSql + " AND nFinYear='" + Program.cFinYear + "' " + strPrd + " AND nOfficeID=" + Program.nOfficeID + "";

                dtb = Con.Execute(strSql, "tblitcearned");

                if (dtb.Rows.Count > 0)
                {
                    dgvAuditRpt[enumRet, 1].Value = ClsCommon.val(Convert.ToString(dtb.Rows[0]["nITCCommClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nITCDealerClaim"]));
                    Trnsy = ClsCommon.val(Convert.ToString(dtb.Rows[0]["nAnyRITCClaim"]));
                }
                else
                {
                    dgvAuditRpt[enumRet, 1].Value = 0;
                }

                strSql = "SELECT SUM(nInstallPreYrClaim) as `nInstallPreYrClaim`,SUM(nInstallCurrYrClaim)as `nInstallCurrYrClaim` FROM tblitcearned";
                strSql = strSql + " WHERE  nCodeNo=" + Program.nCodeNo + "";
                strSql = strSql + " AND nFinYear='" + Program.cFinYear + "' " + strPrd + " AND nOfficeID=" + Program.nOfficeID + "";

                dtb = Con.Execute(strSql, "tblitcearned");
                if (dtb.Rows.Count > 0)
                {
                    // Row 2 follows the same year rule as DoImport on summed values: 2008 gives 0,
                    // 2009 the previous-year claim, 2010 the current-year claim, and other years
                    // keep the cell's earlier value.
                    if (Program.cFinYear == "2008")
                    {
                        dgvAuditRpt[enumRet, 2].Value = 0;
                    }
                    if (Program.cFinYear == "2009")
                    {
                        dgvAuditRpt[enumRet, 2].Value = ClsCommon.val(Convert.ToString(dtb.Rows[0]["nInstallPreYrClaim"]));
                    }
                    if (Program.cFinYear == "2010")
                    {
                        dgvAuditRpt[enumRet, 2].Value = ClsCommon.val(Convert.ToString(dtb.Rows[0]["nInstallCurrYrClaim"]));
                    }
                }
                else
                {
                    dgvAuditRpt[enumRet, 2].Value = 0;
                }

                strSql = " SELECT SUM(nITCSoldClaim) as `nITCSoldClaim`,SUM(nITCManuClaim) as `nITCManuClaim`,SUM(nITCCommFormIVClm) as `nITCCommFormIVClm`,SUM(nInstallCSClaim) as `nInstallCSClaim`,SUM(nInstallPreYrClaim) as `nInstallPreYrClaim`,SUM(nInstallAnyYrClaim) as `nInstallAnyYrClaim` ,SUM(nITCCG2011) as `nITCCG2011`,SUM(nInstallCurrYrClaim) as`nInstallCurrYrClaim` FROM tblitcearned";
                strSql = strSql + " WHERE  nCodeNo=" + Program.nCodeNo + "";
                strSql = strSql + " AND nFinYear='" + Program.cFinYear + "' " + strPrd + " AND nOfficeID=" + Program.nOfficeID + "";
                dtb = Con.Execute(strSql, "tblitcearned");

                if (dtb.Rows.Count > 0)
                {
                    // Row 3 repeats DoImport's six-column sum on summed values, with the
                    // previous-year instalment claim in 2008 and the current-year claim otherwise.
                    if (Program.cFinYear == "2008")
                    {
                        dgvAuditRpt[enumRet, 3].Value = ClsCommon.val(Convert.ToString(dtb.Rows[0]["nITCSoldClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nITCManuClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nITCCommFormIVClm"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nInstallCSClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nInstallPreYrClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nInstallAnyYrClaim"]));
                    }
                    else if (Program.cFinYear == "2009")
                    {
                        dgvAuditRpt[enumRet, 3].Value = ClsCommon.val(Convert.ToString(dtb.Rows[0]["nITCSoldClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nITCManuClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nITCCommFormIVClm"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nInstallCSClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nInstallCurrYrClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nInstallAnyYrClaim"]));
                    }
                    else
                    {
                        dgvAuditRpt[enumRet, 3].Value = ClsCommon.val(Convert.ToString(dtb.Rows[0]["nITCSoldClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nITCManuClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nITCCommFormIVClm"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nInstallCSClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nInstallCurrYrClaim"])) + ClsCommon.val(Convert.ToString(dtb.Rows[0]["nInstallAnyYrClaim"]));
                    }
                }
                
                // The four credit columns summed over the same returns feed rows 8, 9 and 20.
                strSql = "Select SUM(nCrdUPTTAct) as `nCrdUPTTAct`,SUM(nCrdAdj) as `nCrdAdj`,SUM(nCrdUS41) as `nCrdUS41`,SUM(nCrdUS15) as `nCrdUS15` From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "'  " + strPrd + " and nOfficeID = " + Program.nOfficeID + " ";
                dtb = Con.Execute(strSql, "DATA");
                if (dtb.Rows.Count > 0)
                {
                    ItcAdj = ClsCommon.val(Convert.ToString(dtb.Rows[0]["nCrdUPTTAct"]));
                    CrditAdj = ClsCommon.val(Convert.ToString(dtb.Rows[0]["nCrdAdj"]));
                    Admntc = ClsCommon.val(Convert.ToString(dtb.Rows[0]["nCrdUS41"]));
                    Clcnic = ClsCommon.val(Convert.ToString(dtb.Rows[0]["nCrdUS15"]));
                }
            }
            // Row 8 is ITCAdjUPVATRET plus the summed nCrdUPTTAct, not rounded here; row 9 is the
            // summed nCrdAdj as text. When the year has no periods below 17 the accumulators stay
            // 0, and each RET helper guarded by its own period list skips its query.
            dgvAuditRpt[enumRet, 8].Value = (ITCAdjUPVATRET() + ItcAdj);
            dgvAuditRpt[enumRet, 9].Value = (CrditAdj).ToString();
            dgvAuditRpt[enumRet, 12].Value = VatDetailsRET();
            dgvAuditRpt[enumRet, 15].Value =  Convert.ToString(CSTDetailsRET());
            dgvAuditRpt[enumRet, 5].Value = TaxPayUPVATRET();
            dgvAuditRpt[enumRet, 6].Value = TotalCompTaxRET();
            dgvAuditRpt[enumRet, 18].Value = (TotalRITCRET() + Trnsy);
            // Row 19 of the return column copies the audit column's row 18 as it stands at this
            // moment, rounded to two places; it is not read from the return data.
            dgvAuditRpt[enumRet, 19].Value = Math.Round(ClsCommon.val(dgvAuditRpt[enumAudit, 18].Value + ""),2);
            // Row 20 adds the two summed credits, each passed through CheckNegative, where
            // DoImport adds them directly.
            dgvAuditRpt[enumRet, 20].Value = ClsCommon.CheckNegative(Admntc) + ClsCommon.CheckNegative(Clcnic);

            // enumRet is 2, so the return-column totals are recomputed before the form is marked
            // changed.
            DoCalculation(enumRet);
            btnExit.Text = "&Cancel";
            btnSave.Enabled = true;
        }

        /// <summary>
        /// Tax on unregistered purchases over the year's return periods: per-row VAT and additional
        /// tax worked out from the commodity rates for the two purchase table ids, plus the
        /// recorded tax of purchases on principal's account from unregistered dealers. Returns 0
        /// when the year has no periods below 17.
        /// </summary>
        private double TotalTaxTurnPurchaseRET()
        {
            DbConnection Con = new DbConnection();
            DataTable DtbCL = new DataTable();
            DataTable dtbReturn = new DataTable();
            DataTable DtbUCl = new DataTable();
            Double TaxPtr = 0;
            double Tremp = 0;
            double TremUp = 0;String strPrd = "";
            DbConnection dbcon = Con;
            int i,j;
            // Same period list as every RET helper: one (period, largest return id) pair per
            // period below 17. This version qualifies the pairs with alias a, so they filter
            // a.nPeriod and a.nReturnID in the joined queries.
            dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod as a Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (a.nPeriod=" + dtbReturn.Rows[i][0] + " and a.nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                // When nWTIncluded is 1 the amount already contains tax, so each part is
                // amount*rate/(100+rate+addRate): 1120 at rates 10 and 2 gives 100 and 20, tax
                // 120. Otherwise amount*rate/100, so 1000 gives the same 100 + 20. Each part gets
                // 0.000001 added before rounding to two places, so a half-cent value held just
                // below .005 still rounds up.
                DtbCL = Con.Execute("Select round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cRate/100),2) + round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100),2) as  'Tax' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecid Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  = '" + Program.cFinYear + "' " + strPrd + " and nOfficeID = " + Program.nOfficeID + "  and cTableId In ('PURUNREGNVATGOODS','PURUNREGVATGOODS') order By a.nRecid ", "DATA");
                // Purchases on principal's account from unregistered dealers contribute their
                // stored tax plus additional tax as one summed row.
                DtbUCl = Con.Execute("Select sum(nTax+nATax) as  'Tax' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecid Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' " + strPrd + " and nOfficeID = " + Program.nOfficeID + "  and cTableId = 'PURPRINCIPALAC' and cUsed = 'UnRegistered Dealer' order By a.nRecid ", "DATA");
                for (j = 0; j < DtbCL.Rows.Count; j++)
                {
                    Tremp = Tremp + ClsCommon.val(Convert.ToString(DtbCL.Rows[j]["Tax"]));
                }
                for (j = 0; j < DtbUCl.Rows.Count; j++)
                {
                    TremUp = TremUp + ClsCommon.val(Convert.ToString(DtbUCl.Rows[j]["Tax"]));
                }
                TaxPtr = ClsCommon.val(Convert.ToString(Tremp)) + ClsCommon.val(Convert.ToString(TremUp));
            }
            return TaxPtr;
        }

        /// <summary>
        /// Tax on sales within the state over the year's return periods: per-row tax on net sales
        /// for VAT and non-VAT goods, plus the summed tax and additional tax of sales on
        /// principal's account. Returns 0 when the year has no periods below 17.
        /// </summary>
        private double TotalTaxTurnSaleWithInRET()
        {
            DbConnection Con = new DbConnection();
            DataTable DtbCl = new DataTable();
            DataTable DtbCSTP = new DataTable();
            DataTable dtbReturn = new DataTable();
            double TaxSl=0;
            double CSTTSW=0;
            double Tsw = 0;
            string strPrd = "";
            DbConnection dbcon = Con;
            int j,i;
            dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod as a Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod","DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (a.nPeriod=" + dtbReturn.Rows[i][0] + " and a.nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                // Each row takes the larger of the computed tax (same inclusive or exclusive rate
                // formula as purchases, on nNetSale) and nTaxCollected: computed 100 with 110
                // collected gives 110.
                DtbCl = Con.Execute("Select  if((round(.000001+if(a.nWTIncluded=1,(a.nNetSale *b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100),2)+ round(.000001+if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100),2) >nTaxCollected),round(.000001+if(a.nWTIncluded=1,(a.nNetSale *b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100),2)+ round(.000001+if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100),2),nTaxCollected)as  'Tax' from tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where   a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' " + strPrd + "  and a.nOfficeID = " + Program.nOfficeID + " and cTableId In ('SaleVatGoods','SaleNonVatGoods') order By a.nRecid ", "DATA");
                for (j = 0; j < DtbCl.Rows.Count; j++)
                {
                    TaxSl = TaxSl + ClsCommon.val(Convert.ToString(DtbCl.Rows[j]["Tax"]));
                }
                // The principal-sale sums arrive as one aggregate row, and the loop adds tax and
                // additional tax from it.
                DtbCSTP = Con.Execute("Select  SUM(nTaxAmt) as `nTaxAmt`,SUM(nAddTaxAmt) as `nAddTaxAmt` from  tblsaleprincipal a Where   a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  = '" + Program.cFinYear + "' " + strPrd + " and a.nOfficeID = " + Program.nOfficeID + " ", "DATA");
                for (j = 0; j < DtbCSTP.Rows.Count; j++)
                {
                    CSTTSW = CSTTSW + ClsCommon.val(Convert.ToString(DtbCSTP.Rows[j]["nTaxAmt"])) + ClsCommon.val(Convert.ToString(DtbCSTP.Rows[j]["nAddTaxAmt"]));
                }
                Tsw = Convert.ToDouble(TaxSl) + Convert.ToDouble( CSTTSW);
            }
            return Tsw;
        }

        /// <summary>
        /// Transfer-of-right tax over the year's return periods: the summed nTaxAmt of tblcomptax,
        /// 0 when nothing matches or the year has no periods below 17.
        /// </summary>
        private double TotalTaxTransferRightRET()
        {
            DbConnection Con = new DbConnection();
            DataTable DtbCSTAmt = new DataTable();
            DataTable dtbReturn = new DataTable();
            double TaxTR =0;
            string strPrd = "";
            DbConnection dbcon = Con;
            int i;
            dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtbReturn.Rows[i][0] + " and nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                DtbCSTAmt = Con.Execute("Select IFNULL(SUM(nTaxAmt),0) 'TaxAmount' from tblcomptax Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' " + strPrd + " and nOfficeID = " + Program.nOfficeID + " ", "tblInterStateSale");
                if (DtbCSTAmt.Rows.Count > 0)
                {
                    TaxTR += ClsCommon.val(Convert.ToString(DtbCSTAmt.Rows[0]["TaxAmount"]).ToString());
                }
            }
            return TaxTR;
        }

        /// <summary>
        /// Tax on inter-state sale rows with the two GrdTaxInStatesale table ids, over the year's
        /// return periods: for each row, the larger of the rate applied to sales less returns and
        /// the tax collected. Sales 1000, returns 100, rate 4, tax excluded: 900*4/100 = 36, so 40
        /// collected gives 40.
        /// </summary>
        private double TotalCompTaxRET()
        {
            DbConnection Con = new DbConnection();
            DataTable DtbCSTTaxComm = new DataTable();
            DataTable dtbReturn = new DataTable();
            double TaxAdj=0;
            string strPrd = "";
            DbConnection db = Con;
            int i,j;
            dtbReturn = db.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtbReturn.Rows[i][0] + " and nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                DtbCSTTaxComm = Con.Execute("Select (nSaleAmt), round(.000001+if(nWTIncluded=1,(((nSaleAmt)-(nsaleReturn))*nRate/(100+nRate)),((nSaleAmt)-(nsaleReturn))*nRate/100),2) ,(nTaxCollected) as `nTaxCollected` ,if((round(.000001+if(nWTIncluded=1,(((nSaleAmt)-(nsaleReturn))*nRate/(100+nRate)),((nSaleAmt)-(nsaleReturn))*nRate/100),2)  > (nTaxCollected)),round(.000001+if(nWTIncluded=1,(((nSaleAmt)-(nsaleReturn))*nRate/(100+nRate)),((nSaleAmt)-(nsaleReturn))*nRate/100),2),(nTaxCollected)) as Tax    From tbltaxinterstatesales   Where   nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' " + strPrd + " and nOfficeID = " + Program.nOfficeID + " and cTableId IN ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') order by nRecID ", "DATA");
                for (j = 0; j < DtbCSTTaxComm.Rows.Count; j++)
                {
                    TaxAdj += ClsCommon.val(Convert.ToString(DtbCSTTaxComm.Rows[j]["Tax"]).ToString());
                }
            }
            return TaxAdj;
        }

        /// <summary>
        /// Year-wise counterpart of TaxPayUPVAT, used for return row 5: the RET purchase,
        /// within-state sale and transfer-of-right taxes, TotalTaxSP, and the four pay columns
        /// summed over the selected returns. Each helper queries the period list again.
        /// </summary>
        private double TaxPayUPVATRET()
        {
            ClsCompTax clsTaxPayble = new ClsCompTax();
            DbConnection Con = new DbConnection();
            DataTable DtbPayUP = new DataTable();
            DataTable dtbReturn = new DataTable();
            double TaxPay = 0;
            double TurnPur = TotalTaxTurnPurchaseRET();
            double TurnSaleWthIn = TotalTaxTurnSaleWithInRET();
            double OutSide = TotalTaxTransferRightRET();
            double TaxSorc = 0;
            double CompTax = TotalCompTaxRET();
            double OthUpTax = 0;
            double AmtPay = 0;
            double OthAmt = 0;
            double CommAmtSp = TotalTaxSP();
            string strPrd = "";
            DbConnection dbcon = Con;
            int i;
            dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtbReturn.Rows[i][0] + " and nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                DtbPayUP = Con.Execute("Select SUM(nPayTaxSourse) as `nPayTaxSourse`, SUM(nPayXXVIB) as `nPayXXVIB`,SUM(nPayInsSch) as `nPayInsSch` ,SUM(nPayOther) as `nPayOther` From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' " + strPrd + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
                if (DtbPayUP.Rows.Count > 0)
                {
                    TaxSorc = ClsCommon.val(Convert.ToString(DtbPayUP.Rows[0]["nPayTaxSourse"]));
                    OthUpTax = ClsCommon.val(Convert.ToString(DtbPayUP.Rows[0]["nPayXXVIB"]));
                    AmtPay = ClsCommon.val(Convert.ToString(DtbPayUP.Rows[0]["nPayInsSch"]));
                    OthAmt = ClsCommon.val(Convert.ToString(DtbPayUP.Rows[0]["nPayOther"]));
                }
            }
            return TaxPay = TurnPur + TurnSaleWthIn + OutSide + TaxSorc + OthUpTax + AmtPay + OthAmt + CommAmtSp;
        }

        /// <summary>
        /// RITC over the year's return periods: the summed instalment amounts from tblritc plus the
        /// claimed amount in excess of the admitted amount from tblritcdetails.
        /// </summary>
        private double TotalRITCRET()
        {
            DbConnection Con = new DbConnection();
            DataTable DtbTotRitc = new DataTable();
            DataTable DtbTotInstitc = new DataTable();
            DataTable dtbReturn = new DataTable();
            double TotInst = 0;
            double PurAmt = 0;
            double Tot = 0;
            string strPrd = "";
            DbConnection dbcon = Con;
            int i;
            dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtbReturn.Rows[i][0] + " and nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                DtbTotRitc = Con.Execute("Select IFNULL(SUM(nInsAmt),0) 'InstAmount' from tblritc Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' " + strPrd + " and nOfficeID = " + Program.nOfficeID + " ", "tblritc");
                if (DtbTotRitc.Rows.Count > 0)
                {
                    TotInst += ClsCommon.val(Convert.ToString(DtbTotRitc.Rows[0]["InstAmount"]).ToString());
                }
                DtbTotInstitc = Con.Execute("Select IFNULL(SUM(nAdmAmt),0) 'nAdmAmt',IFNULL(SUM(nClaAmt),0) 'nClaAmt' from tblritcdetails Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' " + strPrd + " and nOfficeID = " + Program.nOfficeID + " ", "tblritcdetails");
                if (DtbTotInstitc.Rows.Count > 0)
                {
                    // The excess is passed through CheckNegative: claims 500 and admitted 300 hand
                    // 200 to that call.
                    PurAmt += ClsCommon.CheckNegative(ClsCommon.val(Convert.ToString(DtbTotInstitc.Rows[0]["nClaAmt"])) - ClsCommon.val(Convert.ToString(DtbTotInstitc.Rows[0]["nAdmAmt"])));
                }
                Tot = ClsCommon.val(Convert.ToString(TotInst)) + ClsCommon.val(Convert.ToString(PurAmt));
            }
            return Tot;
        }

        /// <summary>
        /// Summed nAmt of tbladjxxxiii over the year's return periods, 0 when the year has no
        /// periods below 17; ITCAdjUPVATRET uses it as the deposit adjustment.
        /// </summary>
        private double TaxDepositAdjRET()
        {
            DbConnection Con = new DbConnection();
            DataTable DtbDep = new DataTable();
            DataTable dtbReturn = new DataTable();
            double TaxDep  =0;
            string strPrd = "";
            DbConnection dbcon = Con;
            int i;
            dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtbReturn.Rows[i][0] + " and nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                DtbDep = Con.Execute("Select Ifnull(sum(nAmt),0)  as `nAmt` From tbladjxxxiii Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' " + strPrd + " and nOfficeID = " + Program.nOfficeID + " ", "tbladjxxxiii");
                if (DtbDep.Rows.Count > 0)
                {
                    TaxDep = ClsCommon.val(Convert.ToString(DtbDep.Rows[0]["nAmt"]).ToString());
                }
            }
            return TaxDep;
        }

        /// <summary>
        /// VAT paid over the year's return periods: tblvatcstpay rows of type VAT, their sum
        /// rounded to a whole number since round is given no digits.
        /// </summary>
        private double VatDetailsRET()
        {
            DbConnection Con = new DbConnection();
            DataTable DtbAdj = new DataTable();
            DataTable dtbReturn = new DataTable();
            double Adj=0;
            string strPrd = "";
            DbConnection dbcon = Con;
            int i;
            dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtbReturn.Rows[i][0] + " and nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                DtbAdj = Con.Execute("Select round(Ifnull(sum(nCSTVATAmt),0)) as `AMT`  From tblvatcstpay Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' " + strPrd + " and ctype ='VAT'  and nOfficeID = " + Program.nOfficeID + "", "tbladjxxxiii");
                if (DtbAdj.Rows.Count > 0)
                {
                    Adj = ClsCommon.val(Convert.ToString(DtbAdj.Rows[0]["AMT"]).ToString());
                }
            }
            return Adj;
        }

        /// <summary>
        /// Summed TDS amounts of tbltdsdetail over the year's return periods, 0 when there are
        /// none.
        /// </summary>
        private double TdsCalcRET()
        {
            DbConnection Con = new DbConnection();
            DataTable DtbTDS = new DataTable();
            DataTable dtbReturn = new DataTable();
            double TDSAmt = 0;
            string strPrd = "";
            DbConnection dbcon = Con;
            int i;
            dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtbReturn.Rows[i][0] + " and nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                DtbTDS = Con.Execute("Select Ifnull(sum(nAmtTDS),0)  as `TDS` From tbltdsdetail Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' " + strPrd + "  and nOfficeID = " + Program.nOfficeID + "", "tbltds");
                if (DtbTDS.Rows.Count > 0)
                {
                    TDSAmt += ClsCommon.val(Convert.ToString(DtbTDS.Rows[0]["TDS"]).ToString());
                }
            }
            return TDSAmt;
        }

        /// <summary>
        /// ITC earned over the year: the total claims less the any-RITC claim, floored, then less
        /// TotalRITCRET, floored again as ClsCompTax.ITCEarned does.
        /// </summary>
        private double ITCEarnedRET()
        {
            DbConnection Con = new DbConnection();
            DataTable DtbTotITC = new DataTable();
            DataTable DtbTotAnyITC = new DataTable();
            DataTable dtbReturn = new DataTable();
            double ITCAnyYr = 0;
            double ITCAny = 0;
            double ITC = 0;
            double ITCEarn = 0;
            string strPrd = "";
            DbConnection dbcon = Con;
            int i;
            dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtbReturn.Rows[i][0] + " and nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                // The claim columns summed here are the nine ITC claims in tblitcearned; the
                // any-RITC claim is summed separately below and subtracted.
                DtbTotITC = Con.Execute("Select sum(nITCSoldClaim+nITCCommFormIVClm + nITCManuClaim + nITCCommClaim + nITCDealerClaim + nInstallCSClaim + nInstallPreYrClaim + nInstallCurrYrClaim + nInstallAnyYrClaim)  as `ITC` From tblitcearned Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' " + strPrd + "  and nOfficeID = " + Program.nOfficeID + "", "tblitcearned");
                if (DtbTotITC.Rows.Count > 0)
                {
                    ITC = ClsCommon.val(Convert.ToString(DtbTotITC.Rows[0]["ITC"]).ToString());
                }
                DtbTotAnyITC = Con.Execute("Select sum(nAnyRITCClaim) as `ITC2` From tblitcearned Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' " + strPrd + " and nOfficeID = " + Program.nOfficeID + "", "tblitcearned");
                if (DtbTotAnyITC.Rows.Count > 0)
                {
                    ITCAnyYr = ClsCommon.val(Convert.ToString(DtbTotAnyITC.Rows[0]["ITC2"]).ToString());
                }
                ITCAny = ClsCommon.CheckNegative(ClsCommon.val(Convert.ToString(ITC)) - ClsCommon.val(Convert.ToString(ITCAnyYr)));
            }
            ITCEarn = ClsCommon.CheckNegative(ClsCommon.val(Convert.ToString(ITCAny)) - ClsCommon.val(Convert.ToString(TotalRITCRET())));
            return ITCEarn;
        }

        /// <summary>
        /// Year-wise counterpart of ITCAdjUPVAT, used for return row 8: the same
        /// payable-less-deductions formula and cap, built from the RET helpers over the selected
        /// returns instead of ClsCompTax for one period.
        /// </summary>
        private double ITCAdjUPVATRET()
        {
            ClsCompTax clsTax = new ClsCompTax();
            DataTable DtbRTRD = new DataTable();
            double TaxPay = 0;
            double PayCr = 0;
            double Adj = 0;
            double PrevCrdBal = 0;
            double CrdBal = 0;
            double ITCAdj = 0;
            double PrevBal = 0;
            string strPrd = "";
            DbConnection dbcon = Con;
            int i;
            DataTable dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtbReturn.Rows[i][0] + " and nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                // Opening balance: ordering by nPeriod puts the earliest selected period first,
                // and its nCrdPre is used, 0 when null; nFinYear is compared unquoted here.
                DataTable dtrd = Con.Execute("Select nCrdPre From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " " + strPrd + " and nOfficeID = " + Program.nOfficeID + " order by nPeriod", "DATA");
                if (dtrd.Rows.Count > 0)
                {
                    if (dtrd.Rows[0]["nCrdPre"] != DBNull.Value)
                        PrevBal = Convert.ToDouble(dtrd.Rows[0]["nCrdPre"]);
                    else
                        PrevBal = 0;
                }
            }
            PayCr = TaxDepositAdjRET();
            TaxPay = VatDetailsRET();
            Adj = TdsCalcRET();
            CrdBal = ClsCommon.CheckNegative(GetTotalTaxPayableRET()) - TotalCompTaxRET();
            ITCAdj = ClsCommon.CheckNegative(CrdBal - (TaxPay + PayCr + Adj));
            // The cap is PrevBal plus ITCEarnedRET, which runs its queries again each time it is
            // called.
            if (ITCAdj > (PrevBal + ITCEarnedRET()))
            {
                ITCAdj = PrevBal + ITCEarnedRET();
                ITCAdj = PrevBal + ITCEarnedRET();
            }
            else
            {
                ITCAdj = ITCAdj;
            }
            return ITCAdj;
        }

        /// <summary>
        /// Year-wise counterpart of GetTotalTaxPayable: the RET purchase, within-state sale,
        /// transfer-of-right and composition taxes plus the four pay columns summed over the
        /// selected returns.
        /// </summary>
        private double GetTotalTaxPayableRET()
        {
            double TotTaxPayble = 0;
            double PayCommSed = 0;
            double TaxPay = 0;
            double AmtPay = 0;
            double AmtOth = 0;
            ClsCompTax clsTax = new ClsCompTax();
            DataTable dtrt  = new DataTable();
            DataTable dtrd = new DataTable();
            string strPrd = "";
            DbConnection dbcon = Con;
            int i;
            dtrt = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtrt.Rows.Count > 0)
            {
                for (i = 0; i < dtrt.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtrt.Rows[i][0] + " and nReturnID=" + dtrt.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                // The four pay columns come back as a single aggregate row.
                dtrd = Con.Execute("Select SUM(nPayTaxSourse) as `nPayTaxSourse`,SUM(nPayXXVIB) AS `nPayXXVIB` , SUM(nPayInsSch) as `nPayInsSch` ,SUM(nPayOther) as `nPayOther` From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' " + strPrd + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
                if (dtrt.Rows.Count > 0)
                {
                    PayCommSed = ClsCommon.val(Convert.ToString(dtrd.Rows[0]["nPayTaxSourse"]));
                    TaxPay = ClsCommon.val(Convert.ToString(dtrd.Rows[0]["nPayXXVIB"]));
                    AmtPay = ClsCommon.val(Convert.ToString(dtrd.Rows[0]["nPayInsSch"]));
                    AmtOth = ClsCommon.val(Convert.ToString(dtrd.Rows[0]["nPayOther"]));
                }

            }
            TotTaxPayble = TotalTaxTurnPurchaseRET() + TotalTaxTurnSaleWithInRET() + TotalTaxTransferRightRET() + PayCommSed + TotalCompTaxRET() + TaxPay + AmtPay + AmtOth;
            return TotTaxPayble;
        }

        /// <summary>
        /// CST paid over the year's return periods: tblvatcstpay rows of type CST, their sum
        /// rounded to a whole number.
        /// </summary>
        private double CSTDetailsRET()
        {
            DbConnection Con = new DbConnection();
            DataTable DtbCSTTX = new DataTable();
            DataTable dtbReturn = new DataTable();
            double CSTTax =0;
            string strPrd = "";
            DbConnection dbcon = Con;
            int i;
            dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtbReturn.Rows[i][0] + " and nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                DtbCSTTX = Con.Execute("Select round(Ifnull(sum(nCSTVATAmt),0)) as `CSTAMT`  From tblvatcstpay Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "'  and ctype ='CST' " + strPrd + " and nOfficeID = " + Program.nOfficeID + "", "tbladjxxxiii");
                if (DtbCSTTX.Rows.Count > 0)
                {
                    CSTTax += ClsCommon.val(Convert.ToString(DtbCSTTX.Rows[0]["CSTAMT"]).ToString());
                }
            }
            return CSTTax;
        }

        /// <summary>
        /// Commission-agent tax over the year's return periods: the summed nAmtTax of PUR rows plus
        /// that of SALE rows in tblcommagentsalepur. Each aggregate query yields one row, so each
        /// loop runs once; with no periods both sums stay 0.
        /// </summary>
        private double TotalTaxSP()
        {
            DataTable DtPur = new DataTable();
            DataTable DtbSale = new DataTable();
            DataTable DtbAsTR = new DataTable();
            DbConnection Con = new DbConnection();
            double TotTS = 0;
            double TaxPurp = 0;
            double TaxSalep = 0;
            DataTable dtbReturn = new DataTable();
            string strPrd = "";
            DbConnection dbcon = Con;
            int i;
            dtbReturn = dbcon.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
            if (dtbReturn.Rows.Count > 0)
            {
                for (i = 0; i < dtbReturn.Rows.Count; i++)
                {
                    strPrd = strPrd + (strPrd == "" ? "" : " Or ") + " (nPeriod=" + dtbReturn.Rows[i][0] + " and nReturnID=" + dtbReturn.Rows[i][1] + ")";
                }
                strPrd = " and(" + strPrd + ")";
                DtPur = Con.Execute("Select SUM(nAmtTax) as `nAmtTax` From tblcommagentsalepur Where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' " + strPrd + " and nOfficeID=" + Program.nOfficeID + " and cTblID = 'PUR'", "PDATA");
                DtbSale = Con.Execute("Select SUM(nAmtTax) as `nAmtTax` From tblcommagentsalepur Where nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' " + strPrd + " and nOfficeID=" + Program.nOfficeID + " and cTblID = 'SALE'", "SDATA");
                int j;
                for (j = 0; j < DtPur.Rows.Count; j++)
                {
                    TaxPurp += ClsCommon.val(Convert.ToString(DtPur.Rows[j]["nAmtTax"]));
                }
                for (j = 0; j < DtbSale.Rows.Count; j++)
                {
                    TaxSalep += ClsCommon.val(Convert.ToString(DtbSale.Rows[j]["nAmtTax"]));
                }
            }
            TotTS = ClsCommon.val(Convert.ToString(TaxPurp)) + ClsCommon.val(Convert.ToString(TaxSalep));
            return TotTS;
        }

        private void grpAr_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On leaving the consultant combo, members are reloaded for the selected consultant, and
        /// the membership-number list for the selected member. Reloading here covers changes that
        /// the one-shot SelectedValueChanged handler no longer reacts to.
        /// </summary>
        private void CmbFirm_Leave(object sender, EventArgs e)
        {
            DataTable dtb = new DataTable();
            if (CmbFirm.SelectedIndex != -1)
            {
                dtb = Con.Execute("Select cName,nRecID From tblconsultantmem Where  nConID = " + CmbFirm.SelectedValue + "", "DATA");
                CmbMember.DataSource = dtb;
                CmbMember.DisplayMember = "cName";
                CmbMember.ValueMember = "nRecID";
            }
            if (CmbMember.SelectedIndex != -1)
            {
                dtb = Con.Execute("Select cMembershipNo,cName,nRecID From tblconsultantmem Where  nRecID = " + CmbMember.SelectedValue + "", "DATA1");
                CmbMemNo.DataSource = dtb;
                CmbMemNo.DisplayMember = "cMembershipNo";
                CmbMemNo.ValueMember = "nRecID";
            }
            else
            {
                // With no member selected, CmbMemNo is rebound to the result of an nRecID = 0
                // query, so its list follows the cleared member instead of keeping the previous
                // member's number.
                dtb = Con.Execute("Select cMembershipNo,cName,nRecID From tblconsultantmem Where  nRecID = 0" + "", "DATA1");
                CmbMemNo.DataSource = dtb;
                CmbMemNo.DisplayMember = "cMembershipNo";
                CmbMemNo.ValueMember = "nRecID";
            }
        }

        /// <summary>
        /// Runs the Form23N report; a non-empty string returned by it is shown as an error. The
        /// Refresh calls repaint the form around the report call.
        /// </summary>
        private void CmdReport_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsForm23N rptForm = new ClsForm23N();
            this.Refresh();
            string strRes = rptForm.Form23N();
            if (strRes != "")
            {
                MessageBox.Show(strRes, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Any change of selected member, including one caused by rebinding CmbMember's DataSource
        /// elsewhere in this class, marks the form changed.
        /// </summary>
        private void CmbMember_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnExit.Text = "&Cancel";
            btnSave.Enabled = true;
        }

        /// <summary>
        /// On leaving the member combo, the membership-number list is rebound to the selected
        /// member's row.
        /// </summary>
        private void CmbMember_Leave(object sender, EventArgs e)
        {
            DataTable dtb = new DataTable();
            if (CmbMember.SelectedIndex != -1)
            {
                dtb = Con.Execute("Select cMembershipNo,cName,nRecID From tblconsultantmem Where  nRecID = " + CmbMember.SelectedValue + "", "DATA1");
                CmbMemNo.DataSource = dtb;
                CmbMemNo.DisplayMember = "cMembershipNo";
                CmbMemNo.ValueMember = "nRecID";
            }
        }

        /// <summary>
        /// Reloads members only while KFlage is set by Load; the flag is cleared on every call, so
        /// later consultant changes reach the member list through CmbFirm_Leave instead.
        /// </summary>
        private void CmbFirm_SelectedValueChanged(object sender, EventArgs e)
        {
            DataTable dtb = new DataTable();
            if (KFlage)
            {
                if (CmbFirm.SelectedIndex != -1)
                {
                    dtb = Con.Execute("Select cName,nRecID From tblconsultantmem Where  nConID = " + CmbFirm.SelectedValue + "", "DATA");
                    CmbMember.DataSource = dtb;
                    CmbMember.DisplayMember = "cName";
                    CmbMember.ValueMember = "nRecID";
                }
            }
            KFlage = false;
        }

        /// <summary>
        /// Same one-shot pattern for the membership number, driven by LFlage; later member changes
        /// are handled by CmbMember_Leave.
        /// </summary>
        private void CmbMember_SelectedValueChanged(object sender, EventArgs e)
        {
            DataTable dtb = new DataTable();
            if (LFlage)
            {
                if (CmbMember.SelectedIndex != -1)
                {
                    dtb = Con.Execute("Select cMembershipNo,cName,nRecID From tblconsultantmem Where  nRecID = " + CmbMember.SelectedValue + "", "DATA1");
                    CmbMemNo.DataSource = dtb;
                    CmbMemNo.DisplayMember = "cMembershipNo";
                    CmbMemNo.ValueMember = "nRecID";
                }
            }
            LFlage = false;
        }

        private void CmbMemNo_SelectedValueChanged(object sender, EventArgs e)
        {
        }
    }
}
