/*
 * Builds a filled CST return form in a word-processing document from the current client's stored
 * data for one return period, and then shows it. Form1 opens the template named by RPTNAME and
 * runs a series of queries scoped by the Program globals nCodeNo, nReturnID, nPeriod and cFinYear,
 * plus the caller's WhereString. It writes the results into numbered template fields and tables,
 * and it reuses the helper methods below for net-of-tax purchase and sales totals. Those helpers,
 * and the shared PurSale instance, each query the database again on every call and keep no state
 * between calls. When RPTNAME is "Form1N(CST).ZEN", the purchase columns are filled differently,
 * the signature block uses table 116 instead of 127, and two annexure tables are filled.
 */
namespace CYLAVIK;

using System;
using System.Data;
using TXTextControl;
using CYLAVIK.Forms;

internal class ClsConForm1
{
    /// <summary>
    /// One ClsPurchaseSale instance shared by Form1, VATSaleTOTAL and NonVATSaleTOTAL. Every call
    /// on it passes the same WhereString the caller gave, so all register and sales sums use the
    /// same filter.
    /// </summary>
    private ClsPurchaseSale PurSale = new ClsPurchaseSale();

	/// <summary>
	/// Returns an empty string once the document has been built and shown, or a message when no
	/// client master row exists. WhereString is pasted unchanged after the fixed conditions of
	/// nearly every query, so it must be empty or a complete SQL fragment such as " and ...".
	/// RPTNAME is both the template file name under the Reports folder and the switch for the
	/// Form1N-only layout.
	/// </summary>
	public string Form1(string WhereString, string RPTNAME)
	{
		DbConnection dbConnection = new DbConnection();
		// Every query result except the row loops is merged into this one DataSet under its own
		// table name and read back by that name. A new query needs a name not already in use, or
		// its rows land in an existing table. "TTPC" is merged twice with the same query, and only
		// Rows[0] of it is ever read.
		DataSet dsRecord = new DataSet();
		ClsCompTax clsCompTax = new ClsCompTax();
		DataTable interval = new DataTable();
		// Created only to call its sales and purchase total methods. Its totals feed the Form1N
		// purchase columns and the sales comparison in column 9 of table 113.
		FrmEFiling24 frmEFiling = new FrmEFiling24();
		double num = 0.0;
		double num2 = 0.0;
		double num3 = 0.0;
		double num4 = 0.0;
		double num5 = 0.0;
		double num6 = 0.0;
		double num7 = 0.0;
		double num8 = 0.0;
		ClsConFormXXVI clsConFormXXVI = new ClsConFormXXVI();
		double num32 = 0.0;
		// The template is loaded from Program.vDataPath plus "\Reports\" plus RPTNAME. Every later
		// write goes into this Word object, and nothing is displayed until ShowWord at the end.
		KDKWord.KDKWord Word = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\" + RPTNAME);
		// The year label joins cFinYear with the next year. A cFinYear of N gives "N-(N+1)", and
		// Convert.ToInt16 throws if cFinYear is not numeric.
		ClsCommon.FillBlockText(Word, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1), 100, 3, 12, false);
		ClsCommon.FillBlockText(Word, clsCompTax.SetMonthDate(Program.nPeriod).ToString(), 101, 3, 13, false);
		// Reads the return-period row only to print the authorising designation in upper case.
		// With no row, that field keeps its template text.
		dsRecord.Merge(dbConnection.Execute("select * from tblreturnperiod where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "Data"));
		if (dsRecord.Tables["Data"].Rows.Count > 0)
		{
			ClsCommon.FillBlockText(Word, dsRecord.Tables["Data"].Rows[0]["cAuthDesig"].ToString().ToUpper(), 102, 3, 20);
		}
		// Without a client master row there is no name, circle or TIN to print, so the method
		// stops at the next check.
		dsRecord.Merge(dbConnection.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo, "CM"));
		if (dsRecord.Tables["CM"].Rows.Count <= 0)
		{
			// The year and period have already been written into Word, but ShowWord is never
			// reached. The caller gets only this message.
			return "Please Create a client in Client Master, and try again";
		}
		// Name and address are upper-cased and joined with " ,". The "Address" column is expected
		// in the result alongside the GFSFields lists.
		ClsCommon.FillBlockText(Word, dsRecord.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + dsRecord.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 104, 3, 22);
		ClsCommon.FillBlockText(Word, dsRecord.Tables["CM"].Rows[0]["cCircle"].ToString().ToUpper(), 103, 3, 20);
		ClsCommon.FillBlockText(Word, dsRecord.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 105, 3, 15, false);
		// A SUM with no GROUP BY returns one row even when nothing matches, so the Rows.Count
		// check below always passes. NULL sums reach ClsCommon.val as empty strings, because
		// DBNull converts to "".
		dsRecord.Merge(dbConnection.Execute("select sum(nPurExe)nPurExe,sum(nPurExeN)nPurExeN,sum(nPurPri)nPurPri,sum(nPurPriN)nPurPriN,sum(nPurOth)nPurOth,sum(nPurOthN)nPurOthN from tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' " + WhereString, "TBL1"));
		if (dsRecord.Tables["TBL1"].Rows.Count > 0)
		{
			// num6 adds the three VAT purchase columns (nPurExe, nPurPri, nPurOth), and num7 adds
			// their "N" counterparts. They are used only in column 3 of the non-Form1N purchase
			// rows.
			num6 = ClsCommon.val(dsRecord.Tables["TBL1"].Rows[0]["nPurExe"].ToString()) + ClsCommon.val(dsRecord.Tables["TBL1"].Rows[0]["nPurPri"].ToString()) + ClsCommon.val(dsRecord.Tables["TBL1"].Rows[0]["nPurOth"].ToString());
			num7 = ClsCommon.val(dsRecord.Tables["TBL1"].Rows[0]["nPurExeN"].ToString()) + ClsCommon.val(dsRecord.Tables["TBL1"].Rows[0]["nPurPriN"].ToString()) + ClsCommon.val(dsRecord.Tables["TBL1"].Rows[0]["nPurOthN"].ToString());
		}
		dsRecord.Merge(dbConnection.Execute("select SUM(nPurNEXUPN)nPurNEXUPN,SUM(nPurNPrinN)nPurNPrinN,SUM(nPurNEXUP)nPurNEXUP,SUM(nPurNPrin)nPurNPrin,sum(nPurByTr)nPurByTr,sum(nPurByTrN)nPurByTrN,sum(nPurPrin)nPurPrin,sum(nPurPrinN)nPurPrinN,sum(nPurImport)nPurImport,sum(nPurImportN)nPurImportN,sum(nPurExport)nPurExport,sum(nPurExportN)nPurExportN,sum(nTaxable)nTaxable,sum(nTaxableN)nTaxableN,sum(nOther)nOther,sum(nOtherN)nOtherN,sum(nPurEx)nPurEx,sum(nPurExN)nPurExN from tblpurinterstate where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' " + WhereString, "TPI"));
		if (dsRecord.Tables["TPI"].Rows.Count > 0)
		{
			// num9 and num10 add five inter-state purchase columns each, for VAT and "N"
			// respectively. Only the non-Form1N branch below uses them.
			double num9 = ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurImport"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurExport"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nTaxable"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nOther"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurEx"].ToString());
			double num10 = ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurImportN"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurExportN"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nTaxableN"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nOtherN"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurExN"].ToString());
			// The Form1N template takes its purchase columns 3 and 4 from the e-filing totals for
			// the form's offices. Other templates build those columns from local register sums and
			// net purchase helpers instead.
			if (RPTNAME == "Form1N(CST).ZEN")
			{
				ClsCommon.FillBlockText(Word, dsRecord.Tables["TPI"].Rows[0]["nPurNEXUP"].ToString(), 107, 1, 3, 15);
				ClsCommon.FillBlockText(Word, dsRecord.Tables["TPI"].Rows[0]["nPurNPrin"].ToString(), 107, 2, 3, 15);
				// Column 3 adds the VAT purchase total to the inter-state VAT purchase
				// sum. Column 4 then repeats these same two amounts and adds them to the nPurNEXUP
				// and nPurNPrin figures.
				ClsCommon.FillBlockText(Word, (ClsCommon.val(Convert.ToString(frmEFiling.NETVATPURTOTAL26(WhereString))) + ClsCommon.val(InterStatePurchaseVAT26(WhereString))).ToString(), 107, 3, 3, 15);
				double num11 = ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurNEXUP"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurNPrin"].ToString()) + ClsCommon.val(Convert.ToString(frmEFiling.NETVATPURTOTAL26(WhereString))) + ClsCommon.val(InterStatePurchaseVAT26(WhereString));
				ClsCommon.FillBlockText(Word, Convert.ToString(num11), 107, 4, 3, 15, false);
				ClsCommon.FillBlockText(Word, dsRecord.Tables["TPI"].Rows[0]["nPurNEXUPN"].ToString(), 109, 1, 3, 18);
				ClsCommon.FillBlockText(Word, dsRecord.Tables["TPI"].Rows[0]["nPurNPrinN"].ToString(), 109, 2, 3, 18);
				ClsCommon.FillBlockText(Word, (ClsCommon.val(Convert.ToString(frmEFiling.NETNonVATPURTOTAL(WhereString))) + ClsCommon.val(InterStatePurchaseNONVAT26(WhereString))).ToString(), 109, 3, 3, 18);
				double num12 = ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurNEXUPN"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurNPrinN"].ToString()) + ClsCommon.val(Convert.ToString(frmEFiling.NETNonVATPURTOTAL(WhereString))) + ClsCommon.val(InterStatePurchaseNONVAT26(WhereString));
				ClsCommon.FillBlockText(Word, Convert.ToString(num12), 109, 4, 3, 18, false);
				ClsCommon.FillBlockText(Word, Convert.ToString(ClsCommon.val(num11.ToString()) + ClsCommon.val(num12.ToString())), 109, 5, 3, 18, false);
				double num13 = ClsCommon.val(Convert.ToString(frmEFiling.VATSaleTOTAL(WhereString))) + ClsCommon.val(Convert.ToString(frmEFiling.NonVATSaleTOTAL(WhereString)));
				ClsCommon.FillBlockText(Word, Convert.ToString(num13), 111, 1, 3, 15, false);
			}
			else
			{
				// Column 3 adds num9, num4, the net registered and unregistered VAT purchases and
				// num6. Column 4 adds nPurNEXUP and nPurNPrin to the same parts. Each net-purchase
				// helper runs a fresh query on every call, so each one is queried twice in this
				// branch.
				ClsCommon.FillBlockText(Word, dsRecord.Tables["TPI"].Rows[0]["nPurNEXUP"].ToString(), 107, 1, 3, 15);
				ClsCommon.FillBlockText(Word, dsRecord.Tables["TPI"].Rows[0]["nPurNPrin"].ToString(), 107, 2, 3, 15);
				ClsCommon.FillBlockText(Word, Convert.ToString(num9 + num4 + netPurchaseRegOtherThan(WhereString) + netPurchaseUnRegVAT(WhereString) + num6), 107, 3, 3, 15);
				// The parts are passed through ToString and ClsCommon.val before adding. So column
				// 4 is column 3 plus the two amounts already printed in columns 1 and 2.
				double num14 = ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurNEXUP"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurNPrin"].ToString()) + ClsCommon.val(num9.ToString()) + ClsCommon.val(num4.ToString()) + ClsCommon.val(netPurchaseRegOtherThan(WhereString).ToString()) + ClsCommon.val(netPurchaseUnRegVAT(WhereString).ToString()) + ClsCommon.val(num6.ToString());
				ClsCommon.FillBlockText(Word, Convert.ToString(num14), 107, 4, 3, 15, false);
				// In this branch, columns 1 and 2 of the non-VAT row come from nPurByTrN and
				// nPurPrinN. The Form1N branch uses nPurNEXUPN and nPurNPrinN for the same cells.
				ClsCommon.FillBlockText(Word, dsRecord.Tables["TPI"].Rows[0]["nPurByTrN"].ToString(), 109, 1, 3, 18);
				ClsCommon.FillBlockText(Word, dsRecord.Tables["TPI"].Rows[0]["nPurPrinN"].ToString(), 109, 2, 3, 18);
				ClsCommon.FillBlockText(Word, Convert.ToString(num10 + num5 + netPurchaseNonVAT(WhereString) + netPurchaseUnRegNonVAT(WhereString) + num7), 109, 3, 3, 18);
				double num15 = ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurByTrN"].ToString()) + ClsCommon.val(dsRecord.Tables["TPI"].Rows[0]["nPurPrinN"].ToString()) + ClsCommon.val(num10.ToString()) + ClsCommon.val(num5.ToString()) + ClsCommon.val(netPurchaseNonVAT(WhereString).ToString()) + ClsCommon.val(netPurchaseUnRegNonVAT(WhereString).ToString()) + ClsCommon.val(num7.ToString());
				ClsCommon.FillBlockText(Word, Convert.ToString(num15), 109, 4, 3, 18, false);
				// Column 5 of table 109 holds the grand purchase total, VAT row plus non-VAT row.
				// For example, 40000 and 15000 print 55000.
				double num16 = ClsCommon.val(num14.ToString()) + ClsCommon.val(num15.ToString());
				ClsCommon.FillBlockText(Word, Convert.ToString(num16), 109, 5, 3, 18, false);
				double num13 = ClsCommon.val(Convert.ToString(frmEFiling.VATSaleTOTAL(WhereString))) + ClsCommon.val(Convert.ToString(frmEFiling.NonVATSaleTOTAL(WhereString)));
				ClsCommon.FillBlockText(Word, Convert.ToString(num13), 111, 1, 3, 15);
			}
		}
		double num17 = 0.0;
		// The inter-state sales sums cover the outside-state, export, import, form H, form F, form
		// I, S56 and nGEXUPAC columns. Unlike the other queries, no space separates the closing
		// quote from WhereString.
		dsRecord.Merge(dbConnection.Execute("select sum(nExport)nExport,sum(nImport)nImport,sum(nOutside)nOutside,sum(nUFormH)nUFormH,sum(nUFormI)nUFormI,sum(nUFormF)nUFormF,sum(nS56CEI)nS56CEI,sum(nS56CEII)nS56CEII,SUM(nGEXUPAC)nGEXUPAC from tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'" + WhereString, "TIS"));
		if (dsRecord.Tables["TIS"].Rows.Count > 0)
		{
			// num holds the two S56 columns added together and is printed in column 2 of table
			// 115. It is overwritten after the TDPR block.
			num = ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nS56CEI"].ToString()) + ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nS56CEII"].ToString());
			ClsCommon.FillBlockText(Word, dsRecord.Tables["TIS"].Rows[0]["nOutside"].ToString(), 113, 1, 3, 15);
			ClsCommon.FillBlockText(Word, dsRecord.Tables["TIS"].Rows[0]["nExport"].ToString(), 113, 2, 3, 15);
			ClsCommon.FillBlockText(Word, dsRecord.Tables["TIS"].Rows[0]["nImport"].ToString(), 113, 3, 3, 15);
			ClsCommon.FillBlockText(Word, dsRecord.Tables["TIS"].Rows[0]["nUFormH"].ToString(), 113, 4, 3, 15);
			ClsCommon.FillBlockText(Word, dsRecord.Tables["TIS"].Rows[0]["nUFormF"].ToString(), 113, 7, 3, 15);
			ClsCommon.FillBlockText(Word, dsRecord.Tables["TIS"].Rows[0]["nGEXUPAC"].ToString(), 115, 1, 3, 16);
			ClsCommon.FillBlockText(Word, Convert.ToString(num), 115, 2, 3, 16);
			ClsCommon.FillBlockText(Word, dsRecord.Tables["TIS"].Rows[0]["nUFormI"].ToString(), 115, 3, 3, 16, false);
			num32 = ClsCommon.val(num2.ToString()) + ClsCommon.val(num.ToString()) + ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nUFormI"].ToString()) + ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nGEXUPAC"].ToString());
			ClsCommon.FillBlockText(Word, Convert.ToString(num32), 115, 4, 3, 16, false);
			// num17 adds the five sales columns printed in table 113 (outside, export, import,
			// form H, form F). It feeds the totals in columns 8 and 9 below and stays 0 if the
			// block is skipped.
			num17 = ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nOutside"].ToString()) + ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nExport"].ToString()) + ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nImport"].ToString()) + ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nUFormH"].ToString()) + ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nUFormF"].ToString());
		}
		// Sales returns are summed over both the VAT and non-VAT inter-state tax grids. IFNULL
		// turns "no rows" into 0 instead of NULL.
		dsRecord.Merge(dbConnection.Execute("select IFNULL(SUM(nSaleReturn),0) as `nSaleReturn` from tbltaxinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and cTableID In ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') " + WhereString, "TTIS"));
		if (dsRecord.Tables["TIS"].Rows.Count > 0)
		{
			// The sale-return total is printed in column 6 of table 113 and kept in num3 for the
			// column 8 and column 9 totals.
			ClsCommon.FillBlockText(Word, dsRecord.Tables["TTIS"].Rows[0]["nSaleReturn"].ToString(), 113, 6, 3, 15);
			num3 = ClsCommon.val(dsRecord.Tables["TTIS"].Rows[0]["nSaleReturn"].ToString());
			num8 = ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nOutside"].ToString()) + ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nExport"].ToString()) + ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nImport"].ToString()) + ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nUFormH"].ToString()) + ClsCommon.val(dsRecord.Tables["TIS"].Rows[0]["nUFormF"].ToString()) + ClsCommon.val(num3.ToString());
		}
		// The same detail register is read again. This time sales columns are included, and they
		// are combined with the PurSale register totals into num2, num4 and num5.
		dsRecord.Merge(dbConnection.Execute("select SUM(nGSalOth)nGSalOth,SUM(nGSaleCon)nGSaleCon,SUM(nGSalExe)nGSalExe,sum(nPurExe)nPurExe,sum(nPurExeN)nPurExeN,sum(nPurPri)nPurPri,sum(nPurPriN)nPurPriN,sum(nPurOth)nPurOth,sum(nPurOthN)nPurOthN,sum(nSalUnD)nSalUnD,sum(nSalCon)nSalCon,sum(nSalExe)nSalExe,sum(nSalExeN)nSalExeN,sum(nSalPriN)nSalPriN,sum(nSalGoodsN)nSalGoodsN,sum(nInterStateN)nInterStateN,sum(nSalOth)nSalOth,sum(nSalOthN)nSalOthN,SUM(nGSalExeN)nGSalExeN,SUM(nGSalGoodsN)nGSalGoodsN,SUM(nGSalOthN)nGSalOthN from tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' " + WhereString, "TDPR"));
		double num18 = 0.0;
		if (dsRecord.Tables["TDPR"].Rows.Count > 0)
		{
			num2 = ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalExe"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalExeN"].ToString());
			num4 = Convert.ToDouble(PurSale.PurchaseRegisteredVAT(WhereString)) + Convert.ToDouble(PurSale.PurchaseUnRegisteredVAT(WhereString)) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nPurExe"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nPurPri"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nPurOth"].ToString());
			num5 = Convert.ToDouble(PurSale.PurchaseRegisteredNonVAT(WhereString)) + Convert.ToDouble(PurSale.PurchaseUnRegisteredNonVAT(WhereString)) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nPurExeN"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nPurPriN"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nPurOthN"].ToString());
			double num19 = Convert.ToDouble(PurSale.SalesAgTaxIncRegVAT(WhereString)) + Convert.ToDouble(PurSale.SalesAgTaxIncRegNonVAT(WhereString)) + Convert.ToDouble(PurSale.SalesAgTaxIncUnRegVAT(WhereString)) + Convert.ToDouble(PurSale.SalesAgTaxIncUnRegNonVAT(WhereString)) + Convert.ToDouble(PurSale.SalesAgTaxIncUnRegNonVAT(WhereString)) + Convert.ToDouble(PurSale.SaleInterStateVATGoods(WhereString)) + Convert.ToDouble(PurSale.SaleInterStateNonVATGoods(WhereString)) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalCon"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalPriN"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalGoodsN"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalOth"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalOthN"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalExe"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalExeN"].ToString());
			num18 = ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalCon"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalPriN"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalGoodsN"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalOth"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalOthN"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalExe"].ToString()) + ClsCommon.val(dsRecord.Tables["TDPR"].Rows[0]["nSalExeN"].ToString());
		}
		num = ClsCommon.val(Convert.ToString(PurSale.SalesAgTaxIncRegVAT(WhereString))) + ClsCommon.val(Convert.ToString(PurSale.SalesAgTaxIncRegNonVAT(WhereString))) + ClsCommon.val(Convert.ToString(PurSale.SalesAgTaxIncUnRegVAT(WhereString))) + ClsCommon.val(Convert.ToString(PurSale.SalesAgTaxIncUnRegNonVAT(WhereString)));
		// Column 5 of table 113 uses this class's VATSaleTOTAL and NonVATSaleTOTAL, not the
		// e-filing form's methods of the same names.
		ClsCommon.FillBlockText(Word, Convert.ToString(VATSaleTOTAL(WhereString) + NonVATSaleTOTAL(WhereString)), 113, 5, 3, 15);
		// Column 8 adds num17, both sales totals and num3. For example, 20000 + 15000 + 5000 +
		// 1000 prints 41000.
		ClsCommon.FillBlockText(Word, Convert.ToString(ClsCommon.val(num17.ToString()) + ClsCommon.val(VATSaleTOTAL(WhereString).ToString()) + ClsCommon.val(NonVATSaleTOTAL(WhereString).ToString()) + ClsCommon.val(num3.ToString())), 113, 8, 3, 15);
		// The credit adjustment total is printed in table 120. The same sum is read again further
		// down to net the tax due.
		dsRecord.Merge(dbConnection.Execute("select sum(nCrdAdj)nCrdAdj from tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'" + WhereString, "TTPC"));
		if (dsRecord.Tables["TTPC"].Rows.Count > 0)
		{
			ClsCommon.FillBlockText(Word, dsRecord.Tables["TTPC"].Rows[0]["nCrdAdj"].ToString(), 120, 1, 3, 19);
		}
		// Column 9 is the e-filing sales total minus the column 8 total. For example, 50000 -
		// 41000 prints 9000, and a negative result is printed as it is.
		ClsCommon.FillBlockText(Word, Convert.ToString(ClsCommon.val(Convert.ToString(frmEFiling.VATSaleTOTAL(WhereString))) + ClsCommon.val(Convert.ToString(frmEFiling.NonVATSaleTOTAL(WhereString))) - (ClsCommon.val(num17.ToString()) + ClsCommon.val(VATSaleTOTAL(WhereString).ToString()) + ClsCommon.val(NonVATSaleTOTAL(WhereString).ToString()) + ClsCommon.val(num3.ToString()))), 113, 9, 3, 15, false);
		// Prints the inter-state sales total net of included tax. See TotalInterCompTax for how
		// each row is reduced.
		ClsCommon.FillBlockText(Word, Convert.ToString(TotalInterCompTax(Program.nPeriod, WhereString)), 117, 1, 3, 19, false);
		double num21 = 0.0;
		// Data rows in tables 119 and 125 start at row 3, so the counter starts at 3 and rises by
		// one for each data row.
		short num22 = 0;
		num22 = 3;
		double num24 = 0.0;
		// nTempTax backs tax out of tax-inclusive sales only, while nTax is the tax due either
		// way. With nNetSale 1050 and nRate 5 inclusive, both are 50. With the same rate exclusive
		// and nNetSale 1000, nTempTax is 0 and nTax is 50.
		interval = dbConnection.Execute("Select  nNetSale,MAS.cName  as `CommName`,nRate ,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) as `nTempTax`,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),nNetSale*nRate/100)) as `nTax` ,nTaxCollected  From tbltaxinterstatesales as TAXIN left join tblcommoditydetails as COM on TAXIN.nCommID=COM.nRecID left join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID  Where   TAXIN.nCodeNo = '" + Program.nCodeNo + "'and TAXIN.nFinYear ='" + Program.cFinYear + "' and TAXIN.nPeriod = '" + Program.nPeriod + "' and TAXIN.nReturnID ='" + Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleVAT' " + WhereString, "Interval");
		for (int i = 0; i < interval.Rows.Count; i++)
		{
			// When the template runs out of rows, a row is inserted before position i+3, so any
			// number of commodity rows fits.
			if (i + 3 >= Word.ctl.Tables.GetItem(119).Rows.Count)
			{
				Word.AddTableRow(119, i + 3, 1, TableAddPosition.Before);
			}
			Word.TableText(119, i + 3, 1, i + 1 + ".");
			Word.TableText(119, i + 3, 2, interval.Rows[i]["nRate"].ToString().ToUpper() + "%");
			Word.TableText(119, i + 3, 3, interval.Rows[i]["CommName"].ToString());
			// The taxable value is the net sale less any included tax. For example, 1050 inclusive
			// at 5% prints 1000.
			Word.TableText(119, i + 3, 4, Convert.ToString(ClsCommon.val(interval.Rows[i]["nNetSale"].ToString()) - ClsCommon.val(interval.Rows[i]["nTempTax"].ToString())));
			// The larger of the computed tax and the tax actually collected is printed and added
			// to the total. For example, computed 50 and collected 45 gives 50. A tie prints
			// nTaxCollected.
			if (ClsCommon.val(interval.Rows[i]["nTax"].ToString()) > ClsCommon.val(interval.Rows[i]["nTaxCollected"].ToString()))
			{
				Word.TableText(119, i + 3, 5, interval.Rows[i]["nTax"].ToString());
				num21 += Convert.ToDouble(interval.Rows[i]["nTax"].ToString());
			}
			else
			{
				Word.TableText(119, i + 3, 5, interval.Rows[i]["nTaxCollected"].ToString());
				num21 += Convert.ToDouble(interval.Rows[i]["nTaxCollected"].ToString());
			}
			num24 += Convert.ToDouble(ClsCommon.val(interval.Rows[i]["nNetSale"].ToString()) - ClsCommon.val(interval.Rows[i]["nTempTax"].ToString()));
			num22++;
		}
		// After n data rows in rows 3 to n+2, num22 is n+3 and the total goes on row n+4. For
		// example, two rows put "Total(a)" on row 6.
		if (num22 + 1 >= Word.ctl.Tables.GetItem(119).Rows.Count)
		{
			Word.AddTableRow(119, num22, 1, TableAddPosition.Before);
		}
		Word.TableText(119, num22 + 1, 3, "Total(a)");
		Word.TableText(119, num22 + 1, 4, num24.ToString());
		Word.TableText(119, num22 + 1, 5, num21.ToString());
		// The VAT-table totals are copied here before num21, num24 and num22 are reset for the
		// non-VAT table. The copies later become the "a + b" row.
		double num26 = num24;
		double num27 = num21;
		num21 = 0.0;
		num24 = 0.0;
		num22 = 3;
		// The same query and row logic as table 119, but for the 'GrdTaxInStatesaleNVAT' grid,
		// written into table 125.
		interval = dbConnection.Execute("Select  nNetSale,MAS.cName  as `CommName`,nRate ,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) as `nTempTax`,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),nNetSale*nRate/100)) as `nTax`,nTaxCollected From tbltaxinterstatesales as TAXIN left join tblcommoditydetails as COM on TAXIN.nCommID=COM.nRecID left join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID  Where   TAXIN.nCodeNo = '" + Program.nCodeNo + "'and TAXIN.nFinYear ='" + Program.cFinYear + "' and TAXIN.nPeriod = '" + Program.nPeriod + "' and TAXIN.nReturnID ='" + Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleNVAT' " + WhereString, "Interval");
		for (int i = 0; i < interval.Rows.Count; i++)
		{
			if (i + 3 >= Word.ctl.Tables.GetItem(125).Rows.Count)
			{
				Word.AddTableRow(125, i + 3, 1, TableAddPosition.Before);
			}
			Word.TableText(125, i + 3, 1, i + 1 + ".");
			Word.TableText(125, i + 3, 2, interval.Rows[i]["nRate"].ToString().ToUpper() + "%");
			Word.TableText(125, i + 3, 3, interval.Rows[i]["CommName"].ToString());
			Word.TableText(125, i + 3, 4, Convert.ToString(ClsCommon.val(interval.Rows[i]["nNetSale"].ToString()) - ClsCommon.val(interval.Rows[i]["nTempTax"].ToString())));
			if (ClsCommon.val(interval.Rows[i]["nTax"].ToString()) > ClsCommon.val(interval.Rows[i]["nTaxCollected"].ToString()))
			{
				Word.TableText(125, i + 3, 5, interval.Rows[i]["nTax"].ToString());
				num21 += Convert.ToDouble(interval.Rows[i]["nTax"].ToString());
			}
			else
			{
				Word.TableText(125, i + 3, 5, interval.Rows[i]["nTaxCollected"].ToString());
				num21 += Convert.ToDouble(interval.Rows[i]["nTaxCollected"].ToString());
			}
			num24 += Convert.ToDouble(ClsCommon.val(interval.Rows[i]["nNetSale"].ToString()) - ClsCommon.val(interval.Rows[i]["nTempTax"].ToString()));
			num22++;
		}
		// The non-VAT totals are added to the saved VAT totals, giving the combined taxable value
		// and tax for "Total(a + b)".
		num26 += num24;
		num27 += num21;
		if (num22 + 1 >= Word.ctl.Tables.GetItem(125).Rows.Count)
		{
			Word.AddTableRow(125, num22, 1, TableAddPosition.Before);
		}
		Word.TableText(125, num22 + 1, 3, "Total(b)");
		Word.TableText(125, num22 + 1, 4, num24.ToString());
		Word.TableText(125, num22 + 1, 5, num21.ToString());
		// The combined total sits one row below "Total(b)", and a row is inserted first if the
		// table would end too soon.
		if (num22 + 2 >= Word.ctl.Tables.GetItem(125).Rows.Count)
		{
			Word.AddTableRow(125, num22 + 1, 1, TableAddPosition.Before);
		}
		Word.TableText(125, num22 + 2, 3, "Total(a + b)");
		Word.TableText(125, num22 + 2, 4, num26.ToString());
		Word.TableText(125, num22 + 2, 5, num27.ToString());
		dsRecord.Merge(dbConnection.Execute("select sum(nCrdAdj)nCrdAdj from tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'" + WhereString, "TTPC"));
		double num28 = 0.0;
		if (dsRecord.Tables["TTPC"].Rows.Count > 0)
		{
			num28 = ClsCommon.val(dsRecord.Tables["TTPC"].Rows[0]["nCrdAdj"].ToString());
		}
		double value = 0.0;
		// The amount printed in table 121 is the combined tax less the credit adjustment. For
		// example, 5000 - 1200 prints 3800, and a larger credit prints a negative figure.
		value = num27 - num28;
		ClsCommon.FillBlockText(Word, Convert.ToString(value), 121, 1, 3, 19);
		num21 = 0.0;
		double num29 = 0.0;
		// Only CST payment rows are listed. Each row fills bank, challan number, date, amount and
		// interest in table 124 and adds to the amount total (num21) and interest total (num29).
		dsRecord.Merge(dbConnection.Execute("select * from tblvatcstpay where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and cType = 'CST' " + WhereString, "TVCP"));
		int num30 = dsRecord.Tables["TVCP"].Rows.Count;
		for (int i = 0; i < dsRecord.Tables["TVCP"].Rows.Count; i++)
		{
			// Payment rows start at row 1 of table 124. A row is inserted when row i+1 does not
			// yet exist.
			if (i + 1 >= Word.ctl.Tables.GetItem(124).Rows.Count)
			{
				Word.AddTableRow(124, i + 1, 1, TableAddPosition.Before);
			}
			Word.TableText(124, i + 1, 1, dsRecord.Tables["TVCP"].Rows[i]["cBank"].ToString().ToUpper());
			Word.TableText(124, i + 1, 2, dsRecord.Tables["TVCP"].Rows[i]["cTCNo"].ToString());
			Word.TableText(124, i + 1, 3, dsRecord.Tables["TVCP"].Rows[i]["cDatePay"].ToString());
			ClsCommon.FillBlockText(Word, dsRecord.Tables["TVCP"].Rows[i]["nCSTVATAmt"].ToString(), 124, i + 1, 4, 14, false);
			Word.TableText(124, i + 1, 15, dsRecord.Tables["TVCP"].Rows[i]["nIntAmount"].ToString());
			num29 += Convert.ToDouble(dsRecord.Tables["TVCP"].Rows[i]["nIntAmount"].ToString());
			num21 += Convert.ToDouble(dsRecord.Tables["TVCP"].Rows[i]["nCSTVATAmt"].ToString());
		}
		// The totals are printed in words in table 126. Convert.ToInt32 rounds to the nearest
		// whole number, with halves going to the even neighbour, so 1250.5 prints as 1250.
		Word.TableText(126, 1, 3, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(num21))) + " Only");
		Word.TableText(126, 1, 4, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(num29))) + " Only");
		// The totals row follows the last payment row at num30+1. With no payments it lands on row
		// 1.
		ClsCommon.FillBlockText(Word, Convert.ToString(num21), 124, num30 + 1, 4, 14, false);
		Word.TableText(124, num30 + 1, 15, Convert.ToString(num29));
		// The signatory city goes into table 116 for the Form1N template and into table 127
		// otherwise.
		dsRecord.Merge(dbConnection.Execute("select * from tblauthsignatory where nCodeNo=" + Program.nCodeNo, "TAS"));
		if (dsRecord.Tables["TAS"].Rows.Count > 0)
		{
			if (RPTNAME == "Form1N(CST).ZEN")
			{
				Word.TableText(116, 1, 2, dsRecord.Tables["TAS"].Rows[0]["cCity"].ToString());
			}
			else
			{
				Word.TableText(127, 1, 2, dsRecord.Tables["TAS"].Rows[0]["cCity"].ToString());
			}
		}
		// The sign of nAuthSignID chooses the source of the signatory. A negative value points to
		// tblownerdetails, a positive one to tblauthsignatory, and 0 leaves the name and status
		// fields untouched.
		interval = dbConnection.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = '" + Program.nReturnID + "'", "AtuhSignatory");
		if (interval.Rows.Count > 0)
		{
			// For owner records the minus sign is stripped to get the record id. For example, -7
			// looks up nRecID 7 in tblownerdetails.
			if (ClsCommon.val(interval.Rows[0]["nAuthSignID"].ToString()) < 0.0)
			{
				Word.SetFieldText(106, dbConnection.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + interval.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
				if (RPTNAME == "Form1N(CST).ZEN")
				{
					Word.TableText(116, 2, 2, 5, dbConnection.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + interval.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
				}
				else
				{
					Word.TableText(127, 2, 2, 5, dbConnection.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + interval.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
				}
			}
			else if (ClsCommon.val(interval.Rows[0]["nAuthSignID"].ToString()) > 0.0)
			{
				Word.SetFieldText(106, dbConnection.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + interval.Rows[0]["nAuthSignID"].ToString()));
				if (RPTNAME == "Form1N(CST).ZEN")
				{
					Word.TableText(116, 2, 2, 5, dbConnection.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + interval.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
				}
				else
				{
					Word.TableText(127, 2, 2, 5, dbConnection.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + interval.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
				}
			}
		}
		DateTime now = Convert.ToDateTime(DateTime.Now);
		// The signing date is today's date, written as a two-digit day, month and year separated
		// by slashes.
		string text = now.Date.ToString("dd") + "/" + now.Date.ToString("MM") + "/" + now.Date.ToString("yy");
		if (text != "")
		{
			if (RPTNAME == "Form1N(CST).ZEN")
			{
				Word.TableText(116, 2, 2, text);
			}
			else
			{
				Word.TableText(127, 2, 2, text);
			}
		}
		// Annexure table 502, for the Form1N template only, lists purchase rows marked 'Form E1'
		// with supplier, goods, invoice, transport and C-form details.
		if (RPTNAME == "Form1N(CST).ZEN")
		{
			double num31 = 0.0;
			DataTable type = new DataTable();
			// The comma joins act as inner joins, so rows without a matching customer, commodity
			// detail or commodity master are left out. TaxABleAMt adds a rate-based tax amount to
			// nTaxableAmt and rounds the result.
			interval = dbConnection.Execute(" select CustM.cTINNO as `cTINNo`,Cust.cName as SName,Cust.cTIN as TIN,Cust.cState as cState,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity) as `Address`, IPur.cInvoiceNo as `InvoiceNo`,IPur.cInvoiceDate as `InvoiceDate`,Concat('( ', CommDetail.cRate,'+',CommDetail.cAddRate, ' )',CommMaster.cName) as `CNAME` ,IPur.nQty as nQty   ,IPur.cUnit as nUnit,(IPur.nTaxableAmt) as `TaxABleAMt1`,IPur.cTransDocuNo as `cTransDocuNo`,IPur.cTransDocuDate as `cTransDocuDate`,IPur.cGoodsDate as `cGoodsDate`,IPur.cNameAirport as `cNameAirport`,round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxABleAMt',IPur.cRecoIDFrom as `cRecoIDFrom`,IPur.cRecoIDTo as `cRecoIDTo`,IPur.cCertificateNo as `cCertificateNo`,IPur.cRecoIDC as `cRecoIDC`   from tblintpur IPur,tblcustomer Cust,tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,tblClientmaster as CustM   Where CustM.nCodeNo=Cust.nCodeNo and Cust.nRecID= IPur.nSuppID    and  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nCodeNo=" + Program.nCodeNo + " and IPur.nFinYear=" + Program.cFinYear + " and IPur.nPeriod=" + Program.nPeriod + " and IPur.nReturnID=" + Program.nReturnID + " and cFormType='Form E1' " + WhereString, "tblAnnA");
			for (int i = 0; i < interval.Rows.Count; i++)
			{
				// Two rows are inserted each time the table runs short, which keeps spare rows
				// ahead of the next index.
				if (i + 3 >= Word.ctl.Tables.GetItem(502).Rows.Count)
				{
					Word.AddTableRow(502, i + 3, 1, TableAddPosition.Before);
					Word.AddTableRow(502, i + 3, 1, TableAddPosition.Before);
				}
				Word.TableText(502, i + 3, 1, i + 1 + "");
				Word.TableText(502, i + 3, 2, Convert.ToString(interval.Rows[i]["SName"]));
				Word.TableText(502, i + 3, 3, Convert.ToString(interval.Rows[i]["TIN"]));
				Word.TableText(502, i + 3, 4, Convert.ToString(interval.Rows[i]["Address"]));
				Word.TableText(502, i + 3, 5, Convert.ToString(interval.Rows[i]["cState"]));
				// A cRecoIDFrom of "0" means no linked dispatch-state record, so column 6 is left
				// blank. The same rule applies to cRecoIDTo and cRecoIDC below.
				if (Convert.ToString(interval.Rows[i]["cRecoIDFrom"]) != "0")
				{
					type = dbConnection.Execute("select concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict) as `Address`,cState from TblStateComExported where nRecID=" + interval.Rows[i]["cRecoIDFrom"] + " and  cFormType='STATEFROM'", "CM");
					Word.TableText(502, i + 3, 6, Convert.ToString(type.Rows[0]["Address"]) + "-" + Convert.ToString(type.Rows[0]["cState"]));
				}
				if (Convert.ToString(interval.Rows[i]["cRecoIDTo"]) != "0")
				{
					type = dbConnection.Execute("select concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict) as `Address`,cState from TblStateComExported where nRecID=" + interval.Rows[i]["cRecoIDTo"] + " and  cFormType='STATETO'", "CM1");
					Word.TableText(502, i + 3, 7, Convert.ToString(type.Rows[0]["Address"]) + "-" + Convert.ToString(type.Rows[0]["cState"]));
				}
				if (Convert.ToString(interval.Rows[i]["cRecoIDC"]) != "0")
				{
					type = dbConnection.Execute("select cForm.cSlNoofCFornRec as `cSlNoofCFornRec`, cForm.cSateName as `cStateName`,cForm.nStatusTaxLiID as `nStatusTaxLiID`,cForm.cDate as `cDate`  from TblCFormAgE1E2 cForm where nRecID=" + interval.Rows[i]["cRecoIDC"] + "", "CM2");
					Word.TableText(502, i + 3, 13, Convert.ToString(type.Rows[0]["cSlNoofCFornRec"]));
					Word.TableText(502, i + 3, 14, Convert.ToString(type.Rows[0]["cDate"]));
					Word.TableText(502, i + 3, 15, Convert.ToString(type.Rows[0]["cStateName"]));
					Word.TableText(502, i + 3, 18, Convert.ToString(type.Rows[0]["nStatusTaxLiID"]));
				}
				Word.TableText(502, i + 3, 8, Convert.ToString(interval.Rows[i]["InvoiceNo"]));
				Word.TableText(502, i + 3, 9, Convert.ToString(interval.Rows[i]["InvoiceDate"]));
				Word.TableText(502, i + 3, 10, Convert.ToString(interval.Rows[i]["CNAME"]));
				Word.TableText(502, i + 3, 11, Convert.ToString(interval.Rows[i]["nQty"]));
				Word.TableText(502, i + 3, 12, Convert.ToString(interval.Rows[i]["TaxABleAMt"]));
				Word.TableText(502, i + 3, 16, Convert.ToString(interval.Rows[i]["cTransDocuNo"]));
				Word.TableText(502, i + 3, 17, Convert.ToString(interval.Rows[i]["cTransDocuDate"]));
				// The rounded taxable amounts are added up and printed in table 503 only when the
				// sum is positive.
				num31 += Convert.ToDouble(interval.Rows[i]["TaxABleAMt"]);
			}
			if (num31 > 0.0)
			{
				Word.TableText(503, 1, 2, num31.ToString());
			}
		}
		// Annexure table 505 repeats the E1 layout for 'Form E2' rows. It also prints
		// cCertificateNo in column 18, puts the status in column 19, and skips a linked address
		// that is blank.
		if (RPTNAME == "Form1N(CST).ZEN")
		{
			double num31 = 0.0;
			DataTable type = new DataTable();
			interval = dbConnection.Execute(" select CustM.cTINNO as `cTINNo`,Cust.cName as SName,Cust.cTIN as TIN,Cust.cState as cState,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity) as `Address`, IPur.cInvoiceNo as `InvoiceNo`,IPur.cInvoiceDate as `InvoiceDate`,Concat('( ', CommDetail.cRate,'+',CommDetail.cAddRate, ' )',CommMaster.cName) as `CNAME` ,IPur.nQty as nQty   ,IPur.cUnit as nUnit,(IPur.nTaxableAmt) as `TaxABleAMt1`,IPur.cTransDocuNo as `cTransDocuNo`,IPur.cTransDocuDate as `cTransDocuDate`,IPur.cGoodsDate as `cGoodsDate`,IPur.cNameAirport as `cNameAirport`,round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxABleAMt',IPur.cRecoIDFrom as `cRecoIDFrom`,IPur.cRecoIDTo as `cRecoIDTo`,IPur.cCertificateNo as `cCertificateNo`,IPur.cRecoIDC as `cRecoIDC`   from tblintpur IPur,tblcustomer Cust,tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,tblClientmaster as CustM    Where CustM.nCodeNo=Cust.nCodeNo and Cust.nRecID= IPur.nSuppID   and  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nCodeNo=" + Program.nCodeNo + " and IPur.nFinYear=" + Program.cFinYear + " and IPur.nPeriod=" + Program.nPeriod + " and IPur.nReturnID=" + Program.nReturnID + " and IPur.cFormType='Form E2' " + WhereString, "tblAnnB");
			for (int i = 0; i < interval.Rows.Count; i++)
			{
				if (i + 3 >= Word.ctl.Tables.GetItem(505).Rows.Count)
				{
					Word.AddTableRow(505, i + 3, 1, TableAddPosition.Before);
					Word.AddTableRow(505, i + 3, 1, TableAddPosition.Before);
				}
				Word.TableText(505, i + 3, 1, i + 1 + "");
				Word.TableText(505, i + 3, 2, Convert.ToString(interval.Rows[i]["SName"]));
				Word.TableText(505, i + 3, 3, Convert.ToString(interval.Rows[i]["TIN"]));
				Word.TableText(505, i + 3, 4, Convert.ToString(interval.Rows[i]["Address"]));
				Word.TableText(505, i + 3, 5, Convert.ToString(interval.Rows[i]["cState"]));
				if (Convert.ToString(interval.Rows[i]["cRecoIDFrom"]) != "0")
				{
					type = dbConnection.Execute("select concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict) as `Address`,cState from TblStateComExported where nRecID=" + interval.Rows[i]["cRecoIDFrom"] + " and  cFormType='STATEFROM'", "CM");
					// A linked state record whose joined address is empty is not printed, so the
					// cell never shows a bare "-state".
					if (ClsCommon.Txt((type.Rows[0]["Address"]).ToString()) != "")
					{
						Word.TableText(505, i + 3, 6, Convert.ToString(type.Rows[0]["Address"]) + "-" + Convert.ToString(type.Rows[0]["cState"]));
					}
				}
				if (Convert.ToString(interval.Rows[i]["cRecoIDTo"]) != "0")
				{
					type = dbConnection.Execute("select concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict) as `Address`,cState from TblStateComExported where nRecID=" + interval.Rows[i]["cRecoIDTo"] + " and  cFormType='STATETO'", "CM1");
					if (ClsCommon.Txt((type.Rows[0]["Address"]).ToString()) != "")
					{
						Word.TableText(505, i + 3, 7, Convert.ToString(type.Rows[0]["Address"]) + "-" + Convert.ToString(type.Rows[0]["cState"]));
					}
				}
				if (Convert.ToString(interval.Rows[i]["cRecoIDC"]) != "0")
				{
					type = dbConnection.Execute("select cForm.cSlNoofCFornRec as `cSlNoofCFornRec`, cForm.cSateName as `cStateName`,cForm.nStatusTaxLiID as `nStatusTaxLiID`,cForm.cDate as `cDate`  from TblCFormAgE1E2 cForm where nRecID=" + interval.Rows[i]["cRecoIDC"] + "", "CM2");
					Word.TableText(505, i + 3, 13, Convert.ToString(type.Rows[0]["cSlNoofCFornRec"]));
					Word.TableText(505, i + 3, 14, Convert.ToString(type.Rows[0]["cDate"]));
					Word.TableText(505, i + 3, 15, Convert.ToString(type.Rows[0]["cStateName"]));
					Word.TableText(505, i + 3, 19, Convert.ToString(type.Rows[0]["nStatusTaxLiID"]));
				}
				Word.TableText(505, i + 3, 8, Convert.ToString(interval.Rows[i]["InvoiceNo"]));
				Word.TableText(505, i + 3, 9, Convert.ToString(interval.Rows[i]["InvoiceDate"]));
				Word.TableText(505, i + 3, 10, Convert.ToString(interval.Rows[i]["CNAME"]));
				Word.TableText(505, i + 3, 11, Convert.ToString(interval.Rows[i]["nQty"]));
				Word.TableText(505, i + 3, 12, Convert.ToString(interval.Rows[i]["TaxABleAMt"]));
				Word.TableText(505, i + 3, 16, Convert.ToString(interval.Rows[i]["cTransDocuNo"]));
				Word.TableText(505, i + 3, 17, Convert.ToString(interval.Rows[i]["cTransDocuDate"]));
				Word.TableText(505, i + 3, 18, Convert.ToString(interval.Rows[i]["cCertificateNo"]));
				num31 += Convert.ToDouble(interval.Rows[i]["TaxABleAMt"]);
			}
			if (num31 > 0.0)
			{
				Word.TableText(506, 1, 2, num31.ToString());
			}
		}
		// The letterhead header is applied after all the figures, and then the finished document
		// is shown.
		FrmLetterHeadMaster frmLetterHeadMaster = new FrmLetterHeadMaster();
		frmLetterHeadMaster.SetHeader(Word);
		Word.ShowWord();
		// An empty string tells the caller the form was built, as opposed to the message returned
		// when the client is missing.
		return "";
	}

	/// <summary>
	/// Adds each inter-state sale net of returns and, for tax-inclusive rows, net of the included
	/// tax. For example, nSaleAmt 1100, nsaleReturn 50 and nRate 5 inclusive give 1050 - 50 = 1000.
	/// Exclusive rows count the full 1050.
	/// </summary>
	public double TotalInterCompTax(short nPrd, string WhereString)
	{
		DbConnection dbConnection = new DbConnection();
		DataTable type = new DataTable();
		double num = 0.0;
		type = dbConnection.Execute("Select nSaleAmt-nsaleReturn as `nSaleAmount`, round(if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),0)) as `TaxAmount`  From tbltaxinterstatesales   Where   nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and  nPeriod = '" + Program.nPeriod + "' and  nReturnID ='" + Program.nReturnID + "' " + WhereString + " and cTableId IN ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') order by nRecID ", "DATA");
		for (int i = 0; i < type.Rows.Count; i++)
		{
			num = num + ClsCommon.val(type.Rows[i]["nSaleAmount"].ToString()) - ClsCommon.val(type.Rows[i]["TaxAmount"].ToString());
		}
		return num;
	}

	/// <summary>
	/// Net of the tax and additional tax included in the rows with cTableid 'PURREGVATGOODS'. For
	/// nAmt 1120 inclusive at cRate 10 and cAddRate 2, Tax is 100, AddTax is 20 and the row adds
	/// 1000. Exclusive rows add nAmt whole.
	/// </summary>
	public double netPurchaseRegOtherThan(string WhereString)
	{
		DbConnection dbConnection = new DbConnection();
		DataTable type = new DataTable();
		double num = 0.0;
		type = dbConnection.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt  from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "'  and  a.nPeriod  = '" + Program.nPeriod + "' and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='PURREGVATGOODS'  " + WhereString + "  order By a.nRecid ", "DATA");
		for (int i = 0; i < type.Rows.Count; i++)
		{
			num += ClsCommon.val(type.Rows[i]["nAmt"].ToString()) - (ClsCommon.val(type.Rows[i]["Tax"].ToString()) + ClsCommon.val(type.Rows[i]["AddTax"].ToString()));
		}
		return num;
	}

	/// <summary>
	/// The same net-of-included-tax sum as netPurchaseRegOtherThan, for rows with cTableid
	/// 'PURUNREGVATGOODS'.
	/// </summary>
	public double netPurchaseUnRegVAT(string WhereString)
	{
		DbConnection dbConnection = new DbConnection();
		DataTable type = new DataTable();
		double num = 0.0;
		type = dbConnection.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt  from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and  a.nPeriod  = '" + Program.nPeriod + "' and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='PURUNREGVATGOODS' " + WhereString + "  order By a.nRecid ", "DATA");
		for (int i = 0; i < type.Rows.Count; i++)
		{
			num += ClsCommon.val(type.Rows[i]["nAmt"].ToString()) - (ClsCommon.val(type.Rows[i]["Tax"].ToString()) + ClsCommon.val(type.Rows[i]["AddTax"].ToString()));
		}
		return num;
	}

	/// <summary>
	/// The same net-of-included-tax sum, for rows with cTableid 'PURREGNVATGOODS'. Its result goes
	/// into the non-VAT purchase column 3.
	/// </summary>
	public double netPurchaseNonVAT(string WhereString)
	{
		DbConnection dbConnection = new DbConnection();
		DataTable type = new DataTable();
		double num = 0.0;
		type = dbConnection.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt  from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and  a.nPeriod  = '" + Program.nPeriod + "' and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='PURREGNVATGOODS' " + WhereString + "  order By a.nRecid ", "DATA");
		for (int i = 0; i < type.Rows.Count; i++)
		{
			num += ClsCommon.val(type.Rows[i]["nAmt"].ToString()) - (ClsCommon.val(type.Rows[i]["Tax"].ToString()) + ClsCommon.val(type.Rows[i]["AddTax"].ToString()));
		}
		return num;
	}

	/// <summary>
	/// The same net-of-included-tax sum, for rows with cTableid 'PURUNREGNVATGOODS'.
	/// </summary>
	public double netPurchaseUnRegNonVAT(string WhereString)
	{
		DbConnection dbConnection = new DbConnection();
		DataTable type = new DataTable();
		double num = 0.0;
		type = dbConnection.Execute("Select round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTax', nAmt  from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and  a.nPeriod  = '" + Program.nPeriod + "' and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='PURUNREGNVATGOODS' " + WhereString + "  order By a.nRecid ", "DATA");
		for (int i = 0; i < type.Rows.Count; i++)
		{
			num += ClsCommon.val(type.Rows[i]["nAmt"].ToString()) - (ClsCommon.val(type.Rows[i]["Tax"].ToString()) + ClsCommon.val(type.Rows[i]["AddTax"].ToString()));
		}
		return num;
	}

	/// <summary>
	/// Returns the VAT inter-state purchase total as text. IFNULL makes it "0" when no rows match,
	/// and callers parse it with ClsCommon.val.
	/// </summary>
	public string InterStatePurchaseVAT26(string WhereString)
	{
		DbConnection dbConnection = new DbConnection();
		return dbConnection.ExecuteResult("Select IFNULL(SUM(nPurNImport+nPurNExport+nPurNTaxable+nPurNAnyO),0) as `VAT` From tblpurinterstate  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID =" + Program.nReturnID + " " + WhereString + " ");
	}

	/// <summary>
	/// The non-VAT counterpart of InterStatePurchaseVAT26, summing the four "N" columns.
	/// </summary>
	public string InterStatePurchaseNONVAT26(string WhereString)
	{
		DbConnection dbConnection = new DbConnection();
		return dbConnection.ExecuteResult("Select IFNULL(SUM(nPurNImportN+nPurNExportN+nPurNTaxableN+nPurNAnyON),0) as `VAT` From tblpurinterstate  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID =" + Program.nReturnID + " " + WhereString + " ");
	}

	/// <summary>
	/// This is the VAT sales total: the detail-register sums, plus registered VAT goods sales net
	/// of included tax, plus two amounts from PurSale for the same WhereString.
	/// </summary>
	public double VATSaleTOTAL(string WhereString)
	{
		DbConnection dbConnection = new DbConnection();
		string text = "";
		text = dbConnection.ExecuteResult("Select IFNULL(SUM(nGSaleCon+nGSalExe+nGSalOth),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo = " + Program.nCodeNo + " and  nFinYear  = '" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID =" + Program.nReturnID + " " + WhereString);
		// The "?? \"\"" guards against a null result from ExecuteResult, which ClsCommon.val would
		// otherwise receive as a null string.
		return ClsCommon.val((text ?? "").ToString()) + ClsCommon.val(SalesAgTaxIncGRegVAT(WhereString).ToString()) + ClsCommon.val(PurSale.SalesAgTaxIncRegGNonVAT(WhereString).ToString()) + ClsCommon.val(PurSale.SalePrincipalGAC(WhereString).ToString());
	}

	/// <summary>
	/// Adds the commission-agent sales net to the registered 'SaleVatGoods' rows. Each inclusive
	/// row adds nSaleAmt less the tax and additional tax worked out on nNetSale. For example, 1120
	/// at cRate 10 and cAddRate 2 adds 1000. Each exclusive row adds nSaleAmt whole.
	/// </summary>
	public double SalesAgTaxIncGRegVAT(string WhereString)
	{
		DbConnection dbConnection = new DbConnection();
		DataTable type = new DataTable();
		double num = 0.0;
		double result = 0.0;
		// Only the commission-agent rows with cTblID 'SALE' count. Their nNet is added as it
		// stands, without any tax back-out.
		string text = dbConnection.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod ='" + Program.nPeriod + "' and nReturnID=" + Program.nReturnID + "  and cTblID = 'SALE' " + WhereString);
		type = dbConnection.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = '" + Program.nPeriod + "' and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered' " + WhereString, "DATA");
		for (int i = 0; i < type.Rows.Count; i++)
		{
			// For each row, exactly one of amt1 and amt2 is non-zero, and Tax and AddTax are 0
			// unless amt1 is. So each row adds either its net-of-tax amount or its full amount,
			// never both.
			num = num + (ClsCommon.val(type.Rows[i]["amt1"].ToString()) - (ClsCommon.val(type.Rows[i]["Tax"].ToString()) + ClsCommon.val(type.Rows[i]["AddTax"].ToString()))) + ClsCommon.val(type.Rows[i]["amt2"].ToString());
		}
		return result = num + ClsCommon.val((text ?? "").ToString());
	}

	/// <summary>
	/// This is the non-VAT sales total: the detail-register sum plus three amounts from PurSale
	/// for the same WhereString.
	/// </summary>
	public double NonVATSaleTOTAL(string WhereString)
	{
		DbConnection dbConnection = new DbConnection();
		string text = "";
		text = dbConnection.ExecuteResult("Select IFNULL(SUM(nGSalExeN+nGSalGoodsN+nGSalOthN),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID =" + Program.nReturnID + " " + WhereString);
		// The same shape as VATSaleTOTAL. The three non-VAT detail columns are summed in SQL, and
		// the three PurSale amounts are added in C# after passing through ToString and
		// ClsCommon.val.
		return ClsCommon.val((text ?? "").ToString()) + ClsCommon.val(PurSale.SalesAgTaxIncUnGRegVAT(WhereString).ToString()) + ClsCommon.val(PurSale.SalesAgTaxIncUnGRegNonVAT(WhereString).ToString()) + ClsCommon.val(PurSale.SalePrincipalGACNONVAT(WhereString).ToString());
	}
}
