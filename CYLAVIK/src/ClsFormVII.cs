/*
 * Builds a filled-in registration application document from one client's stored data and opens it
 * for viewing. RptFormVII loads the client master row and the applicant record, opens a template,
 * and fills numbered fields and template tables section by section. Each section runs its own
 * query and grows its template table when there are more rows than the template holds. Every query
 * is keyed on the current client code, and the commodity and checklist queries also use the
 * financial year, period, return and office held in Program. The method returns an empty string
 * once the document is shown, or a message when client, applicant or registration data is missing,
 * and in that case it never reaches ShowWord.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYLAVIK.Forms;


namespace CYLAVIK
{
    /// <summary>
    /// Holds no fields: each call creates its own connection and dataset, so the report can be
    /// built again without any reset.
    /// </summary>
    class ClsFormVII
    {
        /// <summary>
        /// Fills the template in document order. Each query result is merged into DS under its own
        /// table name (CM, OD, TABP, RG, ABD and others), and later sections read tables loaded
        /// earlier; for example, RG and ABD are read again near the end.
        /// </summary>
        public string RptFormVII()
        {

            DbConnection Con=new DbConnection();
            DataSet DS = new DataSet();

            // The client master row becomes table CM. Its column list comes from
            // ClsSecurity.GFSFields, and later lines read cCircle, cClientName, cStatus, Address,
            // RegAddress, cPIN and cPINR from it.
            DS.Merge(Con.Execute("Select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fAll) + "," +
                ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo, "CM"));
            // When there is no client row, the method stops before any template is opened.
            if (DS.Tables["CM"].Rows.Count == 0)
            {
                return "Please Create a client in Client Master, and try again";
            }

            // nAppID selects the applicant. A non-negative value is a tblauthsignatory record id,
            // and a negative value is a tblownerdetails id carrying a minus sign, matching the '-'
            // prefix given to owner ids in the ANNB query further down.
            string nOwnerID = Con.ExecuteResult("select nAppID from tblregistration where nCodeNo=" + Program.nCodeNo);
            // An empty result is treated as id 0, which sends the lookup to the signatory branch
            // with nRecID=0.
            if(nOwnerID=="")
                nOwnerID="0";

            // Example: nAppID "12" loads signatory 12, while "-7" loads owner 7 once the minus is
            // stripped.
            if (ClsCommon.val(nOwnerID) >= 0)
            {
                // cStatusCode is selected as an empty literal, so the status-code boxes at table
                // 105 are skipped for a signatory. cAddressP is built from the unsuffixed address
                // columns and cAddress from the P-suffixed ones.
                DS.Merge(Con.Execute("select *,'' as cStatusCode,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddressP,concat_ws(', ',cBldNoP,cBldNameP,cStreetP,cAreaP,cCityP,cDistrictP,cStateP)cAddress,cSAnyother from tblauthsignatory where nCodeNo=" + Program.nCodeNo + " and nRecID=" + nOwnerID, "OD"));
            }
            else
            {
                // Removing the sign turns the stored negative id back into the owner's nRecID.
                nOwnerID = nOwnerID.Replace("-","");
                DS.Merge(Con.Execute("select *,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddressP,concat_ws(', ',cBldNoP,cBldNameP,cStreetP,cAreaP,cCityP,cDistrictP,cStateP)cAddress from tblownerdetails where nCodeNo=" + Program.nCodeNo + " and nRecID=" + nOwnerID, "OD"));                
            }
            // Both branches merge into OD, so the rest of the method reads the applicant in the
            // same way whichever table it came from.
            if (DS.Tables["OD"].Rows.Count == 0)
            {
                return "Please Create a Owner or fill Registration details in Client Master, and try again";
            }



            // The template opens here, before the registration check further down, so a return at
            // that check leaves this document filled in part and not shown.
            KDKWord.KDKWord Rpt = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\FormVII.ZEN");

            Rpt.SetFieldText(100, DS.Tables["CM"].Rows[0]["cCircle"].ToString()); //Circle
            Rpt.SetFieldText(101, " " + DS.Tables["OD"].Rows[0]["cName"].ToString().ToUpper() + " "); //Name of firm
            Rpt.SetFieldText(102, " " + DS.Tables["OD"].Rows[0]["cFather"].ToString().ToUpper() + " "); //Father's Name
            // An 'Any other' status is shown by its free-text description in cSAnyother rather
            // than the words 'Any other'. The same text goes to seven places, some upper-cased and
            // some as stored.
            if (DS.Tables["OD"].Rows[0]["cStatus"].ToString() == "Any other")
            {
                Rpt.SetFieldText(103, " " + DS.Tables["OD"].Rows[0]["cSAnyother"].ToString().ToUpper() + " "); //Status                
                Rpt.SetFieldText(154, " " + DS.Tables["OD"].Rows[0]["cSAnyother"].ToString().ToUpper() + " "); //Status of Applicat Cont
                Rpt.SetFieldText(167, " " + DS.Tables["OD"].Rows[0]["cSAnyother"].ToString() + " "); //Partner/Proprietor - I
                Rpt.SetFieldText(165, " " + DS.Tables["OD"].Rows[0]["cSAnyother"].ToString() + " "); //Partner/Proprietor - II

                Rpt.TableText(143, 2, 5, " " + DS.Tables["OD"].Rows[0]["cSAnyother"].ToString().ToUpper() + " "); //Status of applicant
                Rpt.SetFieldText(169, " " + DS.Tables["OD"].Rows[0]["cSAnyother"].ToString() + " "); //Status of INdividual
                Rpt.SetFieldText(206, " " + DS.Tables["OD"].Rows[0]["cSAnyother"].ToString() + " "); //Status of SOle PRoprietorship
            }
            else
            {
                Rpt.SetFieldText(103, " " + DS.Tables["OD"].Rows[0]["cStatus"].ToString().ToUpper() + " "); //Status                
                Rpt.SetFieldText(154, " " + DS.Tables["OD"].Rows[0]["cStatus"].ToString().ToUpper() + " "); //Status of Applicat Cont
                Rpt.SetFieldText(167, " " + DS.Tables["OD"].Rows[0]["cStatus"].ToString() + " "); //Partner/Proprietor - I
                Rpt.SetFieldText(165, " " + DS.Tables["OD"].Rows[0]["cStatus"].ToString() + " "); //Partner/Proprietor - II

                Rpt.TableText(143, 2, 5, " " + DS.Tables["OD"].Rows[0]["cStatus"].ToString().ToUpper() + " "); //Status of applicant
                Rpt.SetFieldText(169, " " + DS.Tables["OD"].Rows[0]["cStatus"].ToString() + " "); //Status of INdividual
                Rpt.SetFieldText(206, " " + DS.Tables["OD"].Rows[0]["cStatus"].ToString() + " "); //Status of SOle PRoprietorship
            }

            // Field 104 gets the client name from the master row, not from the applicant.
            Rpt.SetFieldText(104, " " + DS.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " "); //Place Of Business

            Rpt.SetFieldText(152, " " + DS.Tables["OD"].Rows[0]["cName"].ToString().ToUpper() + " "); //Name of firm COntinue
            Rpt.SetFieldText(153, " " + DS.Tables["OD"].Rows[0]["cFather"].ToString().ToUpper() + " "); //Father's Name HIndi

            // Each FillBlockText call writes a value into the boxed cells of a template table,
            // here tables 101 to 111, and the trailing numbers are passed to ClsCommon as they
            // stand. Tables 103, 104, 106 and 111 each get two calls: one for the PIN with the
            // extra arguments 13 and 22, and one for the address.
            ClsCommon.FillBlockText(Rpt, DS.Tables["OD"].Rows[0]["cName"].ToString().ToUpper(), 101, 3, 22);
            ClsCommon.FillBlockText(Rpt, DS.Tables["OD"].Rows[0]["cFather"].ToString().ToUpper(), 102, 3, 22);
            ClsCommon.FillBlockText(Rpt, "PIN-" + DS.Tables["OD"].Rows[0]["cPINP"].ToString().ToUpper(), 103, 3, 13, 22, false);
            ClsCommon.FillBlockText(Rpt, DS.Tables["OD"].Rows[0]["cAddress"].ToString().ToUpper(), 103, 3, 22);
            ClsCommon.FillBlockText(Rpt, "PIN-" + DS.Tables["OD"].Rows[0]["cPIN"].ToString().ToUpper(), 104, 3, 13, 22, false);
            ClsCommon.FillBlockText(Rpt, DS.Tables["OD"].Rows[0]["cAddressP"].ToString().ToUpper(), 104, 3, 22);


            // Only filled when the applicant query supplies a non-empty status code.
            if(DS.Tables["OD"].Rows[0]["cStatusCode"].ToString() != "")
                ClsCommon.FillBlockText(Rpt, DS.Tables["OD"].Rows[0]["cStatusCode"].ToString(), 105, 3, 5, false);

            ClsCommon.FillBlockText(Rpt, "PIN-" + DS.Tables["CM"].Rows[0]["cPIN"].ToString().ToUpper(), 106, 4, 13, 22, false);
            ClsCommon.FillBlockText(Rpt, DS.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 106, 3, 22);
            // The STD code and phone number are joined with no separator; '0522' and '1234567'
            // become '05221234567'.
            ClsCommon.FillBlockText(Rpt, DS.Tables["CM"].Rows[0]["cSTD"].ToString() + DS.Tables["CM"].Rows[0]["cPhone"].ToString(), 107, 3, 22, false);
            ClsCommon.FillBlockText(Rpt, DS.Tables["CM"].Rows[0]["cMobNo"].ToString().ToUpper(), 108, 3, 22, false);
            // The e-mail is lower-cased, while the other contact values are upper-cased.
            ClsCommon.FillBlockText(Rpt, DS.Tables["CM"].Rows[0]["ceMail"].ToString().ToLower(), 109, 3, 22, false);
            ClsCommon.FillBlockText(Rpt, DS.Tables["CM"].Rows[0]["cFax"].ToString().ToUpper(), 110, 3, 22, false);
            ClsCommon.FillBlockText(Rpt, "PIN-" + DS.Tables["CM"].Rows[0]["cPINR"].ToString().ToUpper(), 111, 4, 13, 22, false);
            ClsCommon.FillBlockText(Rpt, DS.Tables["CM"].Rows[0]["RegAddress"].ToString().ToUpper(), 111, 3, 22);


            // Additional places of business. The two concat_ws columns have no alias, so the loop
            // below reads them by position 0 and 1, then rent at position 2 and date on rent at
            // position 3.
            DS.Merge(Con.Execute("Select concat_ws(', ',cBldNoName,cStreet,cArea,cCity,cState),concat_ws(', ',cOwnerName,cOwnerAddress),cRentPM,cDateOnRent from tbladdbusplace where nCodeNo=" + Program.nCodeNo, "TABP"));

            // Template table 113 has its first data row at row 3. For each later place, a row is
            // inserted below the previous data row before writing; j=0 writes row 3, and j=1
            // inserts below row 3 and writes row 4.
            for (int j = 0; j < DS.Tables["TABP"].Rows.Count; j++)
            {
                if (j > 0)
                {
                    Rpt.AddTableRow(113, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                }
                Rpt.TableText(113, j + 3, 2, (j + 1) + ".");
                Rpt.TableText(113, j + 3, 3, DS.Tables["TABP"].Rows[j][0].ToString().ToUpper());
                Rpt.TableText(113, j + 3, 4, DS.Tables["TABP"].Rows[j][1].ToString().ToUpper());

                Rpt.TableText(113, j + 3, 5, DS.Tables["TABP"].Rows[j][2].ToString().ToUpper());
                Rpt.TableText(113, j + 3, 6, DS.Tables["TABP"].Rows[j][3].ToString().ToUpper());

            }
            // Exactly one constitution box among fields 105 to 113 is ticked. The comparison is
            // upper-cased, so 'Private Ltd.' matches. BOI and AOP share field 112, and any status
            // not listed, including an empty one, falls to field 113.
            switch (DS.Tables["CM"].Rows[0]["cStatus"].ToString().ToUpper())
            {
                case "INDIVIDUAL":
                    // 'þ' is the mark written for every ticked box in this document.
                    Rpt.SetFieldText(105, "þ");
                    break;
                case "PARTNERSHIP":
                    Rpt.SetFieldText(106, "þ");
                    break;
                case "HUF":
                    Rpt.SetFieldText(107, "þ");
                    break;
                case "PRIVATE LTD.":
                    Rpt.SetFieldText(108, "þ");
                    break;
                case "COOPERATIVE":
                    Rpt.SetFieldText(109, "þ");
                    break;
                case "PUBLIC LTD.":
                    Rpt.SetFieldText(110, "þ");
                    break;
                case "CLUB":
                    Rpt.SetFieldText(111, "þ");
                    break;
                case "BOI":
                case "AOP":
                    Rpt.SetFieldText(112, "þ");
                    break;
                default:
                    Rpt.SetFieldText(113, "þ");
                    break;
            }


            // RG is the registration row. If it is missing, the method returns here after filling
            // part of the document but before showing it.
            DS.Merge(Con.Execute("select * from tblregistration where nCodeNo=" + Program.nCodeNo, "RG"));
            if (DS.Tables["RG"].Rows.Count == 0)
            {
                return "Please fill Registration details in Client Master, and try again";
            }
            // nRegType "0" ticks field 115 and "1" ticks 114. Anything else ticks 116, including a
            // null value, because DBNull converts to an empty string.
            switch (DS.Tables["RG"].Rows[0]["nRegType"].ToString().ToUpper())
            {
                case "0":
                    Rpt.SetFieldText(115, "þ");
                    break;
                case "1":
                    Rpt.SetFieldText(114, "þ");
                    break;
                default:
                    Rpt.SetFieldText(116, "þ");
                    break;
            }
            // ABD is optional. When it has no row, the business-nature ticks, turnover, dates and
            // power sections below are all skipped.
            DS.Merge(Con.Execute("select * from tblAddBusDetails where nCodeNo=" + Program.nCodeNo, "ABD"));
            if (DS.Tables["ABD"].Rows.Count > 0)
            {
                // Slashes are removed, so a date stored as dd/MM/yyyy fills the boxes as eight
                // digits.
                ClsCommon.FillBlockText(Rpt, DS.Tables["ABD"].Rows[0]["cDateOfCommOfBusiness"].ToString().Replace("/", ""), 117, 3, 22, false);

                // Each flag is a separate tick, so more than one nature of business can be marked.
                // A flag counts only when its text is exactly "1".
                if (DS.Tables["ABD"].Rows[0]["nIsWholeseller"].ToString() == "1")
                    Rpt.SetFieldText(117, "þ");
                if (DS.Tables["ABD"].Rows[0]["nIsRetail"].ToString() == "1")
                    Rpt.SetFieldText(118, "þ");
                if (DS.Tables["ABD"].Rows[0]["nIsManufacturer"].ToString() == "1")
                    Rpt.SetFieldText(119, "þ");
                if (DS.Tables["ABD"].Rows[0]["nIsImporter"].ToString() == "1")
                    Rpt.SetFieldText(120, "þ");
                if (DS.Tables["ABD"].Rows[0]["nIsCommissionAgent"].ToString() == "1")
                    Rpt.SetFieldText(121, "þ");
                if (DS.Tables["ABD"].Rows[0]["nIsWorksContract"].ToString() == "1")
                    Rpt.SetFieldText(122, "þ");
                if (DS.Tables["ABD"].Rows[0]["nIsTRGoods"].ToString() == "1")
                    Rpt.SetFieldText(123, "þ");
                if (DS.Tables["ABD"].Rows[0]["nIsHirePurchase"].ToString() == "1")
                    Rpt.SetFieldText(124, "þ");
                if (DS.Tables["ABD"].Rows[0]["nIsOther"].ToString() == "1")
                    Rpt.SetFieldText(125, "þ");

                // cWAMaintained is matched against two exact texts; any other value ticks neither
                // box.
                if (DS.Tables["ABD"].Rows[0]["cWAMaintained"].ToString() == "On Computer")
                    Rpt.SetFieldText(126, "þ");
                if (DS.Tables["ABD"].Rows[0]["cWAMaintained"].ToString() == "Manually")
                    Rpt.SetFieldText(127, "þ");
            }

            // Commodity codes for the current client, year, period and return. Because of the left
            // join, a detail row with no matching master row gives a null code.
            DS.Merge(Con.Execute("Select MAS.cCode from tblcommoditydetails  DTL left join tblcommoditymaster MAS on DTL.cCommID=MAS.nRecID where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "'", "COMM"));

            // Codes are laid out two per row in table 121. Even j opens a new row and fills cells
            // 2 and 3–10, and odd j fills cells 11 and 12–19 of that row. With five codes, rows 1
            // and 2 are full and row 3 has only its left half. A row is appended once COLTBL
            // passes the template's row count.
            int COLTBL = 0;
            for (int j = 0; j < DS.Tables["COMM"].Rows.Count; j++)
            {
                if (j % 2 == 0)
                {
                    COLTBL += 1;
                    if (COLTBL > Rpt.ctl.Tables[121].Rows.Count)
                        Rpt.AddTableRow(121, COLTBL - 1, 1, TXTextControl.TableAddPosition.BelowRow);
                    Rpt.TableText(121, COLTBL, 2, (j + 1) + "-");
                    ClsCommon.FillBlockText(Rpt, DS.Tables["COMM"].Rows[j][0].ToString(), 121, COLTBL, 3, 10, false);


                }
                else
                {
                    Rpt.TableText(121, COLTBL, 11, (j + 1) + "-");
                    ClsCommon.FillBlockText(Rpt, DS.Tables["COMM"].Rows[j][0].ToString(), 121, COLTBL, 12, 19, false);
                }
            }
            // Business descriptions use the same two-per-row layout in table 124, with the serial
            // and text together in cell 2 or cell 3.
            DS.Merge(Con.Execute("select cDescription from tbldescription where cTableID='BD' and nCodeNo = '" + Program.nCodeNo + "'", "DESC"));
            COLTBL = 0;
            for (int j = 0; j < DS.Tables["DESC"].Rows.Count; j++)
            {
                if (j % 2 == 0)
                {
                    COLTBL += 1;
                    if (COLTBL > Rpt.ctl.Tables[124].Rows.Count)
                        Rpt.AddTableRow(124, COLTBL - 1, 1, TXTextControl.TableAddPosition.BelowRow);
                    Rpt.TableText(124, COLTBL, 2, (j + 1) + "- " + DS.Tables["DESC"].Rows[j][0].ToString());
                }
                else
                {
                    Rpt.TableText(124, COLTBL, 3, (j + 1) + "- " + DS.Tables["DESC"].Rows[j][0].ToString());
                }
            }

            // Bank rows start at row 2 of table 126. A row is added whenever the target row index
            // reaches the table's current row count, so the template grows as accounts are added.
            DS.Merge(Con.Execute("select *,concat_ws(', ',cBankName,cBranchName,cAddress) cName from tblbankdetails where nCodeNo = '" + Program.nCodeNo + "'", "BANK"));

            for (int j = 0; j < DS.Tables["BANK"].Rows.Count; j++)
            {
                if (j + 2 >= Rpt.ctl.Tables[126].Rows.Count)
                    Rpt.AddTableRow(126, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                Rpt.TableText(126, j + 2, 2, (j + 1) + ".");
                Rpt.TableText(126, j + 2, 3, DS.Tables["BANK"].Rows[j]["cName"].ToString().ToUpper());
                Rpt.TableText(126, j + 2, 4, DS.Tables["BANK"].Rows[j]["cAcType"].ToString().ToUpper());
                Rpt.TableText(126, j + 2, 5, DS.Tables["BANK"].Rows[j]["cAcNo"].ToString().ToUpper());
            }

            // Estimated turnover and the first purchase and sale dates each go into cell 3 of
            // their own table, 127 to 129.
            if (DS.Tables["ABD"].Rows.Count > 0)
            {
                Rpt.TableText(127, 1, 3, DS.Tables["ABD"].Rows[0]["nAnnualEstimatedTurn"].ToString().ToUpper());
                Rpt.TableText(128, 1, 3, DS.Tables["ABD"].Rows[0]["cDAteOfFirstPurchase"].ToString().ToUpper());
                Rpt.TableText(129, 1, 3, DS.Tables["ABD"].Rows[0]["cDAteOfFirstSale"].ToString().ToUpper());
            }

            // Fee and challan details come from the registration row. The late fee goes on row 2
            // and the rest on row 3.
            Rpt.TableText(131, 2, 4, DS.Tables["RG"].Rows[0]["nCHLateFee"].ToString().ToUpper());
            Rpt.TableText(131, 3, 4, DS.Tables["RG"].Rows[0]["nCHRegFee"].ToString().ToUpper());
            Rpt.TableText(131, 3, 5, DS.Tables["RG"].Rows[0]["cCHNo"].ToString().ToUpper());
            Rpt.TableText(131, 3, 6, DS.Tables["RG"].Rows[0]["cCHDate"].ToString().ToUpper());
            Rpt.TableText(131, 3, 7, DS.Tables["RG"].Rows[0]["cCHBankName"].ToString().ToUpper());


            // Each registration under another law ticks its box only on an exact match of cName.
            // Names not in the list tick nothing, and a repeated name ticks the same box again.
            DS.Merge(Con.Execute("select * from tblRegDetails where nCodeNo = '" + Program.nCodeNo + "'", "RegDetails"));

            for (int j = 0; j < DS.Tables["RegDetails"].Rows.Count; j++)
            {
                if (DS.Tables["RegDetails"].Rows[j]["cName"].ToString() == "Shop Orcommercial Establishment Act")
                    Rpt.SetFieldText(128, "þ");
                else if (DS.Tables["RegDetails"].Rows[j]["cName"].ToString() == "Mandi Act")
                    Rpt.SetFieldText(129, "þ");
                else if (DS.Tables["RegDetails"].Rows[j]["cName"].ToString() == "Registrar Of Firms&Society Act")
                    Rpt.SetFieldText(130, "þ");
                else if (DS.Tables["RegDetails"].Rows[j]["cName"].ToString() == "Service Tax Act")
                    Rpt.SetFieldText(131, "þ");
                else if (DS.Tables["RegDetails"].Rows[j]["cName"].ToString() == "Industry Department")
                    Rpt.SetFieldText(132, "þ");
                else if (DS.Tables["RegDetails"].Rows[j]["cName"].ToString() == "Central Excise Act")
                    Rpt.SetFieldText(133, "þ");
                else if (DS.Tables["RegDetails"].Rows[j]["cName"].ToString() == "Drugs & Cosment Act")
                    Rpt.SetFieldText(134, "þ");
                else if (DS.Tables["RegDetails"].Rows[j]["cName"].ToString() == "Roc Act")
                    Rpt.SetFieldText(135, "þ");
                else if (DS.Tables["RegDetails"].Rows[j]["cName"].ToString() == "With Kvic Or Kvib")
                    Rpt.SetFieldText(136, "þ");
                else if (DS.Tables["RegDetails"].Rows[j]["cName"].ToString() == "Others")
                    Rpt.SetFieldText(137, "þ");
            }

            // Immovable property is joined to its owner on both record id and client code, so each
            // property shows the name of its owner within the same client.
            DS.Merge(Con.Execute("select T2.cName,cDescription,concat_ws(', ',T1.cHouseNo,T1.cStreet,T1.cVillage,T1.cCity,T1.cDistrict) cAdd,T1.nExtentInterest,nExtValue " +
                " From tblimmpropertydetails T1 inner join tblownerdetails T2 on T1.nOwnerCode=T2.nRecID and T1.nCodeNo=T2.nCodeNo Where T1.nCodeNo='" + Program.nCodeNo + "' and T2.nCodeNo='" + Program.nCodeNo + "'", "IMMP"));
            for (int j = 0; j < DS.Tables["IMMP"].Rows.Count; j++)
            {
                if (j + 2 >= Rpt.ctl.Tables[135].Rows.Count)
                    Rpt.AddTableRow(135, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                Rpt.TableText(135, j + 3, 2, (j + 1) + ".");
                Rpt.TableText(135, j + 3, 3, DS.Tables["IMMP"].Rows[j]["cName"].ToString().ToUpper());
                Rpt.TableText(135, j + 3, 4, DS.Tables["IMMP"].Rows[j]["cDescription"].ToString().ToUpper());
                Rpt.TableText(135, j + 3, 5, DS.Tables["IMMP"].Rows[j]["cAdd"].ToString().ToUpper());
                Rpt.TableText(135, j + 3, 6, DS.Tables["IMMP"].Rows[j]["nExtentInterest"].ToString().ToUpper());
                Rpt.TableText(135, j + 3, 7, DS.Tables["IMMP"].Rows[j]["nExtValue"].ToString().ToUpper());
            }

            // nIsJWDone and nIsJWOuts are each a yes/no pair: "1" ticks the first box, and any
            // other value ticks the second.
            if (DS.Tables["RG"].Rows[0]["nIsJWDone"].ToString() == "1")
                Rpt.SetFieldText(138, "þ");
            else
                Rpt.SetFieldText(139, "þ");

            if (DS.Tables["RG"].Rows[0]["nIsJWOuts"].ToString() == "1")
                Rpt.SetFieldText(140, "þ");
            else
                Rpt.SetFieldText(141, "þ");

            // ODList holds every owner of the client, with the name and residential address joined
            // as 'name : address'. The loop reads its columns by position 0 to 3.
            DS.Merge(Con.Execute("select concat_ws(' : ',cName,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState))cAddress,cStatus,cNationality,cPANNo from tblownerdetails where nCodeNo=" + Program.nCodeNo, "ODList"));

            for (int j = 0; j < DS.Tables["ODList"].Rows.Count; j++)
            {
                if (j + 2 >= Rpt.ctl.Tables[139].Rows.Count)
                    Rpt.AddTableRow(139, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                Rpt.TableText(139, j + 3, 2, (j + 1) + ".");
                Rpt.TableText(139, j + 3, 3, DS.Tables["ODList"].Rows[j][0].ToString().ToUpper());
                Rpt.TableText(139, j + 3, 4, DS.Tables["ODList"].Rows[j][1].ToString().ToUpper());
                Rpt.TableText(139, j + 3, 5, DS.Tables["ODList"].Rows[j][2].ToString().ToUpper());
                Rpt.TableText(139, j + 3, 6, DS.Tables["ODList"].Rows[j][3].ToString().ToUpper());
            }

            // Outstanding dues per owner. cSum adds the four amounts with nulls counted as 0, so
            // 100, null, 50, null gives 150. The left join keeps dues whose owner record is
            // missing, and those rows show an empty name.
            DS.Merge(Con.Execute("Select cName,nUPTTAct,nCSTAct,nUPTax,nUPVat,ifnull(nUPTTAct,0)+ifnull(nCSTAct,0)+ifnull(nUPTax,0)+ifnull(nUPVat,0)cSum from tblOutstandDues OU left join tblownerdetails OD on OU.nOwnerCode=OD.nRecId and OD.nCodeNo='" + Program.nCodeNo + "' where OU.nCodeNo='" + Program.nCodeNo + "'", "OutD"));

            for (int j = 0; j < DS.Tables["OutD"].Rows.Count; j++)
            {
                if (j + 2 >= Rpt.ctl.Tables[141].Rows.Count)
                    Rpt.AddTableRow(141, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                Rpt.TableText(141, j + 2, 1, (j + 1) + ".");
                Rpt.TableText(141, j + 2, 2, DS.Tables["OutD"].Rows[j][0].ToString().ToUpper());
                Rpt.TableText(141, j + 2, 3, DS.Tables["OutD"].Rows[j][1].ToString().ToUpper());
                Rpt.TableText(141, j + 2, 4, DS.Tables["OutD"].Rows[j][2].ToString().ToUpper());
                Rpt.TableText(141, j + 2, 5, DS.Tables["OutD"].Rows[j][3].ToString().ToUpper());
                Rpt.TableText(141, j + 2, 6, DS.Tables["OutD"].Rows[j][4].ToString().ToUpper());
                Rpt.TableText(141, j + 2, 7, DS.Tables["OutD"].Rows[j][5].ToString().ToUpper());
            }

            // Tables 143 and 144 carry today's date as dd/MM/yyyy and the applicant's city from
            // OD. Table 144 also takes the cI… fields of the registration row.
            Rpt.TableText(143, 1, 2, " " + DateTime.Now.Date.ToString("dd/MM/yyyy"));

            Rpt.TableText(143, 2, 2, " " + DS.Tables["OD"].Rows[0]["cCity"].ToString().ToUpper() + " ");

            Rpt.TableText(144, 1, 2, " " + DateTime.Now.Date.ToString("dd/MM/yyyy"));
            Rpt.TableText(144, 2, 2, " " + DS.Tables["OD"].Rows[0]["cCity"].ToString().ToUpper() + " ");
            Rpt.TableText(144, 2, 5, " " + DS.Tables["RG"].Rows[0]["cIName"].ToString().ToUpper() + " - " + DS.Tables["RG"].Rows[0]["cIStatus"].ToString().ToUpper());
            Rpt.TableText(144, 3, 2, " " + DS.Tables["RG"].Rows[0]["cITINNo"].ToString().ToUpper());
            Rpt.TableText(144, 3, 5, " " + DS.Tables["RG"].Rows[0]["cIFirmName"].ToString().ToUpper() + " : " + DS.Tables["RG"].Rows[0]["cIAddress"].ToString().ToUpper());

            // ANNA combines owners with all authorised signatories, sorted by name. Directors are
            // excluded unless nIsAuthBOD is 1. Signatories get an empty age and 0 interest, and
            // the union drops rows that are exact duplicates.
            DS.Merge(Con.Execute("Select cName,nAge,cFather,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress,concat_ws(', ',cBldNoP,cBldNameP,cStreetP,cAreaP,cCityP,cDistrictP,cStateP)cAddressP,nExtentInterest " +
                " from tblownerdetails where (cStatus<>'Director' OR (cStatus='Director' AND nIsAuthBOD=1)) and nCodeNo=" + Program.nCodeNo + " union Select cName,'',cFather,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress,concat_ws(', ',cBldNoP,cBldNameP,cStreetP,cAreaP,cCityP,cDistrictP,cStateP)cAddressP,0 from tblauthsignatory where nCodeNo=" + Program.nCodeNo + " order by 1", "ANNA"));

            for (int j = 0; j < DS.Tables["ANNA"].Rows.Count; j++)
            {
                if (j + 2 >= Rpt.ctl.Tables[145].Rows.Count)
                    Rpt.AddTableRow(145, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                Rpt.TableText(145, j + 3, 1, (j + 1) + ".");
                Rpt.TableText(145, j + 3, 2, DS.Tables["ANNA"].Rows[j][0].ToString().ToUpper());
                // An age of "0" is written as blank.
                Rpt.TableText(145, j + 3, 3, DS.Tables["ANNA"].Rows[j][1].ToString().ToUpper() == "0" ? "" : DS.Tables["ANNA"].Rows[j][1].ToString().ToUpper());
                Rpt.TableText(145, j + 3, 4, DS.Tables["ANNA"].Rows[j][2].ToString().ToUpper());
                // Cell 5 gets column 4 (cAddressP) and cell 6 gets column 3 (cAddress) of the ANNA
                // row.
                Rpt.TableText(145, j + 3, 5, DS.Tables["ANNA"].Rows[j][4].ToString().ToUpper());
                Rpt.TableText(145, j + 3, 6, DS.Tables["ANNA"].Rows[j][3].ToString().ToUpper());
                Rpt.TableText(145, j + 3, 7, DS.Tables["ANNA"].Rows[j][5].ToString().ToUpper());
            }

            Rpt.SetFieldText(166, " " + DateTime.Now.Date.ToString("dd/MM/yyyy"));
            Rpt.SetFieldText(207, " " + DateTime.Now.Date.ToString("dd/MM/yyyy")); //DAte of Date in Others

            // ANNB merges signatories, which keep their positive nRecID, with owners flagged
            // nIsAuthTI=1. Owner ids are prefixed with '-', and their cRelation and cSAnyother are
            // set to '-'. The result is ordered by the id text.
            DS.Merge(Con.Execute("Select nrecId as `nRecID`,cName,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress,concat_ws(', ',cBldNoP,cBldNameP,cStreetP,cAreaP,cCityP,cDistrictP,cStateP)cAddressP,cRelation,cStatus,cSAnyother,cFather,'_' from tblauthsignatory where nCodeNo=" + Program.nCodeNo + " " +
                " Union Select  Concat('-',  nRecID) as `nRecID`,cName,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress,concat_ws(', ',cBldNoP,cBldNameP,cStreetP,cAreaP,cCityP,cDistrictP,cStateP)cAddressP,'-',cStatus,'-',cFather,nIsAuthTI from tblownerdetails where  nCodeNo= " +
                Program.nCodeNo + " and  nIsAuthTI = 1 order by 1", "ANNB"));


            // Proprietors are left out of table 146, but the row index and serial still follow j
            // across the whole of ANNB.
            for (int j = 0; j < DS.Tables["ANNB"].Rows.Count; j++)
            {
                if (DS.Tables["ANNB"].Rows[j]["cStatus"].ToString().ToUpper() != "PROPRIETOR")
                {
                    if (j + 2 >= Rpt.ctl.Tables[146].Rows.Count)
                        Rpt.AddTableRow(146, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                    Rpt.TableText(146, j + 3, 1, (j + 1) + ".");
                    Rpt.TableText(146, j + 3, 2, DS.Tables["ANNB"].Rows[j]["cName"].ToString().ToUpper());
                    Rpt.TableText(146, j + 3, 3, DS.Tables["ANNB"].Rows[j]["cAddressP"].ToString().ToUpper());
                    Rpt.TableText(146, j + 3, 4, DS.Tables["ANNB"].Rows[j]["cAddress"].ToString().ToUpper());
                    Rpt.TableText(146, j + 3, 5, DS.Tables["ANNB"].Rows[j]["cRelation"].ToString().ToUpper());
                    if (DS.Tables["ANNB"].Rows[j]["cStatus"].ToString() == "Any other")
                    {
                        Rpt.TableText(146, j + 3, 6, DS.Tables["ANNB"].Rows[j]["cSAnyother"].ToString().ToUpper());
                    }
                    else
                    {
                        Rpt.TableText(146, j + 3, 6, DS.Tables["ANNB"].Rows[j]["cStatus"].ToString().ToUpper());
                    }
                }
            }


            // Table 165 lists every ANNB person, proprietors included, with the father's name.
            for (int j = 0; j < DS.Tables["ANNB"].Rows.Count; j++)
            {
                if (j + 2 >= Rpt.ctl.Tables[165].Rows.Count)
                    Rpt.AddTableRow(165, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                Rpt.TableText(165, j + 3, 1, (j + 1) + ".");
                Rpt.TableText(165, j + 3, 2, DS.Tables["ANNB"].Rows[j]["cName"].ToString().ToUpper());
                Rpt.TableText(165, j + 3, 3, DS.Tables["ANNB"].Rows[j]["cFather"].ToString().ToUpper());
            }


            Rpt.SetFieldText(168, " " + DateTime.Now.Date.ToString("dd/MM/yyyy"));
            Rpt.SetFieldText(170, " " + DateTime.Now.Date.ToString("dd/MM/yyyy"));
            // The manufacturer annexures fill tables 148 to 162 only when ABD marks the client as
            // a manufacturer. The power table 161 is filled for any client that has an ABD row.
            if (DS.Tables["ABD"].Rows.Count > 0)
            {
                if (DS.Tables["ABD"].Rows[0]["nIsManufacturer"].ToString() == "1")
                {
                    FillAnn("Manufactured Goods", Con, 148, Rpt);
                    FillAnn("Raw Material", Con,150, Rpt);
                    FillAnnC(Con, 152, Rpt);
                    FillAnn("Capital Goods", Con,154, Rpt);
                    FillAnn("Packing Material", Con,156, Rpt);
                    FillAnn("Fuel/Lubricant", Con,158, Rpt);
                    FillAnn("Consumable Stores", Con,160, Rpt);
                    FillAnnTD("Manufactured Goods", Con, 162, Rpt);
                }
                Rpt.TableText(161, 2, 2, DS.Tables["ABD"].Rows[0]["nCapinKVAUPPCL"].ToString().ToUpper());
                Rpt.TableText(161, 2, 3, DS.Tables["ABD"].Rows[0]["nFSPowerGenerationUPPCL"].ToString().ToUpper());
                Rpt.TableText(161, 3, 2, DS.Tables["ABD"].Rows[0]["nCapinKVASGen"].ToString().ToUpper());
                Rpt.TableText(161, 3, 3, DS.Tables["ABD"].Rows[0]["nFSPowerGenerationSGen"].ToString().ToUpper());
                Rpt.TableText(161, 4, 2, DS.Tables["ABD"].Rows[0]["nCapinKVABoth"].ToString().ToUpper());
                Rpt.TableText(161, 4, 3, DS.Tables["ABD"].Rows[0]["nFSPowerGenerationBoth"].ToString().ToUpper());

            }

            // This comparison is case-sensitive, unlike the upper-cased switch above: only a
            // status stored exactly as 'Partnership' fills the partner list in table 163 and field
            // 171.
            if (DS.Tables["CM"].Rows[0]["cStatus"].ToString() == "Partnership")
            {                                
                Rpt.SetFieldText(171, " " + DS.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ");

                DS.Merge(Con.Execute("select * from tblownerdetails where nCodeNo=" + Program.nCodeNo, "ODListP"));

                for (int j = 0; j < DS.Tables["ODListP"].Rows.Count; j++)
                {
                    if (j + 2 >= Rpt.ctl.Tables[163].Rows.Count)
                        Rpt.AddTableRow(163, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                    Rpt.TableText(163, j + 2, 1, (j + 1) + ".");
                    Rpt.TableText(163, j + 2, 2, DS.Tables["ODListP"].Rows[j]["cName"].ToString().ToUpper());
                    Rpt.TableText(163, j + 2, 3, DS.Tables["ODListP"].Rows[j]["cFather"].ToString().ToUpper());
                }
            }

            // Checklist rows for the current client, year, period, return and office. The table
            // row is cRowID plus one, so cRowID 4 ticks row 5, cell 3 of table 164. Rows whose
            // value is not "1" leave their cell unchanged.
            DS.Merge(Con.Execute("Select cRowID,cCheckValue from tblCheckList where nCodeNo = " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID  = '" + Program.nOfficeID + "'", "TBLCHKLIST"));
            int RowNo = 0;
            for (int j = 0; j < DS.Tables["TBLCHKLIST"].Rows.Count; j++)
            {
                RowNo = Convert.ToInt16(DS.Tables["TBLCHKLIST"].Rows[j]["cRowID"]) + 1;
                if (DS.Tables["TBLCHKLIST"].Rows[j]["cCheckValue"].ToString() == "1")
                {
                    Rpt.TableText(164, RowNo, 3, "þ");
                }
            }

            // The letterhead is applied after all fields are filled, and then the document is
            // shown.
            CYLAVIK.Forms.FrmLetterHeadMaster obj = new CYLAVIK.Forms.FrmLetterHeadMaster();
            obj.SetHeader(Rpt);
            Rpt.ShowWord();
            return "";
        }

        /// <summary>
        /// Lists the current return's commodities of one nature (cCommNature equal to cType) in
        /// table TblID, starting at row 1. Each row gets the serial in cell 1, the master row's
        /// column at position 1 in cell 2, and the code boxed from cell 3.
        /// </summary>
        void FillAnn(string cType, DbConnection Con,int TblID, KDKWord.KDKWord kd)
        {
            DataTable DT = new DataTable();

            DT = Con.Execute("Select MAS.* from tblcommoditydetails  DTL left join tblcommoditymaster MAS on DTL.cCommID=MAS.nRecID where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and cCommNature='" + cType + "'", "COMM");
            for (int j = 0; j < DT.Rows.Count; j++)
            {
                if (j + 2 >= kd.ctl.Tables[TblID].Rows.Count)
                    kd.AddTableRow(TblID, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                kd.TableText(TblID, j + 1, 1, (j + 1).ToString() + ".");
                kd.TableText(TblID, j + 1, 2, DT.Rows[j][1].ToString().ToUpper());
                ClsCommon.FillBlockText(kd, DT.Rows[j]["cCode"].ToString().ToUpper(), TblID, j + 1, 3, 22, false);
            }
        }
        /// <summary>
        /// Works like FillAnn, but puts waste products and by-products together in one table.
        /// </summary>
        void FillAnnC(DbConnection Con, int TblID, KDKWord.KDKWord kd)
        {
            DataTable DT = new DataTable();

            DT = Con.Execute("Select MAS.* from tblcommoditydetails  DTL left join tblcommoditymaster MAS on DTL.cCommID=MAS.nRecID where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and cCommNature IN('Waste Products','By-Product')", "COMM");
            for (int j = 0; j < DT.Rows.Count; j++)
            {
                if (j + 2 >= kd.ctl.Tables[TblID].Rows.Count)
                    kd.AddTableRow(TblID, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                kd.TableText(TblID, j + 1, 1, (j + 1).ToString() + ".");
                kd.TableText(TblID, j + 1, 2, DT.Rows[j][1].ToString().ToUpper());
                ClsCommon.FillBlockText(kd, DT.Rows[j]["cCode"].ToString().ToUpper(), TblID, j + 1, 3, 22, false);
            }
        }
        /// <summary>
        /// For the given nature, writes the serial with the commodity name, the trade mark and the
        /// ISI mark into rows of TblID starting at row 2.
        /// </summary>
        void FillAnnTD(string cType, DbConnection Con,int TblID, KDKWord.KDKWord kd)
        {
            DataTable DT = new DataTable();

            DT = Con.Execute("Select MAS.cName,DTL.cTradeMark,DTL.cISImark from tblcommoditydetails  DTL left join tblcommoditymaster MAS on DTL.cCommID=MAS.nRecID where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and cCommNature='" + cType + "'", "COMM");
            for (int j = 0; j < DT.Rows.Count; j++)
            {
                if (j + 2 >= kd.ctl.Tables[TblID].Rows.Count)
                    kd.AddTableRow(TblID, j + 2, 1, TXTextControl.TableAddPosition.BelowRow);
                kd.TableText(TblID, j + 2, 1, (j + 1).ToString() + ". " + DT.Rows[j][0].ToString().ToUpper());
                kd.TableText(TblID, j + 2, 2, DT.Rows[j][1].ToString().ToUpper());
                kd.TableText(TblID, j + 2, 3, DT.Rows[j][2].ToString().ToUpper());
            }
        }
    }
}
