/*
 * Computes purchase and sale totals for a tax return from database rows, and copies form-issue
 * figures into a row of a KDKWord table. Every query is scoped to the current return through
 * Forms.Program.nCodeNo, cFinYear and nReturnID, and most also use a fixed period value of 17. The
 * caller's WhereString is appended verbatim after the other conditions, so it must be empty or
 * begin with "and". The per-row methods strip the tax share out of tax-inclusive amounts and sum
 * what remains. The total methods add a direct SUM over tbldetailspurreg to results from the
 * per-row methods here and from ObPurchSale, passing each value through ClsCommon.val first.
 */
using KDKWord;
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK
{
    partial class ClsConFormXXVI
    {
        /// <summary>
        /// Adds three results for the same WhereString: the registered VAT and non-VAT sale totals
        /// from the one-argument SalesAgTaxIncReg methods below, which run at period 17, and
        /// SaleInterStateVATGoods26A.
        /// </summary>
        public double VATSaleTOTALNew(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            String TaxRegistered = "";
            double nVATTotal = 0;

            TaxRegistered = Cont.ExecuteResult("Select IFNULL(SUM(nSalCon+nSalExe+nSalOth),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + "");

            nVATTotal = ClsCommon.val(Convert.ToString(SalesAgTaxIncRegVAT26A(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(SalesAgTaxIncRegNonVAT26A(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(SaleInterStateVATGoods26A(WhereString)).ToString());

            return nVATTotal;
        }

        /// <summary>
        /// Looks up the issue record for the form named RowID and writes its seven figures into
        /// cells 3 to 9 of row Row in table TbID of kd. The caller supplies the open connection and
        /// the document, and this method only writes to the document.
        /// </summary>
        private void SetFormIssued(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd)
        {
            // A null RowID becomes an empty name. Backslashes are doubled and single quotes are
            // doubled so the name stays inside its quoted SQL literal. Backslashes are handled
            // first so that the quote escaping adds nothing that is escaped a second time.
            string SafeRowID = (RowID ?? "").Replace("\\", "\\\\").Replace("'", "''");
            // Only cFormType 'taskPart1' rows for period 17 match. Ordering by nRecID means that
            // when several records share a form name, the oldest one is the one used.
            DataTable Table = Con.Execute("Select nOpBalance,nRecevied,nUsed,nUsedAmt,nLostDestroy,nSurrended,nClBalance From tblformissued  where cFormName='" + SafeRowID + "' and nCodeNo = '" + Forms.Program.nCodeNo + "'and nFinYear ='" + Forms.Program.cFinYear + "' and  nPeriod='17' and cFormType='taskPart1' order by nRecID ", "DATA");

            // When no record matches, the seven cells are left exactly as they were.
            if (Table.Rows.Count > 0)
            {
                // The cell columns follow the SELECT order: opening balance in 3, received in 4,
                // used in 5, used amount in 6, lost or destroyed in 7, surrendered in 8 and
                // closing balance in 9. Each value is written in upper case.
                kd.TableText(TbID, Row, 3, Table.Rows[0][0].ToString().ToUpper());
                kd.TableText(TbID, Row, 4, Table.Rows[0][1].ToString().ToUpper());
                kd.TableText(TbID, Row, 5, Table.Rows[0][2].ToString().ToUpper());
                kd.TableText(TbID, Row, 6, Table.Rows[0][3].ToString().ToUpper());
                kd.TableText(TbID, Row, 7, Table.Rows[0][4].ToString().ToUpper());
                kd.TableText(TbID, Row, 8, Table.Rows[0][5].ToString().ToUpper());
                kd.TableText(TbID, Row, 9, Table.Rows[0][6].ToString().ToUpper());
            }
        }

        /// <summary>
        /// Sums the net purchase value of tblpurunregister rows tagged PURREGVATGOODS. For a
        /// tax-inclusive row (nWTIncluded=1), the tax and additional tax worked out from the
        /// commodity's rates are removed. For example, with nAmt 1120, cRate 10 and cAddRate 2, the
        /// Tax is round(1120*10/112) = 100 and the AddTax is round(1120*2/112) = 20, so the row
        /// adds 1000. A row with nWTIncluded=0 adds its nAmt unchanged.
        /// </summary>
        public double PurchaseRegisteredVAT26A(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            DataTable Tb = new DataTable();

            double nVATCommodity = 0;
            // amt1 and amt2 split nAmt by the inclusion flag, so each row fills only one of them.
            // Because of the left join, a row with no matching commodity record gets NULL Tax and
            // AddTax, and these reach ClsCommon.val as empty strings through Convert.ToString.
            Tb = Cont.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cRate+b.cAddRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Forms.Program.nReturnID + " and a.cTableId ='PURREGVATGOODS' " + WhereString + "", "DATA");
            for (int i = 0; i < Tb.Rows.Count; i++)
            {
                // Each row adds amt1 minus (Tax + AddTax), plus amt2. Tax and AddTax are already
                // rounded to whole units in SQL, so the sum can differ from removing a combined
                // rate in a single step.
                nVATCommodity = nVATCommodity + ((ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt1"]).ToString()) - (ClsCommon.val(Convert.ToString(Tb.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["AddTax"]).ToString()))) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt2"]).ToString()));
            }
            return nVATCommodity;
        }

        /// <summary>
        /// Same calculation as PurchaseRegisteredVAT26A, but for rows tagged PURREGNVATGOODS. The
        /// denominator lists cAddRate before cRate, which gives the same value.
        /// </summary>
        public double PurchaseRegisteredNonVAT26A(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            DataTable Tb = new DataTable();

            double nVATCommodity = 0;
            Tb = Cont.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cAddRate+b.cRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Forms.Program.nReturnID + " and a.cTableId ='PURREGNVATGOODS'  " + WhereString + "", "DATA");
            for (int i = 0; i < Tb.Rows.Count; i++)
            {
                nVATCommodity = nVATCommodity + ((ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt1"]).ToString()) - (ClsCommon.val(Convert.ToString(Tb.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["AddTax"]).ToString()))) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt2"]).ToString()));
            }
            return nVATCommodity;
        }


        /// <summary>
        /// Same net calculation applied to rows tagged PURUNREGVATGOODS.
        /// </summary>
        public double PurchaseUnRegisteredVAT26A(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            DataTable Tb = new DataTable();

            double nVATCommodity = 0;
            Tb = Cont.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Forms.Program.nReturnID + " and a.cTableId ='PURUNREGVATGOODS' " + WhereString + "", "DATA");
            for (int i = 0; i < Tb.Rows.Count; i++)
            {
                nVATCommodity = nVATCommodity + ((ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt1"]).ToString()) - (ClsCommon.val(Convert.ToString(Tb.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["AddTax"]).ToString()))) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt2"]).ToString()));
            }
            return nVATCommodity;
        }
        /// <summary>
        /// Same net calculation applied to rows tagged PURUNREGNVATGOODS.
        /// </summary>
        public double PurchaseUnRegisteredNonVAT26A(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            DataTable Tb = new DataTable();

            double nVATCommodity = 0;
            Tb = Cont.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Forms.Program.nReturnID + " and a.cTableId ='PURUNREGNVATGOODS' " + WhereString + "", "DATA");
            for (int i = 0; i < Tb.Rows.Count; i++)
            {
                nVATCommodity = nVATCommodity + ((ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt1"]).ToString()) - (ClsCommon.val(Convert.ToString(Tb.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["AddTax"]).ToString()))) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt2"]).ToString()));
            }
            return nVATCommodity;
        }

        /// <summary>
        /// Runs the period-taking overload with period 17.
        /// </summary>
        public double SalesAgTaxIncRegVAT26A(string WhereString)
        {
            return SalesAgTaxIncRegVAT26A(WhereString, 17);
        }
        /// <summary>
        /// Sums the net sale value of tbltaxinterstatesales rows tagged SaleVatGoods with cTraType
        /// 'Registered' for the given period. The tax-inclusive split is done on nNetSale with the
        /// same formula as the purchase methods: nNetSale 1120 at rates 10 and 2 adds 1000.
        /// </summary>
        public double SalesAgTaxIncRegVAT26A(string WhereString, int nPeriod)
        {
            DbConnection Cont = new DbConnection();
            DataTable Tb = new DataTable();

            double nAmount = 0;
            Tb = Cont.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + nPeriod + "' and a.nReturnID =" + Forms.Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered' " + WhereString + "", "DATA");
            for (int i = 0; i < Tb.Rows.Count; i++)
            {
                nAmount = nAmount + ((ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt1"]).ToString()) - (ClsCommon.val(Convert.ToString(Tb.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["AddTax"]).ToString()))) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt2"]).ToString()));
            }
            return nAmount;
        }

        /// <summary>
        /// Runs the period-taking overload with period 17.
        /// </summary>
        public double SalesAgTaxIncRegNonVAT26A(string WhereString)
        {
            return SalesAgTaxIncRegNonVAT26A(WhereString, 17);
        }
        /// <summary>
        /// Selects SaleVatGoods rows with cTraType 'UnRegistered'. Here amt1 and amt2 come from
        /// nSaleAmt, while Tax and AddTax are computed on nNetSale. A row therefore nets to
        /// nSaleAmt minus the tax share of nNetSale.
        /// </summary>
        public double SalesAgTaxIncRegNonVAT26A(string WhereString, int nPeriod)
        {
            DbConnection Cont = new DbConnection();
            DataTable Tb = new DataTable();
            
            double nAmount = 0;
            Tb = Cont.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + nPeriod + "' and a.nReturnID =" + Forms.Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='UnRegistered' " + WhereString + "", "DATA");
            for (int i = 0; i < Tb.Rows.Count; i++)
            {
                nAmount = nAmount + ((ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt1"]).ToString()) - (ClsCommon.val(Convert.ToString(Tb.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["AddTax"]).ToString()))) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt2"]).ToString()));
            }
            return nAmount;
        }

        /// <summary>
        /// Restricts the principal-account purchase total to the current office,
        /// Forms.Program.nOfficeID.
        /// </summary>
        public double PurchasePrincipalAC()
        {
            return PurchasePrincipalAC("and nOfficeID = " + Forms.Program.nOfficeID);
        }
        /// <summary>
        /// Passes on a filter built from Forms.Program.nOfficeID together with the program's
        /// current period, Forms.Program.nPeriod, cast to int.
        /// </summary>
        public double PurchasePrincipalAC(string WhereString)
        {
            return PurchasePrincipalAC("and nOfficeID = " + Forms.Program.nOfficeID, (int)Forms.Program.nPeriod);
        }
        /// <summary>
        /// Sums the net value of tblpurunregister rows tagged PURPRINCIPALAC whose cUsed is
        /// 'UnRegistered Dealer'. Unlike the 26A methods, it subtracts the tax amounts stored on
        /// each row (nTax, nATax) instead of deriving them from commodity rates. The period is
        /// compared unquoted.
        /// </summary>
        public double PurchasePrincipalAC(string WhereString, int nPeriod)
        {
            DbConnection Cont = new DbConnection();
            DataTable Tb = new DataTable();
            double nAmount = 0;
            double nNetRow = 0;
            Tb = Cont.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, nTax, nATax  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + Forms.Program.nReturnID + " and a.cTableId ='PURPRINCIPALAC' and cUsed='UnRegistered Dealer'" + WhereString + "", "DATA");
            for (int i = 0; i < Tb.Rows.Count; i++)
            {
                // Putting "0" in front of each value turns a NULL or empty field into "0" and
                // leaves a positive number's value the same, as in "012.5" which reads as 12.5.
                nNetRow = Convert.ToDouble("0" + Tb.Rows[i]["amt1"]) - (Convert.ToDouble("0" + Tb.Rows[i]["nTax"]) + Convert.ToDouble("0" + Tb.Rows[i]["nATax"]));
                // A tax-inclusive row never adds less than zero. For example, amt1 500 with nTax
                // 450 and nATax 100 nets to -50 and is counted as 0. amt2 is added after this
                // clamp.
                if (nNetRow < 0) nNetRow = 0;
                nAmount = nAmount + nNetRow + Convert.ToDouble("0" + Tb.Rows[i]["amt2"]);
            }
            return nAmount;
        }




        /// <summary>
        /// Runs the period-taking overload with period 17.
        /// </summary>
        public double SalesAgTaxIncUnRegVAT26A(string WhereString)
        {
            return SalesAgTaxIncUnRegVAT26A(WhereString, 17);
        }
        /// <summary>
        /// Same net-of-tax sum on nNetSale as SalesAgTaxIncRegVAT26A, but for rows tagged
        /// SaleNonVatGoods with cTraType 'Registered'.
        /// </summary>
        public double SalesAgTaxIncUnRegVAT26A(string WhereString, int nPeriod)
        {
            DbConnection Cont = new DbConnection();
            DataTable Tb = new DataTable();

            double nAmount = 0;
            Tb = Cont.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '"+nPeriod+"' and a.nReturnID =" + Forms.Program.nReturnID + " and a.cTableId ='SaleNonVatGoods' and a.cTraType ='Registered' " + WhereString + "", "DATA");
            for (int i = 0; i < Tb.Rows.Count; i++)
            {
                nAmount = nAmount + ((ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt1"]).ToString()) - (ClsCommon.val(Convert.ToString(Tb.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["AddTax"]).ToString()))) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt2"]).ToString()));
            }
            return nAmount;
        }

        /// <summary>
        /// Runs the period-taking overload with period 17.
        /// </summary>
        public double SalesAgTaxIncUnRegNonVAT26A(string WhereString)
        {
            return SalesAgTaxIncUnRegNonVAT26A(WhereString, 17);
        }
        /// <summary>
        /// Selects SaleNonVatGoods rows with cTraType 'UnRegistered'. Both the amounts and the tax
        /// split are based on nSaleAmt.
        /// </summary>
        public double SalesAgTaxIncUnRegNonVAT26A(string WhereString, int nPeriod)
        {
            DbConnection Cont = new DbConnection();
            DataTable Tb = new DataTable();

            double nAmount = 0;
            Tb = Cont.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nSaleAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nSaleAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + nPeriod + "' and a.nReturnID =" + Forms.Program.nReturnID + " and a.cTableId ='SaleNonVatGoods' and a.cTraType ='UnRegistered'  " + WhereString + "", "DATA");
            for (int i = 0; i < Tb.Rows.Count; i++)
            {
                nAmount = nAmount + ((ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt1"]).ToString()) - (ClsCommon.val(Convert.ToString(Tb.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["AddTax"]).ToString()))) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt2"]).ToString()));
            }
            return nAmount;
        }


        /// <summary>
        /// Runs the period-taking overload with period 17.
        /// </summary>
        public double TaxableInterStateSale(string WhereString)
        {
            return TaxableInterStateSale(WhereString, 17);
        }
        /// <summary>
        /// Sums taxable inter-state sales from tbltaxinterstatesales rows tagged
        /// GrdTaxInStatesaleVAT or GrdTaxInStatesaleNVAT. Returns are taken off first, and
        /// tax-inclusive rows then remove a single tax computed from the row's own nRate, with no
        /// commodity join. For example, sale 1180, return 0 and nRate 18 give a Tax of
        /// round(1180*18/118) = 180, so the row adds 1000.
        /// </summary>
        public double TaxableInterStateSale(string WhereString, int nPeriod)
        {
            DbConnection Cont = new DbConnection();
            DataTable Tb = new DataTable();
            double nAmount = 0;
            // The two tag conditions are wrapped in one pair of parentheses, so the appended
            // WhereString applies to both of them.
            Tb = Cont.Execute("Select if(nWTIncluded=1,nSaleAmt-nSaleReturn,0) as `amt1` , if(nWTIncluded=0,nSaleAmt-nSaleReturn,0) as `amt2`, round(if(nWTIncluded=1,((nSaleAmt-nSaleReturn) *nRate/(100+nRate)),0)) as `Tax`  From tbltaxinterstatesales  Where  ((nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " and nReturnID =" + Forms.Program.nReturnID + " and cTableId ='GrdTaxInStatesaleVAT') or (nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '" + nPeriod + "' and nReturnID =" + Forms.Program.nReturnID + " and cTableId ='GrdTaxInStatesaleNVAT'))  " + WhereString + "", "DATA");
            for (int i = 0; i < Tb.Rows.Count; i++)
            {
                // There is no additional tax here, so each row adds amt1 - Tax + amt2.
                nAmount += ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt1"]).ToString()) - ClsCommon.val(Convert.ToString(Tb.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(Tb.Rows[i]["amt2"]).ToString());
            }
            return nAmount;
        }

        /// <summary>
        /// Returns the text result of a single SUM over seven purchase columns in tblpurinterstate
        /// for period 17. IFNULL makes it 0 when no rows match.
        /// </summary>
        public string InterStatePurchaseVAT26(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            String PurchaseCommVAT = "";
            PurchaseCommVAT = Cont.ExecuteResult("Select IFNULL(SUM(nPurByTr + nPurPrin + nPurImport +  nPurExport + nTaxable + nOther + nPurEx),0) as `VAT` From tblpurinterstate  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");
            return PurchaseCommVAT;
        }
        /// <summary>
        /// Same as InterStatePurchaseVAT26, but over the N-suffixed columns.
        /// </summary>
        public string InterStatePurchaseNONVAT26(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            String PurchaseCommNON = "";
            PurchaseCommNON = Cont.ExecuteResult("Select IFNULL(SUM(nPurByTrN + nPurPrinN + nPurImportN +  nPurExportN + nTaxableN + nOtherN + nPurExN),0) as `NONVAT` From tblpurinterstate  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");
            return PurchaseCommNON;
        }

        /// <summary>
        /// Purchase total built from five parts for the same filter: the gross exempt and other
        /// columns of tbldetailspurreg, the registered and unregistered gross VAT purchases,
        /// ObPurchSale's principal-account figure, and the inter-state VAT purchases above.
        /// </summary>
        public double VATPURTOTAL(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            String TaxRegistered = "";
            double nVATTotal = 0;

            // IFNULL makes this return 0 when no row matches, not NULL.
            TaxRegistered = Cont.ExecuteResult("Select IFNULL(SUM(nGPurExe+nGPurOth),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + "");

            // A null result from ExecuteResult or InterStatePurchaseVAT26 is read as an empty string
            // before it goes to ClsCommon.val.
            nVATTotal = ClsCommon.val((TaxRegistered ?? "").ToString()) + ClsCommon.val(Convert.ToString(PurchaseRegisteredGVAT(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(PurchaseUnRegisteredGVAT(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.PurchasePrincipalGAC(WhereString)).ToString()) + ClsCommon.val((InterStatePurchaseVAT26(WhereString) ?? "").ToString());

            return nVATTotal;
        }

        /// <summary>
        /// Non-VAT counterpart of VATPURTOTAL. It uses the N-suffixed tbldetailspurreg columns and
        /// takes the other four parts from ObPurchSale's non-VAT methods.
        /// </summary>
        public double NonVATPURTOTAL(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            String TaxRegistered = "";
            double nVATTotal = 0;

            TaxRegistered = Cont.ExecuteResult("Select IFNULL(SUM(nGPurExeN+nGPurOthN),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + "");

            nVATTotal = ClsCommon.val((TaxRegistered ?? "").ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.PurchaseRegisteredGNonVAT(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.PurchaseUnRegisteredGNonVAT(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.PurchasePrincipalGACNONVAT(WhereString)).ToString()) + ClsCommon.val((ObPurchSale.InterStatePurchaseNONVAT(WhereString) ?? "").ToString());

            return nVATTotal;
        }

        /// <summary>
        /// The returned value is ObPurchSale.PurchaseUnRegisteredVAT for the given filter, passed
        /// through ClsCommon.val.
        /// </summary>
        public double NETVATPURTOTAL(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            String TaxRegistered = "";
            double nVATTotal = 0;

            TaxRegistered = Cont.ExecuteResult("Select IFNULL(SUM(nPurExe+nPurPri+nPurOth),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + "");
            nVATTotal = ClsCommon.val(Convert.ToString(ObPurchSale.PurchaseUnRegisteredVAT(WhereString)).ToString());

            return nVATTotal;
        }

        /// <summary>
        /// Returns the principal-account figure from PurchasePrincipalAC26 for the given filter,
        /// plus ObPurchSale.PurchaseUnRegisteredVAT called with no arguments.
        /// </summary>
        public double NETVATPURTOTAL26(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            String TaxRegistered = "";
            double nVATTotal = 0;

            TaxRegistered = Cont.ExecuteResult("Select IFNULL(SUM(nPurExe+nPurPri+nPurOth),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + "");
            nVATTotal = ClsCommon.val(Convert.ToString(PurchasePrincipalAC26(WhereString))) + ClsCommon.val(Convert.ToString(ObPurchSale.PurchaseUnRegisteredVAT()).ToString());

            return nVATTotal;
        }


        /// <summary>
        /// The returned value is ObPurchSale.PurchaseUnRegisteredNonVAT for the given filter,
        /// passed through ClsCommon.val.
        /// </summary>
        public double NETNonVATPURTOTAL(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            String TaxRegistered = "";
            double nVATTotal = 0;

            TaxRegistered = Cont.ExecuteResult("Select IFNULL(SUM(nPurExeN+nPurPriN+nPurOthN),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + "");
            nVATTotal = ClsCommon.val(Convert.ToString(ObPurchSale.PurchaseUnRegisteredNonVAT(WhereString)).ToString());

            return nVATTotal;
        }

        /// <summary>
        /// Sale total built from five parts for the same filter: the gross sale columns of
        /// tbldetailspurreg, SalesAgTaxIncGRegVAT, and ObPurchSale's registered non-VAT,
        /// principal-account and inter-state VAT sale figures.
        /// </summary>
        public double VATSaleTOTAL(string WhereString)
        {
            DbConnection Cont = new DbConnection();
            String AGRegistered = "";
            double nVATTotal = 0;

            AGRegistered = Cont.ExecuteResult("Select IFNULL(SUM(nGSaleCon+nGSalExe+nGSalOth),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo = " + Forms.Program.nCodeNo + " and  nFinYear  = '" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + "");

            // A null result from the tbldetailspurreg query is read as an empty string before it
            // goes to ClsCommon.val.
            nVATTotal = ClsCommon.val((AGRegistered ?? "").ToString()) + ClsCommon.val(Convert.ToString(SalesAgTaxIncGRegVAT(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncRegGNonVAT(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.SalePrincipalGAC(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.SaleInterStateGVATGoods(WhereString)).ToString());

            return nVATTotal;
        }


    }
}
