/*
 * Fills table 147 of a KDKWord document with one row per commodity bought in period 17 of the
 * current return, splitting quantity, amount and tax between registered and unregistered
 * suppliers. Commodities come from one UNION query over the purchase register and the
 * commission-agent purchase table. Each cell figure is then the sum of two scalar queries, one per
 * table, filtered on the same code number, financial year, return ID, commodity and
 * caller-supplied WhereString. Row totals and the closing grand totals are read back from the
 * cells just written with GetSum, so each cell write must come before the read that depends on it.
 * With no commodities, row 3 is filled with the text held in NilText instead.
 */
using System;
using System.Data;
using System.Data.OleDb;
using TXTextControl;
using System.Windows.Forms;
using CYLAVIK.Forms;
namespace CYLAVIK {
	internal partial class ClsConFormXXVI {

		/// <summary>
		/// Writes table 147 through kd and queries through Con. WhereString is appended verbatim
		/// after the return ID condition of every query, so it must be empty or begin with a
		/// connective such as "and".
		/// </summary>
		private void ANNEXUREXVII(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
		{
			// Tracks the next row to write. It starts at 3 and steps once per commodity, so after
			// the loop it points one past the last data row: two commodities fill rows 3 and 4,
			// and the totals land on row 5.
			int Rw = 3;
			double nTotalRegTax = 0;
			double nTotalUnRegTax = 0;
			double nTotalTax = 0;
			// Placeholder text for the no-data case, taken from the list-fill entry of type
			// Opt_Annual.
			NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
			// UNION without ALL drops duplicate id/name pairs, so a commodity bought both directly
			// and through a commission agent gets a single row. The register half accepts both the
			// registered and unregistered goods tables but excludes capital goods; the agent half
			// has no capital-goods filter. Each nRecId is the commodity-detail id used to filter
			// the later sums.
			DataTable Rs = Con.Execute("select distinct D.nRecID as `nRecId`," +
						"C.cName as `Name` From tblpurunregister as PUR left join tblcommoditydetails as D " +
						" On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID " +
						"where PUR.cUsed='Same form' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" +
						Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
						" and cTableID in ('PURUNREGVATGOODS','PURREGVATGOODS') and cType<>'Capital Goods' " +
						"Union " +
						"select distinct b.nRecID as `nRecId`,c.cName as `Name` " +
						"from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID " +
						"left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + " " +
						"and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
						"  and PUR.cUsedType = 'Same form' ",
							"ANNXVII");
			if(Rs.Rows.Count > 0) {
				for(int I = 0; I < Rs.Rows.Count; I++) {
					
					// Data rows start at index 3. A new row is added after row I+3 only once I+3
					// reaches the table's row count, so existing template rows are reused first.
					if(I + 3 < kd.ctl.Tables.GetItem(147).Rows.Count) {
						
					} else {
						
						kd.AddTableRow(147, I + 3, 1, TableAddPosition.After);
					}
					
					// Column 1 holds the one-based serial number.
					kd.TableText(147, I + 3, 1, Convert.ToString(I + 1).ToUpper());
					
					kd.TableText(147, I + 3, 2, Convert.ToString(Rs.Rows[I]["Name"]).ToUpper());
					
					
					// Columns 3 to 5 cover registered suppliers. Each combines a register sum
					// limited to non-capital PURREGVATGOODS rows with an agent sum limited to PUR
					// rows from Registered dealers. The commodity id is passed through
					// ClsCommon.val and back to a string before it is spliced into the SQL.
					string UQty = Con.ExecuteResult("select sum(nQty) as`A1` " +
								"From tblpurunregister as PUR left join tblcommoditydetails as D " +
								" On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID " +
								"where PUR.cUsed='Same form' and cTableID = 'PURREGVATGOODS' and cType = 'Other Than Capital Goods' " +
								"and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' " +
								"and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
						        " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))) + " ");
					
					string SQty = Con.ExecuteResult("select SUM(nQty) as`A1` " +
								"from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID " +
								"left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + " " +
						        "and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
								" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Registered' and PUR.cUsedType = 'Same form'" +
						        " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))));
					
					// A SUM over no matching rows can come back as null, so each result is
					// replaced with an empty string before ClsCommon.val converts it. The cell
					// receives the numeric sum of both sources.
					kd.TableText(147, I + 3, 3, Convert.ToString(ClsCommon.val(UQty ?? "") + ClsCommon.val(SQty ?? "")));
					
					string UNAmt = Con.ExecuteResult("select sum(nAmt) as`A1` " +
								"From tblpurunregister as PUR left join tblcommoditydetails as D " +
								" On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID " +
								"where PUR.cUsed='Same form' and cTableID = 'PURREGVATGOODS' and cType = 'Other Than Capital Goods' " +
								"and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' " +
								"and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
						        " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))) + " ");
					
					// The agent side uses nNet for the amount, whereas the register side uses
					// nAmt.
					string SNAmt1 = Con.ExecuteResult("select SUM(nNet) as`A1` " +
								"from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID " +
								"left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + " " +
						        "and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
								" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Registered' and PUR.cUsedType = 'Same form'" +
						        " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))));
					
					kd.TableText(147, I + 3, 4, Convert.ToString(ClsCommon.val(UNAmt ?? "") + ClsCommon.val(SNAmt1 ?? "")));
					
					// Registered tax is the stored nTaxPaid on the register side and nAmtPaid on
					// the agent side. Neither is recomputed from rates.
					string UTax = Con.ExecuteResult("select SUM(nTaxPaid) " +
								"From tblpurunregister as PUR left join tblcommoditydetails as D " +
								" On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID " +
								"where PUR.cUsed='Same form' and cTableID = 'PURREGVATGOODS' and cType = 'Other Than Capital Goods' " +
								"and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' " +
								"and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
						        " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))));
					
					string STax = Con.ExecuteResult("select SUM(nAmtPaid) " +
								"from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID " +
								"left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + " " +
						        "and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
								" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Registered' and PUR.cUsedType = 'Same form'" +
						        " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))));
					
					kd.TableText(147, I + 3, 5, Convert.ToString(ClsCommon.val(UTax ?? "") + ClsCommon.val(STax ?? "")));
					
					// Unregistered quantity is read from PURUNREGVATGOODS rows.
					string UNPQty = Con.ExecuteResult("select sum(nQty) " +
								"From tblpurunregister as PUR left join tblcommoditydetails as D " +
								" On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID " +
								"where PUR.cUsed='Same form' and cType = 'Other Than Capital Goods' and cTableID = 'PURUNREGVATGOODS' " +
								"and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' " +
								"and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID +
								" " + WhereString + " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))));
					
					// Columns 6 to 8 mirror columns 3 to 5 for unregistered suppliers, with agent
					// rows limited to the Non Registered dealer type.
					string SNPQty = Con.ExecuteResult("select SUM(nQty) " +
								"from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID " +
								"left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + " " +
						        "and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
								" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Non Registered' and PUR.cUsedType = 'Same form'" +
						        " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))));
					
					kd.TableText(147, I + 3, 6, Convert.ToString(ClsCommon.val(UNPQty ?? "") + ClsCommon.val(SNPQty ?? "")));
					
					string UNPAmt = Con.ExecuteResult("select sum(nAmt) " +
								"From tblpurunregister as PUR left join tblcommoditydetails as D " +
								" On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID " +
								"where PUR.cUsed='Same form' " +
								" and cType = 'Other Than Capital Goods' and cTableID = 'PURUNREGVATGOODS' " +
								"and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' " +
								"and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID +
								" " + WhereString + " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))));
					
					string SNPAmt = Con.ExecuteResult("select SUM(nNet) " +
								"from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID " +
								"left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo + " " +
						        "and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
								" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Non Registered' and PUR.cUsedType = 'Same form'" +
						        " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))));
					
					kd.TableText(147, I + 3, 7, Convert.ToString(ClsCommon.val(UNPAmt ?? "") + ClsCommon.val(SNPAmt ?? "")));
					
					// Unregistered register tax is computed per row from the commodity's rate and
					// additional rate instead of being read from a stored column. When nWTIncluded
					// is 1, the amount already contains tax, so each part is backed out: amount
					// 1120 at rate 10 and add rate 2 gives 1120*10/112 = 100 plus 1120*2/112 = 20.
					// Otherwise tax is added on top: 1000 at the same rates gives 100 plus 20.
					// Each part is rounded per row before summing.
					string UNPTax = Con.ExecuteResult("select sum(" +
								"round(if(PUR.nWTIncluded=1,(PUR.nAmt*D.cRate/(100+D.cAddRate+D.cRate)),PUR.nAmt*D.cRate/100))" +
								"+round(if(PUR.nWTIncluded=1,(PUR.nAmt*D.cAddRate/(100+D.cRate+D.cAddRate)),PUR.nAmt*D.cAddRate/100)))" +
								"Tax From tblpurunregister as PUR left join tblcommoditydetails as D " +
								" On PUR.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID " +
								"where PUR.cUsed='Same form' and cType = 'Other Than Capital Goods' and cTableID = 'PURUNREGVATGOODS' " +
								"and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' " +
								"and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))));
					
					// The agent-side unregistered tax again uses the stored nAmtPaid.
					string SNPTax = Con.ExecuteResult("select SUM(nAmtPaid) " +
								"from tblcommagentsalepur as PUR left join tblcommoditydetails as b ON PUR.nCommID=b.nRecID " +
								"left join tblcommoditymaster  as c On b.cCommID=c.nRecID where PUR.nCodeNo=" + Forms.Program.nCodeNo +
						        " and PUR.nFinYear= '" + Forms.Program.cFinYear + "' and PUR.nPeriod='17' and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
								" and PUR.cTblID = 'PUR' and PUR.cDealerType = 'Non Registered' and PUR.cUsedType = 'Same form'" +
						        " and PUR.ncommId =" + Convert.ToString(ClsCommon.val(Convert.ToString(Rs.Rows[I]["nRecId"]))));
					
					kd.TableText(147, I + 3, 8, Convert.ToString(ClsCommon.val(UNPTax ?? "") + ClsCommon.val(SNPTax ?? "")));
					// Column 9 totals the row by reading back columns 5 and 8 over the single row
					// I+3, so it reflects exactly the values written to those cells.
					kd.TableText(147, I + 3, 9, Convert.ToString(kd.GetSum(147, 5, I + 3, I + 3) + kd.GetSum(147, 8, I + 3, I + 3)));
					// The running totals are built from the same read-back cells, which keeps the
					// Total row consistent with the column values above it.
					nTotalRegTax = nTotalRegTax + kd.GetSum(147, 5, I + 3, I + 3);
					nTotalUnRegTax = nTotalUnRegTax + kd.GetSum(147, 8, I + 3, I + 3);
					// nTotalTax is recomputed from both running totals on every pass, so after the loop
					// it equals the grand tax total.
					nTotalTax = nTotalRegTax+nTotalUnRegTax;
					Rw = Rw + 1;
					
				}
				// Totals go on row Rw, just past the last commodity. Only columns 2, 5, 8 and 9
				// are written, so the quantity and amount columns stay unfilled on this row.
				kd.TableText(147, Rw, 2, "Total");
				kd.TableText(147, Rw, 5, Convert.ToString(nTotalRegTax));
				kd.TableText(147, Rw, 8, Convert.ToString(nTotalUnRegTax));
				kd.TableText(147, Rw, 9, Convert.ToString(nTotalTax));
			} else {
				
				// Runs x from 2 to 9, putting NilText in all eight columns of row 3 after the
				// serial column. No Total row is written in this case.
				for(int x = 2; x < 10; x++) {
					
					kd.TableText(147, 3, x, NilText);
					
				}
				
			}
			// Unlike the earlier agent queries, this one filters on nOfficeID and applies no
			// commodity, dealer-type, used-type or WhereString condition.
			string TSQTy = Con.ExecuteResult("Select SUM(nQty) From tblcommagentsalepur Where nCodeNo=" + Forms.Program.nCodeNo + " " +
							"and nFinYear='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID=" + Forms.Program.nReturnID +
							" and nOfficeID=" + Forms.Program.nOfficeID +
							" and cTblID = 'PUR'");
		}
	}
}
