/*
 * Loads the single customerinfo row into thirteen text boxes and writes it back on Save. The
 * column names in cCols and the boxes returned by Fields are paired by position, so the load loop,
 * the save loop and the insert statement all depend on the three lists keeping the same order.
 * Save requires the person and company names, then replaces the whole table with one row.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// The licensee's details (customerinfo, one row). Program.CheckCustomer shows it while that
    /// table is empty; Save writes the row and closes.
    /// </summary>
    public partial class FrmCustomerInfo : Form
    {
        private DbConnection Con = new DbConnection();
        /// <summary>
        /// Index i here names the column shown in Fields()[i]; a new field has to go at the same
        /// position in both lists and in the insert column list.
        /// </summary>
        private static readonly string[] cCols = { "person_name", "comp_name", "rphone1", "rphone2", "mobile", "email", "oname", "ophone", "address", "city", "state", "dname", "dcontactno" };

        public FrmCustomerInfo()
        {
            InitializeComponent();
        }

        private Control[] Fields()
        {
            return new Control[] { TxtPersonName, TxtCompName, TxtRPhone1, TxtRPhone2, TxtMobile, TxtEmail, TxtOName, TxtOPhone, TxtAddress, TxtCity, TxtState, TxtDName, TxtDContactNo };
        }

        private void FrmCustomerInfo_Load(object sender, EventArgs e)
        {
            DataTable dt = Con.Execute("select * from customerinfo", "DATA");
            // On an empty table the boxes stay blank, ready for first entry.
            if (dt.Rows.Count > 0)
                for (int i = 0; i < cCols.Length; i++)
                    Fields()[i].Text = dt.Rows[0][cCols[i]].ToString();
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            if (TxtPersonName.Text.Trim() == "")
            {
                MessageBox.Show("Name of Person can't Blank, Please check and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TxtPersonName.Focus();
                return;
            }
            if (TxtCompName.Text.Trim() == "")
            {
                MessageBox.Show("Name of Company can't Blank, Please check and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TxtCompName.Focus();
                return;
            }
            object[] Values = new object[cCols.Length];
            for (int i = 0; i < cCols.Length; i++)
                Values[i] = Fields()[i].Text.Trim();
            // Deleting before inserting keeps customerinfo at a single row however often Save is
            // pressed.
            Con.Execute("delete from customerinfo");
            Con.Execute("insert into customerinfo (person_name,comp_name,rphone1,rphone2,mobile,email,oname,ophone,address,city,state,dname,dcontactno) values (?,?,?,?,?,?,?,?,?,?,?,?,?)", Values);
            Close();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
