/*
 * Runs the owner-detail form's editing cycle: field entry, mode switching, and writing records to
 * the database. GrdType selects the active section: owner details, authorised signatories,
 * immovable property, or outstanding dues. The New and Edit buttons act as a two-step toggle. The
 * first click clears or unlocks the fields and SetButton relabels the buttons; the second click
 * validates and saves through SaveData. The button captions themselves hold the mode, so
 * CmdNew_Click, CmdEdit_Click and SetButton all depend on the exact strings "&Save", "&Update",
 * "&New" and "&Edit". Property and dues rows are saved from one shared grid, GrdImmProp, using a
 * per-row changed flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xceed.SmartUI.Controls;
namespace CYLAVIK.Forms
{
    public partial class FrmOwnersDetail : Form
    {
        /// <summary>
        /// Enter is turned into a Tab keystroke so that focus moves on to the next control.
        /// Convert.ToInt16(Keys.Return) is 13, the Enter key code.
        /// </summary>
        private void CmbAuthByBOD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Same Enter-to-Tab forwarding as CmbAuthByBOD_KeyDown, for the signatory combo.
        /// </summary>
        private void CmbAuthSignatory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Same Enter-to-Tab forwarding, for the second state combo of the owner section.
        /// </summary>
        private void CmbAsODState_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Return))
            {
                SendKeys.Send("{Tab}");
            }

        }
        
        /// <summary>
        /// Handles both "same address" check boxes at once, so one handler can serve either box.
        /// Each checked box causes a one-time copy of the current values. Unchecking a box leaves
        /// the copied text in place, and later edits to the source fields are not mirrored.
        /// </summary>
        private void SameAddress(System.Object sender, System.EventArgs e)
        {

            // Copies each TxtOD/CmbODState field into its TxtAsOD/CmbAsODState counterpart.
            // SaveData writes the TxtOD fields to the plain columns (cBldNo, cStreet and so on)
            // and the TxtAsOD fields to the columns ending in P.
            if (ChkODPresentAddSameasPermAdd.Checked == true)
            {
                TxtAsODBuildName.Text = TxtODBuildName.Text;
                TxtAsODBuildNo.Text = TxtODBuildNo.Text;
                TxtAsODStreet.Text = TxtODStreet.Text;
                TxtAsODArea.Text = TxtODArea.Text;
                TxtAsODCity.Text = TxtODCity.Text;
                TxtAsODPin.Text = TxtODPin.Text;
                TxtAsODDistrict.Text = TxtODDistrict.Text;
                CmbAsODState.Text = CmbODState.Text;
                TxtAsODMobileNo.Text = TxtODMobileNo.Text;
                TxtAsODStdCode.Text = TxtODStdCode.Text;
                TxtAsODPhone.Text = TxtODPhone.Text;
                TxtAsODFaxNo.Text = TxtODFaxNo.Text;
                TxtAsODeMail.Text = TxtODeMail.Text;
            }

            // The signatory section gets the same copy, from the unprefixed fields into the TxtAs
            // fields. It runs independently of the owner check box above.
            if (ChkPresentAddSameasPermAdd.Checked == true)
            {
                TxtAsBuildName.Text = TxtBuildName.Text;
                TxtAsBuildNo.Text = TxtBuildNo.Text;
                TxtAsStreet.Text = TxtStreet.Text;
                TxtAsArea.Text = TxtArea.Text;
                TxtAsCity.Text = TxtCity.Text;
                TxtAsPin.Text = TxtPin.Text;
                TxtASDistrict.Text = TxtDistrict.Text;
                CmbAsState.Text = CmbState.Text;
                TxtAsMobileNo.Text = TxtMobileNo.Text;
                TxtAsStdCode.Text = TxtStdCode.Text;
                TxtAsPhone.Text = TxtPhone.Text;
                TxtAsFaxNo.Text = TxtFaxNo.Text;
                TxtAseMail.Text = TxteMail.Text;

            }

        }
        /// <summary>
        /// cVal true means entering Save/Update mode, and false means returning to New/Edit mode.
        /// ButtonNo 1 comes from the New button, 2 from Edit, and 0 is a reset. The method's result
        /// is which buttons are enabled, their captions, and which panels and grids accept input.
        /// </summary>
        private void SetButton(bool cVal, short ButtonNo)
        {
            // In the property or dues view, a reset drops back to the owner view and then calls
            // itself again. Because GrdType is now "taskOwnerDetail", this check fails on the
            // second call, so the recursion stops after one level and the ButtonNo 0 branch runs.
            if ((GrdType == "taskOutStanddue" | GrdType == "taskImmProperty") & ButtonNo == 0 & cVal == false)
            {

                GrdType = "taskOwnerDetail";
                HideGroupBox("");
                GrpOwner.Visible = true;
                SetButton(false, 0);
                return;
            }
            // In the property and dues views, the New button leaves every button and caption
            // unchanged. Saving there goes through CmdNew_Click, which does nothing more to the
            // buttons.
            if ((GrdType == "taskImmProperty" | GrdType == "taskOutStanddue") & ButtonNo == 1)
            {
                return;
            }
            else if (ButtonNo == 1)
            {
                // While a new record is pending, Edit is disabled so that Update cannot be pressed
                // at the same time. Delete stays off in both states.
                CmdEdit.Enabled = ! cVal;
                CmdDelete.Enabled = false;
            }
            else if (ButtonNo == 2)
            {
                // While an edit is pending, New is disabled and Delete is enabled. Finishing the
                // edit reverses both.
                CmdNew.Enabled = ! cVal;
                CmdDelete.Enabled = cVal;
            }
            else if (ButtonNo == 0)
            {
                CmdNew.Enabled = true;
                CmdEdit.Enabled = true;
                CmdDelete.Enabled = false;
            }

            // These captions are the mode flags read by CmdNew_Click, CmdEdit_Click and the enable
            // rules below, so changing the text breaks the toggle. The ampersand marks each
            // button's Alt access key.
            if (cVal == true)
            {
                CmdNew.Text = "&Save";
                CmdEdit.Text = "&Update";
                CmdExit.Text = "&Cancel";
            }
            else
            {
                CmdNew.Text = "&New";
                CmdEdit.Text = "&Edit";
                CmdExit.Text = "E&xit";
            }

            // An empty grid has no row to edit or delete. This check runs after the branches
            // above, so it overrides whatever they enabled.
            if (GrdOwner.Rows.Count == 0 & GrdType == "taskOwnerDetail")
            {
                CmdEdit.Enabled = false;
                CmdDelete.Enabled = false;
            }

            if (GrdAuthSignatory.Rows.Count == 0 & GrdType == "taskAuthSign")
            {
                CmdEdit.Enabled = false;
                CmdDelete.Enabled = false;
            }
                        
              // The entry panel is enabled only while a caption shows Save or Update, which is
              // exactly when cVal was true. The grid and task pane are locked at the same time, so
              // the selection cannot change in the middle of an edit. These lines must run after
              // the captions are set.
              if (GrdType == "taskOwnerDetail" )
              {
                  tableLayoutPanel10.Enabled = CmdNew.Text == "&Save" || CmdEdit.Text == "&Update";
                  groupBox1.Enabled = tableLayoutPanel10.Enabled;
                  groupBox2.Enabled = tableLayoutPanel10.Enabled;
                  ChkODPresentAddSameasPermAdd.Enabled = tableLayoutPanel10.Enabled;
                  GrdOwner.Enabled = !tableLayoutPanel10.Enabled;
                  smartExplorerTaskPane.Enabled = !tableLayoutPanel10.Enabled;
              }

              // Same locking rule as the owner section, applied to the signatory panels and grid.
              if (GrdType == "taskAuthSign")
              {
                  tableLayoutPanel1.Enabled = CmdNew.Text == "&Save" || CmdEdit.Text == "&Update";
                  groupBox3.Enabled = tableLayoutPanel1.Enabled;
                  groupBox4.Enabled = tableLayoutPanel1.Enabled;
                  ChkPresentAddSameasPermAdd.Enabled = tableLayoutPanel1.Enabled;
                  GrdAuthSignatory.Enabled = !tableLayoutPanel1.Enabled;
                  smartExplorerTaskPane.Enabled = !tableLayoutPanel1.Enabled;
              }
        }

        /// <summary>
        /// Called on the first click (caption "&amp;New"): clears the fields and, through
        /// SetButton(true, 1), switches to Save mode. Called on the second click ("&amp;Save"):
        /// validates, saves a new record, and then SetButton(false, 1) returns to New mode. A
        /// failed validation returns early, so the form stays in Save mode with its input kept.
        /// </summary>
        private void CmdNew_Click(System.Object sender, System.EventArgs e)
        {
            if (CmdNew.Text == "&Save")
            {
                if (ChkValidation() == false)
                    return;
                SaveData(true);
            }
            else
            {
                ClearData();
            }
            SetButton(CmdNew.Text == "&New", 1);

            // Looks up the status code after every click, including right after a save. The result
            // is padded to two digits. For example, "7" becomes "07" through "0"+"7", which parses
            // to 7 and is formatted as "07". An empty result becomes "0" and then "00". A
            // non-numeric result, or one above 32767, makes Convert.ToInt16 throw.
            string nNewRecordId = Con.ExecuteResult("Select nId From tbllistfill where cType = 'Owner'  and cName ='" + SqlText(CmbStatus.Text.ToString()) + "' order by nId");
            TxtStatusCode.Text = (Convert.ToInt16("0" + nNewRecordId).ToString("00"));
        }

        /// <summary>
        /// Resets only the section named by GrdType. Nationality and both state combos are filled
        /// with fixed defaults rather than left empty. Any other GrdType leaves every field
        /// unchanged.
        /// </summary>
        private void ClearData()
        {
            if (GrdType == "taskOwnerDetail")
            {
                TxtOwnerName.Text = ("");
                TxtDateFrom.Text = ("");
                TxtDateTo.Text = ("");
                TxtOFName.Text = ("");
                CmbStatus.Text = ("");
                TxtStatusCode.Text = ("");
                TxtPanNo.Text = ("");
                TxtAge.Text = ("");
                TxtExtOfIntrest.Text = ("");
                TxtNationality.Text = ("INDIAN");
                // These two combos are reset through SelectedText, which replaces only the
                // currently selected part of their text, not the whole Text as the other fields
                // do.
                CmbAuthByBOD.SelectedText = ("");
                CmbAuthSignatory.SelectedText = ("");
                TxtODBuildName.Text = ("");
                TxtODBuildNo.Text = ("");
                TxtODStreet.Text = ("");
                TxtODArea.Text = ("");
                TxtODCity.Text = ("");
                TxtODPin.Text = ("");
                TxtODDistrict.Text = ("");
                CmbODState.Text = ("UTTAR PRADESH");
                TxtODMobileNo.Text = ("");
                TxtODStdCode.Text = ("");
                TxtODPhone.Text = ("");
                TxtODFaxNo.Text = ("");
                TxtODeMail.Text = ("");

                TxtAsODBuildName.Text = ("");
                TxtAsODBuildNo.Text = ("");
                TxtAsODStreet.Text = ("");
                TxtAsODArea.Text = ("");
                TxtAsODCity.Text = ("");
                TxtAsODPin.Text = ("");
                TxtAsODDistrict.Text = ("");
                CmbAsODState.Text = ("UTTAR PRADESH");
                TxtAsODMobileNo.Text = ("");
                TxtAsODStdCode.Text = ("");
                TxtAsODPhone.Text = ("");
                TxtAsODFaxNo.Text = ("");
                TxtAsODeMail.Text = ("");
            }

            if (GrdType == "taskAuthSign")
            {
                TxtPersonName.Text = ("");
                TxtFName.Text = ("");
                TxtRelationWithDealer.Text = ("");
                CmbASStatus.Text = ("");

                TxtBuildName.Text = ("");
                TxtBuildNo.Text = ("");
                TxtStreet.Text = ("");
                TxtArea.Text = ("");
                TxtCity.Text = ("");
                TxtPin.Text = ("");
                TxtDistrict.Text = ("");
                CmbState.Text = ("UTTAR PRADESH");
                TxtMobileNo.Text = ("");
                TxtStdCode.Text = ("");
                TxtPhone.Text = ("");
                TxtFaxNo.Text = ("");
                TxteMail.Text = ("");

                TxtAsBuildName.Text = ("");
                TxtAsBuildNo.Text = ("");
                TxtAsStreet.Text = ("");
                TxtAsArea.Text = ("");
                TxtAsCity.Text = ("");
                TxtAsPin.Text = ("");
                TxtASDistrict.Text = ("");
                CmbAsState.Text = ("UTTAR PRADESH");
                TxtAsMobileNo.Text = ("");
                TxtAsStdCode.Text = ("");
                TxtAsPhone.Text = ("");
                TxtAsFaxNo.Text = ("");
                TxtAseMail.Text = ("");
            }
        }

        /// <summary>
        /// Doubles every backslash and every single quote, so the value can be placed between
        /// single quotes in a SQL literal without ending it early. For example, O'Neil\A becomes
        /// O''Neil\\A. Convert.ToString turns null into an empty string, so empty cells and
        /// unselected combos become ''.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// NewVal chooses between insert and update for the owner and signatory sections. The
        /// property and dues branches ignore NewVal and re-save every flagged grid row instead. The
        /// final else branch covers any GrdType other than the first three, which in practice is
        /// the signatory section.
        /// </summary>
        private void SaveData(bool NewVal)
        {
            DataTable DtTranfer = new DataTable();
            if (GrdType == "taskOwnerDetail")
            {
                if (NewVal)
                {
                    // A new record gets the next id within this client: the table's largest nRecID
                    // plus one. IFNULL makes the first record 1. For example, existing ids 1, 2
                    // and 5 give 6.
                    nRecid = 0;
                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblownerdetails where nCodeNo=" + ClientCode);

                    // Column order matters. The plain address columns take the TxtOD fields and
                    // the columns ending in P take the TxtAsOD fields. Age and extent are inserted
                    // unquoted after passing through ClsCommon.val.
                    Con.Execute("insert into  tblownerdetails  ( nCodeNo , nRecID , cName , cFromDate , cToDate , cFather , cStatus , cStatusCode , cPANNo , nAge , nExtentInterest , cNationality , nIsAuthBOD , nIsAuthTI , cBldNo , cBldName , cStreet , cArea , cCity , cPIN , cDistrict , cState , cMobNo , cSTD , cPhone , cFax , cEmail , cBldNoP , cBldNameP , cStreetP , cAreaP , cCityP , CpinP , cDistrictP , cStateP , cMobNoP , CstdP , cPhoneP , cFaxP , cEmailP ) values ( '" + (ClientCode) + "','" + (nMaxid) + "','" + SqlText(TxtOwnerName.TextValue) + "','" + SqlText(TxtDateFrom.TextValue) + "','" + SqlText(TxtDateTo.TextValue) + "','" + SqlText(TxtOFName.TextValue) + "','" + SqlText(CmbStatus.SelectedValue) + "','" + SqlText(TxtStatusCode.TextValue) + "','" + SqlText(TxtPanNo.TextValue) + "'," + (ClsCommon.val(TxtAge.TextValue)) + "," + (ClsCommon.val(TxtExtOfIntrest.TextValue)) + ",'" + SqlText(TxtNationality.TextValue) + "','" + SqlText(CmbAuthByBOD.SelectedValue) + "','" + SqlText(CmbAuthSignatory.SelectedValue) + "','" + SqlText(TxtODBuildNo.TextValue) + "','" + SqlText(TxtODBuildName.TextValue) + "','" + SqlText(TxtODStreet.TextValue) + "','" + SqlText(TxtODArea.TextValue) + "','" + SqlText(TxtODCity.TextValue) + "','" + SqlText(TxtODPin.TextValue) + "','" + SqlText(TxtODDistrict.TextValue) + "','" + SqlText(CmbODState.SelectedValue) + "','" + SqlText(TxtODMobileNo.TextValue) + "','" + SqlText(TxtODStdCode.TextValue) + "','" + SqlText(TxtODPhone.TextValue) + "','" + SqlText(TxtODFaxNo.TextValue) + "','" + SqlText(TxtODeMail.TextValue) + "','" + SqlText(TxtAsODBuildNo.TextValue) + "','" + SqlText(TxtAsODBuildName.TextValue) + "','" + SqlText(TxtAsODStreet.TextValue) + "','" + SqlText(TxtAsODArea.TextValue) + "','" + SqlText(TxtAsODCity.TextValue) + "','" + SqlText(TxtAsODPin.TextValue) + "','" + SqlText(TxtAsODDistrict.TextValue) + "','" + SqlText(CmbAsODState.SelectedValue) + "','" + SqlText(TxtAsODMobileNo.TextValue) + "','" + SqlText(TxtAsODStdCode.TextValue) + "','" + SqlText(TxtAsODPhone.TextValue) + "','" + SqlText(TxtAsODFaxNo.TextValue) + "','" + SqlText(TxtAsODeMail.TextValue) + "')");
                }
                else
                {
                    // The update targets the row whose nRecID equals the current nRecid field,
                    // scoped to ClientCode. If nRecid does not match an existing row, no row
                    // changes.
                    Con.Execute("update tblownerdetails set cName='" + SqlText(TxtOwnerName.TextValue) + "'," + "cFromDate='" + SqlText(TxtDateFrom.TextValue) + "'," + "cToDate='" + SqlText(TxtDateTo.TextValue) + "'," + "cFather='" + SqlText(TxtOFName.TextValue) + "'," + "cStatus='" + SqlText(CmbStatus.SelectedValue) + "'," + "cStatusCode='" + SqlText(TxtStatusCode.Text) + "'," + "cPANNo='" + SqlText(TxtPanNo.TextValue) + "'," + "nAge='" + SqlText(TxtAge.Text) + "'," + "nExtentInterest='" + SqlText(TxtExtOfIntrest.TextValue) + "'," + "cNationality='" + SqlText(TxtNationality.TextValue) + "'," + "nIsAuthBOD='" + SqlText(CmbAuthByBOD.SelectedValue) + "'," + "nIsAuthTI='" + SqlText(CmbAuthSignatory.SelectedValue) + "'," + "cBldNo='" + SqlText(TxtODBuildNo.TextValue) + "'," + "cBldName='" + SqlText(TxtODBuildName.TextValue) + "'," + "cStreet='" + SqlText(TxtODStreet.TextValue) + "'," + "cArea='" + SqlText(TxtODArea.TextValue) + "'," + "cCity='" + SqlText(TxtODCity.TextValue) + "'," + "cPIN='" + SqlText(TxtODPin.TextValue) + "'," + "cDistrict='" + SqlText(TxtODDistrict.TextValue) + "'," + "cState='" + SqlText(CmbODState.SelectedValue) + "'," + "cMobNo='" + SqlText(TxtODMobileNo.TextValue) + "'," + "cSTD='" + SqlText(TxtODStdCode.TextValue) + "'," + "cPhone='" + SqlText(TxtODPhone.TextValue) + "'," + "cFax='" + SqlText(TxtODFaxNo.TextValue) + "'," + "cEmail='" + SqlText(TxtODeMail.TextValue) + "'," + "cBldNoP='" + SqlText(TxtAsODBuildNo.TextValue) + "'," + "cBldNameP='" + SqlText(TxtAsODBuildName.TextValue) + "'," + "cStreetP='" + SqlText(TxtAsODStreet.TextValue) + "'," + "cAreaP='" + SqlText(TxtAsODArea.TextValue) + "'," + "cCityP='" + SqlText(TxtAsODCity.TextValue) + "'," + "CpinP='" + SqlText(TxtAsODPin.TextValue) + "'," + "cDistrictP='" + SqlText(TxtAsODDistrict.TextValue) + "'," + "cStateP='" + SqlText(CmbAsODState.SelectedValue) + "'," + "cMobNoP='" + SqlText(TxtAsODMobileNo.TextValue) + "'," + "CstdP='" + SqlText(TxtAsODStdCode.TextValue) + "'," + "cPhoneP='" + SqlText(TxtAsODPhone.TextValue) + "'," + "cFaxP='" + SqlText(TxtAsODFaxNo.TextValue) + "'," + "cEmailP='" + SqlText(TxtAsODeMail.TextValue) + "' where nCodeNo=" + (ClientCode) + " and nRecID = " + (nRecid) + " ");
                }
                // The grid is refilled, and the combined name list rebuilt, after every owner
                // save.
                FillGridOwner();
                // Merges owner and signatory names into a single list for Cb. Owner ids get a
                // leading minus and signatory ids do not, so owner 3 becomes "-3" and signatory 3
                // becomes "3", which keeps the two tables apart in one value column. UNION also
                // drops duplicate name/id pairs.
                DtTranfer = Con.Execute("Select cName  as `Name` , Concat('-',  nRecID) as `nRecID` from tblownerdetails where ncodeno=" + ClientCode + " union Select cName,nrecId as `nRecID` from tblauthsignatory where ncodeno=" + ClientCode + "", "DATA");
                Cb.DataSource = DtTranfer;
                Cb.DisplayMember = "Name";
                Cb.ValueMember = "nRecID";
            }
            else if (GrdType == "taskImmProperty")
            {
                // Column 12 holds a "1" for each row that was changed. Saving works as
                // delete-then-insert: the stored row with the id in column 0 is deleted first,
                // then inserted again from the grid cells.
                for (int i = 0; i <= GrdImmProp.Rows.Count - 1; i++)
                {
                    if (Convert.ToString(GrdImmProp.Rows[i].Cells[12].Value) == "1")
                    {
                        Con.Execute("Delete  From tblimmpropertydetails Where nCodeNo =" + ClientCode + " and nRecID=" + ClsCommon.val(Convert.ToString(GrdImmProp[0, i].Value)) + "");
                        // A row that is missing column 2 or column 4 is only deleted and never
                        // re-inserted. Its flag also stays "1", so it is processed again on the
                        // next save.
                        if (Convert.ToString(GrdImmProp[2, i].Value) != "" && Convert.ToString(GrdImmProp[4, i].Value) != "")
                        {
                            // A row without an id gets the next free id. This id is computed after
                            // the inserts for earlier rows, so several new rows saved together get
                            // consecutive ids. The id is written back into column 0, so a later
                            // save of the same row targets the same record.
                            if (Convert.ToString(GrdImmProp[0, i].Value) == "")
                            {
                                GrdImmProp[0, i].Value = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblimmpropertydetails Where nCodeNo =" + ClientCode + "");
                            }

                            nMaxid = GrdImmProp[0, i].Value.ToString();
                            Con.Execute("insert into  tblimmpropertydetails  ( nCodeNo , nRecID , nOwnerCode , cDescription , cHouseNo , cStreet , cVillage , cCity , cDistrict , nExtentInterest , nExtValue ) values ( '" + (ClientCode) + "','" + (nMaxid) + "','" + SqlText(GrdImmProp[2, i].Value) + "','" + SqlText(GrdImmProp[3, i].Value) + "','" + SqlText(GrdImmProp[4, i].Value) + "','" + SqlText(GrdImmProp[5, i].Value) + "','" + SqlText(GrdImmProp[6, i].Value) + "','" + SqlText(GrdImmProp[7, i].Value) + "','" + SqlText(GrdImmProp[8, i].Value) + "','" + SqlText(GrdImmProp[9, i].Value) + "','" + SqlText(GrdImmProp[10, i].Value) + "')");
                            // The flag is cleared only after a successful insert, so the next save
                            // skips this row.
                            GrdImmProp.Rows[i].Cells[12].Value = "0";
                        }
                    }
                }
            }
            else if (GrdType == "taskOutStanddue")
            {
                // The dues view reuses GrdImmProp with the same delete-then-insert pattern. Here
                // column 9 is the changed flag and column 2 is the only required cell.
                for (int i = 0; i <= GrdImmProp.Rows.Count - 1; i++)
                {
                    if (Convert.ToString(GrdImmProp.Rows[i].Cells[9].Value) == "1")
                    {
                        Con.Execute("Delete  From tbloutstanddues Where nCodeNo =" + ClientCode + " and nRecID=" + ClsCommon.val(Convert.ToString(GrdImmProp[0, i].Value)) + "");
                        if (Convert.ToString(GrdImmProp[2, i].Value) != "")
                        {
                            if (Convert.ToString(GrdImmProp[0, i].Value) == "")
                            {
                                // A new dues row gets the next free nRecID within this client, the
                                // same way new property rows do.
                                GrdImmProp[0, i].Value = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tbloutstanddues where nCodeNo=" + ClientCode + "");
                            }

                            nMaxid = GrdImmProp[0, i].Value.ToString();
                            Con.Execute("insert into  tbloutstanddues  ( nCodeNo , nRecID , nOwnerCode , nUPTTAct , nCSTAct , nUPTax , nUPVat ) values ( '" + (ClientCode) + "','" + (nMaxid) + "','" + SqlText(GrdImmProp[2, i].Value) + "','" + SqlText(GrdImmProp[3, i].Value) + "','" + SqlText(GrdImmProp[4, i].Value) + "','" + SqlText(GrdImmProp[5, i].Value) + "','" + SqlText(GrdImmProp[6, i].Value) + "')");
                            GrdImmProp.Rows[i].Cells[9].Value = "0";
                        }
                    }
                }
            }
            else
            {
                // Same insert-or-update logic as the owner branch, for the signatory table, plus
                // the extra cSAnyother column taken from TxtAOther.
                if (NewVal)
                {
                    nRecid = 0;
                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblauthsignatory where nCodeNo=" + ClientCode);

                    Con.Execute("insert into  tblauthsignatory  ( nCodeNo , nRecID , cName , cFather , cStatus , cRelation , cBldNo , cBldName , cStreet , cArea , cCity , cPIN , cDistrict , cState , cMobNo , cSTD , cPhone , cFax , cEmail , cBldNoP , cBldNameP , cStreetP , cAreaP , cCityP , CpinP , cDistrictP , cStateP , cMobNoP , CstdP , cPhoneP , cFaxP , cEmailP ,cSAnyother) values ( '" + (ClientCode) + "','" + (nMaxid) + "','" + SqlText(TxtPersonName.TextValue) + "','" + SqlText(TxtFName.TextValue) + "','" + SqlText(CmbASStatus.SelectedValue) + "','" + SqlText(TxtRelationWithDealer.TextValue) + "','" + SqlText(TxtBuildNo.TextValue) + "','" + SqlText(TxtBuildName.TextValue) + "','" + SqlText(TxtStreet.TextValue) + "','" + SqlText(TxtArea.TextValue) + "','" + SqlText(TxtCity.TextValue) + "','" + SqlText(TxtPin.TextValue) + "','" + SqlText(TxtDistrict.TextValue) + "','" + SqlText(CmbState.SelectedValue) + "','" + SqlText(TxtMobileNo.TextValue) + "','" + SqlText(TxtStdCode.TextValue) + "','" + SqlText(TxtPhone.TextValue) + "','" + SqlText(TxtFaxNo.TextValue) + "','" + SqlText(TxteMail.TextValue) + "','" + SqlText(TxtAsBuildNo.TextValue) + "','" + SqlText(TxtAsBuildName.TextValue) + "','" + SqlText(TxtAsStreet.TextValue) + "','" + SqlText(TxtAsArea.TextValue) + "','" + SqlText(TxtAsCity.TextValue) + "','" + SqlText(TxtAsPin.TextValue) + "','" + SqlText(TxtASDistrict.TextValue) + "','" + SqlText(CmbAsState.SelectedValue) + "','" + SqlText(TxtAsMobileNo.TextValue) + "','" + SqlText(TxtAsStdCode.TextValue) + "','" + SqlText(TxtAsPhone.TextValue) + "','" + SqlText(TxtAsFaxNo.TextValue) + "','" + SqlText(TxtAseMail.TextValue) + "','" + SqlText(TxtAOther.TextValue) + "')");
                }
                else
                {
                    Con.Execute("update tblauthsignatory set cName='" + SqlText(TxtPersonName.TextValue) + "'," + "cFather='" + SqlText(TxtFName.TextValue) + "'," + "cStatus='" + SqlText(CmbASStatus.SelectedValue) + "'," + "cRelation='" + SqlText(TxtRelationWithDealer.TextValue) + "'," + "cBldNo='" + SqlText(TxtBuildNo.TextValue) + "'," + "cBldName='" + SqlText(TxtBuildName.TextValue) + "'," + "cStreet='" + SqlText(TxtStreet.TextValue) + "'," + "cArea='" + SqlText(TxtArea.TextValue) + "'," + "cCity='" + SqlText(TxtCity.TextValue) + "'," + "cPIN='" + SqlText(TxtPin.TextValue) + "'," + "cDistrict='" + SqlText(TxtDistrict.TextValue) + "'," + "cState='" + SqlText(CmbState.SelectedValue) + "'," + "cMobNo='" + SqlText(TxtMobileNo.TextValue) + "'," + "cSTD='" + SqlText(TxtStdCode.TextValue) + "'," + "cPhone='" + SqlText(TxtPhone.TextValue) + "'," + "cFax='" + SqlText(TxtFaxNo.TextValue) + "'," + "cEmail='" + SqlText(TxteMail.TextValue) + "'," + "cBldNoP='" + SqlText(TxtAsBuildNo.TextValue) + "'," + "cBldNameP='" + SqlText(TxtAsBuildName.TextValue) + "'," + "cStreetP='" + SqlText(TxtAsStreet.TextValue) + "'," + "cAreaP='" + SqlText(TxtAsArea.TextValue) + "'," + "cCityP='" + SqlText(TxtAsCity.TextValue) + "'," + "CpinP='" + SqlText(TxtAsPin.TextValue) + "'," + "cDistrictP='" + SqlText(TxtASDistrict.TextValue) + "'," + "cStateP='" + SqlText(CmbAsState.SelectedValue) + "'," + "cMobNoP='" + SqlText(TxtAsMobileNo.TextValue) + "'," + "CstdP='" + SqlText(TxtAsStdCode.TextValue) + "'," + "cPhoneP='" + SqlText(TxtAsPhone.TextValue) + "'," + "cFaxP='" + SqlText(TxtAsFaxNo.TextValue) + "'," + "cEmailP='" + SqlText(TxtAseMail.TextValue) + "', cSAnyother = '" + SqlText(TxtAOther.TextValue) + "' where nCodeNo = " + (ClientCode) + " and nRecID = " + (nRecid) + " ");
                }
                FillAuthSigtory();
                // The combined owner/signatory list is rebuilt here as well, so Cb shows a
                // signatory change right after it is saved.
                DtTranfer = Con.Execute("Select cName  as `Name` , Concat('-',  nRecID) as `nRecID` from tblownerdetails where ncodeno=" + ClientCode + " union Select cName,nrecId as `nRecID` from tblauthsignatory where ncodeno=" + ClientCode + "", "DATA");
                Cb.DataSource = DtTranfer;
                Cb.DisplayMember = "Name";
                Cb.ValueMember = "nRecID";
            }
        }

        /// <summary>
        /// Mirrors CmdNew_Click for editing. The first click, with caption "&amp;Edit", only
        /// unlocks the fields through SetButton(true, 2). The second click, "&amp;Update",
        /// validates and saves through SaveData(false). A failed validation leaves the form in
        /// Update mode.
        /// </summary>
        private void CmdEdit_Click(System.Object sender, System.EventArgs e)
        {
            if (CmdEdit.Text == "&Update")
            {
                if (ChkValidation() == false)
                    return;
                SaveData(false);
            }
            SetButton(CmdEdit.Text == "&Edit", 2);
        }

        /// <summary>
        /// The combo is bound only when the list has rows. On an empty result the previous binding
        /// stays. ValueMember is cName, so SelectedValue is the name text itself, and SaveData
        /// stores that text in cStatus.
        /// </summary>
        private void FillStatusCombo()
        {
            DataTable DtStatusCombo = new DataTable();
            DtStatusCombo = Con.Execute("Select nId , cName From tbllistfill where cType = 'OwnerList' order by nId", "tbllistfill");
            if (DtStatusCombo.Rows.Count > 0)
            {
                CmbStatus.DataSource = DtStatusCombo;
                CmbStatus.DisplayMember = "cName";
                CmbStatus.ValueMember = "cName";

            }
        }

        /// <summary>
        /// Binds the state list to CmbODState, using the name as the value, so SaveData stores the
        /// state name in cState.
        /// </summary>
        private void FillPerStateCombo()
        {
            DataTable DtperStateCombo = new DataTable();
            DtperStateCombo = Con.Execute("Select nId , cName From tbllistfill where cType = 'State'  order by nId", "tbllistfill");
            if (DtperStateCombo.Rows.Count > 0)
            {
                CmbODState.DataSource = DtperStateCombo;
                CmbODState.DisplayMember = "cName";
                CmbODState.ValueMember = "cName";
            }
        }

        /// <summary>
        /// Runs the same state query as FillPerStateCombo but binds the result to CmbAsODState,
        /// giving that combo its own DataTable.
        /// </summary>
        private void FillPreStateCombo()
        {
            DataTable DtPreStateCombo = new DataTable();
            DtPreStateCombo = Con.Execute("Select nId , cName From tbllistfill where cType = 'State' order by nId", "tbllistfill");
            if (DtPreStateCombo.Rows.Count > 0)
            {
                CmbAsODState.DataSource = DtPreStateCombo;
                CmbAsODState.DisplayMember = "cName";
                CmbAsODState.ValueMember = "cName";
            }
        }

        private void CmbStatus_Leave(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// The grid reuses its editing TextBox from cell to cell. The handler is therefore removed
        /// first and added back only for the right columns, which stops it from being attached
        /// twice and from staying on other columns. The editing control derives from TextBox, which
        /// is why the check looks at the base type's name.
        /// </summary>
        private void GrdImmProp_EditingControlShowing(System.Object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox tb = e.Control as TextBox;
                tb.KeyPress -= txtEdit_KeyPress;
                if (GrdType == "taskImmProperty")
                {
                    // In the property view, txtEdit_KeyPress is attached only while editing column
                    // 9 or column 10, the columns saved as nExtentInterest and nExtValue.
                    if (GrdImmProp.CurrentCell.ColumnIndex == 9 | GrdImmProp.CurrentCell.ColumnIndex == 10)
                    {
                        tb.KeyPress += txtEdit_KeyPress;
                    }
                }
                else if (GrdType == "taskOutStanddue")
                {
                    // In the dues view, txtEdit_KeyPress is attached for columns 3 to 6, the four
                    // amount columns that SaveData writes.
                    if (GrdImmProp.CurrentCell.ColumnIndex == 3 | GrdImmProp.CurrentCell.ColumnIndex == 4 | GrdImmProp.CurrentCell.ColumnIndex == 5 | GrdImmProp.CurrentCell.ColumnIndex == 6)
                    {
                        tb.KeyPress += txtEdit_KeyPress;
                    }
                }
            }
        }
    }
}
