/*
 * Fills the form's drop-down lists from tbllistfill rows chosen by cType, limits keystrokes in
 * numeric grid cells, loads a clicked grid row into the edit fields, and deletes the current owner
 * or authorised signatory. Clicks on the owner grid set nRecid. Delete then uses nRecid with
 * ClientCode on the table that GrdType selects, refreshes that grid, resets nRecid and leaves
 * entry mode.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmOwnersDetail : Form
    {
        private void FillAuthSignCombo()
        {
            // SigList and State combos use cName as both display and value, so the saved field
            // holds the text rather than the id.
            CmbASStatus.DataSource = Con.Execute("Select nId , cName From tbllistfill where cType = 'SigList' order by nId", "tbllistfill");
            CmbASStatus.DisplayMember = "cName";
            CmbASStatus.ValueMember = "cName";
        }

        private void FillPermStateCombo()
        {
            CmbState.DataSource = Con.Execute("Select nId , cName From tbllistfill where cType = 'State' order by nId", "tbllistfill");
            CmbState.DisplayMember = "cName";
            CmbState.ValueMember = "cName";
        }

        private void FillPreStateAddStateCombo()
        {
            CmbAsState.DataSource = Con.Execute("Select nId , cName From tbllistfill where cType = 'State' order by nId", "tbllistfill");
            CmbAsState.DisplayMember = "cName";
            CmbAsState.ValueMember = "cName";
        }

        // YES/NO lists: the saved value is the nID (1 = YES), which the owner's nIsAuthBOD and
        // nIsAuthTI keep.
        private void FillAuthBODCombo()
        {
            CmbAuthByBOD.DataSource = Con.Execute("Select nId , cName From tbllistfill where cType = 'BOOL' order by nId", "tbllistfill");
            CmbAuthByBOD.DisplayMember = "cName";
            CmbAuthByBOD.ValueMember = "nId";
        }

        private void FillAuthSigTaxCombo()
        {
            CmbAuthSignatory.DataSource = Con.Execute("Select nId , cName From tbllistfill where cType = 'BOOL' order by nId", "tbllistfill");
            CmbAuthSignatory.DisplayMember = "cName";
            CmbAuthSignatory.ValueMember = "nId";
        }

        /// <summary>
        /// Numeric grid cells take digits, one decimal point and Backspace only.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A key is dropped unless it is a digit, Backspace, or a '.' while the text has no '.'
            // yet. For example, with "12.5" typed, a second '.' is blocked.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && !(e.KeyChar == '.' && !((TextBox)sender).Text.Contains(".")))
                e.Handled = true;
        }

        private void GrdOwner_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which has no record to read.
            if (e.RowIndex < 0)
                return;
            // Column 0 holds the record id. Convert.ToInt16 throws for values above 32767.
            nRecid = Convert.ToInt16(GrdOwner[0, e.RowIndex].Value);
            getDataFromGrid();
        }

        private void GrdAuthSignatory_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            GridClick(e.RowIndex);
            getDataFromGrid();
        }

        /// <summary>
        /// Cancel leaves entry mode; Exit closes the form.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            // One button serves as both Cancel and Exit, and its caption decides which. The '&'
            // marks the access key.
            if (CmdExit.Text == "&Cancel")
                SetButton(false, 0);
            else
                Close();
        }

        /// <summary>
        /// Deletes the owner or authorised signatory being edited.
        /// </summary>
        private void CmdDelete_Click(object sender, EventArgs e)
        {
            // An nRecid of zero or below means no record is selected, so nothing is asked or
            // deleted.
            if (nRecid <= 0 || MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // For any other GrdType nothing is deleted, but the fields are still cleared and entry
            // mode reset.
            if (GrdType == "taskOwnerDetail")
            {
                // ClientCode keeps the delete to the current client's rows. Values bind to the '?'
                // placeholders in order.
                Con.Execute("delete from tblownerdetails where nCodeNo=? and nRecID=?", new object[] { ClientCode, nRecid });
                FillGridOwner();
            }
            else if (GrdType == "taskAuthSign")
            {
                Con.Execute("delete from tblauthsignatory where nCodeNo=? and nRecID=?", new object[] { ClientCode, nRecid });
                FillAuthSigtory();
            }
            // After the reset, a repeated Delete returns early until another record is selected.
            nRecid = 0;
            ClearData();
            SetButton(false, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
