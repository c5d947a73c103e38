/*
 * Builds the column layouts and fixed row labels of the data-entry grids for an audit report:
 * capital invested, stock of commodities, and purchase and sale turnover. Each public method takes
 * a DataGridView, clears its rows and columns, and rebuilds it from scratch, so calling one method
 * after another on the same grid replaces the earlier layout. The commodity grids fill a drop-down
 * column from a query on tblgeninfocomm, filtered by Program.nCodeNo and Program.cFinYear, which
 * runs through Con and lands in the shared DT field. QuoteSqlValue escapes both filter values
 * before they go into the query. Column creation, read-only flags and styling go through ClsCommon
 * helpers, and every grid except the capital one ends with hidden COLID and UnId columns.
 */
namespace CYLAVIK
{
    using System;
    using System.Windows.Forms;
    using CYLAVIK.Forms;

    internal partial class ClsAuditReport
    {
        /// <summary>
        /// Escapes a value for use between single quotes in the SQL built below. Backslashes are
        /// doubled first, then single quotes, so O'Neil becomes O''Neil and a\b becomes a\\b.
        /// Convert.ToString turns a null object into an empty string, so a null filter compares
        /// against ''. The backquoted aliases in the queries are MySQL syntax, and in MySQL a
        /// backslash inside a quoted literal starts an escape, which is why backslashes are doubled
        /// too.
        /// </summary>
        private static string QuoteSqlValue(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Lays out a fixed two-row grid for capital figures. The serial and label columns are
        /// read-only, which leaves only the third column, amounts in lakh, open for input. Nothing
        /// is loaded from the database here.
        /// </summary>
        public void InvestmentCapital(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Capital");
            ClsCommon.AddColumnText(dataGridView2, "Rs.In Lakh");
            // Adds two empty rows; indices 0 and 1 then receive the serial number and the fixed
            // label.
            dataGridView2.Rows.Add(2);
            dataGridView2.Rows[0].Cells[0].Value = "1.";
            dataGridView2.Rows[0].Cells[1].Value = "Working Capital Employed(CA-CL)(Rs. In Lakh)";
            dataGridView2.Rows[1].Cells[0].Value = "2.";
            dataGridView2.Rows[1].Cells[1].Value = "Fixed Capital Investment (In Land,Building, Plant & Machinery etc.)(Rs.In Lakh)";
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
            // Row index 2 is the first row after the two labelled ones.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 2, true);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            // Widths are fractions of the grid's current pixel width. Convert.ToInt16 rounds the
            // double to the nearest whole number, with ties going to the even number. A 1010-pixel
            // grid gives 50.5 → 50 for Sr.No, 505 for the label and 202 for the amount.
            dataGridView2.Columns[0].Width = (short) Convert.ToInt16((double) (0.05 * dataGridView2.Width));
            dataGridView2.Columns[1].Width = (short) Convert.ToInt16((double) (0.5 * dataGridView2.Width));
            dataGridView2.Columns[2].Width = (short) Convert.ToInt16((double) (0.2 * dataGridView2.Width));
            dataGridView2.Columns[1].MinimumWidth = 100;
            // Fill makes the label column take whatever width the other columns leave, with a
            // floor of 100 pixels.
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Builds a wide stock grid with Sr.No, a commodity drop-down, and thirteen alternating
        /// Measure / Quantity and Value pairs. Quantities sit at even indices 2–26 and values at
        /// odd indices 3–27. These are followed by a Delete button at 28 and hidden COLID (29) and
        /// UnId (30) columns. The hex indices below map onto these positions: 0x13 = 19, 0x1a = 26,
        /// 0x1b = 27, 0x1c = 28, 0x1d = 29.
        /// </summary>
        public void OpeningClosingStock(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            // Lists the commodities linked to the current code number and financial year. The
            // comma join on a.nCommId = b.nRecID keeps only entries that have a matching commodity
            // master record. The result replaces the shared DT field and supplies CNAME as the
            // drop-down text and nCommID as its value.
            this.DT = this.Con.Execute("Select b.cName as `CNAME`, a.nCommID as `nCommID` From tblgeninfocomm as a , tblcommoditymaster as b Where a.nCommId=b.nRecID and nCodeNo = '" + QuoteSqlValue(Program.nCodeNo) + "'and nFinYear = '" + QuoteSqlValue(Program.cFinYear) + "' ", "DATA");
            ClsCommon.AddColumnCombo(dataGridView2, "Name of Commodity", this.DT, "CNAME", "nCommID");
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity");
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            // Index 0x1a is 26, the last Measure / Quantity column, so that quantity cannot be
            // edited; Sr.No at 0 is read-only as well.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0x1a, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // Hides COLID (0x1d = 29) and UnId (30). Hidden columns remain in the Columns
            // collection and keep their cell values, so they can still be read by index.
            dataGridView2.Columns[0x1d].Visible = false;
            dataGridView2.Columns[30].Visible = false;
            dataGridView2.Columns[0].Width = (short) Convert.ToInt16((double) (0.05 * dataGridView2.Width));
            // 0x1c is 28, the Delete button column, which gets 10% of the grid width. Columns not
            // sized here keep the width AddColumnText gave them.
            dataGridView2.Columns[0x1c].Width = (short) Convert.ToInt16((double) (0.1 * dataGridView2.Width));
            // Sr.No is centred. Columns 2 through 27 are right-aligned, except column 13, which is
            // set to centre.
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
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
            ClsCommon.GridAlignmentCol(dataGridView2, 12, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 13, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 14, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 15, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 16, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 17, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 18, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 0x13, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 20, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 0x15, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 0x16, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 0x17, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 0x18, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 0x19, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 0x1a, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 0x1b, DataGridViewContentAlignment.MiddleRight);
        }

        /// <summary>
        /// Builds a single-pair stock grid: Sr.No, a commodity drop-down, one quantity and one
        /// value column, a Delete button at 4, and hidden COLID and UnId at 5 and 6.
        /// </summary>
        public void OpeningStock(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            // Labels each commodity with its tax rates in brackets followed by its name. For
            // example, rates 5 and 1 with the name Rice give "[5+1] Rice". concat_ws skips a null
            // rate, so a missing additional rate gives "[5] Rice". The left join keeps every
            // tblgeninfocomm row, and MySQL's concat returns NULL when TP.cName is NULL, so an
            // entry without a master record gets no text. Unlike OpeningClosingStock, the
            // drop-down value here is GI.nRecID, the tblgeninfocomm row ID, not the commodity ID.
            this.DT = this.Con.Execute("select concat('[',concat_ws('+',nTaxRate,nAddTaxRate),'] ',TP.cName)cName, GI.nRecID as `nRecID` From  tblgeninfocomm GI left join tblcommoditymaster TP  on GI.nCommId = TP.nRecID Where nCodeNo = '" + QuoteSqlValue(Program.nCodeNo) + "'and nFinYear = '" + QuoteSqlValue(Program.cFinYear) + "' ", "DATA");
            ClsCommon.AddColumnCombo(dataGridView2, "Name of Commodity", this.DT, "CNAME", "nRecID");
            ClsCommon.AddColumnText(dataGridView2, "Measure / Quantity", 50);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            dataGridView2.Columns[5].Visible = false;
            dataGridView2.Columns[6].Visible = false;
            // Column 2 is assigned twice and keeps the second value. The final widths are 5% for
            // Sr.No, 20% for quantity and 12% for value, which is 50, 200 and 120 pixels on a
            // 1000-pixel grid.
            dataGridView2.Columns[0].Width = (short) Convert.ToInt16((double) (0.05 * dataGridView2.Width));
            dataGridView2.Columns[2].Width = (short) Convert.ToInt16((double) (0.5 * dataGridView2.Width));
            dataGridView2.Columns[2].Width = (short) Convert.ToInt16((double) (0.2 * dataGridView2.Width));
            dataGridView2.Columns[3].Width = (short) Convert.ToInt16((double) (0.12 * dataGridView2.Width));
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            // Index 4 is the Delete button column.
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            // The commodity column fills the width the others leave and never drops below 100
            // pixels.
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Builds a compact commodity grid with no Delete button. Sr.No, commodity and quantity
        /// (0–2) are read-only, so Value at index 3 is the only visible column open for editing.
        /// COLID and UnId at 4 and 5 are hidden. Unlike the other layouts, it uses fixed pixel
        /// widths and sets header alignment directly instead of calling SetNonSort and SetFontBold.
        /// </summary>
        public void DsgnCS(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No", 10);
            // Same commodity query as OpeningStock: the "[rate+rate] name" text is keyed by the
            // tblgeninfocomm row ID and reloaded into DT on each call.
            this.DT = this.Con.Execute("select concat('[',concat_ws('+',nTaxRate,nAddTaxRate),'] ',TP.cName)cName, GI.nRecID as `nRecID` From  tblgeninfocomm GI left join tblcommoditymaster TP  on GI.nCommId = TP.nRecID Where nCodeNo = '" + QuoteSqlValue(Program.nCodeNo) + "'and nFinYear = '" + QuoteSqlValue(Program.cFinYear) + "' ", "DATA");
            ClsCommon.AddColumnCombo(dataGridView2, "Name of Commodity", this.DT, "CNAME", "nRecID");
            ClsCommon.AddColumnText(dataGridView2, "Measure/ Quantity", 14);
            ClsCommon.AddColumnText(dataGridView2, "Value", 14);
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 2, true);
            dataGridView2.Columns[4].Visible = false;
            dataGridView2.Columns[5].Visible = false;
            // Fixed pixel widths of 60, 140, 100 and 110 apply whatever the grid's own width is.
            dataGridView2.Columns[0].Width = 60;
            dataGridView2.Columns[1].Width = 140;
            dataGridView2.Columns[2].Width = 100;
            dataGridView2.Columns[3].Width = 110;
            // Rows grow to fit all their cells. Because the loop below turns on wrapping for every
            // column, a long commodity name spreads over several lines instead of being cut off.
            // The loop also covers the WrapMode set on column 1 just below.
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView2.Columns[1].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            for (int i = 0; i < dataGridView2.Columns.Count; i++)
            {
                dataGridView2.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            // The commodity column fills the leftover width, with a floor equal to its starting
            // width of 140.
            dataGridView2.Columns[1].MinimumWidth = 140;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView2.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Builds the purchase-turnover grid with nine fixed purchase categories as rows. The Vat,
        /// Non Vat and Exempt amount columns (2–4) are open for input, Total at 5 is read-only, and
        /// COLID and UnId at 6 and 7 are hidden. Nothing in this method fills the Total column.
        /// </summary>
        public void TurnoverPur(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Particulars");
            ClsCommon.AddColumnText(dataGridView2, "Vat Goods(In Rs.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Non Vat Goods(In Rs.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Exempt Goods(In Rs.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Total(In Rs.)");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            dataGridView2.Rows.Add(9);
            // index selects the row to write. The postfix index++ on each label line moves to the
            // next row only after both the serial number and the label are written, so index is 9
            // after the ninth pair.
            int index = 0;
            dataGridView2.Rows[index].Cells[0].Value = "1.";
            dataGridView2.Rows[index++].Cells[1].Value = "Purchase from registered dealer in UP";
            dataGridView2.Rows[index].Cells[0].Value = "2.";
            dataGridView2.Rows[index++].Cells[1].Value = "Purchase From Persons Other Than Registered Dealer In UP";
            dataGridView2.Rows[index].Cells[0].Value = "3.";
            dataGridView2.Rows[index++].Cells[1].Value = "Purchase In The Course Of Import";
            dataGridView2.Rows[index].Cells[0].Value = "4.";
            dataGridView2.Rows[index++].Cells[1].Value = "Purchase In The Course Of Export";
            dataGridView2.Rows[index].Cells[0].Value = "5.";
            dataGridView2.Rows[index++].Cells[1].Value = "Purchases During Movement Of Goods From One State To Another By Transfer Of Document";
            dataGridView2.Rows[index].Cells[0].Value = "6.";
            dataGridView2.Rows[index++].Cells[1].Value = "Purchases in course of Interstate Trade Or Commerce";
            dataGridView2.Rows[index].Cells[0].Value = "7.";
            dataGridView2.Rows[index++].Cells[1].Value = "Purchases In Ex UP Principal A/C ";
            dataGridView2.Rows[index].Cells[0].Value = "8.";
            dataGridView2.Rows[index++].Cells[1].Value = "Purchases In UP Principals A/C";
            dataGridView2.Rows[index].Cells[0].Value = "9.";
            dataGridView2.Rows[index++].Cells[1].Value = "Any Other Purchase For Any Purpose";
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            dataGridView2.Columns[6].Visible = false;
            dataGridView2.Columns[7].Visible = false;
            ClsCommon.GrdReadOnlyCol(dataGridView2, 5, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
            // Row index 9 is the one after the nine labelled rows, 0–8.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 9, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // The fractions add up to 5% + 60% + 4 × 12% = 113% of the grid width: on a 1000-pixel
            // grid, that is 50, 600 and 120 for each amount column. Once column 1 switches to Fill
            // below, it takes only the width the others leave, roughly 470 pixels here.
            dataGridView2.Columns[0].Width = (short) Convert.ToInt16((double) (0.05 * dataGridView2.Width));
            dataGridView2.Columns[1].Width = (short) Convert.ToInt16((double) (0.6 * dataGridView2.Width));
            dataGridView2.Columns[2].Width = (short) Convert.ToInt16((double) (0.12 * dataGridView2.Width));
            dataGridView2.Columns[3].Width = (short) Convert.ToInt16((double) (0.12 * dataGridView2.Width));
            dataGridView2.Columns[4].Width = (short) Convert.ToInt16((double) (0.12 * dataGridView2.Width));
            dataGridView2.Columns[5].Width = (short) Convert.ToInt16((double) (0.12 * dataGridView2.Width));
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Reuses index as a column counter. Every column wraps text, and with AllCells row
            // sizing the long particulars labels make their rows taller.
            for (index = 0; index < dataGridView2.Columns.Count; index++)
            {
                dataGridView2.Columns[index].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Builds the sale-turnover grid in the same eight-column shape as TurnoverPur, but with
        /// fifteen fixed sale categories, so the read-only row marked below is index 15.
        /// </summary>
        public void TurnoverSale(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            ClsCommon.AddColumnText(dataGridView2, "Particulars");
            ClsCommon.AddColumnText(dataGridView2, "Vat Goods(In Rs.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Non Vat Goods(In Rs.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Exempt Goods(In Rs.)", 14);
            ClsCommon.AddColumnText(dataGridView2, "Total(In Rs.)");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            // Adds fifteen rows for labels 1–15; index ends at 15 after the last label.
            dataGridView2.Rows.Add(15);
            int index = 0;
            dataGridView2.Rows[index].Cells[0].Value = "1.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sales To Registered Dealer In UP";
            dataGridView2.Rows[index].Cells[0].Value = "2.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sales To Persons Other Than Registered Dealer In UP";
            dataGridView2.Rows[index].Cells[0].Value = "3.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sales In The Course Of Import";
            dataGridView2.Rows[index].Cells[0].Value = "4.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sales in The Course Of Export U/S 5(1) Of CST Act";
            dataGridView2.Rows[index].Cells[0].Value = "5.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sales In The Course Of Export U/S 5(3) Of CST Act ";
            dataGridView2.Rows[index].Cells[0].Value = "6.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sale Under Section 5(5) Of The CST Act 1956";
            dataGridView2.Rows[index].Cells[0].Value = "7.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sale Under Section 6(3) of The CST Act 1956";
            dataGridView2.Rows[index].Cells[0].Value = "8.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sale Under Section 8(6) Of The CST Act 1956";
            dataGridView2.Rows[index].Cells[0].Value = "9.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sales Out Side State";
            dataGridView2.Rows[index].Cells[0].Value = "10.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sales During Movement Of Goods From One State To Another  By Transfer Of Documents";
            dataGridView2.Rows[index].Cells[0].Value = "11.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sales In The Course Of Interstate Trade Or Commerce To Registered Dealer ";
            dataGridView2.Rows[index].Cells[0].Value = "12.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sales In The Course Of Interstate Trade Or Commerce To  PersonOther Than Registered Dealer";
            dataGridView2.Rows[index].Cells[0].Value = "13.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sales In Ex UP Principal A/C";
            dataGridView2.Rows[index].Cells[0].Value = "14.";
            dataGridView2.Rows[index++].Cells[1].Value = "Sales In UP Principals A/C";
            dataGridView2.Rows[index].Cells[0].Value = "15.";
            dataGridView2.Rows[index++].Cells[1].Value = "Any Other Sale";
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 5, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
            // Row 15 is the first row after the labelled rows 0–14.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 15, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            dataGridView2.Columns[6].Visible = false;
            dataGridView2.Columns[7].Visible = false;
            // Uses the same width fractions as the purchase grid, 113% in total, before column 1
            // switches to Fill.
            dataGridView2.Columns[0].Width = (short) Convert.ToInt16((double) (0.05 * dataGridView2.Width));
            dataGridView2.Columns[1].Width = (short) Convert.ToInt16((double) (0.6 * dataGridView2.Width));
            dataGridView2.Columns[2].Width = (short) Convert.ToInt16((double) (0.12 * dataGridView2.Width));
            dataGridView2.Columns[3].Width = (short) Convert.ToInt16((double) (0.12 * dataGridView2.Width));
            dataGridView2.Columns[4].Width = (short) Convert.ToInt16((double) (0.12 * dataGridView2.Width));
            dataGridView2.Columns[5].Width = (short) Convert.ToInt16((double) (0.12 * dataGridView2.Width));
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Every column wraps text, so the long CST section labels grow their rows rather than
            // being clipped.
            for (index = 0; index < dataGridView2.Columns.Count; index++)
            {
                dataGridView2.Columns[index].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            }
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);
            // The particulars column fills the remaining width and never drops below 100 pixels.
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
    }
}
