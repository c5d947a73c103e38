/*
 * Builds the column layout of two editable grids tied to one nCodeno: immovable property and
 * outstanding dues. Each method clears the grid, adds columns through ClsCommon helpers, fills a
 * name combo from the tblownerdetails rows with that nCodeNo, and sizes columns as fractions of
 * the grid's current width. Later steps address columns by index, so the add order decides which
 * column is hidden, read-only or filled. Both grids begin with a hidden Unid column and end with a
 * Delete button followed by a hidden EndID column.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK
{
    class ClsOwnersDesign
    {
        /// <summary>
        /// One connection object per instance, shared by both design methods for the name lookups.
        /// </summary>
        DbConnection Con = new DbConnection();

        #region Immovable Property Grid Design

        /// <summary>
        /// Resulting columns: 0 Unid (hidden), 1 Sr.No (read-only), 2 name combo, 3 description, 4
        /// house number, 5 street, 6 village, 7 town, 8 district, 9 extent, 10 estimated value, 11
        /// Delete, 12 EndID (hidden).
        /// </summary>
        public void DesignImmovableProperty(DataGridView GrdImmProp, int nCodeno)
        {
            System.Data.DataTable dtname = new System.Data.DataTable();

            // Remove Header

            GrdImmProp.RowHeadersVisible = false;

            // Clearing rows and columns first makes a repeat call rebuild the layout instead of
            // appending a second set of columns.
            GrdImmProp.ColumnHeadersVisible = true;
            GrdImmProp.Rows.Clear();
            GrdImmProp.Columns.Clear();

            ClsCommon.AddColumnText(GrdImmProp, "Unid", 10);
            ClsCommon.AddColumnText(GrdImmProp, "Sr.No",10);
            // The combo displays the Name alias and stores nRecID, so a cell's value is the owner
            // record ID, not the name text.
            dtname = Con.Execute("Select cName  as `Name` ,nRecID from tblownerdetails Where nCodeNo = " + nCodeno + "", "tblownerdetails");
            ClsCommon.AddColumnCombo(GrdImmProp, "Name of Person having interest*", dtname, "Name", "nRecID");
            ClsCommon.AddColumnText(GrdImmProp, "Description of property owned or in which person has interest", 75);
            ClsCommon.AddColumnText(GrdImmProp, "House No. / Khasra No. / Khata No.*", 25);
            ClsCommon.AddColumnText(GrdImmProp, "Street", 75);
            ClsCommon.AddColumnText(GrdImmProp, "Village", 75);
            ClsCommon.AddColumnText(GrdImmProp, "Town / City", 75);
            ClsCommon.AddColumnText(GrdImmProp, "District", 75);
            ClsCommon.AddColumnText(GrdImmProp, "Extent of Interest", 5);           
            ClsCommon.AddColumnText(GrdImmProp, "Estimated value of property", 18);
            ClsCommon.AddColumnDelBtn(GrdImmProp, "Delete");
            ClsCommon.AddColumnText(GrdImmProp, "EndID");

            GrdImmProp.Columns[0].Visible = false;
            GrdImmProp.Columns[1].ReadOnly = true;
            ClsCommon.GridAlignment(GrdImmProp, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(GrdImmProp, 1, true);
            // Centers columns 1 through 11, which includes the Delete button column.
            ClsCommon.GridAlignmentCol(GrdImmProp, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdImmProp, 2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdImmProp, 3, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GridAlignmentCol(GrdImmProp, 4, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GridAlignmentCol(GrdImmProp, 5, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GridAlignmentCol(GrdImmProp, 6, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GridAlignmentCol(GrdImmProp, 7, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdImmProp, 8, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdImmProp, 9, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdImmProp, 10, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdImmProp, 11, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.SetFontBold(GrdImmProp, DataGridViewContentAlignment.MiddleCenter);

            // Widths are fractions of the grid width at call time; for a 1000-pixel grid, column 1
            // gets 60, columns 6 and 7 get 80 each, and the rest get 90 each, 940 in total.
            // Resizing the grid afterwards does not recompute these.
            GrdImmProp.Columns[1].Width = Convert.ToInt16(0.06 * GrdImmProp.Width); 
            GrdImmProp.Columns[2].Width = Convert.ToInt16(0.09 * GrdImmProp.Width);
            GrdImmProp.Columns[3].Width = Convert.ToInt16(0.09 * GrdImmProp.Width);
            GrdImmProp.Columns[4].Width = Convert.ToInt16(0.09 * GrdImmProp.Width);
            GrdImmProp.Columns[5].Width = Convert.ToInt16(0.09 * GrdImmProp.Width);
            GrdImmProp.Columns[6].Width = Convert.ToInt16(0.08 * GrdImmProp.Width); 
            GrdImmProp.Columns[7].Width = Convert.ToInt16(0.08 * GrdImmProp.Width);
            GrdImmProp.Columns[8].Width = Convert.ToInt16(0.09 * GrdImmProp.Width);
            GrdImmProp.Columns[9].Width = Convert.ToInt16(0.09 * GrdImmProp.Width);
            GrdImmProp.Columns[10].Width = Convert.ToInt16(0.09 * GrdImmProp.Width);
            GrdImmProp.Columns[11].Width = Convert.ToInt16(0.09 * GrdImmProp.Width);

            GrdImmProp.Columns[12].Visible = false;

            // Row heights grow to fit the content of all cells.
            GrdImmProp.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Column 3, the description, switches to Fill, so it takes the space the fixed columns
            // leave and never gets narrower than 100 pixels.
            GrdImmProp.Columns[3].MinimumWidth = 100;
            GrdImmProp.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        #endregion

        #region Outstanding Dues Grid Design
        /// <summary>
        /// Resulting columns: 0 Unid (hidden), 1 Sr.No. (read-only), 2 name combo, 3 to 6 the four
        /// act amounts, 7 Total (read-only), 8 Delete, 9 EndID (hidden).
        /// </summary>
        public void DesignOutstandingDues(DataGridView dataGridView1, int nCodeno)
        {
            System.Data.DataTable dtname = new System.Data.DataTable();

            // Remove Header

            dataGridView1.RowHeadersVisible = false;

            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView1, "Unid", 10);
            ClsCommon.AddColumnText(dataGridView1, "Sr.No.", 10);
            dtname = Con.Execute("Select cName  as `Name` ,nRecID from tblownerdetails Where nCodeNo = " + nCodeno + "", "tblownerdetails");
            ClsCommon.AddColumnCombo(dataGridView1, "Name of Person having interest*", dtname, "Name", "nRecID");
            ClsCommon.AddColumnText(dataGridView1, "Under UPTT Act", 14);
            ClsCommon.AddColumnText(dataGridView1, "Under CST Act", 14);
            ClsCommon.AddColumnText(dataGridView1, "Under UP Tax entry of Goods", 14);
            ClsCommon.AddColumnText(dataGridView1, "UP VAT Ordinance", 14);
            ClsCommon.AddColumnText(dataGridView1, "Total", 14);
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            ClsCommon.AddColumnText(dataGridView1, "EndID");

            dataGridView1.Columns[0].Visible = false;
            ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);
            // The Total column cannot be typed into.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 7, true);
            
            // For a 1000-pixel grid this gives 60, 90, 100, 140, 100, 100, 90 and 90 for columns 1
            // to 8, 760 in total; index 4, the CST Act column, is the widest.
            dataGridView1.Columns[1].Width = Convert.ToInt16(0.06 * dataGridView1.Width);
            dataGridView1.Columns[2].Width = Convert.ToInt16(0.09 * dataGridView1.Width);
            dataGridView1.Columns[3].Width = Convert.ToInt16(0.10 * dataGridView1.Width);
            dataGridView1.Columns[4].Width = Convert.ToInt16(0.14 * dataGridView1.Width);
            dataGridView1.Columns[5].Width = Convert.ToInt16(0.10 * dataGridView1.Width);
            dataGridView1.Columns[6].Width = Convert.ToInt16(0.10 * dataGridView1.Width);
            dataGridView1.Columns[7].Width = Convert.ToInt16(0.09 * dataGridView1.Width);
            dataGridView1.Columns[8].Width = Convert.ToInt16(0.09 * dataGridView1.Width);
            dataGridView1.Columns[9].Visible = false;

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Here the name combo, not a text column, is the one set to Fill, with a 100-pixel
            // minimum.
            dataGridView1.Columns[2].MinimumWidth = 100;
            dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        #endregion
    }
}
