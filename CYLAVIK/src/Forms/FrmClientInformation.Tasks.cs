namespace CYLAVIK.Forms
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;
    using System.ComponentModel;
    using Xceed.SmartUI;
    using CYLAVIK.BackupRestore;
	
    public partial class FrmClientInformation : Form
    {

#if false // kept out of the build: FrmClientInformation.cs declares these members in their newer form
        private System.ComponentModel.IContainer components = null;
        private DbConnection Con = new DbConnection();

        private string Var = "taskClientInfo";
        private int ClientCode = -1;
        private string ClientName = "";
        public FrmClientInformation()
        {
            InitializeComponent();
        }

        private void FrmClientInformation_Load(System.Object sender, System.EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            DataTable dt = new DataTable();

            GrpClientMaster.Visible = true;
            this.SetGridLocation(GrpClientMaster);

            dt = Con.Execute("select nID,cName from tbllistfill where cType ='Status' order by nID", "DATA1");
            CmbStatus.DataSource = dt;
            CmbStatus.DisplayMember = "cName";
            CmbStatus.ValueMember = "cName";

            dt = Con.Execute("select nID,cName from tbllistfill where cType ='State' order by nID", "DATA2");
            CmbState.DataSource = dt;
            CmbState.DisplayMember = "cName";
            CmbState.ValueMember = "cName";
            CmbState.Text = "Uttar Pradesh";

            dt = Con.Execute("select nID,cName from tbllistfill where cType ='State' order by nID", "DATA3");
            CmbAsState.DataSource = dt;
            CmbAsState.DisplayMember = "cName";
            CmbAsState.ValueMember = "cName";

            dt = Con.Execute("select nID,cName from tbllistfill where cType ='Status' order by nID", "DATA4");
            CmbRegStatus.DataSource = dt;
            CmbRegStatus.DisplayMember = "cName";
            CmbRegStatus.ValueMember = "cName";

            CmbAsState.Text = "Uttar Pradesh";

            this.SetGridLocation(GrpClientMaster);
            this.SetGridLocation(GrpAddBus);
            this.SetGridLocation(GrpReg);
            this.SetGridLocation(GrpBusDetail);
            this.SetGridLocation(GrpAddBus);
            this.SetGridLocation(GrpChangeBusi);

            this.FillGridData(false);
            SetButton(false, 0);
        }
#endif

        private void FillGridData(bool Refresh)
        {
            DataTable dt = new DataTable();
            if (Var == "taskClientInfo")
            {
                // MySQL session variable @a is reset to 0 before the list query so the 'Sr.No'
                // column counts 1, 2, 3 across the rows it returns. It must run on the same
                // connection and before the select, or numbering continues from the last value.
                Con.Execute("select @a :=0");
                // Column order is fixed by the index-based layout below: 0 is nCodeNo (hidden
                // key), 1 Sr.No, 2 Client Code, 3 Name, 4 Status, 5 PAN No, 6 Address. Adding or
                // moving a column shifts every Columns[n] line that follows.
                dt = Con.Execute("select nCodeNo,@a :=@a+1 as 'Sr.No'," + ClsSecurity.GFS("nDisplayCodeNo", "'Client Code'") + ","
                                 + ClsSecurity.GFS("cClientName", "'Client Name'") + ", "
                                 + ClsSecurity.GFS("cStatus", "'Status'") +
                                 "," + ClsSecurity.GFS("cPANNO", "'PAN No'") +
                                 ",concat_ws(', '," + ClsSecurity.GFS("cBldNo", "") + "," + ClsSecurity.GFS("cBldName", "") + "," + ClsSecurity.GFS("cStreet", "") + "," + ClsSecurity.GFS("cArea", "") + ",concat_ws('-'," + ClsSecurity.GFS("cCity", "") + "," + ClsSecurity.GFS("cPIN", "") + ")," + ClsSecurity.GFS("cDistrict", "") + "," + ClsSecurity.GFS("cState", "") + ")as 'Address' from tblclientmaster", "CLIST");

                this.GrdClientMaster.ReadOnly = true;
                this.GrdClientMaster.DataSource = dt;
                this.GrdClientMaster.AllowUserToAddRows = false;
                // Column 0 holds nCodeNo, which is needed to identify the client but is not shown.
                this.GrdClientMaster.Columns[0].Visible = false;
                this.GrdClientMaster.RowHeadersVisible = false;
                this.GrdClientMaster.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.GrdClientMaster.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.GrdClientMaster.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.GrdClientMaster.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                this.GrdClientMaster.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                // The address column takes the remaining width; the others size to their visible
                // content.
                this.GrdClientMaster.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else if (Var == "taskAdditional" && !Refresh)
            {
                dt = Con.Execute("select * from tbladdbusplace where nCodeNo=" + ClientCode + " order by nRecID", "CLIST");
                // Rows are cleared before refill; Rows.Add(1) adds one row at index i, so dt row i
                // maps to grid row i.
                this.GrdAddPlaceOfBus.Rows.Clear();
                for (int i = 0, loopTo = dt.Rows.Count - 1; i <= loopTo; i++)
                {
                    GrdAddPlaceOfBus.Rows.Add(1);
                    GrdAddPlaceOfBus.Rows[i].Cells[0].Value = dt.Rows[i]["nRecID"];
                    // Cell 1 is a display serial starting at 1, not the stored nRecID kept in cell
                    // 0.
                    GrdAddPlaceOfBus.Rows[i].Cells[1].Value = (i + 1);
                    GrdAddPlaceOfBus.Rows[i].Cells[2].Value = dt.Rows[i]["cType"];
                    GrdAddPlaceOfBus.Rows[i].Cells[3].Value = dt.Rows[i]["cBldNoName"];
                    GrdAddPlaceOfBus.Rows[i].Cells[4].Value = dt.Rows[i]["cStreet"];
                    GrdAddPlaceOfBus.Rows[i].Cells[5].Value = dt.Rows[i]["cArea"];
                    GrdAddPlaceOfBus.Rows[i].Cells[6].Value = dt.Rows[i]["cCity"];
                    GrdAddPlaceOfBus.Rows[i].Cells[7].Value = dt.Rows[i]["cState"];
                    // nWOwned is stored as 1 or 0 and shown as YES or NO; anything other than "1",
                    // including NULL, becomes NO.
                    GrdAddPlaceOfBus.Rows[i].Cells[8].Value = dt.Rows[i]["nWOwned"].ToString() == "1" ? "YES" : "NO";
                    if (GrdAddPlaceOfBus.Rows[i].Cells[8].Value.ToString() == "YES")
                    {
                        // For an owned place, the owner name, address, rent and rent date cells (9
                        // to 12) are locked and left empty, since they apply only to rented
                        // premises.
                        ClsCommon.GrdReadOnlyCell(GrdAddPlaceOfBus, i, 9, true);
                        ClsCommon.GrdReadOnlyCell(GrdAddPlaceOfBus, i, 10, true);
                        ClsCommon.GrdReadOnlyCell(GrdAddPlaceOfBus, i, 11, true);
                        ClsCommon.GrdReadOnlyCell(GrdAddPlaceOfBus, i, 12, true);
                    }
                    else
                    {
                        GrdAddPlaceOfBus.Rows[i].Cells[9].Value = dt.Rows[i]["cOwnerName"];
                        GrdAddPlaceOfBus.Rows[i].Cells[10].Value = dt.Rows[i]["cOwnerAddress"];
                        GrdAddPlaceOfBus.Rows[i].Cells[11].Value = dt.Rows[i]["cRentPM"];
                        GrdAddPlaceOfBus.Rows[i].Cells[12].Value = dt.Rows[i]["cDateOnRent"];
                    }
                }

                // The grid keeps one extra empty row at the end for entry. When only that row
                // exists, it gets record id 1. Otherwise it gets the previous row's id plus one,
                // e.g. last loaded nRecID 7 gives 8. This assumes the grid allows user-added rows,
                // so Rows.Count is one more than the loaded count.
                if (GrdAddPlaceOfBus.Rows.Count == 1)
                {
                    GrdAddPlaceOfBus.Rows[GrdAddPlaceOfBus.Rows.Count - 1].Cells[0].Value = 1;
                }
                else
                {
                    GrdAddPlaceOfBus.Rows[GrdAddPlaceOfBus.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(GrdAddPlaceOfBus.Rows[GrdAddPlaceOfBus.Rows.Count - 2].Cells[0].Value) + 1d;
                }
            }
            else if (Var == "taskBankDetail" && !Refresh)
            {
                dt = Con.Execute("select * from tblbankdetails where nCodeNo=" + ClientCode + " order by nRecID", "CLIST");
                // Bank details reuse the additional-place grid; DesignBankDetails rebuilds its
                // columns before this runs, so cells 2 to 7 here are bank fields, not address
                // fields.
                GrdAddPlaceOfBus.Rows.Clear();
                for (int i = 0, loopTo1 = dt.Rows.Count - 1; i <= loopTo1; i++)
                {
                    GrdAddPlaceOfBus.Rows.Add(1);
                    GrdAddPlaceOfBus.Rows[i].Cells[0].Value = dt.Rows[i]["nRecID"];
                    GrdAddPlaceOfBus.Rows[i].Cells[1].Value = (i + 1);
                    GrdAddPlaceOfBus.Rows[i].Cells[2].Value = dt.Rows[i]["cBankName"];
                    GrdAddPlaceOfBus.Rows[i].Cells[3].Value = dt.Rows[i]["cBranchName"];
                    GrdAddPlaceOfBus.Rows[i].Cells[4].Value = dt.Rows[i]["cAddress"];
                    GrdAddPlaceOfBus.Rows[i].Cells[5].Value = dt.Rows[i]["cDistrict"];
                    GrdAddPlaceOfBus.Rows[i].Cells[6].Value = dt.Rows[i]["cAcType"];
                    GrdAddPlaceOfBus.Rows[i].Cells[7].Value = dt.Rows[i]["cAcNo"];
                }

                // Same trailing-row numbering as for business places: the new-entry row gets the
                // last loaded id plus one, or 1 when nothing was loaded.
                if (GrdAddPlaceOfBus.Rows.Count == 1)
                {
                    GrdAddPlaceOfBus.Rows[GrdAddPlaceOfBus.Rows.Count - 1].Cells[0].Value = 1;
                }
                else
                {
                    GrdAddPlaceOfBus.Rows[GrdAddPlaceOfBus.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(GrdAddPlaceOfBus.Rows[GrdAddPlaceOfBus.Rows.Count - 2].Cells[0].Value) + 1d;
                }
            }
            else if (Var == "taskBusinessDetail" && !Refresh)
            {
                // Only description rows tagged cTableID 'BD' belong to this screen; the same table
                // holds other kinds of description.
                dt = Con.Execute("select * from tbldescription where cTableID='BD' and nCodeNo=" + ClientCode + " order by nRecID", "CLIST");
                GrdDescOfAcMaintained.Rows.Clear();
                for (int i = 0,
                        loopTo2 = dt.Rows.Count - 1; i <= loopTo2; i++)
                {
                    GrdDescOfAcMaintained.Rows.Add(1);
                    GrdDescOfAcMaintained.Rows[i].Cells[0].Value = dt.Rows[i]["nRecID"];
                    GrdDescOfAcMaintained.Rows[i].Cells[1].Value = (i + 1);
                    GrdDescOfAcMaintained.Rows[i].Cells[2].Value = dt.Rows[i]["cDescription"];
                }

                // Same trailing-row id rule as the other grids.
                if (GrdDescOfAcMaintained.Rows.Count == 1)
                {
                    GrdDescOfAcMaintained.Rows[GrdDescOfAcMaintained.Rows.Count - 1].Cells[0].Value = 1;
                }
                else
                {
                    GrdDescOfAcMaintained.Rows[GrdDescOfAcMaintained.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(GrdDescOfAcMaintained.Rows[GrdDescOfAcMaintained.Rows.Count - 2].Cells[0].Value) + 1d;
                }
                // The activity checkboxes and dates come from a separate table and are loaded
                // after the grid.
                FillBusinessDetails(Con);
            }
            else if (Var == "taskRegistration" && !Refresh)
            {
                // Owners and authorised signatories share one list. Owner ids are prefixed with
                // '-', e.g. owner 5 becomes "-5" while signatory 5 stays "5", so the two tables'
                // ids cannot collide in ValueMember.
                dt = Con.Execute("Select cName  as `Name` , Concat('-',  nRecID) as `nRecID` from tblownerdetails where ncodeno=" + ClientCode + " union Select cName,nrecId as `nRecID` from tblauthsignatory where ncodeno=" + ClientCode, "DATA");
                this.CmbSelectApp.DataSource = dt;
                this.CmbSelectApp.DisplayMember = "Name";
                this.CmbSelectApp.ValueMember = "nRecID";

                dt = Con.Execute("Select * from tblregistration where nCodeNo=" + ClientCode, "List");
                if (dt.Rows.Count > 0)
                {
                    // nAppID is matched as text against the ValueMember strings above, so a stored
                    // owner id must carry the same '-' prefix.
                    ClsCommon.SetSelectedValue(CmbSelectApp, dt.Rows[0]["nAppID"].ToString());
                    // nRegType 0, 1 and 2 select Voluntary, Permanent and Other; any other value
                    // leaves all three unchecked.
                    OptVoluntary.Checked = dt.Rows[0]["nRegType"].ToString() == "0";
                    OptPermanent.Checked = dt.Rows[0]["nRegType"].ToString() == "1";
                    OptOther.Checked = dt.Rows[0]["nRegType"].ToString() == "2";
                    TxtOther.Text = dt.Rows[0]["cOtherType"].ToString();
                    TxtName.Text = dt.Rows[0]["cIName"].ToString();
                    CmbRegStatus.Text = dt.Rows[0]["cIStatus"].ToString();
                    TxtRegTinNo.Text = dt.Rows[0]["cITINNo"].ToString();
                    TxtFirmName.Text = dt.Rows[0]["cIFirmName"].ToString();
                    TxtRegAddress.Text = dt.Rows[0]["CIAddress"].ToString();
                    CmbJobWorkToDone.Text = dt.Rows[0]["nIsJWDone"].ToString() == "1" ? "YES" : "NO";
                    CmbJobWorkToOutsourced.Text = dt.Rows[0]["nIsJWOuts"].ToString() == "1" ? "YES" : "NO";
                    txtcDesc.Text = dt.Rows[0]["cCHDes"].ToString();
                    txtChaNo.Text = dt.Rows[0]["cCHNo"].ToString();
                    txtChDate.Text = dt.Rows[0]["cCHDate"].ToString();
                    cmbBankName.Text = dt.Rows[0]["cCHBankName"].ToString();
                    txtBranchName.Text = dt.Rows[0]["cCHBranch"].ToString();
                    txtRegFee.Text = dt.Rows[0]["nCHRegFee"].ToString();
                    txtLateFee.Text = dt.Rows[0]["nCHLateFee"].ToString();
                    // The total is recomputed from the two fee boxes, not read from the table,
                    // e.g. 500 and 100 give 600.
                    TxttotalFee.Text = (ClsCommon.val(txtRegFee.Text) + ClsCommon.val(txtLateFee.Text)).ToString();
                }
                else
                {
                    OptVoluntary.Checked = true;
                    TxtName.Text = "";
                    TxtRegTinNo.Text = "";
                    TxtFirmName.Text = "";
                    TxtRegAddress.Text = "";
                    CmbJobWorkToDone.Text = "NO";
                    CmbJobWorkToOutsourced.Text = "NO";
                    txtcDesc.Text = "";
                    txtChaNo.Text = "";
                    txtChDate.Text = "";
                    cmbBankName.Text = "";
                    txtBranchName.Text = "";
                    txtRegFee.Text = "";
                    txtLateFee.Text = "";
                    TxttotalFee.Text = "";
                    TxtOther.Text = "";
                    ClsCommon.ClearSelection(CmbRegStatus);
                }
            }
            else if (Var == "taskChangeBusiness" && !Refresh)
            {
                // Business changes are kept one row per client per financial year; only the
                // current Program.cFinYear row is loaded.
                dt = Con.Execute("Select * from tblbusinesschange where nCodeNo=" + ClientCode + " and nFinyear=" + Program.cFinYear, "List");
               
                if (dt.Rows.Count > 0)
                {
                    TxtDate.Text = dt.Rows[0]["cDateEvent"].ToString();
                    TxtNote.Text = dt.Rows[0]["cNote"].ToString();
                    // Each event flag is stored as 1 or 0; any other value, including NULL, leaves
                    // the box unchecked.
                    ChkA.Checked = dt.Rows[0]["nEventA"].ToString() == "1" ? true : false;
                    ChkB.Checked = dt.Rows[0]["nEventB"].ToString() == "1" ? true : false;
                    ChkC.Checked = dt.Rows[0]["nEventC"].ToString() == "1" ? true : false;
                    ChkD.Checked = dt.Rows[0]["nEventD"].ToString() == "1" ? true : false;
                    ChkE.Checked = dt.Rows[0]["nEventE"].ToString() == "1" ? true : false;
                    ChkF.Checked = dt.Rows[0]["nEventF"].ToString() == "1" ? true : false;
                    ChkG.Checked = dt.Rows[0]["nEventG"].ToString() == "1" ? true : false;
                    ChkH.Checked = dt.Rows[0]["nEventH"].ToString() == "1" ? true : false;
                    ChkI.Checked = dt.Rows[0]["nEventI"].ToString() == "1" ? true : false;
                }
                else
                {
                    TxtDate.Text = "";
                    TxtNote.Text = "";
                    ChkA.Checked = false;
                    ChkB.Checked = false;
                    ChkC.Checked = false;
                    ChkD.Checked = false;
                    ChkE.Checked = false;
                    ChkF.Checked = false;
                    ChkG.Checked = false;
                    ChkH.Checked = false;
                    ChkI.Checked = false;
                }
            }
        }

        /// <summary>
        /// Loads the single activity row for the client. With no row, every control is cleared so
        /// values from the previously viewed client are not carried over.
        /// </summary>
        private void FillBusinessDetails(DbConnection Con)
        {
            DataTable dt = new DataTable();
            dt = Con.Execute("Select * from tbladdbusdetails where nCodeNo=" + ClientCode, "List");
            if (dt.Rows.Count == 0)
            {
                CmbWAMaintained.Text = "";
                ChkWSeller.Checked = false;
                ChkRetail.Checked = false;
                ChkManufacturer.Checked = false;
                ChkWContract.Checked = false;
                ChkHPurchase.Checked = false;
                ChkImporter.Checked = false;
                ChkCAgent.Checked = false;
                ChkTRGoods.Checked = false;
                ChkExporter.Checked = false;
                ChkOther.Checked = false;
                TxtBussOther.Text = "";
                TxtBABrief.Text = "";
                TxtDateOfCommOfBusiness.Text = "";
                TxtDateOfFirstPurchase.Text = "";
                TxtDateOfFirstSale.Text = "";
                TxtAnnualEstimatedTurn.Text = "";
                TxtCertiENo.Text = "";
                TxtDateOfCertiFicate.Text = "";
                txtCapinKVAUPPCL.Text = "";
                txtCapinKVASGen.Text = "";
                txtCapinKVABoth.Text = "";
                txtFSPowerGenerationUPPCL.Text = "";
                txtFSPowerGenerationSGen.Text = "";
                txtFSPowerGenerationBoth.Text = "";
            }
            else
            {
                ChkWSeller.Checked = dt.Rows[0]["nIsWholeseller"].ToString() == "1" ? true : false;
                ChkRetail.Checked = dt.Rows[0]["nIsRetail"].ToString() == "1" ? true : false;
                ChkManufacturer.Checked = dt.Rows[0]["nIsManufacturer"].ToString() == "1" ? true : false;
                ChkWContract.Checked = dt.Rows[0]["nIsWorksContract"].ToString() == "1" ? true : false;
                ChkHPurchase.Checked = dt.Rows[0]["nIsHirePurchase"].ToString() == "1" ? true : false;
                ChkImporter.Checked = dt.Rows[0]["nIsImporter"].ToString() == "1" ? true : false;
                ChkCAgent.Checked = dt.Rows[0]["nIsCommissionAgent"].ToString() == "1" ? true : false;
                ChkTRGoods.Checked = dt.Rows[0]["nIsTRGoods"].ToString() == "1" ? true : false;
                ChkExporter.Checked = dt.Rows[0]["nIsExporter"].ToString() == "1" ? true : false;
                ChkOther.Checked = dt.Rows[0]["nIsOther"].ToString() == "1" ? true : false;
                TxtBussOther.Text = dt.Rows[0]["cOther"].ToString();
                TxtBABrief.Text = dt.Rows[0]["cBABrief"].ToString();
                TxtDateOfCommOfBusiness.Text = dt.Rows[0]["cDateOfCommOfBusiness"].ToString();
                TxtDateOfFirstPurchase.Text = dt.Rows[0]["cDateOfFirstPurchase"].ToString();
                TxtDateOfFirstSale.Text = dt.Rows[0]["cDateOfFirstSale"].ToString();
                // The accounts-maintained value is set as combo text, so it must match an item or
                // the box shows raw text.
                CmbWAMaintained.Text = dt.Rows[0]["cWAMaintained"].ToString();
                TxtAnnualEstimatedTurn.Text = dt.Rows[0]["nAnnualEstimatedTurn"].ToString();
                TxtCertiENo.Text = dt.Rows[0]["cCertificateNo"].ToString();
                TxtDateOfCertiFicate.Text = dt.Rows[0]["cCertificateDate"].ToString();
                txtCapinKVAUPPCL.Text = dt.Rows[0]["nCapinKVAUPPCL"].ToString();
                txtCapinKVASGen.Text = dt.Rows[0]["nCapinKVASGen"].ToString();
                txtCapinKVABoth.Text = dt.Rows[0]["nCapinKVABoth"].ToString();
                txtFSPowerGenerationUPPCL.Text = dt.Rows[0]["nFSPowerGenerationUPPCL"].ToString();
                txtFSPowerGenerationSGen.Text = dt.Rows[0]["nFSPowerGenerationSGen"].ToString();
                txtFSPowerGenerationBoth.Text = dt.Rows[0]["nFSPowerGenerationBoth"].ToString();
            }
        }

        /// <summary>
        /// The exit button doubles as Cancel while editing. Cancel reloads the client and the
        /// current detail view from the database, discarding unsaved input.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text != "&Cancel")
                this.Close();
            else
            {
                GetData(ClientCode);
                FillGridData(false);
                SetButton(false, 0);
            }
        }

        private void taskClientInfo_Click(object sender, SmartItemClickEventArgs e)
        {
            CmdEdit.Visible = true;
            CmdDelete.Visible = true;
            // Places New to the left of Edit by the same gap that separates Edit and Delete,
            // restoring the three-button layout.
            CmdNew.Left = CmdEdit.Left - (CmdDelete.Left - CmdEdit.Left);
            // Clicking the task already shown does nothing else, so a grid in the middle of
            // editing is not reloaded.
            if (Var == e.Item.Name) 
                return;
            HideGroupBox("GrpClientMaster");
            Var = e.Item.Name;
            SetButton(false, 0);
        }

        private void taskAdditional_Click(object sender, SmartItemClickEventArgs e)
        {
            if (Var == e.Item.Name) 
                return;
            CmdEdit.Visible = false;
            CmdDelete.Visible = false;
            // Edit and Delete are hidden on detail tasks, so New moves into Delete's place.
            CmdNew.Left = CmdDelete.Left;
            // Detail tasks need a selected client; ClientCode starts at -1 until one is chosen.
            if (ClientCode <= 0)
            {
                MessageBox.Show("Please add a Client and try again!", "CylaVik", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                // The grid columns must be designed before FillGridData, which writes cells by
                // index.
                ClsClientDesign Cli = new ClsClientDesign();
                Var = e.Item.Name;
                SetButton(false, 1);
                this.lblClient.Text = "Client Name : " + this.ClientName;
                GrpAddBus.Text = "Additional Place of Business";

                Cli.DesignAddPlace(this.GrdAddPlaceOfBus);

                HideGroupBox("GrpAddBus");
                FillGridData(false);
            }
        }

        /// <summary>
        /// Shows only the named group box and hides the other four, so exactly one panel is
        /// visible.
        /// </summary>
        private void HideGroupBox(string GrpName)
        {
            if (GrpName == "GrpBusDetail")
                GrpBusDetail.Visible = true;
            else
                GrpBusDetail.Visible = false;
            if (GrpName == "GrpClientMaster")
                GrpClientMaster.Visible = true;
            else
                GrpClientMaster.Visible = false;
            if (GrpName == "GrpReg")
                GrpReg.Visible = true;
            else
                GrpReg.Visible = false;
            if (GrpName == "GrpAddBus")
                GrpAddBus.Visible = true;
            else
                GrpAddBus.Visible = false;

            if (GrpName == "GrpChangeBusi")
                GrpChangeBusi.Visible = true;
            else
                GrpChangeBusi.Visible = false;
        }
        private void taskBusinessDetail_Click(object sender, SmartItemClickEventArgs e)
        {
            if (Var == e.Item.Name) 
                return;
            CmdEdit.Visible = false;
            CmdDelete.Visible = false;
            CmdNew.Left = CmdDelete.Left;
            if (ClientCode <= 0)
            {
                MessageBox.Show("Please add a Client and try again!", "CylaVik", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                Var = e.Item.Name;
                ClsClientDesign Cli = new ClsClientDesign();
                Cli.DesignBusinessDetail(this.GrdDescOfAcMaintained);
                this.lblbusiness.Text = ClientName;

                HideGroupBox("GrpBusDetail");
                FillGridData(false);
                SetButton(false, 1);
            }
        }
        private void taskRegistration_Click(object sender, SmartItemClickEventArgs e)
        {
            if (Var == e.Item.Name) 
                return;
            CmdEdit.Visible = false;
            CmdDelete.Visible = false;
            CmdNew.Left = CmdDelete.Left;
            if (ClientCode <= 0)
            {
                MessageBox.Show("Please add a Client and try again!", "CylaVik", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                Var = e.Item.Name;
                this.lblbusiness1.Text = ClientName;
                HideGroupBox("GrpReg");
                FillGridData(false);

                SetButton(false, 1);
            }
        }
        private void taskBankDetail_Click(object sender, SmartItemClickEventArgs e)
        {
            if (Var == e.Item.Name) 
                return;
            CmdEdit.Visible = false;
            CmdDelete.Visible = false;
            CmdNew.Left = CmdDelete.Left;
            if (ClientCode <= 0)
            {
                MessageBox.Show("Please add a Client and try again!", "CylaVik", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else
            {
                ClsClientDesign Cli = new ClsClientDesign();
                Var = e.Item.Name;
                SetButton(false, 1);
                this.lblClient.Text = "Client Name : " + this.ClientName;
                GrpAddBus.Text = "Bank Details";

                Cli.DesignBankDetails(this.GrdAddPlaceOfBus);
                HideGroupBox("GrpAddBus");
                FillGridData(false);
            }
        }

        /// <summary>
        /// Sizes a group to fill the form to the right of the task pane, leaving 80 pixels of
        /// height for the button row.
        /// </summary>
        private void SetGridLocation(GroupBox Grp)
        {
            Grp.Height = this.Height - 80;
            Grp.Width = this.Width - smartExplorerTaskPane.Width - 30;
            Grp.Left = smartExplorerTaskPane.Width + 10;
            Grp.Top = 0;
        }

        private void CmdRegUnderAct_Click(object sender, EventArgs e)
        {
            FrmDetailRegistration Reg = new FrmDetailRegistration(ClientCode);
            Reg.MdiParent = Program.Fm;
            Reg.Show();
        }

        private void CmdOwnerdetail_Click(object sender, EventArgs e)
        {
            FrmOwnersDetail Owners = new FrmOwnersDetail(ClientCode, CmbSelectApp);
            Owners.MdiParent = Program.Fm;
            Owners.Show();
        }

        /// <summary>
        /// Rebuilds the grid from scratch with three fixed columns and four blank rows.
        /// </summary>
        public void GridRowFix(DataGridView GrdSourceOfPower)
        {
            ClsCommon Cc = new ClsCommon();
            GrdSourceOfPower.RowHeadersVisible = false;
            GrdSourceOfPower.ColumnHeadersVisible = true;

            GrdSourceOfPower.Rows.Clear();
            GrdSourceOfPower.Columns.Clear();

            ClsCommon.SetFontBold(GrdSourceOfPower, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.AddColumnText(GrdSourceOfPower, "Source", 250);
            ClsCommon.AddColumnText(GrdSourceOfPower, "Capacity in KVA", 250);
            ClsCommon.AddColumnText(GrdSourceOfPower, "Feed Stock for Power Generation", 250);
            GrdSourceOfPower.Rows.Add(4);

            ClsCommon.SetNonSort(GrdSourceOfPower);
        }
        private void CmdNew_Click(object sender, EventArgs e)
        {
            ChkRegPPB.Checked = false;
            // The same button is New in browse mode and Save in edit mode; validation failure
            // returns before the button state changes.
            if (CmdNew.Text == "&Save")
            {
                if (!CheckValidation(true)) 
                    return;
                SaveData(true);
                // Passing true refreshes only the client list; detail grids are not reloaded.
                this.FillGridData(true);
            }
            else
            {
                ClearData();
            }
            // Called after the save or clear. Text is "&New" only when entering edit mode, so this
            // switches between entering and leaving edit mode.
            SetButton(CmdNew.Text == "&New", 1);
            TxtCCode.Focus();
        }

        private void CmdEdit_Click(object sender, EventArgs e)
        {
            ChkRegPPB.Checked = false;
            if (CmdEdit.Text == "&Update")
            {
                if (!CheckValidation(false))
                    return;
                SaveData(false);
                FillGridData(true);
            }
            SetButton(CmdEdit.Text == "&Edit", 2);
            TxtCCode.Focus();
        }

        private void CmdDelete_Click(object sender, EventArgs e)
        {
            // The client currently open in the program (Program.nCodeNo) cannot be deleted.
            if (ClientCode == Program.nCodeNo)
            {
                MessageBox.Show("Active Client can't Delete!!!", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            else if (Strings.UCase(MessageBox.Show("Are you sure do you want Delete Client?" + "\n\n" + "Warning : Data will not recoverable!!!", "Warning", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question).ToString()) == "YES")
            {
                ClsBackupRestore ClientDelete = new ClsBackupRestore();
                // The progress bar is created only to satisfy DeleteClient and is never placed on
                // the form.
                System.Windows.Forms.ProgressBar BtnDelProgress = new System.Windows.Forms.ProgressBar();
                ClientDelete.DeleteClient(Con, ClientCode.ToString(), BtnDelProgress);
                FillGridData(true);
                SetButton(false, 0);
            }
        }

#if false // kept out of the build: FrmClientInformation.ClientFields.cs holds the newer SetButton (also toggles grpboxExceptUP)
        /// <summary>
        /// cVal true means entering edit mode. ButtonNo 0 is the initial browse state, 1 is New or
        /// Save, and 2 is Edit or Update. On detail tasks only cVal matters, and the buttons always
        /// read Save and Update.
        /// </summary>
        private void SetButton(bool cVal, short ButtonNo)
        {
            if (Var != "taskClientInfo")
            {
                // The task pane is locked while editing, so the user cannot switch tasks with
                // unsaved input.
                smartExplorerTaskPane.Enabled = !cVal;
                CmdNew.Text = "&Save";
                CmdEdit.Text = "&Update";
                CmdEdit.Enabled = false;
                CmdNew.Enabled = cVal;
                CmdReport.Visible = false;

                if (Var == "taskChangeBusiness")
                {
                    // Report is shown only for business changes and only outside edit mode.
                    CmdReport.Visible = true;
                    CmdReport.Enabled = !cVal;
                }

                if (cVal) 
                    CmdExit.Text = "&Cancel"; 
                else 
                    CmdExit.Text = "E&xit";
            }
            else
            {
                if (ButtonNo == 1)
                {
                    CmdEdit.Enabled = !cVal;
                    CmdDelete.Enabled = false;
                    CmdReport.Visible = false;
                }
                else if (ButtonNo == 2)
                {
                    CmdNew.Enabled = !cVal;
                    CmdDelete.Enabled = cVal;
                }
                else if (ButtonNo == 0)
                {
                    CmdNew.Enabled = true;
                    CmdEdit.Enabled = true;
                    CmdDelete.Enabled = false;
                    CmdReport.Visible = false;
                }
                if (cVal)
                {
                    CmdNew.Text = "&Save";
                    CmdEdit.Text = "&Update";
                    CmdExit.Text = "&Cancel";
                    CmdReport.Visible = false;
                }
                else if (Var != "taskClientInfo" & !cVal)
                {
                    CmdNew.Text = "&Save";
                    CmdEdit.Text = "&Update";
                    CmdExit.Text = "E&xit";
                    CmdReport.Visible = false;
                }
                else
                {
                    CmdNew.Text = "&New";
                    CmdEdit.Text = "&Edit";
                    CmdExit.Text = "E&xit";
                    CmdReport.Visible = false;
                }
                // With no clients, Edit and Delete stay disabled whatever the branch above set.
                if (GrdClientMaster.Rows.Count == 0)
                {
                    CmdEdit.Enabled = false;
                    CmdDelete.Enabled = false;
                    CmdReport.Visible = false;
                }
                if (Var == "taskClientInfo")
                {
                    // The entry fields are enabled only in edit mode, and the list and task pane
                    // only outside it, so a list selection cannot change the client being edited.
                    tableLayoutPanel1.Enabled = CmdNew.Text == "&Save" | CmdEdit.Text == "&Update";
                    groupBox1.Enabled = tableLayoutPanel1.Enabled;
                    groupBox2.Enabled = tableLayoutPanel1.Enabled;
                    ChkRegPPB.Enabled = tableLayoutPanel1.Enabled;
                    GrdClientMaster.Enabled = !tableLayoutPanel1.Enabled;
                    smartExplorerTaskPane.Enabled = !tableLayoutPanel1.Enabled;
                }
            }
        }
#endif
    }
}
