/*
 * Builds a filled report from the FormCET.ZEN template for the current client, financial year and
 * return period, all taken from Program's static fields. One method opens the template through
 * KDKWord and runs a sequence of SQL queries through DbConnection. It writes each result set into
 * numbered template tables and fields, and keeps running totals that later blocks print. Several
 * cells are computed by reading back cells already written, so the order of the fill loops
 * matters. It ends by applying the letterhead header and showing the document, returning an empty
 * string, or returns an error message when the client master row is absent.
 */
using System;
using System.Data;
using TXTextControl;
using KDKWord;
using CYLAVIK.Forms;
namespace CYLAVIK
{

	/// <summary>
	/// Holds no state; each call to FormCET starts from fresh locals, so calls do not affect one
	/// another.
	/// </summary>
	internal class ClsFormCETax
	{
		/// <summary>
		/// Returns "" after the document is shown, or a message when no tblClientmaster row matches
		/// Program.nCodeNo. In that case the template has already been opened and its header blocks
		/// partly filled. WhereString is used only in the challan query.
		/// </summary>
		public string FormCET(string WhereString)
		{
			DbConnection pObjCon = new DbConnection();
			DataTable pDatTab = new DataTable();
			DataSet pDatSet = new DataSet();
			ClsCompTax ObjCTax = new ClsCompTax();
			// Running totals: each gains one row's cell value per loop pass and is printed after
			// all rows are written. None is reset between blocks.
			double dTurCEComm = 0;
			double dTurCESales = 0;
			double dNetturover = 0;
			double dTTurCE = 0;
			double dTPurCE = 0;
			double dTTurTTax = 0;
			double dTTurTax = 0;
			double dTurTax = 0;

			// Every later call writes into this one document object, so it must be created before
			// any fill step.
			KDKWord.KDKWord pObjKDKWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\FormCET.ZEN");
			// Prints the financial year followed by the next year; e.g. cFinYear "10" becomes
			// "10-11". Convert.ToInt16 throws FormatException if cFinYear is not numeric.
			ClsCommon.FillBlockText(pObjKDKWord, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1), 101, 1, 10);
			ClsCommon.FillBlockText(pObjKDKWord, ObjCTax.SetMonthDate(Program.nPeriod).ToString(), 102, 1, 10);

			// The period row is optional: if no tblreturnperiod row matches, block 103 keeps its
			// template text.
			pDatSet.Merge(pObjCon.Execute("select * from tblreturnperiod where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "Data"));
			if (pDatSet.Tables["Data"].Rows.Count > 0)
			{
				ClsCommon.FillBlockText(pObjKDKWord, pDatSet.Tables["Data"].Rows[0]["cAuthDesig"].ToString().ToUpper(), 103, 1, 20, true);
			}
			// The client row is required. The name, address, circle, TIN and city columns read
			// below come from the field lists that ClsSecurity.GFSFields supplies.
			pDatSet.Merge(pObjCon.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo, "CM"));
			if (pDatSet.Tables["CM"].Rows.Count == 0)
				return "Please Create a client in Client Master, and try again";
			ClsCommon.FillBlockText(pObjKDKWord, pDatSet.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + pDatSet.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 107, 1, 20, true);
			ClsCommon.FillBlockText(pObjKDKWord, pDatSet.Tables["CM"].Rows[0]["cCircle"].ToString().ToUpper(), 105, 1, 20, true);
			ClsCommon.FillBlockText(pObjKDKWord, pDatSet.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 109, 1, 20);

			// Each if() column copies a purchase record's value only when cSPType equals that
			// column's type and yields 0 otherwise, so a record of an unlisted type shows all
			// zeros. Rows come in nRecid order, which keeps row i aligned across tables 111 and
			// 113.
			pDatTab = pObjCon.Execute("Select COM.nRecId as `nRecId`,SP.nCommID as `nCommID`,MAS.cName as`CommName`,(if(cSPType = 'OutSide UP',SP.nGvalue,0)) as `nGvalue` ,(if(cSPType = 'From Manufacturer',SP.nGvalue,0)) as `nGvalue1` ,(if(cSPType = 'From Manufacturer',SP.nOtherE,0)) as `nOtherE`,(if(cSPType = 'From Manufacturer',SP.nAmtEntryTax,0)) as `nAmtEntryTax`,(if(cSPType = 'Tax Paid at Preceding Stage',SP.nGvalue,0)) as `nGvalue2`,(if(cSPType = 'Tax Not Paid at Preceding Stage',SP.nGvalue,0)) as `nGvalue3`,(if(cSPType = 'Tax Not Paid at Preceding Stage',SP.nOtherE,0)) as `nOtherE1`,(if(cSPType = 'Other',SP.nGvalue,0)) as `nGvalue4` From tblsprectransgoods as SP left join tblcommoditydetails as `COM` ON SP.nCommID = COM.nRecID left join tblcommoditymaster as `MAS` on COM.cCommId = MAS.nRecID Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear + " and SP.nPeriod = '" + Program.EReturnID + "'  and SP.nOfficeID = " + Program.nOfficeID + "  and SP.cFromType = 'DPUR' order By SP.nRecid", "tblsprectransgoods");
			for (int i = 0; i < pDatTab.Rows.Count; i++)
			{
				// Data rows start at table row 3, so row i goes to i + 3. When the target row is
				// the last row or beyond it, a row is added after it first, which keeps one row
				// past the last one written. E.g. with 3 rows, i = 0 adds row 4 and writes row 3,
				// and i = 1 adds row 5 and writes row 4.
				if ((i + 3) >= pObjKDKWord.ctl.Tables.GetItem(111).Rows.Count)
					pObjKDKWord.AddTableRow(111, i + 3, 1, TableAddPosition.After);
				pObjKDKWord.TableText(111, i + 3, 1, (i + 1).ToString() + ".");
				pObjKDKWord.TableText(111, i + 3, 2, pDatTab.Rows[i]["CommName"].ToString());
				pObjKDKWord.TableText(111, i + 3, 3, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nGvalue"].ToString() ?? "")));
				pObjKDKWord.TableText(111, i + 3, 4, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nGvalue1"].ToString() ?? "")));
				pObjKDKWord.TableText(111, i + 3, 5, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nOtherE"].ToString() ?? "")));
				pObjKDKWord.TableText(111, i + 3, 6, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nAmtEntryTax"].ToString() ?? "")));
				// The total is read back through GetSum from the document cell just written rather
				// than from the DataTable, and passed through ClsCommon.CheckNegative before being
				// added.
				dTurCEComm += Convert.ToDouble(ClsCommon.CheckNegative(pObjKDKWord.GetSum(111, 6, i + 3, i + 3)));
			}
			// Table 113 continues the same rows as table 111 from the same pDatTab. This loop must
			// run after the one above and before pDatTab is replaced.
			for (int i = 0; i < pDatTab.Rows.Count; i++)
			{
				if ((i + 3) >= pObjKDKWord.ctl.Tables.GetItem(113).Rows.Count)
					pObjKDKWord.AddTableRow(113, i + 3, 1, TableAddPosition.After);
				pObjKDKWord.TableText(113, i + 3, 1, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nGvalue2"].ToString() ?? "")));
				pObjKDKWord.TableText(113, i + 3, 2, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nGvalue3"].ToString() ?? "")));
				pObjKDKWord.TableText(113, i + 3, 3, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nOtherE1"].ToString() ?? "")));
				pObjKDKWord.TableText(113, i + 3, 4, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nGvalue4"].ToString() ?? "")));
				// Column 5 adds the same row's four value cells of table 111 and four of table
				// 113. E.g. 100, 0, 10 and 5 in table 111 plus 0, 20, 0 and 0 here give 135.
				pObjKDKWord.TableText(113, i + 3, 5, Convert.ToString(ClsCommon.CheckNegative(pObjKDKWord.GetSum(111, 3, i + 3, i + 3) + pObjKDKWord.GetSum(111, 4, i + 3, i + 3) + pObjKDKWord.GetSum(111, 5, i + 3, i + 3) + pObjKDKWord.GetSum(111, 6, i + 3, i + 3) + pObjKDKWord.GetSum(113, 1, i + 3, i + 3) + pObjKDKWord.GetSum(113, 2, i + 3, i + 3) + pObjKDKWord.GetSum(113, 3, i + 3, i + 3) + pObjKDKWord.GetSum(113, 4, i + 3, i + 3))));
			}

			// Applies the same per-type splitting to DSALE records. nGvalue2 ('Other Sales') is
			// not shown in table 115 but feeds table 116 below.
			pDatTab = pObjCon.Execute("Select SP.nCommID as `nCommID`,MAS.cName as`CommName`,(if(cSPType = 'Sales in the Course of Export',SP.nGvalue,0)) as `nGvalue`,(if(cSPType = 'Sales in the Course of Export',SP.nOtherE,0)) as `nOtherE`,(if(cSPType = 'Sales in the Course of Interstate Trade and Commerse',SP.nGvalue,0)) as `nGvalue1`,(if(cSPType = 'Sales in the Course of Interstate Trade and Commerse',SP.nOtherE,0)) as `nOtherE1`,(if(cSPType = 'Transfer/Consignment of Goods Outside the state',SP.nOtherE,0)) as `nOtherE2`,(if(cSPType = 'Other Sales',SP.nGvalue,0)) as `nGvalue2`,(if(cSPType = 'Transfer/Consignment of Goods Outside the state',SP.nGvalue,0)) as `nGvalue3` From tblsprectransgoods as SP left join tblcommoditydetails as `COM` ON COM.nRecID = SP.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID = COM.cCommId Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear + " and SP.nPeriod = '" + Program.EReturnID + "' and SP.nOfficeID = " + Program.nOfficeID + "  and SP.cFromType = 'DSALE' order By SP.nRecid", "tblsprectransgoods");
			for (int i = 0; i < pDatTab.Rows.Count; i++)
			{
				if ((i + 3) >= pObjKDKWord.ctl.Tables.GetItem(115).Rows.Count)
					pObjKDKWord.AddTableRow(115, i + 3, 1, TableAddPosition.After);
				pObjKDKWord.TableText(115, i + 3, 1, (i + 1).ToString() + ".");
				pObjKDKWord.TableText(115, i + 3, 2, pDatTab.Rows[i]["CommName"].ToString());
				pObjKDKWord.TableText(115, i + 3, 3, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nGvalue"].ToString() ?? "")));
				pObjKDKWord.TableText(115, i + 3, 4, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nOtherE"].ToString() ?? "")));
				pObjKDKWord.TableText(115, i + 3, 5, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nGvalue1"].ToString() ?? "")));
				pObjKDKWord.TableText(115, i + 3, 6, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nOtherE1"].ToString() ?? "")));
				pObjKDKWord.TableText(115, i + 3, 7, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nGvalue3"].ToString() ?? "")));
				pObjKDKWord.TableText(115, i + 3, 8, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nOtherE2"].ToString() ?? "")));
			}
			// Reuses the sales rows just read, so table 115 must already be filled by the loop
			// above.
			for (int i = 0; i < pDatTab.Rows.Count; i++)
			{
				if ((i + 3) >= pObjKDKWord.ctl.Tables.GetItem(116).Rows.Count)
					pObjKDKWord.AddTableRow(116, i + 3, 1, TableAddPosition.After);
				// Column 2 is written first and column 1 next, because column 3 reads both back
				// from the document.
				pObjKDKWord.TableText(116, i + 3, 2, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nGvalue2"].ToString() ?? "")));
				// Column 1 adds table 115 columns 4, 6 and 8 of the same row, which hold nOtherE,
				// nOtherE1 and nOtherE2.
				pObjKDKWord.TableText(116, i + 3, 1, Convert.ToString(ClsCommon.CheckNegative(pObjKDKWord.GetSum(115, 4, i + 3, i + 3) + pObjKDKWord.GetSum(115, 6, i + 3, i + 3) + pObjKDKWord.GetSum(115, 8, i + 3, i + 3))));
				// E.g. column 1 = 10 + 0 + 5 = 15 and column 2 = 200 give 215.
				pObjKDKWord.TableText(116, i + 3, 3, Convert.ToString(ClsCommon.CheckNegative(pObjKDKWord.GetSum(116, 1, i + 3, i + 3) + pObjKDKWord.GetSum(116, 2, i + 3, i + 3))));
			}

			// Reads the 'GrdComptTax' rows without aggregation, one per record. The result table
			// is named "DATA" but is not merged into pDatSet.
			pDatTab = pObjCon.Execute("Select a.nRecID as `nrID`,c.cName as`CommName`,b.nRecId as `CommId` ,a.nTotPur as `nTotPur`,a.nPurValuePS  as `nPurValuePS`,a.nPurValueLT  as `nPurValueLT`,a.cRate as `cRate`, nAmtOfTax as`nAmtOfTax` from tblcopmtaxordeduction as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.EReturnID + "  and  a.cGrdType ='GrdComptTax' and a.nOfficeID = " + Program.nOfficeID + " order By a.nRecid ", "DATA");
			for (int i = 0; i < pDatTab.Rows.Count; i++)
			{
				if ((i + 3) >= pObjKDKWord.ctl.Tables.GetItem(117).Rows.Count)
					pObjKDKWord.AddTableRow(117, i + 3, 1, TableAddPosition.After);
				pObjKDKWord.TableText(117, i + 3, 1, (i + 1).ToString() + ".");
				pObjKDKWord.TableText(117, i + 3, 2, pDatTab.Rows[i]["CommName"].ToString());
				pObjKDKWord.TableText(117, i + 3, 3, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nTotPur"].ToString() ?? "")));
				pObjKDKWord.TableText(117, i + 3, 4, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nPurValuePS"].ToString() ?? "")));
				pObjKDKWord.TableText(117, i + 3, 5, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nPurValueLT"].ToString() ?? "")));
				// Column 6 is column 3 less columns 4 and 5, with no CheckNegative call, so it can
				// print a negative number. E.g. 1000 - 300 - 200 = 500.
				pObjKDKWord.TableText(117, i + 3, 6, Convert.ToString(pObjKDKWord.GetSum(117, 3, i + 3, i + 3) - pObjKDKWord.GetSum(117, 4, i + 3, i + 3) - pObjKDKWord.GetSum(117, 5, i + 3, i + 3)));
				pObjKDKWord.TableText(117, i + 3, 7, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["cRate"].ToString() ?? "")));
				pObjKDKWord.TableText(117, i + 3, 8, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nAmtOfTax"].ToString() ?? "")));
				// dTTurTax totals the tax-amount column and later feeds field 104.
				dTTurTax += Convert.ToDouble(ClsCommon.CheckNegative(pObjKDKWord.GetSum(117, 8, i + 3, i + 3)));
			}

			// Grouped by nCommID, so table 118 gets one row per commodity, with nGvalue, nOtherE
			// and nAmtEntryTax summed over all of that commodity's DSALE records.
			pDatTab = pObjCon.Execute("Select SP.nCommID as `nCommID`,SP.cRate `cRate`,MAS.cName as`CommName`,SP.cSPType as`cSPType`,SUM(SP.nGvalue) as `nGvalue` ,SUM(SP.nOtherE) as `nOtherE`,SUM(SP.nAmtEntryTax) as `nAmtEntryTax` From tblsprectransgoods as SP left join tblcommoditydetails as `COM` ON COM.nRecID = SP.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID = COM.cCommId  Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear + " and SP.nPeriod =" + Program.EReturnID + "  and SP.nOfficeID = " + Program.nOfficeID + "  and SP.cFromType = 'DSALE' Group By SP.nCommID order By SP.nRecid", "tblsprectransgoods1");
			for (int i = 0; i < pDatTab.Rows.Count; i++)
			{
				if ((i + 3) >= pObjKDKWord.ctl.Tables.GetItem(118).Rows.Count)
					pObjKDKWord.AddTableRow(118, i + 3, 1, TableAddPosition.After);
				pObjKDKWord.TableText(118, i + 3, 1, (i + 1).ToString() + ".");
				pObjKDKWord.TableText(118, i + 3, 2, pDatTab.Rows[i]["CommName"].ToString());
				pObjKDKWord.TableText(118, i + 3, 3, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nGvalue"].ToString() ?? "")));
				pObjKDKWord.TableText(118, i + 3, 4, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nOtherE"].ToString() ?? "")));
				pObjKDKWord.TableText(118, i + 3, 5, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["cRate"].ToString() ?? "")));
				pObjKDKWord.TableText(118, i + 3, 6, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nAmtEntryTax"].ToString() ?? "")));
				dTurCESales += Convert.ToDouble(ClsCommon.CheckNegative(pObjKDKWord.GetSum(118, 6, i + 3, i + 3)));
			}

			// Uses the same source table as table 117 but takes 'GrdDeductions' rows, grouped per
			// commodity with the amounts summed. Tables 120 and 122 both use these rows.
			pDatTab = pObjCon.Execute("Select a.nRecID as `nrID`,c.cName as`CommName`,b.nRecId as `CommId` ,SUM(a.nTotPur) as `nTotPur`,SUM(a.nPurValuePS)  as `nPurValuePS`,SUM(a.nPurValueLT)  as `nPurValueLT`, SUM(a.nAmtOfTax) as`nAmtOfTax`, SUM(a.nValueofGoods) as `nValueofGoods`,SUM(a.nVatInvoice) as `nVatInvoice` from tblcopmtaxordeduction as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.EReturnID + "  and  a.cGrdType ='GrdDeductions' and a.nOfficeID = " + Program.nOfficeID + " Group By a.nCommID order By a.nRecid ", "DATA");
			for (int i = 0; i < pDatTab.Rows.Count; i++)
			{
				if ((i + 3) >= pObjKDKWord.ctl.Tables.GetItem(120).Rows.Count)
					pObjKDKWord.AddTableRow(120, i + 3, 1, TableAddPosition.After);
				pObjKDKWord.TableText(120, i + 3, 1, (i + 1).ToString() + ".");
				pObjKDKWord.TableText(120, i + 3, 2, pDatTab.Rows[i]["CommName"].ToString());
				pObjKDKWord.TableText(120, i + 3, 3, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nTotPur"].ToString() ?? "")));
				pObjKDKWord.TableText(120, i + 3, 4, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nPurValuePS"].ToString() ?? "")));
				pObjKDKWord.TableText(120, i + 3, 5, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nPurValueLT"].ToString() ?? "")));
				// dNetturover adds up column 5 (nPurValueLT) of table 120 over all rows.
				dNetturover += Convert.ToDouble(ClsCommon.CheckNegative(pObjKDKWord.GetSum(120, 5, i + 3, i + 3)));
			}
			for (int i = 0; i < pDatTab.Rows.Count; i++)
			{
				if ((i + 3) >= pObjKDKWord.ctl.Tables.GetItem(122).Rows.Count)
					pObjKDKWord.AddTableRow(122, i + 3, 1, TableAddPosition.After);
				pObjKDKWord.TableText(122, i + 3, 1, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nAmtOfTax"].ToString() ?? "")));
				pObjKDKWord.TableText(122, i + 3, 2, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nValueofGoods"].ToString() ?? "")));
				pObjKDKWord.TableText(122, i + 3, 3, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nVatInvoice"].ToString() ?? "")));
				// Column 4 adds table 120's column 5 to this table's column 3 for the same row, so
				// table 120 must be filled first. E.g. 400 + 50 = 450.
				pObjKDKWord.TableText(122, i + 3, 4, Convert.ToString((ClsCommon.CheckNegative(pObjKDKWord.GetSum(120, 5, i + 3, i + 3) + pObjKDKWord.GetSum(122, 3, i + 3, i + 3)))));
				// dTTurCE adds up only column 3 (nVatInvoice).
				dTTurCE += Convert.ToDouble(ClsCommon.CheckNegative(pObjKDKWord.GetSum(122, 3, i + 3, i + 3)));

			}

			string Netturover = pObjCon.ExecuteResult("Select SUM(nAmtOfTax) as `nAmtOfTax` From tblcopmtaxordeduction where nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.EReturnID + "  and  cGrdType ='GrdComptTax' and nOfficeID = " + Program.nOfficeID + "");
			// Field 103 is the sum of the three totals. E.g. dTurCESales 100, dNetturover 50 and
			// dTTurCE 30 give 180.
			pObjKDKWord.SetFieldText(103, Convert.ToString(ClsCommon.val(dTurCESales + "") + ClsCommon.val(dNetturover + "") + ClsCommon.val(dTTurCE + "")));
			// Field 104 is dTTurTax less that same sum. With dTTurTax 500 and the figures above it
			// prints 320, and it goes negative when the sum exceeds dTTurTax.
			pObjKDKWord.SetFieldText(104, Convert.ToString(ClsCommon.val(dTTurTax + "") - (ClsCommon.val(dTurCESales + "") + ClsCommon.val(dNetturover + "") + ClsCommon.val(dTTurCE + ""))));

			// Prints the entry-tax total collected from table 111 column 6.
			pObjKDKWord.TableText(106, 2, 3, Convert.ToString(dTurCEComm));

			// WhereString is inserted verbatim between the year filter and the ETAX filter. It
			// must be empty or begin with a connective such as " and " for the SQL to parse.
			pDatSet.Merge(pObjCon.Execute("select * from tblvatcstpay where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + "  and nFinYear ='" + Program.cFinYear + "' " + WhereString + " and cType='ETAX'", "Challan"));
			for (int i = 0; i < pDatSet.Tables["Challan"].Rows.Count; i++)
			{
				// Challan rows start at row 2, one row earlier than the other tables, and use the
				// same rule of adding a row ahead.
				if ((i + 2) >= pObjKDKWord.ctl.Tables.GetItem(123).Rows.Count)
					pObjKDKWord.AddTableRow(123, i + 2, 1, TableAddPosition.After);
				pObjKDKWord.TableText(123, i + 2, 1, pDatSet.Tables["Challan"].Rows[i]["cBank"].ToString().ToUpper());
				pObjKDKWord.TableText(123, i + 2, 2, pDatSet.Tables["Challan"].Rows[i]["cChallan"].ToString());
				pObjKDKWord.TableText(123, i + 2, 3, pDatSet.Tables["Challan"].Rows[i]["cDatePay"].ToString());
				pObjKDKWord.TableText(123, i + 2, 4, pDatSet.Tables["Challan"].Rows[i]["nCSTVATAmt"].ToString());
				// dTurTax totals the paid amounts read back from column 4.
				dTurTax += Convert.ToDouble(ClsCommon.CheckNegative(pObjKDKWord.GetSum(123, 4, i + 2, i + 2)));

			}

			pObjKDKWord.TableText(126, 1, 3, Convert.ToString(ClsCommon.val(dTurTax + "")));

			pObjKDKWord.TableText(108, 1, 2, Convert.ToString(ClsCommon.val(dTurTax + "")));
			// Convert.ToInt32 rounds the double to the nearest integer before the amount is
			// spelled out, sending halves to the even neighbour. E.g. 1250.5 is worded as 1250.
			pObjKDKWord.TableText(108, 2, 2, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(dTurTax))) + " Only");

			// Row 3 is the paid amount plus the table 111 entry-tax total. E.g. 800 + 200 = 1000.
			pObjKDKWord.TableText(108, 3, 2, Convert.ToString(ClsCommon.val(dTurTax + "") + ClsCommon.val(dTurCEComm + "")));

			// The sign of nAuthSignID picks the signatory source. A negative value reads
			// tblownerdetails with the minus removed, so -7 looks up nRecID 7. A positive value
			// reads tblauthsignatory. Zero leaves fields 100 to 102 and table 104 row 2 column 5
			// as in the template.
			pDatTab = pObjCon.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.EReturnID + " ", "AtuhSignatory");
			if (pDatTab.Rows.Count > 0)
			{
				if (ClsCommon.val(pDatTab.Rows[0]["nAuthSignID"] + "") < 0)
				{
					// Each of the four values comes from its own query against the same record.
					pObjKDKWord.SetFieldText(101, pObjCon.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + pDatTab.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
					pObjKDKWord.SetFieldText(100, pObjCon.ExecuteResult("Select cName  From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + pDatTab.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
					pObjKDKWord.SetFieldText(102, pObjCon.ExecuteResult("Select  cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + pDatTab.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
					pObjKDKWord.TableText(104, 2, 5, pObjCon.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + pDatTab.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));

				}
				else if (ClsCommon.val(pDatTab.Rows[0]["nAuthSignID"] + "") > 0)
				{
					pObjKDKWord.SetFieldText(101, pObjCon.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + pDatTab.Rows[0]["nAuthSignID"].ToString()));
					pObjKDKWord.SetFieldText(100, pObjCon.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + pDatTab.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
					pObjKDKWord.SetFieldText(102, pObjCon.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + pDatTab.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
					pObjKDKWord.TableText(104, 2, 5, pObjCon.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + pDatTab.Rows[0]["nAuthSignID"].ToString()));
				}
			}


			// Unlike the earlier queries, this one filters on the fixed period value '17' rather
			// than Program.EReturnID. It lists each DPUR record on its own row.
			pDatTab = pObjCon.Execute("Select MAS.cName as`CommName`,SP.cManufacturer as`cManufacturer`,SP.cInvoiceNo as `cInvoiceNo`,SP.cDate as `cDate`,SP.nGvalue as `nGvalue` ,SP.nOtherE as `nOtherE`,SP.nAmtEntryTax as `nAmtEntryTax` From tblsprectransgoods as SP left join tblcommoditydetails as `COM` ON COM.nRecID=SP.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID=COM.cCommId Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear + " and SP.nPeriod = '17'  and SP.nOfficeID = " + Program.nOfficeID + "  and SP.cFromType = 'DPUR' order By SP.nRecid", "tblsprectransgoodsDA");
			for (int i = 0; i < pDatTab.Rows.Count; i++)
			{
				if ((i + 3) >= pObjKDKWord.ctl.Tables.GetItem(124).Rows.Count)
					pObjKDKWord.AddTableRow(124, i + 3, 1, TableAddPosition.After);
				pObjKDKWord.TableText(124, i + 3, 1, (i + 1).ToString() + ".");
				// cManufacturer holds a tblcustomer record id. Name and TIN are looked up
				// separately for each row, limited to cType 'SUPP'.
				pObjKDKWord.TableText(124, i + 3, 2, Convert.ToString(ClsCommon.Txt(pObjCon.ExecuteResult("Select cName From tblcustomer  Where nCodeno =" + Program.nCodeNo + " and nRecid = '" + ClsCommon.val(pDatTab.Rows[i]["cManufacturer"] + "") + "' and cType = 'SUPP'") ?? "")));
				pObjKDKWord.TableText(124, i + 3, 3, Convert.ToString(pObjCon.ExecuteResult("Select cTIN From tblcustomer  Where nCodeno =" + Program.nCodeNo + " and nRecid = '" + ClsCommon.val(pDatTab.Rows[i]["cManufacturer"] + "") + "' and cType = 'SUPP'") ?? ""));
				// Invoice number and date share one cell, separated by " / ".
				pObjKDKWord.TableText(124, i + 3, 4, (pDatTab.Rows[i]["cInvoiceNo"].ToString() ?? "") + " / " + pDatTab.Rows[i]["cDate"].ToString());
				pObjKDKWord.TableText(124, i + 3, 5, pDatTab.Rows[i]["CommName"].ToString());
				pObjKDKWord.TableText(124, i + 3, 6, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nGvalue"].ToString() ?? "")));
				pObjKDKWord.TableText(124, i + 3, 7, Convert.ToString(ClsCommon.val(pDatTab.Rows[i]["nAmtEntryTax"].ToString() ?? "")));
				// dTPurCE and dTTurTTax total columns 6 and 7 and are printed in table 125.
				dTPurCE += Convert.ToDouble(ClsCommon.CheckNegative(pObjKDKWord.GetSum(124, 6, i + 3, i + 3)));
				dTTurTTax += Convert.ToDouble(ClsCommon.CheckNegative(pObjKDKWord.GetSum(124, 7, i + 3, i + 3)));
			}
			pObjKDKWord.TableText(125, 1, 2, Convert.ToString(ClsCommon.val(dTPurCE + "")));
			pObjKDKWord.TableText(125, 1, 3, Convert.ToString(ClsCommon.val(dTTurTTax + "")));
			// The period value is found only if tbllistfill has a 'Period' row with that nid.
			// Values 1 to 12 give Monthly, 13 to 16 Quarterly and 17 Annual. Anything else,
			// including a missing row, leaves field 105 unchanged.
			string cVal = pObjCon.ExecuteResult("Select nID From tbllistfill Where cType ='Period' and nid = '" + Program.EReturnID + "'");
			if (ClsCommon.val((cVal) ?? "") <= 12 && ClsCommon.val((cVal) ?? "") > 0)
			{
				pObjKDKWord.SetFieldText(105, "Monthly");
			}
			else if (ClsCommon.val((cVal) ?? "") <= 16 && ClsCommon.val((cVal) ?? "") > 12)
			{
				pObjKDKWord.SetFieldText(105, "Quarterly");
			}
			else if (ClsCommon.val((cVal) ?? "") == 17)
			{
				pObjKDKWord.SetFieldText(105, "Annual");
			}

			DateTime serverdate = new DateTime();
			string Date = "";
			serverdate = Convert.ToDateTime(DateTime.Now);
			// Formats the current local date as a two-digit day, month and year separated by
			// slashes.
			Date = serverdate.Date.ToString("dd") + "/" + serverdate.Date.ToString("MM") + "/" + serverdate.Date.ToString("yy");

			if (Date != "")
			{
				pObjKDKWord.TableText(104, 2, 2, Date);
			}

			// The client query is merged into "CM" again before the city is read from row 0.
			pDatSet.Merge(pObjCon.Execute("Select "+ ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) +"," + ClsSecurity.GFSFields(fReturnFields.fAdd2)+ " from tblClientmaster where nCodeNo=" + Program.nCodeNo, "CM"));
			if (pDatSet.Tables["CM"].Rows.Count == 0)
				return "Please Create a client in Client Master, and try again";
			pObjKDKWord.TableText(104, 1, 2, pDatSet.Tables["CM"].Rows[0]["cCity"].ToString().ToUpper());

			// The letterhead form writes its header into the same document, so it runs after all
			// body content and before ShowWord.
			var oFrm = new Forms.FrmLetterHeadMaster();
			oFrm.SetHeader(pObjKDKWord);

			pObjKDKWord.ShowWord();
			return "";
		}

	}

}
