/*
 * Computes purchase, input-tax-credit and tax totals for one return by reading tblpurunregister,
 * tbltaxpaycredit and related tables, and sums the rows in C#. Every SQL query here is limited to
 * Program.nCodeNo, Program.cFinYear, Program.nReturnID and period '17', with the caller's
 * WhereString appended as an extra condition. Each method opens its own DbConnection and reads
 * only the static Program values, so no call order is needed. totalTaxPayable and ITCEarned also
 * take part of their result from ClsCompTax.
 */
using System;
using CYLAVIK.Forms;
using System.Data;

namespace CYLAVIK
{

	partial class ClsConFormXXVIA
	{

		/// <summary>
		/// Sums the tax plus additional tax on unregistered VAT and non-VAT purchase rows. When
		/// nWTIncluded is 1 the amount already includes both taxes, so each part is taken out of
		/// it: nAmt 1120 at cRate 10 and cAddRate 2 gives 1120*10/112 = 100 and 1120*2/112 = 20.
		/// Otherwise the rates are applied on top: nAmt 1000 gives 100 + 20 = 120.
		/// </summary>
		double netPurchase(string WhereString)
		{
			DbConnection MyConn = new DbConnection();
			DataTable DsEntry = new DataTable();
			double nTotalTax = 0;



			// WhereString is spliced in after the fixed conditions and before the cTableId filter,
			// so it must be empty or a complete fragment starting with a connective such as "and".
			// Each tax part is rounded on its own before the two are added.
			DsEntry = MyConn.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) + round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100)) 'TotalTax' " + " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.cCommID Where " + " a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " " + WhereString + " and cTableId In ('PURUNREGVATGOODS','PURUNREGNVATGOODS') " + " order By a.nRecid ", "DATA");
			for (int i = 0; i < DsEntry.Rows.Count; i++)
				nTotalTax = nTotalTax + ClsCommon.val(DsEntry.Rows[i]["TotalTax"] + "");
			return nTotalTax;
		}

        /// <summary>
        /// Returns claimed credit net of reversals: the sum of nine claim columns in tblitcearned,
        /// minus the nAnyRITCClaim total, minus clsTax.TotalRITC. For example, claims of 5000,
        /// nAnyRITCClaim of 300 and TotalRITC of 200 give 4500. The result is negative when
        /// reversals exceed claims.
        /// </summary>
        double ITCEarned(string WhereString)
        {
            ClsCompTax clsTax = new ClsCompTax();
            DbConnection MyConn = new DbConnection();
            DataTable DsEntry = new DataTable();

            double Amount = 0;
            double TotalITCEarned = 0;
            double nAnyRITCClaim = 0;

            DsEntry = MyConn.Execute("Select IFNULL(sum(nITCSoldClaim+nITCCommFormIVClm + nITCManuClaim + nITCCommClaim + nITCDealerClaim + nInstallCSClaim + nInstallPreYrClaim + nInstallCurrYrClaim + nInstallAnyYrClaim),0) as `Total`,IFNULL(SUM(nAnyRITCClaim),0) as `nAnyRITCClaim` From tblitcearned Where " + "nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Program.nReturnID + " " + WhereString + "", "DATA");
            if (DsEntry.Rows.Count > 0)
            {
                Amount = Convert.ToDouble(DsEntry.Rows[0]["Total"]);
                nAnyRITCClaim = Convert.ToDouble(DsEntry.Rows[0]["nAnyRITCClaim"]);
            }

            // TotalRITC receives the same WhereString, so both deductions follow the caller's
            // filter.
            TotalITCEarned = Amount - (Convert.ToDouble(nAnyRITCClaim) + Convert.ToDouble(clsTax.TotalRITC(17, WhereString)));
            return TotalITCEarned;
        }

		/// <summary>
		/// Net value of registered VAT goods ('PURREGVATGOODS') plus registered 'PUR' rows of
		/// tblcommagentsalepur. Tax is removed only when nWTIncluded is 1; otherwise Tax and AddTax
		/// are 0 and nAmt counts in full. A tax-inclusive 1120 at 10% plus 2% leaves 1000, and a
		/// tax-exclusive 1000 stays 1000.
		/// </summary>
		public double netPurchaseRegOtherThan(string WhereString)
		{
			//' THIS FUNCTION WILL CALCULATE THE NET PURCHASE
			 
			 
			DbConnection MyConn = new DbConnection();
			DataTable DsEntry = new DataTable();
			double Net = 0;
			double Total = 0;
			string sAgentPurchase = "";

			// IFNULL makes the agent sum 0 when no row matches; the value comes back as a string
			// and is added once, after the loop.
			sAgentPurchase = MyConn.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and  nPeriod = '17' and nReturnID=" + Program.nReturnID + " " + WhereString + " and cDealerType = 'Registered' and cTblID = 'PUR' ");


			DsEntry = MyConn.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax'," + "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt " + " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " + " a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " " + " and  a.cTableid ='PURREGVATGOODS' " + WhereString + "  order By a.nRecid ", "DATA");
			// Each row adds nAmt minus its two rounded tax parts. A row without a commodity match
			// has NULL Tax and AddTax, which reach ClsCommon.val as empty strings.
			for (int i = 0; i < DsEntry.Rows.Count; i++)
				Net = Net + ClsCommon.val(DsEntry.Rows[i]["nAmt"] + "") - (ClsCommon.val(DsEntry.Rows[i]["Tax"] + "") + ClsCommon.val(DsEntry.Rows[i]["AddTax"] + ""));
			Total = Net + ClsCommon.val(sAgentPurchase + "");
			return Total;

		}

        /// <summary>
        /// Repeats the register part of netPurchaseRegOtherThan for rows with cType 'Capital Goods'
        /// only, and adds no agent amount. Its rows are therefore a subset of that method's
        /// register rows for the same WhereString.
        /// </summary>
        double netPurchaseRegCapitalGood(string WhereString)
        {
			//THIS FUNCTION WILL CALCULATE THE NET PURCHASE 


			DbConnection MyConn = new DbConnection();
			DataTable DsEntry = new DataTable();
			double Net = 0;


			// WhereString sits between the cType condition and order By, so it must be empty or
			// start with "and".
			DsEntry = MyConn.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax'," + "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt " + " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " + " a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " " + " and  a.cTableid ='PURREGVATGOODS' and a.cType='Capital Goods' " + WhereString + "  order By a.nRecid ", "DATA");
			for (int i = 0; i < DsEntry.Rows.Count; i++)
				Net = Net + ClsCommon.val(DsEntry.Rows[i]["nAmt"] + "") - (ClsCommon.val(DsEntry.Rows[i]["Tax"] + "") + ClsCommon.val(DsEntry.Rows[i]["AddTax"] + ""));
			return Net;
	    }

		/// <summary>
		/// Net value of registered non-VAT goods ('PURREGNVATGOODS'), using the same per-row rule
		/// and no agent amount.
		/// </summary>
		public double netPurchaseNonVAT(string WhereString)
		{
			//THIS FUNCTION WILL CALCULATE THE NET PURCHASE 


			DbConnection MyConn = new DbConnection();
			DataTable DsEntry = new DataTable();
			double Net = 0;


			DsEntry = MyConn.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax'," + "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt " + " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " +
				" a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " " + " and  a.cTableid ='PURREGNVATGOODS' " + WhereString + "  order By a.nRecid ", "DATA");
			for (int i = 0; i < DsEntry.Rows.Count; i++)
				Net = Net + ClsCommon.val(DsEntry.Rows[i]["nAmt"] + "") - (ClsCommon.val(DsEntry.Rows[i]["Tax"] + "") + ClsCommon.val(DsEntry.Rows[i]["AddTax"] + ""));
			return Net;
		}

		/// <summary>
		/// Net value of unregistered VAT goods ('PURUNREGVATGOODS') plus 'Non Registered' 'PUR'
		/// agent rows. For a tax-exclusive row this keeps nAmt whole, while netPurchase adds tax on
		/// top for the same row.
		/// </summary>
		public double netPurchaseUnRegVAT(string WhereString)
		{
			//' THIS FUNCTION WILL CALCULATE THE NET PURCHASE
			 
			 
			DbConnection MyConn = new DbConnection();
			DataTable DsEntry = new DataTable();
			double Net = 0;
			double Total = 0;
			string sAgentPurchase = "";

			// The 'Non Registered' dealer type selects the agent rows left out of
			// netPurchaseRegOtherThan, which reads the 'Registered' ones.
			sAgentPurchase = MyConn.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and  nPeriod = '17' and nReturnID=" + Program.nReturnID + " " + WhereString + " and cDealerType = 'Non Registered' and cTblID = 'PUR' ");

			DsEntry = MyConn.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax'," + "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt " + " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " +
				" a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " " + " and  a.cTableid ='PURUNREGVATGOODS' " + WhereString + "  order By a.nRecid ", "DATA");
			for (int i = 0; i < DsEntry.Rows.Count; i++)
				Net = Net + ClsCommon.val(DsEntry.Rows[i]["nAmt"] + "") - (ClsCommon.val(DsEntry.Rows[i]["Tax"] + "") + ClsCommon.val(DsEntry.Rows[i]["AddTax"] + ""));
			Total = Net + ClsCommon.val(sAgentPurchase + "");
			return Total;
		}

		/// <summary>
		/// Adds two scalar sums: nPurExe + nPurOth from tbldetailspurreg and nOther from
		/// tblpurinterstate. For example, 400 + 150 and 250 give 800.
		/// </summary>
		double AnyOtherVAT(string WhereString)
		{
			DbConnection MyConn = new DbConnection();
			DataTable DsEntry = new DataTable();
			string sRegister = "";
			string sInterState = "";
			double Total = 0;


			// A NULL in either column of a row drops that row from the SUM; IFNULL covers only the
			// case where no row matches.
			sRegister = MyConn.ExecuteResult("Select IFNULL(SUM(nPurExe + nPurOth),0)  from tbldetailspurreg  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " ");

			sInterState = MyConn.ExecuteResult("Select IFNULL(SUM(nOther),0)  from tblpurinterstate  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " ");


			Total = ClsCommon.val(sRegister + "") + ClsCommon.val(sInterState + "");

			return Total;
		}

		/// <summary>
		/// Same as AnyOtherVAT but over nPurExeN, nPurOthN and nOtherN.
		/// </summary>
		double AnyOtherNonVAT(string WhereString)
		{
			DbConnection MyConn = new DbConnection();

			DataTable DsEntry = new DataTable();
			
			string sRegister = "";
			string sInterState = "";
			double Total = 0;

			sRegister = MyConn.ExecuteResult("Select IFNULL(SUM(nPurExeN + nPurOthN),0)  from tbldetailspurreg  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " ");

			sInterState = MyConn.ExecuteResult("Select IFNULL(SUM(nOtherN),0)  from tblpurinterstate  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " ");


			Total = ClsCommon.val(sRegister + "") + ClsCommon.val(sInterState + "");

			return Total;
		}

		/// <summary>
		/// Uses nSalExe + nSalOth from tbldetailspurreg together with the same nOther interstate
		/// sum as AnyOtherVAT, so the two differ only in the register part.
		/// </summary>
		double AnyOtherVATS(string WhereString)
		{ DbConnection MyConn = new DbConnection();
		  DataTable DsEntry = new DataTable();

		 string sRegister="";
		 string sInterState="";
		  double Total=0;


		  sRegister = MyConn.ExecuteResult("Select IFNULL(SUM(nSalExe + nSalOth),0)  from tbldetailspurreg  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " ");

		  sInterState = MyConn.ExecuteResult("Select IFNULL(SUM(nOther),0)  from tblpurinterstate  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " ");
	      

		  Total = ClsCommon.val(sRegister + "") + ClsCommon.val(sInterState + "");

		  return Total;
	   }
		
        /// <summary>
        /// Uses nSalExeN + nSalOthN together with the same nOtherN interstate sum as
        /// AnyOtherNonVAT.
        /// </summary>
        double AnyOtherNonVATS(string WhereString)
        {DbConnection MyConn = new DbConnection();
		  DataTable DsEntry = new DataTable();
		 
		 string sRegister="";
		 string sInterState="";
		  double Total=0;

		  sRegister = MyConn.ExecuteResult("Select IFNULL(SUM(nSalExeN + nSalOthN),0)  from tbldetailspurreg  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " ");

		  sInterState = MyConn.ExecuteResult("Select IFNULL(SUM(nOtherN),0)  from tblpurinterstate  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " " + WhereString + " ");
	      

		  Total = ClsCommon.val(sRegister + "") + ClsCommon.val(sInterState + "");

		  return Total;
		}
		
		/// <summary>
		/// Net value of unregistered non-VAT goods ('PURUNREGNVATGOODS'), with no agent amount.
		/// </summary>
		public double netPurchaseUnRegNonVAT(string WhereString)
        {
			//' THIS FUNCTION WILL CALCULATE THE NET PURCHASE
           DbConnection MyConn = new DbConnection();
		  DataTable DsEntry = new DataTable();
		 double Net=0;
		  
		  
		  DsEntry = MyConn.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax'," + "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt " + " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where " + 
		  " a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Program.nReturnID + " " + " and  a.cTableid ='PURUNREGNVATGOODS' " + WhereString + "  order By a.nRecid ", "DATA");
		  for (int i = 0; i < DsEntry.Rows.Count; i++)
			  Net = Net + ClsCommon.val(DsEntry.Rows[i]["nAmt"] + "") - (ClsCommon.val(DsEntry.Rows[i]["Tax"] + "") + ClsCommon.val(DsEntry.Rows[i]["AddTax"] + ""));
		  return Net;
		}

		/// <summary>
		/// Adds seven components: TotalTaxTurnPurchase, TotalTaxTurnSaleWithIn and
		/// TotalTaxTransferRight for 17, TotalTaxUnderCST for Program.nPeriod, and the
		/// nPayTaxSourse, nPayXXVIB and nPayOther sums from tbltaxpaycredit. Only the three
		/// tbltaxpaycredit queries use WhereString.
		/// </summary>
		double totalTaxPayable(string WhereString)
		{DbConnection MyConn = new DbConnection();
		ClsCompTax clsTax = new ClsCompTax();
		DataSet DsEntry = new DataSet();
		double TotalTax = 0;
		double TotalTaxWithIn = 0;

		double nTaxUnderCST = 0;
		double TotalTaxTransferRight = 0;

		double nTaxAtSource = 0;
		double nTaxXXVIB = 0;
		double nOtherPM = 0;
		double FinalTax = 0;


		TotalTax = Convert.ToDouble(clsTax.TotalTaxTurnPurchase(17));

		TotalTaxWithIn = Convert.ToDouble(clsTax.TotalTaxTurnSaleWithIn(17));

		TotalTaxTransferRight = Convert.ToDouble(clsTax.TotalTaxTransferRight(17));

		nTaxAtSource = Convert.ToDouble(MyConn.ExecuteResult("Select IFNULL(SUM(nPayTaxSourse),0) From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Program.nReturnID + " " + WhereString + " "));

		nTaxUnderCST = Convert.ToDouble(clsTax.TotalTaxUnderCST(Program.nPeriod));

		nTaxXXVIB = Convert.ToDouble(MyConn.ExecuteResult("Select IFNULL(SUM(nPayXXVIB),0) From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Program.nReturnID + " " + WhereString + " "));

		nOtherPM = Convert.ToDouble(MyConn.ExecuteResult("Select IFNULL(SUM(nPayOther),0) From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Program.nReturnID +" " + WhereString + " "));

		// For example, 1000 + 500 + 0 + 50 + 200 + 0 + 25 gives 1775.
		FinalTax = TotalTax + TotalTaxWithIn + TotalTaxTransferRight + nTaxAtSource + nTaxUnderCST + nTaxXXVIB +  nOtherPM;

		return FinalTax;
		}
	}
}
