/*
 * Fills a Form 27 report template for the current client and financial year and opens it for
 * display. RPTFORM27 reads the client master row, sums annex A and annex B amounts per challan,
 * and writes the deposit table with its totals and an amount in words. It then lists every annex A
 * and annex B entry in separate tables and fills the signatory, place and today's date before
 * applying the letterhead. The program-wide values nCodeNo, cFinYear, nPeriod and nReturnID select
 * all data, and the instance fields DS and DT are reused across the queries. SetMonthDate
 * separately turns a period number into the last day of a month.
 */
using System;
using System.Linq;
using System.Data;
using KDKWord;
using CYLAVIK.Forms;
using System.Data.Odbc;
using System.Windows.Forms;
namespace CYLAVIK
{
    class ClsForm27
    {
        DbConnection Con = new DbConnection();
        ClsCompTax ObCompTax = new ClsCompTax();
        /// <summary>
        /// Holds the client master result under the table name CM, merged in by RPTFORM27.
        /// </summary>
        DataSet DS = new DataSet();
        /// <summary>
        /// Reassigned by each later query in RPTFORM27, so each section must finish reading it
        /// before the next query replaces it.
        /// </summary>
        DataTable DT = new DataTable();

        public string RPTFORM27(string WhereString)
        {

            // Opens the template from the Reports folder under the program data path; every later
            // write goes into this document object.
            KDKWord.KDKWord objWord = ClsCommon.StartKDKWord(CYLAVIK.Forms.Program.vDataPath + "\\Reports\\Form27.ZEN");

            double Sumdeposite = 0;
            double newvar = 0;

            // Writes the year label as the financial year followed by the next year; a cFinYear of
            // N gives "N-N+1".
            ClsCommon.FillBlockText(objWord, CYLAVIK.Forms.Program.cFinYear + "-" + (Convert.ToInt16(CYLAVIK.Forms.Program.cFinYear) + 1).ToString(), 100, 2, 10, false);


            // Builds the literal "3103" followed by the next year's number and spreads it across
            // block cells 13 to 22.
            ClsCommon.FillBlockText(objWord, "3103" + (Convert.ToInt16(CYLAVIK.Forms.Program.cFinYear) + 1).ToString() + "", 100, 13, 22, false);

            DS.Merge(Con.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + "", "CM"));
            
            // A non-empty return string is a message for the caller; an empty string, returned at
            // the end, means the report was built.
            if (DS.Tables["CM"].Rows.Count == 0) return "Please Create a client in Client Master, and try again";

            ClsCommon.FillBlockText(objWord, DS.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + DS.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 101, 1, 1, 20, true);
            ClsCommon.FillBlockText(objWord, DS.Tables["CM"].Rows[0]["cPhone"].ToString().ToUpper(), 110, 1, 2, 17, false);

            // Uses the TIN when it is present and falls back to cTDNNO otherwise, filling the same
            // block cells either way.
            if (DS.Tables["CM"].Rows[0]["cTINNO"].ToString() != "")
            {
                ClsCommon.FillBlockText(objWord, DS.Tables["CM"].Rows[0]["cTINNO"].ToString(), 109, 1, 2, 12, false);
            }
            else if (DS.Tables["CM"].Rows[0]["cTINNO"].ToString() == "")
            {
                ClsCommon.FillBlockText(objWord, DS.Tables["CM"].Rows[0]["cTDNNO"].ToString(), 109, 1, 2, 12, false);
            }

            // The substrings assume cDateReg is at least ten characters in a dd?MM?yyyy layout; a
            // shorter non-empty value throws ArgumentOutOfRangeException.
            if (DS.Tables["CM"].Rows[0]["cDateReg"].ToString() != "")
            {
                ClsCommon.FillBlockText(objWord, DS.Tables["CM"].Rows[0]["cDateReg"].ToString().Substring(0, 2), 110, 1, 12, 13, false);
                ClsCommon.FillBlockText(objWord, DS.Tables["CM"].Rows[0]["cDateReg"].ToString().Substring(3, 2), 110, 1, 14, 15, false);
                ClsCommon.FillBlockText(objWord, DS.Tables["CM"].Rows[0]["cDateReg"].ToString().Substring(6, 4), 110, 1, 16, 19, false);
            }


            // Starts at 2 and rises once per deposit row, so after n rows it is n+2. The total
            // then goes in row n+3; for example, three deposits fill rows 2 to 4 and the total
            // goes in row 6.
            int Sno = 2;

            // The UNION takes its column names from the first SELECT, so annex B rows also come
            // back as P1, MonthID, ChallanID and Amount. Each row is one challan and month sum of
            // nAmtVAT.
            DataTable ChallanFirst = Con.Execute

                (

                 "Select  a.nPeriod as `P1`,a.nMonthId as `MonthID`,a.nChallanId as `ChallanID` ,SUM(a.nAmtVAT) as `Amount` from tblannexa as a where a.nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and a.nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "'  Group by a.nChallanId,a.nMonthId union all Select  b.nPeriod as `P1`,b.nMonthId as `MonthID`,b.nChallanId as `A1`,SUM(b.nAmtVAT) as `B1`From tblannexb as b where b.nCodeno = '" + CYLAVIK.Forms.Program.nCodeNo + "' and b.nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "'  Group by b.nChallanId,b.nMonthId"
                
                , "T1");

            // One row per deposit record, grouped on nRecID. The amount deposited is TDS plus
            // interest. Adding 0.000001 before ROUND lifts an exact half, so 25.5 becomes
            // 25.500001 and rounds to 26.
            DT = Con.Execute("Select a.nRecID as  `Unid` ,b.cName as `Month`,a.nTDSAmt+a.nIntAmt as  `Amount deposited` ,Concat(a.cChallanNo ,'-',a.cPayDate) as `CNO.andDATE` ,Concat(a.cDepBank,'-',a.cBranchName)  as `BANKandBRANCH`,ifnull(SUM(c.nAmtVAT),0)+ifnull(round(.000001+(SUM(d.nAmount)*d.nTDSRate)/100),0) 'NEWAMT'  from tbltdsdeposited as a left join tbllistfill as b On a.nMonthId=b.nID and b.Ctype='Period' left join tblannexa as c on  c.nChallanId =a.nRecID  and  c.nMonthId = a.nMonthId left join tblannexb as d on  a.nRecID =d.nChallanId  where a.nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and a.nFinYear = " + CYLAVIK.Forms.Program.cFinYear + " Group by  a.nRecID", "DATA1");

            for (int cnt = 0; cnt < DT.Rows.Count; cnt++)
            {
                //Table Name is 102
                //VAT Details Table
                if (cnt + 2 >= objWord.ctl.Tables.GetItem(102).Rows.Count)
                    objWord.AddTableRow(102, cnt + 2);
                objWord.TableText(102, cnt + 2, 1, (cnt + 1).ToString() + ".");

                objWord.TableText(102, cnt + 2, 2, DT.Rows[cnt]["Month"].ToString().ToUpper());

                // This NEWAMT value is overwritten in column 3 further down by the sum taken from
                // ChallanFirst.
                objWord.TableText(102, cnt + 2, 3, DT.Rows[cnt]["NEWAMT"].ToString() );

                objWord.TableText(102, cnt + 2, 4, ClsCommon.val(DT.Rows[cnt]["Amount deposited"]+"").ToString() );

                objWord.TableText(102, cnt + 2, 5, DT.Rows[cnt]["CNO.andDATE"].ToString() );

                objWord.TableText(102, cnt + 2, 6, DT.Rows[cnt]["BANKandBRANCH"].ToString());


                double tdsamnt = 0;
                // Compares the IDs as strings and adds every matching row across all months and
                // both annexes; for example, challan rows of 300 from annex A and 200 from annex B
                // give 500.
                for (int i = 0; i < ChallanFirst.Rows.Count; i++)
                {
                    if ((DT.Rows[cnt]["Unid"] + "") == (ChallanFirst.Rows[i]["ChallanID"] + ""))
                    {
                        tdsamnt += ClsCommon.val(ChallanFirst.Rows[i]["Amount"] + "");
                    }
                }

                // Replaces column 3 with the challan sum, which also feeds the column 3 total.
                objWord.TableText(102, cnt + 2, 3, tdsamnt.ToString());
                // Running totals for the total row; ClsCommon.val is applied to the deposited text
                // before adding.
                Sumdeposite += ClsCommon.val(DT.Rows[cnt]["Amount deposited"] + "");
                newvar += ClsCommon.val(tdsamnt.ToString() + "");
                Sno++;

            }

            // Makes sure the total row at Sno+1 exists before writing into it.
            if (Sno + 1 >= objWord.ctl.Tables.GetItem(102).Rows.Count)
                objWord.AddTableRow(102, Sno);
            objWord.TableText(102, Sno + 1, 2, "Total");
            objWord.TableText(102, Sno + 1, 4, Convert.ToString(Sumdeposite));
            objWord.TableText(102, Sno + 1, 3, Convert.ToString(newvar));
            // Convert.ToInt32 rounds the double to the nearest whole number, with halves going to
            // even, and throws OverflowException beyond the int range. The words therefore
            // describe the rounded total.
            objWord.TableText(103, 1, 2, Convert.ToString(ClsCommon.No_To_Word((long)Convert.ToInt32(Sumdeposite))) + " Only");

            //Tables:2
            //Details Tables

            DT = Con.Execute("select a.nRecID, concat_ws(',',b.cConName,b.cBldName,b.cBldNo,b.cStreet,b.cArea,b.cCity) as `CName`,b.cTIN as `TIN`,concat(c.cContRefNo,'-',a.cBillDate) as `RNOandD`,c.cNatContract as `NCON`,a.nGrossPAmt as  `AMTPAID`, a.nAmtVAT as `AMTDASVAT`,  cPayDate  as `DPAY`,cTDSCerNo as `TDSCNO` from tblannexa as a left join  tblcontractormaster as b On a.nContId=b.nRecID  left join tblworkscontaward as c On a.nRefId=c.nRecID where a.nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and a.nFinYear = " + CYLAVIK.Forms.Program.cFinYear + "  ", "DATA2");


            // Lists each annex A entry from table row 1. The TIN is spread over cells 3 to 13, and
            // the remaining fields go in columns 14 to 19.
            for (int cnt = 0; cnt < DT.Rows.Count; cnt++)
            {

                //Table Name is 106
                if (cnt + 1 >= objWord.ctl.Tables.GetItem(106).Rows.Count)
                    objWord.AddTableRow(106, cnt + 1);
                objWord.TableText(106, cnt + 1, 1,(cnt+1).ToString()+".");

                objWord.TableText(106, cnt + 1, 2, DT.Rows[cnt]["CName"].ToString().Trim().ToUpper());
                // The TIN goes through FillBlockText across columns 3 to 13 rather than into one
                // cell with TableText.
                ClsCommon.FillBlockText(objWord, DT.Rows[cnt]["TIN"].ToString(), 106, cnt + 1, 3, 13, false);
                objWord.TableText(106, cnt + 1, 14, DT.Rows[cnt]["RNOandD"].ToString());
                objWord.TableText(106, cnt + 1, 15, DT.Rows[cnt]["NCON"].ToString());
                objWord.TableText(106, cnt + 1, 16, DT.Rows[cnt]["AMTPAID"].ToString());
                objWord.TableText(106, cnt + 1, 17, DT.Rows[cnt]["AMTDASVAT"].ToString());
                objWord.TableText(106, cnt + 1, 18, DT.Rows[cnt]["DPAY"].ToString());
                objWord.TableText(106, cnt + 1, 19, DT.Rows[cnt]["TDSCNO"].ToString());

            }

            // Annex:B
            DT = Con.Execute("Select A.nRecID as `Unid`, concat_ws(',',C.cName,C.cBldNo,C.cBldName,C.cStreet,C.cArea,C.cCity) as `NAMES`,C.cTin as `TIN`, MAS.cName as `COMMN`,A.cWeightQ as`QUT`, concat(A.cSaleTINo,'-',A.cSaleTIDate) as `INNOandDATE`,A.nAmount as `AMT`,round(.000001+(A.nAmount*A.nTDSRate)/100) as `ADasVAT`,A.cPayDate as `PAYD` ,A.cTDSCerNo as `CERNO` From tblannexb as A left join tblcommoditydetails as `COM` on nCommID=COM.nRecID  left join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID  left join tblcustomer as `C` ON A.nSDealerID=C.nRecID where A.nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and A.nFinYear = " + CYLAVIK.Forms.Program.cFinYear + "  ", "DATA2");


            // Same layout for annex B in table 108, with one more column. ADasVAT uses the same
            // half-lifting rounding as the deposit query.
            for (int cnt = 0; cnt < DT.Rows.Count; cnt++)
            {

                //Table Name is 108
                if (cnt + 1 >= objWord.ctl.Tables.GetItem(108).Rows.Count)
                    objWord.AddTableRow(108, cnt + 1);
                objWord.TableText(108, cnt + 1, 1, (cnt + 1).ToString() + ".");

                objWord.TableText(108, cnt + 1, 2, DT.Rows[cnt]["NAMES"].ToString().Trim().ToUpper());
                ClsCommon.FillBlockText(objWord, DT.Rows[cnt]["TIN"].ToString(), 108, cnt + 1, 3, 13, false);
                objWord.TableText(108, cnt + 1, 14, DT.Rows[cnt]["INNOandDATE"].ToString());
                objWord.TableText(108, cnt + 1, 15, DT.Rows[cnt]["COMMN"].ToString());
                objWord.TableText(108, cnt + 1, 16, DT.Rows[cnt]["QUT"].ToString());
                objWord.TableText(108, cnt + 1, 17, DT.Rows[cnt]["AMT"].ToString());
                objWord.TableText(108, cnt + 1, 18, DT.Rows[cnt]["ADasVAT"].ToString());
                objWord.TableText(108, cnt + 1, 19, DT.Rows[cnt]["PAYD"].ToString());
                objWord.TableText(108, cnt + 1, 20, DT.Rows[cnt]["CERNO"].ToString());

            }

            // Takes the place from the first signatory row of the client; with no rows the place
            // is left blank.
            DT = Con.Execute("select * from tblauthsignatory where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + "", "TAS");
            if (DT.Rows.Count > 0)
            {
                objWord.TableText(111, 1, 2, DT.Rows[0]["cCity"].ToString() + "");
            }
            // Looks up which signatory is set for this return period; the sign of the stored ID
            // chooses the source table.
            DT = Con.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + CYLAVIK.Forms.Program.nPeriod + " and nReturnID = '" + CYLAVIK.Forms.Program.nReturnID + "'", "AtuhSignatory");

            if (DT.Rows.Count > 0)
            {
                // A negative ID points to owner details, and removing the "-" gives the record ID,
                // so -4 reads owner record 4. An ID of 0 fills nothing.
                if (ClsCommon.val(DT.Rows[0]["nAuthSignID"] + "") < 0)
                {
                    objWord.SetFieldText(108, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + CYLAVIK.Forms.Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));
                    objWord.SetFieldText(109, Con.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + CYLAVIK.Forms.Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));
                    objWord.SetFieldText(110, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + CYLAVIK.Forms.Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));
                    objWord.TableText(111, 2, 4, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblownerdetails Where nCodeNo= " + CYLAVIK.Forms.Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));
                }
                else if (ClsCommon.val(DT.Rows[0]["nAuthSignID"] + "") > 0)
                {
                    objWord.SetFieldText(108, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + CYLAVIK.Forms.Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper()));
                    objWord.SetFieldText(109, Con.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + CYLAVIK.Forms.Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper()));
                    objWord.SetFieldText(110, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + CYLAVIK.Forms.Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper()));
                    objWord.TableText(111, 2, 4, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblauthsignatory Where nCodeNo= " + CYLAVIK.Forms.Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper()));
                }
            }
            DateTime nCurrentDate = Convert.ToDateTime(System.DateTime.Now);

            // Joining the parts by hand keeps "/" as the separator whatever the culture; a
            // "dd/MM/yy" format would use the culture's date separator.
            string P1 = nCurrentDate.Date.ToString("dd") + "/" + nCurrentDate.Date.ToString("MM") + "/" + nCurrentDate.Date.ToString("yy");

            objWord.TableText(111, 2, 2, P1);

            FrmLetterHeadMaster obj = new FrmLetterHeadMaster();
            // The letterhead is applied before the document is shown.
            obj.SetHeader(objWord);

            //Show has to be the last statement 
            objWord.ShowWord();


            return "";
        }

        /// <summary>
        /// Returns the last day of a month as dd-MM-yyyy. Periods 0 to 3 become month IDs 3, 6, 9
        /// and 12, and any other value is used as the month ID unchanged.
        /// </summary>
        public string SetMonthDate(int nPeriod)
        {
            if (nPeriod == 0)
            {
                nPeriod = 3;
            }
            else if (nPeriod == 1)
            {
                nPeriod = 6;
            }
            else if (nPeriod == 2)
            {
                nPeriod = 9;
            }
            else if (nPeriod == 3)
            {
                nPeriod = 12;
            }
            // Reads the month name for the ID from the Period list; the date parse below relies on
            // this name being readable as a month.
            string St = Con.ExecuteResult("Select cName From tblListFill where cType='Period' and nID=" + nPeriod);


           DateTime strDate ;


            // IDs of 10 or more take the next year. With cFinYear N and period 3, ID 12 gives
            // "1-<name>-N+1", while ID 6 stays in year N.
            if (Convert.ToInt16(nPeriod) >= 10) strDate = Convert.ToDateTime("1-" + St + "-" + (Convert.ToInt16(CYLAVIK.Forms.Program.cFinYear) + 1).ToString());
            else strDate = Convert.ToDateTime("1-" + St+ "-" + CYLAVIK.Forms.Program.cFinYear);
                                                      
            // Moving to the first of the next month and stepping back one day gives that month's
            // last day, whether it has 28, 29, 30 or 31 days.
            strDate  = strDate.AddMonths(1);

            strDate = strDate.AddDays(-1);

            return strDate.Date.ToString("dd-MM-yyyy");

            
        }
    }
}
