/*
 * Computes sale-side totals and the adjustable credit for a return in ClsForm24N. Each method
 * builds its own SQL against a new DbConnection, filtering by the company code, financial year,
 * period and return ID held in CYLAVIK.Forms.Program. Each then splices the caller's WhereString
 * verbatim into that filter, so it must be empty or a full condition beginning with "and". Results
 * are summed in C# through ClsCommon.val, and nothing is shared between the methods beyond those
 * Program values. Sale-principal and interstate methods take tax out of tax-inclusive amounts,
 * while AdjustValue combines ClsCompTax totals with tbltaxpaycredit sums.
 */
using System;
using System.Data;
using CYLAVIK.ReportClass;

namespace CYLAVIK.ReportClass
{
    partial class ClsForm24N
    {
        /// <summary>
        /// Maps a purpose code from 1 to 8 to its display label; any other value, including 0 or a
        /// negative number, yields an empty string rather than an error.
        /// </summary>
        private string GetPurpose(Int32 ID)
        {
            switch (ID)
            {
                case 1: return "Resale";
                case 2: return "Manufaturing / Processing";
                case 3: return "Mining";
                case 4: return "Generation Power";
                case 5: return "Packing of Goods";
                case 6: return "Stock Transfer";
                case 7: return "Any Other Purchase";
                case 8: return "Other then Purchases(Job,Work,Sale Consumption etc.)";
                default: return "";
            }
        }
        /// <summary>
        /// Prepares a value for use inside a single-quoted MySQL literal by doubling backslashes
        /// and single quotes, so O'Neil\x becomes O''Neil\\x. A null input returns null, which
        /// concatenates as nothing and leaves the literal as ''.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null) return null;
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// Returns the net sale value for one goods type and transaction type. For rows with
        /// cTaxIncluded 'YES', nGross minus nTaxAmt and nAddTaxAmt is floored at zero. Rows with
        /// 'NO' count nGross unchanged, and rows with any other value add nothing. Example: a YES
        /// row with gross 1120, tax 100 and additional tax 20 gives 1000, and a NO row with gross
        /// 500 gives 500, for a total of 1500.
        /// </summary>
        private double SalePrincipalGACNONVAT(string GTYPE, string TRATYPE, string WhereString)
        {
            DbConnection dbSaleP = new DbConnection();
            System.Data.DataTable dtGross = new System.Data.DataTable(); double amt = 0; double NetSale = 0;
            dtGross = dbSaleP.Execute("Select if(cTaxIncluded ='YES' ,nGross,0) as `amt1` , if(cTaxIncluded = 'NO',nGross,0) as `amt2`, nTaxAmt, nAddTaxAmt  From tblsaleprincipal as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + CYLAVIK.Forms.Program.nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and a.cTranType =  '" + SqlText(TRATYPE) + "' and a.cGoodsType = '" + SqlText(GTYPE) + "' ", "DATA");
            for (int j = 0; j < dtGross.Rows.Count; j++)
            {
                // On a tax-exclusive row amt1 is zero, so this goes negative and the clamp below
                // sets it to zero. That keeps the tax on such rows from being subtracted from
                // their amt2 gross.
                NetSale = ClsCommon.val(dtGross.Rows[j]["amt1"] + "") - (ClsCommon.val(dtGross.Rows[j]["nTaxAmt"] + "") + ClsCommon.val(dtGross.Rows[j]["nAddTaxAmt"] + ""));
                if (NetSale < 0) NetSale = 0;
                amt = amt + NetSale + ClsCommon.val(dtGross.Rows[j]["amt2"] + "");
            }
            return amt;

        }
        /// <summary>
        /// Same as the three-argument overload, with an extra filter on cDealerType. Keep the two
        /// queries in step when changing either one.
        /// </summary>
        private double SalePrincipalGACNONVAT(string GTYPE, string TRATYPE, string DealerType, string WhereString)
        {
            DbConnection dbSaleP = new DbConnection();
            System.Data.DataTable dtGross = new System.Data.DataTable(); double amt = 0; double NetSale = 0;
            // Identical to the three-argument query except for the cDealerType condition.
            // DealerType is escaped like the other strings and must match the stored value
            // exactly.
            dtGross = dbSaleP.Execute("Select if(cTaxIncluded ='YES' ,nGross,0) as `amt1` , if(cTaxIncluded = 'NO',nGross,0) as `amt2`, nTaxAmt, nAddTaxAmt  From tblsaleprincipal as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + CYLAVIK.Forms.Program.nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and a.cTranType =  '" + SqlText(TRATYPE) + "' and a.cGoodsType = '" + SqlText(GTYPE) + "' and a.cDealerType = '" + SqlText(DealerType) + "' ", "DATA");
            for (int j = 0; j < dtGross.Rows.Count; j++)
            {
                NetSale = ClsCommon.val(dtGross.Rows[j]["amt1"] + "") - (ClsCommon.val(dtGross.Rows[j]["nTaxAmt"] + "") + ClsCommon.val(dtGross.Rows[j]["nAddTaxAmt"] + ""));
                if (NetSale < 0) NetSale = 0;
                amt = amt + NetSale + ClsCommon.val(dtGross.Rows[j]["amt2"] + "");
            }
            return amt;

        }
        /// <summary>
        /// Returns the credit that can be set against this period's liability, which is the smaller
        /// of the net payable and the available credit. The net payable is the tax payable less
        /// TDS, tax deposit adjustments and VAT details, floored at zero. The available credit is
        /// the tbltaxpaycredit nCrdPre sum plus ITC earned, also floored at zero. Example: payable
        /// 5000 less deductions of 1000 gives 4000; with a credit of 3000 the result is 3000.
        /// </summary>
        private double AdjustValue(string WhereString)
        {
            DbConnection db = new DbConnection();
            ClsCompTax objComp = new ClsCompTax();
            Double nPurchaseTax = 0; Double nSaleTax = 0; Double nTransferTax = 0; Double nGrossTax = 0; Double nTaxPayable = 0; Double nAvailableCredit = 0; Double nAdjustable = 0;
            nPurchaseTax = objComp.TotalTaxTurnPurchase(CYLAVIK.Forms.Program.nPeriod, WhereString);
            nSaleTax = objComp.TotalTaxTurnSaleWithIn(CYLAVIK.Forms.Program.nPeriod, WhereString);
            nTransferTax = objComp.TotalTaxTransferRight(CYLAVIK.Forms.Program.nPeriod, WhereString);
            // These four sums are other payable components from tbltaxpaycredit, each filtered the
            // same way, and each is added into the gross liability below.
            string amt3c = db.ExecuteResult("Select sum(nPayTaxSourse) From tbltaxpaycredit Where nCodeno =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod =" + CYLAVIK.Forms.Program.nPeriod + " and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  " + WhereString + " ");
            string amt4c = db.ExecuteResult("Select sum(nPayXXVIB) From tbltaxpaycredit Where nCodeno =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod =" + CYLAVIK.Forms.Program.nPeriod + " and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " ");
            string amt5c = db.ExecuteResult("Select sum(nPayInsSch) From tbltaxpaycredit Where nCodeno =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod =" + CYLAVIK.Forms.Program.nPeriod + " and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " ");
            string amt5d = db.ExecuteResult("Select sum(nPayOther) From tbltaxpaycredit Where nCodeno =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod =" + CYLAVIK.Forms.Program.nPeriod + " and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  " + WhereString + " ");
            // Gross liability. It adds TotalCompTax here, and the next line subtracts the same figure
            // again, so nTaxPayable ends up as the other components clamped by CheckNegative.
            nGrossTax = nPurchaseTax + nSaleTax + nTransferTax + ClsCommon.val(amt3c) + ClsCommon.val(amt4c) + ClsCommon.val(amt5c) + ClsCommon.val(amt5d) + objComp.TotalCompTax(CYLAVIK.Forms.Program.nPeriod, WhereString);
            
            nTaxPayable = ClsCommon.CheckNegative(nGrossTax - objComp.TotalCompTax(CYLAVIK.Forms.Program.nPeriod, WhereString));
            string amt5y = db.ExecuteResult("Select sum(nCrdPre) From tbltaxpaycredit Where nCodeno =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod =" + CYLAVIK.Forms.Program.nPeriod + " and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + "  " + WhereString + " ");
            // ITCEarned is turned into a string so that it passes through ClsCommon.val together
            // with the nCrdPre sum when the available credit is formed.
            string amtc6 = System.Convert.ToString(objComp.ITCEarned(CYLAVIK.Forms.Program.nPeriod, WhereString));
            Double amt7 = objComp.TdsCalc(CYLAVIK.Forms.Program.nPeriod, WhereString);
            Double amt8 = objComp.TaxDepositAdj(CYLAVIK.Forms.Program.nPeriod, WhereString);
            Double amt9 = objComp.VatDetails(CYLAVIK.Forms.Program.nPeriod, WhereString);
            // Because CheckNegative floors the result, TDS and deposits larger than the liability
            // give zero rather than a negative payable that would later cap the credit.
            Double nNetPayable = ClsCommon.CheckNegative(Convert.ToDouble(nTaxPayable) - (Convert.ToDouble(amt7) + Convert.ToDouble(amt8) + Convert.ToDouble(amt9)));

            nAvailableCredit = ClsCommon.CheckNegative(ClsCommon.val(amt5y) + ClsCommon.val(amtc6));
            // When both figures are equal, the else branch runs and returns the same value.
            if (nNetPayable > nAvailableCredit)
            {
                nAdjustable = nAvailableCredit;
            }
            else
            {
                nAdjustable = nNetPayable;
            }

            return nAdjustable;
        }
        /// <summary>
        /// Adds the nUFormI total from tblinterstatesales to the nSalExe total from
        /// tbldetailspurreg. The same WhereString goes into both queries, so any column it names
        /// must exist in both tables.
        /// </summary>
        private double TurnOverSaleExGoodsVAT(string WhereString)
        {
            DbConnection db = new DbConnection();
            string amt = ""; string amt1 = ""; Double amt2 = 0;
            amt = db.ExecuteResult("Select sum(nUFormI)  From tblinterstatesales  where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and nPeriod =" + CYLAVIK.Forms.Program.nPeriod + " and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  " + WhereString + "");
            amt1 = db.ExecuteResult("Select sum(nSalExe)  From tbldetailspurreg where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and nPeriod =" + CYLAVIK.Forms.Program.nPeriod + " and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "'  " + WhereString + "");

            amt2 = ClsCommon.val(amt + "") + ClsCommon.val(amt1 + "");
            return amt2;
        }
        /// <summary>
        /// Returns interstate sales made with the declaration form, net of included tax, plus the
        /// nS56CEI and nS56CEII totals from tblinterstatesales.
        /// </summary>
        private double InterStateSaleAgWithFormC(string WhereString)
        {
            DbConnection db = new DbConnection();
            System.Data.DataTable dt = new System.Data.DataTable(); Double amt = 0; Double amt1 = 0; string amt2 = "";
            // When nWTIncluded is 1, the tax is backed out of nNetSale at rate nRate and rounded.
            // Example: a net sale of 1050 at 5 percent gives 1050*5/105 = 50; otherwise the tax is
            // 0.
            dt = db.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax' From tbltaxinterstatesales    Where   nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "'and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '" + CYLAVIK.Forms.Program.nPeriod + "' " + WhereString + " and nReturnID ='" + CYLAVIK.Forms.Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleVAT' and cTraType ='With Declaration Form' order by nRecID ", "tbltaxinterstatesales");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                
                // Each row adds nSaleAmt less its computed tax, so a 1050 sale with 50 tax adds
                // 1000.
                amt1 = amt1 + ClsCommon.val(dt.Rows[i]["nSaleAmt"] + "") - ClsCommon.val(dt.Rows[i]["Tax"] + "");
            }
            // In SQL a row where either column is NULL makes the addition NULL, and SUM skips that
            // row entirely.
            amt2 = db.ExecuteResult("Select sum(nS56CEI+ nS56CEII)  From tblinterstatesales where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and nPeriod =" + CYLAVIK.Forms.Program.nPeriod + " and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' " + WhereString + "");
            amt = ClsCommon.val(amt2 + "") + ClsCommon.val(amt1 + "");
            return amt;
        }

        /// <summary>
        /// Does the same per-row tax removal as the declaration-form method, but for 'Without
        /// Declaration Form' rows. Unlike that method, it adds nothing from tblinterstatesales.
        /// </summary>
        public double InterStateSaleAgWithoutFormC(string WhereString)
        {
            DbConnection db = new DbConnection();
            System.Data.DataTable dt = new System.Data.DataTable(); Double amt = 0; Double amt1 = 0;
            dt = db.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax' From tbltaxinterstatesales    Where   nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "'and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '" + CYLAVIK.Forms.Program.nPeriod + "' and nReturnID ='" + CYLAVIK.Forms.Program.nReturnID + "' " + WhereString + " and cTableID = 'GrdTaxInStatesaleVAT' and cTraType ='Without Declaration Form' order by nRecID ", "tbltaxinterstatesales");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                amt1 = amt1 + ClsCommon.val(dt.Rows[i]["nSaleAmt"] + "") - ClsCommon.val(dt.Rows[i]["Tax"] + "");
            }
            amt = amt1;
            return amt;
        }
        /// <summary>
        /// Adds the nUFormF total from tblinterstatesales to the nSalCon total from
        /// tbldetailspurreg. WhereString is applied to both queries, so it has to be valid for both
        /// tables.
        /// </summary>
        public double ConsignmentSale(string WhereString)
        {
            DbConnection db = new DbConnection();
            string amt = ""; string amt1 = ""; Double amt2 = 0;
            amt = db.ExecuteResult("Select sum(nUFormF)  From tblinterstatesales  where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and nPeriod =" + CYLAVIK.Forms.Program.nPeriod + " and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' " + WhereString + "");
            amt1 = db.ExecuteResult("Select sum(nSalCon)  From tbldetailspurreg where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and nPeriod =" + CYLAVIK.Forms.Program.nPeriod + " and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' " + WhereString + "");

            amt2 = ClsCommon.val(amt + "") + ClsCommon.val(amt1 + "");
            return amt2;
        }
    }
}
