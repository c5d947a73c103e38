/*
 * Builds two filled report documents from templates under the data path's Reports folder, using
 * Program.nCodeNo and Program.cFinYear to select database rows. ClsFormXIII fills fields from the
 * surety record and then from the client record. ClsForm25 fills a client header, then a deposits
 * table whose column 3 sums annex A and annex B VAT amounts matched by challan id, then annex A
 * and annex B detail tables, then signatory fields. Each method applies the letterhead and calls
 * ShowWord, then returns an empty string. If the client master has no row for the current code
 * number, it returns a message instead and the document is never shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using TXTextControl;
using CYLAVIK.Forms;

namespace CYLAVIK
{
    /// <summary>
    /// Fills the FrmXIII template from tblsuretymaster and tblClientmaster. The DataTable field DT
    /// is replaced by each query, so it only ever holds the latest result.
    /// </summary>
    class ClsFormXIII
    {
        DbConnection Con = new DbConnection();
        DataTable DT = new DataTable();
        public String FormXIII()
        {
            KDKWord.KDKWord ctl = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\FrmXIII.ZEN");
            // concat_ws joins the address parts into cAddressP with ", " and skips NULL parts, so
            // a missing area or street leaves no empty gap between commas.
            DT = Con.Execute("Select *,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity ,cState)cAddressP from tblsuretymaster where nCodeNo=" + Program.nCodeNo, "tblsuretymaster");
            // With no surety row, the surety fields keep their template text and the method still
            // goes on to the client section.
            if (DT.Rows.Count > 0)
            {
                // Each value is padded with one space on each side before it is written into its
                // numbered field.
                ctl.SetFieldText(100, " " + DT.Rows[0]["cName"].ToString() + " ");
                ctl.SetFieldText(101, " " + DT.Rows[0]["cFName"].ToString() + " ");
                ctl.SetFieldText(102, " " + DT.Rows[0]["cCountry"].ToString() + " ");
                ctl.SetFieldText(103, " " + DT.Rows[0]["cState"].ToString() + " ");
                ctl.SetFieldText(104, " " + DT.Rows[0]["cCity"].ToString() + " ");
                ctl.SetFieldText(105, " " + DT.Rows[0]["cDistrict"].ToString() + " ");
                ctl.SetFieldText(106, " " + DT.Rows[0]["nSAmount"].ToString() + " ");
                // Fields 108–110 take day, month and year from cDateBond by fixed positions. For
                // example, "05/08/2015" gives "05", "08" and "2015". A non-empty value shorter
                // than 10 characters makes Substring throw.
                ctl.SetFieldText(108, " " + (DT.Rows[0]["cDateBond"].ToString() == "" ? "" : DT.Rows[0]["cDateBond"].ToString().Substring(0, 2) + " "));
                ctl.SetFieldText(109, " " + (DT.Rows[0]["cDateBond"].ToString() == "" ? "" : DT.Rows[0]["cDateBond"].ToString().Substring(3, 2) + " "));
                ctl.SetFieldText(110, " " + (DT.Rows[0]["cDateBond"].ToString() == "" ? "" : DT.Rows[0]["cDateBond"].ToString().Substring(6, 4) + " "));
                ctl.SetFieldText(112, " " + DT.Rows[0]["nESAmount"].ToString().ToUpper() + " ");
                ctl.SetFieldText(113, " " + DT.Rows[0]["cCity"].ToString() + " ");
                ctl.SetFieldText(114, " " + DT.Rows[0]["cDateBond"].ToString() + " ");
                ctl.SetFieldText(115, " " + DT.Rows[0]["cName"].ToString() + " ");
                ctl.SetFieldText(116, " " + DT.Rows[0]["cStatus"].ToString() + " ");
                ClsCommon.FillBlockText(ctl, DT.Rows[0]["cName"].ToString(), 100, 2, 30, false);
                // From here the calls pass one more number than the name call above; blocks
                // 101–103 take the address, phone, TIN and bond date.
                ClsCommon.FillBlockText(ctl, DT.Rows[0]["cAddressP"].ToString(), 101, 1, 2, 30, false);
                ClsCommon.FillBlockText(ctl, DT.Rows[0]["cPhone"].ToString(), 102, 1, 2, 30, false);
                ClsCommon.FillBlockText(ctl, DT.Rows[0]["cTINNO"].ToString(), 103, 1, 2, 12, false);
                // Shares block 103 row 1 with the TIN: the TIN uses the range 2–12 and the bond
                // date starts at 15.
                ClsCommon.FillBlockText(ctl, DT.Rows[0]["cDateBond"].ToString(), 103, 1, 15, 30, false);
            }
            // The client columns come from ClsSecurity.GFSFields. The reads below expect
            // cClientName, Address, cPhone, cTINNO and cDateReg among them.
            DT = Con.Execute("Select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fAll) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo, "CM");
            // Returning here happens before SetHeader and ShowWord, so the surety fields already
            // filled are never displayed.
            if (DT.Rows.Count == 0)
            {
                return "Please Create a client in Client Master, and try again";
            }
            // The client name goes into both field 107 and field 111.
            ctl.SetFieldText(107, " " + DT.Rows[0]["cClientName"].ToString() + " ");
            ctl.SetFieldText(111, " " + DT.Rows[0]["cClientName"].ToString() + " ");
            ClsCommon.FillBlockText(ctl, DT.Rows[0]["cClientName"].ToString(), 104, 1, 2, 30, false);
            ClsCommon.FillBlockText(ctl, DT.Rows[0]["Address"].ToString(), 105, 1, 2, 30, false);
            ClsCommon.FillBlockText(ctl, DT.Rows[0]["cPhone"].ToString(), 106, 1, 2, 30, false);
            ClsCommon.FillBlockText(ctl, DT.Rows[0]["cTINNO"].ToString(), 107, 1, 2, 12, false);
            ClsCommon.FillBlockText(ctl, DT.Rows[0]["cDateReg"].ToString(), 107, 1, 15, 30, false);
            // The header is applied after all fields are set and just before the document is
            // displayed.
            new FrmLetterHeadMaster().SetHeader(ctl);
            ctl.ShowWord();
            return "";
        }
    }
    /// <summary>
    /// Builds the Form 25 quarterly report from the client master, TDS deposits, annex A and B
    /// entries and the signatory tables.
    /// </summary>
    class ClsForm25
    {
        DbConnection Con = new DbConnection();
        ClsCompTax ObCompTax = new ClsCompTax();
        /// <summary>
        /// DS keeps the client master result under the table name "CM", added by Merge in
        /// RPTFORM25.
        /// </summary>
        DataSet DS = new DataSet();
        DataTable DT = new DataTable();
        /// <summary>
        /// QuarterID filters every deposit and annex query through nPeriod; -1 skips the period-end
        /// date in the header. Tables 102, 106 and 108 grow by one row whenever the template runs
        /// out of rows.
        /// </summary>
        public String RPTFORM25(string WhereString, int QuarterID)
        {
            KDKWord.KDKWord word = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form25.ZEN");
            double num = 0.0;
            double num2 = 0.0;
            // Writes the financial year as a range. For example, cFinYear "2015" gives
            // "2015-2016".
            ClsCommon.FillBlockText(word, (Program.cFinYear).ToString() + "-" + ((Convert.ToInt16(Program.cFinYear)) + 1).ToString(), 100, 2, 10, false);
            if (Convert.ToInt16(QuarterID) != -1)
            {
                ClsCommon.FillBlockText(word, SetMonthDate(QuarterID), 100, 13, 22, false);
            }
            DS.Merge(Con.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo + "", "CM"));
            if (DS.Tables["CM"].Rows.Count == 0)
            {
                return "Please Create a client in Client Master, and try again";
            }
            // Client name and address are upper-cased and joined by " ," into block 101.
            ClsCommon.FillBlockText(word, DS.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + DS.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 101, 1, 1, 20, true);
            ClsCommon.FillBlockText(word, DS.Tables["CM"].Rows[0]["cPhone"].ToString().ToUpper(), 110, 1, 2, 17, false);

            // The TIN block falls back to cTDNNO when cTINNO is empty.
            if (DS.Tables["CM"].Rows[0]["cTINNO"].ToString() != "")
            {
                ClsCommon.FillBlockText(word, DS.Tables["CM"].Rows[0]["cTINNO"].ToString(), 109, 1, 2, 12, false);
            }
            else if (DS.Tables["CM"].Rows[0]["cTINNO"].ToString() == "")
            {
                ClsCommon.FillBlockText(word, DS.Tables["CM"].Rows[0]["cTDNNO"].ToString(), 109, 1, 2, 12, false);
            }

            // Takes day, month and the last two year digits by position. For example, "05/08/2015"
            // gives "05", "08" and "15".
            if (DS.Tables["CM"].Rows[0]["cDateReg"].ToString() != "")
            {
                ClsCommon.FillBlockText(word, DS.Tables["CM"].Rows[0]["cDateReg"].ToString().Substring(0, 2), 110, 1, 12, 13, false);
                ClsCommon.FillBlockText(word, DS.Tables["CM"].Rows[0]["cDateReg"].ToString().Substring(3, 2), 110, 1, 14, 15, false);
                ClsCommon.FillBlockText(word, DS.Tables["CM"].Rows[0]["cDateReg"].ToString().Substring(8, 2), 110, 1, 16, 17, false);
            }
            // j starts at 2 and is incremented once per deposit row, so after the loop it equals
            // the row count plus 2; it positions the Total row.
            int i = 0;
            int j = 2;
            // UNION ALL takes column names from the first SELECT, so annex B's A1 and B1 values
            // appear under ChallanID and Amount. The result gives per-challan, per-month VAT sums
            // from both annexes.
            DataTable table1 = this.Con.Execute("Select  a.nPeriod as `P1`,a.nMonthId as `MonthID`,a.nChallanId as `ChallanID` ,SUM(a.nAmtVAT) as `Amount` from tblannexa as a where a.nCodeNo = '" + Program.nCodeNo + "' and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod= '" + QuarterID + "' Group by a.nChallanId,a.nMonthId union all Select  b.nPeriod as `P1`,b.nMonthId as `MonthID`,b.nChallanId as `A1`,SUM(b.nAmtVAT) as `B1`From tblannexb as b where b.nCodeno = '" + Program.nCodeNo + "' and b.nFinYear = '" + Program.cFinYear + "' and b.nPeriod= '" + QuarterID + "' Group by b.nChallanId,b.nMonthId", "T1");
            // Grouping by a.nRecID yields one row per deposit even though the joins to the annexes
            // can match many rows.
            DT = this.Con.Execute("Select a.nRecID as  `Unid` ,a.nMonthId as `M1`,b.cName as `Month`,a.nTDSAmt+a.nIntAmt as  `Amount deposited` ,Concat(a.cChallanNo ,'-',a.cPayDate) as `CNO.andDATE` ,Concat(a.cDepBank,'-',a.cBranchName)  as `BANKandBRANCH`   from tbltdsdeposited as a left join tbllistfill as b On a.nMonthId=b.nID and b.Ctype='Period' left join tblannexa as c on  c.nChallanId =a.nRecID  and  c.nMonthId = a.nMonthId   left join tblannexb as d on  a.nRecID =d.nChallanId where a.nCodeNo = " + Program.nCodeNo + " and a.nFinYear = " + Program.cFinYear + " and a.nPeriod= '" + QuarterID + "' Group by  a.nRecID", "DATA1");
            for (i = 0; i < DT.Rows.Count; i++)
            {
                // Deposit rows start at table row 2. A row is appended after the current one when
                // the template has no row left at that index.
                if ((i + 2) >= word.ctl.Tables.GetItem(102).Rows.Count)
                {
                    word.AddTableRow(102, i + 2, 1, TableAddPosition.After);
                }
                word.TableText(102, i + 2, 1, (i + 1).ToString() + ".");
                word.TableText(102, i + 2, 2, DT.Rows[i]["Month"].ToString().ToUpper());
                word.TableText(102, i + 2, 4, ClsCommon.val(DT.Rows[i]["Amount deposited"] + "").ToString());
                word.TableText(102, i + 2, 5, DT.Rows[i]["CNO.andDATE"].ToString());
                word.TableText(102, i + 2, 6, DT.Rows[i]["BANKandBRANCH"].ToString());
                // Sums every table1 amount whose ChallanID equals this deposit's Unid, comparing
                // both as strings. For example, deposit 7 with annex A 1000 and annex B 250 gets
                // 1250 in column 3.
                double num4 = 0.0;
                for (int k = 0; k < table1.Rows.Count; k++)
                {
                    if (DT.Rows[i]["Unid"] + "" == table1.Rows[k]["ChallanID"] + "")
                    {
                        num4 = num4 + ClsCommon.val(table1.Rows[k]["Amount"] + "");
                    }
                }
                word.TableText(102, i + 2, 3, num4.ToString());
                // num totals deposited amounts and num2 totals matched VAT; both go into the Total
                // row.
                num = num + ClsCommon.val(DT.Rows[i]["Amount deposited"] + "");
                num2 = num2 + ClsCommon.val(num4.ToString() + "");

                j++;
            }
            // The Total row index is j + 1. For example, with three deposits the data fills rows
            // 2–4, j ends at 5 and "Total" goes into row 6.
            if ((j + 1) >= word.ctl.Tables.GetItem(102).Rows.Count)
            {
                word.AddTableRow(102, j, 1, TableAddPosition.After);
            }
            word.TableText(102, j + 1, 2, "Total");
            word.TableText(102, j + 1, 4, Convert.ToString(num));
            word.TableText(102, j + 1, 3, Convert.ToString(num2));

            // Convert.ToInt32 rounds num to the nearest integer, with halves going to the even
            // value, before it is spelled out. For example, 1250.5 becomes 1250.
            word.TableText(103, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(num))) + " Only");

            // Lists one line per annex A entry, with the contractor's address joined by commas and
            // the contract reference joined to the bill date.
            DT = this.Con.Execute("select a.nRecID, concat_ws(',',b.cConName,b.cBldName,b.cBldNo,b.cStreet,b.cArea,b.cCity) as `CName`,b.cTIN as `TIN`,concat(c.cContRefNo,'-',a.cBillDate) as `RNOandD`,c.cNatContract as `NCON`,a.nGrossPAmt as  `AMTPAID`, a.nAmtVAT as `AMTDASVAT`,  cPayDate  as `DPAY`,cTDSCerNo as `TDSCNO` from tblannexa as a left join  tblcontractormaster as b On a.nContId=b.nRecID  left join tblworkscontaward as c On a.nRefId=c.nRecID where a.nCodeNo = " + Program.nCodeNo + " and a.nFinYear = " + Program.cFinYear + " and a.nPeriod= '" + QuarterID + "' ", "DATA2");
            for (i = 0; i < DT.Rows.Count; i++)
            {
                // Annex tables start filling at row 1, unlike the deposits table, which starts at
                // row 2.
                if ((i + 1) >= word.ctl.Tables.GetItem(106).Rows.Count)
                {
                    word.AddTableRow(106, i + 1, 1, TableAddPosition.After);
                }
                word.TableText(106, i + 1, 1, (i + 1).ToString() + ".");
                word.TableText(106, i + 1, 2, DT.Rows[i]["CName"].ToString().Trim().ToUpper());
                // The TIN is spread across columns 3–13, so the next value goes into column 14.
                ClsCommon.FillBlockText(word, DT.Rows[i]["TIN"].ToString(), 106, i + 1, 3, 13, false);
                word.TableText(106, i + 1, 14, DT.Rows[i]["RNOandD"].ToString());
                word.TableText(106, i + 1, 15, DT.Rows[i]["NCON"].ToString());
                word.TableText(106, i + 1, 16, DT.Rows[i]["AMTPAID"].ToString());
                word.TableText(106, i + 1, 17, DT.Rows[i]["AMTDASVAT"].ToString());
                word.TableText(106, i + 1, 18, DT.Rows[i]["DPAY"].ToString());
                word.TableText(106, i + 1, 19, DT.Rows[i]["TDSCNO"].ToString());
            }

            // ADasVAT is amount × rate / 100. Adding 0.000001 pushes exact halves upward before
            // ROUND. For example, 1025 at rate 2 gives 20.5, which becomes 21.
            DT = this.Con.Execute("Select A.nRecID as `Unid`, concat_ws(',',C.cName,C.cBldNo,C.cBldName,C.cStreet,C.cArea,C.cCity) as `NAMES`,C.cTin as `TIN`, MAS.cName as `COMMN`,A.cWeightQ as`QUT`, concat(A.cSaleTINo,'-',A.cSaleTIDate) as `INNOandDATE`,A.nAmount as `AMT`,round(.000001+(A.nAmount*A.nTDSRate)/100) as `ADasVAT`,A.cPayDate as `PAYD` ,A.cTDSCerNo as `CERNO` From tblannexb as A left join tblcommoditydetails as `COM` on nCommID=COM.nRecID  left join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID  left join tblcustomer as `C` ON A.nSDealerID=C.nRecID where A.nCodeNo = " + Program.nCodeNo + " and A.nFinYear = " + Program.cFinYear + " and A.nPeriod= '" + QuarterID + "' ", "DATA2");
            for (i = 0; i < DT.Rows.Count; i++)
            {
                if ((i + 1) >= word.ctl.Tables.GetItem(108).Rows.Count)
                {
                    word.AddTableRow(108, i + 1, 1, TableAddPosition.After);
                }
                word.TableText(108, i + 1, 1, (i + 1).ToString() + ".");
                word.TableText(108, i + 1, 2, DT.Rows[i]["NAMES"].ToString().Trim().ToUpper());
                ClsCommon.FillBlockText(word, DT.Rows[i]["TIN"].ToString(), 108, i + 1, 3, 13, false);
                word.TableText(108, i + 1, 14, DT.Rows[i]["INNOandDATE"].ToString());
                word.TableText(108, i + 1, 15, DT.Rows[i]["COMMN"].ToString());
                word.TableText(108, i + 1, 16, DT.Rows[i]["QUT"].ToString());
                word.TableText(108, i + 1, 17, DT.Rows[i]["AMT"].ToString());
                word.TableText(108, i + 1, 18, DT.Rows[i]["ADasVAT"].ToString());
                word.TableText(108, i + 1, 19, DT.Rows[i]["PAYD"].ToString());
                word.TableText(108, i + 1, 20, DT.Rows[i]["CERNO"].ToString());
            }

            // Only the first authorised signatory row supplies the place written into table 104.
            DT = Con.Execute("select * from tblauthsignatory where nCodeNo=" + Program.nCodeNo, "TAS");
            if (DT.Rows.Count > 0)
            {
                word.TableText(104, 1, 2, DT.Rows[0]["cCity"].ToString() ?? "");
            }
            // The signatory lookup uses Program.nPeriod and Program.nReturnID, not QuarterID.
            DT = this.Con.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = '" + Program.nReturnID + "'", "AtuhSignatory");
            if (DT.Rows.Count > 0)
            {
                // The sign of nAuthSignID selects the source table. A negative value reads
                // tblownerdetails with the minus stripped, so -4 looks up nRecID 4. A positive
                // value reads tblauthsignatory. Zero fills nothing.
                if (ClsCommon.val(DT.Rows[0]["nAuthSignID"] + "".ToString()) < 0.0)
                {
                    word.SetFieldText(108, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + (DT.Rows[0]["nAuthSignID"].ToString()).ToUpper().Replace("-", "")));
                    word.SetFieldText(109, Con.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + (DT.Rows[0]["nAuthSignID"].ToString()).ToUpper().Replace("-", "")));
                    word.SetFieldText(110, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + (DT.Rows[0]["nAuthSignID"].ToString()).ToUpper().Replace("-", "")));
                    word.TableText(104, 2, 4, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + (DT.Rows[0]["nAuthSignID"].ToString()).ToUpper().Replace("-", "")));
                }
                else if (ClsCommon.val(DT.Rows[0]["nAuthSignID"] + "".ToString()) > 0.0)
                {
                    // Each of the four fields runs its own query against the same signatory row.
                    word.SetFieldText(108, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + (DT.Rows[0]["nAuthSignID"].ToString()).ToUpper() + ""));
                    word.SetFieldText(109, Con.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + (DT.Rows[0]["nAuthSignID"].ToString()).ToUpper() + ""));
                    word.SetFieldText(110, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + (DT.Rows[0]["nAuthSignID"].ToString()).ToUpper() + ""));
                    word.TableText(104, 2, 4, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + (DT.Rows[0]["nAuthSignID"].ToString()).ToUpper() + ""));
                }
            }
            // Today's date is written as dd/MM/yy. For example, 5 August 2015 gives "05/08/15".
            DateTime time1 = Convert.ToDateTime(System.DateTime.Now);
            string text1 = ((((time1.Date.ToString("dd") + "/") + time1.Date.ToString("MM")) + "/") + time1.Date.ToString("yy"));
            word.TableText(104, 2, 2, text1);
            new FrmLetterHeadMaster().SetHeader(word);
            word.ShowWord();
            return "";
        }
        

        /// <summary>
        /// Returns the last day of the month at the end of a quarter, as dd-MM-yyyy. Quarter
        /// indexes 0–3 map to month ids 3, 6, 9 and 12; any other value is used as a month id
        /// unchanged.
        /// </summary>
        public String SetMonthDate(int nPeriod)
        {
            if (nPeriod == 0)// for first quarter
            {
                nPeriod = 3;
            }
            else if (nPeriod == 1) // for second quarter
            {
                nPeriod = 6;

            }
            else if (nPeriod == 2)// for third quarter
            {
                nPeriod = 9;
            }
            else if (nPeriod == 3) // for fourth quarter
            {
                nPeriod = 12;
            }
            String cMonthName;
            DateTime dDate;
            // The month name comes from tblListFill and must parse in Convert.ToDateTime under the
            // current culture.
            cMonthName = Con.ExecuteResult("Select cName From tblListFill where cType='Period' and nID=" + nPeriod);
            // Month ids of 10 and above take the year after cFinYear; lower ids use cFinYear
            // itself.
            if (Convert.ToInt16(nPeriod) >= 10)
            {
                dDate = Convert.ToDateTime("1-" + cMonthName + "-" + ((Convert.ToInt16(Program.cFinYear)) + 1).ToString());
            }
            else
            {
                dDate = Convert.ToDateTime("1-" + cMonthName + "-" + Program.cFinYear);
            }
            // Going to the first of the next month and back one day gives that month's last day.
            // For example, if id 6's name parses as June in 2015, the result is 30-06-2015.
            dDate = dDate.AddMonths(1);
            dDate = dDate.AddDays(-1);
            return dDate.Date.ToString("dd-MM-yyyy");
        }

        
    }
}
