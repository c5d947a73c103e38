/*
 * Lets the user view and override the table and tag used for each of nine invoice fields,
 * separately for two version options, and stores the overrides in tblTAGSeeting. On load, two
 * grids with the same seven-column layout are built. VersionCheck shows the grid for the checked
 * radio button, and FILLDATA copies that version's saved overrides into it. GrdSeeting pairs with
 * RptTally9 and cTallyVer 'VER9'; GRdTally9 pairs with RptTally7 and 'VER7'. Editing a cell sets
 * the hidden flag in column 6, and Update deletes the version's saved rows, re-inserts every
 * flagged row, then closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmTAGSeeting : Form
    {
        /// <summary>
        /// Runs all SQL on the form; Execute with a second argument returns a DataTable, while the
        /// one-argument calls are used for the deletes and inserts.
        /// </summary>
        DbConnection Con = new DbConnection();
        public static string vTypeTally;
        /// <summary>
        /// Scratch table replaced by each per-row lookup in FILLDATA; only row 0 of each result is
        /// read.
        /// </summary>
        DataTable DT = new DataTable();

        public FrmTAGSeeting()
        {
            InitializeComponent();
        }

        private void FrmTAGSeeting_Load(object sender, System.EventArgs e)
        {
            // Checked starts false, so this raises RptTally9_CheckedChanged before either grid has
            // columns, and that early FILLDATA has no rows to fill; the FILLDATA call after both
            // grids are built is the one that loads saved values, so it must stay last.
            this.RptTally9.Checked = true;
            VersionCheck();
            SetGridTally7();
            SetGridTally9();
            FILLDATA();
        }

        /// <summary>
        /// Rebuilds GRdTally9, the grid shown and saved when RptTally7 is checked: seven text
        /// columns, nine fixed field rows with their default table and tag, then widths and
        /// alignment. Column 0 holds the serial written as nRecID, and hidden column 6 holds the
        /// edit flag.
        /// </summary>
        private void SetGridTally9()
        {
            GRdTally9.ColumnHeadersVisible = true;
            GRdTally9.RowHeadersVisible = false;
            GRdTally9.Rows.Clear();
            GRdTally9.Columns.Clear();

            ClsCommon.AddColumnText(GRdTally9, "Sr.NO");
            ClsCommon.AddColumnText(GRdTally9, "Field Name");
            ClsCommon.AddColumnText(GRdTally9, "Default Table");
            ClsCommon.AddColumnText(GRdTally9, "Change Table");
            ClsCommon.AddColumnText(GRdTally9, "Default TAG");
            ClsCommon.AddColumnText(GRdTally9, "Change TAG");
            ClsCommon.AddColumnText(GRdTally9, "EDIT ID");

            // Locking columns 0, 1, 2 and 4 leaves Change Table (3) and Change TAG (5) as the only
            // cells a user can type into; hidden column 6 is set only by code.
            ClsCommon.GrdReadOnlyCol(GRdTally9, 0, true);
            ClsCommon.GrdReadOnlyCol(GRdTally9, 1, true);
            ClsCommon.GrdReadOnlyCol(GRdTally9, 2, true);
            ClsCommon.GrdReadOnlyCol(GRdTally9, 4, true);
            GRdTally9.Columns[0].Visible = false;
            GRdTally9.Columns[6].Visible = false;

            // Adds nine rows; since the grid keeps its default of allowing user-added rows, a
            // blank new row follows them at index 9 and Rows.Count becomes 10.
            GRdTally9.Rows.Add(9);
            int I = 0;
            GRdTally9.Rows[I].Cells[0].Value = "1";
            GRdTally9.Rows[I].Cells[1].Value = "Name of Commodity";
            GRdTally9.Rows[I].Cells[2].Value = "ALLINVENTORYENTRIES.LIST";
            GRdTally9.Rows[I++].Cells[4].Value = "<STOCKITEMNAME>";

            GRdTally9.Rows[I].Cells[0].Value = "2";
            GRdTally9.Rows[I].Cells[1].Value = "Tax Invoice No.";
            GRdTally9.Rows[I].Cells[2].Value = "VOUCHER";
            // Rows 2 to 4 carry Fld-prefixed tags here, while GrdSeeting uses the bare names.
            GRdTally9.Rows[I++].Cells[4].Value = "<FldREFERENCE>";

            GRdTally9.Rows[I].Cells[0].Value = "3";
            GRdTally9.Rows[I].Cells[1].Value = "Invoice Date";
            GRdTally9.Rows[I].Cells[2].Value = "VOUCHER";
            GRdTally9.Rows[I++].Cells[4].Value = "<FldEFFECTIVEDATE>";

            GRdTally9.Rows[I].Cells[0].Value = "4";
            GRdTally9.Rows[I].Cells[1].Value = "Name of Purchaser";
            // Row 4's default table is LEDGERENTRIES.LIST in this grid but VOUCHER in GrdSeeting.
            GRdTally9.Rows[I].Cells[2].Value = "LEDGERENTRIES.LIST";
            GRdTally9.Rows[I++].Cells[4].Value = "<FldPARTYNAME>";

            GRdTally9.Rows[I].Cells[0].Value = "5";
            GRdTally9.Rows[I].Cells[1].Value = "TIN of Purchaser";
            GRdTally9.Rows[I].Cells[2].Value = "VOUCHER";
            GRdTally9.Rows[I++].Cells[4].Value = "<BASICBUYERSSALESTAXNO>";

            GRdTally9.Rows[I].Cells[0].Value = "6";
            GRdTally9.Rows[I].Cells[1].Value = "Measure/Quantity/Weight";
            GRdTally9.Rows[I].Cells[2].Value = "ALLINVENTORYENTRIES.LIST";
            GRdTally9.Rows[I++].Cells[4].Value = "<ACTUALQTY>";

            GRdTally9.Rows[I].Cells[0].Value = "7";
            GRdTally9.Rows[I].Cells[1].Value = "Gross Amount";
            GRdTally9.Rows[I].Cells[2].Value = "ALLLEDGERENTRIES.LIST";
            GRdTally9.Rows[I++].Cells[4].Value = "<VATASSESSABLEVALUE>";

            GRdTally9.Rows[I].Cells[0].Value = "8";
            GRdTally9.Rows[I].Cells[1].Value = "Rate of Tax";
            GRdTally9.Rows[I].Cells[2].Value = "BASICRATEOFINVOICETAX.LIST";
            GRdTally9.Rows[I++].Cells[4].Value = "<BASICRATEOFINVOICETAX>";

            // Rows 6 and 9 both default to <ACTUALQTY> in ALLINVENTORYENTRIES.LIST and differ only
            // by serial and field name.
            GRdTally9.Rows[I].Cells[0].Value = "9";
            GRdTally9.Rows[I].Cells[1].Value = "Units";
            GRdTally9.Rows[I].Cells[2].Value = "ALLINVENTORYENTRIES.LIST";
            GRdTally9.Rows[I++].Cells[4].Value = "<ACTUALQTY>";

            ClsCommon.SetNonSort(GRdTally9);
            // Index 9 is the blank new row after the nine field rows.
            ClsCommon.GrdReadOnlyRow(GRdTally9, 9, true);

            // Widths are fractions of the grid width. For example, 0.20 * 591 = 118.2 becomes 118.
            // The fractions add up to more than 1, and column 4 is set to Fill afterwards, so only
            // column 4's share adjusts to the space that is left.
            // The hidden serial column gets at least its minimum width (Mono refuses less).
            GRdTally9.Columns[0].Width = Math.Max(GRdTally9.Columns[0].MinimumWidth, Convert.ToInt16(0.005 * this.GRdTally9.Width));
            GRdTally9.Columns[1].Width = Convert.ToInt16(0.20 * this.GRdTally9.Width);
            GRdTally9.Columns[2].Width = Convert.ToInt16(0.28 * this.GRdTally9.Width);
            GRdTally9.Columns[3].Width = Convert.ToInt16(0.28 * this.GRdTally9.Width);
            GRdTally9.Columns[4].Width = Convert.ToInt16(0.50 * this.GRdTally9.Width);
            GRdTally9.Columns[5].Width = Convert.ToInt16(0.30 * this.GRdTally9.Width);

            ClsCommon.GridAlignment(GRdTally9, 0, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GRdTally9, 0, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GRdTally9, 2, DataGridViewContentAlignment.MiddleLeft);

            // Column 4 stays at least 190 pixels wide however narrow the grid gets.
            GRdTally9.Columns[4].MinimumWidth = 190;
            GRdTally9.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Builds GrdSeeting, the grid shown and saved when RptTally9 is checked. It uses the same
        /// layout and serials 1 to 9 as SetGridTally9, so nRecID keys mean the same field in both
        /// versions; only some default tables and tags differ.
        /// </summary>
        private void SetGridTally7()
        {
            GrdSeeting.ColumnHeadersVisible = true;
            GrdSeeting.RowHeadersVisible = false;
            GrdSeeting.Rows.Clear();
            GrdSeeting.Columns.Clear();

            ClsCommon.AddColumnText(GrdSeeting, "Sr.NO");
            ClsCommon.AddColumnText(GrdSeeting, "Field Name");
            ClsCommon.AddColumnText(GrdSeeting, "Default Table");
            ClsCommon.AddColumnText(GrdSeeting, "Change Table");
            ClsCommon.AddColumnText(GrdSeeting, "Default TAG");
            ClsCommon.AddColumnText(GrdSeeting, "Change TAG");
            ClsCommon.AddColumnText(GrdSeeting, "EDIT ID");

            ClsCommon.GrdReadOnlyCol(GrdSeeting, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdSeeting, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdSeeting, 2, true);
            ClsCommon.GrdReadOnlyCol(GrdSeeting, 4, true);
            GrdSeeting.Columns[0].Visible = false;
            GrdSeeting.Columns[6].Visible = false;

            GrdSeeting.Rows.Add(9);
            int I = 0;
            GrdSeeting.Rows[I].Cells[0].Value = "1";
            GrdSeeting.Rows[I].Cells[1].Value = "Name of Commodity";
            GrdSeeting.Rows[I].Cells[2].Value = "ALLINVENTORYENTRIES.LIST";
            GrdSeeting.Rows[I++].Cells[4].Value = "<STOCKITEMNAME>";

            GrdSeeting.Rows[I].Cells[0].Value = "2";
            GrdSeeting.Rows[I].Cells[1].Value = "Tax Invoice No.";
            GrdSeeting.Rows[I].Cells[2].Value = "VOUCHER";
            // Bare tag names here, where GRdTally9 uses Fld-prefixed ones for rows 2 to 4.
            GrdSeeting.Rows[I++].Cells[4].Value = "<REFERENCE>";

            GrdSeeting.Rows[I].Cells[0].Value = "3";
            GrdSeeting.Rows[I].Cells[1].Value = "Invoice Date";
            GrdSeeting.Rows[I].Cells[2].Value = "VOUCHER";
            GrdSeeting.Rows[I++].Cells[4].Value = "<EFFECTIVEDATE>";

            GrdSeeting.Rows[I].Cells[0].Value = "4";
            GrdSeeting.Rows[I].Cells[1].Value = "Name of Purchaser";
            GrdSeeting.Rows[I].Cells[2].Value = "VOUCHER";
            GrdSeeting.Rows[I++].Cells[4].Value = "<PARTYNAME>";

            GrdSeeting.Rows[I].Cells[0].Value = "5";
            GrdSeeting.Rows[I].Cells[1].Value = "TIN of Purchaser";
            GrdSeeting.Rows[I].Cells[2].Value = "VOUCHER";
            GrdSeeting.Rows[I++].Cells[4].Value = "<BASICBUYERSSALESTAXNO>";

            GrdSeeting.Rows[I].Cells[0].Value = "6";
            GrdSeeting.Rows[I].Cells[1].Value = "Measure/Quantity/Weight";
            GrdSeeting.Rows[I].Cells[2].Value = "ALLINVENTORYENTRIES.LIST";
            GrdSeeting.Rows[I++].Cells[4].Value = "<ACTUALQTY>";

            GrdSeeting.Rows[I].Cells[0].Value = "7";
            GrdSeeting.Rows[I].Cells[1].Value = "Gross Amount";
            GrdSeeting.Rows[I].Cells[2].Value = "ALLLEDGERENTRIES.LIST";
            GrdSeeting.Rows[I++].Cells[4].Value = "<VATASSESSABLEVALUE>";

            GrdSeeting.Rows[I].Cells[0].Value = "8";
            GrdSeeting.Rows[I].Cells[1].Value = "Rate of Tax";
            GrdSeeting.Rows[I].Cells[2].Value = "BASICRATEOFINVOICETAX.LIST";
            GrdSeeting.Rows[I++].Cells[4].Value = "<BASICRATEOFINVOICETAX>";

            GrdSeeting.Rows[I].Cells[0].Value = "9";
            GrdSeeting.Rows[I].Cells[1].Value = "Units";
            GrdSeeting.Rows[I].Cells[2].Value = "ALLINVENTORYENTRIES.LIST";
            GrdSeeting.Rows[I++].Cells[4].Value = "<ACTUALQTY>";

            ClsCommon.SetNonSort(GrdSeeting);
            ClsCommon.GrdReadOnlyRow(GrdSeeting, 9, true);

            // The hidden serial column gets at least its minimum width (Mono refuses less).
            GrdSeeting.Columns[0].Width = Math.Max(GrdSeeting.Columns[0].MinimumWidth, Convert.ToInt16(0.005 * this.GrdSeeting.Width));
            // At the designer width of 593, 0.20 gives 118.6, which Convert.ToInt16 rounds to 119;
            // 0.28 gives 166.04, so 166; 0.30 gives 177.9, so 178.
            GrdSeeting.Columns[1].Width = Convert.ToInt16(0.20 * this.GrdSeeting.Width);
            GrdSeeting.Columns[2].Width = Convert.ToInt16(0.28 * this.GrdSeeting.Width);
            GrdSeeting.Columns[3].Width = Convert.ToInt16(0.28 * this.GrdSeeting.Width);
            GrdSeeting.Columns[4].Width = Convert.ToInt16(0.50 * this.GrdSeeting.Width);
            GrdSeeting.Columns[5].Width = Convert.ToInt16(0.30 * this.GrdSeeting.Width);

            ClsCommon.GridAlignment(GrdSeeting, 0, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GrdSeeting, 0, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GrdSeeting, 2, DataGridViewContentAlignment.MiddleLeft);
            
            GrdSeeting.Columns[4].MinimumWidth = 190;
            GrdSeeting.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Turns a cell value into text for a quoted SQL literal. Concatenating with "" makes a
        /// null cell an empty string, and each single quote is doubled, so a'b becomes a''b and the
        /// literal stays closed.
        /// </summary>
        private static string SqlText(object value)
        {
            return (value + "").Replace("'", "''");
        }

        /// <summary>
        /// Saves the visible grid's flagged rows under the checked version, then closes the form
        /// whichever branch ran; with neither option checked nothing is written.
        /// </summary>
        private void CmdUpdate_Click(object sender, System.EventArgs e)
        {
            if (RptTally9.Checked == true)
            {
                // Clears this version's rows before inserting, so only rows whose edit flag is "1"
                // (edited here, or loaded by FILLDATA) get a row written by this save.
                Con.Execute("Delete From tblTAGSeeting where cTallyVer='VER9'");
                // Rows.Count includes the trailing blank row; its flag cell is normally empty, so
                // the check below skips it.
                for (int I = 0; I < GrdSeeting.Rows.Count; I++)
                {
                    if (GrdSeeting.Rows[I].Cells[6].Value + "" == "1")
                    {
                        // Change Table (column 3) is written into cDefaultTable and Change TAG
                        // (column 5) into cDefaultTag, keyed by the serial; a flagged row with
                        // blank cells is still inserted, with empty strings.
                        Con.Execute("insert into tblTAGSeeting (nRecID,cDefaultTable,cDefaultTag,cTallyVer) values ( '" + SqlText(GrdSeeting.Rows[I].Cells[0].Value) + "','" + SqlText(GrdSeeting.Rows[I].Cells[3].Value) + "','" + SqlText(GrdSeeting.Rows[I].Cells[5].Value) + "', 'VER9')");
                        GrdSeeting.Rows[I].Cells[6].Value = "0";
                    }

                }
            }
            else
                if (RptTally7.Checked == true)
                {
                    // Same delete-then-insert pass for 'VER7', reading GRdTally9 instead of
                    // GrdSeeting.
                    Con.Execute("Delete From tblTAGSeeting where cTallyVer='VER7'");
                    for (int I = 0; I < GRdTally9.Rows.Count; I++)
                    {
                        if (GRdTally9.Rows[I].Cells[6].Value + "" == "1")
                        {
                            Con.Execute("insert into tblTAGSeeting (nRecID,cDefaultTable,cDefaultTag,cTallyVer) values ( '" + SqlText(GRdTally9.Rows[I].Cells[0].Value) + "','" + SqlText(GRdTally9.Rows[I].Cells[3].Value) + "','" + SqlText(GRdTally9.Rows[I].Cells[5].Value) + "', 'VER7')");
                            GRdTally9.Rows[I].Cells[6].Value = "0";
                        }
                    }
                }
            this.Close();
        }

        /// <summary>
        /// An edit to any cell marks the whole row for saving; since only columns 3 and 5 accept
        /// typing, those edits are what set it.
        /// </summary>
        private void GrdSeeting_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            GrdSeeting.Rows[e.RowIndex].Cells[6].Value = "1";
        }
        /// <summary>
        /// Copies saved replacement tables and tags into columns 3 and 5 of the visible grid,
        /// looking up one row per field, and flags those rows so that Update writes them back.
        /// Fields with no saved row keep whatever those columns already hold.
        /// </summary>
        private void FILLDATA()
        {
            // Branches on the same radio buttons as VersionCheck, so it fills the grid that method
            // made visible.
            if (RptTally9.Checked == true)
            {
                // Stops at Rows.Count - 1 to leave out the trailing blank row; before any columns
                // exist the count is 0 and the loop does not run.
                for (int I = 0; I < GrdSeeting.Rows.Count - 1; I++)
                {
                    // One query per field row, matching nRecID to the serial in column 0 and
                    // cTallyVer to 'VER9'.
                    DT = Con.Execute("Select cDefaultTag,cDefaultTable From tblTAGSeeting Where nRecID = " + ClsCommon.val(GrdSeeting.Rows[I].Cells[0].Value + "") + " and  cTallyVer = 'VER9' order by nRecID ", "DATA");
                    if (DT.Rows.Count > 0)
                    {
                        GrdSeeting.Rows[I].Cells[3].Value = DT.Rows[0]["cDefaultTable"].ToString();
                        GrdSeeting.Rows[I].Cells[5].Value = DT.Rows[0]["cDefaultTag"].ToString();
                        GrdSeeting.Rows[I].Cells[6].Value = "1";
                    }
                }
            }
            else
                if (RptTally7.Checked == true)
                {

                    for (int I = 0; I < GRdTally9.Rows.Count - 1; I++)
                    {
                        DT = Con.Execute("Select cDefaultTag,cDefaultTable From tblTAGSeeting Where nRecID=" + ClsCommon.val(GRdTally9.Rows[I].Cells[0].Value + "") + " and cTallyVer = 'VER7' order by nRecID ", "DATA");
                        if (DT.Rows.Count > 0)
                        {
                            GRdTally9.Rows[I].Cells[3].Value = DT.Rows[0]["cDefaultTable"].ToString();
                            GRdTally9.Rows[I].Cells[5].Value = DT.Rows[0]["cDefaultTag"].ToString();
                            GRdTally9.Rows[I].Cells[6].Value = "1";
                        }
                    }
                }
        }

        /// <summary>
        /// Only RptTally9 has a handler, but it fires both when it becomes checked and when
        /// checking RptTally7 unchecks it, so either switch re-shows the grids and reloads values.
        /// Unsaved edits stay in place, because FILLDATA only overwrites fields that have a saved
        /// row.
        /// </summary>
        private void RptTally9_CheckedChanged(object sender, System.EventArgs e)
        {
            VersionCheck();
            FILLDATA();
        }

        private void VersionCheck()
        {
            // Update is disabled on every version switch and comes back only through a cell click
            // in either grid.
            CmdUpdate.Enabled = false;
            if (RptTally9.Checked == true)
            {
                GrdSeeting.Visible = true;
                GRdTally9.Visible = false;
            }
            else
                if (RptTally7.Checked == true)
                {
                    // With neither option checked, both grids keep their current visibility.
                    GrdSeeting.Visible = false;
                    GRdTally9.Visible = true;
                }
        }

        private void GRdTally9_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Marks the row for the 'VER7' pass in CmdUpdate_Click.
            GRdTally9.Rows[e.RowIndex].Cells[6].Value = "1";
        }

        private void GRdTally9_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Any cell click, even on a locked column, enables Update; no edit is needed.
            CmdUpdate.Enabled = true;
        }

        private void GrdSeeting_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            CmdUpdate.Enabled = true;
        }

        private void GRdTally9_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

        }

    }
}
