/*
 * Builds the column layouts of several audit-report tables on a DataGridView that the caller
 * passes in. The tables cover tax payable, input tax credit, return filing, observations, tax
 * payments, XXXIII-A adjustments, TDS entries and stock verification. Each method wipes the grid
 * and adds columns through ClsCommon helpers, and some also write fixed rows of row labels. They
 * then set sorting, bold headers, read-only cells, hidden columns, alignment and widths. Combo
 * columns get their items from tbllistfill: each is loaded through Con.Execute into the shared DT
 * field, which is overwritten by every query. Column widths are fractions of the grid's width at
 * the moment of the call, so the grid should already have its final size.
 */
using System;
using System.Linq;
using System.Windows.Forms;


namespace CYLAVIK
{
    partial class ClsAuditReport
    {
        /// <summary>
        /// Lays out an open-ended list of works-contract rows with a rate picked from a combo and a
        /// delete button. Positions: 0 Sr.No, 1 nature, 2 total received, 3 deduction, 4 amount
        /// liable, 5 Rate, 6 tax, 7 Delete, 8 COLID, 9 UnId. Every later index in this method
        /// depends on that order, so a new column shifts all of them.
        /// </summary>
        public void TaxPayable8(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Nature Of Works Contract", 50);
            ClsCommon.AddColumnText(dataGridView2, "Total Amount Received Or Receivable", 14);
            ClsCommon.AddColumnText(dataGridView2, "Deduction Allowed", 50);
            ClsCommon.AddColumnText(dataGridView2, "Amount Liable To Composition Money", 14);
            // Only rate entries with nID 1 to 8 are offered. DT is reassigned here and then handed
            // straight to the combo below, before any other query can replace it.
            DT = Con.Execute("Select cName  as `Name` , nID   from tbllistfill Where cType ='Rate' and nID between 1 and 8", "tbllistfill");
            // Unlike the Month combos elsewhere, this passes the Name column for both of the last
            // two arguments instead of nID.
            ClsCommon.AddColumnCombo(dataGridView2, "Rate", DT, "Name", "Name");
            ClsCommon.AddColumnText(dataGridView2, "Amount Of Tax");
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");

            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            // The serial column cannot be typed into.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // COLID and UnId are kept in the grid but hidden from the user.
            dataGridView2.Columns[8].Visible = false;
            dataGridView2.Columns[9].Visible = false;
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            // Columns 2 to 6 hold amounts and the rate, so they are right-aligned.
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 6, DataGridViewContentAlignment.MiddleRight);
            // With a grid width of 1000, column 0 gets 50 and columns 2 to 6 get 120 each.
            // Convert.ToInt16 rounds the product to the nearest whole pixel.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.2 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[5].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[6].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[7].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            // The tax amount in column 6 is read-only, so the user cannot type into it.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 6, true);
            dataGridView2.Columns[1].MinimumWidth = 100;
            // Column 1 fills whatever width the other columns leave, and never drops below 100
            // pixels.
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

   
        /// <summary>
        /// Lays out the input tax credit summary. It has eleven fixed rows with their serials and
        /// labels, and one editable Amount column (index 2). COLID and UnId sit at 3 and 4 and are
        /// hidden.
        /// </summary>
        public void ITC(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Particulars");
            ClsCommon.AddColumnText(dataGridView2, "Amount", 14);
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            // Adds exactly the eleven labelled lines. The read-only row indices further down refer
            // to positions in this block.
            dataGridView2.Rows.Add(11);
            // The serial is written with i, and the label with i++. Each row is therefore finished
            // before i moves on, and row index n shows serial n+1.
            int i = 0;
            dataGridView2.Rows[i].Cells[0].Value = "1.";
            dataGridView2.Rows[i++].Cells[1].Value = "ITC brought forward from last assessment year";
            dataGridView2.Rows[i].Cells[0].Value = "2.";
            dataGridView2.Rows[i++].Cells[1].Value = "ITC earned during assessment year";
            dataGridView2.Rows[i].Cells[0].Value = "3.";
            dataGridView2.Rows[i++].Cells[1].Value = "Total (1+2)";
            dataGridView2.Rows[i].Cells[0].Value = "4.";
            dataGridView2.Rows[i++].Cells[1].Value = "ITC adjusted against tax payable in CST for current year";
            dataGridView2.Rows[i].Cells[0].Value = "5.";
            dataGridView2.Rows[i++].Cells[1].Value = "ITC adjusted against tax payable in UPVAT for current year ";
            dataGridView2.Rows[i].Cells[0].Value = "6.";
            dataGridView2.Rows[i++].Cells[1].Value = "ITC adjusted against dues in UPTT";
            dataGridView2.Rows[i].Cells[0].Value = "7.";
            dataGridView2.Rows[i++].Cells[1].Value = "ITC adjust against any other dues";
            dataGridView2.Rows[i].Cells[0].Value = "8.";
            dataGridView2.Rows[i++].Cells[1].Value = "ITC refunded under section 41";
            dataGridView2.Rows[i].Cells[0].Value = "9.";
            dataGridView2.Rows[i++].Cells[1].Value = "ITC refunded under section 15(other than section 41)";
            dataGridView2.Rows[i].Cells[0].Value = "10.";
            dataGridView2.Rows[i++].Cells[1].Value = "Total (4+5+6+7+8+9)";
            dataGridView2.Rows[i].Cells[0].Value = "11.";
            dataGridView2.Rows[i++].Cells[1].Value = "ITC carried forward for next year";

            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // Labels and serials are fixed text, so columns 0 and 1 are locked.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
            // Row 2 is "Total (1+2)", row 9 is "Total (4+...+9)" and row 10 is the carry-forward
            // line. Locking them leaves only the other rows' amounts open for entry.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 2, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 9, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 10, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 11, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);

            // COLID and UnId stay in the grid but are not shown.
            dataGridView2.Columns[3].Visible = false;
            dataGridView2.Columns[4].Visible = false;
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.15 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = 600;
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            dataGridView2.Columns[1].MinimumWidth = 100;
            // The Particulars column takes up the remaining width, with a floor of 100 pixels.
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lays out return-filing rows: a serial, a period combo, due and actual filing dates, and
        /// a delete button. COLID and UnId sit at 5 and 6 and are hidden.
        /// </summary>
        public void FilingPayment1(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            // Each combo item shows the period name with its id in brackets. For example, cName X
            // and nID 3 show as "X[3]". No nID range is applied, so every Period entry is listed.
            DT = Con.Execute("Select concat(cName,'[',nID,']')  as `Name` , nID   from tbllistfill Where cType ='Period'", "tbllistfill");
            // The combo passes nID as its last argument, while the shown text is the bracketed
            // Name.
            ClsCommon.AddColumnCombo(dataGridView2, "Month", DT, "Name", "nID");
            ClsCommon.AddColumnText(dataGridView2, "Due Date Of Filing Return", 10);
            ClsCommon.AddColumnText(dataGridView2, "Date Of Filing Return", 10);
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // Both trailing bookkeeping columns are hidden.
            dataGridView2.Columns[5].Visible = false;
            dataGridView2.Columns[6].Visible = false;
            // Widths are set only for columns 0 to 3. Column 1 is then switched to fill the
            // remaining space.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lays out a single wrapping text column for a free-form observation, with hidden COLID
        /// and UnId columns. The grid starts with one added row.
        /// </summary>
        public void Observation(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView2, "Observation", 255);
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            // Only one row is added here. Its text goes in column 0.
            dataGridView2.Rows.Add(1);
            dataGridView2.Columns[1].Visible = false;
            dataGridView2.Columns[2].Visible = false;

            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            // Row index 1 comes right after the single added row and is made read-only.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 1, true);
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.9 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            // Rows grow to fit their content. Together with wrapping on column 0, a long
            // observation takes up several lines instead of being cut off.
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView2.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView2.Columns[0].MinimumWidth = 100;
            // Column 0 fills the grid's width, with a floor of 100 pixels.
            dataGridView2.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lays out tax payment rows. Positions: 0 serial, 1 Month combo, 2 due date, 3 payment
        /// date, 4 amount, 5 TC No., 6 Bank combo, 7 branch address, 8 Delete, 9 COLID, 10 UnId.
        /// </summary>
        public void FilingPayment2(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView2, "Sr.NO");
            // Offers Period entries with nID 1 to 16, using nID as the combo's last argument.
            DT = Con.Execute("Select cName  as `Name` , nID   from tbllistfill Where cType ='Period' and nID between 1 and 16", "tbllistfill");
            ClsCommon.AddColumnCombo(dataGridView2, "Month", DT, "Name", "nID");
            ClsCommon.AddColumnText(dataGridView2, "Due Date ", 10);
            ClsCommon.AddColumnText(dataGridView2, "Date Of Payment", 10);
            ClsCommon.AddColumnText(dataGridView2, "Amount", 14);
            ClsCommon.AddColumnText(dataGridView2, "TC No.", 15);
            // DT is overwritten here with bank entries (nID 1 to 9). The Month combo was already
            // built from the earlier result, so this order matters.
            DT = Con.Execute("Select cName  as `Name` , nID   from tbllistfill Where cType ='BANK' and nID between 1 and 9 ", "tbllistfill");
            // The Bank combo passes Name for both arguments, like the Rate combo in the
            // tax-payable grid.
            ClsCommon.AddColumnCombo(dataGridView2, "Bank", DT, "Name", "Name");
            ClsCommon.AddColumnText(dataGridView2, "Address Of Branch", 75);
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");

            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // COLID and UnId are hidden.
            dataGridView2.Columns[9].Visible = false;
            dataGridView2.Columns[10].Visible = false;
            // Only the Amount column is right-aligned.
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            // Grid width 1000 gives 50 for the serial, 120 for each of columns 1 to 7 and 100 for
            // Delete.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[5].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[6].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[7].Width = Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[8].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[7].MinimumWidth = 100;
            // The branch address (column 7) is the column that stretches, rather than column 1 as
            // in most other grids here.
            dataGridView2.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lays out adjustment rows for XXXIII-A orders. Positions: 0 serial, 1 order number, 2
        /// Month combo, 3 amount, 4 year adjusted from, 5 Delete, 6 COLID, 7 UnId.
        /// </summary>
        public void AdjXXXIII(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Order No. Of XXXIII-A", 15);
            // The Month combo here is limited to Period entries with nID 1 to 12.
            DT = Con.Execute("Select cName  as `Name` , nID   from tbllistfill Where cType ='Period' and nID between 1 and 12", "tbllistfill");
            ClsCommon.AddColumnCombo(dataGridView2, "Month", DT, "Name", "nID");
            ClsCommon.AddColumnText(dataGridView2, "Amount", 14);
            ClsCommon.AddColumnText(dataGridView2, "Year From Which Adjusted", 10);
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // The two trailing bookkeeping columns are hidden.
            dataGridView2.Columns[6].Visible = false;
            dataGridView2.Columns[7].Visible = false;
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            // Grid width 1000 gives 50 for the serial, 200 each for columns 1 to 4 and 100 for
            // Delete.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.2 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.2 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.2 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = Convert.ToInt16(0.2 * dataGridView2.Width);
            dataGridView2.Columns[5].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[1].MinimumWidth = 100;
            // The order-number column stretches to fill the remaining width.
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lays out TDS rows: dealer name, address, contact, date, TDS amount and Form XXXI number.
        /// They are followed by a delete button and hidden COLID and UnId columns at 8 and 9.
        /// </summary>
        public void TDSXXXI(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Name Of Dealer", 75);
            ClsCommon.AddColumnText(dataGridView2, "Address Of Dealer", 75);
            ClsCommon.AddColumnText(dataGridView2, "Contact NO.", 15);
            ClsCommon.AddColumnText(dataGridView2, "Date", 10);
            ClsCommon.AddColumnText(dataGridView2, "Amount Of TDS", 14);
            ClsCommon.AddColumnText(dataGridView2, "NO. Of Form XXXI", 15);
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // COLID and UnId are hidden.
            dataGridView2.Columns[8].Visible = false;
            dataGridView2.Columns[9].Visible = false;
            // The TDS amount (column 5) is the only right-aligned column.
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);
            // The fractions add up to exactly 1.0 of the grid width: 0.05, four times 0.15, then
            // 0.1, 0.15 and 0.1.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.15 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.15 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.15 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = Convert.ToInt16(0.15 * dataGridView2.Width);
            dataGridView2.Columns[5].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[6].Width = Convert.ToInt16(0.15 * dataGridView2.Width);
            dataGridView2.Columns[7].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[2].MinimumWidth = 100;
            // The dealer address (column 2) takes the spare width, with a floor of 100 pixels.
            dataGridView2.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lays out the stock verification table as ten fixed rows. Columns are 0 serial, 1
        /// Particulars, 2 Amount, 3 Remark, and three hidden columns ID, COL and EDIT. Row 0 shows
        /// the column numbers, and row 2 is the Verification/Observation heading. Rows 1 and 3 to 9
        /// each get a SetRowID call.
        /// </summary>
        public void VerOpeningClocingStock(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Particulars");
            ClsCommon.AddColumnText(dataGridView2, "Amount");
            ClsCommon.AddColumnText(dataGridView2, "Remark",255);
            ClsCommon.AddColumnText(dataGridView2, "ID");
            ClsCommon.AddColumnText(dataGridView2, "COL");
            ClsCommon.AddColumnText(dataGridView2, "EDIT");
            // Adds the ten rows. The hard-coded indices below must match both this count and the
            // running value of i.
            dataGridView2.Rows.Add(10);
            int i = 1;
            // Row 0 holds only the column numbers "(1)" to "(4)", so i starts at 1.
            dataGridView2.Rows[0].Cells[0].Value = "(1)";
            dataGridView2.Rows[0].Cells[1].Value = "(2)";
            dataGridView2.Rows[0].Cells[2].Value = "(3)";
            dataGridView2.Rows[0].Cells[3].Value = "(4)";
            // SetRowID is called with i before the i++ on the next line, so it targets the row
            // whose label follows. Its first string grows from "1" to "8" in row order. The second
            // string is "2" here and "4" for rows 3 to 9.
            SetRowID(dataGridView2, i, "1", "2", "0");
            dataGridView2.Rows[i++].Cells[1].Value = "Opening/closing  Stock in same form and condition, finished,semi-finished, packing  material, waste product, by product etc";
            // The Verification row gets no SetRowID call. The i++ moves i to 3, in step with the
            // Rows[3] literal below.
            dataGridView2.Rows[i++].Cells[1].Value = "Verification";
            // Row 2's Amount cell holds the heading "Observation" instead of a value.
            dataGridView2.Rows[2].Cells[2].Value = "Observation";
            SetRowID(dataGridView2, i, "2", "4", "0");
            // Each literal index here equals i at that point. If a row is inserted, both the
            // literals and the SetRowID calls have to move together.
            dataGridView2.Rows[3].Cells[0].Value = "I.";
            dataGridView2.Rows[i++].Cells[1].Value = "Basis of valuation";
            SetRowID(dataGridView2, i, "3", "4", "0");
            dataGridView2.Rows[4].Cells[0].Value = "II.";
            dataGridView2.Rows[i++].Cells[1].Value = "Principal's stock";
            SetRowID(dataGridView2, i, "4", "4", "0");
            dataGridView2.Rows[5].Cells[0].Value = "III.";
            dataGridView2.Rows[i++].Cells[1].Value = "Stock within the state";
            SetRowID(dataGridView2, i, "5", "4", "0");
            dataGridView2.Rows[6].Cells[0].Value = "IV.";
            dataGridView2.Rows[i++].Cells[1].Value = "Stock out side the state";
            SetRowID(dataGridView2, i, "6", "4", "0");
            dataGridView2.Rows[7].Cells[0].Value = "V.";
            dataGridView2.Rows[i++].Cells[1].Value = "Stock with agent";
            SetRowID(dataGridView2, i, "7", "4", "0");
            dataGridView2.Rows[8].Cells[0].Value = "VI.";
            dataGridView2.Rows[i++].Cells[1].Value = "Stock with other person";
            SetRowID(dataGridView2, i, "8", "4", "0");
            dataGridView2.Rows[9].Cells[0].Value = "VII.";
            dataGridView2.Rows[i++].Cells[1].Value = "Whether stock is verifiable with tax/sale invoice or not? ";

            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.SetFontBold(dataGridView2, 1);
            // Serials and labels are locked, as are row 0 (column numbers) and row 2 (heading).
            // Row index 10 comes right after the ten added rows.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 2, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 10, true);
            ClsCommon.SetFontBold(dataGridView2, 2);
            // ID, COL and EDIT are kept in the grid but hidden.
            dataGridView2.Columns[4].Visible = false;
            dataGridView2.Columns[5].Visible = false;
            dataGridView2.Columns[6].Visible = false;
            // GrdAmtCellColor is applied to cells in columns 1 and 3, both with the flag set to
            // true.
            GrdAmtCellColor(dataGridView2, 1, 1, true);
            GrdAmtCellColor(dataGridView2, 1, 3, true);
            ClsCommon.GridAlignment(dataGridView2, 2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignment(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            // The particulars take 70% of a 1000-pixel grid (700 pixels). Amount and Remark get
            // 100 each and the serial 50.
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.7 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            // The loop reuses i, which the row setup left at 10. It turns on wrapping for every
            // column, so the long particulars text grows the row height instead of being cut off.
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for(i = 0; i< dataGridView2.Columns.Count; i++) dataGridView2.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }


    }

}
