/*
 * Loads the purchase register for the current return into GrdPurFromDealer and checks the entry
 * fields of the purchase form before a record is used. PurchaseFrom builds one MySQL query per
 * date-filter case. Each query is a per-invoice SELECT joined to commodity, commodity master and
 * customer, followed by a UNION that adds one aggregate 'Total' row. After the table is bound, the
 * method hides, sizes and aligns the grid columns by position and then calls GridClick(0).
 * ChkValidation checks the combo boxes and text boxes in a fixed order and stops at the first
 * empty one.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Xceed.SmartUI;
namespace CYLAVIK.Forms
{
	public partial class FrmPurchaseFromRegUnRegDealer : Form
	{
		#region Purchase From Dealer

        /// <summary>
        /// Doubles each backslash and each single quote so the value can sit inside a quoted MySQL
        /// string literal, for example O'Neil becomes O''Neil. Here it is applied only to the
        /// eight-character yyyymmdd strings that PurchaseFrom builds from its date arguments.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Fills the grid with purchase rows. SFrom and STO are either "" or ten-character dates
        /// whose day is at index 0, month at 3 and year at 6. Both "" gives every record, both
        /// dates give an inclusive range, and one date with the other "" gives an open-ended range.
        /// Rows are always scoped to Program.nCodeNo, cFinYear, nPeriod, nReturnID and nOfficeID,
        /// so these must be set first. Passing null for either argument throws a
        /// NullReferenceException at a .Length test, so callers pass "" for "no limit".
        /// </summary>
        public void PurchaseFrom(string SFrom, string STO)
        {
            // Starts as an empty table. If no branch below matches the arguments, it stays empty,
            // and the zero-row check further down then loads the unfiltered list.
            System.Data.DataTable dt = new System.Data.DataTable();
            string totalQuery;
            int k;
            // Both bounds blank: no date condition is added, only the Program-wide scope filters.
            if (SFrom == "" && STO == "")
            {
                // The Total row takes Unid = max(nRecID)+1. Because 'order By 1' sorts the whole
                // UNION by that first column, the total lands after every invoice row. The amounts
                // are rounded after summing the unrounded per-row values, so the total can differ
                // by a cent from adding the rounded figures shown in the rows above it.
                totalQuery = "union Select max(PUR.nRecID)+1 as `Unid`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Seller`,'' as `TIN No.`, '' as `Name Of Commodity`, '' as `Type Of Goods`,'' as `Type of Purchase`,'' as `Certificate No. of Form V`,Sum(nTaxPaid) as `Tax Paid` ,'-' as `Rate Of Tax`, '-' as `Additional Rate Of Tax`, sum(nTaxableAmt) as `Taxable Amount`, round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100)),2) as `Tax Amount`, round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)),2) as `Additional Tax Amount` , round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100)),2)+round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)),2) as `Total Tax` From tblpurreg as PUR Inner join tblcommoditydetails as `COM` ON COM.nRecID=PUR.nCommID Inner join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON PUR.cSName=Cust.nRecID Where PUR.nCodeno= " + Program.nCodeNo + " and  PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "  order By 1";
                // Column order here fixes the grid indices used later: 0 Unid, 1 invoice no, 2
                // date, 3 seller, 4 TIN, 5 commodity, 6 goods type, 7 purchase type, 8
                // certificate, 9 tax paid, 10 rate, 11 additional rate, 12 taxable amount, 13 tax,
                // 14 additional tax, 15 total tax. When nWTIncluded=1 the amount already contains
                // both taxes, so tax = amt*rate/(100+rate+addRate). For example, 1120 at 10% plus
                // 2% gives 100 tax and 20 additional. Otherwise tax = amt*rate/100. Adding .000001
                // before round(...,2) pushes a value stored just below a half-cent step up to the
                // higher cent. A zero rate is shown as '-'.
                dt = Con.Execute("Select PUR.nRecID as `Unid`,PUR.cInvoiceNo as `Tax Invoice No`,PUR.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Seller`,Cust.cTin as `TIN No.`, MAS.cName as `Name Of Commodity`, cGoodsType as `Type Of Goods`,cSaleType as `Type of Purchase`,cCertificateNo as `Certificate No. of Form V`,nTaxPaid as `Tax Paid`, if(cRate=0,'-',cRate) as `Rate Of Tax`, if(COM.cAddRate=0,'-',COM.cAddRate) as `Additional Rate Of Tax`, nTaxableAmt as `Taxable Amount`, round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2) as `Tax Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `Additional Tax Amount`, round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)+round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `Total Tax` From tblpurreg as PUR Inner join tblcommoditydetails as `COM` ON COM.nRecID=PUR.nCommID Inner join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON PUR.cSName=Cust.nRecID Where PUR.nCodeno= " + Program.nCodeNo + " and  PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " " + totalQuery, "DATA");
            }
            else if (SFrom.Length == 10 && STO.Length == 10)
            {
                // Reorders the input into yyyymmdd so that a plain string comparison follows
                // calendar order. For example, 05/03/2012 becomes 2012 + 03 + 05 = 20120305. Only
                // positions are used, so any separator works, but the day and month must be two
                // digits each.
                string fromdate = EscapeSql(SFrom.Substring(6, 4) + SFrom.Substring(3, 2) + SFrom.Substring(0, 2));
                string todate = EscapeSql(STO.Substring(6, 4) + STO.Substring(3, 2) + STO.Substring(0, 2));
                // The stored cInvoiceDate goes through the same reordering in SQL. right(...,4) is
                // the year, mid(...,4,2) is the 1-based position 4, which matches Substring(3,2),
                // and left(...,2) is the day. BETWEEN then compares the two yyyymmdd strings
                // inclusively at both ends. The same date condition is repeated in the main SELECT
                // so the total covers exactly the rows listed.
                totalQuery = "union Select max(PUR.nRecID)+1 as `Unid`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Seller`,'' as `TIN No.`, '' as `Name Of Commodity`, '' as `Type Of Goods`,'' as `Type of Purchase`,'' as `Certificate No. of Form V`,Sum(nTaxPaid) as `Tax Paid` , '-' as `Rate Of Tax`, '-' as `Additional Rate Of Tax`, sum(nTaxableAmt) as `Taxable Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100)),2) as `Tax Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)),2) as `Additional Tax Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100)),2)+round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)),2) as `Total Tax` From tblpurreg as PUR Inner join tblcommoditydetails as `COM` ON COM.nRecID=PUR.nCommID Inner join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON PUR.cSName=Cust.nRecID Where PUR.nCodeno= " + Program.nCodeNo + " and  PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + fromdate + "' and '" + todate + "' order By 1";
                // Same per-invoice SELECT as the unfiltered case, with the date range added before
                // the Total UNION.
                dt = Con.Execute("Select PUR.nRecID as `Unid`,PUR.cInvoiceNo as `Tax Invoice No`,PUR.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Seller`,Cust.cTin as `TIN No.`, MAS.cName as `Name Of Commodity`, cGoodsType as `Type Of Goods`,cSaleType as `Type of Purchase`,cCertificateNo as `Certificate No. of Form V`,nTaxPaid as `Tax Paid`, if(cRate=0,'-',cRate) as `Rate Of Tax`, if(COM.cAddRate=0,'-',COM.cAddRate) as `Additional Rate Of Tax`, nTaxableAmt as `Taxable Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2) as `Tax Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `Additional Tax Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)+round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `Total Tax` From tblpurreg as PUR Inner join tblcommoditydetails as `COM` ON COM.nRecID=PUR.nCommID Inner join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON PUR.cSName=Cust.nRecID Where PUR.nCodeno= " + Program.nCodeNo + " and  PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + fromdate + "' and '" + todate + "'" + totalQuery, "DATA");
            }
            else if (SFrom.Length == 10 && SFrom != "")
            {
                // Only a blank STO is handled here. A ten-character SFrom with an STO of any other
                // length runs no query, leaving dt empty for the fallback.
                if (STO == "")
                {
                    // A ten-character upper bound makes the same Substring calls valid. It yields
                    // todate "99999999", which sorts after any eight-digit yyyymmdd string, so the
                    // range has no upper limit.
                    STO = "9999999999";
                    string fromdate = EscapeSql(SFrom.Substring(6, 4) + SFrom.Substring(3, 2) + SFrom.Substring(0, 2));
                    string todate = EscapeSql(STO.Substring(6, 4) + STO.Substring(3, 2) + STO.Substring(0, 2));
                    totalQuery = "union Select max(PUR.nRecID)+1 as `Unid`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Seller`,'' as `TIN No.`, '' as `Name Of Commodity`, '' as `Type Of Goods`,'' as `Type of Purchase`,'' as `Certificate No. of Form V`,Sum(nTaxPaid) as `Tax Paid` , '-' as `Rate Of Tax`, '-' as `Additional Rate Of Tax`, sum(nTaxableAmt) as `Taxable Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100)),2) as `Tax Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)),2) as `Additional Tax Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100)),2)+round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)),2) as `Total Tax` From tblpurreg as PUR Inner join tblcommoditydetails as `COM` ON COM.nRecID=PUR.nCommID Inner join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON PUR.cSName=Cust.nRecID Where PUR.nCodeno= " + Program.nCodeNo + " and  PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + fromdate + "' and '" + todate + "' order By 1";
                    dt = Con.Execute("Select PUR.nRecID as `Unid`,PUR.cInvoiceNo as `Tax Invoice No`,PUR.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Seller`,Cust.cTin as `TIN No.`, MAS.cName as `Name Of Commodity`, cGoodsType as `Type Of Goods`,cSaleType as `Type of Purchase`,cCertificateNo as `Certificate No. of Form V`,nTaxPaid as `Tax Paid`, if(cRate=0,'-',cRate) as `Rate Of Tax`, if(COM.cAddRate=0,'-',COM.cAddRate) as `Additional Rate Of Tax`, nTaxableAmt as `Taxable Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2) as `Tax Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `Additional Tax Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)+round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `Total Tax` From tblpurreg as PUR Inner join tblcommoditydetails as `COM` ON COM.nRecID=PUR.nCommID Inner join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON PUR.cSName=Cust.nRecID Where PUR.nCodeno= " + Program.nCodeNo + " and  PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + fromdate + "' and '" + todate + "'" + totalQuery, "DATA");
                }
            }
            else if (STO.Length == 10 && STO != "")
            {
                // Only a blank SFrom is handled. A ten-character STO with an SFrom of another
                // non-blank length also skips every query.
                if (SFrom == "")
                {
                    // Yields fromdate "00000000", which sorts before any eight-digit yyyymmdd
                    // string, so only the upper bound filters.
                    SFrom = "0000000000";
                    string fromdate = EscapeSql(SFrom.Substring(6, 4) + SFrom.Substring(3, 2) + SFrom.Substring(0, 2));
                    string todate = EscapeSql(STO.Substring(6, 4) + STO.Substring(3, 2) + STO.Substring(0, 2));
                    totalQuery = "union Select max(PUR.nRecID)+1 as `Unid`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Seller`,'' as `TIN No.`, '' as `Name Of Commodity`, '' as `Type Of Goods`,'' as `Type of Purchase`,'' as `Certificate No. of Form V`,Sum(nTaxPaid) as `Tax Paid` , '-' as `Rate Of Tax`, '-' as `Additional Rate Of Tax`, sum(nTaxableAmt) as `Taxable Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100)),2) as `Tax Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)),2) as `Additional Tax Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100)),2)+round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)),2) as `Total Tax` From tblpurreg as PUR Inner join tblcommoditydetails as `COM` ON COM.nRecID=PUR.nCommID Inner join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON PUR.cSName=Cust.nRecID Where PUR.nCodeno= " + Program.nCodeNo + " and  PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + fromdate + "' and '" + todate + "' order By 1";
                    dt = Con.Execute("Select PUR.nRecID as `Unid`,PUR.cInvoiceNo as `Tax Invoice No`,PUR.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Seller`,Cust.cTin as `TIN No.`, MAS.cName as `Name Of Commodity`, cGoodsType as `Type Of Goods`, cSaleType as `Type of Purchase`,cCertificateNo as `Certificate No. of Form V`,nTaxPaid as `Tax Paid`,if(cRate=0,'-',cRate) as `Rate Of Tax`, if(COM.cAddRate=0,'-',COM.cAddRate) as `Additional Rate Of Tax`, nTaxableAmt as `Taxable Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2) as `Tax Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `Additional Tax Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)+round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `Total Tax` From tblpurreg as PUR Inner join tblcommoditydetails as `COM` ON COM.nRecID=PUR.nCommID Inner join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON PUR.cSName=Cust.nRecID Where PUR.nCodeno= " + Program.nCodeNo + " and  PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + fromdate + "' and '" + todate + "'" + totalQuery, "DATA");
                }
            }
            // Row headers are hidden and column headers shown before binding. The layout below
            // depends on the columns created by the DataSource assignment.
            this.GrdPurFromDealer.RowHeadersVisible = false;
            this.GrdPurFromDealer.ColumnHeadersVisible = true;
            // The aggregate half of each UNION returns one row even when no invoice matches. So a
            // table with no rows here mainly means no branch above ran, for example when a date
            // argument is neither blank nor ten characters. In that case all records for the
            // current return are shown without a date filter.
            if (dt.Rows.Count == 0)
            {
                totalQuery = "union Select max(PUR.nRecID)+1 as `Unid`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Seller`,'' as `TIN No.`, '' as `Name Of Commodity`, '' as `Type Of Goods`,'' as `Type of Purchase`,'' as `Certificate No. of Form V`,Sum(nTaxPaid) as `Tax Paid` , '-' as `Rate Of Tax`, '-' as `Additional Rate Of Tax`, sum(nTaxableAmt) as `Taxable Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100)),2) as `Tax Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)),2) as `Additional Tax Amount`,round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100)),2)+round(.000001+sum(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)),2) as `Total Tax` From tblpurreg as PUR Inner join tblcommoditydetails as `COM` ON COM.nRecID=PUR.nCommID Inner join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON PUR.cSName=Cust.nRecID Where PUR.nCodeno= " + Program.nCodeNo + " and  PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " order By 1";
                dt = Con.Execute("Select PUR.nRecID as `Unid`,PUR.cInvoiceNo as `Tax Invoice No`,PUR.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Seller`,Cust.cTin as `TIN No.`, MAS.cName as `Name Of Commodity`, cGoodsType as `Type Of Goods`,cSaleType as `Type of Purchase`,cCertificateNo as `Certificate No. of Form V`,nTaxPaid as `Tax Paid`, if(cRate=0,'-',cRate) as `Rate Of Tax`, if(COM.cAddRate=0,'-',COM.cAddRate) as `Additional Rate Of Tax`, nTaxableAmt as `Taxable Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2) as `Tax Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `Additional Tax Amount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)+round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `Total Tax` From tblpurreg as PUR Inner join tblcommoditydetails as `COM` ON COM.nRecID=PUR.nCommID Inner join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON PUR.cSName=Cust.nRecID Where PUR.nCodeno= " + Program.nCodeNo + " and  PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " " + totalQuery, "DATA");
            }
            // Binding creates the columns in SELECT order. The index-based widths and alignments
            // below therefore assume the column list given in the query above, and reordering that
            // SELECT changes which column each setting hits.
            this.GrdPurFromDealer.DataSource = dt;
            // Column 0 is the record id (Unid), kept in the table but not displayed.
            this.GrdPurFromDealer.Columns[0].Visible = false;
            this.GrdPurFromDealer.Columns[1].Width = 90;
            this.GrdPurFromDealer.Columns[2].Width = 100;
            this.GrdPurFromDealer.Columns[3].Width = 140;
            this.GrdPurFromDealer.Columns[4].Width = 80;
            this.GrdPurFromDealer.Columns[5].Width = 300;
            this.GrdPurFromDealer.Columns[6].Width = 100;
            this.GrdPurFromDealer.Columns[7].Width = 100;
            this.GrdPurFromDealer.Columns[8].Width = 100;
            this.GrdPurFromDealer.Columns[9].Width = 100;
            this.GrdPurFromDealer.Columns[10].Width = 100;
            this.GrdPurFromDealer.Columns[11].Width = 100;
            // Calls ClsCommon.GridAlignmentCol with right alignment for indices 7 through 12.
            ClsCommon.GridAlignmentCol(this.GrdPurFromDealer, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(this.GrdPurFromDealer, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(this.GrdPurFromDealer, 9, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(this.GrdPurFromDealer, 10, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(this.GrdPurFromDealer, 11, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(this.GrdPurFromDealer, 12, DataGridViewContentAlignment.MiddleRight);

            // Turns on wrapping for every column. Together with AllCells row sizing, long seller
            // or commodity names grow the row height instead of being cut off.
            for (k = 0; k < this.GrdPurFromDealer.Columns.Count; k++)
            {
                this.GrdPurFromDealer.Columns[k].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            this.GrdPurFromDealer.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.GrdPurFromDealer.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // The last column, Total Tax at index 15, absorbs the leftover grid width but never
            // drops below 100 pixels.
            this.GrdPurFromDealer.Columns[GrdPurFromDealer.Columns.Count - 1].MinimumWidth = 100;
            this.GrdPurFromDealer.Columns[GrdPurFromDealer.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.GrdPurFromDealer.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            // The Total row's position at the bottom comes only from the query's 'order By 1'.
            ClsCommon.SetNonSort(this.GrdPurFromDealer);
            // Runs only after the table is bound and laid out, so GridClick receives index 0 with
            // the grid's rows already present.
            GridClick(0);
        }

        /// <summary>
        /// Returns true only when every required field is filled. Checks run in the fixed order
        /// commodity, goods type, seller, invoice date, taxable amount, rate of tax. The first
        /// failure shows a message, moves focus to that control and returns false, so only one
        /// problem is reported per call.
        /// </summary>
        private bool ChkValidation()
        {
             // A SelectedIndex of -1 means nothing is chosen in the combo. Typed text that matches
             // no item still counts as blank here.
             if (this.CmbNameCommodity.SelectedIndex == -1)
            {
                MessageBox.Show("Name of Commodity Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.CmbNameCommodity.Focus();
                return false;
            }
            else if (this.CmbTypeOfGoods.SelectedIndex == -1)
            {
                MessageBox.Show("Type of Goods Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.CmbTypeOfGoods.Focus();
                return false;
            }
            else if (this.CmbNameofSeller.SelectedIndex == -1)
            {
                MessageBox.Show("Name of Seller Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.CmbNameofSeller.Focus();
                return false;
            }
            else if (this.TxtInvoiceDate.Text =="")
            {
                // The invoice date is only tested for empty text. Its dd?mm?yyyy shape, which
                // PurchaseFrom's filtering relies on, is not checked here.
                MessageBox.Show("Invoice Date Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.TxtInvoiceDate.Focus();
                return false;
            }
            else if (this.TxtTaxableAmt.Text == "0")
            {
                // Reached only when the text is exactly "0". An empty box or "0.00" does not
                // trigger this message and passes this step.
                MessageBox.Show("Taxable Amount Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.TxtTaxableAmt.Focus();
                return false;
            }
            else if (this.TxtRateTax.Text == "")
            {
                // Rate of Tax is rejected only when completely empty, so a value of "0" passes.
                MessageBox.Show("Rate of Tax Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.TxtRateTax.Focus();
                return false;
            }
            else
            {
                // Every check passed, so the caller may go on to use the entered values.
                return true;
            }
        }

		#endregion
	}
}
