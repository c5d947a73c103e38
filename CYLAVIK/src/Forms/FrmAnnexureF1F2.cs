/*
 * Keeps one of two lists of invoice rows in tblannexuref1f2 for the current dealer code, financial
 * year, period and office: purchase rows tagged LISTPUR when the static vType is "LISTPUR",
 * otherwise sale rows tagged LISTSALE, with only the matching group box shown. Load binds the
 * commodity and dealer drop-downs, fills the grid and puts the buttons in browse mode. Entering a
 * grid row stores its hidden nRecID in nRecid and copies that record into the inputs, and Update,
 * Delete and Cancel all act on that stored id. New and Edit switch between browse and entry modes
 * through their captions, which SetButton writes and the click handlers read back, and every write
 * is followed by FillGrid so the grid shows the table again.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace CYLAVIK.Forms
{
    #region FrmAnnexureF1F2
    public partial class FrmAnnexureF1F2 : Form
    {
        #region Veriable Declaration
        /// <summary>
        /// Next record id as text from ExecuteResult; it is set and used only inside the Save
        /// branch of CmdNew_Click.
        /// </summary>
        string nMaxid = "";
        /// <summary>
        /// Id of the record last picked in the grid; 0 means none, and then GetdataFromGrid does
        /// nothing. Update and Delete both target this id, so GridClick must have set it before
        /// those buttons run.
        /// </summary>
        double nRecid = 0;
        /// <summary>
        /// Reused for every query result. Pointing DT at a new table does not rebind anything: each
        /// combo and grid keeps the table object it was given, so the commodity combo keeps its
        /// list after DT is reassigned to the dealer query.
        /// </summary>
        DataTable DT = new DataTable();
        DbConnection Con = new DbConnection();
        /// <summary>
        /// Static, so it is shared by every instance and has to be set before the form loads;
        /// "LISTPUR" selects purchase mode and any other value, null included, selects sales mode.
        /// </summary>
        public static string vType;
        /// <summary>
        /// Return id passed to the second constructor; it stays 0 with the parameterless one. Load
        /// copies it into Program.EReturnID, which then scopes every query as nPeriod.
        /// </summary>
        int Cb;
        #endregion
        #region New
        public FrmAnnexureF1F2()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the return id before building the controls; Cb is read only later, when Load
        /// runs.
        /// </summary>
        public FrmAnnexureF1F2(int nValue)
        {
            this.Cb = nValue;
            InitializeComponent();
        }
        #endregion
        #region Method
        #region Form Load Event

        private void FrmAnnexureF1F2_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // Convert.ToInt16 throws OverflowException if Cb lies outside the short range.
            Program.EReturnID = Convert.ToInt16(Cb);

            if (vType == "LISTPUR")
            {
                this.GrpAnnexF1.Visible = true;
                this.GrpAnnexF2.Visible = false;
                // The commodity list is filtered on the literal period 17, not on EReturnID, and
                // the left join keeps detail rows that have no master name. The display text is
                // the rate and additional rate in brackets followed by the name; the value is the
                // detail row id, which is what gets stored as nCommID.
                DT = Con.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "'  and nPeriod = '" + "17" + "' ", "DATA");
                CmbCommodity.DataSource = DT;
                CmbCommodity.DisplayMember = "CNAME";
                CmbCommodity.ValueMember = "cCommID";
                // Purchase mode lists customers of type SUPP, sales mode below lists type CUST;
                // the selected nRecID is what later goes into cSPType.
                DT = Con.Execute("Select nRecID as `nID`, cName as `NameSeller` From tblcustomer where nCodeno =" + Program.nCodeNo + " and cType ='SUPP' order by nRecID", "tblcustomer");
                CmbSellingD.DataSource = DT;
                CmbSellingD.DisplayMember = "NameSeller";
                CmbSellingD.ValueMember = "nID";
            }
            else
            {
                this.GrpAnnexF1.Visible = false;
                this.GrpAnnexF2.Visible = true;
                DT = Con.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "'  and nPeriod = '" + "17" + "' ", "DATA");

                CmbcommodityN.DataSource = DT;
                CmbcommodityN.DisplayMember = "CNAME";
                CmbcommodityN.ValueMember = "cCommID";
                DT = Con.Execute("Select nRecID as `nID`, cName as `NameSeller` From tblcustomer where nCodeno =" + Program.nCodeNo + " and cType ='CUST' order by nRecID", "tblcustomer");
                CmbPurName.DataSource = DT;
                CmbPurName.DisplayMember = "NameSeller";
                CmbPurName.ValueMember = "nID";
            }
            // Order matters: the grid is bound first, GetdataFromGrid then fills the inputs only
            // if nRecid is already above 0, and SetButton(false, 0) leaves the input panel
            // disabled in browse mode.
            FillGrid();
            GetdataFromGrid();
            SetButton(false, 0);

        }
        #endregion
        #region SetButton
        /// <summary>
        /// cVal true means entry mode and false means browse mode; ButtonNo picks which button
        /// started the change: 1 for New, 2 for Edit, 0 for a full reset. Any other ButtonNo
        /// changes only captions and the input panel.
        /// </summary>
        private void SetButton(bool cVal, short ButtonNo)
        {
            switch (ButtonNo)
            {
                case 1:
                    // Coming from New, Edit is off while saving and back on afterwards; Delete
                    // stays off either way.
                    this.CmdEdit.Enabled = !cVal;
                    this.CmdDelete.Enabled = false;
                    break;
                case 2:
                    this.CmdNew.Enabled = !cVal;
                    // Coming from Edit, New is off while updating, and Delete is enabled only
                    // during Update mode.
                    this.CmdDelete.Enabled = cVal;
                    break;
                case 0:
                    this.CmdNew.Enabled = true;
                    this.CmdEdit.Enabled = true;
                    this.CmdDelete.Enabled = false;
                    break;
            }

            // The captions double as the mode flag that CmdNew_Click, CmdEdit_Click and
            // CmdExit_Click test, so they must match those literals exactly, ampersand included.
            if (cVal == true)
            {
                this.CmdNew.Text = "&Save";
                this.CmdEdit.Text = "&Update";
                this.CmdExit.Text = "&Cancel";
            }
            else
            {
                this.CmdNew.Text = "&New";
                this.CmdEdit.Text = "&Edit";
                this.CmdExit.Text = "E&xit";
            }
            if (vType == "LISTPUR")
            {
                // The captions are set together above, so the input panel is enabled exactly when
                // cVal is true.
                if (this.CmdNew.Text == "&Save" || this.CmdEdit.Text == "&Update")
                    this.TBLLPUR.Enabled = true;
                else
                    this.TBLLPUR.Enabled = false;
            }
            else
            {
                if (this.CmdNew.Text == "&Save" || this.CmdEdit.Text == "&Update")
                    this.TBLLSAlES.Enabled = true;
                else
                    this.TBLLSAlES.Enabled = false;
            }
        }
        #endregion
        #region  CmdNew_Click
        private void CmdNew_Click(object sender, EventArgs e)
        {
            // Save, Update and New all stop silently when Program.CheckLock returns false.
            if (!Program.CheckLock()) return;
            if (this.CmdNew.Text == "&Save")
            {
                if (vType == "LISTPUR")
                {
                    // A failed check returns before SetButton, so the form stays in Save mode with
                    // the entered values kept.
                    if (!Validation()) return;

                    // The next id is the maximum plus one, or 1 on an empty table: existing ids 3
                    // and 7 give 8. Both lists share this table, so ids are unique across purchase
                    // and sale rows.
                    nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblannexuref1f2 ");
                    // Purchase rows also store nSNoFormDRec, and the dealer id goes into cSPType.
                    // Only the text box values pass through SqlText; combo and Program values are
                    // joined in directly.
                    Con.Execute("INSERT INTO  tblannexuref1f2(nRecID,nCodeNo,nFinYear,nPeriod,nOfficeID,cFrmType,nCommID,cSPType,cInvoiceNo,cDate,nValueofGoods,nSNoFormDRec) values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "'," + Program.EReturnID + " ," + Program.nOfficeID + ",'LISTPUR','" + CmbCommodity.SelectedValue + "','" + CmbSellingD.SelectedValue + "','" + SqlText(TxtInvoiceNoF1.Text) + "','" + SqlText(TxtInvoiceDF1.Text) + "','" + SqlText(TxtSaleValueGoods.Text) + "','" + SqlText(TxtPurValueGoods.Text) + "')");
                }
                else
                {
                        if (!Validation()) return;

                        nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblannexuref1f2 ");
                        // Sale rows leave nSNoFormDRec out of the column list.
                        Con.Execute("INSERT INTO  tblannexuref1f2(nRecID,nCodeNo,nFinYear,nPeriod,nOfficeID,cFrmType,nCommID,cSPType,cInvoiceNo,cDate,nValueofGoods) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.EReturnID + "," + Program.nOfficeID + ",'LISTSALE','" + CmbcommodityN.SelectedValue + "','" + CmbPurName.SelectedValue + "','" + SqlText(TxtInvoiceF2.Text) + "','" + SqlText(TxtInvoiceDF2.Text) + "','" + SqlText(TxtValueGF2.Text) + "')");
                    }
                    // Runs after an insert in either mode so the new row shows in the grid.
                    FillGrid();
            }
            else
            {
                // In New mode the inputs are cleared to start a blank record.
                ClearData();
            }
            // The caption is read before SetButton changes it: from "&New" this passes true and
            // enters Save mode; after a save the caption was "&Save", so it passes false and
            // returns to browse mode with Edit on again.
            SetButton(this.CmdNew.Text == "&New", 1);
        }
        #endregion
        #region ClearData
        /// <summary>
        /// Empties only the inputs of the active mode; the grid and nRecid are left as they are.
        /// </summary>
        private void ClearData()
        {
            if (vType == "LISTPUR")
            {
                ClsCommon.ClearSelection(CmbCommodity);
                ClsCommon.ClearSelection(CmbSellingD);
                TxtInvoiceNoF1.Text = "";
                TxtInvoiceDF1.Text = "";
                TxtSaleValueGoods.Text = "";
                TxtPurValueGoods.Text = "";
            }
            else
            {
                ClsCommon.ClearSelection(CmbcommodityN);
                ClsCommon.ClearSelection(CmbPurName);
                TxtInvoiceF2.Text = "";
                TxtInvoiceDF2.Text = "";
                TxtValueGF2.Text = "";
            }

        }
        #endregion
        #region GetdataFromGrid
        /// <summary>
        /// Loads the record with id nRecid into the inputs of the active mode; with nRecid 0 or no
        /// matching row the inputs keep their current values.
        /// </summary>
        private void GetdataFromGrid()
        {
            DataTable DTGrid = new DataTable();
            if (vType == "LISTPUR")
            {
                if (this.nRecid > 0)
                {
                    // Scoped by code, year, period, office and form type as well as id, so an id
                    // that belongs to the other list returns no row.
                    DTGrid = Con.Execute("Select SP.nCommID as `nCommID`,SP.cSPType as`cSPType`,SP.cInvoiceNo as `cInvoiceNo`,SP.cDate as `cDate`,SP.nValueofGoods as `nValueofGoods` ,SP.nSNoFormDRec as `nSNoFormDRec` From tblannexuref1f2 as SP left join tblcommoditydetails as `COM` ON COM.nRecID=SP.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID=SP.nCommID Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear + " and SP.nPeriod =" + Program.EReturnID + " and SP.nOfficeID = " + Program.nOfficeID + " and SP.nRecId=" + this.nRecid + " and SP.cFrmType = 'LISTPUR' order By SP.nRecid", "tblannexuref1f2");
                    if (DTGrid.Rows.Count > 0)
                    {
                        ClsCommon.SetSelectedValue(this.CmbCommodity, DTGrid.Rows[0]["nCommID"]);
                        // The dealer is resolved back through tblcustomer with type SUPP; if no
                        // supplier matches, the null result becomes "" before ClsCommon.val.
                        ClsCommon.SetSelectedValue(this.CmbSellingD, ClsCommon.val(Con.ExecuteResult("Select nRecId From tblcustomer  Where nCodeno =" + Program.nCodeNo + " and nRecid = '" + ClsCommon.val(DTGrid.Rows[0]["cSPType"] + "") + "' and cType = 'SUPP'") ?? ""));
                        this.TxtInvoiceNoF1.Text = DTGrid.Rows[0]["cInvoiceNo"].ToString();
                        this.TxtInvoiceDF1.Text = DTGrid.Rows[0]["cDate"].ToString();
                        this.TxtSaleValueGoods.Text = DTGrid.Rows[0]["nValueofGoods"].ToString();
                        // The Form D serial is read into the box named TxtPurValueGoods, matching
                        // the column the insert and update write it from.
                        this.TxtPurValueGoods.Text = DTGrid.Rows[0]["nSNoFormDRec"].ToString();
                    }
                }
            }
            else
            {
                if (this.nRecid > 0)
                {
                    DTGrid = Con.Execute("Select SP.nCommID as `nCommID`,SP.cSPType as`cSPType`,SP.cInvoiceNo as `cInvoiceNo`,SP.cDate as `cDate`,SP.nValueofGoods as `nValueofGoods` ,SP.nSNoFormDRec as `nSNoFormDRec` From tblannexuref1f2 as SP left join tblcommoditydetails as `COM` ON COM.nRecID=SP.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID=SP.nCommID Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear + " and SP.nPeriod =" + Program.EReturnID + "  and SP.nOfficeID = " + Program.nOfficeID + " and SP.nRecId=" + this.nRecid + " and SP.cFrmType = 'LISTSALE' order By SP.nRecid", "tblannexuref1f2");
                    if (DTGrid.Rows.Count > 0)
                    {
                        ClsCommon.SetSelectedValue(this.CmbcommodityN, DTGrid.Rows[0]["nCommID"]);
                        // Same lookup for sales, but against type CUST; sale rows have no Form D
                        // serial to load.
                        ClsCommon.SetSelectedValue(this.CmbPurName, ClsCommon.val(Con.ExecuteResult("Select nRecId From tblcustomer  Where nCodeno =" + Program.nCodeNo + " and nRecid = '" + ClsCommon.val(DTGrid.Rows[0]["cSPType"] + "") + "' and cType = 'CUST'") ?? ""));
                        this.TxtInvoiceF2.Text = DTGrid.Rows[0]["cInvoiceNo"].ToString();
                        this.TxtInvoiceDF2.Text = DTGrid.Rows[0]["cDate"].ToString();
                        this.TxtValueGF2.Text = DTGrid.Rows[0]["nValueofGoods"].ToString();
                    }
                }
            }
        }
        #endregion
        #region FillGrid
        /// <summary>
        /// Rebinds the active grid to a fresh query each call, so it is used after every insert,
        /// update and delete.
        /// </summary>
        private void FillGrid()
        {
            if (vType == "LISTPUR")
            {
                this.GrdDetailpurrIntolPUR.RowHeadersVisible = false;
                this.GrdDetailpurrIntolPUR.ColumnHeadersVisible = true;
                // The select order fixes the column indices used below: 0 is the hidden nRecID
                // that GridClick reads, 4 the commodity name and 6 the Form D serial. The
                // commodity name is reached through the detail row's cCommID, and the dealer name
                // through cSPType.
                DT = Con.Execute("Select SP.nRecID as `nRecID`,Cust.cName as `Name of Selling Dealer`,SP.cInvoiceNo as `Tax Invoice/Sales Invoice No.`,SP.cDate as `Tax Invoice/Sales Invoice Date`,MAS.cName as `Name of Commodity`,SP.nValueofGoods as `Value of Goods`,SP.nSNoFormDRec as `Serial No. of Form D Received`  From tblannexuref1f2 as SP left join tblcommoditydetails as `COM` on nCommID=COM.nRecID left join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON SP.cSPType=Cust.nRecID Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear + " and SP.nPeriod =" + Program.EReturnID + "  and SP.nOfficeID = " + Program.nOfficeID + "  and SP.cFrmType = 'LISTPUR' order By SP.nRecid", "tblannexuref1f2");
                this.GrdDetailpurrIntolPUR.DataSource = DT;
                // Hidden but still read by GridClick and FrmAnnexureF1F2_Activated through column
                // index 0.
                this.GrdDetailpurrIntolPUR.Columns[0].Visible = false;
                this.GrdDetailpurrIntolPUR.Columns[1].Width = 120;
                this.GrdDetailpurrIntolPUR.Columns[2].Width = 120;
                this.GrdDetailpurrIntolPUR.Columns[3].Width = 120;
                this.GrdDetailpurrIntolPUR.Columns[4].Width = 200;
                this.GrdDetailpurrIntolPUR.Columns[5].Width = 110;
                this.GrdDetailpurrIntolPUR.Columns[6].Width = 150;
                ClsCommon.GridAlignmentCol(this.GrdDetailpurrIntolPUR, 2, DataGridViewContentAlignment.MiddleRight);
                ClsCommon.GridAlignmentCol(this.GrdDetailpurrIntolPUR, 3, DataGridViewContentAlignment.MiddleRight);
                ClsCommon.GridAlignmentCol(this.GrdDetailpurrIntolPUR, 5, DataGridViewContentAlignment.MiddleRight);
                ClsCommon.GridAlignmentCol(this.GrdDetailpurrIntolPUR, 6, DataGridViewContentAlignment.MiddleRight);
                GrdDetailpurrIntolPUR.Columns[1].ReadOnly = true;
                GrdDetailpurrIntolPUR.Columns[4].MinimumWidth = 100;
                // The commodity column takes up the spare width and never shrinks below 100.
                GrdDetailpurrIntolPUR.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                GrdDetailpurrIntolPUR.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                ClsCommon.SetNonSort(GrdDetailpurrIntolPUR);
                ClsCommon.SetFontBold(GrdDetailpurrIntolPUR, DataGridViewContentAlignment.MiddleCenter);



            }
            else
            {
                this.GrdDetailpurrIntolSale.RowHeadersVisible = false;
                this.GrdDetailpurrIntolSale.ColumnHeadersVisible = true;
                // The sales grid has six columns, 0 to 5, so the settings below stop at index 5.
                DT = Con.Execute("Select SP.nRecID as `nRecID`,Cust.cName as `Name of Purchasing Dealer`,SP.cInvoiceNo as `Tax Invoice/Sales Invoice No.`,SP.cDate as `Tax Invoice/Sales Invoice Date`,MAS.cName as `Name of Commodity`,SP.nValueofGoods as `Value of Goods`  From tblannexuref1f2 as SP left join tblcommoditydetails as `COM` on nCommID=COM.nRecID left join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON SP.cSPType=Cust.nRecID Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear + " and SP.nPeriod =" + Program.EReturnID + "  and SP.nOfficeID = " + Program.nOfficeID + "  and SP.cFrmType = 'LISTSALE' order By SP.nRecid", "tblannexuref1f2");
                this.GrdDetailpurrIntolSale.DataSource = DT;
                this.GrdDetailpurrIntolSale.Columns[0].Visible = false;
                this.GrdDetailpurrIntolSale.Columns[1].Width = 150;
                this.GrdDetailpurrIntolSale.Columns[2].Width = 150;
                this.GrdDetailpurrIntolSale.Columns[3].Width = 150;
                this.GrdDetailpurrIntolSale.Columns[4].Width = 200;
                this.GrdDetailpurrIntolSale.Columns[5].Width = 110;

                ClsCommon.GridAlignmentCol(this.GrdDetailpurrIntolSale, 2, DataGridViewContentAlignment.MiddleRight);
                ClsCommon.GridAlignmentCol(this.GrdDetailpurrIntolSale, 3, DataGridViewContentAlignment.MiddleRight);
                ClsCommon.GridAlignmentCol(this.GrdDetailpurrIntolSale, 5, DataGridViewContentAlignment.MiddleRight);
                GrdDetailpurrIntolSale.Columns[1].ReadOnly = true;
                GrdDetailpurrIntolSale.Columns[4].MinimumWidth = 100;
                GrdDetailpurrIntolSale.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                GrdDetailpurrIntolSale.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                ClsCommon.SetNonSort(GrdDetailpurrIntolSale);
                ClsCommon.SetFontBold(GrdDetailpurrIntolSale, DataGridViewContentAlignment.MiddleCenter);

            }



        }
        #endregion
        #region  CmdEdit_Click
        /// <summary>
        /// Acts as Edit or Update depending on the caption; Update writes the inputs back to the
        /// record with id nRecid.
        /// </summary>
        private void CmdEdit_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            if (CmdEdit.Text == "&Update")
            {
                if (vType == "LISTPUR")
                {
                    // The where clause repeats the id, scope and form type, so a stale nRecid from
                    // the other list updates nothing.
                    Con.Execute("UPDATE tblannexuref1f2  SET nCommID = '" + CmbCommodity.SelectedValue + "' ,cSPType = '" + CmbSellingD.SelectedValue + "' , cInvoiceNo = '" + SqlText(TxtInvoiceNoF1.Text) + "' , cDate = '" + SqlText(TxtInvoiceDF1.Text) + "' , nValueofGoods = '" + SqlText(TxtSaleValueGoods.Text) + "' , nSNoFormDRec = '" + SqlText(TxtPurValueGoods.Text) + "'  Where nRecID= '" + nRecid + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.EReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cFrmType = 'LISTPUR'");

                }
                else
                {
                    Con.Execute("UPDATE tblannexuref1f2  SET nCommID = '" + CmbcommodityN.SelectedValue + "' ,cSPType = '" + CmbPurName.SelectedValue + "' , cInvoiceNo = '" + SqlText(TxtInvoiceF2.Text) + "' , cDate = '" + SqlText(TxtInvoiceDF2.Text) + "' , nValueofGoods = '" + SqlText(TxtValueGF2.Text) + "' Where nRecID= '" + nRecid + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.EReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cFrmType = 'LISTSALE'");
                }
                FillGrid();

            }
            // The caption is read first: "&Edit" passes true and enters Update mode with New off
            // and Delete on; "&Update" passes false and restores New with Delete off.
            SetButton(CmdEdit.Text == "&Edit", 2);

        }
        #endregion
        #region CmdExit_Click
        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text != "&Cancel")
            {
                // Exit opens the tax and deductions form as an MDI child of Program.Fm with the
                // same return id; this form stays open.
                FrmCompTaxAndDeductions frmCompTaxAndDeductions = new FrmCompTaxAndDeductions(Program.EReturnID);
                frmCompTaxAndDeductions.MdiParent = Program.Fm;
                frmCompTaxAndDeductions.Show();

            }
            else
            {
                // Cancel returns to browse mode and reloads the current row, dropping unsaved
                // input; with no current row Edit is disabled.
                this.SetButton(false, 0);
                if (vType == "LISTPUR")
                {
                    if (this.GrdDetailpurrIntolPUR.CurrentRow != null)
                        GridClick(this.GrdDetailpurrIntolPUR.CurrentRow.Index);
                    else
                        this.CmdEdit.Enabled = false;
                }
                else
                {
                    if (this.GrdDetailpurrIntolSale.CurrentRow != null)
                        GridClick(this.GrdDetailpurrIntolSale.CurrentRow.Index);
                    else
                        this.CmdEdit.Enabled = false;
                }
            }

        }
        #endregion
        #region GridClick
        /// <summary>
        /// Shared by both RowEnter handlers, FrmAnnexureF1F2_Activated and Cancel; a negative index
        /// changes nothing, nRecid included.
        /// </summary>
        private void GridClick(int RowIndex)
        {
            if (vType == "LISTPUR")
            {
                if (RowIndex >= 0)
                {
                    // Edit is off when the last grid row is selected: in a grid of three rows only
                    // indices 0 and 1 enable it.
                    this.CmdEdit.Enabled = RowIndex != GrdDetailpurrIntolPUR.Rows.Count - 1;
                    this.nRecid = Convert.ToDouble(this.GrdDetailpurrIntolPUR[0, RowIndex].Value);
                    this.GetdataFromGrid();
                }
            }
            else
            {
                if (RowIndex >= 0)
                {
                    this.CmdEdit.Enabled = RowIndex != GrdDetailpurrIntolSale.Rows.Count - 1;
                    this.nRecid = Convert.ToDouble(this.GrdDetailpurrIntolSale[0, RowIndex].Value);
                    this.GetdataFromGrid();
                }
            }
        }
        #endregion
        #region CmdDelete_Click

        /// <summary>
        /// Deletes the record with id nRecid; SetButton enables Delete only in Update mode, so the
        /// target is the record being edited.
        /// </summary>
        private void CmdDelete_Click(object sender, EventArgs e)
        {
            // DialogResult.Yes formats as "Yes"; any other answer skips the delete but still
            // resets the buttons below.
            if (MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
            {
                if (vType == "LISTPUR")
                {
                    Con.Execute("Delete From tblannexuref1f2 where nRecID= '" + nRecid + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.EReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cFrmType = 'LISTPUR'");
                }
                else
                {
                    Con.Execute("Delete From tblannexuref1f2 where nRecID= '" + nRecid + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.EReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cFrmType = 'LISTSALE'");
                }
                // The grid is rebuilt and the inputs cleared, but nRecid keeps the deleted id
                // until another row is entered.
                FillGrid();
                ClearData();
            }
            SetButton(false, 0);

        }
        #endregion
        #region FrmAnnexureF1F2_Activated
        /// <summary>
        /// Runs whenever the form gains focus: marks the last grid row bold and reloads the current
        /// row, so the inputs match the grid on return.
        /// </summary>
        private void FrmAnnexureF1F2_Activated(object sender, EventArgs e)
        {
            if (vType == "LISTPUR")
            {
                if (this.GrdDetailpurrIntolPUR.Rows.Count > 0)
                    ClsCommon.SetFontBold(this.GrdDetailpurrIntolPUR, this.GrdDetailpurrIntolPUR.Rows.Count - 1);
                // Adding "" turns a null or DBNull cell into "", so a row with no id disables Edit
                // instead of loading.
                if (this.GrdDetailpurrIntolPUR.CurrentRow != null && (GrdDetailpurrIntolPUR[0, GrdDetailpurrIntolPUR.CurrentRow.Index].Value + "") != "")
                    GridClick(this.GrdDetailpurrIntolPUR.CurrentRow.Index);
                else
                    this.CmdEdit.Enabled = false;
            }
            else
            {
                if (this.GrdDetailpurrIntolSale.Rows.Count > 0)
                    ClsCommon.SetFontBold(this.GrdDetailpurrIntolSale, this.GrdDetailpurrIntolSale.Rows.Count - 1);
                if (this.GrdDetailpurrIntolSale.CurrentRow != null && (GrdDetailpurrIntolSale[0, GrdDetailpurrIntolSale.CurrentRow.Index].Value + "") != "")
                    GridClick(this.GrdDetailpurrIntolSale.CurrentRow.Index);
                else
                    this.CmdEdit.Enabled = false;
            }
        }

        #endregion
        #region GrdDetailpurrIntolSale_RowEnter
        /// <summary>
        /// RowEnter fires whenever the current row changes, by mouse or keyboard, so the inputs
        /// follow the selection.
        /// </summary>
        private void GrdDetailpurrIntolSale_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            GridClick(e.RowIndex);
        }
        #endregion
        #region GrdDetailpurrIntolPUR_RowEnter
        private void GrdDetailpurrIntolPUR_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            GridClick(e.RowIndex);
        }
        #endregion
        #region Validation
        /// <summary>
        /// Checks only the value of goods of the active mode; a zero value shows a message, moves
        /// focus to that box and returns false.
        /// </summary>
        private bool Validation()
        {
            if (vType == "LISTPUR")
            {

                if (ClsCommon.val(TxtSaleValueGoods.Text ?? "") == 0)
                {
                    MessageBox.Show("Please Select Value Of Goods", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtSaleValueGoods.Focus();
                    return false;
                }
                else
                
                    return true;
                
            }
            else
            {
                if (ClsCommon.val(TxtValueGF2.Text ?? "") == 0)
                {
                    MessageBox.Show("Please Select Value Of Goods", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    TxtValueGF2.Focus();
                    return false;
                }
                else

                    return true;
            }
        }
        #endregion
        #region SqlText
        /// <summary>
        /// Prepares text for a single-quoted SQL literal: backslashes are doubled, then each quote
        /// is doubled, so it's\ becomes it''s\\; null becomes "".
        /// </summary>
        private static string SqlText(string cValue)
        {
            return (cValue ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }
        #endregion
        #endregion


    }
    #endregion
}
