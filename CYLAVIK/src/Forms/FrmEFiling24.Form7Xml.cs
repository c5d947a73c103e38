/*
 * Builds the XFA data packet for the Form 7 e-filing PDF as one string. DTCM's first row supplies
 * the dealer's own fields, and every other value is queried through Con using the shared
 * Program.nCodeNo and, for several tables, Program.cFinYear, Program.nPeriod and
 * Program.nReturnID, so those must be set before the call. Sections are appended in a fixed order:
 * applicant and addresses, places of business, registration and business details, checklists,
 * commodities, banks, dues and introducer. Only when checked checklist rows exist does it go on to
 * enclosures, annexures A to C and CST details. Any failure is shown in a message box and yields
 * an empty string, the same result as when no registration exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO.Ports;
using KDKWIN;


namespace CYLAVIK.Forms
{
    public partial class FrmEFiling24 : Form
    {
        /// <summary>
        /// Returns the complete xfa:data XML text, or an empty string when the registration count
        /// is "0" or any step throws. DTCM must hold at least one row with the c-prefixed dealer
        /// columns read below. An empty DTCM makes the first Rows[0] access throw, and the catch
        /// turns that into the empty result.
        /// </summary>
        private string CreateXMLForm7(DataTable DTCM)
        {
            // One try block covers every query and append. A missing column, a row-0 read on an
            // empty table and a database error all end in the same catch with a message, and no
            // partial XML is returned.
            try
            {

                DataTable dtOwners = new DataTable();
                // The count comes back as a string, so the guard compares text. Exactly "0" stops
                // the method before any other query runs; any other result lets it go on. Later
                // sections read the registration row at index 0 without checking, and they rely on
                // this row existing.
                string sRegCount = Con.ExecuteResult("select count(*) from tblregistration where nCodeNo=" + Program.nCodeNo + "");
                if (sRegCount == "0")
                {
                    // The message and the empty return share one line, so the user is told and the
                    // caller gets the same empty result it receives after an exception.
                    MessageBox.Show("No data found for PDF"); return "";
                }

                DataTable dtCatgSec16 = new DataTable();
                // Business-detail row for the dealer. Its row 0 supplies the business-category
                // flags written on the first commodity row further down.
                dtCatgSec16 = Con.Execute("Select * from tbladdbusdetails where nCodeNo=" + Program.nCodeNo + "", "Detail");
                // Owner rows are aliased to short names (Name, Father, BldNoP and so on) that the
                // Subform1 block reads. Only row 0 is used there, and because the query has no
                // ORDER BY, which owner counts as row 0 is whatever order the database returns.
                dtOwners = Con.Execute("Select cName as `Name`,cFromDate as `FromDate`, cToDate as `ToDate`,cFather as `Father`, cStatus as `Status`, cStatusCode as `StatusCode`, cPANNo" +
                  "  as  `PANNo`, nAge  as `Age`, nExtentInterest  as `ExtentInterest`, cNationality  as `Nationality`, nIsAuthBOD " +
                  " as `IsAuthBOD`, nIsAuthTI  as `IsAuthTI`, cBldNo  as `BldNo`, cBldName  as `BldName`,cStreet as `Street`, " +
                  "cArea as `Area`, cCity as `City`, cPIN as `PIN`, cDistrict as `District`, cState as `State`, cMobNo as `MobNo`, " +
                  "cSTD as `STD`, cPhone as `Phone`, cFax as `Fax`, cEmail as `Email`, cBldNoP as `BldNoP`, cBldNameP as `BldNameP`, " +
                  "cStreetP as `StreetP`, cAreaP as `AreaP`, cCityP as `CityP`, cPINP as `PINP`, cDistrictP as `DistrictP`, cStateP as `StateP`," +
                  " cMobNoP as `MobNoP`, cSTDP as `STDP`, cPhoneP as `PhoneP`, cFaxP as `FaxP`, cEmailP as `EmailP`,cGuardian as " +
                  "`Guardian`  from tblownerdetails Where  nCodeNo ='" + Program.nCodeNo + "' ", "tblownerdetails");
                DataTable ADDBus = new DataTable();
                // Principal places are all places whose cType is not Factory or Workshop, so
                // Depot, Branch, Godown and Warehouse rows also land here. Under standard SQL a
                // row with a null cType fails the NOT IN test and is left out.
                ADDBus = Con.Execute("select * from tbladdbusplace where nCodeNo=" + Program.nCodeNo + " and cType not in('Factory','Workshop') order by nRecID", "ADDBus");
                DataTable ADDBusCondition = new DataTable();
                // Depots and branches whose state is not the literal 'UTTAR PRADESH'. These rows
                // are a subset of the principal places above, so each one is written both in
                // Subform2 and in Subform2outup. A null cState fails the NOT IN test and excludes
                // the row.
                ADDBusCondition = Con.Execute("select * from tbladdbusplace where nCodeNo=" + Program.nCodeNo + " and cType in ('Depot','Branch') and cState not in('UTTAR PRADESH') order by nRecID", "ADDBusCondition");
                DataTable ADDBusFW = new DataTable();
                // Factories, workshops, godowns and warehouses. Godown and Warehouse rows also
                // pass the principal-place filter, so they appear in Subform2 and again in
                // Subformfactory2, while Factory and Workshop rows appear only here.
                ADDBusFW = Con.Execute("select * from tbladdbusplace where nCodeNo=" + Program.nCodeNo + " and cType in ('Factory','Workshop','Godown','Warehouse')  order by nRecID", "ADDBusFW");

                // The value carries its own closing double quote. When concatenated on the next
                // line it closes the xmlns:xfa attribute value (the XFA data namespace URI), and
                // the following ">" completes the start tag.
                string sUrl = "www.xfa.org/schema/xfa-data/1.0/\"";
                // All output goes through this one StringBuilder and is not parsed or validated as
                // XML here. Every opening tag must be matched by a later append on the same code
                // path.
                StringBuilder sXml = new StringBuilder();
                // Opens the xfa:data wrapper, which is closed by the very last append. Everything
                // in between belongs to the root element opened next.
                sXml.Append("<xfa:data xmlns:xfa=\"http://" + sUrl + ">");

                // The root element directly wraps every subform and annexure. Its closing tag is
                // appended just before the closing xfa:data tag.
                sXml.Append("<root>");
                sXml.Append("<Subform1>"); //subform1
                // The CST type and apply-CST values are fixed literals written for every dealer,
                // independent of any table.
                sXml.Append("<ddlCSTType>0</ddlCSTType>");
                sXml.Append("<rbApplyCST>0</rbApplyCST>");
                // These DTCM values are appended raw, without ClsCommon.SetXmlVal, unlike most
                // text fields. A null cell gives an empty element, because concatenating DBNull
                // yields an empty string.
                sXml.Append("<txtPANNo>" + DTCM.Rows[0]["cPANNO"] + "</txtPANNo>");
                // ddlLocations takes nAppliedOfc and ddlOffice takes cOfcApplied, both straight
                // from DTCM's first row.
                sXml.Append("<ddlLocations>" + DTCM.Rows[0]["nAppliedOfc"] + "</ddlLocations>");
                sXml.Append("<ddlOffice>" + DTCM.Rows[0]["cOfcApplied"] + "</ddlOffice>");
                // The applicant name, both addresses and the father's name come from the first
                // owner row only. With no owner rows, these four elements are omitted rather than
                // written empty.
                if (dtOwners.Rows.Count > 0)
                {
                    sXml.Append("<txt1ApplicantName>" + dtOwners.Rows[0]["Name"] + "</txt1ApplicantName>");
                    // txt3HomeAddress uses the P-suffixed columns and txt4PermanentAddress the
                    // unsuffixed ones. Each of the eight parts goes through SetXmlVal and the
                    // parts are joined with single spaces, so empty parts leave runs of spaces.
                    // For example, BldNoP "12", an empty BldNameP and StreetP "Main St" start the
                    // value as "12  Main St".
                    sXml.Append("<txt3HomeAddress>" + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["BldNoP"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["BldNameP"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["StreetP"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["AreaP"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["CityP"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["PINP"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["DistrictP"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["StateP"])) + "</txt3HomeAddress>");

                    // This is the same eight-part, space-joined build as the home address, reading
                    // BldNo through State without the P suffix.
                    sXml.Append("<txt4PermanentAddress>" + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["BldNo"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["BldName"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["Street"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["Area"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["City"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["PIN"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["District"])) + " "
                        + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["State"])) + "</txt4PermanentAddress>");

                    // The father's name comes from the same first owner row and is not part of
                    // either address.
                    sXml.Append("<txt2FatherName>" + ClsCommon.SetXmlVal(Convert.ToString(dtOwners.Rows[0]["Father"])) + "</txt2FatherName>");
                }
                // The dealer name comes from DTCM rather than the owner table, so it is written
                // even when no owner rows exist.
                sXml.Append("<txtDealerName>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cClientName"].ToString()) + "</txtDealerName>");
                // cStatus is mapped to a two-digit status code by exact, case-sensitive string
                // equality. Several labels share a code: Society, Club and Cooperative all give
                // 05, and HUF gives 03. A label missing from every branch, or spelled differently
                // from these literals, writes no ddl5StatusCode element at all.
                if (DTCM.Rows[0]["cStatus"].ToString() == "Society" || DTCM.Rows[0]["cStatus"].ToString() == "Club" || DTCM.Rows[0]["cStatus"].ToString() == "Cooperative")
                {
                    sXml.Append("<ddl5StatusCode>05</ddl5StatusCode>");
                }
                else if (DTCM.Rows[0]["cStatus"].ToString() == "State" || DTCM.Rows[0]["cStatus"].ToString() == "Central Govt.")
                {
                    sXml.Append("<ddl5StatusCode>06</ddl5StatusCode>");
                }
                else if (DTCM.Rows[0]["cStatus"].ToString() == "Guardian")
                {
                    sXml.Append("<ddl5StatusCode>07</ddl5StatusCode>");
                }
                else if (DTCM.Rows[0]["cStatus"].ToString() == "Incapcitated Person")
                {
                    // Matches only when cStatus equals this literal character for character. Any
                    // other spelling falls through every later test and emits no status code.
                    sXml.Append("<ddl5StatusCode>08</ddl5StatusCode>");
                }
                else if (DTCM.Rows[0]["cStatus"].ToString() == "Trust" || DTCM.Rows[0]["cStatus"].ToString() == "BOI" || DTCM.Rows[0]["cStatus"].ToString() == "AOP")
                {
                    sXml.Append("<ddl5StatusCode>09</ddl5StatusCode>");
                }
                else if (DTCM.Rows[0]["cStatus"].ToString() == "Others" || DTCM.Rows[0]["cStatus"].ToString() == "Authorized Signatory")
                {
                    sXml.Append("<ddl5StatusCode>10</ddl5StatusCode>");
                }
                else if (DTCM.Rows[0]["cStatus"].ToString() == "Public Ltd." || DTCM.Rows[0]["cStatus"].ToString() == "Private Ltd.")
                {
                    // Both company labels share code 04. No literal appears in more than one
                    // branch, so reordering the tests would not change which code is written.
                    sXml.Append("<ddl5StatusCode>04</ddl5StatusCode>");
                }
                else if (DTCM.Rows[0]["cStatus"].ToString() == "HUF")
                {
                    sXml.Append("<ddl5StatusCode>03</ddl5StatusCode>");
                }
                else if (DTCM.Rows[0]["cStatus"].ToString() == "Partnership")
                {
                    sXml.Append("<ddl5StatusCode>02</ddl5StatusCode>");
                }
                else if (DTCM.Rows[0]["cStatus"].ToString() == "Individual" || DTCM.Rows[0]["cStatus"].ToString() == "Proprietor")
                {
                    // Individual and Proprietor share code 01. This is the last test, so any
                    // cStatus not matched by now leaves the status code out.
                    sXml.Append("<ddl5StatusCode>01</ddl5StatusCode>");
                }
                // The business address joins six parts with spaces and keeps a trailing space
                // before the closing tag. cCity and cPIN are also written on their own into
                // txt6City and txt6PinCode below.
                sXml.Append("<txt6CompleteAdd>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cBldNo"].ToString()) + " "
                    + ClsCommon.SetXmlVal(DTCM.Rows[0]["cBldName"].ToString()) + " "
                    + ClsCommon.SetXmlVal(DTCM.Rows[0]["cStreet"].ToString()) + " "
                    + ClsCommon.SetXmlVal(DTCM.Rows[0]["cArea"].ToString()) + " "
                    + ClsCommon.SetXmlVal(DTCM.Rows[0]["cCity"].ToString()) + " "
                    + ClsCommon.SetXmlVal(DTCM.Rows[0]["cPIN"].ToString()) + " </txt6CompleteAdd>");
                sXml.Append("<txt6Tehsil>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cTehsil"].ToString()) + "</txt6Tehsil>");
                sXml.Append("<txt6City>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cCity"].ToString()) + "</txt6City>");
                sXml.Append("<txt6PostOffice>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cPostOffice"].ToString()) + "</txt6PostOffice>");
                sXml.Append("<txt6PinCode>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cPIN"].ToString()) + "</txt6PinCode>");

                // The STD code and the number each go through SetXmlVal and are then joined with
                // no separator, so "0522" and "1234567" give "05221234567".
                sXml.Append("<txt7Phone>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cSTD"].ToString())
                    + ClsCommon.SetXmlVal(DTCM.Rows[0]["cPhone"].ToString()) + "</txt7Phone>");
                sXml.Append("<txt8Mobile>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cMobNo"].ToString()) + "</txt8Mobile>");
                sXml.Append("<txt9Email>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cEmail"].ToString()) + "</txt9Email>");
                sXml.Append("<txt10Fax>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cFax"].ToString()) + "</txt10Fax>");

                // Head-office address, with the building name placed before the building number,
                // the reverse of the other addresses. The district is included, while city and PIN
                // get their own elements.
                sXml.Append("<txt11CompleteAdd>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cBldNameHO"].ToString()) + " "
                    + ClsCommon.SetXmlVal(DTCM.Rows[0]["cBldNoHO"].ToString()) + " "
                    + ClsCommon.SetXmlVal(DTCM.Rows[0]["cStreetHO"].ToString()) + " "
                    + ClsCommon.SetXmlVal(DTCM.Rows[0]["cAreaHO"].ToString()) + " "
                    + ClsCommon.SetXmlVal(DTCM.Rows[0]["cDistrictHO"].ToString()) + " </txt11CompleteAdd>");
                sXml.Append("<txt11City>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cCityHO"].ToString()) + "</txt11City>");
                sXml.Append("<txt11RegNo>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cStateHO"].ToString()) + "</txt11RegNo>");
                sXml.Append("<txt11PinCode>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cPINHO"].ToString()) + "</txt11PinCode>");
                // Here the STD code and number are concatenated first and passed to SetXmlVal as
                // one string. "0522" and "1234567" still come out as "05221234567".
                sXml.Append("<txt11Phone>" + ClsCommon.SetXmlVal(Convert.ToString(DTCM.Rows[0]["cSTDHO"] + "" + DTCM.Rows[0]["cPhoneHO"])) + "</txt11Phone>");
                // txt11Email is written only for a non-empty head-office email, and the value is
                // trimmed. A null cell converts to an empty string and is skipped too. All other
                // head-office fields are written whether empty or not.
                if (Convert.ToString(DTCM.Rows[0]["cEmailHO"]) != "")
                {
                    sXml.Append("<txt11Email>" + ClsCommon.SetXmlVal(Convert.ToString(DTCM.Rows[0]["cEmailHO"]).Trim()) + "</txt11Email>");
                }
                sXml.Append("<txt11Fax>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cFaxHO"].ToString()) + "</txt11Fax>");
                sXml.Append("<txt11CST>" + ClsCommon.SetXmlVal(DTCM.Rows[0]["cCstHO"].ToString()) + "</txt11CST>");

                // The form version, its date and the declaration flag are literals written for
                // every dealer, not values from the database.
                sXml.Append("<txtVersion>ver1.1</txtVersion>");
                sXml.Append("<txtVersionDate>09122013</txtVersionDate>");
                sXml.Append("<chkDeclaration>1</chkDeclaration>");

                // Subform1 is always closed here. Each place-of-business subform that follows is
                // written only when its query returned rows, so an empty table drops the whole
                // subform, not just its rows.
                sXml.Append("</Subform1>");  //subform1

                if (ADDBus.Rows.Count > 0)
                {
                    // Subform2's opening and closing tags are both inside this branch, so with no
                    // principal places the element is absent rather than empty.
                    sXml.Append("<Subform2>"); //subform2
                    sXml.Append("<tblprincipalplace>");

                    // Three empty Row elements marked xfa:dataNode="dataGroup" come before the
                    // data rows. In XFA data this attribute makes an element a data group even
                    // with no children. The number of these placeholders differs between tables in
                    // this method (one, two or three).
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");

                    // The counter starts at 1 so it can serve as ser_no while row i - 1 is read.
                    // Three rows give serial numbers 1, 2 and 3 from rows 0, 1 and 2.
                    for (int i = 1; i <= ADDBus.Rows.Count; i++)
                    {
                        sXml.Append("<rowdetailPP>");
                        sXml.Append("<ser_no>" + i + "</ser_no>");
                        // Address parts are joined with single spaces, and a trailing space sits
                        // inside add_place and ph_no. The other two place tables join with commas
                        // and add no trailing space.
                        sXml.Append("<add_place>" + ClsCommon.SetXmlVal(Convert.ToString(ADDBus.Rows[i - 1]["cBldNoName"] + " " + ADDBus.Rows[i - 1]["cStreet"]
                             + " " + ADDBus.Rows[i - 1]["cArea"] + "")) + " </add_place>");
                        sXml.Append("<ph_no>" + ClsCommon.SetXmlVal(ADDBus.Rows[i - 1]["cTelPhoneNo"].ToString()) + " </ph_no>");
                        // Owner name and owner address share one nameadd element, separated by a
                        // space.
                        sXml.Append("<nameadd>" + ClsCommon.SetXmlVal(Convert.ToString(ADDBus.Rows[i - 1]["cOwnerName"] + " " + ADDBus.Rows[i - 1]["cOwnerAddress"] + "")) + "</nameadd>");
                        // The ownership flag is compared as text. Exactly "1" means owned: it
                        // writes rented 0 with no rent fields. Any other value, including a null
                        // cell that converts to an empty string, is treated as rented and writes
                        // rented 1 plus the rent amount.
                        if (ADDBus.Rows[i - 1]["nWOwned"].ToString() == "1")
                        {
                            sXml.Append("<rented>0</rented>");
                        }
                        else
                        {
                            sXml.Append("<rented>1</rented>");
                            // The rent passes through SetXmlVal, is converted back to a string and
                            // is trimmed, so surrounding spaces in the stored value are dropped.
                            sXml.Append("<amt_rent>" + Convert.ToString(ClsCommon.SetXmlVal(ADDBus.Rows[i - 1]["cRentPM"].ToString())).Trim() + "</amt_rent>");
                            // date_rent is optional. An empty rent date leaves the element out,
                            // while amt_rent is still written.
                            if (ADDBus.Rows[i - 1]["cDateOnRent"].ToString() != "")
                            {
                                sXml.Append("<date_rent>" + Convert.ToString(ClsCommon.SetXmlVal(ADDBus.Rows[i - 1]["cDateOnRent"].ToString())).Trim() + "</date_rent>");
                            }
                        }

                        sXml.Append("</rowdetailPP>");
                    }
                    sXml.Append("</tblprincipalplace>");
                    sXml.Append("</Subform2>"); //subform2 
                }

                // The row layout matches Subform2, but address and owner parts are comma-joined.
                // "12", "Main St" and "East" become "12,Main St,East", and an empty street gives
                // "12,,East".
                if (ADDBusCondition.Rows.Count > 0)
                {
                    sXml.Append("<Subform2outup>"); //Subform2outup
                    sXml.Append("<tblotherplace>");

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");

                    for (int i = 1; i <= ADDBusCondition.Rows.Count; i++)
                    {
                        sXml.Append("<rowotherplace>");

                        // Serial numbers restart at 1 for this table, independent of the Subform2
                        // numbering.
                        sXml.Append("<ser_no>" + i + "</ser_no>");
                        sXml.Append("<add_place>" + ClsCommon.SetXmlVal(Convert.ToString(ADDBusCondition.Rows[i - 1]["cBldNoName"] + "," + ADDBusCondition.Rows[i - 1]["cStreet"] + "," + ADDBusCondition.Rows[i - 1]["cArea"] + "")) + "</add_place>");
                        sXml.Append("<ph_no>" + ClsCommon.SetXmlVal(ADDBusCondition.Rows[i - 1]["cTelPhoneNo"].ToString()) + "</ph_no>");
                        sXml.Append("<nameadd>" + ClsCommon.SetXmlVal(Convert.ToString(ADDBusCondition.Rows[i - 1]["cOwnerName"] + "," + ADDBusCondition.Rows[i - 1]["cOwnerAddress"] + "")) + "</nameadd>");
                        if (ADDBusCondition.Rows[i - 1]["nWOwned"].ToString() == "1")
                        {
                            sXml.Append("<rented>0</rented>");
                        }
                        else
                        {
                            sXml.Append("<rented>1</rented>");
                            sXml.Append("<amt_rent>" + Convert.ToString(ClsCommon.SetXmlVal(ADDBusCondition.Rows[i - 1]["cRentPM"].ToString())).Trim() + "</amt_rent>");

                            if (ADDBusCondition.Rows[i - 1]["cDateOnRent"].ToString() != "")
                            {
                                sXml.Append("<date_rent>" + Convert.ToString(ClsCommon.SetXmlVal(ADDBusCondition.Rows[i - 1]["cDateOnRent"].ToString())).Trim() + "</date_rent>");
                            }
                        }
                        sXml.Append("</rowotherplace>");
                    }

                    sXml.Append("</tblotherplace>");
                    sXml.Append("</Subform2outup>"); //Subform2outup
                }

                // Factory-type rows add a purpose element ahead of the address. Otherwise the row
                // layout and the owned/rented handling match the other place tables.
                if (ADDBusFW.Rows.Count > 0)
                {
                    sXml.Append("<Subformfactory2>"); //subform3
                    sXml.Append("<tblfactory>");

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");

                    for (int i = 1; i <= ADDBusFW.Rows.Count; i++)
                    {
                        sXml.Append("<rowfactory>");

                        sXml.Append("<ser_no>" + i + "</ser_no>");
                        // cType is written verbatim, plus a trailing space, as the purpose. It is
                        // therefore one of the four type values the query filtered on, as stored.
                        sXml.Append("<purpose>" + ClsCommon.SetXmlVal(ADDBusFW.Rows[i - 1]["cType"].ToString()) + " </purpose>");
                        sXml.Append("<add_place>" + ClsCommon.SetXmlVal(Convert.ToString(ADDBusFW.Rows[i - 1]["cBldNoName"] + ","
                             + ADDBusFW.Rows[i - 1]["cStreet"] + "," + ADDBusFW.Rows[i - 1]["cArea"] + "")) + "</add_place>");
                        sXml.Append("<ph_no>" + ClsCommon.SetXmlVal(ADDBusFW.Rows[i - 1]["cTelPhoneNo"].ToString()) + "</ph_no>");
                        sXml.Append("<nameadd>" + ClsCommon.SetXmlVal(Convert.ToString(ADDBusFW.Rows[i - 1]["cOwnerName"] + "," + ADDBusFW.Rows[i - 1]["cOwnerAddress"] + "")) + "</nameadd>");
                        if (ADDBusFW.Rows[i - 1]["nWOwned"].ToString() == "1")
                        {
                            sXml.Append("<rented>0</rented>");
                        }
                        else
                        {
                            sXml.Append("<rented>1</rented>");
                            sXml.Append("<amt_rent>" + Convert.ToString(ClsCommon.SetXmlVal(ADDBusFW.Rows[i - 1]["cRentPM"].ToString())).Trim() + "</amt_rent>");
                            if (ADDBusFW.Rows[i - 1]["cDateOnRent"].ToString() != "")
                            {
                                sXml.Append("<date_rent>" + Convert.ToString(ClsCommon.SetXmlVal(ADDBusFW.Rows[i - 1]["cDateOnRent"].ToString())).Trim() + "</date_rent>");
                            }
                        }
                        sXml.Append("</rowfactory>");
                    }

                    sXml.Append("</tblfactory>");
                    sXml.Append("</Subformfactory2>"); //subform3 
                }
                // Subform3 is always opened, even when the registration, business-detail,
                // description and registration-detail queries below all return nothing.
                sXml.Append("<Subform3>"); //subform4

                DataTable ADDReg = new DataTable();
                // This full registration row feeds this subform, the challan fields, the
                // introducer block and the Subform10 enquiry dates. Several of those read row 0
                // without checking the count.
                ADDReg = Con.Execute("select * from tblregistration where nCodeNo=" + Program.nCodeNo + "", "ADDReg");

                if (ADDReg.Rows.Count > 0)
                {
                    // cIStatus is mapped to a numbered constitution label by exact string
                    // equality. Public Ltd. and Private Ltd. both become 4-Company, BOI and AOP
                    // both 7-Association, and Cooperative and Club/Society both 5-Club/Society.
                    // Any other label writes no txt13BussConstitution element. The same cIStatus
                    // is written again, unmapped, as txtIntroducerStatus later.
                    if (ADDReg.Rows[0]["cIStatus"].ToString() == "Individual")
                    {
                        sXml.Append("<txt13BussConstitution>1-Propritorship</txt13BussConstitution>");
                    }
                    else if (ADDReg.Rows[0]["cIStatus"].ToString() == "Partnership")
                    {
                        sXml.Append("<txt13BussConstitution>2-Partnership</txt13BussConstitution>");
                    }
                    else if (ADDReg.Rows[0]["cIStatus"].ToString() == "Public Ltd.")
                    {
                        sXml.Append("<txt13BussConstitution>4-Company</txt13BussConstitution>");
                    }
                    else if (ADDReg.Rows[0]["cIStatus"].ToString() == "Private Ltd.")
                    {
                        sXml.Append("<txt13BussConstitution>4-Company</txt13BussConstitution>");
                    }
                    else if (ADDReg.Rows[0]["cIStatus"].ToString() == "HUF")
                    {
                        sXml.Append("<txt13BussConstitution>3-HUF</txt13BussConstitution>");
                    }
                    else if (ADDReg.Rows[0]["cIStatus"].ToString() == "BOI")
                    {
                        sXml.Append("<txt13BussConstitution>7-Association</txt13BussConstitution>");
                    }
                    else if (ADDReg.Rows[0]["cIStatus"].ToString() == "AOP")
                    {
                        sXml.Append("<txt13BussConstitution>7-Association</txt13BussConstitution>");
                    }
                    else if (ADDReg.Rows[0]["cIStatus"].ToString() == "Cooperative")
                    {
                        sXml.Append("<txt13BussConstitution>5-Club/Society</txt13BussConstitution>");
                    }
                    else if (ADDReg.Rows[0]["cIStatus"].ToString() == "Club/Society")
                    {
                        sXml.Append("<txt13BussConstitution>5-Club/Society</txt13BussConstitution>");
                    }
                    else if (ADDReg.Rows[0]["cIStatus"].ToString() == "State or Central Govt. Corporation")
                    {
                        sXml.Append("<txt13BussConstitution>6-State or Central Govt. Corporation</txt13BussConstitution>");
                    }
                    else if (ADDReg.Rows[0]["cIStatus"].ToString() == "Others")
                    {
                        sXml.Append("<txt13BussConstitution>8-Any Other</txt13BussConstitution>");
                    }

                    // nRegType is compared as text: "0" gives C, "1" gives P and "2" gives O. Any
                    // other value, or a null, leaves rb14RegType out.
                    if (ADDReg.Rows[0]["nRegType"].ToString() == "0")
                    {
                        sXml.Append("<rb14RegType>C</rb14RegType>");
                    }
                    else if (ADDReg.Rows[0]["nRegType"].ToString() == "1")
                    {
                        sXml.Append("<rb14RegType>P</rb14RegType>");
                    }
                    else if (ADDReg.Rows[0]["nRegType"].ToString() == "2")
                    {
                        sXml.Append("<rb14RegType>O</rb14RegType>");
                    }
                    // The two job-work flags are copied raw, without SetXmlVal, so the stored
                    // value appears as is.
                    sXml.Append("<rb27JobToBeDone>" + ADDReg.Rows[0]["nIsJWDone"] + "</rb27JobToBeDone>");
                    sXml.Append("<rb28JobToBeOutsourced>" + ADDReg.Rows[0]["nIsJWOuts"] + "</rb28JobToBeOutsourced>");
                }

                DataTable dtList = new DataTable();
                // This is the same table and filter as dtCatgSec16, fetched again into dtList.
                // Only row 0 is used.
                dtList = Con.Execute("Select * from tbladdbusdetails where nCodeNo=" + Program.nCodeNo + "", "List");
                if (dtList.Rows.Count > 0)
                {
                    // The commencement date and the four purchase and sale amounts go through
                    // SetXmlVal. Turnover and the two first-transaction dates are appended raw.
                    sXml.Append("<dtf15BussCommenceDate>" + ClsCommon.SetXmlVal(Convert.ToString(dtList.Rows[0]["cDateOfCommOfBusiness"])) + "</dtf15BussCommenceDate>");
                    // Only the exact text "On Computer" gives 1. Every other value, including an
                    // empty one, gives 0.
                    if (dtList.Rows[0]["cWAMaintained"].ToString() == "On Computer")
                        sXml.Append("<rb18MaintainedIn>1</rb18MaintainedIn>");
                    else
                        sXml.Append("<rb18MaintainedIn>0</rb18MaintainedIn>");
                    sXml.Append("<txtamt_curr_pur>" + ClsCommon.SetXmlVal(dtList.Rows[0]["nCurrPurchase"].ToString()) + "</txtamt_curr_pur>");
                    sXml.Append("<txtamt_last_pur>" + ClsCommon.SetXmlVal(dtList.Rows[0]["nLastPurchase"].ToString()) + "</txtamt_last_pur>");
                    sXml.Append("<txtamt_curr_sale>" + ClsCommon.SetXmlVal(dtList.Rows[0]["nCurrSale"].ToString()) + "</txtamt_curr_sale>");
                    sXml.Append("<txtamt_last_sale>" + ClsCommon.SetXmlVal(dtList.Rows[0]["nLastSale"].ToString()) + "</txtamt_last_sale>");
                    sXml.Append("<txtturn_over>" + dtList.Rows[0]["nAnnualEstimatedTurn"] + "</txtturn_over>");
                    sXml.Append("<dtdoc_pur>" + dtList.Rows[0]["cDateOfFirstPurchase"] + "</dtdoc_pur>");
                    sXml.Append("<dtdoc_sales>" + dtList.Rows[0]["cDateOfFirstSale"] + "</dtdoc_sales>");
                }

                // dtList is reused for the BD description rows. Only the first description is
                // written, as the book names.
                dtList = Con.Execute("select * from tbldescription where cTableID='BD' and nCodeNo=" + Program.nCodeNo + " order by nRecID", "CLIST");
                if (dtList.Rows.Count > 0)
                {
                    sXml.Append("<txt19BookNames>" + ClsCommon.SetXmlVal(dtList.Rows[0]["cDescription"].ToString()) + "</txt19BookNames>");
                    // The challan fields come from the registration row, not from dtList, but they
                    // are written only inside this branch. A dealer with no BD description row
                    // therefore gets no challan number, date, fees or bank details. They read
                    // ADDReg.Rows[0] directly.
                    sXml.Append("<txt24ChNoStampAmt>" + ADDReg.Rows[0]["cCHNo"] + "</txt24ChNoStampAmt>");
                    sXml.Append("<dt24Date>" + ADDReg.Rows[0]["cCHDate"] + "</dt24Date>");
                    sXml.Append("<txt24RegFee>" + ClsCommon.SetXmlVal(ADDReg.Rows[0]["nCHRegFee"].ToString()) + "</txt24RegFee>");
                    sXml.Append("<txt24LateFee>" + ADDReg.Rows[0]["nCHLateFee"] + "</txt24LateFee>");
                    sXml.Append("<ddl24BankNames>" + ClsCommon.SetXmlVal(ADDReg.Rows[0]["cCHBankName"].ToString()) + "</ddl24BankNames>");
                    sXml.Append("<txt24BranchNames>" + ClsCommon.SetXmlVal(ADDReg.Rows[0]["cCHBranch"].ToString()) + "</txt24BranchNames>");
                }

                DataTable dtregdetails = new DataTable();
                // The sort key is nCodeNo, which equals the filter value for every row. The
                // checkbox elements are therefore emitted in whatever order the database returns.
                dtregdetails = Con.Execute("select nRecID as `Unid`, cName as `Name`, cRCNo  as `RCNo`, cEDate  as `Date`  from tblregdetails where nCodeNo=" + Program.nCodeNo + " order by nCodeNo", "tblregdetails");
                if (dtregdetails.Rows.Count > 0)
                {
                    // Each row whose Name exactly equals one of the listed labels appends one Y
                    // checkbox, with a fixed pairing per label (for example "Roc Act" sets
                    // chk25Companies). Unlisted names are skipped. Two rows with the same label
                    // append the same element twice.
                    for (int i = 0; i < dtregdetails.Rows.Count; i++)
                    {
                        if (dtregdetails.Rows[i]["Name"].ToString() == "Shop Orcommercial Establishment Act")
                        {
                            sXml.Append("<chk25UtTrade>Y</chk25UtTrade>");
                        }
                        else if (dtregdetails.Rows[i]["Name"].ToString() == "Mandi Act")
                        {
                            sXml.Append("<chk25SalesTax>Y</chk25SalesTax>");
                        }
                        else if (dtregdetails.Rows[i]["Name"].ToString() == "Registrar Of Firms&Society Act")
                        {
                            sXml.Append("<chk25IEC>Y</chk25IEC>");
                        }
                        else if (dtregdetails.Rows[i]["Name"].ToString() == "Service Tax Act")
                        {
                            sXml.Append("<chk25PAN>Y</chk25PAN>");
                        }
                        else if (dtregdetails.Rows[i]["Name"].ToString() == "Industry Department")
                        {
                            sXml.Append("<chk25PMTNo>Y</chk25PMTNo>");
                        }
                        else if (dtregdetails.Rows[i]["Name"].ToString() == "Central Excise Act")
                        {
                            sXml.Append("<chk25ExciseTax>Y</chk25ExciseTax>");
                        }
                        else if (dtregdetails.Rows[i]["Name"].ToString() == "Drugs & Cosment Act")
                        {
                            sXml.Append("<chk25EssencialCAct>Y</chk25EssencialCAct>");
                        }
                        else if (dtregdetails.Rows[i]["Name"].ToString() == "Roc Act")
                        {
                            sXml.Append("<chk25Companies>Y</chk25Companies>");
                        }
                        else if (dtregdetails.Rows[i]["Name"].ToString() == "With Kvic Or Kvib")
                        {
                            sXml.Append("<chk25KV>Y</chk25KV>");
                        }
                        else if (dtregdetails.Rows[i]["Name"].ToString() == "Others")
                        {
                            // For the Others label the Y goes into txtRegActOther instead of a
                            // chk25 element.
                            sXml.Append("<txtRegActOther>Y</txtRegActOther>");
                        }
                    }
                }
                // Subform3 closes unconditionally, so its tags stay balanced whichever of the
                // lookups above returned rows.
                sXml.Append("</Subform3>"); //Subform4

                DataTable dtchk = new DataTable();
                // dtchk first holds the submitted-document checkboxes for the current financial
                // year. The same variable is reused later for owner rows in the annexures.
                dtchk = Con.Execute("select * from TblCheckedSubmit where nCodeNo=" + Program.nCodeNo + " and nFinYear="+Program.cFinYear+" ", "dtchk");
                if (dtchk.Rows.Count > 0)
                {
                    sXml.Append("<Subform6>"); //subform6
                    // The seven check values are copied unconverted from row 0, so a null cell
                    // gives an empty element.
                    sXml.Append("<chkSecChargeProp3ResAdd>" + dtchk.Rows[0]["nRAD"].ToString() + "</chkSecChargeProp3ResAdd>");
                    sXml.Append("<chkSecChargeProp3BussAdd>" + dtchk.Rows[0]["nBPAD"].ToString() + "</chkSecChargeProp3BussAdd>");
                    sXml.Append("<chkSecChrgeProp3BranchAdd>" + dtchk.Rows[0]["nBDAD"].ToString() + "</chkSecChrgeProp3BranchAdd>");
                    sXml.Append("<chkSecChargeProp3BankDoc>" + dtchk.Rows[0]["nBD"].ToString() + "</chkSecChargeProp3BankDoc>");
                    sXml.Append("<chkSecChargeProp3DeedDoc>" + dtchk.Rows[0]["nRPDD"].ToString() + "</chkSecChargeProp3DeedDoc>");
                    sXml.Append("<chkSecChargeProp3MemoDoc>" + dtchk.Rows[0]["nAM"].ToString() + "</chkSecChargeProp3MemoDoc>");
                    sXml.Append("<chkSecChargeProp3SocietyDoc>" + dtchk.Rows[0]["nRSD"].ToString() + "</chkSecChargeProp3SocietyDoc>");

                    // nRD1, nRD2 and nRD3 become radio values. Exactly "1" gives 2; anything else,
                    // including an empty or null cell, gives 1.
                    if (dtchk.Rows[0]["nRD1"].ToString() == "1")
                        sXml.Append("<rbSecChargeProp3ResAdd>2</rbSecChargeProp3ResAdd>"); //Residential address to be charged as propritorship
                    else
                        sXml.Append("<rbSecChargeProp3ResAdd>1</rbSecChargeProp3ResAdd>");

                    if (dtchk.Rows[0]["nRD2"].ToString() == "1")
                        sXml.Append("<rbSecChargeProp3BusAdd>2</rbSecChargeProp3BusAdd>"); //Business address to be charged as propritorship
                    else
                        sXml.Append("<rbSecChargeProp3BusAdd>1</rbSecChargeProp3BusAdd>");

                    if (dtchk.Rows[0]["nRD3"].ToString() == "1")
                        sXml.Append("<rbSecChargeProp3DepoAdd>2</rbSecChargeProp3DepoAdd>");// Depot
                    else
                        sXml.Append("<rbSecChargeProp3DepoAdd>1</rbSecChargeProp3DepoAdd>");

                    // Subform6 is closed only inside the branch that opened it, so with no
                    // TblCheckedSubmit row neither tag appears.
                    sXml.Append("</Subform6>"); //subform6
                }

                // Subform7 is always written. The submitted-documents table inside it appears only
                // when TblDocsToSubmit has rows for this dealer and year, and it starts with a
                // single placeholder Row.
                sXml.Append("<Subform7>"); //subform7
                DataTable dtDocSub = new DataTable();
                dtDocSub = Con.Execute("select * from TblDocsToSubmit where nCodeNo=" + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " ", "tblDocSub");
                if (dtDocSub.Rows.Count > 0)
                {
                    sXml.Append("<tbldocsubmitted>"); //tbldocsubmitted

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");

                    for (int i = 1; i <= dtDocSub.Rows.Count; i++)
                    {
                        sXml.Append("<rowdocsubmitted>");

                        // Serial numbers restart at 1 here, and each row carries only the document
                        // text through SetXmlVal.
                        sXml.Append("<txtdocSubSno>" + i + "</txtdocSubSno>");
                        sXml.Append("<docaddItem>" + ClsCommon.SetXmlVal(dtDocSub.Rows[i - 1]["cDocuments"].ToString()) + "</docaddItem>");

                        sXml.Append("</rowdocsubmitted>");
                    }

                    sXml.Append("</tbldocsubmitted>");//tbldocsubmitted
                }

                sXml.Append("</Subform7>");

                // The business-nature table and its three placeholder rows are written even with
                // no commodity rows, in which case it holds only the placeholders.
                sXml.Append("<subformBussNature>"); //subformBussNature
                sXml.Append("<tblBussNature>");

                sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");
                sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");
                sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");

                DataTable dt = new DataTable();
                // Commodity lines for the current year, period and return are joined to the master
                // table for name and code. Only master records with nRecID of at least 2757, or
                // negative, are kept, and rows are ordered by the detail record ID.
                dt = Con.Execute("Select TBL.nRecID,MAS.cName as `cName`,TBL.cCommId as `Comm`,MAS.cCode as `cCode` from tblcommoditydetails as TBL Inner join "
                    + " tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where TBL.nCodeNo=" + Program.nCodeNo + " and TBL.nFinYear=" + Program.cFinYear + " "
                     + "and TBL.nPeriod = " + Program.nPeriod + " and TBL.nReturnID = " + Program.nReturnID + "  and( MAS.nRecID >=2757 or MAS.nRecID <0)  order By TBL.nRecid", "Data");
                // SNo follows the commodity row position starting at 1.
                for (int i = 1; i <= dt.Rows.Count; i++)
                {
                    sXml.Append("<rowBussNature>");

                    sXml.Append("<SNo>" + i + "</SNo>");
                    sXml.Append("<txtCDescription>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cName"].ToString()) + "</txtCDescription>");
                    // CommodityCode is appended raw, while the description goes through SetXmlVal.
                    sXml.Append("<CommodityCode>" + dt.Rows[i - 1]["cCode"] + "</CommodityCode>");
                    // The business-category flags are written only on the first commodity row,
                    // from row 0 of dtCatgSec16. With no business-detail row the flags are left
                    // out.
                    if (i == 1 && dtCatgSec16.Rows.Count > 0)
                    {
                        // Inside this branch i is 1, so Rows[i - 1] is always row 0 of the
                        // business-detail table. When there are no commodity rows the loop never
                        // runs and none of these flags appear, even if business details exist.
                        sXml.Append("<WholeSaler>" + dtCatgSec16.Rows[i - 1]["nIsWholeseller"] + "</WholeSaler>");
                        sXml.Append("<Retailer>" + dtCatgSec16.Rows[i - 1]["nIsRetail"] + "</Retailer>");
                        sXml.Append("<Manufacturer>" + dtCatgSec16.Rows[i - 1]["nIsManufacturer"] + "</Manufacturer>");
                        sXml.Append("<WorkContractor>" + dtCatgSec16.Rows[i - 1]["nIsWorksContract"] + "</WorkContractor>");
                        sXml.Append("<Lesser>" + dtCatgSec16.Rows[i - 1]["nIsHirePurchase"] + "</Lesser>");
                        sXml.Append("<Importer>" + dtCatgSec16.Rows[i - 1]["nIsImporter"] + "</Importer>");
                        sXml.Append("<purchasing_commission>" + dtCatgSec16.Rows[i - 1]["nIsCommissionAgent"] + "</purchasing_commission>");
                        sXml.Append("<selling_commission>" + dtCatgSec16.Rows[i - 1]["nIsSellingComission"] + "</selling_commission>");
                        sXml.Append("<Exporter>" + dtCatgSec16.Rows[i - 1]["nIsExporter"] + "</Exporter>");
                        sXml.Append("<Product_Of_Agri_product>" + dtCatgSec16.Rows[i - 1]["nIsProdAgr"] + "</Product_Of_Agri_product>");
                        sXml.Append("<Propessor>" + dtCatgSec16.Rows[i - 1]["nIsProcessor"] + "</Propessor>");
                        sXml.Append("<Distribution_electrical_Energy>" + dtCatgSec16.Rows[i - 1]["nIsDistElecEnergy"] + "</Distribution_electrical_Energy>");
                        // Only the free-text Others value goes through SetXmlVal. The flag columns
                        // are appended as stored.
                        sXml.Append("<Others>" + ClsCommon.SetXmlVal(dtCatgSec16.Rows[i - 1]["cOther"].ToString()) + "</Others>");
                    }

                    sXml.Append("</rowBussNature>");
                }


                sXml.Append("</tblBussNature>");
                sXml.Append("</subformBussNature>"); //subformBussNature

                // An empty tblbankdetail data group is written outside Subform8. XML names are
                // case-sensitive, so it is a different element from the tblBankDetail table inside
                // Subform8.
                sXml.Append("<tblbankdetail xfa:dataNode=\"dataGroup\"> </tblbankdetail>");

                sXml.Append("<Subform8>"); //Subform8
                sXml.Append("<tblBankDetail>");

                sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");

                DataTable dtBank = new DataTable();
                dtBank = Con.Execute("select * from tblbankdetails where nCodeNo=" + Program.nCodeNo + " order by nRecID", "CLIST");
                // Every bank row is written. With none, Subform8 holds only its one placeholder
                // Row.
                for (int i = 1; i <= dtBank.Rows.Count; i++)
                {
                    sXml.Append("<rowBankDetail>");
                    sXml.Append("<ser_no>" + i + "</ser_no>");
                    sXml.Append("<DDB1>" + ClsCommon.SetXmlVal(dtBank.Rows[i - 1]["cBankName"].ToString()) + "</DDB1>");
                    sXml.Append("<Txtbranchadd>" + ClsCommon.SetXmlVal(dtBank.Rows[i - 1]["cBranchName"].ToString()) + "</Txtbranchadd>");
                    // Account type and account number are appended raw. The bank, branch, holder,
                    // signatory and remarks go through SetXmlVal.
                    sXml.Append("<txtactype>" + dtBank.Rows[i - 1]["cAcType"] + "</txtactype>");
                    sXml.Append("<txtAcHoldeName1>" + ClsCommon.SetXmlVal(dtBank.Rows[i - 1]["cAcHolder"].ToString()) + "</txtAcHoldeName1>");
                    sXml.Append("<Authorized_Operator>" + ClsCommon.SetXmlVal(dtBank.Rows[i - 1]["cAuthSign"].ToString()) + "</Authorized_Operator>");
                    sXml.Append("<txtacno>" + dtBank.Rows[i - 1]["cAcNo"] + "</txtacno>");
                    sXml.Append("<txtremark>" + ClsCommon.SetXmlVal(dtBank.Rows[i - 1]["cRemarks"].ToString()) + "</txtremark>");
                    sXml.Append("</rowBankDetail>");
                }

                sXml.Append("</tblBankDetail>");
                sXml.Append("</Subform8>");

                // This subform is always written. It encloses both the dues table and the
                // introducer block that follows it.
                sXml.Append("<subformoustandingdues>"); //subformoustandingdues

                sXml.Append("<tbloutstandingdues>");

                sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");
                sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");
                sXml.Append("<Row xfa:dataNode=\"dataGroup\"> </Row>");

                DataTable dtOutDues = new DataTable();
                // Outstanding-dues rows for the dealer. With none, the table keeps just its three
                // placeholders.
                dtOutDues = Con.Execute("select * from tbloutstanddues where nCodeNo=" + Program.nCodeNo + " order by nRecID", "tbloutstanddues");
                if (dtOutDues.Rows.Count > 0)
                {
                    for (int i = 1; i <= dtOutDues.Rows.Count; i++)
                    {
                        sXml.Append("<rowdoutstandingdues>");

                        sXml.Append("<ser_no>" + i + "</ser_no>");
                        // The name element receives the nOwnerCode value, and the four act columns
                        // are copied raw.
                        sXml.Append("<name>" + dtOutDues.Rows[i - 1]["nOwnerCode"] + "</name>");
                        sXml.Append("<uptt_act>" + dtOutDues.Rows[i - 1]["nUPTTAct"] + "</uptt_act>");
                        sXml.Append("<cst_act>" + dtOutDues.Rows[i - 1]["nCSTAct"] + "</cst_act>");
                        sXml.Append("<uptax_act>" + dtOutDues.Rows[i - 1]["nUPTax"] + "</uptax_act>");
                        sXml.Append("<upvat_act>" + dtOutDues.Rows[i - 1]["nUPVat"] + "</upvat_act>");
                        // total is written empty for every row, and no sum of the four amounts is
                        // computed here.
                        sXml.Append("<total></total>");

                        sXml.Append("</rowdoutstandingdues>");
                    }
                }
                sXml.Append("</tbloutstandingdues>");

                // sfIntroducer is always written, even when nIsIntroducer is not "1".
                sXml.Append("<sfIntroducer>");
                // The introducer fields read ADDReg.Rows[0] without a count check, relying on the
                // registration row confirmed at the start. An empty registration table would throw
                // here and end in the catch.
                sXml.Append("<rblintroducer>" + ADDReg.Rows[0]["nIsIntroducer"].ToString() + "</rblintroducer>");
                sXml.Append("<txtIntroducerName>" + ClsCommon.SetXmlVal(ADDReg.Rows[0]["cIName"].ToString()) + "</txtIntroducerName>");
                sXml.Append("<txtIntroducerStatus>" + ClsCommon.SetXmlVal(ADDReg.Rows[0]["cIStatus"].ToString()) + "</txtIntroducerStatus>");
                sXml.Append("<txtIntroducerFirmName>" + ClsCommon.SetXmlVal(ADDReg.Rows[0]["cIFirmName"].ToString()) + "</txtIntroducerFirmName>");
                sXml.Append("<txtIntroducerFirmAddr>" + ClsCommon.SetXmlVal(ADDReg.Rows[0]["CIAddress"].ToString()) + "</txtIntroducerFirmAddr>");
                // The TIN is written only when nIsIntroducer is exactly "1". Name, status, firm
                // and address are written regardless and may be empty.
                if (ADDReg.Rows[0]["nIsIntroducer"].ToString() == "1")
                {
                    sXml.Append("<txtIntroducerTin>" + ADDReg.Rows[0]["cITINNo"].ToString() + "</txtIntroducerTin>");
                }
                sXml.Append("</sfIntroducer>");

                sXml.Append("</subformoustandingdues>"); //subformoustandingdues
                dt = new DataTable();
                // Checklist rows for this dealer and year, limited to those with cCheckValue '1'
                // and ordered by cRowID.
                dt = Con.Execute("Select * From tblCheckList " +
                       " where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "' and cCheckValue='1' order by cRowID ", "DATA");
                // Everything from here to the closing root tag depends on at least one checked
                // row: Subform10, the EnclSec elements, annexures A, B and C, and the CST section.
                // Without checked rows, the XML closes right after the dues subform.
                if (dt.Rows.Count > 0)
                {
                    sXml.Append("<Subform10>");
                    // The two enquiry dates come from the registration row and are written raw.
                    sXml.Append("<Hear_dt>" + ADDReg.Rows[0]["cFirstEnqDate"].ToString() + "</Hear_dt>");
                    sXml.Append("<Hear_dt2>" + ADDReg.Rows[0]["cSecondEnqDate"].ToString() + "</Hear_dt2>");

                    // Each checked row writes the fixed Encl1 to Encl7 elements, then at most one
                    // element chosen by its cRowID, then Encl1 to Encl4 and Encl10. With two
                    // checked rows, cRowID "3" and "9", the subform holds two copies of each fixed
                    // set, one Encl0102 and one Encl0240.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        sXml.Append("<Encl1>01</Encl1>");
                        sXml.Append("<Encl2>02</Encl2>");
                        sXml.Append("<Encl3>03</Encl3>");
                        sXml.Append("<Encl4>04</Encl4>");
                        sXml.Append("<Encl5>05</Encl5>");
                        sXml.Append("<Encl6>0629</Encl6>");
                        sXml.Append("<Encl7>0730</Encl7>");
                        // cRowID is compared as a string. IDs with no branch, such as 1, 6, 13 or
                        // 17, add only the fixed elements.
                        if (dt.Rows[i]["cRowID"].ToString() == "2")
                        {
                            sXml.Append("<Encl0101>0101</Encl0101>");
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "3")
                        {
                            sXml.Append("<Encl0102>0102</Encl0102>");// Export Order
                        }

                        else if (dt.Rows[i]["cRowID"].ToString() == "4")
                        {
                            sXml.Append("<Enc0103>0103</Enc0103>");// India Company Register (ROC)
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "5")
                        {
                            sXml.Append("<Enc0104>0104</Enc0104>");// Service Tax Registration
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "7")
                        {
                            sXml.Append("<Encl0205>0205</Encl0205>");// Firm Memorandum and   Articles of Association
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "8")
                        {
                            sXml.Append("<Encl0206>0206</Encl0206>");// Upvat Rgistration Certificate
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "9")
                        {
                            sXml.Append("<Encl0240>0240</Encl0240>");// Partnership Deed
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "10")
                        {
                            sXml.Append("<Encl0207>0207</Encl0207>");// Essential Commodities Cert
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "11")
                        {
                            sXml.Append("<Encl0241>0241</Encl0241>");// Resolution from shareholders Members of AOP
                        }
                         else if (dt.Rows[i]["cRowID"].ToString() == "12")
                         {
                            sXml.Append("<Encl0208>0208</Encl0208>");// Export Chalan
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "14")
                        {                                            
                             sXml.Append("<Encl0309>0309</Encl0309>");// FSSAI Certificate
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "15")
                        {
                          
                            sXml.Append("<Encl0310>0310</Encl0310>");// Society Bye Laws
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "16")
                        {
                           
                            sXml.Append("<Encl0311>0311</Encl0311>");// TIN No.
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "18")
                        {
                         
                            sXml.Append("<Encl0312>0312</Encl0312>");// Regd. Office of Company/  Societies/NGO's
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "19")
                        {
                            
                            sXml.Append("<Encl0342>0342</Encl0342>");// Letter for C.C.Facilities from Bank
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "21")
                        {
                            
                            sXml.Append("<Encl0413>0413</Encl0413>");// Franchise Authorisation
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "22")
                        {                            
                            
                            sXml.Append("<Encl0414>0414</Encl0414>");// List of Warehouse
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "23")
                        {
                         
                            sXml.Append("<Encl0415>0415</Encl0415>");// Lease Registration
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "24")
                        {                            
                           
                            sXml.Append("<Encl0416>0416</Encl0416>");// Carry Forward Input Tax Information
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "25")
                        {    
                          
                            sXml.Append("<Encl0417>0417</Encl0417>");// Photographs of Ownner or  authorized signatory
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "26")
                        {                            
                           
                            sXml.Append("<Encl0418>0418</Encl0418>");// Cancelled Cheque
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "29")
                        {
                           
                            sXml.Append("<Encl1243>1243</Encl1243>");// Branch / Godown Lease Document
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "30")
                        {
                           
                            sXml.Append("<Encl1244>1244</Encl1244>");// Godown Layout Plan
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "31")
                        {                            
                           
                            sXml.Append("<Encl1245>1245</Encl1245>");//  Property Tax Receipt
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "32")
                        {                           
                           
                            sXml.Append("<Encl1246>1246</Encl1246>");// Property Tax Receipt
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "34")
                        {
                            sXml.Append("<Encl0519>0519</Encl0519>");// Branch Office Oder
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "35")
                        {                            
                           
                            sXml.Append("<Encl0520>0520</Encl0520>");// Partnership Deed
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "36")
                        {                           
                            
                            sXml.Append("<Encl0521>0521</Encl0521>");// Resolution of Society
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "37")
                        {                           
                            
                            sXml.Append("<Encl0522>0522</Encl0522>");// Resolution of Trust
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "38")
                        {                           
                           
                            sXml.Append("<Encl0523>0523</Encl0523>");// Resolution of BOI
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "39")
                        {                            
                           
                            sXml.Append("<Encl0524>0524</Encl0524>");// Board Resolution
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "40")
                        {                            
                           
                            sXml.Append("<Encl0525>0525</Encl0525>");//Agricultural Certificate from Assessing Officer
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "41")
                        {                            
                           
                            sXml.Append("<Encl0526>0526</Encl0526>");// Agreement of Tna,Woner & Licensee
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "42")
                        {                            
                            
                            sXml.Append("<Encl0527>0527</Encl0527>");// Royalty Document
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "44")
                        {                            
                            
                            sXml.Append("<Encl0528>0528</Encl0528>");// Royalty Document
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "45")
                        {
                            // cRowID 45 adds another Encl7 with the same value as the fixed one.
                            // IDs 46 and 47 add Encl8 and Encl9, which are not in the fixed set.
                            sXml.Append("<Encl7>0730</Encl7>");// ECA --cosmatic 262
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "46")
                        {
                            sXml.Append("<Encl8>0831</Encl8>");// drugs 139
                        }
                        else if (dt.Rows[i]["cRowID"].ToString() == "47")
                        {
                            sXml.Append("<Encl9>0932</Encl9>");// Register of Firm
                        }

                        else if (dt.Rows[i]["cRowID"].ToString() == "50")
                        {
                            sXml.Append("<EnclFPAN>1650</EnclFPAN>");// PAN Card
                        }

                        // The trailing fixed set is appended for every checked row, after the
                        // cRowID-specific element.
                        sXml.Append("<Encl1>01</Encl1>");
                        sXml.Append("<Encl2>02</Encl2>");
                        sXml.Append("<Encl3>03</Encl3>");
                        sXml.Append("<Encl4>04</Encl4>");
                        sXml.Append("<Encl10>10</Encl10>");
                    }
                    sXml.Append("</Subform10>");


                    // The EnclSec elements are appended after Subform10 closes, so they sit
                    // directly under root.
                    sXml.Append("<EnclSec>1</EnclSec>"); //subform10
                    sXml.Append("<EnclSec>1</EnclSec>"); //subform10

                    #region Annexure 2, Annexure-A

                    // Annexure A lists every owner of the dealer after two self-closing
                    // placeholder rows, the form used by all the annexure tables.
                    sXml.Append("<sbfAnnexure2>");
                    sXml.Append("<subformannexureA>");
                    sXml.Append("<tblannexureA>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    // dtchk is reassigned to owner rows. This query adds nRecID to the column list
                    // used for Subform1, and Annexure B reads row 0 of this table.
                    dtchk = Con.Execute("Select nRecID, cName as `Name`,cFromDate as `FromDate`, cToDate as `ToDate`,cFather as `Father`, cStatus as `Status`, cStatusCode as `StatusCode`, cPANNo" +
                     "  as  `PANNo`, nAge  as `Age`, nExtentInterest  as `ExtentInterest`, cNationality  as `Nationality`, nIsAuthBOD " +
                     " as `IsAuthBOD`, nIsAuthTI  as `IsAuthTI`, cBldNo  as `BldNo`, cBldName  as `BldName`,cStreet as `Street`, " +
                     "cArea as `Area`, cCity as `City`, cPIN as `PIN`, cDistrict as `District`, cState as `State`, cMobNo as `MobNo`, " +
                     "cSTD as `STD`, cPhone as `Phone`, cFax as `Fax`, cEmail as `Email`, cBldNoP as `BldNoP`, cBldNameP as `BldNameP`, " +
                     "cStreetP as `StreetP`, cAreaP as `AreaP`, cCityP as `CityP`, cPINP as `PINP`, cDistrictP as `DistrictP`, cStateP as `StateP`," +
                     " cMobNoP as `MobNoP`, cSTDP as `STDP`, cPhoneP as `PhoneP`, cFaxP as `FaxP`, cEmailP as `EmailP`,cGuardian as " +
                     "`Guardian`  from tblownerdetails Where  nCodeNo ='" + Program.nCodeNo + "'", "tblownerdetails");
                    if (dtchk.Rows.Count > 0)
                    {
                        for (int i = 0; i < dtchk.Rows.Count; i++)
                        {
                            sXml.Append("<rowannexureA>");
                            // The serial number is the owner's nRecID, not a running counter, so
                            // owners with nRecID 14 and 17 are numbered 14 and 17.
                            sXml.Append("<annxAser_no>" + dtchk.Rows[i]["nRecID"].ToString() + "</annxAser_no>");
                            sXml.Append("<annxAname>" + ClsCommon.SetXmlVal(dtchk.Rows[i]["Name"].ToString()) + "</annxAname>");
                            // annxAdob receives the stored Age value unchanged.
                            sXml.Append("<annxAdob>" + dtchk.Rows[i]["Age"].ToString() + "</annxAdob>");
                            // Guardian exactly "1" writes annxAchk 0. Any other value, including
                            // empty, writes 1.
                            if (dtchk.Rows[i]["Guardian"].ToString() == "1")
                            {
                                sXml.Append("<annxAchk>0</annxAchk>");
                            }
                            else
                            {
                                sXml.Append("<annxAchk>1</annxAchk>");
                            }
                            // Each address here comes only from the Area or AreaP column, not from
                            // the eight-part join used in Subform1. ExtentInterest is written into
                            // annxAstatus.
                            sXml.Append("<annxAres_add>" + ClsCommon.SetXmlVal(dtchk.Rows[i]["Area"].ToString()) + "</annxAres_add>");
                            sXml.Append("<annxAfname>" + ClsCommon.SetXmlVal(dtchk.Rows[i]["Father"].ToString()) + "</annxAfname>");
                            sXml.Append("<annxAper_add>" + ClsCommon.SetXmlVal(dtchk.Rows[i]["AreaP"].ToString()) + "</annxAper_add>");
                            sXml.Append("<annxAstatus>" + dtchk.Rows[i]["ExtentInterest"].ToString() + "</annxAstatus>");
                            DataTable dtImm = new DataTable();
                            // One property query runs per owner, filtered by that owner's nRecID.
                            // Only the first property by nRecID is written, and with none the four
                            // property elements are left out.
                            dtImm = Con.Execute("select * from tblimmpropertydetails where nCodeNo=" + Program.nCodeNo + " and nOwnerCode = " + dtchk.Rows[i]["nRecID"] + " order by nRecID", "tblimmpropertydetails");
                            if (dtImm.Rows.Count > 0)
                            {
                                sXml.Append("<pro_desc26_3>" + ClsCommon.SetXmlVal(dtImm.Rows[0]["cDescription"].ToString()) + "</pro_desc26_3>");
                                // House number, street and village are each trimmed, joined with
                                // spaces, and then passed through SetXmlVal.
                                sXml.Append("<pro_add26_4>" + ClsCommon.SetXmlVal(Convert.ToString(dtImm.Rows[0]["cHouseNo"].ToString().Trim() + " " + dtImm.Rows[0]["cStreet"].ToString().Trim() + " " + dtImm.Rows[0]["cVillage"].ToString().Trim() + "")) + "</pro_add26_4>");
                                // nExtValue goes into the interest element and nExtentInterest
                                // into the nature element, both raw.
                                sXml.Append("<est_interest26_6>" + dtImm.Rows[0]["nExtValue"].ToString() + "</est_interest26_6>");
                                sXml.Append("<nature_pro26_5>" + dtImm.Rows[0]["nExtentInterest"].ToString() + "</nature_pro26_5>");
                            }

                            // Status, nationality and PAN are appended raw at the end of each
                            // owner row, after any property fields.
                            sXml.Append("<b_status29_3>" + dtchk.Rows[i]["Status"].ToString() + "</b_status29_3>");
                            sXml.Append("<nationality29_4>" + dtchk.Rows[i]["Nationality"].ToString() + "</nationality29_4>");
                            sXml.Append("<pan_no29_5>" + dtchk.Rows[i]["PANNo"].ToString() + "</pan_no29_5>");
                            sXml.Append("</rowannexureA>");
                        }
                    }
                    sXml.Append("</tblannexureA>");
                    sXml.Append("</subformannexureA>");
                    sXml.Append("</sbfAnnexure2>");
                    #endregion

                    #region Annexure B
                    // Annexure B has one placeholder Row before its single data row.
                    sXml.Append("<sbfAnnxB>");
                    sXml.Append("<tblAnnxB>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    // Annexure B has a single rowAnnxB element. All signatory or owner fields
                    // below are appended inside that one row in sequence, so three people give
                    // three TxtName elements in the same row.
                    sXml.Append("<rowAnnxB>");
                    // This reads dtchk.Rows[0] when the query at 809 returned an owner row;
                    // otherwise the else branch runs.
                    if (dtchk.Rows.Count > 0 && dtchk.Rows[0]["IsAuthTI"].ToString() == "1")
                    {
                        // Every authorized-signatory row for the dealer is written in place of
                        // owner data. These aliases come from tblauthsignatory, not
                        // tblownerdetails.
                        DataTable dtAuth = new DataTable();
                        dtAuth = Con.Execute("Select cName as `Name`,cFather as `Father`, cStatus as `Status`,cRelation as `Relation`, cBldNo as `BldNo`, cBldName as `BldName`, cStreet  as  `Street`, cArea  as `Area`, cCity  as `City`, cPIN  as `PIN`, cDistrict  as `District`, cState  as `State`, cMobNo  as `MobNo`, cSTD  as `STD`,cPhone as `Phone`, cFax as `Fax`, cEmail as `Email`, cBldNoP as `BldNoP`, cBldNameP as `BldNameP`, cStreetP as `StreetP`, cAreaP as `AreaP`, cCityP as `CityP`, CpinP as `pinP`, cDistrictP as `DistrictP`, cStateP as `StateP`, cMobNoP as `MobNoP`, CstdP as `stdP`, cPhoneP as `PhoneP`, cFaxP as `FaxP`, cEmailP as `EmailP`,cSAnyother as `cSAnyother` from tblauthsignatory Where  nCodeNo ='" + Program.nCodeNo + "'", "tblauthsignatory");
                        for (int i = 0; i < dtAuth.Rows.Count; i++)
                        {
                            // Each signatory appends six elements in this order. The addresses use
                            // only the Area and AreaP values.
                            sXml.Append("<TxtName>" + ClsCommon.SetXmlVal(dtAuth.Rows[i]["Name"].ToString()) + "</TxtName>");
                            sXml.Append("<TxtFname>" + ClsCommon.SetXmlVal(dtAuth.Rows[i]["Father"].ToString()) + "</TxtFname>");
                            sXml.Append("<TxtResAdd>" + ClsCommon.SetXmlVal(dtAuth.Rows[i]["Area"].ToString()) + "</TxtResAdd>");
                            sXml.Append("<TxtPerAdd>" + ClsCommon.SetXmlVal(dtAuth.Rows[i]["AreaP"].ToString()) + "</TxtPerAdd>");
                            sXml.Append("<TxtPan>" + ClsCommon.SetXmlVal(dtAuth.Rows[i]["Relation"].ToString()) + "</TxtPan>");
                            sXml.Append("<TxtStatus>" + ClsCommon.SetXmlVal(dtAuth.Rows[i]["Status"].ToString()) + "</TxtStatus>");
                        }
                    }
                    else
                    {
                        // The else branch re-runs the same owner query. For each owner it writes
                        // name, guardian flag as cmbid, father's name and the two Area values, but
                        // no PAN or status element.
                        dtchk = Con.Execute("Select nRecID, cName as `Name`,cFromDate as `FromDate`, cToDate as `ToDate`,cFather as `Father`, cStatus as `Status`, cStatusCode as `StatusCode`, cPANNo" +
                       "  as  `PANNo`, nAge  as `Age`, nExtentInterest  as `ExtentInterest`, cNationality  as `Nationality`, nIsAuthBOD " +
                       " as `IsAuthBOD`, nIsAuthTI  as `IsAuthTI`, cBldNo  as `BldNo`, cBldName  as `BldName`,cStreet as `Street`, " +
                       "cArea as `Area`, cCity as `City`, cPIN as `PIN`, cDistrict as `District`, cState as `State`, cMobNo as `MobNo`, " +
                       "cSTD as `STD`, cPhone as `Phone`, cFax as `Fax`, cEmail as `Email`, cBldNoP as `BldNoP`, cBldNameP as `BldNameP`, " +
                       "cStreetP as `StreetP`, cAreaP as `AreaP`, cCityP as `CityP`, cPINP as `PINP`, cDistrictP as `DistrictP`, cStateP as `StateP`," +
                       " cMobNoP as `MobNoP`, cSTDP as `STDP`, cPhoneP as `PhoneP`, cFaxP as `FaxP`, cEmailP as `EmailP`,cGuardian as " +
                       "`Guardian`  from tblownerdetails Where  nCodeNo ='" + Program.nCodeNo + "'", "tblownerdetails");
                        if (dtchk.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtchk.Rows.Count; i++)
                            {
                                sXml.Append("<TxtName>" + ClsCommon.SetXmlVal(dtchk.Rows[i]["Name"].ToString()) + "</TxtName>");
                                sXml.Append("<cmbid>" + dtchk.Rows[i]["Guardian"].ToString() + "</cmbid>");
                                sXml.Append("<TxtFname>" + ClsCommon.SetXmlVal(dtchk.Rows[i]["Father"].ToString()) + "</TxtFname>");
                                sXml.Append("<TxtResAdd>" + ClsCommon.SetXmlVal(dtchk.Rows[i]["Area"].ToString()) + "</TxtResAdd>");
                                sXml.Append("<TxtPerAdd>" + ClsCommon.SetXmlVal(dtchk.Rows[i]["AreaP"].ToString()) + "</TxtPerAdd>");
                            }
                        }

                    }

                    sXml.Append("</rowAnnxB>");
                    sXml.Append("</tblAnnxB>");
                    sXml.Append("</sbfAnnxB>");
                    #endregion

                    #region AnnexureC - DMG
                    // Annexure C opens two nested wrappers. Sections C1 to C7 read the same table,
                    // tblAnnxcDMGToConsum, each with a different cType filter and its own serial
                    // numbering.
                    sXml.Append("<sbfAnnexureCP>");
                    sXml.Append("<sbfAnnexureC>");

                    #region AnnexC1
                    sXml.Append("<sbfAnnexC1>"); //subform2
                    sXml.Append("<tblAnnxC1Detail>");

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");

                    dt = new DataTable();
                    // C1 takes the DMG rows ordered by nID. This table has two placeholder rows,
                    // while C2 to C7 have three.
                    dt = Con.Execute("select * from tblAnnxcDMGToConsum where nCodeNo=" + Program.nCodeNo + " and cFinYear=" + Program.cFinYear + " and cType='DMG' order by nID", "CList");
                    // Each C1 to C7 row carries only a serial number from 1 and the commodity code
                    // through SetXmlVal.
                    for (int i = 1; i <= dt.Rows.Count; i++)
                    {
                        sXml.Append("<rowAnnxC1Detail>");

                        sXml.Append("<annxC1ser_no>" + i + "</annxC1ser_no>");
                        sXml.Append("<txtannxC1ComCode>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cCommodityCode"].ToString()) + "</txtannxC1ComCode>");

                        sXml.Append("</rowAnnxC1Detail>");
                    }
                    sXml.Append("</tblAnnxC1Detail>");
                    sXml.Append("</sbfAnnexC1>");
                    #endregion

                    #region AnnextureC2
                    dt = new DataTable();
                    // C2 reads the RMR rows. Running the query before the wrapper tags are
                    // appended does not change the output, since only the appends build the
                    // string.
                    dt = Con.Execute("select * from tblAnnxcDMGToConsum where nCodeNo=" + Program.nCodeNo + " and cFinYear=" + Program.cFinYear + " and cType='RMR' order by nID", "CList");

                    sXml.Append("<sbfAnnexC2>"); //subform2
                    sXml.Append("<tblAnnxC2Detail>");

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");



                    for (int i = 1; i <= dt.Rows.Count; i++)
                    {
                        sXml.Append("<rowAnnxC2Detail>");

                        sXml.Append("<annxC2ser_no>" + i + "</annxC2ser_no>");
                        sXml.Append("<txtannxC2ComCode>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cCommodityCode"].ToString()) + "</txtannxC2ComCode>");

                        sXml.Append("</rowAnnxC2Detail>");
                    }
                    sXml.Append("</tblAnnxC2Detail>");
                    sXml.Append("</sbfAnnexC2>");
                    #endregion

                    #region AnnexureC3
                    dt = new DataTable();
                    // C3 reads the BPWP rows, with the same row layout as C1 and C2.
                    dt = Con.Execute("select * from tblAnnxcDMGToConsum where nCodeNo=" + Program.nCodeNo + " and cFinYear=" + Program.cFinYear + " and cType='BPWP' order by nID", "CList");
                    sXml.Append("<sbfAnnexC3>");
                    sXml.Append("<tblAnnxC3Detail>");

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");

                    for (int i = 1; i <= dt.Rows.Count; i++)
                    {
                        sXml.Append("<rowAnnxC3Detail>");

                        sXml.Append("<annxC3ser_no>" + i + "</annxC3ser_no>");
                        sXml.Append("<txtannxC3ComCode>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cCommodityCode"].ToString()) + "</txtannxC3ComCode>");

                        sXml.Append("</rowAnnxC3Detail>");
                    }
                    sXml.Append("</tblAnnxC3Detail>");
                    sXml.Append("</sbfAnnexC3>");
                    #endregion

                    #region AnnexureC4
                    dt = new DataTable();
                    // C4 reads the CG rows. An empty result still writes the wrapper and three
                    // placeholders.
                    dt = Con.Execute("select * from tblAnnxcDMGToConsum where nCodeNo=" + Program.nCodeNo + " and cFinYear=" + Program.cFinYear + " and cType='CG' order by nID", "CG");
                    sXml.Append("<sbfAnnexC4>");
                    sXml.Append("<tblAnnxC4Detail>");

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");

                    for (int i = 1; i <= dt.Rows.Count; i++)
                    {
                        sXml.Append("<rowAnnxC4Detail>");

                        sXml.Append("<annxC4ser_no>" + i + "</annxC4ser_no>");
                        sXml.Append("<txtannxC4ComCode>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cCommodityCode"].ToString()) + "</txtannxC4ComCode>");

                        sXml.Append("</rowAnnxC4Detail>");
                    }
                    sXml.Append("</tblAnnxC4Detail>");
                    sXml.Append("</sbfAnnexC4>");
                    #endregion

                    #region AnnexureC5
                    dt = new DataTable();
                    // C5 reads the PM rows with the same layout.
                    dt = Con.Execute("select * from tblAnnxcDMGToConsum where nCodeNo=" + Program.nCodeNo + " and cFinYear=" + Program.cFinYear + " and cType='PM' order by nID", "PM");
                    sXml.Append("<sbfAnnexC5>");
                    sXml.Append("<tblAnnxC5Detail>");

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");

                    for (int i = 1; i <= dt.Rows.Count; i++)
                    {
                        sXml.Append("<rowAnnxC5Detail>");

                        sXml.Append("<annxC5ser_no>" + i + "</annxC5ser_no>");
                        sXml.Append("<txtannxC5ComCode>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cCommodityCode"].ToString()) + "</txtannxC5ComCode>");

                        sXml.Append("</rowAnnxC5Detail>");
                    }
                    sXml.Append("</tblAnnxC5Detail>");
                    sXml.Append("</sbfAnnexC5>");
                    #endregion

                    #region AnnexureC6
                    dt = new DataTable();
                    // C6 reads the FL rows with the same layout.
                    dt = Con.Execute("select * from tblAnnxcDMGToConsum where nCodeNo=" + Program.nCodeNo + " and cFinYear=" + Program.cFinYear + " and cType='FL' order by nID", "FL");
                    sXml.Append("<sbfAnnexC6>");
                    sXml.Append("<tblAnnxC6Detail>");

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");

                    for (int i = 1; i <= dt.Rows.Count; i++)
                    {
                        sXml.Append("<rowAnnxC6Detail>");

                        sXml.Append("<annxC6ser_no>" + i + "</annxC6ser_no>");
                        sXml.Append("<txtannxC6ComCode>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cCommodityCode"].ToString()) + "</txtannxC6ComCode>");

                        sXml.Append("</rowAnnxC6Detail>");
                    }
                    sXml.Append("</tblAnnxC6Detail>");
                    sXml.Append("</sbfAnnexC6>");
                    #endregion

                    #region AnnexureC7
                    dt = new DataTable();
                    // C7 reads the CS rows. It is the last section closed inside the Annexure C
                    // wrappers opened above.
                    dt = Con.Execute("select * from tblAnnxcDMGToConsum where nCodeNo=" + Program.nCodeNo + " and cFinYear=" + Program.cFinYear + " and cType='CS' order by nID", "CS");
                    sXml.Append("<sbfAnnexC7>");
                    sXml.Append("<tblAnnxC7Detail>");

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");

                    for (int i = 1; i <= dt.Rows.Count; i++)
                    {
                        sXml.Append("<rowAnnxC7Detail>");

                        sXml.Append("<annxC7ser_no>" + i + "</annxC7ser_no>");
                        sXml.Append("<txtannxC7ComCode>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cCommodityCode"].ToString()) + "</txtannxC7ComCode>");
                        sXml.Append("</rowAnnxC7Detail>");
                    }
                    sXml.Append("</tblAnnxC7Detail>");
                    sXml.Append("</sbfAnnexC7>");
                    #endregion
                    #endregion

                    #region AnnexureC - SPO
                    // This section is written inside the outer Annexure C wrappers. Its two
                    // placeholder rows precede the source-of-power rows.
                    sXml.Append("<sbfAnnexC8>");
                    sXml.Append("<tblAnnxC8Detail>");

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");

                    dt = new DataTable();
                    // Each source-of-power row writes a serial number from 1, then the source, the
                    // capacity and the nFSPG value, all through SetXmlVal.
                    dt = Con.Execute("select * from tblAnnxCSOP where nCodeNo=" + Program.nCodeNo + " and cFinYear='" + Program.cFinYear + "' order by nID", "SOP");
                    for (int i = 1; i <= dt.Rows.Count; i++)
                    {
                        sXml.Append("<rowAnnxC8Detail>");

                        sXml.Append("<annxC8ser_no>" + i + "</annxC8ser_no>");
                        sXml.Append("<ddlSource>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cSource"].ToString()) + "</ddlSource>");
                        sXml.Append("<txtcapacity>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cCapacityKVA"].ToString()) + "</txtcapacity>");
                        sXml.Append("<txtFStock>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["nFSPG"].ToString()) + "</txtFStock>");

                        sXml.Append("</rowAnnxC8Detail>");
                    }
                    sXml.Append("</tblAnnxC8Detail>");
                    sXml.Append("</sbfAnnexC8>");
                    #endregion

                    #region AnnexureC - Trade Mark
                    // The trade-mark section follows the same pattern: two placeholders, then one
                    // row per record ordered by nID.
                    sXml.Append("<sbfAnnexC9>");
                    sXml.Append("<tblAnnxC9Detail>");

                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");
                    sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");

                    dt = new DataTable();
                    dt = Con.Execute("select * from tblAnnxCTradeMark where nCodeNo=" + Program.nCodeNo + " and cFinYear='" + Program.cFinYear + "'  order by nID", "TM");
                    for (int i = 1; i <= dt.Rows.Count; i++)
                    {
                        sXml.Append("<rowAnnxC9Detail>");

                        sXml.Append("<annxC9ser_no>" + i + "</annxC9ser_no>");
                        sXml.Append("<txtannxC9ComCode>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cCode"].ToString()) + "</txtannxC9ComCode>");
                        sXml.Append("<txtTradeMark>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cTradeMark"].ToString()) + "</txtTradeMark>");
                        sXml.Append("<txtISIMark>" + ClsCommon.SetXmlVal(dt.Rows[i - 1]["cISIMark"].ToString()) + "</txtISIMark>");
                        // cISCert must equal "True", the text a boolean cell converts to. Any
                        // other value, such as "1", "False" or empty, writes N.
                        if (dt.Rows[i - 1]["cISCert"].ToString() == "True")
                        {
                            sXml.Append("<chkRegistered>Y</chkRegistered>");
                        }
                        else
                        {
                            sXml.Append("<chkRegistered>N</chkRegistered>");
                        }

                        sXml.Append("</rowAnnxC9Detail>");
                    }
                    sXml.Append("</tblAnnxC9Detail>");
                    sXml.Append("</sbfAnnexC9>");
                    #endregion

                    // These closing tags end both Annexure C wrappers, after every C section has
                    // been appended.
                    sXml.Append("</sbfAnnexureC>");
                    sXml.Append("</sbfAnnexureCP>");


                    DataTable ADDReg1 = new DataTable();
                    // The registration is read again into ADDReg1, and row 0 is indexed without a
                    // count check, relying on the same registration row as ADDReg.
                    ADDReg1 = Con.Execute("Select * from tblregistration where nCodeNo=" + Program.nCodeNo + "", "reg");
                    // Only nWACST exactly "1" writes rblcstYesNo and the two CST sections. Any
                    // other value omits rblcstYesNo entirely rather than writing 0, and also skips
                    // sbfcstdetail and sbfCST.
                    if (ADDReg1.Rows[0]["nWACST"].ToString()=="1")
                    {
                        sXml.Append("<rblcstYesNo>1</rblcstYesNo>");
                        DataTable dtCST = new DataTable();
                        // CST details for the year, of which only row 0 is used. With no row,
                        // sbfcstdetail is left out, but the category table below may still be
                        // written.
                        dtCST = Con.Execute("select * from TblFormCST where nCodeNo=" + Program.nCodeNo + " and cFinYear=" + Program.cFinYear + " ", "dtchk");
                        if (dtCST.Rows.Count > 0)
                        {
                            sXml.Append("<sbfcstdetail>");
                            sXml.Append("<ddlCSTList>" + ClsCommon.SetXmlVal(dtCST.Rows[0]["cUnderSection"].ToString()) + "</ddlCSTList>");
                            sXml.Append("<txtCSTParticulars>" + ClsCommon.SetXmlVal(dtCST.Rows[0]["cForceDealer"].ToString()) + "</txtCSTParticulars>");
                            // nMember exactly "1" writes Commercial Body. Anything else, including
                            // empty, writes Trade Association.
                            if (dtCST.Rows[0]["nMember"].ToString() == "1")
                            {
                                sXml.Append("<ddlCSTMember>Commercial Body</ddlCSTMember>");
                            }
                            else
                            {
                                sXml.Append("<ddlCSTMember>Trade Association</ddlCSTMember>");
                            }
                            sXml.Append("<dtfCSTFirstSale>" + dtCST.Rows[0]["cDateInter"].ToString() + "</dtfCSTFirstSale>");
                            sXml.Append("<dtfCSTFirstSale>" + dtCST.Rows[0]["cDateInter"].ToString() + "</dtfCSTFirstSale>");
                            sXml.Append("<TextField1>" + ClsCommon.SetXmlVal(dtCST.Rows[0]["cNameMang"].ToString()) + "</TextField1>");
                            sXml.Append("<dddlCSTAccount>" + ClsCommon.SetXmlVal(dtCST.Rows[0]["cAccountSales"].ToString()) + "</dddlCSTAccount>");
                            // nBType and cClsGoodsFrmPwr are appended raw. The neighbouring text
                            // fields go through SetXmlVal.
                            sXml.Append("<rblWM>" + dtCST.Rows[0]["nBType"].ToString() + "</rblWM>");
                            sXml.Append("<txtMPE>" + dtCST.Rows[0]["cClsGoodsFrmPwr"].ToString() + "</txtMPE>");
                            sXml.Append("<txtcstwholly>" + ClsCommon.SetXmlVal(dtCST.Rows[0]["cWholly"].ToString()) + "</txtcstwholly>");
                            sXml.Append("<txtcstMainly>" + ClsCommon.SetXmlVal(dtCST.Rows[0]["cMainly"].ToString()) + "</txtcstMainly>");
                            sXml.Append("<txtcstPartly>" + ClsCommon.SetXmlVal(dtCST.Rows[0]["cPartly"].ToString()) + "</txtcstPartly>");
                            sXml.Append("</sbfcstdetail>");
                        }

                        DataTable dtchk1 = new DataTable();
                        // Category rows come from tblCatgSec16 here, a different table from the
                        // business-detail table held in dtCatgSec16. The section is written only
                        // when at least one row exists.
                        dtchk1 = Con.Execute("Select * from tblCatgSec16 where nCodeNo=" + Program.nCodeNo + " and cFinYear=" + Program.cFinYear + " order by nID", "Cat16");
                        if (dtchk1.Rows.Count > 0)
                        {
                            sXml.Append("<sbfCST>");
                            sXml.Append("<tblcstDetail>");
                            sXml.Append("<Row xfa:dataNode=\"dataGroup\"/>");

                            // Each category row writes a serial number from 1, then the activity,
                            // the commodity code and the description, all through SetXmlVal.
                            for (int i = 1; i <= dtchk1.Rows.Count; i++)
                            {
                                sXml.Append("<rowcstDetail>");
                                sXml.Append("<cstser_no>" + i + "</cstser_no>");
                                sXml.Append("<txtCSTCategory>" + ClsCommon.SetXmlVal(dtchk1.Rows[i - 1]["cActivity"].ToString()) + "</txtCSTCategory>");
                                sXml.Append("<txtCSTComCode>" + ClsCommon.SetXmlVal(dtchk1.Rows[i - 1]["nCode"].ToString()) + "</txtCSTComCode>");
                                sXml.Append("<txtDescription>" + ClsCommon.SetXmlVal(dtchk1.Rows[i - 1]["cDescCommodity"].ToString()) + "</txtDescription>");
                                sXml.Append("</rowcstDetail>");
                            }

                            sXml.Append("</tblcstDetail>");
                            sXml.Append("</sbfCST>");
                        }
                    }
                }

                // These two closing tags balance the root and xfa:data openings. They are reached
                // on every successful path, whether or not the checklist-dependent part was
                // written.
                sXml.Append("</root>");
                sXml.Append("</xfa:data>");

                // The builder becomes a string only here at the end, so an exception anywhere
                // earlier discards everything built so far.
                return sXml.ToString();
            }
            catch (Exception ex)
            {
                // Any exception, including a missing column or a row index past the end of a
                // table, is shown only by its message. It becomes an empty result, the same value
                // callers get in the no-registration case.
                MessageBox.Show(ex.Message);
                return "";
            }
        }
    }
}
