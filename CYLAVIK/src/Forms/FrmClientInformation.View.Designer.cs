using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    // The view of FrmClientInformation: Part1 makes the controls, Part2 places those that Part3
    // (Frmclientinformation.Designer.cs) does not, Part3 lays out the three address tables.
    public partial class FrmClientInformation
    {
        private void InitializeComponent()
        {
            InitializeComponentPart1();
            InitializeComponentPart2();
            InitializeComponentPart3();
            this.ClientSize = new System.Drawing.Size(1000, 660);
            this.Name = "FrmClientInformation";
            this.Text = "Client Information";
            this.Load += new System.EventHandler(this.FrmClientInformation_Load);
            this.ResumeLayout(false);
        }

        private void InitializeComponentPart1()
        {
            this.components = new System.ComponentModel.Container();
            this.smartExplorerTaskPane = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
            this.groupTasks = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group();
            this.taskClientInfo = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskAdditional = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskBusinessDetail = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskRegistration = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskBankDetail = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskChangeBusiness = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskAnnxC = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.GrpClientMaster = new System.Windows.Forms.GroupBox();
            this.GrpAddBus = new System.Windows.Forms.GroupBox();
            this.GrpBusDetail = new System.Windows.Forms.GroupBox();
            this.GrpReg = new System.Windows.Forms.GroupBox();
            this.GrpChangeBusi = new System.Windows.Forms.GroupBox();
            this.Grpcmd = new System.Windows.Forms.Panel();
            this.CmdNew = new System.Windows.Forms.Button();
            this.CmdEdit = new System.Windows.Forms.Button();
            this.CmdDelete = new System.Windows.Forms.Button();
            this.CmdReport = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TxtCCode = new KDKText();
            this.TxtNameOfClient = new KDKText();
            this.CmbStatus = new System.Windows.Forms.ComboBox();
            this.TxtDateOfRegi = new KDKText();
            this.TxtTinNo = new KDKText();
            this.TxtPanNo = new KDKText();
            this.TxtCircle = new KDKText();
            this.TxtTDN = new KDKText();
            this.tbPrincipalPlace = new System.Windows.Forms.TabControl();
            this.tbPrincipalBuss = new System.Windows.Forms.TabPage();
            this.tbRegPlace = new System.Windows.Forms.TabPage();
            this.grpOfcUP = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ChkRegPPB = new System.Windows.Forms.CheckBox();
            this.btnDocToSubmit = new System.Windows.Forms.Button();
            this.btnForm7 = new System.Windows.Forms.Button();
            this.CmdCheckList = new System.Windows.Forms.Button();
            this.GrdClientMaster = new System.Windows.Forms.DataGridView();
            this.lblClient = new System.Windows.Forms.Label();
            this.GrdAddPlaceOfBus = new System.Windows.Forms.DataGridView();
            this.lblbusiness = new System.Windows.Forms.Label();
            this.ChkWSeller = new System.Windows.Forms.CheckBox();
            this.ChkRetail = new System.Windows.Forms.CheckBox();
            this.ChkManufacturer = new System.Windows.Forms.CheckBox();
            this.ChkWContract = new System.Windows.Forms.CheckBox();
            this.ChkHPurchase = new System.Windows.Forms.CheckBox();
            this.ChkImporter = new System.Windows.Forms.CheckBox();
            this.ChkCAgent = new System.Windows.Forms.CheckBox();
            this.ChkTRGoods = new System.Windows.Forms.CheckBox();
            this.ChkExporter = new System.Windows.Forms.CheckBox();
            this.ChkOther = new System.Windows.Forms.CheckBox();
            this.TxtBussOther = new KDKText();
            this.TxtBABrief = new KDKText();
            this.TxtDateOfCommOfBusiness = new KDKText();
            this.TxtDateOfFirstPurchase = new KDKText();
            this.TxtDateOfFirstSale = new KDKText();
            this.CmbWAMaintained = new System.Windows.Forms.ComboBox();
            this.TxtAnnualEstimatedTurn = new KDKText();
            this.TxtCertiENo = new KDKText();
            this.TxtDateOfCertiFicate = new KDKText();
            this.txtCapinKVAUPPCL = new KDKText();
            this.txtFSPowerGenerationUPPCL = new KDKText();
            this.txtCapinKVASGen = new KDKText();
            this.txtFSPowerGenerationSGen = new KDKText();
            this.txtCapinKVABoth = new KDKText();
            this.txtFSPowerGenerationBoth = new KDKText();
            this.GrdDescOfAcMaintained = new System.Windows.Forms.DataGridView();
            this.lblbusiness1 = new System.Windows.Forms.Label();
            this.OptVoluntary = new System.Windows.Forms.RadioButton();
            this.OptPermanent = new System.Windows.Forms.RadioButton();
            this.OptOther = new System.Windows.Forms.RadioButton();
            this.TxtOther = new KDKText();
            this.CmbSelectApp = new System.Windows.Forms.ComboBox();
            this.TxtName = new KDKText();
            this.CmbRegStatus = new System.Windows.Forms.ComboBox();
            this.TxtRegTinNo = new KDKText();
            this.TxtFirmName = new KDKText();
            this.TxtRegAddress = new KDKText();
            this.CmbJobWorkToDone = new System.Windows.Forms.ComboBox();
            this.CmbJobWorkToOutsourced = new System.Windows.Forms.ComboBox();
            this.txtcDesc = new KDKText();
            this.txtChaNo = new KDKText();
            this.txtChDate = new KDKText();
            this.cmbBankName = new System.Windows.Forms.ComboBox();
            this.txtBranchName = new KDKText();
            this.txtRegFee = new KDKText();
            this.txtLateFee = new KDKText();
            this.TxttotalFee = new KDKText();
            this.CmdOwnerdetail = new System.Windows.Forms.Button();
            this.CmdRegUnderAct = new System.Windows.Forms.Button();
            this.cmdChallan = new System.Windows.Forms.Button();
            this.ChkWCST = new System.Windows.Forms.CheckBox();
            this.TxtDate = new KDKText();
            this.ChkA = new System.Windows.Forms.CheckBox();
            this.ChkB = new System.Windows.Forms.CheckBox();
            this.ChkC = new System.Windows.Forms.CheckBox();
            this.ChkD = new System.Windows.Forms.CheckBox();
            this.ChkE = new System.Windows.Forms.CheckBox();
            this.ChkF = new System.Windows.Forms.CheckBox();
            this.ChkG = new System.Windows.Forms.CheckBox();
            this.ChkH = new System.Windows.Forms.CheckBox();
            this.ChkI = new System.Windows.Forms.CheckBox();
            this.TxtNote = new KDKText();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ddlLocation = new System.Windows.Forms.ComboBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.ddlAppOfc = new System.Windows.Forms.ComboBox();
            this.label85 = new System.Windows.Forms.Label();
            this.label84 = new System.Windows.Forms.Label();
            this.txtTehsil = new KDKText();
            this.txtPostOffice = new KDKText();
            this.label83 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.CmbState = new System.Windows.Forms.ComboBox();
            this.TxtBuildName = new KDKText();
            this.TxteMail = new KDKText();
            this.label15 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.TxtBuildNo = new KDKText();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtStreet = new KDKText();
            this.TxtFaxNo = new KDKText();
            this.label16 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtMobileNo = new KDKText();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtDistrict = new KDKText();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtCity = new KDKText();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.TxtPin = new KDKText();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.TxtArea = new KDKText();
            this.TxtPhone = new KDKText();
            this.TxtStdCode = new KDKText();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label56 = new System.Windows.Forms.Label();
            this.CmbAsState = new System.Windows.Forms.ComboBox();
            this.TxtAsBuildName = new KDKText();
            this.TxtAseMail = new KDKText();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.TxtAsBuildNo = new KDKText();
            this.label60 = new System.Windows.Forms.Label();
            this.TxtAsStreet = new KDKText();
            this.TxtAsFaxNo = new KDKText();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.TxtAsMobileNo = new KDKText();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.TxtAsArea = new KDKText();
            this.TxtAsDistrict = new KDKText();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.TxtAsPin = new KDKText();
            this.TxtAsCity = new KDKText();
            this.label67 = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.TxtAsStdCode = new KDKText();
            this.label68 = new System.Windows.Forms.Label();
            this.TxtAsPhone = new KDKText();
            this.grpboxExceptUP = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.txtStateReg = new KDKText();
            this.txtLocAreaHO = new KDKText();
            this.label92 = new System.Windows.Forms.Label();
            this.txtNameBuildingHO = new KDKText();
            this.txtemailHO = new KDKText();
            this.label93 = new System.Windows.Forms.Label();
            this.label94 = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.txtBuildingNoHO = new KDKText();
            this.label96 = new System.Windows.Forms.Label();
            this.txtStreetHO = new KDKText();
            this.txtFAXHO = new KDKText();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.txtCSTNoHO = new KDKText();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.txtDistrictHO = new KDKText();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.txtPINHO = new KDKText();
            this.txtCityHO = new KDKText();
            this.label103 = new System.Windows.Forms.Label();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.label104 = new System.Windows.Forms.Label();
            this.txtPhoneHO = new KDKText();
            this.txtSTDCodeHO = new KDKText();
            this.SuspendLayout();
        }

        private void InitializeComponentPart2()
        {
            // form layout: task pane on the left, one group box per task to its right, command buttons below
            this.smartExplorerTaskPane.Dock = System.Windows.Forms.DockStyle.Left;
            this.smartExplorerTaskPane.Name = "smartExplorerTaskPane";
            this.smartExplorerTaskPane.Width = 200;
            this.smartExplorerTaskPane.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.groupTasks });
            this.groupTasks.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.taskClientInfo, this.taskAdditional, this.taskBusinessDetail, this.taskRegistration, this.taskBankDetail, this.taskChangeBusiness, this.taskAnnxC });
            this.groupTasks.Name = "groupTasks";
            this.groupTasks.SpecialGroup = true;
            this.groupTasks.Text = "Client Master";
            this.taskClientInfo.Name = "taskClientInfo";
            this.taskClientInfo.Text = "Client Information";
            this.taskClientInfo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskClientInfo_Click);
            this.taskAdditional.Name = "taskAdditional";
            this.taskAdditional.Text = "Additional Place of Business";
            this.taskAdditional.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskAdditional_Click);
            this.taskBusinessDetail.Name = "taskBusinessDetail";
            this.taskBusinessDetail.Text = "Business Detail";
            this.taskBusinessDetail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskBusinessDetail_Click);
            this.taskRegistration.Name = "taskRegistration";
            this.taskRegistration.Text = "Registration";
            this.taskRegistration.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskRegistration_Click);
            this.taskBankDetail.Name = "taskBankDetail";
            this.taskBankDetail.Text = "Bank Detail";
            this.taskBankDetail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskBankDetail_Click);
            this.taskChangeBusiness.Name = "taskChangeBusiness";
            this.taskChangeBusiness.Text = "Change of Business";
            this.taskChangeBusiness.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskChangeBusiness_Click);
            this.taskAnnxC.Name = "taskAnnxC";
            this.taskAnnxC.Text = "Annexure C";
            this.taskAnnxC.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskAnnxC_Click);
            this.taskAnnxC.Visible = false;
            // GrpClientMaster
            this.GrpClientMaster.Location = new System.Drawing.Point(210, 0);
            this.GrpClientMaster.Name = "GrpClientMaster";
            this.GrpClientMaster.Size = new System.Drawing.Size(780, 610);
            this.GrpClientMaster.Text = "Client Information";
            // GrpAddBus
            this.GrpAddBus.Location = new System.Drawing.Point(210, 0);
            this.GrpAddBus.Name = "GrpAddBus";
            this.GrpAddBus.Size = new System.Drawing.Size(780, 610);
            this.GrpAddBus.Text = "Additional Place of Business";
            this.GrpAddBus.Visible = false;
            // GrpBusDetail
            this.GrpBusDetail.Location = new System.Drawing.Point(210, 0);
            this.GrpBusDetail.Name = "GrpBusDetail";
            this.GrpBusDetail.Size = new System.Drawing.Size(780, 610);
            this.GrpBusDetail.Text = "Business Detail";
            this.GrpBusDetail.Visible = false;
            // GrpReg
            this.GrpReg.Location = new System.Drawing.Point(210, 0);
            this.GrpReg.Name = "GrpReg";
            this.GrpReg.Size = new System.Drawing.Size(780, 610);
            this.GrpReg.Text = "Registration";
            this.GrpReg.Visible = false;
            // GrpChangeBusi
            this.GrpChangeBusi.Location = new System.Drawing.Point(210, 0);
            this.GrpChangeBusi.Name = "GrpChangeBusi";
            this.GrpChangeBusi.Size = new System.Drawing.Size(780, 610);
            this.GrpChangeBusi.Text = "Change of Business";
            this.GrpChangeBusi.Visible = false;
            // Grpcmd
            this.Grpcmd.Location = new System.Drawing.Point(210, 615);
            this.Grpcmd.Name = "Grpcmd";
            this.Grpcmd.Size = new System.Drawing.Size(780, 36);
            this.Grpcmd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            // CmdNew
            this.CmdNew.Location = new System.Drawing.Point(260, 4);
            this.CmdNew.Name = "CmdNew";
            this.CmdNew.Size = new System.Drawing.Size(90, 28);
            this.CmdNew.Text = "&New";
            this.CmdNew.Click += new System.EventHandler(this.CmdNew_Click);
            // CmdEdit
            this.CmdEdit.Location = new System.Drawing.Point(360, 4);
            this.CmdEdit.Name = "CmdEdit";
            this.CmdEdit.Size = new System.Drawing.Size(90, 28);
            this.CmdEdit.Text = "&Edit";
            this.CmdEdit.Click += new System.EventHandler(this.CmdEdit_Click);
            // CmdDelete
            this.CmdDelete.Location = new System.Drawing.Point(460, 4);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(90, 28);
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            // CmdReport
            this.CmdReport.Location = new System.Drawing.Point(560, 4);
            this.CmdReport.Name = "CmdReport";
            this.CmdReport.Size = new System.Drawing.Size(90, 28);
            this.CmdReport.Text = "&Report";
            this.CmdReport.Click += new System.EventHandler(this.CmdReport_Click);
            // CmdExit
            this.CmdExit.Location = new System.Drawing.Point(660, 4);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(90, 28);
            this.CmdExit.Text = "E&xit";
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            this.CmdReport.Visible = false;
            // tableLayoutPanel1
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(760, 110);
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.4f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.6f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.4f));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.6f));
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Client Code *", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtCCode.Name = "TxtCCode";
            this.TxtCCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.TxtCCode);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Name of Client *", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtNameOfClient.Name = "TxtNameOfClient";
            this.TxtNameOfClient.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.TxtNameOfClient);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Status *", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.CmbStatus.Name = "CmbStatus";
            this.CmbStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.CmbStatus);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Date of Registration", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtDateOfRegi.Name = "TxtDateOfRegi";
            this.TxtDateOfRegi.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.TxtDateOfRegi);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "TIN No.", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtTinNo.Name = "TxtTinNo";
            this.TxtTinNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.TxtTinNo);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "PAN No.", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtPanNo.Name = "TxtPanNo";
            this.TxtPanNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.TxtPanNo);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Circle", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtCircle.Name = "TxtCircle";
            this.TxtCircle.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.TxtCircle);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "TDN No.", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtTDN.Name = "TxtTDN";
            this.TxtTDN.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.TxtTDN);
            this.CmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TxtPanNo.Leave += new System.EventHandler(this.TxtPanNo_Leave);
            this.TxtTinNo.Leave += new System.EventHandler(this.TxtTinNo_Leave);
            // tbPrincipalPlace
            this.tbPrincipalPlace.Location = new System.Drawing.Point(10, 132);
            this.tbPrincipalPlace.Name = "tbPrincipalPlace";
            this.tbPrincipalPlace.Size = new System.Drawing.Size(660, 250);
            this.tbPrincipalBuss.Text = "Principal Place of Business";
            this.tbPrincipalBuss.Name = "tbPrincipalBuss";
            // groupBox2
            this.groupBox2.Location = new System.Drawing.Point(3, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(636, 198);
            this.groupBox2.Text = "Principal Place of Business";
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.35996f));
            // ChkRegPPB
            this.ChkRegPPB.Location = new System.Drawing.Point(680, 150);
            this.ChkRegPPB.Name = "ChkRegPPB";
            this.ChkRegPPB.Size = new System.Drawing.Size(95, 60);
            this.ChkRegPPB.Text = "Registered Office same as Principal Place";
            this.ChkRegPPB.CheckedChanged += new System.EventHandler(this.SameAddress);
            // btnDocToSubmit
            this.btnDocToSubmit.Location = new System.Drawing.Point(680, 220);
            this.btnDocToSubmit.Name = "btnDocToSubmit";
            this.btnDocToSubmit.Size = new System.Drawing.Size(95, 30);
            this.btnDocToSubmit.Text = "Documents";
            // btnForm7
            this.btnForm7.Location = new System.Drawing.Point(680, 255);
            this.btnForm7.Name = "btnForm7";
            this.btnForm7.Size = new System.Drawing.Size(95, 30);
            this.btnForm7.Text = "Form 7";
            // CmdCheckList
            this.CmdCheckList.Location = new System.Drawing.Point(680, 290);
            this.CmdCheckList.Name = "CmdCheckList";
            this.CmdCheckList.Size = new System.Drawing.Size(95, 30);
            this.CmdCheckList.Text = "Check List";
            this.btnDocToSubmit.Click += new System.EventHandler(this.btnDocToSubmit_Click);
            this.btnForm7.Click += new System.EventHandler(this.btnForm7_Click);
            this.CmdCheckList.Click += new System.EventHandler(this.CmdCheckList_Click);
            // GrdClientMaster
            this.GrdClientMaster.Location = new System.Drawing.Point(10, 390);
            this.GrdClientMaster.Name = "GrdClientMaster";
            this.GrdClientMaster.Size = new System.Drawing.Size(760, 210);
            this.GrdClientMaster.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.GrdClientMaster.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdClientMaster_CellContentClick);
            this.GrdClientMaster.CellClick += (s, e) => SetDefaultRecord(e.RowIndex);
            this.label97.Text = "State Reg. No.";
            this.label97.AutoSize = true;
            this.label97.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label98.Text = "Fax";
            this.label98.AutoSize = true;
            this.label98.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label99.Text = "Area";
            this.label99.AutoSize = true;
            this.label99.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label100.Text = "CST No.";
            this.label100.AutoSize = true;
            this.label100.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label101.Text = "City";
            this.label101.AutoSize = true;
            this.label101.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label102.Text = "District";
            this.label102.AutoSize = true;
            this.label102.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label103.Text = "PIN";
            this.label103.AutoSize = true;
            this.label103.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label104.Text = "-";
            this.label104.AutoSize = true;
            this.label104.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtFAXHO.Name = "txtFAXHO";
            this.txtFAXHO.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCSTNoHO.Name = "txtCSTNoHO";
            this.txtCSTNoHO.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDistrictHO.Name = "txtDistrictHO";
            this.txtDistrictHO.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPINHO.Name = "txtPINHO";
            this.txtPINHO.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCityHO.Name = "txtCityHO";
            this.txtCityHO.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSTDCodeHO.Name = "txtSTDCodeHO";
            this.txtSTDCodeHO.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPhoneHO.Name = "txtPhoneHO";
            this.txtPhoneHO.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel16.ColumnCount = 3;
            this.tableLayoutPanel16.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel16.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel16.Controls.Add(this.txtSTDCodeHO, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.label104, 1, 0);
            this.tableLayoutPanel16.Controls.Add(this.txtPhoneHO, 2, 0);
            this.tableLayoutPanel15.ColumnCount = 4;
            // lblClient
            this.lblClient.Location = new System.Drawing.Point(10, 20);
            this.lblClient.Name = "lblClient";
            this.lblClient.Size = new System.Drawing.Size(760, 18);
            // GrdAddPlaceOfBus
            this.GrdAddPlaceOfBus.Location = new System.Drawing.Point(10, 42);
            this.GrdAddPlaceOfBus.Name = "GrdAddPlaceOfBus";
            this.GrdAddPlaceOfBus.Size = new System.Drawing.Size(760, 558);
            this.GrdAddPlaceOfBus.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.GrdAddPlaceOfBus.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdAddPlaceOfBus_CellClick);
            this.GrdAddPlaceOfBus.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdAddPlaceOfBus_RowsAdded);
            this.GrdAddPlaceOfBus.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdAddPlaceOfBus_CellEndEdit);
            this.GrdAddPlaceOfBus.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.GrdAddPlaceOfBus_DataError);
            // lblbusiness
            this.lblbusiness.Location = new System.Drawing.Point(10, 20);
            this.lblbusiness.Name = "lblbusiness";
            this.lblbusiness.Size = new System.Drawing.Size(760, 18);
            // ChkWSeller
            this.ChkWSeller.Location = new System.Drawing.Point(10, 45);
            this.ChkWSeller.Name = "ChkWSeller";
            this.ChkWSeller.Size = new System.Drawing.Size(185, 22);
            this.ChkWSeller.Text = "Wholeseller";
            // ChkRetail
            this.ChkRetail.Location = new System.Drawing.Point(200, 45);
            this.ChkRetail.Name = "ChkRetail";
            this.ChkRetail.Size = new System.Drawing.Size(185, 22);
            this.ChkRetail.Text = "Retailer";
            // ChkManufacturer
            this.ChkManufacturer.Location = new System.Drawing.Point(390, 45);
            this.ChkManufacturer.Name = "ChkManufacturer";
            this.ChkManufacturer.Size = new System.Drawing.Size(185, 22);
            this.ChkManufacturer.Text = "Manufacturer";
            // ChkWContract
            this.ChkWContract.Location = new System.Drawing.Point(580, 45);
            this.ChkWContract.Name = "ChkWContract";
            this.ChkWContract.Size = new System.Drawing.Size(185, 22);
            this.ChkWContract.Text = "Works Contractor";
            // ChkHPurchase
            this.ChkHPurchase.Location = new System.Drawing.Point(10, 69);
            this.ChkHPurchase.Name = "ChkHPurchase";
            this.ChkHPurchase.Size = new System.Drawing.Size(185, 22);
            this.ChkHPurchase.Text = "Hire Purchase";
            // ChkImporter
            this.ChkImporter.Location = new System.Drawing.Point(200, 69);
            this.ChkImporter.Name = "ChkImporter";
            this.ChkImporter.Size = new System.Drawing.Size(185, 22);
            this.ChkImporter.Text = "Importer";
            // ChkCAgent
            this.ChkCAgent.Location = new System.Drawing.Point(390, 69);
            this.ChkCAgent.Name = "ChkCAgent";
            this.ChkCAgent.Size = new System.Drawing.Size(185, 22);
            this.ChkCAgent.Text = "Commission Agent";
            // ChkTRGoods
            this.ChkTRGoods.Location = new System.Drawing.Point(580, 69);
            this.ChkTRGoods.Name = "ChkTRGoods";
            this.ChkTRGoods.Size = new System.Drawing.Size(185, 22);
            this.ChkTRGoods.Text = "Transfer of Right to use Goods";
            // ChkExporter
            this.ChkExporter.Location = new System.Drawing.Point(10, 93);
            this.ChkExporter.Name = "ChkExporter";
            this.ChkExporter.Size = new System.Drawing.Size(185, 22);
            this.ChkExporter.Text = "Exporter";
            // ChkOther
            this.ChkOther.Location = new System.Drawing.Point(200, 93);
            this.ChkOther.Name = "ChkOther";
            this.ChkOther.Size = new System.Drawing.Size(185, 22);
            this.ChkOther.Text = "Other";
            this.ChkWSeller.Click += new System.EventHandler(this.ChkWSeller_Click);
            this.ChkRetail.Click += new System.EventHandler(this.ChkWSeller_Click);
            this.ChkManufacturer.Click += new System.EventHandler(this.ChkWSeller_Click);
            this.ChkWContract.Click += new System.EventHandler(this.ChkWSeller_Click);
            this.ChkHPurchase.Click += new System.EventHandler(this.ChkWSeller_Click);
            this.ChkImporter.Click += new System.EventHandler(this.ChkWSeller_Click);
            this.ChkCAgent.Click += new System.EventHandler(this.ChkWSeller_Click);
            this.ChkTRGoods.Click += new System.EventHandler(this.ChkWSeller_Click);
            this.ChkExporter.Click += new System.EventHandler(this.ChkWSeller_Click);
            this.ChkOther.Click += new System.EventHandler(this.ChkWSeller_Click);
            this.ChkOther.CheckedChanged += new System.EventHandler(this.ChkOther_CheckedChanged);
            this.ChkManufacturer.CheckedChanged += new System.EventHandler(this.ChkManufacturer_CheckedChanged);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Other (specify)", Location = new System.Drawing.Point(10, 131), Size = new System.Drawing.Size(180, 18) });
            // TxtBussOther
            this.TxtBussOther.Location = new System.Drawing.Point(190, 128);
            this.TxtBussOther.Name = "TxtBussOther";
            this.TxtBussOther.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Brief of Business Activity", Location = new System.Drawing.Point(390, 131), Size = new System.Drawing.Size(180, 18) });
            // TxtBABrief
            this.TxtBABrief.Location = new System.Drawing.Point(570, 128);
            this.TxtBABrief.Name = "TxtBABrief";
            this.TxtBABrief.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Date of Commencement", Location = new System.Drawing.Point(10, 157), Size = new System.Drawing.Size(180, 18) });
            // TxtDateOfCommOfBusiness
            this.TxtDateOfCommOfBusiness.Location = new System.Drawing.Point(190, 154);
            this.TxtDateOfCommOfBusiness.Name = "TxtDateOfCommOfBusiness";
            this.TxtDateOfCommOfBusiness.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Date of First Purchase", Location = new System.Drawing.Point(390, 157), Size = new System.Drawing.Size(180, 18) });
            // TxtDateOfFirstPurchase
            this.TxtDateOfFirstPurchase.Location = new System.Drawing.Point(570, 154);
            this.TxtDateOfFirstPurchase.Name = "TxtDateOfFirstPurchase";
            this.TxtDateOfFirstPurchase.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Date of First Sale", Location = new System.Drawing.Point(10, 183), Size = new System.Drawing.Size(180, 18) });
            // TxtDateOfFirstSale
            this.TxtDateOfFirstSale.Location = new System.Drawing.Point(190, 180);
            this.TxtDateOfFirstSale.Name = "TxtDateOfFirstSale";
            this.TxtDateOfFirstSale.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Accounts Maintained", Location = new System.Drawing.Point(390, 183), Size = new System.Drawing.Size(180, 18) });
            // CmbWAMaintained
            this.CmbWAMaintained.Location = new System.Drawing.Point(570, 180);
            this.CmbWAMaintained.Name = "CmbWAMaintained";
            this.CmbWAMaintained.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Estimated Annual Turnover", Location = new System.Drawing.Point(10, 209), Size = new System.Drawing.Size(180, 18) });
            // TxtAnnualEstimatedTurn
            this.TxtAnnualEstimatedTurn.Location = new System.Drawing.Point(190, 206);
            this.TxtAnnualEstimatedTurn.Name = "TxtAnnualEstimatedTurn";
            this.TxtAnnualEstimatedTurn.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Certificate No.", Location = new System.Drawing.Point(390, 209), Size = new System.Drawing.Size(180, 18) });
            // TxtCertiENo
            this.TxtCertiENo.Location = new System.Drawing.Point(570, 206);
            this.TxtCertiENo.Name = "TxtCertiENo";
            this.TxtCertiENo.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Certificate Date", Location = new System.Drawing.Point(10, 235), Size = new System.Drawing.Size(180, 18) });
            // TxtDateOfCertiFicate
            this.TxtDateOfCertiFicate.Location = new System.Drawing.Point(190, 232);
            this.TxtDateOfCertiFicate.Name = "TxtDateOfCertiFicate";
            this.TxtDateOfCertiFicate.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Capacity KVA (UPPCL)", Location = new System.Drawing.Point(10, 261), Size = new System.Drawing.Size(180, 18) });
            // txtCapinKVAUPPCL
            this.txtCapinKVAUPPCL.Location = new System.Drawing.Point(190, 258);
            this.txtCapinKVAUPPCL.Name = "txtCapinKVAUPPCL";
            this.txtCapinKVAUPPCL.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Feed Stock (UPPCL)", Location = new System.Drawing.Point(390, 261), Size = new System.Drawing.Size(180, 18) });
            // txtFSPowerGenerationUPPCL
            this.txtFSPowerGenerationUPPCL.Location = new System.Drawing.Point(570, 258);
            this.txtFSPowerGenerationUPPCL.Name = "txtFSPowerGenerationUPPCL";
            this.txtFSPowerGenerationUPPCL.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Capacity KVA (Self Gen.)", Location = new System.Drawing.Point(10, 287), Size = new System.Drawing.Size(180, 18) });
            // txtCapinKVASGen
            this.txtCapinKVASGen.Location = new System.Drawing.Point(190, 284);
            this.txtCapinKVASGen.Name = "txtCapinKVASGen";
            this.txtCapinKVASGen.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Feed Stock (Self Gen.)", Location = new System.Drawing.Point(390, 287), Size = new System.Drawing.Size(180, 18) });
            // txtFSPowerGenerationSGen
            this.txtFSPowerGenerationSGen.Location = new System.Drawing.Point(570, 284);
            this.txtFSPowerGenerationSGen.Name = "txtFSPowerGenerationSGen";
            this.txtFSPowerGenerationSGen.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Capacity KVA (Both)", Location = new System.Drawing.Point(10, 313), Size = new System.Drawing.Size(180, 18) });
            // txtCapinKVABoth
            this.txtCapinKVABoth.Location = new System.Drawing.Point(190, 310);
            this.txtCapinKVABoth.Name = "txtCapinKVABoth";
            this.txtCapinKVABoth.Size = new System.Drawing.Size(190, 20);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Feed Stock (Both)", Location = new System.Drawing.Point(390, 313), Size = new System.Drawing.Size(180, 18) });
            // txtFSPowerGenerationBoth
            this.txtFSPowerGenerationBoth.Location = new System.Drawing.Point(570, 310);
            this.txtFSPowerGenerationBoth.Name = "txtFSPowerGenerationBoth";
            this.txtFSPowerGenerationBoth.Size = new System.Drawing.Size(190, 20);
            this.TxtBussOther.Enabled = false;
            this.TxtBussOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.TxtBABrief.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.TxtDateOfCommOfBusiness.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.TxtDateOfFirstPurchase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.TxtDateOfFirstSale.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.TxtAnnualEstimatedTurn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.TxtCertiENo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.TxtDateOfCertiFicate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtCapinKVAUPPCL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtFSPowerGenerationUPPCL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtCapinKVASGen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtFSPowerGenerationSGen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtCapinKVABoth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtFSPowerGenerationBoth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.CmbWAMaintained.TextChanged += new System.EventHandler(this.CmbWAMaintained_TextChanged);
            this.GrpBusDetail.Controls.Add(new System.Windows.Forms.Label { Text = "Description of Accounts Maintained", Location = new System.Drawing.Point(10, 343), AutoSize = true });
            // GrdDescOfAcMaintained
            this.GrdDescOfAcMaintained.Location = new System.Drawing.Point(10, 362);
            this.GrdDescOfAcMaintained.Name = "GrdDescOfAcMaintained";
            this.GrdDescOfAcMaintained.Size = new System.Drawing.Size(760, 238);
            this.GrdDescOfAcMaintained.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.GrdDescOfAcMaintained.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDescOfAcMaintained_CellEndEdit);
            this.GrdDescOfAcMaintained.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDescOfAcMaintained_CellClick);
            this.GrdDescOfAcMaintained.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdDescOfAcMaintained_RowsAdded);
            this.GrdDescOfAcMaintained.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdDescOfAcMaintained_CellContentClick);
            this.GrdDescOfAcMaintained.Click += new System.EventHandler(this.GrdDescOfAcMaintained_Click);
            // lblbusiness1
            this.lblbusiness1.Location = new System.Drawing.Point(10, 20);
            this.lblbusiness1.Name = "lblbusiness1";
            this.lblbusiness1.Size = new System.Drawing.Size(760, 18);
            // OptVoluntary
            this.OptVoluntary.Location = new System.Drawing.Point(10, 44);
            this.OptVoluntary.Name = "OptVoluntary";
            this.OptVoluntary.Size = new System.Drawing.Size(115, 22);
            this.OptVoluntary.Text = "Voluntary";
            this.OptVoluntary.Click += new System.EventHandler(this.OptVoluntary_Click);
            // OptPermanent
            this.OptPermanent.Location = new System.Drawing.Point(130, 44);
            this.OptPermanent.Name = "OptPermanent";
            this.OptPermanent.Size = new System.Drawing.Size(115, 22);
            this.OptPermanent.Text = "Permanent";
            this.OptPermanent.Click += new System.EventHandler(this.OptVoluntary_Click);
            // OptOther
            this.OptOther.Location = new System.Drawing.Point(250, 44);
            this.OptOther.Name = "OptOther";
            this.OptOther.Size = new System.Drawing.Size(115, 22);
            this.OptOther.Text = "Other";
            this.OptOther.Click += new System.EventHandler(this.OptVoluntary_Click);
            this.OptOther.CheckedChanged += new System.EventHandler(this.OptOther_CheckedChanged);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Other Type", Location = new System.Drawing.Point(10, 75), Size = new System.Drawing.Size(170, 18) });
            // TxtOther
            this.TxtOther.Location = new System.Drawing.Point(180, 72);
            this.TxtOther.Name = "TxtOther";
            this.TxtOther.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Applicant", Location = new System.Drawing.Point(390, 75), Size = new System.Drawing.Size(170, 18) });
            // CmbSelectApp
            this.CmbSelectApp.Location = new System.Drawing.Point(560, 72);
            this.CmbSelectApp.Name = "CmbSelectApp";
            this.CmbSelectApp.Size = new System.Drawing.Size(200, 20);
            this.CmbSelectApp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Name", Location = new System.Drawing.Point(10, 101), Size = new System.Drawing.Size(170, 18) });
            // TxtName
            this.TxtName.Location = new System.Drawing.Point(180, 98);
            this.TxtName.Name = "TxtName";
            this.TxtName.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Status", Location = new System.Drawing.Point(390, 101), Size = new System.Drawing.Size(170, 18) });
            // CmbRegStatus
            this.CmbRegStatus.Location = new System.Drawing.Point(560, 98);
            this.CmbRegStatus.Name = "CmbRegStatus";
            this.CmbRegStatus.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "TIN No.", Location = new System.Drawing.Point(10, 127), Size = new System.Drawing.Size(170, 18) });
            // TxtRegTinNo
            this.TxtRegTinNo.Location = new System.Drawing.Point(180, 124);
            this.TxtRegTinNo.Name = "TxtRegTinNo";
            this.TxtRegTinNo.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Firm Name", Location = new System.Drawing.Point(390, 127), Size = new System.Drawing.Size(170, 18) });
            // TxtFirmName
            this.TxtFirmName.Location = new System.Drawing.Point(560, 124);
            this.TxtFirmName.Name = "TxtFirmName";
            this.TxtFirmName.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Firm's Address", Location = new System.Drawing.Point(10, 153), Size = new System.Drawing.Size(170, 18) });
            // TxtRegAddress
            this.TxtRegAddress.Location = new System.Drawing.Point(180, 150);
            this.TxtRegAddress.Name = "TxtRegAddress";
            this.TxtRegAddress.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Job Work to be Done", Location = new System.Drawing.Point(390, 153), Size = new System.Drawing.Size(170, 18) });
            // CmbJobWorkToDone
            this.CmbJobWorkToDone.Location = new System.Drawing.Point(560, 150);
            this.CmbJobWorkToDone.Name = "CmbJobWorkToDone";
            this.CmbJobWorkToDone.Size = new System.Drawing.Size(200, 20);
            this.CmbJobWorkToDone.Items.AddRange(new object[] {"YES", "NO"});
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Job Work Outsourced", Location = new System.Drawing.Point(10, 179), Size = new System.Drawing.Size(170, 18) });
            // CmbJobWorkToOutsourced
            this.CmbJobWorkToOutsourced.Location = new System.Drawing.Point(180, 176);
            this.CmbJobWorkToOutsourced.Name = "CmbJobWorkToOutsourced";
            this.CmbJobWorkToOutsourced.Size = new System.Drawing.Size(200, 20);
            this.CmbJobWorkToOutsourced.Items.AddRange(new object[] {"YES", "NO"});
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Challan Description", Location = new System.Drawing.Point(10, 205), Size = new System.Drawing.Size(170, 18) });
            // txtcDesc
            this.txtcDesc.Location = new System.Drawing.Point(180, 202);
            this.txtcDesc.Name = "txtcDesc";
            this.txtcDesc.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Challan No.", Location = new System.Drawing.Point(390, 205), Size = new System.Drawing.Size(170, 18) });
            // txtChaNo
            this.txtChaNo.Location = new System.Drawing.Point(560, 202);
            this.txtChaNo.Name = "txtChaNo";
            this.txtChaNo.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Challan Date", Location = new System.Drawing.Point(10, 231), Size = new System.Drawing.Size(170, 18) });
            // txtChDate
            this.txtChDate.Location = new System.Drawing.Point(180, 228);
            this.txtChDate.Name = "txtChDate";
            this.txtChDate.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Bank Name", Location = new System.Drawing.Point(390, 231), Size = new System.Drawing.Size(170, 18) });
            // cmbBankName
            this.cmbBankName.Location = new System.Drawing.Point(560, 228);
            this.cmbBankName.Name = "cmbBankName";
            this.cmbBankName.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Branch", Location = new System.Drawing.Point(10, 257), Size = new System.Drawing.Size(170, 18) });
            // txtBranchName
            this.txtBranchName.Location = new System.Drawing.Point(180, 254);
            this.txtBranchName.Name = "txtBranchName";
            this.txtBranchName.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Registration Fee", Location = new System.Drawing.Point(390, 257), Size = new System.Drawing.Size(170, 18) });
            // txtRegFee
            this.txtRegFee.Location = new System.Drawing.Point(560, 254);
            this.txtRegFee.Name = "txtRegFee";
            this.txtRegFee.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Late Fee", Location = new System.Drawing.Point(10, 283), Size = new System.Drawing.Size(170, 18) });
            // txtLateFee
            this.txtLateFee.Location = new System.Drawing.Point(180, 280);
            this.txtLateFee.Name = "txtLateFee";
            this.txtLateFee.Size = new System.Drawing.Size(200, 20);
            this.GrpReg.Controls.Add(new System.Windows.Forms.Label { Text = "Total Fee", Location = new System.Drawing.Point(390, 283), Size = new System.Drawing.Size(170, 18) });
            // TxttotalFee
            this.TxttotalFee.Location = new System.Drawing.Point(560, 280);
            this.TxttotalFee.Name = "TxttotalFee";
            this.TxttotalFee.Size = new System.Drawing.Size(200, 20);
            this.TxtOther.Enabled = false;
            this.TxttotalFee.ReadOnly = true;
            this.TxtOther.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.TxtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.TxtRegTinNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.TxtFirmName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.TxtRegAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtcDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtChaNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtChDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtBranchName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtRegFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.txtLateFee.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_TextChange);
            this.CmbSelectApp.TextChanged += new System.EventHandler(this.CmbWAMaintained_TextChanged);
            this.CmbRegStatus.TextChanged += new System.EventHandler(this.CmbWAMaintained_TextChanged);
            this.CmbJobWorkToDone.TextChanged += new System.EventHandler(this.CmbWAMaintained_TextChanged);
            this.CmbJobWorkToOutsourced.TextChanged += new System.EventHandler(this.CmbWAMaintained_TextChanged);
            this.cmbBankName.TextChanged += new System.EventHandler(this.CmbWAMaintained_TextChanged);
            this.txtRegFee.Leave += new System.EventHandler(this.txtRegFee_Leave);
            // CmdOwnerdetail
            this.CmdOwnerdetail.Location = new System.Drawing.Point(10, 316);
            this.CmdOwnerdetail.Name = "CmdOwnerdetail";
            this.CmdOwnerdetail.Size = new System.Drawing.Size(180, 28);
            this.CmdOwnerdetail.Text = "Owner Details";
            this.CmdOwnerdetail.Click += new System.EventHandler(this.CmdOwnerdetail_Click);
            // CmdRegUnderAct
            this.CmdRegUnderAct.Location = new System.Drawing.Point(200, 316);
            this.CmdRegUnderAct.Name = "CmdRegUnderAct";
            this.CmdRegUnderAct.Size = new System.Drawing.Size(180, 28);
            this.CmdRegUnderAct.Text = "Registration under Acts";
            this.CmdRegUnderAct.Click += new System.EventHandler(this.CmdRegUnderAct_Click);
            // cmdChallan
            this.cmdChallan.Location = new System.Drawing.Point(390, 316);
            this.cmdChallan.Name = "cmdChallan";
            this.cmdChallan.Size = new System.Drawing.Size(180, 28);
            this.cmdChallan.Text = "Challan";
            this.cmdChallan.Click += new System.EventHandler(this.cmdChallan_Click);
            // ChkWCST
            this.ChkWCST.Location = new System.Drawing.Point(10, 352);
            this.ChkWCST.Name = "ChkWCST";
            this.ChkWCST.Size = new System.Drawing.Size(370, 22);
            this.ChkWCST.Text = "Whether applying for CST Registration";
            this.ChkWCST.CheckedChanged += new System.EventHandler(this.ChkWCST_CheckedChanged);
            this.GrpChangeBusi.Controls.Add(new System.Windows.Forms.Label { Text = "Date of Event", Location = new System.Drawing.Point(10, 23), Size = new System.Drawing.Size(130, 18) });
            // TxtDate
            this.TxtDate.Location = new System.Drawing.Point(140, 20);
            this.TxtDate.Name = "TxtDate";
            this.TxtDate.Size = new System.Drawing.Size(120, 20);
            this.TxtDate.TextChanged += new System.EventHandler(this.TxtDate_Change);
            // ChkA
            this.ChkA.Location = new System.Drawing.Point(10, 50);
            this.ChkA.Name = "ChkA";
            this.ChkA.Size = new System.Drawing.Size(245, 22);
            this.ChkA.Text = "Event (a)";
            this.ChkA.Click += new System.EventHandler(this.ChkA_Click);
            // ChkB
            this.ChkB.Location = new System.Drawing.Point(260, 50);
            this.ChkB.Name = "ChkB";
            this.ChkB.Size = new System.Drawing.Size(245, 22);
            this.ChkB.Text = "Event (b)";
            this.ChkB.Click += new System.EventHandler(this.ChkA_Click);
            // ChkC
            this.ChkC.Location = new System.Drawing.Point(510, 50);
            this.ChkC.Name = "ChkC";
            this.ChkC.Size = new System.Drawing.Size(245, 22);
            this.ChkC.Text = "Event (c)";
            this.ChkC.Click += new System.EventHandler(this.ChkA_Click);
            // ChkD
            this.ChkD.Location = new System.Drawing.Point(10, 76);
            this.ChkD.Name = "ChkD";
            this.ChkD.Size = new System.Drawing.Size(245, 22);
            this.ChkD.Text = "Event (d)";
            this.ChkD.Click += new System.EventHandler(this.ChkA_Click);
            // ChkE
            this.ChkE.Location = new System.Drawing.Point(260, 76);
            this.ChkE.Name = "ChkE";
            this.ChkE.Size = new System.Drawing.Size(245, 22);
            this.ChkE.Text = "Event (e)";
            this.ChkE.Click += new System.EventHandler(this.ChkA_Click);
            // ChkF
            this.ChkF.Location = new System.Drawing.Point(510, 76);
            this.ChkF.Name = "ChkF";
            this.ChkF.Size = new System.Drawing.Size(245, 22);
            this.ChkF.Text = "Event (f)";
            this.ChkF.Click += new System.EventHandler(this.ChkA_Click);
            // ChkG
            this.ChkG.Location = new System.Drawing.Point(10, 102);
            this.ChkG.Name = "ChkG";
            this.ChkG.Size = new System.Drawing.Size(245, 22);
            this.ChkG.Text = "Event (g)";
            this.ChkG.Click += new System.EventHandler(this.ChkA_Click);
            // ChkH
            this.ChkH.Location = new System.Drawing.Point(260, 102);
            this.ChkH.Name = "ChkH";
            this.ChkH.Size = new System.Drawing.Size(245, 22);
            this.ChkH.Text = "Event (h)";
            this.ChkH.Click += new System.EventHandler(this.ChkA_Click);
            // ChkI
            this.ChkI.Location = new System.Drawing.Point(510, 102);
            this.ChkI.Name = "ChkI";
            this.ChkI.Size = new System.Drawing.Size(245, 22);
            this.ChkI.Text = "Event (i)";
            this.ChkI.Click += new System.EventHandler(this.ChkA_Click);
            this.GrpChangeBusi.Controls.Add(new System.Windows.Forms.Label { Text = "Note", Location = new System.Drawing.Point(10, 138), Size = new System.Drawing.Size(130, 18) });
            // TxtNote
            this.TxtNote.Location = new System.Drawing.Point(140, 135);
            this.TxtNote.Name = "TxtNote";
            this.TxtNote.Size = new System.Drawing.Size(500, 60);
            this.TxtNote.Multiline = true;
            this.TxtNote.TextChanged += new System.EventHandler(this.TxtNote_Change);
            this.Controls.Add(this.smartExplorerTaskPane);
            this.Controls.Add(this.GrpClientMaster);
            this.Controls.Add(this.GrpAddBus);
            this.Controls.Add(this.GrpBusDetail);
            this.Controls.Add(this.GrpReg);
            this.Controls.Add(this.GrpChangeBusi);
            this.Controls.Add(this.Grpcmd);
            this.Grpcmd.Controls.Add(this.CmdNew);
            this.Grpcmd.Controls.Add(this.CmdEdit);
            this.Grpcmd.Controls.Add(this.CmdDelete);
            this.Grpcmd.Controls.Add(this.CmdReport);
            this.Grpcmd.Controls.Add(this.CmdExit);
            this.GrpClientMaster.Controls.Add(this.tableLayoutPanel1);
            this.GrpClientMaster.Controls.Add(this.tbPrincipalPlace);
            this.GrpClientMaster.Controls.Add(this.ChkRegPPB);
            this.GrpClientMaster.Controls.Add(this.btnDocToSubmit);
            this.GrpClientMaster.Controls.Add(this.btnForm7);
            this.GrpClientMaster.Controls.Add(this.CmdCheckList);
            this.GrpClientMaster.Controls.Add(this.GrdClientMaster);
            this.tbPrincipalPlace.Controls.Add(this.tbPrincipalBuss);
            this.tbPrincipalPlace.Controls.Add(this.tbRegPlace);
            this.tbPrincipalPlace.Controls.Add(this.grpOfcUP);
            this.tbPrincipalBuss.Controls.Add(this.groupBox2);
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            this.GrpAddBus.Controls.Add(this.lblClient);
            this.GrpAddBus.Controls.Add(this.GrdAddPlaceOfBus);
            this.GrpBusDetail.Controls.Add(this.lblbusiness);
            this.GrpBusDetail.Controls.Add(this.ChkWSeller);
            this.GrpBusDetail.Controls.Add(this.ChkRetail);
            this.GrpBusDetail.Controls.Add(this.ChkManufacturer);
            this.GrpBusDetail.Controls.Add(this.ChkWContract);
            this.GrpBusDetail.Controls.Add(this.ChkHPurchase);
            this.GrpBusDetail.Controls.Add(this.ChkImporter);
            this.GrpBusDetail.Controls.Add(this.ChkCAgent);
            this.GrpBusDetail.Controls.Add(this.ChkTRGoods);
            this.GrpBusDetail.Controls.Add(this.ChkExporter);
            this.GrpBusDetail.Controls.Add(this.ChkOther);
            this.GrpBusDetail.Controls.Add(this.TxtBussOther);
            this.GrpBusDetail.Controls.Add(this.TxtBABrief);
            this.GrpBusDetail.Controls.Add(this.TxtDateOfCommOfBusiness);
            this.GrpBusDetail.Controls.Add(this.TxtDateOfFirstPurchase);
            this.GrpBusDetail.Controls.Add(this.TxtDateOfFirstSale);
            this.GrpBusDetail.Controls.Add(this.CmbWAMaintained);
            this.GrpBusDetail.Controls.Add(this.TxtAnnualEstimatedTurn);
            this.GrpBusDetail.Controls.Add(this.TxtCertiENo);
            this.GrpBusDetail.Controls.Add(this.TxtDateOfCertiFicate);
            this.GrpBusDetail.Controls.Add(this.txtCapinKVAUPPCL);
            this.GrpBusDetail.Controls.Add(this.txtFSPowerGenerationUPPCL);
            this.GrpBusDetail.Controls.Add(this.txtCapinKVASGen);
            this.GrpBusDetail.Controls.Add(this.txtFSPowerGenerationSGen);
            this.GrpBusDetail.Controls.Add(this.txtCapinKVABoth);
            this.GrpBusDetail.Controls.Add(this.txtFSPowerGenerationBoth);
            this.GrpBusDetail.Controls.Add(this.GrdDescOfAcMaintained);
            this.GrpReg.Controls.Add(this.lblbusiness1);
            this.GrpReg.Controls.Add(this.OptVoluntary);
            this.GrpReg.Controls.Add(this.OptPermanent);
            this.GrpReg.Controls.Add(this.OptOther);
            this.GrpReg.Controls.Add(this.TxtOther);
            this.GrpReg.Controls.Add(this.CmbSelectApp);
            this.GrpReg.Controls.Add(this.TxtName);
            this.GrpReg.Controls.Add(this.CmbRegStatus);
            this.GrpReg.Controls.Add(this.TxtRegTinNo);
            this.GrpReg.Controls.Add(this.TxtFirmName);
            this.GrpReg.Controls.Add(this.TxtRegAddress);
            this.GrpReg.Controls.Add(this.CmbJobWorkToDone);
            this.GrpReg.Controls.Add(this.CmbJobWorkToOutsourced);
            this.GrpReg.Controls.Add(this.txtcDesc);
            this.GrpReg.Controls.Add(this.txtChaNo);
            this.GrpReg.Controls.Add(this.txtChDate);
            this.GrpReg.Controls.Add(this.cmbBankName);
            this.GrpReg.Controls.Add(this.txtBranchName);
            this.GrpReg.Controls.Add(this.txtRegFee);
            this.GrpReg.Controls.Add(this.txtLateFee);
            this.GrpReg.Controls.Add(this.TxttotalFee);
            this.GrpReg.Controls.Add(this.CmdOwnerdetail);
            this.GrpReg.Controls.Add(this.CmdRegUnderAct);
            this.GrpReg.Controls.Add(this.cmdChallan);
            this.GrpReg.Controls.Add(this.ChkWCST);
            this.GrpChangeBusi.Controls.Add(this.TxtDate);
            this.GrpChangeBusi.Controls.Add(this.ChkA);
            this.GrpChangeBusi.Controls.Add(this.ChkB);
            this.GrpChangeBusi.Controls.Add(this.ChkC);
            this.GrpChangeBusi.Controls.Add(this.ChkD);
            this.GrpChangeBusi.Controls.Add(this.ChkE);
            this.GrpChangeBusi.Controls.Add(this.ChkF);
            this.GrpChangeBusi.Controls.Add(this.ChkG);
            this.GrpChangeBusi.Controls.Add(this.ChkH);
            this.GrpChangeBusi.Controls.Add(this.ChkI);
            this.GrpChangeBusi.Controls.Add(this.TxtNote);
        }
    }
}
