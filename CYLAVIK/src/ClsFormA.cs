/*
 * Fills the Form-A report template with one client's registration data and opens it for viewing.
 * FormA loads the template through ClsCommon.StartKDKWord and runs a fixed series of queries keyed
 * on Program.nCodeNo, and for commodities also on the period, financial year and return id. Each
 * result is merged into one DataSet under its own table name, and the values go into numbered
 * fields and table cells of the template. Commodity names are gathered as caret-joined strings and
 * turned into a readable list by SplitComm. The letterhead is applied last, just before the
 * document is shown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using KDKWord;
namespace CYLAVIK
{
    /// <summary>
    /// Has no fields, so each FormA call builds its own connection, DataSet and document.
    /// </summary>
    class ClsFormA
    {

        /// <summary>
        /// Returns an empty string once the document is shown, or a message when the client has no
        /// Client Master row. In that case nothing is shown and the steps after that check are
        /// skipped.
        /// </summary>
        public string FormA()
        {
            DbConnection Con = new DbConnection();
            DataSet myDS = new DataSet();
            DataTable DT = new DataTable();
            string Remark = "";
            KDKWord.KDKWord iWord = ClsCommon.StartKDKWord(CYLAVIK.Forms.Program.vDataPath + "\\Reports\\" + "Form-A.ZEN");

            // An empty result is read as id 0, so a client with no registration row still takes
            // the authorised-signatory branch with nRecID=0.
            string myID = Con.ExecuteResult("select nAppID from tblregistration where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + "");
            if (myID == "") myID = "0";
            // A non-negative id selects an authorised-signatory row. A negative id has its minus
            // sign stripped and selects an owner row instead, so "-7" loads tblownerdetails row 7.
            if (ClsCommon.val(myID) >= 0)
            {
                // Besides the signatory columns, this query adds an empty cStatusCode. It builds
                // cAddressP from the unsuffixed address columns and cAddress from the P-suffixed
                // ones.
                myDS.Merge(Con.Execute("select *,'' as cStatusCode,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddressP,concat_ws(', ',cBldNoP,cBldNameP,cStreetP,cAreaP,cCityP,cDistrictP,cStateP)cAddress,cSAnyother from tblauthsignatory where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and nRecID=" + myID + "", "OD"));
            }
            else
            {
                myID = myID.Replace("-", "");
                myDS.Merge(Con.Execute("select *,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddressP,concat_ws(', ',cBldNoP,cBldNameP,cStreetP,cAreaP,cCityP,cDistrictP,cStateP)cAddress from tblownerdetails where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and nRecID=" + myID + "", "OD"));
            }
            // Only the first matching row is used, and its name appears in both fields 101 and 102
            // of table 100 and in table 101.
            if (myDS.Tables["OD"].Rows.Count > 0)
            {

                iWord.SetFieldText(101, " " + myDS.Tables["OD"].Rows[0]["cName"].ToString().ToUpper() + " ");
                iWord.SetFieldText(102, " " + myDS.Tables["OD"].Rows[0]["cFather"].ToString().ToUpper() + " ");
                iWord.TableText(100, 2, 5, " " + myDS.Tables["OD"].Rows[0]["cName"].ToString().ToUpper() + " ");
                iWord.TableText(101, 1, 3, " " + myDS.Tables["OD"].Rows[0]["cName"].ToString().ToUpper() + " ");
                iWord.TableText(101, 2, 3, " " + myDS.Tables["OD"].Rows[0]["cStatus"].ToString().ToUpper() + " ");
                // Status is compared exactly, so only the literal "Any other" switches to the
                // free-text cSAnyother value for table 100, row 3.
                if (myDS.Tables["OD"].Rows[0]["cStatus"].ToString() == "Any other")
                {
                    iWord.TableText(100, 3, 5, " " + myDS.Tables["OD"].Rows[0]["cSAnyother"].ToString().ToUpper() + " ");
                }
                else
                {
                    iWord.TableText(100, 3, 5, " " + myDS.Tables["OD"].Rows[0]["cStatus"].ToString().ToUpper() + " ");
                }
            }

            myDS.Merge(Con.Execute("Select cName ,cFather,cStatus,cSAnyother from tblauthsignatory where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' ", "tblauthsignatory"));
            // Fails early because cClientName and cState from this row fill fields 103 and 104.
            // The column list comes from ClsSecurity.GFSFields.
            myDS.Merge(Con.Execute("Select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fAll) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + "", "CM"));
            if (myDS.Tables["CM"].Rows.Count == 0) return "Please Create a client in Client Master, and try again";
            iWord.SetFieldText(103, " " + myDS.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ");
            iWord.SetFieldText(104, " " + myDS.Tables["CM"].Rows[0]["cState"].ToString().ToUpper() + " ");


            // Re-reads the client with the basic and first-address field sets, and the Address
            // column is passed through ClsCommon.Txt before being written.
            DT = Con.Execute("select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fBasic) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd1) + " from tblclientmaster where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + "", "DATA1");
            if (DT.Rows.Count > 0)
            {
                iWord.TableText(101, 3, 3, ClsCommon.Txt(DT.Rows[0]["Address"].ToString()).ToUpper());


            }

            // Each query is merged under a name no earlier query used, because DataSet.Merge into
            // an existing table name would append rows and Rows[0] would stay the older row. Here
            // only the first Uttar Pradesh branch, godown, manufacturing place or depot is
            // printed.
            myDS.Merge(Con.Execute("Select * ,concat_ws(', ',cBldNoName,cStreet,cArea,cCity ,cState)cAddressP from tbladdbusplace where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and  cType  In('Branch','Godown','Manufacturing Place','Depot') and cState = 'UTTAR PRADESH'", "DATA"));
            if (myDS.Tables["DATA"].Rows.Count > 0)
            {
                iWord.TableText(101, 4, 3, myDS.Tables["DATA"].Rows[0]["cAddressP"].ToString());
            }

            // Row 5 gets the first warehouse inside Uttar Pradesh, and row 6 below gets the first
            // warehouse outside it.
            myDS.Merge(Con.Execute("Select * ,concat_ws(', ',cBldNoName,cStreet,cArea,cCity ,cState)cAddress from tbladdbusplace where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and  cType = 'Warehouse' and cState = 'UTTAR PRADESH'", "tbladdbusplace"));
            if (myDS.Tables["tbladdbusplace"].Rows.Count > 0)
            {
                iWord.TableText(101, 5, 3, myDS.Tables["tbladdbusplace"].Rows[0]["cAddress"].ToString());
            }


            myDS.Merge(Con.Execute("Select * ,concat_ws(', ',cBldNoName,cStreet,cArea,cCity ,cState)cAddress from tbladdbusplace where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and  cType = 'Warehouse' and cState <> 'UTTAR PRADESH'", ("DATA2")));
            if (myDS.Tables["DATA2"].Rows.Count > 0)
            {
                iWord.TableText(101, 6, 3, myDS.Tables["DATA2"].Rows[0]["cAddress"].ToString());
            }

            // concat_ws drops only NULLs, so each unset flag still leaves an empty item. A client
            // flagged only as retail gets ",Retail,,,,,,,," (ten items). When nIsOther is set, the
            // cOther text takes the last slot.
            myDS.Merge(Con.Execute("select cDateOfCommOfBusiness,cDateOfFirstSale ,concat_ws(',', IF(nIsWholeseller=1,'Wholeseller','') ,IF(nIsRetail=1,'Retail',''),IF(nIsManufacturer=1,'Manufacturer',''),IF(nIsWorksContract=1,'Works Contract',''),IF(nIsHirePurchase=1,'Hire Purchase',''),IF(nIsImporter=1,'Importer',''),IF(nIsCommissionAgent=1,'Commission Agent',''),IF(nIsTRGoods=1,'Transfer of right to use Goods',''),IF(nIsExporter=1,'Exporter',''),IF(nIsOther=1,cOther,''))`cAll` from tbladdbusdetails where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "'", "DATA3"));
            if (myDS.Tables["DATA3"].Rows.Count > 0)
            {
                // The same business-nature text fills both row 8 and row 9 of table 101.
                iWord.TableText(101, 8, 3, myDS.Tables["DATA3"].Rows[0]["cAll"].ToString());
                iWord.TableText(101, 9, 3, myDS.Tables["DATA3"].Rows[0]["cAll"].ToString());
                iWord.TableText(103, 1, 2, myDS.Tables["DATA3"].Rows[0]["cDateOfCommOfBusiness"].ToString());
                iWord.TableText(103, 2, 2, myDS.Tables["DATA3"].Rows[0]["cDateOfFirstSale"].ToString());
            }

            string regName = "";

            // Joins all registration names with a bare comma and no space, and writes an empty
            // cell when none exist.
            myDS.Merge(Con.Execute("select cName from tblregdetails where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' ", "tblregdetails"));
            for (int i = 0; i < myDS.Tables["tblregdetails"].Rows.Count; i++)
            {
                if (i == 0)
                {
                    regName = myDS.Tables["tblregdetails"].Rows[i]["cName"].ToString();
                }
                else
                {
                    regName = regName + "," + myDS.Tables["tblregdetails"].Rows[i]["cName"].ToString();
                }
            }
            iWord.TableText(101, 13, 3, regName ?? "");
            // The language row is always written as the fixed text "English".
            iWord.TableText(101, 15, 3, "English");


            myDS.Merge(Con.Execute("select nExtentInterest,cName,nAge ,Concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState) as `Address`  from tblownerdetails where nCodeNo= '" + CYLAVIK.Forms.Program.nCodeNo + "' ", "tblownerdetails"));
            // Owners fill table 102 from row 2 onward, with name, age, extent of interest and
            // address in columns 2 to 5.
            for (int i = 0; i < myDS.Tables["tblownerdetails"].Rows.Count; i++)
            {
                // When the table's row count is not above i+2, a row is added after row i+2 before
                // that row's cells are written. This lets the table grow past the template's rows.
                if (!(i + 2 < iWord.ctl.Tables.GetItem(102).Rows.Count))
                    iWord.AddTableRow(102, i + 2, 1, TXTextControl.TableAddPosition.After);
                iWord.TableText(102, i + 2, 2, myDS.Tables["tblownerdetails"].Rows[i]["cName"].ToString());
                iWord.TableText(102, i + 2, 3, myDS.Tables["tblownerdetails"].Rows[i]["nAge"].ToString());
                iWord.TableText(102, i + 2, 4, myDS.Tables["tblownerdetails"].Rows[i]["nExtentInterest"].ToString());
                iWord.TableText(102, i + 2, 5, myDS.Tables["tblownerdetails"].Rows[i]["Address"].ToString());
            }
            // nReturnPeriod 0 prints Monthly and 1 prints Quarterly; any other value, including NULL,
            // prints Annual.
            myDS.Merge(Con.Execute("select  IF(nReturnPeriod =0,'Monthly',IF(nReturnPeriod=1,'Quarterly','Annual')) as `nPeriod` from tblreturnperiod  where nCodeNo = '" +
                CYLAVIK.Forms.Program.nCodeNo + "' and nPeriod = '" + CYLAVIK.Forms.Program.nPeriod + "' and nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "' ", "tblreturnperiod"));
            // Left blank when there is no return-period row for the current period and financial
            // year.
            if (myDS.Tables["tblreturnperiod"].Rows.Count > 0)
            {
                iWord.TableText(104, 1, 2, myDS.Tables["tblreturnperiod"].Rows[0]["nPeriod"].ToString());
            }
            string comm = "";
            // Each name is prefixed with "^" for SplitComm. A commodity with no master row gives
            // DBNull, which concatenates as an empty piece and is later dropped.
            myDS.Merge(Con.Execute("select TCM.cName from tblcommoditydetails as TC left join tblcommoditymaster as TCM on  TC.cCommID = TCM.nRecID  where  TC.nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo +
              "'and TC.nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "'and TC.nPeriod = '" + CYLAVIK.Forms.Program.nPeriod + "' and TC.nReturnID = '" + CYLAVIK.Forms.Program.nReturnID + "' and TC.cCommNature ='Other' ", "tblcommoditydetails"));
            if (myDS.Tables["tblcommoditydetails"].Rows.Count > 0)
            {
                for (int i = 0; i < myDS.Tables["tblcommoditydetails"].Rows.Count; i++)
                {
                    comm = comm + "^" + myDS.Tables["tblcommoditydetails"].Rows[i]["cName"];
                }
                iWord.TableText(105, 1, 2, SplitComm(comm));
            }

            comm = "";
            // Manufactured goods and raw material share one list, written to rows 2 and 5 of table
            // 105.
            myDS.Merge(Con.Execute("select TCM.cName from tblcommoditydetails as TC left join tblcommoditymaster as TCM on  TC.cCommID = TCM.nRecID  where  TC.nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo +
                "'and TC.nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "'and TC.nPeriod = '" + CYLAVIK.Forms.Program.nPeriod + "' and TC.nReturnID = '" + CYLAVIK.Forms.Program.nReturnID + "' and TC.cCommNature  In('Manufactured Goods','Raw Material') ", "Part1"));
            if (myDS.Tables["Part1"].Rows.Count > 0)
            {
                for (int i = 0; i < myDS.Tables["Part1"].Rows.Count; i++)
                {
                    comm = comm + "^" + myDS.Tables["Part1"].Rows[i]["cName"];
                }
                iWord.TableText(105, 2, 2, SplitComm(comm));
                iWord.TableText(105, 5, 2, SplitComm(comm));
            }

            comm = "";
            // Fuel and lubricant names go to row 4 only.
            myDS.Merge(Con.Execute("select TCM.cName from tblcommoditydetails as TC left join tblcommoditymaster as TCM on  TC.cCommID = TCM.nRecID  where  TC.nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo +
                "'and TC.nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "'and TC.nPeriod = '" + CYLAVIK.Forms.Program.nPeriod + "' and TC.nReturnID = '" + CYLAVIK.Forms.Program.nReturnID + "' and TC.cCommNature  = 'Fuel/Lubricant' ", "Part2"));
            if (myDS.Tables["Part2"].Rows.Count > 0)
            {
                for (int i = 0; i < myDS.Tables["Part2"].Rows.Count; i++)
                {
                    comm = comm + "^" + myDS.Tables["Part2"].Rows[i]["cName"];
                }
                iWord.TableText(105, 4, 2, SplitComm(comm));
            }

            comm = "";
            // Mining names are written to both row 3 and row 6.
            myDS.Merge(Con.Execute("select TCM.cName from tblcommoditydetails as TC left join tblcommoditymaster as TCM on  TC.cCommID = TCM.nRecID  where  TC.nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo +
                 "'and TC.nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "'and TC.nPeriod = '" + CYLAVIK.Forms.Program.nPeriod + "' and TC.nReturnID = '" + CYLAVIK.Forms.Program.nReturnID + "' and TC.cCommNature  = 'Mining' ", "Part3"));
            if (myDS.Tables["Part3"].Rows.Count > 0)
            {
                for (int i = 0; i < myDS.Tables["Part3"].Rows.Count; i++)
                {
                    comm = comm + "^" + myDS.Tables["Part3"].Rows[i]["cName"];
                }
                iWord.TableText(105, 3, 2, SplitComm(comm));
                iWord.TableText(105, 6, 2, SplitComm(comm));
            }





            DateTime gstdate = default(DateTime);
            Remark = "";
            gstdate = System.Convert.ToDateTime(DateTime.Now);
            // Builds a two-digit day, month and year joined by slashes from today's date, and puts
            // it in table 100, row 1, column 2.
            Remark = gstdate.Date.ToString("dd") + "/" + gstdate.Date.ToString("MM") + "/" + gstdate.Date.ToString("yy");
            if (Remark != "")
            {
                iWord.TableText(100, 1, 2, Remark);
            }

            // Runs after every cell is filled, so the letterhead goes onto the finished document
            // before ShowWord displays it.
            CYLAVIK.Forms.FrmLetterHeadMaster objLetterHeadMaster = new CYLAVIK.Forms.FrmLetterHeadMaster();
            objLetterHeadMaster.SetHeader(iWord);
            iWord.ShowWord();
            return "";

            
        }




        /// <summary>
        /// Splits on "^", skips empty pieces such as the one from the leading caret, and joins the
        /// rest with " , ". So "^Rice^^Wheat" becomes "Rice , Wheat", and an input holding only
        /// carets returns an empty string.
        /// </summary>
        private string SplitComm(string Comm)
        {


            string Commodity = "";
            string[] myString = new string[1];
            myString = Comm.Split('^');

            for (int i = 0; i < myString.Length; i++)
            {
                if (myString[i] != "")
                {
                    if (Commodity == "")
                    {
                        Commodity = myString[i];
                    }
                    else
                    {
                        Commodity = Commodity + " , " + myString[i];
                    }
                }

            }
            return Commodity;
        }
    }
}
