/*
 * Builds a fixed purchase-verification checklist in a WinForms DataGridView, with three sections
 * (A, B, C) of questions, plus small helpers that write into grid cells. VerOfPurchase clears and
 * rebuilds the grid, walking a running row index down 30 rows, and tags each question or
 * section-heading row through SetRowID with values in three hidden columns. After filling, it
 * styles rows by hard-coded index, so those indices must match the rows written above. Update and
 * SrNO write into a given row afterwards, so they only make sense once VerOfPurchase has built the
 * grid.
 */
using System;
using System.Windows.Forms;
using Xceed.SmartUI;
using System.Data.SqlClient;

namespace CYLAVIK
{
    partial class ClsAuditReport
    {
        /// <summary>
        /// Rebuilds the grid from scratch on every call, so calling it twice gives the same layout
        /// rather than adding columns again.
        /// </summary>
        public void VerOfPurchase(DataGridView dataGridView2)
        {
            // Running row index; row 0 is kept for the "(1)".."(4)" column numbering, so filling
            // starts at row 1.
            int i = 1;
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            // Seven columns: the first four are shown (serial, text, amount, remark), the last
            // three store the row tags and are hidden further down.
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Particulars");
            ClsCommon.AddColumnText(dataGridView2, "Amount");
            ClsCommon.AddColumnText(dataGridView2, "Remark", 255);
            ClsCommon.AddColumnText(dataGridView2, "ID");
            ClsCommon.AddColumnText(dataGridView2, "COL");
            ClsCommon.AddColumnText(dataGridView2, "EDIT");
            // The checklist fills these rows exactly: the last question lands on row 29, leaving i
            // at 30.
            dataGridView2.Rows.Add(30);
            int x = 1;
            dataGridView2.Rows[0].Cells[0].Value = "(1)";
            dataGridView2.Rows[0].Cells[1].Value = "(2)";
            dataGridView2.Rows[0].Cells[2].Value = "(3)";
            dataGridView2.Rows[0].Cells[3].Value = "(4)";
            // Each SetRowID call runs before the i++ in the same statement, so the tag, the label
            // and the text all go to the same row.
            dataGridView2.Rows[i].Cells[0].Value = "A)";
            // Section headings get column tag "2" and question rows get "4"; every row here gets
            // an edit tag of "0". Rows without a SetRowID call keep empty tags.
            SetRowID(dataGridView2, i, "1", "2", "0"); dataGridView2.Rows[i++].Cells[1].Value = "Purchases From Registered Dealer";
            dataGridView2.Rows[i++].Cells[1].Value = "Verification";
            // Hard-coded row 2 is the "Verification" row just written (i was 2), so this puts
            // "Observation" in its Amount column as a sub-header.
            dataGridView2.Rows[2].Cells[2].Value = "Observation";
            dataGridView2.Rows[i++].Cells[1].Value = "Whether Purchases:-";
            SetRowID(dataGridView2, i, "2", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(i) Are Against Tax Invoice Or Sale Invoice";
            SetRowID(dataGridView2, i, "3", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(ii) Are Inclusive Of Tax Paid To Registered Dealer";
            SetRowID(dataGridView2, i, "4", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(iii) Includes Other Expenses Such Ss Commission, Dami, Packing / Forwarding Charges, Loading / Unloading Charges, Cost Of Pcking Material";
            SetRowID(dataGridView2, i, "5", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(iv) Excludes Reduction Of Amount In Respect Of Return Of Goods";
            // Traced positions: the "Whether Purchases:-" heading is row 3, questions 2–5 are rows
            // 4–7, this heading is row 8 and questions 6–9 are rows 9–12.
            dataGridView2.Rows[i++].Cells[1].Value = "Whether:-";
            SetRowID(dataGridView2, i, "6", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(i) Related Tax/sale invoice contains the name and address of the purchasing dealer";
            SetRowID(dataGridView2, i, "7", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(ii) Related TIN of seller is verifiable";
            SetRowID(dataGridView2, i, "8", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(iii) Cost of outward freight or cost of installation is separately charged or not"; 
            SetRowID(dataGridView2, i, "9", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(iv) Amount of tax in tax/sale invoice is separately charged or not?";
            // Section B heading lands on row 13, its "Whether:-" line on row 14 and questions
            // 11–17 on rows 15–21.
            SetRowID(dataGridView2, i, "10", "2", "0"); dataGridView2.Rows[i].Cells[0].Value = "B)"; dataGridView2.Rows[i++].Cells[1].Value = "Purchases From  Person Other Than Registered Dealer";
            dataGridView2.Rows[i++].Cells[1].Value = "Whether:-";
            SetRowID(dataGridView2, i, "11", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(i) purchases From Person Other Than The  Registered Dealer Are Verifiable Or Not?";
            SetRowID(dataGridView2, i, "12", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(ii) Tax have been paid to the Treasury or not?";
            SetRowID(dataGridView2, i, "13", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(iii)\tTax on the purchase on behalf of principal have been paid or not?";
            SetRowID(dataGridView2, i, "14", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(iv) Certificate VI have been issued for purchase on behalf of principal or not? ";
            SetRowID(dataGridView2, i, "15", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(v) The amount and weight  of purchase shown in form VI tallied with account";
            SetRowID(dataGridView2, i, "16", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(vi) Taxable turnover of purchase have been determined in accordance with the provisions of the Act and rule made there under ";
            SetRowID(dataGridView2, i, "17", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(vii) purchase invoices have been maintained in accordance with provisions of the UPVAT Actor rules framed there under/ ";
            // Section C heading lands on row 22, "Whether:-" on row 23 and questions 19–24 on rows
            // 24–29.
            SetRowID(dataGridView2, i, "18", "2", "0"); dataGridView2.Rows[i].Cells[0].Value = "C)"; dataGridView2.Rows[i++].Cells[1].Value = "Purchase  of goods against declaration or certificate";
            dataGridView2.Rows[i++].Cells[1].Value = "Whether:-";
            SetRowID(dataGridView2, i, "19", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(i) Goods purchased against declaration C are covered by the certificate of registration issued under subsection (2) of section 7 of the CST Act 1956.";
            SetRowID(dataGridView2, i, "20", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(ii) goods purchased against declaration C under the CST Act1956 or certificate D prescribed by the Commissioner authorized under notification issued  under UPVAT Act2008 have been used for the purpose those have been purchased?";
            SetRowID(dataGridView2, i, "21", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(iii)  purchase are covered by the form of declaration prescribed  for import of taxable goods ";
            SetRowID(dataGridView2, i, "22", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(iv) goods imported against form of declaration prescribed for import of are used  in resale or for use in manufacture or processing or packing of goods";
            SetRowID(dataGridView2, i, "23", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(v) If goods imported against form of declaration  for import are not used in the circumstances described as above  what is quantity/measure/weight of goods disposed / dispossession  otherwise than in serial no.(iv)";
            SetRowID(dataGridView2, i, "24", "4", "0"); dataGridView2.Rows[i++].Cells[1].Value = "(vi) Due tax have been paid on sale of imported goods or not? If not, mention the amount not paid?";

            // All styling below addresses rows by fixed index, so the rows must stay in the order
            // they were built.
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            // Serial and question-text columns are locked so only the Amount and Remark cells take
            // input.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
            // Row 0 (numbering) and row 2 (Verification/Observation) are locked whole; they hold
            // labels, not answers.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 2, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 30, true);
            // Hides the ID, COL and EDIT columns that SetRowID fills.
            dataGridView2.Columns[4].Visible = false;
            dataGridView2.Columns[5].Visible = false;
            dataGridView2.Columns[6].Visible = false;
            // Same call pairs for columns 1 and 3 as for the other section-heading rows 13 and 22
            // further down.
            GrdAmtCellColor(dataGridView2, 1, 1, true);
            GrdAmtCellColor(dataGridView2, 1, 3, true);
            ClsCommon.SetFontBold(dataGridView2, 1);
            ClsCommon.SetFontBold(dataGridView2, 2);
            ClsCommon.SetFontBold(dataGridView2, 3);
            // Bold rows 1, 2, 3, 8, 13, 14, 22 and 23 are the headings and "Whether" lines traced
            // above.
            ClsCommon.SetFontBold(dataGridView2, 8);
            ClsCommon.SetFontBold(dataGridView2, 13);
            ClsCommon.SetFontBold(dataGridView2, 14);
            ClsCommon.SetFontBold(dataGridView2, 22);
            ClsCommon.SetFontBold(dataGridView2, 23);  
            // The "Whether" lines at rows 3, 8, 14 and 23 are locked; the section headings at rows
            // 1, 13 and 22 are not in this list.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 3, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 8, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 14, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 23, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 30, true);
            GrdAmtCellColor(dataGridView2, 13, 1, true);
            GrdAmtCellColor(dataGridView2, 22, 1, true);
            GrdAmtCellColor(dataGridView2, 13, 3, true);
            GrdAmtCellColor(dataGridView2, 22, 3, true);
            ClsCommon.GridAlignment(dataGridView2, 2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignment(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            // Widths are fractions of the grid's current width; for an 800-pixel grid they come to
            // 40, 560, 80 and 80.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.70 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.10 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.10 * dataGridView2.Width);
            // With wrapping on in every column, long question texts grow their rows' height
            // instead of being cut off.
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (x = 0; x < dataGridView2.Columns.Count; x++) dataGridView2.Columns[x].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView2.Columns[1].MinimumWidth = 100;
            // Fill mode then makes column 1 take whatever width is left, so the 70 % width set
            // above is only a starting value.
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        /// <summary>
        /// Writes the three tags as strings into hidden columns 4–6 of one row; RowNo must already
        /// exist in the grid.
        /// </summary>
        void SetRowID(DataGridView dataGridView2, int RowNo, string RowID, string ColID, string ColEdit)
        {
            dataGridView2.Rows[RowNo].Cells[4].Value = RowID;
            dataGridView2.Rows[RowNo].Cells[5].Value = ColID;
            dataGridView2.Rows[RowNo].Cells[6].Value = ColEdit;
        }
        /// <summary>
        /// The number is stored in column 3, the Remark column.
        /// </summary>
        void Update(DataGridView dataGridView2, int RowNo, int RemarkValue)
        {
            // Overwrites whatever the user typed in that Remark cell, and stores an int, not a
            // string.
            dataGridView2.Rows[RowNo].Cells[3].Value = RemarkValue;
        }
        /// <summary>
        /// Writes an int into the serial column of one row, replacing any label there, for example
        /// "A)" on row 1 or "(1)" on row 0.
        /// </summary>
        public void SrNO(DataGridView dataGridView2, int RowNo, int SrNo)
        {
            dataGridView2.Rows[RowNo].Cells[0].Value = SrNo;
        }
    }
}
