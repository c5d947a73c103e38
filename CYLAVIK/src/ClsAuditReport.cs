/*
 * Builds the column layouts of several audit-report grids, each public method taking a
 * DataGridView and rebuilding it from nothing. Each method hides row headers, clears all rows and
 * columns, and adds columns through ClsCommon helpers. It then sets read-only cells, hidden
 * columns, widths and alignment by position. Every layout ends with two hidden columns captioned
 * COLID and UnId. SummaryResult, FormIssued1 and FormIssued2 pre-fill fixed rows of serial numbers
 * and captions, while the other six leave the grid empty and add a Delete button column just
 * before the hidden pair; NameCommodity alone queries tblcommoditymaster to feed a drop-down
 * column. Because styling calls address columns and rows by index, the order of the AddColumn
 * calls fixes every index used later in the same method.
 */
using System;
using System.Windows.Forms;
namespace CYLAVIK
{
    partial class ClsAuditReport
    {
        /// <summary>
        /// Lays out an empty five-column list of serial, free-text Description and a Delete button,
        /// with the hidden COLID and UnId columns at indices 3 and 4.
        /// </summary>
        public void BookAccount(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            // Rows are cleared before columns so the grid starts blank; calling this or any
            // sibling method again on the same grid replaces the layout instead of appending a
            // second set of columns.
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Description", 255);
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // Indices 3 and 4 are the COLID and UnId columns added last; inserting a column before
            // them shifts them, and these indices would then hide a visible column instead.
            dataGridView2.Columns[3].Visible = false;
            dataGridView2.Columns[4].Visible = false;
            // The serial column gets 5% of the grid's current Width. Convert.ToInt16 rounds the
            // double to the nearest whole number, with halves going to the even neighbour, so a
            // grid 810 pixels wide gives 40.5 and then 40. The width is read once here, so it does
            // not track later resizing of the grid.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            // Column 1 is then switched to Fill, taking the width the other columns leave but
            // never less than 100 pixels.
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }
        /// <summary>
        /// Builds a fixed table comparing tax figures as per return with those as per accounts. The
        /// columns are serial, Particular, the two amounts, Difference, and hidden COLID and UnId
        /// at 5 and 6.
        /// </summary>
        public void SummaryResult(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Particular");
            ClsCommon.AddColumnText(dataGridView2, "As Per Return", 14);
            ClsCommon.AddColumnText(dataGridView2, "As PerA/C's", 14);
            ClsCommon.AddColumnText(dataGridView2, "Difference");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            // Rows can only be added once the columns exist; 14 rows are one caption row plus the
            // 13 numbered particulars below.
            dataGridView2.Rows.Add(14);
            // i starts at 1 because row 0 is filled just below with the column numbers (1) to (5).
            int i = 1;
            dataGridView2.Rows[0].Cells[0].Value = "(1)";
            dataGridView2.Rows[0].Cells[1].Value = "(2)";
            dataGridView2.Rows[0].Cells[2].Value = "(3)";
            dataGridView2.Rows[0].Cells[3].Value = "(4)";
            dataGridView2.Rows[0].Cells[4].Value = "(5)";

            // Each line writes two cells of the same row. The first statement indexes row i, and
            // the second reads i for its row before incrementing it. With i = 1 this puts "1." and
            // its caption in row 1 and leaves i at 2, so in this table the row index always equals
            // the serial number.
            dataGridView2.Rows[i].Cells[0].Value = "1."; dataGridView2.Rows[i++].Cells[1].Value = "Tax Payable Under UPVAT Act, 2008";
            dataGridView2.Rows[i].Cells[0].Value = "2."; dataGridView2.Rows[i++].Cells[1].Value = "ITC Adjusted In UPVAT Act, 2008";
            dataGridView2.Rows[i].Cells[0].Value = "3."; dataGridView2.Rows[i++].Cells[1].Value = "Net Tax Payable Under UPVAT Act, 2008";
            dataGridView2.Rows[i].Cells[0].Value = "4."; dataGridView2.Rows[i++].Cells[1].Value = "Tax Payable Under The CST Act, 1956";
            dataGridView2.Rows[i].Cells[0].Value = "5."; dataGridView2.Rows[i++].Cells[1].Value = "ITC Adjusted In CST Act, 1956";
            dataGridView2.Rows[i].Cells[0].Value = "6."; dataGridView2.Rows[i++].Cells[1].Value = "Net Tax Payable Under CST Act, 1956";
            dataGridView2.Rows[i].Cells[0].Value = "7."; dataGridView2.Rows[i++].Cells[1].Value = "Total ITC Adjusted In UPVAT And CST";
            dataGridView2.Rows[i].Cells[0].Value = "8."; dataGridView2.Rows[i++].Cells[1].Value = "ITC Adjusted Against Dues Under UPTT or UPVAT";
            dataGridView2.Rows[i].Cells[0].Value = "9."; dataGridView2.Rows[i++].Cells[1].Value = "RITC Disclosed Under UPVAT Act, 2008";
            dataGridView2.Rows[i].Cells[0].Value = "10."; dataGridView2.Rows[i++].Cells[1].Value = "RITC Deposited";
            dataGridView2.Rows[i].Cells[0].Value = "11."; dataGridView2.Rows[i++].Cells[1].Value = "Refund Claimed";
            dataGridView2.Rows[i].Cells[0].Value = "12."; dataGridView2.Rows[i++].Cells[1].Value = "Additional Demand";
            dataGridView2.Rows[i].Cells[0].Value = "13."; dataGridView2.Rows[i++].Cells[1].Value = "ITC Carried Forwarded For Next Year";

            // Serial, caption and Difference columns (0, 1 and 4) are passed to GrdReadOnlyCol,
            // leaving the two amount columns 2 and 3 as the ones meant for entry.
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 4, true);
            // Row 0 holds the column numbers. By the serial-equals-index rule, rows 3, 6 and 7 are
            // the two Net Tax Payable lines and the Total ITC line.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 6, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 7, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 3, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 14, true);
            dataGridView2.Columns[5].Visible = false;
            dataGridView2.Columns[6].Visible = false;
            ClsCommon.SetNonSort(dataGridView2);
            // Four columns get fixed shares of the current width; for a 1000-pixel grid that is
            // 50, 700, 130 and 130 pixels.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.7 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.13 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.13 * dataGridView2.Width);

            ClsCommon.GridAlignment(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }
        /// <summary>
        /// Lays out an empty list of advised actions: a period from and to, a differential tax
        /// amount and an additional refund amount, then Delete at index 5 and hidden COLID and UnId
        /// at 6 and 7.
        /// </summary>
        public void DealerAdvised(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "To Revise The Return For The Period From");
            ClsCommon.AddColumnText(dataGridView2, "To Revise The Return For The Period To");
            ClsCommon.AddColumnText(dataGridView2, "To Pay The Differential Amt Of Tax Liability", 14);
            ClsCommon.AddColumnText(dataGridView2, "To Claim The Add Refund", 14);
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // The hidden pair sits at 6 and 7 here because the Delete button takes index 5; in
            // every layout they are the last two columns added.
            dataGridView2.Columns[6].Visible = false;
            dataGridView2.Columns[7].Visible = false;
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            // Only the two amount columns, 3 and 4, are right-aligned; the period columns 1 and 2
            // keep the default alignment.
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            // The serial gets 5% and columns 1 to 4 get 20% each, so a 900-pixel grid gives 45 and
            // four columns of 180.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.2 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.2 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.2 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = Convert.ToInt16(0.2 * dataGridView2.Width);
            dataGridView2.Columns[1].MinimumWidth = 100;
            // Column 1 receives a fixed width above and is then put in Fill mode; from this point
            // its size follows the fill rules, with 100 pixels as the lower bound.
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }
        /// <summary>
        /// Lays out an empty commodity-rate list whose third column is a drop-down built from the
        /// commodity master table.
        /// </summary>
        public void NameCommodity(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Class Of Goods", 75);
            
            // The query runs on every call, so the drop-down reflects the table at the moment the
            // layout is built. cName is aliased to Name, quoted with MySQL-style backticks, so the
            // "Name" passed on the next line matches a column of the result held in DT.
            DT = Con.Execute("Select cName  as `Name` ,nRecID from tblcommoditymaster ", "tblcommoditymaster");
            // The combo column is added third, so it sits at index 2 and every later index in this
            // method counts it.
            ClsCommon.AddColumnCombo(dataGridView2, "Commodity", DT, "Name", "nRecID");

            ClsCommon.AddColumnText(dataGridView2, "Rate Of Tax");
            ClsCommon.AddColumnText(dataGridView2, " Additional Rate Of Tax");
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.SetNonSort(dataGridView2);
            // The columns run 0 serial, 1 class, 2 commodity, 3 rate, 4 additional rate and 5
            // Delete, which puts the hidden pair at 6 and 7.
            dataGridView2.Columns[6].Visible = false;
            dataGridView2.Columns[7].Visible = false;

            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            // Widths of 5%, 40%, 40% and 10% go to columns 0 to 3; the additional-rate column and
            // the Delete column keep their default widths.
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.4 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.4 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }
        /// <summary>
        /// Builds a fixed register of nine form types with opening, received, used, lost and
        /// surrendered counts and a closing balance. Unlike SummaryResult there is no column-number
        /// row, so data starts at row 0.
        /// </summary>
        public void FormIssued1(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Name of Form No.");
            ClsCommon.AddColumnText(dataGridView2, "Opening Balance No.", 14);
            ClsCommon.AddColumnText(dataGridView2, "Received No.", 14);
            ClsCommon.AddColumnText(dataGridView2, "Used No.", 14);
            ClsCommon.AddColumnText(dataGridView2, "Used Amount Covered", 14);
            ClsCommon.AddColumnText(dataGridView2, "Lost / Destroyed No.", 14);
            ClsCommon.AddColumnText(dataGridView2, "Forms Surrendered No.", 14);
            ClsCommon.AddColumnText(dataGridView2, "Closing Balance No.");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            // There are nine rows, one per form name below. i starts at 0, so "1." sits in row 0
            // and each row index is one less than its serial.
            dataGridView2.Rows.Add(9);
            int i = 0;
            dataGridView2.Rows[i].Cells[0].Value = "1."; dataGridView2.Rows[i++].Cells[1].Value = "XXI";
            dataGridView2.Rows[i].Cells[0].Value = "2."; dataGridView2.Rows[i++].Cells[1].Value = "XXXI";
            dataGridView2.Rows[i].Cells[0].Value = "3."; dataGridView2.Rows[i++].Cells[1].Value = "XXXVIII";
            dataGridView2.Rows[i].Cells[0].Value = "4."; dataGridView2.Rows[i++].Cells[1].Value = "C";
            dataGridView2.Rows[i].Cells[0].Value = "5."; dataGridView2.Rows[i++].Cells[1].Value = "F";
            dataGridView2.Rows[i].Cells[0].Value = "6."; dataGridView2.Rows[i++].Cells[1].Value = "H";
            dataGridView2.Rows[i].Cells[0].Value = "7."; dataGridView2.Rows[i++].Cells[1].Value = "EI";
            dataGridView2.Rows[i].Cells[0].Value = "8."; dataGridView2.Rows[i++].Cells[1].Value = "EII";
            dataGridView2.Rows[i].Cells[0].Value = "9."; dataGridView2.Rows[i++].Cells[1].Value = "I";

            // The header style is set directly on the grid here rather than through a ClsCommon
            // helper, centring every column caption.
            dataGridView2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
            dataGridView2.Columns[9].Visible = false;
            dataGridView2.Columns[10].Visible = false;
            // Column 8, Closing Balance, is locked along with the serial and form-name columns,
            // while the figures in columns 2 to 7 stay open.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 8, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 9, true);

            // Only columns 0, 1, 4 and 8 get fixed shares; on a 1000-pixel grid the last three get
            // 100 pixels each.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[8].Width = Convert.ToInt16(0.1 * dataGridView2.Width);

            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 8, DataGridViewContentAlignment.MiddleRight);
            // Row heights are computed from the content of all cells, so one tall cell enlarges
            // its whole row.
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Here the filling column is 7, Forms Surrendered, rather than column 1 as in most
            // other layouts.
            dataGridView2.Columns[7].MinimumWidth = 100;
            dataGridView2.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }
        /// <summary>
        /// Builds a fixed table of nine declaration and certificate categories with their count and
        /// amount covered. Row 0 carries the column numbers (1) to (4), and the categories fill
        /// rows 1 to 9.
        /// </summary>
        public void FormIssued2(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Particulars");
            ClsCommon.AddColumnText(dataGridView2, "No.of Declaration");
            ClsCommon.AddColumnText(dataGridView2, "Amount Covered", 14);
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            // Ten rows are one caption row plus the nine categories; i starts at 1 for the same
            // reason as in SummaryResult.
            dataGridView2.Rows.Add(10);
            int i = 1;
            dataGridView2.Rows[0].Cells[0].Value = "(1)";
            dataGridView2.Rows[0].Cells[1].Value = "(2)";
            dataGridView2.Rows[0].Cells[2].Value = "(3)";
            dataGridView2.Rows[0].Cells[3].Value = "(4)";

            // The serial labels here carry no trailing dot, unlike the other pre-filled tables.
            // The same two-statement i++ pattern puts both values on one row.
            dataGridView2.Rows[i].Cells[0].Value = "1"; dataGridView2.Rows[i++].Cells[1].Value = "Sale WithIn UP Against Certificate D";
            dataGridView2.Rows[i].Cells[0].Value = "2"; dataGridView2.Rows[i++].Cells[1].Value = "Sale Against Form C";
            dataGridView2.Rows[i].Cells[0].Value = "3"; dataGridView2.Rows[i++].Cells[1].Value = "Sale Or Stock Transfer Against Form F";
            dataGridView2.Rows[i].Cells[0].Value = "4"; dataGridView2.Rows[i++].Cells[1].Value = "Sale Against Form H";
            dataGridView2.Rows[i].Cells[0].Value = "5"; dataGridView2.Rows[i++].Cells[1].Value = "Sale Against FormEI And C";
            dataGridView2.Rows[i].Cells[0].Value = "6"; dataGridView2.Rows[i++].Cells[1].Value = "Sale Against FormEII And C";
            dataGridView2.Rows[i].Cells[0].Value = "7"; dataGridView2.Rows[i++].Cells[1].Value = "Sale Against Declaration I";
            dataGridView2.Rows[i].Cells[0].Value = "8"; dataGridView2.Rows[i++].Cells[1].Value = "Sale Against Certificate J";
            dataGridView2.Rows[i].Cells[0].Value = "9"; dataGridView2.Rows[i++].Cells[1].Value = "Any Other Certificate";



            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // Columns 0 and 1 and row 0 are locked, so only the count and amount columns 2 and 3
            // of rows 1 to 9 accept input.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 10, true);
            // The hidden pair is at 4 and 5 because this layout has no Delete column.
            dataGridView2.Columns[4].Visible = false;
            dataGridView2.Columns[5].Visible = false;

            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.14 * dataGridView2.Width);
            // Columns 2 and 3 each get 14% of the width, so a 700-pixel grid gives 98 pixels
            // apiece.
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.14 * dataGridView2.Width);

            ClsCommon.GridAlignment(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignment(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }
        /// <summary>
        /// Lays out an empty list of search-and-seizure events with date, conducting authority and
        /// result, followed by Delete at 4 and the hidden pair at 5 and 6.
        /// </summary>
        public void SearchSeizure1(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Date Of Search & Seizure", 10);
            ClsCommon.AddColumnText(dataGridView2, "Name Of Authority Who Conducted The Search & seizure", 75);
            ClsCommon.AddColumnText(dataGridView2, "Result", 255);
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[5].Visible = false;
            dataGridView2.Columns[6].Visible = false;
            // Fixed shares of 15%, 40%, 20% and 10% go to columns 1 to 4; column 3 is switched to
            // Fill just below.
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.15 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.4 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.2 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            // Result, not column 1, is the filling column here, with a 100-pixel floor.
            dataGridView2.Columns[3].MinimumWidth = 100;
            dataGridView2.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        /// <summary>
        /// Lays out an empty list of orders. The columns are date, section, penalty or tax amount,
        /// four free-text columns for the appeal stages, Delete at 8, and hidden COLID and UnId at
        /// 9 and 10.
        /// </summary>
        public void SearchSeizure2(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;            
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView2, "Sr.No");            
            ClsCommon.AddColumnText(dataGridView2, "Date Of Order", 10);
            ClsCommon.AddColumnText(dataGridView2, "Section In Which Order Is Passed", 14);
            ClsCommon.AddColumnText(dataGridView2, "Amount Of Penalty / Tax", 14);
            ClsCommon.AddColumnText(dataGridView2, "Ist Appeal", 255);
            ClsCommon.AddColumnText(dataGridView2, "Tribunal", 255);
            ClsCommon.AddColumnText(dataGridView2, "Settlement Commission", 255);
            ClsCommon.AddColumnText(dataGridView2, "High Court / Supreme Court", 255);
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            dataGridView2.Columns[9].Visible = false;
            dataGridView2.Columns[10].Visible = false;
            // Only the serial, amount and Delete columns get fixed widths; the date, section and
            // first three appeal columns keep their defaults.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[8].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            // Only column 3, the penalty or tax amount, is right-aligned.
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            // The last appeal column, index 7, fills the remaining width.
            dataGridView2.Columns[7].MinimumWidth = 100;
            dataGridView2.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        /// <summary>
        /// Lays out an empty stock-movement list. After the description, columns 2 to 11 hold
        /// quantity and amount pairs for opening stock, purchase, sale or disposal, transfer to
        /// capital and closing stock. Delete sits at 12 and the hidden pair at 13 and 14.
        /// </summary>
        public void Investment(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Description Of Goods", 255);
            ClsCommon.AddColumnText(dataGridView2, "Opening Stock (Qty.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Opening Stock (Amt.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Purchase (Qty.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Purchase (Amt.)");
            ClsCommon.AddColumnText(dataGridView2, "Sale/Dispose Of OtherWise(Qty.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Sale/Dispose Of OtherWise (Amt.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Transfer To Capital A/C (Qty.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Transfer To Capital A/C (Amt.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Closing Stock (Qty.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Closing Stock (Amt.)", 14);
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            // Column 10, Closing Stock (Qty.), is locked along with the serial column, while its
            // amount partner at 11 is left editable.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 10, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            dataGridView2.Columns[13].Visible = false;
            dataGridView2.Columns[14].Visible = false;
            // Only columns 0 and 11 get fixed widths, and no column in this layout is set to Fill.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[11].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            // Every quantity and amount column from 2 through 11 is right-aligned; column 1, the
            // description, keeps the default.
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 9, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 10, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 11, DataGridViewContentAlignment.MiddleRight);
            
        }
    }
}
