/*
 * Edits two kinds of per-return rows kept in tblcopmtaxordeduction, told apart by cGrdType:
 * 'GrdComptTax' rows in the computation-of-tax grid and 'GrdDeductions' rows in the deductions
 * grid, all keyed by Program.nCodeNo, cFinYear, EReturnID as the period, and nOfficeID. Load shows
 * one grid according to vType, builds its columns with a Design method and loads its rows with
 * FillGridCompTax, which also picks its grid by vType. Starting an edit switches the buttons to
 * Save/Cancel, and CellValueChanged marks the row in a hidden last column and recomputes the
 * derived column; CmdSave_Click then rewrites marked rows by delete and insert. The import buttons
 * work on the database directly: they total source tables per commodity, insert or update rows,
 * then reload the grid. CheckComm lets the sales and purchase imports file period-level
 * commodities under the matching period-17 commodity rows that the grids' commodity list is built
 * from.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace CYLAVIK.Forms
{
    public partial class FrmCompTaxAndDeductions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Scratch table shared by Load, both Design methods and the F1, F2 and purchase imports;
        /// each assignment replaces it. A control bound to it keeps the table it was given, so
        /// later reassignment does not change that control's data.
        /// </summary>
        DataTable DT = new DataTable();
        /// <summary>
        /// Connection helper for the handlers. FillGridCompTax and FillPeriod create their own
        /// local instances instead.
        /// </summary>
        DbConnection Con = new DbConnection();
        /// <summary>
        /// Return period id given to the int constructor. Load copies it into Program.EReturnID
        /// with Convert.ToInt16, which throws for values outside the short range.
        /// </summary>
        private int Cb;
        /// <summary>
        /// The caller sets this before Show. "CTAX" shows the computation grid; any other value
        /// shows deductions, and the sales import acts only on "DEDUCTION", which Deductions sets.
        /// </summary>
        public static string vType;
        /// <summary>
        /// Leaves Cb at 0, so Load sets Program.EReturnID to 0 and every query then filters on
        /// period 0.
        /// </summary>
        public FrmCompTaxAndDeductions()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Cb is set here, and Load, which reads it, runs only later when the form is shown.
        /// </summary>
        public FrmCompTaxAndDeductions(int nValue)
        {
            Cb = nValue;
            InitializeComponent();
        }

        /// <summary>
        /// The period is published first because every query in this class, including those in
        /// FillGridCompTax and the import handlers, filters on Program.EReturnID rather than on Cb.
        /// </summary>
        private void FrmCompTaxAndDeductions_Load(object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            Program.EReturnID = System.Convert.ToInt16(Cb);
            // Only the exact string "CTAX" selects the computation grid; null or any other value
            // takes the deductions branch.
            if (vType == "CTAX")
            {
                GrdComputationoftax.Visible = true;
                GrpDeductions.Visible = false;

                // The columns must exist before FillGridCompTax writes cells by column index.
                DesignGridComp(GrdCompOfTax);
                FillGridCompTax();
            }
            else
            {
                GrdComputationoftax.Visible = false;
                GrpDeductions.Visible = true;

                // The position of each item matters: FillPeriod treats index 0 as monthly ids
                // 1–12, index 1 as quarterly ids 13–16 and index 2 as id 17.
                cmbPeriod.Items.Insert(0, "Monthly");
                cmbPeriod.Items.Insert(1, "Quarterly");
                cmbPeriod.Items.Insert(2, "Annual");

                // Initial list for CmbSPeriod: the distinct periods that have rows in
                // tblrpentrytax for this dealer and year, named through tbllistfill. It is
                // replaced when FillPeriod binds a new list.
                DT = Con.Execute("Select distinct cName,nPeriod from tblrpentrytax left join tbllistfill on nPeriod=nID and cType='Period' where nCodeNo=" + Program.nCodeNo + " and nFinYear =" + Program.cFinYear + " order by nPeriod", "Period");

                CmbSPeriod.DataSource = DT;
                CmbSPeriod.ValueMember = "nPeriod";
                CmbSPeriod.DisplayMember = "cName";

                // Looks up the return's period as a 'Period' entry; a missing row gives null,
                // which becomes an empty string before ClsCommon.val. The id range picks the
                // period kind: for example, EReturnID 14 falls in 13–16 and selects Quarterly, and
                // 17 selects Annual.
                string srecID = Con.ExecuteResult("Select nID From tbllistfill Where cType ='Period' and nid = '" + Program.EReturnID + "'");
                if (ClsCommon.val(srecID ?? "") <= 12 && ClsCommon.val(srecID ?? "") > 0)
                {
                    // Setting Text on a DropDownList combo selects the matching item, which also
                    // raises cmbPeriod_SelectedValueChanged.
                    cmbPeriod.Text = "Monthly";
                }
                else if (ClsCommon.val(srecID ?? "") <= 16 && ClsCommon.val(srecID ?? "") > 12)
                {
                    cmbPeriod.Text = "Quarterly";
                }
                else if (ClsCommon.val(srecID ?? "") == 17)
                {
                    cmbPeriod.Text = "Annual";
                }
                DesignGridDeductions(GrdDeductions);
                FillGridCompTax();
                // With no kind chosen (index -1), CmbSPeriod keeps the tblrpentrytax list bound
                // above. Otherwise it gets the tbllistfill periods of that kind.
                if (cmbPeriod.SelectedIndex >= 0)
                {
                    FillPeriod(cmbPeriod.SelectedIndex);
                }
                // Selects the return's own period in whichever list CmbSPeriod now holds.
                ClsCommon.SetSelectedValue(CmbSPeriod, Program.EReturnID);
            }
            // In the CTAX branch CmbSPeriod has no data source here, because only the deductions
            // branch binds it.
            ClsCommon.SetSelectedValue(CmbSPeriod, Program.EReturnID);
        }

        /// <summary>
        /// Exit doubles as Cancel. CellBeginEdit on either grid renames it "&amp;Cancel"; this
        /// handler either leaves that mode or, when the text is "&lt;&lt;Back", moves on to the
        /// return detail form.
        /// </summary>
        private void CmdExit_Click(object sender, System.EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                CmdExit.Text = "<<Back";
                CmdSave.Enabled = false;
            }
            else
            {
                // FrmDetailOfEntrytax.vType is a static field, so it is set before Show raises
                // that form's Load event.
                FrmDetailOfEntrytax fd = new FrmDetailOfEntrytax();
                FrmDetailOfEntrytax.vType = "RDetail";
                fd.Text = "Return Detail";
                fd.MdiParent = Program.Fm;
                ClsCommon.CloseAllForm(fd);
                fd.Show();
                // CloseAllForm has closed this form, whose grids are not refilled: Mono's disposed grid whose current
                // cell was on the new row (as after a Delete) takes the next added row for its new row, whose cells read
                // back empty, so each write raised CellValueChanged again, which recursed and ended the program.
                return;
            }
            // Cancel rebuilds both grids, which discards any unsaved edits.
            DesignGridComp(GrdCompOfTax);
            DesignGridDeductions(GrdDeductions);
            // FillGridCompTax reloads only the grid chosen by vType, from the saved rows. The
            // other grid is left with its columns and no rows.
            FillGridCompTax();
        }


        /// <summary>
        /// The parameter hides the field of the same name, and callers pass that field. Rows are
        /// cleared before columns, and the columns are added in a fixed order whose indexes the
        /// rest of the class uses: 0 hidden nRecID, 1 serial, 2 commodity, 3 total purchase, 4
        /// tax-paid purchase value, 5 transferee-liability value, 6 taxable value, 7 rate, 8 tax
        /// amount, 9 delete button, 10 hidden edit flag.
        /// </summary>
        private void DesignGridComp(DataGridView GrdCompOfTax)
        {

            GrdCompOfTax.RowHeadersVisible = false;
            GrdCompOfTax.ColumnHeadersVisible = true;
            GrdCompOfTax.Rows.Clear();
            GrdCompOfTax.Columns.Clear();

            ClsCommon.AddColumnText(GrdCompOfTax, "Unid");
            ClsCommon.AddColumnText(GrdCompOfTax, "Sr.No.");
            // The commodity choices are the period-17 rows of tblcommoditydetails for this dealer
            // and year, shown as "(rate+addRate)name" with nRecID as the value.
            DT = Con.Execute("select Concat('(', GI.cRate,'+',GI.cAddRate,')',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From  tblcommoditydetails GI " +
" left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and  nPeriod = '17' ", "DATA");
            ClsCommon.AddColumnCombo(GrdCompOfTax, "Name of Commodity", DT, "CNAME", "cCommID");

            ClsCommon.AddColumnText(GrdCompOfTax, "Total Purchase Including Expenses*");
            ClsCommon.AddColumnText(GrdCompOfTax, "Purchase Value On Which Tax been Paid at Preceding Stage");
            ClsCommon.AddColumnText(GrdCompOfTax, "Purchase Value On Which Tax Liability is that of Transferee");
            ClsCommon.AddColumnText(GrdCompOfTax, "Taxable Value");
            ClsCommon.AddColumnText(GrdCompOfTax, "Rate Of Tax");
            ClsCommon.AddColumnText(GrdCompOfTax, "Amount of Tax");
            ClsCommon.AddColumnDelBtn(GrdCompOfTax, "Delete");
            ClsCommon.AddColumnText(GrdCompOfTax, "Edit");

            // Column 0 holds the database nRecID and column 10 the edit flag. Both stay hidden,
            // but save and delete read them.
            GrdCompOfTax.Columns[0].Visible = false;
            GrdCompOfTax.Columns[10].Visible = false;


            // Widths are fractions of the grid's width at the time of the call, converted by
            // Convert.ToInt16, which rounds to the nearest value: at 895 pixels, 0.06 × 895 = 53.7
            // gives 54. The fractions add up to 1.46, so the columns extend past the grid's width.
            GrdCompOfTax.Columns[1].Width = System.Convert.ToInt16(0.06 * GrdCompOfTax.Width);
            GrdCompOfTax.Columns[2].Width = System.Convert.ToInt16(0.25 * GrdCompOfTax.Width);
            GrdCompOfTax.Columns[3].Width = System.Convert.ToInt16(0.25 * GrdCompOfTax.Width);
            GrdCompOfTax.Columns[4].Width = System.Convert.ToInt16(0.25 * GrdCompOfTax.Width);
            GrdCompOfTax.Columns[5].Width = System.Convert.ToInt16(0.25 * GrdCompOfTax.Width);
            GrdCompOfTax.Columns[6].Width = System.Convert.ToInt16(0.1 * GrdCompOfTax.Width);
            GrdCompOfTax.Columns[7].Width = System.Convert.ToInt16(0.1 * GrdCompOfTax.Width);
            GrdCompOfTax.Columns[8].Width = System.Convert.ToInt16(0.1 * GrdCompOfTax.Width);
            GrdCompOfTax.Columns[9].Width = System.Convert.ToInt16(0.1 * GrdCompOfTax.Width);

            // Column 6 is written by GrdCompOfTax_CellValueChanged and column 1 is the serial
            // number, so both are passed to GrdReadOnlyCol.
            ClsCommon.GrdReadOnlyCol(GrdCompOfTax, 6, true);
            ClsCommon.GrdReadOnlyCol(GrdCompOfTax, 1, true);
            ClsCommon.SetFontBold(GrdCompOfTax, DataGridViewContentAlignment.MiddleCenter);

            GrdCompOfTax.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            GrdCompOfTax.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdCompOfTax.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdCompOfTax.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdCompOfTax.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdCompOfTax.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdCompOfTax.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdCompOfTax.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }

        /// <summary>
        /// Same structure as DesignGridComp, with twelve columns: 0 hidden nRecID, 1 serial, 2
        /// commodity, 3–5 value, VAT and rebate on the purchase side, 6–8 the same three on the
        /// sales side, 9 total rebate, 10 delete button, 11 hidden edit flag. The database field
        /// names do not follow these headers; the mapping is in CmdSave_Click.
        /// </summary>
        private void DesignGridDeductions(DataGridView GrdDeductions)
        {

            GrdDeductions.RowHeadersVisible = false;
            GrdDeductions.ColumnHeadersVisible = true;
            GrdDeductions.Rows.Clear();
            GrdDeductions.Columns.Clear();
            ClsCommon.AddColumnText(GrdDeductions, "Unid");
            ClsCommon.AddColumnText(GrdDeductions, "Sr.No.");
            // Same period-17 commodity list as the computation grid. The deductions imports store
            // ids that CheckComm returns from this set of rows.
            DT = Con.Execute("select Concat('(', GI.cRate,'+',GI.cAddRate,')',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From  tblcommoditydetails GI " +
            " left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "'  and nPeriod = '17' ", "DATA");
            ClsCommon.AddColumnCombo(GrdDeductions, "Name of Commodity", DT, "CNAME", "cCommID");

            ClsCommon.AddColumnText(GrdDeductions, "Value of Goods");
            ClsCommon.AddColumnText(GrdDeductions, "Vat Charged in Invoice");
            ClsCommon.AddColumnText(GrdDeductions, "Amount of Rebate Admissible*");
            ClsCommon.AddColumnText(GrdDeductions, "Value of Goods");
            ClsCommon.AddColumnText(GrdDeductions, "Vat Charged in Invoice");
            ClsCommon.AddColumnText(GrdDeductions, "Amount of Rebate Admissible*");
            ClsCommon.AddColumnText(GrdDeductions, "Total of Rebate Admissible");
            ClsCommon.AddColumnDelBtn(GrdDeductions, "Delete");
            ClsCommon.AddColumnText(GrdDeductions, "Edit");
            GrdDeductions.Columns[0].Visible = false;
            GrdDeductions.Columns[11].Visible = false;


            // Fractions of the current width, rounded by Convert.ToInt16. They add up to 1.15, and
            // the delete button column keeps its default width.
            GrdDeductions.Columns[1].Width = System.Convert.ToInt16(0.06 * GrdDeductions.Width);
            GrdDeductions.Columns[2].Width = System.Convert.ToInt16(0.25 * GrdDeductions.Width);
            GrdDeductions.Columns[3].Width = System.Convert.ToInt16(0.12 * GrdDeductions.Width);
            GrdDeductions.Columns[4].Width = System.Convert.ToInt16(0.15 * GrdDeductions.Width);
            GrdDeductions.Columns[5].Width = System.Convert.ToInt16(0.15 * GrdDeductions.Width);
            GrdDeductions.Columns[6].Width = System.Convert.ToInt16(0.12 * GrdDeductions.Width);
            GrdDeductions.Columns[7].Width = System.Convert.ToInt16(0.1 * GrdDeductions.Width);
            GrdDeductions.Columns[8].Width = System.Convert.ToInt16(0.1 * GrdDeductions.Width);
            GrdDeductions.Columns[9].Width = System.Convert.ToInt16(0.1 * GrdDeductions.Width);

            // Column 9 is derived in GrdDeductions_CellValueChanged, so it is passed to
            // GrdReadOnlyCol along with the serial column.
            ClsCommon.GrdReadOnlyCol(GrdDeductions, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdDeductions, 9, true);

            ClsCommon.SetFontBold(GrdDeductions, DataGridViewContentAlignment.MiddleCenter);
            GrdDeductions.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            GrdDeductions.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdDeductions.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdDeductions.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdDeductions.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdDeductions.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdDeductions.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdDeductions.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdDeductions.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private void GrdCompOfTax_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Numeric columns 3, 4, 5 and 8 are rounded to two decimals, so 12.3456 becomes 12.35;
            // column 7, the rate, keeps what was typed. The write raises CellValueChanged, which
            // recomputes column 6.
            if (GrdCompOfTax.CurrentCell.ColumnIndex == 5 || GrdCompOfTax.CurrentCell.ColumnIndex == 8 || GrdCompOfTax.CurrentCell.ColumnIndex == 4 || GrdCompOfTax.CurrentCell.ColumnIndex == 3)
            {
                GrdCompOfTax[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdCompOfTax[e.ColumnIndex, e.RowIndex].Value)), 2);
            }
            // Column 3 is the column that CmdSave_Click requires to be non-empty before it saves a
            // row.
            ClsCommon.CheckFields("3", e.RowIndex, GrdCompOfTax);
        }

        /// <summary>
        /// Column 9 is the delete button. Header clicks (row -1) and the last row, which is the
        /// grid's blank new row when adding rows is allowed, are ignored.
        /// </summary>
        private void GrdCompOfTax_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

            if (e.ColumnIndex == 9 && GrdCompOfTax.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
            {
                if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The database row is found by the nRecID in hidden column 0, passed as a
                    // parameter, and limited to this return's GrdComptTax rows. The grid row is
                    // then removed and SetReIndex is run on column 1.
                    Con.Execute("Delete From tblcopmtaxordeduction where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nPeriod ='" + Program.EReturnID + "' and cGrdType = 'GrdComptTax' and nOfficeID = " + Program.nOfficeID + " and nRecID = ? ", new object[] { GrdCompOfTax[0, e.RowIndex].Value });
                    GrdCompOfTax.Rows.RemoveAt(e.RowIndex);
                    ClsCommon.SetReIndex(GrdCompOfTax, 1, 0);
                }
            }
        }

        /// <summary>
        /// Key filter that both EditingControlShowing handlers attach to the text editor of numeric
        /// cells; vType decides which grid's current cell is checked.
        /// </summary>
        private void txtEdit_KeyPress1(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (vType == "CTAX")
            {

                // Once the cell's text already has 14 characters, every key except backspace (8)
                // is swallowed. Otherwise digits 48–57, '.' (46) and backspace pass, and any other
                // key shows a message and is swallowed, so typing "12a" leaves "12".
                if (GrdCompOfTax.Rows[GrdCompOfTax.CurrentCell.RowIndex].Cells[GrdCompOfTax.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
                else if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 46 && e.KeyChar != 8)
                {

                    MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }
            else
            {
                // Same rules, applied to the deductions grid's current cell.
                if (GrdDeductions.Rows[GrdDeductions.CurrentCell.RowIndex].Cells[GrdDeductions.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
                else if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 46 && e.KeyChar != 8)
                {

                    MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Handled = true;
                }
                else
                {
                    e.Handled = false;
                }
            }

        }

        /// <summary>
        /// DataGridView reuses its text editing control between cells, so the handler is detached
        /// first and reattached only for numeric columns 3, 4, 5, 7 and 8; without the detach, each
        /// edit would add another subscription. The base-type test lets the text box editor through
        /// and skips the commodity combo.
        /// </summary>
        private void GrdCompOfTax_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox t = (TextBox)e.Control as TextBox;
                t.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress1);
                if (GrdCompOfTax.CurrentCell.ColumnIndex == 3 || GrdCompOfTax.CurrentCell.ColumnIndex == 4 || GrdCompOfTax.CurrentCell.ColumnIndex == 5 || GrdCompOfTax.CurrentCell.ColumnIndex == 7 || GrdCompOfTax.CurrentCell.ColumnIndex == 8)
                {
                    t.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress1);
                }
            }
        }

        private void CmdSave_Click(object sender, System.EventArgs e)
        {
            // Nothing is written unless Program.CheckLock returns true.
            if (!Program.CheckLock())
                return;
            double nID = 0;
            if (vType == "CTAX")
            {
                // The loop also visits the blank new row, whose empty column 3 keeps it out. A row
                // is written only when column 3 has a value and column 10 holds "1", as set by
                // GrdCompOfTax_CellValueChanged.
                for (int i = 0; i < GrdCompOfTax.Rows.Count; i++)
                {

                    if (Convert.ToString(GrdCompOfTax[3, i].Value) != "" && Convert.ToString(GrdCompOfTax.Rows[i].Cells[10].Value) == "1")
                    {
                        if (Convert.ToString(GrdCompOfTax[0, i].Value) == "")
                        {
                            // A row with no stored nRecID gets max+1 over the whole table, read
                            // just before its own insert, so two new rows saved in one pass get
                            // consecutive ids, such as 41 and 42 after a maximum of 40.
                            nID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcopmtaxordeduction"));
                        }
                        else
                        {
                            nID = Convert.ToInt32(GrdCompOfTax[0, i].Value);
                        }
                        // Replaces by delete then insert. For an existing id, this removes the old
                        // record so the insert does not duplicate it; for a new id, it matches
                        // nothing.
                        Con.ExecuteResult("Delete From  tblcopmtaxordeduction Where nCodeNo =" + Program.nCodeNo + "  and nRecID=" + nID + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.EReturnID + " and cGrdType ='GrdComptTax' and nRecID = " + nID + " and nOfficeID = " + Program.nOfficeID + " ");
                        // Grid columns 2, 3, 4, 5, 7 and 8 go to nCommID, nTotPur, nPurValuePS,
                        // nPurValueLT, cRate and nAmtOfTax, each through ClsCommon.val. Column 6,
                        // the taxable value, is not stored; it is derived again when the grid is
                        // filled.
                        Con.Execute("INSERT INTO tblcopmtaxordeduction(nRecID,nCodeNo,nFinYear,nPeriod,nOfficeID,cGrdType,nCommID,nTotPur,nPurValuePS,nPurValueLT,cRate,nAmtOfTax) values ( '" + nID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.EReturnID + "','" + Program.nOfficeID + "','GrdComptTax','" + ClsCommon.val(Convert.ToString(GrdCompOfTax[2, i].Value)) + "','" +
                                    ClsCommon.val(Convert.ToString(GrdCompOfTax[3, i].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdCompOfTax[4, i].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdCompOfTax[5, i].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdCompOfTax[7, i].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdCompOfTax[8, i].Value)) + "')");
                        GrdCompOfTax.Rows[i].Cells[10].Value = "";
                        // The id is written back, so a later save of this row replaces the same
                        // record instead of adding another.
                        GrdCompOfTax.Rows[i].Cells[0].Value = nID;

                    }

                }
            }
            else
            {
                for (int i = 0; i < GrdDeductions.Rows.Count; i++)
                {
                    // A deduction row needs both rebate columns, 5 and 8, filled as well as "1" in
                    // column 11.
                    if (Convert.ToString(GrdDeductions[5, i].Value) != "" && Convert.ToString(GrdDeductions[8, i].Value) != "" && Convert.ToString(GrdDeductions.Rows[i].Cells[11].Value) == "1")
                    {
                        if (Convert.ToString(GrdDeductions[0, i].Value) == "")
                        {
                            nID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcopmtaxordeduction"));
                        }
                        else
                        {
                            nID = Convert.ToInt32(GrdDeductions[0, i].Value);
                        }
                        Con.ExecuteResult("Delete From  tblcopmtaxordeduction Where nCodeNo =" + Program.nCodeNo + "  and nRecID=" + nID + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.EReturnID + "  and cGrdType ='GrdDeductions' and nRecID = " + nID + " and nOfficeID = " + Program.nOfficeID + " ");
                        // Columns 2–8 go to nCommID, nTotPur, nPurValuePS, nPurValueLT, nAmtOfTax,
                        // nValueofGoods and nVatInvoice. Column 9, the total, is left out because
                        // it is recomputed on fill.
                        Con.Execute("INSERT INTO tblcopmtaxordeduction(nRecID,nCodeNo,nFinYear,nPeriod,nOfficeID,cGrdType,nCommID,nTotPur,nPurValuePS,nPurValueLT,nAmtOfTax,nValueofGoods,nVatInvoice) values ( '" + nID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.EReturnID + "','" + Program.nOfficeID + "','GrdDeductions','" + ClsCommon.val(Convert.ToString(GrdDeductions[2, i].Value)) + "','" +
                                  ClsCommon.val(Convert.ToString(GrdDeductions[3, i].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdDeductions[4, i].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdDeductions[5, i].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdDeductions[6, i].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdDeductions[7, i].Value)) + "','" + ClsCommon.val(Convert.ToString(GrdDeductions[8, i].Value)) + "')");
                        GrdDeductions.Rows[i].Cells[11].Value = "";
                        GrdDeductions.Rows[i].Cells[0].Value = nID;
                    }
                }
            }

            // The designer sets this button's text to "&Save", so after saving the buttons return
            // to browsing mode.
            if (CmdSave.Text == "&Save")
            {
                CmdSave.Enabled = false;
                CmdExit.Text = "<<Back";

            }
        }

        /// <summary>
        /// Loads whichever grid vType selects from this return's saved rows, ordered by nRecID.
        /// Each cell write raises that grid's CellValueChanged, so loaded rows also get the flag
        /// "1" and their derived column.
        /// </summary>
        private void FillGridCompTax()
        {
            DbConnection Con = new DbConnection();
            DataTable dt = new DataTable();
            // Resets the MySQL user variable @a, which the select below increments to number the
            // rows 1, 2, 3 in the Sr column. User variables last for a connection session, so the
            // numbering depends on both statements reaching the same session through this local
            // Con.
            Con.Execute("select @a :=0");
            if (vType == "CTAX")
            {
                // Rows are cleared first so that each row added below lands at index i.
                GrdCompOfTax.Rows.Clear();
                dt = Con.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,b.nRecId as `CommId` ,a.nTotPur as `nTotPur`,a.nPurValuePS  as `nPurValuePS`,a.nPurValueLT  as `nPurValueLT`,a.cRate as `cRate`, nAmtOfTax as`nAmtOfTax` from tblcopmtaxordeduction as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId  Where  a.nCodeNo=" + Program.nCodeNo +
                " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.EReturnID + " and  a.cGrdType ='GrdComptTax' and a.nOfficeID = " + Program.nOfficeID + " order By a.nRecid ", "DATA");
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        GrdCompOfTax.Rows.Add(1);
                        GrdCompOfTax[0, i].Value = dt.Rows[i]["nrID"];
                        GrdCompOfTax[1, i].Value = dt.Rows[i]["Sr"];
                        GrdCompOfTax[2, i].Value = dt.Rows[i]["CommID"];
                        // nTotPur is converted to a string and the other values are stored as
                        // returned. A database null reads back as "" through Convert.ToString,
                        // which the save and derive checks treat as empty.
                        GrdCompOfTax[3, i].Value = dt.Rows[i]["nTotPur"].ToString();
                        GrdCompOfTax[4, i].Value = dt.Rows[i]["nPurValuePS"];
                        GrdCompOfTax[5, i].Value = dt.Rows[i]["nPurValueLT"];
                        GrdCompOfTax[7, i].Value = dt.Rows[i]["cRate"];
                        GrdCompOfTax[8, i].Value = dt.Rows[i]["nAmtOfTax"];
                    }
                }
                // SetReIndex is run on column 1 after loading, as GrdCompOfTax_RowsAdded also does
                // for each added row.
                ClsCommon.SetReIndex(GrdCompOfTax, 1);
            }
            else
            {
                GrdDeductions.Rows.Clear();
                dt = Con.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,b.nRecId as `CommId` ,a.nTotPur as `nTotPur`,a.nPurValuePS  as `nPurValuePS`,a.nPurValueLT  as `nPurValueLT`, nAmtOfTax as`nAmtOfTax`,nValueofGoods as `nValueofGoods`,nVatInvoice as `nVatInvoice` from tblcopmtaxordeduction as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where  a.nCodeNo=" + Program.nCodeNo +
                " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.EReturnID + " and  a.cGrdType ='GrdDeductions' and a.nOfficeID = " + Program.nOfficeID + " order By a.nRecid ", "DATA");
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        GrdDeductions.Rows.Add(1);
                        GrdDeductions[0, i].Value = dt.Rows[i]["nrID"];
                        GrdDeductions[1, i].Value = dt.Rows[i]["Sr"];
                        GrdDeductions[2, i].Value = dt.Rows[i]["CommID"];
                        // Reverse of the mapping in CmdSave_Click's deductions branch. Column 9 is
                        // left for GrdDeductions_CellValueChanged to fill.
                        GrdDeductions[3, i].Value = dt.Rows[i]["nTotPur"].ToString();
                        GrdDeductions[4, i].Value = dt.Rows[i]["nPurValuePS"];
                        GrdDeductions[5, i].Value = dt.Rows[i]["nPurValueLT"];
                        GrdDeductions[6, i].Value = dt.Rows[i]["nAmtOfTax"];
                        GrdDeductions[7, i].Value = dt.Rows[i]["nValueofGoods"];
                        GrdDeductions[8, i].Value = dt.Rows[i]["nVatInvoice"];
                    }
                }
                ClsCommon.SetReIndex(GrdDeductions, 1);
            }

        }

        /// <summary>
        /// Starting any edit enters edit mode: Save is enabled and Exit becomes Cancel.
        /// CmdExit_Click and CmdSave_Click reset both.
        /// </summary>
        private void GrdCompOfTax_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {

            CmdExit.Text = "&Cancel";
            CmdSave.Enabled = true;

        }

        /// <summary>
        /// Runs for each added row, including every Rows.Add(1) in FillGridCompTax and rows the
        /// user starts.
        /// </summary>
        private void GrdCompOfTax_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdCompOfTax, 1);
        }

        private void GrdDeductions_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // All six value columns, 3–8, are rounded to two decimals. The write raises
            // CellValueChanged, which recomputes column 9.
            if (GrdDeductions.CurrentCell.ColumnIndex == 3 || GrdDeductions.CurrentCell.ColumnIndex == 4 || GrdDeductions.CurrentCell.ColumnIndex == 5 || GrdDeductions.CurrentCell.ColumnIndex == 6 || GrdDeductions.CurrentCell.ColumnIndex == 7 || GrdDeductions.CurrentCell.ColumnIndex == 8)
            {
                GrdDeductions[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdDeductions[e.ColumnIndex, e.RowIndex].Value)), 2);
            }
            // Columns 5 and 8 are the two columns CmdSave_Click requires for a deduction row.
            ClsCommon.CheckFields("5,8", e.RowIndex, GrdDeductions);
        }

        private void GrdDeductions_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdDeductions, 1);
        }

        private void GrdDeductions_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox t = (TextBox)e.Control as TextBox;
                t.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress1);
                // Numeric filter for columns 3–8. Column 9 is read-only, and column 2 uses a combo
                // editor.
                if (GrdDeductions.CurrentCell.ColumnIndex == 3 || GrdDeductions.CurrentCell.ColumnIndex == 4 || GrdDeductions.CurrentCell.ColumnIndex == 5 || GrdDeductions.CurrentCell.ColumnIndex == 6 || GrdDeductions.CurrentCell.ColumnIndex == 7 || GrdDeductions.CurrentCell.ColumnIndex == 8)
                {
                    t.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress1);
                }
            }
        }

        private void GrdDeductions_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 10 is the delete button here; the header row and the blank new row are
            // ignored.
            if (e.ColumnIndex == 10 && GrdDeductions.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
            {
                if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Limited to this return's GrdDeductions rows and matched on the nRecID in
                    // hidden column 0.
                    Con.Execute("Delete From tblcopmtaxordeduction where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nPeriod ='" + Program.EReturnID + "' and cGrdType = 'GrdDeductions' and nOfficeID = " + Program.nOfficeID + " and nRecID = ? ", new object[] { GrdDeductions[0, e.RowIndex].Value });
                    GrdDeductions.Rows.RemoveAt(e.RowIndex);
                    ClsCommon.SetReIndex(GrdDeductions, 1, 0);
                }
            }
        }

        /// <summary>
        /// Same edit-mode switch as GrdCompOfTax_CellBeginEdit.
        /// </summary>
        private void GrdDeductions_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            CmdExit.Text = "&Cancel";
            CmdSave.Enabled = true;
        }

        /// <summary>
        /// Opens the annexure list for this return as an MDI child. "LISTPUR" is the same string
        /// that CmdImportF1_Click filters cFrmType on.
        /// </summary>
        private void CmdAnnexuerF1_Click(object sender, EventArgs e)
        {
            FrmAnnexureF1F2 F = new FrmAnnexureF1F2((int)Program.EReturnID);
            FrmAnnexureF1F2.vType = "LISTPUR";
            F.Text = "List of Tax Paid Purchases";
            F.MdiParent = Program.Fm;
            ClsCommon.CloseAllForm(F);
            F.Show();

        }

        /// <summary>
        /// "LISTSALE" is the same string that CmdImportF2_Click filters cFrmType on.
        /// </summary>
        private void CmdAnnexureF2_Click(object sender, EventArgs e)
        {
            FrmAnnexureF1F2 F = new FrmAnnexureF1F2((int)Program.EReturnID);
            FrmAnnexureF1F2.vType = "LISTSALE";
            F.Text = "List of Sales/Transfer on Which Tax Liability is That of The Purchaser/Transfer";
            F.MdiParent = Program.Fm;
            ClsCommon.CloseAllForm(F);
            F.Show();

        }

        private void CmdImportSale_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            DataTable dtPre = new DataTable();
            // Runs only when vType is exactly "DEDUCTION"; with any other value the button does
            // nothing.
            if (vType == "DEDUCTION")
            {
                if (System.Windows.Forms.MessageBox.Show("Are You Sure...????  You want to Import Data !" + "\n" + "After Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No)
                    return;

                // temp1 is a staging table. It collects sales totals from two sources (interstate
                // sales and commission-agent sales) so they can be summed per commodity in one
                // grouping below. It is this session's own and starts empty, so rows left by an
                // import that stopped, or staged by another user, are not summed in. It is
                // dropped at the end of this method.
                Con.Execute("drop temporary table if exists temp1");
                Con.Execute("create temporary table temp1(nperiod int(11),commid int(11),nNetSale double,Taxcollected double,nReturnID int(11))");
                // Two grouped selects are stacked with UNION: interstate sales of the
                // 'SaleNonVatGoods' and 'SaleVatGoods' kinds, and commission-agent rows marked
                // 'SALE'. Each is totalled per commodity detail id for this return's period and
                // office.
                dtPre = Con.Execute(" insert into temp1 Select a.nPeriod,COM.nRecId as `CommId` ,SUM(a.nNetSale)  as `nNetSale`,SUM(nTaxCollected) as 'TaxCollected',a.nReturnID from tbltaxinterstatesales  as `a` left join tblcommoditydetails as `COM` ON a.nCommID=COM.nRecId   Where a.nCodeNo ="
                            + Program.nCodeNo + " and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod = '" + Program.EReturnID + "'   and a.nOfficeID = " + Program.nOfficeID + " and  a.cTableid IN('SaleNonVatGoods','SaleVatGoods') Group by COM.nRecId union select TCA.nPeriod,COM.nRecId as `CommId` ,SUM(nNet) as `nNetSale`,SUM(nAmtPaid) as `TaxCollected`,TCA.nReturnID from tblcommagentsalepur as `TCA` left join tblcommoditydetails as `COM` on TCA.nCommID=COM.nRecID left join tblcommoditymaster as `c` ON COM.cCommId=c.nRecId  Where TCA.nCodeNo = " + Program.nCodeNo +
                                    " and TCA.nFinYear=" + Program.cFinYear + " and TCA.nPeriod =" + Program.EReturnID + "   and TCA.nOfficeID = " + Program.nOfficeID + "  and TCA.cTblID = 'SALE' Group by COM.nRecId order by CommId ", "tblpurreg");

                // Sums the staged rows per commodity, so net sales of 1000 from interstate and 200
                // from agents for one commodity become one row of 1200. nPeriod and nReturnID are
                // taken from a row in that group.
                dt = Con.Execute("select nPeriod,commid as`CommId`,SUM(nNetSale) as `nNetSale`,SUM(Taxcollected) as `Taxcollected`,nReturnID from temp1 Group by commid", "TABLE1");

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // CheckComm turns the period-level commodity id into the matching period-17
                    // id, creating that row if needed. It returns 0 when the source id is not
                    // found for that period and return, and 0 is then used as nCommID.
                    int ncom = CheckComm(Convert.ToInt32(dt.Rows[i]["CommId"]), Convert.ToInt16(dt.Rows[i]["nPeriod"]), Convert.ToInt16(dt.Rows[i]["nReturnID"]), Con);
                    // Keeps one deductions row per mapped commodity: a count of 0 leads to an
                    // insert, and any other count leads to an update of the row found by the
                    // select below.
                    if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblcopmtaxordeduction where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + ClsCommon.val(Convert.ToString(ncom)) + "' " +
                    " and cGrdType = 'GrdDeductions'  ")) == 0)
                    {

                        // New ids are max+1 over the whole table, read right before each insert.
                        int npr = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcopmtaxordeduction"));
                        // Net sales goes to nAmtOfTax and tax collected to nValueofGoods, the
                        // fields shown in deductions columns 6 and 7, sales value and VAT charged.
                        Con.Execute("insert into tblcopmtaxordeduction (nRecID,nCodeNo,nFinYear,nPeriod,nOfficeID,cGrdType,nCommID,nAmtOfTax,nValueofGoods) values ( '" + npr + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.EReturnID + "','" + Program.nOfficeID + "','GrdDeductions','" +
                            ClsCommon.val(Convert.ToString(ncom)) + "' ,'" + ClsCommon.val(dt.Rows[i][2].ToString()) + "' ,'" + ClsCommon.val(dt.Rows[i][3].ToString()) + "')");
                    }
                    else
                    {
                        int npr = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblcopmtaxordeduction where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + ClsCommon.val(Convert.ToString(ncom)) + "' " +
                        "   and cGrdType = 'GrdDeductions' "));
                        // Overwrites only these two fields with the new totals and leaves the
                        // purchase and rebate fields as they were, so importing twice gives the
                        // same values.
                        Con.Execute("UPDATE tblcopmtaxordeduction SET nAmtOfTax ='" + dt.Rows[i]["nNetSale"] + "',nValueofGoods ='" + dt.Rows[i]["TaxCollected"] + "'  where  nRecID=" + npr + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'   and cGrdType = 'GrdDeductions' ");
                    }
                }
                // Rebuilding the columns reloads the commodity list, so period-17 rows that
                // CheckComm created are in it before the rows that refer to them are filled.
                DesignGridDeductions(GrdDeductions);
                FillGridCompTax();
                Con.Execute("Drop Table temp1");
            }
        }

        /// <summary>
        /// Rebinds CmbSPeriod to the tbllistfill periods of one kind: 0 gives ids 1–12, 1 gives
        /// 13–16 and 2 gives 17. Any other value binds the new empty table, which leaves the list
        /// empty.
        /// </summary>
        private void FillPeriod(int ReturnPrdID)
        {
            DbConnection Con = new DbConnection();
            DataTable dt = new DataTable();
            if (ReturnPrdID == 0)
            {
                dt = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 1 and 12", "tbllistfill");
            }
            else if (ReturnPrdID == 1)
            {
                dt = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 13 and 16", "tbllistfill");
            }
            else if (ReturnPrdID == 2)
            {
                dt = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid =17", "tbllistfill");
            }
            CmbSPeriod.DataSource = dt;
            CmbSPeriod.DisplayMember = "cName";
            CmbSPeriod.ValueMember = "nID";
        }

        /// <summary>
        /// cmbPeriod is disabled in the designer, so this runs when Load sets its Text rather than
        /// from the user. Index -1 leaves CmbSPeriod as it is.
        /// </summary>
        private void cmbPeriod_SelectedValueChanged(object sender, EventArgs e)
        {

            if (cmbPeriod.SelectedIndex >= 0)
            {
                FillPeriod(cmbPeriod.SelectedIndex);
            }
        }

        private void CmdImportF1_Click(object sender, EventArgs e)
        {
            // After confirmation, totals Annexure F1 values (cFrmType 'LISTPUR') per commodity
            // into the GrdComptTax rows' nPurValuePS, grid column 4. Unlike the deductions
            // imports, it uses the annexure nCommID as it is, without CheckComm.
            if (System.Windows.Forms.MessageBox.Show("Are You Sure...????  You want to Import Data !", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No)
                return;
            DT = Con.Execute(" Select SP.nCommID as `nCommID`,SUM(SP.nValueofGoods) as `nValueofGoods1`" +
               " From tblannexuref1f2 as SP left join tblcommoditydetails as `COM` ON COM.nRecID=SP.nCommID" +
               " left join tblcommoditymaster as `MAS` on MAS.nRecID=SP.nCommID" +
               " Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear +
               " and SP.nPeriod =" + Program.EReturnID + " and SP.nOfficeID = " + Program.nOfficeID + " and SP.cFrmType = 'LISTPUR' Group By SP.nCommID, SP.cFrmType " +
               " order By SP.nRecid  ", "tblannexuref1f2");
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // An existing GrdComptTax row for that commodity is updated. Otherwise a new row
                // with max+1 as nRecID is inserted, holding only the commodity and this value.
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblcopmtaxordeduction where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DT.Rows[i]["nCommID"].ToString() + "' " +
                    " and cGrdType = 'GrdComptTax'  ")) == 0)
                {
                    int npr = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcopmtaxordeduction"));
                    Con.Execute("insert into tblcopmtaxordeduction (nRecID,nCodeNo,nFinYear,nPeriod,nOfficeID,cGrdType,nCommID,nPurValuePS) values ( '" + npr + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.EReturnID + "','" + Program.nOfficeID + "','GrdComptTax','" +
                        ClsCommon.val(DT.Rows[i][0].ToString()) + "' ,'" + ClsCommon.val(DT.Rows[i][1].ToString()) + "')");
                }
                else
                {
                    int npr = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblcopmtaxordeduction where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DT.Rows[i]["nCommID"].ToString() + "' " +
                    "   and cGrdType = 'GrdComptTax' "));
                    // Only nPurValuePS is replaced, so the total purchase and other values already
                    // entered stay.
                    Con.Execute("UPDATE tblcopmtaxordeduction SET nPurValuePS ='" + DT.Rows[i]["nValueofGoods1"] + "' where  nRecID=" + npr + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'   and cGrdType = 'GrdComptTax' ");
                }
            }
            // Only the rows are reloaded; the columns and the commodity list are kept.
            FillGridCompTax();
        }

        private void CmdImportF2_Click(object sender, EventArgs e)
        {
            // Same flow as CmdImportF1_Click, for Annexure F2 values (cFrmType 'LISTSALE'),
            // written to nPurValueLT, grid column 5.
            if (System.Windows.Forms.MessageBox.Show("Are You Sure...????  You want to Import Data !", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No)
                return;
            DT = Con.Execute("Select SP.nCommID as `nCommID`,SUM(SP.nValueofGoods) as `nValueofGoods2`" +
                " From tblannexuref1f2 as SP left join tblcommoditydetails as `COM` ON COM.nRecID=SP.nCommID" +
                " left join tblcommoditymaster as `MAS` on MAS.nRecID=SP.nCommID" +
                " Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear +
                " and SP.nPeriod =" + Program.EReturnID + " and SP.nOfficeID = " + Program.nOfficeID + " and  SP.cFrmType = 'LISTSALE' Group By SP.nCommID, SP.cFrmType " +
                " order By SP.nRecid  ", "tblannexuref1f2");
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblcopmtaxordeduction where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DT.Rows[i]["nCommID"].ToString() + "' " +
                    " and cGrdType = 'GrdComptTax'  ")) == 0)
                {
                    int npr = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcopmtaxordeduction"));
                    Con.Execute("insert into tblcopmtaxordeduction (nRecID,nCodeNo,nFinYear,nPeriod,nOfficeID,cGrdType,nCommID,nPurValueLT) values ( '" + npr + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.EReturnID + "','" + Program.nOfficeID + "','GrdComptTax','" +
                        ClsCommon.val(DT.Rows[i][0].ToString()) + "' ,'" + ClsCommon.val(DT.Rows[i][1].ToString()) + "')");
                }
                else
                {
                    int npr = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblcopmtaxordeduction where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DT.Rows[i]["nCommID"].ToString() + "' " +
                    "   and cGrdType = 'GrdComptTax' "));
                    // Only nPurValueLT is replaced, leaving the row's other values as they were.
                    Con.Execute("UPDATE tblcopmtaxordeduction SET nPurValueLT ='" + DT.Rows[i]["nValueofGoods2"] + "' where  nRecID=" + npr + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'   and cGrdType = 'GrdComptTax' ");
                }
            }
            FillGridCompTax();
        }

        private void GrdDeductions_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Any change marks the row dirty so CmdSave_Click writes it. Filling the grid from the
            // database also raises this event. The total (column 9) is not recomputed from its own
            // write (Mono raises this event again for every write, which recursed).
            GrdDeductions[11, e.RowIndex].Value = "1";
            if (e.ColumnIndex != 9 && (Convert.ToString(GrdDeductions[5, e.RowIndex].Value) != "" || Convert.ToString(GrdDeductions[8, e.RowIndex].Value) != ""))
            {
                // Total rebate is the purchase rebate plus the sales rebate: 40 in column 5 and 15
                // in column 8 give 55 in column 9. When both are empty, the total keeps its
                // previous value.
                GrdDeductions[9, e.RowIndex].Value = ClsCommon.val(Convert.ToString(GrdDeductions[5, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdDeductions[8, e.RowIndex].Value));
            }
        }

        private void GrdCompOfTax_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Marks the row dirty for CmdSave_Click. Programmatic fills raise this event too. The
            // taxable value (column 6) is not recomputed from its own write (Mono raises this
            // event again for every write, which recursed).
            GrdCompOfTax[10, e.RowIndex].Value = "1";
            if (e.ColumnIndex != 6 && (Convert.ToString(GrdCompOfTax[3, e.RowIndex].Value) != "" || Convert.ToString(GrdCompOfTax[4, e.RowIndex].Value) != "" || Convert.ToString(GrdCompOfTax[5, e.RowIndex].Value) != ""))
            {
                // Taxable value is the total purchase minus the two excluded values: 1000 in
                // column 3 with 600 in column 4 and 150 in column 5 gives 250. It goes negative
                // when the exclusions exceed the total.
                GrdCompOfTax[6, e.RowIndex].Value = ClsCommon.val(Convert.ToString(GrdCompOfTax[3, e.RowIndex].Value)) - (ClsCommon.val(Convert.ToString(GrdCompOfTax[4, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfTax[5, e.RowIndex].Value)));
            }
        }

        private void CmdImportPur_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Are You Sure...????  You want to Import Data !", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.No)
                return;
            // Tax per purchase line is the sum of two parts, each rounded to 2 places. When
            // nWTIncluded is 1, the amount already contains tax, so each part is amount × rate /
            // (100 + rate + addRate). Otherwise each part is amount × rate / 100. For example,
            // 1050 tax-inclusive at 4+1 gives 40 + 10 = 50, and 1000 tax-exclusive at 4+1 also
            // gives 40 + 10 = 50. The .000001 nudge pushes exact halves like 0.125 up before
            // rounding. The lines are summed per commodity, rate and additional rate, the key on
            // which CheckComm maps them to one annual row.
            DT = Con.Execute("Select a.nPeriod,b.nRecId as `CommId` ,b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nWTIncluded  as `nWTI`,SUM(round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100),2) +round(.000001+if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100),2)) as `Tax`,SUM(a.nAmt)  as `PurAmt`,a.nReturnID as `nReturnID` from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.EReturnID + " and a.nReturnID =" + Program.nReturnID + " and  a.cTableid IN('PURUNREGVATGOODS','PURUNREGNVATGOODS') and a.nOfficeID=" + Program.nOfficeID +
                " group By b.cCommID, b.cRate, b.cAddRate order By a.nRecid ", "DATA");
            // Only unregistered-purchase rows of the two 'PURUNREG...' table ids for
            // Program.nReturnID are read. Each result row is one commodity master id with its rate
            // pair, and its CommId is one detail id from that group, which CheckComm maps onto the
            // matching period-17 row.
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                int ncom = CheckComm(Convert.ToInt32(DT.Rows[i]["CommId"]), Convert.ToInt16(DT.Rows[i]["nPeriod"]), Convert.ToInt16(DT.Rows[i]["nReturnID"]), Con);
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblcopmtaxordeduction where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + ClsCommon.val(Convert.ToString(ncom)) + "'" +
                    " and cGrdType = 'GrdDeductions'")) == 0)
                {
                    int npr = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcopmtaxordeduction"));
                    // The purchase amount goes to nTotPur and the computed tax to nPurValuePS,
                    // shown as the deductions grid's purchase value and VAT in columns 3 and 4.
                    Con.Execute("insert into tblcopmtaxordeduction (nRecID,nCodeNo,nFinYear,nPeriod,nOfficeID,cGrdType,nCommID,nTotPur,nPurValuePS) values ( '" + npr + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.EReturnID + "','" + Program.nOfficeID + "','GrdDeductions','" +
                        ClsCommon.val(Convert.ToString(ncom)) + "' ,'" + ClsCommon.val(DT.Rows[i][6].ToString()) + "' ,'" + ClsCommon.val(DT.Rows[i][5].ToString()) + "')");
                }
                else
                {
                    int npr = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblcopmtaxordeduction where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + ClsCommon.val(Convert.ToString(ncom)) + "' " +
                    "   and cGrdType = 'GrdDeductions' "));
                    // Overwrites the row with the summed figures. Repeating the import gives the
                    // same result rather than doubling.
                    Con.Execute("UPDATE tblcopmtaxordeduction SET nTotPur ='" + DT.Rows[i]["PurAmt"] + "',nPurValuePS ='" + DT.Rows[i]["Tax"] + "'  where  nRecID=" + npr + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.EReturnID + "'  and nOfficeID = '" + Program.nOfficeID + "'   and cGrdType = 'GrdDeductions' ");
                }
            }
            // Rebuilding the columns reloads the commodity list, so period-17 rows that CheckComm
            // created during this import are in it before the rows are filled.
            DesignGridDeductions(GrdDeductions);
            FillGridCompTax();
        }

        /// <summary>
        /// Maps a commodity detail row of some period and return onto the period-17 row of
        /// Program.nReturnID with the same commodity master id, rate and additional rate, and
        /// returns that row's nRecID. For example, detail 88 of period 4 with master 12 at 4+1
        /// returns the id of the period-17 row for 12 at 4+1, creating it if none exists. Returns 0
        /// when the source row is not found.
        /// </summary>
        private int CheckComm(int CommID, int nPeriod, int nReturnID, DbConnection Con)
        {

            DataTable CM = Con.Execute("select * from tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + nPeriod + " and nReturnID = " + nReturnID + "  and nRecID = " + CommID + "", "CM");
            if (CM.Rows.Count == 0)
                return 0;
            DataTable tmpCommDtls = new DataTable();

            // The rates are compared as unquoted numbers, and only the first matching row is used.
            tmpCommDtls = Con.Execute("select * from tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = 17 and nReturnID = " + Program.nReturnID + "  and cCommID = " + CM.Rows[0]["cCommID"] + "  and cRate = " + CM.Rows[0]["cRate"] + "  and cAddRate = " + CM.Rows[0]["cAddRate"] + "", "CM");


            if (tmpCommDtls.Rows.Count > 0)
            {
                return Convert.ToInt32(Convert.ToString(tmpCommDtls.Rows[0]["nRecID"]));
            }
            else
            {
                // A missing annual row is created as a copy of the source row's descriptive
                // fields, with period 17 and the next nRecID, so a later call with the same key
                // finds it instead of adding another.
                int tmpID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails"));

                Con.Execute("insert into tblcommoditydetails( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID , cRate , cTrType , cGdsType , cCommNature , cTradeMark , cISIMark,cAddRate ) values ( '" +
                tmpID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','17','" + Program.nReturnID + "','" + SqlText(CM.Rows[0]["cCommID"]) + "','" + SqlText(CM.Rows[0]["cRate"]) + "','" + SqlText(CM.Rows[0]["cTrType"]) + "','" + SqlText(CM.Rows[0]["cGdsType"]) + "','" + SqlText(CM.Rows[0]["cCommNature"]) + "','" + SqlText(CM.Rows[0]["cTradeMark"]) + "','" + SqlText(CM.Rows[0]["cISIMark"]) + "','" + SqlText(CM.Rows[0]["cAddRate"]) + "')");

                return tmpID;
            }
        }

        /// <summary>
        /// Prepares a value for a single-quoted MySQL string literal by doubling backslashes and
        /// then single quotes, so a'b\c becomes a''b\\c. A null or DBNull value becomes an empty
        /// string through Convert.ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
