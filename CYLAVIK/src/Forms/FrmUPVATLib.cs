/*
 * Lists library documents of four kinds, Acts, Circulars, Notifications and Rules, from the
 * tblvattaxrulesact table in a grid, and opens the selected one. The kind combo and, for circulars
 * and notifications, the year combo and the From/To date boxes pick a cType value. fillruleact
 * loads the plain list whenever a combo changes, while FileSearchFillGrid adds a dd/mm/yyyy date
 * range and a text filter. Every query returns cType and cFileName as the third and fourth
 * columns, which stay in the grid but hidden, so dispKDKWord can turn the current row into a path
 * under the UPVATLib folder beside the executable. Files are shown either through Process.Start or
 * in a KDKWord viewer with matches of the search text highlighted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using KDKWord;
using System.Data;

namespace CYLAVIK.Forms
{
    public partial class FrmUPVATLib : Form
    {
        public FrmUPVATLib()
        {
            InitializeComponent();
        }

        private void FrmUPVATLib_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // The item texts are compared literally by fillruleact, FileSearchFillGrid and the
            // enable logic, so renaming an item here needs the same change in every one of those
            // comparisons.
            CmbSearch.Items.Add("Acts");
            CmbSearch.Items.Add("Circulars");
            CmbSearch.Items.Add("Notification");
            CmbSearch.Items.Add("Rules");
            // Because the index moves from -1 to 0, this raises CmbSearch_SelectedIndexChanged,
            // which toggles the filters and calls fillruleact while CmbSearchYear is still empty;
            // with Acts selected the empty year text is not consulted.
            CmbSearch.SelectedIndex=0;
            // Year texts map to cType suffixes in the queries, e.g. 2011-2012 selects Cir11-12 or
            // NOTI11-12, so each text here must match those comparisons exactly.
            CmbSearchYear.Items.Add("2008-2009");
            CmbSearchYear.Items.Add("2009-2010");
            CmbSearchYear.Items.Add("2010-2011");
            CmbSearchYear.Items.Add("2011-2012");
            CmbSearchYear.Items.Add("2012-2013");
            CmbSearchYear.Items.Add("2013-2014");
            // Raises CmbSearchYear_SelectedIndexChanged, which reloads the grid once more.
            CmbSearchYear.SelectedIndex = 0;
            // Acts and Rules queries ignore year and dates, so those inputs are disabled for them;
            // this matches the rule CmbSearch_SelectedIndexChanged applies on later changes.
            if (CmbSearch.Text == "Acts" || CmbSearch.Text == "Rules")
            {
                CmbSearchYear.Enabled = false;
                TxtFrom.Enabled = false;
                TxtTo.Enabled = false;
            }
            else
            {
                CmbSearchYear.Enabled = true;
                TxtFrom.Enabled = true;
                TxtTo.Enabled = true;
            }
            // Final load for the default Acts type; the two combo handlers above have already
            // filled the grid by this point.
            fillruleact();

        }
        /// <summary>
        /// Chooses one fixed query from the type and year combo texts and binds the result; no date
        /// range or search text is applied here.
        /// </summary>
        private void fillruleact()
        {
            // Stays an empty table with no columns when no branch matches, such as Circulars with
            // 2009-2010, so binding it clears the grid.
            DataTable dt=new DataTable();
            DbConnection obja = new DbConnection();

            if (CmbSearch.Text == "Acts")
            {
                // Acts and Rules ignore the year; their queries return four columns, while
                // circulars and notifications add cDate as a fifth.
                dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName from tblvattaxrulesact where cType= 'Act'", "dtable");
            }
            else if (CmbSearch.Text == "Circulars")
            {
                // Each year maps to one cType such as Cir8-9; from 2011-2012 on the rows come
                // ordered by cSection, earlier years in whatever order the database returns them.
                if (CmbSearchYear.Text == "2008-2009")
                {
                    dt = obja.Execute("select cSection as `Circular No`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir8-9'", "dtable");
                }
                else if (CmbSearchYear.Text == "2010-2011")
                {
                    dt = obja.Execute("select cSection as `Circular No`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir10-11'", "dtable");
                }
                else if (CmbSearchYear.Text == "2011-2012")
                {
                    dt = obja.Execute("select cSection as `Circular No`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir11-12' order by cSection", "dtable");
                }
                else if (CmbSearchYear.Text == "2012-2013")
                {
                    dt = obja.Execute("select cSection as `Circular No`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir12-13' order by cSection", "dtable");
                }
                else if (CmbSearchYear.Text == "2013-2014")
                {
                    dt = obja.Execute("select cSection as `Circular No`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir13-14' order by cSection", "dtable");
                }
            }
            else if (CmbSearch.Text == "Notification")
            {
                // Notifications follow the same year-to-cType pattern with the NOTI prefix and a
                // Notification No header.
                if (CmbSearchYear.Text == "2008-2009")
                {
                    dt = obja.Execute("select cSection as `Notification No`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI8-9'", "dtable");
                }
                else if (CmbSearchYear.Text == "2009-2010")
                {
                    dt = obja.Execute("select cSection as `Notification No`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI9-10'", "dtable");
                }
                else if (CmbSearchYear.Text == "2010-2011")
                {
                    dt = obja.Execute("select cSection as `Notification No`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI10-11'", "dtable");
                }
                else if (CmbSearchYear.Text == "2011-2012")
                {
                    dt = obja.Execute("select cSection as `Notification No`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI11-12' order by cSection", "dtable");
                }
                else if (CmbSearchYear.Text == "2012-2013")
                {
                    dt = obja.Execute("select cSection as `Notification No`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI12-13' order by cSection", "dtable");
                }
                else if (CmbSearchYear.Text == "2013-2014")
                {
                    dt = obja.Execute("select cSection as `Notification No`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI13-14' order by cSection", "dtable");
                }
            }
            else if (CmbSearch.Text == "Rules")
            {
                dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName from tblvattaxrulesact where cType= 'Rule'", "dtable");
            }
           
            // Binding replaces whatever the grid showed before, including results left by
            // FileSearchFillGrid.
            GrdRulesAct.DataSource = dt;
            // Column setup runs only when rows came back, so the column-less table left by an
            // unmatched branch never has its columns indexed.
            if (dt.Rows.Count == 0)
            { }
            else
            {
                // cType and cFileName stay bound but hidden; dispKDKWord reads them back through
                // Cells[2] and Cells[3] of the current row, so every select list must keep them in
                // these positions.
                GrdRulesAct.Columns[2].Visible = false;
                GrdRulesAct.Columns[3].Visible = false;

                // The Description column takes the spare width but never shrinks below 100 pixels.
                GrdRulesAct.Columns[1].MinimumWidth = 100;
                GrdRulesAct.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                ClsCommon.SetFontBold(GrdRulesAct, DataGridViewContentAlignment.MiddleCenter); 
            }
        }

        /// <summary>
        /// Double-clicking any cell opens the document of that cell's row, the same as the Display
        /// button.
        /// </summary>
        private void GrdRulesAct_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            dispKDKWord();
        }

        private void OptRules_CheckedChanged(object sender, EventArgs e)
        {
            fillruleact();
        }

        private void OptActs_CheckedChanged(object sender, EventArgs e)
        {
            fillruleact();
        }

        private void GrdRulesAct_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Acts on the grid's current cell, so it opens whichever row was last selected.
        /// </summary>
        private void CmdDisplay_Click(object sender, EventArgs e)
        {
            dispKDKWord();

        }
        /// <summary>
        /// Turns the current row's hidden cType and cFileName into a path under the UPVATLib folder
        /// beside the executable and opens it; e.g. cType NOTI10-11 with file n5.doc gives
        /// StartupPath\UPVATLib\Notification 2010-11\n5.doc.
        /// </summary>
        private void dispKDKWord()
        {
            string FName="";
            // Created up front but started only for the circular files that bypass the KDKWord
            // viewer.
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            // Nothing to open when no cell is current, for example after an empty result.
            if (GrdRulesAct.CurrentCell == null)
                return;
            // Cells[2] is the hidden cType column; the folder names differ in form between types,
            // e.g. Circular 08-09 but Notification 2008-09, so each cType needs its own branch.
            if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "Act")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Act\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "Rule")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Rule\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "NOTI8-9")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Notification 2008-09\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "NOTI9-10")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Notification 2009-10\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "NOTI10-11")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Notification 2010-11\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "NOTI11-12")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Notification 2011-12\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "NOTI12-13")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Notification 2012-13\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "NOTI13-14")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Notification 2013-14\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "Cir8-9")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Circular 08-09\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "Cir10-11")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Circular 10-11\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "Cir11-12")
            {
                // Only for Cir11-12 the extension picks the viewer: Split('.') takes the text
                // after the first dot, so a.pdf goes to Process.Start, while a.doc, or a.b.pdf
                // whose second part is b, falls through to KDKWord.
                FName = Application.StartupPath + "\\UPVATLib\\Circular 11-12\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
                string[] arrstr = GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString().Split('.');
                if (arrstr[1]=="pdf")
                {
                    proc.StartInfo.FileName=FName;
                    proc.Start();
                    return;
                }
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "Cir12-13")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Circular 12-13\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
                // Every Cir12-13 and Cir13-14 file skips the KDKWord viewer and the search
                // highlighting.
                proc.StartInfo.FileName = FName;
                proc.Start();
                return;
            }
            else if (GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[2].Value.ToString() == "Cir13-14")
            {
                FName = Application.StartupPath + "\\UPVATLib\\Circular 13-14\\" + GrdRulesAct.Rows[GrdRulesAct.CurrentCell.RowIndex].Cells[3].Value.ToString();
                proc.StartInfo.FileName = FName;
                proc.Start();
                return;
            }
           
            // Reached for every cType except Cir12-13, Cir13-14 and the pdf files of Cir11-12; any
            // cType not listed above arrives here with FName still empty.
            KDKWord.KDKWord kd = ClsCommon.StartKDKWord(FName);
            int index;
            string SearchText = kdkTextSearch.Text.Trim();

            if (kdkTextSearch.Text != "")
            {
                // Starting at -1 makes the first Find begin at position 0; each later Find starts
                // one past the previous hit, so the loop visits each match once and stops when
                // Find returns a negative index.
                index = -1;
                do
                {
                    // NoMessageBox keeps the text control from showing a not-found dialog when the
                    // loop searches past the last hit.
                    index = kd.ctl.Find(SearchText, index + 1, TXTextControl.FindOptions.NoMessageBox);
                    if (index >= 0)
                    {
                        // Each hit colors the control's current selection yellow.
                        kd.ctl.Selection.TextBackColor = System.Drawing.Color.Yellow;
                    }
                }
                while (index >= 0);

                // Clears the selection after highlighting so the last hit is not left selected
                // when the viewer appears.
                kd.ctl.Selection.Start = 0;
                kd.ctl.Selection.Length = 0;
            }
            // Shown only after highlighting so the document appears already marked.
            kd.ShowWord();
        }

        /// <summary>
        /// The designer turns off the control box, so this button is the form's only close action.
        /// </summary>
        private void CmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        /// Runs the full filtered search with the trimmed find text and the raw date texts, which
        /// FileSearchFillGrid checks only by length.
        /// </summary>
        private void cmdSearch_Click(object sender, EventArgs e)
        {
            FileSearchFillGrid(kdkTextSearch.Text.Trim(), TxtFrom.Text, TxtTo.Text);
        }
        /// <summary>
        /// Loads rows for the chosen type and year narrowed by an optional dd/mm/yyyy date range,
        /// then drops rows whose description and file both lack the search text, and binds the
        /// rest.
        /// </summary>
        private void FileSearchFillGrid(string SearchText, string SDateFrom, string SDateTo)
        {
            DataTable dt = new DataTable();
            DbConnection obja = new DbConnection();
            // Null becomes empty, and single quotes and backslashes are removed because the dates
            // are spliced between quotes in the inline SQL strings below.
            SDateFrom = (SDateFrom ?? "").Replace("'", "").Replace("\\", "");
            SDateTo = (SDateTo ?? "").Replace("'", "").Replace("\\", "");

            // Acts and Rules take no date range; only the search text can narrow them.
            if (CmbSearch.Text == "Acts")
            {
                dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName from tblvattaxrulesact where cType= 'Act'", "dtable");
            }
            else if (CmbSearch.Text == "Circulars")
            {
               
                // Date cases: both empty lists the whole year; both ten characters filters between
                // them; only one given opens the other end with a ten-digit sentinel; any other
                // length runs no date query and leaves dt empty.
                if (CmbSearchYear.Text == "2008-2009")
                {
                    if (SDateFrom == "" && SDateTo == "")
                    {
                        // Headers here read Section for circulars, not the Circular No that
                        // fillruleact shows.
                        dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir8-9'", "dtable");
                    }
                    else if (SDateFrom.Length == 10 && SDateTo.Length == 10)
                    {
                        // Reorders dd/mm/yyyy into yyyymmdd, e.g. 15/04/2008 becomes 20080415,
                        // matching the SQL concat that rearranges the stored cDate the same way so
                        // the string comparison in between follows date order.
                        string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                        string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                        dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir8-9' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2))  between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                    }
                    else if (SDateFrom.Length == 10 && SDateFrom != "")
                    {
                        if (SDateTo == "")
                        {
                            // 9999999999 yields 9999 plus 99 plus 99, i.e. 99999999, above any
                            // yyyymmdd value, which leaves the range open at the top.
                            SDateTo = "9999999999";
                            string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                            string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir8-9' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                        }

                    }
                    else if (SDateTo.Length == 10 && SDateTo != "")
                    {
                        if (SDateFrom == "")
                        {
                            // 0000000000 yields 00000000, below any real date, which leaves the
                            // range open at the bottom.
                            SDateFrom = "0000000000";
                            string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                            string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir8-9' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                        }
                    }
                    // No match, or a malformed date that ran no query, falls back to every entry
                    // of the year.
                    if (dt.Rows.Count == 0)
                    {
                        dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir8-9'", "dtable");
                    }
                }
                else if (CmbSearchYear.Text == "2011-2012")
                {
                    if (SDateFrom == "" && SDateTo == "")
                    {
                        dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir11-12'", "dtable");
                    }
                    else if (SDateFrom.Length == 10 && SDateTo.Length == 10)
                    {
                        string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                        string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                        dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir11-12' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2))  between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                    }
                    else if (SDateFrom.Length == 10 && SDateFrom != "")
                    {
                        if (SDateTo == "")
                        {
                            SDateTo = "9999999999";
                            string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                            string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir11-12' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                        }

                    }
                    else if (SDateTo.Length == 10 && SDateTo != "")
                    {
                        if (SDateFrom == "")
                        {
                            SDateFrom = "0000000000";
                            string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                            string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir11-12' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                        }
                    }
                    if (dt.Rows.Count == 0)
                    {
                        dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir11-12'", "dtable");
                    }
                    if (SDateFrom == "" && SDateTo == "")
                    {
                        dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir11-12'", "dtable");
                    }
                    else if (SDateFrom.Length == 10 && SDateTo.Length == 10)
                    {
                        string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                        string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                        dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir11-12' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2))  between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                    }
                    else if (SDateFrom.Length == 10 && SDateFrom != "")
                    {
                        if (SDateTo == "")
                        {
                            SDateTo = "9999999999";
                            string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                            string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir11-12' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                        }

                    }
                    else if (SDateTo.Length == 10 && SDateTo != "")
                    {
                        if (SDateFrom == "")
                        {
                            SDateFrom = "0000000000";
                            string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                            string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir11-12' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                        }
                    }
                    if (dt.Rows.Count == 0)
                    {
                        dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'Cir11-12'", "dtable");
                    }
                }
                else if (CmbSearchYear.Text == "2010-2011")
                {
                    // These years use FillYearByDate, which applies the same date rules with bound
                    // parameters instead of spliced strings.
                    dt = FillYearByDate(obja, "Cir10-11", SDateFrom, SDateTo);
                }
                else if (CmbSearchYear.Text == "2012-2013")
                {
                    dt = FillYearByDate(obja, "Cir12-13", SDateFrom, SDateTo);
                }
                else if (CmbSearchYear.Text == "2013-2014")
                {
                    dt = FillYearByDate(obja, "Cir13-14", SDateFrom, SDateTo);
                }
            }
                else if (CmbSearch.Text == "Notification")
                {
                    if (CmbSearchYear.Text == "2008-2009")
                    {
                        // Notification years 2008-2009 to 2010-2011 repeat the circular date logic
                        // inline with the NOTI cTypes, including the full-list fallback.
                        if (SDateFrom == "" && SDateTo == "")
                        {
                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI8-9'", "dtable");
                        }
                        else if (SDateFrom.Length == 10 && SDateTo.Length == 10)
                        {
                            string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                            string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI8-9' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                        }
                        else if (SDateFrom.Length == 10 && SDateFrom != "")
                        {
                            if (SDateTo == "")
                            {
                                SDateTo = "9999999999";
                                string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                                string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                                dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI8-9' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                            }

                        }
                        else if (SDateTo.Length == 10 && SDateTo != "")
                        {
                            if (SDateFrom == "")
                            {
                                SDateFrom = "0000000000";
                                string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                                string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                                dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI8-9' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                            }
                        }
                        if (dt.Rows.Count == 0)
                        {
                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI8-9'", "dtable");
                        }
                    }
                    else if (CmbSearchYear.Text == "2009-2010")
                    {
                        if (SDateFrom == "" && SDateTo == "")
                        {
                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI9-10'", "dtable");
                        }
                        else if (SDateFrom.Length == 10 && SDateTo.Length == 10)
                        {
                            string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                            string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI9-10' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                        }
                        else if (SDateFrom.Length == 10 && SDateFrom != "")
                        {
                            if (SDateTo == "")
                            {
                                SDateTo = "9999999999";
                                string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                                string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                                dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI9-10' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                            }

                        }
                        else if (SDateTo.Length == 10 && SDateTo != "")
                        {
                            if (SDateFrom == "")
                            {
                                SDateFrom = "0000000000";
                                string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                                string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                                dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI9-10' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                            }
                        }
                        if (dt.Rows.Count == 0)
                        {
                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI9-10'", "dtable");
                        }
                    }
                    else if (CmbSearchYear.Text == "2010-2011")
                    {
                        if (SDateFrom == "" && SDateTo == "")
                        {
                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI10-11'", "dtable");
                        }
                        else if (SDateFrom.Length == 10 && SDateTo.Length == 10)
                        {
                            string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                            string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI10-11' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2))  between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                        }
                        else if (SDateFrom.Length == 10 && SDateFrom != "")
                        {
                            if (SDateTo == "")
                            {
                                SDateTo = "9999999999";
                                string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                                string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                                dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI10-11' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                            }

                        }
                        else if (SDateTo.Length == 10 && SDateTo != "")
                        {
                            if (SDateFrom == "")
                            {
                                SDateFrom = "0000000000";
                                string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                                string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);

                                dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI10-11' and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between '" + StrDateFromDB + "' and '" + StrDateToDB + "'", "dtable");
                            }
                        }
                        if (dt.Rows.Count == 0)
                        {
                            dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= 'NOTI10-11'", "dtable");
                        }

                    }
                    else if (CmbSearchYear.Text == "2011-2012")
                    {
                        // Later notification years share FillYearByDate like the later circular
                        // years.
                        dt = FillYearByDate(obja, "NOTI11-12", SDateFrom, SDateTo);
                    }
                    else if (CmbSearchYear.Text == "2012-2013")
                    {
                        dt = FillYearByDate(obja, "NOTI12-13", SDateFrom, SDateTo);
                    }
                    else if (CmbSearchYear.Text == "2013-2014")
                    {
                        dt = FillYearByDate(obja, "NOTI13-14", SDateFrom, SDateTo);
                    }
                }
                else if (CmbSearch.Text == "Rules")
                {
                    dt = obja.Execute("select cSection as `Section`,cDesc as `Description`,cType,cFileName from tblvattaxrulesact where cType= 'Rule'", "dtable");
                }

                // The text filter runs only for non-empty search text, over whatever rows the
                // type, year and date stage produced.
                if (SearchText != "")
                {
                    // One viewer instance is reused: FindInKDKWord opens each row's file into it
                    // in turn.
                    KDKWord.KDKWord kd = new KDKWord.KDKWord();
                    string ContantData = "";

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Column 1 is the description; a case-insensitive hit there keeps the row
                        // without opening its file.
                        ContantData = dt.Rows[i][1].ToString().ToLower();
                        if (ContantData.IndexOf(SearchText.ToLower(), 0) < 0)
                        {
                            // The folder is rebuilt from the combo texts rather than from the
                            // row's cType, using the same folder names dispKDKWord uses for the
                            // listed years.
                            string FName = "";
                            if (CmbSearch.Text == "Acts")
                            {
                                FName = Application.StartupPath + "\\UPVATLib\\Act\\" + dt.Rows[i][3].ToString();
                            }
                            else if (CmbSearch.Text == "Circulars")
                            {
                                if (CmbSearchYear.Text == "2008-2009")
                                {
                                    FName = Application.StartupPath + "\\UPVATLib\\Circular 08-09\\" + dt.Rows[i][3].ToString();
                                }
                                else if(CmbSearchYear.Text=="2010-2011")
                                {
                                    FName = Application.StartupPath + "\\UPVATLib\\Circular 10-11\\" + dt.Rows[i][3].ToString();
                                }
                                else if(CmbSearchYear.Text=="2011-2012")
                                {
                                    FName = Application.StartupPath + "\\UPVATLib\\Circular 11-12\\" + dt.Rows[i][3].ToString();
                                }
                            }
                            else if (CmbSearch.Text == "Notification")
                            {
                                 if (CmbSearchYear.Text == "2008-2009")
                                {
                                    FName = Application.StartupPath + "\\UPVATLib\\Notification 2008-09\\" + dt.Rows[i][3].ToString();
                                }
                                 else if (CmbSearchYear.Text == "2009-2010")
                                 {
                                     FName = Application.StartupPath + "\\UPVATLib\\Notification 2009-10\\" + dt.Rows[i][3].ToString();
                                 }
                                 else if(CmbSearchYear.Text=="2010-2011")
                                 {
                                    FName = Application.StartupPath + "\\UPVATLib\\Notification 2010-11\\" + dt.Rows[i][3].ToString();
                                }
                                 else if (CmbSearchYear.Text == "2011-2012")
                                 {
                                     FName = Application.StartupPath + "\\UPVATLib\\Notification 2011-12\\" + dt.Rows[i][3].ToString();
                                 }
                                 else if (CmbSearchYear.Text == "2012-2013")
                                 {
                                     FName = Application.StartupPath + "\\UPVATLib\\Notification 2012-13\\" + dt.Rows[i][3].ToString();
                                 }
                                 else if (CmbSearchYear.Text == "2013-2014")
                                 {
                                     FName = Application.StartupPath + "\\UPVATLib\\Notification 2013-14\\" + dt.Rows[i][3].ToString();
                                 }
                             }
                            else if (CmbSearch.Text == "Rules")
                            {
                                FName = Application.StartupPath + "\\UPVATLib\\Rule\\" + dt.Rows[i][3].ToString();
                            }
                            // Rows whose file lacks the text, or could not be searched, are marked
                            // with Delete; a row loaded as unchanged stays in Rows in the Deleted
                            // state, so i still reaches the next row, and the grid's default view
                            // leaves it out.
                            if (!FindInKDKWord(FName, kd))
                               dt.Rows[i].Delete();
                        }
                    }
                }
                // Rows.Count includes rows marked deleted that are still in the table, so the
                // column setup below can run even when no row is visible.
                GrdRulesAct.DataSource = dt;
                if (dt.Rows.Count == 0)
                    return;

                // Same hiding as in fillruleact, needed again because rebinding regenerates the
                // grid columns.
                GrdRulesAct.Columns[2].Visible = false;
                GrdRulesAct.Columns[3].Visible = false;

                GrdRulesAct.Columns[1].MinimumWidth = 100;
                GrdRulesAct.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Lists the entries of one cType within the dd/mm/yyyy range, an empty end being open,
        /// and falls back to every entry of that cType when nothing is found.
        /// </summary>
        private DataTable FillYearByDate(DbConnection obja, string StrType, string SDateFrom, string SDateTo)
        {
            // The placeholders take their values in order from the object arrays below: cType
            // first, then the two range bounds.
            string StrSql = "select cSection as `Section`,cDesc as `Description`,cType,cFileName,cDate as `Date` from tblvattaxrulesact where cType= ?";
            DataTable dt = new DataTable();
            // Runs the range query only when each date is exactly ten characters or empty and at
            // least one is given; e.g. From 01/04/2012 with empty To gives the range 20120401 to
            // 99999999.
            if ((SDateFrom.Length == 10 || SDateFrom == "") && (SDateTo.Length == 10 || SDateTo == "") && SDateFrom + SDateTo != "")
            {
                if (SDateFrom == "")
                    SDateFrom = "0000000000";
                if (SDateTo == "")
                    SDateTo = "9999999999";
                string StrDateFromDB = SDateFrom.Substring(6, 4) + SDateFrom.Substring(3, 2) + SDateFrom.Substring(0, 2);
                string StrDateToDB = SDateTo.Substring(6, 4) + SDateTo.Substring(3, 2) + SDateTo.Substring(0, 2);
                dt = obja.Execute(StrSql + " and cDate and  concat(right(cDate,4),mid(cDate,4,2),left(cDate,2)) between ? and ?", "dtable", new object[] { StrType, StrDateFromDB, StrDateToDB });
            }
            // Covers both an empty range result and a skipped range query, so the caller gets the
            // full cType list rather than an empty grid whenever the type has entries.
            if (dt.Rows.Count == 0)
                dt = obja.Execute(StrSql, "dtable", new object[] { StrType });
            return dt;
        }

        /// <summary>
        /// Opens FName into the shared viewer and reports whether the find box text occurs in it;
        /// empty text, no match or any exception while opening or searching all give false.
        /// </summary>
        private bool FindInKDKWord(string FName, KDKWord.KDKWord kd)
        {
            try
            {
                kd.FileOpen(FName);
                int index;
                // Reads the find box again rather than taking a parameter; the caller's SearchText
                // is the same trimmed text.
                string SearchText = kdkTextSearch.Text.Trim();

                if (SearchText != "")
                {
                    // A single Find from position 0 is enough, since only whether the text occurs
                    // matters.
                    index = kd.ctl.Find(SearchText, 0, TXTextControl.FindOptions.NoMessageBox);
                    return index >= 0;
                    
                }
            }
            catch 
            {
            }
            return false;
        }

        /// <summary>
        /// Acts and Rules ignore the year and date inputs, so they are disabled; the grid is then
        /// reloaded for the new type with no search text or date filter.
        /// </summary>
        private void CmbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbSearch.Text == "Acts" || CmbSearch.Text == "Rules")
            {
                CmbSearchYear.Enabled = false;
                TxtFrom.Enabled = false;
                TxtTo.Enabled = false;
            }
            else
            {
                CmbSearchYear.Enabled = true;
                TxtFrom.Enabled = true;
                TxtTo.Enabled = true;
            }
            fillruleact();
        }

        /// <summary>
        /// Reloads the plain year list; any date range or find text stays in its box but is not
        /// applied until a search runs.
        /// </summary>
        private void CmbSearchYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillruleact();
        }

        /// <summary>
        /// Leaving the From box reruns the full search, including file scans when find text is set.
        /// </summary>
        private void TxtFrom_Leave(object sender, EventArgs e)
        {
            FileSearchFillGrid(kdkTextSearch.Text.Trim(), TxtFrom.Text, TxtTo.Text);
        }

        /// <summary>
        /// Each Change of the From box also reruns the search; while the date is partly typed its
        /// length is not ten, so circulars and notifications fall back to the whole year.
        /// </summary>
        private void TxtFrom_Change_1(object sender, EventArgs e)
        {
            FileSearchFillGrid(kdkTextSearch.Text.Trim(), TxtFrom.Text, TxtTo.Text);
        }
    }
}
