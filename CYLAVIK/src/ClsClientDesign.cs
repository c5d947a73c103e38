/*
 * Builds the column layouts of editable WinForms grids for several client detail sections: places,
 * bank accounts, business descriptions, CST commodities and three Annex C tables. Each method
 * empties the grid it is given and adds columns in a fixed order through ClsCommon helpers. It
 * then addresses those columns by position to hide the first (Unid) and last (EDIT) columns, lock
 * the first two and set sizing. Drop-down choices come either from tbllistfill rows chosen by
 * cType through DbConnection.Execute, or from a pipe-separated literal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace CYLAVIK
{
    /// <summary>
    /// Holds no fields; each method works only on the grid passed in and on objects it creates
    /// locally.
    /// </summary>
    class ClsClientDesign
    {
        /// <summary>
        /// Lays out sixteen columns: hidden Unid (0), Sr.No. (1), place type combo (2), address
        /// parts (3 to 6), State (7), Whether Owned (8), owner and rent details (9 to 12),
        /// Telephone (13), Delete button (14) and hidden EDIT (15). Every later index in this
        /// method relies on that order, so inserting a column means shifting each hard-coded index
        /// below.
        /// </summary>
        public void DesignAddPlace(DataGridView dataGridView1)
        {
            DbConnection ObjDbConnection = new DbConnection();
            DataTable dt = new DataTable();


            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            // Starting from an empty grid lets any method here rebuild a grid that another one
            // already laid out, and makes every fixed column index below count from zero.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView1, "Unid", 10);
            ClsCommon.AddColumnText(dataGridView1, "Sr.No.", 10);
            // Locks Unid and Sr.No. as soon as they exist; these calls need columns 0 and 1 to be
            // added first.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);

            // Type choices are tbllistfill rows with cType addplace, ordered by nID rather than by
            // name; the same table also feeds State (sorted by cName) and Whether Owned (sorted by
            // nID) below.
            dt = ObjDbConnection.Execute("select cName,nID from tbllistfill where cType='addplace' order by nID", "Place");
            ClsCommon.AddColumnCombo(dataGridView1, "Type *", dt, "cName", "cName");

            ClsCommon.AddColumnText(dataGridView1, "Building No./ Name", 25);
            ClsCommon.AddColumnText(dataGridView1, "Street", 50);
            ClsCommon.AddColumnText(dataGridView1, "Area", 100);
            ClsCommon.AddColumnText(dataGridView1, "City", 50);

            dt = ObjDbConnection.Execute("select cName,nID from tbllistfill where cType='State' order by cName", "State");
            ClsCommon.AddColumnCombo(dataGridView1, "State", dt, "cName", "cName");

            dt = ObjDbConnection.Execute("select cName,nID from tbllistfill where cType='BOOL' order by nID", "BOOL");
            ClsCommon.AddColumnCombo(dataGridView1, "Whether Owned", dt, "cName", "cName");

            ClsCommon.AddColumnText(dataGridView1, "Name of Owner", 75);
            ClsCommon.AddColumnText(dataGridView1, "Address of Owner", 255);
            ClsCommon.AddColumnText(dataGridView1, "RENT P.M.", 14);
            ClsCommon.AddColumnText(dataGridView1, "Date From Which on Rent", 11);
            ClsCommon.AddColumnText(dataGridView1, "Telephone No.", 12);
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");

            dataGridView1.Columns[0].Visible = false;
            // Index 15 is EDIT, the last column, so both ends of the row are hidden while their
            // cells still hold values.
            dataGridView1.Columns[15].Visible = false;

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Count - 1 is 15 here, so the 100-pixel minimum applies to the hidden EDIT column.
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            // Only the Type column fills the spare width, never narrower than 200 pixels; columns
            // 3 to 12 size to their displayed cells, while Telephone (13) and Delete (14) keep
            // their default sizing.
            dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns[2].MinimumWidth = 200;
            dataGridView1.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView1.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView1.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView1.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

            dataGridView1.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView1.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView1.Columns[9].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView1.Columns[10].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView1.Columns[11].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView1.Columns[12].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
        }

        /// <summary>
        /// Lays out thirteen columns: hidden Unid (0), Sr.No (1), bank name combo (2), branch,
        /// address and district (3 to 5), account type combo (6), account number, holder, signatory
        /// and remarks (7 to 10), Delete (11) and hidden EDIT (12).
        /// </summary>
        public void DesignBankDetails(DataGridView dataGridView1)
        {
            DbConnection ObjDbConnection = new DbConnection();
            DataTable dt = new DataTable();
            ClsCommon ObjClsCommon = new ClsCommon();


            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView1, "Unid", 10);
            ClsCommon.AddColumnText(dataGridView1, "Sr.No", 10);

            // Bank names are tbllistfill rows with cType BANKDDL24, sorted by cName; unlike the
            // place grid's combos, this one passes nID rather than cName as its last argument.
            dt = ObjDbConnection.Execute("select cName,nID from tbllistfill where cType='BANKDDL24' order by cName", "State");
            ClsCommon.AddColumnCombo(dataGridView1, "Name of Bank", dt, "cName", "nID");

            ClsCommon.AddColumnText(dataGridView1, "Name of Branch", 75);
            ClsCommon.AddColumnText(dataGridView1, "Address", 255);
            ClsCommon.AddColumnText(dataGridView1, "District", 50);
            // Account type choices are a fixed pipe-separated pair, Current and Saving, with no
            // database lookup.
            ClsCommon.AddColumnCombo(dataGridView1, "Type of Account", "Current|Saving");
            ClsCommon.AddColumnText(dataGridView1, "Account No.", 25);
            ClsCommon.AddColumnText(dataGridView1, "Account Holder", 50);
            ClsCommon.AddColumnText(dataGridView1, "Authorized Signatory", 50);
            ClsCommon.AddColumnText(dataGridView1, "Remarks", 30);
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");


            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[12].Visible = false;

            // Here the lock is applied after all columns are added; it only needs columns 0 and 1
            // to exist.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // Count - 1 is 12, the hidden EDIT column.
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            // Bank name, branch and address (columns 2 to 4) share the spare width between them,
            // at least 100 pixels each: under Mono the other columns leave them none.
            dataGridView1.Columns[2].MinimumWidth = dataGridView1.Columns[3].MinimumWidth = dataGridView1.Columns[4].MinimumWidth = 100;
            // All three Fill columns share the spare width; columns 5 to 11 keep their default
            // sizing, because only column 1 is set to DisplayedCells.
            dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;



        }
        /// <summary>
        /// Smallest layout: hidden Unid (0), Sr.No (1), Description (2), Delete (3) and hidden EDIT
        /// (4), with Description taking the spare width.
        /// </summary>
        public void DesignBusinessDetail(DataGridView dataGridView1)
        {
            ClsCommon ObjClsCommon = new ClsCommon();

            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView1, "Unid", 10);
            ClsCommon.AddColumnText(dataGridView1, "Sr.No", 10);
            ClsCommon.AddColumnText(dataGridView1, "Description", 75);
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");

            dataGridView1.Columns[0].Visible = false;
            // Index 4 is EDIT here; the hidden index differs in each method because it always
            // points at the last column added.
            dataGridView1.Columns[4].Visible = false;

            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Columns are hidden Unid (0), Sr.No (1), an Activity combo (2) with six fixed choices,
        /// Code (3), Description of Commodity (4), Delete (5) and hidden EDIT (6).
        /// </summary>
        public void DesignCSTDetail(DataGridView dataGridView1)
        {
            ClsCommon ObjClsCommon = new ClsCommon();

            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView1, "Unid", 10);
            ClsCommon.AddColumnText(dataGridView1, "Sr.No", 10);
            ClsCommon.AddColumnCombo(dataGridView1, "Activity", "Resale|Manufacturing or processing|Mining|Power Generation|Packing of Goods for Sale/Resale|In Telecommunication Network");
            ClsCommon.AddColumnText(dataGridView1, "Code", 8);
            ClsCommon.AddColumnText(dataGridView1, "Description of Commodity", 75);
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");


            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[6].Visible = false;

            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
            dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            // The Activity drop-down, not the commodity description, is the column that fills the
            // spare width.
            dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }


        /// <summary>
        /// The type argument selects one of three layouts. Any other value leaves the grid cleared
        /// with no columns, because the clearing runs before and outside the checks.
        /// </summary>
        public void DesignAnnexC(DataGridView dataGridView1, int type)
        {
            ClsCommon ObjClsCommon = new ClsCommon();

            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            // Layout 1: hidden Unid (0), Sr.No (1), Commodity Code (2), Delete (3) and hidden EDIT
            // (4).
            if (type == 1)
            {
                ClsCommon.AddColumnText(dataGridView1, "Unid", 10);
                ClsCommon.AddColumnText(dataGridView1, "Sr.No", 10);
                ClsCommon.AddColumnText(dataGridView1, "Commodity Code", 8);
                ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
                ClsCommon.AddColumnText(dataGridView1, "EDIT");

                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[4].Visible = false;

                ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
                ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);

                dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
                dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            // Layout 2 puts Source, Capacity in KVA and Feedback Stock at 2 to 4, Delete at 5 and
            // hidden EDIT at 6, and only Source fills the spare width.
            if (type == 2)
            {
                ClsCommon.AddColumnText(dataGridView1, "Unid", 10);
                ClsCommon.AddColumnText(dataGridView1, "Sr.No", 10);
                ClsCommon.AddColumnText(dataGridView1, "Source", 55);
                ClsCommon.AddColumnText(dataGridView1, "Capacity in KVA", 55);
                ClsCommon.AddColumnText(dataGridView1, "Feedback Stock for Power Generation", 55);
                ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
                ClsCommon.AddColumnText(dataGridView1, "EDIT");

                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[6].Visible = false;

                ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
                ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);

                dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
                dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            // Layout 3 adds a check box column at 5 for trademark registration. This puts Delete
            // at 6 and the hidden EDIT column at 7, which also receives the 100-pixel minimum.
            if (type == 3)
            {
                ClsCommon.AddColumnText(dataGridView1, "Unid", 10);
                ClsCommon.AddColumnText(dataGridView1, "Sr.No", 10);
                ClsCommon.AddColumnText(dataGridView1, "Code", 8);
                ClsCommon.AddColumnText(dataGridView1, "Trade Mark", 75);
                ClsCommon.AddColumnText(dataGridView1, "ISI Mark", 55);
                ClsCommon.AddColumnChkBox(dataGridView1, "Reg.Under Trademark act 1999,if Yes attach certificate");
                ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
                ClsCommon.AddColumnText(dataGridView1, "EDIT");

                dataGridView1.Columns[0].Visible = false;
                dataGridView1.Columns[7].Visible = false;

                ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
                ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);

                dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
                dataGridView1.Columns[dataGridView1.Columns.Count - 1].MinimumWidth = 100;
                dataGridView1.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }
    }
}
