/*
 * Handles cell edits, row additions and delete clicks for the shared grid dataGridView2, with each
 * branch chosen by the current GrdType string. Value edits either cap percentage-like entries at
 * 100 or keep a column total up to date in a fixed total row. A click on a type's delete column
 * asks for confirmation and deletes the database record whose nRecId sits in a hidden column of
 * that row. It then removes the grid row and renumbers column 0 through reindexsrno. For tax grids
 * it also takes the row's amounts off the form's total text boxes, and for commodities it first
 * asks CheckCommID whether the record is still referenced.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using KDKWIN;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.ExplorerTaskPane;

namespace CYLAVIK.Forms
{
	public partial class FrmPartI:Form
	{
		#region Methods
		/// <summary>
		/// Runs after each committed cell edit, and also after code writes a value, so any branch
		/// that writes to a cell must skip that cell when it is raised again.
		/// </summary>
		void dataGridView2_CellValueChanged(object sender,DataGridViewCellEventArgs e)
		{
			if(GrdType=="CommodityDetail")
			{
				// Columns 3 and 4 each get the same cap: 150 shows the message and resets the cell
				// to "0", while 100 or below is left as typed.
				if(e.ColumnIndex==3)						
				{
					if(Convert.ToString(ClsCommon.val(string.Concat(dataGridView2[3,e.RowIndex].Value)))!="0")						
					{
						if(ClsCommon.val(string.Concat(dataGridView2[3,e.RowIndex].Value))>100)													
						{
							MessageBox.Show("Value Can'nt Exceed 100 ","CylaVik",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							// Writing "0" raises this handler again for the same cell, and the
							// non-zero test stops it at once, so the reset runs only once.
							dataGridView2[3,e.RowIndex].Value="0";
						}
					}
				}
				if(e.ColumnIndex==4)						
				{
					if(Convert.ToString(ClsCommon.val(string.Concat(dataGridView2[4,e.RowIndex].Value)))!="0")						
					{
						if(ClsCommon.val(string.Concat(dataGridView2[4,e.RowIndex].Value))>100)
						{
							MessageBox.Show("Value Can'nt Exceed 100 ","CylaVik",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
							dataGridView2[4,e.RowIndex].Value="0";
						}
					}
				}
			}
			else if(GrdType=="FormIssuedByDepartment")
			{
				// Columns 0 and 1 hold labels, so only columns from 2 onward are totalled; the
				// total row itself is not an entry (Mono raises this event again for every write).
				if(e.ColumnIndex>1 && e.RowIndex!=9)
				{
					double Sum=0;
					// Rows 0 to 8 are data and row 9 holds the total. Values 10, 20 and 5 give 35.
					for(int i=0;i<9;i++)
					{
						// Empty cells are skipped rather than counted, so a partly filled column
						// still totals the rows that hold values.
						if(dataGridView2[e.ColumnIndex,i].Value!=null)
							Sum+=ClsCommon.val(dataGridView2[e.ColumnIndex,i].Value.ToString()??"");
					}
					// The total is stored as a double, not as text, unlike the "0" reset in the
					// CommodityDetail branch.
					dataGridView2[e.ColumnIndex,9].Value=Sum;
				}
			}
			else if(GrdType=="AmounCoveredByForm")
			{
				// This grid has one more leading row than FormIssuedByDepartment. Row 0 is left
				// out of the sum, rows 1 to 9 are added and the result goes to row 10, which the
				// guard excludes so the write does not recurse.
				if(e.ColumnIndex>1 && e.RowIndex!=10)
				{
					double Sum=0;
					// Starting at 1 keeps row 0 out of the total; values 5 in row 1 and 7 in row 9
					// give 12 in row 10.
					for(int i=1;i<10;i++)
					{
						if(dataGridView2[e.ColumnIndex,i].Value!=null)
							Sum+=ClsCommon.val(dataGridView2[e.ColumnIndex,i].Value.ToString()??"");
					}
					dataGridView2[e.ColumnIndex,10].Value=Sum;
				}
			}
		}
		/// <summary>
		/// Clamps negative text to "0" and returns any other input unchanged, so "-5" becomes "0"
		/// and "12" stays "12".
		/// </summary>
		private string ChkNegative(string vstr)
		{
			if(ClsCommon.val(vstr)<0)			
			{
				return "0";				
			}
			else
			{
				return vstr;
			}
		}

		private void dataGridView2_RowsAdded(object sender,DataGridViewRowsAddedEventArgs e)
		{
			// These grid types are not renumbered when rows are added; every other type renumbers
			// through ClsCommon.SetReIndex.
			if(GrdType=="VerOfReturnCST1956" || GrdType=="CompOfITCRITC" || GrdType=="VerOfPurchasesITC" || GrdType=="VerOpeningClosingStock" || GrdType=="VerificationOfPurchase" || GrdType=="VerificationOfSales"||GrdType=="ObservationN")return;
			// AmounCoveredByForm passes an extra argument of 1 and all other types pass only
			// column 0.
			if(GrdType=="AmounCoveredByForm")
				ClsCommon.SetReIndex(dataGridView2,0,1);
			else
				ClsCommon.SetReIndex(dataGridView2,0);
		}



		/// <summary>
		/// Any item wired to this handler collapses all four task-pane groups, whichever item was
		/// clicked.
		/// </summary>
		private void Item_Click(object sender,SmartItemClickEventArgs e)
		{
			group1.Expanded=false;
			group2.Expanded=false;
			group3.Expanded=false;
			group4.Expanded=false;
		}

		/// <summary>
		/// Returns false when the commodity id is referenced for the current Program.nCodeNo and
		/// Program.cFinYear, and true when it is not. Id 0 means the row has no stored commodity
		/// and is always allowed.
		/// </summary>
		private bool CheckCommID(DbConnection Con,short nCommID)
		{
			if(nCommID==0)return true;

			// The three lookups run in order and stop at the first table that holds a match, so
			// later queries run only when earlier counts are zero.
			if(Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblTaxPayable where nCommID="+nCommID+" and nCodeNo ="+Program.nCodeNo +" and nFinYear = '"+Program.cFinYear+"'"))>0)
				return false;
			if(Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblTaxPayable1 where nCommID="+nCommID+" and nCodeNo ="+Program.nCodeNo+" and nFinYear = '"+Program.cFinYear+"'"))>0)
				return false;
			// In tblQuantitative only rows for the current AuditReturnID count, and rows whose
			// cFieldType starts with 'q' are ignored.
			if(Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblQuantitative where left(cFieldType,1)!='q' and nCommID="+nCommID+" and nCodeNo ="+Program.nCodeNo+" and nFinYear = '"+Program.cFinYear+"' and nReturnID= "+AuditReturnID))>0)
				return false;

			return true;
		}
		/// <summary>
		/// Every branch follows the same pattern. It only acts on its own delete column, never on
		/// the grid's last row, and never on a header click (row -1). Each branch also reads the
		/// record id from a type-specific hidden column before removing the row.
		/// </summary>
		private void dataGridView2_CellClick(object sender,DataGridViewCellEventArgs e)
		{
			if(GrdType=="ACMaintained" || GrdType=="DocumentInSupport" || GrdType=="AnyOtherDocument")
			{
				if(e.ColumnIndex==2 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						// The record is deleted by nRecId together with the code number and this
						// grid's type, because tbldescription holds the rows for all three
						// description grids.
						Con.Execute("Delete From tbldescription where  nCodeNo = '"+Program.nCodeNo+"' and nRecId ="+ClsCommon.val(string.Concat(dataGridView2[4,e.RowIndex].Value))+" and cTableID  = '"+GrdType+"' ");
						// RemoveAt has to come after the delete query, because after removal
						// e.RowIndex points at the next row and would read the wrong nRecId.
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
					}
				}
			}
			else if(GrdType=="ReviseReturn")
			{
				if(e.ColumnIndex==5 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						Con.Execute("Delete From tblarpartadvised where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[7,e.RowIndex].Value))+" ");
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
					}
				}
			}
			else if(GrdType=="CommodityDetail")
			{
				if(e.ColumnIndex==5 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						// Prepending "0" turns an empty id cell into "0", which CheckCommID
						// accepts as free; a cell holding 12 becomes "012", which parses to 12.
						if(CheckCommID(Con,Convert.ToInt16("0"+dataGridView2[7,e.RowIndex].Value)))						
						{
							Con.Execute("Delete From tblgeninfocomm where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[7,e.RowIndex].Value))+" ");
							dataGridView2.Rows.RemoveAt(e.RowIndex);
							reindexsrno();
						}
						else
						{
							// Nothing is deleted in the database or the grid when the commodity is
							// still referenced.
							MessageBox.Show("Commodity in use, Can't Delete Current Record","CylaVik",MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
				}
			}
			else if(GrdType=="DetailInformation")
			{
				if(e.ColumnIndex==4 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						Con.Execute("Delete From tblsearchseizure where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[6,e.RowIndex].Value))+" ");
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
					}
				}
			}
			else if(GrdType=="FilingDetail")
			{
				if(e.ColumnIndex==4 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						Con.Execute("Delete From tblFillingDetails where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[6,e.RowIndex].Value))+"  ");
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
					}
				}
			}
			else if(GrdType=="DetailOfPenaltyAppeal")
			{
				if(e.ColumnIndex==8 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						Con.Execute("Delete From tblsearchseizuredetails where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[10,e.RowIndex].Value))+" ");
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
					}
				}
			}
			else if(GrdType=="PaymentDetail")
			{
				if(e.ColumnIndex==8 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						Con.Execute("Delete From tblPayDetails where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[10,e.RowIndex].Value))+" ");
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
					}
				}
			}
			else if(GrdType=="InvestmentT")
			{
				if(e.ColumnIndex==12 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						Con.Execute("Delete From tblcapitalgoodsinv where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[14,e.RowIndex].Value))+" ");
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
					}
				}
			}
			else if(GrdType=="OP"|| GrdType=="PUR"|| GrdType=="RECTR"|| GrdType=="RECOTH" || GrdType=="SALEST" || GrdType=="INSALE" || GrdType=="SALEEX" || GrdType=="SALEIM" || GrdType=="SALEOUT" || GrdType=="MAN" || GrdType=="CPRO" || GrdType=="CPAC")
			{
				if(e.ColumnIndex==4 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						Con.Execute("Delete From tblquantitative where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[6,e.RowIndex].Value))+" ");
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
					}
				}
			}
			else if (GrdType=="RegisteredDealer" || GrdType=="UnderUPVAT" || GrdType=="UnderUPVATAct" || GrdType=="UnderUPVATAct2008")
			{
				// For tax grids the row's tax, columns 5 plus 6, and its turnover are taken off
				// the form totals before the row goes. Tax cells of 100 and 18 give 118, so a
				// total of 500 becomes 382.
				if (e.ColumnIndex == 7 && dataGridView2.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
				{
					if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
					{
						double TotAmt = 0;
						double TotTurnover = 0;
						TotAmt = ClsCommon.val(string.Concat(dataGridView2[5,e.RowIndex].Value))+ClsCommon.val(string.Concat(dataGridView2[6,e.RowIndex].Value));
						// In this group the turnover is read from column 2 and the record id from
						// column 9, while UnderCST uses columns 3 and 8.
						TotTurnover = ClsCommon.val(string.Concat(dataGridView2[2,e.RowIndex].Value));
						// The cTableID filter limits the delete to this grid type, because these
						// types share tbltaxpayable.
						Con.Execute("Delete From tbltaxpayable where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[9,e.RowIndex].Value))+" and cTableID = '"+GrdType+"' ");
						txtTotalTax.Text = Convert.ToString(Convert.ToDouble(txtTotalTax.Text.ToString()) - TotAmt);
						txtTotalTurnover.Text = Convert.ToString(Convert.ToDouble(txtTotalTurnover.Text.ToString()) - TotTurnover);
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
						
					}
				}
			}
			else if (GrdType=="UnderCST")
			{
				if (e.ColumnIndex == 6 && dataGridView2.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
				{
					if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
					{
						double TotAmt = 0;
						double TotTurnover = 0;
						TotAmt = ClsCommon.val(string.Concat(dataGridView2[5,e.RowIndex].Value))+ClsCommon.val(string.Concat(dataGridView2[6,e.RowIndex].Value));
						// UnderCST reads its turnover from column 3 instead of column 2.
						TotTurnover = ClsCommon.val(string.Concat(dataGridView2[3,e.RowIndex].Value));
						Con.Execute("Delete From tbltaxpayable where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[8,e.RowIndex].Value))+" and cTableID = '"+GrdType+"' ");
						txtTotalTax.Text = Convert.ToString(Convert.ToDouble(txtTotalTax.Text.ToString()) - TotAmt);
						txtTotalTurnover.Text = Convert.ToString(Convert.ToDouble(txtTotalTurnover.Text.ToString()) - TotTurnover);
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
						
					}
				}
			}
			else if (GrdType=="WorksContract" || GrdType=="UnderCSTAct1965")
			{
				if (e.ColumnIndex == 6 && dataGridView2.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
				{
					if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
					{
						double TotAmt = 0;
						double TotTurnover = 0;
						TotAmt = ClsCommon.val(string.Concat(dataGridView2[5,e.RowIndex].Value))+ClsCommon.val(string.Concat(dataGridView2[6,e.RowIndex].Value));
						TotTurnover = ClsCommon.val(string.Concat(dataGridView2[2,e.RowIndex].Value));
						// These two types keep their rows in tbltaxpayable1, one of the tables
						// CheckCommID scans for commodity use.
						Con.Execute("Delete From tbltaxpayable1 where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[8,e.RowIndex].Value))+" and cTableID = '"+GrdType+"' ");
						txtTotalTax.Text = Convert.ToString(Convert.ToDouble(txtTotalTax.Text.ToString()) - TotAmt);
						txtTotalTurnover.Text = Convert.ToString(Convert.ToDouble(txtTotalTurnover.Text.ToString()) - TotTurnover);
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
						
					}
				}
			}
	
			else if(GrdType=="FormXXXIIIA")
			{
				if(e.ColumnIndex==5 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						Con.Execute("Delete From tbladjustments where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[7,e.RowIndex].Value))+" ");
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
					}
				}
			}
			else if(GrdType=="CompositionMoney")
			{
				if(e.ColumnIndex==7 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						Con.Execute("Delete From tbltaxpayablecom where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[9,e.RowIndex].Value))+" ");
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
					}
				}
			}
			else if(GrdType=="FormXXXI")
			{
				if(e.ColumnIndex==7 && dataGridView2.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
				{
					if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk).ToString() ==	"Yes")
					{
						Con.Execute("Delete From tbltdsdetailsxxxi where nRecId ="+ClsCommon.val(string.Concat(dataGridView2[9,e.RowIndex].Value))+" ");
						dataGridView2.Rows.RemoveAt(e.RowIndex);
						reindexsrno();
					}
				}
			}
			
		}
		/// <summary>
		/// Writes 1-based serial numbers into column 0 of every row, the last row included. After
		/// the second of four rows is deleted, the three that remain read 1, 2 and 3.
		/// </summary>
		private void reindexsrno()
		{
			for(int i=0;i<dataGridView2.Rows.Count;i++)
			{
				dataGridView2.Rows[i].Cells[0].Value=i+1;
			}

		}
		#endregion Methods
	}
}
