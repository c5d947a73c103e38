/*
 * Event handlers for the client information form: they validate text boxes when focus leaves them,
 * keep the editable grids in step with the database, and react to task-pane and button clicks.
 * GrdAddPlaceOfBus serves two tables, and the string in Var (the name of the last task item
 * opened) decides which table, which column holds the delete cell and which column holds the
 * change flag. Delete handlers confirm first, remove the database row by ClientCode and the record
 * ID in column 0, then remove the grid row and call SetReIndex. Many input handlers only call
 * SetButton(true, 1) after a change; taskChangeBusiness_Click calls SetButton(false, 1) after
 * loading.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ExplorerTaskPane;
namespace CYLAVIK.Forms {
    public partial class FrmClientInformation : System.Windows.Forms.Form {

        /// <summary>
        /// The text is upper-cased before validatPAN sees it, so the box keeps the checked form. A
        /// non-empty result is an error message: it is shown and focus returns to the box.
        /// </summary>
        private void TxtPanNo_Leave(System.Object sender, System.EventArgs e) {
            ClsCommon objCommon = new ClsCommon();
            TxtPanNo.Text = TxtPanNo.Text.ToUpper();
            String res = ClsCommon.validatPAN(TxtPanNo.Text);
            if (res != "") {
                System.Windows.Forms.MessageBox.Show(res, Application.ProductName);
                this.TxtPanNo.Focus();
            }
        }

        /// <summary>
        /// Same rule as the PAN box, but the text is checked exactly as typed, with no
        /// upper-casing.
        /// </summary>
        private void TxtTinNo_Leave(System.Object sender, System.EventArgs e) {
            string res = ClsCommon.ValidatTIN(this.TxtTinNo.Text);
            if (res != "") {
                System.Windows.Forms.MessageBox.Show(res, Application.ProductName);
                this.TxtTinNo.Focus();
            }
        }

        /// <summary>
        /// Only clicks in the delete column count: column 14 when Var is "taskAdditional", column
        /// 11 when it is "taskBankDetail". Header clicks (RowIndex -1) and the grid's last row are
        /// ignored.
        /// </summary>
        private void GrdAddPlaceOfBus_CellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            if (Var == "taskAdditional") {
                if (e.ColumnIndex == 14 && this.GrdAddPlaceOfBus.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1) {
                    // Show returns a DialogResult, and its ToString gives "Yes" only for
                    // DialogResult.Yes.
                    object YesNoChk = System.Windows.Forms.MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    if ((YesNoChk).ToString() == "Yes") {
                        // Prefixing "0" turns an empty ID cell into "0" and "12" into "012", which
                        // parse as 0 and 12. The database row goes before the grid row, then
                        // SetReIndex runs on what remains.
                        Con.ExecuteResult("Delete from tbladdbusplace where nCodeNo=" + ClientCode + " and nRecID=" + Convert.ToInt16("0" + GrdAddPlaceOfBus[0, e.RowIndex].Value));
                        this.GrdAddPlaceOfBus.Rows.RemoveAt(e.RowIndex);
                        ClsCommon.SetReIndex(this.GrdAddPlaceOfBus, 1);

                    }
                }
            } else if (Var == "taskBankDetail") {
                if (e.ColumnIndex == 11 && this.GrdAddPlaceOfBus.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1) {
                    object YesNoChk = System.Windows.Forms.MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    if ((YesNoChk).ToString() == "Yes") {
                        Con.ExecuteResult("Delete from tblbankdetails where nCodeNo=" + ClientCode + " and nRecID=" + Convert.ToInt16("0" + GrdAddPlaceOfBus[0, e.RowIndex].Value));
                        this.GrdAddPlaceOfBus.Rows.RemoveAt(e.RowIndex);
                        ClsCommon.SetReIndex(this.GrdAddPlaceOfBus, 1);

                    }
                }
            }
        }

        /// <summary>
        /// Every insertion, including rows added while the grid is filled, reruns SetReIndex with
        /// 1.
        /// </summary>
        private void GrdAddPlaceOfBus_RowsAdded(System.Object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e) {
            ClsCommon.SetReIndex(this.GrdAddPlaceOfBus, 1);
        }

        /// <summary>
        /// Each edit stamps "1" into the row's flag cell (column 15 for "taskAdditional", column 12
        /// for "taskBankDetail") before any column-specific handling.
        /// </summary>
        private void GrdAddPlaceOfBus_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            SetButton(true, 1);
            if (Var == "taskAdditional") {
                this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[15].Value = "1";
                // Column 12 is rewritten through GetDate; column 11 goes through val with a "0"
                // prefix, so an empty cell becomes "0".
                if (e.ColumnIndex == 12)
                    this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.GetDate(this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "");
                if (e.ColumnIndex == 11)
                    this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.val("0" + this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[e.ColumnIndex].Value).ToString();
                // Only the exact text "YES" locks columns 9 to 12 and blanks them; "Yes" or any
                // other value unlocks them and leaves their contents.
                if (e.ColumnIndex == 8) {
                    if (this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "" == "YES") {
                        ClsCommon.GrdReadOnlyCell(this.GrdAddPlaceOfBus, e.RowIndex, e.ColumnIndex + 1, true);
                        ClsCommon.GrdReadOnlyCell(this.GrdAddPlaceOfBus, e.RowIndex, e.ColumnIndex + 2, true);
                        ClsCommon.GrdReadOnlyCell(this.GrdAddPlaceOfBus, e.RowIndex, e.ColumnIndex + 3, true);
                        ClsCommon.GrdReadOnlyCell(this.GrdAddPlaceOfBus, e.RowIndex, e.ColumnIndex + 4, true);
                        this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Value = "";
                        this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Value = "";
                        this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[e.ColumnIndex + 3].Value = "";
                        this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[e.ColumnIndex + 4].Value = "";
                    } else {
                        ClsCommon.GrdReadOnlyCell(this.GrdAddPlaceOfBus, e.RowIndex, e.ColumnIndex + 1, false);
                        ClsCommon.GrdReadOnlyCell(this.GrdAddPlaceOfBus, e.RowIndex, e.ColumnIndex + 2, false);
                        ClsCommon.GrdReadOnlyCell(this.GrdAddPlaceOfBus, e.RowIndex, e.ColumnIndex + 3, false);
                        ClsCommon.GrdReadOnlyCell(this.GrdAddPlaceOfBus, e.RowIndex, e.ColumnIndex + 4, false);
                    }
                }
                // CheckFields receives the columns to check as a comma list, "2,3" here and
                // "2,5,6" for bank rows.
                ClsCommon.CheckFields("2,3", e.RowIndex, GrdAddPlaceOfBus);
            } else if (Var == "taskBankDetail") {
                this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[12].Value = "1";
                ClsCommon.CheckFields("2,5,6", e.RowIndex, GrdAddPlaceOfBus);
                // An empty result from OnlyAlphaNumeric on column 7 or 10 only raises a message;
                // the edit stays in the cell.
                if (ClsCommon.OnlyAlphaNumeric(Convert.ToString(this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[7].Value)) == "") {
                    System.Windows.Forms.MessageBox.Show("Account Number must be alpha numeric");
                }
                if (ClsCommon.OnlyAlphaNumeric(Convert.ToString(this.GrdAddPlaceOfBus.Rows[e.RowIndex].Cells[10].Value)) == "") {
                    System.Windows.Forms.MessageBox.Show("Remarks must be alpha numeric");
                }
            }
        }

        /// <summary>
        /// Column 4 is this grid's change flag, set on every edit.
        /// </summary>
        private void GrdDescOfAcMaintained_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            this.GrdDescOfAcMaintained.Rows[e.RowIndex].Cells[4].Value = "1";
        }

        private void GrdDescOfAcMaintained_CellClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            // Column 3 is the delete cell; the same header and last-row exclusions as the business
            // grid apply.
            if (e.ColumnIndex == 3 && GrdDescOfAcMaintained.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1) {
                object YesNoChk = System.Windows.Forms.MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk);
                if ((YesNoChk).ToString() == "Yes") {
                    // Rows are limited to cTableID 'BD' as well as the client, so other entries in
                    // tbldescription for the same client stay.
                    Con.ExecuteResult("Delete from tbldescription where cTableID='BD' and nCodeNo=" + ClientCode + " and nRecID=" + Convert.ToInt16("0" + GrdDescOfAcMaintained[0, e.RowIndex].Value));
                    this.GrdDescOfAcMaintained.Rows.RemoveAt(e.RowIndex);
                    ClsCommon.SetReIndex(this.GrdDescOfAcMaintained, 1);

                }
            }
        }

        private void GrdDescOfAcMaintained_RowsAdded(System.Object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e) {
            ClsCommon.SetReIndex(this.GrdDescOfAcMaintained, 1);
        }

        /// <summary>
        /// TxtOther follows OptOther; when it is disabled its text is cleared, so no value is kept
        /// for an unselected option.
        /// </summary>
        private void OptOther_CheckedChanged(System.Object sender, System.EventArgs e) {
            this.TxtOther.Enabled = this.OptOther.Checked == true ? true : false;
            if (this.TxtOther.Enabled == false)
                this.TxtOther.Text = "";
        }

        /// <summary>
        /// Same pattern for TxtBussOther and ChkOther.
        /// </summary>
        private void ChkOther_CheckedChanged(System.Object sender, System.EventArgs e) {
            this.TxtBussOther.Enabled = this.ChkOther.Checked == true ? true : false;
            if (this.TxtBussOther.Enabled == false)
                this.TxtBussOther.Text = "";
        }

        private void txtRegFee_Leave(System.Object sender, System.EventArgs e) {
            // Total is val(reg) + val(late), e.g. 500 and 50 give 550; this handler runs only when
            // txtRegFee loses focus.
            this.TxttotalFee.Text = (ClsCommon.val(this.txtRegFee.Text) + ClsCommon.val(this.txtLateFee.Text)).ToString();
        }
        /// <summary>
        /// Wired as a KeyPress handler, so any key press in the attached boxes calls
        /// SetButton(true, 1).
        /// </summary>
        private void txt_TextChange(System.Object sender, System.Windows.Forms.KeyPressEventArgs e) {
            SetButton(true, 1);
        }

        private void ChkWSeller_Click(System.Object sender, System.EventArgs e) {
            SetButton(true, 1);
        }

        private void CmbWAMaintained_TextChanged(System.Object sender, System.EventArgs e) {
            SetButton(true, 1);
        }

        private void OptVoluntary_Click(System.Object sender, System.EventArgs e) {
            SetButton(true, 1);
        }

        private void cmdChallan_Click(System.Object sender, System.EventArgs e) {
            ClsFormIA objFormI = new ClsFormIA();
            // FormI is called with an empty string and 0.
            objFormI.FormI("", 0);
        }

        private void taskChangeBusiness_Click(System.Object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
            // Clicking the item already open does nothing, so its grid is not reloaded.
            if (Var == e.Item.Name)
                return;

            // Edit and Delete are hidden and New and Report move into their places; this happens
            // before the client check.
            this.CmdEdit.Visible = false;
            this.CmdDelete.Visible = false;
            this.CmdNew.Left = this.CmdDelete.Left;
            this.CmdReport.Left = this.CmdEdit.Left;
            // A client must already exist (ClientCode above 0); otherwise a message is shown and
            // Var keeps its old value.
            if (ClientCode <= 0) {
                MessageBox.Show("Please add a Client and try again!", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // Var is set before FillGridData so the grid handlers above read the new item name.
            Var = e.Item.Name;
            this.lblbusiness1.Text = this.ClientName;
            this.HideGroupBox("GrpChangeBusi");
            FillGridData(false);
            SetButton(false, 1);
        }

        private void CmdReport_Click(System.Object sender, System.EventArgs e) {
            this.Refresh();
            ClsChangeBusi objChngBus = new ClsChangeBusi();
            this.Refresh();
            // FormChangeBusi returns an error text, empty on success; only a non-empty result is
            // shown.
            string res = objChngBus.FormChangeBusi(ClientCode);
            if (res != "")
                MessageBox.Show(res, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        private void TxtDate_Change(System.Object sender, System.EventArgs e) {
            SetButton(true, 1);
        }

        private void TxtNote_Change(System.Object sender, System.EventArgs e) {
            SetButton(true, 1);
        }

        private void ChkA_Click(System.Object sender, System.EventArgs e) {
            SetButton(true, 1);
        }

        private void GrdClientMaster_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {

        }

        private void CmdCheckList_Click(System.Object sender, System.EventArgs e) {
            FrmCheckList objCL = new FrmCheckList();
            objCL.ShowDialog();
        }

        private void GrdDescOfAcMaintained_Click(System.Object sender, System.EventArgs e) {
            SetButton(true, 1);
        }

        /// <summary>
        /// Index 0 counts as no office: the location list is cleared instead of loaded.
        /// </summary>
        private void ddlAppOfc_SelectedIndexChanged(System.Object sender, System.EventArgs e) {
            try {
                if (ddlAppOfc.SelectedIndex > 0) {
                    DataTable rsTmp = new DataTable();
                    // Locations for the chosen office, ordered by nLocationID; the list shows
                    // cLocation and returns nLocationID as its value. Any exception is shown as a
                    // message instead of propagating.
                    rsTmp = Con.Execute("select nLocationID,cLocation from TblLocation where nOfcID=" + ddlAppOfc.SelectedValue + " order by nLocationID", "Location");
                    ddlLocation.DataSource = rsTmp;
                    ddlLocation.DisplayMember = "cLocation";
                    ddlLocation.ValueMember = "nLocationID";
                } else {
                    ClsCommon.ClearSelection(this.ddlLocation);
                }
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void ChkManufacturer_CheckedChanged(System.Object sender, System.EventArgs e) {
            // The Annexure C task item is visible exactly while ChkManufacturer is checked.
            if (ChkManufacturer.Checked)
                taskAnnxC.Visible = true;
            else
                taskAnnxC.Visible = false;
        }

        private void btnDocToSubmit_Click(System.Object sender, System.EventArgs e) {
            FrmDocsSubmitted frmDoc = new FrmDocsSubmitted();
            frmDoc.ShowDialog();

        }

        private void GrdDescOfAcMaintained_CellContentClick(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {

        }

        private void ChkWCST_CheckedChanged(System.Object sender, System.EventArgs e) {
            // The dialog opens only on checking, not on unchecking.
            if (ChkWCST.Checked) {
                FrmCST cstREPT = new FrmCST();
                cstREPT.ShowDialog();
            }
        }

        private void taskAnnxC_Click(System.Object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
            FrmAnnexC annxc = new FrmAnnexC();
            annxc.ShowDialog();
        }

        /// <summary>
        /// With a handler attached, the grid no longer shows its default dialog for cell data
        /// errors; this one does nothing.
        /// </summary>
        private void GrdAddPlaceOfBus_DataError(System.Object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e) {

        }

        private void btnForm7_Click(System.Object sender, System.EventArgs e) {
            DataTable dtPayerType = new DataTable();
            // Looks up Program.nCodeNo, not ClientCode; with no matching client row the form is
            // not opened.
            dtPayerType = Con.Execute("select * from tblclientmaster where nCodeNo=" + Program.nCodeNo, "sbfcstdetail");
            if (dtPayerType.Rows.Count == 0)
                return;
            FrmEFiling24 f24 = new FrmEFiling24();
            // CloseAllForm receives the new form before it becomes an MDI child; the radio buttons
            // are set after Show.
            ClsCommon.CloseAllForm(f24);
            f24.MdiParent = Program.Fm;
            f24.Show();
            f24.rdbOnlineReg.Checked = true;
            f24.rdbForm7.Checked = true;
        }

        /// <summary>
        /// Releases the designer's components container when disposing, then lets the base form
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
