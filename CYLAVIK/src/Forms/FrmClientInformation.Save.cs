/*
 * Saves the client-information form by task and loads a chosen grid row as the current client.
 * SaveData picks the branch from Var, builds matching column and value arrays for one table, and
 * passes them to SqlSave. SqlSave turns those arrays into a positional-parameter insert or update
 * on Con. The client master is updated in place when NewVal is false. The places, bank and
 * business-detail tables are emptied for ClientCode, and the registration and change-of-business
 * tables cleared for it, before rows are inserted again. All branches except a new client depend
 * on ClientCode already being set, as SetDefaultRecord does.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmClientInformation : System.Windows.Forms.Form
    {
        /// <summary>
        /// Loads the client of grid row nRow as the one shown and edited (MDIMain calls it for the
        /// active client; a click on the list does the same).
        /// </summary>
        public void SetDefaultRecord(int nRow)
        {
            // Row indexes outside the grid, such as -1 from a header click, are ignored, so the
            // current client stays as it was.
            if (nRow < 0 || nRow >= GrdClientMaster.Rows.Count)
                return;
            // Column 0 of the grid holds the client code and column 3 the name. GetData then loads
            // everything for that code.
            ClientCode = Convert.ToInt32(GrdClientMaster[0, nRow].Value);
            ClientName = GrdClientMaster[3, nRow].Value + "";
            GetData(ClientCode);
        }

        /// <summary>
        /// While "Registered Office same as Principal Place" is ticked, the principal place's
        /// address is copied to the registered office.
        /// </summary>
        private void SameAddress(object sender, EventArgs e)
        {
            // The copy runs only when the box becomes ticked. Unticking leaves the copied values
            // in place, and later edits to the principal address are not copied again.
            if (ChkRegPPB.Checked == true)
            {
                TxtAsBuildName.Text = TxtBuildName.Text;
                TxtAsBuildNo.Text = TxtBuildNo.Text;
                TxtAsStreet.Text = TxtStreet.Text;
                TxtAsArea.Text = TxtArea.Text;
                TxtAsCity.Text = TxtCity.Text;
                TxtAsPin.Text = TxtPin.Text;
                TxtAsDistrict.Text = TxtDistrict.Text;
                CmbAsState.Text = CmbState.Text;
                TxtAsMobileNo.Text = TxtMobileNo.Text;
                TxtAsStdCode.Text = TxtStdCode.Text;
                TxtAsPhone.Text = TxtPhone.Text;
                TxtAsFaxNo.Text = TxtFaxNo.Text;
                TxtAseMail.Text = TxteMail.Text;
            }
        }

        private void TxtAseMail_Leave(object sender, EventArgs e)
        {
            // An empty result from ClsCommon.ValidatEmail counts as invalid. Focus goes back to
            // the box so the user must correct it before moving on.
            if (ClsCommon.ValidatEmail(TxtAseMail.Text) == "")
            {
                MessageBox.Show("Invalid Registered Office eMail Address!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TxtAseMail.Focus();
            }
        }

        /// <summary>
        /// Inserts the row (cWhere "") or updates the rows cWhere selects. The values are bound in
        /// order, each in its column's mark (cMarks, "?" for every column when null), then cWhereVals.
        /// </summary>
        private void SqlSave(string cTable, string[] cCols, object[] cVals, string cWhere, string[] cMarks = null, params object[] cWhereVals)
        {
            // Every mark defaults to "?". Callers pass their own marks only when a column needs a
            // different placeholder, and the marks must line up index for index with cCols.
            if (cMarks == null)
                cMarks = cCols.Select(c => "?").ToArray();
            if (cWhere == "")
                Con.Execute("insert into " + cTable + " (" + string.Join(",", cCols) + ") values (" + string.Join(",", cMarks) + ")", cVals);
            else
            {
                string cSet = "";
                for (int i = 0; i < cCols.Length; i++)
                    cSet += (i == 0 ? "" : ",") + cCols[i] + "=" + cMarks[i];
                // The parameters are positional, so the where values are appended after the set
                // values. In the example above, the bound list is cVals[0], cVals[1], then
                // ClientCode.
                Con.Execute("update " + cTable + " set " + cSet + " where " + cWhere, cVals.Concat(cWhereVals).ToArray());
            }
        }

        /// <summary>
        /// Saves what the current task shows: the client (NewVal true adds it, false updates
        /// ClientCode), or the client's places, bank accounts, business detail, registration or
        /// change of business, which are written afresh.
        /// </summary>
        private void SaveData(bool NewVal)
        {
            if (Var == "taskClientInfo")
            {
                // The three blocks of names are the principal place, the registered office (suffix
                // R) and the head office (suffix HO). cVals must follow the same order, one value
                // per name.
                string[] cCols = { "nDisplayCodeNo", "cClientName", "cDateReg", "cStatus", "cTINNO", "cPANNO", "cCircle", "cBldNo", "cBldName", "cStreet", "cArea", "cCity", "cPIN", "cDistrict", "cState", "cMobNo", "cSTD", "cPhone", "cFax", "cEmail",
                    "cBldNoR", "cBldNameR", "cStreetR", "cAreaR", "cCityR", "cPINR", "cDistrictR", "cStateR", "cMobNoR", "cSTDR", "cPhoneR", "cFaxR", "cEmailR", "cTDNNO", "cPostOffice", "cTehsil", "nAppliedOfc", "nLocation",
                    "cBldNoHO", "cBldNameHO", "cStreetHO", "cAreaHO", "cCityHO", "cPINHO", "cDistrictHO", "cStateHO", "cSTDHO", "cPhoneHO", "cFaxHO", "cEmailHO", "cCstHO" };
                object[] cVals = { TxtCCode.Text, TxtNameOfClient.Text, TxtDateOfRegi.Text, CmbStatus.Text, TxtTinNo.Text, TxtPanNo.Text, TxtCircle.Text, TxtBuildNo.Text, TxtBuildName.Text, TxtStreet.Text, TxtArea.Text, TxtCity.Text, TxtPin.Text, TxtDistrict.Text, CmbState.Text, TxtMobileNo.Text, TxtStdCode.Text, TxtPhone.Text, TxtFaxNo.Text, TxteMail.Text,
                    TxtAsBuildNo.Text, TxtAsBuildName.Text, TxtAsStreet.Text, TxtAsArea.Text, TxtAsCity.Text, TxtAsPin.Text, TxtAsDistrict.Text, CmbAsState.Text, TxtAsMobileNo.Text, TxtAsStdCode.Text, TxtAsPhone.Text, TxtAsFaxNo.Text, TxtAseMail.Text, TxtTDN.Text, txtPostOffice.Text, txtTehsil.Text, ddlAppOfc.SelectedValue + "", ddlLocation.SelectedValue + "",
                    txtBuildingNoHO.Text, txtNameBuildingHO.Text, txtStreetHO.Text, txtLocAreaHO.Text, txtCityHO.Text, txtPINHO.Text, txtDistrictHO.Text, txtStateReg.Text, txtSTDCodeHO.Text, txtPhoneHO.Text, txtFAXHO.Text, txtemailHO.Text, txtCSTNoHO.Text };
                // There is one mark per column, each produced by ClsSecurity.GFF, so the marks
                // stay aligned with cCols.
                string[] cMarks = cCols.Select(c => ClsSecurity.GFF("?", "")).ToArray();
                if (NewVal)
                {
                    // A new code is one more than the largest nCodeNo. An empty table gives 0 + 1
                    // = 1, and a highest code of 41 gives 42.
                    ClientCode = Convert.ToInt32(ClsCommon.val(Con.ExecuteResult("select ifnull(max(nCodeNo),0) from tblclientmaster"))) + 1;
                    // nCodeNo is put in front of the columns, the values and the marks together,
                    // with a plain "?". This keeps all three arrays the same length and in step.
                    SqlSave("tblclientmaster", new[] { "nCodeNo" }.Concat(cCols).ToArray(), new object[] { ClientCode }.Concat(cVals).ToArray(), "", new[] { "?" }.Concat(cMarks).ToArray());
                }
                else
                    SqlSave("tblclientmaster", cCols, cVals, "nCodeNo=?", cMarks, ClientCode);
                // ClientName is updated here because only this branch saves the client's name.
                ClientName = TxtNameOfClient.Text;
            }
            else if (Var == "taskAdditional")
            {
                // All of the client's places are removed first. The grid then becomes the complete
                // list, so rows deleted in the grid disappear from the table too.
                Con.Execute("delete from tbladdbusplace where nCodeNo=?", new object[] { ClientCode });
                for (int i = 0; i < GrdAddPlaceOfBus.Rows.Count; i++)
                {
                    DataGridViewRow Row = GrdAddPlaceOfBus.Rows[i];
                    // The blank new-entry row, and rows with an empty cell 2, are skipped. nRecID
                    // is the grid position plus one, so a skipped row leaves a gap: rows 0 and 2
                    // saved give IDs 1 and 3.
                    if (Row.IsNewRow || Row.Cells[2].Value + "" == "")
                        continue;
                    // Cell 8 becomes 1 only when it reads exactly "YES"; anything else is stored
                    // as 0. Cell 11 goes through ClsCommon.val before it is stored.
                    SqlSave("tbladdbusplace", new[] { "nCodeNo", "nRecID", "cType", "cBldNoName", "cStreet", "cArea", "cCity", "cState", "nWOwned", "cOwnerName", "cOwnerAddress", "cRentPM", "cDateOnRent", "cTelPhoneNo" },
                        new object[] { ClientCode, i + 1, Row.Cells[2].Value + "", Row.Cells[3].Value + "", Row.Cells[4].Value + "", Row.Cells[5].Value + "", Row.Cells[6].Value + "", Row.Cells[7].Value + "", Row.Cells[8].Value + "" == "YES" ? 1 : 0, Row.Cells[9].Value + "", Row.Cells[10].Value + "", ClsCommon.val(Row.Cells[11].Value + ""), Row.Cells[12].Value + "", Row.Cells[13].Value + "" }, "");
                }
            }
            else if (Var == "taskBankDetail")
            {
                Con.Execute("delete from tblbankdetails where nCodeNo=?", new object[] { ClientCode });
                // The rows come from cells 2 to 10 of GrdAddPlaceOfBus. The same skip rule and the
                // same nRecID numbering from grid position apply.
                for (int i = 0; i < GrdAddPlaceOfBus.Rows.Count; i++)
                {
                    DataGridViewRow Row = GrdAddPlaceOfBus.Rows[i];
                    if (Row.IsNewRow || Row.Cells[2].Value + "" == "")
                        continue;
                    SqlSave("tblbankdetails", new[] { "nCodeNo", "nRecID", "cBankName", "cBranchName", "cAddress", "cDistrict", "cAcType", "cAcNo", "cAcHolder", "cAuthSign", "cRemarks" },
                        new object[] { ClientCode, i + 1, Row.Cells[2].Value + "", Row.Cells[3].Value + "", Row.Cells[4].Value + "", Row.Cells[5].Value + "", Row.Cells[6].Value + "", Row.Cells[7].Value + "", Row.Cells[8].Value + "", Row.Cells[9].Value + "", Row.Cells[10].Value + "" }, "");
                }
            }
            else if (Var == "taskBusinessDetail")
            {
                // Only description rows tagged "BD" for this client are removed, so entries under
                // other cTableID values stay.
                Con.Execute("delete from tbldescription where cTableID=? and nCodeNo=?", new object[] { "BD", ClientCode });
                for (int i = 0; i < GrdDescOfAcMaintained.Rows.Count; i++)
                {
                    DataGridViewRow Row = GrdDescOfAcMaintained.Rows[i];
                    if (Row.IsNewRow || Row.Cells[2].Value + "" == "")
                        continue;
                    SqlSave("tbldescription", new[] { "nCodeNo", "nRecID", "nFinYear", "cTableID", "cDescription" },
                        new object[] { ClientCode, i + 1, Program.cFinYear + "", "BD", Row.Cells[2].Value + "" }, "");
                }
                Con.Execute("delete from tbladdbusdetails where nCodeNo=?", new object[] { ClientCode });
                // The business-detail record is one row per client. Each tick box is stored as 1
                // or 0, and the capacity and feed-stock boxes go through ClsCommon.val.
                SqlSave("tbladdbusdetails", new[] { "nCodeNo", "nIsWholeseller", "nIsRetail", "nIsManufacturer", "nIsWorksContract", "nIsHirePurchase", "nIsImporter", "nIsCommissionAgent", "nIsTRGoods", "nIsExporter", "nIsOther", "cOther", "cBABrief", "cDateOfCommOfBusiness", "cDateOfFirstPurchase", "cDateOfFirstSale", "cWAMaintained", "nAnnualEstimatedTurn", "nCapinKVAUPPCL", "nCapinKVASGen", "nCapinKVABoth", "nFSPowerGenerationUPPCL", "nFSPowerGenerationSGen", "nFSPowerGenerationBoth", "cCertificateNo", "cCertificateDate" },
                    new object[] { ClientCode, ChkWSeller.Checked ? 1 : 0, ChkRetail.Checked ? 1 : 0, ChkManufacturer.Checked ? 1 : 0, ChkWContract.Checked ? 1 : 0, ChkHPurchase.Checked ? 1 : 0, ChkImporter.Checked ? 1 : 0, ChkCAgent.Checked ? 1 : 0, ChkTRGoods.Checked ? 1 : 0, ChkExporter.Checked ? 1 : 0, ChkOther.Checked ? 1 : 0,
                        TxtBussOther.Text, TxtBABrief.Text, TxtDateOfCommOfBusiness.Text, TxtDateOfFirstPurchase.Text, TxtDateOfFirstSale.Text, CmbWAMaintained.Text, ClsCommon.val(TxtAnnualEstimatedTurn.Text),
                        ClsCommon.val(txtCapinKVAUPPCL.Text), ClsCommon.val(txtCapinKVASGen.Text), ClsCommon.val(txtCapinKVABoth.Text), ClsCommon.val(txtFSPowerGenerationUPPCL.Text), ClsCommon.val(txtFSPowerGenerationSGen.Text), ClsCommon.val(txtFSPowerGenerationBoth.Text),
                        TxtCertiENo.Text, TxtDateOfCertiFicate.Text }, "");
            }
            else if (Var == "taskRegistration")
            {
                Con.Execute("delete from tblregistration where nCodeNo=?", new object[] { ClientCode });
                // nRegType is 2 for Other, 1 for Permanent, and 0 otherwise (Voluntary or nothing
                // chosen). The two job-work lists give 1 only for "YES".
                SqlSave("tblregistration", new[] { "nCodeNo", "nAppID", "nRegType", "cOtherType", "cIName", "cIStatus", "cITINNo", "cIFirmName", "CIAddress", "nIsJWDone", "nIsJWOuts", "cCHDes", "cCHNo", "cCHDate", "cCHBankName", "cCHBranch", "nCHRegFee", "nCHLateFee", "nWACST" },
                    new object[] { ClientCode, ClsCommon.val(CmbSelectApp.SelectedValue + ""), OptOther.Checked ? 2 : (OptPermanent.Checked ? 1 : 0), TxtOther.Text, TxtName.Text, CmbRegStatus.Text, TxtRegTinNo.Text, TxtFirmName.Text, TxtRegAddress.Text,
                        CmbJobWorkToDone.Text == "YES" ? 1 : 0, CmbJobWorkToOutsourced.Text == "YES" ? 1 : 0, txtcDesc.Text, txtChaNo.Text, txtChDate.Text, cmbBankName.Text, txtBranchName.Text, ClsCommon.val(txtRegFee.Text), ClsCommon.val(txtLateFee.Text), ChkWCST.Checked ? 1 : 0 }, "");
            }
            else if (Var == "taskChangeBusiness")
            {
                // Only this financial year's change-of-business row is replaced; rows for other
                // years remain. The single row always gets nRecID 1.
                Con.Execute("delete from tblbusinesschange where nCodeNo=? and nFinyear=?", new object[] { ClientCode, Program.cFinYear });
                SqlSave("tblbusinesschange", new[] { "nRecID", "nCodeNo", "nFinYear", "cDateEvent", "cNote", "nEventA", "nEventB", "nEventC", "nEventD", "nEventE", "nEventF", "nEventG", "nEventH", "nEventI" },
                    new object[] { 1, ClientCode, Program.cFinYear + "", TxtDate.Text, TxtNote.Text, ChkA.Checked ? 1 : 0, ChkB.Checked ? 1 : 0, ChkC.Checked ? 1 : 0, ChkD.Checked ? 1 : 0, ChkE.Checked ? 1 : 0, ChkF.Checked ? 1 : 0, ChkG.Checked ? 1 : 0, ChkH.Checked ? 1 : 0, ChkI.Checked ? 1 : 0 }, "");
            }
        }
    }
}
