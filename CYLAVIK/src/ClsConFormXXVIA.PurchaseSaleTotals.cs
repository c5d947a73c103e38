/*
 * Fills one row of a KDKWord table from a form-issue record and works out purchase, sale and tax
 * totals for a return. Every query is scoped by the shared Forms.Program values nCodeNo, cFinYear
 * and nReturnID, and most also fix nPeriod at 17. The caller's WhereString is appended as raw SQL
 * after the fixed conditions. For rows entered with tax included (nWTIncluded=1), the embedded tax
 * is computed back out of the amount. The VAT and non-VAT purchase and sale TOTAL methods each add
 * a tbldetailspurreg column sum to the results of three narrower helpers, so one call runs several
 * queries.
 */
using System;
using System.Data;
using System.Windows.Forms;
using KDKWord;

namespace CYLAVIK
{
    internal partial class ClsConFormXXVIA
    {
        /// <summary>
        /// Writes seven figures into cells 3 to 9 of row Row in table TbID. The connection and
        /// document object come from the caller, which keeps ownership of both.
        /// </summary>
        private void SetFormIssued(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd)
        {
            // RowID is matched against cFormName with backslashes and single quotes doubled, so it
            // cannot end the SQL string early. A null RowID is matched as the empty string. Rows
            // come back in nRecID order.
            DataTable DTFormIssued = Con.Execute("Select nOpBalance,nRecevied,nUsed,nUsedAmt,nLostDestroy,nSurrended,nClBalance From tblformissued  where cFormName='" + (RowID ?? "").Replace("\\", "\\\\").Replace("'", "''") + "' and nCodeNo = '" + Forms.Program.nCodeNo + "'and nFinYear ='" + Forms.Program.cFinYear + "' and cFormType='taskPart1' order by nRecID ", "DATA");
            // If no form-issue row matches, the cells are left as they were and nothing is
            // written.
            if (DTFormIssued.Rows.Count > 0)
            {
                // Only the first row is used. Its columns follow the SELECT order, from nOpBalance
                // at index 0 to nClBalance at index 6, and go into table columns 3 to 9. ToUpper
                // only changes the text written, not the figures.
                kd.TableText(TbID, Row, 3, DTFormIssued.Rows[0][0].ToString().ToUpper());
                kd.TableText(TbID, Row, 4, DTFormIssued.Rows[0][1].ToString().ToUpper());
                kd.TableText(TbID, Row, 5, DTFormIssued.Rows[0][2].ToString().ToUpper());
                kd.TableText(TbID, Row, 6, DTFormIssued.Rows[0][3].ToString().ToUpper());
                kd.TableText(TbID, Row, 7, DTFormIssued.Rows[0][4].ToString().ToUpper());
                kd.TableText(TbID, Row, 8, DTFormIssued.Rows[0][5].ToString().ToUpper());
                kd.TableText(TbID, Row, 9, DTFormIssued.Rows[0][6].ToString().ToUpper());
            }
        }

        /// <summary>
        /// Returns the purchase value, net of tax, of tblpurunregister rows tagged PURREGVATGOODS.
        /// The caller's WhereString is ANDed on after the fixed filters, so it must be empty or
        /// start with "and".
        /// </summary>
        private double PurchaseRegisteredVAT26A(string WhereString)
        {
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            double nPurchaseValue = 0;
            // For each row the query returns two amount columns and two tax columns. amt1 is the
            // amount when tax is included and amt2 is the amount when it is not, so at most one of
            // them is nonzero. Tax and AddTax are taken out of included amounts using the
            // commodity's cRate and cAddRate. Example: nAmt 1120, cRate 10, cAddRate 2 gives Tax
            // round(1120*10/112)=100 and AddTax round(1120*2/112)=20. The left join keeps purchase
            // rows that have no matching commodity, but their rate columns come back null.
            DTSelect = Con.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, " +
                "round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cRate+b.cAddRate)),0)) as `Tax`, " +
                "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax` " +
                " From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " +
                " a.nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " a.nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID =" + Forms.Program.nReturnID + "" +
                " and a.cTableId ='PURREGVATGOODS' " + WhereString, "DATA");
            // With no matching rows the loop does not run and the method returns 0.
            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                // Each row adds amt1 - (Tax + AddTax) + amt2. For the example row this is 1120 -
                // 120 + 0 = 1000. A tax-exclusive row of 500 adds 0 - 0 + 500 = 500.
                nPurchaseValue = nPurchaseValue + (ClsCommon.val(DTSelect.Rows[i]["amt1"].ToString()) - (ClsCommon.val(DTSelect.Rows[i]["Tax"].ToString()) + (ClsCommon.val(DTSelect.Rows[i]["AddTax"].ToString())))) + (ClsCommon.val(DTSelect.Rows[i]["amt2"].ToString()));

            }
            return nPurchaseValue;
        }

        /// <summary>
        /// Uses the same query and summing as PurchaseRegisteredVAT26A, but on rows tagged
        /// PURREGNVATGOODS. The result feeds NonVATPURTOTAL.
        /// </summary>
        private double PurchaseRegisteredNonVAT26A(string WhereString)
        {
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            double nPurchaseValue = 0;
            DTSelect = Con.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, " +
                "round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, " +
                "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cAddRate+b.cRate)),0)) as `AddTax` " +
                " From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " +
                " a.nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " a.nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID =" + Forms.Program.nReturnID + "" +
                " and a.cTableId ='PURREGNVATGOODS' " + WhereString, "DATA");
            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                nPurchaseValue = nPurchaseValue + (ClsCommon.val(DTSelect.Rows[i]["amt1"].ToString()) - (ClsCommon.val(DTSelect.Rows[i]["Tax"].ToString()) + (ClsCommon.val(DTSelect.Rows[i]["AddTax"].ToString())))) + (ClsCommon.val(DTSelect.Rows[i]["amt2"].ToString()));

            }
            return nPurchaseValue;
        }

        /// <summary>
        /// Uses the same query and summing as PurchaseRegisteredVAT26A, but on rows tagged
        /// PURUNREGVATGOODS. The result feeds VATPURTOTAL.
        /// </summary>
        private double PurchaseUnRegisteredVAT26A(string WhereString)
        {
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            double nPurchaseValue = 0;
            DTSelect = Con.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, " +
                "round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, " +
                "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax` " +
                " From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " +
                " a.nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " a.nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID =" + Forms.Program.nReturnID + "" +
                " and a.cTableId ='PURUNREGVATGOODS' " + WhereString, "DATA");
            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                nPurchaseValue = nPurchaseValue + (ClsCommon.val(DTSelect.Rows[i]["amt1"].ToString()) - (ClsCommon.val(DTSelect.Rows[i]["Tax"].ToString()) + (ClsCommon.val(DTSelect.Rows[i]["AddTax"].ToString())))) + (ClsCommon.val(DTSelect.Rows[i]["amt2"].ToString()));

            }
            return nPurchaseValue;
        }

        /// <summary>
        /// Uses the same query and summing as PurchaseRegisteredVAT26A, but on rows tagged
        /// PURUNREGNVATGOODS. The result feeds NonVATPURTOTAL.
        /// </summary>
        private double PurchaseUnRegisteredNonVAT26A(string WhereString)
        {
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            double nPurchaseValue = 0;
            DTSelect = Con.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, " +
                "round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, " +
                "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cAddRate+b.cRate)),0)) as `AddTax` " +
                " From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " +
                " a.nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " a.nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID =" + Forms.Program.nReturnID + "" +
                " and a.cTableId ='PURUNREGNVATGOODS' " + WhereString, "DATA");
            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                nPurchaseValue = nPurchaseValue + (ClsCommon.val(DTSelect.Rows[i]["amt1"].ToString()) - (ClsCommon.val(DTSelect.Rows[i]["Tax"].ToString()) + (ClsCommon.val(DTSelect.Rows[i]["AddTax"].ToString())))) + (ClsCommon.val(DTSelect.Rows[i]["amt2"].ToString()));

            }
            return nPurchaseValue;
        }

        // For 26 A
        public double SalesAgTaxIncRegVAT26A(string WhereString)
        {
            // Adds two things: the net value of tbltaxinterstatesales rows with cTableId
            // SaleVatGoods and cTraType Registered, and the summed nNet of SALE rows in
            // tblcommagentsalepur. WhereString goes into both queries. In the commission query it
            // sits before "and cTblID", so it must be empty or a complete "and ..." clause.
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            double nSaleValue = 0; double nTotal = 0;
            string nagentCommm;

            // The IFNULL makes this return 0 rather than null when there are no agent rows.
            nagentCommm = Con.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear=" + Forms.Program.cFinYear + " and nPeriod = '" + 17 + "' and nReturnID=" + Forms.Program.nReturnID + " " + WhereString + "  and cTblID = 'SALE' ");
            DTSelect = Con.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, " +
                "round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, " +
                "round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax` " +
                " From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " +
                " a.nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " a.nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID =" + Forms.Program.nReturnID + "" +
                " and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered' " + WhereString, "DATA");
            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                // Uses the same back-calculation as the purchase helpers, applied to nNetSale.
                // Example: nNetSale 2240 with cRate 10 and cAddRate 2 gives 2240 - (200 + 40) =
                // 2000.
                nSaleValue = nSaleValue + (ClsCommon.val(DTSelect.Rows[i]["amt1"].ToString()) - (ClsCommon.val(DTSelect.Rows[i]["Tax"].ToString()) + (ClsCommon.val(DTSelect.Rows[i]["AddTax"].ToString())))) + (ClsCommon.val(DTSelect.Rows[i]["amt2"].ToString()));

            }
            // A null commission result is treated as an empty string before ClsCommon.val parses
            // it. The agent total is added once, after the loop, not per row.
            nTotal = nSaleValue + ClsCommon.val(nagentCommm ?? "");

            return nTotal;
        }

        /// <summary>
        /// Returns the net value of rows with cTableId SaleVatGoods and cTraType UnRegistered,
        /// worked out as in SalesAgTaxIncRegVAT26A but with no agent commission added.
        /// NonVATSaleTOTAL does not use it; VATSaleTOTAL does.
        /// </summary>
        public double SalesAgTaxIncRegNonVAT26A(string WhereString)
        {
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            double nSaleValue = 0;
            DTSelect = Con.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, " +
                "round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, " +
                "round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax` " +
                " From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " +
                " a.nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " a.nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID =" + Forms.Program.nReturnID + "" +
                " and a.cTableId ='SaleVatGoods' and a.cTraType ='UnRegistered' " + WhereString, "DATA");
            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                nSaleValue = nSaleValue + (ClsCommon.val(DTSelect.Rows[i]["amt1"].ToString()) - (ClsCommon.val(DTSelect.Rows[i]["Tax"].ToString()) + (ClsCommon.val(DTSelect.Rows[i]["AddTax"].ToString())))) + (ClsCommon.val(DTSelect.Rows[i]["amt2"].ToString()));

            }
            return nSaleValue;
        }

        /// <summary>
        /// Returns the net value of rows with cTableId SaleNonVatGoods and cTraType Registered,
        /// using the same tax back-calculation. NonVATSaleTOTAL uses it.
        /// </summary>
        public double SalesAgTaxIncUnRegVAT26A(string WhereString)
        {
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            double nSaleValue = 0;
            DTSelect = Con.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, " +
                "round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, " +
                "round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax` " +
                " From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " +
                " a.nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " a.nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID =" + Forms.Program.nReturnID + "" +
                " and a.cTableId ='SaleNonVatGoods' and a.cTraType ='Registered' " + WhereString, "DATA");
            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                nSaleValue = nSaleValue + (ClsCommon.val(DTSelect.Rows[i]["amt1"].ToString()) - (ClsCommon.val(DTSelect.Rows[i]["Tax"].ToString()) + (ClsCommon.val(DTSelect.Rows[i]["AddTax"].ToString())))) + (ClsCommon.val(DTSelect.Rows[i]["amt2"].ToString()));

            }
            return nSaleValue;
        }

        /// <summary>
        /// Returns the net value of rows with cTableId SaleNonVatGoods and cTraType UnRegistered,
        /// using the same tax back-calculation. NonVATSaleTOTAL uses it.
        /// </summary>
        public double SalesAgTaxIncUnRegNonVAT26A(string WhereString)
        {
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            double nSaleValue = 0;
            DTSelect = Con.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, " +
                "round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, " +
                "round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax` " +
                " From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " +
                " a.nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " a.nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID =" + Forms.Program.nReturnID + "" +
                " and a.cTableId ='SaleNonVatGoods' and a.cTraType ='UnRegistered' " + WhereString, "DATA");
            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                nSaleValue = nSaleValue + (ClsCommon.val(DTSelect.Rows[i]["amt1"].ToString()) - (ClsCommon.val(DTSelect.Rows[i]["Tax"].ToString()) + (ClsCommon.val(DTSelect.Rows[i]["AddTax"].ToString())))) + (ClsCommon.val(DTSelect.Rows[i]["amt2"].ToString()));

            }
            return nSaleValue;
        }

        /// <summary>
        /// Sums inter-state sale amounts after removing tax from tax-included rows, using the row's
        /// own nRate instead of the commodity rates.
        /// </summary>
        private double TaxableInterStateSale(string WhereString)
        {
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            double TSalePurAmt = 0;
            // AND binds tighter than OR, so the condition is two alternative groups. The first
            // matches GrdTaxInStatesaleVAT rows for Forms.Program.nPeriod. The second matches
            // GrdTaxInStatesaleNVAT rows for period 17.
            DTSelect = Con.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, " +
                "round(if(nWTIncluded=1,((nSaleAmt-nSaleReturn) *nRate/(100+nRate)),0)) as `Tax` " +
                " From tbltaxinterstatesales " +
                " Where" +
                " nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and " +
                " nPeriod = " + Forms.Program.nPeriod + "" +
                " and nReturnID =" + Forms.Program.nReturnID + "" +
                " and cTableId ='GrdTaxInStatesaleVAT' or" +
                " nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and " +
                " nPeriod = '" + 17 + "' and nReturnID =" + Forms.Program.nReturnID + "" +
                " and cTableId ='GrdTaxInStatesaleNVAT' " + WhereString, "DATA");
            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                // The tax is computed on nSaleAmt less nSaleReturn, but it is taken off the full
                // nSaleAmt. Example: nSaleAmt 1100, nSaleReturn 110, nRate 10 gives Tax
                // round(990*10/110)=90, so the row adds 1010.
                TSalePurAmt = TSalePurAmt + (ClsCommon.val(DTSelect.Rows[i]["amt1"].ToString()) - (ClsCommon.val(DTSelect.Rows[i]["Tax"].ToString()))) + (ClsCommon.val(DTSelect.Rows[i]["amt2"].ToString()));
            }
            return TSalePurAmt;
        }

        /// <summary>
        /// Returns, as the raw text of a scalar query, the sum of the seven VAT purchase columns in
        /// tblpurinterstate for period 17. IFNULL makes the result 0 when no rows match. The caller
        /// parses the text.
        /// </summary>
        private string InterStatePurchaseVAT26(string WhereString)
        {
            DbConnection Con = new DbConnection();
            string TotalValue = "";
            TotalValue = Con.ExecuteResult("Select " +
                            "IFNULL(SUM(nPurByTr + nPurPrin + nPurImport +  nPurExport " +
                            " + nTaxable + nOther + nPurEx),0) as `VAT` " +
                            "From tblpurinterstate " +
                            " Where" +
                                " nCodeNo=" + Forms.Program.nCodeNo + "" +
                                " and " +
                                " nFinYear " +
                                " ='" + Forms.Program.cFinYear + "' and " +
                                " nPeriod =" + "'" + 17 + "' " +
                                " and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");
            return TotalValue;
        }
        /// <summary>
        /// Does the same as InterStatePurchaseVAT26, but sums the N-suffixed non-VAT columns.
        /// </summary>
        private string InterStatePurchaseNONVAT26(string WhereString)
        {
            DbConnection Con = new DbConnection();
            string TotalValue = "";
            TotalValue = Con.ExecuteResult("Select " +
                            "IFNULL(SUM(nPurByTrN + nPurPrinN + nPurImportN +  nPurExportN " +
                            " + nTaxableN + nOtherN + nPurExN),0) as `NONVAT` " +
                            "From tblpurinterstate " +
                            " Where" +
                                " nCodeNo=" + Forms.Program.nCodeNo + "" +
                                " and " +
                                " nFinYear " +
                                " ='" + Forms.Program.cFinYear + "' and " +
                                " nPeriod = " + "'" + 17 + "' " +
                                " and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");
            return TotalValue;
        }

        /// <summary>
        /// Gives the VAT purchase total as four parts added together. The parts are
        /// nPurExe+nPurPri+nPurOth from tbldetailspurreg, the registered and unregistered VAT
        /// purchase helpers, and the inter-state VAT purchase sum. The same WhereString goes to
        /// every query, so its columns must exist in tbldetailspurreg, tblpurunregister and
        /// tblpurinterstate.
        /// </summary>
        private double VATPURTOTAL(string WhereString)
        {
            DbConnection Con = new DbConnection();
            string TotalValue = "";
            double PVTotalAmount = 0;
            TotalValue = Con.ExecuteResult("Select IFNULL(SUM(nPurExe+nPurPri+nPurOth),0)  as `amt`  From tbldetailspurreg " +
                " Where" +
                " nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");
            // A null from either string-returning query becomes an empty string before
            // ClsCommon.val parses it. The double results are turned into text and parsed back
            // before being added.
            PVTotalAmount = ClsCommon.val((TotalValue ?? "").ToString()) + ClsCommon.val((PurchaseRegisteredVAT26A(WhereString)).ToString()) + ClsCommon.val((PurchaseUnRegisteredVAT26A(WhereString)).ToString()) + ClsCommon.val((InterStatePurchaseVAT26(WhereString) ?? "").ToString());
            return PVTotalAmount;
        }

        /// <summary>
        /// Mirrors VATPURTOTAL for non-VAT purchases. It uses the N-suffixed tbldetailspurreg
        /// columns, the two NonVAT purchase helpers and InterStatePurchaseNONVAT26.
        /// </summary>
        private double NonVATPURTOTAL(string WhereString)
        {
            DbConnection Con = new DbConnection();
            string TotalValue = "";
            double PVTotalAmount = 0;
            TotalValue = Con.ExecuteResult("Select IFNULL(SUM(nPurExeN+nPurPriN+nPurOthN),0)  as `amt`  From tbldetailspurreg " +
                " Where" +
                " nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");
            // Adds four parts: the tbldetailspurreg sum, the registered and unregistered non-VAT
            // purchase values, and the non-VAT inter-state purchase sum.
            PVTotalAmount = ClsCommon.val((TotalValue ?? "").ToString()) + ClsCommon.val((PurchaseRegisteredNonVAT26A(WhereString)).ToString()) + ClsCommon.val((PurchaseUnRegisteredNonVAT26A(WhereString)).ToString()) + ClsCommon.val((InterStatePurchaseNONVAT26(WhereString) ?? "").ToString());
            return PVTotalAmount;
        }

        /// <summary>
        /// Gives the VAT sale total. It adds nSalCon+nSalExe+nSalOth from tbldetailspurreg, the two
        /// registered-sale helpers and the VAT inter-state sales.
        /// </summary>
        private double VATSaleTOTAL(string WhereString)
        {
            DbConnection Con = new DbConnection();
            string TotalValue = "";
            double PVTotalAmount = 0;
            TotalValue = Con.ExecuteResult("Select IFNULL(SUM(nSalCon+nSalExe+nSalOth),0)  as `amt`  From tbldetailspurreg " +
                " Where" +
                " nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");
            // SalesAgTaxIncRegVAT26A already includes the agent commission, so the commission
            // appears in this total exactly once.
            PVTotalAmount = ClsCommon.val((TotalValue ?? "").ToString()) + ClsCommon.val((SalesAgTaxIncRegVAT26A(WhereString)).ToString()) + ClsCommon.val((SalesAgTaxIncRegNonVAT26A(WhereString)).ToString()) + ClsCommon.val((SaleInterStateVATGoods26A(WhereString)).ToString());
            return PVTotalAmount;
        }

        /// <summary>
        /// Gives the non-VAT sale total. It adds four N-suffixed tbldetailspurreg columns, the two
        /// unregistered-sale helpers and the non-VAT inter-state sales.
        /// </summary>
        private double NonVATSaleTOTAL(string WhereString)
        {
            DbConnection Con = new DbConnection();
            string TotalValue = "";
            double PVTotalAmount = 0;
            TotalValue = Con.ExecuteResult("Select IFNULL(SUM(nSalExeN+nSalPriN+nSalGoodsN+nSalOthN),0)  as `amt`  From tbldetailspurreg " +
                " Where" +
                " nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and nPeriod = '" + 17 + "' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");
            // Adds the tbldetailspurreg sum, the two unregistered-sale helper values and
            // SaleInterStateNonVATGoods26A.
            PVTotalAmount = ClsCommon.val((TotalValue ?? "").ToString()) + ClsCommon.val((SalesAgTaxIncUnRegVAT26A(WhereString)).ToString()) + ClsCommon.val((SalesAgTaxIncUnRegNonVAT26A(WhereString)).ToString()) + ClsCommon.val((SaleInterStateNonVATGoods26A(WhereString)).ToString());
            return PVTotalAmount;
        }

        /// <summary>
        /// Adds two figures: the net value of GrdTaxInStatesaleVAT rows in tbltaxinterstatesales
        /// for period 17, and an eight-column sum from tblinterstatesales.
        /// </summary>
        private double SaleInterStateVATGoods26A(string WhereString)
        {
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            string TotalValue = "";
            double nSalesTotal = 0;
            double SalesValue = 0;
            // Computes amt1, amt2 and Tax the same way as TaxableInterStateSale. Tax uses nRate on
            // the amount less returns.
            DTSelect = Con.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , " +
                "if(nWTIncluded=0,nSaleAmt,0) as `amt2`, " +
                "round(if(nWTIncluded=1,((nSaleAmt-nSaleReturn) *nRate/(100+nRate)),0)) as `Tax` " +
                " From tbltaxinterstatesales " +
                " Where" +
                " nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and" +
                " nPeriod = '" + 17 + "' and nReturnID =" + Forms.Program.nReturnID + "" +
                " and cTableId ='GrdTaxInStatesaleVAT' " + WhereString, "DATA");

            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                nSalesTotal = nSalesTotal + (Convert.ToDouble(DTSelect.Rows[i]["amt1"]) - (Convert.ToDouble(DTSelect.Rows[i]["Tax"]))) + (Convert.ToDouble(DTSelect.Rows[i]["amt2"]));
            }

            // This query filters on Forms.Program.nPeriod, not the fixed period 17 used by the
            // first query. IFNULL returns 0 when there are no matching rows.
            TotalValue = Con.ExecuteResult("Select " +
                            "IFNULL(SUM(nExport + nImport + nOutside + nUFormH + nUFormI + nUFormF + nS56CEI + nS56CEII),0) " +
                            " From tblinterstatesales " +
                            " Where" +
                                " nCodeNo=" + Forms.Program.nCodeNo + "" +
                                " and " +
                                " nFinYear " +
                                " ='" + Forms.Program.cFinYear + "' and " +
                                " nPeriod = " + Forms.Program.nPeriod + "" +
                                " and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");

            // Example: an inter-state sum of 5000 and a net taxable total of 1010 return 6010.
            SalesValue = ClsCommon.val((TotalValue ?? "").ToString()) + ClsCommon.val(((nSalesTotal)).ToString());

            return SalesValue;
        }

        /// <summary>
        /// Works like the first half of SaleInterStateVATGoods26A for GrdTaxInStatesaleNVAT rows.
        /// It has no tblinterstatesales part.
        /// </summary>
        private double SaleInterStateNonVATGoods26A(string WhereString)
        {
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            double nSalesTotal = 0;
            DTSelect = Con.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , " +
                "if(nWTIncluded=0,nSaleAmt,0) as `amt2`, " +
                "round(if(nWTIncluded=1,((nSaleAmt-nSaleReturn) *nRate/(100+nRate)),0)) as `Tax` " +
                " From tbltaxinterstatesales " +
                " Where" +
                " nCodeNo=" + Forms.Program.nCodeNo + "" +
                " and " +
                " nFinYear " +
                " ='" + Forms.Program.cFinYear + "' and" +
                " nPeriod = '" + 17 + "' and nReturnID =" + Forms.Program.nReturnID + "" +
                " and cTableId ='GrdTaxInStatesaleNVAT' " + WhereString, "DATA");

            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                // Each row adds amt1 - Tax + amt2. DBNull values throw here too, as in
                // SaleInterStateVATGoods26A.
                nSalesTotal = nSalesTotal + (Convert.ToDouble(DTSelect.Rows[i]["amt1"]) - (Convert.ToDouble(DTSelect.Rows[i]["Tax"]))) + (Convert.ToDouble(DTSelect.Rows[i]["amt2"]));
            }
            return nSalesTotal;
        }

        /// <summary>
        /// Sums a tax figure, not a sale value, over SaleVatGoods and SaleNonVatGoods rows in
        /// tbltaxinterstatesales for period 17.
        /// </summary>
        private double netSale(string WhereString)
        {
            DbConnection Con = new DbConnection();
            DataTable DTSelect = new DataTable();
            DataTable DTCheck = new DataTable();
            double nTotalAmt = 0;
            // Each part of the tax is rounded separately. Included rows use the back-calculation
            // and excluded rows use nNetSale*rate/100. The row's Tax is the computed total when it
            // is more than nTaxCollected, and nTaxCollected otherwise. Example: excluded nNetSale
            // 1000, cRate 10, cAddRate 2 gives 100+20=120. With 110 collected the row gives 120;
            // with 130 collected it gives 130.
            DTSelect = Con.Execute("Select " +
                                    " if((round(if(a.nWTIncluded=1,(a.nNetSale *b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100))" +
                                    "+ round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) >nTaxCollected),round(if(a.nWTIncluded=1,(a.nNetSale *b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100))+ round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)),nTaxCollected)" +
                                    "as  'Tax'" +
                                    " from tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " +
                                    "  a.nCodeNo=" + Forms.Program.nCodeNo + "" +
                                    " and " +
                                    " a.nFinYear " +
                                    " ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + 17 + "' and a.nReturnID =" + Forms.Program.nReturnID + "" + "  " + WhereString + " and cTableId In ('SaleVatGoods','SaleNonVatGoods') order By a.nRecid ", "DATA");
            for (int i = 0; i < DTSelect.Rows.Count; i++)
            {
                // Putting "0" in front of the value turns a DBNull, whose text is empty, into "0".
                // A value such as 120 becomes "0120", which still parses as 120.
                nTotalAmt += Convert.ToDouble("0" + DTSelect.Rows[i]["Tax"]);
            }
            return nTotalAmt;
        }
    }
}
