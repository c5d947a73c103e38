/*
 * Shows one grid row per client for the current financial year, where audit applicability and
 * filing details can be edited and saved to tblauditmis. On load, FnAppAudit builds twelve
 * columns, the search choices are added, and FillGrid runs the same query that the Search button
 * later repeats. FillGrid finds rows by client name or code, rebuilds the columns and fills them.
 * Editing a cell puts "1" in hidden column 10, and CmdSave_Click writes back only the rows
 * carrying that mark, using hidden column 9 as the record id and hidden column 11 as the client
 * code.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xceed.SmartUI;
using TXTextControl;

namespace CYLAVIK.Forms
{
    public partial class FrmApplicableAuditMIS : Form
    {
        public FrmApplicableAuditMIS()
        {
            InitializeComponent();
        }

       /// <summary>
       /// Clears all rows and columns and rebuilds the layout, so every later index into the grid
       /// assumes this column order: 0 serial, 1 code, 2 name, 3 checkbox, 4 to 8 shown details, 9
       /// record id, 10 edit mark, 11 client code.
       /// </summary>
       public void FnAppAudit(DataGridView GrdApplicableAudit)
        {

            ClsCommon objboj = new ClsCommon();
            DataTable objclient = new DataTable();
            DbConnection Objconnection = new DbConnection();
            ClsAuditReport objApplicable = new ClsAuditReport();

            GrdApplicableAudit.RowHeadersVisible = false;

           
            GrdApplicableAudit.ColumnHeadersVisible = true;
            GrdApplicableAudit.Rows.Clear();
            GrdApplicableAudit.Columns.Clear();

            ClsCommon.AddColumnText(GrdApplicableAudit, "Sr.No");
            ClsCommon.AddColumnText(GrdApplicableAudit, "Client Code");
            ClsCommon.AddColumnText(GrdApplicableAudit, "Client Name");
            AddColumnChkBox(GrdApplicableAudit, "Audit Applicable *");
            ClsCommon.AddColumnText(GrdApplicableAudit, "Name of CA Firm");
            ClsCommon.AddColumnText(GrdApplicableAudit, "Name of CA");
            ClsCommon.AddColumnText(GrdApplicableAudit, "Audit Date");
            ClsCommon.AddColumnText(GrdApplicableAudit, "Filling Date",10);
            ClsCommon.AddColumnText(GrdApplicableAudit, "Filling No.",25);            
            ClsCommon.AddColumnText(GrdApplicableAudit, "Id");
            ClsCommon.AddColumnText(GrdApplicableAudit, "Edit");
            ClsCommon.AddColumnText(GrdApplicableAudit, "nCodeNo");


            // Id, Edit and nCodeNo hold bookkeeping values for saving and stay hidden.
            GrdApplicableAudit.Columns[9].Visible = false;
            GrdApplicableAudit.Columns[10].Visible = false;
            GrdApplicableAudit.Columns[11].Visible = false;

            // Widths are fractions of the grid's current width, rounded by Convert.ToInt16. For
            // example, a 720-pixel grid gives 43 pixels for column 0 and 288 for the name column.
            GrdApplicableAudit.Columns[0].Width = (int)Convert.ToInt16(0.06 * GrdApplicableAudit.Width);
            GrdApplicableAudit.Columns[1].Width = (int)Convert.ToInt16(0.07 * GrdApplicableAudit.Width);
            GrdApplicableAudit.Columns[2].Width = (int)Convert.ToInt16(0.4 * GrdApplicableAudit.Width);
            GrdApplicableAudit.Columns[3].Width = (int)Convert.ToInt16(0.10 * GrdApplicableAudit.Width);            
            GrdApplicableAudit.Columns[4].Width = (int)Convert.ToInt16(0.1 * GrdApplicableAudit.Width);
            GrdApplicableAudit.Columns[5].Width = (int)Convert.ToInt16(0.1 * GrdApplicableAudit.Width);
            GrdApplicableAudit.Columns[6].Width = (int)Convert.ToInt16(0.1 * GrdApplicableAudit.Width);
            GrdApplicableAudit.Columns[7].Width = (int)Convert.ToInt16(0.1 * GrdApplicableAudit.Width);
            GrdApplicableAudit.Columns[8].Width = (int)Convert.ToInt16(0.1 * GrdApplicableAudit.Width);

            // Columns 3, 7 and 8 stay editable, so only the checkbox, filing date and filing
            // number can be changed.
            ClsCommon.GrdReadOnlyCol(GrdApplicableAudit, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdApplicableAudit, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdApplicableAudit, 2, true);
            ClsCommon.GrdReadOnlyCol(GrdApplicableAudit, 4, true);

            ClsCommon.GrdReadOnlyCol(GrdApplicableAudit, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdApplicableAudit, 6, true);

            ClsCommon.SetFontBold(GrdApplicableAudit, DataGridViewContentAlignment.MiddleCenter);

            for (int RowCount = 0; RowCount < GrdApplicableAudit.Columns.Count; RowCount++)
            {
                GrdApplicableAudit.Columns[RowCount].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            }

            // Count - 4 is column 8, Filling No., which takes up the leftover width but never
            // narrows below 100 pixels.
            GrdApplicableAudit.Columns[GrdApplicableAudit.Columns.Count - 4].MinimumWidth = 100;
            GrdApplicableAudit.Columns[GrdApplicableAudit.Columns.Count - 4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdApplicableAudit.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

        }
     
        /// <summary>
        /// Column 3 is the only checkbox column; every other column is added as text through
        /// ClsCommon.
        /// </summary>
        private void AddColumnChkBox(DataGridView DG, string cCaption)
        {
            DataGridViewCheckBoxColumn cellcbEdit = new DataGridViewCheckBoxColumn();
            cellcbEdit.HeaderText = cCaption;           
            DG.Columns.Add(cellcbEdit);
        }

        /// <summary>
        /// A null value becomes an empty string through + "". Backslashes and single quotes are
        /// then doubled so the value can sit inside a quoted SQL literal.
        /// </summary>
        private static string SqlText(object value)
        {
            return (value + "").Replace("\\", "\\\\").Replace("'", "''");
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// The search items are inserted before FillGrid runs, because FillGrid sets SelectedIndex
        /// to 0 and needs "Client Name" to be there already.
        /// </summary>
        private void FrmApplicableAudit_MIS__Load(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            FnAppAudit(GrdApplicableAudit);
            CmbSearchBy.Items.Insert(0, "Client Name");
            CmbSearchBy.Items.Insert(1, "Client Code");
            FillGrid();

        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            DbConnection Objconnection = new DbConnection();
            DataTable objclient = new DataTable();
            string cReCID = "0";

            // Rows loaded by FillGrid have no edit mark, so only rows changed since the last load
            // or save are written.
            for (int r = 0; r < GrdApplicableAudit.Rows.Count; r++)
            {
                if ((GrdApplicableAudit[10, r].Value + "") == "1")
                {
                    // A row with no stored record gets a new id, one more than the highest nRecID
                    // at that moment, or 1 when the table is empty. Each new row is inserted
                    // before the next id is read, so consecutive new rows get consecutive ids.
                    if ((GrdApplicableAudit[9, r].Value + "") == "")
                    {

                        cReCID = Objconnection.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblauditmis");

                    }
                    else
                    {
                        cReCID = GrdApplicableAudit[9, r].Value.ToString();
                    }

                    // Deletes the existing record before inserting, so a save replaces the stored
                    // row instead of adding a duplicate.
                    Objconnection.Execute("Delete from tblauditmis where nRecID=" + cReCID + " and nCodeNo=" +
                                           GrdApplicableAudit.Rows[r].Cells[11].Value + " and nFinYear=" + Program.cFinYear);

                    // A ticked checkbox cell holds the bool true, set by the user or by FillGrid.
                    // It reads as "True" once + "" is applied.
                    if ((GrdApplicableAudit[3, r].Value + "") == "True" || GrdApplicableAudit[7, r].Value + "" != "" || GrdApplicableAudit[8, r].Value + "" != "")
                    {

                        // All values, numbers included, are written as quoted literals. nIsAudit
                        // is 1 when the box is ticked and 0 otherwise.
                        Objconnection.Execute("insert into tblauditmis (nRecID,nCodeNo,nFinYear,nIsAudit,cFileDate,cFileNo) values ( '" +
                           cReCID + "','" +
                           GrdApplicableAudit.Rows[r].Cells[11].Value + "','" +
                           Program.cFinYear + "','" +
                           (GrdApplicableAudit.Rows[r].Cells[3].Value + "" == "True" ? 1 : 0) + "','" +
                           SqlText(GrdApplicableAudit.Rows[r].Cells[7].Value) + "','" +
                           SqlText(GrdApplicableAudit.Rows[r].Cells[8].Value) + "')");

                    // Only rows that were inserted have their edit mark cleared and their id
                    // stored. A row whose record was deleted without a new insert keeps both cells
                    // as they were.
                    GrdApplicableAudit.Rows[r].Cells[10].Value = "";
                    GrdApplicableAudit.Rows[r].Cells[9].Value = cReCID;

                    }
                }
            }

            // Changes the Exit button's access key from E to X.
            CmdExit.Text = "E&xit";

        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CmbSearchBy_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Editing any cell in a row marks the whole row for saving.
        /// </summary>
        private void GrdApplicableAudit_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            GrdApplicableAudit.Rows[e.RowIndex].Cells[10].Value = "1";
            if (e.ColumnIndex == 7)
            {
                // The typed filing date is replaced by whatever ClsCommon.GetDate returns for its
                // text.
                GrdApplicableAudit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value =   ClsCommon.GetDate(GrdApplicableAudit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "");
            }

        }

        /// <summary>
        /// Runs for every added row, including each one FillGrid adds in its loop.
        /// </summary>
        private void GrdApplicableAudit_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdApplicableAudit, 0);
        }

        private void CmdSearch_Click(object sender, EventArgs e)
        {
            FillGrid();
        }
        /// <summary>
        /// Rebuilds and refills the grid only when the query returns rows. When nothing matches,
        /// the rows already shown stay unchanged.
        /// </summary>
        private void FillGrid()
        {
            DataTable objclient = new DataTable();
            DataTable objRow = new DataTable();
            DataTable objRowCount = new DataTable();
            DbConnection Objconnection = new DbConnection();

            // With no search field chosen, the search defaults to Client Name.
            if (CmbSearchBy.SelectedIndex == -1) CmbSearchBy.SelectedIndex = 0;
            // Left joins keep clients that have no audit report, consultant or tblauditmis record;
            // their fields come back empty. The audit record is matched on the current financial
            // year. The search text is wrapped in % on both sides, so an empty box matches every
            // non-null value.
            objclient =  Objconnection.Execute("select AM.nRecID,"+ClsSecurity.GFS("CM.nDisplayCodeNo","CodeNo")+", CM.nCodeNo ,"+ClsSecurity.GFS("CM.cClientName", "Name")+",AM.nIsAudit,nFirmID,AP.nConID ,CO.cName Firm,COM.cName ConName,AP.cAuditReportDate,AM.cFileDate,AM.cFileNo from tblclientmaster CM left join tblarpart1 AP on CM.nCodeNo=AP.nCodeNo left join tblconsultant CO on CO.nRecID=AP.nFirmID left join tblconsultantmem COM on COM.nRecID=AP.nConID left join tblAuditmis AM on AM.nCodeNo=CM.nCodeNo and AM.nFinYear='" + Program.cFinYear + "' Where  " + (CmbSearchBy.SelectedIndex == 0 ? ClsSecurity.GFS("CM.cClientName", "") : ClsSecurity.GFS("CM.nDisplayCodeNo", "")) + " like '%" + SqlText(TxtSearch.Text) + "%'", "tblAuditmis");

            if (objclient.Rows.Count > 0)
            {
                FnAppAudit(GrdApplicableAudit);

                for (int r = 0; r < objclient.Rows.Count; r++)
                {
                    // Because FnAppAudit has just cleared the grid, the row added here always has
                    // index r.
                    GrdApplicableAudit.Rows.Add(1);
                    GrdApplicableAudit[0, r].Value = r + 1;
                    GrdApplicableAudit[1, r].Value = objclient.Rows[r]["CodeNo"];
                    GrdApplicableAudit[2, r].Value = objclient.Rows[r]["Name"].ToString();
                    // The checkbox is filled with a bool (Mono ticks only a bool), which reads as
                    // "True" or "False" in the comparison used when saving.
                    GrdApplicableAudit[3, r].Value = (objclient.Rows[r]["nIsAudit"].ToString()=="1");
                    GrdApplicableAudit[4, r].Value = objclient.Rows[r]["Firm"].ToString();
                    GrdApplicableAudit[5, r].Value = objclient.Rows[r]["ConName"].ToString();
                    GrdApplicableAudit[6, r].Value = objclient.Rows[r]["cAuditReportDate"].ToString();
                    GrdApplicableAudit[7, r].Value = objclient.Rows[r]["cFileDate"].ToString();
                    GrdApplicableAudit[8, r].Value = objclient.Rows[r]["cFileNo"].ToString();
                    // nRecID is empty for clients with no saved record, which later makes
                    // CmdSave_Click create a new id.
                    GrdApplicableAudit[9, r].Value = objclient.Rows[r]["nRecID"];
                    GrdApplicableAudit[11, r].Value = objclient.Rows[r]["nCodeNo"];
                }
            }

        }
    }
}
