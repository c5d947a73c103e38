/*
 * Computes sales and purchase totals for the current return by running SQL against the return
 * tables. Every query is filtered by the static Program.nCodeNo, cFinYear and nReturnID values and
 * then by the caller's WhereString, which is appended as raw SQL. Most queries fix nPeriod to
 * '17'. The Sale*TOTAL methods add one summed-column query to results from the ObPurchSale member.
 * The per-row methods fetch rows, take the tax back out of tax-inclusive amounts, and accumulate
 * the net in C#. Each call opens its own DbConnection and keeps no state between calls, so the
 * methods can be called in any order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace CYLAVIK
{
    partial class ClsConFormXXVI
    {
        /// <summary>
        /// Non-VAT sale total: sums three non-VAT columns of tbldetailspurreg and adds four
        /// ObPurchSale figures computed with the same WhereString. WhereString is spliced in after
        /// the fixed conditions, so it must be empty or begin with "and".
        /// </summary>
        public double NonVATSaleTOTAL(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            string sStr = "";
            double nTotal = 0;

            // IFNULL turns the SUM of zero matching rows into 0 rather than NULL. ExecuteResult
            // returns that single value as a string.
            sStr = ObjDB.ExecuteResult("Select IFNULL(SUM(nGSalExeN+nGSalGoodsN+nGSalOthN),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + 
            " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " "+WhereString+"");
            // The ?? "" guards the local query result before ClsCommon.val parses it. Each
            // ObPurchSale result is turned into a string and parsed again, so all five terms are
            // added as doubles.
            nTotal = ClsCommon.val((sStr ?? "").ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncUnGRegVAT(WhereString)).ToString())
                + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncUnGRegNonVAT(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.SalePrincipalGACNONVAT(WhereString)).ToString())
                + ClsCommon.val(Convert.ToString(ObPurchSale.SaleInterStateNonVATGoods(WhereString)).ToString());

            return nTotal;
        }
        /// <summary>
        /// Net VAT sale total for registered-dealer tax-included sales, filtered by the same
        /// WhereString.
        /// </summary>
        public double NETVATSaleTOTAL(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            string sStr = "";
            double nTotal = 0;

            sStr = ObjDB.ExecuteResult("Select IFNULL(SUM(nSalCon+nSalExe+nSalOth),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo +
            " and  nFinYear  = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + "");
            // The returned value is the sum of these two ObPurchSale results, SalesAgTaxIncRegVAT
            // and SalesAgTaxIncRegNonVAT.
            nTotal = ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncRegVAT(WhereString)).ToString())
                + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncRegNonVAT(WhereString)).ToString());

            return nTotal;
        }
        /// <summary>
        /// Net non-VAT sale total for unregistered-dealer tax-included sales, built the same way as
        /// NETVATSaleTOTAL.
        /// </summary>
        public double NETNonVATSaleTOTAL(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            string sStr = "";
            double nTotal = 0;

            sStr = ObjDB.ExecuteResult("Select IFNULL(SUM(nSalExeN+nSalPriN+nSalGoodsN+nInterStateN+nSalOthN),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo="+ CYLAVIK.Forms.Program.nCodeNo +
            " and  nFinYear  ='"+ CYLAVIK.Forms.Program.cFinYear +"' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID+" "+WhereString+"");
            // The returned value is the sum of the unregistered VAT and non-VAT figures from
            // ObPurchSale.
            nTotal = ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncUnRegVAT(WhereString)).ToString())
                + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncUnRegNonVAT(WhereString)).ToString());

            return nTotal;
        }

        /// <summary>
        /// Gross VAT sale total with six parts: the commission-agent SALE net, two gross columns of
        /// tbldetailspurreg, and four ObPurchSale figures.
        /// </summary>
        public double GrossVATSaleTOTAL(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            string sStr = "";
            double nTotal = 0;
            
            // Sums nNet of the commission-agent rows tagged 'SALE'. The caller's WhereString is
            // applied here as well, so any column it names must exist in tblcommagentsalepur too.
            string sStr1 = ObjDB.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + 
                " and nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and nPeriod ='17' and nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " and cTblID = 'SALE'  " + WhereString + "");
            
            sStr = ObjDB.ExecuteResult("Select IFNULL(SUM(nGSaleCon+nGSalOth),0)  as `amt`  From tbldetailspurreg"+ 
            " Where  nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo +
            " and  nFinYear  = '"+CYLAVIK.Forms.Program.cFinYear+"' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + "");
            // sStr1 and sStr are each defaulted to "" before parsing, so a missing query result
            // adds nothing to the total.
            nTotal = ClsCommon.val(sStr1??"") + ClsCommon.val((sStr??"").ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncGRegVAT(WhereString)).ToString())
                + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncRegGNonVAT(WhereString)).ToString())
                + ClsCommon.val(Convert.ToString(ObPurchSale.SalePrincipalGAC(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.SaleInterStateGVATGoods(WhereString)).ToString());

            return nTotal;
        }
        /// <summary>
        /// Gross non-VAT sale total. It uses the same four ObPurchSale terms as NonVATSaleTOTAL,
        /// but its column sum leaves out nGSalExeN.
        /// </summary>
        public double GrossNonVATSaleTOTAL(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            string sStr = "";
            double nTotal = 0;

            sStr = ObjDB.ExecuteResult("Select IFNULL(SUM(nGSalGoodsN+nGSalOthN),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo +
            " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + "");
            
            nTotal = ClsCommon.val((sStr??"").ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncUnGRegVAT(WhereString)).ToString())
                + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncUnGRegNonVAT(WhereString)).ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.SalePrincipalGACNONVAT(WhereString)).ToString())
                + ClsCommon.val(Convert.ToString(ObPurchSale.SaleInterStateNonVATGoods(WhereString)).ToString());
            
            return nTotal;
        }

        /// <summary>
        /// Defaults the filter to the current office, written with a leading "and" so it can be
        /// appended after the fixed conditions.
        /// </summary>
        public double SalePrincipalGAC()
        { 
            return SalePrincipalGAC("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID);
        }

        public double SalePrincipalGAC(string WhereString)
        { 
            // Defaults the period to Program.nPeriod, cast to int.
            return SalePrincipalGAC(WhereString, (int)CYLAVIK.Forms.Program.nPeriod);
        }
        /// <summary>
        /// Net sales of VAT goods made through a principal to unregistered dealers for the given
        /// period. The net is built row by row, not by SQL aggregation.
        /// </summary>
        public double SalePrincipalGAC(string WhereString , int nPeriod)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            double nNetRow = 0;
            double nNetSale = 0;

            // amt1 holds nGross only for tax-included rows and amt2 holds it only for tax-excluded
            // rows, so on each row one of the two is 0. The left join keeps sale rows that have no
            // matching commodity.
            dtbl = ObjDB.Execute("Select if(cTaxIncluded ='YES' ,nGross,0) as `amt1` , if(cTaxIncluded = 'NO',nGross,0) as `amt2`, nTaxAmt, nAddTaxAmt  From tblsaleprincipal" +
            " as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='"+
            CYLAVIK.Forms.Program.cFinYear +"' and a.nPeriod = "+nPeriod+" and a.nReturnID ="+CYLAVIK.Forms.Program.nReturnID +" "+
            " and a.cDealerType = 'UnRegistered' and a.cGoodsType ='VAT' "+ WhereString + "",
            "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                // Takes tax out of the tax-included gross. Example: amt1 1000, nTaxAmt 120,
                // nAddTaxAmt 30 gives 850.
                nNetRow = ClsCommon.val(Convert.ToString(dtbl.Rows[i]["amt1"])) - (ClsCommon.val(Convert.ToString(dtbl.Rows[i]["nTaxAmt"]
                )) + ClsCommon.val(Convert.ToString(dtbl.Rows[i]["nAddTaxAmt"])));

                // A tax-excluded row has amt1 = 0, so its tax would make nNetRow negative.
                // Clamping to 0 stops that tax from reducing amt2, and it also floors a
                // tax-included row whose taxes exceed its gross. Example: amt2 500, taxes 150
                // gives 0 + 500.
                if (nNetRow < 0) nNetRow = 0;

                // Example: rows of 850 net and 500 tax-excluded accumulate to 1350. With no rows
                // the method returns 0.
                nNetSale = nNetSale + nNetRow + ClsCommon.val(Convert.ToString(dtbl.Rows[i]["amt2"]));
            }

            return nNetSale;
        }

        public double SalePrincipalNONVATGAC()
        {
            return SalePrincipalNONVATGAC("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID);
        }

        public double SalePrincipalNONVATGAC(string WhereString)
        {
             return SalePrincipalNONVATGAC(WhereString, (int)CYLAVIK.Forms.Program.nPeriod);
        }
        /// <summary>
        /// Same calculation as the VAT overload of SalePrincipalGAC, restricted to cGoodsType 'Non
        /// VAT'. The two parameterless overloads above feed it the same office and period defaults.
        /// </summary>
        public double SalePrincipalNONVATGAC(string WhereString, int nPeriod)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            double nNetRow = 0;
            double nNetSale = 0;

            dtbl = ObjDB.Execute("Select if(cTaxIncluded ='YES' ,nGross,0) as `amt1` , if(cTaxIncluded = 'NO',nGross,0) as `amt2`, nTaxAmt, nAddTaxAmt  From tblsaleprincipal" +
            " as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" +
            CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID +
            " and a.cDealerType = 'UnRegistered' and a.cGoodsType ='Non VAT' " + WhereString + "",
            "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                nNetRow = ClsCommon.val(Convert.ToString(dtbl.Rows[i]["amt1"])) - (ClsCommon.val(Convert.ToString(dtbl.Rows[i]["nTaxAmt"]
                )) + ClsCommon.val(Convert.ToString(dtbl.Rows[i]["nAddTaxAmt"])));

                if (nNetRow < 0) nNetRow = 0;

                nNetSale = nNetSale + nNetRow + ClsCommon.val(Convert.ToString(dtbl.Rows[i]["amt2"]));
            }

            return nNetSale;
        }

        /// <summary>
        /// Interstate sales of VAT goods: net tax-included and tax-excluded rows from
        /// tbltaxinterstatesales, plus the summed interstate columns of tblinterstatesales.
        /// </summary>
        public double SaleInterStateVATGoods26A(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            string sStr = "";
            double nNetSale = 0.0, nTotal = 0.0;

            // For tax-included rows, Tax backs the tax out of the sale amount less returns.
            // Example: nSaleAmt 1120, nSaleReturn 0, nRate 12 gives round(1120*12/112) = 120.
            // Tax-excluded rows get Tax 0.
            dtbl = ObjDB.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`"+
            ", round(if(nWTIncluded=1,((nSaleAmt-nSaleReturn) *nRate/(100+nRate)),0)) as `Tax`" + " From tbltaxinterstatesales"+ 
            " Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + 
            " and cTableId ='GrdTaxInStatesaleVAT' "+WhereString+"",
            "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                nNetSale = nNetSale + (Convert.ToDouble(dtbl.Rows[i]["amt1"]) - Convert.ToDouble(dtbl.Rows[i]["Tax"])) + Convert.ToDouble(dtbl.Rows[i]["amt2"]);
            }

            // This query filters on Program.nPeriod, while the first query fixes nPeriod to '17'.
            // WhereString is applied to both tables.
            sStr = ObjDB.ExecuteResult("Select IFNULL(SUM(nExport + nImport + nOutside + nUFormH + nUFormI + nUFormF + nS56CEI + nS56CEII),0)  From tblinterstatesales" +
            " Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = "+CYLAVIK.Forms.Program.nPeriod+" and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + "");
            // The DataTable net is turned into a string and parsed back before it is added to the
            // column sum.
            nTotal = ClsCommon.val((sStr ?? "").ToString()) + ClsCommon.val(Convert.ToString(nNetSale).ToString());

            return nTotal;
        }

        /// <summary>
        /// Non-VAT variant of the interstate calculation. It reads only tbltaxinterstatesales rows
        /// tagged 'GrdTaxInStatesaleNVAT' and adds no tblinterstatesales figures.
        /// </summary>
        public double SaleInterStateNonVATGoods26A(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            double nTotal = 0.0;

            dtbl = ObjDB.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`"+
            ", round(if(nWTIncluded=1,((nSaleAmt-nSaleReturn) *nRate/(100+nRate)),0)) as `Tax`" + " From tbltaxinterstatesales"+ 
            " Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + 
            " and cTableId ='GrdTaxInStatesaleNVAT' "+WhereString+"",
            "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                // Uses the same row net as the VAT variant: amt1 minus backed-out Tax plus amt2.
                nTotal = nTotal + (Convert.ToDouble(dtbl.Rows[i]["amt1"]) - Convert.ToDouble(dtbl.Rows[i]["Tax"])) + Convert.ToDouble(dtbl.Rows[i]["amt2"]);
            }

            return nTotal;
        }

        /// <summary>
        /// Returns the summed tax and additional tax on VAT and non-VAT goods sales, not a sale
        /// amount.
        /// </summary>
        public double netSale(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            double nTotalTax = 0.0;

            // For tax-included rows, each tax is taken out of the gross using both rates. Example:
            // nNetSale 1150, cRate 12, cAddRate 3 gives 1150*12/115 = 120 plus 1150*3/115 = 30, so
            // 150. Tax-excluded 1000 gives 120 + 30 by the percentage. WhereString is placed
            // before the cTableId test, so it must be empty or begin with "and".
            dtbl = ObjDB.Execute("Select round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100)) " +
            "+ round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) as `TotalTax` from tbltaxinterstatesales " +
            " as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + 
            CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and cTableId In ('SaleVatGoods','SaleNonVatGoods') order By a.nRecid ", "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                // Each rounded row tax is parsed and summed. With no rows the result is 0.
                nTotalTax += ClsCommon.val(Convert.ToString(dtbl.Rows[i]["TotalTax"]));
            }

            return nTotalTax;
        }

        /// <summary>
        /// Returns the summed tax and additional tax on purchases from unregistered dealers. It
        /// uses the two-rate formula of netSale applied to nAmt.
        /// </summary>
        public double netPurchase(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            double nTotalTax = 0;

            // Counts principal-account purchases only when cUsed marks an unregistered dealer.
            // Unregistered VAT and non-VAT goods rows are counted regardless of cUsed.
            dtbl = ObjDB.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) " +
            "+ round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100)) 'TotalTax' from" +
            " tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecid Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + 
            " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + 
            " and ((cTableId ='PURPRINCIPALAC' and cUsed='UnRegistered Dealer') or cTableId In ('PURUNREGVATGOODS','PURUNREGNVATGOODS')) " + "order By a.nRecid ", "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                nTotalTax += ClsCommon.val(Convert.ToString(dtbl.Rows[i]["TotalTax"]));
            }
            return nTotalTax;
        }
        /// <summary>
        /// Input tax credit earned equals the claimed credit columns minus the RITC claimed in
        /// tblitcearned, minus ObjSales.TotalRITC(17, WhereString).
        /// </summary>
        public double ITCEarned(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            ClsCompTax ObjSales = new ClsCompTax();
            double nClaimed = 0.0, nAmount = 0, nRITCAmt = 0;

            dtbl = ObjDB.Execute("Select IFNULL(sum(nITCSoldClaim+nITCCommFormIVClm + nITCManuClaim + nITCCommClaim + nITCDealerClaim + nInstallCSClaim + nInstallPreYrClaim + nInstallCurrYrClaim + nInstallAnyYrClaim),0) as `Total`,IFNULL(SUM(nAnyRITCClaim),0) as `nAnyRITCClaim` From tblitcearned Where nCodeno ="+CYLAVIK.Forms.Program.nCodeNo+" and nFinYear ='"+CYLAVIK.Forms.Program.cFinYear+
            "' and nPeriod ='17' and nReturnID = "+CYLAVIK.Forms.Program.nReturnID+" "+WhereString+"",
                    "DATA");
            // With no row both figures stay 0. Each is rounded to two decimals before subtraction.
            if (dtbl.Rows.Count > 0)
            {
                nClaimed = Math.Round(ClsCommon.val(Convert.ToString(dtbl.Rows[0]["Total"])),2);
                nRITCAmt = Math.Round(ClsCommon.val(Convert.ToString(dtbl.Rows[0]["nAnyRITCClaim"])),2);
            }
            // Example: claimed 5000, tblitcearned RITC 300, TotalRITC 200 gives 4500. TotalRITC is
            // always asked for period 17 with the same WhereString.
            nAmount = nClaimed - (Convert.ToDouble(nRITCAmt) + Convert.ToDouble(ObjSales.TotalRITC(17, WhereString)));

            return nAmount;
        }
        /// <summary>
        /// Net purchases of non-capital VAT goods from registered dealers. This is nAmt less any
        /// included tax and additional tax, plus the agent purchase total for registered dealers in
        /// the same WhereString.
        /// </summary>
        public double netPurchaseRegOtherThan(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            double nTotal = 0, nTotalTax1 = 0;

            // Sums nNet of registered-dealer 'PUR' agent rows. This string is added after the
            // loop.
            string sStr = ObjDB.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear=" + CYLAVIK.Forms.Program.cFinYear + 
            " and  nPeriod = '17' and nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and cDealerType = 'Registered' and cTblID = 'PUR' ");

            // Tax and AddTax are computed only for tax-included rows and are 0 otherwise, so a
            // tax-excluded row contributes its whole nAmt.
            dtbl = ObjDB.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt " +
            " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where" +
            " a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear +
            "' and a.nPeriod = '17' and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and  a.cTableid ='PURREGVATGOODS' and a.cType='Other Than Capital Goods' " +
            " " + WhereString + " order By a.nRecid ", "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                // Example: nAmt 1150, cRate 12, cAddRate 3 gives 1150 - (120 + 30) = 1000 for a
                // tax-included row.
                nTotal += ClsCommon.val(Convert.ToString(dtbl.Rows[i]["nAmt"]).ToString()) - ((ClsCommon.val(Convert.ToString(dtbl.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(dtbl.Rows[i]["AddTax"]).ToString())));
            }

            nTotalTax1 = nTotal + ClsCommon.val(sStr??"");
            return nTotalTax1;
        }

        /// <summary>
        /// Same per-row net as netPurchaseRegOtherThan, for registered VAT purchases of type
        /// 'Capital Goods', with no agent total added.
        /// </summary>
        public double netPurchaseRegCapitalGood(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            double nTotal = 0;

            dtbl = ObjDB.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt " +
            " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where" +
            " a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear +
            "' and a.nPeriod = '17' and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and  a.cTableid ='PURREGVATGOODS' and a.cType='Capital Goods' " +
            " " + WhereString + " order By a.nRecid ", "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                nTotal += ClsCommon.val(Convert.ToString(dtbl.Rows[i]["nAmt"]).ToString()) - ((ClsCommon.val(Convert.ToString(dtbl.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(dtbl.Rows[i]["AddTax"]).ToString())));
            }
            return nTotal;
        }

        /// <summary>
        /// Per-row net of registered non-VAT goods purchases. Tax is backed out only where
        /// nWTIncluded = 1, using the same rate formula.
        /// </summary>
        public double netPurchaseNonVAT(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            double nTotal = 0;

            dtbl = ObjDB.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt " +
            " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where" +
            " a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear +
            "' and a.nPeriod = '17' and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and  a.cTableid ='PURREGNVATGOODS' " +
            " " + WhereString + " order By a.nRecid ", "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                nTotal += ClsCommon.val(Convert.ToString(dtbl.Rows[i]["nAmt"]).ToString()) - ((ClsCommon.val(Convert.ToString(dtbl.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(dtbl.Rows[i]["AddTax"]).ToString())));
            }

            return nTotal;
        }

        /// <summary>
        /// Net unregistered VAT purchases plus the agent purchase total for 'Non Registered'
        /// dealers in the same WhereString.
        /// </summary>
        public double netPurchaseUnRegVAT(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            double nTotal = 0;

            // Agent purchases are matched on the 'Non Registered' dealer label, which differs from
            // the 'UnRegistered' label used in the tblsaleprincipal queries.
            string sStr = ObjDB.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + 
            " and nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and  nPeriod = '17' and nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " " +
            WhereString + " and cDealerType = 'Non Registered' and cTblID = 'PUR' ");

            dtbl = ObjDB.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt " +
            " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where" +
            " a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear +
            "' and a.nPeriod = '17' and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and  a.cTableid ='PURUNREGVATGOODS' " +
            " " + WhereString + " order By a.nRecid ", "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                // Tax-included rows lose both backed-out taxes, while tax-excluded rows add nAmt
                // unchanged.
                nTotal += ClsCommon.val(Convert.ToString(dtbl.Rows[i]["nAmt"]).ToString()) - ((ClsCommon.val(Convert.ToString(dtbl.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(dtbl.Rows[i]["AddTax"]).ToString())));
            }
            double nTotalTax1 = nTotal + ClsCommon.val(sStr??"");

            return nTotalTax1;
        }

        /// <summary>
        /// Returns the summed nPurOth column of tbldetailspurreg for the return and filter, or 0
        /// when no rows match.
        /// </summary>
        public double AnyOtherVAT(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            string sStr = "";
            double nTotal = 0;

            sStr = ObjDB.ExecuteResult("Select IFNULL(SUM(nPurOth),0)  from tbldetailspurreg  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo +
            " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear +
            "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " ");
            nTotal = ClsCommon.val(sStr.ToString());

            return nTotal;
        }
         
        /// <summary>
        /// Non-VAT counterpart of AnyOtherVAT, summing nPurOthN. The period literal is split across
        /// two string pieces but still reads '17'.
        /// </summary>
        public double AnyOtherNonVAT(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            string sStr = "";
            double nTotal = 0;

            sStr = ObjDB.ExecuteResult("Select IFNULL(SUM(nPurOthN),0)  from tbldetailspurreg  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + 
            " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17" +
            "' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " ");
            nTotal = ClsCommon.val(sStr.ToString());
            
            return nTotal;
        }
        /// <summary>
        /// Sums nSalCon and nSalOth of tbldetailspurreg, the same table and filters as
        /// AnyOtherNonVAT.
        /// </summary>
        public double AnyOtherNonVATNEWF(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            string sStr = "";
            double nTotal = 0;

            sStr = ObjDB.ExecuteResult("Select IFNULL(SUM(nSalCon + nSalOth),0)  from tbldetailspurreg  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo +
            " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17" +
            "' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " ");
            nTotal = ClsCommon.val(sStr.ToString());

            return nTotal;
        }

        /// <summary>
        /// Per-row net of unregistered non-VAT goods purchases. It uses the same tax back-out as
        /// netPurchaseUnRegVAT, with no agent total added.
        /// </summary>
        public double netPurchaseUnRegNonVAT(string WhereString)
        {
            DbConnection ObjDB = new DbConnection();
            DataTable dtbl = new DataTable();
            double nTotal = 0;

            dtbl = ObjDB.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt " +
            " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where" +
            " a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear +
            "' and a.nPeriod = '17' and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and  a.cTableid ='PURUNREGNVATGOODS' " +
            " " + WhereString + " order By a.nRecid ", "DATA");
            for (int i = 0; i < dtbl.Rows.Count; i++)
            {
                // Example: a tax-excluded row of nAmt 800 adds 800, and a tax-included 1150 at 12
                // and 3 percent adds 1000.
                nTotal += ClsCommon.val(Convert.ToString(dtbl.Rows[i]["nAmt"]).ToString()) - ((ClsCommon.val(Convert.ToString(dtbl.Rows[i]["Tax"]).ToString()) + ClsCommon.val(Convert.ToString(dtbl.Rows[i]["AddTax"]).ToString())));
            }

            return nTotal;
        }
    }
}
