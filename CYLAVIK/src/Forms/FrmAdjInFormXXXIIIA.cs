/*
 * Lists, edits, saves and deletes the adjustment rows in tbladjxxxiii for the return selected by
 * Program.nCodeNo, cFinYear, nPeriod, nReturnID and nOfficeID. On load the grid columns are built,
 * then GetData fills one grid row per stored record. Ending a cell edit sets the row's hidden flag
 * in column 7 to "1" and turns Exit into Cancel; Save writes only flagged rows, and Cancel reloads
 * from the table, dropping unsaved edits. The code reads cells by fixed index: 0 record id
 * (hidden), 1 serial number, 2 order number, 3 month, 4 amount, 5 year, 6 delete button, 7 edit
 * flag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public class FrmAdjInFormXXXIIIA : Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView GrdOrderNo;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// With this value none of the names listed in txtEdit_KeyPress match, so the keypress
        /// check takes its second branch.
        /// </summary>
        public String GrdType = "GrdOrderNo";  
        public FrmAdjInFormXXXIIIA()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Save and Exit buttons stay at the bottom right and the grid grows with the window,
        /// which opens maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.GrdOrderNo = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdOrderNo)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CmdExit);
            this.groupBox1.Controls.Add(this.CmdSave);
            this.groupBox1.Controls.Add(this.GrdOrderNo);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(3, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(767, 462);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Adjustment in form XXXIII-A";
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(686, 433);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.TabIndex = 2;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Location = new System.Drawing.Point(605, 433);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.TabIndex = 0;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // GrdOrderNo
            // 
            this.GrdOrderNo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdOrderNo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdOrderNo.Location = new System.Drawing.Point(6, 19);
            this.GrdOrderNo.Name = "GrdOrderNo";
            this.GrdOrderNo.Size = new System.Drawing.Size(756, 408);
            this.GrdOrderNo.TabIndex = 0;
            this.GrdOrderNo.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdOrderNo_RowsAdded);
            this.GrdOrderNo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdOrderNo_CellEndEdit);
            this.GrdOrderNo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdOrderNo_CellClick_1);
            this.GrdOrderNo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdOrderNo_EditingControlShowing);
            this.GrdOrderNo.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdOrderNo_CellContentClick);
            // 
            // FrmAdjInFormXXXIIIA
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(782, 486);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmAdjInFormXXXIIIA";
            this.Text = "Adjustment in form XXXIII-A";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmAdjInFormXXXIIIA_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdOrderNo)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The order of the Add calls fixes the column indexes that every handler and SQL statement
        /// below relies on, so adding or moving a column means updating all of them.
        /// </summary>
        public void FnAdjXXXIIIA(DataGridView GrdOrderNo)
        {
            ClsCommon cls = new ClsCommon();
            System.Data.DataTable dt = new System.Data.DataTable();
            DbConnection Db = new DbConnection();

            GrdOrderNo.RowHeadersVisible = false;
            GrdOrderNo.ColumnHeadersVisible = true;
            GrdOrderNo.Rows.Clear();
            GrdOrderNo.Columns.Clear();

            ClsCommon.AddColumnText(GrdOrderNo, "UNID");
            ClsCommon.AddColumnText(GrdOrderNo, "Sr.No");
            ClsCommon.AddColumnText(GrdOrderNo, "Order No. Of XXXIII-A", 15);

            // Only period rows with nID from 1 to 12 fill the month combo; GetData converts the
            // stored month to an integer so it can match these nID values.
            dt = Db.Execute("Select cName  as `Name` , nID   from tbllistfill Where cType ='Period' and nID between 1 and 12", "tbllistfill");
            ClsCommon.AddColumnCombo(GrdOrderNo, "Month in Which Adjusted", dt, "Name", "nID");

            ClsCommon.AddColumnText(GrdOrderNo, "Amount",14);
            ClsCommon.AddColumnText(GrdOrderNo, "Year from Which Adjusted",4);
            ClsCommon.AddColumnDelBtn(GrdOrderNo, "Delete");
            ClsCommon.AddColumnText(GrdOrderNo, "EDIT");
            // Index 7 is the EDIT flag column, kept hidden but read by Save.
            GrdOrderNo.Columns[7].Visible = false;
            ClsCommon.SetNonSort(GrdOrderNo);

            ClsCommon.GridAlignmentCol(GrdOrderNo, 1, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdOrderNo, 2, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdOrderNo, 3, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdOrderNo, 4, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdOrderNo, 5, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);

            GrdOrderNo.Columns[1].Width = 80;
            GrdOrderNo.Columns[2].Width = 150;
            GrdOrderNo.Columns[3].Width = 140;
            GrdOrderNo.Columns[4].Width = 150;
            GrdOrderNo.Columns[5].Width = 150;
            
            GrdOrderNo.Columns[0].Visible = false;

            ClsCommon.GridAlignment(GrdOrderNo, 0, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.SetFontBold(GrdOrderNo, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            // The serial column is read-only because RowsAdded and the delete handler renumber it.
            ClsCommon.GrdReadOnlyCol(GrdOrderNo, 1, true);

            for (int row = 0; row < GrdOrderNo.Columns.Count; row++)
            {
                GrdOrderNo.Columns[row].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }

            // With eight columns, Count - 3 is index 5, the year column, which fills any width
            // left over.
            GrdOrderNo.Columns[GrdOrderNo.Columns.Count - 3].MinimumWidth = 100;            
            GrdOrderNo.Columns[GrdOrderNo.Columns.Count - 3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdOrderNo.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        }

        private void GrdOrderNo_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// The columns must exist before GetData writes cells by index, so this order is required.
        /// </summary>
        private void FrmAdjInFormXXXIIIA_Load(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            FnAdjXXXIIIA(GrdOrderNo);
            GetData();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // Cancel reloads every row from the table, so all unsaved edits are lost, and the
            // button reverts to Exit.
            if (CmdExit.Text == "&Cancel")
            {
                CmdExit.Text = "E&xit";
                GetData();
            }
            else
                Close();
        }

        /// <summary>
        /// Doubles backslashes and single quotes so a value can sit inside a quoted SQL literal,
        /// for example 12'A becomes 12''A and a\b becomes a\\b.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // If the lock check fails, nothing is saved.
            if (!Program.CheckLock()) return;
            DbConnection Db = new DbConnection();
            string synID = "0";

            for (int row = 0; row < GrdOrderNo.Rows.Count; row++)
            {
                // Only rows with a month chosen and flagged as edited are written; a flagged row
                // with no month is skipped and keeps its flag.
                if (Convert.ToString(GrdOrderNo.Rows[row].Cells[3].Value) != "" && Convert.ToString(GrdOrderNo.Rows[row].Cells[7].Value) == "1")
                {
                    if (Convert.ToString(GrdOrderNo[0, row].Value) == "")
                    {
                        // A new row takes the table's highest nRecID plus one, and because each
                        // insert runs before the next query, two new rows saved in one pass get
                        // successive ids, for example 5 and then 6 when the maximum was 4.
                        synID = Db.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbladjxxxiii");
                    }
                    else
                    {
                        synID = GrdOrderNo[0, row].Value.ToString();
                    }

                    // Delete followed by insert acts as an update for an existing id; for a new id
                    // the delete matches nothing.
                    Db.Execute("Delete From tbladjxxxiii where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nRecID = " + synID + " and nOfficeID = " + Program.nOfficeID + " ");
                    Db.Execute("insert into tbladjxxxiii (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cOrderNo,cMonth,nAmt,cYearFrom) values ( '"
                        + synID + "','"
                        + Program.nCodeNo + "','"
                        + Program.cFinYear + "','"
                        + Program.nPeriod + "','"
                        + Program.nReturnID + "',"
                        + Program.nOfficeID + ",'"
                        + SqlText(GrdOrderNo.Rows[row].Cells[2].Value) + "','" 
                        + SqlText(GrdOrderNo.Rows[row].Cells[3].Value) + "','"
                        + SqlText(GrdOrderNo.Rows[row].Cells[4].Value) + "','"
                        + SqlText(GrdOrderNo.Rows[row].Cells[5].Value) + "')"
                        );
                    // Clearing the flag and storing the id make a later save of this row replace
                    // the same record instead of adding another.
                    GrdOrderNo.Rows[row].Cells[7].Value = "0";
                    GrdOrderNo.Rows[row].Cells[0].Value = synID;
                }
                // This runs on every pass of the loop, so after a save with any rows the button
                // shows Exit again.
                CmdExit.Text = "E&xit";
            }
        }

        private void GetData()
        {
            DbConnection Db = new DbConnection();
            System.Data.DataTable dt = new System.Data.DataTable();

            // The whole grid is rebuilt, which discards unsaved rows and flags.
            GrdOrderNo.Rows.Clear();

            dt = Db.Execute("Select nRecid ,cOrderNo,convert(cMonth,SIGNED) as `nMonth`,nAmt,cYearFrom From tbladjxxxiii where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "'  and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " order by nRecID", "DATA");
                if (dt.Rows.Count > 0)
                {

                    for (int row = 0; row < dt.Rows.Count; row++)
                    {
                        // Rows are appended in nRecID order, so the grid row index matches the
                        // data table row index.
                        GrdOrderNo.Rows.Add(1);
                        GrdOrderNo.Rows[row].Cells[0].Value = (row + 1);
                        GrdOrderNo.Rows[row].Cells[0].Value = dt.Rows[row]["nRecid"];
                        GrdOrderNo.Rows[row].Cells[2].Value = dt.Rows[row]["cOrderNo"].ToString();
                        // Loaded rows have no edit flag, so Save skips them until they are edited.
                        GrdOrderNo.Rows[row].Cells[3].Value = dt.Rows[row]["nMonth"];
                        GrdOrderNo.Rows[row].Cells[4].Value = dt.Rows[row]["nAmt"].ToString();
                        GrdOrderNo.Rows[row].Cells[5].Value = dt.Rows[row]["cYearFrom"].ToString();
                    }
                }
        }

        /// <summary>
        /// Each added row, including ones added by GetData, triggers a renumbering of the serial
        /// column 1.
        /// </summary>
        private void GrdOrderNo_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdOrderNo, 1);
        }

        /// <summary>
        /// One editing TextBox can be reused for different cells, so the handler is detached first
        /// to avoid attaching it twice, then attached again only for the amount (4) and year (5)
        /// columns.
        /// </summary>
        private void GrdOrderNo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control != null && e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txt = e.Control as TextBox;
                txt.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (GrdOrderNo.CurrentCell.ColumnIndex == 4 || GrdOrderNo.CurrentCell.ColumnIndex == 5)
                {
                    txt.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

        /// <summary>
        /// Once the edited text reaches 14 characters, every key except backspace (char 8) is
        /// blocked; below that, only digits, '.' and backspace get through, and any other key shows
        /// a message and is suppressed. Both branches apply the same test.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            
            if (GrdOrderNo.Rows[GrdOrderNo.CurrentCell.RowIndex].Cells[GrdOrderNo.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
            else
            {
                if ((GrdType == " " || GrdType == "SalesTaxable82" || GrdType == "TaxPayableSchedule1" || GrdType == "TaxPayableSchedule2" || GrdType == "TaxRatewiseBreakupSch2" || GrdType == "TaxPayableSchedule3" || GrdType == "TaxPayableOthers" || GrdType == "TaxPayableEligibleSale" || GrdType == "CQBa6" || GrdType == "CQBa7" || GrdType == "CQBa8" || GrdType == "CQBb6" || GrdType == "CQBb7" || GrdType == "CQBb8" || GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82" || GrdType == "Annex1Sch1" || GrdType == "Annex1Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex1Sch5" || GrdType == "Annex2Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex2Sch3" || GrdType == "Annex2Sch4" || GrdType == "Annex2Sch5" || GrdType == "Annex3Sch1" || GrdType == "Annex3Sch2" || GrdType == "Annex3Sch3" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch5" || GrdType == "Annex4Sch1" || GrdType == "Annex4Sch2" || GrdType == "Annex4Sch3" || GrdType == "Annex4Sch4" || GrdType == "Annex4Sch5" || GrdType == "Annex5Sch1" || GrdType == "Annex5Sch2" || GrdType == "Annex5Sch3" || GrdType == "Annex5Sch4" || GrdType == "Annex5Sch5") && (GrdOrderNo.CurrentCell.ColumnIndex == 1))
                {
                    if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != (char)8 && e.KeyChar != '.')
                    {
                        MessageBox.Show("Value Must be Numeric", "Tax Return Utility", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
                else
                {
                    if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != (char)8)
                    {
                        MessageBox.Show("Value Must be Numeric", "Tax Return Utility", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Any finished edit flags the row for Save and switches Exit to Cancel so the change can
        /// be dropped.
        /// </summary>
        private void GrdOrderNo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CmdExit.Text = "&Cancel";
            GrdOrderNo.Rows[e.RowIndex].Cells[7].Value = "1";           
            if (GrdOrderNo.CurrentCell.ColumnIndex == 4)
            {
                // The amount is parsed and rounded to two decimals, for example 12.3456 becomes
                // 12.35.
                GrdOrderNo[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdOrderNo[e.ColumnIndex, e.RowIndex].Value)), 2);
            }
            if (e.ColumnIndex == 5)
            {
                // A year outside 1980 to 2010 is cleared, for example 1975 becomes empty while
                // 2005 is kept.
                if (ClsCommon.val(Convert.ToString(GrdOrderNo[5, e.RowIndex].Value)) < 1980 || ClsCommon.val(Convert.ToString(GrdOrderNo[5, e.RowIndex].Value)) > 2010)
                {
                    GrdOrderNo[5, e.RowIndex].Value = "";
                }
            }

            ClsCommon.CheckFields("3", e.RowIndex, GrdOrderNo);
        }

        private void GrdOrderNo_CellClick_1(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection Db = new DbConnection();

            // Only the delete button column (6) reacts; the header row (-1) and the last grid row
            // are excluded.
            if (e.ColumnIndex == 6 && GrdOrderNo.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
            {
                if (!Program.CheckLock()) return;
                if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Tax Return Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "Yes")
                {
                    // The record is removed by the id held in hidden column 0, within the same
                    // return as the other queries.
                    Db.Execute("Delete From tbladjxxxiii where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " and nrecId = "+ClsCommon.val(Convert.ToString(GrdOrderNo.Rows[e.RowIndex].Cells[0].Value))+" ");
                    GrdOrderNo.Rows.RemoveAt(e.RowIndex);
                    // After the row is removed, the serial numbers are rebuilt so they stay
                    // consecutive.
                    ClsCommon.SetReIndex(GrdOrderNo, 1);
                }
            }
        }
    }
}
