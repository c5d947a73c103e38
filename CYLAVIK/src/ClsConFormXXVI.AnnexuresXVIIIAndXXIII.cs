/*
 * Fills two annexure tables in a KDKWord document and computes one sales figure. Every query is
 * limited to the current Forms.Program code number, financial year and return ID, and to period
 * '17'. ANNEXUREXVIII writes one row per manufacturing-use commodity into table 148. Each of its
 * columns adds a purchase-register figure to a commission-agent figure, and the method then writes
 * totals read back from the cells; when there are no commodities it writes NilText across row 3
 * instead. ANNEXUREXXIII fills column 3 of table 153 and derives subtotals from cells it has just
 * written, so values must be written before the sums that read them. SalesAgTaxIncGRegVAT returns
 * registered sales with included tax removed, plus agent sales.
 */
using System;
using System.Windows.Forms;

namespace CYLAVIK
{
//..................ClsCondition for FormXXVI////

	internal partial class ClsConFormXXVI
	{
		/// <summary>
		/// WhereString is pasted raw into most queries after the other conditions, so it must be
		/// empty or begin with a connective such as " and ...". The ITC query stored in w uses
		/// nOfficeID instead.
		/// </summary>
		private void ANNEXUREXVIII(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
		{
			//''''''''''''''''''ANNEXURE-XVIII''''''''''''''''''
			
			double nTotalRegTax;
			double nTotalUnRegTax;
			double nTotalTax;
			// A, s, t, u, v, x and y hold raw scalar query results as strings. Each one is passed
			// through ClsCommon.val before it is added.
			string A;
			string s;
			string t;
			string u;
			string v;
			string w;
			string x;
			string y;
			string a;
			int R;
			// Data rows start at table row 3. rowcount is incremented once per commodity, so after
			// the loop it points at the row just below the last data row, where the Total row is
			// written. For example, two commodities fill rows 3 and 4, and Total goes to row 5.
			int rowcount = 3;
			
			nTotalRegTax = 0;
			nTotalUnRegTax = 0;
			nTotalTax = 0;
			// NilText is a class member and is set here before it is used. The else branch below
			// uses it when no commodity qualifies.
			NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
			// The UNION of distinct commodity IDs from the purchase register and the
			// commission-agent table gives one table row per commodity. The register side covers
			// both registered and unregistered VAT goods except capital goods. The agent side only
			// requires the manufacturing use type.
			System.Data.DataTable d = Con.Execute("select distinct D.nRecID as `nRecId`,C.cName as `Name` From tblpurunregister as PUR " + 
				 "left join tblcommoditydetails as D " + 
				 " On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Manuf/Processing/Packing' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and cTableID in ('PURUNREGVATGOODS','PURREGVATGOODS') and cType<>'Capital Goods'  " + 
				"Union " + 
				"select distinct b.nRecID as `nRecId`,c.cName as `Name` from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + "  and PUR.cUsedType = 'Manuf/Processing/Packing'", "ANNXVII");
						
			if (d.Rows.Count > 0) {
				for (R = 0; R <= d.Rows.Count - 1; R++) {
					// Inserts a row after row R+3 when the table's row count is not above R+3, so
					// the table grows with the number of commodities.
					if (R + 3 >= kd.ctl.Tables.GetItem(148).Rows.Count)
						kd.AddTableRow(148, R + 3, 1 , TXTextControl.TableAddPosition.After);
					// Column 1 holds the 1-based serial number and column 2 the commodity name.
					kd.TableText(148, R + 3, 1, (R + 1).ToString().ToUpper());
					kd.TableText(148, R + 3, 2, d.Rows[R]["Name"].ToString().ToUpper());
					
					//Quantity
					A = Con.ExecuteResult("select SUM(nQty) as`A1` from tblcommagentsalepur as PUR left join tblcommoditydetails as b " + "ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID " + "where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Registered' and PUR.cUsedType = 'Manuf/Processing/Packing' and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])));
					// Column 3 is the registered quantity: register rows of 'Other Than Capital
					// Goods' plus agent purchases from registered dealers. The ?? "" keeps a null
					// query result from reaching ClsCommon.val.
					kd.TableText(148, R + 3, 3, Convert.ToString(ClsCommon.val((Con.ExecuteResult("select sum(nQty) From tblpurunregister as PUR left join tblcommoditydetails as D " + 
						 " On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Manuf/Processing/Packing' and cTableID = 'PURREGVATGOODS' and cType = 'Other Than Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])))) ?? "") 
						+ ClsCommon.val((A) ?? "")));
					
					//Manuf/Processing/Packing
					s = Con.ExecuteResult("select SUM(nNet) as`A1` from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Registered' and PUR.cUsedType = 'Manuf/Processing/Packing' and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])));
					// Column 4 is the registered value. It sums nAmt from the register and nNet
					// from the agent table for the same commodity.
					kd.TableText(148, R + 3, 4, System.Convert.ToString(ClsCommon.val((Con.ExecuteResult("select sum(nAmt) From" + " tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Manuf/Processing/Packing' and cTableID = 'PURREGVATGOODS' and cType = 'Other Than Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])))) ?? "") 
						+ ClsCommon.val((s) ?? "")));
					
					t = Con.ExecuteResult("select SUM(nAmtPaid) from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Registered' and PUR.cUsedType = 'Manuf/Processing/Packing' and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])));
					
					// u first holds the registered register tax. It is reused further down for the
					// unregistered quantity, so column 5 must be written before that reassignment.
					u = Con.ExecuteResult("select SUM(nTaxPaid) From" + " tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Manuf/Processing/Packing' and cTableID = 'PURREGVATGOODS' and cType = 'Other Than Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])));
					// Column 5 is the registered tax: the agent nAmtPaid plus the register
					// nTaxPaid.
					kd.TableText(148, R + 3, 5, System.Convert.ToString(ClsCommon.val((t) ?? "") + ClsCommon.val((u) ?? "")));
					
					//quantity
					u = Con.ExecuteResult("select SUM(nQty) from tblcommagentsalepur as PUR left join tblcommoditydetails as b " + "ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID " + "where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Non Registered' and PUR.cUsedType = 'Manuf/Processing/Packing' and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])));
					// Column 6 is the unregistered quantity, taken from PURUNREGVATGOODS register
					// rows and 'Non Registered' agent rows. Unlike the registered columns, it has
					// no cType filter.
					kd.TableText(148, R + 3, 6, System.Convert.ToString(ClsCommon.val((Con.ExecuteResult("select sum(nQty) From" + " tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Manuf/Processing/Packing' and cTableID = 'PURUNREGVATGOODS' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])))) ?? "") 
						+ ClsCommon.val((u) ?? "")));
					
					v = Con.ExecuteResult("select SUM(nNet) from tblcommagentsalepur as PUR left join tblcommoditydetails as b " + "ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID " + "where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Non Registered' and PUR.cUsedType = 'Manuf/Processing/Packing' and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])));
					// Column 7 is the unregistered value, pairing nAmt from the register with nNet
					// from the agent table.
					kd.TableText(148, R + 3, 7, System.Convert.ToString(ClsCommon.val((Con.ExecuteResult("select sum(nAmt) From" + " tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Manuf/Processing/Packing' and cTableID = 'PURUNREGVATGOODS' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])))) ?? "") 
						+ ClsCommon.val((v) ?? "")));
					//ITC Availed relation to acquisation 
					w = Con.ExecuteResult("Select SUM(nITCManu) From tblitcearned Where nCodeNo =" + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID);
					x = Con.ExecuteResult("select SUM(nAmtPaid) from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Non Registered' and PUR.cUsedType = 'Manuf/Processing/Packing' and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])));
					
					y = Con.ExecuteResult("select SUM(nTaxPaid) From" + " tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Manuf/Processing/Packing' and cTableID = 'PURUNREGVATGOODS' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.ncommId =" + ClsCommon.val(string.Concat(d.Rows[R]["nRecId"])));
					
					
					// a holds the unregistered tax as text: register nTaxPaid (y) plus agent
					// nAmtPaid (x).
					a = Convert.ToString(ClsCommon.val((y) ?? "") + ClsCommon.val((x) ?? ""));
					// Column 8 receives that sum after ClsCommon.CheckNegative.
					kd.TableText(148, R + 3, 8, System.Convert.ToString(ClsCommon.CheckNegative(ClsCommon.val((a) ?? ""))));
					// Column 9 reads columns 5 and 8 of this same row back from the document,
					// using GetSum over a one-row range, and adds them. For example, 120 in column
					// 5 and 30 in column 8 give 150.
					kd.TableText(148, R + 3, 9, System.Convert.ToString(kd.GetSum(148, 5, R + 3, R + 3) + kd.GetSum(148, 8, R + 3, R + 3)));

					// The totals also come from cell values, so the Total row matches the printed
					// per-row figures. nTotalTax is recomputed on every pass, and only its final value is
					// used.
					nTotalRegTax += kd.GetSum(148, 5, R + 3, R + 3);
					nTotalUnRegTax += kd.GetSum(148, 8, R + 3, R + 3);
					nTotalTax = nTotalRegTax + nTotalUnRegTax;

					rowcount += 1;
				}

				// The Total row sits directly under the last commodity row. Only the three tax
				// columns get totals.
				kd.TableText(148, rowcount, 2, "Total");
				kd.TableText(148, rowcount, 5, nTotalRegTax.ToString());
				kd.TableText(148, rowcount, 8, nTotalUnRegTax.ToString());
				kd.TableText(148, rowcount, 9, nTotalTax.ToString());
			}
			else {
				// With no commodities, columns 2 to 9 of row 3 all receive NilText. Row 3 is the
				// first data row.
				for (R = 2; R <= 9; R++) {

					kd.TableText(148, 3, R, NilText);
				}

			}
		}

		/// <summary>
		/// Fills column 3 of table 153 from rows 3 to 17, leaving row 13 untouched. The IFNULL
		/// wrappers make each query return 0 instead of NULL when no rows match.
		/// </summary>
		private void ANNEXUREXXIII(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
		{
			//''''''''''''''''''ANNEXURE-XXIII''''''''''''''''''
			//1
			kd.TableText(153, 3, 3, Con.ExecuteResult("Select IFNULL(SUM(nITCSoldClaim),0) from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString));
			// Rows 3 to 9 hold the ITC claims from tblitcearned, one claim field per row. Row 8
			// adds the previous-year and current-year instalments inside a single SUM.
			kd.TableText(153, 4, 3, Con.ExecuteResult("Select IFNULL(SUM(nITCManuClaim),0) from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString));
			kd.TableText(153, 5, 3, Con.ExecuteResult("Select IFNULL(SUM(nITCCommClaim),0) from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString));
			kd.TableText(153, 6, 3, Con.ExecuteResult("Select IFNULL(SUM(nITCDealerClaim),0) from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString));
			kd.TableText(153, 7, 3, Con.ExecuteResult("Select IFNULL(SUM(nInstallCSClaim),0) from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString));
			kd.TableText(153, 8, 3, Con.ExecuteResult("Select IFNULL(SUM(nInstallPreYrClaim+nInstallCurrYrClaim),0) from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString));
			kd.TableText(153, 9, 3, Con.ExecuteResult("Select IFNULL(SUM(nInstallAnyYrClaim),0) from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString));
			// Row 10 is the sum of column 3 over rows 3 to 9, read back from the cells written
			// above. All seven rows must therefore be filled first.
			kd.TableText(153, 10, 3, System.Convert.ToString(kd.GetSum(153, 3, 3, 9)));
			//2
			kd.TableText(153, 11, 3, Con.ExecuteResult("Select IFNULL(SUM(nClaAmt),0) - IFNULL(SUM(nAdmAmt),0) from tblritcdetails where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " and cTableId ='taskTaxableGoods'"));
			// Rows 11 and 12 hold claimed minus admitted amounts from tblritcdetails, split by
			// cTableId. The row above uses 'taskTaxableGoods' and this row uses 'taskManufProPac'.
			kd.TableText(153, 12, 3, Con.ExecuteResult("Select IFNULL(SUM(nClaAmt),0) - IFNULL(SUM(nAdmAmt),0) from tblritcdetails where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " and cTableId ='taskManufProPac'"));
			// Row 14 comes from tblritc rather than tblritcdetails.
			kd.TableText(153, 14, 3, Con.ExecuteResult("Select IFNULL(SUM(nInsAmt),0) from tblritc where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString));
			kd.TableText(153, 15, 3, Con.ExecuteResult("Select IFNULL(SUM(nAnyRITCClaim),0) from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString));
			// Row 16 sums rows 11 to 15. Because row 13 is not written here, it counts whatever
			// the document already holds in that cell.
			kd.TableText(153, 16, 3, kd.GetSum(153, 3, 11, 15).ToString());

			// Row 17 is the net figure: rows 3 to 9 minus rows 11 to 15. Both ranges are summed
			// again from the cells rather than taken from rows 10 and 16. For example, 5000 and
			// 800 give 4200.
			kd.TableText(153, 17, 3, System.Convert.ToString(kd.GetSum(153, 3, 3, 9) - kd.GetSum(153, 3, 11, 15)));


		}
		/// <summary>
		/// Opens its own DbConnection and needs only WhereString, which is appended to both
		/// queries. It returns registered interstate VAT sales net of included tax, plus the net
		/// amount of commission-agent sales.
		/// </summary>
		public double SalesAgTaxIncGRegVAT(string WhereString)
		{
			//B4
			DbConnection Con = new DbConnection();
			System.Data.DataTable d = new System.Data.DataTable();
			double sales = 0;
			double sales1 = 0;
			string A;
			int Row;

			// A is the agent sales net total. Thanks to IFNULL it is 0 rather than NULL when no
			// rows match.
			A = Con.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear='" + Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID=" + Forms.Program.nReturnID + "  and cTblID = 'SALE' " + WhereString);
			// For each sale, amt1 carries nSaleAmt when nWTIncluded=1 and amt2 carries it
			// otherwise. Tax and AddTax back out the included tax from nNetSale in proportion to
			// each rate. For example, nNetSale 1120 with cRate 10 and cAddRate 2 gives Tax =
			// round(1120*10/112) = 100 and AddTax = round(1120*2/112) = 20. Both are 0 when tax is
			// not included.
			d = Con.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`," + " round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`," + " round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`" + "  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID" + " Where " + " a.nCodeNo=" + Forms.Program.nCodeNo + " and " + " a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Forms.Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered' " + WhereString + "", "DATA");

			for (Row = 0; Row <= d.Rows.Count - 1; Row++) {
				// Each row adds amt1 minus its backed-out tax, plus amt2. Only one of amt1 or amt2
				// is nonzero for a row. Continuing the example, a tax-included sale with nSaleAmt
				// 1120 adds 1120 - 120 = 1000.
				sales = sales + (ClsCommon.val(string.Concat(d.Rows[Row]["amt1"])) - (ClsCommon.val(string.Concat(d.Rows[Row]["Tax"])) + ClsCommon.val(string.Concat(d.Rows[Row]["AddTax"])))) + ClsCommon.val(string.Concat(d.Rows[Row]["amt2"]));
			}

			// When the query returns no rows, the loop never runs, sales stays 0, and the result
			// is just the agent total A.
			sales1 = sales + ClsCommon.val((A) ?? "");

			return sales1;
		}
	}
}
