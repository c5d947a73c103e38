/*
 * Windows form for recording the return filings of one client (ClientCode) in tblreturnperiod, one
 * row per return, and listing them per financial year. Load fills the fixed lists and selects the
 * year from Program.cFinYear, which fills the grid. Entering a grid row sets nRecid and copies
 * that record into the controls. The button captions hold the current mode: SetButton swaps
 * New/Edit/Exit for Save/Update/Cancel, and ContEnable locks either the input panels or the grid.
 * Save inserts a new row numbered after the existing ones for that client, year and period. Update
 * rewrites only the flag, description and signatory columns of the selected row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmReturnPeriod : Form
    {
        /// <summary>
        /// Client number used as the nCodeNo filter in every query and as the nCodeNo written on
        /// insert.
        /// </summary>
        private short ClientCode;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.CheckBox ChkOther;
        private System.Windows.Forms.CheckBox ChkEContractor;
        private System.Windows.Forms.CheckBox ChkCContractor;
        private System.Windows.Forms.CheckBox ChkReseller;
        private KDKText TxtOther;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private KDKText TxtDesgOfAssAuth;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox CmbRtnType;
        private System.Windows.Forms.ComboBox CmbDealerType;
        private System.Windows.Forms.ComboBox CmbRtnPeriod;
        private System.Windows.Forms.ComboBox CmbPeriod;
        private System.Windows.Forms.DataGridView GrdReturnPeriod;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdNew;
        private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Button CmdEdit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox CmbFinYear;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox CmbAuthSign;
        private System.Windows.Forms.Button CmdAutoG;
        /// <summary>
        /// nReturnID of the grid row last entered. It is reset to 0 when a new entry starts or is
        /// cancelled, and is part of the WHERE clause of Update.
        /// </summary>
        private double nRecid = 0;
        /// <summary>
        /// Shared connection, used only by CmdNew_Click. The other methods create their own local
        /// DbConnection.
        /// </summary>
        DbConnection Con = new DbConnection();
        private System.ComponentModel.IContainer components = null;

        public FrmReturnPeriod(short cClientCode)
        {
            ClientCode = cClientCode;
            InitializeComponent();
        }

        /// <summary>
        /// With no argument, the client comes from Program.nCodeNo.
        /// </summary>
        public FrmReturnPeriod()
        {
            ClientCode = Program.nCodeNo;
            InitializeComponent();
        }

        /// <summary>
        /// Doubles backslashes and single quotes so free text can sit inside a quoted SQL string
        /// literal. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null) return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }


        /// <summary>
        /// One button serves both roles. In Save/Update mode its caption is "&amp;Cancel", and
        /// pressing it drops the edit instead of closing the form.
        /// </summary>
        private void CmdExit_Click(System.Object sender, System.EventArgs e)
        {
            if (this.CmdExit.Text != "&Cancel")
            {
                this.Close();
            }
            else
            {
                this.ContEnable(false);
                this.ClearCont();
                // The year is the first four characters of the list text, so "2010-2011" reloads
                // the grid for 2010.
                if (this.CmbFinYear.SelectedIndex != -1) this.FillReturnDetail(Convert.ToInt16(this.CmbFinYear.Text.Substring(0, 4)));
                this.CmbFinYear.Enabled = true;
                this.SetButton(false, 0);
                nRecid = 0;

            }


        }

        /// <summary>
        /// Checks the five combos in screen order and stops at the first one with nothing selected,
        /// showing a message and moving focus there. The checkboxes, the designation and the
        /// authorised signatory are not checked.
        /// </summary>
        private bool Validation()
        {
            if (CmbFinYear.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Financial Year ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbFinYear.Focus();
                return false;
            }
            else if (CmbRtnPeriod.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Return Period ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbRtnPeriod.Focus();
                return false;
            }
            else if (CmbPeriod.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Period ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbPeriod.Focus();
                return false;
            }
            else if (CmbDealerType.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Dealer Type ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbDealerType.Focus();
                return false;
            }
            else if (CmbRtnType.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Type of Return ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CmbRtnType.Focus();
                return false;

            }

            else
            {
                return true;
            }

        }

        /// <summary>
        /// ButtonNo picks the mode: 1 is New/Save, 2 is Edit/Update, 0 is idle. cVal true switches
        /// the captions to Save/Update/Cancel. Example: SetButton(true, 1) disables Edit and Delete
        /// and shows Save/Update/Cancel. SetButton(false, 1) re-enables Edit and restores
        /// New/Edit/Exit, while New keeps its enabled state.
        /// </summary>
        private void SetButton(bool cVal, short ButtonNo)
        {
            if (ButtonNo == 1)
            {
                CmdEdit.Enabled = !cVal;
                CmdDelete.Enabled = false;

            }
            else if (ButtonNo == 2)
            {
                CmdNew.Enabled = !cVal;
                CmdDelete.Enabled = (cVal ? true : false);

            }
            else if (ButtonNo == 0)
            {
                CmdNew.Enabled = true;
                CmdEdit.Enabled = true;
                CmdDelete.Enabled = false;
            }
            if (cVal)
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

            // With an empty grid there is no record to edit or delete, so this overrides whatever
            // the mode set above.
            if (GrdReturnPeriod.Rows.Count == 0)
            {
                CmdEdit.Enabled = false;
                CmdDelete.Enabled = false;
            }


        }

        /// <summary>
        /// Pressing Enter in this combo moves focus to the next control in tab order by sending a
        /// Tab keystroke.
        /// </summary>
        private void CmbFinYear_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
            {
                SendKeys.Send("{Tab}");
            }
        }


        private void CmbRtnPeriod_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
            {

                SendKeys.Send("{Tab}");
            }
        }


        private void CmbPeriod_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
            {
                SendKeys.Send("{Tab}");
            }
        }


        private void CmbDealerType_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Enter on the last combo jumps straight to the first activity checkbox instead of
        /// tabbing.
        /// </summary>
        private void CmbRtnType_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
            {
                ChkReseller.Focus();
            }
        }

        private void FrmReturnPeriod_Load(System.Object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            DbConnection Con = new DbConnection();
            DataTable dt = new DataTable();

            // The list positions matter. Only the first four characters of the year text are
            // stored. The index of CmbRtnPeriod (0 to 2), CmbDealerType (0 to 1) and CmbRtnType (0
            // to 1) is saved as nReturnPeriod, nDealerType and nReturnType, and the grid query
            // turns those numbers back into the same texts.
            CmbFinYear.Items.Add("2008-2009");
            CmbFinYear.Items.Add("2009-2010");
            CmbFinYear.Items.Add("2010-2011");
            CmbFinYear.Items.Add("2011-2012");
            CmbFinYear.Items.Add("2012-2013");
            CmbFinYear.Items.Add("2013-2014");
            CmbFinYear.Items.Add("2014-2015");
            CmbRtnPeriod.Items.Insert(0, "Monthly");
            CmbRtnPeriod.Items.Insert(1, "Quarterly");
            CmbRtnPeriod.Items.Insert(2, "Annual");
            CmbDealerType.Items.Insert(0, "VAT Dealer");
            CmbDealerType.Items.Insert(1, "Composition Dealer");
            CmbRtnType.Items.Insert(0, "Original");
            CmbRtnType.Items.Insert(1, "Revised");

            // The signatory list merges owners flagged nIsAuthTI='1' with rows of
            // tblauthsignatory. Owner ids get a leading minus (5 becomes "-5"), so both tables can
            // share one ValueMember without clashing.
            dt = Con.Execute("Select cName  as `Name` , Concat('-',  nRecID) as `nRecID` from tblownerdetails where nIsAuthTI='1' and ncodeno=" + ClientCode + " union Select cName,nrecId as `nRecID` from tblauthsignatory where ncodeno=" + ClientCode, "DATA");
            CmbAuthSign.DataSource = dt;
            CmbAuthSign.DisplayMember = "Name";
            CmbAuthSign.ValueMember = "nRecID";
            tableLayoutPanel3.Enabled = false;
            ClsCommon.ClearSelection(CmbAuthSign);


            // Inputs are locked before a year is selected. Selecting a year below fires
            // CmbFinYear_SelectedIndexChanged, which fills the grid and resets the buttons.
            ContEnable(false);
            SetButton(false, 0);
            // If Program.cFinYear matches none of these years, no year is selected and the grid
            // stays empty.
            if (Program.cFinYear == "2008") this.CmbFinYear.SelectedIndex = 0;
            if (Program.cFinYear == "2009") this.CmbFinYear.SelectedIndex = 1;
            if (Program.cFinYear == "2010") this.CmbFinYear.SelectedIndex = 2;
            if (Program.cFinYear == "2011") this.CmbFinYear.SelectedIndex = 3;
            if (Program.cFinYear == "2012") this.CmbFinYear.SelectedIndex = 4;
            if (Program.cFinYear == "2013") this.CmbFinYear.SelectedIndex = 5;
            if (Program.cFinYear == "2014") this.CmbFinYear.SelectedIndex = 6;

        }

        /// <summary>
        /// Maps the return-period index to a range of Period rows in tbllistfill: 0 gives nID 1 to
        /// 12, 1 gives nID 13 to 16, 2 gives nID 17. Any other index binds an empty table, leaving
        /// the list blank.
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
            CmbPeriod.DataSource = dt;
            CmbPeriod.DisplayMember = "cName";
            CmbPeriod.ValueMember = "nID";
        }


        /// <summary>
        /// Each change of return period reloads CmbPeriod, so an earlier period choice is dropped.
        /// </summary>
        private void CmbRtnPeriod_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {

            if (!(CmbRtnPeriod.SelectedIndex < 0))
            {
                FillPeriod(CmbRtnPeriod.SelectedIndex);

            }
            // Choosing index 0 (Monthly) while the dealer type is Composition Dealer asks for
            // confirmation. The check is skipped while CmbRtnPeriod reports disabled, which in
            // WinForms also happens when a parent container is disabled. Answering No sets the
            // dealer type back to 0, and that runs CmbDealerType_SelectedIndexChanged. The
            // checkboxes and TxtOther are cleared whichever answer is given.
            if (CmbRtnPeriod.SelectedIndex == 0 && CmbDealerType.SelectedIndex > 0)
            {
                if (CmbRtnPeriod.Enabled)
                {
                    // MessageBox.Show returns a DialogResult. Its string form is "No" for the No
                    // button, which becomes "NO" after ToUpper.
                    if (Convert.ToString(MessageBox.Show("Composition Dealer Quarterly or Annual Return is filed\n\nDo you want to Continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question)).ToUpper() == "NO") CmbDealerType.SelectedIndex = 0;
                    ChkReseller.Checked = false;
                    ChkCContractor.Checked = false;
                    ChkEContractor.Checked = false;
                    ChkOther.Checked = false;
                    TxtOther.Text = "";
                }
            }



        }

        /// <summary>
        /// Input panels and grid are always in opposite states, so the selected row cannot change
        /// while an entry is being made.
        /// </summary>
        private void ContEnable(bool vFlag)
        {
            tableLayoutPanel1.Enabled = vFlag;
            tableLayoutPanel2.Enabled = vFlag;
            GrdReturnPeriod.Enabled = !vFlag;
        }

        private void CmdNew_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            int nIsReseller = 0;
            int nIsCivil = 0;
            int nIsElectrical = 0;
            int nIsOther = 0;
            string vOther = "0";
            string vId = "0";
            // The caption decides the step. "&New" only prepares an empty entry. "&Save" validates
            // and inserts.
            if (CmdNew.Text == "&New")
            {
                ClearCont();
                ContEnable(true);
                // CmdNew.Text is still "&New" here, so this is SetButton(true, 1), which switches
                // the captions to Save/Update/Cancel.
                SetButton(CmdNew.Text == "&New", 1);
                CmbFinYear.Enabled = true;
                // ClearCont sets the dealer type to -1, and its change handler enables
                // tableLayoutPanel3 for any index other than 0. This line disables the panel again
                // until a dealer type is chosen.
                tableLayoutPanel3.Enabled = false;
                this.CmbFinYear.Focus();
                nRecid = 0;

            }
            else
            {
                if (CmdNew.Text == "&Save")
                {
                    if (Validation())
                    {
                        if (ChkReseller.Checked)
                        {
                            nIsReseller = 1;
                        }
                        if (ChkCContractor.Checked)
                        {
                            nIsCivil = 1;
                        }
                        if (ChkEContractor.Checked)
                        {
                            nIsElectrical = 1;
                        }
                        if (ChkOther.Checked)
                        {
                            nIsOther = 1;
                            vOther = TxtOther.Text;
                        }
                        // An Original (index 0) is refused when an Original already exists for
                        // this client, year and period.
                        if (CmbRtnType.SelectedIndex == 0)
                        {
                            dt = Con.Execute("Select nReturnType From tblreturnperiod Where  nCodeNo =" + ClientCode + " and nfinyear ='" + CmbFinYear.SelectedItem.ToString().Substring(0, 4) + "' and nPeriod =" + CmbPeriod.SelectedValue + " and nReturntype='0'", "DATA");
                            if (dt.Rows.Count > 0)
                            {
                                if (dt.Rows[0]["nReturnType"].ToString() == "0")
                                {
                                    MessageBox.Show("Original Return Already Filed !!!!!  \n \n \n   Please Select Revised ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    return;
                                }
                            }
                        }
                        // A Revised return (index 1) is refused unless an Original exists for the
                        // same client, year and period.
                        if (CmbRtnType.SelectedIndex == 1)
                        {
                            dt = Con.Execute("Select nReturnType From tblreturnperiod Where  nCodeNo =" + ClientCode + " and nfinyear ='" + CmbFinYear.SelectedItem.ToString().Substring(0, 4) + "' and nPeriod =" + CmbPeriod.SelectedValue + " and nReturntype='0'", "DATA");
                            if (dt.Rows.Count == 0)
                            {
                                MessageBox.Show("Original Return Not Filed In This Period !!!!! \n \n \n   Please Select Original Return ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }

                        DialogResult result = MessageBox.Show("Are You Sure !!!!! After Saving These Information Cannot be Change ", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result == DialogResult.Yes)
                        {

                            // The new nReturnID is one more than the highest existing id for this
                            // client, year and period, or 0 when there are none (IFNULL). Example:
                            // with only an Original at id 0, the next revision gets 1, and the
                            // grid shows it as "Revised (1)".
                            vId = Con.ExecuteResult("Select IFNULL(MAX(nReturnID) + 1,0) From  tblreturnperiod Where nCodeNo =" + ClientCode + " and nfinyear ='" + CmbFinYear.SelectedItem.ToString().Substring(0, 4) + "' and nPeriod =" + CmbPeriod.SelectedValue);

                            // CmbPeriod.SelectedValue is the tbllistfill nID, and the financial
                            // year is stored as its first four characters. TxtOther.Text is
                            // written as entered, whether or not Other is checked.
                            Con.Execute("INSERT INTO  tblreturnperiod  (nCodeNo ,nReturnID ,nReturnPeriod , nPeriod , nFinYear , nDealerType , nReturnType , nIsReseller , nIsCivil , nIsElectrical , nIsOther , cOther , cAuthDesig,nAuthSignID ) values ( '" + ClientCode + "','" + vId + "','" + CmbRtnPeriod.SelectedIndex + "','" + CmbPeriod.SelectedValue + "','" + CmbFinYear.SelectedItem.ToString().Substring(0, 4) + "','" + CmbDealerType.SelectedIndex + "','" + CmbRtnType.SelectedIndex + "'," + nIsReseller + "," + nIsCivil + "," + nIsElectrical + "," + nIsOther + ",'" + SqlText(TxtOther.Text) + "','" + SqlText(TxtDesgOfAssAuth.Text) + "','" + CmbAuthSign.SelectedValue + "')");
                            // The caption is still "&Save", so this is SetButton(false, 1):
                            // captions go back to New/Edit/Exit.
                            SetButton(CmdNew.Text == "&New", 1);
                            ContEnable(false);
                            // ExportData runs only for ids other than 0. The first return for a
                            // period, which gets id 0, does not trigger it.
                            if (vId != "0")
                            {
                                ExportData(Convert.ToInt16(vId));
                            }
                            FillReturnDetail(Convert.ToInt16(this.CmbFinYear.Text.Substring(0, 4)));

                        }

                    }

                }
            }
        }

        /// <summary>
        /// Resets the entry fields. The financial year and the authorised signatory selection are
        /// left as they are.
        /// </summary>
        private void ClearCont()
        {
            CmbRtnPeriod.SelectedIndex = -1;
            ClsCommon.ClearSelection(CmbPeriod);
            CmbDealerType.SelectedIndex = -1;
            CmbRtnType.SelectedIndex = -1;
            ChkReseller.Checked = false;
            ChkCContractor.Checked = false;
            ChkEContractor.Checked = false;
            ChkOther.Checked = false;
            TxtOther.Text = "";
            TxtDesgOfAssAuth.Text = "";
        }

        /// <summary>
        /// The grid columns are read by position elsewhere. Column 0 is the year, columns 5 to 7
        /// (nReturnId, nReturnPeriod, nPeriod) are hidden key values read by
        /// GrdReturnPeriod_RowEnter and FillRecord. Reordering the SELECT breaks those reads. The
        /// left join keeps a row even when its period has no name in tbllistfill.
        /// </summary>
        private void FillReturnDetail(int vFinyear)
        {
            DbConnection Con = new DbConnection();
            DataTable dt = new DataTable();

            GrdReturnPeriod.RowHeadersVisible = false;
            GrdReturnPeriod.ColumnHeadersVisible = true;
            dt = Con.Execute("Select nFinyear as `Financial Year` ,IF(nReturnPeriod =0,'Monthly',IF(nReturnPeriod=1,'Quarterly','Annual')) as `Return Period`,b.cName as `Period`, IF(nDealerType=0,'VAT Dealer','Composition Dealer') as  `Type of Dealer`, IF(nReturnType=0,'Original',concat('Revised (', nReturnID, ')' )) as `Type of Return`, nReturnId,nReturnPeriod,nPeriod From tblreturnperiod as a left join tbllistfill as b On a.nPeriod=b.nID and b.Ctype='Period' where nCodeNo =" + ClientCode + " and nFinyear ='" + vFinyear + "' ", "DATA");
            GrdReturnPeriod.DataSource = dt;
            // The five visible columns take 10%, 20%, 20%, 20% and 30% of the grid width. Column 1
            // is then set to Fill, so it takes up any remaining space.
            GrdReturnPeriod.Columns[0].Width = Convert.ToInt16(0.1 * GrdReturnPeriod.Width);
            GrdReturnPeriod.Columns[1].Width = Convert.ToInt16(0.2 * GrdReturnPeriod.Width);
            GrdReturnPeriod.Columns[2].Width = Convert.ToInt16(0.2 * GrdReturnPeriod.Width);
            GrdReturnPeriod.Columns[3].Width = Convert.ToInt16(0.2 * GrdReturnPeriod.Width);
            GrdReturnPeriod.Columns[4].Width = Convert.ToInt16(0.3 * GrdReturnPeriod.Width);
            GrdReturnPeriod.Columns[0].MinimumWidth = 100;
            GrdReturnPeriod.Columns[5].Visible = false;
            GrdReturnPeriod.Columns[6].Visible = false;
            GrdReturnPeriod.Columns[7].Visible = false;

            GrdReturnPeriod.Columns[1].MinimumWidth = 100;
            GrdReturnPeriod.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdReturnPeriod.SelectionMode = DataGridViewSelectionMode.FullRowSelect;



        }

        /// <summary>
        /// Finds the record from the four key cells of grid row nRow (return id, return period,
        /// period, year) and copies every stored field into the controls.
        /// </summary>
        private void FillRecord(int nRow)
        {
            DbConnection Con = new DbConnection();
            DataTable dt = new DataTable();
            if (nRecid >= 0)
            {
                dt = Con.Execute("Select nFinyear,nReturnPeriod,nPeriod,nDealerType,nReturnType,nIsReseller,nIsCivil,nIsElectrical,nIsOther,cOther,cAuthDesig,nAuthSignID from tblreturnperiod Where nCodeNo= " + ClientCode + " and nReturnId = " + this.GrdReturnPeriod[5, nRow].Value + "  and nReturnPeriod = " + GrdReturnPeriod[6, nRow].Value + " and nPeriod= " + GrdReturnPeriod[7, nRow].Value + " and nFinYear= " + GrdReturnPeriod[0, nRow].Value, "tblreturnperiod");
                if (dt.Rows.Count > 0)
                {
                    // Setting the index also fires CmbRtnPeriod_SelectedIndexChanged. FillPeriod
                    // must have loaded the matching period list before the stored nPeriod can be
                    // selected.
                    CmbRtnPeriod.SelectedIndex = Convert.ToInt16(dt.Rows[0]["nReturnPeriod"]);
                    if (!(CmbRtnPeriod.SelectedIndex < 0))
                    {
                        FillPeriod(CmbRtnPeriod.SelectedIndex);

                    }


                    ClsCommon.SetSelectedValue(CmbPeriod, Convert.ToInt32(dt.Rows[0]["nPeriod"]));

                    ChkReseller.Checked = (dt.Rows[0]["nIsReseller"].ToString() == "1" ? true : false);
                    ChkCContractor.Checked = (dt.Rows[0]["nIsCivil"].ToString() == "1" ? true : false);
                    ChkEContractor.Checked = (dt.Rows[0]["nIsElectrical"].ToString() == "1" ? true : false);
                    ChkOther.Checked = (dt.Rows[0]["nIsOther"].ToString() == "1" ? true : false);
                    TxtOther.Text = dt.Rows[0]["cOther"].ToString();
                    // The dealer type is set after the checkboxes. If this changes it to 0, the
                    // change handler clears the checkboxes and TxtOther that were just loaded.
                    CmbDealerType.SelectedIndex = Convert.ToInt16(dt.Rows[0]["nDealerType"]);
                    CmbRtnType.SelectedIndex = Convert.ToInt16(dt.Rows[0]["nReturnType"]);
                    TxtDesgOfAssAuth.Text = dt.Rows[0]["cAuthDesig"].ToString();
                    ClsCommon.SetSelectedValue(CmbAuthSign, dt.Rows[0]["nAuthSignID"]);


                }
            }
        }

        /// <summary>
        /// Changing the year reloads the grid and always returns the buttons to the idle mode.
        /// </summary>
        private void CmbFinYear_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            if (!(CmbFinYear.SelectedIndex == -1)) FillReturnDetail(Convert.ToInt16(this.CmbFinYear.Text.Substring(0, 4)));
            SetButton(false, 0);

        }


        private void CmdEdit_Click(object sender, EventArgs e)
        {
            DbConnection Con = new DbConnection();
            int nIsReseller = 0;
            int nIsCivil = 0;
            int nIsElectrical = 0;
            int nIsOther = 0;
            string vOther = "0";

            // Edit unlocks only tableLayoutPanel2 and keeps the year and the grid locked. The key
            // fields used in the Update WHERE clause stay as loaded.
            if (CmdEdit.Text == "&Edit")
            {
                if (nRecid >= 0)
                {
                    // The caption is "&Edit" here, so this is SetButton(true, 2): New is disabled,
                    // Delete is enabled, and the captions switch to Save/Update/Cancel.
                    SetButton(CmdEdit.Text == "&Edit", 2);
                    GrdReturnPeriod.Enabled = false;
                    CmbFinYear.Enabled = false;
                    tableLayoutPanel2.Enabled = true;
                    if (ChkOther.Checked)
                    {
                        TxtOther.Enabled = true;
                    }
                }

            }
            else
            {
                if (CmdEdit.Text == "&Update")
                {
                    if (nRecid >= 0)
                    {
                        if (Validation())
                        {
                            if (ChkReseller.Checked)
                            {
                                nIsReseller = 1;
                            }
                            if (ChkCContractor.Checked)
                            {
                                nIsCivil = 1;
                            }

                            if (ChkEContractor.Checked)
                            {
                                nIsElectrical = 1;
                            }
                            if (ChkOther.Checked)
                            {
                                nIsOther = 1;
                                // vOther stays "0" when Other is unchecked, so cOther is written
                                // as "0" in that case.
                                vOther = TxtOther.Text;
                            }
                            // Only the activity flags, cOther, the designation and the signatory
                            // change. The row is found by client, return period index, period, the
                            // nRecid of the loaded row, and year.
                            Con.Execute("update  tblreturnperiod  set  nIsReseller ='" + nIsReseller + "', nIsCivil ='" + nIsCivil + "', nIsElectrical ='" + nIsElectrical + "', nIsOther ='" + nIsOther + "', cOther ='" + SqlText(vOther) + "',cAuthDesig= '" + SqlText(TxtDesgOfAssAuth.Text) + "',nAuthSignID = " + ClsCommon.val(Convert.ToString(CmbAuthSign.SelectedValue)) + " where  nCodeNo =" + ClientCode + " and nReturnPeriod =" + CmbRtnPeriod.SelectedIndex + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + nRecid + " and nFinYear='" + CmbFinYear.SelectedItem.ToString().Substring(0, 4) + "'");
                            FillReturnDetail(Convert.ToInt16(this.CmbFinYear.Text.Substring(0, 4)));
                            ContEnable(false);
                            // After the grid reloads, the controls are filled from the first grid
                            // row.
                            FillRecord(0);
                            this.CmbFinYear.Enabled = true;
                        }
                    }
                    // The caption is "&Update" here, so this is SetButton(false, 2), which
                    // restores New/Edit/Exit. It runs whether or not Validation passed.
                    SetButton(CmdEdit.Text == "&Edit", 2);
                }
            }
        }

        /// <summary>
        /// Unchecking Other empties and disables the description box, so no stale text stays behind
        /// it.
        /// </summary>
        private void ChkOther_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkOther.Checked)
            {
                TxtOther.Enabled = true;

            }
            else
            {
                TxtOther.Text = "";
                TxtOther.Enabled = false;
            }
        }

        /// <summary>
        /// A negative row index (header) is ignored. Column 5 holds the hidden nReturnId, which
        /// becomes nRecid before the record is loaded.
        /// </summary>
        private void GrdReturnPeriod_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!(e.RowIndex < 0))
            {
                nRecid = Convert.ToInt16(this.GrdReturnPeriod[5, e.RowIndex].Value);
                FillRecord(e.RowIndex);
            }
        }

        /// <summary>
        /// Index 0 (VAT Dealer) disables the activity checkboxes and clears them. Any other index,
        /// including -1 from ClearCont, enables them.
        /// </summary>
        private void CmbDealerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbDealerType.SelectedIndex == 0)
            {
                this.tableLayoutPanel3.Enabled = false;

                ChkReseller.Checked = false;
                ChkCContractor.Checked = false;
                ChkEContractor.Checked = false;
                ChkOther.Checked = false;
                TxtOther.Text = "";
                TxtOther.Enabled = false;
            }
            else
            {
                tableLayoutPanel3.Enabled = true;
                // A Composition Dealer with index 0 (Monthly) as the return period is confirmed
                // here, as in CmbRtnPeriod_SelectedIndexChanged. Answering No sets the type back
                // to 0, which runs this handler again through the first branch.
                if (CmbRtnPeriod.Enabled)
                {
                    if (CmbRtnPeriod.SelectedIndex == 0)
                    {
                        if (Convert.ToString(MessageBox.Show("Composition Dealer Quraterly or Annual Return is filed\n\nDo you want to Continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question)).ToUpper() == "NO")
                        {
                            CmbDealerType.SelectedIndex = 0;
                            ChkReseller.Checked = false;
                            ChkCContractor.Checked = false;
                            ChkEContractor.Checked = false;
                            ChkOther.Checked = false;
                            TxtOther.Text = "";
                        }
                    }
                }
              }
    }

    }
}
