/*
 * Lays out a fixed checklist on a WinForms DataGridView for verifying input tax credit on
 * purchases and its reversal (RITC), with amount and remark cells for the user to fill.
 * VerOfPurITCRITC clears the grid, adds seven text columns and 52 rows, then writes serial numbers
 * and particulars in order using a post-incremented row index. Most rows are also passed to
 * SetRowID with an item ID. After the text is in place, it applies read-only, bold, colour,
 * alignment and width settings through ClsCommon and GrdAmtCellColor using fixed row and column
 * indexes. Those settings match the labels only while the row order above them stays exactly as
 * written.
 */
using System;using System.Collections.Generic;using System.Linq;using System.Text;using System.Data;using System.IO;using System.Windows.Forms;using System.Reflection;using System.Runtime.InteropServices;using System.Diagnostics;namespace CYLAVIK
{internal partial class ClsAuditReport
{
public void VerOfPurITCRITC(DataGridView dataGridView2)
{
dataGridView2.RowHeadersVisible=false;
dataGridView2.ColumnHeadersVisible=true;
// Rows are cleared before the columns, and the whole layout is rebuilt on every call, so anything
// typed into a previous layout is lost.
dataGridView2.Rows.Clear();
dataGridView2.Columns.Clear();
// The order of these calls fixes the cell indexes used below: 0 is the serial, 1 the particulars,
// 2 the amount and 3 the remark, while 4 to 6 are the columns hidden at the end.
ClsCommon.AddColumnText(dataGridView2, "Sr.No");
ClsCommon.AddColumnText(dataGridView2, "Particulars");
ClsCommon.AddColumnText(dataGridView2, "Amount");
ClsCommon.AddColumnText(dataGridView2, "Remark", 255);
ClsCommon.AddColumnText(dataGridView2, "ID");
ClsCommon.AddColumnText(dataGridView2, "COL");
ClsCommon.AddColumnText(dataGridView2, "EDIT");
// This adds rows 0 to 51. The label sequence below leaves RowNo at 52 after writing into every one
// of them, so adding a label also needs this count raised, or Rows[RowNo] runs past the last row.
dataGridView2.Rows.Add(52);
int RowNo=1;
// Row 0 numbers the four visible columns and is made read-only further down.
dataGridView2.Rows[0].Cells[0].Value="(1)";
dataGridView2.Rows[0].Cells[1].Value="(2)";
dataGridView2.Rows[0].Cells[2].Value="(3)";
dataGridView2.Rows[0].Cells[3].Value="(4)";
// RowNo is the running row index and is post-incremented on each label, so inserting or removing a
// line shifts every later row. The hard-coded indexes in the bold, read-only and colour calls
// below would then need updating by hand.
dataGridView2.Rows[RowNo].Cells[0].Value="1.";SetRowID(dataGridView2, RowNo,"1","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="A) Tax paid or payable  on purchases from registered dealers";
// Unlike the rows around it, this sub-heading gets no SetRowID call.
dataGridView2.Rows[RowNo++].Cells[1].Value="Verification";
// This writes to row 2 by fixed index. It lines up with the "Verification" row only because RowNo is
// 2 at that point.
dataGridView2.Rows[2].Cells[2].Value="Observation";
// In each SetRowID call the second value is a running item ID. The third value is "2" on a
// lettered or numbered item row and "4" on the method or verification row beneath it, and the last
// value is "0" on every call.
SetRowID(dataGridView2, RowNo,"2","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Adequacy ITC register maintained by the dealer for computation of admissible ITC";
SetRowID(dataGridView2, RowNo,"3","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="B) Tax paid on purchases not eligible for ITC";
SetRowID(dataGridView2, RowNo,"4","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="System followed for identification of purchases not eligible for ITC";
SetRowID(dataGridView2, RowNo,"5","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="C) Tax paid on purchases eligible for ITC";
SetRowID(dataGridView2, RowNo,"6","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Whether purchases eligible for ITC supported by tax invoice which is in conformity with the requirements in this regard";
SetRowID(dataGridView2, RowNo,"7","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="D) Reversal of ITC at  prescribed rate of the purchase price on account of";
// Rows 8 and 9 are both "2" rows. Row 8 is the D heading and row 9 its first sub-item, so the
// heading has no method row of its own.
SetRowID(dataGridView2, RowNo,"8","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="i) Inputs used in manufacture of tax free goods";
SetRowID(dataGridView2, RowNo,"9","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Methods followed for computation of RITC and reasonableness of the ratios adopted for RITC";
SetRowID(dataGridView2, RowNo,"10","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="D) ii) Packing materials used in packing of tax free goods";
SetRowID(dataGridView2, RowNo,"11","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Method followed for computation of RITC and reasonableness of the ratios adopted for RITC";
SetRowID(dataGridView2, RowNo,"12","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="D) iii) Purchased goods  transferred outside the State otherwise than by way of sale";
SetRowID(dataGridView2, RowNo,"13","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Method followed for identification of such purchases";
SetRowID(dataGridView2, RowNo,"14","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="D) iv) Inputs used in manufacture of goods which is  transferred outside the State otherwise than by way of sale";
SetRowID(dataGridView2, RowNo,"15","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Method followed for computation of RITC and reasonableness of the ratios adopted for RITC";
SetRowID(dataGridView2, RowNo,"16","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="E) RITC on goods used in execution of works contract for which the contractor has opted for composition in lieu of tax payable";
SetRowID(dataGridView2, RowNo,"17","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Method followed for identification of gross RITC admissible on purchases relating to such category of deemed sales and the method followed for working out RITC";
SetRowID(dataGridView2, RowNo,"18","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="F) RITC on the goods claimed  as capital goods but such goods are not eligible for ITC";
SetRowID(dataGridView2, RowNo,"19","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Identification of goods  mentioned in the exclusion clause of section 2(f) of UPVAT Act";
SetRowID(dataGridView2, RowNo,"20","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="G) RITC on the goods used in repairing and maintenance but claimed as capital goods.";
SetRowID(dataGridView2, RowNo,"21","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Method followed for identification gross RITC admissible on purchases relating to such category of goods and the method followed for working out RITC";
SetRowID(dataGridView2, RowNo,"22","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="H) RITC on the purchase of goods for the dealer does not possess the tax invoice or purchased the without taking actual delivery of goods.";
SetRowID(dataGridView2, RowNo,"23","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Method followed for identification of such purchases relating to such category of goods and the method followed for working out RITC";
SetRowID(dataGridView2, RowNo,"24","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="i) RITC on the purchase for which the dealer has lost  tax invoice";
SetRowID(dataGridView2, RowNo,"25","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Method followed for identification of such purchases relating to such category of goods and the method followed for working out RITC";
SetRowID(dataGridView2, RowNo,"26","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="J) RITC on the purchase of capital goods which have been used in works contract";
SetRowID(dataGridView2, RowNo,"27","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Methodology adopted to identify such goods and computation of RITC";
SetRowID(dataGridView2, RowNo,"28","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="K) RITC on the opening stock on the date of commencement of compounding scheme under section 6";
SetRowID(dataGridView2, RowNo,"29","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Methodology  adopted to identify such goods and computation of RITC";
SetRowID(dataGridView2, RowNo,"30","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="L )RITC On the stock on the date of closure of business";
SetRowID(dataGridView2, RowNo,"31","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Methodology  adopted to identify such goods and computation of RITC";
SetRowID(dataGridView2, RowNo,"32","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="M) RITC on goods used or consumed in manufacturing/processing /packing of goods belonging to other persons";
SetRowID(dataGridView2, RowNo,"33","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Methodology  adopted to identify such goods and computation of RITC";
SetRowID(dataGridView2, RowNo,"34","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="N) RITC  in respect of goods  gifted or otherwise distributed free of cost or lost or stolen or destroyed";
SetRowID(dataGridView2, RowNo,"35","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Methodology  adopted to identify such goods and computation of RITC";
SetRowID(dataGridView2, RowNo,"36","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="O) RITC in respect of goods used in manufacturing /processing/packing of non vat goods ";
SetRowID(dataGridView2, RowNo,"37","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Methodology  adopted to identify such goods and computation of RITC";
// The ID jumps from 37 to 39 here. From row 39 the ID therefore equals the row index until the
// unnumbered row 43. After that, row 44 takes ID 43 and each later ID is again one less than its
// row, ending with ID 50 on row 51.
SetRowID(dataGridView2, RowNo,"39","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="P) RITC in respect of credit note received  from seller";
SetRowID(dataGridView2, RowNo,"40","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Methodology  adopted to identify such goods and computation of RITC";
SetRowID(dataGridView2, RowNo,"41","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Q) RITC in circumstances in which ITC is not admissible";
SetRowID(dataGridView2, RowNo,"42","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Methodology  adopted to identify such goods and computation of RITC";
// Two rows are filled on this line. Row 43 is the unnumbered "Balance ITC" heading with no
// SetRowID call, and RowNo then moves to 44 for the next label.
dataGridView2.Rows[RowNo].Cells[0].Value="2.";dataGridView2.Rows[RowNo++].Cells[1].Value="Balance ITC";SetRowID(dataGridView2, RowNo,"43","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Add ITC on trading goods held in stock as on 1.1.08 claimed in return after 30.6.08";
SetRowID(dataGridView2, RowNo,"44","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="a) Verification of stock declaration with closing stock as per books of accounts";
SetRowID(dataGridView2, RowNo,"45","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="b) Verification of corresponding purchase invoices, eligibility for ITC and the amount of ITC claimed";
// Items 3 to 6 take one row each, rows 47 to 50, and only item 6 has a follow-up row, row 51, for
// the reasons text.
dataGridView2.Rows[RowNo].Cells[0].Value="3."; SetRowID(dataGridView2, RowNo,"46","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="ITC adjusted against tax payable ";
dataGridView2.Rows[RowNo].Cells[0].Value="4.";SetRowID(dataGridView2, RowNo,"47","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="ITC adjusted against CST payable";
dataGridView2.Rows[RowNo].Cells[0].Value="5.";SetRowID(dataGridView2, RowNo,"48","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Refund of ITC claimed in the returns";
dataGridView2.Rows[RowNo].Cells[0].Value="6.";SetRowID(dataGridView2, RowNo,"49","2","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Balance, if any";
SetRowID(dataGridView2, RowNo,"50","4","0");dataGridView2.Rows[RowNo++].Cells[1].Value="Reasons, if any, for balance of ITC";
ClsCommon.SetNonSort(dataGridView2);
ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
// Columns 0 and 1 hold fixed labels and are locked, which leaves amount and remark as the editable
// visible columns. Rows 0 and 2 are locked in full because they hold the column numbers and the
// Verification/Observation caption.
ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
ClsCommon.GrdReadOnlyRow(dataGridView2, 0, true);
ClsCommon.GrdReadOnlyRow(dataGridView2, 2, true);
ClsCommon.GrdReadOnlyRow(dataGridView2, 52, true);
// Bold row indexes are tied to the RowNo sequence above. Rows 1, 4, 6, 8, 17 to 41 odd, and 43 are
// headings. Rows 47 to 51 are the numbered items 3 to 6 and the reason line.
ClsCommon.SetFontBold(dataGridView2, 1);
// Row 2, the Verification/Observation caption, is bold as well. The D sub-items at rows 9, 11, 13
// and 15 and the "Add ITC" row 44 are not bolded.
ClsCommon.SetFontBold(dataGridView2, 2);
ClsCommon.SetFontBold(dataGridView2, 4);
ClsCommon.SetFontBold(dataGridView2, 6);
ClsCommon.SetFontBold(dataGridView2, 8);
ClsCommon.SetFontBold(dataGridView2, 17);
ClsCommon.SetFontBold(dataGridView2, 19);
ClsCommon.SetFontBold(dataGridView2, 21);
ClsCommon.SetFontBold(dataGridView2, 23);
ClsCommon.SetFontBold(dataGridView2, 25);
ClsCommon.SetFontBold(dataGridView2, 27);
ClsCommon.SetFontBold(dataGridView2, 29);
ClsCommon.SetFontBold(dataGridView2, 31);
ClsCommon.SetFontBold(dataGridView2, 33);
ClsCommon.SetFontBold(dataGridView2, 35);
ClsCommon.SetFontBold(dataGridView2, 37);
ClsCommon.SetFontBold(dataGridView2, 39);
ClsCommon.SetFontBold(dataGridView2, 41);
ClsCommon.SetFontBold(dataGridView2, 43);
ClsCommon.SetFontBold(dataGridView2, 47);
ClsCommon.SetFontBold(dataGridView2, 48);
ClsCommon.SetFontBold(dataGridView2, 49);
ClsCommon.SetFontBold(dataGridView2, 50);
ClsCommon.SetFontBold(dataGridView2, 51);
// These 24 rows are the "2" rows from the label list, except row 8 (the D heading) and row 44. For
// example, row 9 (D i) is coloured here while row 8 is only bolded. This first run colours column
// 1 of each row.
GrdAmtCellColor(dataGridView2, 1, 1, true);
GrdAmtCellColor(dataGridView2, 4, 1, true);
GrdAmtCellColor(dataGridView2, 6, 1, true);
GrdAmtCellColor(dataGridView2, 9, 1, true);
GrdAmtCellColor(dataGridView2, 11, 1, true);
GrdAmtCellColor(dataGridView2, 13, 1, true);
GrdAmtCellColor(dataGridView2, 15, 1, true);
GrdAmtCellColor(dataGridView2, 17, 1, true);
GrdAmtCellColor(dataGridView2, 19, 1, true);
GrdAmtCellColor(dataGridView2, 21, 1, true);
GrdAmtCellColor(dataGridView2, 23, 1, true);
GrdAmtCellColor(dataGridView2, 25, 1, true);
GrdAmtCellColor(dataGridView2, 27, 1, true);
GrdAmtCellColor(dataGridView2, 29, 1, true);
GrdAmtCellColor(dataGridView2, 31, 1, true);
GrdAmtCellColor(dataGridView2, 33, 1, true);
GrdAmtCellColor(dataGridView2, 35, 1, true);
GrdAmtCellColor(dataGridView2, 37, 1, true);
GrdAmtCellColor(dataGridView2, 39, 1, true);
GrdAmtCellColor(dataGridView2, 41, 1, true);
GrdAmtCellColor(dataGridView2, 47, 1, true);
GrdAmtCellColor(dataGridView2, 48, 1, true);
GrdAmtCellColor(dataGridView2, 49, 1, true);
GrdAmtCellColor(dataGridView2, 50, 1, true);
// The same 24 rows are repeated for column 3, the remark cell, so the two lists must be changed
// together to keep them matched.
GrdAmtCellColor(dataGridView2, 1, 3, true);
GrdAmtCellColor(dataGridView2, 4, 3, true);
GrdAmtCellColor(dataGridView2, 6, 3, true);
GrdAmtCellColor(dataGridView2, 9, 3, true);
GrdAmtCellColor(dataGridView2, 11, 3, true);
GrdAmtCellColor(dataGridView2, 13, 3, true);
GrdAmtCellColor(dataGridView2, 15, 3, true);
GrdAmtCellColor(dataGridView2, 17, 3, true);
GrdAmtCellColor(dataGridView2, 19, 3, true);
GrdAmtCellColor(dataGridView2, 21, 3, true);
GrdAmtCellColor(dataGridView2, 23, 3, true);
GrdAmtCellColor(dataGridView2, 25, 3, true);
GrdAmtCellColor(dataGridView2, 27, 3, true);
GrdAmtCellColor(dataGridView2, 29, 3, true);
GrdAmtCellColor(dataGridView2, 31, 3, true);
GrdAmtCellColor(dataGridView2, 33, 3, true);
GrdAmtCellColor(dataGridView2, 35, 3, true);
GrdAmtCellColor(dataGridView2, 37, 3, true);
GrdAmtCellColor(dataGridView2, 39, 3, true);
GrdAmtCellColor(dataGridView2, 41, 3, true);
GrdAmtCellColor(dataGridView2, 47, 3, true);
GrdAmtCellColor(dataGridView2, 48, 3, true);
GrdAmtCellColor(dataGridView2, 49, 3, true);
GrdAmtCellColor(dataGridView2, 50, 3, true);
ClsCommon.GrdReadOnlyRow(dataGridView2, 0, true);
ClsCommon.GridAlignment(dataGridView2, 2, DataGridViewContentAlignment.MiddleCenter);
ClsCommon.GridAlignment(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
// Widths are fractions of the grid's current width, rounded to whole pixels by Convert.ToInt16. An
// 800-pixel grid gives 40, 560, 80 and 80. The four shares add up to 95 percent.
dataGridView2.Columns[0].Width= (int)Convert.ToInt16(0.05*dataGridView2.Width);
dataGridView2.Columns[1].Width= (int)Convert.ToInt16(0.70*dataGridView2.Width);
dataGridView2.Columns[2].Width= (int)Convert.ToInt16(0.10*dataGridView2.Width);
dataGridView2.Columns[3].Width= (int)Convert.ToInt16(0.10*dataGridView2.Width);
// Columns 4 to 6 stay in the grid but hidden, so their cells can still be reached by index.
dataGridView2.Columns[4].Visible=false;
dataGridView2.Columns[5].Visible=false;
dataGridView2.Columns[6].Visible=false;
// Rows size to their content. With wrapping turned on in every column, long particulars text makes
// the row taller instead of being cut off.
dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
for (int j = 0; j < dataGridView2.Columns.Count; j++) dataGridView2.Columns[j].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
dataGridView2.Columns[1].MinimumWidth = 100;
// As the only Fill column, column 1 takes whatever width the fixed columns and the visible grid
// leave over. That fill width replaces the 70 percent set above and never goes below 100 pixels.
dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
}
}}	
