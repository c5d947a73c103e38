/*
 * Computes tax and input-credit totals for one return by running queries against the tax tables.
 * Each query is scoped by the code number, return id, financial year and period taken from
 * Forms.Program or from the arguments. Most calculators are a chain of overloads: the shortest
 * adds an nOfficeID filter, the middle one adds the current financial year, and the longest runs
 * the query and sums the rows through ClsCommon.val. GetAdj combines several of these totals into
 * one adjustment figure, and ITCEarned subtracts TotalRITC from the credit it reads.
 * TotalTaxTurnSaleWithIn also stores its principal-sale part in the public tot field, so tot holds
 * the value from the most recent such call.
 */
using System;
using System.Linq;
using System.Data;

/*
 * Computation of ITC and Computation of Tax
 * Total Tax on Purchases
 * Total Tax on Sale(InterState,WithIn)
 * Total Tax under CST separate from CST Sales
 * Total Tax on Transfer of Right
 * Total Tax on RITC
 * ITC Earned
 */


namespace CYLAVIK
{
    class ClsCompTax
    {
        /// <summary>
        /// Created once in the constructor and reused by every query in the class.
        /// </summary>
        private DbConnection Con;
        /// <summary>
        /// Written only by TotalTaxTurnSaleWithIn, which sets it to the principal-sale tax part; it
        /// stays 0 until that method runs.
        /// </summary>
        public double tot = 0.00;
        public ClsCompTax()
        {
            Con = new DbConnection();
        }

        //Total Tax on Turnover of Purchases
        public double TotalTaxTurnPurchase(Int16 nPrd)
        {
            // WhereString is appended verbatim after the fixed conditions. This overload therefore
            // supplies the office filter with its leading "and", and callers passing their own
            // text must also begin it with "and" or pass an empty string.
            return TotalTaxTurnPurchase(nPrd, "and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID);
        }
        //Total Tax on Turnover of Purchases
        public double TotalTaxTurnPurchase(Int16 nPrd, string WhereString)
        {
            return TotalTaxTurnPurchase(nPrd, WhereString, Forms.Program.cFinYear);
        }
        //Total Tax on Turnover of Purchases
        public double TotalTaxTurnPurchase(Int16 nPrd,string WhereString, string cFinYear)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt2 = new System.Data.DataTable();
            double TaxCalc = 0;
            double TaxTurn = 0;
            double TaxURp = 0;
            // Computes the basic and additional tax per row and rounds each separately. When
            // nWTIncluded is 1 the amount already contains tax, so tax is extracted; otherwise it
            // is added on top. Example: nAmt 1120 with rates 10 and 2, inclusive, gives
            // round(1120*10/112)=100 plus round(1120*2/112)=20, which is 120. If nAmt is 1000 and
            // exclusive, the result is 100+20=120.
            dt = this.Con.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cRate/100)) + round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100)) as  'Tax' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecid Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + cFinYear + "' and a.nPeriod = " + nPrd + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and cTableId In ('PURUNREGNVATGOODS','PURUNREGVATGOODS') order By a.nRecid ", "DATA");
            // This second source covers principal-account purchases from unregistered dealers,
            // whose tax is already stored as nTax+nATax. Because the query uses SUM without
            // grouping, it returns a single row.
            dt2 = this.Con.Execute("Select sum(nTax+nATax) as  'Tax' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecid Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + cFinYear + "' and a.nPeriod = " + nPrd + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and cTableId = 'PURPRINCIPALAC' and cUsed = 'UnRegistered Dealer' order By a.nRecid ", "DATA");

            
                
            for (int i = 0; i < dt.Rows.Count; i++)
            { TaxTurn = TaxTurn + ClsCommon.val("" + dt.Rows[i]["Tax"]); }
            
            for (int j = 0; j < dt2.Rows.Count; j++)
            { TaxURp = TaxURp + ClsCommon.val("" + dt2.Rows[j]["Tax"]); }

            // The purchase tax is the row-by-row register tax plus the unregistered-dealer
            // principal tax.
            TaxCalc = ClsCommon.val("" + TaxTurn) +  ClsCommon.val("" + TaxURp);

            return TaxCalc;
        }

        /// <summary>
        /// Returns the smaller of the net tax still payable and the credit available. WWhere
        /// defaults to empty, so no office filter is applied unless the caller passes one.
        /// </summary>
        public double GetAdj(string cFinYear,Int16 nPeriod,string WWhere = "")
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            double AdjAmt = 0;
            double PrevCrdAdj = 0;
            dt = this.Con.Execute("Select nPayTaxSourse+nPayOther+nPayXXVIB+nPayInsSch,nCrdPre From tbltaxpaycredit Where nCodeno =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear ='" + cFinYear + "' and nPeriod =" + nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " " + WWhere + " ", "DATA");
            // When no credit row exists, both starting amounts stay 0.
            if (dt.Rows.Count > 0)
            {
                AdjAmt = System.Convert.ToDouble(dt.Rows[0][0].ToString());
                PrevCrdAdj = System.Convert.ToDouble(dt.Rows[0][1].ToString());
            }

            // Payable equals the paid amounts plus purchase, in-state sale and transfer-of-right
            // tax, less VAT paid, deposit adjustments and TDS. The combined figure is passed
            // through ClsCommon.CheckNegative.
            AdjAmt =ClsCommon.CheckNegative( AdjAmt + TotalTaxTurnPurchase(nPeriod,WWhere,cFinYear) + TotalTaxTurnSaleWithIn(nPeriod,WWhere,cFinYear) + TotalTaxTransferRight(nPeriod,WWhere,cFinYear) - (VatDetails(nPeriod,WWhere,cFinYear)+ TaxDepositAdj(nPeriod,WWhere,cFinYear)+ TdsCalc(nPeriod,WWhere,cFinYear)));

            // The available credit is the carried-forward nCrdPre plus the ITC earned for the same
            // period and filter.
            PrevCrdAdj += ITCEarned(nPeriod,WWhere,cFinYear);

            // Example: a payable of 500 against a credit of 300 returns 300. When the two are
            // equal, or the payable is smaller, the payable is returned.
            if (AdjAmt > PrevCrdAdj)
            {
                return PrevCrdAdj;
            }
            else
            {
                return AdjAmt;            
            }

        }

        //Total Tax on Turnover of Sale With In
        public double TotalTaxTurnSaleWithIn(Int16 nPrd)
        {
            return TotalTaxTurnSaleWithIn(nPrd,"and nOfficeID = "+CYLAVIK.Forms.Program.nOfficeID);
        }
        //Total Tax on Turnover of Sale With In
        public double TotalTaxTurnSaleWithIn(Int16 nPrd,string WhereString)
        {
            return TotalTaxTurnSaleWithIn(nPrd,WhereString,CYLAVIK.Forms.Program.cFinYear);
        }
        //Total Tax on Turnover of Sale With In
        public double TotalTaxTurnSaleWithIn(Int16 nPrd, string WhereString, string cFinYear)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Data.DataTable dt1 = new System.Data.DataTable();
            double TaxCalc =0;
            double TaxTurn=0;
            double TaxSP=0;
            // For each row, the tax is the larger of the rate-based tax on nNetSale and
            // nTaxCollected. Example: a computed 120 with 150 collected gives 150, while a
            // computed 120 with 100 collected gives 120.
            dt = this.Con.Execute("Select  if((round(if(a.nWTIncluded=1,(a.nNetSale *b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100))+ round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) >nTaxCollected),round(if(a.nWTIncluded=1,(a.nNetSale *b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100))+ round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)),nTaxCollected)as  'Tax' from tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where   a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + cFinYear + "' and a.nPeriod = " + nPrd + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + "  " + WhereString + " and cTableId In ('SaleVatGoods','SaleNonVatGoods') order By a.nRecid ", "DATA");

            for (int i = 0; i < dt.Rows.Count; i++)
            { TaxTurn = TaxTurn + ClsCommon.val("" + dt.Rows[i]["Tax"]); }


            // Principal sales add their stored basic and additional tax with no rate calculation.
            dt1 = Con.Execute("Select  nTaxAmt,nAddTaxAmt from  tblsaleprincipal a Where   a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + cFinYear + "' and a.nPeriod = " + nPrd + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + "  " + WhereString + " ", "DATA");

            for (int i = 0; i < dt1.Rows.Count; i++)
            { TaxSP = TaxSP + ClsCommon.val("" + dt1.Rows[i]["nTaxAmt"]) + ClsCommon.val("" + dt1.Rows[i]["nAddTaxAmt"]); }

            // Exposes only the principal-sale share to callers through the tot field.
            tot = TaxSP;
            // The within-state sale tax is the register tax plus the principal-sale tax.
            TaxCalc = System.Convert.ToDouble(TaxTurn) + System.Convert.ToDouble(TaxSP);

            return TaxCalc;
        }
        //Total Tax on Under CST Separated from Sales
        public double TotalTaxUnderCST(Int16 nPrd)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            double TaxCalc = 0;
            // Unlike the other calculators, this query has no WhereString, so it is always fixed
            // to the current year and office. It applies the single rate nRate. Example: an
            // inclusive nGAmount of 1050 at 5 gives round(1050*5/105)=50.
            dt = this.Con.Execute("Select round(if(nWtincluded=1,(nGAmount*nRate/(100+nRate)),nGAmount*nRate/100)) 'TaxAmount' from tblinterstatedetails left join tblcustomer on nSuppID=tblcustomer.nRecID and cType='CUST' Where  tblinterstatedetails.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  tblinterstatedetails.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and tblinterstatedetails.nPeriod = " + nPrd + " and tblinterstatedetails.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and nOfficeID= " + CYLAVIK.Forms.Program.nOfficeID + " ", "tblInterStateSale");
            for (int i = 0; i < dt.Rows.Count; i++)
            { TaxCalc = TaxCalc + ClsCommon.val("" + dt.Rows[i]["TaxAmount"].ToString()); }
            return TaxCalc;
        }
        public double TotalCompTax(Int16 nPrd)
        {
            return TotalCompTax(nPrd, "and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID);
        }
        public double TotalCompTax(Int16 nPrd, string WhereString)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            double TaxCalc = 0;
            // Tax is taken on net sales, nSaleAmt minus nsaleReturn, and the larger of that tax
            // and nTaxCollected is kept. Example: 1100 minus 100 at 5, exclusive, gives 50; with
            // 40 collected the row contributes 50. Only the Tax column is summed.
            dt = this.Con.Execute("Select nSaleAmt, round(if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),(nSaleAmt-nsaleReturn)*nRate/100)) ,nTaxCollected,if((round(if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),(nSaleAmt-nsaleReturn)*nRate/100))  > nTaxCollected),round(if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),(nSaleAmt-nsaleReturn)*nRate/100)),nTaxCollected) as Tax    From tbltaxinterstatesales   Where   nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "' and nFinYear ='" + CYLAVIK.Forms.Program.cFinYear + "' and  nPeriod = '" + nPrd + "' and  nReturnID ='" + Forms.Program.nReturnID + "' " + WhereString + " and cTableId IN ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') order by nRecID ", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            { TaxCalc = TaxCalc + ClsCommon.val("" + dt.Rows[i]["Tax"].ToString()); }
            return TaxCalc;

        }
        //Total Tax on Transfer of Right of Immoveable Property
        public double TotalTaxTransferRight(Int16 nPrd)
        {
            return TotalTaxTransferRight(nPrd,"and nOfficeID = "+CYLAVIK.Forms.Program.nOfficeID);
        }
        //Total Tax on Transfer of Right of Immoveable Property
        public double TotalTaxTransferRight(Int16 nPrd, string WhereString)
        {
            return TotalTaxTransferRight(nPrd, WhereString, CYLAVIK.Forms.Program.cFinYear);
        }
        //Total Tax on Transfer of Right of Immoveable Property
        public double TotalTaxTransferRight(Int16 nPrd, string WhereString, string cFinYear)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            double TaxCalc = 0;
            // Because of the ungrouped SUM, exactly one row comes back, and IFNULL turns an empty
            // match into 0. This is why Rows[0] can be read directly below.
            dt = this.Con.Execute("Select IFNULL(SUM(nTaxAmt),0) 'TaxAmount' from tblcomptax Where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + cFinYear + "' and nPeriod = " + nPrd + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " ", "tblInterStateSale");
            
            TaxCalc = ClsCommon.val("" + dt.Rows[0]["TaxAmount"].ToString());
            return TaxCalc;
        }
        //Total Tax on RITC
        public double TotalRITC(Int16 nPrd)
        {
            return TotalRITC(nPrd,"and nOfficeID = "+CYLAVIK.Forms.Program.nOfficeID);
        }
        //Total Tax on RITC
        public double TotalRITC(Int16 nPrd, string WhereString)
        {
            return TotalRITC(nPrd, WhereString, CYLAVIK.Forms.Program.cFinYear);
        }
        //Total Tax on RITC
        private double TotalRITC(Int16 nPrd, string WhereString, string cFinYear)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            double TaxCalc = 0,Adm=0,Claim=0,ReturnITC=0;
            dt = this.Con.Execute("Select IFNULL(SUM(nInsAmt),0) 'InstAmount' from tblritc Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + cFinYear + "' and nPeriod = " + nPrd + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString, "tblritc");
            // Installment amounts come from tblritc as a single summed row.
            TaxCalc = ClsCommon.val("" + dt.Rows[0]["InstAmount"].ToString());
            dt = this.Con.Execute("Select IFNULL(SUM(nAdmAmt),0) 'nAdmAmt',IFNULL(SUM(nClaAmt),0) 'nClaAmt' from tblritcdetails Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + cFinYear + "' and nPeriod = " + nPrd + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " ", "tblritcdetails");
            // The claim is the excess of claimed over admitted amounts, passed through
            // CheckNegative. Example: a claim of 400 with 250 admitted gives 150, and installments
            // of 100 raise the result to 250.
            Claim=ClsCommon.CheckNegative(ClsCommon.val(""+dt.Rows[0]["nClaAmt"]) - ClsCommon.val(""+dt.Rows[0]["nAdmAmt"]));
            ReturnITC = ClsCommon.val("" + TaxCalc) + ClsCommon.val("" + Claim);

            return ReturnITC;
        }
        //ITC Earned
        public double ITCEarned(Int16 nPrd)
        {
            return ITCEarned(nPrd,"and nOfficeID = "+CYLAVIK.Forms.Program.nOfficeID);
        }

        //ITC Earned
        public double ITCEarned(Int16 nPrd, string WhereString)
        {
            return ITCEarned(nPrd, WhereString, CYLAVIK.Forms.Program.cFinYear);
        }

        //ITC Earned
        public double ITCEarned(Int16 nPrd, string WhereString, string cPeriod)
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            double TaxCalc = 0,TaxCalc1=0,ReturnITC=0;

            dt = this.Con.Execute("Select sum(nITCSoldClaim+nITCCommFormIVClm + nITCManuClaim + nITCCommClaim + nITCDealerClaim + nInstallCSClaim + nInstallPreYrClaim + nInstallCurrYrClaim + nInstallAnyYrClaim)  as `ITC` From tblitcearned Where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + cPeriod + "' and nPeriod = " + nPrd + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + "  " + WhereString + "", "tblitcearned");
            // The SUM queries return one row; a null sum becomes an empty string before
            // ClsCommon.val reads it.
            if (dt.Rows.Count > 0)
            {
                TaxCalc = ClsCommon.val("" + dt.Rows[0]["ITC"].ToString());
            }
            dt = this.Con.Execute("Select sum(nAnyRITCClaim) as `ITC2` From tblitcearned Where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + cPeriod + "' and nPeriod = " + nPrd + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + "  " + WhereString + "", "tblitcearned");
            if (dt.Rows.Count > 0)
            {
                TaxCalc1 = ClsCommon.val("" + dt.Rows[0]["ITC2"].ToString());
            }

            // The earned ITC is the total claims less the nAnyRITCClaim sum and the RITC total,
            // passed through CheckNegative. Example: claims of 1000, nAnyRITCClaim of 200 and RITC
            // of 250 give 550.
            ReturnITC = ClsCommon.CheckNegative(ClsCommon.val("" + TaxCalc) - ( ClsCommon.val("" + TaxCalc1)+ ClsCommon.val(""+TotalRITC(nPrd,WhereString,cPeriod))));
            return ReturnITC;
        }


        //TDS Calc
        public double TdsCalc(Int16 nPrd)
        {
            return TdsCalc(nPrd, "and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID);
        }

        //TDS Calc
        public double TdsCalc(Int16 nPrd, string WhereString)
        {
            return TdsCalc(nPrd, WhereString, CYLAVIK.Forms.Program.cFinYear);
        }

        //TDS Calc
        public double TdsCalc(Int16 nPrd, string WhereString,string cFinYear)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            double TDS = 0;

            // Sums nAmtTDS for the return, with IFNULL giving 0 when no rows match.
            dt = this.Con.Execute("Select Ifnull(sum(nAmtTDS),0)  as `TDS` From tbltdsdetail Where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + cFinYear + "' and nPeriod = " + nPrd + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + "", "tbltds");
            if (dt.Rows.Count > 0)
            {
                TDS = ClsCommon.val("" + dt.Rows[0]["TDS"].ToString());
            }
            return TDS;
        }


        //Tax Deposit Adj. selected Page
        public double TaxDepositAdj(Int16 nPrd)
        {
            return TaxDepositAdj(nPrd, "and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID);
        }
        public double TaxDepositAdj(Int16 nPrd, string WhereString)
        {
            return TaxDepositAdj(nPrd,WhereString,Forms.Program.cFinYear);
        }

        //Tax Deposit Adj.
        public double TaxDepositAdj(Int16 nPrd, string WhereString, string cFinYear)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            double TaxAdjAmt = 0;

            // Sums the tbladjxxxiii amounts, which GetAdj subtracts from the payable.
            dt = this.Con.Execute("Select Ifnull(sum(nAmt),0)  as `nAmt` From tbladjxxxiii Where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + cFinYear + "' and nPeriod = " + nPrd + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + "  " + WhereString + "", "tbladjxxxiii");
            if (dt.Rows.Count > 0)
            {
                TaxAdjAmt  = ClsCommon.val("" + dt.Rows[0]["nAmt"].ToString());
            }
            return TaxAdjAmt;
        }

        //VAT details
        public double VatDetails(Int16 nPrd)
        {
            return VatDetails(nPrd, "and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID);
        }
        public double VatDetails(Int16 nPrd, string WhereString)
        {
            return VatDetails(nPrd,WhereString,Forms.Program.cFinYear);
        }
        //VAT details
        public double VatDetails(Int16 nPrd, string WhereString, string cFinYear)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            double VatAmt = 0;

            // Only rows with ctype 'VAT' are counted, and the sum is rounded to 2 decimals.
            dt = this.Con.Execute("Select round(.000001+Ifnull(sum(nCSTVATAmt),0),2) as `AMT`  From tblvatcstpay Where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + cFinYear + "' and nPeriod = " + nPrd + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and ctype ='VAT'  " + WhereString + "", "tbladjxxxiii");
            if (dt.Rows.Count > 0)
            {
                VatAmt = ClsCommon.val("" + dt.Rows[0]["AMT"].ToString());
            }
            return VatAmt;
        }

        //CST details
        public double CSTDetails(Int16 nPrd)
        {
            return CSTDetails(nPrd, "and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID);
        }
        //CST details
        public double CSTDetails(Int16 nPrd, string WhereString)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            double CSTAmt = 0;

            // This is the same table as VatDetails, restricted to rows with ctype 'CST'.
            dt = this.Con.Execute("Select round(.000001+Ifnull(sum(nCSTVATAmt),0),2) as `CSTAMT`  From tblvatcstpay Where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPrd + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and ctype ='CST' " + WhereString + "", "tbladjxxxiii");
            if (dt.Rows.Count > 0)
            {
                CSTAmt = ClsCommon.val("" + dt.Rows[0]["CSTAMT"].ToString());
            }
            return CSTAmt;
        }


        /// <summary>
        /// Maps a given period (quarters 13,14,15,16 or 17) to its closing month and returns the last date of that month
        /// </summary>
        /// <param name="nPeriod">Period number; 13,14,15,16 and 17 are mapped to their closing month</param>
        /// <returns>return a date at monthend to find period based on paydate</returns>
        public string SetMonthDate(int nPeriod)
        {
            // Periods 1 to 12 pass through unchanged and are used directly as the nID key into
            // tblListFill.
            if (nPeriod == 13) nPeriod = 3;
            if (nPeriod == 14) nPeriod = 6;
            if (nPeriod == 15) nPeriod = 9;
            if (nPeriod == 16 || nPeriod == 17) nPeriod = 12;              
            
            // The stored cName is used as the month part of a "1-month-year" string parsed by
            // Convert.ToDateTime.
            string cMonth = Con.ExecuteResult("Select cName From tblListFill where cType='Period' and nID=" + nPeriod);
            DateTime date;

            // Months 10 and above take cFinYear plus one as the year, and other months take
            // cFinYear itself. Example: period 16 maps to 12 and is dated in year cFinYear+1,
            // while period 14 maps to 6 in cFinYear.
            if (nPeriod >= 10)
                date = System.Convert.ToDateTime("1-" + cMonth + "-" + (System.Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString());
            else
                date = System.Convert.ToDateTime("1-" + cMonth +"-"+ Forms.Program.cFinYear);
            // Moving to the first of the next month and stepping back one day yields the month's
            // last day, whatever its length.
            date = date.AddMonths(1);
            date = date.AddDays(-1);
            // Returned as a day/month/year string, not a DateTime.
            return date.Date.ToString("dd/MM/yyyy");
        }
        public double TotalTaxSP()
        {
            return TotalTaxSP("and nOfficeID = " + Forms.Program.nOfficeID);
        }
        /// <summary>
        /// The period comes from Forms.Program.nPeriod rather than a parameter, so this total
        /// follows the program's current period.
        /// </summary>
        public double TotalTaxSP(string WhereString)
        {
            System.Data.DataTable PUR = new System.Data.DataTable();
            System.Data.DataTable SALE = new System.Data.DataTable();
            
            
            double TaxCalc = 0;
            double TaxPUR = 0;
            double TaxSALE= 0;

            //for purchase
            PUR = this.Con.Execute("Select nAmtTax From tblcommagentsalepur Where nCodeNo=" + Forms.Program.nCodeNo + " and nFinYear='" + Forms.Program.cFinYear + "' and nPeriod = " + Forms.Program.nPeriod + " and nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and cTblID = 'PUR'", "PDATA");
            //for sale
            SALE = this.Con.Execute("Select nAmtTax From tblcommagentsalepur Where nCodeNo=" + Forms.Program.nCodeNo + " and nFinYear='" + Forms.Program.cFinYear + "' and nPeriod = " + Forms.Program.nPeriod + " and nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and cTblID = 'SALE'", "SDATA");

            // Purchase and sale commission-agent tax rows are summed separately and then added
            // together.
            for (int i = 0; i < PUR.Rows.Count; i++)
            { TaxPUR = TaxPUR + ClsCommon.val("" + PUR.Rows[i]["nAmtTax"]); }
            for (int i = 0; i < SALE.Rows.Count; i++)
            { TaxSALE = TaxSALE + ClsCommon.val("" + SALE.Rows[i]["nAmtTax"]); }
            TaxCalc = ClsCommon.val("" + TaxPUR) + ClsCommon.val("" + TaxSALE);
            return TaxCalc;
        }
    }
}
