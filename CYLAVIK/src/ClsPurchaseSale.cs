/*
 * Works out purchase and sales totals for one tax return. Each total comes from database queries
 * whose rows are added up in C#, and tax-inclusive amounts usually have their embedded tax taken
 * out first. Most totals have three overloads. The no-argument form filters on the current office,
 * the one-string form adds the period from CYLAVIK.Forms.Program, and the full form builds and
 * runs the SQL. Every query reads the dealer code, financial year, return and period from static
 * fields on CYLAVIK.Forms.Program, so those must be set before any call. Each call opens its own
 * DbConnection and keeps nothing afterwards.
 */
using System; 
using System.Data; 
using System.Windows.Forms; 

namespace CYLAVIK 
{ 
	/// <summary>
	/// Has no fields, so a result depends only on the Program fields and the database rows at the
	/// time of the call. Most categories come in three forms: a plain one, a G form that reads a
	/// different amount column, and an R form that adds up return columns with no tax arithmetic.
	/// The InterStatePurchase methods return the raw text from ExecuteResult, and every other
	/// method returns a double.
	/// </summary>
	class ClsPurchaseSale 
	{ 
		/// <summary>
		/// The default filter is the current office. It starts with "and" because every query
		/// appends WhereString right after another condition, so a fragment built by a caller must
		/// also begin with "and".
		/// </summary>
		public double PurchaseRegisteredVAT() 
		{ 
			return PurchaseRegisteredVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		/// <summary>
		/// Convert.ToInt32 turns Program.nPeriod into the period number and throws if that value
		/// cannot be read as a whole number. The full overload lets a caller total another period
		/// of the same return.
		/// </summary>
		public double PurchaseRegisteredVAT(string WhereString) 
		{ 
			return PurchaseRegisteredVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up registered purchases for the current dealer, year, period and return from two
		/// sources: agent purchases in tblcommagentsalepur and tblpurunregister rows tagged
		/// PURREGVATGOODS. Tax-inclusive rows have their embedded tax taken out.
		/// </summary>
		public double PurchaseRegisteredVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double AgentPur = 0; 
			double amt = 0; 
			// IFNULL makes the agent total 0 rather than NULL when no agent row matches. Only rows
			// with dealer type Registered and tag PUR are counted.
			AgentPur = ClsCommon.val(myConnection.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and nPeriod =" + nPeriod + " and nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and cDealerType = 'Registered' and cTblID = 'PUR' ")); 
			// Each row puts nAmt in amt1 when nWTIncluded is 1, in amt2 when it is 0, and in
			// neither column for any other flag value. Tax and AddTax split an inclusive amount by
			// the commodity rates from tblcommoditydetails, and the database rounds them. Example:
			// nAmt 1150 with cRate 12.5 and cAddRate 2.5 gives Tax round(1150*12.5/115) = 125 and
			// AddTax round(1150*2.5/115) = 25.
			dt = myConnection.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURREGVATGOODS' " + WhereString + " ", "DATA"); 
			// With no matching rows, Count - 1 is -1 and the body never runs, so the result is the
			// agent total alone.
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				// Takes the embedded taxes off the inclusive part and adds the exclusive part
				// unchanged. The row above adds 1150 - (125 + 25) = 1000. A row with nWTIncluded 0
				// and nAmt 800 adds 800, because its Tax and AddTax are 0.
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			// The agent total is turned into text and parsed again by ClsCommon.val before it is
			// added to the row total.
			double PurVAT = amt + ClsCommon.val(AgentPur + ""); 
			return PurVAT; 
		} 
		public double PurchaseRegisteredGVAT() 
		{ 
			return PurchaseRegisteredGVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchaseRegisteredGVAT(string WhereString) 
		{ 
			return PurchaseRegisteredGVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// G form of the registered VAT purchase figure. The inclusive/exclusive split is applied
		/// to nGPurchase, but Tax and AddTax are still worked out from nAmt. With nGPurchase 1200,
		/// nAmt 1150 and the rates above, an inclusive row adds 1200 - 150 = 1050.
		/// </summary>
		public double PurchaseRegisteredGVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			// The row query runs before the auto-calculation check, so its rows are fetched
			// whether or not the agent total is added.
			dt = myConnection.Execute("Select if(nWTIncluded=1,nGPurchase,0) as `amt1` , if(nWTIncluded=0,nGPurchase,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURREGVATGOODS' " + WhereString + " ", "DATA"); 
			// When nAutoCal is 1, agent purchases are left out. Any other value adds them to amt
			// before the row loop.
			if (CYLAVIK.Forms.Program.nAutoCal == 1) 
			{ 
			} 
			else 
			{ 
				double AgentPur = 0; 
				// The agent nNet values are totalled with IFNULL, which gives 0 when nothing
				// matches. The caller's WhereString filters them as well.
				AgentPur = ClsCommon.val(myConnection.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and nPeriod =" + nPeriod + " and nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and cDealerType = 'Registered' ")); 
				amt = amt + AgentPur; 
			} 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double PurchaseRegisteredRVAT() 
		{ 
			return PurchaseRegisteredRVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchaseRegisteredRVAT(string WhereString) 
		{ 
			return PurchaseRegisteredRVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Returns on registered VAT purchases. Adds up nRPurchase over PURREGVATGOODS rows with no
		/// tax adjustment and no commodity join, so commodity rates play no part.
		/// </summary>
		public double PurchaseRegisteredRVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select nRPurchase  From tblpurunregister as a  Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURREGVATGOODS' " + WhereString + " ", "DATA"); 
			// An empty result gives 0.
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nRPurchase"] + ""); 
			} 
			return amt; 
		} 
		public double PurchaseRegisteredNonVAT() 
		{ 
			return PurchaseRegisteredNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchaseRegisteredNonVAT(string WhereString) 
		{ 
			return PurchaseRegisteredNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Uses the same rate-based arithmetic as PurchaseRegisteredVAT on rows tagged
		/// PURREGNVATGOODS. No agent purchases are added.
		/// </summary>
		public double PurchaseRegisteredNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURREGNVATGOODS'" + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				// Same calculation as the registered VAT row: the inclusive amount less rate-based
				// Tax and AddTax, plus any exclusive amount.
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double PurchaseRegisteredGNonVAT() 
		{ 
			return PurchaseRegisteredGNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchaseRegisteredGNonVAT(string WhereString) 
		{ 
			return PurchaseRegisteredGNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// G form for PURREGNVATGOODS rows. nGPurchase is split by nWTIncluded while the tax
		/// subtracted comes from nAmt, and there is no agent part or nAutoCal check.
		/// </summary>
		public double PurchaseRegisteredGNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nGPurchase,0) as `amt1` , if(nWTIncluded=0,nGPurchase,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURREGNVATGOODS'" + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double PurchaseRegisteredRNonVAT() 
		{ 
			return PurchaseRegisteredRNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchaseRegisteredRNonVAT(string WhereString) 
		{ 
			return PurchaseRegisteredRNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nRPurchase over PURREGNVATGOODS rows without any tax arithmetic.
		/// </summary>
		public double PurchaseRegisteredRNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select nRPurchase From tblpurunregister as a Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURREGNVATGOODS'" + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nRPurchase"] + ""); 
			} 
			return amt; 
		} 
		public string InterStatePurchaseGVAT() 
		{ 
			return InterStatePurchaseGVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public string InterStatePurchaseGVAT(string WhereString) 
		{ 
			return InterStatePurchaseGVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds the seven columns nPurRByTr through nPurREXUP over every matching tblpurinterstate
		/// row. The result is handed back exactly as ExecuteResult returns it, so the caller must
		/// parse it.
		/// </summary>
		public string InterStatePurchaseGVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			string VAT = ""; 
			// This SUM has no IFNULL, so the database yields NULL when no row matches. What the
			// caller receives in that case depends on ExecuteResult.
			VAT = myConnection.ExecuteResult("Select sum(nPurRByTr + nPurRPrin + nPurRImport +  nPurRExport + nPurRTaxable + nPurRAnyO + nPurREXUP) as `VAT` From tblpurinterstate  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " " + WhereString + " "); 
			return VAT; 
		} 
		public string InterStatePurchaseRVAT() 
		{ 
			return InterStatePurchaseRVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public string InterStatePurchaseRVAT(string WhereString) 
		{ 
			return InterStatePurchaseRVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Same shape as InterStatePurchaseGVAT, over the seven columns nPurRByTrN through
		/// nPurREXUPN.
		/// </summary>
		public string InterStatePurchaseRVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			string VAT = ""; 
			VAT = myConnection.ExecuteResult("Select sum(nPurRByTrN + nPurRPrinN + nPurRImportN +  nPurRExportN + nPurRTaxableN + nPurRAnyON + nPurREXUPN) as `VAT` From tblpurinterstate  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " " + WhereString + " "); 
			return VAT; 
		} 
		public string InterStatePurchaseGVATN() 
		{ 
			return InterStatePurchaseGVATN("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public string InterStatePurchaseGVATN(string WhereString) 
		{ 
			return InterStatePurchaseGVATN(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds the seven columns nPurNByTr through nPurNEXUP. IFNULL makes the database return 0
		/// rather than NULL when no tblpurinterstate row matches.
		/// </summary>
		public string InterStatePurchaseGVATN(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			string VAT = ""; 
			VAT = myConnection.ExecuteResult("Select  IFNULL(SUM(nPurNByTr + nPurNPrin + nPurNImport +  nPurNExport + nPurNTaxable + nPurNAnyO + nPurNEXUP),0) as `VAT` From tblpurinterstate  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " " + WhereString + " "); 
			return VAT; 
		} 
		public string InterStatePurchaseRVATN() 
		{ 
			return InterStatePurchaseRVATN("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public string InterStatePurchaseRVATN(string WhereString) 
		{ 
			return InterStatePurchaseRVATN(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds the seven columns nPurNByTrN through nPurNEXUPN. IFNULL likewise turns an empty
		/// match into 0.
		/// </summary>
		public string InterStatePurchaseRVATN(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			string VAT = ""; 
			VAT = myConnection.ExecuteResult("Select  IFNULL(SUM(nPurNByTrN + nPurNPrinN + nPurNImportN +  nPurNExportN + nPurNTaxableN + nPurNAnyON + nPurNEXUPN),0) as `VAT` From tblpurinterstate  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " " + WhereString + " "); 
			return VAT; 
		} 
		public double PurchaseUnRegisteredVAT() 
		{ 
			return PurchaseUnRegisteredVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchaseUnRegisteredVAT(string WhereString) 
		{ 
			return PurchaseUnRegisteredVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Counterpart of PurchaseRegisteredVAT for unregistered sellers. Agent purchases are
		/// filtered to dealer type Non Registered with tag PUR, and rows come from
		/// PURUNREGVATGOODS.
		/// </summary>
		public double PurchaseUnRegisteredVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double AgentPur = 0; 
			double amt = 0; 
			// The caller's WhereString also filters the agent total, so a narrower filter shrinks
			// both parts of the result.
			AgentPur = ClsCommon.val(myConnection.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and nPeriod =" + nPeriod + " and nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and cDealerType = 'Non Registered' and cTblID = 'PUR' ")); 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURUNREGVATGOODS' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				// Each row adds its inclusive amount less Tax and AddTax, plus its exclusive
				// amount.
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			// Here AgentPur is added directly, without the text round trip used in
			// PurchaseRegisteredVAT.
			double PurVAT = amt + AgentPur; 
			return PurVAT; 
		} 
		public double PurchaseUnRegisteredGVAT() 
		{ 
			return PurchaseUnRegisteredGVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchaseUnRegisteredGVAT(string WhereString) 
		{ 
			return PurchaseUnRegisteredGVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// G form for unregistered sellers. The agent total is fetched before the row query, and
		/// only when nAutoCal is not 1.
		/// </summary>
		public double PurchaseUnRegisteredGVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			// An nAutoCal value of 1 leaves amt at 0 going into the row loop.
			if (CYLAVIK.Forms.Program.nAutoCal == 1) 
			{ 
			} 
			else 
			{ 
				double AgentPur = 0; 
				AgentPur = ClsCommon.val(myConnection.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and nPeriod =" + nPeriod + " and nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + " and cDealerType = 'Non Registered' and cTblID = 'PUR' ")); 
				amt = amt + AgentPur; 
			} 
			// Rows come from PURUNREGVATGOODS. nGPurchase is split by nWTIncluded, while the tax
			// taken off is computed from nAmt and the commodity rates.
			dt = myConnection.Execute("Select if(nWTIncluded=1,nGPurchase,0) as `amt1` , if(nWTIncluded=0,nGPurchase,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURUNREGVATGOODS' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double PurchaseUnRegisteredRVAT() 
		{ 
			return PurchaseUnRegisteredRVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchaseUnRegisteredRVAT(string WhereString) 
		{ 
			return PurchaseUnRegisteredRVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nRPurchase over PURUNREGVATGOODS rows.
		/// </summary>
		public double PurchaseUnRegisteredRVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select nRPurchase   From tblpurunregister as a  Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURUNREGVATGOODS' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nRPurchase"] + ""); 
			} 
			return amt; 
		} 
		public double PurchasePrincipalAC() 
		{ 
			return PurchasePrincipalAC("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchasePrincipalAC(string WhereString) 
		{ 
			return PurchasePrincipalAC(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Purchases tagged PURPRINCIPALAC with cGType VAT. Unlike the register figures, the tax
		/// removed is each row's stored nTax and nATax, not an amount derived from commodity rates.
		/// </summary>
		public double PurchasePrincipalAC(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			double amt1 = 0; 
			// nTax and nATax are read for every row, including exclusive ones. On exclusive rows
			// they can only push the zero amt1 below zero, and the clamp below absorbs that.
			dt = myConnection.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, nTax, nATax  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURPRINCIPALAC' and a.cGType = 'VAT' " + WhereString + " ", "DATA"); 
			// An empty result skips the loop and returns 0.
			for (int i = 0; i < dt.Rows.Count; i++) 
			{           
				amt1 = ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["nTax"] + "") + ClsCommon.val(dt.Rows[i]["nATax"] + "")); 
				// Each row's taxed part is floored at zero, so it can never reduce the total. An
				// exclusive row has amt1 0, and 0 - (nTax + nATax) would be negative. An inclusive
				// row with amt1 100, nTax 80 and nATax 30 gives -10. Both become 0, and then amt2
				// is added.
				if (amt1 < 0) amt1 = 0; 
				amt = amt + amt1 + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double PurchasePrincipalGAC() 
		{ 
			return PurchasePrincipalGAC("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchasePrincipalGAC(string WhereString) 
		{ 
			return PurchasePrincipalGAC(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Same clamped arithmetic over nGPurchase instead of nAmt, still subtracting the stored
		/// nTax and nATax. Only PURPRINCIPALAC rows with cGType VAT count.
		/// </summary>
		public double PurchasePrincipalGAC(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			double amt1 = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nGPurchase,0) as `amt1` , if(nWTIncluded=0,nGPurchase,0) as `amt2`, nTax, nATax  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURPRINCIPALAC' and a.cGType = 'VAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i < dt.Rows.Count; i++) 
			{           
				// Example: nGPurchase 1200 on an inclusive row with nTax 150 and nATax 30 adds
				// 1020. The same figures on an exclusive row add 1200.
				amt1 = ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["nTax"] + "") + ClsCommon.val(dt.Rows[i]["nATax"] + "")); 
				if (amt1 < 0) amt1 = 0; 
				amt = amt + amt1 + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double PurchasePrincipalRAC() 
		{ 
			return PurchasePrincipalRAC("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchasePrincipalRAC(string WhereString) 
		{ 
			return PurchasePrincipalRAC(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nRPurchase for PURPRINCIPALAC rows with cGType VAT, with no tax arithmetic.
		/// </summary>
		public double PurchasePrincipalRAC(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select nRPurchase  From tblpurunregister as a  Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURPRINCIPALAC' and a.cGType = 'VAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nRPurchase"] + ""); 
			} 
			return amt; 
		} 
		public double PurchasePrincipalACNONVAT() 
		{ 
			return PurchasePrincipalACNONVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchasePrincipalACNONVAT(string WhereString) 
		{ 
			return PurchasePrincipalACNONVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Clamped stored-tax arithmetic over nAmt for PURPRINCIPALAC rows whose cGType is the text
		/// Non VAT, space included.
		/// </summary>
		public double PurchasePrincipalACNONVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			double amt1 = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, nTax, nATax  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURPRINCIPALAC' and a.cGType = 'Non VAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i < dt.Rows.Count; i++) 
			{ 
				amt1 = ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["nTax"] + "") + ClsCommon.val(dt.Rows[i]["nATax"] + "")); 
				// As in the VAT form, a negative inclusive part becomes 0 before the exclusive
				// amount is added.
				if (amt1 < 0) amt1 = 0; 
				amt = amt + amt1 + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double PurchasePrincipalGACNONVAT() 
		{ 
			return PurchasePrincipalGACNONVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchasePrincipalGACNONVAT(string WhereString) 
		{ 
			return PurchasePrincipalGACNONVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Reads nGPurchase for cGType Non VAT rows and subtracts the stored nTax and nATax,
		/// clamping each row at zero.
		/// </summary>
		public double PurchasePrincipalGACNONVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			double amt1 = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nGPurchase,0) as `amt1` , if(nWTIncluded=0,nGPurchase,0) as `amt2`, nTax, nATax  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURPRINCIPALAC' and a.cGType = 'Non VAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i < dt.Rows.Count; i++) 
			{ 
				amt1 = ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["nTax"] + "") + ClsCommon.val(dt.Rows[i]["nATax"] + "")); 
				if (amt1 < 0) amt1 = 0; 
				amt = amt + amt1 + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double PurchasePrincipalRACNONVAT() 
		{ 
			return PurchasePrincipalRACNONVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchasePrincipalRACNONVAT(string WhereString) 
		{ 
			return PurchasePrincipalRACNONVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nRPurchase for PURPRINCIPALAC rows with cGType Non VAT.
		/// </summary>
		public double PurchasePrincipalRACNONVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select nRPurchase  From tblpurunregister as a  Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURPRINCIPALAC' and a.cGType = 'Non VAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nRPurchase"] + ""); 
			} 
			return amt; 
		} 
		public double PurchaseUnRegisteredNonVAT() 
		{ 
			return PurchaseUnRegisteredNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchaseUnRegisteredNonVAT(string WhereString) 
		{ 
			return PurchaseUnRegisteredNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Rate-based arithmetic over nAmt for rows tagged PURUNREGNVATGOODS. No agent purchases
		/// are included.
		/// </summary>
		public double PurchaseUnRegisteredNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURUNREGNVATGOODS' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double PurchaseUnRegisteredGNonVAT() 
		{ 
			return PurchaseUnRegisteredGNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchaseUnRegisteredGNonVAT(string WhereString) 
		{ 
			return PurchaseUnRegisteredGNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Reads nGPurchase for PURUNREGNVATGOODS rows while deducting tax computed from nAmt and
		/// the commodity rates.
		/// </summary>
		public double PurchaseUnRegisteredGNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nGPurchase,0) as `amt1` , if(nWTIncluded=0,nGPurchase,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURUNREGNVATGOODS' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double PurchaseUnRegisteredRNonVAT() 
		{ 
			return PurchaseUnRegisteredRNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double PurchaseUnRegisteredRNonVAT(string WhereString) 
		{ 
			return PurchaseUnRegisteredRNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nRPurchase over PURUNREGNVATGOODS rows.
		/// </summary>
		public double PurchaseUnRegisteredRNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select nRPurchase   From tblpurunregister as a  Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='PURUNREGNVATGOODS' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nRPurchase"] + ""); 
			} 
			return amt; 
		} 
		public string InterStatePurchaseVAT() 
		{ 
			return InterStatePurchaseVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public string InterStatePurchaseVAT(string WhereString) 
		{ 
			return InterStatePurchaseVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds the seven tblpurinterstate columns nPurByTr through nPurEx for each matching row
		/// and returns the text ExecuteResult produces, without parsing it.
		/// </summary>
		public string InterStatePurchaseVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			string VAT = ""; 
			VAT = myConnection.ExecuteResult("Select (nPurByTr + nPurPrin + nPurImport +  nPurExport + nTaxable + nOther + nPurEx) as `VAT` From tblpurinterstate  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " " + WhereString + " "); 
			return VAT; 
		} 
		public string InterStatePurchaseNONVAT() 
		{ 
			return InterStatePurchaseNONVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public string InterStatePurchaseNONVAT(string WhereString) 
		{ 
			return InterStatePurchaseNONVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds the seven columns nPurByTrN through nPurExN over matching rows. Unlike the other
		/// interstate purchase queries, it also filters on nReturnID. The text result is returned
		/// unparsed.
		/// </summary>
		public string InterStatePurchaseNONVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			string VAT = ""; 
			VAT = myConnection.ExecuteResult("Select sum(nPurByTrN + nPurPrinN + nPurImportN +  nPurExportN + nTaxableN + nOtherN + nPurExN) as `NONVAT` From tblpurinterstate  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " "); 
			return VAT; 
		} 
		public double SalesAgTaxIncRegVAT() 
		{ 
			return SalesAgTaxIncRegVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncRegVAT(string WhereString) 
		{ 
			return SalesAgTaxIncRegVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Sales counterpart of the registered purchase figure. It adds agent sales tagged SALE,
		/// for any dealer type, to the SaleVatGoods rows of tbltaxinterstatesales with cTraType
		/// Registered.
		/// </summary>
		public double SalesAgTaxIncRegVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double AgentSale = 0; 
			double amt = 0; 
			// IFNULL gives 0 when there are no SALE agent rows. The caller's WhereString filters
			// this total too.
			AgentSale = ClsCommon.val(myConnection.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and nPeriod =" + nPeriod + " and nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + "  and cTblID = 'SALE' ")); 
			// Tax and AddTax come from nNetSale with the commodity's cRate and cAddRate. Example:
			// nNetSale 1125 at cRate 12.5 and cAddRate 0 gives Tax 125 and AddTax 0, so the row
			// adds 1000.
			dt = myConnection.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			// The final figure is the row total plus the agent total, each counted once.
			double SalVAT = amt + AgentSale; 
			return SalVAT; 
		} 
		public double SalesAgTaxIncGRegVAT() 
		{ 
			return SalesAgTaxIncGRegVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncGRegVAT(string WhereString) 
		{ 
			return SalesAgTaxIncGRegVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// G form of the registered VAT sales figure. When nAutoCal is not 1, the SALE agent total
		/// is added first. Rows then add nSaleAmt, split by nWTIncluded, less tax computed from
		/// nNetSale.
		/// </summary>
		public double SalesAgTaxIncGRegVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			if (CYLAVIK.Forms.Program.nAutoCal == 1) 
			{ 
			} 
			else 
			{ 
				double AgentSale = 0; 
				AgentSale = ClsCommon.val(myConnection.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and nPeriod =" + nPeriod + " and nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + "  and cTblID = 'SALE' ")); 
				amt = amt + AgentSale; 
			} 
			// Example: nSaleAmt 1200 and nNetSale 1125 at cRate 12.5 and cAddRate 0 make an
			// inclusive row add 1200 - 125 = 1075.
			dt = myConnection.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SalesAgTaxIncRRegVAT() 
		{ 
			return SalesAgTaxIncRRegVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncRRegVAT(string WhereString) 
		{ 
			return SalesAgTaxIncRRegVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nSaleReturn for SaleVatGoods rows with cTraType Registered.
		/// </summary>
		public double SalesAgTaxIncRRegVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select nSaleReturn  From tbltaxinterstatesales as a  Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nSaleReturn"] + ""); 
			} 
			return amt; 
		} 
		public double SalesAgTaxIncRegNonVAT() 
		{ 
			return SalesAgTaxIncRegNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncRegNonVAT(string WhereString) 
		{ 
			return SalesAgTaxIncRegNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Covers SaleVatGoods rows whose cTraType is UnRegistered, using nNetSale and the
		/// rate-based tax. No agent sales are added.
		/// </summary>
		public double SalesAgTaxIncRegNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='UnRegistered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SalesAgTaxIncRegGNonVAT() 
		{ 
			return SalesAgTaxIncRegGNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncRegGNonVAT(string WhereString) 
		{ 
			return SalesAgTaxIncRegGNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Reads nSaleAmt for SaleVatGoods rows with cTraType UnRegistered, with the tax still
		/// computed from nNetSale.
		/// </summary>
		public double SalesAgTaxIncRegGNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='UnRegistered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SalesAgTaxIncRegRNonVAT() 
		{ 
			return SalesAgTaxIncRegRNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncRegRNonVAT(string WhereString) 
		{ 
			return SalesAgTaxIncRegRNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nSaleReturn for SaleVatGoods rows with cTraType UnRegistered.
		/// </summary>
		public double SalesAgTaxIncRegRNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select  nSaleReturn  From tbltaxinterstatesales as a  Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='UnRegistered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nSaleReturn"] + ""); 
			} 
			return amt; 
		} 
		public double SalesAgTaxIncUnRegVAT() 
		{ 
			return SalesAgTaxIncUnRegVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncUnRegVAT(string WhereString) 
		{ 
			return SalesAgTaxIncUnRegVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Covers SaleNonVatGoods rows with cTraType Registered, net of the rate-based tax on
		/// nNetSale.
		/// </summary>
		public double SalesAgTaxIncUnRegVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and  a.cTableId ='SaleNonVatGoods' and a.cTraType ='Registered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SalesAgTaxIncUnGRegVAT() 
		{ 
			return SalesAgTaxIncUnGRegVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncUnGRegVAT(string WhereString) 
		{ 
			return SalesAgTaxIncUnGRegVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Reads nSaleAmt for SaleNonVatGoods rows with cTraType Registered, with the tax computed
		/// from nNetSale.
		/// </summary>
		public double SalesAgTaxIncUnGRegVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and  a.cTableId ='SaleNonVatGoods' and a.cTraType ='Registered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SalesAgTaxIncUnRRegVAT() 
		{ 
			return SalesAgTaxIncUnRRegVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncUnRRegVAT(string WhereString) 
		{ 
			return SalesAgTaxIncUnRRegVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nSaleReturn for SaleNonVatGoods rows with cTraType Registered.
		/// </summary>
		public double SalesAgTaxIncUnRRegVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select  nSaleReturn   From tbltaxinterstatesales as a  Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and  a.cTableId ='SaleNonVatGoods' and a.cTraType ='Registered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nSaleReturn"] + ""); 
			} 
			return amt; 
		} 
		public double SalesAgTaxIncUnRegNonVAT() 
		{ 
			return SalesAgTaxIncUnRegNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncUnRegNonVAT(string WhereString) 
		{ 
			return SalesAgTaxIncUnRegNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Covers SaleNonVatGoods rows with cTraType UnRegistered, net of the rate-based tax on
		/// nNetSale.
		/// </summary>
		public double SalesAgTaxIncUnRegNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='SaleNonVatGoods' and a.cTraType ='UnRegistered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SalesAgTaxIncUnGRegNonVAT() 
		{ 
			return SalesAgTaxIncUnGRegNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncUnGRegNonVAT(string WhereString) 
		{ 
			return SalesAgTaxIncUnGRegNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Reads nSaleAmt for SaleNonVatGoods rows with cTraType UnRegistered, with the tax
		/// computed from nNetSale.
		/// </summary>
		public double SalesAgTaxIncUnGRegNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='SaleNonVatGoods' and a.cTraType ='UnRegistered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + "") + ClsCommon.val(dt.Rows[i]["AddTax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SalesAgTaxIncUnRRegNonVAT() 
		{ 
			return SalesAgTaxIncUnRRegNonVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalesAgTaxIncUnRRegNonVAT(string WhereString) 
		{ 
			return SalesAgTaxIncUnRRegNonVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nSaleReturn for SaleNonVatGoods rows with cTraType UnRegistered.
		/// </summary>
		public double SalesAgTaxIncUnRRegNonVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select  nSaleReturn  From tbltaxinterstatesales as a  Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cTableId ='SaleNonVatGoods' and a.cTraType ='UnRegistered' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nSaleReturn"] + ""); 
			} 
			return amt; 
		} 
		public double TaxableInterStateSale() 
		{ 
			return TaxableInterStateSale("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		/// <summary>
		/// Has no period overload and always puts Program.nPeriod into the SQL text as it stands.
		/// Rows tagged GrdTaxInStatesaleVAT or GrdTaxInStatesaleNVAT both count. The only rate used
		/// is nRate from the sales row itself, with no commodity join.
		/// </summary>
		public double TaxableInterStateSale(string WhereString) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			// Tax is worked on the sale less its returns, while amt1 is the full nSaleAmt.
			// Example: nSaleAmt 1100, nSaleReturn 50 and nRate 5 give Tax round(1050*5/105) = 50,
			// so the row adds 1100 - 50 = 1050.
			dt = myConnection.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(nWTIncluded=1,((nSaleAmt-nSaleReturn) *nRate/(100+nRate)),0)) as `Tax`  From tbltaxinterstatesales  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + CYLAVIK.Forms.Program.nPeriod + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and cTableId ='GrdTaxInStatesaleVAT' or nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + CYLAVIK.Forms.Program.nPeriod + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and cTableId ='GrdTaxInStatesaleNVAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				// There is no additional tax here, so only Tax comes off the inclusive part.
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SaleInterStateVATGoods() 
		{ 
			return SaleInterStateVATGoods("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SaleInterStateVATGoods(string WhereString) 
		{ 
			return SaleInterStateVATGoods(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds two parts. The first is GrdTaxInStatesaleVAT rows of tbltaxinterstatesales with the
		/// nRate tax taken out of inclusive nNetSale. The second is the sum of nine
		/// tblinterstatesales columns, nNExport through nNEXUPAC, for the same dealer, year, period
		/// and return.
		/// </summary>
		public double SaleInterStateVATGoods(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			string ExSale = ""; 
			double amt = 0; 
			double amt1 = 0; 
			// Example: nNetSale 1050 at nRate 5 gives Tax round(1050*5/105) = 50, so an inclusive
			// row adds 1000 and an exclusive row adds the full 1050.
			dt = myConnection.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(nWTIncluded=1,(nNetSale *nRate/(100+nRate)),0)) as `Tax`  From tbltaxinterstatesales  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and cTableId ='GrdTaxInStatesaleVAT'", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			// SUM yields NULL when tblinterstatesales has no matching row. The text then goes
			// through ClsCommon.val like every other value here.
			ExSale = myConnection.ExecuteResult("Select sum(nNExport + nNImort + nNOutside + nNUnderH + nNUnderI + nNUnderF + nNUSCEI + nNUSCEII+nNEXUPAC)  From tblinterstatesales Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " "); 
			// amt is turned into text and parsed back before the two parts are added.
			amt1 = ClsCommon.val(ExSale + "") + ClsCommon.val("" + amt); 
			return amt1; 
		} 
		public double SaleInterStateGVATGoods() 
		{ 
			return SaleInterStateGVATGoods("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SaleInterStateGVATGoods(string WhereString) 
		{ 
			return SaleInterStateGVATGoods(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// nSaleAmt drives the split while the tax removed is still computed from nNetSale. The
		/// second part adds the nine gross columns nExport through nGEXUPAC of tblinterstatesales.
		/// </summary>
		public double SaleInterStateGVATGoods(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			string ExSaleG = ""; 
			double amt = 0; 
			double amt1 = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(nWTIncluded=1,(nNetSale *nRate/(100+nRate)),0)) as `Tax`  From tbltaxinterstatesales  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and cTableId ='GrdTaxInStatesaleVAT'", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			// The caller's WhereString filters this second query as well.
			ExSaleG = myConnection.ExecuteResult("Select sum(nExport + nImport + nOutside + nUFormH + nUFormI + nUFormF + nS56CEI + nS56CEII+nGEXUPAC)  From tblinterstatesales Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " "); 
			amt1 = ClsCommon.val(ExSaleG + "") + ClsCommon.val("" + amt); 
			return amt1; 
		} 
		public double SaleInterStateRVATGoods() 
		{ 
			return SaleInterStateRVATGoods("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SaleInterStateRVATGoods(string WhereString) 
		{ 
			return SaleInterStateRVATGoods(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Return figure: nSaleReturn of GrdTaxInStatesaleVAT rows plus the nine tblinterstatesales
		/// return columns nRExport through nREXUPAC, with no tax taken out of either.
		/// </summary>
		public double SaleInterStateRVATGoods(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			string ExSaleR = ""; 
			double amt = 0; 
			double amt1 = 0; 
			dt = myConnection.Execute("Select nSaleReturn  From tbltaxinterstatesales  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " and cTableId ='GrdTaxInStatesaleVAT'", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nSaleReturn"] + ""); 
			} 
			ExSaleR = myConnection.ExecuteResult("Select sum(nRExport + nRImort + nROutside + nRUnderH + nRUnderI + nRUnderF + nRUSCEI + nRUSCEII+nREXUPAC)  From tblinterstatesales Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " "); 
			amt1 = ClsCommon.val(ExSaleR + "") + ClsCommon.val("" + amt); 
			return amt1; 
		} 
		public double SaleInterStateNonVATGoods() 
		{ 
			return SaleInterStateNonVATGoods("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SaleInterStateNonVATGoods(string WhereString) 
		{ 
			return SaleInterStateNonVATGoods(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Uses only GrdTaxInStatesaleNVAT rows, with no tblinterstatesales part. amt1 is nSaleAmt,
		/// and the tax is worked on nSaleAmt less nSaleReturn, as in TaxableInterStateSale.
		/// </summary>
		public double SaleInterStateNonVATGoods(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			// WhereString sits in the middle of the AND chain here, which works only because the
			// fragment itself starts with "and".
			dt = myConnection.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(nWTIncluded=1,((nSaleAmt-nSaleReturn) *nRate/(100+nRate)),0)) as `Tax`  From tbltaxinterstatesales  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " " + WhereString + " and  nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and cTableId ='GrdTaxInStatesaleNVAT'", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SaleInterStateGNonVATGoods() 
		{ 
			return SaleInterStateGNonVATGoods("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SaleInterStateGNonVATGoods(string WhereString) 
		{ 
			return SaleInterStateGNonVATGoods(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Splits nNetSale by nWTIncluded but takes the tax from nSaleAmt less nSaleReturn.
		/// Example: nNetSale 1000, nSaleAmt 1050, nSaleReturn 0 and nRate 5 give Tax 50, so an
		/// inclusive row adds 950.
		/// </summary>
		public double SaleInterStateGNonVATGoods(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select if(nWTIncluded=1,nNetSale,0) as `amt1` , if(nWTIncluded=0,nNetSale,0) as `amt2`, round(if(nWTIncluded=1,((nSaleAmt-nSaleReturn) *nRate/(100+nRate)),0)) as `Tax`  From tbltaxinterstatesales  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " " + WhereString + " and  nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and cTableId ='GrdTaxInStatesaleNVAT'", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + (ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["Tax"] + ""))) + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SaleInterStateRNonVATGoods() 
		{ 
			return SaleInterStateRNonVATGoods("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SaleInterStateRNonVATGoods(string WhereString) 
		{ 
			return SaleInterStateRNonVATGoods(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nSaleReturn for GrdTaxInStatesaleNVAT rows.
		/// </summary>
		public double SaleInterStateRNonVATGoods(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select nSaleReturn  From tbltaxinterstatesales  Where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = " + nPeriod + " " + WhereString + " and  nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and cTableId ='GrdTaxInStatesaleNVAT'", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nSaleReturn"] + ""); 
			} 
			return amt; 
		} 
		public double SalePrincipalGAC() 
		{ 
			return SalePrincipalGAC("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalePrincipalGAC(string WhereString) 
		{ 
			return SalePrincipalGAC(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Principal sales of goods type VAT from tblsaleprincipal. nGross goes to amt1 when
		/// cTaxIncluded is the text 1 and to amt2 when it is 0. The stored nTaxAmt and nAddTaxAmt
		/// come off amt1.
		/// </summary>
		public double SalePrincipalGAC(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			double amt1 = 0; 
			// cTaxIncluded is compared with the quoted texts '1' and '0'. A row holding any other
			// value adds nothing.
			dt = myConnection.Execute("Select if(cTaxIncluded ='1' ,nGross,0) as `amt1` , if(cTaxIncluded = '0',nGross,0) as `amt2`, nTaxAmt, nAddTaxAmt  From tblsaleprincipal as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cGoodsType ='VAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i < dt.Rows.Count; i++) 
			{           
				amt1 = ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["nTaxAmt"] + "") + ClsCommon.val(dt.Rows[i]["nAddTaxAmt"] + "")); 
				// For an exclusive row, amt1 is 0 and 0 - nTaxAmt goes negative. The clamp sets it
				// to 0, so the row adds just its nGross through amt2.
				if (amt1 < 0) amt1 = 0; 
				amt = amt + amt1 + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SalePrincipalRAC() 
		{ 
			return SalePrincipalRAC("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalePrincipalRAC(string WhereString) 
		{ 
			return SalePrincipalRAC(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nReturn for tblsaleprincipal rows of goods type VAT, with no tax arithmetic.
		/// </summary>
		public double SalePrincipalRAC(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select nReturn  From tblsaleprincipal as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cGoodsType ='VAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nReturn"] + ""); 
			} 
			return amt; 
		} 
		public double SalePrincipalNAC() 
		{ 
			return SalePrincipalNAC("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalePrincipalNAC(string WhereString) 
		{ 
			return SalePrincipalNAC(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Same clamped arithmetic as SalePrincipalGAC, using nNet in place of nGross for goods
		/// type VAT.
		/// </summary>
		public double SalePrincipalNAC(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			double amt1 = 0; 
			dt = myConnection.Execute("Select if(cTaxIncluded = '1',nNet,0) as `amt1` , if(cTaxIncluded = '0',nNet,0) as `amt2`, nTaxAmt, nAddTaxAmt  From tblsaleprincipal as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cGoodsType ='VAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i < dt.Rows.Count; i++) 
			{           
				// Example: an inclusive row with nNet 1125, nTaxAmt 125 and nAddTaxAmt 0 adds
				// 1000.
				amt1 = ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["nTaxAmt"] + "") + ClsCommon.val(dt.Rows[i]["nAddTaxAmt"] + "")); 
				if (amt1 < 0) amt1 = 0; 
				amt = amt + amt1 + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SalePrincipalGACNONVAT() 
		{ 
			return SalePrincipalGACNONVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalePrincipalGACNONVAT(string WhereString) 
		{ 
			return SalePrincipalGACNONVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Clamped stored-tax arithmetic over nGross for tblsaleprincipal rows whose cGoodsType is
		/// Non VAT.
		/// </summary>
		public double SalePrincipalGACNONVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			double amt1 = 0; 
			dt = myConnection.Execute("Select if(cTaxIncluded ='1' ,nGross,0) as `amt1` , if(cTaxIncluded = '0',nGross,0) as `amt2`, nTaxAmt, nAddTaxAmt  From tblsaleprincipal as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cGoodsType ='Non VAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i < dt.Rows.Count; i++) 
			{           
				amt1 = ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["nTaxAmt"] + "") + ClsCommon.val(dt.Rows[i]["nAddTaxAmt"] + "")); 
				if (amt1 < 0) amt1 = 0; 
				amt = amt + amt1 + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
		public double SalePrincipalRACNONVAT() 
		{ 
			return SalePrincipalRACNONVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalePrincipalRACNONVAT(string WhereString) 
		{ 
			return SalePrincipalRACNONVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Adds up nReturn for tblsaleprincipal rows with cGoodsType Non VAT.
		/// </summary>
		public double SalePrincipalRACNONVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			dt = myConnection.Execute("Select nReturn  From tblsaleprincipal as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cGoodsType ='Non VAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i <= dt.Rows.Count - 1; i++) 
			{ 
				amt = amt + ClsCommon.val(dt.Rows[i]["nReturn"] + ""); 
			} 
			return amt; 
		} 
		public double SalePrincipalNACNONVAT() 
		{ 
			return SalePrincipalNACNONVAT("and nOfficeID = " + CYLAVIK.Forms.Program.nOfficeID + ""); 
		} 
		public double SalePrincipalNACNONVAT(string WhereString) 
		{ 
			return SalePrincipalNACNONVAT(WhereString, Convert.ToInt32(CYLAVIK.Forms.Program.nPeriod)); 
		} 
		/// <summary>
		/// Clamped stored-tax arithmetic over nNet for tblsaleprincipal rows whose cGoodsType is
		/// Non VAT.
		/// </summary>
		public double SalePrincipalNACNONVAT(string WhereString, int nPeriod) 
		{ 
			DbConnection myConnection = new DbConnection(); 
			DataTable dt = new DataTable(); 
			double amt = 0; 
			double amt1 = 0; 
			dt = myConnection.Execute("Select if(cTaxIncluded ='1' ,nNet,0) as `amt1` , if(cTaxIncluded = '0',nNet,0) as `amt2`, nTaxAmt, nAddTaxAmt  From tblsaleprincipal as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = " + nPeriod + " and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and a.cGoodsType ='Non VAT' " + WhereString + " ", "DATA"); 
			for (int i = 0; i < dt.Rows.Count; i++) 
			{           
				amt1 = ClsCommon.val(dt.Rows[i]["amt1"] + "") - (ClsCommon.val(dt.Rows[i]["nTaxAmt"] + "") + ClsCommon.val(dt.Rows[i]["nAddTaxAmt"] + "")); 
				// As in the other principal figures, an inclusive row whose stored taxes exceed
				// its nNet adds 0 instead of a negative amount.
				if (amt1 < 0) amt1 = 0; 
				amt = amt + amt1 + ClsCommon.val(dt.Rows[i]["amt2"] + ""); 
			} 
			return amt; 
		} 
	} 
} 
