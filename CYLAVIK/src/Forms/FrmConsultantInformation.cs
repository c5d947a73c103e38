/*
 * Maintains consultant firms in tblconsultant together with their member rows in tblconsultantmem,
 * which point back to the firm through nConID. The form switches between a browse mode and an
 * entry mode. In browse mode, clicking the list loads a firm and its members. In entry mode the
 * fields are open and the list is locked. SetButton performs the switch, and the New, Edit and
 * Exit handlers pick their action from the captions it sets. Saving writes the firm row and then
 * rewrites all of its member rows, and deleting removes both.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Consultant firms (tblConsultant) and their members with membership numbers
    /// (tblConsultantMem), which the audit report offers.
    /// </summary>
    public partial class FrmConsultantInformation : Form
    {
        private DbConnection Con = new DbConnection();
        /// <summary>
        /// Key of the firm shown in the fields. 0 means none is loaded or a new firm is being
        /// entered, and SaveData uses that to choose insert over update.
        /// </summary>
        private int nRecid = 0;
        /// <summary>
        /// Column names in the same order as the controls from Fields() and as the first twelve
        /// placeholders of both the insert and the update in SaveData. Changing one of the three
        /// lists without the others puts values into the wrong columns.
        /// </summary>
        private static readonly string[] cCols = { "cName", "cStatus", "cBldNo", "cBldName", "cStreet", "cArea", "cCity", "cPIN", "cDistrict", "cState", "cSTD", "cPhone" };

        public FrmConsultantInformation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new array on each call, indexed in step with cCols.
        /// </summary>
        private Control[] Fields()
        {
            return new Control[] { TxtName, CmbStatus, TxtBldNo, TxtBldName, TxtStreet, TxtArea, TxtCity, TxtPIN, TxtDistrict, CmbState, TxtSTD, TxtPhone };
        }

        /// <summary>
        /// Fills the State and Status choices from tbllistfill in nID order, then loads the list
        /// and starts in browse mode. nRecid is still 0 here, so Edit and Delete start disabled.
        /// </summary>
        private void FrmConsultantInformation_Load(object sender, EventArgs e)
        {
            foreach (DataRow r in Con.Execute("select cName from tbllistfill where cType='State' order by nID", "LIST").Rows)
                CmbState.Items.Add(r[0].ToString());
            foreach (DataRow r in Con.Execute("select cName from tbllistfill where cType='Status' order by nID", "LIST").Rows)
                CmbStatus.Items.Add(r[0].ToString());
            FillList();
            SetButton(false);
        }

        private void FillList()
        {
            GrdList.DataSource = Con.Execute("select nRecID,cName as `Name of Firm`,cStatus as `Status`,cCity as `City`,cState as `State`,cPhone as `Phone` from tblconsultant order by nRecID", "DATA");
            // Column 0 carries nRecID for the row click to read, so it is hidden rather than left
            // out of the query.
            GrdList.Columns[0].Visible = false;
            GrdList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        private void GrdList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give RowIndex -1, and clicks are ignored in entry mode so that an open
            // entry is not overwritten.
            if (e.RowIndex < 0 || !GrdList.Enabled)
                return;
            nRecid = Convert.ToInt32(GrdList[0, e.RowIndex].Value);
            DataTable dt = Con.Execute("select * from tblconsultant where nRecID=?", "DATA", new object[] { nRecid });
            if (dt.Rows.Count > 0)
                for (int i = 0; i < cCols.Length; i++)
                    Fields()[i].Text = dt.Rows[0][cCols[i]].ToString();
            // The member grid is filled by hand from this firm's rows, with the name in the first
            // column and the membership number in the second, which is the layout SaveData reads
            // back.
            GrdMember.Rows.Clear();
            foreach (DataRow r in Con.Execute("select cName,cMembershipNo from tblconsultantmem where nConID=? order by nRecID", "MEM", new object[] { nRecid }).Rows)
                GrdMember.Rows.Add(r["cName"].ToString(), r["cMembershipNo"].ToString());
            SetButton(false);
        }

        private void ClearData()
        {
            foreach (Control c in Fields())
                c.Text = "";
            GrdMember.Rows.Clear();
            nRecid = 0;
        }

        /// <summary>Entry mode (true) opens the fields and closes the list.</summary>
        private void SetButton(bool cVal)
        {
            PanFields.Enabled = cVal;
            GrdList.Enabled = !cVal;
            CmdNew.Text = cVal ? "&Save" : "&New";
            CmdEdit.Text = cVal ? "&Update" : "&Edit";
            CmdExit.Text = cVal ? "&Cancel" : "E&xit";
            // In entry mode New stays usable only for a new firm (nRecid 0) and acts as Save. For
            // an existing firm the Update button does the saving instead.
            CmdNew.Enabled = !cVal || nRecid == 0;
            CmdEdit.Enabled = nRecid > 0;
            CmdDelete.Enabled = !cVal && nRecid > 0;
        }

        private bool Validation()
        {
            if (TxtName.Text.Trim() == "")
            {
                MessageBox.Show("Name of Firm can't Blank, Please check and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TxtName.Focus();
                return false;
            }
            return true;
        }

        private void SaveData()
        {
            // Example: with nRecID values up to 7 the new firm gets 8, and on an empty table
            // ifnull gives 0+1 = 1.
            bool NewVal = nRecid == 0;
            if (NewVal)
                nRecid = Convert.ToInt32(ClsCommon.val(Con.ExecuteResult("select ifnull(max(nRecID),0)+1 from tblconsultant")));
            object[] Values = new object[cCols.Length + 1];
            for (int i = 0; i < cCols.Length; i++)
                Values[i] = Fields()[i].Text.Trim();
            // The key goes last so it fills nRecID in the insert and the where condition in the
            // update.
            Values[cCols.Length] = nRecid;
            if (NewVal)
                Con.Execute("insert into tblconsultant (cName,cStatus,cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState,cSTD,cPhone,nRecID) values (?,?,?,?,?,?,?,?,?,?,?,?,?)", Values);
            else
                Con.Execute("update tblconsultant set cName=?,cStatus=?,cBldNo=?,cBldName=?,cStreet=?,cArea=?,cCity=?,cPIN=?,cDistrict=?,cState=?,cSTD=?,cPhone=? where nRecID=?", Values);
            // Members are replaced rather than matched: all of the firm's rows are deleted, and
            // every grid row with a name is inserted again under a new key.
            Con.Execute("delete from tblconsultantmem where nConID=?", new object[] { nRecid });
            foreach (DataGridViewRow r in GrdMember.Rows)
            {
                // Skips the grid's blank entry row and any row without a name. Adding "" turns a
                // null cell into an empty string, so a membership number typed with no name is
                // dropped.
                if (r.IsNewRow || (r.Cells[0].Value + "").Trim() == "")
                    continue;
                // Asked again for each member because each insert raises the table maximum by one.
                int nMem = Convert.ToInt32(ClsCommon.val(Con.ExecuteResult("select ifnull(max(nRecID),0)+1 from tblconsultantmem")));
                Con.Execute("insert into tblconsultantmem (nRecID,nConID,cName,cMembershipNo) values (?,?,?,?)", new object[] { nMem, nRecid, (r.Cells[0].Value + "").Trim(), (r.Cells[1].Value + "").Trim() });
            }
        }

        private void CmdNew_Click(object sender, EventArgs e)
        {
            if (CmdNew.Text == "&Save")
            {
                if (!Validation())
                    return;
                SaveData();
                FillList();
                SetButton(false);
            }
            else
            {
                ClearData();
                SetButton(true);
                TxtName.Focus();
            }
        }

        private void CmdEdit_Click(object sender, EventArgs e)
        {
            if (CmdEdit.Text == "&Update")
            {
                if (!Validation())
                    return;
                SaveData();
                FillList();
                SetButton(false);
            }
            else if (nRecid > 0)
                SetButton(true);
        }

        private void CmdDelete_Click(object sender, EventArgs e)
        {
            if (nRecid <= 0 || MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Con.Execute("delete from tblconsultant where nRecID=?", new object[] { nRecid });
            // Member rows are removed with the firm so none are left with the deleted key in
            // nConID.
            Con.Execute("delete from tblconsultantmem where nConID=?", new object[] { nRecid });
            ClearData();
            FillList();
            SetButton(false);
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // Cancel discards typed values and resets nRecid, so Edit and Delete stay disabled
            // until a row is clicked again.
            if (CmdExit.Text == "&Cancel")
            {
                ClearData();
                SetButton(false);
            }
            else
                Close();
        }
    }
}
