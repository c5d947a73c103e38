/*
 * Fills two Word-style tables in a tax return document: a per-commodity purchase table and a table
 * of input tax credit figures. Both methods read the current dealer, financial year and return
 * from Forms.Program, use period '17', and append the caller's WhereString to every query.
 * ANNEXUREIINew lists each commodity bought under 'Same form' and sums its quantities, values and
 * tax from two purchase tables. It then writes row and column totals. ANNEXUREIV writes single
 * claim amounts into column 3 and derives its subtotals and balance from cells already written, so
 * its write order matters.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using CYLAVIK.Forms;
using Microsoft.Win32;
namespace CYLAVIK
{
	internal partial class ClsConFormXXVIA
	{

		/// <summary>
		/// Placeholder written into the cells of row 4 of the annexure II table when there are no
		/// commodities to list.
		/// </summary>
		string NilText = "";
		/// <summary>
		/// Writes one table row per commodity, starting at row 4, and a totals row directly below
		/// the last commodity row. For each commodity, every quantity, amount and tax cell adds a
		/// registered or non-registered figure from tblpurunregister to the matching figure from
		/// tblcommagentsalepur (nQty to nQty, nAmt to nNet, nTaxPaid to nAmtPaid). Null query
		/// results are replaced by "" before conversion.
		/// </summary>
		private void ANNEXUREIINew(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
		{
			// Tracks the row just past the last commodity row. With 3 commodities the data goes in
			// rows 4, 5 and 6, and i ends at 7, where the totals are written.
			int i = 4;
			// Running totals of column 5 (registered tax), column 8 (non-registered tax) and their
			// sum for the totals row.
			double nTotalRegTax = 0, nTotalUnRegTax = 0, nTotalTax = 0;
			DbConnection con = Con;
			// The UNION merges commodities from both purchase tables and drops duplicates, so a
			// commodity that appears in both gets one row. Capital goods are excluded on the
			// tblpurunregister side. WhereString is spliced in after the fixed filters, so it must
			// be a condition fragment that fits between them.
			string strSql = @"select distinct D.nRecID as `nRecId`,C.cName as `Name` From tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Same form' and PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and cTableID in ('PURUNREGVATGOODS','PURREGVATGOODS') and cType<>'Capital Goods' Union select distinct b.nRecID as `nRecId`,c.cName as `Name` from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @"  and PUR.cUsedType = 'Same form'";
			DataTable dtDetails = con.Execute(strSql, "ANNXVII");
			if (dtDetails.Rows.Count > 0)
			{
				for (int Entry = 0; Entry < dtDetails.Rows.Count; Entry++)
				{
					// Grows the table through kd.AddTableRow when the target row index reaches the
					// table's current row count, so that the writes below land on an existing row.
					if (Entry + 4 >= kd.ctl.Tables.GetItem(TbID).Rows.Count)
						kd.AddTableRow(TbID, Entry + 4, 1, TXTextControl.TableAddPosition.Under);
					// Column 1 holds the 1-based serial number, so Entry 0 shows as 1.
					kd.TableText(TbID, Entry + 4, 1, (Entry + 1).ToString().ToUpper());
					kd.TableText(TbID, Entry + 4, 2, dtDetails.Rows[Entry]["Name"].ToString().ToUpper());

					// Agent purchases from registered dealers for this commodity, matched on
					// PUR.ncommId against the nRecId of the current row.
					string sum3 = Con.ExecuteResult(@"select SUM(nQty) as`A1` from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Registered' and PUR.cUsedType = 'Same form' and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString()));

					// Column 3 is the registered quantity. For example, 10 from tblpurunregister
					// plus 5 from the agent table shows as 15.
					kd.TableText(TbID, Entry + 4, 3, Convert.ToString(ClsCommon.val(Con.ExecuteResult(@"select sum(nQty) From tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Same form' and cTableID = 'PURREGVATGOODS' and cType = 'Other Than Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString())) ?? "") + ClsCommon.val(sum3 ?? "")));

					string sum4 = Con.ExecuteResult(@"select SUM(nNet) as`A1` from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Registered' and PUR.cUsedType = 'Same form' and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString()));
					// Column 4 is the registered value: nAmt from tblpurunregister plus the agent
					// nNet fetched into sum4.
					kd.TableText(TbID, Entry + 4, 4, Convert.ToString(ClsCommon.val(Con.ExecuteResult(@"select sum(nAmt) From tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Same form' and cTableID = 'PURREGVATGOODS' and cType = 'Other Than Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString())) ?? "") + ClsCommon.val(sum4 ?? "")));

					string sRegAgentTaxPaid = Con.ExecuteResult(@"select SUM(nAmtPaid) from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Registered' and PUR.cUsedType = 'Same form' and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString()));
					string sRegTaxPaid = Con.ExecuteResult(@"select SUM(nTaxPaid) From tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Same form' and cTableID = 'PURREGVATGOODS' and cType = 'Other Than Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString()));
					// Column 5 is the tax paid on registered purchases, taken from both tables.
					kd.TableText(TbID, Entry + 4, 5, Convert.ToString(ClsCommon.val(sRegTaxPaid ?? "") + ClsCommon.val(sRegAgentTaxPaid ?? "")));
					string sum2 = Con.ExecuteResult(@"select SUM(nQty) from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Non Registered' and PUR.cUsedType = 'Same form' and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString()));
					// Column 6 is the non-registered quantity. It uses the same pairing as column
					// 3 but with PURUNREGVATGOODS and 'Non Registered'.
					kd.TableText(TbID, Entry + 4, 6, Convert.ToString(ClsCommon.val(Con.ExecuteResult(@"select sum(nQty) From tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Same form' and cType = 'Other Than Capital Goods' and cTableID = 'PURUNREGVATGOODS' and PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString())) ?? "") + ClsCommon.val(sum2 ?? "")));
					string sUnRegAgentNet = Con.ExecuteResult(@"select SUM(nNet) from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Non Registered' and PUR.cUsedType = 'Same form'  and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString()));
					string sUnRegAgentTaxPaid = Con.ExecuteResult(@"select SUM(nAmtPaid) from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Non Registered' and PUR.cUsedType = 'Same form' and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString()));
					// The ITC sum is filtered only by return and WhereString, not by commodity. It
					// therefore has the same value on every pass, and column 7 is either written
					// for every commodity or for none.
					string Itc = Con.ExecuteResult(@"Select SUM(nITCSold) From tblitcearned Where nCodeno =" + Forms.Program.nCodeNo + @" and nFinYear ='" + Forms.Program.cFinYear + @"' and nPeriod ='17' and nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + "");
					if (ClsCommon.val(Itc ?? "") != 0)
					{
						// Column 7 is the non-registered value: nAmt plus the agent nNet held in
						// sUnRegAgentNet. It is written only when the ITC sum is non-zero.
						kd.TableText(TbID, Entry + 4, 7, Convert.ToString(ClsCommon.val(Con.ExecuteResult(@"select sum(nAmt) From tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Same form' and cType = 'Other Than Capital Goods' and cTableID = 'PURUNREGVATGOODS' and PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString())) ?? "") + ClsCommon.val(sUnRegAgentNet ?? "")));
					}
					string sUnRegTaxPaid = Con.ExecuteResult(@"select SUM(nTaxPaid) From tblpurunregister as PUR left join tblcommoditydetails as D  On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID where PUR.cUsed='Same form' and cTableID = 'PURUNREGVATGOODS' and cType = 'Other Than Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + @" and PUR.nFinYear= '" + Forms.Program.cFinYear + @"' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + @" " + WhereString + @" and PUR.ncommId =" + ClsCommon.val(dtDetails.Rows[Entry]["nRecId"].ToString()));
					// Column 8 is the tax paid on non-registered purchases, from both tables.
					kd.TableText(TbID, Entry + 4, 8, Convert.ToString(ClsCommon.val(sUnRegTaxPaid ?? "") + ClsCommon.val(sUnRegAgentTaxPaid ?? "")));
					// Column 9 reads back the cells just written in columns 5 and 8 through GetSum
					// over the single row Entry + 4. So 120 in column 5 and 30 in column 8 give
					// 150.
					kd.TableText(TbID, Entry + 4, 9, Convert.ToString(kd.GetSum(TbID, 5, Entry + 4, Entry + 4) + kd.GetSum(TbID, 8, Entry + 4, Entry + 4)));
					nTotalRegTax = nTotalRegTax + kd.GetSum(TbID, 5, Entry + 4, Entry + 4);
					nTotalUnRegTax = nTotalUnRegTax + kd.GetSum(TbID, 8, Entry + 4, Entry + 4);
					// Recomputed on each pass from the two running totals, so after the loop it
					// equals their sum.
					nTotalTax = nTotalRegTax + nTotalUnRegTax;
					i++;
				}
				// Writes the totals into row i, the row just past the last commodity row, under
				// columns 5, 8 and 9.
				kd.TableText(TbID, i, 5, nTotalRegTax.ToString());
				kd.TableText(TbID, i, 8, nTotalUnRegTax.ToString());
				kd.TableText(TbID, i, 9, nTotalTax.ToString());
			}
			else
			{
				// With no commodities, columns 2 through 9 of the first data row get NilText
				// instead of figures.
				for (int Entry = 2; Entry < 10; Entry++)
				{
					kd.TableText(TbID, 4, Entry, NilText);
				}
			}
		}



		/// <summary>
		/// Fills column 3 of the annexure IV table: rows 3–7 hold separate ITC claim sums, row 8
		/// their total, rows 9 and 11 reverse-ITC figures, row 12 their total, and row 13 the net.
		/// IFNULL makes each query return 0 rather than NULL when no rows match. The summed rows
		/// read cells back through GetSum, so they must run after the rows they cover are written.
		/// </summary>
		private void ANNEXUREIV(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
		{
			// Row 3 combines the sold-goods and manufacturing claims into one figure.
			kd.TableText(TbID, 3, 3, Con.ExecuteResult(@"Select IFNULL(SUM(nITCSoldClaim),0)+IFNULL(SUM(nITCManuClaim),0) from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + @" and nFinYear ='" + Forms.Program.cFinYear + @"' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + @" " + WhereString));
			kd.TableText(TbID, 4, 3, Con.ExecuteResult(@"Select IFNULL(SUM(nITCCommClaim),0)                             from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + @" and nFinYear ='" + Forms.Program.cFinYear + @"' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + @" " + WhereString));
			kd.TableText(TbID, 5, 3, Con.ExecuteResult(@"Select IFNULL(SUM(nITCDealerClaim),0)                           from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + @" and nFinYear ='" + Forms.Program.cFinYear + @"' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + @" " + WhereString));
			kd.TableText(TbID, 6, 3, Con.ExecuteResult(@"Select IFNULL(SUM(nInstallCSClaim),0)                           from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + @" and nFinYear ='" + Forms.Program.cFinYear + @"' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + @" " + WhereString));
			kd.TableText(TbID, 7, 3, Con.ExecuteResult(@"Select IFNULL(SUM(nInstallAnyYrClaim),0)                        from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + @" and nFinYear ='" + Forms.Program.cFinYear + @"' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + @" " + WhereString));
			// Row 8 totals rows 3 to 7. For example, 100, 50, 0, 20 and 30 give 200.
			kd.TableText(TbID, 8, 3, kd.GetSum(TbID, 3, 3, 7).ToString());
			// Row 9 is the claimed minus the admitted amount, limited to the two listed cTableId
			// values. Row 10 is not written here, but row 12's sum still covers it.
			kd.TableText(TbID, 9, 3, Con.ExecuteResult(@"Select IFNULL(SUM(nClaAmt),0) - IFNULL(SUM(nAdmAmt),0) from tblritcdetails where nCodeNo = " + Forms.Program.nCodeNo + @" and nFinYear ='" + Forms.Program.cFinYear + @"' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + @" " + WhereString + " and cTableId in ('taskTaxableGoods','taskManufProPac')"));
			kd.TableText(TbID, 11, 3, Con.ExecuteResult(@"Select IFNULL(SUM(nAnyRITCClaim),0) from tblitcearned where nCodeNo = " + Forms.Program.nCodeNo + @" and nFinYear ='" + Forms.Program.cFinYear + @"' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + @" " + WhereString));
			// Row 12 sums rows 9 through 11.
			kd.TableText(TbID, 12, 3, kd.GetSum(TbID, 3, 9, 11).ToString());
			// Row 13 recomputes both ranges instead of reading rows 8 and 12. With the sample
			// figures, 200 minus (40 + 10) gives 150.
			kd.TableText(TbID, 13, 3, Convert.ToString(kd.GetSum(TbID, 3, 3, 7) - kd.GetSum(TbID, 3, 9, 11)));
		}
	}
}
