/*
 * Edits the current client's surety record and prints Form XIII. Load fills the state list with
 * defaults for a new record, then shows the client's tblSuretyMaster row if there is one. Save
 * checks the lock, the name and the bond date, then replaces the client's rows with one new row
 * under the client's existing nID, or the next free one. Print hands over to ClsFormXIII.FormXIII
 * and shows any text it returns.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Transaction > Undertaking From Surety: the client's surety (one tblSuretyMaster row per
    /// client), printed on Form XIII by ClsFormXIII.FormXIII.
    /// </summary>
    public partial class FrmUndertakingSuretyForm : Form
    {
        private DbConnection Con = new DbConnection();

        public FrmUndertakingSuretyForm()
        {
            InitializeComponent();
        }

        private void FrmUndertakingSuretyForm_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            DataTable dt = Con.Execute("Select cName as `Name` From tbllistfill where cType='State' order by nID", "tbllistfill");
            CmbState.DataSource = dt;
            CmbState.DisplayMember = "Name";
            CmbState.ValueMember = "Name";
            // These defaults apply to a new record; the saved state and country replace them when
            // a row exists.
            CmbState.Text = "UTTAR PRADESH";
            TxtCountry.Text = "INDIA";
            // Only the first row found is shown.
            dt = Con.Execute("Select * From tblSuretyMaster Where nCodeNo=?", "tblSuretyMaster", new object[] { Program.nCodeNo });
            if (dt.Rows.Count > 0)
            {
                TxtName.Text = dt.Rows[0]["cName"].ToString();
                TxtFName.Text = dt.Rows[0]["cFName"].ToString();
                TxtTINNO.Text = dt.Rows[0]["cTINNO"].ToString();
                TxtStatus.Text = dt.Rows[0]["cStatus"].ToString();
                TxtBldName.Text = dt.Rows[0]["cBldName"].ToString();
                TxtBldNo.Text = dt.Rows[0]["cBldNo"].ToString();
                TxtStreet.Text = dt.Rows[0]["cStreet"].ToString();
                TxtArea.Text = dt.Rows[0]["cArea"].ToString();
                TxtCity.Text = dt.Rows[0]["cCity"].ToString();
                TxtPIN.Text = dt.Rows[0]["cPIN"].ToString();
                TxtDistrict.Text = dt.Rows[0]["cDistrict"].ToString();
                CmbState.Text = dt.Rows[0]["cState"].ToString();
                TxtCountry.Text = dt.Rows[0]["cCountry"].ToString();
                TxtMobNo.Text = dt.Rows[0]["cMobNo"].ToString();
                TxtSTD.Text = dt.Rows[0]["cSTD"].ToString();
                TxtPhone.Text = dt.Rows[0]["cPhone"].ToString();
                TxtEmail.Text = dt.Rows[0]["cEmail"].ToString();
                TxtSAmount.Text = dt.Rows[0]["nSAmount"].ToString();
                TxtESAmount.Text = dt.Rows[0]["nESAmount"].ToString();
                TxtDateBond.Text = dt.Rows[0]["cDateBond"].ToString();
            }
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Nothing is saved and no message appears when Program.CheckLock returns false.
            if (!Program.CheckLock()) return;
            // The name is the only required field; the bond date is only checked when one is
            // typed.
            if (TxtName.Text == "")
            {
                MessageBox.Show("Please Type Name of Surety", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TxtName.Focus();
                return;
            }
            // Form XIII splits the bond date by position, so only a full dd/mm/yyyy date or none is kept.
            if (TxtDateBond.Text != "" && ClsCommon.GetDate(TxtDateBond.Text) == "")
            {
                MessageBox.Show("Please Type Date of Bond as dd/mm/yyyy", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TxtDateBond.Focus();
                return;
            }
            // Reusing the client's existing nID keeps the id stable across saves. A new client
            // gets the highest nID plus one, or 1 when the table is empty.
            string nID = Con.ExecuteResult("Select nID From tblSuretyMaster Where nCodeNo=?", new object[] { Program.nCodeNo });
            if (nID == "") nID = Con.ExecuteResult("Select IFNULL(MAX(nID)+1,1) From tblSuretyMaster");
            // Deleting and then inserting replaces every column in one step, and leaves the client
            // with the one inserted row.
            Con.Execute("Delete From tblSuretyMaster Where nCodeNo=?", new object[] { Program.nCodeNo });
            // nESAmount holds the surety amount in words, as Form XIII prints it.
            Con.Execute("Insert into tblSuretyMaster (nID,nCodeNo,cName,cFName,cTINNO,cStatus,cBldName,cBldNo,cStreet,cArea,cCity,cPIN,cDistrict,cState,cCountry,cMobNo,cSTD,cPhone,cEmail,nSAmount,nESAmount,cDateBond) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                new object[] { nID, Program.nCodeNo, TxtName.Text, TxtFName.Text, TxtTINNO.Text, TxtStatus.Text, TxtBldName.Text, TxtBldNo.Text, TxtStreet.Text, TxtArea.Text, TxtCity.Text, TxtPIN.Text, TxtDistrict.Text, CmbState.Text, TxtCountry.Text, TxtMobNo.Text, TxtSTD.Text, TxtPhone.Text, TxtEmail.Text, ClsCommon.val(TxtSAmount.Text), TxtESAmount.Text, ClsCommon.GetDate(TxtDateBond.Text) });
            // The form stays open after saving, so Print can follow.
            MessageBox.Show("Record Saved Successfully", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void CmdPrint_Click(object sender, EventArgs e)
        {
            ClsFormXIII ObjForm = new ClsFormXIII();
            string cResult = ObjForm.FormXIII();
            // An empty result means there is nothing to report.
            if (cResult != "") MessageBox.Show(cResult, "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // Closing the form discards any unsaved edits.
            this.Close();
        }
    }
}
