/*
 * Builds and styles the DataGridView that records the checklist for verifying a return under the
 * CST Act, 1956, and provides a helper that shades and locks single cells. VerOfReturn1956
 * rebuilds the grid from scratch on every call. It adds seven columns and fills 50 rows with
 * serial labels and particulars text, with SetRowID writing each row's hidden ID and COL values.
 * It then applies read-only, bold, colour, alignment and width settings. Styling has to follow the
 * filling, because amount rows are picked by the COL value in cell 5.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK
{
    partial class ClsAuditReport
    {
        // The combo sources of the grid layouts (DT) and the connection they are read through.
        public DataTable DT = new DataTable();
        public DbConnection Con = new DbConnection();

        /// <summary>
        /// Marks a cell of an amount row of the verification grids (the rows whose figure goes in
        /// the Amount column): shaded, and closed to typing while Lock is set.
        /// </summary>
        public void GrdAmtCellColor(DataGridView dataGridView2, int RowNo, int ColNo, bool Lock)
        {
            // Row indexes past the end are ignored rather than throwing. The column index is not
            // checked, so ColNo must be an existing column.
            if (RowNo >= dataGridView2.Rows.Count) return;
            dataGridView2.Rows[RowNo].Cells[ColNo].ReadOnly = Lock;
            // Color.Empty removes the cell's own colour, so an unlocked cell falls back to its row
            // and column styles.
            dataGridView2.Rows[RowNo].Cells[ColNo].Style.BackColor = Lock ? Color.LightSteelBlue : Color.Empty;
        }

        /// <summary>
        /// Builds the checklist of the verification of the return under the CST Act, 1956: row 0
        /// numbers the columns, row 1 is the gross turnover, row 2 the "Verification" caption, rows
        /// 3 to 27 carry row IDs 3 to 27, row 28 is a caption and rows 29 to 49 carry IDs 28 to 48.
        /// Amount rows (COL "2") take the figure in column 2, question rows (COL "4") the
        /// observation; the IDs are those the import and Form XXIII use.
        /// </summary>
        public void VerOfReturn1956(DataGridView dataGridView2)
        {
            // Clearing rows and columns first lets the method run again on the same grid and
            // rebuild it, instead of appending a second checklist.
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            // The code below addresses cells by index 0 to 6, so this column order must hold.
            // Columns 4 to 6 are hidden at the end but keep the values SetRowID writes.
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");//0
            ClsCommon.AddColumnText(dataGridView2, "Particulars");//1
            ClsCommon.AddColumnText(dataGridView2, "Amount");//2
            ClsCommon.AddColumnText(dataGridView2, "Remark", 255);//3
            ClsCommon.AddColumnText(dataGridView2, "ID");//4
            ClsCommon.AddColumnText(dataGridView2, "COL");//5
            ClsCommon.AddColumnText(dataGridView2, "EDIT");//6

            // Fifty rows cover index 0 (column numbering) through 49 (the last particulars row).
            // Every later write uses a fixed or running index into these rows.
            dataGridView2.Rows.Add(50);
            // RowNo is the next row to fill, because row 0 is kept for the column numbers.
            int RowNo = 1;

            dataGridView2.Rows[0].Cells[0].Value = "(1)";
            dataGridView2.Rows[0].Cells[1].Value = "(2)";
            dataGridView2.Rows[0].Cells[2].Value = "(3)";
            dataGridView2.Rows[0].Cells[3].Value = "(4)";

            // Serial labels such as "1." or "A)" go into cell 0 without advancing RowNo, so they
            // land on the row that the next statement fills.
            dataGridView2.Rows[RowNo].Cells[0].Value = "1.";
            // In each of these statements, SetRowID and the particulars text use the same RowNo.
            // The post-increment in the second part then moves to the next row. Here row 1 gets ID
            // 1 with COL 2, which makes it an amount row.
            SetRowID(dataGridView2, RowNo, "1", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Gross turnover of sales as per the returns";
            // Row 2 is a caption with no ID, so ID 2 is never assigned. Its Amount cell is
            // relabelled "Observation" to head the answers of the question rows.
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Verification";
            dataGridView2.Rows[2].Cells[2].Value = "Observation";
            dataGridView2.Rows[RowNo].Cells[0].Value = "A)";
            SetRowID(dataGridView2, RowNo, "3", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales within the State";
            // COL 4 marks a question row. The styling loop passes over these rows, so their Remark
            // cell stays open and unshaded.
            SetRowID(dataGridView2, RowNo, "4", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether sales within the State have been excluded from the turnover under the CST Act, 1956?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "B)";
            SetRowID(dataGridView2, RowNo, "5", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales in the course of inter-State trade or commerce";
            SetRowID(dataGridView2, RowNo, "6", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether the turnover of inter-State sales agrees with the books of accounts?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "2.";
            SetRowID(dataGridView2, RowNo, "7", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Transfer of goods otherwise than by way of sale against declaration in Form F";
            SetRowID(dataGridView2, RowNo, "8", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "(i) Whether declarations in Form F, duly filled and signed, are available for the whole amount?";
            SetRowID(dataGridView2, RowNo, "9", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "(ii) Whether proof of despatch of the goods is available?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "3.";
            SetRowID(dataGridView2, RowNo, "10", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales against declaration in Form C";
            SetRowID(dataGridView2, RowNo, "11", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether declarations in Form C are available and in order?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "4.";
            SetRowID(dataGridView2, RowNo, "12", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Tax collected under the CST Act, 1956";
            SetRowID(dataGridView2, RowNo, "13", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether tax has been collected at the rates applicable?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "5.";
            SetRowID(dataGridView2, RowNo, "14", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales returned";
            SetRowID(dataGridView2, RowNo, "15", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "(i) Whether the goods were returned within six months from the date of delivery?";
            SetRowID(dataGridView2, RowNo, "16", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "(ii) Whether credit notes and evidence of receipt of the returned goods are available?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "6.";
            SetRowID(dataGridView2, RowNo, "17", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales outside the State (section 4 of the CST Act, 1956)";
            SetRowID(dataGridView2, RowNo, "18", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether conditions mentioned under section 4 have been complied with or not? if not, specify the detail?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "7.";
            SetRowID(dataGridView2, RowNo, "19", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales in the course of export out of the territory of India (section 5(1))";
            SetRowID(dataGridView2, RowNo, "20", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether documents of export are available?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "8.";
            SetRowID(dataGridView2, RowNo, "21", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales exempted under notification issued under section 8(5)";
            SetRowID(dataGridView2, RowNo, "22", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether conditions mentioned in the notification have been complied with or not?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "9.";
            SetRowID(dataGridView2, RowNo, "23", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales under section 8(6)";
            SetRowID(dataGridView2, RowNo, "24", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether declarations in Form I are available?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "10.";
            SetRowID(dataGridView2, RowNo, "25", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales in the course of export against certificate in Form H (section 5(3))";
            SetRowID(dataGridView2, RowNo, "26", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether certificates in Form H with proof of export are available?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "11.";
            SetRowID(dataGridView2, RowNo, "27", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Subsequent sales during the movement of goods against Form E-I / E-II and C (section 6(2))";
            // Row 28 is the second caption without an ID. From here on each row index is one more
            // than its ID: row 29 holds ID 28 and row 49 holds ID 48.
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether:-";
            SetRowID(dataGridView2, RowNo, "28", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Amount covered by Form E-I / E-II and C received";
            SetRowID(dataGridView2, RowNo, "29", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "(i) Forms E-I / E-II and C are available and in order?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "12.";
            SetRowID(dataGridView2, RowNo, "30", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales of goods not covered by declaration";
            SetRowID(dataGridView2, RowNo, "31", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether tax has been paid at the rate applicable to such sales?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "13.";
            SetRowID(dataGridView2, RowNo, "32", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales in the course of import into the territory of India (section 5(2))";
            SetRowID(dataGridView2, RowNo, "33", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether documents of import are available?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "14.";
            SetRowID(dataGridView2, RowNo, "34", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Computation of tax payable under the CST Act, 1956";
            dataGridView2.Rows[RowNo].Cells[0].Value = "A)";
            SetRowID(dataGridView2, RowNo, "35", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Turnover of sales against declaration in Form C";
            dataGridView2.Rows[RowNo].Cells[0].Value = "B)";
            SetRowID(dataGridView2, RowNo, "36", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Turnover of sales without declaration taxable @ 4 %";
            dataGridView2.Rows[RowNo].Cells[0].Value = "C)";
            SetRowID(dataGridView2, RowNo, "37", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Turnover of sales without declaration taxable at other rates";
            SetRowID(dataGridView2, RowNo, "38", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether the rates of tax applied are correct?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "15.";
            SetRowID(dataGridView2, RowNo, "39", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Tax payable under the CST Act, 1956";
            SetRowID(dataGridView2, RowNo, "40", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether the tax payable agrees with the tax shown in the returns?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "16.";
            SetRowID(dataGridView2, RowNo, "41", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Tax deposited";
            dataGridView2.Rows[RowNo].Cells[0].Value = "17.";
            SetRowID(dataGridView2, RowNo, "42", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "ITC adjusted against tax payable under the CST Act, 1956";
            SetRowID(dataGridView2, RowNo, "43", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether the ITC adjusted is admissible?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "18.";
            SetRowID(dataGridView2, RowNo, "44", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Interest payable on late payment of tax";
            SetRowID(dataGridView2, RowNo, "45", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether the interest has been deposited?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "19.";
            SetRowID(dataGridView2, RowNo, "46", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Turnover of sales without declaration @ 4 % disclosed in the returns";
            SetRowID(dataGridView2, RowNo, "47", "4", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Reasons, if any, for the difference";
            dataGridView2.Rows[RowNo].Cells[0].Value = "20.";
            // This is row 49, the last of the 50 rows, and RowNo ends at 50.
            SetRowID(dataGridView2, RowNo, "48", "2", "0"); dataGridView2.Rows[RowNo++].Cells[1].Value = "Balance of tax payable or refundable";

            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);
            // The serial and particulars columns are closed to typing on every row.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);
            // The numbering row and both caption rows are closed to typing in full.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 2, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 28, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 50, true);
            // The two caption rows are set in bold.
            ClsCommon.SetFontBold(dataGridView2, 2);
            ClsCommon.SetFontBold(dataGridView2, 28);
            // Starting at 1 skips the numbering row. Convert.ToString turns an empty cell into "",
            // so rows that SetRowID never touched don't match and stay unstyled.
            for (int i = 1; i < dataGridView2.Rows.Count; i++)
                if (Convert.ToString(dataGridView2.Rows[i].Cells[5].Value) == "2")
                {
                    ClsCommon.SetFontBold(dataGridView2, i);
                    // Amount rows are set in bold, with Particulars and Remark shaded and locked,
                    // so the Amount cell is the one left for typing. For example, row 1 (ID 1, COL
                    // 2) is styled this way.
                    GrdAmtCellColor(dataGridView2, i, 1, true);
                    GrdAmtCellColor(dataGridView2, i, 3, true);
                }
            // The hidden ID, COL and EDIT columns keep their values for any code that reads the
            // grid.
            dataGridView2.Columns[4].Visible = false;
            dataGridView2.Columns[5].Visible = false;
            dataGridView2.Columns[6].Visible = false;
            ClsCommon.GridAlignment(dataGridView2, 2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignment(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            // Widths are fractions of the grid's current width. For an 800-pixel grid they come to
            // 40, 560, 80 and 80 pixels, 95% in all, and Convert.ToInt16 rounds each one to a
            // whole number.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.7 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            // Row heights grow with their content, and wrapping on every column lets long question
            // text break over several lines instead of being cut off.
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (int i = 0; i < dataGridView2.Columns.Count; i++)
                dataGridView2.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // In Fill mode, column 1 is sized to the space the other columns leave, with 100
            // pixels as its floor.
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
    }
}
