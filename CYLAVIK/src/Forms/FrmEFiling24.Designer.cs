// The view of FrmEFiling24 (no designer file came with the form): the controls its code uses,
// the option groups stacked in the middle panel, and the web page panel for the token and upload pages.
namespace CYLAVIK.Forms
{
    partial class FrmEFiling24
    {
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button CmdBack;
        private System.Windows.Forms.Button CmdeFileExit;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton optNewToken;
        private System.Windows.Forms.RadioButton optForm24;
        private System.Windows.Forms.RadioButton OptNewFrom24;
        private System.Windows.Forms.RadioButton optCSTReturn;
        public System.Windows.Forms.RadioButton rdbOnlineReg;
        private System.Windows.Forms.GroupBox grpTokan;
        private System.Windows.Forms.Label lbltxtusername;
        private System.Windows.Forms.TextBox txtusername;
        private System.Windows.Forms.Label lbltxtpassword;
        private System.Windows.Forms.TextBox txtpassword;
        private System.Windows.Forms.Label lblTxtTokenno;
        private System.Windows.Forms.TextBox TxtTokenno;
        private System.Windows.Forms.Label lbltxtamtdeposit;
        private System.Windows.Forms.TextBox txtamtdeposit;
        private System.Windows.Forms.Label lbltxtnochallan;
        private System.Windows.Forms.TextBox txtnochallan;
        private System.Windows.Forms.Button cmdTokenGen;
        private System.Windows.Forms.Button cmdGenToken;
        private System.Windows.Forms.GroupBox GrpForm24Opt;
        private System.Windows.Forms.CheckBox chkMainForm;
        private System.Windows.Forms.CheckBox chkVATNonVAT;
        private System.Windows.Forms.CheckBox chkTD;
        private System.Windows.Forms.CheckBox chkBankDetail;
        private System.Windows.Forms.CheckBox chkAnnexureAB;
        private System.Windows.Forms.GroupBox GrpCST;
        private System.Windows.Forms.CheckBox ChkCstMainF;
        private System.Windows.Forms.CheckBox ChkCstTaxPaid;
        private System.Windows.Forms.CheckBox ChkCstTurnover;
        private System.Windows.Forms.GroupBox GRPNew24;
        private System.Windows.Forms.CheckBox ChkNewFile;
        private System.Windows.Forms.GroupBox grpOnlineReg;
        public System.Windows.Forms.RadioButton rdbForm7;
        private System.Windows.Forms.RadioButton rdbFormACST;
        private System.Windows.Forms.RadioButton rdbETFormA;
        private System.Windows.Forms.CheckBox ChksaveExcel;
        private System.Windows.Forms.TextBox TxtSavePath;
        private System.Windows.Forms.Button CmdDefaultPath;
        private System.Windows.Forms.Button CmdBrowse;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.GroupBox grpForm24;
        private System.Windows.Forms.TextBox txtFolderName;
        private System.Windows.Forms.Button btnfolderbrow;
        private System.Windows.Forms.Button cmdGenerate;
        private System.Windows.Forms.Button cmdCheck;
        private System.Windows.Forms.Button cmdUpload;
        private System.Windows.Forms.Button CmdOpenPath;
        private System.Windows.Forms.Label LBLPROGRESS;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private Microsoft.Office.Interop.Excel.Application oXl;
        private Microsoft.Office.Interop.Excel.Workbook Owb;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmdBack = new System.Windows.Forms.Button();
            this.CmdeFileExit = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.optNewToken = new System.Windows.Forms.RadioButton();
            this.optForm24 = new System.Windows.Forms.RadioButton();
            this.OptNewFrom24 = new System.Windows.Forms.RadioButton();
            this.optCSTReturn = new System.Windows.Forms.RadioButton();
            this.rdbOnlineReg = new System.Windows.Forms.RadioButton();
            this.grpTokan = new System.Windows.Forms.GroupBox();
            this.lbltxtusername = new System.Windows.Forms.Label();
            this.txtusername = new System.Windows.Forms.TextBox();
            this.lbltxtpassword = new System.Windows.Forms.Label();
            this.txtpassword = new System.Windows.Forms.TextBox();
            this.lblTxtTokenno = new System.Windows.Forms.Label();
            this.TxtTokenno = new System.Windows.Forms.TextBox();
            this.lbltxtamtdeposit = new System.Windows.Forms.Label();
            this.txtamtdeposit = new System.Windows.Forms.TextBox();
            this.lbltxtnochallan = new System.Windows.Forms.Label();
            this.txtnochallan = new System.Windows.Forms.TextBox();
            this.cmdTokenGen = new System.Windows.Forms.Button();
            this.cmdGenToken = new System.Windows.Forms.Button();
            this.GrpForm24Opt = new System.Windows.Forms.GroupBox();
            this.chkMainForm = new System.Windows.Forms.CheckBox();
            this.chkVATNonVAT = new System.Windows.Forms.CheckBox();
            this.chkTD = new System.Windows.Forms.CheckBox();
            this.chkBankDetail = new System.Windows.Forms.CheckBox();
            this.chkAnnexureAB = new System.Windows.Forms.CheckBox();
            this.GrpCST = new System.Windows.Forms.GroupBox();
            this.ChkCstMainF = new System.Windows.Forms.CheckBox();
            this.ChkCstTaxPaid = new System.Windows.Forms.CheckBox();
            this.ChkCstTurnover = new System.Windows.Forms.CheckBox();
            this.GRPNew24 = new System.Windows.Forms.GroupBox();
            this.ChkNewFile = new System.Windows.Forms.CheckBox();
            this.grpOnlineReg = new System.Windows.Forms.GroupBox();
            this.rdbForm7 = new System.Windows.Forms.RadioButton();
            this.rdbFormACST = new System.Windows.Forms.RadioButton();
            this.rdbETFormA = new System.Windows.Forms.RadioButton();
            this.ChksaveExcel = new System.Windows.Forms.CheckBox();
            this.TxtSavePath = new System.Windows.Forms.TextBox();
            this.CmdDefaultPath = new System.Windows.Forms.Button();
            this.CmdBrowse = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.grpForm24 = new System.Windows.Forms.GroupBox();
            this.txtFolderName = new System.Windows.Forms.TextBox();
            this.btnfolderbrow = new System.Windows.Forms.Button();
            this.cmdGenerate = new System.Windows.Forms.Button();
            this.cmdCheck = new System.Windows.Forms.Button();
            this.cmdUpload = new System.Windows.Forms.Button();
            this.CmdOpenPath = new System.Windows.Forms.Button();
            this.LBLPROGRESS = new System.Windows.Forms.Label();
            this.cmdExit = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(780, 480);
            this.webBrowser1.Visible = false;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.Controls.Add(this.webBrowser1);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(0, 480);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(780, 50);
            this.groupBox1.Visible = false;
            this.Controls.Add(this.groupBox1);
            // 
            // CmdBack
            // 
            this.CmdBack.Location = new System.Drawing.Point(10, 16);
            this.CmdBack.Name = "CmdBack";
            this.CmdBack.Size = new System.Drawing.Size(90, 26);
            this.CmdBack.Text = "&Back";
            this.CmdBack.Click += new System.EventHandler(this.CmdBack_Click);
            this.groupBox1.Controls.Add(this.CmdBack);
            // 
            // CmdeFileExit
            // 
            this.CmdeFileExit.Location = new System.Drawing.Point(110, 16);
            this.CmdeFileExit.Name = "CmdeFileExit";
            this.CmdeFileExit.Size = new System.Drawing.Size(90, 26);
            this.CmdeFileExit.Text = "E&xit";
            this.CmdeFileExit.Click += new System.EventHandler(this.CmdeFileExit_Click);
            this.groupBox1.Controls.Add(this.CmdeFileExit);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(60, 10);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(660, 520);
            this.groupBox3.Text = "e-Filing";
            this.Controls.Add(this.groupBox3);
            // 
            // optNewToken
            // 
            this.optNewToken.Location = new System.Drawing.Point(12, 20);
            this.optNewToken.Name = "optNewToken";
            this.optNewToken.Size = new System.Drawing.Size(120, 22);
            this.optNewToken.Text = "Generate Token";
            this.optNewToken.CheckedChanged += new System.EventHandler(this.optNewToken_CheckedChanged);
            this.groupBox3.Controls.Add(this.optNewToken);
            // 
            // optForm24
            // 
            this.optForm24.Location = new System.Drawing.Point(135, 20);
            this.optForm24.Name = "optForm24";
            this.optForm24.Size = new System.Drawing.Size(120, 22);
            this.optForm24.Text = "Form 24";
            this.optForm24.CheckedChanged += new System.EventHandler(this.optForm24_CheckedChanged);
            this.groupBox3.Controls.Add(this.optForm24);
            // 
            // OptNewFrom24
            // 
            this.OptNewFrom24.Location = new System.Drawing.Point(258, 20);
            this.OptNewFrom24.Name = "OptNewFrom24";
            this.OptNewFrom24.Size = new System.Drawing.Size(120, 22);
            this.OptNewFrom24.Text = "Form 24 (New)";
            this.OptNewFrom24.CheckedChanged += new System.EventHandler(this.OptNewFrom24_CheckedChanged);
            this.groupBox3.Controls.Add(this.OptNewFrom24);
            // 
            // optCSTReturn
            // 
            this.optCSTReturn.Location = new System.Drawing.Point(381, 20);
            this.optCSTReturn.Name = "optCSTReturn";
            this.optCSTReturn.Size = new System.Drawing.Size(110, 22);
            this.optCSTReturn.Text = "CST Return";
            this.optCSTReturn.CheckedChanged += new System.EventHandler(this.optCSTReturn_CheckedChanged);
            this.groupBox3.Controls.Add(this.optCSTReturn);
            // 
            // rdbOnlineReg
            // 
            this.rdbOnlineReg.Location = new System.Drawing.Point(494, 20);
            this.rdbOnlineReg.Name = "rdbOnlineReg";
            this.rdbOnlineReg.Size = new System.Drawing.Size(150, 22);
            this.rdbOnlineReg.Text = "Online Registration";
            this.rdbOnlineReg.CheckedChanged += new System.EventHandler(this.rdbOnlineReg_CheckedChanged);
            this.groupBox3.Controls.Add(this.rdbOnlineReg);
            // 
            // grpTokan
            // 
            this.grpTokan.Location = new System.Drawing.Point(12, 50);
            this.grpTokan.Name = "grpTokan";
            this.grpTokan.Size = new System.Drawing.Size(636, 200);
            this.grpTokan.Text = "Token Generation";
            this.grpTokan.Visible = false;
            this.groupBox3.Controls.Add(this.grpTokan);
            // 
            // lbltxtusername
            // 
            this.lbltxtusername.Location = new System.Drawing.Point(12, 27);
            this.lbltxtusername.Name = "lbltxtusername";
            this.lbltxtusername.Size = new System.Drawing.Size(140, 20);
            this.lbltxtusername.Text = "User Name";
            this.grpTokan.Controls.Add(this.lbltxtusername);
            // 
            // txtusername
            // 
            this.txtusername.Location = new System.Drawing.Point(160, 24);
            this.txtusername.Name = "txtusername";
            this.txtusername.Size = new System.Drawing.Size(220, 22);
            this.grpTokan.Controls.Add(this.txtusername);
            // 
            // lbltxtpassword
            // 
            this.lbltxtpassword.Location = new System.Drawing.Point(12, 57);
            this.lbltxtpassword.Name = "lbltxtpassword";
            this.lbltxtpassword.Size = new System.Drawing.Size(140, 20);
            this.lbltxtpassword.Text = "Password";
            this.grpTokan.Controls.Add(this.lbltxtpassword);
            // 
            // txtpassword
            // 
            this.txtpassword.Location = new System.Drawing.Point(160, 54);
            this.txtpassword.Name = "txtpassword";
            this.txtpassword.Size = new System.Drawing.Size(220, 22);
            this.txtpassword.PasswordChar = '*';
            this.grpTokan.Controls.Add(this.txtpassword);
            // 
            // lblTxtTokenno
            // 
            this.lblTxtTokenno.Location = new System.Drawing.Point(12, 87);
            this.lblTxtTokenno.Name = "lblTxtTokenno";
            this.lblTxtTokenno.Size = new System.Drawing.Size(140, 20);
            this.lblTxtTokenno.Text = "Token No.";
            this.grpTokan.Controls.Add(this.lblTxtTokenno);
            // 
            // TxtTokenno
            // 
            this.TxtTokenno.Location = new System.Drawing.Point(160, 84);
            this.TxtTokenno.Name = "TxtTokenno";
            this.TxtTokenno.Size = new System.Drawing.Size(220, 22);
            this.grpTokan.Controls.Add(this.TxtTokenno);
            // 
            // lbltxtamtdeposit
            // 
            this.lbltxtamtdeposit.Location = new System.Drawing.Point(12, 117);
            this.lbltxtamtdeposit.Name = "lbltxtamtdeposit";
            this.lbltxtamtdeposit.Size = new System.Drawing.Size(140, 20);
            this.lbltxtamtdeposit.Text = "Amount Deposited";
            this.grpTokan.Controls.Add(this.lbltxtamtdeposit);
            // 
            // txtamtdeposit
            // 
            this.txtamtdeposit.Location = new System.Drawing.Point(160, 114);
            this.txtamtdeposit.Name = "txtamtdeposit";
            this.txtamtdeposit.Size = new System.Drawing.Size(220, 22);
            this.grpTokan.Controls.Add(this.txtamtdeposit);
            // 
            // lbltxtnochallan
            // 
            this.lbltxtnochallan.Location = new System.Drawing.Point(12, 147);
            this.lbltxtnochallan.Name = "lbltxtnochallan";
            this.lbltxtnochallan.Size = new System.Drawing.Size(140, 20);
            this.lbltxtnochallan.Text = "No. of Challans";
            this.grpTokan.Controls.Add(this.lbltxtnochallan);
            // 
            // txtnochallan
            // 
            this.txtnochallan.Location = new System.Drawing.Point(160, 144);
            this.txtnochallan.Name = "txtnochallan";
            this.txtnochallan.Size = new System.Drawing.Size(220, 22);
            this.grpTokan.Controls.Add(this.txtnochallan);
            // 
            // cmdTokenGen
            // 
            this.cmdTokenGen.Location = new System.Drawing.Point(400, 24);
            this.cmdTokenGen.Name = "cmdTokenGen";
            this.cmdTokenGen.Size = new System.Drawing.Size(200, 28);
            this.cmdTokenGen.Text = "Generate &Token";
            this.cmdTokenGen.Click += new System.EventHandler(this.button2_Click_1);
            this.grpTokan.Controls.Add(this.cmdTokenGen);
            // 
            // cmdGenToken
            // 
            this.cmdGenToken.Location = new System.Drawing.Point(400, 60);
            this.cmdGenToken.Name = "cmdGenToken";
            this.cmdGenToken.Size = new System.Drawing.Size(200, 28);
            this.cmdGenToken.Text = "&CST Return Online";
            this.cmdGenToken.Click += new System.EventHandler(this.cmdGenToken_Click);
            this.grpTokan.Controls.Add(this.cmdGenToken);
            // 
            // GrpForm24Opt
            // 
            this.GrpForm24Opt.Location = new System.Drawing.Point(12, 50);
            this.GrpForm24Opt.Name = "GrpForm24Opt";
            this.GrpForm24Opt.Size = new System.Drawing.Size(636, 200);
            this.GrpForm24Opt.Text = "Form 24 Files";
            this.GrpForm24Opt.Visible = false;
            this.groupBox3.Controls.Add(this.GrpForm24Opt);
            // 
            // chkMainForm
            // 
            this.chkMainForm.Location = new System.Drawing.Point(20, 24);
            this.chkMainForm.Name = "chkMainForm";
            this.chkMainForm.Size = new System.Drawing.Size(300, 22);
            this.chkMainForm.Text = "Main Form";
            this.GrpForm24Opt.Controls.Add(this.chkMainForm);
            // 
            // chkVATNonVAT
            // 
            this.chkVATNonVAT.Location = new System.Drawing.Point(20, 54);
            this.chkVATNonVAT.Name = "chkVATNonVAT";
            this.chkVATNonVAT.Size = new System.Drawing.Size(300, 22);
            this.chkVATNonVAT.Text = "VAT / Non VAT Purchase and Sale";
            this.GrpForm24Opt.Controls.Add(this.chkVATNonVAT);
            // 
            // chkTD
            // 
            this.chkTD.Location = new System.Drawing.Point(20, 84);
            this.chkTD.Name = "chkTD";
            this.chkTD.Size = new System.Drawing.Size(300, 22);
            this.chkTD.Text = "Tax Detail";
            this.GrpForm24Opt.Controls.Add(this.chkTD);
            // 
            // chkBankDetail
            // 
            this.chkBankDetail.Location = new System.Drawing.Point(20, 114);
            this.chkBankDetail.Name = "chkBankDetail";
            this.chkBankDetail.Size = new System.Drawing.Size(300, 22);
            this.chkBankDetail.Text = "Bank Detail";
            this.GrpForm24Opt.Controls.Add(this.chkBankDetail);
            // 
            // chkAnnexureAB
            // 
            this.chkAnnexureAB.Location = new System.Drawing.Point(20, 144);
            this.chkAnnexureAB.Name = "chkAnnexureAB";
            this.chkAnnexureAB.Size = new System.Drawing.Size(300, 22);
            this.chkAnnexureAB.Text = "Annexure A and B";
            this.chkAnnexureAB.CheckedChanged += new System.EventHandler(this.chkAnnexureAB_CheckedChanged);
            this.GrpForm24Opt.Controls.Add(this.chkAnnexureAB);
            // 
            // GrpCST
            // 
            this.GrpCST.Location = new System.Drawing.Point(12, 50);
            this.GrpCST.Name = "GrpCST";
            this.GrpCST.Size = new System.Drawing.Size(636, 200);
            this.GrpCST.Text = "CST Return";
            this.GrpCST.Visible = false;
            this.groupBox3.Controls.Add(this.GrpCST);
            // 
            // ChkCstMainF
            // 
            this.ChkCstMainF.Location = new System.Drawing.Point(20, 24);
            this.ChkCstMainF.Name = "ChkCstMainF";
            this.ChkCstMainF.Size = new System.Drawing.Size(300, 22);
            this.ChkCstMainF.Text = "Main Form";
            this.GrpCST.Controls.Add(this.ChkCstMainF);
            // 
            // ChkCstTaxPaid
            // 
            this.ChkCstTaxPaid.Location = new System.Drawing.Point(20, 54);
            this.ChkCstTaxPaid.Name = "ChkCstTaxPaid";
            this.ChkCstTaxPaid.Size = new System.Drawing.Size(300, 22);
            this.ChkCstTaxPaid.Text = "Tax Paid";
            this.GrpCST.Controls.Add(this.ChkCstTaxPaid);
            // 
            // ChkCstTurnover
            // 
            this.ChkCstTurnover.Location = new System.Drawing.Point(20, 84);
            this.ChkCstTurnover.Name = "ChkCstTurnover";
            this.ChkCstTurnover.Size = new System.Drawing.Size(300, 22);
            this.ChkCstTurnover.Text = "Turnover";
            this.GrpCST.Controls.Add(this.ChkCstTurnover);
            // 
            // GRPNew24
            // 
            this.GRPNew24.Location = new System.Drawing.Point(12, 50);
            this.GRPNew24.Name = "GRPNew24";
            this.GRPNew24.Size = new System.Drawing.Size(636, 200);
            this.GRPNew24.Text = "Form 24 (New)";
            this.GRPNew24.Visible = false;
            this.groupBox3.Controls.Add(this.GRPNew24);
            // 
            // ChkNewFile
            // 
            this.ChkNewFile.Location = new System.Drawing.Point(20, 24);
            this.ChkNewFile.Name = "ChkNewFile";
            this.ChkNewFile.Size = new System.Drawing.Size(300, 22);
            this.ChkNewFile.Text = "Return Form 24 workbook";
            this.GRPNew24.Controls.Add(this.ChkNewFile);
            // 
            // grpOnlineReg
            // 
            this.grpOnlineReg.Location = new System.Drawing.Point(12, 50);
            this.grpOnlineReg.Name = "grpOnlineReg";
            this.grpOnlineReg.Size = new System.Drawing.Size(636, 200);
            this.grpOnlineReg.Text = "Online Registration";
            this.grpOnlineReg.Visible = false;
            this.groupBox3.Controls.Add(this.grpOnlineReg);
            // 
            // rdbForm7
            // 
            this.rdbForm7.Location = new System.Drawing.Point(20, 24);
            this.rdbForm7.Name = "rdbForm7";
            this.rdbForm7.Size = new System.Drawing.Size(160, 22);
            this.rdbForm7.Text = "Form VII";
            this.rdbForm7.CheckedChanged += new System.EventHandler(this.rdbForm7_CheckedChanged);
            this.grpOnlineReg.Controls.Add(this.rdbForm7);
            // 
            // rdbFormACST
            // 
            this.rdbFormACST.Location = new System.Drawing.Point(190, 24);
            this.rdbFormACST.Name = "rdbFormACST";
            this.rdbFormACST.Size = new System.Drawing.Size(160, 22);
            this.rdbFormACST.Text = "Form A (CST)";
            this.rdbFormACST.CheckedChanged += new System.EventHandler(this.rdbFormACST_CheckedChanged);
            this.grpOnlineReg.Controls.Add(this.rdbFormACST);
            // 
            // rdbETFormA
            // 
            this.rdbETFormA.Location = new System.Drawing.Point(360, 24);
            this.rdbETFormA.Name = "rdbETFormA";
            this.rdbETFormA.Size = new System.Drawing.Size(180, 22);
            this.rdbETFormA.Text = "Entry Tax Form A";
            this.rdbETFormA.CheckedChanged += new System.EventHandler(this.rdbETFormA_CheckedChanged);
            this.grpOnlineReg.Controls.Add(this.rdbETFormA);
            // 
            // ChksaveExcel
            // 
            this.ChksaveExcel.Location = new System.Drawing.Point(20, 60);
            this.ChksaveExcel.Name = "ChksaveExcel";
            this.ChksaveExcel.Size = new System.Drawing.Size(300, 22);
            this.ChksaveExcel.Text = "Save to the default path";
            this.ChksaveExcel.CheckedChanged += new System.EventHandler(this.ChksaveExcel_CheckedChanged);
            this.grpOnlineReg.Controls.Add(this.ChksaveExcel);
            // 
            // TxtSavePath
            // 
            this.TxtSavePath.Location = new System.Drawing.Point(20, 92);
            this.TxtSavePath.Name = "TxtSavePath";
            this.TxtSavePath.Size = new System.Drawing.Size(420, 22);
            this.grpOnlineReg.Controls.Add(this.TxtSavePath);
            // 
            // CmdDefaultPath
            // 
            this.CmdDefaultPath.Location = new System.Drawing.Point(450, 90);
            this.CmdDefaultPath.Name = "CmdDefaultPath";
            this.CmdDefaultPath.Size = new System.Drawing.Size(80, 26);
            this.CmdDefaultPath.Text = "&Default";
            this.CmdDefaultPath.Click += new System.EventHandler(this.CmdDefaultPath_Click);
            this.grpOnlineReg.Controls.Add(this.CmdDefaultPath);
            // 
            // CmdBrowse
            // 
            this.CmdBrowse.Location = new System.Drawing.Point(540, 90);
            this.CmdBrowse.Name = "CmdBrowse";
            this.CmdBrowse.Size = new System.Drawing.Size(80, 26);
            this.CmdBrowse.Text = "B&rowse";
            this.CmdBrowse.Click += new System.EventHandler(this.CmdBrowse_Click);
            this.grpOnlineReg.Controls.Add(this.CmdBrowse);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(20, 130);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(120, 28);
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.Enabled = false;
            this.grpOnlineReg.Controls.Add(this.btnSubmit);
            // 
            // grpForm24
            // 
            this.grpForm24.Location = new System.Drawing.Point(12, 256);
            this.grpForm24.Name = "grpForm24";
            this.grpForm24.Size = new System.Drawing.Size(636, 200);
            this.grpForm24.Text = "Target Folder";
            this.grpForm24.Visible = false;
            this.groupBox3.Controls.Add(this.grpForm24);
            // 
            // txtFolderName
            // 
            this.txtFolderName.Location = new System.Drawing.Point(12, 26);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.Size = new System.Drawing.Size(560, 22);
            this.grpForm24.Controls.Add(this.txtFolderName);
            // 
            // btnfolderbrow
            // 
            this.btnfolderbrow.Location = new System.Drawing.Point(580, 24);
            this.btnfolderbrow.Name = "btnfolderbrow";
            this.btnfolderbrow.Size = new System.Drawing.Size(44, 26);
            this.btnfolderbrow.Text = "...";
            this.btnfolderbrow.Click += new System.EventHandler(this.btnfolderbrow_Click);
            this.grpForm24.Controls.Add(this.btnfolderbrow);
            // 
            // cmdGenerate
            // 
            this.cmdGenerate.Location = new System.Drawing.Point(12, 62);
            this.cmdGenerate.Name = "cmdGenerate";
            this.cmdGenerate.Size = new System.Drawing.Size(140, 30);
            this.cmdGenerate.Text = "&Generate";
            this.cmdGenerate.Click += new System.EventHandler(this.button1_Click);
            this.grpForm24.Controls.Add(this.cmdGenerate);
            // 
            // cmdCheck
            // 
            this.cmdCheck.Location = new System.Drawing.Point(162, 62);
            this.cmdCheck.Name = "cmdCheck";
            this.cmdCheck.Size = new System.Drawing.Size(140, 30);
            this.cmdCheck.Text = "&Check File";
            this.cmdCheck.Click += new System.EventHandler(this.button1_Click_2);
            this.grpForm24.Controls.Add(this.cmdCheck);
            // 
            // cmdUpload
            // 
            this.cmdUpload.Location = new System.Drawing.Point(312, 62);
            this.cmdUpload.Name = "cmdUpload";
            this.cmdUpload.Size = new System.Drawing.Size(140, 30);
            this.cmdUpload.Text = "&Upload";
            this.cmdUpload.Click += new System.EventHandler(this.button3_Click_2);
            this.grpForm24.Controls.Add(this.cmdUpload);
            // 
            // CmdOpenPath
            // 
            this.CmdOpenPath.Location = new System.Drawing.Point(462, 62);
            this.CmdOpenPath.Name = "CmdOpenPath";
            this.CmdOpenPath.Size = new System.Drawing.Size(160, 30);
            this.CmdOpenPath.Text = "&Open Folder";
            this.CmdOpenPath.Click += new System.EventHandler(this.CmdOpenPath_Click);
            this.grpForm24.Controls.Add(this.CmdOpenPath);
            // 
            // LBLPROGRESS
            // 
            this.LBLPROGRESS.Location = new System.Drawing.Point(12, 110);
            this.LBLPROGRESS.Name = "LBLPROGRESS";
            this.LBLPROGRESS.Size = new System.Drawing.Size(600, 22);
            this.LBLPROGRESS.Text = "";
            this.LBLPROGRESS.Visible = false;
            this.grpForm24.Controls.Add(this.LBLPROGRESS);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(540, 476);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(108, 30);
            this.cmdExit.Text = "E&xit";
            this.cmdExit.Click += new System.EventHandler(this.button2_Click);
            this.groupBox3.Controls.Add(this.cmdExit);
            // 
            // FrmEFiling24
            // 
            this.ClientSize = new System.Drawing.Size(784, 540);
            this.Name = "FrmEFiling24";
            this.Text = "e-Filing";
            this.Load += new System.EventHandler(this.FrmEFiling24_Load);
            this.Resize += new System.EventHandler(this.FrmEFiling24_Resize);
            this.ResumeLayout(false);
        }
    }
}
