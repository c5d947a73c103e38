/*
 * Computes purchase totals for the current client, financial year and return (taken from Program)
 * in period 17. Totals come from tblpurunregister rows, joined to tblcommoditydetails for tax
 * rates. The first two methods work the same way and differ only in the register table ID and the
 * commission-agent dealer type. The fields hold shared helper objects and two strings that start
 * empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using KDKWord;
using CYLAVIK.Forms;
using TXTextControl;
using System.Xml.Xsl;


namespace CYLAVIK
{
    partial class ClsConFormXXVI
    {
        ClsPurchaseSale ObPurchSale = new ClsPurchaseSale();
        DbConnection Con = new DbConnection();
        DataSet DS = new DataSet();
        DataTable DT = new DataTable();
        ClsCompTax ObCompTax = new ClsCompTax();
        ClsConFormXXIV Ob24 = new ClsConFormXXIV();
        String NilText = "";
        String Manufacturer = "";
        /// <summary>
        /// WhereString is appended verbatim to both queries. It must be empty or start with a
        /// conjunction such as " and ", and may name only columns that resolve in both queries.
        /// </summary>
        public double PurchaseRegisteredGVAT(string WhereString)
        {
            DataTable dt1;
            dt1 = new DataTable();
            double rp = 0;
            double amt = 0;
            string cns;

            // Tax and AddTax are nonzero only when tax is included. They split nAmt by the
            // combined rate: with nAmt 1120, cRate 10 and cAddRate 2, Tax is round(1120*10/112) =
            // 100 and AddTax is 20.
            dt1 = Con.Execute("Select if(nWTIncluded=1,nGPurchase,0) as `amt1` , if(nWTIncluded=0,nGPurchase,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='PURREGVATGOODS' " + WhereString + "", "DATA");
            // IFNULL keeps the sum at "0" when no agent rows match, so the later conversion gets a
            // number.
            cns = Con.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod ='17' and nReturnID=" + Program.nReturnID + " and cTblID = 'PUR' and cDealerType = 'Registered' " + WhereString + "");

            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                // Each row adds its tax-included gross minus both computed taxes, plus its
                // tax-excluded gross.
                amt = amt + ((ClsCommon.val(dt1.Rows[i]["amt1"].ToString()) - (ClsCommon.val(dt1.Rows[i]["Tax"].ToString()) + ClsCommon.val(dt1.Rows[i]["AddTax"].ToString()))) + ClsCommon.val(dt1.Rows[i]["amt2"].ToString()));
            }
            // The registered commission-agent purchases are added on top of the register total.
            rp = amt + Convert.ToDouble(cns);
            return rp;
        }
        /// <summary>
        /// Same calculation as PurchaseRegisteredGVAT, but over PURUNREGVATGOODS rows and
        /// non-registered agent purchases.
        /// </summary>
        public double PurchaseUnRegisteredGVAT(string WhereString)
        {
            DataTable dt1;
            dt1 = new DataTable();
            string cns;
            double amt = 0;
            double rp = 0;
            cns = Con.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod ='17' and nReturnID=" + Program.nReturnID + " and cTblID = 'PUR' and cDealerType = 'Non Registered' " + WhereString + "");
            dt1 = Con.Execute("Select if(nWTIncluded=1,nGPurchase,0) as `amt1` , if(nWTIncluded=0,nGPurchase,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='PURUNREGVATGOODS' " + WhereString + "", "DATA");
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                amt = amt + ((ClsCommon.val(dt1.Rows[i]["amt1"].ToString()) - (ClsCommon.val(dt1.Rows[i]["Tax"].ToString()) + ClsCommon.val(dt1.Rows[i]["AddTax"].ToString()))) + ClsCommon.val(dt1.Rows[i]["amt2"].ToString()));
            }
            rp = amt + Convert.ToDouble(cns);
            return rp;
        }
        /// <summary>
        /// Adds no commission-agent total. It uses nAmt with the stored nTax and nATax instead of
        /// rate-derived taxes.
        /// </summary>
        public double PurchasePrincipalAC26(string WhereString)
        {
            DataTable dt1;
            dt1 = new DataTable();
            double amt1;
            double amt = 0;
            dt1 = Con.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, nTax, nATax  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='PURPRINCIPALAC'  and a.cUsed = 'UnRegistered Dealer' " + WhereString + "", "DATA");
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                amt1 = ClsCommon.val(dt1.Rows[i]["amt1"].ToString()) - (ClsCommon.val(dt1.Rows[i]["nTax"].ToString()) + ClsCommon.val(dt1.Rows[i]["nATax"].ToString()));
                // A tax-included row whose taxes exceed its amount adds nothing rather than a
                // negative value: 100 - (90 + 20) gives 0.
                if (amt1 < 0) amt1 = 0;
                amt = amt + amt1 + ClsCommon.val(dt1.Rows[i]["amt2"].ToString());
            }
            return amt;
        }
    }
}
