/*
 * Computes totals for period 17 of the current return from tax tables, each method running its own
 * queries and summing the rows in C#. Most queries filter on Program.nCodeNo, cFinYear and
 * nReturnID. Sales and purchase methods either back the tax out of tax-inclusive amounts
 * (nWTIncluded=1) to get a net value, or total the tax itself. The ImportTaxPayable methods add up
 * summed columns of tbltaxpaycredit, ITCEarned calls TotalRITC, and checkComm is the only method
 * that writes to the database.
 */
using System;
using System.Data;
using CYLAVIK.Forms;

namespace CYLAVIK
{
    partial class ClsAuditReportImport
    {

        /// <summary>
        /// Sums nSaleAmt less its embedded tax over 'Without Declaration Form' rows of the two
        /// GrdTaxInStatesale tables. Tax is backed out only when nWTIncluded=1 and otherwise counts
        /// as 0. Example: nSaleAmt 1100, nsaleReturn 0, nRate 10 and included gives
        /// round(1100*10/110)=100, so the row adds 1000. The tax is computed on sale minus return,
        /// but the base added is the full nSaleAmt.
        /// </summary>
        private double DECWithOUTC()
        {
            DbConnection Con = new DbConnection();
            DataTable rsPrint = new DataTable();
            double TotalValue = 0;
            rsPrint = Con.Execute("Select nSaleAmt, round(if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),0)) as `TaxAmount`  From tbltaxinterstatesales   Where   nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' and  nPeriod = '17' and  nReturnID ='" + Forms.Program.nReturnID + "' and nOfficeID = " + Forms.Program.nOfficeID + " and cTableId IN ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') and cTraType = 'Without Declaration Form'  order by nRecID ", "DATA");
            for (int i = 0; i < rsPrint.Rows.Count; i++)
            {
                TotalValue = TotalValue + ClsCommon.val(rsPrint.Rows[i]["nSaleAmt"].ToString()) - ClsCommon.val(rsPrint.Rows[i]["TaxAmount"].ToString());
            }
            return Convert.ToDouble(TotalValue);
        }

        /// <summary>
        /// Same sum as DECWithOUTC over the complementary rows, those whose cTraType is anything
        /// other than 'Without Declaration Form'. Together the two methods cover every row of both
        /// table ids.
        /// </summary>
        private double DECWith()
        {
            DbConnection Con = new DbConnection();
            DataTable rsPrint = new DataTable();
            double TotalValue = 0;
            rsPrint = Con.Execute("Select nSaleAmt, round(if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),0)) as `TaxAmount`  From tbltaxinterstatesales   Where   nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' and  nPeriod = '17' and  nReturnID ='" + Forms.Program.nReturnID + "' and nOfficeID = " + Forms.Program.nOfficeID + " and cTableId IN ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') and cTraType <> 'Without Declaration Form'  order by nRecID ", "DATA");
            for (int i = 0; i < rsPrint.Rows.Count; i++)
            {
                TotalValue = TotalValue + ClsCommon.val(rsPrint.Rows[i]["nSaleAmt"].ToString()) - ClsCommon.val(rsPrint.Rows[i]["TaxAmount"].ToString());
            }
            return Convert.ToDouble(TotalValue);
        }

        /// <summary>
        /// Maps a tblcommoditydetails record (by nRecID) to a tblgeninfocomm id with the same
        /// commodity, tax rate and additional rate for this code and year. It returns 0 when the
        /// commodity record is absent, returns the existing id when one matches, and otherwise
        /// inserts a row and returns the new id.
        /// </summary>
        private int checkComm(int CommID)
        {
            DbConnection Con = new DbConnection();
            DataTable rsCT = Con.Execute("select * from tblcommoditydetails Where nCodeNo =" + Forms.Program.nCodeNo + " and nFinYear='" + Forms.Program.cFinYear + "' and  nPeriod = 17 and nReturnID = " + Forms.Program.nReturnID + "  and nRecID = " + CommID + "", "CM");
            if (rsCT.Rows.Count == 0) return 0;
            // The match is on the exact values of cCommID, cRate and cAddRate from the first
            // commodity row, and only on code and year, not period or return.
            DataTable rsGIC = Con.Execute("select * from tblgeninfocomm Where nCodeNo =" + Forms.Program.nCodeNo + " and nFinYear='" + Forms.Program.cFinYear + "' and nCommID = " + rsCT.Rows[0]["cCommID"] + "  and nTaxRate = " + rsCT.Rows[0]["cRate"] + "  and nAddTaxRate = " + rsCT.Rows[0]["cAddRate"] + "", "CM");
            if (rsGIC.Rows.Count > 0)
            {
                return Convert.ToInt16(rsGIC.Rows[0]["nRecID"].ToString());
            }
            // The new id is one more than the highest nRecID in the whole table, or 1 when the
            // table is empty. It is read before the insert, so both statements must stay in this
            // order.
            int max = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblgeninfocomm"));
            Con.Execute("insert into tblgeninfocomm( nRecID , nCodeNo ,nFinYear,nCommID , nTaxRate , nAddTaxRate ) values ( '" + max + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "','" + rsCT.Rows[0]["cCommID"] + "','" + rsCT.Rows[0]["cRate"] + "','" + rsCT.Rows[0]["cAddRate"] + "')");
            return max;
        }



        /// <summary>
        /// Adds the four payment column sums for this return. An aggregate without GROUP BY yields
        /// one row, and IFNULL turns the sums into 0 when no rows match, so the result is 0 rather
        /// than an error for an empty return.
        /// </summary>
        public double ImportTaxPayable()//Deductions
        {
            DataSet rs = new DataSet();
            double Ans = 0;
            // Uses the class's Con connection rather than a local one, unlike the other methods.
            // The result is merged into a fresh DataSet under the name tbltaxpaycredit, which is
            // then used to look it up.
            rs.Merge(Con.Execute("Select IFNULL(sum(nPayXXVIB),0) as `nPayXXVIB`,IFNULL(sum(nPayInsSch),0) as `nPayInsSch`,IFNULL(sum(nPayOther),0) as `nPayOther` ,IFNULL(sum(nPayTaxSourse),0) as `nPayTaxSourse` From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Program.nReturnID + "  ", "tbltaxpaycredit"));
            if (rs.Tables["tbltaxpaycredit"].Rows.Count > 0)
            {
                Ans = ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayXXVIB"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayInsSch"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayOther"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayTaxSourse"].ToString());
            }
            return Ans;
        }

        /// <summary>
        /// Same as ImportTaxPayable plus the nCrdAdj sum. For example, payments totalling 500 and
        /// nCrdAdj 200 give 700.
        /// </summary>
        public double ImportTaxPayable1()//Credits
        {
            DataSet rs = new DataSet();
            double Ans = 0;
            rs.Merge(Con.Execute("Select IFNULL(sum(nPayXXVIB),0) as `nPayXXVIB`,IFNULL(sum(nPayInsSch),0) as `nPayInsSch`,IFNULL(sum(nPayOther),0) as `nPayOther` ,IFNULL(sum(nPayTaxSourse),0) as `nPayTaxSourse`,IFNULL(sum(nCrdAdj),0) as `nCrdAdj` From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Program.nReturnID + "  ", "tbltaxpaycredit"));
            if (rs.Tables["tbltaxpaycredit"].Rows.Count > 0)
            {

                Ans = ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayXXVIB"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayInsSch"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayOther"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayTaxSourse"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nCrdAdj"].ToString());
            }
            return Ans;
        }

        /// <summary>
        /// Same four payment sums plus the three credit columns nCrdUPTTAct, nCrdUS41 and nCrdUS15.
        /// </summary>
        public double ImportTaxPayableLast()
        {
            DataSet rs = new DataSet();
            double Ans = 0;
            rs.Merge(Con.Execute("Select IFNULL(sum(nPayXXVIB),0) as `nPayXXVIB`,IFNULL(sum(nPayInsSch),0) as `nPayInsSch`,IFNULL(sum(nPayOther),0) as `nPayOther` ,IFNULL(sum(nPayTaxSourse),0) as `nPayTaxSourse`,IFNULL(sum(nCrdUPTTAct),0) as `nCrdUPTTAct` ,IFNULL(sum(nCrdUS41),0) as `nCrdUS41` ,IFNULL(sum(nCrdUS15),0) as `nCrdUS15` From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Program.nReturnID + "  ", "tbltaxpaycredit"));
            if (rs.Tables["tbltaxpaycredit"].Rows.Count > 0)
            {

                Ans = ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayXXVIB"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayInsSch"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayOther"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nPayTaxSourse"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nCrdUPTTAct"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nCrdUS41"].ToString()) + ClsCommon.val(rs.Tables["tbltaxpaycredit"].Rows[0]["nCrdUS15"].ToString());
            }
            return Ans;
        }

        //22
        public double TotalTaxTurnSaleWithIn()
        {
            // Totals tax plus additional tax on SaleVatGoods and SaleNonVatGoods rows, rounding
            // each part per row. Inclusive rows back both parts out of nNetSale over
            // 100+cRate+cAddRate, while exclusive rows apply the rates to nNetSale directly.
            // Example: 1150 inclusive at 12.5 and 2.5 gives 125+25=150.
            DbConnection Con = new DbConnection();
            DataTable rs = new DataTable();
            double TotalValue = 0;
            rs = Con.Execute("Select round(if(a.nWTIncluded=1,(a.nNetSale *b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100)) + round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) as  'Tax' from tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + "   and cTableId In ('SaleVatGoods','SaleNonVatGoods') order By a.nRecid ", "DATA");
            for (int i = 0; i < rs.Rows.Count; i++)
            {
                // A row whose commodity is missing from the left join yields a NULL Tax. DBNull
                // prints as an empty string, so "0" plus it parses as 0.
                TotalValue = TotalValue + Convert.ToDouble("0" + rs.Rows[i]["Tax"]);
            }
            return TotalValue;
        }

        //23 
        public double TotalTaxTransferRight()
        {
            DbConnection Con = new DbConnection();
            DataTable rs = new DataTable();
            double TotalValue = 0;
            // This sum has no IFNULL-free path: the aggregate always returns one row, so Rows[0]
            // exists even when nothing matches.
            rs = Con.Execute("Select IFNULL(SUM(nTaxAmt),0) 'TaxAmount' from tblcomptax Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  ", "tblInterStateSale");
            TotalValue = ClsCommon.val(rs.Rows[0]["TaxAmount"].ToString());
            return TotalValue;
        }

        public double TotalCompTax()
        {
            DbConnection Con = new DbConnection();
            DataTable rsPrint = new DataTable();
            double TotalValue = 0;
            // Unlike DECWith, this returns only the tax across both GrdTaxInStatesale table ids,
            // and exclusive rows are taxed too. Example: sale 1000, return 100, rate 5, exclusive
            // gives round(900*5/100)=45.
            rsPrint = Con.Execute("Select nSaleAmt, round(if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),(nSaleAmt-nsaleReturn)*nRate/100)) as `TaxAmount`  From tbltaxinterstatesales   Where   nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and  nPeriod = '17' and  nReturnID ='" + Program.nReturnID + "'  and cTableId IN ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') order by nRecID ", "DATA");
            for (int i = 0; i < rsPrint.Rows.Count; i++)
            {
                TotalValue = TotalValue + ClsCommon.val(rsPrint.Rows[i]["TaxAmount"].ToString());
            }
            return TotalValue;
        }

        public double TotalTaxUnderCST()
        {
            DbConnection Con = new DbConnection();
            DataTable rsPrint = new DataTable();
            double TotalValue = 0;
            // The cType='CUST' test is inside the ON clause, so detail rows without a matching
            // customer are kept rather than dropped. Inclusive rows back tax out of nGAmount, and
            // exclusive rows apply nRate directly.
            rsPrint = Con.Execute("Select round(if(nWtincluded=1,(nGAmount*nRate/(100+nRate)),nGAmount*nRate/100)) 'TaxAmount' from tblinterstatedetails left join tblcustomer on nSuppID=tblcustomer.nRecID and cType='CUST' Where  tblinterstatedetails.nCodeNo=" + Program.nCodeNo + " and  tblinterstatedetails.nFinYear  ='" + Program.cFinYear + "' and tblinterstatedetails.nPeriod = '17' and tblinterstatedetails.nReturnID =" + Program.nReturnID + "  ", "tblInterStateSale");
            for (int i = 0; i < rsPrint.Rows.Count; i++)
            {
                TotalValue = TotalValue + ClsCommon.val(rsPrint.Rows[i]["TaxAmount"].ToString());
            }
            return TotalValue;
        }

        public double ITCEarned()
        {
            DbConnection Con = new DbConnection();
            DataTable rs = new DataTable();
            double ITC = 0;
            double ITCRitc = 0;
            double NextITCEarned = 0;
            // Adds the eight claim columns row by row and sums them. Without IFNULL, the sum is
            // NULL when no rows match.
            rs = Con.Execute("Select sum(nITCSoldClaim + nITCManuClaim + nITCCommClaim + nITCDealerClaim + nInstallCSClaim + nInstallPreYrClaim + nInstallCurrYrClaim + nInstallAnyYrClaim)  as `ITC` From tblitcearned Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  ", "tblitcearned");
            if (rs.Rows.Count > 0)
            {
                ITC = ClsCommon.val(rs.Rows[0]["ITC"].ToString());
            }

            rs = Con.Execute("Select sum(nAnyRITCClaim) as `ITC2` From tblitcearned Where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + "  ", "tblitcearned");
            if (rs.Rows.Count > 0)
            {
                ITCRitc = ClsCommon.val(rs.Rows[0]["ITC2"].ToString());
            }
            // The result is the claims less both nAnyRITCClaim and TotalRITC, passed through
            // ClsCommon.CheckNegative. Example: claims 1000, ITC2 100 and TotalRITC 300 pass 600
            // to it. This runs TotalRITC's two extra queries on every call.
            NextITCEarned = ClsCommon.CheckNegative(Convert.ToDouble(ITC) - (Convert.ToDouble(ITCRitc) + Convert.ToDouble(TotalRITC())));
            return NextITCEarned;
        }


        public double TotalRITC()
        {
            DbConnection Con = new DbConnection();
            DataTable rsPrint = new DataTable();
            double TotalValue = 0;
            double TotalValue1 = 0;
            double GrandTotal = 0;
            // The period is joined in as the bare number 17 here, not the quoted '17' used
            // elsewhere.
            rsPrint = Con.Execute("Select IFNULL(SUM(nInsAmt),0) 'InstAmount' from tblritc Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + 17 + "  and nReturnID =" + Program.nReturnID + "", "tblritc");
            // Converts the field directly; IFNULL guarantees a numeric 0 when there are no tblritc
            // rows.
            TotalValue = Convert.ToDouble(rsPrint.Rows[0]["InstAmount"]);
            rsPrint = Con.Execute("Select IFNULL(SUM(nAdmAmt),0) 'nAdmAmt',IFNULL(SUM(nClaAmt),0) 'nClaAmt' from tblritcdetails Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + 17 + " and nReturnID =" + Program.nReturnID + "", "tblritcdetails");
            // Claimed less admitted amounts, passed through ClsCommon.CheckNegative before being
            // added to the instalment total. Example: nClaAmt 500 and nAdmAmt 300 pass 200.
            TotalValue1 = ClsCommon.CheckNegative(Convert.ToDouble(rsPrint.Rows[0]["nClaAmt"]) - Convert.ToDouble(rsPrint.Rows[0]["nAdmAmt"]));
            GrandTotal = Convert.ToDouble(TotalValue) + Convert.ToDouble(TotalValue1);
            return GrandTotal;
        }

        public double PurchaseRegisteredVAT()
        {
            DbConnection Con = new DbConnection();
            DataTable rsPrint = new DataTable();
            double GrandTotal = 0;
            // Each inclusive row contributes nAmt less the separately rounded tax and additional
            // tax. Each exclusive row contributes its nAmt as amt2, with amt1, Tax and AddTax all
            // 0. Example: inclusive 1150 at 12.5 and 2.5 gives 1150-(125+25)=1000.
            rsPrint = Con.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='PURREGVATGOODS' ", "DATA");
            for (int i = 0; i < rsPrint.Rows.Count; i++)
            {
                GrandTotal = GrandTotal + (ClsCommon.val(rsPrint.Rows[i]["amt1"].ToString()) - (ClsCommon.val(rsPrint.Rows[i]["Tax"].ToString()) + ClsCommon.val(rsPrint.Rows[i]["AddTax"].ToString()))) + ClsCommon.val(rsPrint.Rows[i]["amt2"].ToString());
            }
            return GrandTotal;
        }

        public double PurchaseRegisteredNonVAT()
        {
            DbConnection Con = new DbConnection();
            DataTable rsPrint = new DataTable();
            double GrandTotal = 0;
            // Identical to PurchaseRegisteredVAT except for the cTableId filter PURREGNVATGOODS.
            // Both registered variants read tblpurunregister.
            rsPrint = Con.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='PURREGNVATGOODS'  ", "DATA");
            for (int i = 0; i < rsPrint.Rows.Count; i++)
            {
                GrandTotal = GrandTotal + (ClsCommon.val(rsPrint.Rows[i]["amt1"].ToString()) - (ClsCommon.val(rsPrint.Rows[i]["Tax"].ToString()) + ClsCommon.val(rsPrint.Rows[i]["AddTax"].ToString()))) + ClsCommon.val(rsPrint.Rows[i]["amt2"].ToString());
            }
            return GrandTotal;
        }

        public double PurchaseUnRegisteredVAT()
        {
            DbConnection Con = new DbConnection();
            DataTable rsPrint = new DataTable();
            double GrandTotal = 0;
            rsPrint = Con.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='PURUNREGVATGOODS'  ", "DATA");
            for (int i = 0; i < rsPrint.Rows.Count; i++)
            {
                GrandTotal = GrandTotal + (Convert.ToDouble("0" + rsPrint.Rows[i]["amt1"]) - (Convert.ToDouble("0" + rsPrint.Rows[i]["Tax"]) + Convert.ToDouble("0" + rsPrint.Rows[i]["AddTax"]))) + Convert.ToDouble("0" + rsPrint.Rows[i]["amt2"]);
            }
            return GrandTotal;
        }

        public double PurchaseUnRegisteredNonVAT()
        {
            DbConnection Con = new DbConnection();
            DataTable rsPrint = new DataTable();
            double GrandTotal = 0;
            // Same as PurchaseUnRegisteredVAT but for PURUNREGNVATGOODS rows.
            rsPrint = Con.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='PURUNREGNVATGOODS' ", "DATA");
            for (int i = 0; i < rsPrint.Rows.Count; i++)
            {
                GrandTotal = GrandTotal + (Convert.ToDouble("0" + rsPrint.Rows[i]["amt1"]) - (Convert.ToDouble("0" + rsPrint.Rows[i]["Tax"]) + Convert.ToDouble("0" + rsPrint.Rows[i]["AddTax"]))) + Convert.ToDouble("0" + rsPrint.Rows[i]["amt2"]);
            }
            return GrandTotal;
        }

        public double SalesAgTaxIncRegVAT()
        {
            DbConnection Con = new DbConnection();
            DataTable rsPrint = new DataTable();
            double GrandTotal = 0, GrandTotal1 = 0;
            // Net-of-tax sales for SaleVatGoods rows with cTraType 'Registered', using nNetSale
            // and the joined commodity rates.
            rsPrint = Con.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cRate+b.cAddRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered'  ", "DATA");
            for (int i = 0; i < rsPrint.Rows.Count; i++)
            {
                // Each row's backed-out amount is held separately so that a negative result can be
                // clamped before it is added. For example, an amount of 10 against rounded taxes
                // of 12 adds 0 rather than -2.
                GrandTotal1 = (ClsCommon.val(rsPrint.Rows[i]["amt1"].ToString()) - (ClsCommon.val(rsPrint.Rows[i]["Tax"].ToString()) + ClsCommon.val(rsPrint.Rows[i]["AddTax"].ToString())));
                if (GrandTotal1 < 0)
                    GrandTotal1 = 0;
                GrandTotal = GrandTotal + GrandTotal1 + ClsCommon.val(rsPrint.Rows[i]["amt2"].ToString());
            }
            return GrandTotal;
        }


        public double SalesAgTaxIncRegNonVAT()
        {
            DbConnection Con = new DbConnection();
            DataTable rsPrint = new DataTable();
            double GrandTotal = 0;
            // Selects SaleVatGoods rows with cTraType 'UnRegistered'. Unlike SalesAgTaxIncRegVAT,
            // it does no per-row clamp, so a row whose rounded taxes exceed its amount lowers the
            // total.
            rsPrint = Con.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='UnRegistered'  ", "DATA");
            for (int i = 0; i < rsPrint.Rows.Count; i++)
            {
                GrandTotal = GrandTotal + (ClsCommon.val(rsPrint.Rows[i]["amt1"].ToString()) - (ClsCommon.val(rsPrint.Rows[i]["Tax"].ToString()) + ClsCommon.val(rsPrint.Rows[i]["AddTax"].ToString()))) + ClsCommon.val(rsPrint.Rows[i]["amt2"].ToString());
            }
            return GrandTotal;
        }
    }

}
