/*
 * Builds a Form 1N document from a report template by writing client, period, bank, amount and
 * signatory values into numbered tables and fields of a KDKWord object, then displays it. FormI
 * opens the template and fills the heading, client and signatory parts. It then hands the same kd
 * object to exactly one of FillVAT, FillCST, FillTDS or FillRegistration, chosen by vType. Each
 * value is written four times, once into each of four table groups, so the copies match. Amounts
 * go into tables 105, 124, 116 and 122, and each group's total and its wording go into 106, 125,
 * 117 and 126 respectively. All queries take the client, return, period and year from static
 * Program fields and run through one shared connection.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLAVIK.Forms;
namespace CYLAVIK
{
    /// <summary>
    /// FormI is the entry point, and it fills the document in a fixed order: heading, client
    /// details, signatory, the amount section, the letterhead, and then display.
    /// </summary>
    class ClsFormNI
    {
        /// <summary>
        /// Shared by every method here, both for table queries (Execute) and for single-value
        /// lookups (ExecuteResult).
        /// </summary>
        DbConnection Con = new DbConnection();
        /// <summary>
        /// Fills the registration-fee copy. The fee total is summed over the current client's rows
        /// of tblregistration.
        /// </summary>
        private void FillRegistration(KDKWord.KDKWord kd)
        {
         
            // An aggregate query returns one row even when the client has no registration rows, so
            // Rows[0] exists below; SQL SUM over no rows gives NULL, and Total then prints as
            // empty text.
            DataTable dt = new DataTable();

            // The client code is bound to the ? placeholder rather than concatenated. The two fees
            // are added per row first, and a row where either fee is NULL adds NULL, which SUM
            // skips; rows of 500+100 and 500+0 give a Total of 1100.
            dt = Con.Execute("select sum(nCHRegFee+nCHLateFee) Total from tblregistration where nCodeNo = ?", "TOTAL", new object[] { Program.nCodeNo });
            //for 5 col: 1st pointing Register of Entitlement Fund.
            kd.TableText(105, 4, 5, dt.Rows[0]["Total"].ToString());
            // The total is read back from column 5, rows 4 to 21 of table 105, so it also counts
            // any amounts the template already holds in that range. It goes into row 1, column 3
            // of table 106, whereas the VAT, CST and TDS fills use column 4.
            kd.TableText(106, 1, 3, Convert.ToString(kd.GetSum(105, 5, 4, 21)));          
            // The words are spelled from the total cell just written, converted to an integer, so
            // this must run after the line above; run earlier, it would spell the template's old
            // value.
            kd.TableText(106, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(106, 3, 1, 1)), true)));
            //After Interest
            kd.TableText(124, 4, 5, dt.Rows[0]["Total"].ToString());
            // Same steps for the second group: amounts in table 124 feed the totals in table 125.
            kd.TableText(125, 1, 3, Convert.ToString(kd.GetSum(124, 5, 4, 21)));          
            kd.TableText(125, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(125, 3, 1, 1)), true)));
            //for 6 col: 2nd pointing Register of Entitlement Fund.
            kd.TableText(116, 4, 5, dt.Rows[0]["Total"].ToString());
            // Third group: amounts in table 116 feed the totals in table 117.
            kd.TableText(117, 1, 3, Convert.ToString(kd.GetSum(116, 5, 4, 21)));           
            kd.TableText(117, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(117, 3, 1, 1)), true)));
            //After Interest
            kd.TableText(122, 4, 5, dt.Rows[0]["Total"].ToString());
            // The fourth group breaks the numbering pattern, since amounts in table 122 total into
            // table 126 rather than 123; the other fill methods use the same 122 to 126 pairing.
            kd.TableText(126, 1, 3, Convert.ToString(kd.GetSum(122, 5, 4, 21)));           
            // Reads back row 1, column 3 of table 126, the cell written on the line above.
            kd.TableText(126, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(126, 3, 1, 1)), true)));
        }
        /// <summary>
        /// Fills the VAT section from tblvatcstpay rows for the current return, period and year and
        /// the given nRecID; the left join adds nDealerType from the matching return period row.
        /// </summary>
        private void FillVAT(KDKWord.KDKWord kd, short nRecID)
        { 
            // j never changes, so only the first result row is read even when the query returns
            // several.
            int j = 0;
            DataTable dt = new DataTable();
            // Because of the left join, nDealerType is DBNull when no return period row matches;
            // its text is then empty, which fails the "0" test below and sends the amount to row
            // 9.
            dt = Con.Execute(" select RP.nDealerType ,VC.* from tblvatcstpay VC left join tblreturnperiod RP on RP.nCodeNo = VC.nCodeNo and RP.nFinYear = VC.nFinYear and RP.nPeriod = VC.nPeriod and RP.nReturnID = VC.nReturnID where nRecID=" + nRecID + " and VC.cType='VAT' and VC.nCodeNo=" + Program.nCodeNo + " and VC.nReturnID =" + Program.nReturnID + " and VC.nPeriod =" + Program.nPeriod + " and VC.nFinYear ='" + Program.cFinYear + "'", "Data");
            // With no row, nothing is written here, but the totals below still run over whatever
            // the template already holds.
            if (dt.Rows.Count > 0)
            {
                //Storing 5 point 1
                if (dt.Rows[j]["nDealerType"].ToString()=="0")
                {
                    // Dealer type "0" puts the amount in row 7, column 5 of all four amount
                    // tables; every other value uses row 9, so only one of the two rows gets
                    // filled per form.
                    kd.TableText(105, 7, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                    kd.TableText(124, 7, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                    kd.TableText(116, 7, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                    kd.TableText(122, 7, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                }
                else
                {
                    kd.TableText(105, 9, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                    kd.TableText(124, 9, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                    kd.TableText(116, 9, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                    kd.TableText(122, 9, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                }
           

                //Bank Name
                kd.TableText(102, 2, 3, dt.Rows[j]["cBank"].ToString() + " - " + dt.Rows[j]["cBranch"].ToString());
                // The bank line is bank and branch joined by " - " in row 2, column 3 of the four
                // client tables; if both are empty, the cell still shows " - ".
                kd.TableText(108, 2, 3, dt.Rows[j]["cBank"].ToString() + " - " + dt.Rows[j]["cBranch"].ToString());
                kd.TableText(113, 2, 3, dt.Rows[j]["cBank"].ToString() + " - " + dt.Rows[j]["cBranch"].ToString());
                kd.TableText(119, 2, 3, dt.Rows[j]["cBank"].ToString() + " - " + dt.Rows[j]["cBranch"].ToString());
                //Interest
                kd.TableText(105, 11, 5, dt.Rows[0]["nIntAmount"].ToString());
                // Interest goes into row 11 of each amount table; it reads Rows[0], which is the
                // same row as Rows[j] here.
                kd.TableText(124, 11, 5, dt.Rows[0]["nIntAmount"].ToString());
                kd.TableText(116, 11, 5, dt.Rows[0]["nIntAmount"].ToString());
                kd.TableText(122, 11, 5, dt.Rows[0]["nIntAmount"].ToString());
            }
            //Set Total and Total In Words
            kd.TableText(106, 1, 4, Convert.ToString(kd.GetSum(105, 5, 1, 20)));
            // Totals add column 5 over rows 1 to 20, which covers rows 7, 9 and 11 above, and go
            // into row 1, column 4; the words read back that cell, so the pair must stay in this
            // order. For example, 1000 in row 7 and 50 in row 11 give 1050 and its wording.
            kd.TableText(106, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(106, 4, 1, 1)), true)));
            kd.TableText(125, 1, 4, Convert.ToString(kd.GetSum(124, 5, 1, 20)));
            kd.TableText(125, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(125, 4, 1, 1)), true)));
            kd.TableText(117, 1, 4, Convert.ToString(kd.GetSum(116, 5, 1, 20)));
            kd.TableText(117, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(117, 4, 1, 1)), true)));
            kd.TableText(126, 1, 4, Convert.ToString(kd.GetSum(122, 5, 1, 20)));
            kd.TableText(126, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(126, 4, 1, 1)), true)));
        }
        /// <summary>
        /// Fills the CST section like FillVAT, but the tax and interest go into rows 2 and 5, and
        /// there is no dealer type branch.
        /// </summary>
        private void FillCST(KDKWord.KDKWord kd, short nRecID)
        {
            int j = 0;
            DataTable dt = new DataTable();
            // The join matches return period rows on nCodeNo alone, so a client with several
            // return periods gets one result row per period for the same payment; only the first
            // row is used, and nDealerType is not read.
            dt = Con.Execute(" select RP.nDealerType ,VC.* from tblvatcstpay VC left join tblreturnperiod RP on RP.nCodeNo = VC.nCodeNo where nRecID=" + nRecID + " and VC.cType='CST' and VC.nCodeNo=" + Program.nCodeNo + " and VC.nReturnID =" + Program.nReturnID + " and VC.nPeriod =" + Program.nPeriod + " and VC.nFinYear ='" + Program.cFinYear + "'", "Data");
            if (dt.Rows.Count > 0)
            {
                //Storing 5 point 1
                kd.TableText(105, 2, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                // Tax in row 2 and interest in row 5 of column 5 in all four amount tables; both
                // rows lie inside the range 1 to 20 that the totals add up.
                kd.TableText(105, 5, 5, dt.Rows[j]["nIntAmount"].ToString());
                kd.TableText(124, 2, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                kd.TableText(124, 5, 5, dt.Rows[j]["nIntAmount"].ToString());
                kd.TableText(116, 2, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                kd.TableText(116, 5, 5, dt.Rows[j]["nIntAmount"].ToString());
                kd.TableText(122, 2, 5, dt.Rows[j]["nCSTVATAmt"].ToString());
                kd.TableText(122, 5, 5, dt.Rows[j]["nIntAmount"].ToString());
                //Bank Name
                kd.TableText(102, 2, 3, dt.Rows[j]["cBank"].ToString() + " - " + dt.Rows[j]["cBranch"].ToString());
                // Same bank and branch placement as in FillVAT.
                kd.TableText(108, 2, 3, dt.Rows[j]["cBank"].ToString() + " - " + dt.Rows[j]["cBranch"].ToString());
                kd.TableText(113, 2, 3, dt.Rows[j]["cBank"].ToString() + " - " + dt.Rows[j]["cBranch"].ToString());
                kd.TableText(119, 2, 3, dt.Rows[j]["cBank"].ToString() + " - " + dt.Rows[j]["cBranch"].ToString());

            }
            //Set Total and Total In Words
            kd.TableText(106, 1, 4, Convert.ToString(kd.GetSum(105, 5, 1, 20)));
            // Totalling is the same as in FillVAT: column 5, rows 1 to 20, into row 1, column 4,
            // with the words read back from that cell.
            kd.TableText(106, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(106, 4, 1, 1)), true)));
            kd.TableText(125, 1, 4, Convert.ToString(kd.GetSum(124, 5, 1, 20)));
            kd.TableText(125, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(125, 4, 1, 1)), true)));
            kd.TableText(117, 1, 4, Convert.ToString(kd.GetSum(116, 5, 1, 20)));
            kd.TableText(117, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(117, 4, 1, 1)), true)));
            kd.TableText(126, 1, 4, Convert.ToString(kd.GetSum(122, 5, 1, 20)));
            kd.TableText(126, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(126, 4, 1, 1)), true)));
        }
        /// <summary>
        /// Fills the TDS section from the tbltdsdeposited row for the current client, year and
        /// return and the given nRecID; unlike the VAT and CST queries, this one has no period
        /// filter.
        /// </summary>
        private void FillTDS(KDKWord.KDKWord kd, short nRecID)
        {
            int j = 0;
            DataTable dt = new DataTable();
            // FormI uses this same WHERE clause to read nPeriod for the heading date, so the
            // heading and the amounts come from the same deposit row.
            dt = Con.Execute("Select * from tbltdsdeposited Where nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " and  nRecID = '" + nRecID + "'", "tbltdsdeposited");

            if (dt.Rows.Count > 0)
            {
                //Storing 5 point 1
                kd.TableText(105, 21, 5, Convert.ToString(ClsCommon.val(dt.Rows[0]["nTDSAmt"] + "") + ClsCommon.val(dt.Rows[0]["nIntAmt"] + "")));
                // Tax and interest are added into one figure in row 21. Appending an empty string
                // turns a DBNull cell into text before ClsCommon.val converts it. For example, 900
                // tax and 45 interest give 945.
                kd.TableText(124, 21, 5, Convert.ToString(ClsCommon.val(dt.Rows[0]["nTDSAmt"] + "") + ClsCommon.val(dt.Rows[0]["nIntAmt"] + "")));
                kd.TableText(116, 21, 5, Convert.ToString(ClsCommon.val(dt.Rows[0]["nTDSAmt"] + "") + ClsCommon.val(dt.Rows[0]["nIntAmt"] + "")));
                kd.TableText(122, 21, 5, Convert.ToString(ClsCommon.val(dt.Rows[0]["nTDSAmt"] + "") + ClsCommon.val(dt.Rows[0]["nIntAmt"] + "")));
                
                //Bank Name
                kd.TableText(102, 2, 3, dt.Rows[j]["cDepBank"].ToString() + " - " + dt.Rows[j]["cBranchName"].ToString());
                // The bank and branch come from cDepBank and cBranchName and are placed as in the
                // VAT and CST fills.
                kd.TableText(108, 2, 3, dt.Rows[j]["cDepBank"].ToString() + " - " + dt.Rows[j]["cBranchName"].ToString());
                kd.TableText(113, 2, 3, dt.Rows[j]["cDepBank"].ToString() + " - " + dt.Rows[j]["cBranchName"].ToString());
                kd.TableText(119, 2, 3, dt.Rows[j]["cDepBank"].ToString() + " - " + dt.Rows[j]["cBranchName"].ToString());

            }
            //Set Total and Total In Words
            kd.TableText(106, 1, 4, Convert.ToString(kd.GetSum(105, 5, 1, 21)));
            // These totals run over rows 1 to 21, one row further than VAT and CST, because the
            // TDS figure sits in row 21; stopping at row 20 would leave it out of the total.
            kd.TableText(106, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(106, 4, 1, 1)), true)));
            kd.TableText(125, 1, 4, Convert.ToString(kd.GetSum(124, 5, 1, 21)));
            kd.TableText(125, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(125, 4, 1, 1)), true)));
            kd.TableText(117, 1, 4, Convert.ToString(kd.GetSum(116, 5, 1, 21)));
            kd.TableText(117, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(117, 4, 1, 1)), true)));
            kd.TableText(126, 1, 4, Convert.ToString(kd.GetSum(122, 5, 1, 21)));
            kd.TableText(126, 1, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(kd.GetSum(126, 4, 1, 1)), true)));
        }
        /// <summary>
        /// Passes record id 0 to the full overload, so the TDS lookups and the VAT and CST queries
        /// match nRecID 0.
        /// </summary>
        public string FormI(string vType, int Form1N)
        {
            return FormI(vType, 0, Form1N);
        }
        /// <summary>
        /// vType picks the payment section and the source of the heading date, nRecID selects the
        /// payment record, and Form1N picks the template. Always returns an empty string; the only
        /// output is the displayed document.
        /// </summary>
        public string FormI(string vType,short nRecID,int Form1N)
        {
            DataTable dt = new DataTable(); ClsCompTax obj = new ClsCompTax();
            
            // Runs for every vType, but only the TDS branch below reads it, and that branch treats
            // an empty result as no date.
            string nPeriod=Con.ExecuteResult("Select nPeriod from tbltdsdeposited Where nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " and  nRecID = '" + nRecID + "'");
            KDKWord.KDKWord kd;
            // A Form1N of 4 opens the Form 1N4 template, and any other value opens Form 1N, both
            // from the Reports folder under the data path.
            if (Form1N == 4)
            {
                kd = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form 1N4.ZEN");
            }
            else
            {
                kd = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form 1N.ZEN");
            }
            //Heading Part
            kd.TableText(101, 1, 2, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1).ToString());
            // The heading year pair is built from cFinYear, so 2015 becomes 2015-2016; cFinYear
            // must parse as a 16-bit integer, or Convert.ToInt16 throws.
            kd.TableText(107, 1, 2, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1).ToString());
            kd.TableText(112, 1, 2, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1).ToString());
            kd.TableText(118, 1, 2, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1).ToString());
            if (vType == "TDS")
            {
                // For TDS, the date comes from the deposit row's period through this class's
                // SetMonthDate with the dashes removed, so 30-06-2015 becomes 30062015.
                if (nPeriod != "")
                {
                    kd.TableText(101, 1, 4, SetMonthDate((Convert.ToInt16(nPeriod))).ToString().Replace("-", ""));
                    kd.TableText(107, 1, 4, SetMonthDate((Convert.ToInt16(nPeriod))).ToString().Replace("-", ""));
                    kd.TableText(112, 1, 4, SetMonthDate((Convert.ToInt16(nPeriod))).ToString().Replace("-", ""));
                    kd.TableText(118, 1, 4, SetMonthDate((Convert.ToInt16(nPeriod))).ToString().Replace("-", ""));
                }
            }
            else
            {
                // Other types take the period from Program.nPeriod through ClsCompTax's
                // SetMonthDate, with the dashes removed the same way.
                kd.TableText(101, 1, 4, obj.SetMonthDate(Program.nPeriod).ToString().Replace("-", "").ToString());
                kd.TableText(107, 1, 4, obj.SetMonthDate(Program.nPeriod).ToString().Replace("-", "").ToString());
                kd.TableText(112, 1, 4, obj.SetMonthDate(Program.nPeriod).ToString().Replace("-", "").ToString());
                kd.TableText(118, 1, 4, obj.SetMonthDate(Program.nPeriod).ToString().Replace("-", "").ToString());
            }
            // The column list comes from ClsSecurity.GFSFields; the code below reads cCircle,
            // cClientName, Address, cTINNO and cTDNNO from it by name.
            dt = Con.Execute("select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fBasic) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd1) + " from tblclientmaster where nCodeNo=" + Program.nCodeNo, "DATA1");
            //Registration Side
            if (dt.Rows.Count > 0)
            {
                // Circle, name and address go into rows 1, 3 and 4 of column 3 in each client
                // table; row 2 is left for the bank line written by the fill methods.
                kd.TableText(102, 1, 3, dt.Rows[0]["cCircle"].ToString());
                kd.TableText(108, 1, 3, dt.Rows[0]["cCircle"].ToString());
                kd.TableText(113, 1, 3, dt.Rows[0]["cCircle"].ToString());
                kd.TableText(119, 1, 3, dt.Rows[0]["cCircle"].ToString());
                kd.TableText(102, 3, 3, dt.Rows[0]["cClientName"].ToString());
                kd.TableText(108, 3, 3, dt.Rows[0]["cClientName"].ToString());
                kd.TableText(113, 3, 3, dt.Rows[0]["cClientName"].ToString());
                kd.TableText(119, 3, 3, dt.Rows[0]["cClientName"].ToString());
                kd.TableText(102, 4, 3, dt.Rows[0]["Address"].ToString());
                kd.TableText(108, 4, 3, dt.Rows[0]["Address"].ToString());
                kd.TableText(113, 4, 3, dt.Rows[0]["Address"].ToString());
                kd.TableText(119, 4, 3, dt.Rows[0]["Address"].ToString());
                if (vType == "TDS")
                {
                    // TDS forms show the TIN in row 5 and fall back to the TDN when the TIN is
                    // empty; the two conditions are complements, so exactly one branch runs.
                    if (dt.Rows[0]["cTINNO"].ToString() != "")
                    {
                        kd.TableText(102, 5, 3, dt.Rows[0]["cTINNO"].ToString());
                        kd.TableText(108, 5, 3, dt.Rows[0]["cTINNO"].ToString());
                        kd.TableText(113, 5, 3, dt.Rows[0]["cTINNO"].ToString());
                        kd.TableText(119, 5, 3, dt.Rows[0]["cTINNO"].ToString());
                    }
                    else if (dt.Rows[0]["cTINNO"].ToString() == "")
                    {
                        kd.TableText(102, 5, 3, dt.Rows[0]["cTDNNO"].ToString());
                        kd.TableText(108, 5, 3, dt.Rows[0]["cTDNNO"].ToString());
                        kd.TableText(113, 5, 3, dt.Rows[0]["cTDNNO"].ToString());
                        kd.TableText(119, 5, 3, dt.Rows[0]["cTDNNO"].ToString());
                    }
                }
                else
                {
                    // Other types always show the TIN, even when it is empty.
                    kd.TableText(102, 5, 3, dt.Rows[0]["cTINNO"].ToString());
                    kd.TableText(108, 5, 3, dt.Rows[0]["cTINNO"].ToString());
                    kd.TableText(113, 5, 3, dt.Rows[0]["cTINNO"].ToString());
                    kd.TableText(119, 5, 3, dt.Rows[0]["cTINNO"].ToString());
                }
            }
            // The signatory id is read from the return period row for the current client, year,
            // period and return.
            dt = Con.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = '" + Program.nReturnID  + "'", "AtuhSignatory");
            if (dt.Rows.Count > 0)
            {
                // The sign of nAuthSignID picks the source. A negative id means an owner record
                // whose id is found by stripping the minus sign, so -3 reads tblownerdetails row
                // 3. A positive id reads tblauthsignatory, and zero or no row leaves the
                // template's signatory fields as they are.
                if (ClsCommon.val((dt.Rows[0]["nAuthSignID"] + "").ToString()) < 0)
                {
                    // Fields 100, 107, 114 and 121 take the name, and 102, 109, 116 and 123 take
                    // the status, one pair per copy; each value is its own query, eight per
                    // branch.
                    kd.SetFieldText(100, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    kd.SetFieldText(102, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    kd.SetFieldText(107, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    kd.SetFieldText(109, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    kd.SetFieldText(114, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    kd.SetFieldText(116, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    kd.SetFieldText(121, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    kd.SetFieldText(123, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                }
                else if (ClsCommon.val((dt.Rows[0]["nAuthSignID"] + "").ToString()) > 0)
                {
                    // Positive ids are used unchanged as the nRecID in tblauthsignatory.
                    kd.SetFieldText(100, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString()));
                    kd.SetFieldText(102, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString()));
                    kd.SetFieldText(107, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString()));
                    kd.SetFieldText(109, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString()));
                    kd.SetFieldText(114, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString()));
                    kd.SetFieldText(116, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString()));
                    kd.SetFieldText(121, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString()));
                    kd.SetFieldText(123, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dt.Rows[0]["nAuthSignID"].ToString()));
                }
            }
            // Exactly one amount section is filled; any vType other than VAT, CST or TDS, null
            // included, gets the registration fee section, which ignores nRecID.
            if (vType == "VAT")
                FillVAT(kd, nRecID);
            else if (vType == "CST")
                FillCST(kd, nRecID);
            else if (vType == "TDS")
                FillTDS(kd, nRecID);
            else
                FillRegistration(kd);
            //Set Default header footer
            FrmLetterHeadMaster frm = new FrmLetterHeadMaster();
            // The letterhead header is applied after all content is filled and before the document
            // is shown.
            frm.SetHeader(kd);
            kd.ShowWord();
            string vStr = "";
            return vStr;
        }
        /// <summary>
        /// Returns the last day, as dd-MM-yyyy, of the month named by a tblListFill Period row; the
        /// year is cFinYear for ids below 10 and the next year for 10 and up.
        /// </summary>
        public string SetMonthDate(int nPeriod)
        {
            
            // Inputs 0 to 3 become ids 3, 6, 9 and 12, and any other input is used as it is, so
            // ids 1 and 2 are never looked up.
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
            
            DateTime _Date;
            // The name looked up here must form a valid date in the pattern "1-name-year" under
            // the current culture, or Convert.ToDateTime throws.
            string cName = Con.ExecuteResult("Select cName From tblListFill where cType='Period' and nID=" + nPeriod);
            // Ids 10 to 12 fall in the next calendar year: with cFinYear 2015, id 12 uses 2016
            // while id 9 uses 2015.
            if (Convert.ToInt16(nPeriod) < 10)
                _Date = Convert.ToDateTime("1-" + cName + "-" + Program.cFinYear);
            else
                _Date = Convert.ToDateTime("1-" + cName + "-" + (Convert.ToInt16(Program.cFinYear) + 1).ToString());
            // Adding one month to the first of the month and then subtracting one day gives the
            // month's last day, which handles month lengths and leap years; for example, 1
            // February 2016 becomes 29 February 2016.
            _Date = _Date.AddMonths(1);
            _Date = _Date.AddDays(-1);
            return _Date.Date.ToString("dd-MM-yyyy");
        }
    }
}
