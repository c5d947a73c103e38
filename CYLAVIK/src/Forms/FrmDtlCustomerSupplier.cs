/*
 * Lists the current client's tblcustomer rows of type vType in a grid and edits them through a
 * panel of input fields. Clicking a row loads it into the fields and sets nRecid, which every
 * later save or delete relies on; nRecid 0 means no row is loaded, so a save inserts a new row.
 * New and Edit switch the form into entry mode, and in that mode the same buttons act as Save and
 * Update, chosen by their captions. After each save or delete the grid is reloaded.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Customers (vType "CUST") or suppliers ("SUPP") of the current client, in tblCustomer.
    /// Opened from a register with that register's combo box, which is refilled after each save.
    /// </summary>
    public partial class FrmDtlCustomerSupplier : Form
    {
        private DbConnection Con = new DbConnection();
        /// <summary>
        /// Id of the row shown in the fields, or 0 when none is loaded; SaveData inserts when it is
        /// 0 and updates otherwise.
        /// </summary>
        private int nRecid = 0;
        /// <summary>Set by the caller just after the form is made; read when the form loads.</summary>
        public static string vType = "CUST";
        /// <summary>
        /// Null when the parameterless constructor is used, in which case FillTarget does nothing.
        /// </summary>
        private ComboBox Target;
        /// <summary>
        /// Must stay index-for-index in step with Fields() and with the first fifteen placeholders
        /// of the insert and update statements in SaveData.
        /// </summary>
        private static readonly string[] cCols = { "cName", "cTIN", "cDealerType", "cStatus", "cBldNo", "cBldName", "cStreet", "cArea", "cCity", "cPIN", "cDistrict", "cState", "cSTD", "cPhone", "cCountry" };

        public FrmDtlCustomerSupplier()
        {
            InitializeComponent();
        }

        public FrmDtlCustomerSupplier(ComboBox target) : this()
        {
            Target = target;
        }

        /// <summary>
        /// Builds a new array on every call; entry i is read from or written to column cCols[i].
        /// </summary>
        private Control[] Fields()
        {
            return new Control[] { TxtName, TxtTIN, CmbDealerType, CmbStatus, TxtBldNo, TxtBldName, TxtStreet, TxtArea, TxtCity, TxtPIN, TxtDistrict, CmbState, TxtSTD, TxtPhone, TxtCountry };
        }

        private void FrmDtlCustomerSupplier_Load(object sender, EventArgs e)
        {
            Text = vType == "SUPP" ? "Detail of Supplier" : "Detail of Customer";
            foreach (DataRow r in Con.Execute("select cName from tbllistfill where cType='State' order by nID", "LIST").Rows)
                CmbState.Items.Add(r[0].ToString());
            foreach (DataRow r in Con.Execute("select cName from tbllistfill where cType='Status' order by nID", "LIST").Rows)
                CmbStatus.Items.Add(r[0].ToString());
            FillList();
            SetButton(false);
        }

        private void FillList()
        {
            // The hidden first column, nRecID, is what the cell-click handler reads back as the
            // row id.
            GrdList.DataSource = Con.Execute("select nRecID,cName as `Name`,cTIN as `TIN No.`,cDealerType as `Dealer Type`,cCity as `City`,cState as `State`,cPhone as `Phone` from tblcustomer where nCodeNo=? and cType=? order by nRecID", "DATA", new object[] { Program.nCodeNo, vType });
            GrdList.Columns[0].Visible = false;
            GrdList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
        }

        private void GrdList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header clicks, where RowIndex is -1, and clicks made in entry mode, when the
            // grid is disabled.
            if (e.RowIndex < 0 || !GrdList.Enabled)
                return;
            nRecid = Convert.ToInt32(GrdList[0, e.RowIndex].Value);
            DataTable dt = Con.Execute("select * from tblcustomer where nRecID=?", "DATA", new object[] { nRecid });
            // If no row matches, the fields keep their previous text.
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
            // In entry mode Save is enabled only for a new record, so a loaded record can only be
            // saved through Update. For example, after loading id 7 and pressing Edit, Save and
            // Delete are disabled and Update is enabled.
            CmdNew.Enabled = !cVal || nRecid == 0;
            CmdEdit.Enabled = nRecid > 0;
            CmdDelete.Enabled = !cVal && nRecid > 0;
        }

        private bool Validation()
        {
            // Only the name is required; a name made only of spaces counts as blank.
            if (TxtName.Text.Trim() == "")
            {
                MessageBox.Show("Name can't Blank, Please check and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TxtName.Focus();
                return false;
            }
            return true;
        }

        private void SaveData()
        {
            bool NewVal = nRecid == 0;
            if (NewVal)
                nRecid = Convert.ToInt32(ClsCommon.val(Con.ExecuteResult("select ifnull(max(nRecID),0)+1 from tblcustomer")));
            // Holds the fifteen field texts followed by nRecID, nCodeNo and cType, an order that
            // fits both the insert column list and the update's where clause.
            object[] Values = new object[cCols.Length + 3];
            for (int i = 0; i < cCols.Length; i++)
                Values[i] = Fields()[i].Text.Trim();
            Values[cCols.Length] = nRecid;
            Values[cCols.Length + 1] = Program.nCodeNo;
            Values[cCols.Length + 2] = vType;
            if (NewVal)
                Con.Execute("insert into tblcustomer (cName,cTIN,cDealerType,cStatus,cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState,cSTD,cPhone,cCountry,nRecID,nCodeNo,cType) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", Values);
            else
                Con.Execute("update tblcustomer set cName=?,cTIN=?,cDealerType=?,cStatus=?,cBldNo=?,cBldName=?,cStreet=?,cArea=?,cCity=?,cPIN=?,cDistrict=?,cState=?,cSTD=?,cPhone=?,cCountry=? where nRecID=? and nCodeNo=? and cType=?", Values);
            FillTarget();
        }

        /// <summary>Refills the calling register's combo box with the client's names of this type.</summary>
        private void FillTarget()
        {
            if (Target == null)
                return;
            Target.DataSource = Con.Execute("Select cName  as `Name` ,nRecID from tblcustomer Where nCodeno =? and cType =?", "tblcustomer", new object[] { Program.nCodeNo, vType });
            Target.DisplayMember = "Name";
            Target.ValueMember = "nRecID";
        }

        private void CmdNew_Click(object sender, EventArgs e)
        {
            // The branch is chosen by the caption that SetButton set, so the two caption strings
            // must match exactly.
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
            // When no record is loaded, the method returns without asking.
            if (nRecid <= 0 || MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Con.Execute("delete from tblcustomer where nRecID=?", new object[] { nRecid });
            FillTarget();
            // Runs before SetButton so that nRecid is 0 and Edit and Delete end up disabled.
            ClearData();
            FillList();
            SetButton(false);
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                // Cancel drops unsaved input together with the loaded record, so a row must be
                // clicked again before editing.
                ClearData();
                SetButton(false);
            }
            else
                Close();
        }
    }
}
