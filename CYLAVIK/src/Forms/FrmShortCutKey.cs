/*
 * Builds a fixed reference table of menu names and their shortcut key labels and shows it in a
 * grid when the form loads. The Load handler calls SetGrid, which clears the grid, adds three text
 * columns through ClsCommon helpers, fills 27 hardcoded rows, then sizes the columns and passes
 * each one to ClsCommon helpers. GrdReadOnlyCol is also defined on the form, but SetGrid calls the
 * ClsCommon method of that name instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYLAVIK;

namespace CYLAVIK.Forms
{
    public partial class FrmShortCutKey : Form
    {
        /// <summary>
        /// InitializeComponent creates DGSKey and hooks Load to FrmShortCutKey_Load, so the grid
        /// stays empty until the form is first shown.
        /// </summary>
        public FrmShortCutKey()
        {
            InitializeComponent();
        }


        private void SetGrid()
        {
            DGSKey.RowHeadersVisible = false;
            DGSKey.ColumnHeadersVisible = true;
            DGSKey.AllowUserToAddRows = true;
            DGSKey.AllowUserToDeleteRows = true;
            DGSKey.AllowUserToOrderColumns = true;
            DGSKey.ReadOnly = false;
            DGSKey.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // Clearing rows and columns first means any later call rebuilds the table from scratch
            // instead of appending duplicate columns and rows.
            DGSKey.Rows.Clear();
            DGSKey.Columns.Clear();

            ClsCommon.AddColumnText(DGSKey, "Main Menu");
            ClsCommon.AddColumnText(DGSKey, "Menu Item");
            ClsCommon.AddColumnText(DGSKey, "ShortCut Key");

            // The count must match the entries below: there are 27 of them, indexed 0 to 26.
            // Adding an entry without raising this number makes the last Rows[i] point past the
            // added rows.
            DGSKey.Rows.Add(27);

            int i = 0;

            DGSKey.Rows[i].Cells[0].Value = "Master";
            // The index is incremented only on the third cell of each entry, so all three cells of
            // an entry share one row. For example, the first entry writes row 0 and leaves i at 1
            // for the next entry.
            DGSKey.Rows[i].Cells[1].Value = "Client Information"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl+N";

            DGSKey.Rows[i].Cells[0].Value = "Master";
            DGSKey.Rows[i].Cells[1].Value = "Period Detail"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + F1";

            DGSKey.Rows[i].Cells[0].Value = "Master";
            DGSKey.Rows[i].Cells[1].Value = "Consultant Information"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + F8";

            DGSKey.Rows[i].Cells[0].Value = "Master";
            DGSKey.Rows[i].Cells[1].Value = "Commodity Detail"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl +M";

            DGSKey.Rows[i].Cells[0].Value = "Master";
            DGSKey.Rows[i].Cells[1].Value = "Customer List"; DGSKey.Rows[i++].Cells[2].Value = "F3";

            DGSKey.Rows[i].Cells[0].Value = "Master";
            DGSKey.Rows[i].Cells[1].Value = "Supplier List"; DGSKey.Rows[i++].Cells[2].Value = "F4";

            DGSKey.Rows[i].Cells[0].Value = "Master";
            DGSKey.Rows[i].Cells[1].Value = "Exit"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + X";

            DGSKey.Rows[i].Cells[0].Value = "Transaction";
            DGSKey.Rows[i].Cells[1].Value = "Sales Local Register"; DGSKey.Rows[i++].Cells[2].Value = "Shift +F1";

            DGSKey.Rows[i].Cells[0].Value = "Transaction";
            DGSKey.Rows[i].Cells[1].Value = "Sales Interstate Register"; DGSKey.Rows[i++].Cells[2].Value = "Shift +F3";

            DGSKey.Rows[i].Cells[0].Value = "Transaction";
            DGSKey.Rows[i].Cells[1].Value = "Purchase Local Register"; DGSKey.Rows[i++].Cells[2].Value = "Shift +F2";

            DGSKey.Rows[i].Cells[0].Value = "Transaction";
            DGSKey.Rows[i].Cells[1].Value = "Purchase Interstate Register"; DGSKey.Rows[i++].Cells[2].Value = "Shift +F4";

            DGSKey.Rows[i].Cells[0].Value = "Transaction";
            DGSKey.Rows[i].Cells[1].Value = "Challan Detail (CST)"; DGSKey.Rows[i++].Cells[2].Value = "F7";

            DGSKey.Rows[i].Cells[0].Value = "Transaction";
            DGSKey.Rows[i].Cells[1].Value = "Audit MIS"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + F3";

            DGSKey.Rows[i].Cells[0].Value = "Transaction";
            DGSKey.Rows[i].Cells[1].Value = "Return MIS"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + F4";

            DGSKey.Rows[i].Cells[0].Value = "Transaction";
            DGSKey.Rows[i].Cells[1].Value = "Audit Report"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + A";

            DGSKey.Rows[i].Cells[0].Value = "Reports";
            DGSKey.Rows[i].Cells[1].Value = "Form XXIV"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + Shift + F1";

            DGSKey.Rows[i].Cells[0].Value = "Reports";
            DGSKey.Rows[i].Cells[1].Value = "Form XXIV A"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + Shift + F2";

            DGSKey.Rows[i].Cells[0].Value = "Reports";
            DGSKey.Rows[i].Cells[1].Value = "Form XXVI"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + Shift + F3";

            DGSKey.Rows[i].Cells[0].Value = "Reports";
            DGSKey.Rows[i].Cells[1].Value = "Form XXVI A"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + Shift + F4";

            DGSKey.Rows[i].Cells[0].Value = "Reports";
            DGSKey.Rows[i].Cells[1].Value = "Computation of VAT"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + Shift + F5";

            DGSKey.Rows[i].Cells[0].Value = "Reports";
            DGSKey.Rows[i].Cells[1].Value = "Computation of CST"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + Shift + F6";

            DGSKey.Rows[i].Cells[0].Value = "efiling";
            DGSKey.Rows[i].Cells[1].Value = "efiling"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + E";

            DGSKey.Rows[i].Cells[0].Value = "Tools";
            DGSKey.Rows[i].Cells[1].Value = "Calculator"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + F5";

            DGSKey.Rows[i].Cells[0].Value = "Tools";
            DGSKey.Rows[i].Cells[1].Value = "Convertor"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + F6";

            DGSKey.Rows[i].Cells[0].Value = "Tools";
            DGSKey.Rows[i].Cells[1].Value = "GALNELIO Word"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + F2";

            DGSKey.Rows[i].Cells[0].Value = "Tools";
            DGSKey.Rows[i].Cells[1].Value = "Options"; DGSKey.Rows[i++].Cells[2].Value = "Ctrl + O";

            DGSKey.Rows[i].Cells[0].Value = "Help";
            DGSKey.Rows[i].Cells[1].Value = "Help Topics"; DGSKey.Rows[i++].Cells[2].Value = "F1";

            // Widths are fractions of the grid's current width. With the designed width of 679
            // they round to 102, 272 and 407, which together exceed the grid, so a horizontal
            // scroll bar can appear until column 2 is switched to Fill below.
            DGSKey.Columns[0].Width = Convert.ToInt16(0.15 * DGSKey.Width);
            DGSKey.Columns[1].Width = Convert.ToInt16(0.40 * DGSKey.Width);
            DGSKey.Columns[2].Width = Convert.ToInt16(0.60 * DGSKey.Width);

            ClsCommon.GrdReadOnlyCol(DGSKey, 0, true);
            ClsCommon.GrdReadOnlyCol(DGSKey, 1, true);
            ClsCommon.GrdReadOnlyCol(DGSKey, 2, true);


            DGSKey.Columns[2].MinimumWidth = 100;
            // In Fill mode, column 2 takes whatever width the first two columns leave. The
            // MinimumWidth of 100 set just above is its floor, so the 0.60 width set earlier no
            // longer fixes its size.
            DGSKey.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            ClsCommon.SetNonSort(DGSKey);
            ClsCommon.SetFontBold(DGSKey, DataGridViewContentAlignment.MiddleCenter);
        }


        /// <summary>
        /// Marks one column editable or not. An editable column gets a white background and a
        /// read-only one gets AliceBlue, and then the column's ReadOnly is set to vFlag. vCol must
        /// be a valid column index.
        /// </summary>
        public void GrdReadOnlyCol(DataGridView dataGridView1, int vCol, bool vFlag)
        {
            if (vFlag == false)
            {
                dataGridView1.Columns[vCol].DefaultCellStyle.BackColor = Color.White;
            }
            else
            {
                dataGridView1.Columns[vCol].DefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            }
            dataGridView1.Columns[vCol].ReadOnly = vFlag;
        }

        /// <summary>
        /// The grid is built on Load rather than in the constructor, so the column widths are
        /// computed from DGSKey.Width as it stands when the form is first shown.
        /// </summary>
        private void FrmShortCutKey_Load(object sender, EventArgs e)
        {
            SetGrid();
        }
    }
}
