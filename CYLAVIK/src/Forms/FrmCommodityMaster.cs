/*
 * Keeps the commodity rows of tblcommoditymaster, which the user can add, edit and delete through
 * two text boxes over a grid. The grid lists every row by id with the id column hidden, and
 * clicking a row loads it into the boxes and into nRecid. nRecid is the shared state: zero means
 * no row is loaded, and it decides both which buttons SetButton enables and whether SaveData
 * inserts or updates. New, Edit and Exit double as Save, Update and Cancel, and each handler picks
 * its action from the caption that SetButton set.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// The commodity list (tblCommodityMaster) that commodity details and the registers pick from.
    /// A commodity added here gets an id below zero, which the commodity lists of 2010 and later
    /// take in (nRecID >= 2757 or nRecID < 0) and which no id of the shipped list (CommCode.xml) uses.
    /// </summary>
    public partial class FrmCommodityMaster : Form
    {
        private DbConnection Con = new DbConnection();
        private int nRecid = 0;
        /// <summary>
        /// Paired by index with Fields(), so the two arrays must keep the same order and length.
        /// </summary>
        private static readonly string[] cCols = { "cName", "cCode" };

        public FrmCommodityMaster()
        {
            InitializeComponent();
        }

        private Control[] Fields()
        {
            return new Control[] { TxtName, TxtCode };
        }

        private void FrmCommodityMaster_Load(object sender, EventArgs e)
        {
            FillList();
            SetButton(false);
        }

        private void FillList()
        {
            GrdList.DataSource = Con.Execute("select nRecID,cName as `Name of Commodity`,cCode as `Commodity Code` from tblcommoditymaster order by nRecID", "DATA");
            // The id column stays at index 0 even though it is hidden, because CellClick reads the
            // id from that column.
            GrdList.Columns[0].Visible = false;
            GrdList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        private void GrdList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives row -1, and the grid is disabled during entry so a click cannot
            // replace the record being typed.
            if (e.RowIndex < 0 || !GrdList.Enabled)
                return;
            nRecid = Convert.ToInt32(GrdList[0, e.RowIndex].Value);
            DataTable dt = Con.Execute("select * from tblcommoditymaster where nRecID=?", "DATA", new object[] { nRecid });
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
            // In entry mode Save is enabled only for a new record (nRecid 0); an existing record
            // can only be updated.
            CmdNew.Enabled = !cVal || nRecid == 0;
            CmdEdit.Enabled = nRecid != 0;
            CmdDelete.Enabled = !cVal && nRecid != 0;
        }

        private bool Validation()
        {
            if (TxtName.Text.Trim() == "")
            {
                MessageBox.Show("Name of Commodity can't Blank, Please check and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TxtName.Focus();
                return false;
            }
            return true;
        }

        private void SaveData()
        {
            bool NewVal = nRecid == 0;
            if (NewVal)
                nRecid = Convert.ToInt32(ClsCommon.val(Con.ExecuteResult("select least(ifnull(min(nRecID),0),0)-1 from tblcommoditymaster")));
            object[] Values = new object[cCols.Length + 1];
            for (int i = 0; i < cCols.Length; i++)
                Values[i] = Fields()[i].Text.Trim();
            // The id goes last to match the final placeholder of both the insert and the update.
            Values[cCols.Length] = nRecid;
            if (NewVal)
                Con.Execute("insert into tblcommoditymaster (cName,cCode,nRecID) values (?,?,?)", Values);
            else
                Con.Execute("update tblcommoditymaster set cName=?,cCode=? where nRecID=?", Values);
        }

        private void CmdNew_Click(object sender, EventArgs e)
        {
            // Comparing captions ties this handler to the texts set in SetButton, so a caption
            // change must be made in both places.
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
            else if (nRecid != 0)
                SetButton(true);
        }

        private void CmdDelete_Click(object sender, EventArgs e)
        {
            // With no record loaded, the handler returns before asking for confirmation.
            if (nRecid == 0 || MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Con.Execute("delete from tblcommoditymaster where nRecID=?", new object[] { nRecid });
            ClearData();
            FillList();
            SetButton(false);
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                // Cancel clears the fields and nRecid, so Edit and Delete stay disabled until a
                // row is clicked again.
                ClearData();
                SetButton(false);
            }
            else
                Close();
        }
    }
}
