/*
 * Builds the check totals for an audit report import from the interstate sales table and the
 * unregistered purchase register. Every query is scoped to the current dealer, financial year and
 * return, which it reads from Program's static fields, and is limited to period 17. Each method
 * builds one SQL string, runs it through the shared Con or a new DbConnection, adds up columns
 * over the returned rows, and returns a double. Tax is worked out in SQL: when nWTIncluded is 1
 * the amount already includes tax, so tax is amount*rate/(100+rate+addrate); otherwise it is
 * amount*rate/100. Program's fields must be set before any of these methods is called.
 */
namespace CYLAVIK
{
	using System;
	using System.Data;

	using CYLAVIK.Forms;

	internal partial class ClsAuditReportImport
	{
		/// <summary>
		/// Doubles each backslash and each single quote so the value can sit between single quotes
		/// in the SQL text. For example, a'b\c becomes a''b\\c. A null input returns null, and
		/// string.Concat turns that into an empty string, so the literal becomes ''.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
		}

		/// <summary>
		/// Returns the larger of two sums over VAT and non-VAT interstate sale rows: the tax the
		/// query computes and the tax recorded as collected. If no rows come back, both sums are 0
		/// and the method returns 0.
		/// </summary>
		private double CheckTax()
		{
			double nTax = 0.0;
			double nTaxComputed = 0.0;
			double nTaxCollected = 0.0;
			// The left joins keep a sale row even when it has no matching commodity detail. In
			// that case the computed Tax and AddTax are SQL NULL and reach ClsCommon.val as empty
			// strings. Of the selected columns, only Tax, AddTax and nTaxCollected are read.
			DataTable dataTable = Con.Execute(string.Concat(new object[]
			{
				"Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,a.cTraType as `vType`,IF(a.cTableid='SaleVatGoods','VAT','Non VAT') as `TypeName` ,b.cRate  as  `nRate`,b.cAddRate as `AddRate`,a.nSaleAmt  as `nSaleAmt`,a.nSaleReturn as `nSaleReturn`,a.nNetSale  as `nNetSale`,a.cTraType as `cTraType`,round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax', nTaxCollected  from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster  as c On b.cCommID=c.nRecID  Where a.nCodeNo =",
				Program.nCodeNo,
				" and a.nFinYear='",
				Program.cFinYear,
				"' and  a.nPeriod = 17 and a.nReturnID = ",
				Program.nReturnID,
				" and a.nOfficeID = ",
				Program.nOfficeID,
				" and  a.cTableid In('SaleVatGoods','SaleNonVatGoods')  order By a.nRecid  "
			}), "DATA");
			int i = 0;
			while (i < dataTable.Rows.Count)
			{
				// Tax and AddTax are each rounded to a whole number in SQL before they are added.
				// For example, an inclusive row with net sale 1120, rate 10 and add rate 2 gives
				// 1120*10/112 = 100 and 1120*2/112 = 20, so 120 is added here.
				nTaxComputed += ((double)ClsCommon.val(dataTable.Rows[i]["Tax"].ToString()) + (double)ClsCommon.val(dataTable.Rows[i]["AddTax"].ToString()));
				nTaxCollected += (double)ClsCommon.val(dataTable.Rows[i]["nTaxCollected"].ToString());
				i++;
			}
			// On a tie the computed figure is returned, which has the same value. For example,
			// computed 120 against collected 115 returns 120, and computed 120 against collected
			// 130 returns 130.
			if (nTaxComputed >= nTaxCollected)
			{
				nTax = nTaxComputed;
			}
			else
			{
				nTax = nTaxCollected;
			}
			return Convert.ToDouble(nTax.ToString("0.00"));
		}

		/// <summary>
		/// Works like CheckTax but only counts rows whose commodity rate cRate equals nRate. The
		/// rate is compared as a quoted string, so nRate must match the stored text, and it is
		/// escaped through SqlText.
		/// </summary>
		private double CheckTaxR(string nRate)
		{
			double nTax = 0.0;
			double nTaxComputed = 0.0;
			double nTaxCollected = 0.0;
			DataTable dataTable = Con.Execute(string.Concat(new object[]
			{
				"Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,a.cTraType as `vType`,IF(a.cTableid='SaleVatGoods','VAT','Non VAT') as `TypeName` ,b.cRate  as  `nRate`,b.cAddRate as `AddRate`,a.nSaleAmt  as `nSaleAmt`,a.nSaleReturn as `nSaleReturn`,a.nNetSale  as `nNetSale`,a.cTraType as `cTraType`,round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax', nTaxCollected  from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster  as c On b.cCommID=c.nRecID  Where a.nCodeNo =",
				Program.nCodeNo,
				" and a.nFinYear='",
				Program.cFinYear,
				"' and  a.nPeriod = 17 and a.nReturnID = ",
				Program.nReturnID,
				" and a.nOfficeID = ",
				Program.nOfficeID,
				" and  a.cTableid In('SaleVatGoods','SaleNonVatGoods')  and cRate = '",
				SqlText(nRate),
				"' order By a.nRecid  "
			}), "DATA");
			int i = 0;
			while (i < dataTable.Rows.Count)
			{
				nTaxComputed += ((double)ClsCommon.val(dataTable.Rows[i]["Tax"].ToString()) + (double)ClsCommon.val(dataTable.Rows[i]["AddTax"].ToString()));
				nTaxCollected += (double)ClsCommon.val(dataTable.Rows[i]["nTaxCollected"].ToString());
				i++;
			}
			// As in CheckTax, the larger of the computed and collected totals for this rate wins.
			if (nTaxComputed >= nTaxCollected)
			{
				nTax = nTaxComputed;
			}
			else
			{
				nTax = nTaxCollected;
			}
			return Convert.ToDouble(nTax.ToString("0.00"));
		}

		/// <summary>
		/// Adds up only the recorded nTaxCollected over the GrdTaxInStatesaleVAT and
		/// GrdTaxInStatesaleNVAT rows, whatever their declaration form type. There is no comparison
		/// with a computed tax, and the result is rounded to two decimals.
		/// </summary>
		private double TCSTAct()
		{
			double num = 0.0;
			DataTable dataTable = Con.Execute(string.Concat(new object[]
			{
				"Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,a.cTraType as `vType`,IF(a.cTableid='GrdTaxInStatesaleVAT','VAT','Non VAT') as `TypeName` ,b.cRate  as  `nRate`,b.cAddRate as `AddRate`,a.nSaleAmt  as `nSaleAmt`,a.nSaleReturn as `nSaleReturn`,a.nNetSale  as `nNetSale`,a.cTraType as `cTraType`,round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax',nTaxCollected  from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster  as c On b.cCommID=c.nRecID Where a.nCodeNo =",
				Program.nCodeNo,
				" and a.nFinYear='",
				Program.cFinYear,
				"' and  a.nPeriod = 17 and a.nReturnID = ",
				Program.nReturnID,
				" and a.nOfficeID = ",
				Program.nOfficeID,
				" and  a.cTableid In('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT')   order By a.nRecid  "
			}), "DATA");
			// The Tax and AddTax columns the query computes are not read here; only nTaxCollected
			// is added up.
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				num += (double)ClsCommon.val(dataTable.Rows[i]["nTaxCollected"].ToString());
			}
			return Convert.ToDouble(num.ToString("0.00"));
		}

		/// <summary>
		/// Uses the same row set as TCSTAct but adds up nSaleReturn instead, rounded to two
		/// decimals. If no rows match, it returns 0.
		/// </summary>
		private double SaleReturn()
		{
			double num = 0.0;
			DataTable dataTable = Con.Execute(string.Concat(new object[]
			{
				"Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,a.cTraType as `vType`,IF(a.cTableid='GrdTaxInStatesaleVAT','VAT','Non VAT') as `TypeName` ,b.cRate  as  `nRate`,b.cAddRate as `AddRate`,a.nSaleAmt  as `nSaleAmt`,a.nSaleReturn as `nSaleReturn`,a.nNetSale  as `nNetSale`,a.cTraType as `cTraType`,round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax',nTaxCollected  from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster  as c On b.cCommID=c.nRecID Where a.nCodeNo =",
				Program.nCodeNo,
				" and a.nFinYear='",
				Program.cFinYear,
				"' and  a.nPeriod = 17 and a.nReturnID = ",
				Program.nReturnID,
				" and a.nOfficeID = ",
				Program.nOfficeID,
				" and  a.cTableid In('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT')   order By a.nRecid  "
			}), "DATA");
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				num += (double)ClsCommon.val(dataTable.Rows[i]["nSaleReturn"].ToString());
			}
			return Convert.ToDouble(num.ToString("0.00"));
		}

		/// <summary>
		/// Adds up nNetSale over the GrdTaxInStatesale rows marked 'With Declaration Form', rounded
		/// to two decimals. The overload that takes a rate selects the 'Without Declaration Form'
		/// rows instead, so the two overloads cover different rows, not only different rates.
		/// </summary>
		private double NETSALE()
		{
			double num = 0.0;
			DataTable dataTable = Con.Execute(string.Concat(new object[]
			{
				"Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,a.cTraType as `vType`,IF(a.cTableid='GrdTaxInStatesaleVAT','VAT','Non VAT') as `TypeName` ,b.cRate  as  `nRate`,b.cAddRate as `AddRate`,a.nSaleAmt  as `nSaleAmt`,a.nSaleReturn as `nSaleReturn`,a.nNetSale  as `nNetSale`,a.cTraType as `cTraType`,round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax',nTaxCollected  from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster  as c On b.cCommID=c.nRecID Where a.nCodeNo =",
				Program.nCodeNo,
				" and a.nFinYear='",
				Program.cFinYear,
				"' and  a.nPeriod = 17 and a.nReturnID = ",
				Program.nReturnID,
				" and a.nOfficeID = ",
				Program.nOfficeID,
				" and  a.cTableid In('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT')  and cTraType = 'With Declaration Form'  order By a.nRecid  "
			}), "DATA");
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				num += (double)ClsCommon.val(dataTable.Rows[i]["nNetSale"].ToString());
			}
			return Convert.ToDouble(num.ToString("0.00"));
		}

		/// <summary>
		/// Adds up nNetSale over 'Without Declaration Form' GrdTaxInStatesale rows whose nRate
		/// equals the given text, rounded to two decimals. The filter uses the sale row's own rate
		/// column, not the commodity rate that the CheckTaxR filter compares.
		/// </summary>
		private double NETSALE(string nRate)
		{
			double num = 0.0;
			DataTable dataTable = Con.Execute(string.Concat(new object[]
			{
				"Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,a.cTraType as `vType`,IF(a.cTableid='GrdTaxInStatesaleVAT','VAT','Non VAT') as `TypeName` ,b.cRate  as  `nRate`,b.cAddRate as `AddRate`,a.nRate as `nRate`,a.nSaleAmt  as `nSaleAmt`,a.nSaleReturn as `nSaleReturn`,a.nNetSale  as `nNetSale`,a.cTraType as `cTraType`,round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax',nTaxCollected  from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster  as c On b.cCommID=c.nRecID Where a.nCodeNo =",
				Program.nCodeNo,
				" and a.nFinYear='",
				Program.cFinYear,
				"' and  a.nPeriod = 17 and a.nReturnID = ",
				Program.nReturnID,
				" and a.nOfficeID = ",
				Program.nOfficeID,
				" and  a.cTableid In('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT')  and nRate = '",
				SqlText(nRate),
				"' and cTraType = 'Without Declaration Form' order By a.nRecid  "
			}), "DATA");
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				num += (double)ClsCommon.val(dataTable.Rows[i]["nNetSale"].ToString());
			}
			return Convert.ToDouble(num.ToString("0.00"));
		}

		/// <summary>
		/// Adds up computed tax plus additional tax over the unregistered purchase register rows in
		/// table PURREGVATGOODS. Tax is based on nAmt with the same inclusive and exclusive formula
		/// as the sales queries. The stored nTax column is selected but not used in the sum.
		/// </summary>
		private double ACheckTax()
		{
			double num = 0.0;
			DataTable dataTable = Con.Execute(string.Concat(new object[]
			{
				"Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,cUsed,a.cType as `vType`,b.nRecId as `CommId` ,b.cRate as  `nRate`,b.cAddRate  as `AddRate`,a.nQty as `nQty`,a.nAmt  as `PurAmt`,a.nWTIncluded  as `nWTI`,a.nTax as `nTax`,round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100)) 'AddTax' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId    Where a.nCodeNo =",
				Program.nCodeNo,
				" and a.nFinYear='",
				Program.cFinYear,
				"' and  a.nPeriod = 17 and a.nReturnID = ",
				Program.nReturnID,
				" and a.nOfficeID = ",
				Program.nOfficeID,
				" and  a.cTableid = 'PURREGVATGOODS'  order By a.nRecid  "
			}), "DATA");
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				// For example, an exclusive row with nAmt 500, rate 5 and add rate 1 adds
				// round(25) + round(5) = 30.
				num += (double)ClsCommon.val(dataTable.Rows[i]["Tax"].ToString()) + (double)ClsCommon.val(dataTable.Rows[i]["AddTax"].ToString());
			}
			return Convert.ToDouble(num.ToString("0.00"));
		}

		/// <summary>
		/// Returns the sales amount without tax for SaleVatGoods rows with cTraType 'Registered'
		/// and commodity rate nRate. The query produces amt1 (net sale when tax is included), amt2
		/// (net sale when it is not), and Tax and AddTax, which are nonzero only for tax-inclusive
		/// rows. Unlike the private totals, these queries have no nOfficeID filter, and the sum is
		/// not rounded to two decimals.
		/// </summary>
		public double SalesAgTaxIncRegVAT26A(string WhereString, string nRate)
		{
			DbConnection dbConnection = new DbConnection();
			DataTable dataTable = new DataTable();
			double num = 0.0;
			// WhereString is added as raw SQL straight after the cTraType condition, so it must be
			// empty or a complete fragment that begins with its own connector, such as " and ...".
			DataTable dataTable2 = dbConnection.Execute(string.Concat(new object[]
			{
				"Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=",
				Program.nCodeNo,
				" and  a.nFinYear  ='",
				Program.cFinYear,
				"' and a.nPeriod = '17' and a.nReturnID =",
				Program.nReturnID,
				" and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered' ",
				WhereString,
				" and cRate = '",
				SqlText(nRate),
				" ' "
			}), "DATA");
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				// Each row adds amt1 - (Tax + AddTax) + amt2. An inclusive row with net sale 1120,
				// rate 10 and add rate 2 adds 1120 - 120 + 0 = 1000. An exclusive row with net
				// sale 1000 adds 0 - 0 + 1000 = 1000.
				num += (double)ClsCommon.val(dataTable2.Rows[i]["amt1"].ToString()) - ((double)ClsCommon.val(dataTable2.Rows[i]["Tax"].ToString()) + (double)ClsCommon.val(dataTable2.Rows[i]["AddTax"].ToString())) + (double)ClsCommon.val(dataTable2.Rows[i]["amt2"].ToString());
			}
			return num;
		}

		/// <summary>
		/// Same as the overload above, for Registered SaleVatGoods rows, but with no rate filter.
		/// It adds up the amount without tax over all such rows that WhereString allows.
		/// </summary>
		public double SalesAgTaxIncRegVAT26A(string WhereString)
		{
			DbConnection dbConnection = new DbConnection();
			DataTable dataTable = new DataTable();
			double num = 0.0;
			DataTable dataTable2 = dbConnection.Execute(string.Concat(new object[]
			{
				"Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=",
				Program.nCodeNo,
				" and  a.nFinYear  ='",
				Program.cFinYear,
				"' and a.nPeriod = '17' and a.nReturnID =",
				Program.nReturnID,
				" and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered' ",
				WhereString,
				"  "
			}), "DATA");
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				num += (double)ClsCommon.val(dataTable2.Rows[i]["amt1"].ToString()) - ((double)ClsCommon.val(dataTable2.Rows[i]["Tax"].ToString()) + (double)ClsCommon.val(dataTable2.Rows[i]["AddTax"].ToString())) + (double)ClsCommon.val(dataTable2.Rows[i]["amt2"].ToString());
			}
			return num;
		}

		/// <summary>
		/// Works like the overload of SalesAgTaxIncRegVAT26A that takes a rate, but selects
		/// SaleVatGoods rows whose cTraType is 'UnRegistered'.
		/// </summary>
		public double SalesAgTaxIncRegNonVAT26A(string WhereString, string nRate)
		{
			DbConnection dbConnection = new DbConnection();
			DataTable dataTable = new DataTable();
			double num = 0.0;
			DataTable dataTable2 = dbConnection.Execute(string.Concat(new object[]
			{
				"Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=",
				Program.nCodeNo,
				" and  a.nFinYear  ='",
				Program.cFinYear,
				"' and a.nPeriod = '17' and a.nReturnID =",
				Program.nReturnID,
				" and a.cTableId ='SaleVatGoods' and a.cTraType ='UnRegistered' ",
				WhereString,
				" and cRate = '",
				SqlText(nRate),
				"'"
			}), "DATA");
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				num += (double)ClsCommon.val(dataTable2.Rows[i]["amt1"].ToString()) - ((double)ClsCommon.val(dataTable2.Rows[i]["Tax"].ToString()) + (double)ClsCommon.val(dataTable2.Rows[i]["AddTax"].ToString())) + (double)ClsCommon.val(dataTable2.Rows[i]["amt2"].ToString());
			}
			return num;
		}

		/// <summary>
		/// Adds up the amount without tax for SaleVatGoods rows with cTraType 'UnRegistered', with
		/// no rate filter beyond whatever WhereString adds.
		/// </summary>
		public double SalesAgTaxIncRegNonVAT26A(string WhereString)
		{
			DbConnection dbConnection = new DbConnection();
			DataTable dataTable = new DataTable();
			double num = 0.0;
			DataTable dataTable2 = dbConnection.Execute(string.Concat(new object[]
			{
				"Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=",
				Program.nCodeNo,
				" and  a.nFinYear  ='",
				Program.cFinYear,
				"' and a.nPeriod = '17' and a.nReturnID =",
				Program.nReturnID,
				" and a.cTableId ='SaleVatGoods' and a.cTraType ='UnRegistered' ",
				WhereString,
				" "
			}), "DATA");
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				num += (double)ClsCommon.val(dataTable2.Rows[i]["amt1"].ToString()) - ((double)ClsCommon.val(dataTable2.Rows[i]["Tax"].ToString()) + (double)ClsCommon.val(dataTable2.Rows[i]["AddTax"].ToString())) + (double)ClsCommon.val(dataTable2.Rows[i]["amt2"].ToString());
			}
			return num;
		}

		/// <summary>
		/// Adds up the amount without tax for SaleNonVatGoods rows with cTraType 'Registered' and
		/// commodity rate nRate. The same per-row formula applies: amt1 minus Tax and AddTax, plus
		/// amt2.
		/// </summary>
		public double SalesAgTaxIncUnRegVAT26A(string WhereString, string nRate)
		{
			DbConnection dbConnection = new DbConnection();
			DataTable dataTable = new DataTable();
			double num = 0.0;
			DataTable dataTable2 = dbConnection.Execute(string.Concat(new object[]
			{
				"Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=",
				Program.nCodeNo,
				" and  a.nFinYear  ='",
				Program.cFinYear,
				"' and a.nPeriod = '17' and a.nReturnID =",
				Program.nReturnID,
				" and a.cTableId ='SaleNonVatGoods' and a.cTraType ='Registered' ",
				WhereString,
				" and cRate = '",
				SqlText(nRate),
				"'"
			}), "DATA");
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				num += (double)ClsCommon.val(dataTable2.Rows[i]["amt1"].ToString()) - ((double)ClsCommon.val(dataTable2.Rows[i]["Tax"].ToString()) + (double)ClsCommon.val(dataTable2.Rows[i]["AddTax"].ToString())) + (double)ClsCommon.val(dataTable2.Rows[i]["amt2"].ToString());
			}
			return num;
		}

		/// <summary>
		/// Same as the overload above, for SaleNonVatGoods rows with cTraType 'Registered', with no
		/// rate filter. The query ends right after WhereString.
		/// </summary>
		public double SalesAgTaxIncUnRegVAT26A(string WhereString)
		{
			DbConnection dbConnection = new DbConnection();
			DataTable dataTable = new DataTable();
			double num = 0.0;
			DataTable dataTable2 = dbConnection.Execute(string.Concat(new object[]
			{
				"Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=",
				Program.nCodeNo,
				" and  a.nFinYear  ='",
				Program.cFinYear,
				"' and a.nPeriod = '17' and a.nReturnID =",
				Program.nReturnID,
				" and a.cTableId ='SaleNonVatGoods' and a.cTraType ='Registered' ",
				WhereString
			}), "DATA");
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				num += (double)ClsCommon.val(dataTable2.Rows[i]["amt1"].ToString()) - ((double)ClsCommon.val(dataTable2.Rows[i]["Tax"].ToString()) + (double)ClsCommon.val(dataTable2.Rows[i]["AddTax"].ToString())) + (double)ClsCommon.val(dataTable2.Rows[i]["amt2"].ToString());
			}
			return num;
		}

		/// <summary>
		/// Adds up the amount without tax for SaleNonVatGoods rows with cTraType 'UnRegistered' and
		/// commodity rate nRate.
		/// </summary>
		public double SalesAgTaxIncUnRegNonVAT26A(string WhereString, string nRate)
		{
			DbConnection dbConnection = new DbConnection();
			DataTable dataTable = new DataTable();
			double num = 0.0;
			DataTable dataTable2 = dbConnection.Execute(string.Concat(new object[]
			{
				"Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=",
				Program.nCodeNo,
				" and  a.nFinYear  ='",
				Program.cFinYear,
				"' and a.nPeriod = '17' and a.nReturnID =",
				Program.nReturnID,
				" and a.cTableId ='SaleNonVatGoods' and a.cTraType ='UnRegistered'  ",
				WhereString,
				" and cRate = '",
				SqlText(nRate),
				"'"
			}), "DATA");
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				num += (double)ClsCommon.val(dataTable2.Rows[i]["amt1"].ToString()) - ((double)ClsCommon.val(dataTable2.Rows[i]["Tax"].ToString()) + (double)ClsCommon.val(dataTable2.Rows[i]["AddTax"].ToString())) + (double)ClsCommon.val(dataTable2.Rows[i]["amt2"].ToString());
			}
			return num;
		}

		/// <summary>
		/// Same as the overload above, for SaleNonVatGoods rows with cTraType 'UnRegistered', over
		/// every rate.
		/// </summary>
		public double SalesAgTaxIncUnRegNonVAT26A(string WhereString)
		{
			DbConnection dbConnection = new DbConnection();
			DataTable dataTable = new DataTable();
			double num = 0.0;
			DataTable dataTable2 = dbConnection.Execute(string.Concat(new object[]
			{
				"Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=",
				Program.nCodeNo,
				" and  a.nFinYear  ='",
				Program.cFinYear,
				"' and a.nPeriod = '17' and a.nReturnID =",
				Program.nReturnID,
				" and a.cTableId ='SaleNonVatGoods' and a.cTraType ='UnRegistered'  ",
				WhereString
			}), "DATA");
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				num += (double)ClsCommon.val(dataTable2.Rows[i]["amt1"].ToString()) - ((double)ClsCommon.val(dataTable2.Rows[i]["Tax"].ToString()) + (double)ClsCommon.val(dataTable2.Rows[i]["AddTax"].ToString())) + (double)ClsCommon.val(dataTable2.Rows[i]["amt2"].ToString());
			}
			return num;
		}

		/// <summary>
		/// Adds up the sale amount minus the tax included in it, over the 'With Declaration Form'
		/// GrdTaxInStatesale rows. This query uses only the row's own nRate, with no additional
		/// rate and no commodity join. Tax is taken from the sale after returns, and only when
		/// nWTIncluded is 1; otherwise TaxAmount is 0.
		/// </summary>
		private double DECWithC()
		{
			DbConnection dbConnection = new DbConnection();
			DataTable dataTable = new DataTable();
			double num = 0.0;
			DataTable dataTable2 = dbConnection.Execute(string.Concat(new object[]
			{
				"Select nSaleAmt, round(if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),0)) as `TaxAmount`  From tbltaxinterstatesales   Where   nCodeNo = '",
				Program.nCodeNo,
				"' and nFinYear ='",
				Program.cFinYear,
				"' and  nPeriod = '17' and  nReturnID ='",
				Program.nReturnID,
				"' and nOfficeID = ",
				Program.nOfficeID,
				" and cTableId IN ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') and cTraType = 'With Declaration Form'  order by nRecID "
			}), "DATA");
			for (int i = 0; i < dataTable2.Rows.Count; i++)
			{
				// For example, an inclusive row with nSaleAmt 1100, return 0 and nRate 10 has
				// TaxAmount round(1100*10/110) = 100, so 1000 is added. An exclusive row adds its
				// full nSaleAmt.
				num += ClsCommon.val(dataTable2.Rows[i]["nSaleAmt"].ToString()) - ClsCommon.val(dataTable2.Rows[i]["TaxAmount"].ToString());
			}
			return Convert.ToDouble(num);
		}
	}
}
