/*
 * Drives the client form's editing cycle, keyed on the task name held in Var. SetButton switches
 * button captions, enabled states and the input panels between browsing and entry. CheckValidation
 * runs an ordered chain of field checks: the first failure shows an error, focuses the control and
 * returns false. It also queries tblclientmaster to block a duplicate display code. GetData loads
 * one client row by nCodeNo into the controls and ClearData blanks the same controls, both only
 * for "taskClientInfo". encode quotes text for SQL with embedded quotes doubled and passes it
 * through ClsSecurity.GFF.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Excel = Microsoft.Office.Interop.Excel;

namespace CYLAVIK.Forms
{
    public partial class FrmClientInformation : System.Windows.Forms.Form
    {
        #region Function

        /// <summary>
        /// cVal true puts the form into entry mode and false returns it to browsing. ButtonNo names
        /// the action that triggered the call and only matters for the "taskClientInfo" branch: 1
        /// disables Edit while entry is active, 2 disables New and enables Delete, and 0 resets all
        /// buttons to their browse state.
        /// </summary>
        private void SetButton(bool cVal, short ButtonNo)
        {
            // For every task other than "taskClientInfo" the buttons keep the captions Save and
            // Update, and Update stays disabled. Only Save is usable, and only in entry mode. The
            // explorer pane is locked while entry is active so the task cannot change mid-edit.
            if (Var != "taskClientInfo")
            {
                smartExplorerTaskPane.Enabled = !cVal;
                CmdNew.Text = "&Save";
                CmdEdit.Text = "&Update";
                CmdEdit.Enabled = false;
                CmdNew.Enabled = cVal;
                CmdReport.Visible = false;
                // In "taskChangeBusiness" the report button is shown, but it can only be pressed
                // outside entry mode.
                if (Var == "taskChangeBusiness")
                {
                    CmdReport.Visible = true;
                    CmdReport.Enabled = !cVal;
                }
                // Exit doubles as Cancel while entry is active, so the same button abandons the
                // edit.
                if (cVal == true)
                    CmdExit.Text = "&Cancel";
                else
                    CmdExit.Text = "E&xit";
            }
            else
            {
                // The ButtonNo branches set enabled states first; the caption and empty-grid steps
                // below can still override them, so their order matters.
                if (ButtonNo == 1)
                {
                    CmdEdit.Enabled = !cVal;
                    CmdDelete.Enabled = false;
                    CmdReport.Visible = false;
                }
                else if (ButtonNo == 2)
                {
                    // When an existing record is being edited, New is locked and Delete becomes
                    // available for that record.
                    CmdNew.Enabled = !cVal;
                    CmdDelete.Enabled = cVal;
                }
                else if (ButtonNo == 0)
                {
                    CmdNew.Enabled = true;
                    CmdEdit.Enabled = true;
                    CmdDelete.Enabled = false;
                    CmdReport.Visible = false;
                }
                // In entry mode New and Edit are relabelled Save and Update, so the same buttons
                // commit the record. Outside entry mode they revert to New and Edit.
                if (cVal == true)
                {
                    CmdNew.Text = "&Save";
                    CmdEdit.Text = "&Update";
                    CmdExit.Text = "&Cancel";
                    CmdReport.Visible = false;
                }
                else if (Var != "taskClientInfo" && cVal == false)
                {
                    CmdNew.Text = "&Save";
                    CmdEdit.Text = "&Update";
                    CmdExit.Text = "E&xit";
                    CmdReport.Visible = false;
                }
                else
                {
                    CmdNew.Text = "&New";
                    CmdEdit.Text = "&Edit";
                    CmdExit.Text = "E&xit";
                    CmdReport.Visible = false;
                }
                // With no rows in the grid there is nothing to edit or delete. This check must
                // come after the ButtonNo branches so it overrides anything they enabled.
                if (GrdClientMaster.Rows.Count == 0)
                {
                    CmdEdit.Enabled = false;
                    CmdDelete.Enabled = false;
                    CmdReport.Visible = false;
                }
                if (Var == "taskClientInfo")
                {
                    // The input panels are enabled exactly when a caption reads Save or Update.
                    // For example, SetButton(true, 1) sets CmdNew.Text to "&Save", which enables
                    // the panels and disables the grid. SetButton(false, 0) restores "&New" and
                    // "&Edit", so the panels lock and the grid unlocks. The grid and explorer
                    // always take the opposite state, so the user cannot move to another record
                    // mid-edit.
                    tableLayoutPanel1.Enabled = (CmdNew.Text == "&Save" || CmdEdit.Text == "&Update") ? true : false;
                    groupBox1.Enabled = tableLayoutPanel1.Enabled;
                    groupBox2.Enabled = tableLayoutPanel1.Enabled;
                    grpboxExceptUP.Enabled = tableLayoutPanel1.Enabled;
                    ChkRegPPB.Enabled = tableLayoutPanel1.Enabled;
                    GrdClientMaster.Enabled = !tableLayoutPanel1.Enabled;
                    smartExplorerTaskPane.Enabled = !tableLayoutPanel1.Enabled;
                }
            }
        }

        /// <summary>
        /// NewVal is true when validating a new record and false when updating the record
        /// identified by ClientCode. The method returns true only after every check for the current
        /// task passes. Tasks other than the three named here are not checked and return true.
        /// </summary>
        private bool CheckValidation(bool NewVal)
        {
            DataTable dtbl = new DataTable();
            if (Var == "taskClientInfo")
            {
                // Spaces are stripped before the test, so a code typed as only spaces counts as
                // empty.
                if (TxtCCode.Text.Replace(" ", "") == "")
                {
                    MessageBox.Show("Client Code can't empty, Please check Client code and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtCCode.Focus();
                    return false;
                }
                else if (TxtNameOfClient.Text.Replace(" ", "") == "")
                {
                    MessageBox.Show("Client Name can't Blank, Please check Client Name and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtNameOfClient.Focus();
                    return false;
                }
                else if (CmbStatus.Text == "")
                {
                    MessageBox.Show("Please select Status and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CmbStatus.Focus();
                    return false;
                }
                #region Validation Varification
                else if (ClsCommon.ValidatPIN(TxtPin.Text) != "")
                {
                    // ValidatPIN and ValidatMobile signal failure by returning a non-empty string,
                    // so any non-empty result rejects the field. An empty PIN or mobile number
                    // passes only if those helpers return an empty string for it.
                    MessageBox.Show("Invalid Business PIN Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtPin.Focus();
                    return false;
                }
                else if (ClsCommon.ValidatMobile(TxtMobileNo.Text) != "")
                {
                    MessageBox.Show("Invalid Business Mobile Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtMobileNo.Focus();
                    return false;
                }
                else if (ClsCommon.ValidatEmail(TxteMail.Text) == "")
                {
                    // The e-mail helpers are read the other way round: an empty result from
                    // ValidatEmail or ValidatEmailHO is the rejection.
                    MessageBox.Show("Invalid Business eMail Address!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxteMail.Focus();
                    return false;
                }
                else if (ClsCommon.ValidatEmailHO(txtemailHO.Text) == "")
                {
                    MessageBox.Show("Invalid Office Except eMail Address!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtemailHO.Focus();
                    return false;
                }
                else if (ClsCommon.ValidatPIN(TxtAsPin.Text) != "")
                {
                    MessageBox.Show("Invalid Registered Office PIN Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtAsPin.Focus();
                    return false;
                }
                else if (ClsCommon.ValidatMobile(TxtAsMobileNo.Text) != "")
                {
                    MessageBox.Show("Invalid Registered Office Mobile Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtAsMobileNo.Focus();
                    return false;
                }
                else if (ClsCommon.ValidatEmail(TxtAseMail.Text) == "")
                {
                    MessageBox.Show("Invalid Registered Office eMail Address!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtAseMail.Focus();
                    return false;
                }
                #endregion Validation Varification
                else
                {
                    // The duplicate lookup runs only after every format check has passed, so the
                    // database is not queried for input that would be rejected anyway.
                    if (NewVal == true)
                    {
                        // For a new record, any existing row with the same display code blocks the
                        // save. Single quotes are doubled so that a code such as O'B stays inside
                        // the SQL literal. The column name comes from ClsSecurity.GFS, and the
                        // count is converted with Convert.ToInt16.
                        if (Convert.ToInt16(Con.ExecuteResult("Select count(*) from tblclientmaster where " + ClsSecurity.GFS("nDisplayCodeNo", "") + "='" + TxtCCode.Text.Replace("'", "''") + "'")) > 0)
                        {
                            MessageBox.Show("Duplicate entry, Please check Client code and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // On update the record being edited is excluded by nCodeNo. For example,
                        // editing client 12 with code "A01" counts rows where nCodeNo<>12 and the
                        // code is 'A01'. If only client 12 holds that code the count is 0 and
                        // validation continues. ClientCode is placed into the SQL unquoted, so it
                        // must hold a number.
                        if (Convert.ToInt16(Con.ExecuteResult("Select count(*) from tblclientmaster where nCodeNo<>" + ClientCode + " and " + ClsSecurity.GFS("nDisplayCodeNo", "") + "='" + TxtCCode.Text.Replace("'", "''") + "'")) > 0)
                        {
                            MessageBox.Show("Duplicate entry, Please check Client code and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    // SelectedIndex <= 0 rejects both "nothing selected" (-1) and the first entry
                    // (0). Index 0 is the position ClearData resets the office list to, so the
                    // user must choose an office explicitly. Location rejects only -1, so its
                    // first entry is a valid choice.
                    if (ddlAppOfc.SelectedIndex <= 0)
                    {
                        MessageBox.Show("Please select Applied Office and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ddlAppOfc.Focus();
                        return false;
                    }
                    else if (ddlLocation.SelectedIndex == -1)
                    {
                        MessageBox.Show("Please select Location and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ddlLocation.Focus();
                        return false;
                    }
                    else if (ClsCommon.OnlyAlphaSlash(TxtAsBuildNo.Text) == "")
                    {
                        // The ClsCommon character filters signal rejection with an empty result.
                        // Each address field of the business, registered and other office blocks
                        // is tested in turn. Only the first offending field is reported and
                        // focused.
                        MessageBox.Show("Please Remove Special Characters from Building No!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtAsBuildNo.Focus();
                        return false;
                    }
                    else if (ClsCommon.OnlyAlphaSlash(TxtBuildName.Text) == "")
                    {
                        MessageBox.Show("Please Remove Special Characters from Building Name!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtBuildName.Focus();
                        return false;
                    }
                    else if (ClsCommon.OnlyAlphaSlash(TxtAsBuildName.Text) == "")
                    {
                        MessageBox.Show("Please Remove Special Characters from Building Name!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtAsBuildName.Focus();
                        return false;
                    }
                    else if (ClsCommon.OnlyAlphaSlash(TxtBuildNo.Text) == "")
                    {
                        MessageBox.Show("Please Remove Special Characters from Building No!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtBuildNo.Focus();
                        return false;
                    }
                    else if (ClsCommon.OnlyAlphaSlash(TxtStreet.Text) == "")
                    {
                        MessageBox.Show("Please Remove Special Characters from Street!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtStreet.Focus();
                        return false;
                    }
                    else if (ClsCommon.OnlyAlphaSlash(txtStreetHO.Text) == "")
                    {
                        MessageBox.Show("Please Remove Special Characters from Street!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtStreetHO.Focus();
                        return false;

                    }
                    else if (ClsCommon.OnlyAlphaSlash(TxtAsStreet.Text) == "")
                    {
                        MessageBox.Show("Please Remove Special Characters from Street!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtAsStreet.Focus();
                        return false;
                    }
                    else if( ClsCommon.OnlyAlpha(TxtNameOfClient.Text) == "")
                    {
                        // OnlyAlpha is applied to the client name as well as the address blocks,
                        // so a name that passed the blank check above can still be rejected here
                        // for its characters.
                        MessageBox.Show("Only Alphanumeric,dot(.),/ and Space is allowed in Name!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtNameOfClient.Focus();
                        return false;
                    }
                    else if (ClsCommon.OnlyAlphaSlash(txtNameBuildingHO.Text) == "")
                    {
                        MessageBox.Show("Please Remove Numbers Characters from Name!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtNameOfClient.Focus();
                        return false;

                    }
                    else if (ClsCommon.OnlyAlphaSlash(TxtArea.Text) == "")
                    {
                        MessageBox.Show("Please Remove Numbers Characters from Area!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtArea.Focus();
                        return false;
                    }
                    else if (ClsCommon.OnlyAlphaSlash(TxtAsArea.Text) == "")
                    {
                        MessageBox.Show("Please Remove Numbers Characters from Area!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtAsArea.Focus();
                        return false;
                    }
                    else if( ClsCommon.OnlyAlphabet(txtPostOffice.Text)=="")
                    {
                        // OnlyAlphabet is used for the post office and tehsil fields, with a
                        // separate message from the alphanumeric checks.
                        MessageBox.Show("Only Alphabet is allowed in Post Office!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPostOffice.Focus();
                        return false;
                    }
                    else if (ClsCommon.OnlyAlphaSlash(txtNameBuildingHO.Text) == "")
                    {
                        MessageBox.Show("Please Remove Special Characters from Building Name!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtBuildingNoHO.Focus();
                        return false;
                    }
                    else if(ClsCommon.OnlyAlphabet(txtTehsil.Text)=="")
                    {
                        MessageBox.Show("Only Alphabet is allowed in Tehsil!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtTehsil.Focus();
                        return false;
                    }
                    else if(ClsCommon.OnlyAlpha(TxtAsCity.Text)=="")
                    {
                        MessageBox.Show("Only Alphanumeric,dot(.),/ and Space is allowed in City!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtAsCity.Focus();
                        return false;
                    }
                    else if(ClsCommon.OnlyAlpha(TxtCity.Text)=="")
                    {
                        MessageBox.Show("Only Alphanumeric,dot(.),/ and Space is allowed in City!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtCity.Focus();
                        return false;

                    }
                    else if (ClsCommon.OnlyAlphaNumeric(txtStateReg.Text) == "")
                    {
                        // The state registration number and the CST field use different ClsCommon
                        // helpers (OnlyAlphaNumeric and Alphanumeric). In both cases an empty
                        // result rejects the field.
                        MessageBox.Show("Only Alphanumeric is allowed in State Reg No!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtStateReg.Focus();
                        return false;
                    }

                    else if(ClsCommon.OnlyAlpha(txtCityHO.Text)=="")
                    {
                        MessageBox.Show("Only Alphanumeric,dot(.),/ and Space is allowed in City!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtCityHO.Focus();
                        return false;
                    }
                    else if (ClsCommon.Alphanumeric(txtCSTNoHO.Text) == "")
                    {
                        MessageBox.Show("Please Remove Special Characters from CST!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtCSTNoHO.Focus();
                        return false;
                    }
                    // Reaching this point means all format checks, the duplicate-code check and
                    // the selection checks have passed.
                    return true;
                }
            }
            else if (Var == "taskRegistration")
            {
                // Registration checks only the challan number, the name and the firm's address.
                // Each uses the same convention that an empty filter result rejects the field.
                if (ClsCommon.OnlyAlphaNumeric(txtChaNo.Text)=="")
                {
                    MessageBox.Show("Please Enter Alphanumeric Characters from Challan!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtChaNo.Focus();
                    return false;
                }
                else if(ClsCommon.OnlyAlpha(TxtName.Text)=="")
                {
                    MessageBox.Show("Only Alphabets and Space is allowed in Name!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtName.Focus();
                    return false;
                }
                else if (ClsCommon.OnlyAlphaSlash(TxtRegAddress.Text) == "")
                {
                    MessageBox.Show("Only Alphanumeric,dot(.),/ and Space is allowed in Firm's Address !!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtRegAddress.Focus();
                    return false;
                }
                return true;
            }
            else if (Var == "taskAdditional")
            {
                // The additional task has no field rules, so saving always proceeds.
                return true;
            }
            return true;
        }

        /// <summary>
        /// Fills the controls from one tblclientmaster row and does nothing for other tasks. The
        /// column list comes from ClsSecurity.GFSFields(fReturnFields.fAll). Every column name read
        /// below must appear in that result, or the DataRow indexer throws.
        /// </summary>
        private void GetData(int nCodeNo)
        {
            DataTable dtbl = new DataTable();
            if (Var == "taskClientInfo")
            {
                dtbl = Con.Execute("select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fAll) + " from tblclientmaster where nCodeNo=" + nCodeNo + "", "CLIST");
                // If no row matches, the method returns and leaves the controls holding whatever
                // they showed before. Callers that need a blank form must call ClearData first.
                if (dtbl.Rows.Count == 0)
                    return;
                // Only the first returned row is read. Each value goes through ToString, so a
                // database NULL (DBNull) shows as an empty string rather than throwing.
                TxtCCode.Text = dtbl.Rows[0]["nDisplayCodeNo"].ToString();
                TxtNameOfClient.Text = dtbl.Rows[0]["cClientName"].ToString();
                TxtDateOfRegi.Text = dtbl.Rows[0]["cDateReg"].ToString();
                CmbStatus.Text = dtbl.Rows[0]["cStatus"].ToString();
                TxtTinNo.Text = dtbl.Rows[0]["cTINNO"].ToString();
                TxtPanNo.Text = dtbl.Rows[0]["cPANNO"].ToString();
                TxtCircle.Text = dtbl.Rows[0]["cCircle"].ToString();
                TxtBuildNo.Text = dtbl.Rows[0]["cBldNo"].ToString();
                TxtBuildName.Text = dtbl.Rows[0]["cBldName"].ToString();
                TxtStreet.Text = dtbl.Rows[0]["cStreet"].ToString();
                TxtArea.Text = dtbl.Rows[0]["cArea"].ToString();
                TxtCity.Text = dtbl.Rows[0]["cCity"].ToString();
                TxtPin.Text = dtbl.Rows[0]["cPIN"].ToString();
                TxtDistrict.Text = dtbl.Rows[0]["cDistrict"].ToString();
                CmbState.Text = dtbl.Rows[0]["cState"].ToString();
                TxtMobileNo.Text = dtbl.Rows[0]["cMobNo"].ToString();
                TxtStdCode.Text = dtbl.Rows[0]["cSTD"].ToString();
                TxtPhone.Text = dtbl.Rows[0]["cPhone"].ToString();
                TxtFaxNo.Text = dtbl.Rows[0]["cFax"].ToString();
                TxteMail.Text = dtbl.Rows[0]["cEmail"].ToString();
                // Columns ending in "R" fill the "TxtAs…" controls, which the validation messages
                // call the registered office. Columns ending in "HO" fill the lower-case "…HO"
                // controls further down.
                TxtAsBuildNo.Text = dtbl.Rows[0]["cBldNoR"].ToString();
                TxtAsBuildName.Text = dtbl.Rows[0]["cBldNameR"].ToString();
                TxtAsStreet.Text = dtbl.Rows[0]["cStreetR"].ToString();
                TxtAsArea.Text = dtbl.Rows[0]["cAreaR"].ToString();
                TxtAsCity.Text = dtbl.Rows[0]["cCityR"].ToString();
                TxtAsPin.Text = dtbl.Rows[0]["cPINR"].ToString();
                TxtAsDistrict.Text = dtbl.Rows[0]["cDistrictR"].ToString();
                CmbAsState.Text = dtbl.Rows[0]["cStateR"].ToString();
                TxtAsMobileNo.Text = dtbl.Rows[0]["cMobNoR"].ToString();
                TxtAsStdCode.Text = dtbl.Rows[0]["cSTDR"].ToString();
                TxtAsPhone.Text = dtbl.Rows[0]["cPhoneR"].ToString();
                TxtAsFaxNo.Text = dtbl.Rows[0]["cFaxR"].ToString();
                TxtAseMail.Text = dtbl.Rows[0]["cEmailR"].ToString();
                TxtTDN.Text = dtbl.Rows[0]["cTDNNO"].ToString();

                // SelectedValue takes the stored id in the list's own type: the office id is text
                // (nOfcID), the location id a number (nLocationID).
                ClsCommon.SetSelectedValue(ddlAppOfc, dtbl.Rows[0]["nAppliedOfc"].ToString());
                ClsCommon.SetSelectedValue(ddlLocation, Convert.ToInt32(ClsCommon.val(dtbl.Rows[0]["nLocation"].ToString())));

                // Tehsil, post office and the HO block are loaded after the two list selections.
                // txtStateReg is filled from the cStateHO column.
                txtTehsil.Text = dtbl.Rows[0]["cTehsil"].ToString();
                txtPostOffice.Text = dtbl.Rows[0]["cPostOffice"].ToString();
                txtStateReg.Text = dtbl.Rows[0]["cStateHO"].ToString(); ;
                txtCityHO.Text = dtbl.Rows[0]["cCityHO"].ToString();
                txtCSTNoHO.Text = dtbl.Rows[0]["cCstHO"].ToString();
                txtDistrictHO.Text = dtbl.Rows[0]["cDistrictHO"].ToString();
                txtemailHO.Text = dtbl.Rows[0]["cEmailHO"].ToString();
                txtFAXHO.Text = dtbl.Rows[0]["cFaxHO"].ToString();
                txtLocAreaHO.Text = dtbl.Rows[0]["cAreaHO"].ToString();
                txtNameBuildingHO.Text = dtbl.Rows[0]["cBldNameHO"].ToString();
                txtPhoneHO.Text = dtbl.Rows[0]["cPhoneHO"].ToString();
                txtPINHO.Text = dtbl.Rows[0]["cPINHO"].ToString();
                txtBuildingNoHO.Text = dtbl.Rows[0]["cBldNoHO"].ToString();
                txtStreetHO.Text = dtbl.Rows[0]["cStreetHO"].ToString();
                txtSTDCodeHO.Text = dtbl.Rows[0]["cSTDHO"].ToString();

            }
        }

        /// <summary>
        /// Resets exactly the controls GetData fills, and like GetData it acts only for
        /// "taskClientInfo". Both state combos go back to the default state text rather than blank,
        /// so a new record starts with that state selected.
        /// </summary>
        private void ClearData()
        {

            if (Var == "taskClientInfo")
            {
                TxtCCode.Text = "";
                TxtNameOfClient.Text = "";
                TxtDateOfRegi.Text = "";
                TxtTinNo.Text = "";
                TxtPanNo.Text = "";
                TxtCircle.Text = "";
                TxtBuildNo.Text = "";
                TxtBuildName.Text = "";
                TxtStreet.Text = "";
                TxtArea.Text = "";
                TxtCity.Text = "";
                TxtPin.Text = "";
                TxtDistrict.Text = "";
                CmbState.Text = "UTTAR PRADESH";
                TxtMobileNo.Text = "";
                TxtStdCode.Text = "";
                TxtPhone.Text = "";
                TxtFaxNo.Text = "";
                TxteMail.Text = "";
                TxtAsBuildNo.Text = "";
                TxtAsBuildName.Text = "";
                TxtAsStreet.Text = "";
                TxtAsArea.Text = "";
                TxtAsCity.Text = "";
                TxtAsPin.Text = "";
                TxtAsDistrict.Text = "";
                CmbAsState.Text = "UTTAR PRADESH";
                TxtAsMobileNo.Text = "";
                TxtAsStdCode.Text = "";
                TxtAsPhone.Text = "";
                TxtAsFaxNo.Text = "";
                TxtAseMail.Text = "";
                TxtTDN.Text = "";
                // Location is cleared with ClsCommon.ClearSelection, while the applied office is
                // set to index 0. CheckValidation rejects both of these positions, so a fresh
                // record cannot be saved until both lists are chosen.
                ClsCommon.ClearSelection(ddlLocation);
                ddlAppOfc.SelectedIndex = 0;

                txtPostOffice.Text = "";
                txtTehsil.Text = "";

                txtStateReg.Text="";
                txtCityHO.Text="";
                txtCSTNoHO.Text="";
                txtDistrictHO.Text="";
                txtemailHO.Text="";
                txtFAXHO.Text="";
                txtLocAreaHO.Text="";
                txtNameBuildingHO.Text="";
                txtPhoneHO.Text="";
                txtPINHO.Text="";
                txtBuildingNoHO.Text="";
                txtSTDCodeHO.Text="";
                txtStreetHO.Text="";

            }
        }

        /// <summary>
        /// A null input is treated as empty, so encode(null) passes "''" to GFF. For example,
        /// encode("O'B") builds 'O''B' before the call, which keeps an embedded quote inside the
        /// literal.
        /// </summary>
        private string encode(string cText)
        {
            return ClsSecurity.GFF("'" + (cText ?? "").Replace("'", "''") + "'", "");
        }

        #endregion Function
    }
}
