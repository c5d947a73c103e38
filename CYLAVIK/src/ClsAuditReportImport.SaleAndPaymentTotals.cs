/*
 * Computes money totals for one audit return by querying tax tables filtered on Program.nCodeNo,
 * Program.cFinYear, Program.nReturnID and a fixed period '17', then folding the rows into a
 * double. Each public method builds its own DbConnection and DataTable and shares no state with
 * the others, so they can be called in any order. The sale methods back the tax out of
 * tax-inclusive rows. The deposit, TDS and VAT methods return one summed column. The exempt
 * methods return how far a declared figure exceeds the recorded exempt totals. NEWADUJ works on
 * Program.nPeriod through ClsCompTax instead.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;
using CYLAVIK.Forms;
using System.Data.SqlClient;

namespace CYLAVIK
{
	internal partial class ClsAuditReportImport
	{
        /// <summary>
        /// Totals the 'SaleNonVatGoods' rows with cTraType 'Registered'. A row counts nNetSale in
        /// amt1 when nWTIncluded is 1 and in amt2 when it is 0. Tax and AddTax back the commodity
        /// rates out of a tax-inclusive amount as net*rate/(100+cRate+cAddRate). For example,
        /// nNetSale 1120 with cRate 10 and cAddRate 2 gives Tax round(1120*10/112)=100 and AddTax
        /// 20, so the row adds 1000.
        /// </summary>
        public double SalesAgTaxIncUnRegVAT()
        {
            DbConnection Con = new DbConnection();
            DataTable DT = new DataTable();
            double TotalBill = 0;
            double NetAmt = 0;

            DT = Con.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + "  and  a.cTableId ='SaleNonVatGoods' and a.cTraType ='Registered'  ", "DATA");

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                NetAmt = (ClsCommon.val(DT.Rows[i]["amt1"] + "") - ((ClsCommon.val(DT.Rows[i]["Tax"] + "")) + (ClsCommon.val(DT.Rows[i]["AddTax"] + ""))));
                // The clamp is per row, so a row whose backed-out tax exceeds its inclusive amount
                // adds nothing from amt1 but still adds its amt2.
                if (NetAmt < 0) NetAmt = 0;
                TotalBill = TotalBill + NetAmt + (ClsCommon.val(DT.Rows[i]["amt2"] + ""));
            }
            return TotalBill;
        }

        /// <summary>
        /// Runs the same query for 'UnRegistered' rows. Unlike the registered version it has no
        /// per-row clamp, so a row whose Tax plus AddTax exceeds amt1 lowers the total.
        /// </summary>
        public double SalesAgTaxIncUnRegNonVAT()
        {
            DbConnection Con = new DbConnection();
            DataTable DT = new DataTable();
            double TotalBill = 0;

            DT = Con.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17'  and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='SaleNonVatGoods' and a.cTraType ='UnRegistered'  ", "DATA");

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                TotalBill = TotalBill + ((ClsCommon.val(DT.Rows[i]["amt1"] + "")) - ((ClsCommon.val(DT.Rows[i]["Tax"] + "")) + (ClsCommon.val(DT.Rows[i]["AddTax"] + "")))) + (ClsCommon.val(DT.Rows[i]["amt2"] + ""));
            }
            return TotalBill;
        }

        /// <summary>
        /// Handles interstate 'GrdTaxInStatesaleVAT' rows. Here Tax comes from
        /// (nSaleAmt-nSaleReturn)*nRate/(100+nRate), not from nNetSale, and there is no additional
        /// rate. For example, nSaleAmt 1100, nSaleReturn 0 and nRate 10 give Tax 100, so an
        /// inclusive nNetSale of 1100 adds 1000.
        /// </summary>
        public double SaleInterStateVATGoods()
        {
            DbConnection Con = new DbConnection();
            DataTable DT = new DataTable();
            double TotalBill=0;
            double NetAmt = 0;

            DT = Con.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(nWTIncluded=1,((nSaleAmt-nSaleReturn) *nRate/(100+nRate)),0)) as `Tax`  From tbltaxinterstatesales  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cTableId ='GrdTaxInStatesaleVAT'", "DATA");

            for(int i=0;i<DT.Rows.Count;i++) {
               
                NetAmt = (ClsCommon.val(DT.Rows[i]["amt1"]+"") - (ClsCommon.val(DT.Rows[i]["Tax"]+"")));
                if (NetAmt < 0) NetAmt = 0;
                TotalBill = TotalBill + NetAmt + (ClsCommon.val(DT.Rows[i]["amt2"]+""));
            }

            // The total is turned into a string and parsed back through ClsCommon.val before it is
            // returned, so the caller gets whatever val yields for that text.
            NetAmt = ClsCommon.val((TotalBill + "").ToString());
            return NetAmt;
        }

        /// <summary>
        /// Same calculation as SaleInterStateVATGoods, but for rows with cTableId
        /// 'GrdTaxInStatesaleNVAT'.
        /// </summary>
        public double SaleInterStateNVATGoods()
        {
            DbConnection Con = new DbConnection();
            DataTable DT = new DataTable();
            double TotalBill = 0;
            double NetAmt = 0;

            DT = Con.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(nWTIncluded=1,((nSaleAmt-nSaleReturn) *nRate/(100+nRate)),0)) as `Tax`  From tbltaxinterstatesales  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cTableId ='GrdTaxInStatesaleNVAT'", "DATA");

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                NetAmt = (ClsCommon.val(DT.Rows[i]["amt1"] + "") - (ClsCommon.val(DT.Rows[i]["Tax"] + "")));
                if (NetAmt < 0) NetAmt = 0;
                TotalBill = TotalBill + NetAmt + (ClsCommon.val(DT.Rows[i]["amt2"] + ""));
            }
            
            NetAmt = ClsCommon.val((TotalBill + "").ToString());
            return NetAmt;
        }

        /// <summary>
        /// SUM without GROUP BY yields exactly one row, and IFNULL turns an empty match into 0. The
        /// result is rounded in SQL, unlike the deposit and TDS sums.
        /// </summary>
        public double VatDetails()
        {
            DbConnection Con = new DbConnection();
            DataTable DT = new DataTable();
            double TotalBill = 0;

            DT = Con.Execute("Select round(Ifnull(sum(nCSTVATAmt),0)) as `AMT`  From tblvatcstpay Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and ctype ='VAT' ", "tbladjxxxiii");

            if (DT.Rows.Count > 0)
            {
                TotalBill = ClsCommon.val(DT.Rows[0]["AMT"] + "");
            }
            return TotalBill;
        }

        /// <summary>
        /// Sums every nAmt adjustment row for the return, with no type filter and no rounding. An
        /// empty match gives 0.
        /// </summary>
        public double TaxDepositAdj()
        {
            DbConnection Con = new DbConnection();
            DataTable DT = new DataTable();
            double TotalBill = 0;

            DT = Con.Execute("Select Ifnull(sum(nAmt),0)  as `nAmt` From tbladjxxxiii Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " ", "tbladjxxxiii");

            if (DT.Rows.Count > 0)
            {
                TotalBill = ClsCommon.val(DT.Rows[0]["nAmt"] + "");
            }
            return TotalBill;
        }

        /// <summary>
        /// Sums nAmtTDS across all TDS rows for the return, with no rounding. An empty match gives
        /// 0.
        /// </summary>
        public double TdsCalc()
        {
            DbConnection Con = new DbConnection();
            DataTable DT = new DataTable();
            double TotalBill = 0;

            DT = Con.Execute("Select Ifnull(sum(nAmtTDS),0)  as `TDS` From tbltdsdetail Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " ", "tbltds");

            if (DT.Rows.Count > 0)
            {
                TotalBill = ClsCommon.val(DT.Rows[0]["TDS"] + "");
            }
            return TotalBill;
        }
        /// <summary>
        /// Adds exempt taxable purchases from tblpurreg and tblintpur, both also filtered by
        /// nOfficeID. It then compares that total with the declared nPurExe and returns only the
        /// excess of declared over recorded. For example, nPurExe 5000 against 3000+1500 returns
        /// 500, while recorded totals of 5000 or more return 0.
        /// </summary>
        public double ExemptImport()
        {
            DbConnection Con = new DbConnection();
            DataTable DT = new DataTable();
            DataTable DT1 = new DataTable();
            DataTable DT2 = new DataTable();
            double TotalBill = 0f;
            double TotalBill1 = 0f;
            double Total = 0;
            double Total1 = 0;
            

            DT = Con.Execute("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt` From tblpurreg Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17'  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cGoodsType = 'Exempt'", "tblpurreg");
            if (DT.Rows.Count > 0)
            {
                TotalBill = ClsCommon.val(DT.Rows[0]["nTaxableAmt"] + "");
            }

            DT1 = Con.Execute("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt` From tblintpur Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17'  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cGoodsType = 'Exempt'", "tblintpur");
            if (DT1.Rows.Count > 0)
            {
                TotalBill1 = ClsCommon.val(DT1.Rows[0]["nTaxableAmt"] + "");
            }

            Total = Convert.ToDouble(TotalBill) + Convert.ToDouble(TotalBill1);

            string AmtAllow = "";
            // ExecuteResult returns text, so the declared figure is parsed with ClsCommon.val at
            // each use below.
            AmtAllow = Con.ExecuteResult("Select nPurExe  from tbldetailspurreg  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "  ");

            if (ClsCommon.val( AmtAllow ) >  Convert.ToDouble(Total))
            {
                Total1 = ClsCommon.val(AmtAllow) - Convert.ToDouble(Total);
                return Total1;
            }
            else
            {
                Total1 = ClsCommon.val(AmtAllow);
                return 0;
            }
        }
        /// <summary>
        /// Mirrors ExemptImport for sales. It adds exempt intra-state taxable amounts to exempt
        /// interstate gross amounts less non-tax charges, then returns how far the declared nSalExe
        /// exceeds that sum, or 0.
        /// </summary>
        public double ExportSale()
        {
            DbConnection Con = new DbConnection();
            DataTable DT = new DataTable();
            DataTable DT1 = new DataTable();
            double TotalBill = 0;
            double TotalBill1 = 0;
            double Total = 0;
            double Total1 = 0;
            

            // Like the other queries in this class, the two exempt-sale totals are read from
            // period 17. The declared nSalExe figure below is also
            // read from period 17.
            DT = Con.Execute("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt` From tblsalestatedetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17'  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cGoodsType = 'Exempt'", "tblsalestatedetails");
            if (DT.Rows.Count > 0)
            {
                TotalBill = Convert.ToDouble(DT.Rows[0]["nTaxableAmt"].ToString());
            }

            // Net exempt interstate amount is total gross minus total non-tax charges. For
            // example, 10000 gross with 800 in charges gives 9200.
            DT1 = Con.Execute("Select (IFNULL(sum(nGAmount),0)-IFNULL(sum(nNonTaxCharge),0)) as `NetTaxAmt` From tblinterstatedetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17'  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cGoodsType = 'Exempt'", "tblinterstatedetails");
            if (DT1.Rows.Count > 0)
            {
                TotalBill1 = Convert.ToDouble(DT1.Rows[0]["NetTaxAmt"].ToString());
            }

            Total = Convert.ToDouble(TotalBill + TotalBill1);

            string AmtAllow = "";
            AmtAllow = Con.ExecuteResult("Select nSalExe  from tbldetailspurreg  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "  ");

            // For example, nSalExe 12000 against recorded totals of 9200 returns 2800. Declared
            // 9000 returns 0.
            if (ClsCommon.val(AmtAllow) > Convert.ToDouble(Total))
            {
                Total1 = ClsCommon.val(AmtAllow) - Convert.ToDouble(Total);
                return Total1;
            }
            else
            {
                Total1 = ClsCommon.val(AmtAllow);
                return 0;
            }
        }

        /// <summary>
        /// Works out the current period's tax liability and the credit available, reading
        /// tbltaxpaycredit for Program.nPeriod and Program.nOfficeID. Both tax figures come from
        /// ClsCompTax's period-taking methods, not from this class's period-17 methods of the same
        /// names.
        /// </summary>
        private double NEWADUJ()
        {
            ClsCompTax TaxComp = new ClsCompTax();
            double CreditAvailable = 0;
            double Liab = 0;
            double Result = 0;
            DbConnection Con = new DbConnection();
            DataTable DT = new DataTable();
            string Value = "";
            string CreditBroughtForward = "";

            // Both reads target the same tbltaxpaycredit row. One sums the four other-payment
            // columns into liability, and the other fetches nCrdPre as the credit brought forward.
            Value = Con.ExecuteResult("Select (nPayTaxSourse+nPayXXVIB+nPayInsSch+nPayOther) as `TOT`  From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
            CreditBroughtForward = Con.ExecuteResult("Select (nCrdPre) as `TOT`  From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");

            // Liability adds the other payments to the purchase, transfer-of-right and
            // within-state sale taxes, then subtracts deposits, TDS and VAT, rounded to 2 places.
            // For example, 50+200+0+1000-(100+50+50) gives 1050.
            Liab = Math.Round(ClsCommon.val(Value+"") + TaxComp.TotalTaxTurnPurchase(Program.nPeriod) + TaxComp.TotalTaxTransferRight(Program.nPeriod) + TaxComp.TotalTaxTurnSaleWithIn(Program.nPeriod) - (TaxComp.TaxDepositAdj(Program.nPeriod) + TaxComp.TdsCalc(Program.nPeriod) + TaxComp.VatDetails(Program.nPeriod)), 2);//Tax Amount of Current Period
            // Credit is the brought-forward amount plus ITC earned for the period. For example,
            // nCrdPre 300 with ITC 500 gives 800.
            CreditAvailable = ClsCommon.val(CreditBroughtForward + "") + ClsCommon.val(Convert.ToString(TaxComp.ITCEarned(Program.nPeriod)) + "");//Total Credit Avalible

            // The result is the smaller of liability and available credit, so the adjustment never
            // exceeds what is owed. With liability 1050 and credit 800 it returns 800; a
            // negative liability gives 0.
            if (ClsCommon.val(Liab+"") > ClsCommon.val(CreditAvailable+""))
            {
                Result = CreditAvailable;
            }
            else
            {
                Result = ClsCommon.CheckNegative(Liab);
            }
            return Result;
        }
        private DataTable DT = new DataTable();
        private DbConnection Con = new DbConnection();
        public string GrdType = "";
        private long AuditReturnID = 0;
        public ClsAuditReportImport()
        {

        }
    }
}
