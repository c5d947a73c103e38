/*
 * Edits letterhead templates stored in tblletterhead and renders the selected one into the header
 * of a TX Text Control document for preview. Each template is a grid of up to three rows by three
 * columns of rich text cells, plus a line style and a line gap. The form switches between a view
 * state and New or Edit states through SetButton, which changes the button captions and enables
 * the step group boxes; later clicks read those captions back to decide whether to save, update or
 * cancel. Picking a template in cmbCA loads it into the nine boxes through GetData, and SaveData
 * writes them back as RTF along with the column widths. The box entered last is held in RTB and
 * receives font, alignment and <<Name>> placeholders, which SetHeader later replaces with client
 * fields through SetReportsFieldValue.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace CYLAVIK.Forms
{
    public partial class FrmLetterHeadMaster : Form
    {
        /// <summary>
        /// Holds the template name typed into the InputBox during a New save. CheckValidation reads
        /// it for the duplicate check, and the insert uses it as cTempName.
        /// </summary>
        string tmpname = "";
        /// <summary>
        /// Set to the group box names and never reassigned in this class, so the two name checks in
        /// SetButton always pass.
        /// </summary>
        string GrpName = "GBStep1";
        string GrpName1 = "GBStep2";
        /// <summary>
        /// Template number shared by SetHeader, LinSetting and SETLINEGAPE. SetHeader must assign
        /// it before calling the other two, because their queries filter on it.
        /// </summary>
        string TID = "";
        public FrmLetterHeadMaster()
        {
            InitializeComponent();
        }

        private void FrmLetterHeadMaster_Load(object sender, EventArgs e)
        {
            
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // RTB is static, so it can still point at a box from an earlier instance of this form.
            // It is reset here before SetAlienment and the font or menu handlers use it.
            RTB = Txt11;
            // CmbColumns has no items yet, so SetColumn matches no branch and the designer layout
            // stays. The column layout is applied later, when ClearData or GetData sets a column
            // count.
            SetColumn();
            // The combo boxes are DropDownList, so their item lists must exist before GetData
            // assigns their Text values.
            FillCombo();
            SetAlienment();
            // Binding comes before GetData because GetData filters on cmbCA.SelectedValue, which
            // is the nRecID column.
            COMBOBIND();
            GetData();
            // Starts in the view state with both step groups disabled. cmbCA sits inside GBStep1,
            // so a template can only be picked after New or Edit enables that group.
            SetButton(false, 0);
        }

        /// <summary>
        /// Document used for preview. SetHeader assigns it, and SetTableBorder and SETLINEGAPE work
        /// on its control, so they only work after SetHeader has run.
        /// </summary>
        private KDKWord.KDKWord kd;
        public TXTextControl.TextControl ctl;
        /// <summary>
        /// The rich text box that font, alignment and data-field insertion act on. Each TxtNN Enter
        /// handler updates it.
        /// </summary>
        private static RichTextBox RTB;
        /// <summary>
        /// Lists the templates for the current code number and financial year, ordered by template
        /// number. The names are shown and nRecID is the value.
        /// </summary>
        private void COMBOBIND()
        {
            DataTable Dtbl = new DataTable();
            DbConnection cn = new DbConnection();
            
            Dtbl = cn.Execute("Select nRecID as `ID`, cTempName as `Name` From tblletterhead where nCodeNo = '"+Program.nCodeNo+ "' and nFinYear ='" + Program.cFinYear + "' order by nTempNo ", "tblletterhead");
            cmbCA.DataSource = Dtbl;
            cmbCA.DisplayMember = "Name";
            cmbCA.ValueMember = "ID";
        }

        /// <summary>
        /// Works on the last entered box. With text selected, only that selection gets the chosen
        /// font. Otherwise the whole box gets the font and the dialog colour, and the colour is
        /// applied only in that case.
        /// </summary>
        private void CmdFont_Click(object sender, EventArgs e)
        {
            FontDialog1.ShowApply = true;
            if (FontDialog1.ShowDialog() != DialogResult.Cancel)
            {
                if (RTB.SelectionLength > 0) RTB.SelectionFont = FontDialog1.Font;
                else
                {
                    RTB.Font = FontDialog1.Font;
                                                                   
                    RTB.ForeColor = FontDialog1.Color;


                }
            }
        }
      /// <summary>
      /// Builds a table in the document header from one tblletterhead row and loads each saved cell
      /// RTF into its cell after placeholder substitution. It then applies the line style and adds
      /// the line-gap table. Table id 100 is used both for the header table and for the gap table.
      /// </summary>
      public  void SetHeader(KDKWord.KDKWord Reportkd)
        {
            kd = Reportkd;
            DbConnection cn = new DbConnection();
            DataTable Dtbl = new DataTable();
            DataTable Dtbl1 = new DataTable();
            int cRow, Columns, Termplate, Linesetting;
            int TblID = 100;
            TXTextControl.HeaderFooterCollection coll;
            coll = kd.ctl.HeadersAndFooters;
            coll.Add(TXTextControl.HeaderFooterType.Header);
            TXTextControl.HeaderFooter Header;
            Header = coll.GetItem(TXTextControl.HeaderFooterType.Header);
            if (Header != null)
            {
                string[] Width;
                
                // With cmbCA hidden, the template number comes from the 'Opt_TEMP' entry in
                // tblListFill. Otherwise it is looked up from the combo's selected value.
                if (cmbCA.Visible == false)
                {
                    TID = cn.ExecuteResult("Select nID from tblListFill where cType ='Opt_TEMP'");
                    Dtbl = cn.Execute("Select * from tblletterhead where nCodeNo = '"+ Program.nCodeNo + "'  and nTempNo  = '"+ TID + "' ", "tblletterhead");
                }
                else
                {
                     TID = cn.ExecuteResult("Select nTempNo from tblletterhead where nTempNo  = '"+cmbCA.SelectedValue+"'");
                     Dtbl = cn.Execute("Select * from tblletterhead where nCodeNo = '" + Program.nCodeNo + "' and nTempNo  = '" + TID + "' ", "tblletterhead");
                }
                // If no template row matches, no header table is built, but SETLINEGAPE still runs
                // with the same TID.
                if (Dtbl.Rows.Count > 0)
                {
                    Columns = Convert.ToInt32(Dtbl.Rows[0]["nColumnNo"].ToString().val());
                    Width = (Dtbl.Rows[0]["cColSize"] ?? "").ToString().Split('|');
                    Linesetting = Convert.ToInt32(Dtbl.Rows[0]["nLineSetting"].ToString());
                    cRow = Convert.ToInt32(Dtbl.Rows[0]["nRowNo"].ToString());
                    Termplate = Convert.ToInt32(Dtbl.Rows[0]["nLineGap"].ToString());
                    Header.Activate();
                    // The header table has the saved row and column counts, each 1 to 3 as offered
                    // by FillCombo.
                    Header.Tables.Add(cRow, Columns, TblID);
                    int nRows = cRow;
                    // nRows keeps the real row count. cRow is then fixed at 3 so every block below
                    // can address rows as cRow-2, cRow-1 and cRow, which is rows 1 to 3. Rows 2
                    // and 3 are filled only when nRows reaches 2 or 3, so a one-row template loads
                    // only its first row.
                    cRow = 3;

                    // Borders are set on the table before any content is loaded into it.
                    LinSetting(TblID);
                    // True only when Columns is 3. This block fills column 1 with cTxt11, cTxt21
                    // and cTxt31.
                    if (cRow == 3 && Columns - 2 == 1)
                    {

                        Header.Selection.Length = 0;
                        // The cell's Start is reduced by one to give the selection position where
                        // that cell's content is inserted.
                        Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 2, Columns - 2).Start - 1;
                        Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt11"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);

                        if (nRows >= 2)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 1, Columns - 2).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt21"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }

                        if (nRows >= 3)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow, Columns - 2).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt31"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }
                    }
                    // Also true only when Columns is 3. This block fills column 2 from the cTxt12,
                    // cTxt22 and cTxt32 fields.
                    if (cRow == 3 && Columns - 1 == 2)
                    {
                        Header.Selection.Length = 0;
                        Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 2, Columns - 1).Start - 1;
                        Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt12"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);

                        if (nRows >= 2)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 1, Columns - 1).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt22"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }

                        if (nRows >= 3)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow, Columns - 1).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt32"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }
                    }
                    // Fills column 3 of a three-column table from the cTxt13, cTxt23 and cTxt33
                    // fields.
                    if (cRow == 3 && Columns == 3)
                    {
                        Header.Selection.Length = 0;
                        Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 2, Columns).Start - 1;
                        Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt13"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);

                        if (nRows >= 2)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 1, Columns).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt23"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }

                        if (nRows >= 3)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow, Columns).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt33"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }
                    }

                    // A one-column table takes only the first-column texts cTxt11, cTxt21 and
                    // cTxt31.
                    if (cRow == 3 && Columns == 1)
                    {

                        Header.Selection.Length = 0;
                        Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 2, Columns).Start - 1;
                        Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt11"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);

                        if (nRows >= 2)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 1, Columns).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt21"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }

                        if (nRows >= 3)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow, Columns).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt31"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }
                    }
                    // With two columns this block fills column 2 from the second-column fields.
                    // The next block, with the same condition, fills column 1 from the
                    // first-column fields. The third-column fields are not used.
                    if (cRow == 3 && Columns == 2)
                    {
                        Header.Selection.Length = 0;
                        Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 2, Columns).Start - 1;
                        Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt12"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);

                        if (nRows >= 2)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 1, Columns).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt22"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }

                        if (nRows >= 3)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow, Columns).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt32"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }
                    }
                    // Columns - 1 is 1 here, so this fills the first column of a two-column table.
                    if (cRow == 3 && Columns == 2)
                    {
                        Header.Selection.Length = 0;
                        Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 2, Columns - 1).Start - 1;
                        Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt11"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);

                        if (nRows >= 2)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow - 1, Columns - 1).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt21"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }

                        if (nRows >= 3)
                        {
                            Header.Selection.Start = Header.Tables.GetItem(TblID).Cells.GetItem(cRow, Columns - 1).Start - 1;
                            Header.Selection.Load(SetReportsFieldValue(Dtbl.Rows[0]["cTxt31"].ToString(), Header), TXTextControl.StringStreamType.RichTextFormat);
                        }
                    }

                    // Turns off the on-screen grid lines so only the borders set by LinSetting
                    // show, then leaves header editing.
                    kd.ctl.Tables.GridLines = false;
                    Header.Deactivate();

                }
                // Runs whether or not a template row was found.
                SETLINEGAPE(TblID);
            }

        }

        /// <summary>
        /// Each preview starts a new document from ClsCommon and builds the header into it before
        /// showing it.
        /// </summary>
        private void CmdPrintView_Click(object sender, EventArgs e)
        {
            kd = ClsCommon.StartKDKWord();
            SetHeader( kd);
            kd.ShowWord();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Alignment indexes 0, 1 and 2 must stay Left, Right and Center because SetAlienment maps
        /// by index. Line gaps 0 to 7 match SETLINEGAPE, where 0 adds no table.
        /// </summary>
        private void FillCombo()
        {
            Cmbalignment.Items.Add("Left");
            Cmbalignment.Items.Add("Right");
            Cmbalignment.Items.Add("Center");

            CmbRows.Items.Add("1");
            CmbRows.Items.Add("2");
            CmbRows.Items.Add("3");

            CmbColumns.Items.Add("1");
            CmbColumns.Items.Add("2");
            CmbColumns.Items.Add("3");

            CmbLineG.Items.Add("0");
            CmbLineG.Items.Add("1");
            CmbLineG.Items.Add("2");
            CmbLineG.Items.Add("3");
            CmbLineG.Items.Add("4");
            CmbLineG.Items.Add("5");
            CmbLineG.Items.Add("6");
            CmbLineG.Items.Add("7");
        }

        private void Txt11_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the data-field menu at the mouse in whichever direction keeps it inside the
        /// primary screen's working area. Each branch overwrites the initial value.
        /// </summary>
        private void CmdDatafield_Click(object sender, EventArgs e)
        {
            ToolStripDropDownDirection popDir = ToolStripDropDownDirection.AboveLeft;
            // Near the bottom edge the menu opens upward, otherwise downward. In both cases it
            // flips to the left when the menu would pass the right edge.
            if(MousePosition.Y + contextMenuStrip1.Height >= Screen.PrimaryScreen.WorkingArea.Height)
            {
                popDir = ToolStripDropDownDirection.AboveRight;
                if (MousePosition.X + contextMenuStrip1.Width >= Screen.PrimaryScreen.WorkingArea.Width)
                {
                    popDir = ToolStripDropDownDirection.AboveLeft;
                }
            }
            else
            {
                popDir = ToolStripDropDownDirection.BelowRight;
                if (MousePosition.X + contextMenuStrip1.Width >= Screen.PrimaryScreen.WorkingArea.Width)
                {
                    popDir = ToolStripDropDownDirection.BelowLeft;
                }
            }
            contextMenuStrip1.Show(MousePosition, popDir);
        }

        /// <summary>
        /// Used both as New and as Save. The caption tells which: a New click clears the boxes and
        /// locks the template list, and a Save click inserts a new template.
        /// </summary>
        private void CmdNew_Click(object sender, EventArgs e)
        {
            if (CmdNew.Text == "&Save")
            {
                SetAlienment();
                SaveData(true);
            }
            else
            {
                SetAlienment();
                cmbCA.Enabled = false;
                ClearData();
            }
            // After a New click the caption is still "&New", so true enters the editing state.
            // After a Save click it is "&Save", so false returns to view captions.
            SetButton(CmdNew.Text == "&New", 1);
            CmbColumns.Focus();

        }
        /// <summary>
        /// ButtonNo 1 is for New or Save, 2 for Edit or Update, and 0 is a full reset. cVal true
        /// switches the captions to Save, Update and Cancel; false restores New, Edit and Exit.
        /// </summary>
        private void SetButton(bool cVal, short ButtonNo)
        {

            if (ButtonNo == 1)
            {
                CmdEdit.Enabled = !cVal;
                // While a new template is being entered, or after saving one, Delete stays off and
                // Edit is enabled only when not in editing mode.
                CmdDelete.Enabled = false;
            }
            else if (ButtonNo == 2)
            {
                CmdNew.Enabled = !cVal;
                // Delete is offered only while an existing template is being edited, and New is
                // disabled during that time.
                CmdDelete.Enabled = cVal;
            }
            else if (ButtonNo == 0)
            {
                CmdNew.Enabled = true;
                CmdEdit.Enabled = true;
                CmdDelete.Enabled = false;
            }

            if (cVal == true)
            {
                CmdNew.Text = "&Save";
                CmdEdit.Text = "&Update";
                CmdExit.Text = "&Cancel";
            }
            else
            {
                CmdNew.Text = "&New";
                CmdEdit.Text = "&Edit";
                CmdExit.Text = "E&xit";
            }


            // Both step groups are enabled exactly while either button shows an editing caption.
            // With the caption checks, the view state locks every input.
            if (GrpName == "GBStep1")
            {
                this.GBStep1.Enabled = CmdNew.Text == "&Save" | CmdEdit.Text == "&Update"; 
            }

            if (GrpName1 == "GBStep2")
            {
                this.GBStep2.Enabled = CmdNew.Text == "&Save" | CmdEdit.Text == "&Update"; 
            }

        }

        /// <summary>
        /// An Update click saves the current template before the caption changes. An Edit click
        /// only enables the template list so a template can be chosen.
        /// </summary>
        private void CmdEdit_Click(object sender, EventArgs e)
        {
            DbConnection cn = new DbConnection();
            DataTable Dtbl = new DataTable();

            if (CmdEdit.Text == "&Update")
            {
                SaveData(false);
            }
            cmbCA.Enabled = true;
            // Pressing Edit gives true and enters Update mode. Pressing Update gives false and
            // returns to view mode.
            SetButton(CmdEdit.Text == "&Edit", 2);
           
        }

        /// <summary>
        /// Delete handler. It removes the rows whose nTempNo equals the selected value, rebinds the
        /// list, and clears the boxes whether or not deletion was confirmed.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            DbConnection cn = new DbConnection();
            DataTable Dtbl = new DataTable();

            // The dialog result is compared by its enum name, so only the Yes button leads to the
            // delete.
            if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
            {
                cn.Execute("Delete From tblletterhead Where  nTempNo = '" + cmbCA.SelectedValue + "' ", "tblletterhead");
                COMBOBIND();
            }
            ClearData();
        }

        /// <summary>
        /// Exit or Cancel handler chosen by caption. Cancel leaves editing without saving, reloads
        /// the selected template and rebinds the list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text != "&Cancel")
                Close();
            else
            {
                SetButton(false, 0);
                ClearData();
                
                GetData();
                COMBOBIND();

            }

        }
        /// <summary>
        /// Makes a string usable inside single-quoted SQL text by doubling each quote, so O'Hara
        /// becomes O''Hara. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        /// <summary>
        /// NewVal true inserts a new template under a name typed by the user. False updates the
        /// selected template with the same fields and the current name in cmbCA.
        /// </summary>
        private void SaveData(bool NewVal)
        {
            DbConnection cn = new DbConnection();
            DataTable Dtbl = new DataTable();


            
            if (NewVal)
            {
                InputBox ib = new InputBox();
                // The loop asks for a name again only after a duplicate. An empty name, or a
                // successful insert, ends it at the break with nothing else to do.
                while (true)
                {
                    tmpname = InputBox.Show(enTextType.typText);
                    if (tmpname != "" )
                    {
                        // A duplicate name shows a message inside CheckValidation and goes back to
                        // the prompt.
                        if (CheckValidation(true) == false) { continue; }
                        // Both new keys are one above the current maximum over the whole table,
                        // not only the current code number, and both start at 1 on an empty table.
                        int nID = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblletterhead"));
                        int Num = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nTempNo),0)+1 from tblletterhead"));
                        // nLineSetting is stored as Below 0, Up 1, Both 2, and otherwise 3, which
                        // also covers no option checked. Alignment is stored as L, R or C.
                        // cColSize joins the widths of splitContainer1, splitContainer4 and
                        // splitContainer5 with '|', for example 807|262|253 at designer sizes.
                        cn.Execute("Insert Into tblletterhead(nRecID , nCodeNo ,nFinYear,nTempNo,nLineGap,nLineSetting,nColumnNo,nRowNo,cAlignment,cTxt11,cTxt12,cTxt13,cTxt21,cTxt22,cTxt23,cTxt31,cTxt32,cTxt33,cTempName,cColSize) " +
                            "values ( '" + nID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Num + "','" +
                            CmbLineG.Text + "','" + (OptLineBelow.Checked ? 0 : OptLineUP.Checked ? 1 :OptLineBoth.Checked ? 2 : 3) + "','" + CmbColumns.Text + "','" +
                            CmbRows.Text + "','" + (Cmbalignment.SelectedItem == "Left" ? "L" : Cmbalignment.SelectedItem == "Right" ? "R":"C" ) + "','" +
                            Txt11.Rtf.Txt() + "','" + Txt12.Rtf.Txt() + "','" + Txt13.Rtf.Txt() + "','" +
                            Txt21.Rtf.Txt() + "','" + Txt22.Rtf.Txt() + "','" + Txt23.Rtf.Txt() + "','" +
                            Txt31.Rtf.Txt() + "','" + Txt32.Rtf.Txt() + "','" + Txt33.Rtf.Txt() + "','" + SqlText(tmpname) + "','" + splitContainer1.Width + "|" +
                            splitContainer4.Width + "|" + splitContainer5.Width+"')");
                        COMBOBIND();
                    }
                    break;

                }    
            }
            else
            {
                // Uses the same encodings as the insert and matches the template by code number,
                // financial year and nTempNo against the combo's selected value.
                cn.Execute(" Update tblletterhead  Set  nLineGap = '" + CmbLineG.Text + "' , nLineSetting=" +  (OptLineBelow.Checked ? 0 : OptLineUP.Checked ? 1 :OptLineBoth.Checked ? 2 : 3) +
                    " , nColumnNo= '" + CmbColumns.Text + "', nRowNo = '" + CmbRows.Text + "', cAlignment= '" + (Cmbalignment.SelectedItem == "Left" ? "L" : Cmbalignment.SelectedItem == "Right" ? "R":"C" ) + "', cTxt11 = '" + Txt11.Rtf.Txt() + "' " +
                    ",cTxt12 = '" + Txt12.Rtf.Txt() + "'  , cTxt13 = '" + Txt13.Rtf.Txt() + "',cTxt21 = '" + Txt21.Rtf.Txt() + "',cTxt22 = '" + Txt22.Rtf.Txt() +
                    "',cTxt23 = '" + Txt23.Rtf.Txt() + "',cTxt31 = '" + Txt31.Rtf.Txt() +"',cTxt32 = '" + Txt32.Rtf.Txt() + "',cTxt33 = '" + Txt33.Rtf.Txt() +
                    "',cTempName = '" + SqlText(cmbCA.Text) + "' ,cColSize = '" + splitContainer1.Width + "|" + splitContainer4.Width + "|" + splitContainer5.Width +
                    "' Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nTempNo = '" + cmbCA.SelectedValue + "' ");
                COMBOBIND();
            }
        }

        /// <summary>
        /// Each cell's Enter handler makes that cell the target box. It also copies its current
        /// alignment name into the alignment combo, whose items use the same names as
        /// HorizontalAlignment.
        /// </summary>
        private void Txt12_Enter(object sender, EventArgs e)
        {
            RTB = Txt12;
            Cmbalignment.Text = Txt12.SelectionAlignment.ToString();
        }

        private void Txt13_Enter(object sender, EventArgs e)
        {
            RTB = Txt13;
            Cmbalignment.Text = Txt13.SelectionAlignment.ToString();
        }

        private void Txt21_Enter(object sender, EventArgs e)
        {
            RTB = Txt21;
            Cmbalignment.Text = Txt21.SelectionAlignment.ToString();
        }

        private void Txt22_Enter(object sender, EventArgs e)
        {
            RTB = Txt22;
            Cmbalignment.Text = Txt22.SelectionAlignment.ToString();
        }

        private void Txt23_Enter(object sender, EventArgs e)
        {
            RTB = Txt23;
            Cmbalignment.Text = Txt23.SelectionAlignment.ToString();
        }

        private void Txt31_Enter(object sender, EventArgs e)
        {
            RTB = Txt31;
            Cmbalignment.Text = Txt31.SelectionAlignment.ToString();
        }

        private void Txt32_Enter(object sender, EventArgs e)
        {
            RTB = Txt32;
            Cmbalignment.Text = Txt32.SelectionAlignment.ToString();
        }

        private void Txt33_Enter(object sender, EventArgs e)
        {
            RTB = Txt33;
            Cmbalignment.Text = Txt33.SelectionAlignment.ToString();
        }
        /// <summary>
        /// Loads the template whose nRecID equals the selected combo value into the controls. It
        /// does nothing when no row matches, including when nothing is selected.
        /// </summary>
        private void GetData() // Data Show Control
        {

            
            DbConnection cn = new DbConnection();
            DataTable Dtbl = new DataTable();


            Dtbl = cn.Execute("Select * From tblletterhead  Where nCodeno = " + Program.nCodeNo+" and nFinYear ='"+ Program.cFinYear + "' and nRecID = '"+ cmbCA.SelectedValue + "'  ", "tblletterhead");

            if (Dtbl.Rows.Count > 0)
            {

                CmbLineG.Text = Dtbl.Rows[0]["nLineGap"].ToString();
                // Each option is set from its stored code using the mapping written by SaveData,
                // so code 3 checks No Line.
                OptLineUP.Checked = Dtbl.Rows[0]["nLineSetting"].ToString()=="1" ? true:false;
                OptLineBelow.Checked= Dtbl.Rows[0]["nLineSetting"].ToString()=="0" ? true:false;
                OptLineBoth.Checked = Dtbl.Rows[0]["nLineSetting"].ToString()=="2" ? true:false;
                OptNoLine.Checked = Dtbl.Rows[0]["nLineSetting"].ToString() == "3" ? true : false;
                // Setting the column count raises CmbColumns_SelectedIndexChanged, which redoes
                // the column layout before the saved widths below are applied.
                CmbColumns.Text = Dtbl.Rows[0]["nColumnNo"].ToString();
                CmbRows.Text = Dtbl.Rows[0]["nRowNo"].ToString();
                Cmbalignment.SelectedItem = (Dtbl.Rows[0]["cAlignment"].ToString()=="L" ?"Left":Dtbl.Rows[0]["cAlignment"].ToString()=="R" ?"Right":"Center");
                Txt11.Rtf = Dtbl.Rows[0]["cTxt11"].ToString();
                Txt12.Rtf = Dtbl.Rows[0]["cTxt12"].ToString();
                Txt13.Rtf = Dtbl.Rows[0]["cTxt13"].ToString();
                Txt21.Rtf = Dtbl.Rows[0]["cTxt21"].ToString();
                Txt22.Rtf = Dtbl.Rows[0]["cTxt22"].ToString();
                Txt23.Rtf = Dtbl.Rows[0]["cTxt23"].ToString();
                Txt31.Rtf = Dtbl.Rows[0]["cTxt31"].ToString();
                Txt32.Rtf = Dtbl.Rows[0]["cTxt32"].ToString();
                Txt33.Rtf = Dtbl.Rows[0]["cTxt33"].ToString();
                cmbCA.Text = Dtbl.Rows[0]["cTempName"].ToString();
                // cColSize is expected to hold up to three integers separated by '|', as SaveData
                // writes them. Each part found is parsed and applied in order to the three
                // containers.
                string[] Width = (Dtbl.Rows[0]["cColSize"] ?? "").ToString().Split('|');
                if (Width.Length > 0) splitContainer1.Width = Convert.ToInt32(Width[0]);
                if (Width.Length > 1) splitContainer4.Width = Convert.ToInt32(Width[1]);
                if (Width.Length > 2) splitContainer5.Width = Convert.ToInt32(Width[2]);
            }
            
        }

        /// <summary>
        /// Choosing another template reloads all fields from the database and replaces any unsaved
        /// edits in the boxes.
        /// </summary>
        private void cmbCA_SelectedValueChanged(object sender, EventArgs e)
        {
            GetData();
        }

        /// <summary>
        /// Resets the editor to a blank three-by-three template with line gap 0, left alignment and
        /// no line option checked. Saving without a choice therefore stores line setting 3.
        /// </summary>
        private void ClearData()
        {
            ClsCommon.ClearSelection(cmbCA);
            CmbLineG.SelectedIndex = 0;
            OptLineUP.Checked = false;
            OptLineBelow.Checked = false;
            OptLineBoth.Checked = false;
            OptNoLine.Checked = false;
            // Index 2 is "3", and the index change fires SetColumn to show all three columns.
            CmbColumns.SelectedIndex = 2;
            CmbRows.SelectedIndex = 2;
            Cmbalignment.SelectedIndex = 0;
            Txt11.Text = "";
            Txt12.Text = "";
            Txt13.Text = "";
            Txt21.Text = "";
            Txt22.Text = "";
            Txt23.Text = "";
            Txt31.Text = "";
            Txt32.Text = "";
            Txt33.Text = "";


        }
        /// <summary>
        /// Applies the alignment combo's choice to the current selection in the target box. With no
        /// item selected, index -1, nothing changes.
        /// </summary>
        private void SetAlienment()
        {
            if (Cmbalignment.SelectedIndex == 0)
            {
                RTB.SelectionAlignment = HorizontalAlignment.Left;
            }
            if (Cmbalignment.SelectedIndex == 1)
            {
                RTB.SelectionAlignment = HorizontalAlignment.Right;
            }
            if (Cmbalignment.SelectedIndex == 2)
            {
                RTB.SelectionAlignment = HorizontalAlignment.Center;
            }
        }

        private void Cmbalignment_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAlienment();
        }

        /// <summary>
        /// Inserts the clicked field name as &lt;&lt;Name&gt;&gt; at the caret of the target box,
        /// replacing any selected text. These menu texts must stay the same as the names
        /// SetReportsFieldValue searches for.
        /// </summary>
        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            RTB.SelectedText = "<<" + e.ClickedItem.Text + ">>";
        }

        /// <summary>
        /// Shows one, two or three editing columns by moving the splitters of the nested
        /// containers.
        /// </summary>
        private void SetColumn()
        {
            DbConnection cn = new DbConnection();
            // One column: the right-hand containers are hidden and the first splitter moves to the
            // full width, so column one takes all the space.
            if (CmbColumns.SelectedIndex == 0)
            {
                splitContainer2.Visible = false;
                splitContainer1.SplitterDistance = splitContainer1.Width;
                
                
                
            }
            else if (CmbColumns.SelectedIndex == 1)
            {
                // Two columns: the right-hand container is shown with its third column disabled,
                // and its splitter is set from half of splitContainer1's width.
                splitContainer2.Visible = true;
                splitContainer2.Panel2.Enabled = false;
                splitContainer1.SplitterDistance = splitContainer1.Width / 2;
                
                splitContainer2.SplitterDistance = splitContainer1.Width / 2;
            }
            else if (CmbColumns.SelectedIndex == 2)
            {
                // Three columns: the first column gets a third of the width, 269 of 807 pixels at
                // designer size, and the remaining container is split in half.
                splitContainer2.Visible = true;
                splitContainer2.Panel2.Enabled = true;
                splitContainer1.SplitterDistance = splitContainer1.Width / 3;
                
                splitContainer2.SplitterDistance = splitContainer2.Width / 2;
            }
        }


        private void CmbColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetColumn();
        }
        /// <summary>
        /// Replaces every data-field placeholder in one cell's RTF with values from the first
        /// tblClientmaster row for the current code number. At least one such row must exist. The
        /// query runs again for every cell loaded.
        /// </summary>
        private string SetReportsFieldValue(string cText, TXTextControl.HeaderFooter Header)
        {
            DbConnection cn = new DbConnection();
            DataTable Dt = new DataTable();
            Dt = cn.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo + "", "CM");
            // Replacement works on the raw RTF string, so a placeholder only matches where its
            // characters appear unbroken in the RTF.
            cText = FindAndReplace(cText, "Client Name", Dt.Rows[0]["cClientName"].ToString(), Header);
            cText = FindAndReplace(cText, "Client Status", Dt.Rows[0]["cStatus"].ToString(), Header);
            cText = FindAndReplace(cText, "Client TINNO", Dt.Rows[0]["cTINNO"].ToString(), Header);
            cText = FindAndReplace(cText, "Client PANNO", Dt.Rows[0]["cPANNO"].ToString(), Header);
            cText = FindAndReplace(cText, "City", Dt.Rows[0]["cCity"].ToString(), Header);
            cText = FindAndReplace(cText, "Client Email", Dt.Rows[0]["cEmail"].ToString(), Header);
            cText = FindAndReplace(cText, "Client Mobile", Dt.Rows[0]["cMobNo"].ToString(), Header);
            cText = FindAndReplace(cText, "Client STD Code", Dt.Rows[0]["cSTD"].ToString(), Header);
            cText = FindAndReplace(cText, "Client Phone", Dt.Rows[0]["cPhone"].ToString(), Header);
            cText = FindAndReplace(cText, "Client Address 1", Dt.Rows[0]["Address"].ToString(), Header);
            cText = FindAndReplace(cText, "Client Address 2", Dt.Rows[0]["RegAddress"].ToString(), Header);
            // CA LOGO becomes empty text, and FindAndReplace adds the logo image to the header
            // when it finds the placeholder.
            cText = FindAndReplace(cText, "CA LOGO", "", Header);

            return cText;

        }
        /// <summary>
        /// Replaces all &lt;&lt;sFind&gt;&gt; occurrences. The shorter result is also used to
        /// detect that the logo placeholder existed: "&lt;&lt;CA LOGO&gt;&gt;" is 11 characters and
        /// becomes 0, and only one image is added however many occurrences there were.
        /// </summary>
        private string FindAndReplace(string cText, string sFind, string sReplace, TXTextControl.HeaderFooter Header)
        {
            sFind = "<<" + sFind + ">>";
            string sTmp = cText.ToString().Replace(sFind, sReplace);

            if (sFind == "<<CA LOGO>>" && sTmp.Length < cText.Length)
            {

                TXTextControl.Image lgcl = new TXTextControl.Image();
                // The image file is read from a reports folder under the application's startup
                // directory.
                lgcl.FileName = Application.StartupPath.ToString() + @"\reports\lgca.zen";
                lgcl.ExportFilterIndex = 4;
                lgcl.HorizontalScaling = 255;
                lgcl.VerticalScaling = 255;
                lgcl.ExportCompressionQuality = 500;
                Header.Images.Add(lgcl, -1);
            }
            return sTmp;

        }

        /// <summary>
        /// Fills the nine cells with a sample layout of placeholders and one fixed line. Setting
        /// Text drops any existing formatting in those boxes.
        /// </summary>
        private void CmdDefult_Click(object sender, EventArgs e)
        {
                        
            Txt11.Text = "<<CA LOGO>>";
            Txt12.Text = "<<Client Phone>>" +"\n" +"<<Client Mobile>>";
            Txt13.Text = "<<Client TINNO>>" + "\n" + "<<Client PANNO>>";
            Txt21.Text = "<<Client Name>>";
            Txt22.Text ="<<City>>";
            Txt23.Text ="<<Client Address 1>>" +"\n" + "<<Client Address 2>>";
            Txt31.Text ="CHARTERED ACCONTANTS";
            Txt32.Text ="<<Client Status>>";
            Txt33.Text ="<<Client STD Code>>";
            
        }
        /// <summary>
        /// Rejects a template name already used under the current code number in any financial
        /// year. It shows an error and returns false.
        /// </summary>
        private bool CheckValidation(bool NewVal)
        {
            DbConnection cn = new DbConnection();

            if (Convert.ToInt16(cn.ExecuteResult("Select count(*) from tblletterhead where nCodeno = " + Program.nCodeNo + "  and  cTempName  = '" + SqlText(tmpname) + "'")) > 0)
            {
                MessageBox.Show("Duplicate Template Name" + "," + " " + "Please check Template Name and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            return true;
           

        }


        /// <summary>
        /// Sets borders on rows 1 and 3 of table TbiID. Case 1 draws a top border on row 1, case 2
        /// a bottom border on row 3, case 3 both, and case 4 sets all borders on those rows to
        /// zero. A table with fewer than three rows gets no row-3 border.
        /// </summary>
        private void SetTableBorder(short cVal,int TbiID)
        {
            int cZoomVal;
            foreach (TXTextControl.TableCell oCell in kd.ctl.Tables.GetItem(TbiID).Cells)
            {
                switch (cVal)
                {
                    case 1:
                        if (oCell.Row == 1)
                        {
                            oCell.CellFormat.LeftBorderWidth = 0;
                            oCell.CellFormat.RightBorderWidth = 0;
                            oCell.CellFormat.TopBorderWidth = 20;
                            oCell.CellFormat.BottomBorderWidth = 0;
                        }
                        break;
                    case 2:
                        if (oCell.Row == 3)
                        {
                            oCell.CellFormat.LeftBorderWidth = 0;
                            oCell.CellFormat.RightBorderWidth = 0;
                            oCell.CellFormat.TopBorderWidth = 0;
                            oCell.CellFormat.BottomBorderWidth = 20;
                        }
                        break;
                    case 3:
                        if (oCell.Row == 1)
                        {
                            oCell.CellFormat.LeftBorderWidth = 0;
                            oCell.CellFormat.RightBorderWidth = 0;
                            oCell.CellFormat.TopBorderWidth = 20;
                            oCell.CellFormat.BottomBorderWidth = 0;
                        }
                        if (oCell.Row == 3)
                        {
                            oCell.CellFormat.LeftBorderWidth = 0;
                            oCell.CellFormat.RightBorderWidth = 0;
                            oCell.CellFormat.TopBorderWidth = 0;
                            oCell.CellFormat.BottomBorderWidth = 20;
                        }
                        break;
                    case 4:
                        if (oCell.Row == 1 || oCell.Row == 3)
                        {
                            oCell.CellFormat.LeftBorderWidth = 0;
                            oCell.CellFormat.RightBorderWidth = 0;
                            oCell.CellFormat.TopBorderWidth = 0;
                            oCell.CellFormat.BottomBorderWidth = 0;
                        }
                        break;

                }
            }
            // Lowering the zoom by one and restoring it leaves the zoom unchanged while making the
            // control apply it again, so the changed borders are drawn.
            cZoomVal = kd.ctl.ZoomFactor;
            kd.ctl.ZoomFactor = cZoomVal - 1;
            kd.ctl.ZoomFactor = cZoomVal;
        }

        /// <summary>
        /// Reads the stored line setting for TID and maps it to a SetTableBorder case. Below (0)
        /// maps to case 2, Up (1) to case 1, Both (2) to case 3 and None (3) to case 4. Any other
        /// value leaves the borders alone.
        /// </summary>
        private void LinSetting(int TblID)
        {
            DataTable Dtbl = new DataTable();
            DbConnection cn = new DbConnection();
            string nID;

            // This lookup filters by code number and template number only, without the financial
            // year.
            nID = cn.ExecuteResult("Select nLineSetting from tblletterhead where nCodeNo = '"+ Program.nCodeNo + "'  and nTempNo  = '"+ TID + "'  ");

            if ((nID ?? "").val()==0)
            {
                SetTableBorder(2, TblID);
            }
            else if ((nID ?? "").val()==1)
            {
               SetTableBorder(1, TblID);
                
            }
            else if ((nID ?? "").val()==2)
            {
                SetTableBorder(3, TblID);
            }
            else if ((nID ?? "").val()==3)
            {
                SetTableBorder(4, TblID);
            }
        }
        /// <summary>
        /// Adds a table with 1 to 7 rows and 3 columns to the document, so line gap 4 gives a
        /// 4-by-3 table. A gap of 0 or any value outside 1 to 7 adds nothing.
        /// </summary>
        void SETLINEGAPE(int TblID)
        {
            DbConnection cn = new DbConnection();
            string nLGap = cn.ExecuteResult("Select nLineGap from tblletterhead where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and  nTempNo  = '" + TID + "'");
            if ((nLGap ?? "").val() == 1)
            {
                kd.ctl.Tables.Add(1, 3, TblID);
            }
            else if ((nLGap ?? "").val() == 2)
            {
                kd.ctl.Tables.Add(2, 3, TblID);
            }
            else if ((nLGap ?? "").val() == 3)
            {
                kd.ctl.Tables.Add(3, 3, TblID);
            }
            else if ((nLGap ?? "").val() == 4)
            {
                kd.ctl.Tables.Add(4, 3, TblID);
            }
            else if ((nLGap ?? "").val() == 5)
            {
                kd.ctl.Tables.Add(5, 3, TblID);
            }
            else if ((nLGap ?? "").val() == 6)
            {
                kd.ctl.Tables.Add(6, 3, TblID);
            }
            else if ((nLGap ?? "").val() == 7)
            {
                kd.ctl.Tables.Add(7, 3, TblID);
            }
        }

        /// <summary>
        /// Same as the other cell Enter handlers, for the top-left cell, which Load also makes the
        /// initial target.
        /// </summary>
        private void Txt11_Enter(object sender, EventArgs e)
        {
            RTB = Txt11;
            Cmbalignment.Text = Txt11.SelectionAlignment.ToString();
        }
    }
}
