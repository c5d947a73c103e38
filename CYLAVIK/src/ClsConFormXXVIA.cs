/*
 * Builds an annual return document from a word-processor template and shows it, returning an empty
 * string on success or a message when the client master has no row for Program.nCodeNo. Data comes
 * from the client master, several tax tables filtered by Program.nCodeNo, Program.cFinYear, the
 * fixed period 17 and Program.nReturnID, and from the helper classes ClsCompTax, ClsConFormXXIV
 * and ClsConFormXXVI. Many cells are computed by reading back, through doc.GetSum, numbers written
 * into the document a few lines earlier, so the order of writes matters. The method then lists
 * payments, adjustments, interstate sales, unregistered purchases, signatory details and bank
 * accounts, fills the annexures and the letterhead, and displays the result.
 */
using System;
using System.Data;
using CYLAVIK.Forms;

namespace CYLAVIK
{
    internal partial class ClsConFormXXVIA
    {
        /// <summary>
        /// WhereString is pasted after the fixed conditions of most queries below, so it must be
        /// empty or a further SQL condition that starts with a connective such as " and ...". It is
        /// also passed on to every total helper, so one filter narrows the whole report. The return
        /// value is the caller's only signal: empty text after the document is shown, or a user
        /// message when no client row exists.
        /// </summary>
        public string ReportXXVIA(string WhereString)
        {
            // One connection object serves every query in the method. DsRepo collects the named
            // tables "CM", "Part1" and "BANK" so later steps can read them by name. dtr is reused
            // as scratch space for each row-by-row query.
            DbConnection ObjPro = new DbConnection();
            DataSet DsRepo = new DataSet();
            DataTable dtr = new DataTable();
            // Ret, objForm and ObjXXVI each supply total amounts for this method. Each total is
            // computed from WhereString, plus a period number where one is given, so their results
            // follow the same filter as the direct queries in this method.
            ClsCompTax Ret = new ClsCompTax();
            ClsConFormXXIV objForm = new ClsConFormXXIV();
            ClsConFormXXVI ObjXXVI = new ClsConFormXXVI();
            // The client row supplies name, address, TIN, PAN, status, circle, district and city.
            // All later reads use Rows[0] of "CM", so this query must return at least one row
            // before any field is filled.
            DsRepo.Merge(ObjPro.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo + "", "CM"));
            // Guard clause: with no client row, every later Rows[0] access on "CM" would throw.
            // The method returns the message before it opens a template.
            if (DsRepo.Tables["CM"].Rows.Count == 0)
            {
                return "Please Create a client in Client Master, and try again";
            }
            KDKWord.KDKWord doc;
            // The template is opened from the Reports folder under Program.vDataPath. Every
            // TableText, SetFieldText and GetSum call below addresses tables and fields of this
            // template by their numeric ids.
            doc = ClsCommon.StartKDKWord(Program.vDataPath + @"\Reports\" + "Form26AN.ZEN");
            // The year range is the financial year, a hyphen, and that year plus one.
            // Convert.ToInt16 needs cFinYear to be numeric text, and a non-numeric value throws
            // before anything else is filled. The same text goes to tables 100 and 105.
            ClsCommon.FillBlockText(doc, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1).ToString() + "", 100, 3, 13, false);
            ClsCommon.FillBlockText(doc, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1).ToString() + "", 105, 3, 13, false);
            // Each period bound is a fixed four-digit literal followed by the last two digits of a
            // year. The start uses cFinYear and the end uses cFinYear plus one. Substring(2, 2)
            // needs a year string of at least four characters.
            ClsCommon.FillBlockText(doc, "0104" + Program.cFinYear.Substring(2, 2), 101, 1, 3, 13, false);
            ClsCommon.FillBlockText(doc, "3103" + (Convert.ToInt16(Program.cFinYear) + 1).ToString().Substring(2, 2), 101, 1, 10, 16, false);
            ClsCommon.FillBlockText(doc, "0104" + Program.cFinYear.Substring(2, 2), 106, 1, 3, 13, false);
            ClsCommon.FillBlockText(doc, "3103" + (Convert.ToInt16(Program.cFinYear) + 1).ToString().Substring(2, 2), 106, 1, 10, 16, false);
            // Name and address are written in upper case into two matching tables, 102/107 and
            // 103/108. The template holds the same identity block twice, and both copies are kept
            // in step here.
            doc.TableText(102, 1, 3, DsRepo.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());
            doc.TableText(107, 1, 3, DsRepo.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());
            doc.TableText(102, 2, 3, DsRepo.Tables["CM"].Rows[0]["Address"].ToString().ToUpper());
            doc.TableText(107, 2, 3, DsRepo.Tables["CM"].Rows[0]["Address"].ToString().ToUpper());
            // TIN goes to tables 103 and 108 and PAN to tables 125 and 129, again in pairs.
            // FillBlockText is given the text, a table id, and start and end positions.
            ClsCommon.FillBlockText(doc, DsRepo.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 103, 3, 13, false);
            ClsCommon.FillBlockText(doc, DsRepo.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 108, 3, 13, false);
            ClsCommon.FillBlockText(doc, DsRepo.Tables["CM"].Rows[0]["cPANNO"].ToString().ToUpper(), 125, 4, 14, false);
            ClsCommon.FillBlockText(doc, DsRepo.Tables["CM"].Rows[0]["cPANNO"].ToString().ToUpper(), 129, 4, 14, false);
            // The dealer's constitution is the client's cStatus in upper case, placed after a
            // fixed label in a single cell.
            doc.TableText(109, 1, 2, " Constitution of dealer : " + DsRepo.Tables["CM"].Rows[0]["cStatus"].ToString().ToUpper());
            // Part 1 data is optional. When the query returns no row, the entitlement cells and
            // their labels keep whatever the template holds.
            DsRepo.Merge(ObjPro.Execute("Select * From tblarpart1  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "' ", "Part1"));
            if (DsRepo.Tables["Part1"].Rows.Count > 0)
            {
                ClsCommon.FillBlockText(doc, DsRepo.Tables["Part1"].Rows[0]["cEntiNo"].ToString().ToUpper(), 103, 2, 3, 13, false);
                ClsCommon.FillBlockText(doc, DsRepo.Tables["Part1"].Rows[0]["cEntiNo"].ToString().ToUpper(), 108, 2, 3, 13, false);
                // The label cells are replaced only when the entitlement number is non-empty. An
                // empty number is still written into the block cells above, but the label text
                // stays as in the template.
                if (DsRepo.Tables["Part1"].Rows[0]["cEntiNo"].ToString() != "")
                {
                    doc.TableText(103, 2, 2, "Entitlement Certificate No.");
                    doc.TableText(108, 2, 2, "Entitlement Certificate No.");
                }
            }
            // The declaration block takes name and status joined by a comma, the TIN, and today's
            // date as dd/MM/yyyy padded with spaces.
            doc.TableText(113, 2, 5, DsRepo.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + "," + DsRepo.Tables["CM"].Rows[0]["cStatus"].ToString().ToUpper());
            doc.TableText(113, 3, 5, DsRepo.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper());
            doc.TableText(113, 4, 5, " " + DateTime.Now.Date.ToString("dd/MM/yyyy") + "  ");
            // Circle and district go into form fields, not table cells. SetFieldText addresses
            // fields by id, and those ids are separate from the table ids used elsewhere.
            doc.SetFieldText(103, DsRepo.Tables["CM"].Rows[0]["cCircle"].ToString().ToUpper());
            doc.SetFieldText(104, DsRepo.Tables["CM"].Rows[0]["cDistrict"].ToString().ToUpper());
            // Rows 1 to 4 of table 104 hold gross sales, net sales, gross purchases and net
            // purchases. Each value is the VAT total plus the non-VAT total from ClsConFormXXVI
            // for the same WhereString.
            doc.TableText(104, 1, 3, Convert.ToString(ObjXXVI.VATSaleTOTAL(WhereString) + ObjXXVI.NonVATSaleTOTAL(WhereString)));
            doc.TableText(104, 2, 3, Convert.ToString(ObjXXVI.NETVATSaleTOTAL(WhereString) + ObjXXVI.NETNonVATSaleTOTAL(WhereString)));
            doc.TableText(104, 3, 3, Convert.ToString(ObjXXVI.VATPURTOTAL(WhereString) + ObjXXVI.NonVATPURTOTAL(WhereString)));
            doc.TableText(104, 4, 3, Convert.ToString(ObjXXVI.NETVATPURTOTAL(WhereString) + ObjXXVI.NETNonVATPURTOTAL(WhereString)));
            // This sum has no IFNULL, so when no row matches, the query may return an empty
            // result. It is converted through ClsCommon.val before it is added on the next line.
            string Total = ObjPro.ExecuteResult("Select SUM(nPayTaxSourse+nPayXXVIB+nPayInsSch+nPayOther) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + "  " + WhereString);

            // Row 5 adds four amounts: tax on sales within the state, TotalTaxSP, the composition
            // tax total for Program.nPeriod, and the paid amount in Total.
            doc.TableText(104, 5, 3, Convert.ToString(Ret.TotalTaxTurnSaleWithIn(Program.nPeriod, WhereString) + Ret.TotalTaxSP(WhereString) + Ret.TotalCompTax(Program.nPeriod, WhereString) + ClsCommon.val(Total)));

            doc.TableText(104, 6, 3, Convert.ToString(Ret.TotalTaxTurnPurchase(Program.nPeriod, WhereString)));
            // The arguments read as table, column, first row and last row, matching the cells
            // written above. Row 7 is therefore column 3 of rows 5 and 6. For example, 1200 in row
            // 5 and 300 in row 6 give 1500.
            doc.TableText(104, 7, 3, Convert.ToString(doc.GetSum(104, 3, 5, 6)));
            // The brought-forward credit (nCrdPre) is written as the query returns it. IFNULL
            // makes an empty match yield 0 rather than a null cell.
            doc.TableText(104, 8, 3, ObjPro.ExecuteResult("Select IFNULL(SUM(nCrdPre),0) as  `Total` From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString));
            doc.TableText(104, 9, 3, Convert.ToString(ITCEarned(WhereString)));
            // Row 10 is rows 8 and 9 (credit brought forward plus credit earned). Row 13 below
            // sums rows 11 and 12 the same way.
            doc.TableText(104, 10, 3, Convert.ToString(doc.GetSum(104, 3, 8, 9)));
            doc.TableText(104, 11, 3, Convert.ToString(objForm.AdjustValue(WhereString)));
            doc.TableText(104, 12, 3, ObjPro.ExecuteResult("Select IFNULL(SUM(nCrdUPTTAct),0) as  `Total` From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString));
            doc.TableText(104, 13, 3, Convert.ToString(doc.GetSum(104, 3, 11, 12)));
            // Row 14 is row 7 minus row 13. The difference goes through ClsCommon.CheckNegative
            // and is formatted with two decimals. Rows 7 and 13 must already be written, so this
            // line has to follow them.
            doc.TableText(104, 14, 3, ClsCommon.CheckNegative(Convert.ToDouble(doc.GetSum(104, 3, 7, 7)) - Convert.ToDouble(doc.GetSum(104, 3, 13, 13))).ToString("0.00"));
            doc.TableText(104, 15, 3, Convert.ToString(Ret.VatDetails(17, WhereString)));
            // Row 17 sums rows 15 and 16 of column 3. Only row 15 is written in this method, from
            // Ret.VatDetails for period 17.
            doc.TableText(104, 17, 3, Convert.ToString(doc.GetSum(104, 3, 15, 16)));
            // Row 18 is row 14 minus row 17, passed through CheckNegative and formatted to two
            // decimals. It follows the same pattern as row 14.
            doc.TableText(104, 18, 3, ClsCommon.CheckNegative(Convert.ToDouble(doc.GetSum(104, 3, 14, 14)) - Convert.ToDouble(doc.GetSum(104, 3, 17, 17))).ToString("0.00"));

            // The left join returns the return-period row even when no signatory is linked, and
            // then Name, Fname and Status are null. Fields 105 to 107 and 115 are overwritten
            // later when the signatory id lookup succeeds.
            dtr = ObjPro.Execute("Select b.cName as `Name`,b.cFather as `Fname`,b.cStatus as `Status` From  tblreturnperiod as a  left Join tblauthsignatory as b   on a.nAuthSignID=b.nRecID where  a.nCodeNo = '" + Program.nCodeNo + "' and a.nFinYear ='" + Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID = '" + Program.nReturnID + "'", "AtuhSignatory");
            if (dtr.Rows.Count > 0)
            {
                doc.SetFieldText(105, dtr.Rows[0]["Name"].ToString().ToUpper());
                doc.SetFieldText(106, dtr.Rows[0]["Fname"].ToString().ToUpper());
                doc.SetFieldText(107, dtr.Rows[0]["Status"].ToString().ToUpper());
                doc.SetFieldText(115, dtr.Rows[0]["Status"].ToString().ToUpper());
            }
            doc.SetFieldText(108, DsRepo.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());
            // Table 114 rows 3 and 4 split net purchases from registered and unregistered dealers.
            // Column 3 holds VAT goods and column 4 non-VAT goods, each from a helper of this
            // class.
            doc.TableText(114, 3, 3, netPurchaseRegOtherThan(WhereString).ToString());
            doc.TableText(114, 4, 3, netPurchaseUnRegVAT(WhereString).ToString());
            doc.TableText(114, 3, 4, netPurchaseNonVAT(WhereString).ToString());
            doc.TableText(114, 4, 4, netPurchaseUnRegNonVAT(WhereString).ToString());
            // Row 5 takes the other purchases from tbldetailspurreg: nPurOth in column 3 and
            // nPurOthN in column 4.
            doc.TableText(114, 5, 3, ObjPro.ExecuteResult("Select IFNULL(SUM(nPurOth),0) From tbldetailspurreg  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + " "));
            doc.TableText(114, 5, 4, ObjPro.ExecuteResult("Select IFNULL(SUM(nPurOthN),0) From tbldetailspurreg  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + " "));
            doc.TableText(114, 5, 5, "0.00");
            // Column 5 holds exempt purchases from tblpurreg. Registered dealers go to row 3 and
            // non-registered dealers to row 4, matched on the exact text in cGoodsType and
            // cDealerType.
            doc.TableText(114, 3, 5, ObjPro.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblpurreg  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cDealerType='Registered'"));
            doc.TableText(114, 4, 5, ObjPro.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblpurreg  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cDealerType='Non Registered'"));
            doc.TableText(114, 5, 5, Convert.ToString(ExemptImport(WhereString)));

            // Column 6 of each row is the total across columns 3, 4 and 5 of that same row. For
            // example, 100, 50 and 25 give 175. The three lines mirror each other for rows 3, 4
            // and 5.
            doc.TableText(114, 3, 6, Convert.ToString(doc.GetSum(114, 3, 3, 3) + doc.GetSum(114, 4, 3, 3) + doc.GetSum(114, 5, 3, 3)));
            doc.TableText(114, 4, 6, Convert.ToString(doc.GetSum(114, 3, 4, 4) + doc.GetSum(114, 4, 4, 4) + doc.GetSum(114, 5, 4, 4)));
            doc.TableText(114, 5, 6, Convert.ToString(doc.GetSum(114, 3, 5, 5) + doc.GetSum(114, 4, 5, 5) + doc.GetSum(114, 5, 5, 5)));
            //Part 5
            doc.TableText(132, 3, 3, Convert.ToString(SalesAgTaxIncRegVAT26A(WhereString)));
            // Table 132 mirrors table 114 for sales. Rows 3 and 4 are VAT and non-VAT goods, and
            // columns 3 and 4 are registered and unregistered buyers, taken from the SalesAgTaxInc
            // helpers.
            doc.TableText(132, 3, 4, Convert.ToString(SalesAgTaxIncUnRegVAT26A(WhereString)));
            doc.TableText(132, 4, 3, Convert.ToString(SalesAgTaxIncRegNonVAT26A(WhereString)));
            doc.TableText(132, 4, 4, Convert.ToString(SalesAgTaxIncUnRegNonVAT26A(WhereString)));

            // Exempt sales come from tblsalestatedetails with the same exact-text filters on goods
            // and dealer type as the purchase side.
            doc.TableText(132, 3, 5, ObjPro.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblsalestatedetails  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cDealerType='Registered'"));
            doc.TableText(132, 4, 5, ObjPro.ExecuteResult("Select IFNULL(SUM(nTaxableAmt),0) From tblsalestatedetails  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + " and cGoodsType='Exempt' and cDealerType='Non Registered'"));
            // Other sales come from tbldetailspurreg: nSalOth in column 3 and nSalOthN in column
            // 4.
            doc.TableText(132, 5, 3, ObjPro.ExecuteResult("Select IFNULL(SUM(nSalOth),0) From tbldetailspurreg  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + " "));
            doc.TableText(132, 5, 4, ObjPro.ExecuteResult("Select IFNULL(SUM(nSalOthN),0) From tbldetailspurreg  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + " "));
            // Row 5, column 5 of table 132 takes the value from ExportSale.
            doc.TableText(132, 5, 5, Convert.ToString(ExportSale(WhereString)));

            // Row totals for table 132 go into column 6, built from columns 3 to 5 exactly as for
            // table 114.
            doc.TableText(132, 3, 6, Convert.ToString(doc.GetSum(132, 3, 3, 3) + doc.GetSum(132, 4, 3, 3) + doc.GetSum(132, 5, 3, 3)));
            doc.TableText(132, 4, 6, Convert.ToString(doc.GetSum(132, 3, 4, 4) + doc.GetSum(132, 4, 4, 4) + doc.GetSum(132, 5, 4, 4)));
            doc.TableText(132, 5, 6, Convert.ToString(doc.GetSum(132, 3, 5, 5) + doc.GetSum(132, 4, 5, 5) + doc.GetSum(132, 5, 5, 5)));
            //Part 6

            doc.TableText(117, 3, 3, ObjPro.ExecuteResult("Select IFNULL(SUM(nCrdPre),0) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + ""));
            // Table 117 repeats the credit figures of table 104: credit brought forward in row 3,
            // earned credit in row 4, and their sum in row 5.
            doc.TableText(117, 4, 3, Convert.ToString(ITCEarned(WhereString)));
            doc.TableText(117, 5, 3, Convert.ToString(doc.GetSum(117, 3, 3, 4)));
            // Row 6 is the adjustment from ClsConFormXXIV, row 7 is nCrdUPTTAct and row 9 is
            // nCrdUS15. Row 8 is not written here but is included in the sums below.
            doc.TableText(117, 6, 3, Convert.ToString(objForm.AdjustValue(WhereString)));

            doc.TableText(117, 7, 3, ObjPro.ExecuteResult("Select IFNULL(SUM(nCrdUPTTAct),0) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + ""));
            doc.TableText(117, 9, 3, ObjPro.ExecuteResult("Select IFNULL(SUM(nCrdUS15),0) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + ""));

            // Row 10 sums rows 6 to 9. Row 11 is row 5 minus row 10. It does not pass through
            // CheckNegative, so a negative result is written as is.
            doc.TableText(117, 10, 3, Convert.ToString(doc.GetSum(117, 3, 6, 9)));
            doc.TableText(117, 11, 3, Convert.ToString((Convert.ToDouble(doc.GetSum(117, 3, 5, 5)) - Convert.ToDouble(doc.GetSum(117, 3, 10, 10)))));

            // Total1 adds four credit columns, each wrapped in IFNULL, so a missing column total
            // counts as 0 instead of making the whole expression null.
            string Total1 = ObjPro.ExecuteResult("Select IFNULL(SUM(nCrdAdj),0)+IFNULL(SUM(nCrdUPTTAct),0)+IFNULL(SUM(nCrdUS41),0)+IFNULL(SUM(nCrdUS15),0) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + "");
            // Row 12 takes the total of rows 3 and 4, then subtracts row 6, row 8 and Total1. For
            // example, 5000 minus 400, 0 and 600 gives 4000.
            doc.TableText(117, 12, 3, Convert.ToString((Convert.ToDouble(doc.GetSum(117, 3, 3, 4)) - Convert.ToDouble(doc.GetSum(117, 3, 6, 6)) - Convert.ToDouble(doc.GetSum(117, 3, 8, 8)) - Convert.ToDouble(Total1))));

            //Part 7

            double Bal118_3_3 = 0;
            // Twelve running amounts and their matching text accumulators, one set per row 3 to 14
            // of table 118. Each set collects challan number, payment date, bank and branch for
            // the payments of one or two pay periods.
            double Bal118_4_3 = 0;
            double Bal118_5_3 = 0;
            double Bal118_6_3 = 0;
            double Bal118_7_3 = 0;
            double Bal118_8_3 = 0;
            double Bal118_9_3 = 0;
            double Bal118_10_3 = 0;
            double Bal118_11_3 = 0;
            double Bal118_12_3 = 0;
            double Bal118_13_3 = 0;
            double Bal118_14_3 = 0;
            string Bal118_3_4 = "";
            string Bal118_3_5 = "";
            string Bal118_3_6 = "";
            string Bal118_3_7 = "";
            string Bal118_4_4 = "";
            string Bal118_4_5 = "";
            string Bal118_4_6 = "";
            string Bal118_4_7 = "";
            string Bal118_5_4 = "";
            string Bal118_5_5 = "";
            string Bal118_5_6 = "";
            string Bal118_5_7 = "";
            string Bal118_6_4 = "";
            string Bal118_6_5 = "";
            string Bal118_6_6 = "";
            string Bal118_6_7 = "";
            string Bal118_7_4 = "";
            string Bal118_7_5 = "";
            string Bal118_7_6 = "";
            string Bal118_7_7 = "";
            string Bal118_8_4 = "";
            string Bal118_8_5 = "";
            string Bal118_8_6 = "";
            string Bal118_8_7 = "";
            string Bal118_9_4 = "";
            string Bal118_9_5 = "";
            string Bal118_9_6 = "";
            string Bal118_9_7 = "";
            string Bal118_10_4 = "";
            string Bal118_10_5 = "";
            string Bal118_10_6 = "";
            string Bal118_10_7 = "";
            string Bal118_11_4 = "";
            string Bal118_11_5 = "";
            string Bal118_11_6 = "";
            string Bal118_11_7 = "";
            string Bal118_12_4 = "";
            string Bal118_12_5 = "";
            string Bal118_12_6 = "";
            string Bal118_12_7 = "";
            string Bal118_13_4 = "";
            string Bal118_13_5 = "";
            string Bal118_13_6 = "";
            string Bal118_13_7 = "";
            string Bal118_14_4 = "";
            string Bal118_14_5 = "";
            string Bal118_14_6 = "";
            string Bal118_14_7 = "";

            // The amounts are set to 0 again just before the payment loop, which is where they are
            // summed.
            Bal118_3_3 = 0;
            Bal118_4_3 = 0;
            Bal118_5_3 = 0;
            Bal118_6_3 = 0;
            Bal118_7_3 = 0;
            Bal118_8_3 = 0;
            Bal118_9_3 = 0;
            Bal118_10_3 = 0;
            Bal118_11_3 = 0;
            Bal118_12_3 = 0;
            Bal118_13_3 = 0;
            Bal118_14_3 = 0;
            // VAT payments for period 17 and this return. Amount is nCSTVATAmt plus nIntAmount. In
            // MySQL, if either operand is NULL the sum is NULL.
            dtr = ObjPro.Execute("Select nRecID as `Unid`,nPayPeriod, cChallan as `Challan`,cBank as `NameoftheBank`, cBranch as `NameoftheBranch`, cDatePay as `DateofPayment`, (nCSTVATAmt+nIntAmount)  as `Amount`,cTCNo from tblvatcstpay Where nCodeno =" + Program.nCodeNo + " and nfinYear ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnId = " + Program.nReturnID + " and cType ='VAT' " + WhereString + " ", "tblvatcstpay");
            // Every payment row is checked against each pay-period test below. A row whose
            // nPayPeriod matches none of them adds nothing to table 118.
            for (int i = 0; i < dtr.Rows.Count; i++)
            {
                // The period is compared as text, so it must equal the digits exactly. Pay periods
                // 1 and 2 map to rows 3 and 4 on their own, while later rows each take one period,
                // or two where a pair such as 3 and 13 is tested.
                if (dtr.Rows[i]["nPayPeriod"] + "" == "1")
                {
                    // The amount is summed and the text cells are extended. TC number, bank and
                    // branch end with a line break, but the date does not, so several dates run on
                    // in one line separated by spaces.
                    Bal118_3_3 = Bal118_3_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_3_4 = Bal118_3_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_3_5 = Bal118_3_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_3_6 = Bal118_3_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_3_7 = Bal118_3_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    // All five cells are rewritten each time a payment matches, so after the loop
                    // they hold the total and the joined text of every matching payment. For
                    // example, two period-1 payments of 5000 and 2500 leave 7500 in row 3, column
                    // 3.
                    doc.TableText(118, 3, 3, Convert.ToString(Bal118_3_3));
                    doc.TableText(118, 3, 4, Bal118_3_4.ToString());
                    doc.TableText(118, 3, 5, Bal118_3_5.ToString());
                    doc.TableText(118, 3, 6, Bal118_3_6.ToString());
                    doc.TableText(118, 3, 7, Bal118_3_7.ToString());
                }
                if (dtr.Rows[i]["nPayPeriod"] + "" == "2")
                {
                    Bal118_4_3 = Bal118_4_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_4_4 = Bal118_4_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_4_5 = Bal118_4_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_4_6 = Bal118_4_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_4_7 = Bal118_4_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    doc.TableText(118, 4, 3, Convert.ToString(Bal118_4_3));
                    doc.TableText(118, 4, 4, Bal118_4_4.ToString());
                    doc.TableText(118, 4, 5, Bal118_4_5.ToString());
                    doc.TableText(118, 4, 6, Bal118_4_6.ToString());
                    doc.TableText(118, 4, 7, Bal118_4_7.ToString());
                }
                // Pay periods 3 and 13 share row 5. In the same way, 6 and 14 share row 8, 9 and
                // 15 share row 11, and 12 and 16 share row 14.
                if (dtr.Rows[i]["nPayPeriod"] + "" == "3" || dtr.Rows[i]["nPayPeriod"] + "" == "13")
                {
                    Bal118_5_3 = Bal118_5_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_5_4 = Bal118_5_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_5_5 = Bal118_5_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_5_6 = Bal118_5_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_5_7 = Bal118_5_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    doc.TableText(118, 5, 3, Convert.ToString(Bal118_5_3));
                    doc.TableText(118, 5, 4, Bal118_5_4.ToString());
                    doc.TableText(118, 5, 5, Bal118_5_5.ToString());
                    doc.TableText(118, 5, 6, Bal118_5_6.ToString());
                    doc.TableText(118, 5, 7, Bal118_5_7.ToString());
                }
                if (dtr.Rows[i]["nPayPeriod"] + "" == "4")
                {
                    Bal118_6_3 = Bal118_6_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_6_4 = Bal118_6_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_6_5 = Bal118_6_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_6_6 = Bal118_6_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_6_7 = Bal118_6_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    doc.TableText(118, 6, 3, Convert.ToString(Bal118_6_3));
                    doc.TableText(118, 6, 4, Bal118_6_4.ToString());
                    doc.TableText(118, 6, 5, Bal118_6_5.ToString());
                    doc.TableText(118, 6, 6, Bal118_6_6.ToString());
                    doc.TableText(118, 6, 7, Bal118_6_7.ToString());
                }
                if (dtr.Rows[i]["nPayPeriod"] + "" == "5")
                {
                    Bal118_7_3 = Bal118_7_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_7_4 = Bal118_7_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_7_5 = Bal118_7_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_7_6 = Bal118_7_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_7_7 = Bal118_7_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    doc.TableText(118, 7, 3, Convert.ToString(Bal118_7_3));
                    doc.TableText(118, 7, 4, Bal118_7_4.ToString());
                    doc.TableText(118, 7, 5, Bal118_7_5.ToString());
                    doc.TableText(118, 7, 6, Bal118_7_6.ToString());
                    doc.TableText(118, 7, 7, Bal118_7_7.ToString());
                }
                if (dtr.Rows[i]["nPayPeriod"] + "" == "6" || dtr.Rows[i]["nPayPeriod"] + "" == "14")
                {
                    Bal118_8_3 = Bal118_8_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_8_4 = Bal118_8_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_8_5 = Bal118_8_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_8_6 = Bal118_8_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_8_7 = Bal118_8_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    doc.TableText(118, 8, 3, Convert.ToString(Bal118_8_3));
                    doc.TableText(118, 8, 4, Bal118_8_4.ToString());
                    doc.TableText(118, 8, 5, Bal118_8_5.ToString());
                    doc.TableText(118, 8, 6, Bal118_8_6.ToString());
                    doc.TableText(118, 8, 7, Bal118_8_7.ToString());
                }
                if (dtr.Rows[i]["nPayPeriod"] + "" == "7")
                {
                    Bal118_9_3 = Bal118_9_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_9_4 = Bal118_9_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_9_5 = Bal118_9_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_9_6 = Bal118_9_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_9_7 = Bal118_9_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    doc.TableText(118, 9, 3, Convert.ToString(Bal118_9_3));
                    doc.TableText(118, 9, 4, Bal118_9_4.ToString());
                    doc.TableText(118, 9, 5, Bal118_9_5.ToString());
                    doc.TableText(118, 9, 6, Bal118_9_6.ToString());
                    doc.TableText(118, 9, 7, Bal118_9_7.ToString());
                }
                if (dtr.Rows[i]["nPayPeriod"] + "" == "8")
                {
                    Bal118_10_3 = Bal118_10_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_10_4 = Bal118_10_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_10_5 = Bal118_10_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_10_6 = Bal118_10_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_10_7 = Bal118_10_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    doc.TableText(118, 10, 3, Convert.ToString(Bal118_10_3));
                    doc.TableText(118, 10, 4, Bal118_10_4.ToString());
                    doc.TableText(118, 10, 5, Bal118_10_5.ToString());
                    doc.TableText(118, 10, 6, Bal118_10_6.ToString());
                    doc.TableText(118, 10, 7, Bal118_10_7.ToString());
                }
                if (dtr.Rows[i]["nPayPeriod"] + "" == "9" || dtr.Rows[i]["nPayPeriod"] + "" == "15")
                {
                    Bal118_11_3 = Bal118_11_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_11_4 = Bal118_11_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_11_5 = Bal118_11_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_11_6 = Bal118_11_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_11_7 = Bal118_11_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    doc.TableText(118, 11, 3, Convert.ToString(Bal118_11_3));
                    doc.TableText(118, 11, 4, Bal118_11_4.ToString());
                    doc.TableText(118, 11, 5, Bal118_11_5.ToString());
                    doc.TableText(118, 11, 6, Bal118_11_6.ToString());
                    doc.TableText(118, 11, 7, Bal118_11_7.ToString());
                }
                if (dtr.Rows[i]["nPayPeriod"] + "" == "10")
                {
                    Bal118_12_3 = Bal118_12_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_12_4 = Bal118_12_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_12_5 = Bal118_12_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_12_6 = Bal118_12_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_12_7 = Bal118_12_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    doc.TableText(118, 12, 3, Convert.ToString(Bal118_12_3));
                    doc.TableText(118, 12, 4, Bal118_12_4.ToString());
                    doc.TableText(118, 12, 5, Bal118_12_5.ToString());
                    doc.TableText(118, 12, 6, Bal118_12_6.ToString());
                    doc.TableText(118, 12, 7, Bal118_12_7.ToString());
                }
                if (dtr.Rows[i]["nPayPeriod"] + "" == "11")
                {
                    Bal118_13_3 = Bal118_13_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_13_4 = Bal118_13_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_13_5 = Bal118_13_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_13_6 = Bal118_13_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_13_7 = Bal118_13_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    doc.TableText(118, 13, 3, Convert.ToString(Bal118_13_3));
                    doc.TableText(118, 13, 4, Bal118_13_4.ToString());
                    doc.TableText(118, 13, 5, Bal118_13_5.ToString());
                    doc.TableText(118, 13, 6, Bal118_13_6.ToString());
                    doc.TableText(118, 13, 7, Bal118_13_7.ToString());
                }

                if (dtr.Rows[i]["nPayPeriod"] + "" == "12" || dtr.Rows[i]["nPayPeriod"] + "" == "16")
                {
                    Bal118_14_3 = Bal118_14_3 + ClsCommon.val((dtr.Rows[i]["Amount"] + ""));
                    Bal118_14_4 = Bal118_14_4 + " " + dtr.Rows[i]["cTCNo"].ToString() + "\n";
                    Bal118_14_5 = Bal118_14_5 + " " + dtr.Rows[i]["DateofPayment"].ToString();
                    Bal118_14_6 = Bal118_14_6 + " " + dtr.Rows[i]["NameoftheBank"].ToString() + "\n";
                    Bal118_14_7 = Bal118_14_7 + " " + dtr.Rows[i]["NameoftheBranch"].ToString() + "\n";
                    doc.TableText(118, 14, 3, Convert.ToString(Bal118_14_3));
                    doc.TableText(118, 14, 4, Bal118_14_4.ToString());
                    doc.TableText(118, 14, 5, Bal118_14_5.ToString());
                    doc.TableText(118, 14, 6, Bal118_14_6.ToString());
                    doc.TableText(118, 14, 7, Bal118_14_7.ToString());
                }
            }
            // Row 15 of table 118 is the total of the amounts in rows 3 to 14 of column 3. Tables
            // 120 and 122 later reread the same range.
            doc.TableText(118, 15, 3, Convert.ToString(doc.GetSum(118, 3, 3, 14)));

            // Adjustment entries are listed in record order. The join turns the stored cMonth id
            // into its name from tbllistfill entries of type 'Period'.
            dtr = ObjPro.Execute("Select nRecid ,cOrderNo,b.cname as `cMonth`,nAmt,cYearFrom From tbladjxxxiii as a left join tbllistfill as b  On a.cMonth=b.nId and b.cType='Period' Where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "'  and nReturnID = '" + Program.nReturnID + "' " + WhereString + "  order by nRecID", "DATA");
            for (int i = 0; i < dtr.Rows.Count; i++)
            {
                // Listing starts at row 3 of table 119. A row is added below row i+3 when the
                // template has too few rows, so any number of entries fits. For example, with 4
                // template rows, the second entry (i=1) sits at row 4 and causes an insert, and
                // the third entry goes to the new row 5.
                if (i + 3 >= doc.ctl.Tables.GetItem(119).Rows.Count)
                {
                    doc.AddTableRow(119, i + 3, 1, TXTextControl.TableAddPosition.Below);
                }
                // Entries are numbered from 1 with a trailing period. Month is written in upper
                // case, amount as returned, and the starting year as stored.
                doc.TableText(119, i + 3, 1, (i + 1).ToString() + ".");
                doc.TableText(119, i + 3, 2, dtr.Rows[i]["cMonth"].ToString().ToUpper());
                doc.TableText(119, i + 3, 3, dtr.Rows[i]["nAmt"].ToString().ToUpper());
                doc.TableText(119, i + 3, 4, dtr.Rows[i]["cYearFrom"].ToString());
            }

            // Interstate sales are grouped by VAT or non-VAT (from cTableid), commodity name, rate
            // and additional rate. When nWTIncluded=1 the net sale already contains tax, so the
            // tax is taken out of it. For example, a net sale of 11200 at rate 12 and additional
            // rate 0 gives Tax round(11200*12/112)=1200 and NegTax 1200. Otherwise, 10000 at rate
            // 12 gives Tax 1200 and NegTax 0.
            dtr = ObjPro.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,a.cTraType as `vType`,IF(a.cTableid='SaleVatGoods','VAT','Non VAT') as `TypeName`,c.cName as `CommName` ,b.cRate  as  `nRate`,b.cAddRate as `AddRate`,sum(a.nSaleAmt)  as `nSaleAmt`,sum(a.nSaleReturn) as `nSaleReturn`,sum(a.nNetSale)  as `nNetSale`,round(if(a.nWTIncluded=1,(sum(a.nNetSale)*b.cRate/(100+b.cRate+b.cAddRate)),sum(a.nNetSale)*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(sum(a.nNetSale)*b.cAddRate/(100+b.cRate+b.cAddRate)),sum(a.nNetSale)*b.cAddRate/100)) 'AddTax',round(if(a.nWTIncluded=1,(sum(a.nNetSale)*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `NegTax` ,round(if(a.nWTIncluded=1,(sum(a.nNetSale)*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as  'NegAddTax'  from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID =" + Program.nReturnID + " and  a.cTableid In('SaleVatGoods','SaleNonVatGoods') " + WhereString + "  group By TypeName ,CommName ,nRate,AddRate order By a.nRecid  ", "DATA");
            for (int i = 0; i < dtr.Rows.Count; i++)
            {
                // Same growth rule as table 119: a row is added to table 116 when row i+3 does not
                // exist yet.
                if (i + 3 >= doc.ctl.Tables.GetItem(116).Rows.Count)
                {
                    doc.AddTableRow(116, i + 3, 1, TXTextControl.TableAddPosition.Below);
                }
                // Non-VAT groups put their value in column 3 and VAT groups in column 4. Both
                // branches write the serial number, commodity name, rate text and tax.
                if (dtr.Rows[i]["TypeName"].ToString() == "Non VAT")
                {
                    doc.TableText(116, i + 3, 1, (i + 1).ToString() + ".");
                    doc.TableText(116, i + 3, 2, dtr.Rows[i]["CommName"].ToString().ToUpper());
                    // The value shown is net sale minus NegTax and NegAddTax. Tax-inclusive rows
                    // therefore show the amount before tax, such as 10000 from 11200, while other
                    // rows show the net sale unchanged because both deductions are 0.
                    doc.TableText(116, i + 3, 3, (ClsCommon.val((dtr.Rows[i]["nNetSale"] + "")) - (ClsCommon.val(dtr.Rows[i]["NegTax"] + "") + ClsCommon.val(dtr.Rows[i]["NegAddTax"] + ""))).ToString("0.00"));

                    doc.TableText(116, i + 3, 5, dtr.Rows[i]["nRate"] + " + " + dtr.Rows[i]["AddRate"]);
                    doc.TableText(116, i + 3, 6, (ClsCommon.val(dtr.Rows[i]["Tax"] + "") + ClsCommon.val(dtr.Rows[i]["AddTax"] + "")).ToString("0.00"));
                }
                else
                {
                    doc.TableText(116, i + 3, 1, (i + 1).ToString() + ".");
                    doc.TableText(116, i + 3, 2, dtr.Rows[i]["CommName"].ToString().ToUpper());
                    doc.TableText(116, i + 3, 4, (ClsCommon.val((dtr.Rows[i]["nNetSale"] + "")) - (ClsCommon.val(dtr.Rows[i]["NegTax"] + "") + ClsCommon.val(dtr.Rows[i]["NegAddTax"] + ""))).ToString("0.00"));

                    doc.TableText(116, i + 3, 5, dtr.Rows[i]["nRate"] + " + " + dtr.Rows[i]["AddRate"]);
                    doc.TableText(116, i + 3, 6, (ClsCommon.val(dtr.Rows[i]["Tax"] + "") + ClsCommon.val(dtr.Rows[i]["AddTax"] + "")).ToString("0.00"));
                }
                // Rate is shown as "rate + additional rate", and column 6 holds Tax plus AddTax
                // with two decimals.
                doc.TableText(116, i + 3, 5, dtr.Rows[i]["nRate"] + " + " + dtr.Rows[i]["AddRate"]);
                doc.TableText(116, i + 3, 6, (ClsCommon.val(dtr.Rows[i]["Tax"] + "") + ClsCommon.val(dtr.Rows[i]["AddTax"] + "")).ToString("0.00"));

                // The TOTAL label goes in only on the last group. It sits two rows below the last
                // data row when there is a single group (row 5 for i=0), and one row below
                // otherwise. For example, 3 groups fill rows 3 to 5 and put the total at row 6.
                if (i == dtr.Rows.Count - 1)
                    doc.TableText(116, i + ((dtr.Rows.Count < 2) ? 5 : 4), 2, "TOTAL");
                // This line runs on every pass, because the if above guards only the label. On
                // earlier passes it writes a running sum into the next row's column 6, which the
                // next group then overwrites. The value left after the last pass is the column-6
                // sum from GetSum(116, 6).
                doc.TableText(116, i + ((dtr.Rows.Count < 2) ? 5 : 4), 6, Convert.ToString(doc.GetSum(116, 6)));
            }

            // Unregistered purchases are listed record by record, without grouping. The tax split
            // follows the interstate query: tax is taken out of nAmt only when nWTIncluded=1, and
            // TaxRem and AddTaxRem are 0 otherwise.
            dtr = ObjPro.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,cUsed,a.cType as `vType`,c.cName as `CommName` ,b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,nAmt  as `PurAmt`,round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cAddRate/100)) 'AddTax',round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `TaxRem`,round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cAddRate+b.cRate)),0)) 'AddTaxRem' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID  Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID =" + Program.nReturnID + " and  a.cTableid In('PURUNREGVATGOODS','PURUNREGNVATGOODS') " + WhereString + " order By a.nRecid ", "DATA");
            for (int i = 0; i < dtr.Rows.Count; i++)
            {
                // Table 115 grows like tables 116 and 119, starting data at row 3.
                if (i + 3 >= doc.ctl.Tables.GetItem(115).Rows.Count)
                {
                    doc.AddTableRow(115, i + 3, 1, TXTextControl.TableAddPosition.Below);
                }
                doc.TableText(115, i + 3, 1, (i + 1).ToString() + ".");
                doc.TableText(115, i + 3, 2, dtr.Rows[i]["CommName"].ToString().ToUpper());
                // The amount shown is PurAmt minus the tax taken out. For example, 5600 at rate 12
                // with tax included shows 5000 and tax 600, while 5000 without tax included shows
                // 5000 and tax 600.
                doc.TableText(115, i + 3, 3, (ClsCommon.val((dtr.Rows[i]["PurAmt"] + "")) - (ClsCommon.val(dtr.Rows[i]["TaxRem"] + "") + ClsCommon.val(dtr.Rows[i]["AddTaxRem"] + ""))).ToString("0.00"));
                doc.TableText(115, i + 3, 4, dtr.Rows[i]["nRate"] + " + " + dtr.Rows[i]["AddRate"]);
                doc.TableText(115, i + 3, 5, (ClsCommon.val(dtr.Rows[i]["Tax"] + "") + ClsCommon.val(dtr.Rows[i]["AddTax"] + "")).ToString("0.00"));
                // Only after the last record, the row just below it gets the "Total" label and the
                // column-5 sum. For example, 2 records use rows 3 and 4, and the total goes in row
                // 5.
                if (i == dtr.Rows.Count - 1)
                {
                    doc.TableText(115, i + 4, 2, "Total");
                    doc.TableText(115, i + 4, 5, Convert.ToString(doc.GetSum(115, 5)));
                }
            }
            //Part 8
            doc.TableText(120, 4, 2, Convert.ToString(doc.GetSum(118, 3, 3, 14)));
            // Row 4 of table 120 gets total payments from table 118 in column 2, total adjustments
            // in column 3, and their sum in column 4. The ORDER BY does not change a single SUM
            // value.
            doc.TableText(120, 4, 3, ObjPro.ExecuteResult("Select IFNULL(SUM(nAmt),0)  From tbladjxxxiii as a left join tbllistfill as b  On a.cMonth=b.nId and b.cType='Period' Where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "'  and nReturnID = '" + Program.nReturnID + "' " + WhereString + "  order by nRecID"));
            // Column 4 is read back from the two cells just written, so it depends on the previous
            // two lines running first.
            doc.TableText(120, 4, 4, Convert.ToString(Convert.ToDouble(doc.GetSum(120, 2, 4, 4)) + Convert.ToDouble(doc.GetSum(120, 3, 4, 4))));

            //Part 9
            doc.TableText(122, 3, 4, Convert.ToString(doc.GetSum(118, 3, 3, 14)));
            // a1 sums two paid-amount columns without IFNULL and is converted through
            // ClsCommon.val on the next line.
            string a1 = ObjPro.ExecuteResult("Select SUM(nPayXXVIB+nPayOther) From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID = " + Program.nReturnID + " " + WhereString + "");
            // Row 3, column 1 of table 122 adds tax on purchases, tax on sales within the state
            // for period 17, TotalTaxSP, tax on transfer of right for Program.nPeriod, and a1,
            // formatted with two decimals.
            doc.TableText(122, 3, 1, (Ret.TotalTaxTurnPurchase(Program.nPeriod, WhereString) + Ret.TotalTaxTurnSaleWithIn(17, WhereString) + Ret.TotalTaxSP(WhereString) + Ret.TotalTaxTransferRight(Program.nPeriod, WhereString) + ClsCommon.val(a1 + "")).ToString("0.00"));
            // Column 2 is the credit side: rows 6 and 8 of table 117 plus Total1, reusing the same
            // figures as row 12 of table 117.
            doc.TableText(122, 3, 2, ((Convert.ToDouble(doc.GetSum(117, 3, 6, 6)) + Convert.ToDouble(doc.GetSum(117, 3, 8, 8)) + Convert.ToDouble(Total1)).ToString("0.00")));
            // Column 3 is column 1 minus column 2. Column 5 below is column 3 minus column 4,
            // where column 4 holds total payments from table 118. For example, 9000, 3000 and 4000
            // give 6000 in column 3 and 2000 in column 5.
            doc.TableText(122, 3, 3, ((Convert.ToDouble(doc.GetSum(122, 1, 3, 3)) - Convert.ToDouble(doc.GetSum(122, 2, 3, 3))).ToString("0.00")));
            string b1 = ObjPro.ExecuteResult("Select IFNULL(SUM(nCrdUS41),0)+IFNULL(SUM(nCrdUS15),0) From tbltaxpaycredit  Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Program.nReturnID + " " + WhereString + "");
            doc.TableText(122, 3, 5, ((Convert.ToDouble(doc.GetSum(122, 3, 3, 3)) - Convert.ToDouble(doc.GetSum(122, 4, 3, 3))).ToString("0.00")));
            // Same signatory join as before, with cSAnyother added. When the status is exactly
            // "Any other", the free-text cSAnyother is shown in its place in field 112 and in
            // table 123.
            dtr = ObjPro.Execute("Select b.cName as `Name`,b.cFather as `Fname`,b.cStatus as `Status`,b.cSAnyother as `cSAnyother` From  tblreturnperiod as a  left Join tblauthsignatory as b   on a.nAuthSignID=b.nRecID where  a.nCodeNo = '" + Program.nCodeNo + "' and a.nFinYear ='" + Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID = '" + Program.nReturnID + "'", "AtuhSignatory");
            if (dtr.Rows.Count > 0)
            {
                doc.SetFieldText(109, dtr.Rows[0]["Name"].ToString().ToUpper());
                doc.SetFieldText(110, dtr.Rows[0]["Fname"].ToString().ToUpper());
                if (dtr.Rows[0]["Status"].ToString() == "Any other")
                {
                    doc.SetFieldText(112, dtr.Rows[0]["cSAnyother"].ToString().ToUpper());
                    doc.TableText(123, 2, 3, dtr.Rows[0]["cSAnyother"].ToString().ToUpper());
                }
                else
                {
                    doc.SetFieldText(112, dtr.Rows[0]["Status"].ToString().ToUpper());
                    doc.TableText(123, 2, 3, dtr.Rows[0]["Status"].ToString().ToUpper());
                }
            }
            // The signatory id is read again, this time filtered on Program.nPeriod rather than
            // the fixed 17. Its sign chooses the source table, and a zero id leaves the fields as
            // already set.
            dtr = ObjPro.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = '" + Program.nReturnID + "'", "AtuhSignatory");
            if (dtr.Rows.Count > 0)
            {
                // A negative id points to tblownerdetails, looked up with the minus sign removed.
                // For example, -7 is looked up as nRecID 7. A positive id is looked up as is in
                // tblauthsignatory.
                if (ClsCommon.val(dtr.Rows[0]["nAuthSignID"] + "") < 0)
                {
                    // Fields 109 to 111 and 105 to 107 get the name, father's name and status from
                    // the same owner record. This overwrites the values from the earlier join.
                    doc.SetFieldText(109, ObjPro.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    doc.SetFieldText(110, ObjPro.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    doc.SetFieldText(111, ObjPro.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));

                    doc.SetFieldText(105, ObjPro.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    doc.SetFieldText(106, ObjPro.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    doc.SetFieldText(107, ObjPro.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));

                    // Concat_ws joins name and status with a comma and skips NULL parts. The same
                    // text goes to field 112, table 113 and table 123.
                    doc.SetFieldText(112, ObjPro.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    doc.TableText(113, 1, 5, ObjPro.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    doc.TableText(123, 1, 3, ObjPro.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                }
                else if (ClsCommon.val(dtr.Rows[0]["nAuthSignID"] + "") > 0)
                {
                    // Authorised-signatory branch: the same nine outputs as the owner branch,
                    // looked up in tblauthsignatory.
                    doc.SetFieldText(109, ObjPro.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString() + ""));
                    doc.SetFieldText(110, ObjPro.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString() + ""));
                    doc.SetFieldText(111, ObjPro.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString() + ""));

                    doc.SetFieldText(105, ObjPro.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString() + ""));
                    doc.SetFieldText(106, ObjPro.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString() + ""));
                    doc.SetFieldText(107, ObjPro.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString() + ""));

                    doc.SetFieldText(112, ObjPro.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString() + ""));
                    doc.TableText(113, 1, 5, ObjPro.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    doc.TableText(123, 1, 3, ObjPro.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + dtr.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                }
            }
            // The closing block of table 123 takes the client name, today's date as dd/MM/yy, and
            // the client's city in upper case.
            doc.TableText(123, 3, 3, DsRepo.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());
            DateTime PlaceDate = default(DateTime);
            string PlaceDatess = "";
            PlaceDate = System.Convert.ToDateTime(DateTime.Now);
            // The date is built from three formatted parts joined by slashes, so the string is
            // never empty and the check below always passes.
            PlaceDatess = PlaceDate.Date.ToString("dd") + "/" + PlaceDate.Date.ToString("MM") + "/" + PlaceDate.Date.ToString("yy") + "";
            if (PlaceDatess != "")
            {
                doc.TableText(123, 4, 3, PlaceDatess);
            }
            doc.TableText(123, 5, 3, DsRepo.Tables["CM"].Rows[0]["cCity"].ToString().ToUpper());

            // Bank accounts are listed with a name made by concat_ws from bank, branch and address
            // joined by ", ". NULL parts are dropped, so a missing branch gives just bank and
            // address.
            DsRepo.Merge(ObjPro.Execute("select *,concat_ws(', ',cBankName,cBranchName,cAddress) cName from tblbankdetails where nCodeNo = '" + Program.nCodeNo + "'", "BANK"));
            for (int i = 0; i < DsRepo.Tables["BANK"].Rows.Count; i++)
            {
                // Table 110 grows like the other lists, with accounts starting at row 3 and
                // numbered from 1.
                if (i + 3 >= doc.ctl.Tables.GetItem(110).Rows.Count)
                {
                    doc.AddTableRow(110, i + 3, 1, TXTextControl.TableAddPosition.Below);
                }
                doc.TableText(110, i + 3, 1, (i + 1).ToString() + ".");

                // The account's own district is appended to its name.
                DataTable dtr2 = ObjPro.Execute("Select cDistrict from tblBankDetails where nCodeNo=" + Program.nCodeNo + "", "CM");
                // Each account's own cDistrict from the "BANK" table is what gets appended. An
                // empty district leaves the name alone.
                if (ClsCommon.Txt(DsRepo.Tables["BANK"].Rows[i]["cDistrict"] + "").ToString() != "")
                {
                    doc.TableText(110, i + 3, 2, DsRepo.Tables["BANK"].Rows[i]["cName"].ToString().ToUpper() + " ," + DsRepo.Tables["BANK"].Rows[i]["cDistrict"].ToString().ToUpper());
                }
                else
                {
                    doc.TableText(110, i + 3, 2, DsRepo.Tables["BANK"].Rows[i]["cName"].ToString().ToUpper());
                }
                // Account type and number complete the row in columns 3 and 4, both in upper case.
                doc.TableText(110, i + 3, 3, DsRepo.Tables["BANK"].Rows[i]["cAcType"].ToString().ToUpper());
                doc.TableText(110, i + 3, 4, DsRepo.Tables["BANK"].Rows[i]["cAcNo"].ToString().ToUpper());
            }

            // The annexure tables are filled by ANNEXUREI, ANNEXUREIINew and ANNEXUREIV of this
            // class. Each gets a table id, a number, a tag, the shared connection, the document
            // and the same WhereString.
            ANNEXUREI(124, 5, "XXVI", ObjPro, doc, WhereString);
            ANNEXUREIINew(126, 4, "II", ObjPro, doc, WhereString);
            ANNEXUREIV(128, 3, "XXVI", ObjPro, doc, WhereString);
            // The letterhead is applied after every table is filled and just before the document
            // is shown.
            CYLAVIK.Forms.FrmLetterHeadMaster c1 = new CYLAVIK.Forms.FrmLetterHeadMaster();
            c1.SetHeader(doc);
            doc.ShowWord();
            // The empty string tells the caller that the document was produced and displayed.
            return "";
        }
    }
}
