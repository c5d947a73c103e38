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
            if (nRow < 0 || nRow >= GrdClientMaster.Rows.Count)
                return;
            ClientCode = Convert.ToInt32(GrdClientMaster[0, nRow].Value);
            ClientInfo = GrdClientMaster[3, nRow].Value + "";
            GetData(ClientCode);
        }

        /// <summary>
        /// While "Registered Office same as Principal Place" is ticked, the principal place's
        /// address is copied to the registered office.
        /// </summary>
        private void SameAddress(object sender, EventArgs e)
        {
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
            if (ClsCommon.ValidatEmail(TxtAseMail.Text) == "")
            {
                MessageBox.Show("Invalid Registered Office eMail Address!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                TxtAseMail.Focus();
            }
        }

        private static string SqlText(object value)
        {
            return "'" + (value == null ? "" : value.ToString()).Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Inserts the row (cWhere "") or updates the rows cWhere selects.
        /// </summary>
        private void SqlSave(string cTable, string[] cCols, string[] cVals, string cWhere)
        {
            if (cWhere == "")
                Con.Execute("insert into " + cTable + " (" + string.Join(",", cCols) + ") values (" + string.Join(",", cVals) + ")");
            else
            {
                string cSet = "";
                for (int i = 0; i < cCols.Length; i++)
                    cSet += (i == 0 ? "" : ",") + cCols[i] + "=" + cVals[i];
                Con.Execute("update " + cTable + " set " + cSet + " where " + cWhere);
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
                string[] cCols = { "nDisplayCodeNo", "cClientName", "cDateReg", "cStatus", "cTINNO", "cPANNO", "cCircle", "cBldNo", "cBldName", "cStreet", "cArea", "cCity", "cPIN", "cDistrict", "cState", "cMobNo", "cSTD", "cPhone", "cFax", "cEmail",
                    "cBldNoR", "cBldNameR", "cStreetR", "cAreaR", "cCityR", "cPINR", "cDistrictR", "cStateR", "cMobNoR", "cSTDR", "cPhoneR", "cFaxR", "cEmailR", "cTDNNO", "cPostOffice", "cTehsil", "nAppliedOfc", "nLocation",
                    "cBldNoHO", "cBldNameHO", "cStreetHO", "cAreaHO", "cCityHO", "cPINHO", "cDistrictHO", "cStateHO", "cSTDHO", "cPhoneHO", "cFaxHO", "cEmailHO", "cCstHO" };
                string[] cVals = { encode(TxtCCode.Text), encode(TxtNameOfClient.Text), encode(TxtDateOfRegi.Text), encode(CmbStatus.Text), encode(TxtTinNo.Text), encode(TxtPanNo.Text), encode(TxtCircle.Text), encode(TxtBuildNo.Text), encode(TxtBuildName.Text), encode(TxtStreet.Text), encode(TxtArea.Text), encode(TxtCity.Text), encode(TxtPin.Text), encode(TxtDistrict.Text), encode(CmbState.Text), encode(TxtMobileNo.Text), encode(TxtStdCode.Text), encode(TxtPhone.Text), encode(TxtFaxNo.Text), encode(TxteMail.Text),
                    encode(TxtAsBuildNo.Text), encode(TxtAsBuildName.Text), encode(TxtAsStreet.Text), encode(TxtAsArea.Text), encode(TxtAsCity.Text), encode(TxtAsPin.Text), encode(TxtAsDistrict.Text), encode(CmbAsState.Text), encode(TxtAsMobileNo.Text), encode(TxtAsStdCode.Text), encode(TxtAsPhone.Text), encode(TxtAsFaxNo.Text), encode(TxtAseMail.Text), encode(TxtTDN.Text), encode(txtPostOffice.Text), encode(txtTehsil.Text), encode(ddlAppOfc.SelectedValue + ""), encode(ddlLocation.SelectedValue + ""),
                    encode(txtBuildingNoHO.Text), encode(txtNameBuildingHO.Text), encode(txtStreetHO.Text), encode(txtLocAreaHO.Text), encode(txtCityHO.Text), encode(txtPINHO.Text), encode(txtDistrictHO.Text), encode(txtStateReg.Text), encode(txtSTDCodeHO.Text), encode(txtPhoneHO.Text), encode(txtFAXHO.Text), encode(txtemailHO.Text), encode(txtCSTNoHO.Text) };
                if (NewVal)
                {
                    ClientCode = Convert.ToInt32(ClsCommon.val(Con.ExecuteResult("select ifnull(max(nCodeNo),0) from tblclientmaster"))) + 1;
                    SqlSave("tblclientmaster", new[] { "nCodeNo" }.Concat(cCols).ToArray(), new[] { ClientCode.ToString() }.Concat(cVals).ToArray(), "");
                }
                else
                    SqlSave("tblclientmaster", cCols, cVals, "nCodeNo=" + ClientCode);
                ClientInfo = TxtNameOfClient.Text;
            }
            else if (Var == "taskAdditional")
            {
                Con.Execute("delete from tbladdbusplace where nCodeNo=" + ClientCode);
                for (int i = 0; i < GrdAddPlaceOfBus.Rows.Count; i++)
                {
                    DataGridViewRow Row = GrdAddPlaceOfBus.Rows[i];
                    if (Row.IsNewRow || Row.Cells[2].Value + "" == "")
                        continue;
                    SqlSave("tbladdbusplace", new[] { "nCodeNo", "nRecID", "cType", "cBldNoName", "cStreet", "cArea", "cCity", "cState", "nWOwned", "cOwnerName", "cOwnerAddress", "cRentPM", "cDateOnRent", "cTelPhoneNo" },
                        new[] { ClientCode.ToString(), (i + 1).ToString(), SqlText(Row.Cells[2].Value), SqlText(Row.Cells[3].Value), SqlText(Row.Cells[4].Value), SqlText(Row.Cells[5].Value), SqlText(Row.Cells[6].Value), SqlText(Row.Cells[7].Value), Row.Cells[8].Value + "" == "YES" ? "1" : "0", SqlText(Row.Cells[9].Value), SqlText(Row.Cells[10].Value), ClsCommon.val(Row.Cells[11].Value + "").ToString(), SqlText(Row.Cells[12].Value), SqlText(Row.Cells[13].Value) }, "");
                }
            }
            else if (Var == "taskBankDetail")
            {
                Con.Execute("delete from tblbankdetails where nCodeNo=" + ClientCode);
                for (int i = 0; i < GrdAddPlaceOfBus.Rows.Count; i++)
                {
                    DataGridViewRow Row = GrdAddPlaceOfBus.Rows[i];
                    if (Row.IsNewRow || Row.Cells[2].Value + "" == "")
                        continue;
                    SqlSave("tblbankdetails", new[] { "nCodeNo", "nRecID", "cBankName", "cBranchName", "cAddress", "cDistrict", "cAcType", "cAcNo", "cAcHolder", "cAuthSign", "cRemarks" },
                        new[] { ClientCode.ToString(), (i + 1).ToString(), SqlText(Row.Cells[2].Value), SqlText(Row.Cells[3].Value), SqlText(Row.Cells[4].Value), SqlText(Row.Cells[5].Value), SqlText(Row.Cells[6].Value), SqlText(Row.Cells[7].Value), SqlText(Row.Cells[8].Value), SqlText(Row.Cells[9].Value), SqlText(Row.Cells[10].Value) }, "");
                }
            }
            else if (Var == "taskBusinessDetail")
            {
                Con.Execute("delete from tbldescription where cTableID='BD' and nCodeNo=" + ClientCode);
                for (int i = 0; i < GrdDescOfAcMaintained.Rows.Count; i++)
                {
                    DataGridViewRow Row = GrdDescOfAcMaintained.Rows[i];
                    if (Row.IsNewRow || Row.Cells[2].Value + "" == "")
                        continue;
                    SqlSave("tbldescription", new[] { "nCodeNo", "nRecID", "nFinYear", "cTableID", "cDescription" },
                        new[] { ClientCode.ToString(), (i + 1).ToString(), SqlText(Program.cFinYear), "'BD'", SqlText(Row.Cells[2].Value) }, "");
                }
                Con.Execute("delete from tbladdbusdetails where nCodeNo=" + ClientCode);
                SqlSave("tbladdbusdetails", new[] { "nCodeNo", "nIsWholeseller", "nIsRetail", "nIsManufacturer", "nIsWorksContract", "nIsHirePurchase", "nIsImporter", "nIsCommissionAgent", "nIsTRGoods", "nIsExporter", "nIsOther", "cOther", "cBABrief", "cDateOfCommOfBusiness", "cDateOfFirstPurchase", "cDateOfFirstSale", "cWAMaintained", "nAnnualEstimatedTurn", "nCapinKVAUPPCL", "nCapinKVASGen", "nCapinKVABoth", "nFSPowerGenerationUPPCL", "nFSPowerGenerationSGen", "nFSPowerGenerationBoth", "cCertificateNo", "cCertificateDate" },
                    new[] { ClientCode.ToString(), ChkWSeller.Checked ? "1" : "0", ChkRetail.Checked ? "1" : "0", ChkManufacturer.Checked ? "1" : "0", ChkWContract.Checked ? "1" : "0", ChkHPurchase.Checked ? "1" : "0", ChkImporter.Checked ? "1" : "0", ChkCAgent.Checked ? "1" : "0", ChkTRGoods.Checked ? "1" : "0", ChkExporter.Checked ? "1" : "0", ChkOther.Checked ? "1" : "0",
                        SqlText(TxtBussOther.Text), SqlText(TxtBABrief.Text), SqlText(TxtDateOfCommOfBusiness.Text), SqlText(TxtDateOfFirstPurchase.Text), SqlText(TxtDateOfFirstSale.Text), SqlText(CmbWAMaintained.Text), ClsCommon.val(TxtAnnualEstimatedTurn.Text).ToString(),
                        ClsCommon.val(txtCapinKVAUPPCL.Text).ToString(), ClsCommon.val(txtCapinKVASGen.Text).ToString(), ClsCommon.val(txtCapinKVABoth.Text).ToString(), ClsCommon.val(txtFSPowerGenerationUPPCL.Text).ToString(), ClsCommon.val(txtFSPowerGenerationSGen.Text).ToString(), ClsCommon.val(txtFSPowerGenerationBoth.Text).ToString(),
                        SqlText(TxtCertiENo.Text), SqlText(TxtDateOfCertiFicate.Text) }, "");
            }
            else if (Var == "taskRegistration")
            {
                Con.Execute("delete from tblregistration where nCodeNo=" + ClientCode);
                SqlSave("tblregistration", new[] { "nCodeNo", "nAppID", "nRegType", "cOtherType", "cIName", "cIStatus", "cITINNo", "cIFirmName", "CIAddress", "nIsJWDone", "nIsJWOuts", "cCHDes", "cCHNo", "cCHDate", "cCHBankName", "cCHBranch", "nCHRegFee", "nCHLateFee", "nWACST" },
                    new[] { ClientCode.ToString(), ClsCommon.val(CmbSelectApp.SelectedValue + "").ToString(), OptOther.Checked ? "2" : (OptPermanent.Checked ? "1" : "0"), SqlText(TxtOther.Text), SqlText(TxtName.Text), SqlText(CmbRegStatus.Text), SqlText(TxtRegTinNo.Text), SqlText(TxtFirmName.Text), SqlText(TxtRegAddress.Text),
                        CmbJobWorkToDone.Text == "YES" ? "1" : "0", CmbJobWorkToOutsourced.Text == "YES" ? "1" : "0", SqlText(txtcDesc.Text), SqlText(txtChaNo.Text), SqlText(txtChDate.Text), SqlText(cmbBankName.Text), SqlText(txtBranchName.Text), ClsCommon.val(txtRegFee.Text).ToString(), ClsCommon.val(txtLateFee.Text).ToString(), ChkWCST.Checked ? "1" : "0" }, "");
            }
            else if (Var == "taskChangeBusiness")
            {
                Con.Execute("delete from tblbusinesschange where nCodeNo=" + ClientCode + " and nFinyear=" + SqlText(Program.cFinYear));
                SqlSave("tblbusinesschange", new[] { "nRecID", "nCodeNo", "nFinYear", "cDateEvent", "cNote", "nEventA", "nEventB", "nEventC", "nEventD", "nEventE", "nEventF", "nEventG", "nEventH", "nEventI" },
                    new[] { "1", ClientCode.ToString(), SqlText(Program.cFinYear), SqlText(TxtDate.Text), SqlText(TxtNote.Text), ChkA.Checked ? "1" : "0", ChkB.Checked ? "1" : "0", ChkC.Checked ? "1" : "0", ChkD.Checked ? "1" : "0", ChkE.Checked ? "1" : "0", ChkF.Checked ? "1" : "0", ChkG.Checked ? "1" : "0", ChkH.Checked ? "1" : "0", ChkI.Checked ? "1" : "0" }, "");
            }
        }
    }
}
