/*
 * Runs a WinForms screen that keeps one client's owners, authorised signatories, immovable
 * properties and outstanding dues. Clicks in the task pane swap which group box is visible and
 * record the active item's name in GrdType. ChkValidation and getDataFromGrid both branch on that
 * name to decide which fields to check or load. ClientCode scopes every query to one client, and
 * nRecid carries the selected row's key from a grid click into the duplicate checks and record
 * loading. SQL text is built by string concatenation, and free text passes through SqlText first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Xceed.SmartUI.Controls;
using Xceed.SmartUI;


namespace CYLAVIK.Forms
{
    public partial class FrmOwnersDetail : Form
    {
        /// <summary>
        /// Designer container for components, handled by the designer-generated part of this
        /// partial class.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Name of the task-pane item whose panel is showing; it starts as the owner item because
        /// the owner panel is made visible on load. Each task click returns early when this already
        /// equals the clicked item's name.
        /// </summary>
        string GrdType = "taskOwnerDetail";
        string nMaxid = "";
        /// <summary>
        /// Key (nRecID) of the selected record. In edit mode it is left out of duplicate-name
        /// checks, and it must be above zero for getDataFromGrid to load anything.
        /// </summary>
        int nRecid = 0;
        /// <summary>
        /// Client key used in every WHERE nCodeNo filter; both constructors overwrite the -1
        /// default before the form loads.
        /// </summary>
        int ClientCode=-1;

        /// <summary>
        /// One connection helper shared by every query on this form.
        /// </summary>
        DbConnection Con = new DbConnection();

        /// <summary>
        /// Opens the form for an explicit client code and keeps the caller's combo box in Cb; both
        /// are set before InitializeComponent runs.
        /// </summary>
        public FrmOwnersDetail(int tCode, ComboBox ComboList)
        {
            Cb = ComboList;
            ClientCode = tCode;
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form for the client code held in Program.nCodeNo.
        /// </summary>
        public FrmOwnersDetail()
        {
            ClientCode = Program.nCodeNo;
            InitializeComponent();
        }

        /// <summary>
        /// Escapes text for a single-quoted SQL literal: backslashes are doubled for MySQL-style
        /// escaping, then each quote is doubled, so O'Neil becomes O''Neil and a\b becomes a\\b. A
        /// null input gives an empty string, so the query compares against ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Shows the immovable-property panel, but only when at least one owner row exists for this
        /// client, because each property row carries an owner code.
        /// </summary>
        private void taskImmProperty_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {            
        if (GrdType==e.Item.Name) return;   
        // ExecuteResult returns the count as text, so the check compares against the string "0".
        if (Con.ExecuteResult("select count(0) from tblownerdetails where nCodeNo=" + ClientCode) == "0")
            {
                MessageBox.Show("Please add a Owner and try again!", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // GrdType is updated before the panels are switched, so later validation and loading
            // follow the new item.
            SetButton(true, 1);
            GrdType=e.Item.Name;
            HideGroupBox("taskImmProperty"); 
            GrpImm.Visible = true;

            // GrpImm and GrdImmProp are shared with the outstanding-dues item; the grid's columns
            // are rebuilt by the design class on each switch before rows are filled.
            ClsOwnersDesign clsDesign = new ClsOwnersDesign();

            LblCap.Text = "Particulars of  immovable properties owned by or in which the proprietor/partner/karta has interest band those owned by the society, trust,club, company or co-operation.";
            GrpImm.Text = "Immovable Property";
            // The columns must be designed first, because FillGridImmProp writes cells by column
            // index 0 to 10.
            clsDesign.DesignImmovableProperty(GrdImmProp, ClientCode);

            FillGridImmProp();
        }

        /// <summary>
        /// Fits the main group box into the area right of the task pane and puts the second box
        /// just below it. Example: form 1000×700 with a 200-wide pane gives Grp height 620, width
        /// 770, left 210, top 0; Grp2 width 770, left 210, top 630.
        /// </summary>
        private void SetGridLocation(GroupBox Grp,GroupBox Grp2)
        {
            Grp.Height = this.Height - 80;
            Grp.Width = this.Width - smartExplorerTaskPane.Width - 30;
            Grp.Left = smartExplorerTaskPane.Width + 10;
            Grp.Top = 0;

            Grp2.Width = this.Width - smartExplorerTaskPane.Width - 30;
            Grp2.Left = smartExplorerTaskPane.Width + 10;
            Grp2.Top = Grp.Height + 10;
        }

        /// <summary>
        /// Shows the outstanding-dues panel in the same shared box and grid as immovable property,
        /// with the same requirement that an owner already exists.
        /// </summary>
        private void taskOutStanddue_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;   
            if (Con.ExecuteResult("select count(0) from tblownerdetails where nCodeNo=" + ClientCode) == "0")
            {
                MessageBox.Show("Please add a Owner and try again!", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            SetButton(true, 1);
            GrdType = e.Item.Name;   
            HideGroupBox("taskOutStanddue");            
            GrpImm.Visible = true;
            
            ClsOwnersDesign clsDesign = new ClsOwnersDesign();
            // Rebuilds the shared grid's columns for dues before FillGridOutDues writes to indexes
            // 0 to 6.
            clsDesign.DesignOutstandingDues(GrdImmProp,ClientCode);

            LblCap.Text = "Details of outstanding dues on the persons having any interest in the business under the following act/Ordinance";
            GrpImm.Text = "Outstanding Dues";

            FillGridOutDues();
        }

        /// <summary>
        /// Sets up the form: it loads the owner grid and every combo, puts default text in
        /// nationality and the four state combos, then sizes the three panels.
        /// </summary>
        private void FrmOwnersDetail_Load(object sender, EventArgs e)
        {
            BackColor = SystemColors.GradientInactiveCaption;

            GrpOwner.Visible = true;

            // The owner panel is the first one shown, which matches GrdType's starting value.
            FillGridOwner();
            FillStatusCombo();
            FillPerStateCombo();
            FillPreStateCombo();
            FillAuthSignCombo();
            FillPermStateCombo();
            FillPreStateAddStateCombo();
            FillAuthBODCombo();
            FillAuthSigTaxCombo();

            // Defaults are assigned after the combos are filled, so the state combos can match the
            // default text against their loaded items.
            TxtNationality.Text = "INDIAN";

            CmbODState.Text = "UTTAR PRADESH";
            CmbAsODState.Text = "UTTAR PRADESH";
            CmbState.Text = "UTTAR PRADESH";
            CmbAsState.Text = "UTTAR PRADESH";

            // Both authorisation combos start with no selection, and the board combo stays
            // disabled.
            ClsCommon.ClearSelection(CmbAuthByBOD);
            ClsCommon.ClearSelection(CmbAuthSignatory);

            CmbAuthByBOD.Enabled = false;

            SetButton(false, 0);
            // All three content boxes get the same bounds because only one is visible at a time.
            SetGridLocation(GrpImm,GrpCmd);
            SetGridLocation(GrpAuthorizedSign, GrpCmd);
            SetGridLocation(GrpOwner, GrpCmd);            
        }

        /// <summary>
        /// Shows the authorised-signatory panel. Unlike the property and dues items, it does not
        /// require an owner to exist first.
        /// </summary>
        private void taskAuthSign_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {

            if (GrdType == e.Item.Name) return;   

            GrdType = e.Item.Name;
            HideGroupBox("taskAuthSign"); 
            GrpAuthorizedSign.Visible = true;
            // When the grid already has a current row, GridClick reloads that row's key and
            // refreshes the list. Otherwise editing is disabled, because no record is selected.
            if (GrdAuthSignatory.CurrentRow != null)
                GridClick(GrdAuthSignatory.CurrentRow.Index);
            else
                CmdEdit.Enabled = false;
            // The signatory list is refreshed either way, so it is fresh even when GridClick was
            // skipped.
            FillAuthSigtory();
            SetButton(false, 0);
        }

        /// <summary>
        /// Returns to the owner panel and reloads the owner list from the database.
        /// </summary>
        private void taskOwnerDetail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {

            if (GrdType == e.Item.Name) return;   

            GrdType = e.Item.Name;
            HideGroupBox("GtaskOwnerDetail");

            GrpOwner.Visible = true;
            SetButton(false, 0);
            FillGridOwner();
        }

        /// <summary>
        /// Hides all three content boxes; the caller then makes the wanted one visible. The name
        /// argument does not affect which boxes are hidden.
        /// </summary>
        private void HideGroupBox(string GrpName)
        {
            GrpOwner.Visible = false;
            GrpAuthorizedSign.Visible = false;
            GrpImm.Visible = false;
        }

        /// <summary>
        /// Selects a signatory row. A negative index, as given by a header click, is ignored.
        /// </summary>
        private void GridClick(int RowIndex)
        {
            if (RowIndex < 0) return;
            // Edit is off only for the last grid row. Example: with 4 rows, indexes 0 to 2 enable
            // it and index 3 disables it.
            CmdEdit.Enabled = !(RowIndex == GrdAuthSignatory.Rows.Count - 1);
            // Column 0 is the hidden Unid column (nRecID) bound by FillAuthSigtory.
            nRecid = Convert.ToInt32(GrdAuthSignatory[0, RowIndex].Value);
            FillAuthSigtory();
        }

        /// <summary>
        /// Checks the active panel's fields in a fixed order and stops at the first failure,
        /// showing a message and focusing the control at fault. Any GrdType other than the owner
        /// and signatory items returns true with no checks.
        /// </summary>
        private bool ChkValidation()
        {
            DataTable dtbl=new DataTable();
            string Str;
            
            if (GrdType == "taskOwnerDetail")
            {

                // Removing spaces treats a name made only of blanks as empty.
                if (TxtOwnerName.Text.Replace(" ","")=="")
                {
                    MessageBox.Show("Owner Name can't empty, Please check Owner Name and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtOwnerName.Focus();
                    return false;
                }
                // An enabled Edit button means an existing record is being changed, so its own
                // nRecID is excluded from the duplicate search. Otherwise any match counts.
                if (CmdEdit.Enabled)
                    dtbl = Con.Execute("select cName from tblownerdetails where nCodeNo=" + ClientCode + " and nRecID<>" + nRecid +
                        " and cName='" + SqlText(TxtOwnerName.Text) + "' and cPanNo='" + SqlText(TxtPanNo.Text) + "'", "Name");
                else
                    dtbl = Con.Execute("select cName from tblownerdetails where nCodeNo=" + ClientCode +
                        " and cName='" + SqlText(TxtOwnerName.Text) + "' and cPanNo='" + SqlText(TxtPanNo.Text) + "'", "Name");

                if (dtbl.Rows.Count > 0)
                {
                    MessageBox.Show("Duplicate Owner Name not Allow, Please check Owner Name/PAN and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtOwnerName.Focus();
                    return false;
                }

                if (CmbStatus.SelectedIndex==-1)
                {
                    MessageBox.Show("Status Cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    CmbStatus.Focus();
                    return false;
                }

                // PAN is checked only when entered, and it is upper-cased in the text box first,
                // so the upper-cased value stays on screen. ValidatPAN returns a message, and an
                // empty message means the PAN passed.
                if (TxtPanNo.Text != "")
                {
                    TxtPanNo.Text = TxtPanNo.Text.ToUpper();
                    Str = ClsCommon.validatPAN(TxtPanNo.Text);
                    if (Str != "") {
                        MessageBox.Show(Str, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtPanNo.Focus();
                        return false;
                    }
                }

                // The ClsCommon validators for mobile, PIN and phone report a problem through a
                // non-empty returned string.
                if (ClsCommon.ValidatMobile(TxtODMobileNo.Text) != "")
                {
                    MessageBox.Show("Invalid Mobile Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtODMobileNo.Focus();
                    return false;
                }

                if (ClsCommon.ValidatPIN(TxtODPin.Text) != "")
                {
                    MessageBox.Show("Invalid PIN Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtODPin.Focus();
                    return false;
                }

                // For e-mail the test is reversed: the error shows when ValidatEmail returns an
                // empty string.
                if (ClsCommon.ValidatEmail(TxtODeMail.Text) == "")
                {
                    MessageBox.Show("Invalid eMail Address!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtODeMail.Focus();
                    return false;
                }

                if (ClsCommon.ValidatMobile(TxtAsODMobileNo.Text) != "")
                {
                    MessageBox.Show("Invalid Mobile Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtAsODMobileNo.Focus();
                    return false;
                }


                // STD code and phone number are joined into one string before validation, e.g.
                // "0522" + "1234567" becomes "05221234567".
                if (ClsCommon.ValidatSTDPHONE(TxtODStdCode.Text + TxtODPhone.Text) != "")
                {
                    MessageBox.Show("Invalid Phone Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtODPhone.Focus();
                    return false;
                }


                if (ClsCommon.ValidatSTDPHONE(TxtAsODStdCode.Text + TxtAsODPhone.Text) != "")
                {
                    MessageBox.Show("Invalid Phone Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtAsODPhone.Focus();
                    return false;
                }

                if (ClsCommon.ValidatPIN(TxtAsODPin.Text) != "")
                {
                    MessageBox.Show("Invalid PIN Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtAsODPin.Focus();
                    return false;
                }

                if (ClsCommon.ValidatEmail(TxtAsODeMail.Text) == "")
                {
                    MessageBox.Show("Invalid eMail Address!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtAsODeMail.Focus();
                    return false;
                }

            }
            else
                if (GrdType == "taskAuthSign")
                {
                    // The signatory branch does not check the owner fields; it validates the
                    // signatory's own permanent and present contact details.
                    if (TxtPersonName.Text.Replace(" ", "") == "")
                    {
                        MessageBox.Show("Person Name can't empty, Please check Person Name and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtPersonName.Focus();
                        return false;
                    }

                    // The signatory name search filters on name alone, plus the own-record
                    // exclusion in edit mode, with no nCodeNo condition.
                    if (CmdEdit.Enabled)
                        dtbl = Con.Execute("select cName from tblauthsignatory where cName='" +
                        SqlText(TxtPersonName.Text) + "' and nRecID<>" + nRecid, "Name");
                    else
                        dtbl = Con.Execute("select cName from tblauthsignatory where cName='" +
                            SqlText(TxtPersonName.Text) + "'", "Name");
                    // A duplicate signatory name is only a warning: Yes continues validation, No
                    // returns false with focus on the name.
                    if (dtbl.Rows.Count > 0)
                    {
                        if (MessageBox.Show("Duplicate Person Name Found, Please check Person Name!!!" +
                            "\n\n Do You Want continue..?", "Duplicate", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper()=="NO"
                            )
                        {
                            TxtPersonName.Focus();
                            return false;
                        }
                    }

                    if (CmbASStatus.SelectedIndex == -1)
                    {
                        MessageBox.Show("Status cannot be blank", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        CmbASStatus.Focus();
                        return false;
                    }

                    if (ClsCommon.ValidatMobile(TxtMobileNo.Text) != "")
                    {
                        MessageBox.Show("Invalid Mobile Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtMobileNo.Focus();
                        return false;
                    }

                    if (ClsCommon.ValidatSTDPHONE(TxtStdCode.Text + TxtPhone.Text) != "")
                    {
                        MessageBox.Show("Invalid Phone Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtPhone.Focus();
                        return false;
                    }


                    if (ClsCommon.ValidatSTDPHONE(TxtAsStdCode.Text + TxtAsPhone.Text) != "")
                    {
                        MessageBox.Show("Invalid Present Phone Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtAsPhone.Focus();
                        return false;
                    }

                    if (ClsCommon.ValidatEmail(TxteMail.Text) == "")
                    {
                        MessageBox.Show("Invalid eMail Address!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxteMail.Focus();
                        return false;
                    }

                    // A non-empty PIN shorter than 6 characters is rejected; an empty PIN passes
                    // this check.
                    if (TxtPin.Text!="" && TxtPin.Text.Length<6)
                    {
                        MessageBox.Show("Length Must be 6 Digit", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        TxtPin.Focus();   return false;
                    }

                    if (ClsCommon.ValidatMobile(TxtAsMobileNo.Text) != "")
                    {
                        MessageBox.Show("Invalid Mobile Number!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtAsMobileNo.Focus();
                        return false;
                    }

                    if (ClsCommon.ValidatEmail(TxtAseMail.Text) == "")
                    {
                        MessageBox.Show("Invalid eMail Address!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        TxtAseMail.Focus();
                        return false;
                    }

                }
                
             // Reached only when no check in the active branch failed.
             return true;
        }

        /// <summary>
        /// Rebinds the owner grid to a fresh query for this client in nRecID order. Columns are
        /// cleared first so the DataTable's column set is regenerated.
        /// </summary>
        private void FillGridOwner()
        {
            DataTable dtbl = new DataTable();
            GrdOwner.RowHeadersVisible = false;
            GrdOwner.ColumnHeadersVisible = true;
            GrdOwner.Columns.Clear();
            // The backtick aliases become the column headers. Concat_ws joins the address parts
            // with commas and skips NULL parts.
            dtbl = Con.Execute("select nRecID as `Unid`,cName as `Name Of Owner`,cStatus as `Status`,cPANNo as `PAN No.`,Concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState) as `Address`  from tblownerdetails where nCodeNo=" + ClientCode + " order by nRecID", "tblownerdetails");
            GrdOwner.DataSource = dtbl;

            ClsCommon.GridAlignmentCol(GrdOwner, 1, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GrdOwner, 2, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GrdOwner, 3, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(GrdOwner, 4, DataGridViewContentAlignment.MiddleLeft);
                      
            ClsCommon.SetFontBold(GrdOwner, DataGridViewContentAlignment.MiddleCenter);

            // Column 0 (Unid) holds nRecID for lookups and is hidden from the user.
            GrdOwner.Columns[0].Visible = false;
            GrdOwner.Columns[1].Width = 180;
            GrdOwner.Columns[2].Width = 130;
            GrdOwner.Columns[3].Width = 190;

            // The last column is the joined address; it gets at least 300 pixels and grows with
            // displayed content.
            GrdOwner.Columns[GrdOwner.Columns.Count - 1].MinimumWidth = 300;
            GrdOwner.Columns[GrdOwner.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

        }

        /// <summary>
        /// Copies this client's immovable-property rows into the grid laid out by
        /// DesignImmovableProperty, in nRecID order. When there are no rows, the grid is left
        /// untouched.
        /// </summary>
        private void FillGridImmProp()
        {
            DataTable dtbl = new DataTable();            
           
                                
            dtbl = Con.Execute("select * from tblimmpropertydetails where nCodeNo=" + ClientCode + " order by nRecID", "tblimmpropertydetails");
            if (dtbl.Rows.Count > 0)
            {
                // Rows.Add(n) adds n blank rows, and the loop fills them starting at index 0.
                GrdImmProp.Rows.Add(dtbl.Rows.Count);
                for (int i = 0; i < dtbl.Rows.Count; ++i)
                {
                    GrdImmProp[0, i].Value = dtbl.Rows[i]["nRecID"];
                    // Column 1 shows a 1-based serial number, while column 0 keeps the database
                    // key.
                    GrdImmProp[1, i].Value = i + 1;
                    // Column 2 holds the owner code that ties each property to an owner row.
                    GrdImmProp[2, i].Value = dtbl.Rows[i]["nOwnerCode"];
                    GrdImmProp[3, i].Value = dtbl.Rows[i]["cDescription"];
                    GrdImmProp[4, i].Value = dtbl.Rows[i]["cHouseNo"];
                    GrdImmProp[5, i].Value = dtbl.Rows[i]["cStreet"];
                    GrdImmProp[6, i].Value = dtbl.Rows[i]["cVillage"];
                    GrdImmProp[7, i].Value = dtbl.Rows[i]["cCity"];
                    GrdImmProp[8, i].Value = dtbl.Rows[i]["cDistrict"];
                    GrdImmProp[9, i].Value = dtbl.Rows[i]["nExtentInterest"];
                    GrdImmProp[10, i].Value = dtbl.Rows[i]["nExtValue"];
                }
            }
        }

        /// <summary>
        /// Fills the shared grid with this client's outstanding-dues rows in the column order set
        /// by DesignOutstandingDues: key, serial, owner code, then four dues amounts.
        /// </summary>
        private void FillGridOutDues()
        {
            DataTable dtbl = new DataTable();
            dtbl = Con.Execute("select * from tbloutstanddues where nCodeNo=" + ClientCode + " order by nRecID", "tbloutstanddues");
            if (dtbl.Rows.Count > 0)
            {
                GrdImmProp.Rows.Add(dtbl.Rows.Count);
                for (int i = 0; i < dtbl.Rows.Count; ++i)
                {
                    GrdImmProp[0, i].Value = dtbl.Rows[i]["nRecID"];
                    GrdImmProp[1, i].Value = i + 1;
                    GrdImmProp[2, i].Value = dtbl.Rows[i]["nOwnerCode"];
                    GrdImmProp[3, i].Value = dtbl.Rows[i]["nUPTTAct"];
                    GrdImmProp[4, i].Value = dtbl.Rows[i]["nCSTAct"];
                    GrdImmProp[5, i].Value = dtbl.Rows[i]["nUPTax"];
                    GrdImmProp[6, i].Value = dtbl.Rows[i]["nUPVat"];
                }
            }
        }

        /// <summary>
        /// Rebinds the signatory grid for this client. It has the same layout as the owner grid,
        /// but all four text columns are centred and the address column fills the remaining width.
        /// </summary>
        private void FillAuthSigtory()
        {
            DataTable dtbl = new DataTable();
            GrdAuthSignatory.RowHeadersVisible = false;
            GrdAuthSignatory.ColumnHeadersVisible = true;
            GrdAuthSignatory.Columns.Clear();
            // Column order matters: GridClick reads the key from column 0 (Unid).
            dtbl = Con.Execute("select nRecID as `Unid`,cName as `Name Of the Person`,cRelation as `Relation with Dealer`,cStatus as `Status`,Concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cPIN,cDistrict,cState) as `Address` from tblauthsignatory where nCodeNo=" + ClientCode + " order by nRecID", "tblauthsignatory");
            GrdAuthSignatory.DataSource = dtbl;

            ClsCommon.GridAlignmentCol(GrdAuthSignatory, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdAuthSignatory, 2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdAuthSignatory, 3, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdAuthSignatory, 4, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.SetFontBold(GrdAuthSignatory, DataGridViewContentAlignment.MiddleCenter);
            
            // Hides the key column and fixes the widths of name, relation and status.
            GrdAuthSignatory.Columns[0].Visible = false;
            GrdAuthSignatory.Columns[1].Width = 180;
            GrdAuthSignatory.Columns[2].Width = 130;
            GrdAuthSignatory.Columns[3].Width = 130;

            GrdAuthSignatory.Columns[GrdAuthSignatory.Columns.Count - 1].MinimumWidth = 300;
            GrdAuthSignatory.Columns[GrdAuthSignatory.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; 
            GrdAuthSignatory.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Loads the record picked by nRecid into the edit fields of the active panel. Nothing
        /// changes when nRecid is zero or no row matches.
        /// </summary>
        private void getDataFromGrid()
        {
            DataTable dtbl=new DataTable();

            if (GrdType == "taskOwnerDetail")
            {
                if (nRecid>0)
                {
                    // nCodeNo is compared with a quoted value here, and the aliases give the short
                    // names that the assignments below read.
                    dtbl = Con.Execute("Select cName as `Name`,cFromDate as `FromDate`, cToDate as `ToDate`,cFather as `Father`, cStatus as `Status`, cStatusCode as `StatusCode`, cPANNo  as  `PANNo`, nAge  as `Age`, nExtentInterest  as `ExtentInterest`, cNationality  as `Nationality`, nIsAuthBOD  as `IsAuthBOD`, nIsAuthTI  as `IsAuthTI`, cBldNo  as `BldNo`, cBldName  as `BldName`,cStreet as `Street`, cArea as `Area`, cCity as `City`, cPIN as `PIN`, cDistrict as `District`, cState as `State`, cMobNo as `MobNo`, cSTD as `STD`, cPhone as `Phone`, cFax as `Fax`, cEmail as `Email`, cBldNoP as `BldNoP`, cBldNameP as `BldNameP`, cStreetP as `StreetP`, cAreaP as `AreaP`, cCityP as `CityP`, cPINP as `PINP`, cDistrictP as `DistrictP`, cStateP as `StateP`, cMobNoP as `MobNoP`, cSTDP as `STDP`, cPhoneP as `PhoneP`, cFaxP as `FaxP`, cEmailP as `EmailP`  from tblownerdetails Where  nCodeNo ='" + ClientCode + "'  and nRecID =" + nRecid, "tblownerdetails");
                    if (dtbl.Rows.Count > 0)
                    {
                        TxtOwnerName.Text = dtbl.Rows[0]["Name"].ToString();
                        TxtDateFrom.Text = dtbl.Rows[0]["FromDate"].ToString();
                        TxtDateTo.Text = dtbl.Rows[0]["ToDate"].ToString();
                        TxtOFName.Text = dtbl.Rows[0]["Father"].ToString();
                        CmbStatus.Text = dtbl.Rows[0]["Status"].ToString();
                        TxtStatusCode.Text = dtbl.Rows[0]["StatusCode"].ToString();
                        TxtPanNo.Text = dtbl.Rows[0]["PANNo"].ToString();
                        TxtAge.Text = dtbl.Rows[0]["Age"].ToString();
                        TxtExtOfIntrest.Text = dtbl.Rows[0]["ExtentInterest"].ToString();
                        TxtNationality.Text = dtbl.Rows[0]["Nationality"].ToString();
                        // Flag columns hold 1 for yes; any other value, NULL included, shows as
                        // "NO".
                        CmbAuthByBOD.Text = dtbl.Rows[0]["IsAuthBOD"].ToString() == "1" ? "YES" : "NO";
                        CmbAuthSignatory.Text = dtbl.Rows[0]["IsAuthTI"].ToString() == "1" ? "YES" : "NO";
                        TxtODBuildNo.Text = dtbl.Rows[0]["BldNo"].ToString();
                        TxtODBuildName.Text = dtbl.Rows[0]["BldName"].ToString();
                        TxtODStreet.Text = dtbl.Rows[0]["Street"].ToString();
                        TxtODArea.Text = dtbl.Rows[0]["Area"].ToString();
                        TxtODCity.Text = dtbl.Rows[0]["City"].ToString();
                        TxtODPin.Text = dtbl.Rows[0]["PIN"].ToString();
                        TxtODDistrict.Text = dtbl.Rows[0]["District"].ToString();
                        // State combos are set through SetSelectedValue rather than Text, unlike
                        // the status combo above.
                        ClsCommon.SetSelectedValue(CmbODState, dtbl.Rows[0]["State"].ToString());
                        TxtODMobileNo.Text = dtbl.Rows[0]["MobNo"].ToString();
                        TxtODStdCode.Text = dtbl.Rows[0]["STD"].ToString();
                        TxtODPhone.Text = dtbl.Rows[0]["Phone"].ToString();
                        TxtODFaxNo.Text = dtbl.Rows[0]["Fax"].ToString();
                        TxtODeMail.Text = dtbl.Rows[0]["Email"].ToString();
                        TxtAsODBuildNo.Text = dtbl.Rows[0]["BldNoP"].ToString();
                        TxtAsODBuildName.Text = dtbl.Rows[0]["BldNameP"].ToString();
                        TxtAsODStreet.Text = dtbl.Rows[0]["StreetP"].ToString();
                        TxtAsODArea.Text = dtbl.Rows[0]["AreaP"].ToString();
                        TxtAsODCity.Text = dtbl.Rows[0]["CityP"].ToString();
                        TxtAsODPin.Text = dtbl.Rows[0]["PINP"].ToString();
                        TxtAsODDistrict.Text = dtbl.Rows[0]["DistrictP"].ToString();
                        ClsCommon.SetSelectedValue(CmbAsODState, dtbl.Rows[0]["StateP"].ToString());
                        TxtAsODMobileNo.Text = dtbl.Rows[0]["MobNoP"].ToString();
                        TxtAsODStdCode.Text = dtbl.Rows[0]["STDP"].ToString();
                        TxtAsODPhone.Text = dtbl.Rows[0]["PhoneP"].ToString();
                        TxtAsODFaxNo.Text = dtbl.Rows[0]["FaxP"].ToString();
                        TxtAsODeMail.Text = dtbl.Rows[0]["EmailP"].ToString();

                    }
                }
            }

            // This is a separate if rather than an else, but GrdType can match only one of the two
            // names.
            if (GrdType == "taskAuthSign")
            {
                if (nRecid > 0)
                {
                    // The alias casing differs from the reads below (pinP is read as PINP, stdP as
                    // STDP); DataRow column lookup ignores case, so these reads still match.
                    dtbl = Con.Execute("Select cName as `Name`,cFather as `Father`, cStatus as `Status`,cRelation as `Relation`, cBldNo as `BldNo`, cBldName as `BldName`, cStreet  as  `Street`, cArea  as `Area`, cCity  as `City`, cPIN  as `PIN`, cDistrict  as `District`, cState  as `State`, cMobNo  as `MobNo`, cSTD  as `STD`,cPhone as `Phone`, cFax as `Fax`, cEmail as `Email`, cBldNoP as `BldNoP`, cBldNameP as `BldNameP`, cStreetP as `StreetP`, cAreaP as `AreaP`, cCityP as `CityP`, CpinP as `pinP`, cDistrictP as `DistrictP`, cStateP as `StateP`, cMobNoP as `MobNoP`, CstdP as `stdP`, cPhoneP as `PhoneP`, cFaxP as `FaxP`, cEmailP as `EmailP`,cSAnyother as `cSAnyother` from tblauthsignatory Where  nCodeNo ='" + ClientCode + " '  and nRecID =" + nRecid, "tblauthsignatory");
                    if (dtbl.Rows.Count > 0)
                    {
                        TxtPersonName.Text = dtbl.Rows[0]["Name"].ToString();
                        TxtFName.Text = dtbl.Rows[0]["Father"].ToString();
                        ClsCommon.SetSelectedValue(CmbASStatus, dtbl.Rows[0]["Status"].ToString());
                        TxtRelationWithDealer.Text = dtbl.Rows[0]["Relation"].ToString();
                        TxtBuildNo.Text = dtbl.Rows[0]["BldNo"].ToString();
                        TxtBuildName.Text = dtbl.Rows[0]["BldName"].ToString();
                        TxtStreet.Text = dtbl.Rows[0]["Street"].ToString();
                        TxtArea.Text = dtbl.Rows[0]["Area"].ToString();
                        TxtCity.Text = dtbl.Rows[0]["City"].ToString();
                        TxtPin.Text = dtbl.Rows[0]["PIN"].ToString();
                        TxtDistrict.Text = dtbl.Rows[0]["District"].ToString();
                        ClsCommon.SetSelectedValue(CmbState, dtbl.Rows[0]["State"].ToString());
                        TxtMobileNo.Text = dtbl.Rows[0]["MobNo"].ToString();
                        TxtStdCode.Text = dtbl.Rows[0]["STD"].ToString();
                        TxtPhone.Text = dtbl.Rows[0]["Phone"].ToString();
                        TxtFaxNo.Text = dtbl.Rows[0]["Fax"].ToString();
                        TxteMail.Text = dtbl.Rows[0]["Email"].ToString();
                        TxtAsBuildNo.Text = dtbl.Rows[0]["BldNoP"].ToString();
                        TxtAsBuildName.Text = dtbl.Rows[0]["BldNameP"].ToString();
                        TxtAsStreet.Text = dtbl.Rows[0]["StreetP"].ToString();
                        TxtAsArea.Text = dtbl.Rows[0]["AreaP"].ToString();
                        TxtAsCity.Text = dtbl.Rows[0]["CityP"].ToString();
                        TxtAsPin.Text = dtbl.Rows[0]["PINP"].ToString();
                        TxtASDistrict.Text = dtbl.Rows[0]["DistrictP"].ToString();
                        ClsCommon.SetSelectedValue(CmbAsState, dtbl.Rows[0]["StateP"].ToString());
                        TxtAsMobileNo.Text = dtbl.Rows[0]["MobNoP"].ToString();
                        TxtAsStdCode.Text = dtbl.Rows[0]["STDP"].ToString();
                        TxtAsPhone.Text = dtbl.Rows[0]["PhoneP"].ToString();
                        TxtAsFaxNo.Text = dtbl.Rows[0]["FaxP"].ToString();
                        TxtAseMail.Text = dtbl.Rows[0]["EmailP"].ToString();
                        // The extra cSAnyother field has no counterpart in the owner record.
                        TxtAOther.Text=dtbl.Rows[0]["cSAnyother"].ToString();
                    }
                }
            }

        }

        /// <summary>
        /// Turns Enter in the permanent-state combo into a Tab, moving focus to the next control in
        /// tab order.
        /// </summary>
        private void CmbPermState_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
            {
                SendKeys.Send("{Tab}");
            }
        }

        /// <summary>
        /// Same Enter-as-Tab handling for the owner status combo.
        /// </summary>
        private void CmbStatus_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == Convert.ToInt16(Keys.Enter))
            {
               SendKeys.Send("{Tab}");
            }
        }


    }

}
