/*
 * Builds the column layout of seven tax-payable entry grids on a WinForms DataGridView, each
 * method wiping whatever layout the grid had before. Every method loads the commodity list for the
 * current Program.nCodeNo and Program.cFinYear into the shared DT field and binds it to a combo
 * column. The rest is set up through ClsCommon helpers: remaining columns, hidden bookkeeping
 * columns, read-only columns, alignment and widths. TaxPayable1, 2, 4 and 6 share one ten-column
 * shape, with tax rates shown as text. TaxPayable3, 5 and 7 use nine columns and pick the rate
 * from a combo. Every later step addresses columns by position, so the order in which columns are
 * added is what keeps those index-based calls pointing at the right column.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYLAVIK.Forms;


namespace CYLAVIK
{
    internal partial class ClsAuditReport
    {

        /// <summary>
        /// Turns any value into text that can sit between single quotes in the SQL strings built
        /// below. Convert.ToString gives an empty string for null, and then each backslash and each
        /// single quote is doubled, so O'Neil\A becomes O''Neil\\A. Backslash doubling matters
        /// because the queries use the MySQL dialect (concat_ws, backtick quoting), where a
        /// backslash starts an escape inside a string literal.
        /// </summary>
        private static string SqlValue(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Resets the grid into ten columns: 0 Sr.No, 1 commodity combo, 2 purchase turnover, 3
        /// rate, 4 additional rate, 5 tax amount, 6 additional tax amount, 7 Delete button, 8
        /// COLID, 9 UnId. Only the commodity and turnover cells stay editable, apart from the
        /// Delete button.
        /// </summary>
        public void TaxPayable1(DataGridView dataGridView2)
        {
            // Rows and columns are both cleared, so the same grid can be switched between any of
            // the TaxPayable layouts without leftover columns shifting the indices used below.
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            // Builds each commodity entry as "[rate+additional rate] name": rates 5 and 1 for Rice
            // give "[5+1] Rice". concat_ws skips NULLs, so a NULL additional rate gives "[5]
            // Rice". Because this is a left join, a missing commodity master row makes TP.cName
            // NULL, and MySQL CONCAT then returns NULL for the whole label.
            DT = Con.Execute("select concat('[',concat_ws('+',nTaxRate,nAddTaxRate),'] ',TP.cName)cName, GI.nRecID From  tblgeninfocomm GI left join tblcommoditymaster TP  on GI.nCommId = TP.nRecID Where nCodeNo = '" + SqlValue(Program.nCodeNo) + "'and nFinYear = '" + SqlValue(Program.cFinYear) + "' ", "DATA");
            // The combo shows the built label but stores GI.nRecID, the tblgeninfocomm record id,
            // as the cell value.
            ClsCommon.AddColumnCombo(dataGridView2, "Name of Commodity", DT, "CNAME", "nRecID");
            // The extra 14 is passed only to turnover columns in this file; its effect is decided
            // inside ClsCommon.AddColumnText.
            ClsCommon.AddColumnText(dataGridView2, "Purchase Turnover Of goods", 14);
            ClsCommon.AddColumnText(dataGridView2, "Rate Of Tax");
            ClsCommon.AddColumnText(dataGridView2, " Additional Rate Of Tax");
            ClsCommon.AddColumnText(dataGridView2, "Amount Of Tax");
            ClsCommon.AddColumnText(dataGridView2, "Additional Amount Of Tax");
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            // COLID and UnId are added last so they land at indices 8 and 9, which the Visible =
            // false lines below depend on.
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            // Column 0 is made read-only on its own here; columns 3 to 6 are locked further down,
            // after the widths are set.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // Hard-coded indices: adding or removing any column above this point would hide the
            // wrong columns.
            dataGridView2.Columns[8].Visible = false;
            dataGridView2.Columns[9].Visible = false;

            // Sr.No is centred and the numeric columns 2 to 6 are right-aligned; the commodity
            // column keeps the grid default.
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 6, DataGridViewContentAlignment.MiddleRight);

            // Widths are shares of the grid's current width. With a 800-pixel grid, column 0 gets
            // 40 and columns 2 to 4 get 96 each. Convert.ToInt16 rounds half to even, so at 810
            // pixels 40.5 becomes 40. Columns 6 and above get no explicit width.
            dataGridView2.Columns[0].Width = (int)Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = (int)Convert.ToInt16(0.5 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[5].Width = (int)Convert.ToInt16(0.1 * dataGridView2.Width);
            // Rates and tax amounts cannot be typed by the user, which leaves commodity and
            // turnover as the only editable data cells.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 3, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 4, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 5, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 6, true);
            // Column 1 then takes whatever space the other columns leave, but is never narrower
            // than 100 pixels.
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Produces the same ten columns, indices and locks as TaxPayable1; only the column 2
        /// header (sales turnover) differs.
        /// </summary>
        public void TaxPayable2(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            // The commodity list is re-read on every call, so it reflects Program.nCodeNo and
            // Program.cFinYear as they are at that moment.
            DT = Con.Execute("select concat('[',concat_ws('+',nTaxRate,nAddTaxRate),'] ',TP.cName)cName, GI.nRecID From  tblgeninfocomm GI left join tblcommoditymaster TP  on GI.nCommId = TP.nRecID Where nCodeNo = '" + SqlValue(Program.nCodeNo) + "'and nFinYear = '" + SqlValue(Program.cFinYear) + "' ", "DATA");
            ClsCommon.AddColumnCombo(dataGridView2, "Name of Commodity", DT, "CNAME", "nRecID");
            ClsCommon.AddColumnText(dataGridView2, "Turnover Of Sales goods", 14);
            ClsCommon.AddColumnText(dataGridView2, "Rate Of Tax");
            ClsCommon.AddColumnText(dataGridView2, " Additional Rate Of Tax");
            ClsCommon.AddColumnText(dataGridView2, "Amount Of Tax");
            ClsCommon.AddColumnText(dataGridView2, "Additional Amount Of Tax");
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // COLID and UnId sit at 8 and 9 here, the same as in TaxPayable1.
            dataGridView2.Columns[8].Visible = false;
            dataGridView2.Columns[9].Visible = false;

            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 6, DataGridViewContentAlignment.MiddleRight);

            dataGridView2.Columns[0].Width = (int)Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = (int)Convert.ToInt16(0.5 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[5].Width = (int)Convert.ToInt16(0.1 * dataGridView2.Width);
            // Columns 3 to 6 are locked, so as in TaxPayable1 only commodity and turnover accept
            // input.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 3, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 4, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 5, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 6, true);
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Resets the grid into nine columns: 0 Sr.No, 1 commodity combo, 2 turnover particulars, 3
        /// CST turnover, 4 rate combo, 5 tax amount, 6 Delete button, 7 COLID, 8 UnId. There is no
        /// additional-rate pair, so the hidden columns move down one place compared with
        /// TaxPayable1.
        /// </summary>
        public void TaxPayable3(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            DT = Con.Execute("select concat('[',concat_ws('+',nTaxRate,nAddTaxRate),'] ',TP.cName)cName, GI.nRecID From  tblgeninfocomm GI left join tblcommoditymaster TP  on GI.nCommId = TP.nRecID Where nCodeNo = '" + SqlValue(Program.nCodeNo) + "'and nFinYear = '" + SqlValue(Program.cFinYear) + "' ", "DATA");
            // This method binds the display member as "cName", while the other methods pass
            // "CNAME".
            ClsCommon.AddColumnCombo(dataGridView2, "Name of Commodity", DT, "cName", "nRecID");
            ClsCommon.AddColumnText(dataGridView2, "Particular Of Turnover", 14);
            ClsCommon.AddColumnText(dataGridView2, "Turnover CST", 14);
            // BETWEEN is inclusive, so the rates are the tbllistfill 'Rate' rows with nID 1
            // through 10. Reassigning DT does not affect the commodity combo above, which already
            // holds the table object it was given.
            DT = Con.Execute("Select cName  as `Name` , nID   from tbllistfill Where cType ='Rate' and nID between 1 and 10", "tbllistfill");
            // Both display and value member are Name, so the cell stores the rate text itself
            // rather than its nID.
            ClsCommon.AddColumnCombo(dataGridView2, "Rate of Tax", DT, "Name", "Name");
            ClsCommon.AddColumnText(dataGridView2, "Amount Of Tax");
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // The hidden COLID and UnId are at 7 and 8 in this nine-column layout.
            dataGridView2.Columns[7].Visible = false;
            dataGridView2.Columns[8].Visible = false;

            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 6, DataGridViewContentAlignment.MiddleRight);
            // Column 7 is hidden, so right-aligning it has no visible effect.
            ClsCommon.GridAlignmentCol(dataGridView2, 7, DataGridViewContentAlignment.MiddleRight);

            dataGridView2.Columns[0].Width = (int)Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = (int)Convert.ToInt16(0.5 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[5].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            // Column 6 is the Delete button and gets the 0.1 share; the shares are applied one
            // index later than in TaxPayable1 because column 5 is included.
            dataGridView2.Columns[6].Width = (int)Convert.ToInt16(0.1 * dataGridView2.Width);
            // Only the tax amount is locked here: both turnover columns and the rate combo stay
            // editable.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 5, true);
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Produces the same ten-column shape and locks as TaxPayable1, with column 2 headed as
        /// taxable turnover.
        /// </summary>
        public void TaxPayable4(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            // Same commodity query and label format as in TaxPayable1.
            DT = Con.Execute("select concat('[',concat_ws('+',nTaxRate,nAddTaxRate),'] ',TP.cName)cName, GI.nRecID From  tblgeninfocomm GI left join tblcommoditymaster TP  on GI.nCommId = TP.nRecID Where nCodeNo = '" + SqlValue(Program.nCodeNo) + "'and nFinYear = '" + SqlValue(Program.cFinYear) + "' ", "DATA");
            ClsCommon.AddColumnCombo(dataGridView2, "Name of Commodity", DT, "CNAME", "nRecID");
            ClsCommon.AddColumnText(dataGridView2, "Taxable Turnover", 14);
            ClsCommon.AddColumnText(dataGridView2, "Rate Of Tax");
            ClsCommon.AddColumnText(dataGridView2, " Additional Rate Of Tax");
            ClsCommon.AddColumnText(dataGridView2, "Amount Of Tax");
            ClsCommon.AddColumnText(dataGridView2, " Additional Amount Of Tax");
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // Hidden bookkeeping columns at 8 and 9, matching the other ten-column layouts.
            dataGridView2.Columns[8].Visible = false;
            dataGridView2.Columns[9].Visible = false;

            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 6, DataGridViewContentAlignment.MiddleRight);

            dataGridView2.Columns[0].Width = (int)Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = (int)Convert.ToInt16(0.5 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[5].Width = (int)Convert.ToInt16(0.1 * dataGridView2.Width);
            // Columns 3 to 6 are locked, leaving commodity and taxable turnover editable.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 3, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 4, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 5, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 6, true);
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Resets the grid into nine columns: 0 Sr.No, 1 commodity combo, 2 rate combo, 3
        /// turnover-type combo, 4 taxable turnover, 5 tax amount, 6 Delete button, 7 COLID, 8 UnId.
        /// Here the rate is picked per row instead of being shown as text.
        /// </summary>
        public void TaxPayable5(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            DT = Con.Execute("select concat('[',concat_ws('+',nTaxRate,nAddTaxRate),'] ',TP.cName)cName, GI.nRecID From  tblgeninfocomm GI left join tblcommoditymaster TP  on GI.nCommId = TP.nRecID Where nCodeNo = '" + SqlValue(Program.nCodeNo) + "'and nFinYear = '" + SqlValue(Program.cFinYear) + "' ", "DATA");
            ClsCommon.AddColumnCombo(dataGridView2, "Name of Commodity", DT, "CNAME", "nRecID");
            // The rate choices are narrower than in TaxPayable3: nID 1 through 8 inclusive.
            DT = Con.Execute("Select cName  as `Name` , nID   from tbllistfill Where cType ='Rate' and nID between 1 and 8", "tbllistfill");
            ClsCommon.AddColumnCombo(dataGridView2, "Rate", DT, "Name", "Name");
            // This overload takes fixed items as one pipe-separated string, giving exactly two
            // choices, Against C Form and Without C Form.
            ClsCommon.AddColumnCombo(dataGridView2, "Type OF Turnover", "Against C Form|Without C Form");
            ClsCommon.AddColumnText(dataGridView2, "Taxable Turnover", 14);
            ClsCommon.AddColumnText(dataGridView2, "Amount Of Tax");
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // COLID and UnId are at 7 and 8, as in TaxPayable3.
            dataGridView2.Columns[7].Visible = false;
            dataGridView2.Columns[8].Visible = false;

            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            // Only the two numeric text columns, 4 and 5, are right-aligned; the combos at 2 and 3
            // keep the default alignment.
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);

            dataGridView2.Columns[0].Width = (int)Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = (int)Convert.ToInt16(0.5 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[5].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[6].Width = (int)Convert.ToInt16(0.1 * dataGridView2.Width);
            // Only the tax amount is read-only, so rate, turnover type and taxable turnover are
            // all entered by the user.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 5, true);
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Produces the same ten-column shape and locks as TaxPayable1, with column 2 headed as
        /// taxable sales turnover.
        /// </summary>
        public void TaxPayable6(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            DT = Con.Execute("select concat('[',concat_ws('+',nTaxRate,nAddTaxRate),'] ',TP.cName)cName, GI.nRecID From  tblgeninfocomm GI left join tblcommoditymaster TP  on GI.nCommId = TP.nRecID Where nCodeNo = '" + SqlValue(Program.nCodeNo) + "'and nFinYear = '" + SqlValue(Program.cFinYear) + "' ", "DATA");
            ClsCommon.AddColumnCombo(dataGridView2, "Name of Commodity", DT, "CNAME", "nRecID");
            ClsCommon.AddColumnText(dataGridView2, "Taxable Turnover Of Sale", 14);
            ClsCommon.AddColumnText(dataGridView2, "Rate Of Tax");
            ClsCommon.AddColumnText(dataGridView2, " Additional Rate Of Tax");
            ClsCommon.AddColumnText(dataGridView2, "Amount Of Tax");
            ClsCommon.AddColumnText(dataGridView2, "Additional Amount Of Tax");
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // Hidden bookkeeping columns at 8 and 9; the index-based calls below assume the
            // ten-column order above.
            dataGridView2.Columns[8].Visible = false;
            dataGridView2.Columns[9].Visible = false;

            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 6, DataGridViewContentAlignment.MiddleRight);

            dataGridView2.Columns[0].Width = (int)Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = (int)Convert.ToInt16(0.5 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[5].Width = (int)Convert.ToInt16(0.1 * dataGridView2.Width);
            // Locks rates and tax amounts, leaving commodity and turnover editable.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 3, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 4, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 5, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 6, true);
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Repeats TaxPayable5 step for step: same nine columns, the rate list with nID 1 to 8, the
        /// C Form choice and the same locks. A change to one of these two layouts is not carried
        /// over to the other.
        /// </summary>
        public void TaxPayable7(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");
            DT = Con.Execute("select concat('[',concat_ws('+',nTaxRate,nAddTaxRate),'] ',TP.cName)cName, GI.nRecID From  tblgeninfocomm GI left join tblcommoditymaster TP  on GI.nCommId = TP.nRecID Where nCodeNo = '" + SqlValue(Program.nCodeNo) + "'and nFinYear = '" + SqlValue(Program.cFinYear) + "' ", "DATA");
            ClsCommon.AddColumnCombo(dataGridView2, "Name of Commodity", DT, "CNAME", "nRecID");
            // DT is overwritten with the rate list; the commodity combo keeps the table it was
            // already given.
            DT = Con.Execute("Select cName  as `Name` , nID   from tbllistfill Where cType ='Rate' and nID between 1 and 8", "tbllistfill");
            ClsCommon.AddColumnCombo(dataGridView2, "Rate", DT, "Name", "Name");
            ClsCommon.AddColumnCombo(dataGridView2, "Type OF Turnover", "Against C Form|Without C Form");
            ClsCommon.AddColumnText(dataGridView2, "Taxable Turnover", 14);
            ClsCommon.AddColumnText(dataGridView2, "Amount Of Tax");
            ClsCommon.AddColumnDelBtn(dataGridView2, "Delete");
            ClsCommon.AddColumnText(dataGridView2, "COLID");
            ClsCommon.AddColumnText(dataGridView2, "UnId");
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            // COLID and UnId are at 7 and 8, matching TaxPayable5.
            dataGridView2.Columns[7].Visible = false;
            dataGridView2.Columns[8].Visible = false;

            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView2, 5, DataGridViewContentAlignment.MiddleRight);

            dataGridView2.Columns[0].Width = (int)Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = (int)Convert.ToInt16(0.5 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[4].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[5].Width = (int)Convert.ToInt16(0.12 * dataGridView2.Width);
            dataGridView2.Columns[6].Width = (int)Convert.ToInt16(0.1 * dataGridView2.Width);
            // Only column 5, the tax amount, is locked in this layout.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 5, true);
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
    }
}
