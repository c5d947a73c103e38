/*
 * Shows, edits and saves one client's registrations under other acts, held in tblregdetails and
 * keyed by nCodeNo plus nRecID. On load the grid columns are built first and then filled from the
 * table, so the column positions used later already exist. Editing a cell sets a hidden flag on
 * its row. Save rewrites only flagged rows, while the Delete button removes a record from the
 * table at once.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailRegistration : Form
    {
        #region --------Main Variabels -----

        /// <summary>
        /// One connection object, used by every query on this form.
        /// </summary>
        DbConnection        Con = new DbConnection();
        /// <summary>
        /// Holds the id of the row being saved, rewritten for each flagged row in CmdSave_Click.
        /// </summary>
        string              nMaxid = "";
        /// <summary>
        /// Stays -1 until a constructor sets it. Every query filters nCodeNo by this value.
        /// </summary>
        int                 ClientCode = -1;

        #endregion --------End-------

        #region --------Constructor Source-------

        public FrmDetailRegistration()
        {
            InitializeComponent();
            // With no argument, the client is taken from Program.nCodeNo.
            ClientCode = Program.nCodeNo;
        }

        public FrmDetailRegistration(int tCodeNo)
        {
            InitializeComponent();
            ClientCode  = tCodeNo;
        }

        #endregion --------End-------

        #region FortDtlReg Curstomer Data GridView

        /// <summary>
        /// The parameter hides the field of the same name. Columns are cleared and rebuilt, and the
        /// rest of the form addresses them by position: 0 is the hidden id, 2 the act name, 4 the
        /// date, 5 the Delete button and 6 the hidden edit flag. Keep this order when adding
        /// columns.
        /// </summary>
        public void FnDtlReg(System.Windows.Forms.DataGridView GrdDetailRegUnAct)
        {
            DataTable           aDataSet;

            GrdDetailRegUnAct.RowHeadersVisible = false;
            GrdDetailRegUnAct.ColumnHeadersVisible = true;
            GrdDetailRegUnAct.Rows.Clear();
            GrdDetailRegUnAct.Columns.Clear();

            ClsCommon.AddColumnText(GrdDetailRegUnAct, "Unid");
            ClsCommon.AddColumnText(GrdDetailRegUnAct, "Sr.No", 10);

            // The act-name choices are the tbllistfill rows whose cType is OthAct, ordered by nId.
            aDataSet = Con.Execute("Select nId , cName From tbllistfill where cType = 'OthAct' order by nId", "tbllistfill");
            ClsCommon.AddColumnCombo(GrdDetailRegUnAct,  "Name Of the Act", aDataSet, "cName", "cName" );

            ClsCommon.AddColumnText(GrdDetailRegUnAct, "R.C. No.", 25);

            ClsCommon.AddColumnText(GrdDetailRegUnAct, "Date from Effective", 10);

            ClsCommon.AddColumnDelBtn(GrdDetailRegUnAct, "Delete");
            ClsCommon.AddColumnText(GrdDetailRegUnAct, "EndID");

            ClsCommon.GridAlignmentCol(GrdDetailRegUnAct, 1, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GrdDetailRegUnAct, 2, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GrdDetailRegUnAct, 3, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GrdDetailRegUnAct, 4, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GrdDetailRegUnAct, 5, DataGridViewContentAlignment.MiddleRight);
            

            GrdDetailRegUnAct.Columns[0].Visible = false;
            ClsCommon.GrdReadOnlyCol(GrdDetailRegUnAct, 1, true);
            // Widths are fractions of the grid width. At the designer width of 738, column 1 gets
            // 44 and columns 2 to 4 get 148 each.
            GrdDetailRegUnAct.Columns[1].Width = Convert.ToInt16(0.06 * GrdDetailRegUnAct.Width);
            GrdDetailRegUnAct.Columns[2].Width = Convert.ToInt16(0.2 * GrdDetailRegUnAct.Width);
            GrdDetailRegUnAct.Columns[3].Width = Convert.ToInt16(0.2 * GrdDetailRegUnAct.Width);
            GrdDetailRegUnAct.Columns[4].Width = Convert.ToInt16(0.2 * GrdDetailRegUnAct.Width);
            GrdDetailRegUnAct.Columns[5].Width = Convert.ToInt16(0.1 * GrdDetailRegUnAct.Width);
            GrdDetailRegUnAct.Columns[6].Visible = false;

            ClsCommon.SetFontBold(GrdDetailRegUnAct, DataGridViewContentAlignment.MiddleCenter);

            GrdDetailRegUnAct.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            GrdDetailRegUnAct.Columns[2].MinimumWidth = 150;
            // Column 2 then takes whatever width is left, but never less than 150.
            GrdDetailRegUnAct.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        #endregion --------End-------

        #region --------Form Load/Get Data Method-------

        private void FrmDetailRegistration_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

            FnDtlReg(GrdDetailRegUnAct);
            GetGridData();
        }

        private void GetGridData()
        {
            DataTable aDataSet;

            // Column 6 is left empty for loaded rows, so Save skips them until one of their cells
            // is edited.
            aDataSet = Con.Execute("select nRecID as `Unid`, cName as `Name`, cRCNo  as `RCNo`, cEDate  as `Date`  from tblregdetails where nCodeNo=" + ClientCode + " order by nCodeNo", "tblregdetails");
            if (aDataSet.Rows.Count > 0)
            {
                for (int i = 0; i < aDataSet.Rows.Count; i++)
                {
                    GrdDetailRegUnAct.Rows.Add(1);
                    GrdDetailRegUnAct[0, i].Value = aDataSet.Rows[i]["Unid"];
                    // Serial numbers start at 1 in table order.
                    GrdDetailRegUnAct[1, i].Value = i + 1;
                    GrdDetailRegUnAct[2, i].Value = aDataSet.Rows[i]["Name"];
                    GrdDetailRegUnAct[3, i].Value = aDataSet.Rows[i]["RCNo"];
                    GrdDetailRegUnAct[4, i].Value = aDataSet.Rows[i]["Date"];
                }
            }
        }

        #endregion --------End-------

        #region --------Save/Exit Method-------

        private static string SqlText(object value)
        {
            // Doubles backslashes and single quotes so a value can sit inside a quoted SQL
            // literal. For example, O'Hara becomes O''Hara, and null becomes an empty string.
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            for (int r = 0; r < GrdDetailRegUnAct.Rows.Count; ++r)
            {
                if (Convert.ToString(GrdDetailRegUnAct.Rows[r].Cells[6].Value) == "1")
                {
                    // Deleting the old record and inserting it again works as an update. A new row
                    // has no id yet, so this delete uses whatever ClsCommon.val returns for an
                    // empty string.
                    Con.Execute("Delete  From tblregdetails Where nCodeNo =" + ClientCode + " and nRecID=" + ClsCommon.val(Convert.ToString(GrdDetailRegUnAct[0, r].Value)));

                    if (Convert.ToString(GrdDetailRegUnAct[2, r].Value) != "")
                    {
                        if (Convert.ToString(GrdDetailRegUnAct[0, r].Value) == "")
                        {
                            // This fetches the next id for this client. For existing ids 1, 2 and
                            // 5 it returns 6; with none, MAX is NULL and IFNULL gives 1. Because
                            // each row is inserted before the next is checked, two new rows get
                            // different ids.
                            GrdDetailRegUnAct[0, r].Value = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblregdetails Where nCodeNo =" + ClientCode);
                        }

                        nMaxid = GrdDetailRegUnAct[0, r].Value.ToString();

                        Con.Execute("insert into  tblregdetails  ( nCodeNo , nRecID , cName , cRCNo , cEDate ) values ( '" + ClientCode + "','" + SqlText(nMaxid) + "','" + SqlText(GrdDetailRegUnAct[2, r].Value) + "','" + SqlText(GrdDetailRegUnAct[3, r].Value) + "','" + SqlText(GrdDetailRegUnAct[4, r].Value) + "')");                        
                        // The flag is cleared only after an insert. A flagged row with a blank act
                        // name is deleted from the table, and its flag stays "1".
                        GrdDetailRegUnAct.Rows[r].Cells[6].Value = "0";                        
                    }
                }
            }
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // The form has no control box, so this button is how it is closed.
            this.Close();
        }

        #endregion --------End-------

        #region -------- Deleting the record from system  Method-------

        private void GrdDetailRegUnAct_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // This acts only on the Delete column. It ignores the header row (-1) and the grid's
            // last row.
            if (e.ColumnIndex == 5 && GrdDetailRegUnAct.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
            {
                if ((MessageBox.Show("Are You Sure,You want to Delete Current Record", "Kestrel UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)).ToString() == "Yes")
                {
                    // The "0" prefix turns an empty id into 0, and "12" becomes "012", which
                    // parses to 12.
                    Con.Execute("Delete From tblregdetails where nCodeNo =" + ClientCode + " and nRecId =" + Convert.ToInt16("0" + GrdDetailRegUnAct[0, e.RowIndex].Value + ""));
                    this.GrdDetailRegUnAct.Rows.RemoveAt(e.RowIndex);
                    ClsCommon.SetReIndex(GrdDetailRegUnAct, 1);
                }
            }
        }

        #endregion --------End-------

        #region --------CellEndEdit/RowsAdded  Method-------

        private void GrdDetailRegUnAct_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any edit, even on a loaded row, marks the row for the next Save.
            GrdDetailRegUnAct[6, e.RowIndex].Value = "1";

            if (e.ColumnIndex == 4)
            {
                GrdDetailRegUnAct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.GetDate(Convert.ToString(GrdDetailRegUnAct.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));
            }
            ClsCommon.CheckFields("2", e.RowIndex, GrdDetailRegUnAct);
        }

        private void GrdDetailRegUnAct_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {

            // Adding rows uses the same re-indexing that CellClick applies after removing one.
            ClsCommon.SetReIndex(GrdDetailRegUnAct, 1);
        }

        #endregion Grid Event End
    }

}
