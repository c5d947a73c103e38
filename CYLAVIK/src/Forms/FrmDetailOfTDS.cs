/*
 * Edits the TDS detail rows in tbltdsdetail for the scope held in Program's nCodeNo, cFinYear,
 * nPeriod, nReturnID and nOfficeID. On load, FnDtlOfTDS builds the grid's eleven columns and only
 * then can FillRecord fill rows from the database. Editing a cell sets hidden column 10 to "1".
 * Save writes only flagged rows that have a name and a TDS amount, replacing each record by
 * deleting it and then inserting it. The delete column removes a row from both the table and the
 * grid. All methods address cells by column index, so reordering columns in FnDtlOfTDS breaks
 * every other method.
 */
namespace CYLAVIK.Forms
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmDetailOfTDS : Form
    {
        public FrmDetailOfTDS()
        {
            this.InitializeComponent();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Nothing is written unless Program.CheckLock() returns true.
            if (Program.CheckLock())
            {
                DbConnection connection = new DbConnection();
                double var = 0d;
                for (int i = 0; i < this.GrdDtlTDS.Rows.Count; i++)
                {
                    // A row is saved only when it has a name (column 2), a TDS amount (column 7)
                    // and the edit flag (column 10) set. string.Concat turns a null cell value
                    // into "", so unset cells count as empty.
                    if ((string.Concat(this.GrdDtlTDS[2, i].Value) != "") && (string.Concat(this.GrdDtlTDS[7, i].Value) != "") && (string.Concat(this.GrdDtlTDS.Rows[i].Cells[10].Value) == "1"))
                    {
                        // A blank hidden id marks a row not yet saved. Its new id is the maximum
                        // nRecID over the whole table plus one; for example, a maximum of 7 gives
                        // 8, and an empty table gives 1.
                        if (string.Concat(this.GrdDtlTDS[0, i].Value) == "")
                        {
                            var = Convert.ToInt32(connection.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltdsdetail"));
                        }
                        else
                        {
                            var = Convert.ToInt32(this.GrdDtlTDS[0, i].Value);
                        }
                        // Removing any record with this id and scope first makes the insert act as
                        // a replace for rows that were already saved.
                        connection.ExecuteResult(string.Concat(new object[] { "Delete From  tbltdsdetail Where nCodeNo =", Program.nCodeNo, "  and nRecID=", var, " and nFinYear='", Program.cFinYear, "' and  nPeriod = ", Program.nPeriod, " and nReturnID = ", Program.nReturnID, "  and nOfficeID = ", Program.nOfficeID, " " }));
                        connection.Execute(string.Concat(new object[] { "INSERT INTO  tbltdsdetail  ( nRecID , nCodeNo , nFinYear , nPeriod ,", "  nReturnID ,nOfficeID,cName ,cAddress , cContract , ", "  cDate , nAmtRec , nAmtTDS , cPrinted )  ", "  values ( '", var, "','", Program.nCodeNo, "','", Program.cFinYear, "','", Program.nPeriod, "','", Program.nReturnID, "',", Program.nOfficeID, ",'", ClsCommon.Txt(string.Concat(this.GrdDtlTDS[2, i].Value)), "','", ClsCommon.Txt(string.Concat(this.GrdDtlTDS[3, i].Value)), "','", ClsCommon.Txt(string.Concat(this.GrdDtlTDS[4, i].Value)), "','", ClsCommon.Txt(string.Concat(this.GrdDtlTDS[5, i].Value)), "','", ClsCommon.val(string.Concat(this.GrdDtlTDS[6, i].Value)), "','", ClsCommon.val(string.Concat(this.GrdDtlTDS[7, i].Value)), "','", ClsCommon.Txt(string.Concat(this.GrdDtlTDS[8, i].Value)), "')" }));
                        // Clearing the flag stops the row being written again until it is edited.
                        // Storing the id makes the next save replace this record instead of
                        // creating another one.
                        this.GrdDtlTDS.Rows[i].Cells[10].Value = "";
                        this.GrdDtlTDS.Rows[i].Cells[0].Value = var;
                    }
                }
            }
        }

        private void FillRecord()
        {
            DbConnection connection = new DbConnection();
            DataTable table = new DataTable();
            DataTable dt = new DataTable();
            // The @a user variable starts at 0, so the Sr column in the query below counts 1, 2, 3
            // in nRecID order.
            connection.Execute("select @a :=0");
            this.GrdDtlTDS.Rows.Clear();
            table = connection.Execute("Select nRecID as `nrID`,@a :=@a+1 as `Sr`,cName, cAddress,cContract ,cDate,nAmtRec,nAmtTDS,cPrinted  from tbltdsdetail where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " order By nRecid ", "DATA");
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    this.GrdDtlTDS.Rows.Add(1);
                    this.GrdDtlTDS[0, i].Value = table.Rows[i]["nrID"];
                    this.GrdDtlTDS[1, i].Value = table.Rows[i]["Sr"];
                    this.GrdDtlTDS[2, i].Value = table.Rows[i]["cName"].ToString();
                    this.GrdDtlTDS[3, i].Value = table.Rows[i]["cAddress"].ToString();
                    this.GrdDtlTDS[4, i].Value = table.Rows[i]["cContract"].ToString();
                    this.GrdDtlTDS[5, i].Value = table.Rows[i]["cDate"].ToString();
                    this.GrdDtlTDS[6, i].Value = table.Rows[i]["nAmtRec"];
                    this.GrdDtlTDS[7, i].Value = table.Rows[i]["nAmtTDS"];
                    this.GrdDtlTDS[8, i].Value = table.Rows[i]["cPrinted"].ToString();
                }
                // The row after the filled ones gets the next serial number; for example, with 3
                // records, index 3 gets Sr 4. This step runs only when at least one record was
                // loaded.
                this.GrdDtlTDS[1, table.Rows.Count].Value = table.Rows.Count + 1;
            }
        }

        /// <summary>
        /// Rebuilds the given grid from scratch. Column 0 holds the hidden nRecID and column 10 the
        /// hidden edit flag, while column 9 is the delete button that GrdDtlTDS_CellClick watches.
        /// </summary>
        public void FnDtlOfTDS(DataGridView GrdDtlTDS)
        {
            ClsCommon common = new ClsCommon();
            DataTable table = new DataTable();
            DbConnection connection = new DbConnection();
            ClsAuditReport report = new ClsAuditReport();
            GrdDtlTDS.RowHeadersVisible = false;
            GrdDtlTDS.ColumnHeadersVisible = true;
            GrdDtlTDS.Rows.Clear();
            GrdDtlTDS.Columns.Clear();
            ClsCommon.AddColumnText(GrdDtlTDS, "Unid");
            ClsCommon.AddColumnText(GrdDtlTDS, "Sr.No");
            ClsCommon.AddColumnText(GrdDtlTDS, "Name of Awarder * ", 0x4b);
            ClsCommon.AddColumnText(GrdDtlTDS, "Address of Awarder", 0xff);
            ClsCommon.AddColumnText(GrdDtlTDS, "Contract No.", 15);
            ClsCommon.AddColumnText(GrdDtlTDS, "Date", 11);
            ClsCommon.AddColumnText(GrdDtlTDS, "Amount Received", 14);
            ClsCommon.AddColumnText(GrdDtlTDS, "Amount of TDS", 14);
            ClsCommon.AddColumnText(GrdDtlTDS, "Printed No of Form XXXI", 50);
            ClsCommon.AddColumnDelBtn(GrdDtlTDS, "Delete");
            ClsCommon.AddColumnText(GrdDtlTDS, "EditId");
            GrdDtlTDS.Columns[0].Visible = false;
            GrdDtlTDS.Columns[10].Visible = false;
            // Widths are fractions of the grid width rounded by Convert.ToInt16; for example, a
            // width of 756 gives 0.07 × 756 = 52.92, which becomes 53.
            GrdDtlTDS.Columns[1].Width = Convert.ToInt16((double) (0.07 * GrdDtlTDS.Width));
            GrdDtlTDS.Columns[2].Width = Convert.ToInt16((double) (0.1 * GrdDtlTDS.Width));
            GrdDtlTDS.Columns[3].Width = Convert.ToInt16((double) (0.3 * GrdDtlTDS.Width));
            GrdDtlTDS.Columns[4].Width = Convert.ToInt16((double) (0.1 * GrdDtlTDS.Width));
            GrdDtlTDS.Columns[5].Width = Convert.ToInt16((double) (0.1 * GrdDtlTDS.Width));
            GrdDtlTDS.Columns[6].Width = Convert.ToInt16((double) (0.1 * GrdDtlTDS.Width));
            GrdDtlTDS.Columns[7].Width = Convert.ToInt16((double) (0.1 * GrdDtlTDS.Width));
            GrdDtlTDS.Columns[8].Width = Convert.ToInt16((double) (0.1 * GrdDtlTDS.Width));
            GrdDtlTDS.Columns[9].Width = Convert.ToInt16((double) (0.1 * GrdDtlTDS.Width));
            GrdDtlTDS.Columns[10].Width = Convert.ToInt16((double) (0.1 * GrdDtlTDS.Width));
            GrdDtlTDS.Columns[1].ReadOnly = true;
            ClsCommon.GrdReadOnlyCol(GrdDtlTDS, 1, true);
            GrdDtlTDS.Columns[2].MinimumWidth = 100;
            // The name column fills the remaining width but never shrinks below 100 pixels.
            GrdDtlTDS.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdDtlTDS.Rows.Add(1);
        }

        private void FrmDetailOfTDS_Load(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            // The columns must exist before FillRecord writes cells by index.
            this.FnDtlOfTDS(this.GrdDtlTDS);
            this.FillRecord();
        }

        private void GrdDtlTDS_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection connection = new DbConnection();
            DataTable table = new DataTable();
            // The handler acts only on the delete column and never on the last row. The repeated
            // row checks reduce to RowIndex being 0 or more.
            if ((e.RowIndex != -1) && (((e.ColumnIndex == 9) && (this.GrdDtlTDS.Rows.Count - 1 != e.RowIndex)) && ((e.RowIndex != -1) && !(e.RowIndex < 0))))
            {
                if (!Program.CheckLock())
                {
                    return;
                }
                if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                {
                    // Only rows with a stored id exist in the table; an unsaved row is removed
                    // from the grid without touching the database.
                    if (string.Concat(this.GrdDtlTDS[0, e.RowIndex].Value) != "")
                    {
                        connection.Execute("Delete From tbltdsdetail where nRecId =" + this.GrdDtlTDS[0, e.RowIndex].Value + " and nCodeNo =" + Program.nCodeNo + "  and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " ");
                    }
                    this.GrdDtlTDS.Rows.RemoveAt(e.RowIndex);
                    // ClsCommon.SetReIndex is called on column 1, the Sr column, after the row is
                    // gone.
                    ClsCommon.SetReIndex(this.GrdDtlTDS, 1);
                }
            }
        }

        private void GrdDtlTDS_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any finished edit flags the row for CmdSave_Click, even if the value did not change.
            this.GrdDtlTDS[10, e.RowIndex].Value = "1";
            // The test reads CurrentCell's column but the write uses e.ColumnIndex. Amount cells
            // are stored as numbers rounded to two places; for example, "12.3456" becomes 12.35.
            if ((this.GrdDtlTDS.CurrentCell.ColumnIndex == 6) || (this.GrdDtlTDS.CurrentCell.ColumnIndex == 7))
            {
                this.GrdDtlTDS[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(string.Concat(this.GrdDtlTDS[e.ColumnIndex, e.RowIndex].Value)), 2);
            }
            if (e.ColumnIndex == 5)
            {
                this.GrdDtlTDS.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.GetDate(string.Concat(this.GrdDtlTDS.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            }
            // Columns 2 and 7 are the same two columns that CmdSave_Click requires to be
            // non-empty.
            ClsCommon.CheckFields("2,7", e.RowIndex, this.GrdDtlTDS);
        }

        private void GrdDtlTDS_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one text editing control, which derives from TextBox, for every text
            // cell.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox control = e.Control as TextBox;
                // The handler is always detached first, so that the reused control neither stacks
                // handlers nor keeps the numeric filter on non-amount columns.
                control.KeyPress -= new KeyPressEventHandler(this.txtEdit_KeyPress);
                if ((this.GrdDtlTDS.CurrentCell.ColumnIndex == 6) || (this.GrdDtlTDS.CurrentCell.ColumnIndex == 7))
                {
                    control.KeyPress += new KeyPressEventHandler(this.txtEdit_KeyPress);
                }
            }
        }

        private void GrdDtlTDS_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The guard skips rows added while the columns are still being built.
            if (this.GrdDtlTDS.Columns.Count > 1)
            {
                // Only e.RowIndex is numbered; when several rows are added in one call, the others
                // keep no Sr from this handler.
                this.GrdDtlTDS.Rows[e.RowIndex].Cells[1].Value = e.RowIndex + 1;
            }
        }

        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, '.' and backspace pass through. Any other key shows a message and sets
            // Handled, so the character never reaches the cell.
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) && ((e.KeyChar != '.') && (e.KeyChar != '\b')))
            {
                MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
    }
}
