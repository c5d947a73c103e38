/*
 * Refreshes the stored figures of one audit verification grid. Each cell's amount is recomputed
 * from the return data and written into tblvarification. After a confirmation prompt,
 * ImportVerfication runs only the block whose literal matches the class's GrdType member. Inside
 * that block, each grid row gets a delete-then-insert pair keyed by Program.nCodeNo,
 * Program.cFinYear, the table name and a row number. Amounts come from three sources: direct SQL
 * sums over the return tables for period 17, helper objects for Form XXVI, Form XXVIA and
 * composition tax, and this class's own calculation methods. Every query and write goes through
 * the shared Con member.
 */
using System;
using System.Linq;
using CYLAVIK.Forms;


namespace CYLAVIK
{
    internal partial class ClsAuditReportImport
    {
        /// <summary>
        /// Control passes through a series of separate if blocks, each comparing GrdType with its
        /// own literal. A GrdType that matches none of them writes nothing after the prompt. The
        /// shared DT member is reused as scratch storage by the blocks that read whole rows.
        /// </summary>
        public void ImportVerfication(System.Windows.Forms.DataGridView dataGridView2) {
            // The helper instances are created fresh on each call. Their total methods are each
            // given the text "and nOfficeID = <office>", which limits their sums to the current
            // office in the same way the direct queries below filter on nOfficeID.
            ClsConFormXXVI OBJ_XXVI = new ClsConFormXXVI();
            ClsConFormXXVIA OBJ_XXVIA = new ClsConFormXXVIA();
            ClsCompTax OBJ_TAX = new ClsCompTax();
            // The dialog result is compared as text, and DialogResult.No renders as "No". Only
            // that answer stops the import. Yes goes on to overwrite every cell of the selected
            // grid.
            if (System.Windows.Forms.MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data(Amount) is OverWrite", "Zen e UPVAT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk).ToString() == "No") { return; }

            // Opening stock has a single cell. Row 1 gets the sum of nValue over tblquantitative
            // rows with cFieldType 'QOP' for period 17, the current return and the current office.
            if (GrdType == "VerOpeningClosingStock")
            {
                // An aggregate without GROUP BY yields one row even when nothing matches, and
                // IFNULL turns SUM's NULL into 0. So DT normally holds exactly one row here, with
                // 0 when there is no stock data.
                DT = Con.Execute("Select  IFNULL(SUM(nValue),0) as 'nValue' From tblquantitative Where nCodeno =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "'  and nPeriod  = 17 and nReturnID = "+CYLAVIK.Forms.Program.nReturnID+" and nOfficeID = "+ CYLAVIK.Forms.Program.nOfficeID + " and cFieldType = 'QOP' ", "DATA");
                // The old cell is deleted before the row-count check, so an empty DT would leave
                // row 1 absent instead of keeping its earlier amount. Like every delete in this
                // method, it matches only on code, year, table and row number. It therefore also
                // removes a row that was saved under a different nPeriod or nReturnID.
                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'VerOpeningClosingStock' and cRowID = '1'");
                if (DT.Rows.Count > 0)
                {
                    // The source query filtered on period 17 and Program.nReturnID. The insert
                    // instead writes Program.nPeriod and this class's AuditReturnID, and every
                    // insert below follows the same split. For example, with Program.nPeriod set
                    // to 3, the amount summed from period 17 rows is stored with nPeriod 3.
                    Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "', '" + this.AuditReturnID + "' ,'" + this.GrdType + "','1','" + ClsCommon.val(DT.Rows[0]["nValue"].ToString()) + "')");
                }
            }
            //-----------------------      Verification of Purchase Start-------------------------------

            if (GrdType == "VerificationOfPurchase")
            {
                // Every figure in this method is refreshed by the same pair of statements. The
                // delete removes the prior value, so running the import again replaces the cell
                // instead of adding a second row for it.
                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfPurchase' and cRowID = '1'");
                // Row 1 joins netPurchaseRegOtherThan and netPurchaseNonVAT from the XXVIA helper
                // with +. The appended "" turns the expression into text, because ClsCommon.val is
                // fed strings throughout this method.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','"+AuditReturnID+"','" + GrdType + "','1','" + ClsCommon.val(OBJ_XXVIA.netPurchaseRegOtherThan("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVIA.netPurchaseNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'VerificationOfPurchase' and cRowID = '10'");
                // Row 10 has the same shape as row 1 but uses the unregistered counterparts,
                // netPurchaseUnRegVAT and netPurchaseUnRegNonVAT.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','10','" + ClsCommon.val(OBJ_XXVIA.netPurchaseUnRegVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVIA.netPurchaseUnRegNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfPurchase' and cRowID = '18'");
                // Row 18 reads tblpurinterstate directly. SUM(nPurByTr + nPurByTrN) adds the two
                // columns within each record before summing, so a record where either column is
                // NULL contributes nothing. IFNULL returns 0 when no record matches, and
                // ExecuteResult hands the single value back as a string.
                string PInter1 =Con.ExecuteResult("Select IFNULL(SUM(nPurByTr +  nPurByTrN) ,0) as `VAT` From tblpurinterstate  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','18','" + ClsCommon.val(PInter1) + "')");
            }
            
            //-------------  Verification of Sales Start        ------------------------------
            if (GrdType == "VerificationOfSales")
            {
                // This block fills rows 1 to 65 of the sales grid from three sources. Some rows
                // come from XXVI and XXVIA helper totals, some from direct sums over the
                // interstate, purchase-register and tax-payment tables, and the rest from this
                // class's own methods.
                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfSales' and cRowID = '1'");
                // VATSaleTOTAL and NonVATSaleTOTAL return numbers. The CST 1956 block below
                // subtracts from their sum, which only works with numbers, so + here adds the two
                // before "" converts the total to text.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','1','" + ClsCommon.val(OBJ_XXVI.VATSaleTOTAL("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVI.NonVATSaleTOTAL("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + "')");
                // SaleInState is fetched at this point because it feeds Total for row 18; it is
                // never stored as a row of its own. It sums seven sales columns of
                // tbldetailspurreg per record, and a NULL in any of them drops that record from
                // the sum.
                string SaleInState = Con.ExecuteResult("Select IFNULL(SUM(nSalCon + nSalExe+nSalExeN+nSalPriN+nSalGoodsN+nSalOth+nSalOthN) ,0) as `VAT` From tbldetailspurreg  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfSales' and cRowID = '18'");
                Double Total = ClsCommon.val(OBJ_XXVIA.SalesAgTaxIncRegVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + ClsCommon.val(OBJ_XXVIA.SalesAgTaxIncUnRegVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + ClsCommon.val(OBJ_XXVIA.SalesAgTaxIncRegNonVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") +
                ClsCommon.val(OBJ_XXVIA.SalesAgTaxIncUnRegNonVAT26A("and nOfficeID = "+CYLAVIK.Forms.Program.nOfficeID) + "") + ClsCommon.val(SaleInState) + Convert.ToDouble(CheckTax());


                // Total is a Double placed straight into the SQL text, so its default string form
                // becomes the stored amount for row 18.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','18','" + Total + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfSales' and cRowID = '20'");
                // Row 20 uses the same four XXVIA 26A methods as Total but joins them inside a
                // single ClsCommon.val call. It leaves out SaleInState and CheckTax.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','20','" + ClsCommon.val(OBJ_XXVIA.SalesAgTaxIncRegVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVIA.SalesAgTaxIncUnRegVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVIA.SalesAgTaxIncRegNonVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVIA.SalesAgTaxIncUnRegNonVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'VerificationOfSales' and cRowID = '23'");
                // Rows 23 and 25 come from this class's DECWithC and DECWithOUTC. Each result is
                // appended to "" and parsed again by ClsCommon.val before it goes into the insert.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','23','" + ClsCommon.val(DECWithC() + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfSales' and cRowID = '25'");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','25','" + ClsCommon.val(DECWithOUTC() + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfSales' and cRowID = '29'");
                // Row 29 sums the two nS56CE columns of tblinterstatesales, and row 27 of the CST
                // 1956 block runs the identical query. The returned string is inserted as it is,
                // without passing through ClsCommon.val.
                string InterStateCST5 =Con.ExecuteResult("Select IFNULL(SUM(nS56CEI +  nS56CEII) ,0) as `VAT` From tblinterstatesales  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','29','" + InterStateCST5 + "')");

                //IMPORT INTER-STATE
                DT = Con.Execute("Select nExport,nImport ,nUFormH,nUFormI from tblinterstatesales  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ", "DT1");
                // Unlike the summed queries, this select has no aggregate, so it may return no
                // rows or several. With no rows, rows 31, 35, 41 and 43 are neither deleted nor
                // rewritten and keep their earlier amounts. With several rows, only the first is
                // used.
                if (DT.Rows.Count > 0)
                {
                    Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'VerificationOfSales' and cRowID = '31'");
                    // Columns are read by position in the select list. Index 3 (nUFormI) goes to
                    // row 31, index 2 (nUFormH) to row 35, index 0 (nExport) to row 41 and index 1
                    // (nImport) to row 43. Reordering the select list therefore changes which row
                    // gets which value.
                    Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','31','" + DT.Rows[0][3].ToString() + "')");

                    Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfSales' and cRowID = '35'");
                    Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','35','" + DT.Rows[0][2].ToString() + "')");

                    Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfSales' and cRowID = '41'");
                    Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','41','" + DT.Rows[0][0].ToString() + "')");

                    Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'VerificationOfSales' and cRowID = '43'");
                    Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','43','" + DT.Rows[0][1].ToString() + "')");
                }
                // Row 45 sits outside the row-count check, so it is refreshed on every run. Its
                // value is TotalCompTax called with 17 and the office condition, and the result
                // goes into the SQL text unchanged.
                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfSales' and cRowID = '45'");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','45','" + OBJ_TAX.TotalCompTax(17, "and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfSales' and cRowID = '65'");
                // Row 65 takes the summed nPayXXVIB column of tbltaxpaycredit for the period 17
                // return. IFNULL gives 0 when no payment record matches.
                string PaidVAT = Con.ExecuteResult("Select IFNULL(SUM(nPayXXVIB) ,0) as `VAT` From tbltaxpaycredit  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','65','" + PaidVAT + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'VerificationOfSales' and cRowID = '59'");
                // These calls go to this class's own 26A methods, not to OBJ_XXVIA, and pass a
                // second argument. The "1" used for row 59 and the "2" used for row 61 are what
                // separate these figures from the calls without that argument that row 63 starts
                // from.
                Double SaleVAT = ClsCommon.val(SalesAgTaxIncRegVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID, "1") + "") + ClsCommon.val(SalesAgTaxIncUnRegVAT26A("and nOfficeID = "+ CYLAVIK.Forms.Program.nOfficeID, "1") + "") + ClsCommon.val(SalesAgTaxIncRegNonVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID, "1") + "") + ClsCommon.val(SalesAgTaxIncUnRegNonVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID, "1") + "");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','59','" + SaleVAT + "')");


                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfSales' and cRowID = '61'");
                Double UnSaleVAT = ClsCommon.val(SalesAgTaxIncRegVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID+" ", "2") + "") + ClsCommon.val(SalesAgTaxIncUnRegVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID , "2") + "") + ClsCommon.val(SalesAgTaxIncRegNonVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID, "2") + "") + ClsCommon.val(SalesAgTaxIncUnRegNonVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID , "2") + "");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','61','" + UnSaleVAT + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerificationOfSales' and cRowID = '63'");
                Double TotalSale = ClsCommon.val(SalesAgTaxIncRegVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ") + "") + ClsCommon.val(SalesAgTaxIncUnRegVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + ClsCommon.val(SalesAgTaxIncRegNonVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + ClsCommon.val(SalesAgTaxIncUnRegNonVAT26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") - (Convert.ToDouble(SaleVAT) + Convert.ToDouble(UnSaleVAT));
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','63','" + TotalSale + "')");
            }

            //----------------------------       Verification of Purchase Start        ------------------------------

            if (GrdType == "VerOfPurchasesITC")
            {
                // In the ITC purchase grid, row 1 comes from the XXVI helper's VATPURTOTAL and
                // NonVATPURTOTAL. Rows 11 and 13 reuse the exact expressions of rows 1 and 10 in
                // the VerificationOfPurchase block.
                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfPurchasesITC' and cRowID = '1'");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','1','" + ClsCommon.val(OBJ_XXVI.VATPURTOTAL("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVI.NonVATPURTOTAL("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfPurchasesITC' and cRowID = '3'");
                // Row 3 sums nPurImport and nPurImportN of tblpurinterstate, adding them within
                // each record first.
                string PInter =Con.ExecuteResult("Select IFNULL(SUM(nPurImport +  nPurImportN) ,0) as `VAT` From tblpurinterstate  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','3','" + ClsCommon.val(PInter) + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfPurchasesITC' and cRowID = '5'");
                // Row 5 adds twelve tblpurinterstate columns within each record before SUM,
                // including the nPurByTr pair that VerificationOfPurchase row 18 uses on its own.
                // A single NULL among the twelve drops that whole record from the total.
                string PInter1 = Con.ExecuteResult("Select IFNULL(SUM(nPurByTr + nPurByTrN +nPurPrin+nPurPrinN+nPurExport+nPurExportN+nTaxable+nTaxableN+nOther+nOtherN+nPurEx+nPurExN) ,0) as `VAT` From tblpurinterstate  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','5','" + ClsCommon.val(PInter1) + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfPurchasesITC' and cRowID = '11'");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','11','" + ClsCommon.val(OBJ_XXVIA.netPurchaseRegOtherThan("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVIA.netPurchaseNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfPurchasesITC' and cRowID = '13'");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','13','" + ClsCommon.val(OBJ_XXVIA.netPurchaseUnRegVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVIA.netPurchaseUnRegNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + "')");
            }

            // In this grid, rows 1, 5 and 45 come from tax calculations, while rows 47, 48 and 43
            // are read from the credit and ITC tables.
            if (GrdType == "CompOfITCRITC")
            {
                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'CompOfITCRITC' and cRowID = '1'");
                // ACheckTax() is converted to a double, turned back into text with "", and then
                // parsed by ClsCommon.val before being written to row 1.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','1','" + ClsCommon.val(Convert.ToDouble(ACheckTax()) + "") + "')");

               Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'CompOfITCRITC' and cRowID = '5'");
                // TotalTaxTurnPurchase is called with the same arguments twice, once here for row
                // 5 and again for row 45.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','5','" + ClsCommon.val(OBJ_TAX.TotalTaxTurnPurchase(17, "and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'CompOfITCRITC' and cRowID = '45'");
                // This insert fills cDescription instead of nAmount. Row 45 therefore keeps the
                // figure in the text column, and nAmount is left to the table's default.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,cDescription) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','45','" + ClsCommon.val(OBJ_TAX.TotalTaxTurnPurchase(17, "and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'CompOfITCRITC' and cRowID = '47'");
                // PCredit and PCredit1 are both read before the row 47 and 48 inserts. PCredit1
                // wraps each SUM in its own IFNULL, so a column with no values counts as 0 instead
                // of making the whole result NULL. Example: nCrdUS41 totalling 500 with nCrdUS15
                // holding only NULLs gives 500.
                string PCredit =Con.ExecuteResult("Select IFNULL(SUM(nCrdAdj) ,0) as `VAT` From tbltaxpaycredit  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                string PCredit1 = Con.ExecuteResult("Select IFNULL(SUM(nCrdUS41) ,0)+IFNULL(SUM(nCrdUS15) ,0) as `VAT` From tbltaxpaycredit  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','47','" + PCredit + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'CompOfITCRITC' and cRowID = '48'");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','48','" + PCredit1 + "')");

                // PCredit2 is read from tblitcearned, which the row 43 delete does not touch. Row
                // 43 is written last in this block, after rows 47 and 48.
                string PCredit2 =Con.ExecuteResult("Select IFNULL(SUM(nITCCommClaim) ,0) as `VAT` From tblitcearned  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'CompOfITCRITC' and cRowID = '43'");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','43','" + PCredit2 + "')");

            }


            //-----------------------------------  XV- crrection Of Return CST 1956  ---------------------------------------
            if (GrdType == "VerOfReturnCST1956")
            {
                // Row 1 of the CST 1956 grid uses the same expression as sales row 1, VATSaleTOTAL
                // plus NonVATSaleTOTAL.
                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '1'");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','1','" + ClsCommon.val(OBJ_XXVI.VATSaleTOTAL("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVI.NonVATSaleTOTAL("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '3'");
                // Row 3 is row 1 minus the interstate VAT and non-VAT 26A sales that row 5 stores.
                // The parentheses make the interstate pair subtract as one amount. Example: 10000
                // + 2000 - (3000 + 500) = 8500, with 3500 going to row 5.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','3','" + ClsCommon.val(OBJ_XXVI.VATSaleTOTAL("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVI.NonVATSaleTOTAL("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) - (OBJ_XXVI.SaleInterStateVATGoods26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVI.SaleInterStateNonVATGoods26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID)) + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '5'");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','5','" + ClsCommon.val(OBJ_XXVI.SaleInterStateVATGoods26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + OBJ_XXVI.SaleInterStateNonVATGoods26A("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID) + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '7'");
                // Rows 7, 17, 19 and 25 each take one summed tblinterstatesales column: nUFormF,
                // nOutside, nExport and nUFormH respectively. Each returned string is inserted
                // without passing through ClsCommon.val.
                string FormFSales =Con.ExecuteResult("Select IFNULL(SUM(nUFormF) ,0) as `VAT` From tblinterstatesales  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','7','" + FormFSales + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '10'");
                // Row 10 comes from DECWith. This is a different method from the DECWithC and
                // DECWithOUTC calls that feed sales rows 23 and 25.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','10','" + ClsCommon.val(DECWith() + "") + "')");

               Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '17'");
                // Row 17 gets nOutside summed over the matching records. IFNULL makes it 0 when
                // none match.
                string Outside =Con.ExecuteResult("Select IFNULL(SUM(nOutside) ,0) as `VAT` From tblinterstatesales  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','17','" + Outside + "')");
              
                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '19'");
                string Export =Con.ExecuteResult("Select IFNULL(SUM(nExport) ,0) as `VAT` From tblinterstatesales  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','19','" + Export + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '25'");
                string FormHSales =Con.ExecuteResult("Select IFNULL(SUM(nUFormH) ,0) as `VAT` From tblinterstatesales  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','25','" + FormHSales + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '27'");
                string CSTS4 =Con.ExecuteResult("Select IFNULL(SUM(nS56CEI+nS56CEII) ,0) as `VAT` From tblinterstatesales  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','27','" + CSTS4 + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '32'");
                // Row 32 adds nImport and nUFormI within each record before summing. Sales rows 43
                // and 31 store these same two columns separately, taken from the first
                // unaggregated record.
                string Import =Con.ExecuteResult("Select IFNULL(SUM(nImport+nUFormI) ,0) as `VAT` From tblinterstatesales  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " ");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','32','" + Import + "')");

               Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '12'");
                // Rows 12 and 14 are written out of numeric order, after row 32. Their values come
                // from this class's TCSTAct and SaleReturn, each parsed through ClsCommon.val.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','12','" + ClsCommon.val(TCSTAct() + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '14'");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','14','" + ClsCommon.val(SaleReturn() + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '35'");
                // Row 35 uses NETSALE with no argument, while rows 36 and 46 both call
                // NETSALE("4").
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','35','" + ClsCommon.val(NETSALE() + "") + "')");

               Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '36'");
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','36','" + ClsCommon.val(NETSALE("4") + "") + "')");

                Con.Execute("Delete From tblvarification where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  and cTableID = 'VerOfReturnCST1956' and cRowID = '46'");
                // Row 46 repeats the row 36 call, so NETSALE("4") is computed a second time and
                // both rows receive its result.
                Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nAmount) values ( '" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "','" + CYLAVIK.Forms.Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','46','" + ClsCommon.val(NETSALE("4") + "") + "')");
            }
        }
       
    }
}
