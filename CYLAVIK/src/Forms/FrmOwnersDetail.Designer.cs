using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmOwnersDetail
    {
        /// <summary>
        /// The combo box of the calling form that lists owners and signatories; SaveData refills it.
        /// </summary>
        private System.Windows.Forms.ComboBox Cb;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane smartExplorerTaskPane;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group groupTasks;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskOwnerDetail;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskAuthSign;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskImmProperty;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskOutStanddue;
        private System.Windows.Forms.GroupBox GrpOwner;
        private System.Windows.Forms.GroupBox GrpAuthorizedSign;
        private System.Windows.Forms.GroupBox GrpImm;
        private System.Windows.Forms.GroupBox GrpCmd;
        private System.Windows.Forms.Button CmdNew;
        private System.Windows.Forms.Button CmdEdit;
        private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private KDKText TxtOwnerName;
        private KDKText TxtOFName;
        private System.Windows.Forms.ComboBox CmbStatus;
        private KDKText TxtStatusCode;
        private KDKText TxtPanNo;
        private KDKText TxtAge;
        private KDKText TxtExtOfIntrest;
        private KDKText TxtNationality;
        private KDKText TxtDateFrom;
        private KDKText TxtDateTo;
        private System.Windows.Forms.ComboBox CmbAuthByBOD;
        private System.Windows.Forms.ComboBox CmbAuthSignatory;
        private System.Windows.Forms.GroupBox groupBox1;
        private KDKText TxtODBuildName;
        private KDKText TxtODBuildNo;
        private KDKText TxtODStreet;
        private KDKText TxtODArea;
        private KDKText TxtODCity;
        private KDKText TxtODPin;
        private KDKText TxtODDistrict;
        private System.Windows.Forms.ComboBox CmbODState;
        private KDKText TxtODMobileNo;
        private KDKText TxtODStdCode;
        private KDKText TxtODPhone;
        private KDKText TxtODFaxNo;
        private KDKText TxtODeMail;
        private System.Windows.Forms.GroupBox groupBox2;
        private KDKText TxtAsODBuildName;
        private KDKText TxtAsODBuildNo;
        private KDKText TxtAsODStreet;
        private KDKText TxtAsODArea;
        private KDKText TxtAsODCity;
        private KDKText TxtAsODPin;
        private KDKText TxtAsODDistrict;
        private System.Windows.Forms.ComboBox CmbAsODState;
        private KDKText TxtAsODMobileNo;
        private KDKText TxtAsODStdCode;
        private KDKText TxtAsODPhone;
        private KDKText TxtAsODFaxNo;
        private KDKText TxtAsODeMail;
        private System.Windows.Forms.CheckBox ChkODPresentAddSameasPermAdd;
        private System.Windows.Forms.DataGridView GrdOwner;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private KDKText TxtPersonName;
        private KDKText TxtFName;
        private System.Windows.Forms.ComboBox CmbASStatus;
        private KDKText TxtRelationWithDealer;
        private KDKText TxtAOther;
        private System.Windows.Forms.GroupBox groupBox3;
        private KDKText TxtBuildName;
        private KDKText TxtBuildNo;
        private KDKText TxtStreet;
        private KDKText TxtArea;
        private KDKText TxtCity;
        private KDKText TxtPin;
        private KDKText TxtDistrict;
        private System.Windows.Forms.ComboBox CmbState;
        private KDKText TxtMobileNo;
        private KDKText TxtStdCode;
        private KDKText TxtPhone;
        private KDKText TxtFaxNo;
        private KDKText TxteMail;
        private System.Windows.Forms.GroupBox groupBox4;
        private KDKText TxtAsBuildName;
        private KDKText TxtAsBuildNo;
        private KDKText TxtAsStreet;
        private KDKText TxtAsArea;
        private KDKText TxtAsCity;
        private KDKText TxtAsPin;
        private KDKText TxtASDistrict;
        private System.Windows.Forms.ComboBox CmbAsState;
        private KDKText TxtAsMobileNo;
        private KDKText TxtAsStdCode;
        private KDKText TxtAsPhone;
        private KDKText TxtAsFaxNo;
        private KDKText TxtAseMail;
        private System.Windows.Forms.CheckBox ChkPresentAddSameasPermAdd;
        private System.Windows.Forms.DataGridView GrdAuthSignatory;
        private System.Windows.Forms.Label LblCap;
        private System.Windows.Forms.DataGridView GrdImmProp;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.smartExplorerTaskPane = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
            this.groupTasks = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group();
            this.taskOwnerDetail = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskAuthSign = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskImmProperty = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskOutStanddue = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.GrpOwner = new System.Windows.Forms.GroupBox();
            this.GrpAuthorizedSign = new System.Windows.Forms.GroupBox();
            this.GrpImm = new System.Windows.Forms.GroupBox();
            this.GrpCmd = new System.Windows.Forms.GroupBox();
            this.CmdNew = new System.Windows.Forms.Button();
            this.CmdEdit = new System.Windows.Forms.Button();
            this.CmdDelete = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.TxtOwnerName = new KDKText();
            this.TxtOFName = new KDKText();
            this.CmbStatus = new System.Windows.Forms.ComboBox();
            this.TxtStatusCode = new KDKText();
            this.TxtPanNo = new KDKText();
            this.TxtAge = new KDKText();
            this.TxtExtOfIntrest = new KDKText();
            this.TxtNationality = new KDKText();
            this.TxtDateFrom = new KDKText();
            this.TxtDateTo = new KDKText();
            this.CmbAuthByBOD = new System.Windows.Forms.ComboBox();
            this.CmbAuthSignatory = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TxtODBuildName = new KDKText();
            this.TxtODBuildNo = new KDKText();
            this.TxtODStreet = new KDKText();
            this.TxtODArea = new KDKText();
            this.TxtODCity = new KDKText();
            this.TxtODPin = new KDKText();
            this.TxtODDistrict = new KDKText();
            this.CmbODState = new System.Windows.Forms.ComboBox();
            this.TxtODMobileNo = new KDKText();
            this.TxtODStdCode = new KDKText();
            this.TxtODPhone = new KDKText();
            this.TxtODFaxNo = new KDKText();
            this.TxtODeMail = new KDKText();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.TxtAsODBuildName = new KDKText();
            this.TxtAsODBuildNo = new KDKText();
            this.TxtAsODStreet = new KDKText();
            this.TxtAsODArea = new KDKText();
            this.TxtAsODCity = new KDKText();
            this.TxtAsODPin = new KDKText();
            this.TxtAsODDistrict = new KDKText();
            this.CmbAsODState = new System.Windows.Forms.ComboBox();
            this.TxtAsODMobileNo = new KDKText();
            this.TxtAsODStdCode = new KDKText();
            this.TxtAsODPhone = new KDKText();
            this.TxtAsODFaxNo = new KDKText();
            this.TxtAsODeMail = new KDKText();
            this.ChkODPresentAddSameasPermAdd = new System.Windows.Forms.CheckBox();
            this.GrdOwner = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.TxtPersonName = new KDKText();
            this.TxtFName = new KDKText();
            this.CmbASStatus = new System.Windows.Forms.ComboBox();
            this.TxtRelationWithDealer = new KDKText();
            this.TxtAOther = new KDKText();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.TxtBuildName = new KDKText();
            this.TxtBuildNo = new KDKText();
            this.TxtStreet = new KDKText();
            this.TxtArea = new KDKText();
            this.TxtCity = new KDKText();
            this.TxtPin = new KDKText();
            this.TxtDistrict = new KDKText();
            this.CmbState = new System.Windows.Forms.ComboBox();
            this.TxtMobileNo = new KDKText();
            this.TxtStdCode = new KDKText();
            this.TxtPhone = new KDKText();
            this.TxtFaxNo = new KDKText();
            this.TxteMail = new KDKText();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.TxtAsBuildName = new KDKText();
            this.TxtAsBuildNo = new KDKText();
            this.TxtAsStreet = new KDKText();
            this.TxtAsArea = new KDKText();
            this.TxtAsCity = new KDKText();
            this.TxtAsPin = new KDKText();
            this.TxtASDistrict = new KDKText();
            this.CmbAsState = new System.Windows.Forms.ComboBox();
            this.TxtAsMobileNo = new KDKText();
            this.TxtAsStdCode = new KDKText();
            this.TxtAsPhone = new KDKText();
            this.TxtAsFaxNo = new KDKText();
            this.TxtAseMail = new KDKText();
            this.ChkPresentAddSameasPermAdd = new System.Windows.Forms.CheckBox();
            this.GrdAuthSignatory = new System.Windows.Forms.DataGridView();
            this.LblCap = new System.Windows.Forms.Label();
            this.GrdImmProp = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            this.smartExplorerTaskPane.Dock = System.Windows.Forms.DockStyle.Left;
            this.smartExplorerTaskPane.Name = "smartExplorerTaskPane";
            this.smartExplorerTaskPane.Width = 200;
            this.smartExplorerTaskPane.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.groupTasks });
            this.groupTasks.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.taskOwnerDetail, this.taskAuthSign, this.taskImmProperty, this.taskOutStanddue });
            this.groupTasks.Name = "groupTasks";
            this.groupTasks.SpecialGroup = true;
            this.groupTasks.Text = "Owners";
            this.taskOwnerDetail.Name = "taskOwnerDetail";
            this.taskOwnerDetail.Text = "Owner Details";
            this.taskOwnerDetail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskOwnerDetail_Click);
            this.taskAuthSign.Name = "taskAuthSign";
            this.taskAuthSign.Text = "Authorized Signatory";
            this.taskAuthSign.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskAuthSign_Click);
            this.taskImmProperty.Name = "taskImmProperty";
            this.taskImmProperty.Text = "Immovable Property";
            this.taskImmProperty.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskImmProperty_Click);
            this.taskOutStanddue.Name = "taskOutStanddue";
            this.taskOutStanddue.Text = "Outstanding Dues";
            this.taskOutStanddue.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskOutStanddue_Click);
            // GrpOwner
            this.GrpOwner.Location = new System.Drawing.Point(210, 0);
            this.GrpOwner.Name = "GrpOwner";
            this.GrpOwner.Size = new System.Drawing.Size(780, 640);
            this.GrpOwner.Text = "Owner Details";
            // GrpAuthorizedSign
            this.GrpAuthorizedSign.Location = new System.Drawing.Point(210, 0);
            this.GrpAuthorizedSign.Name = "GrpAuthorizedSign";
            this.GrpAuthorizedSign.Size = new System.Drawing.Size(780, 640);
            this.GrpAuthorizedSign.Text = "Authorized Signatory";
            this.GrpAuthorizedSign.Visible = false;
            // GrpImm
            this.GrpImm.Location = new System.Drawing.Point(210, 0);
            this.GrpImm.Name = "GrpImm";
            this.GrpImm.Size = new System.Drawing.Size(780, 640);
            this.GrpImm.Text = "Immovable Property";
            this.GrpImm.Visible = false;
            // GrpCmd
            this.GrpCmd.Location = new System.Drawing.Point(210, 650);
            this.GrpCmd.Name = "GrpCmd";
            this.GrpCmd.Size = new System.Drawing.Size(780, 40);
            // CmdNew
            this.CmdNew.Location = new System.Drawing.Point(250, 10);
            this.CmdNew.Name = "CmdNew";
            this.CmdNew.Size = new System.Drawing.Size(90, 26);
            this.CmdNew.Text = "&New";
            this.CmdNew.Click += new System.EventHandler(this.CmdNew_Click);
            // CmdEdit
            this.CmdEdit.Location = new System.Drawing.Point(350, 10);
            this.CmdEdit.Name = "CmdEdit";
            this.CmdEdit.Size = new System.Drawing.Size(90, 26);
            this.CmdEdit.Text = "&Edit";
            this.CmdEdit.Click += new System.EventHandler(this.CmdEdit_Click);
            // CmdDelete
            this.CmdDelete.Location = new System.Drawing.Point(450, 10);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(90, 26);
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            // CmdExit
            this.CmdExit.Location = new System.Drawing.Point(550, 10);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(90, 26);
            this.CmdExit.Text = "E&xit";
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // tableLayoutPanel10
            this.tableLayoutPanel10.Location = new System.Drawing.Point(10, 18);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.Size = new System.Drawing.Size(760, 130);
            this.tableLayoutPanel10.ColumnCount = 6;
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "Name of Owner *", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtOwnerName.Name = "TxtOwnerName";
            this.TxtOwnerName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel10.Controls.Add(this.TxtOwnerName);
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "Father's Name", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtOFName.Name = "TxtOFName";
            this.TxtOFName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel10.Controls.Add(this.TxtOFName);
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "Status", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.CmbStatus.Name = "CmbStatus";
            this.CmbStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tableLayoutPanel10.Controls.Add(this.CmbStatus);
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "Status Code", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtStatusCode.Name = "TxtStatusCode";
            this.TxtStatusCode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel10.Controls.Add(this.TxtStatusCode);
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "PAN No.", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtPanNo.Name = "TxtPanNo";
            this.TxtPanNo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel10.Controls.Add(this.TxtPanNo);
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "Age", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtAge.Name = "TxtAge";
            this.TxtAge.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel10.Controls.Add(this.TxtAge);
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "Extent of Interest (%)", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtExtOfIntrest.Name = "TxtExtOfIntrest";
            this.TxtExtOfIntrest.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel10.Controls.Add(this.TxtExtOfIntrest);
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "Nationality", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtNationality.Name = "TxtNationality";
            this.TxtNationality.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel10.Controls.Add(this.TxtNationality);
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "Interest From", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtDateFrom.Name = "TxtDateFrom";
            this.TxtDateFrom.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel10.Controls.Add(this.TxtDateFrom);
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "Interest To", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtDateTo.Name = "TxtDateTo";
            this.TxtDateTo.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel10.Controls.Add(this.TxtDateTo);
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "Authorised by BOD", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.CmbAuthByBOD.Name = "CmbAuthByBOD";
            this.CmbAuthByBOD.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbAuthByBOD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tableLayoutPanel10.Controls.Add(this.CmbAuthByBOD);
            this.tableLayoutPanel10.Controls.Add(new System.Windows.Forms.Label { Text = "Authorised Signatory", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.CmbAuthSignatory.Name = "CmbAuthSignatory";
            this.CmbAuthSignatory.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbAuthSignatory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tableLayoutPanel10.Controls.Add(this.CmbAuthSignatory);
            // groupBox1
            this.groupBox1.Location = new System.Drawing.Point(10, 155);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(375, 200);
            this.groupBox1.Text = "Permanent Address";
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "Building Name", Location = new System.Drawing.Point(8, 21), Size = new System.Drawing.Size(75, 18) });
            // TxtODBuildName
            this.TxtODBuildName.Location = new System.Drawing.Point(83, 18);
            this.TxtODBuildName.Name = "TxtODBuildName";
            this.TxtODBuildName.Size = new System.Drawing.Size(95, 20);
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "Building No.", Location = new System.Drawing.Point(188, 21), Size = new System.Drawing.Size(75, 18) });
            // TxtODBuildNo
            this.TxtODBuildNo.Location = new System.Drawing.Point(263, 18);
            this.TxtODBuildNo.Name = "TxtODBuildNo";
            this.TxtODBuildNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "Street", Location = new System.Drawing.Point(8, 46), Size = new System.Drawing.Size(75, 18) });
            // TxtODStreet
            this.TxtODStreet.Location = new System.Drawing.Point(83, 43);
            this.TxtODStreet.Name = "TxtODStreet";
            this.TxtODStreet.Size = new System.Drawing.Size(95, 20);
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "Area", Location = new System.Drawing.Point(188, 46), Size = new System.Drawing.Size(75, 18) });
            // TxtODArea
            this.TxtODArea.Location = new System.Drawing.Point(263, 43);
            this.TxtODArea.Name = "TxtODArea";
            this.TxtODArea.Size = new System.Drawing.Size(95, 20);
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "City", Location = new System.Drawing.Point(8, 71), Size = new System.Drawing.Size(75, 18) });
            // TxtODCity
            this.TxtODCity.Location = new System.Drawing.Point(83, 68);
            this.TxtODCity.Name = "TxtODCity";
            this.TxtODCity.Size = new System.Drawing.Size(95, 20);
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "PIN", Location = new System.Drawing.Point(188, 71), Size = new System.Drawing.Size(75, 18) });
            // TxtODPin
            this.TxtODPin.Location = new System.Drawing.Point(263, 68);
            this.TxtODPin.Name = "TxtODPin";
            this.TxtODPin.Size = new System.Drawing.Size(95, 20);
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "District", Location = new System.Drawing.Point(8, 96), Size = new System.Drawing.Size(75, 18) });
            // TxtODDistrict
            this.TxtODDistrict.Location = new System.Drawing.Point(83, 93);
            this.TxtODDistrict.Name = "TxtODDistrict";
            this.TxtODDistrict.Size = new System.Drawing.Size(95, 20);
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "State", Location = new System.Drawing.Point(188, 96), Size = new System.Drawing.Size(75, 18) });
            // CmbODState
            this.CmbODState.Location = new System.Drawing.Point(263, 93);
            this.CmbODState.Name = "CmbODState";
            this.CmbODState.Size = new System.Drawing.Size(95, 20);
            this.CmbODState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "Mobile No.", Location = new System.Drawing.Point(8, 121), Size = new System.Drawing.Size(75, 18) });
            // TxtODMobileNo
            this.TxtODMobileNo.Location = new System.Drawing.Point(83, 118);
            this.TxtODMobileNo.Name = "TxtODMobileNo";
            this.TxtODMobileNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "STD Code", Location = new System.Drawing.Point(188, 121), Size = new System.Drawing.Size(75, 18) });
            // TxtODStdCode
            this.TxtODStdCode.Location = new System.Drawing.Point(263, 118);
            this.TxtODStdCode.Name = "TxtODStdCode";
            this.TxtODStdCode.Size = new System.Drawing.Size(95, 20);
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "Phone", Location = new System.Drawing.Point(8, 146), Size = new System.Drawing.Size(75, 18) });
            // TxtODPhone
            this.TxtODPhone.Location = new System.Drawing.Point(83, 143);
            this.TxtODPhone.Name = "TxtODPhone";
            this.TxtODPhone.Size = new System.Drawing.Size(95, 20);
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "Fax", Location = new System.Drawing.Point(188, 146), Size = new System.Drawing.Size(75, 18) });
            // TxtODFaxNo
            this.TxtODFaxNo.Location = new System.Drawing.Point(263, 143);
            this.TxtODFaxNo.Name = "TxtODFaxNo";
            this.TxtODFaxNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox1.Controls.Add(new System.Windows.Forms.Label { Text = "E-mail", Location = new System.Drawing.Point(8, 171), Size = new System.Drawing.Size(75, 18) });
            // TxtODeMail
            this.TxtODeMail.Location = new System.Drawing.Point(83, 168);
            this.TxtODeMail.Name = "TxtODeMail";
            this.TxtODeMail.Size = new System.Drawing.Size(95, 20);
            // groupBox2
            this.groupBox2.Location = new System.Drawing.Point(395, 155);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(375, 200);
            this.groupBox2.Text = "Present Address";
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "Building Name", Location = new System.Drawing.Point(8, 21), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODBuildName
            this.TxtAsODBuildName.Location = new System.Drawing.Point(83, 18);
            this.TxtAsODBuildName.Name = "TxtAsODBuildName";
            this.TxtAsODBuildName.Size = new System.Drawing.Size(95, 20);
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "Building No.", Location = new System.Drawing.Point(188, 21), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODBuildNo
            this.TxtAsODBuildNo.Location = new System.Drawing.Point(263, 18);
            this.TxtAsODBuildNo.Name = "TxtAsODBuildNo";
            this.TxtAsODBuildNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "Street", Location = new System.Drawing.Point(8, 46), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODStreet
            this.TxtAsODStreet.Location = new System.Drawing.Point(83, 43);
            this.TxtAsODStreet.Name = "TxtAsODStreet";
            this.TxtAsODStreet.Size = new System.Drawing.Size(95, 20);
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "Area", Location = new System.Drawing.Point(188, 46), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODArea
            this.TxtAsODArea.Location = new System.Drawing.Point(263, 43);
            this.TxtAsODArea.Name = "TxtAsODArea";
            this.TxtAsODArea.Size = new System.Drawing.Size(95, 20);
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "City", Location = new System.Drawing.Point(8, 71), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODCity
            this.TxtAsODCity.Location = new System.Drawing.Point(83, 68);
            this.TxtAsODCity.Name = "TxtAsODCity";
            this.TxtAsODCity.Size = new System.Drawing.Size(95, 20);
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "PIN", Location = new System.Drawing.Point(188, 71), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODPin
            this.TxtAsODPin.Location = new System.Drawing.Point(263, 68);
            this.TxtAsODPin.Name = "TxtAsODPin";
            this.TxtAsODPin.Size = new System.Drawing.Size(95, 20);
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "District", Location = new System.Drawing.Point(8, 96), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODDistrict
            this.TxtAsODDistrict.Location = new System.Drawing.Point(83, 93);
            this.TxtAsODDistrict.Name = "TxtAsODDistrict";
            this.TxtAsODDistrict.Size = new System.Drawing.Size(95, 20);
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "State", Location = new System.Drawing.Point(188, 96), Size = new System.Drawing.Size(75, 18) });
            // CmbAsODState
            this.CmbAsODState.Location = new System.Drawing.Point(263, 93);
            this.CmbAsODState.Name = "CmbAsODState";
            this.CmbAsODState.Size = new System.Drawing.Size(95, 20);
            this.CmbAsODState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "Mobile No.", Location = new System.Drawing.Point(8, 121), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODMobileNo
            this.TxtAsODMobileNo.Location = new System.Drawing.Point(83, 118);
            this.TxtAsODMobileNo.Name = "TxtAsODMobileNo";
            this.TxtAsODMobileNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "STD Code", Location = new System.Drawing.Point(188, 121), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODStdCode
            this.TxtAsODStdCode.Location = new System.Drawing.Point(263, 118);
            this.TxtAsODStdCode.Name = "TxtAsODStdCode";
            this.TxtAsODStdCode.Size = new System.Drawing.Size(95, 20);
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "Phone", Location = new System.Drawing.Point(8, 146), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODPhone
            this.TxtAsODPhone.Location = new System.Drawing.Point(83, 143);
            this.TxtAsODPhone.Name = "TxtAsODPhone";
            this.TxtAsODPhone.Size = new System.Drawing.Size(95, 20);
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "Fax", Location = new System.Drawing.Point(188, 146), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODFaxNo
            this.TxtAsODFaxNo.Location = new System.Drawing.Point(263, 143);
            this.TxtAsODFaxNo.Name = "TxtAsODFaxNo";
            this.TxtAsODFaxNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox2.Controls.Add(new System.Windows.Forms.Label { Text = "E-mail", Location = new System.Drawing.Point(8, 171), Size = new System.Drawing.Size(75, 18) });
            // TxtAsODeMail
            this.TxtAsODeMail.Location = new System.Drawing.Point(83, 168);
            this.TxtAsODeMail.Name = "TxtAsODeMail";
            this.TxtAsODeMail.Size = new System.Drawing.Size(95, 20);
            // ChkODPresentAddSameasPermAdd
            this.ChkODPresentAddSameasPermAdd.Location = new System.Drawing.Point(10, 358);
            this.ChkODPresentAddSameasPermAdd.Name = "ChkODPresentAddSameasPermAdd";
            this.ChkODPresentAddSameasPermAdd.Size = new System.Drawing.Size(400, 22);
            this.ChkODPresentAddSameasPermAdd.Text = "Present Address same as Permanent Address";
            this.ChkODPresentAddSameasPermAdd.CheckedChanged += new System.EventHandler(this.SameAddress);
            this.TxtODBuildName.Leave += new System.EventHandler(this.SameAddress);
            this.TxtODBuildNo.Leave += new System.EventHandler(this.SameAddress);
            this.TxtODStreet.Leave += new System.EventHandler(this.SameAddress);
            this.TxtODArea.Leave += new System.EventHandler(this.SameAddress);
            this.TxtODCity.Leave += new System.EventHandler(this.SameAddress);
            this.TxtODPin.Leave += new System.EventHandler(this.SameAddress);
            this.TxtODDistrict.Leave += new System.EventHandler(this.SameAddress);
            this.CmbODState.Leave += new System.EventHandler(this.SameAddress);
            this.TxtODMobileNo.Leave += new System.EventHandler(this.SameAddress);
            this.TxtODStdCode.Leave += new System.EventHandler(this.SameAddress);
            this.TxtODPhone.Leave += new System.EventHandler(this.SameAddress);
            this.TxtODFaxNo.Leave += new System.EventHandler(this.SameAddress);
            this.TxtODeMail.Leave += new System.EventHandler(this.SameAddress);
            // GrdOwner
            this.GrdOwner.Location = new System.Drawing.Point(10, 385);
            this.GrdOwner.Name = "GrdOwner";
            this.GrdOwner.Size = new System.Drawing.Size(760, 245);
            this.GrdOwner.AllowUserToAddRows = false;
            this.GrdOwner.ReadOnly = true;
            this.GrdOwner.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GrdOwner.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdOwner_CellClick);
            // tableLayoutPanel1
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(760, 70);
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Name of the Person *", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtPersonName.Name = "TxtPersonName";
            this.TxtPersonName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.TxtPersonName);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Father's Name", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtFName.Name = "TxtFName";
            this.TxtFName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.TxtFName);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Status", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.CmbASStatus.Name = "CmbASStatus";
            this.CmbASStatus.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CmbASStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tableLayoutPanel1.Controls.Add(this.CmbASStatus);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Relation with Dealer", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtRelationWithDealer.Name = "TxtRelationWithDealer";
            this.TxtRelationWithDealer.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.TxtRelationWithDealer);
            this.tableLayoutPanel1.Controls.Add(new System.Windows.Forms.Label { Text = "Any Other", AutoSize = true, Anchor = System.Windows.Forms.AnchorStyles.Left });
            this.TxtAOther.Name = "TxtAOther";
            this.TxtAOther.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.TxtAOther);
            // groupBox3
            this.groupBox3.Location = new System.Drawing.Point(10, 155);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(375, 200);
            this.groupBox3.Text = "Permanent Address";
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "Building Name", Location = new System.Drawing.Point(8, 21), Size = new System.Drawing.Size(75, 18) });
            // TxtBuildName
            this.TxtBuildName.Location = new System.Drawing.Point(83, 18);
            this.TxtBuildName.Name = "TxtBuildName";
            this.TxtBuildName.Size = new System.Drawing.Size(95, 20);
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "Building No.", Location = new System.Drawing.Point(188, 21), Size = new System.Drawing.Size(75, 18) });
            // TxtBuildNo
            this.TxtBuildNo.Location = new System.Drawing.Point(263, 18);
            this.TxtBuildNo.Name = "TxtBuildNo";
            this.TxtBuildNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "Street", Location = new System.Drawing.Point(8, 46), Size = new System.Drawing.Size(75, 18) });
            // TxtStreet
            this.TxtStreet.Location = new System.Drawing.Point(83, 43);
            this.TxtStreet.Name = "TxtStreet";
            this.TxtStreet.Size = new System.Drawing.Size(95, 20);
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "Area", Location = new System.Drawing.Point(188, 46), Size = new System.Drawing.Size(75, 18) });
            // TxtArea
            this.TxtArea.Location = new System.Drawing.Point(263, 43);
            this.TxtArea.Name = "TxtArea";
            this.TxtArea.Size = new System.Drawing.Size(95, 20);
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "City", Location = new System.Drawing.Point(8, 71), Size = new System.Drawing.Size(75, 18) });
            // TxtCity
            this.TxtCity.Location = new System.Drawing.Point(83, 68);
            this.TxtCity.Name = "TxtCity";
            this.TxtCity.Size = new System.Drawing.Size(95, 20);
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "PIN", Location = new System.Drawing.Point(188, 71), Size = new System.Drawing.Size(75, 18) });
            // TxtPin
            this.TxtPin.Location = new System.Drawing.Point(263, 68);
            this.TxtPin.Name = "TxtPin";
            this.TxtPin.Size = new System.Drawing.Size(95, 20);
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "District", Location = new System.Drawing.Point(8, 96), Size = new System.Drawing.Size(75, 18) });
            // TxtDistrict
            this.TxtDistrict.Location = new System.Drawing.Point(83, 93);
            this.TxtDistrict.Name = "TxtDistrict";
            this.TxtDistrict.Size = new System.Drawing.Size(95, 20);
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "State", Location = new System.Drawing.Point(188, 96), Size = new System.Drawing.Size(75, 18) });
            // CmbState
            this.CmbState.Location = new System.Drawing.Point(263, 93);
            this.CmbState.Name = "CmbState";
            this.CmbState.Size = new System.Drawing.Size(95, 20);
            this.CmbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "Mobile No.", Location = new System.Drawing.Point(8, 121), Size = new System.Drawing.Size(75, 18) });
            // TxtMobileNo
            this.TxtMobileNo.Location = new System.Drawing.Point(83, 118);
            this.TxtMobileNo.Name = "TxtMobileNo";
            this.TxtMobileNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "STD Code", Location = new System.Drawing.Point(188, 121), Size = new System.Drawing.Size(75, 18) });
            // TxtStdCode
            this.TxtStdCode.Location = new System.Drawing.Point(263, 118);
            this.TxtStdCode.Name = "TxtStdCode";
            this.TxtStdCode.Size = new System.Drawing.Size(95, 20);
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "Phone", Location = new System.Drawing.Point(8, 146), Size = new System.Drawing.Size(75, 18) });
            // TxtPhone
            this.TxtPhone.Location = new System.Drawing.Point(83, 143);
            this.TxtPhone.Name = "TxtPhone";
            this.TxtPhone.Size = new System.Drawing.Size(95, 20);
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "Fax", Location = new System.Drawing.Point(188, 146), Size = new System.Drawing.Size(75, 18) });
            // TxtFaxNo
            this.TxtFaxNo.Location = new System.Drawing.Point(263, 143);
            this.TxtFaxNo.Name = "TxtFaxNo";
            this.TxtFaxNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox3.Controls.Add(new System.Windows.Forms.Label { Text = "E-mail", Location = new System.Drawing.Point(8, 171), Size = new System.Drawing.Size(75, 18) });
            // TxteMail
            this.TxteMail.Location = new System.Drawing.Point(83, 168);
            this.TxteMail.Name = "TxteMail";
            this.TxteMail.Size = new System.Drawing.Size(95, 20);
            // groupBox4
            this.groupBox4.Location = new System.Drawing.Point(395, 155);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(375, 200);
            this.groupBox4.Text = "Present Address";
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "Building Name", Location = new System.Drawing.Point(8, 21), Size = new System.Drawing.Size(75, 18) });
            // TxtAsBuildName
            this.TxtAsBuildName.Location = new System.Drawing.Point(83, 18);
            this.TxtAsBuildName.Name = "TxtAsBuildName";
            this.TxtAsBuildName.Size = new System.Drawing.Size(95, 20);
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "Building No.", Location = new System.Drawing.Point(188, 21), Size = new System.Drawing.Size(75, 18) });
            // TxtAsBuildNo
            this.TxtAsBuildNo.Location = new System.Drawing.Point(263, 18);
            this.TxtAsBuildNo.Name = "TxtAsBuildNo";
            this.TxtAsBuildNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "Street", Location = new System.Drawing.Point(8, 46), Size = new System.Drawing.Size(75, 18) });
            // TxtAsStreet
            this.TxtAsStreet.Location = new System.Drawing.Point(83, 43);
            this.TxtAsStreet.Name = "TxtAsStreet";
            this.TxtAsStreet.Size = new System.Drawing.Size(95, 20);
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "Area", Location = new System.Drawing.Point(188, 46), Size = new System.Drawing.Size(75, 18) });
            // TxtAsArea
            this.TxtAsArea.Location = new System.Drawing.Point(263, 43);
            this.TxtAsArea.Name = "TxtAsArea";
            this.TxtAsArea.Size = new System.Drawing.Size(95, 20);
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "City", Location = new System.Drawing.Point(8, 71), Size = new System.Drawing.Size(75, 18) });
            // TxtAsCity
            this.TxtAsCity.Location = new System.Drawing.Point(83, 68);
            this.TxtAsCity.Name = "TxtAsCity";
            this.TxtAsCity.Size = new System.Drawing.Size(95, 20);
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "PIN", Location = new System.Drawing.Point(188, 71), Size = new System.Drawing.Size(75, 18) });
            // TxtAsPin
            this.TxtAsPin.Location = new System.Drawing.Point(263, 68);
            this.TxtAsPin.Name = "TxtAsPin";
            this.TxtAsPin.Size = new System.Drawing.Size(95, 20);
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "District", Location = new System.Drawing.Point(8, 96), Size = new System.Drawing.Size(75, 18) });
            // TxtASDistrict
            this.TxtASDistrict.Location = new System.Drawing.Point(83, 93);
            this.TxtASDistrict.Name = "TxtASDistrict";
            this.TxtASDistrict.Size = new System.Drawing.Size(95, 20);
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "State", Location = new System.Drawing.Point(188, 96), Size = new System.Drawing.Size(75, 18) });
            // CmbAsState
            this.CmbAsState.Location = new System.Drawing.Point(263, 93);
            this.CmbAsState.Name = "CmbAsState";
            this.CmbAsState.Size = new System.Drawing.Size(95, 20);
            this.CmbAsState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "Mobile No.", Location = new System.Drawing.Point(8, 121), Size = new System.Drawing.Size(75, 18) });
            // TxtAsMobileNo
            this.TxtAsMobileNo.Location = new System.Drawing.Point(83, 118);
            this.TxtAsMobileNo.Name = "TxtAsMobileNo";
            this.TxtAsMobileNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "STD Code", Location = new System.Drawing.Point(188, 121), Size = new System.Drawing.Size(75, 18) });
            // TxtAsStdCode
            this.TxtAsStdCode.Location = new System.Drawing.Point(263, 118);
            this.TxtAsStdCode.Name = "TxtAsStdCode";
            this.TxtAsStdCode.Size = new System.Drawing.Size(95, 20);
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "Phone", Location = new System.Drawing.Point(8, 146), Size = new System.Drawing.Size(75, 18) });
            // TxtAsPhone
            this.TxtAsPhone.Location = new System.Drawing.Point(83, 143);
            this.TxtAsPhone.Name = "TxtAsPhone";
            this.TxtAsPhone.Size = new System.Drawing.Size(95, 20);
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "Fax", Location = new System.Drawing.Point(188, 146), Size = new System.Drawing.Size(75, 18) });
            // TxtAsFaxNo
            this.TxtAsFaxNo.Location = new System.Drawing.Point(263, 143);
            this.TxtAsFaxNo.Name = "TxtAsFaxNo";
            this.TxtAsFaxNo.Size = new System.Drawing.Size(95, 20);
            this.groupBox4.Controls.Add(new System.Windows.Forms.Label { Text = "E-mail", Location = new System.Drawing.Point(8, 171), Size = new System.Drawing.Size(75, 18) });
            // TxtAseMail
            this.TxtAseMail.Location = new System.Drawing.Point(83, 168);
            this.TxtAseMail.Name = "TxtAseMail";
            this.TxtAseMail.Size = new System.Drawing.Size(95, 20);
            // ChkPresentAddSameasPermAdd
            this.ChkPresentAddSameasPermAdd.Location = new System.Drawing.Point(10, 358);
            this.ChkPresentAddSameasPermAdd.Name = "ChkPresentAddSameasPermAdd";
            this.ChkPresentAddSameasPermAdd.Size = new System.Drawing.Size(400, 22);
            this.ChkPresentAddSameasPermAdd.Text = "Present Address same as Permanent Address";
            this.ChkPresentAddSameasPermAdd.CheckedChanged += new System.EventHandler(this.SameAddress);
            this.TxtBuildName.Leave += new System.EventHandler(this.SameAddress);
            this.TxtBuildNo.Leave += new System.EventHandler(this.SameAddress);
            this.TxtStreet.Leave += new System.EventHandler(this.SameAddress);
            this.TxtArea.Leave += new System.EventHandler(this.SameAddress);
            this.TxtCity.Leave += new System.EventHandler(this.SameAddress);
            this.TxtPin.Leave += new System.EventHandler(this.SameAddress);
            this.TxtDistrict.Leave += new System.EventHandler(this.SameAddress);
            this.CmbState.Leave += new System.EventHandler(this.SameAddress);
            this.TxtMobileNo.Leave += new System.EventHandler(this.SameAddress);
            this.TxtStdCode.Leave += new System.EventHandler(this.SameAddress);
            this.TxtPhone.Leave += new System.EventHandler(this.SameAddress);
            this.TxtFaxNo.Leave += new System.EventHandler(this.SameAddress);
            this.TxteMail.Leave += new System.EventHandler(this.SameAddress);
            // GrdAuthSignatory
            this.GrdAuthSignatory.Location = new System.Drawing.Point(10, 385);
            this.GrdAuthSignatory.Name = "GrdAuthSignatory";
            this.GrdAuthSignatory.Size = new System.Drawing.Size(760, 245);
            this.GrdAuthSignatory.AllowUserToAddRows = false;
            this.GrdAuthSignatory.ReadOnly = true;
            this.GrdAuthSignatory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GrdAuthSignatory.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdAuthSignatory_CellClick);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 18);
            // LblCap
            this.LblCap.Location = new System.Drawing.Point(10, 20);
            this.LblCap.Name = "LblCap";
            this.LblCap.Size = new System.Drawing.Size(760, 36);
            // GrdImmProp
            this.GrdImmProp.Location = new System.Drawing.Point(10, 60);
            this.GrdImmProp.Name = "GrdImmProp";
            this.GrdImmProp.Size = new System.Drawing.Size(760, 570);
            this.GrdImmProp.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdImmProp_EditingControlShowing);
            this.CmbAuthByBOD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbAuthByBOD_KeyDown);
            this.CmbAuthSignatory.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbAuthSignatory_KeyDown);
            this.CmbAsODState.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbAsODState_KeyDown);
            this.CmbODState.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbPermState_KeyDown);
            this.CmbStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbStatus_KeyDown);
            this.CmbStatus.Leave += new System.EventHandler(this.CmbStatus_Leave);
            this.Controls.Add(this.smartExplorerTaskPane);
            this.Controls.Add(this.GrpOwner);
            this.Controls.Add(this.GrpAuthorizedSign);
            this.Controls.Add(this.GrpImm);
            this.Controls.Add(this.GrpCmd);
            this.GrpCmd.Controls.Add(this.CmdNew);
            this.GrpCmd.Controls.Add(this.CmdEdit);
            this.GrpCmd.Controls.Add(this.CmdDelete);
            this.GrpCmd.Controls.Add(this.CmdExit);
            this.GrpOwner.Controls.Add(this.tableLayoutPanel10);
            this.GrpOwner.Controls.Add(this.groupBox1);
            this.GrpOwner.Controls.Add(this.groupBox2);
            this.GrpOwner.Controls.Add(this.ChkODPresentAddSameasPermAdd);
            this.GrpOwner.Controls.Add(this.GrdOwner);
            this.groupBox1.Controls.Add(this.TxtODBuildName);
            this.groupBox1.Controls.Add(this.TxtODBuildNo);
            this.groupBox1.Controls.Add(this.TxtODStreet);
            this.groupBox1.Controls.Add(this.TxtODArea);
            this.groupBox1.Controls.Add(this.TxtODCity);
            this.groupBox1.Controls.Add(this.TxtODPin);
            this.groupBox1.Controls.Add(this.TxtODDistrict);
            this.groupBox1.Controls.Add(this.CmbODState);
            this.groupBox1.Controls.Add(this.TxtODMobileNo);
            this.groupBox1.Controls.Add(this.TxtODStdCode);
            this.groupBox1.Controls.Add(this.TxtODPhone);
            this.groupBox1.Controls.Add(this.TxtODFaxNo);
            this.groupBox1.Controls.Add(this.TxtODeMail);
            this.groupBox2.Controls.Add(this.TxtAsODBuildName);
            this.groupBox2.Controls.Add(this.TxtAsODBuildNo);
            this.groupBox2.Controls.Add(this.TxtAsODStreet);
            this.groupBox2.Controls.Add(this.TxtAsODArea);
            this.groupBox2.Controls.Add(this.TxtAsODCity);
            this.groupBox2.Controls.Add(this.TxtAsODPin);
            this.groupBox2.Controls.Add(this.TxtAsODDistrict);
            this.groupBox2.Controls.Add(this.CmbAsODState);
            this.groupBox2.Controls.Add(this.TxtAsODMobileNo);
            this.groupBox2.Controls.Add(this.TxtAsODStdCode);
            this.groupBox2.Controls.Add(this.TxtAsODPhone);
            this.groupBox2.Controls.Add(this.TxtAsODFaxNo);
            this.groupBox2.Controls.Add(this.TxtAsODeMail);
            this.GrpAuthorizedSign.Controls.Add(this.tableLayoutPanel1);
            this.GrpAuthorizedSign.Controls.Add(this.groupBox3);
            this.GrpAuthorizedSign.Controls.Add(this.groupBox4);
            this.GrpAuthorizedSign.Controls.Add(this.ChkPresentAddSameasPermAdd);
            this.GrpAuthorizedSign.Controls.Add(this.GrdAuthSignatory);
            this.groupBox3.Controls.Add(this.TxtBuildName);
            this.groupBox3.Controls.Add(this.TxtBuildNo);
            this.groupBox3.Controls.Add(this.TxtStreet);
            this.groupBox3.Controls.Add(this.TxtArea);
            this.groupBox3.Controls.Add(this.TxtCity);
            this.groupBox3.Controls.Add(this.TxtPin);
            this.groupBox3.Controls.Add(this.TxtDistrict);
            this.groupBox3.Controls.Add(this.CmbState);
            this.groupBox3.Controls.Add(this.TxtMobileNo);
            this.groupBox3.Controls.Add(this.TxtStdCode);
            this.groupBox3.Controls.Add(this.TxtPhone);
            this.groupBox3.Controls.Add(this.TxtFaxNo);
            this.groupBox3.Controls.Add(this.TxteMail);
            this.groupBox4.Controls.Add(this.TxtAsBuildName);
            this.groupBox4.Controls.Add(this.TxtAsBuildNo);
            this.groupBox4.Controls.Add(this.TxtAsStreet);
            this.groupBox4.Controls.Add(this.TxtAsArea);
            this.groupBox4.Controls.Add(this.TxtAsCity);
            this.groupBox4.Controls.Add(this.TxtAsPin);
            this.groupBox4.Controls.Add(this.TxtASDistrict);
            this.groupBox4.Controls.Add(this.CmbAsState);
            this.groupBox4.Controls.Add(this.TxtAsMobileNo);
            this.groupBox4.Controls.Add(this.TxtAsStdCode);
            this.groupBox4.Controls.Add(this.TxtAsPhone);
            this.groupBox4.Controls.Add(this.TxtAsFaxNo);
            this.groupBox4.Controls.Add(this.TxtAseMail);
            this.GrpImm.Controls.Add(this.LblCap);
            this.GrpImm.Controls.Add(this.GrdImmProp);
            this.ClientSize = new System.Drawing.Size(1000, 690);
            this.Name = "FrmOwnersDetail";
            this.Text = "Owner Details";
            this.Load += new System.EventHandler(this.FrmOwnersDetail_Load);
            this.ResumeLayout(false);
        }
    }
}
