/*
 * Builds a return document from a report template: it loads the client and return records, fills
 * the template's numbered tables and fields, and then shows the document. Program.nCodeNo,
 * cFinYear, nPeriod and nReturnID select the records, and WhereString is appended to most queries
 * as an extra filter. Values come from direct SQL through Con, from other members of this partial
 * class, and from the ObCompTax, Ob24 and ObPurchSale helpers. Many cells are totals that GetSum
 * reads back from cells written earlier, so the order of the writes matters. The method returns an
 * empty string on success, or a message when no client exists.
 */
using KDKWord;
using System.Data;
using System;
using CYLAVIK.Forms;
using TXTextControl;

namespace CYLAVIK
{

    internal partial class ClsConFormXXVI
    {

        /// <summary>
        /// Returns "" after the document has been filled and shown. If the client master has no row
        /// for Program.nCodeNo, it returns a message before any template is opened. WhereString is
        /// concatenated after a complete condition in each WHERE clause, and in some queries before
        /// further 'and' terms. It must therefore be empty or start with a connector such as 'and'.
        /// </summary>
        public string ReportXXVI(string WhereString)
        {
            // Stores the cName of the 'Opt_Annual' entry of tblListFill in the class member
            // NilText before anything else is read.
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            // Loads the client master row into the shared DataSet as table CM. The field list
            // comes from ClsSecurity.GFSFields for three field groups. Every later use reads
            // Rows[0] of CM, which is why an empty result ends the method on the next line.
            DS.Merge(Con.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo + "", "CM"));
            if (DS.Tables["CM"].Rows.Count == 0)
                return "Please Create a client in Client Master, and try again";
            KDKWord.KDKWord locKdkWord;
            // locTaxInter collects the optional turnover sums that are switched on by the
            // tblListFill options below.
            double locTaxInter = 0;
            string locPayment;
            // i is the index for every loop below. Each for statement resets it, so the first loop
            // overwrites its start value of 14.
            int i = 14;
            // Opens the report template from the Reports folder under Program.vDataPath. Every
            // write below goes into this document object.
            locKdkWord = ClsCommon.StartKDKWord(Program.vDataPath + @"\Reports\Form26N.ZEN");
            // Writes the year span into template table 100, so cFinYear "2015" becomes
            // "2015-2016". Convert.ToInt16 throws if cFinYear is not numeric. The next call writes
            // the same text to table 105.
            ClsCommon.FillBlockText(locKdkWord, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1), 100, 3, 13, false);
            ClsCommon.FillBlockText(locKdkWord, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1), 105, 3, 13, false);
            // Builds "0104" followed by the last two digits of cFinYear, so "2015" gives "010415".
            // Substring(2, 2) needs cFinYear to have at least four characters.
            ClsCommon.FillBlockText(locKdkWord, "0104" + Program.cFinYear.Substring(2, 2), 101, 1, 3, 13, false);
            // The second value uses the last two digits of the following year, so "2015" gives
            // "310316". The next two calls repeat both values for table 106.
            ClsCommon.FillBlockText(locKdkWord, "3103" + (Convert.ToInt16(Program.cFinYear) + 1).ToString().Substring(2, 2), 101, 1, 10, 16, false);
            ClsCommon.FillBlockText(locKdkWord, "0104" + Program.cFinYear.Substring(2, 2), 106, 1, 3, 13, false);
            ClsCommon.FillBlockText(locKdkWord, "3103" + (Convert.ToInt16(Program.cFinYear) + 1).ToString().Substring(2, 2), 106, 1, 10, 16, false);


            // As used throughout, TableText takes table, row, column and text. The upper-cased
            // client name and address go into column 3 of tables 102 and 107.
            locKdkWord.TableText(102, 1, 3, DS.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());
            locKdkWord.TableText(107, 1, 3, DS.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());
            locKdkWord.TableText(102, 2, 3, DS.Tables["CM"].Rows[0]["Address"].ToString().ToUpper());
            locKdkWord.TableText(107, 2, 3, DS.Tables["CM"].Rows[0]["Address"].ToString().ToUpper());
            // The TIN goes to tables 103 and 108, with the same block arguments used for the year
            // text.
            ClsCommon.FillBlockText(locKdkWord, DS.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 103, 3, 13, false);
            ClsCommon.FillBlockText(locKdkWord, DS.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 108, 3, 13, false);
            // Reads the tblarpart1 record for this client and year. These filters quote nCodeNo
            // and the year as strings.
            DS.Merge(Con.Execute("Select * From tblarpart1  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "' ", "Part1"));
            if (DS.Tables["Part1"].Rows.Count > 0)
            {
                // cEntiNo fills table 103 and table 109 here. When tbladdbusdetails has a row, the
                // business-detail step further down writes cCertificateNo over these same
                // positions, so that later value wins.
                ClsCommon.FillBlockText(locKdkWord, DS.Tables["Part1"].Rows[0]["cEntiNo"].ToString().ToUpper(), 103, 2, 3, 13, false);
                ClsCommon.FillBlockText(locKdkWord, DS.Tables["Part1"].Rows[0]["cEntiNo"].ToString().ToUpper(), 109, 1, 3, 13, false);
            }
            // Rows 2-4 of table 127 take the client name, today's date as dd/MM/yyyy padded with
            // spaces, and the city. Row 1 is filled only in the signatory step near the end.
            locKdkWord.TableText(127, 2, 2, DS.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());
            locKdkWord.TableText(127, 3, 2, " " + DateTime.Now.Date.ToString("dd/MM/yyyy") + "  ");
            locKdkWord.TableText(127, 4, 2, DS.Tables["CM"].Rows[0]["cCity"].ToString().ToUpper());
            // SetFieldText addresses numbered fields rather than table cells. Fields 106 and 107
            // get the circle and district, and the signatory section later writes fields 100 and
            // 108-114.
            locKdkWord.SetFieldText(106, DS.Tables["CM"].Rows[0]["cCircle"].ToString().ToUpper());
            locKdkWord.SetFieldText(107, DS.Tables["CM"].Rows[0]["cDistrict"].ToString().ToUpper());
            // Each option is on only when its cName in tblListFill is exactly the text "True".
            // With Opt_ISP on, locTaxInter starts from TaxableInterStateSale. Opt_IEG and Opt_LEG
            // each add a further sum, so with all three on the value totals three sources.
            if ((Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_ISP'")) == "True")
                locTaxInter = TaxableInterStateSale(WhereString);
            if ((Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_IEG'")) == "True")
                locTaxInter = (locTaxInter + ClsCommon.val(Con.ExecuteResult("Select IFNULL(SUM(nExport + nImport + nOutside + nUFormH + nUFormI + nUFormF + nS56CEI + nS56CEII),0)  From tblinterstatesales Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " " + WhereString + "")));

            if ((Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_LEG'")) == "True")
                locTaxInter = (locTaxInter + ClsCommon.val(Con.ExecuteResult("Select IFNULL(SUM(nSalCon+nSalExe+nSalExeN+nSalPriN+nSalGoodsN+nSalOth+nSalOthN),0)  From tbldetailspurreg Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " " + WhereString + "")));

            // Table 104 holds one column of figures (column 3), one per row. Row 1 is the VAT plus
            // non-VAT sale totals and row 3 the VAT plus non-VAT purchase totals. Rows 2 and 4
            // come from the TotalPurNetVAT and TotalPurVAT members, which this method does not
            // compute.
            locKdkWord.TableText(104, 1, 3, Convert.ToString(VATSaleTOTAL(WhereString) + NonVATSaleTOTAL(WhereString)));
            locKdkWord.TableText(104, 2, 3, Convert.ToString(TotalPurNetVAT));
            locKdkWord.TableText(104, 3, 3, Convert.ToString(VATPURTOTAL(WhereString) + NonVATPURTOTAL(WhereString)));
            locKdkWord.TableText(104, 4, 3, Convert.ToString(TotalPurVAT));
            // Sums four payment columns of tbltaxpaycredit for the fixed period '17'. There is no
            // IFNULL, so the SQL yields NULL when no row matches. The text passes through
            // ClsCommon.val before it is added into row 5.
            locPayment = Con.ExecuteResult("Select SUM(nPayTaxSourse+nPayXXVIB+nPayInsSch+nPayOther) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + "");
            // Row 5 adds turnover tax within the state (with nPeriod cast to short), TotalTaxSP,
            // TotalCompTax and the payment sum above.
            locKdkWord.TableText(104, 5, 3, Convert.ToString(ObCompTax.TotalTaxTurnSaleWithIn((short)Program.nPeriod, WhereString) + ObCompTax.TotalTaxSP(WhereString) + ObCompTax.TotalCompTax(Program.nPeriod, WhereString) + ClsCommon.val(locPayment)));

            locKdkWord.TableText(104, 6, 3, Convert.ToString(ObCompTax.TotalTaxTurnPurchase(Program.nPeriod, WhereString)));
            // Row 7 is gross turnover minus the five deduction columns of tblcomptaxable, and row
            // 8 is the tax from tblcomptax. Both come back from SQL already as text.
            locKdkWord.TableText(104, 7, 3, Con.ExecuteResult("Select IFNULL(sum(nGrossTO),0) - IFNULL(sum(nDeductI + nDeductII + nDeductIIA + nDeductIIB + nDeductIIC),0) as  `Total` From tblcomptaxable  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + ""));
            locKdkWord.TableText(104, 8, 3, Con.ExecuteResult("Select IFNULL(sum(nTaxAmt),0)  From tblcomptax Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));
            // As used throughout, GetSum takes table, column, first row and last row, and reads
            // numbers back from cells already written. Row 9 is rows 5-6 plus row 8, so those
            // three rows must be filled first. For example, 1200 + 300 + 500 gives 2000.
            locKdkWord.TableText(104, 9, 3, Convert.ToString(locKdkWord.GetSum(104, 3, 5, 6) + locKdkWord.GetSum(104, 3, 8, 8)));
            // Row 10 is the nCrdPre sum and row 11 is ITCEarned. Row 12 totals the two once both
            // are written.
            locKdkWord.TableText(104, 10, 3, Con.ExecuteResult("Select IFNULL(sum(nCrdPre),0) as  `Total` From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));
            locKdkWord.TableText(104, 11, 3, Convert.ToString(ITCEarned(WhereString)));
            locKdkWord.TableText(104, 12, 3, Convert.ToString(locKdkWord.GetSum(104, 3, 10, 11)));

            // Rows 14 and 15 are written before row 13. All three exist before row 16 sums rows
            // 13-15, and that is the order that matters.
            locKdkWord.TableText(104, 14, 3, Con.ExecuteResult("Select IFNULL(sum(nCrdAdj),0) as  `Total` From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + ""));
            locKdkWord.TableText(104, 15, 3, Con.ExecuteResult("Select IFNULL(sum(nCrdUPTTAct),0) as  `Total` From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));
            locKdkWord.TableText(104, 13, 3, Convert.ToString(Ob24.AdjustValue(WhereString)));
            locKdkWord.TableText(104, 16, 3, Convert.ToString(locKdkWord.GetSum(104, 3, 13, 15)));
            // Row 17 recomputes row 9's total (rows 5-6 plus row 8), subtracts row 16, and passes
            // the result through ClsCommon.CheckNegative. For example, 2000 - 1500 gives 500. Each
            // sum makes a round trip through string and double before the subtraction.
            locKdkWord.TableText(104, 17, 3, Convert.ToString(ClsCommon.CheckNegative(Convert.ToDouble(Convert.ToString(locKdkWord.GetSum(104, 3, 5, 6) + locKdkWord.GetSum(104, 3, 8, 8))) - Convert.ToDouble(Convert.ToString(locKdkWord.GetSum(104, 3, 16, 16))))));
            // Rows 18-20 are VAT plus CST details, the tbladjxxxiii amount and TdsCalc, all for
            // period 17. Row 21 then adds rows 18 to 20.
            locKdkWord.TableText(104, 18, 3, Convert.ToString(ObCompTax.VatDetails(17, WhereString) + ObCompTax.CSTDetails(17, WhereString)));
            locKdkWord.TableText(104, 19, 3, Con.ExecuteResult("Select IFNULL(sum(nAmt),0) as  `Total` From tbladjxxxiii  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));
            locKdkWord.TableText(104, 20, 3, Convert.ToString(ObCompTax.TdsCalc(17, WhereString)));

            locKdkWord.TableText(104, 21, 3, Convert.ToString(locKdkWord.GetSum(104, 3, 18, 18) + locKdkWord.GetSum(104, 3, 19, 20)));
            // Row 23 is the source-tax payment sum, without IFNULL, so no matching row gives SQL
            // NULL. Row 22 is filled near the end, once summary table 123 exists.
            locKdkWord.TableText(104, 23, 3, Con.ExecuteResult("Select sum(nPayTaxSourse) as  `Total` From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));

            // Writes a single space through FillBlockText for i = 14 to 20, seven calls into table
            // 109, before the business details below may write into that table.
            for (i = 14; i < 21; i++)
                ClsCommon.FillBlockText(locKdkWord, " ", 109, 1, i, i, false);

            // Business details are read by client only, with no year or period filter. When a row
            // is present, the certificate number replaces what cEntiNo put into tables 103 and
            // 109, and the certificate date goes to table 109 row 2.
            DS.Merge(Con.Execute("Select * From tbladdbusdetails  where  nCodeNo = '" + Program.nCodeNo + "' ", "BUSDetail"));
            if (DS.Tables["BUSDetail"].Rows.Count > 0)
            {
                ClsCommon.FillBlockText(locKdkWord, DS.Tables["BUSDetail"].Rows[0]["cCertificateNo"].ToString().ToUpper(), 109, 1, 3, 13, false);
                ClsCommon.FillBlockText(locKdkWord, DS.Tables["BUSDetail"].Rows[0]["cCertificateDate"].ToString().ToUpper(), 109, 2, 3, 13, false);
                ClsCommon.FillBlockText(locKdkWord, DS.Tables["BUSDetail"].Rows[0]["cCertificateNo"].ToString().ToUpper(), 103, 2, 3, 13, false);
            }
            // Reads the bank accounts, with cName built by concat_ws from bank, branch and
            // address. concat_ws skips NULL parts, so a NULL branch leaves no empty slot between
            // commas.
            DS.Merge(Con.Execute("select *,concat_ws(', ',cBankName,cBranchName,cAddress) cName from tblbankdetails where nCodeNo = '" + Program.nCodeNo + "'", "BANK"));
            // Each bank goes to table 110, starting at row 3 (row = i + 3), and is numbered "1.",
            // "2." and so on in column 1.
            for (i = 0; i < DS.Tables["BANK"].Rows.Count; i++)
            {
                // When row i + 3 reaches the table's current row count, a row is added. This lets
                // more banks fit than the template holds.
                if (i + 3 >= locKdkWord.ctl.Tables.GetItem(110).Rows.Count)
                    locKdkWord.AddTableRow(110, i + 3, 1, TXTextControl.TableAddPosition.After);
                locKdkWord.TableText(110, i + 3, 1, (i + 1).ToString() + ".");
                DataTable tblDist;
                tblDist = Con.Execute("Select cDistrict from tblBankDetails where nCodeNo=" + Program.nCodeNo + "", "CM");
                // When the bank's district is not blank after ClsCommon.Txt, it follows the name
                // after " ,". Otherwise the name stands alone.
                if (ClsCommon.Txt(DS.Tables["BANK"].Rows[i]["cDistrict"] + "") != "")
                {
                    locKdkWord.TableText(110, i + 3, 2, DS.Tables["BANK"].Rows[i]["cName"].ToString().ToUpper() + " ," + DS.Tables["BANK"].Rows[i]["cDistrict"].ToString().ToUpper());
                }
                else
                {
                    locKdkWord.TableText(110, i + 3, 2, DS.Tables["BANK"].Rows[i]["cName"].ToString().ToUpper());
                }
                // Columns 3 and 4 take the account type and account number, upper-cased.
                locKdkWord.TableText(110, i + 3, 3, DS.Tables["BANK"].Rows[i]["cAcType"].ToString().ToUpper());
                locKdkWord.TableText(110, i + 3, 4, DS.Tables["BANK"].Rows[i]["cAcNo"].ToString().ToUpper());
            }

            //Inter Purchase Details
            locKdkWord.TableText(112, 3, 3, netPurchaseRegOtherThan(WhereString).ToString());
            // Table 112 holds purchase amounts in rows 3-12. Column 3 is VAT goods, column 4
            // non-VAT goods, column 5 exempt goods, and column 6 the row total. Row 4 column 3
            // comes from netPurchaseUnRegVAT.
            locKdkWord.TableText(112, 4, 3, netPurchaseUnRegVAT(WhereString).ToString());
            // Rows 5-8 are sums of separate tblpurinterstate columns for period 17. Row 8 adds
            // three columns together.
            locKdkWord.TableText(112, 5, 3, Con.ExecuteResult("Select IFNULL(SUM(nPurNImport),0) From tblpurinterstate  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));
            locKdkWord.TableText(112, 6, 3, Con.ExecuteResult("Select IFNULL(SUM(nPurNExport),0) From tblpurinterstate  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));
            locKdkWord.TableText(112, 7, 3, Con.ExecuteResult("Select IFNULL(SUM(nPurNByTr),0) From tblpurinterstate  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));
            locKdkWord.TableText(112, 8, 3, Con.ExecuteResult("Select IFNULL(SUM(nPurNTaxable+nPurNAnyO+nPurNEXUP),0) From tblpurinterstate  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));
            string pPurNPrin;
            string pExNonVATVAT;
            // Row 9 adds two sums: the 'Ex.UP Principal' VAT amounts of tblpurunregister and
            // nPurNPrin of tblpurinterstate. Their IFNULL falls back to the text 'NILL', not 0.
            // Each result goes through ClsCommon.val, with ?? "" covering a null return.
            pExNonVATVAT = Con.ExecuteResult("Select IFNull(SUM(nAmt),'NILL')  from tblpurunregister Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "'and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and  cTableid ='PURPRINCIPALAC' and cGType = 'VAT' and cTraType = 'Ex.UP Principal' " + WhereString + " ");
            pPurNPrin = Con.ExecuteResult("Select IFNULL(SUM(nPurNPrin),'NILL') From tblpurinterstate  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + "");
            locKdkWord.TableText(112, 9, 3, Convert.ToString(ClsCommon.val(pExNonVATVAT ?? "") + ClsCommon.val(pPurNPrin ?? "")));

            // Row 10 is the 'UP Principal' VAT amount. Where nWTIncluded is 1, the tax columns are
            // taken out: nAmt 1050 with nTax 40 and nATax 10 gives 1000. Otherwise nAmt is summed
            // as it is. This query has no IFNULL.
            locKdkWord.TableText(112, 10, 3, Con.ExecuteResult("Select  round(if(nWTIncluded=1,SUM(nAmt-(nTax+nATax)),SUM(nAmt))) as `PurAmt`  from tblpurunregister Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "'and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and  cTableid ='PURPRINCIPALAC' and cGType = 'VAT' and cTraType = 'UP Principal' " + WhereString));
            // Row 11 column 3 is the figure returned by netPurchaseRegCapitalGood.
            locKdkWord.TableText(112, 11, 3, netPurchaseRegCapitalGood(WhereString).ToString());
            //NON VAT
            locKdkWord.TableText(112, 3, 4, netPurchaseNonVAT(WhereString).ToString());
            // Column 4 repeats the same row layout for non-VAT goods, using the N-suffixed columns
            // of tblpurinterstate.
            locKdkWord.TableText(112, 4, 4, netPurchaseUnRegNonVAT(WhereString).ToString());
            locKdkWord.TableText(112, 5, 4, Con.ExecuteResult("Select IFNULL(SUM(nPurNImportN),0) From tblpurinterstate  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + ""));
            locKdkWord.TableText(112, 6, 4, Con.ExecuteResult("Select IFNULL(SUM(nPurNExportN),0) From tblpurinterstate  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));
            locKdkWord.TableText(112, 7, 4, Con.ExecuteResult("Select IFNULL(SUM(nPurNByTrN),0) From tblpurinterstate  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));
            locKdkWord.TableText(112, 8, 4, Con.ExecuteResult("Select IFNULL(SUM(nPurNTaxableN+nPurNAnyON+nPurNEXUPN),0) From tblpurinterstate  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + ""));
            // The two row-9 sums are fetched again, with cGType 'NON VAT' and nPurNPrinN, reusing
            // the same two string variables.
            pExNonVATVAT = Con.ExecuteResult("Select IFNull(SUM(nAmt),'NILL')  from tblpurunregister Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "'and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and  cTableid ='PURPRINCIPALAC' and cGType = 'NON VAT' and cTraType = 'Ex.UP Principal' " + WhereString + " ");
            pPurNPrin = Con.ExecuteResult("Select IFNULL(SUM(nPurNPrinN),'NILL') From tblpurinterstate  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  " + WhereString + "");
            locKdkWord.TableText(112, 9, 4, Convert.ToString(ClsCommon.val(pExNonVATVAT ?? "") + ClsCommon.val(pPurNPrin ?? "")));

            locKdkWord.TableText(112, 10, 4, Con.ExecuteResult("Select  round(if(nWTIncluded=1,SUM(nAmt-(nTax+nATax)),SUM(nAmt))) as `PurAmt`  from tblpurunregister Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "'and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and  cTableid ='PURPRINCIPALAC' and cGType = 'NON VAT' and cTraType = 'UP Principal' " + WhereString + ""));
            // Column 5, rows 3-10, holds exempt-goods amounts. Rows 3-4 come from tblpurreg, split
            // by dealer type, and rows 5-10 from tblintpur, split by purchase type. Each cPurType
            // text must match the stored value exactly. Here WhereString sits before the extra
            // 'and' terms.
            locKdkWord.TableText(112, 3, 5, Con.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblpurreg  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cDealerType='Registered'"));
            locKdkWord.TableText(112, 4, 5, Con.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblpurreg  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cDealerType='Non Registered'"));
            locKdkWord.TableText(112, 5, 5, Con.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblintpur  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cPurType='In The Course Of Import'"));
            locKdkWord.TableText(112, 6, 5, Con.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblintpur  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cPurType='In The Course Of Export'"));
            locKdkWord.TableText(112, 7, 5, Con.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblintpur  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cPurType='Movement Of Good By Transfer Of Document'"));
            locKdkWord.TableText(112, 8, 5, Con.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblintpur  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cPurType='In The Course Of Interstate Trade Or Commerce'"));
            locKdkWord.TableText(112, 9, 5, Con.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblintpur  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cPurType='In ex UP Principle a/c'"));
            locKdkWord.TableText(112, 10, 5, Con.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblintpur  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cPurType='In UP Principle a/c'"));
            // Row 12 fills columns 3, 4 and 5 from AnyOtherVAT, AnyOtherNonVAT and ExemptImport.
            locKdkWord.TableText(112, 12, 3, Convert.ToString(AnyOtherVAT(WhereString)));
            locKdkWord.TableText(112, 12, 4, Convert.ToString(AnyOtherNonVAT(WhereString)));
            locKdkWord.TableText(112, 12, 5, Convert.ToString(ExemptImport(WhereString)));
            // Column 6 of each row adds that row's columns 3, 4 and 5. For example, 1000 VAT, 200
            // non-VAT and 50 exempt give 1250. These calls must run after every column of the row
            // has been written.
            locKdkWord.TableText(112, 3, 6, Convert.ToString(locKdkWord.GetSum(112, 3, 3, 3) + locKdkWord.GetSum(112, 4, 3, 3) + locKdkWord.GetSum(112, 5, 3, 3)));
            locKdkWord.TableText(112, 4, 6, Convert.ToString(locKdkWord.GetSum(112, 3, 4, 4) + locKdkWord.GetSum(112, 4, 4, 4) + locKdkWord.GetSum(112, 5, 4, 4)));
            locKdkWord.TableText(112, 5, 6, Convert.ToString(locKdkWord.GetSum(112, 3, 5, 5) + locKdkWord.GetSum(112, 4, 5, 5) + locKdkWord.GetSum(112, 5, 5, 5)));
            locKdkWord.TableText(112, 6, 6, Convert.ToString(locKdkWord.GetSum(112, 3, 6, 6) + locKdkWord.GetSum(112, 4, 6, 6) + locKdkWord.GetSum(112, 5, 6, 6)));
            locKdkWord.TableText(112, 7, 6, Convert.ToString(locKdkWord.GetSum(112, 3, 7, 7) + locKdkWord.GetSum(112, 4, 7, 7) + locKdkWord.GetSum(112, 5, 7, 7)));
            locKdkWord.TableText(112, 8, 6, Convert.ToString(locKdkWord.GetSum(112, 3, 8, 8) + locKdkWord.GetSum(112, 4, 8, 8) + locKdkWord.GetSum(112, 5, 8, 8)));
            locKdkWord.TableText(112, 9, 6, Convert.ToString(locKdkWord.GetSum(112, 3, 9, 9) + locKdkWord.GetSum(112, 4, 9, 9) + locKdkWord.GetSum(112, 5, 9, 9)));
            locKdkWord.TableText(112, 10, 6, Convert.ToString(locKdkWord.GetSum(112, 3, 10, 10) + locKdkWord.GetSum(112, 4, 10, 10) + locKdkWord.GetSum(112, 5, 10, 10)));
            locKdkWord.TableText(112, 11, 6, Convert.ToString(locKdkWord.GetSum(112, 3, 11, 11) + locKdkWord.GetSum(112, 4, 11, 11) + locKdkWord.GetSum(112, 5, 11, 11)));
            locKdkWord.TableText(112, 12, 6, Convert.ToString(locKdkWord.GetSum(112, 3, 12, 12) + locKdkWord.GetSum(112, 4, 12, 12) + locKdkWord.GetSum(112, 5, 12, 12)));
            //ANNEXURE III
            locKdkWord.TableText(114, 3, 3, Convert.ToString(GrossVATSaleTOTAL(WhereString)));
            // In table 114, row 3 is gross sales, row 4 is interstate sales from ObPurchSale, and
            // row 5 is their difference. This applies to column 3 (VAT, gross from
            // GrossVATSaleTOTAL) and column 4 (non-VAT). For example, 10000 gross less 2500
            // interstate gives 7500.
            locKdkWord.TableText(114, 4, 3, Convert.ToString(ObPurchSale.SaleInterStateGVATGoods(WhereString)));
            locKdkWord.TableText(114, 5, 3, Convert.ToString(locKdkWord.GetSum(114, 3, 3, 3) - locKdkWord.GetSum(114, 3, 4, 4)));
            locKdkWord.TableText(114, 3, 4, Convert.ToString(GrossNonVATSaleTOTAL(WhereString)));
            locKdkWord.TableText(114, 4, 4, Convert.ToString(ObPurchSale.SaleInterStateNonVATGoods(WhereString)));
            locKdkWord.TableText(114, 5, 4, Convert.ToString(locKdkWord.GetSum(114, 4, 3, 3) - locKdkWord.GetSum(114, 4, 4, 4)));
            // Row 8 adds agent sales from the SalesAgTaxInc methods to principal sales. Row 7 is
            // row 5 minus row 8 and is computed only after row 8 exists. For example, 7500 - 1500
            // gives 6000.
            locKdkWord.TableText(114, 8, 3, Convert.ToString(SalesAgTaxIncRegNonVAT26A(WhereString) + SalePrincipalGAC(WhereString)));
            locKdkWord.TableText(114, 8, 4, Convert.ToString(SalesAgTaxIncUnRegNonVAT26A(WhereString) + SalePrincipalNONVATGAC(WhereString)));
            locKdkWord.TableText(114, 7, 3, Convert.ToString(locKdkWord.GetSum(114, 3, 5, 5) - locKdkWord.GetSum(114, 3, 8, 8)));
            locKdkWord.TableText(114, 7, 4, Convert.ToString(locKdkWord.GetSum(114, 4, 5, 5) - locKdkWord.GetSum(114, 4, 8, 8)));

            string TotalVat;
            TotalVat = Con.ExecuteResult("Select IFNULL(SUM(nNonTaxCharge),0) From tblinterstatedetails  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' ");
            // Row 4 column 5 is the gross amount of exempt interstate sales.
            locKdkWord.TableText(114, 4, 5, Con.ExecuteResult("Select IFNULL(SUM(nGAmount),0) From tblinterstatedetails  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + "  and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' "));
            string StateSalesDetailsTotal;
            // StateSalesDetailsTotal is the nSalExe sum, without IFNULL. It passes through ?? ""
            // and ClsCommon.val before use.
            StateSalesDetailsTotal = Con.ExecuteResult("Select SUM(nSalExe)  From tbldetailspurreg  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + "  and nReturnID =" + Program.nReturnID + " " + WhereString + " ");
            // Row 5 column 5 is the nSalExe sum minus row 4 plus the non-taxable charges, passed
            // through CheckNegative: 5000 - 1200 + 300 gives 4100. Row 3 then adds rows 4 and 5,
            // giving 5300, so row 5 must be written before row 3.
            locKdkWord.TableText(114, 5, 5, Convert.ToString(ClsCommon.CheckNegative(ClsCommon.val(StateSalesDetailsTotal ?? "") - locKdkWord.GetSum(114, 5, 4, 4) + Convert.ToDouble(TotalVat))));
            locKdkWord.TableText(114, 3, 5, Convert.ToString(locKdkWord.GetSum(114, 5, 4, 5)));
            // Rows 7 and 8 of column 5 are exempt sales from tblsalestatedetails, for registered
            // and non-registered dealers.
            locKdkWord.TableText(114, 7, 5, Con.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblsalestatedetails  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cDealerType='Registered' "));
            locKdkWord.TableText(114, 8, 5, Con.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblsalestatedetails  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cDealerType='Non Registered' "));

            // Column 6 totals columns 3-5 for rows 3, 4, 5, 7 and 8, each through CheckNegative.
            // Row 6 gets no total.
            locKdkWord.TableText(114, 3, 6, Convert.ToString(ClsCommon.CheckNegative(locKdkWord.GetSum(114, 3, 3, 3) + locKdkWord.GetSum(114, 4, 3, 3) + locKdkWord.GetSum(114, 5, 3, 3))));
            locKdkWord.TableText(114, 4, 6, Convert.ToString(ClsCommon.CheckNegative(locKdkWord.GetSum(114, 3, 4, 4) + locKdkWord.GetSum(114, 4, 4, 4) + locKdkWord.GetSum(114, 5, 4, 4))));
            locKdkWord.TableText(114, 5, 6, Convert.ToString(ClsCommon.CheckNegative(locKdkWord.GetSum(114, 3, 5, 5) + locKdkWord.GetSum(114, 4, 5, 5) + locKdkWord.GetSum(114, 5, 5, 5))));
            locKdkWord.TableText(114, 7, 6, Convert.ToString(ClsCommon.CheckNegative(locKdkWord.GetSum(114, 3, 7, 7) + locKdkWord.GetSum(114, 4, 7, 7) + locKdkWord.GetSum(114, 5, 7, 7))));
            locKdkWord.TableText(114, 8, 6, Convert.ToString(ClsCommon.CheckNegative(locKdkWord.GetSum(114, 3, 8, 8) + locKdkWord.GetSum(114, 4, 8, 8) + locKdkWord.GetSum(114, 5, 8, 8))));

            // Table 118 lists tax components for period 17 in rows 3-10, and row 11 is their sum.
            // Table 123 later sums the same rows again.
            locKdkWord.TableText(118, 3, 3, Convert.ToString(ObCompTax.TotalTaxTurnPurchase(17, WhereString)));
            locKdkWord.TableText(118, 4, 3, Convert.ToString(ObCompTax.TotalTaxTurnSaleWithIn(17, WhereString)));
            locKdkWord.TableText(118, 5, 3, Convert.ToString(ObCompTax.TotalTaxTransferRight(17, WhereString)));
            locKdkWord.TableText(118, 6, 3, Con.ExecuteResult("Select IFNULL(SUM(nPayTaxSourse),0) From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Program.nReturnID + " " + WhereString + " "));
            locKdkWord.TableText(118, 7, 3, Convert.ToString(ObCompTax.TotalCompTax(17, WhereString)));
            locKdkWord.TableText(118, 8, 3, Con.ExecuteResult("Select IFNULL(SUM(nPayXXVIB),0) From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Program.nReturnID + " " + WhereString + ""));
            locKdkWord.TableText(118, 9, 3, Convert.ToString(ObCompTax.TotalTaxSP(WhereString)));
            locKdkWord.TableText(118, 10, 3, Con.ExecuteResult("Select IFNULL(SUM(nPayOther),0) From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Program.nReturnID + " " + WhereString + ""));
            locKdkWord.TableText(118, 11, 3, Convert.ToString(locKdkWord.GetSum(118, 3, 3, 10)));
            // Table 119 is the credit account: row 3 is the previous credit, row 4 is ITCEarned,
            // and row 5 is their total.
            locKdkWord.TableText(119, 3, 3, Con.ExecuteResult("Select IFNULL(SUM(nCrdPre),0) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + ""));
            locKdkWord.TableText(119, 4, 3, Convert.ToString(ITCEarned(WhereString)));
            locKdkWord.TableText(119, 5, 3, Convert.ToString(locKdkWord.GetSum(119, 3, 3, 4)));
            // Rows 6, 7, 8, 10 and 11 hold the deductions and adjustments. Row 9 is not written in
            // this method but lies inside the rows 6-11 range that row 12 sums.
            locKdkWord.TableText(119, 6, 3, Con.ExecuteResult("Select IFNULL(SUM(nCrdAdj),0) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + ""));
            locKdkWord.TableText(119, 7, 3, Convert.ToString(Ob24.AdjustValue(WhereString)));
            locKdkWord.TableText(119, 8, 3, Con.ExecuteResult("Select IFNULL(SUM(nCrdUPTTAct),0) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + ""));
            locKdkWord.TableText(119, 10, 3, Con.ExecuteResult("Select IFNULL(SUM(nCrdUS41),0) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + ""));
            locKdkWord.TableText(119, 11, 3, Con.ExecuteResult("Select IFNULL(SUM(nCrdUS15),0) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + ""));
            locKdkWord.TableText(119, 12, 3, Convert.ToString(locKdkWord.GetSum(119, 3, 6, 11)));
            // Rows 13 and 14 both get rows 3-4 minus rows 6-11, rounded to two places and passed
            // through CheckNegative. For example, 10000 - 2500.5 gives 7499.5.
            locKdkWord.TableText(119, 13, 3, Convert.ToString(ClsCommon.CheckNegative(Math.Round(Convert.ToDouble(locKdkWord.GetSum(119, 3, 3, 4)) - Convert.ToDouble(locKdkWord.GetSum(119, 3, 6, 11)), 2))));
            locKdkWord.TableText(119, 14, 3, Convert.ToString(ClsCommon.CheckNegative(Math.Round(Convert.ToDouble(locKdkWord.GetSum(119, 3, 3, 4)) - Convert.ToDouble(locKdkWord.GetSum(119, 3, 6, 11)), 2))));

            //Annexure I
            string Tcno = "";
            // These are twelve groups of accumulators, one per output row of table 120. The text
            // variables collect TC numbers, dates, banks and branches. String group n (unsuffixed
            // for the first) pairs with locAmount n + 1.
            string Date = "";
            string BankCName = "";
            string Branch = "";
            string tcno1 = "";
            string date1 = "";
            string bankcname1 = "";
            string branch1 = "";
            string tcno2 = "";
            string date2 = "";
            string bankcname2 = "";
            string branch2 = "";
            string tcno3 = "";
            string date3 = "";
            string bankcname3 = "";
            string branch3 = "";
            string tcno4 = "";
            string date4 = "";
            string bankcname4 = "";
            string branch4 = "";
            string tcno5 = "";
            string date5 = "";
            string bankcname5 = "";
            string branch5 = "";
            string tcno6 = "";
            string date6 = "";
            string bankcname6 = "";
            string branch6 = "";
            string tcno7 = "";
            string date7 = "";
            string bankcname7 = "";
            string branch7 = "";
            string tcno8 = "";
            string date8 = "";
            string bankcname8 = "";
            string branch8 = "";
            string tcno9 = "";
            string date9 = "";
            string bankcname9 = "";
            string branch9 = "";
            string tcno10 = "";
            string date10 = "";
            string bankcname10 = "";
            string branch10 = "";
            string tcno11 = "";
            string date11 = "";
            string bankcname11 = "";
            string branch11 = "";
            // The running totals start at zero. A period with no payment never enters its branch,
            // so its row is not written at all.
            double locAmount1 = 0.0;
            double locAmount2 = 0.0;
            double locAmount3 = 0.0;
            double locAmount4 = 0.0;
            double locAmount5 = 0.0;
            double locAmount6 = 0.0;
            double locAmount7 = 0.0;
            double locAmount8 = 0.0;
            double locAmount9 = 0.0;
            double locAmount10 = 0.0;
            double locAmount11 = 0.0;
            double locAmount12 = 0.0;
            // Reads the payments for period 17 from tblvatcstpay, with Amount as nCSTVATAmt plus
            // nIntAmount. DT is reassigned several times below, and each assignment replaces the
            // previous result.
            DT = Con.Execute("Select nRecID as `Unid`,nPayPeriod, cChallan as `Challan`,cBank as `NameoftheBank`, cBranch as `NameoftheBranch`, cDatePay as `DateofPayment`, (nCSTVATAmt+nIntAmount)  as `Amount`,cTCNo from tblvatcstpay Where nCodeno =" + Program.nCodeNo + " and nfinYear ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnId = " + Program.nReturnID + "  " + WhereString + "", "tblvatcstpay");
            // Each record is routed by nPayPeriod to one row of table 120: 1 to row 4, 2 to 5, 3
            // or 13 to 6, 4 to 7, 5 to 8, 6 or 14 to 9, 7 to 10, 8 to 11, 9 or 15 to 12, 10 to 13,
            // 11 to 14, and 12 or 16 to 15. Any other value is skipped.
            for (i = 0; i < DT.Rows.Count; i++)
            {
                // Column 3 holds the total, column 4 the TC numbers one per line, column 5 the
                // dates separated by spaces, and columns 6 and 7 the bank and branch one per line.
                // The cells are rewritten on every matching record, so after the loop they hold
                // the totals and lists for all records. For example, two records of 500 and 250
                // leave 750.
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "1")
                {
                    locAmount1 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    // Unlike the other groups, these TC numbers get no leading space.
                    Tcno += DT.Rows[i]["cTCNo"].ToString() + "\n";
                    Date += " " + DT.Rows[i]["DateofPayment"].ToString();
                    BankCName += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Branch += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 4, 3, Convert.ToString(locAmount1));
                    locKdkWord.TableText(120, 4, 4, Tcno.ToString());
                    locKdkWord.TableText(120, 4, 5, Date.ToString());
                    locKdkWord.TableText(120, 4, 6, BankCName.ToString());
                    locKdkWord.TableText(120, 4, 7, Branch.ToString());
                }
                // Records with period 2 accumulate into row 5.
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "2")
                {
                    locAmount2 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    tcno1 += " " + DT.Rows[i]["cTCNo"].ToString() + "\n";
                    date1 += " " + DT.Rows[i]["DateofPayment"].ToString();
                    bankcname1 += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    branch1 += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 5, 3, Convert.ToString(locAmount2));
                    locKdkWord.TableText(120, 5, 4, tcno1.ToString());
                    locKdkWord.TableText(120, 5, 5, date1.ToString());
                    locKdkWord.TableText(120, 5, 6, bankcname1.ToString());
                    locKdkWord.TableText(120, 5, 7, branch1.ToString());
                }
                // Both 3 and 13 feed row 6, so their amounts and texts merge into one set of
                // cells.
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "3" || Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "13")
                {
                    locAmount3 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    tcno2 += " " + DT.Rows[i]["cTCNo"].ToString() + "\n";
                    date2 += " " + DT.Rows[i]["DateofPayment"].ToString();
                    bankcname2 += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    branch2 += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 6, 3, Convert.ToString(locAmount3));
                    locKdkWord.TableText(120, 6, 4, tcno2.ToString());
                    locKdkWord.TableText(120, 6, 5, date2.ToString());
                    locKdkWord.TableText(120, 6, 6, bankcname2.ToString());
                    locKdkWord.TableText(120, 6, 7, branch2.ToString());
                }
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "4")
                {
                    locAmount4 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    tcno3 += " " + DT.Rows[i]["cTCNo"].ToString() + "\n";
                    date3 += " " + DT.Rows[i]["DateofPayment"].ToString();
                    bankcname3 += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    branch3 += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 7, 3, Convert.ToString(locAmount4));
                    locKdkWord.TableText(120, 7, 4, tcno3.ToString());
                    locKdkWord.TableText(120, 7, 5, date3.ToString());
                    locKdkWord.TableText(120, 7, 6, bankcname3.ToString());
                    locKdkWord.TableText(120, 7, 7, branch3.ToString());
                }
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "5")
                {
                    locAmount5 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    tcno4 += " " + DT.Rows[i]["cTCNo"].ToString() + "\n";
                    date4 += " " + DT.Rows[i]["DateofPayment"].ToString();
                    bankcname4 += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    branch4 += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 8, 3, Convert.ToString(locAmount5));
                    locKdkWord.TableText(120, 8, 4, tcno4.ToString());
                    locKdkWord.TableText(120, 8, 5, date4.ToString());
                    locKdkWord.TableText(120, 8, 6, bankcname4.ToString());
                    locKdkWord.TableText(120, 8, 7, branch4.ToString());
                }
                // Both 6 and 14 feed row 9.
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "6" || Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "14")
                {
                    locAmount6 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    tcno5 += " " + DT.Rows[i]["cTCNo"].ToString() + "\n";
                    date5 += " " + DT.Rows[i]["DateofPayment"].ToString();
                    bankcname5 += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    branch5 += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 9, 3, Convert.ToString(locAmount6));
                    locKdkWord.TableText(120, 9, 4, tcno5.ToString());
                    locKdkWord.TableText(120, 9, 5, date5.ToString());
                    locKdkWord.TableText(120, 9, 6, bankcname5.ToString());
                    locKdkWord.TableText(120, 9, 7, branch5.ToString());
                }
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "7")
                {
                    locAmount7 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    tcno6 += " " + DT.Rows[i]["cTCNo"].ToString() + "\n";
                    date6 += " " + DT.Rows[i]["DateofPayment"].ToString();
                    bankcname6 += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    branch6 += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 10, 3, Convert.ToString(locAmount7));
                    locKdkWord.TableText(120, 10, 4, tcno6.ToString());
                    locKdkWord.TableText(120, 10, 5, date6.ToString());
                    locKdkWord.TableText(120, 10, 6, bankcname6.ToString());
                    locKdkWord.TableText(120, 10, 7, branch6.ToString());
                }
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "8")
                {
                    locAmount8 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    tcno7 += " " + DT.Rows[i]["cTCNo"].ToString() + "\n";
                    date7 += " " + DT.Rows[i]["DateofPayment"].ToString();
                    bankcname7 += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    branch7 += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 11, 3, Convert.ToString(locAmount8));
                    locKdkWord.TableText(120, 11, 4, tcno7.ToString());
                    locKdkWord.TableText(120, 11, 5, date7.ToString());
                    locKdkWord.TableText(120, 11, 6, bankcname7.ToString());
                    locKdkWord.TableText(120, 11, 7, branch7.ToString());
                }
                // Both 9 and 15 feed row 12.
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "9" || Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "15")
                {
                    locAmount9 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    tcno8 += " " + DT.Rows[i]["cTCNo"].ToString() + "\n";
                    date8 += " " + DT.Rows[i]["DateofPayment"].ToString();
                    bankcname8 += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    branch8 += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 12, 3, Convert.ToString(locAmount9));
                    locKdkWord.TableText(120, 12, 4, tcno8.ToString());
                    locKdkWord.TableText(120, 12, 5, date8.ToString());
                    locKdkWord.TableText(120, 12, 6, bankcname8.ToString());
                    locKdkWord.TableText(120, 12, 7, branch8.ToString());
                }
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "10")
                {
                    locAmount10 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    tcno9 += " " + DT.Rows[i]["cTCNo"].ToString() + "\n";
                    date9 += " " + DT.Rows[i]["DateofPayment"].ToString();
                    bankcname9 += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    branch9 += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 13, 3, Convert.ToString(locAmount10));
                    locKdkWord.TableText(120, 13, 4, tcno9.ToString());
                    locKdkWord.TableText(120, 13, 5, date9.ToString());
                    locKdkWord.TableText(120, 13, 6, bankcname9.ToString());
                    locKdkWord.TableText(120, 13, 7, branch9.ToString());
                }
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "11")
                {
                    locAmount11 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    tcno10 += " " + DT.Rows[i]["cTCNo"].ToString() + "\n";
                    date10 += " " + DT.Rows[i]["DateofPayment"].ToString();
                    bankcname10 += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    branch10 += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 14, 3, Convert.ToString(locAmount11));
                    locKdkWord.TableText(120, 14, 4, tcno10.ToString());
                    locKdkWord.TableText(120, 14, 5, date10.ToString());
                    locKdkWord.TableText(120, 14, 6, bankcname10.ToString());
                    locKdkWord.TableText(120, 14, 7, branch10.ToString());
                }
                // Both 12 and 16 feed row 15, the last routed row.
                if (Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "12" || Convert.ToString(DT.Rows[i]["nPayPeriod"]) == "16")
                {
                    locAmount12 += ClsCommon.val(Convert.ToString(DT.Rows[i]["Amount"]));
                    tcno11 += " " + DT.Rows[i]["cTCNo"].ToString() + "\n";
                    date11 += " " + DT.Rows[i]["DateofPayment"].ToString();
                    bankcname11 += " " + DT.Rows[i]["NameoftheBank"].ToString() + "\n";
                    branch11 += " " + DT.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    locKdkWord.TableText(120, 15, 3, Convert.ToString(locAmount12));
                    locKdkWord.TableText(120, 15, 4, tcno11.ToString());
                    locKdkWord.TableText(120, 15, 5, date11.ToString());
                    locKdkWord.TableText(120, 15, 6, bankcname11.ToString());
                    locKdkWord.TableText(120, 15, 7, branch11.ToString());
                }
            }
            // Row 16 column 3 is the sum of rows 4-15, read back from the table, so it must come
            // after the loop.
            locKdkWord.TableText(120, 16, 3, Convert.ToString(locKdkWord.GetSum(120, 3, 4, 15)));
            // Adjustment entries join tbllistfill rows of cType 'Period' to turn the cMonth id
            // into its name. Without a match, the left join leaves cMonth NULL, which prints as
            // empty. Rows go to table 121 from row 3, in nRecID order.
            DT = Con.Execute("Select nRecid ,cOrderNo,b.cname as `cMonth`,nAmt,cYearFrom From tbladjxxxiii as a left join tbllistfill as b  On a.cMonth=b.nId and b.cType='Period' Where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '17'  and nReturnID = '" + Program.nReturnID + "' " + WhereString + "  order by nRecID", "DATA");
            for (i = 0; i < DT.Rows.Count; i++)
            {
                // Rows are added on demand, as for the bank table. Columns 2-5 take the month
                // name, amount, cYearFrom and order number.
                if (i + 3 >= locKdkWord.ctl.Tables.GetItem(121).Rows.Count)
                    locKdkWord.AddTableRow(121, i + 3, 1, TXTextControl.TableAddPosition.After);
                locKdkWord.TableText(121, i + 3, 1, (i + 1).ToString() + ".");
                locKdkWord.TableText(121, i + 3, 2, DT.Rows[i]["cMonth"].ToString().ToUpper());
                locKdkWord.TableText(121, i + 3, 3, DT.Rows[i]["nAmt"].ToString().ToUpper());
                locKdkWord.TableText(121, i + 3, 4, DT.Rows[i]["cYearFrom"].ToString());
                locKdkWord.TableText(121, i + 3, 5, DT.Rows[i]["cOrderNo"].ToString());
            }
            // Groups unregistered purchases per commodity into DATA. For rows of the two PURUNREG
            // tables with nWTIncluded 1, PurAmt removes the tax held inside the amount: nAmt 1050
            // at rate 4 and additional rate 1 loses 1050*4/105 = 40 and 1050*1/105 = 10, leaving
            // 1000. Other rows subtract nTax and nATax.
            DS.Merge(Con.Execute("Select a.nCommID,cUsed,a.cType as `vType`,c.cName as `CommName` ,b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,IF(a.cTableid = 'PURUNREGVATGOODS' OR  a.cTableid = 'PURUNREGNVATGOODS',round(SUM(nAmt-(if(a.nWTIncluded=1,a.nAmt*b.cRate/(100+b.cAddRate+b.cRate),0)+if(a.nWTIncluded=1,(a.nAmt)*b.cAddRate/(100+b.cAddRate+b.cRate),0)))),round(SUM(nAmt-(nTax+nATax)))) as `PurAmt`,round(if(a.nWTIncluded=1,(SUM(a.nAmt)*b.cRate/(100+b.cAddRate+b.cRate)),SUM(a.nAmt)*b.cRate/100)) as `Tax`, round(if(a.nWTIncluded=1,(SUM(a.nAmt)*b.cAddRate/(100+b.cAddRate+b.cRate)),SUM(a.nAmt)*b.cAddRate/100)) 'AddTax',round(if(a.nWTIncluded=1,(SUM(a.nAmt)*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `TaxRem`,round(if(a.nWTIncluded=1,(SUM(a.nAmt)*b.cAddRate/(100+b.cAddRate+b.cRate)),0)) 'AddTaxRem' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID   Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " and  (a.cTableid = 'PURUNREGVATGOODS' OR  a.cTableid = 'PURUNREGNVATGOODS' OR ( a.cTableid =  'PURPRINCIPALAC' AND cUsed = 'UnRegistered Dealer')) " + WhereString + " Group by a.nCommID  order By a.nRecid ", "DATA"));
            // Each commodity goes to table 113 from row 3. Column 3 takes its net amount, column 4
            // the rate as text such as "4 + 1", and column 5 the tax plus additional tax.
            for (i = 0; i < DS.Tables["DATA"].Rows.Count; i++)
            {
                if (i + 3 >= locKdkWord.ctl.Tables.GetItem(113).Rows.Count)
                    locKdkWord.AddTableRow(113, i + 3, 1, TXTextControl.TableAddPosition.After);
                locKdkWord.TableText(113, i + 3, 1, (i + 1).ToString() + ".");
                locKdkWord.TableText(113, i + 3, 2, DS.Tables["DATA"].Rows[i]["CommName"].ToString().ToUpper());
                locKdkWord.TableText(113, i + 3, 3, Convert.ToString(ClsCommon.val(Convert.ToString(DS.Tables["DATA"].Rows[i]["PurAmt"]))));
                locKdkWord.TableText(113, i + 3, 4, DS.Tables["DATA"].Rows[i]["nRate"].ToString() + " + " + DS.Tables["DATA"].Rows[i]["AddRate"]);
                locKdkWord.TableText(113, i + 3, 5, Convert.ToString(ClsCommon.val(Convert.ToString(DS.Tables["DATA"].Rows[i]["Tax"])) + ClsCommon.val(Convert.ToString(DS.Tables["DATA"].Rows[i]["AddTax"]))));
            }
            // Commission-agent purchases from non-registered dealers are merged into the same
            // table 113 by nCommID.
            DS.Merge(Con.Execute("select a.nCommID,SUM(a.nNet) as `NET`,c.cName as `CommName`,b.cRate,b.cAddRate, SUM(a.nAmtTax) as `TAX` from tblcommagentsalepur as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID   Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " " + WhereString + "  and cDealerType  = 'Non Registered' and a.cTblID='PUR' Group by a.nCommID  order By a.nRecid ", "DATACOM"));
            int h = 0;
            // For each agent row, the inner loop searches DATA for the same commodity. On a match,
            // j is that row's index, and the amounts are added into row j + 3. With no match, j
            // ends equal to DATA's row count. Row j + h + 3 is then the first row after all DATA
            // rows and those already appended, where h counts the appends.
            for (i = 0; i < DS.Tables["DATACOM"].Rows.Count; i++)
            {
                int j = 0;
                bool Found = false;
                for (j = 0; j < DS.Tables["DATA"].Rows.Count; j++)
                {
                    if (Convert.ToString(DS.Tables["DATA"].Rows[j]["nCommID"]) == Convert.ToString(DS.Tables["DATACOM"].Rows[i]["nCommID"]))
                    {
                        Found = true;
                        break;
                    }
                }
                if (Found == false)
                {

                    // For example, with four DATA rows (rows 3-6), the first unmatched commodity
                    // lands on row 7, numbered 5, and the next on row 8, numbered 6. These numbers
                    // carry no trailing dot.
                    if (j + h + 3 >= locKdkWord.ctl.Tables.GetItem(113).Rows.Count)
                        locKdkWord.AddTableRow(113, (j + h + 3), 1, TXTextControl.TableAddPosition.After);

                    locKdkWord.TableText(113, j + h + 3, 1, Convert.ToString(j + h + 1));
                    locKdkWord.TableText(113, j + h + 3, 2, DS.Tables["DATACOM"].Rows[i]["CommName"].ToString().ToUpper());
                    locKdkWord.TableText(113, j + h + 3, 3, Convert.ToString(ClsCommon.val(Convert.ToString(DS.Tables["DATACOM"].Rows[i]["NET"])).ToString()));
                    locKdkWord.TableText(113, j + h + 3, 4, DS.Tables["DATACOM"].Rows[i]["cRate"] + " + " + DS.Tables["DATACOM"].Rows[i]["cAddRate"]);
                    locKdkWord.TableText(113, j + h + 3, 5, Convert.ToString(ClsCommon.val(Convert.ToString(DS.Tables["DATACOM"].Rows[i]["TAX"])).ToString()));
                    h = h + 1;
                }
                else
                {
                    // Adds to the values already in columns 3 and 5, so a commodity found in both
                    // sources shows the combined net and tax. For example, 1000 + 400 gives 1400.
                    locKdkWord.TableText(113, j + 3, 3, Convert.ToString(locKdkWord.GetSum(113, 3, j + 3, j + 3) + ClsCommon.val(Convert.ToString(DS.Tables["DATACOM"].Rows[i]["NET"]))));
                    locKdkWord.TableText(113, j + 3, 5, Convert.ToString(locKdkWord.GetSum(113, 5, j + 3, j + 3) + ClsCommon.val(Convert.ToString(DS.Tables["DATACOM"].Rows[i]["TAX"]))));
                }
            }
            // Groups sales per commodity into DATASALE, with TypeName 'VAT' for SaleVatGoods and
            // 'Non VAT' otherwise. NegTax and NegAddTax hold the embedded tax where nWTIncluded is
            // 1, and zero otherwise.
            DS.Merge(Con.Execute("Select a.nCommID, a.nRecID as `nrID`,@a :=@a+1 as `Sr`,a.cTraType as `vType`,IF(a.cTableid='SaleVatGoods','VAT','Non VAT') as `TypeName`,c.cName as `CommName` ,b.cRate  as  `nRate`,b.cAddRate as `AddRate`,SUM(a.nSaleAmt)  as `nSaleAmt`,SUM(a.nSaleReturn) as `nSaleReturn`,SUM(a.nNetSale) as `nNetSale`,a.cTraType as `cTraType`,sum(round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cRate/100))) 'Tax',sum(round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100))) 'AddTax',sum(round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0))) as `NegTax` ,sum(round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0))) as  'NegAddTax' ,nTaxCollected    from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster  as c On b.cCommID=c.nRecID  Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " and  a.cTableid In('SaleVatGoods','SaleNonVatGoods') " + WhereString + " Group by a.nCommID order By a.nRecid ", "DATASALE"));
            double TotTax;
            // Table 115 gets one row per commodity from row 3: name, type, amount, rate text and
            // tax.
            for (i = 0; i < DS.Tables["DATASALE"].Rows.Count; i++)
            {
                if (i + 3 >= locKdkWord.ctl.Tables.GetItem(115).Rows.Count)
                    locKdkWord.AddTableRow(115, i + 3, 1, TXTextControl.TableAddPosition.After);
                locKdkWord.TableText(115, i + 3, 1, (i + 1).ToString() + ".");
                locKdkWord.TableText(115, i + 3, 2, DS.Tables["DATASALE"].Rows[i]["CommName"].ToString().ToUpper());
                locKdkWord.TableText(115, i + 3, 3, DS.Tables["DATASALE"].Rows[i]["TypeName"].ToString().ToUpper());
                // For 'Registered' rows, column 4 is the net sale minus the embedded tax: 1050 -
                // (40 + 10) gives 1000. For 'UnRegistered' rows it is the net sale as it is. Any
                // other cTraType leaves column 4 unwritten.
                if (DS.Tables["DATASALE"].Rows[i]["cTraType"].ToString() == "Registered")
                {
                    locKdkWord.TableText(115, i + 3, 4, Convert.ToString(ClsCommon.val(Convert.ToString(DS.Tables["DATASALE"].Rows[i]["nNetSale"])) - (ClsCommon.val(Convert.ToString(DS.Tables["DATASALE"].Rows[i]["NegTax"])) + ClsCommon.val(Convert.ToString(DS.Tables["DATASALE"].Rows[i]["NegAddTax"])))));
                }
                if (DS.Tables["DATASALE"].Rows[i]["cTraType"].ToString() == "UnRegistered")
                {
                    locKdkWord.TableText(115, i + 3, 4, ClsCommon.val(Convert.ToString(DS.Tables["DATASALE"].Rows[i]["nNetSale"])).ToString());
                }
                locKdkWord.TableText(115, i + 3, 5, DS.Tables["DATASALE"].Rows[i]["nRate"] + " + " + DS.Tables["DATASALE"].Rows[i]["AddRate"]);
                // Column 6 shows the larger of the computed tax plus additional tax and
                // nTaxCollected. For example, computed 50 against collected 55 shows 55. Equal
                // values show the computed one.
                TotTax = ClsCommon.val(Convert.ToString(DS.Tables["DATASALE"].Rows[i]["Tax"])) + ClsCommon.val(Convert.ToString(DS.Tables["DATASALE"].Rows[i]["AddTax"]));
                if (TotTax >= ClsCommon.val(Convert.ToString(DS.Tables["DATASALE"].Rows[i]["nTaxCollected"])))
                {
                    locKdkWord.TableText(115, i + 3, 6, Convert.ToString(TotTax));
                }
                else
                {
                    locKdkWord.TableText(115, i + 3, 6, Convert.ToString(ClsCommon.val(Convert.ToString(DS.Tables["DATASALE"].Rows[i]["nTaxCollected"])).ToString()));
                }
            }
            // Principal sales are grouped per commodity and merged into table 115 by the same
            // search used for purchases. This query filters by Program.nPeriod. Each unmatched row
            // is labelled "VAT" in column 3.
            DS.Merge(Con.Execute("select SAL.nCommID,cGoodsType , MAS.cName,COM.cRate,COM.cAddRate,sum(nNet) as `nNet`,  SUM(nTaxAmt+nAddTaxAmt) as `NTax`, (nNet-if(SAL.cTaxIncluded='YES',(nTaxAmt+nAddTaxAmt),0))  as `TAmt` ,0 as nTaxCollected from tblsaleprincipal SAL left join tblcommoditydetails as `COM` On SAL.nCommID = COM.nRecId left join tblcommoditymaster as `MAS` On   COM.cCommID = MAS.nRecId Where SAL.nCodeNo =" + Program.nCodeNo + "  and SAL.nFinYear='" + Program.cFinYear + "' and  SAL.nPeriod = " + Program.nPeriod + " and SAL.nReturnID = " + Program.nReturnID + " " + WhereString + "  group by SAL.nCommID order by cRate", "TBLSALENV1"));
            int h1 = 0;
            for (i = 0; i < DS.Tables["TBLSALENV1"].Rows.Count; i++)
            {
                int j1 = 0;
                bool Found = false;
                for (j1 = 0; j1 < DS.Tables["DATASALE"].Rows.Count; j1++)
                {
                    if (Convert.ToString(DS.Tables["DATASALE"].Rows[j1]["nCommID"]) == Convert.ToString(DS.Tables["TBLSALENV1"].Rows[i]["nCommID"]))
                    {
                        Found = true;
                        break;
                    }
                }
                if (Found == false)
                {
                    // Unmatched rows go after all DATASALE rows, with h1 counting the rows
                    // appended so far. A match instead adds nNet and NTax into the matched row's
                    // columns 4 and 6.
                    if (j1 + h1 + 3 >= locKdkWord.ctl.Tables.GetItem(115).Rows.Count)
                        locKdkWord.AddTableRow(115, j1 + h1 + 3, 1, TXTextControl.TableAddPosition.After);
                    locKdkWord.TableText(115, j1 + h1 + 3, 1, Convert.ToString(j1 + h1 + 1));
                    locKdkWord.TableText(115, j1 + h1 + 3, 2, DS.Tables["TBLSALENV1"].Rows[i]["cName"].ToString().ToUpper());
                    locKdkWord.TableText(115, j1 + h1 + 3, 3, "VAT");
                    locKdkWord.TableText(115, j1 + h1 + 3, 4, Convert.ToString(ClsCommon.val(Convert.ToString(DS.Tables["TBLSALENV1"].Rows[i]["nNet"])).ToString()));
                    locKdkWord.TableText(115, j1 + h1 + 3, 5, DS.Tables["TBLSALENV1"].Rows[i]["cRate"] + " + " + DS.Tables["TBLSALENV1"].Rows[i]["cAddRate"]);
                    locKdkWord.TableText(115, j1 + h1 + 3, 6, Convert.ToString(ClsCommon.val(Convert.ToString(DS.Tables["TBLSALENV1"].Rows[i]["NTax"])).ToString()));
                    h1 = h1 + 1;
                }
                else
                {
                    locKdkWord.TableText(115, j1 + 3, 4, Convert.ToString(locKdkWord.GetSum(115, 4, j1 + 3, j1 + 3) + ClsCommon.val(Convert.ToString(DS.Tables["TBLSALENV1"].Rows[i]["nNet"]))));
                    locKdkWord.TableText(115, j1 + 3, 6, Convert.ToString(locKdkWord.GetSum(115, 6, j1 + 3, j1 + 3) + ClsCommon.val(Convert.ToString(DS.Tables["TBLSALENV1"].Rows[i]["NTax"]))));
                }
            }
            // Commission-agent sales (cTblID 'SALE', any dealer type) are merged into table 115
            // the same way.
            DS.Merge(Con.Execute("select a.nCommID,SUM(a.nNet) as `NET`,c.cName as `CommName`,b.cRate,b.cAddRate, SUM(a.nAmtTax) as `TAX` from tblcommagentsalepur as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID   Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " " + WhereString + "  and a.cTblID='SALE' Group by a.nCommID  order By a.nRecid ", "DATACOMSALE"));
            int h2 = 0;
            for (i = 0; i < DS.Tables["DATACOMSALE"].Rows.Count; i++)
            {
                int j2 = 0;
                bool Found = false;
                // The search covers DATASALE only, so a commodity appended from principal sales
                // gets another row of its own here.
                for (j2 = 0; j2 < DS.Tables["DATASALE"].Rows.Count; j2++)
                {
                    if (Convert.ToString(DS.Tables["DATASALE"].Rows[j2]["nCommID"]) == Convert.ToString(DS.Tables["DATACOMSALE"].Rows[i]["nCommID"]))
                    {
                        Found = true;
                        break;
                    }
                }
                if (Found == false)
                {
                    // Placement skips the DATASALE rows and the h1 rows appended from principal
                    // sales. For example, three DATASALE rows and h1 = 2 put the first new row at
                    // 3 + 2 + 0 + 3, row 8, numbered 6.
                    if (j2 + h1 + h2 + 3 >= locKdkWord.ctl.Tables.GetItem(115).Rows.Count)
                        locKdkWord.AddTableRow(115, j2 + h1 + h2 + 3, 1, TXTextControl.TableAddPosition.After);
                    locKdkWord.TableText(115, j2 + h1 + h2 + 3, 1, Convert.ToString(j2 + h1 + h2 + 1));
                    locKdkWord.TableText(115, j2 + h1 + h2 + 3, 2, DS.Tables["DATACOMSALE"].Rows[i]["CommName"].ToString().ToUpper());
                    locKdkWord.TableText(115, j2 + h1 + h2 + 3, 3, "VAT");
                    locKdkWord.TableText(115, j2 + h1 + h2 + 3, 4, Convert.ToString(ClsCommon.val(Convert.ToString(DS.Tables["DATACOMSALE"].Rows[i]["NET"])).ToString()));
                    locKdkWord.TableText(115, j2 + h1 + h2 + 3, 5, DS.Tables["DATACOMSALE"].Rows[i]["cRate"] + " + " + DS.Tables["DATACOMSALE"].Rows[i]["cAddRate"]);
                    locKdkWord.TableText(115, j2 + h1 + h2 + 3, 6, Convert.ToString(ClsCommon.val(Convert.ToString(DS.Tables["DATACOMSALE"].Rows[i]["TAX"])).ToString()));
                    h2 = h2 + 1;
                }
                else
                {
                    locKdkWord.TableText(115, j2 + 3, 4, Convert.ToString(locKdkWord.GetSum(115, 4, j2 + 3, j2 + 3) + ClsCommon.val(Convert.ToString(DS.Tables["DATACOMSALE"].Rows[i]["NET"]))));
                    locKdkWord.TableText(115, j2 + 3, 6, Convert.ToString(locKdkWord.GetSum(115, 6, j2 + 3, j2 + 3) + ClsCommon.val(Convert.ToString(DS.Tables["DATACOMSALE"].Rows[i]["TAX"]))));
                }
            }


            // TDS certificates for period 17 go to table 122 from row 3. The columns hold the name
            // with address, the contract with date, the TDS amount and cPrinted.
            DT = Con.Execute("Select nRecID as `nrID`,@a :=@a+1 as `Sr`,Concat_ws(',' , cName, cAddress) as `NameAddress`, Concat_ws(', ', cContract ,cDate) as `ContactDate`,nAmtTDS,cPrinted  from tbltdsdetail where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " order By nRecid ", "DATA");
            for (i = 0; i < DT.Rows.Count; i++)
            {
                if (i + 3 >= locKdkWord.ctl.Tables.GetItem(122).Rows.Count)
                    locKdkWord.AddTableRow(122, i + 3, 1, TXTextControl.TableAddPosition.After);
                locKdkWord.TableText(122, i + 3, 1, (i + 1).ToString() + ".");
                locKdkWord.TableText(122, i + 3, 2, DT.Rows[i]["NameAddress"].ToString().ToUpper());
                locKdkWord.TableText(122, i + 3, 3, DT.Rows[i]["ContactDate"].ToString().ToUpper());
                locKdkWord.TableText(122, i + 3, 4, DT.Rows[i]["nAmtTDS"].ToString());
                locKdkWord.TableText(122, i + 3, 5, DT.Rows[i]["cPrinted"].ToString());
            }

            // Table 123 is the summary. Row 3 repeats the sum of table 118 rows 3-10, row 4 is
            // table 119 rows 6-9, and row 5 is row 3 minus row 4 through CheckNegative. Tables 118
            // and 119 must already be filled.
            locKdkWord.TableText(123, 3, 3, Convert.ToString(locKdkWord.GetSum(118, 3, 3, 10)));
            locKdkWord.TableText(123, 4, 3, Convert.ToString(locKdkWord.GetSum(119, 3, 6, 9)));
            locKdkWord.TableText(123, 5, 3, Convert.ToString(ClsCommon.CheckNegative(Convert.ToDouble(locKdkWord.GetSum(123, 3, 3, 3)) - Convert.ToDouble(locKdkWord.GetSum(123, 3, 4, 4)))));
            // Row 6 is the table 120 total of rows 4-15, row 7 the adjustments, and row 8 the TDS
            // total. Row 9 adds rows 6-8.
            locKdkWord.TableText(123, 6, 3, Convert.ToString(locKdkWord.GetSum(120, 3, 4, 15)));
            locKdkWord.TableText(123, 7, 3, Con.ExecuteResult("Select IFNULL(SUM(nAmt),0) From tbladjxxxiii Where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '17'  and nReturnID = '" + Program.nReturnID + "' " + WhereString + "  order by nRecID"));
            locKdkWord.TableText(123, 8, 3, Con.ExecuteResult("Select IFNULL(SUM(nAmtTDS),0)  from tbltdsdetail where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " order By nRecid "));
            locKdkWord.TableText(123, 9, 3, Convert.ToString(locKdkWord.GetSum(123, 3, 6, 8)));
            // Row 10 is row 5 minus row 9, with no CheckNegative, so it can be negative. totalpaye
            // recomputes the same difference as text.
            locKdkWord.TableText(123, 10, 3, Convert.ToString(Convert.ToDouble(locKdkWord.GetSum(123, 3, 5, 5)) - Convert.ToDouble(locKdkWord.GetSum(123, 3, 9, 9))));
            string totalpaye;
            string totalcredit;
            totalpaye = Convert.ToString(Convert.ToDouble(locKdkWord.GetSum(123, 3, 5, 5)) - Convert.ToDouble(locKdkWord.GetSum(123, 3, 9, 9)));
            // Adds the nCrdUS41 and nCrdUS15 sums. With no matching row the SQL result is NULL.
            totalcredit = Con.ExecuteResult("Select sum(nCrdUS41) + sum(nCrdUS15) as  `Total` From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + "");
            // When totalpaye is negative, Substring(1) drops its leading minus sign, so table 104
            // row 22 gets the credits plus the excess paid. For example, totalpaye "-300" and
            // credits 200 give 500. Otherwise row 22 holds the credits alone.
            if (ClsCommon.val(totalpaye ?? "") < 0)
            {
                locKdkWord.TableText(104, 22, 3, Convert.ToString(ClsCommon.val(totalcredit ?? "") + ClsCommon.val(totalpaye.Substring(1) ?? "")));
            }
            else
            {
                locKdkWord.TableText(104, 22, 3, Convert.ToString(ClsCommon.val(totalcredit ?? "")));
            }

            //Auth Sign
            string AppId = Con.ExecuteResult("select nAppID from tblregistration where nCodeNo=" + Program.nCodeNo + "");
            // An empty nAppID becomes "0", so the owner query below stays valid SQL and looks up
            // owner record 0.
            if (AppId == "")
                AppId = "0";
            // Merges the owner details as OD, with two concat_ws addresses. When a row exists, the
            // name, father's name and status fill fields 108-110, which the signatory step below
            // may overwrite.
            DS.Merge(Con.Execute("select *,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress,concat_ws(', ',cBldNoP,cBldNameP,cStreetP,cAreaP,cCityP,cDistrictP,cStateP)cAddressP from tblownerdetails where nCodeNo=" + Program.nCodeNo + " and nRecID=" + AppId + "", "OD"));
            if (DS.Tables["OD"].Rows.Count > 0)
            {
                locKdkWord.SetFieldText(108, DS.Tables["OD"].Rows[0]["cName"].ToString().ToUpper());
                locKdkWord.SetFieldText(109, DS.Tables["OD"].Rows[0]["cFather"].ToString().ToUpper());
                locKdkWord.SetFieldText(110, DS.Tables["OD"].Rows[0]["cStatus"].ToString().ToUpper());
            }

            // Field 111 takes the client name. SetFormIssued then fills table 111 rows 5-12 and
            // 14, one per form code; row 13 is not passed.
            locKdkWord.SetFieldText(111, DS.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());
            SetFormIssued(111, 5, "XXI", Con, locKdkWord);
            SetFormIssued(111, 6, "XXXI", Con, locKdkWord);
            SetFormIssued(111, 7, "XXXVIII", Con, locKdkWord);
            SetFormIssued(111, 8, "C", Con, locKdkWord);
            SetFormIssued(111, 9, "F", Con, locKdkWord);
            SetFormIssued(111, 10, "H", Con, locKdkWord);
            SetFormIssued(111, 11, "EI", Con, locKdkWord);
            SetFormIssued(111, 12, "EII", Con, locKdkWord);
            SetFormIssued(111, 14, "I", Con, locKdkWord);
            // nAuthSignID from the return period picks the signatory. A negative value is an owner
            // record whose id is its absolute value, and a positive value is a tblauthsignatory
            // record. A value of 0 keeps the owner details set above.
            DT = Con.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = '" + Program.nReturnID + "'", "AtuhSignatory");
            if (DT.Rows.Count > 0)
            {
                if (ClsCommon.val(Convert.ToString(DT.Rows[0]["nAuthSignID"])) < 0)
                {
                    // Replace("-", "") turns, for example, -7 into 7 for the tblownerdetails
                    // lookup. The name, father's name and status go to two sets of fields, 108-110
                    // and 112-114. Field 100 gets the name and status, and row 1 of tables 127 and
                    // 128 gets the same, joined by a bare comma.
                    locKdkWord.SetFieldText(108, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "") + ""));
                    locKdkWord.SetFieldText(112, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "") + ""));
                    locKdkWord.SetFieldText(109, Con.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "") + ""));
                    locKdkWord.SetFieldText(113, Con.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "") + ""));
                    locKdkWord.SetFieldText(110, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "") + ""));
                    locKdkWord.SetFieldText(114, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "") + ""));
                    locKdkWord.SetFieldText(100, Con.ExecuteResult("Select Concat_ws( ', ' ,cName, cStatus) From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "") + ""));
                    locKdkWord.TableText(128, 1, 2, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "") + ""));
                    locKdkWord.TableText(127, 1, 2, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "") + ""));

                }
                else if (ClsCommon.val(Convert.ToString(DT.Rows[0]["nAuthSignID"])) > 0)
                {
                    // The positive case fills the same fields from tblauthsignatory, keyed by the
                    // id as it is.
                    locKdkWord.SetFieldText(112, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper() + ""));
                    locKdkWord.SetFieldText(113, Con.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper() + ""));
                    locKdkWord.SetFieldText(114, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper() + ""));
                    locKdkWord.SetFieldText(108, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper() + ""));
                    locKdkWord.SetFieldText(109, Con.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper() + ""));
                    locKdkWord.SetFieldText(110, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper() + ""));
                    locKdkWord.SetFieldText(100, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper() + ""));
                    locKdkWord.TableText(128, 1, 2, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper() + ""));
                    locKdkWord.TableText(127, 1, 2, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + DT.Rows[0]["nAuthSignID"].ToString().ToUpper() + ""));
                }
            }

            // Rows 2-4 of table 128 take the client name, today's date as two-digit day, month and
            // year, and the city. String.Format returns each part unchanged, because the parts
            // hold no format items.
            locKdkWord.TableText(128, 2, 2, DS.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());
            DateTime date = default(DateTime);
            string Todate = "";
            date = Convert.ToDateTime((DateTime.Now));
            Todate = String.Format(date.Date.ToString("dd"), "dd") + "/" + String.Format(date.Date.ToString("MM"), "MM") + "/" + String.Format(date.Date.ToString("yy"), "yy");
            if (Todate != "")
            {
                locKdkWord.TableText(128, 3, 2, Todate);
            }
            locKdkWord.TableText(128, 4, 2, DS.Tables["CM"].Rows[0]["cCity"].ToString().ToUpper());
            // The annexure helpers all write into the same document, with the same connection,
            // form code "XXVI" and WhereString. Each is given its own template table number, and
            // all of them run before ShowWord below.
            AnnexureI(124, 2, "XXVI", Con, locKdkWord, WhereString); //Challan Details
            AnnexureII(125, 3, "XXVI", Con, locKdkWord, WhereString); //Credit Details
            ANNEXUREIII(126, 3, "XXVI", Con, locKdkWord, WhereString); //Taxble Turnover Details
            ANNEXUREV(131, 3, "XXVI", Con, locKdkWord, WhereString); //Summary Of Purchase And Sales
            ANNEXUREVI(133, 3, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREVII(135, 3, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREVIII(137, 3, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREVIII1(138, 3, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREXV(145, 3, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREXIX(149, 4, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREXX(150, 4, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREXXII(152, 3, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREIX(139, 4, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREXVII(147, 3, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREXVIII(148, 3, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREXXI(151, 4, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREX(140, 3, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREXI(141, 2, "XXVI", Con, locKdkWord, WhereString);
            ANNEXUREXXIII(153, 3, "XXVI", Con, locKdkWord, WhereString);

            // Letter Head

            FrmLetterHeadMaster locLetterHead = new FrmLetterHeadMaster();
            // The letter-head form writes its header into the document before ShowWord displays
            // it. The empty return string tells the caller that no error occurred.
            locLetterHead.SetHeader(locKdkWord);
            locKdkWord.ShowWord();
            return "";
        }

    }

}
