/*
 * Maintains contractor rows in tblcontractormaster for the client held in Program.nCodeNo. The
 * list shows only that client's contractors, and each new row is stamped with that value. The form
 * switches between a browse mode, where clicking the list loads a contractor into the fields, and
 * an entry mode, where the fields are open and the list is locked. SetButton performs the switch,
 * and the New, Edit and Exit handlers pick their action from the captions it sets.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Contractors of the current client (TblContractorMaster), listed by the TDS detail form.
    /// </summary>
    public partial class FrmContractorMaster : Form
    {
        private DbConnection Con = new DbConnection();
        /// <summary>
        /// 0 means no contractor is loaded or a new one is being entered. SaveData inserts in that
        /// case and updates otherwise.
        /// </summary>
        private int nRecid = 0;
        /// <summary>
        /// Column names in the order of the controls returned by Fields() and of the first eleven
        /// placeholders in both SaveData statements. The three lists must change together.
        /// </summary>
        private static readonly string[] cCols = { "cConName", "cConCode", "cTIN", "cBldNo", "cBldName", "cStreet", "cArea", "cCity", "cPIN", "cDistrict", "cState" };

        public FrmContractorMaster()
        {
            InitializeComponent();
        }

        private Control[] Fields()
        {
            return new Control[] { TxtConName, TxtConCode, TxtTIN, TxtBldNo, TxtBldName, TxtStreet, TxtArea, TxtCity, TxtPIN, TxtDistrict, CmbState };
        }

        /// <summary>
        /// Loads the State choices and the list, then starts in browse mode with nothing selected,
        /// so Edit and Delete start disabled.
        /// </summary>
        private void FrmContractorMaster_Load(object sender, EventArgs e)
        {
            foreach (DataRow r in Con.Execute("select cName from tbllistfill where cType='State' order by nID", "LIST").Rows)
                CmbState.Items.Add(r[0].ToString());
            FillList();
            SetButton(false);
        }

        private void FillList()
        {
            // Filtering by Program.nCodeNo keeps other clients' contractors out of the list. The
            // hidden column 0 carries nRecID for the row click.
            GrdList.DataSource = Con.Execute("select nRecID,cConName as `Name of Contractor`,cConCode as `Contractor Code`,cTIN as `TIN No.`,cCity as `City`,cState as `State` from tblcontractormaster where nCodeNo=? order by nRecID", "DATA", new object[] { Program.nCodeNo });
            GrdList.Columns[0].Visible = false;
            GrdList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        private void GrdList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks (RowIndex -1) and clicks made while an entry is open.
            if (e.RowIndex < 0 || !GrdList.Enabled)
                return;
            nRecid = Convert.ToInt32(GrdList[0, e.RowIndex].Value);
            DataTable dt = Con.Execute("select * from tblcontractormaster where nRecID=?", "DATA", new object[] { nRecid });
            if (dt.Rows.Count > 0)
                for (int i = 0; i < cCols.Length; i++)
                    Fields()[i].Text = dt.Rows[0][cCols[i]].ToString();
            SetButton(false);
        }

        private void ClearData()
        {
            foreach (Control c in Fields())
                c.Text = "";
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
            // New doubles as Save only for a new contractor. When an existing one is open, only
            // Update saves it.
            CmdNew.Enabled = !cVal || nRecid == 0;
            CmdEdit.Enabled = nRecid > 0;
            CmdDelete.Enabled = !cVal && nRecid > 0;
        }

        private bool Validation()
        {
            if (TxtConName.Text.Trim() == "")
            {
                MessageBox.Show("Name of Contractor can't Blank, Please check and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TxtConName.Focus();
                return false;
            }
            return true;
        }

        private void SaveData()
        {
            bool NewVal = nRecid == 0;
            if (NewVal)
                nRecid = Convert.ToInt32(ClsCommon.val(Con.ExecuteResult("select ifnull(max(nRecID),0)+1 from tblcontractormaster")));
            // Eleven field values come first, then nRecid and Program.nCodeNo. These last two bind
            // to the final two columns of the insert and to the two conditions of the update's
            // where clause.
            object[] Values = new object[cCols.Length + 2];
            for (int i = 0; i < cCols.Length; i++)
                Values[i] = Fields()[i].Text.Trim();
            Values[cCols.Length] = nRecid;
            Values[cCols.Length + 1] = Program.nCodeNo;
            if (NewVal)
                Con.Execute("insert into tblcontractormaster (cConName,cConCode,cTIN,cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState,nRecID,nCodeNo) values (?,?,?,?,?,?,?,?,?,?,?,?,?)", Values);
            else
                Con.Execute("update tblcontractormaster set cConName=?,cConCode=?,cTIN=?,cBldNo=?,cBldName=?,cStreet=?,cArea=?,cCity=?,cPIN=?,cDistrict=?,cState=? where nRecID=? and nCodeNo=?", Values);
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
                TxtConName.Focus();
            }
        }

        private void CmdEdit_Click(object sender, EventArgs e)
        {
            // Update saves the open edit. Otherwise Edit opens the fields only when a contractor
            // is loaded.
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
            Con.Execute("delete from tblcontractormaster where nRecID=?", new object[] { nRecid });
            ClearData();
            FillList();
            SetButton(false);
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // Cancel clears the fields and nRecid, returning to browse mode with nothing selected;
            // otherwise the form closes.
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
