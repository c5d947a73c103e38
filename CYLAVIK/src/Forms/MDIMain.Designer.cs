namespace CYLAVIK.Forms
{
    partial class MDIMain
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MnuMaster;
        public System.Windows.Forms.ToolStripMenuItem MnuCMaster;
        private System.Windows.Forms.ToolStripMenuItem MnuSelClient;
        private System.Windows.Forms.ToolStripMenuItem MnuPeriodDetail;
        public System.Windows.Forms.ToolStripMenuItem MnuSelectPrd;
        public System.Windows.Forms.ToolStripMenuItem MnuConstDetail;
        public System.Windows.Forms.ToolStripMenuItem MnuCommDetail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.ToolStripMenuItem MnuCustomerList;
        private System.Windows.Forms.ToolStripMenuItem MnuSuppList;
        public System.Windows.Forms.ToolStripMenuItem MnuExit;
        public System.Windows.Forms.ToolStripMenuItem MnuTransactions;
        public System.Windows.Forms.ToolStripMenuItem MnuAuditMis;
        public System.Windows.Forms.ToolStripMenuItem MnuReturnMIS;
        public System.Windows.Forms.ToolStripMenuItem MnuSalesReg;
        public System.Windows.Forms.ToolStripMenuItem MnuPurchaseReg;
        
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        public System.Windows.Forms.ToolStripMenuItem MnuDetailDec;
        public System.Windows.Forms.ToolStripMenuItem MnuQtanDetail;
        
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripMenuItem MnuComRetAccount;
        public System.Windows.Forms.ToolStripMenuItem MnuChallan;
        
        private System.Windows.Forms.ToolStripMenuItem MnuAuditReport;
        public System.Windows.Forms.ToolStripMenuItem MnuEFiling;
        public System.Windows.Forms.ToolStripMenuItem MnuReports;
        private System.Windows.Forms.ToolStripMenuItem MnuRptFormVIII;
        private System.Windows.Forms.ToolStripMenuItem MnuRptFormXXVI;
        private System.Windows.Forms.ToolStripMenuItem MnuRptFormXXIV;
        private System.Windows.Forms.ToolStripMenuItem MnuRptFormXXIVA;
        private System.Windows.Forms.ToolStripMenuItem MnuRptFormXXIII;
        private System.Windows.Forms.ToolStripMenuItem MnuRptFormVAT;
        private System.Windows.Forms.ToolStripMenuItem MnuRptFormCST;
        private System.Windows.Forms.ToolStripMenuItem MnuRptFormBlnkForms;
        private System.Windows.Forms.ToolStripMenuItem MnuLibrary;
        private System.Windows.Forms.ToolStripMenuItem MnuTools;
        private System.Windows.Forms.ToolStripMenuItem MnuBackup;
        private System.Windows.Forms.ToolStripMenuItem MnuRestore;
        private System.Windows.Forms.ToolStripMenuItem calculatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem convertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kDKWordToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataCompactRepairToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem messageBoardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MnuHelp;
        private System.Windows.Forms.ToolStripMenuItem MnuHelpTopic;
        private System.Windows.Forms.ToolStripMenuItem MnuHelpMail;
        private System.Windows.Forms.ToolStripMenuItem MnuHelpAbout;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        public System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TBSClientMaster;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton TBSHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton TBSExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        public System.Windows.Forms.ToolStripStatusLabel tsClientName;
        public System.Windows.Forms.ToolStripStatusLabel tsFYear;
        public System.Windows.Forms.ToolStripStatusLabel tsPeriod;
        public System.Windows.Forms.ToolStripStatusLabel tsDealerType;
        public System.Windows.Forms.ToolStripStatusLabel tsRegistration;
        private System.Windows.Forms.ToolStripMenuItem MnuSalesLocal;
        private System.Windows.Forms.ToolStripMenuItem MnuSalesInterState;
        private System.Windows.Forms.ToolStripMenuItem MnuPurchaseLocal;
        private System.Windows.Forms.ToolStripMenuItem MnuPurchaseInterState;
        private System.Windows.Forms.ToolStripMenuItem formVIIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MnuRptblnkFormXXVI;
        private System.Windows.Forms.ToolStripMenuItem MnuRptblnkFormXXIV;
        private System.Windows.Forms.ToolStripMenuItem MnuRptblnkFormXXIVA;
        private System.Windows.Forms.ToolStripMenuItem MnuRptblnkFormXXIII;
        private System.Windows.Forms.ToolStripMenuItem MnuFormeFile;
        private System.Windows.Forms.ToolStripMenuItem MnuSaleRetReg;
        private System.Windows.Forms.ToolStripMenuItem MnuCreditNote;
        private System.Windows.Forms.ToolStripMenuItem MnuReturnDtl;

        private System.Windows.Forms.ToolStripMenuItem MnuVATDetail;
        private System.Windows.Forms.ToolStripMenuItem MnuCSTDetail;
        private System.Windows.Forms.ToolStripMenuItem formXXVIAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formXXVIAToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem MnuRptFormI;
        private System.Windows.Forms.ToolStripMenuItem formIToolStripMenuItem1;

        public System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DbConnection Con = new DbConnection();
        public System.Windows.Forms.ToolStripButton TBSSalePurchasesummary;
        public System.Windows.Forms.ToolStripButton TBSVATDetail;
        public System.Windows.Forms.ToolStripButton TBSCSTDetail;
        public System.Windows.Forms.ToolStripButton TBSVAT;
        public System.Windows.Forms.ToolStripButton TBSCST;
        public System.Windows.Forms.ToolStripButton TBSEfile;
        private System.Windows.Forms.ToolStripMenuItem formAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formAToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem form1ConsolidatedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem formXXIVConsolidatedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem formXXIVAConsolidatedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem formXXVIConsolidatedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formXXVAConsolidatedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        private System.Windows.Forms.ToolStripMenuItem formVIIGToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem optToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
        private System.Windows.Forms.ToolStripMenuItem undertakingFromSuretyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
        private System.Windows.Forms.ToolStripMenuItem formIVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remarkMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseReturnRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MnuNAdtRpt;
        private System.Windows.Forms.ToolStripMenuItem formXXIIINewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MnuRptNFormXXIV;
        private System.Windows.Forms.ToolStripStatusLabel toolStripServer;
        private System.Windows.Forms.ToolStripMenuItem letterHeadMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem whatsNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shortCutKeysToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importFromTallyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem entryTaxToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem registerationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem returnDetailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form1NewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form1ConsolidatedOldToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form1ConsolidatedNewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem commodityMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem form12ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form25ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form27ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form29ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form31ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form32ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form34ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem form24CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salePurchaseRegisterExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customerSupplierExcelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backUpReminderAlertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contractorMasterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem guidLiensForEFillingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forCSTReturnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forForm24ReturnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tDSDepositedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contractorworksContractAwardedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelTemplateBusyImportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesRegisterLocalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem salesRegisterInterstateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseRegisterLocalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem purchaseRegisterInterstateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MnuMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSelClient = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPeriodDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSelectPrd = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuConstDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.commodityMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCommDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuCustomerList = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSuppList = new System.Windows.Forms.ToolStripMenuItem();
            this.contractorMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remarkMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.letterHeadMasterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSalesReg = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSalesLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuSalesInterState = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPurchaseReg = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPurchaseLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuPurchaseInterState = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuSaleRetReg = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseReturnRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCreditNote = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuReturnDtl = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuDetailDec = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuQtanDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuComRetAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuChallan = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuVATDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuCSTDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.entryTaxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.returnDetailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tDSDepositedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuReturnMIS = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAuditMis = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuAuditReport = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuNAdtRpt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.undertakingFromSuretyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importFromTallyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRptFormVIII = new System.Windows.Forms.ToolStripMenuItem();
            this.formAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formXXIIINewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRptFormXXIII = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuRptFormI = new System.Windows.Forms.ToolStripMenuItem();
            this.fToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form1NewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form1ConsolidatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form1ConsolidatedOldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form1ConsolidatedNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuRptFormXXIV = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRptNFormXXIV = new System.Windows.Forms.ToolStripMenuItem();
            this.formXXIVConsolidatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuRptFormXXIVA = new System.Windows.Forms.ToolStripMenuItem();
            this.formXXIVAConsolidatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuRptFormXXVI = new System.Windows.Forms.ToolStripMenuItem();
            this.formXXVIConsolidatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.formXXVIAToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.formXXVAConsolidatedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.formIVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuRptFormVAT = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRptFormCST = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MnuRptFormBlnkForms = new System.Windows.Forms.ToolStripMenuItem();
            this.formVIIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formVIIGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRptblnkFormXXIII = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRptblnkFormXXIV = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRptblnkFormXXIVA = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRptblnkFormXXVI = new System.Windows.Forms.ToolStripMenuItem();
            this.formXXVIAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.formIToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.formAToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.form12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form24CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form25ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form27ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form29ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form31ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form32ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.form34ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuEFiling = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuFormeFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuLibrary = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.calculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.excelTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salePurchaseRegisterExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerSupplierExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contractorworksContractAwardedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelTemplateBusyImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesRegisterLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesRegisterInterstateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseRegisterLocalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseRegisterInterstateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kDKWordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataCompactRepairToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageBoardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backUpReminderAlertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuHelpTopic = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuHelpMail = new System.Windows.Forms.ToolStripMenuItem();
            this.whatsNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortCutKeysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MnuHelpAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.guidLiensForEFillingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forCSTReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forForm24ReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TBSClientMaster = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TBSSalePurchasesummary = new System.Windows.Forms.ToolStripButton();
            this.TBSVATDetail = new System.Windows.Forms.ToolStripButton();
            this.TBSCSTDetail = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.TBSVAT = new System.Windows.Forms.ToolStripButton();
            this.TBSCST = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.TBSEfile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.TBSHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.TBSExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsClientName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsFYear = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsPeriod = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsDealerType = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripServer = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsRegistration = new System.Windows.Forms.ToolStripStatusLabel();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuMaster,
            this.MnuTransactions,
            this.MnuReports,
            this.MnuEFiling,
            this.MnuLibrary,
            this.MnuTools,
            this.MnuHelp,
            this.exitToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(913, 23);
            this.menuStrip1.TabIndex = 14;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MnuMaster
            // 
            this.MnuMaster.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuCMaster,
            this.MnuSelClient,
            this.MnuPeriodDetail,
            this.MnuSelectPrd,
            this.MnuConstDetail,
            this.commodityMasterToolStripMenuItem,
            this.MnuCommDetail,
            this.toolStripSeparator1,
            this.MnuCustomerList,
            this.MnuSuppList,
            this.contractorMasterToolStripMenuItem,
            this.remarkMasterToolStripMenuItem,
            this.letterHeadMasterToolStripMenuItem,
            this.MnuExit});
            this.MnuMaster.Name = "MnuMaster";
            this.MnuMaster.Size = new System.Drawing.Size(55, 19);
            this.MnuMaster.Text = "&Master";
            // 
            // MnuCMaster
            // 
            this.MnuCMaster.Image = global::CYLAVIK.Properties.Resources.ClientMaster;
            this.MnuCMaster.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.MnuCMaster.Name = "MnuCMaster";
            this.MnuCMaster.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.MnuCMaster.Size = new System.Drawing.Size(244, 22);
            this.MnuCMaster.Text = "Client Information";
            this.MnuCMaster.Click += new System.EventHandler(this.MnuCMaster_Click);
            // 
            // MnuSelClient
            // 
            this.MnuSelClient.Name = "MnuSelClient";
            this.MnuSelClient.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.MnuSelClient.Size = new System.Drawing.Size(244, 22);
            this.MnuSelClient.Text = "Select Client";
            this.MnuSelClient.Click += new System.EventHandler(this.MnuSelClient_Click);
            // 
            // MnuPeriodDetail
            // 
            this.MnuPeriodDetail.Name = "MnuPeriodDetail";
            this.MnuPeriodDetail.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control)));
            this.MnuPeriodDetail.Size = new System.Drawing.Size(244, 22);
            this.MnuPeriodDetail.Text = "Period Detail";
            this.MnuPeriodDetail.Click += new System.EventHandler(this.MnuPeriodDetail_Click);
            // 
            // MnuSelectPrd
            // 
            this.MnuSelectPrd.Name = "MnuSelectPrd";
            this.MnuSelectPrd.ShortcutKeys = System.Windows.Forms.Keys.F9;
            this.MnuSelectPrd.Size = new System.Drawing.Size(244, 22);
            this.MnuSelectPrd.Text = "Select Period";
            this.MnuSelectPrd.Click += new System.EventHandler(this.MnuSelectPrd_Click);
            // 
            // MnuConstDetail
            // 
            this.MnuConstDetail.Name = "MnuConstDetail";
            this.MnuConstDetail.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Control)));
            this.MnuConstDetail.Size = new System.Drawing.Size(244, 22);
            this.MnuConstDetail.Text = "Consultant Information";
            this.MnuConstDetail.Click += new System.EventHandler(this.MnuConstDetail_Click);
            // 
            // commodityMasterToolStripMenuItem
            // 
            this.commodityMasterToolStripMenuItem.Name = "commodityMasterToolStripMenuItem";
            this.commodityMasterToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.commodityMasterToolStripMenuItem.Text = "Commodity Master";
            this.commodityMasterToolStripMenuItem.Click += new System.EventHandler(this.commodityMasterToolStripMenuItem_Click);
            // 
            // MnuCommDetail
            // 
            this.MnuCommDetail.Name = "MnuCommDetail";
            this.MnuCommDetail.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
            this.MnuCommDetail.Size = new System.Drawing.Size(244, 22);
            this.MnuCommDetail.Text = "Commodity Detail";
            this.MnuCommDetail.Click += new System.EventHandler(this.MnuCommDetail_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(241, 6);
            // 
            // MnuCustomerList
            // 
            this.MnuCustomerList.Name = "MnuCustomerList";
            this.MnuCustomerList.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.MnuCustomerList.Size = new System.Drawing.Size(244, 22);
            this.MnuCustomerList.Text = "Customer List";
            this.MnuCustomerList.Click += new System.EventHandler(this.MnuReg_Click);
            // 
            // MnuSuppList
            // 
            this.MnuSuppList.Name = "MnuSuppList";
            this.MnuSuppList.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.MnuSuppList.Size = new System.Drawing.Size(244, 22);
            this.MnuSuppList.Text = "Supplier List";
            this.MnuSuppList.Click += new System.EventHandler(this.MnuSuppList_Click);
            // 
            // contractorMasterToolStripMenuItem
            // 
            this.contractorMasterToolStripMenuItem.Name = "contractorMasterToolStripMenuItem";
            this.contractorMasterToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.contractorMasterToolStripMenuItem.Text = "Contract Master";
            this.contractorMasterToolStripMenuItem.Click += new System.EventHandler(this.contractorMasterToolStripMenuItem_Click);
            // 
            // remarkMasterToolStripMenuItem
            // 
            this.remarkMasterToolStripMenuItem.Name = "remarkMasterToolStripMenuItem";
            this.remarkMasterToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.remarkMasterToolStripMenuItem.Text = "Remark Master";
            this.remarkMasterToolStripMenuItem.Click += new System.EventHandler(this.remarkMasterToolStripMenuItem_Click);
            // 
            // letterHeadMasterToolStripMenuItem
            // 
            this.letterHeadMasterToolStripMenuItem.Name = "letterHeadMasterToolStripMenuItem";
            this.letterHeadMasterToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
            this.letterHeadMasterToolStripMenuItem.Text = "Letter Head Master";
            this.letterHeadMasterToolStripMenuItem.Click += new System.EventHandler(this.letterHeadMasterToolStripMenuItem_Click);
            // 
            // MnuExit
            // 
            this.MnuExit.Image = global::CYLAVIK.Properties.Resources.Exit;
            this.MnuExit.Name = "MnuExit";
            this.MnuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.MnuExit.Size = new System.Drawing.Size(244, 22);
            this.MnuExit.Text = "Exit";
            this.MnuExit.Click += new System.EventHandler(this.MnuExit_Click);
            // 
            // MnuTransactions
            // 
            this.MnuTransactions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSalesReg,
            this.MnuPurchaseReg,
            this.toolStripSeparator6,
            this.MnuSaleRetReg,
            this.purchaseReturnRegisterToolStripMenuItem,
            this.MnuCreditNote,
            this.MnuReturnDtl,
            this.MnuDetailDec,
            this.MnuQtanDetail,
            this.toolStripSeparator3,
            this.MnuComRetAccount,
            this.MnuChallan,
            this.entryTaxToolStripMenuItem,
            this.tDSDepositedToolStripMenuItem,
            this.MnuReturnMIS,
            this.MnuAuditMis,
            this.MnuAuditReport,
            this.MnuNAdtRpt,
            this.toolStripSeparator19,
            this.undertakingFromSuretyToolStripMenuItem,
            this.importFromTallyToolStripMenuItem});
            this.MnuTransactions.Name = "MnuTransactions";
            this.MnuTransactions.Size = new System.Drawing.Size(81, 19);
            this.MnuTransactions.Text = "&Transaction";
            // 
            // MnuSalesReg
            // 
            this.MnuSalesReg.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuSalesLocal,
            this.MnuSalesInterState});
            this.MnuSalesReg.Name = "MnuSalesReg";
            this.MnuSalesReg.Size = new System.Drawing.Size(252, 22);
            this.MnuSalesReg.Text = "Sales Register";
            // 
            // MnuSalesLocal
            // 
            this.MnuSalesLocal.Image = global::CYLAVIK.Properties.Resources.salepu;
            this.MnuSalesLocal.Name = "MnuSalesLocal";
            this.MnuSalesLocal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)));
            this.MnuSalesLocal.Size = new System.Drawing.Size(174, 22);
            this.MnuSalesLocal.Text = "Local";
            this.MnuSalesLocal.Click += new System.EventHandler(this.localToolStripMenuItem_Click);
            // 
            // MnuSalesInterState
            // 
            this.MnuSalesInterState.Name = "MnuSalesInterState";
            this.MnuSalesInterState.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift)));
            this.MnuSalesInterState.Size = new System.Drawing.Size(174, 22);
            this.MnuSalesInterState.Text = "Interstate";
            this.MnuSalesInterState.Click += new System.EventHandler(this.interstateToolStripMenuItem_Click);
            // 
            // MnuPurchaseReg
            // 
            this.MnuPurchaseReg.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuPurchaseLocal,
            this.MnuPurchaseInterState});
            this.MnuPurchaseReg.Name = "MnuPurchaseReg";
            this.MnuPurchaseReg.Size = new System.Drawing.Size(252, 22);
            this.MnuPurchaseReg.Text = "Purchase Register";
            // 
            // MnuPurchaseLocal
            // 
            this.MnuPurchaseLocal.Image = global::CYLAVIK.Properties.Resources.VATCST;
            this.MnuPurchaseLocal.Name = "MnuPurchaseLocal";
            this.MnuPurchaseLocal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift)));
            this.MnuPurchaseLocal.Size = new System.Drawing.Size(174, 22);
            this.MnuPurchaseLocal.Text = "Local";
            this.MnuPurchaseLocal.Click += new System.EventHandler(this.localToolStripMenuItem1_Click);
            // 
            // MnuPurchaseInterState
            // 
            this.MnuPurchaseInterState.Name = "MnuPurchaseInterState";
            this.MnuPurchaseInterState.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift)));
            this.MnuPurchaseInterState.Size = new System.Drawing.Size(174, 22);
            this.MnuPurchaseInterState.Text = "Interstate";
            this.MnuPurchaseInterState.Click += new System.EventHandler(this.interstateToolStripMenuItem1_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(249, 6);
            // 
            // MnuSaleRetReg
            // 
            this.MnuSaleRetReg.Name = "MnuSaleRetReg";
            this.MnuSaleRetReg.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift)));
            this.MnuSaleRetReg.Size = new System.Drawing.Size(252, 22);
            this.MnuSaleRetReg.Text = "Sales Return Register";
            this.MnuSaleRetReg.Click += new System.EventHandler(this.MnuSaleRetReg_Click);
            // 
            // purchaseReturnRegisterToolStripMenuItem
            // 
            this.purchaseReturnRegisterToolStripMenuItem.Name = "purchaseReturnRegisterToolStripMenuItem";
            this.purchaseReturnRegisterToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.purchaseReturnRegisterToolStripMenuItem.Text = "Purchase Return Register";
            this.purchaseReturnRegisterToolStripMenuItem.Click += new System.EventHandler(this.purchaseReturnRegisterToolStripMenuItem_Click);
            // 
            // MnuCreditNote
            // 
            this.MnuCreditNote.Name = "MnuCreditNote";
            this.MnuCreditNote.Size = new System.Drawing.Size(252, 22);
            this.MnuCreditNote.Text = "Credit Note Issue Register";
            this.MnuCreditNote.Click += new System.EventHandler(this.MnuCreditNote_Click);
            // 
            // MnuReturnDtl
            // 
            this.MnuReturnDtl.Image = global::CYLAVIK.Properties.Resources.CSTDetail;
            this.MnuReturnDtl.Name = "MnuReturnDtl";
            this.MnuReturnDtl.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
            this.MnuReturnDtl.Size = new System.Drawing.Size(252, 22);
            this.MnuReturnDtl.Text = "Return Detail";
            this.MnuReturnDtl.Click += new System.EventHandler(this.MnuReturnDtl_Click);
            // 
            // MnuDetailDec
            // 
            this.MnuDetailDec.Name = "MnuDetailDec";
            this.MnuDetailDec.Size = new System.Drawing.Size(252, 22);
            this.MnuDetailDec.Text = "Detail of Declaration Form";
            this.MnuDetailDec.Click += new System.EventHandler(this.MnuDetailDec_Click);
            // 
            // MnuQtanDetail
            // 
            this.MnuQtanDetail.Name = "MnuQtanDetail";
            this.MnuQtanDetail.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Control)));
            this.MnuQtanDetail.Size = new System.Drawing.Size(252, 22);
            this.MnuQtanDetail.Text = "Quantitative Detail";
            this.MnuQtanDetail.Click += new System.EventHandler(this.MnuQtanDetail_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(249, 6);
            // 
            // MnuComRetAccount
            // 
            this.MnuComRetAccount.Name = "MnuComRetAccount";
            this.MnuComRetAccount.Size = new System.Drawing.Size(252, 22);
            this.MnuComRetAccount.Text = "Comparison of Return && Account";
            this.MnuComRetAccount.Click += new System.EventHandler(this.MnuComRetAccount_Click);
            // 
            // MnuChallan
            // 
            this.MnuChallan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuVATDetail,
            this.MnuCSTDetail});
            this.MnuChallan.Name = "MnuChallan";
            this.MnuChallan.Size = new System.Drawing.Size(252, 22);
            this.MnuChallan.Text = "Challan";
            // 
            // MnuVATDetail
            // 
            this.MnuVATDetail.Image = global::CYLAVIK.Properties.Resources.VAT;
            this.MnuVATDetail.Name = "MnuVATDetail";
            this.MnuVATDetail.ShortcutKeys = System.Windows.Forms.Keys.F7;
            this.MnuVATDetail.Size = new System.Drawing.Size(148, 22);
            this.MnuVATDetail.Text = "VAT Detail";
            this.MnuVATDetail.Click += new System.EventHandler(this.MnuVATDetail_Click);
            // 
            // MnuCSTDetail
            // 
            this.MnuCSTDetail.Image = global::CYLAVIK.Properties.Resources.cst;
            this.MnuCSTDetail.Name = "MnuCSTDetail";
            this.MnuCSTDetail.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.MnuCSTDetail.Size = new System.Drawing.Size(148, 22);
            this.MnuCSTDetail.Text = "CST Detail";
            this.MnuCSTDetail.Click += new System.EventHandler(this.MnuCSTDetail_Click);
            // 
            // entryTaxToolStripMenuItem
            // 
            this.entryTaxToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.registerationToolStripMenuItem,
            this.returnDetailToolStripMenuItem});
            this.entryTaxToolStripMenuItem.Name = "entryTaxToolStripMenuItem";
            this.entryTaxToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.entryTaxToolStripMenuItem.Text = "Entry Tax";
            // 
            // registerationToolStripMenuItem
            // 
            this.registerationToolStripMenuItem.Name = "registerationToolStripMenuItem";
            this.registerationToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.registerationToolStripMenuItem.Text = "Registration";
            this.registerationToolStripMenuItem.Click += new System.EventHandler(this.registerationToolStripMenuItem_Click);
            // 
            // returnDetailToolStripMenuItem
            // 
            this.returnDetailToolStripMenuItem.Name = "returnDetailToolStripMenuItem";
            this.returnDetailToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.returnDetailToolStripMenuItem.Text = "Return Detail";
            this.returnDetailToolStripMenuItem.Click += new System.EventHandler(this.returnDetailToolStripMenuItem_Click);
            // 
            // tDSDepositedToolStripMenuItem
            // 
            this.tDSDepositedToolStripMenuItem.Name = "tDSDepositedToolStripMenuItem";
            this.tDSDepositedToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.tDSDepositedToolStripMenuItem.Text = "TDS Details";
            this.tDSDepositedToolStripMenuItem.Click += new System.EventHandler(this.tDSDepositedToolStripMenuItem_Click);
            // 
            // MnuReturnMIS
            // 
            this.MnuReturnMIS.Name = "MnuReturnMIS";
            this.MnuReturnMIS.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control)));
            this.MnuReturnMIS.Size = new System.Drawing.Size(252, 22);
            this.MnuReturnMIS.Text = "Return MIS";
            this.MnuReturnMIS.Click += new System.EventHandler(this.MnuReturnMIS_Click);
            // 
            // MnuAuditMis
            // 
            this.MnuAuditMis.Name = "MnuAuditMis";
            this.MnuAuditMis.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Control)));
            this.MnuAuditMis.Size = new System.Drawing.Size(252, 22);
            this.MnuAuditMis.Text = "Audit MIS";
            this.MnuAuditMis.Click += new System.EventHandler(this.MnuAuditMis_Click);
            // 
            // MnuAuditReport
            // 
            this.MnuAuditReport.Name = "MnuAuditReport";
            this.MnuAuditReport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.MnuAuditReport.Size = new System.Drawing.Size(252, 22);
            this.MnuAuditReport.Text = "Audit Report";
            this.MnuAuditReport.Click += new System.EventHandler(this.MnuAuditReport_Click);
            // 
            // MnuNAdtRpt
            // 
            this.MnuNAdtRpt.Name = "MnuNAdtRpt";
            this.MnuNAdtRpt.Size = new System.Drawing.Size(252, 22);
            this.MnuNAdtRpt.Text = "New Audit Report";
            this.MnuNAdtRpt.Click += new System.EventHandler(this.MnuNAdtRpt_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(249, 6);
            // 
            // undertakingFromSuretyToolStripMenuItem
            // 
            this.undertakingFromSuretyToolStripMenuItem.Name = "undertakingFromSuretyToolStripMenuItem";
            this.undertakingFromSuretyToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.undertakingFromSuretyToolStripMenuItem.Text = "Undertaking From Surety"; 
            this.undertakingFromSuretyToolStripMenuItem.Click += new System.EventHandler(this.undertakingFromSuretyToolStripMenuItem_Click);
            // 
            // importFromTallyToolStripMenuItem
            // 
            this.importFromTallyToolStripMenuItem.Name = "importFromTallyToolStripMenuItem";
            this.importFromTallyToolStripMenuItem.Size = new System.Drawing.Size(252, 22);
            this.importFromTallyToolStripMenuItem.Text = "Import From Tally";
            this.importFromTallyToolStripMenuItem.Click += new System.EventHandler(this.importFromTallyToolStripMenuItem_Click);
            // 
            // MnuReports
            // 
            this.MnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.MnuRptFormBlnkForms});
            this.MnuReports.Name = "MnuReports";
            this.MnuReports.Size = new System.Drawing.Size(59, 19);
            this.MnuReports.Text = "Reports";
            this.MnuReports.Click += new System.EventHandler(this.MnuReports_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuRptFormVIII,
            this.formAToolStripMenuItem,
            this.formXXIIINewToolStripMenuItem,
            this.MnuRptFormXXIII,
            this.toolStripSeparator5,
            this.MnuRptFormI,
            this.form1ConsolidatedToolStripMenuItem,
            this.toolStripSeparator14,
            this.MnuRptFormXXIV,
            this.MnuRptNFormXXIV,
            this.toolStripMenuItem1,
            this.formXXIVConsolidatedToolStripMenuItem,
            this.toolStripSeparator15,
            this.MnuRptFormXXIVA,
            this.formXXIVAConsolidatedToolStripMenuItem,
            this.toolStripSeparator16,
            this.MnuRptFormXXVI,
            this.formXXVIConsolidatedToolStripMenuItem,
            this.toolStripSeparator17,
            this.formXXVIAToolStripMenuItem1,
            this.formXXVAConsolidatedToolStripMenuItem,
            this.toolStripSeparator20,
            this.formIVToolStripMenuItem,
            this.toolStripSeparator18,
            this.MnuRptFormVAT,
            this.MnuRptFormCST,
            this.toolStripSeparator4});
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem3.Text = "Filled Forms";
            // 
            // MnuRptFormVIII
            // 
            this.MnuRptFormVIII.Name = "MnuRptFormVIII";
            this.MnuRptFormVIII.Size = new System.Drawing.Size(262, 22);
            this.MnuRptFormVIII.Text = "Form  VII";
            this.MnuRptFormVIII.Click += new System.EventHandler(this.MnuRptFormVIII_Click);
            // 
            // formAToolStripMenuItem
            // 
            this.formAToolStripMenuItem.Name = "formAToolStripMenuItem";
            this.formAToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.formAToolStripMenuItem.Text = "Form A";
            this.formAToolStripMenuItem.Click += new System.EventHandler(this.formAToolStripMenuItem_Click);
            // 
            // formXXIIINewToolStripMenuItem
            // 
            this.formXXIIINewToolStripMenuItem.Name = "formXXIIINewToolStripMenuItem";
            this.formXXIIINewToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.formXXIIINewToolStripMenuItem.Text = "Form XXIII (New)";
            this.formXXIIINewToolStripMenuItem.Click += new System.EventHandler(this.formXXIIINewToolStripMenuItem_Click);
            // 
            // MnuRptFormXXIII
            // 
            this.MnuRptFormXXIII.Name = "MnuRptFormXXIII";
            this.MnuRptFormXXIII.Size = new System.Drawing.Size(262, 22);
            this.MnuRptFormXXIII.Text = "Form XXIII";
            this.MnuRptFormXXIII.Click += new System.EventHandler(this.MnuRptFormXXIII_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(259, 6);
            // 
            // MnuRptFormI
            // 
            this.MnuRptFormI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fToolStripMenuItem,
            this.form1NewToolStripMenuItem});
            this.MnuRptFormI.Name = "MnuRptFormI";
            this.MnuRptFormI.Size = new System.Drawing.Size(262, 22);
            this.MnuRptFormI.Text = "Form 1";
            this.MnuRptFormI.Click += new System.EventHandler(this.MnuRptFormI_Click);
            // 
            // fToolStripMenuItem
            // 
            this.fToolStripMenuItem.Name = "fToolStripMenuItem";
            this.fToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.fToolStripMenuItem.Text = "Form 1(Old)";
            this.fToolStripMenuItem.Click += new System.EventHandler(this.fToolStripMenuItem_Click);
            // 
            // form1NewToolStripMenuItem
            // 
            this.form1NewToolStripMenuItem.Name = "form1NewToolStripMenuItem";
            this.form1NewToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.form1NewToolStripMenuItem.Text = "Form 1(New)";
            this.form1NewToolStripMenuItem.Click += new System.EventHandler(this.form1NewToolStripMenuItem_Click);
            // 
            // form1ConsolidatedToolStripMenuItem
            // 
            this.form1ConsolidatedToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.form1ConsolidatedOldToolStripMenuItem,
            this.form1ConsolidatedNewToolStripMenuItem});
            this.form1ConsolidatedToolStripMenuItem.Name = "form1ConsolidatedToolStripMenuItem";
            this.form1ConsolidatedToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.form1ConsolidatedToolStripMenuItem.Text = "Form 1 Consolidated";
            this.form1ConsolidatedToolStripMenuItem.Click += new System.EventHandler(this.form1ConsolidatedToolStripMenuItem_Click);
            // 
            // form1ConsolidatedOldToolStripMenuItem
            // 
            this.form1ConsolidatedOldToolStripMenuItem.Name = "form1ConsolidatedOldToolStripMenuItem";
            this.form1ConsolidatedOldToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.form1ConsolidatedOldToolStripMenuItem.Text = "Form 1 Consolidated(Old)";
            this.form1ConsolidatedOldToolStripMenuItem.Click += new System.EventHandler(this.form1ConsolidatedOldToolStripMenuItem_Click);
            // 
            // form1ConsolidatedNewToolStripMenuItem
            // 
            this.form1ConsolidatedNewToolStripMenuItem.Name = "form1ConsolidatedNewToolStripMenuItem";
            this.form1ConsolidatedNewToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.form1ConsolidatedNewToolStripMenuItem.Text = "Form 1 Consolidated (New)";
            this.form1ConsolidatedNewToolStripMenuItem.Click += new System.EventHandler(this.form1ConsolidatedNewToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(259, 6);
            // 
            // MnuRptFormXXIV
            // 
            this.MnuRptFormXXIV.Name = "MnuRptFormXXIV";
            this.MnuRptFormXXIV.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.MnuRptFormXXIV.Size = new System.Drawing.Size(262, 22);
            this.MnuRptFormXXIV.Text = "Form XXIV";
            this.MnuRptFormXXIV.Click += new System.EventHandler(this.MnuRptFormXXIV_Click);
            // 
            // MnuRptNFormXXIV
            // 
            this.MnuRptNFormXXIV.Name = "MnuRptNFormXXIV";
            this.MnuRptNFormXXIV.Size = new System.Drawing.Size(262, 22);
            this.MnuRptNFormXXIV.Text = "Form XXIV (New)";
            this.MnuRptNFormXXIV.Click += new System.EventHandler(this.MnuRptNFormXXIV_Click);
            // 
            // formXXIVConsolidatedToolStripMenuItem
            // 
            this.formXXIVConsolidatedToolStripMenuItem.Name = "formXXIVConsolidatedToolStripMenuItem";
            this.formXXIVConsolidatedToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.formXXIVConsolidatedToolStripMenuItem.Text = "Form XXIV Consolidated";
            this.formXXIVConsolidatedToolStripMenuItem.Click += new System.EventHandler(this.formXXIVConsolidatedToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(259, 6);
            // 
            // MnuRptFormXXIVA
            // 
            this.MnuRptFormXXIVA.Name = "MnuRptFormXXIVA";
            this.MnuRptFormXXIVA.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.MnuRptFormXXIVA.Size = new System.Drawing.Size(262, 22);
            this.MnuRptFormXXIVA.Text = "Form XXIV A";
            this.MnuRptFormXXIVA.Click += new System.EventHandler(this.MnuRptFormXXIVA_Click);
            // 
            // formXXIVAConsolidatedToolStripMenuItem
            // 
            this.formXXIVAConsolidatedToolStripMenuItem.Name = "formXXIVAConsolidatedToolStripMenuItem";
            this.formXXIVAConsolidatedToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.formXXIVAConsolidatedToolStripMenuItem.Text = "Form XXIV A Consolidated";
            this.formXXIVAConsolidatedToolStripMenuItem.Click += new System.EventHandler(this.formXXIVAConsolidatedToolStripMenuItem_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(259, 6);
            // 
            // MnuRptFormXXVI
            // 
            this.MnuRptFormXXVI.Name = "MnuRptFormXXVI";
            this.MnuRptFormXXVI.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.MnuRptFormXXVI.Size = new System.Drawing.Size(262, 22);
            this.MnuRptFormXXVI.Text = "Form XXVI";
            this.MnuRptFormXXVI.Click += new System.EventHandler(this.MnuRptFormXXVI_Click);
            // 
            // formXXVIConsolidatedToolStripMenuItem
            // 
            this.formXXVIConsolidatedToolStripMenuItem.Name = "formXXVIConsolidatedToolStripMenuItem";
            this.formXXVIConsolidatedToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.formXXVIConsolidatedToolStripMenuItem.Text = "Form XXVI Consolidated";
            this.formXXVIConsolidatedToolStripMenuItem.Click += new System.EventHandler(this.formXXVIConsolidatedToolStripMenuItem_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(259, 6);
            // 
            // formXXVIAToolStripMenuItem1
            // 
            this.formXXVIAToolStripMenuItem1.Name = "formXXVIAToolStripMenuItem1";
            this.formXXVIAToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.formXXVIAToolStripMenuItem1.Size = new System.Drawing.Size(262, 22);
            this.formXXVIAToolStripMenuItem1.Text = "Form XXVI A";
            this.formXXVIAToolStripMenuItem1.Click += new System.EventHandler(this.formXXVIAToolStripMenuItem1_Click);
            // 
            // formXXVAConsolidatedToolStripMenuItem
            // 
            this.formXXVAConsolidatedToolStripMenuItem.Name = "formXXVAConsolidatedToolStripMenuItem";
            this.formXXVAConsolidatedToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.formXXVAConsolidatedToolStripMenuItem.Text = "Form XXVI A Consolidated";
            this.formXXVAConsolidatedToolStripMenuItem.Click += new System.EventHandler(this.formXXVAConsolidatedToolStripMenuItem_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(259, 6);
            // 
            // formIVToolStripMenuItem
            // 
            this.formIVToolStripMenuItem.Name = "formIVToolStripMenuItem";
            this.formIVToolStripMenuItem.Size = new System.Drawing.Size(262, 22);
            this.formIVToolStripMenuItem.Text = "Form IV";
            this.formIVToolStripMenuItem.Click += new System.EventHandler(this.formIVToolStripMenuItem_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(259, 6);
            // 
            // MnuRptFormVAT
            // 
            this.MnuRptFormVAT.Name = "MnuRptFormVAT";
            this.MnuRptFormVAT.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.MnuRptFormVAT.Size = new System.Drawing.Size(262, 22);
            this.MnuRptFormVAT.Text = "Computation of VAT";
            this.MnuRptFormVAT.Click += new System.EventHandler(this.MnuRptFormVAT_Click);
            // 
            // MnuRptFormCST
            // 
            this.MnuRptFormCST.Name = "MnuRptFormCST";
            this.MnuRptFormCST.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.MnuRptFormCST.Size = new System.Drawing.Size(262, 22);
            this.MnuRptFormCST.Text = "Computation of CST";
            this.MnuRptFormCST.Click += new System.EventHandler(this.MnuRptFormCST_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(259, 6);
            // 
            // MnuRptFormBlnkForms
            // 
            this.MnuRptFormBlnkForms.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.formVIIToolStripMenuItem,
            this.formVIIGToolStripMenuItem,
            this.MnuRptblnkFormXXIII,
            this.MnuRptblnkFormXXIV,
            this.MnuRptblnkFormXXIVA,
            this.MnuRptblnkFormXXVI,
            this.formXXVIAToolStripMenuItem,
            this.toolStripMenuItem2,
            this.formIToolStripMenuItem1,
            this.formAToolStripMenuItem1,
            this.form12ToolStripMenuItem,
            this.form24CToolStripMenuItem,
            this.form25ToolStripMenuItem,
            this.form27ToolStripMenuItem,
            this.form29ToolStripMenuItem,
            this.form31ToolStripMenuItem,
            this.form32ToolStripMenuItem,
            this.form34ToolStripMenuItem});
            this.MnuRptFormBlnkForms.Image = global::CYLAVIK.Properties.Resources.image029;
            this.MnuRptFormBlnkForms.Name = "MnuRptFormBlnkForms";
            this.MnuRptFormBlnkForms.Size = new System.Drawing.Size(152, 22);
            this.MnuRptFormBlnkForms.Text = "Blank Forms";
            // 
            // formVIIToolStripMenuItem
            // 
            this.formVIIToolStripMenuItem.Name = "formVIIToolStripMenuItem";
            this.formVIIToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.formVIIToolStripMenuItem.Text = "Form VII";
            this.formVIIToolStripMenuItem.Click += new System.EventHandler(this.formVIIToolStripMenuItem_Click);
            // 
            // formVIIGToolStripMenuItem
            // 
            this.formVIIGToolStripMenuItem.Name = "formVIIGToolStripMenuItem";
            this.formVIIGToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.formVIIGToolStripMenuItem.Text = "Form VII G";
            this.formVIIGToolStripMenuItem.Click += new System.EventHandler(this.formVIIGToolStripMenuItem_Click);
            // 
            // MnuRptblnkFormXXIII
            // 
            this.MnuRptblnkFormXXIII.Name = "MnuRptblnkFormXXIII";
            this.MnuRptblnkFormXXIII.Size = new System.Drawing.Size(163, 22);
            this.MnuRptblnkFormXXIII.Text = "Form XXIII";
            this.MnuRptblnkFormXXIII.Click += new System.EventHandler(this.MnuRptblnkFormXXIII_Click);
            // 
            // MnuRptblnkFormXXIV
            // 
            this.MnuRptblnkFormXXIV.Name = "MnuRptblnkFormXXIV";
            this.MnuRptblnkFormXXIV.Size = new System.Drawing.Size(163, 22);
            this.MnuRptblnkFormXXIV.Text = "Form XXIV";
            this.MnuRptblnkFormXXIV.Click += new System.EventHandler(this.MnuRptblnkFormXXIV_Click);
            // 
            // MnuRptblnkFormXXIVA
            // 
            this.MnuRptblnkFormXXIVA.Name = "MnuRptblnkFormXXIVA";
            this.MnuRptblnkFormXXIVA.Size = new System.Drawing.Size(163, 22);
            this.MnuRptblnkFormXXIVA.Text = "Form XXIV A";
            this.MnuRptblnkFormXXIVA.Click += new System.EventHandler(this.MnuRptblnkFormXXIVA_Click);
            // 
            // MnuRptblnkFormXXVI
            // 
            this.MnuRptblnkFormXXVI.Name = "MnuRptblnkFormXXVI";
            this.MnuRptblnkFormXXVI.Size = new System.Drawing.Size(163, 22);
            this.MnuRptblnkFormXXVI.Text = "Form XXVI";
            this.MnuRptblnkFormXXVI.Click += new System.EventHandler(this.MnuRptblnkFormXXVI_Click);
            // 
            // formXXVIAToolStripMenuItem
            // 
            this.formXXVIAToolStripMenuItem.Name = "formXXVIAToolStripMenuItem";
            this.formXXVIAToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.formXXVIAToolStripMenuItem.Text = "Form XXVI A";
            this.formXXVIAToolStripMenuItem.Click += new System.EventHandler(this.formXXVIAToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem2.Text = "Form XXIV(NEW)";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // formIToolStripMenuItem1
            // 
            this.formIToolStripMenuItem1.Name = "formIToolStripMenuItem1";
            this.formIToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.formIToolStripMenuItem1.Text = "Form I";
            this.formIToolStripMenuItem1.Click += new System.EventHandler(this.formIToolStripMenuItem1_Click);
            // 
            // formAToolStripMenuItem1
            // 
            this.formAToolStripMenuItem1.Name = "formAToolStripMenuItem1";
            this.formAToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.formAToolStripMenuItem1.Text = "Form A";
            this.formAToolStripMenuItem1.Click += new System.EventHandler(this.formAToolStripMenuItem1_Click);
            // 
            // form12ToolStripMenuItem
            // 
            this.form12ToolStripMenuItem.Name = "form12ToolStripMenuItem";
            this.form12ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.form12ToolStripMenuItem.Text = "Form 12";
            this.form12ToolStripMenuItem.Click += new System.EventHandler(this.form12ToolStripMenuItem_Click);
            // 
            // form24CToolStripMenuItem
            // 
            this.form24CToolStripMenuItem.Name = "form24CToolStripMenuItem";
            this.form24CToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.form24CToolStripMenuItem.Text = "Form 24 C";
            this.form24CToolStripMenuItem.Click += new System.EventHandler(this.form24CToolStripMenuItem_Click);
            // 
            // form25ToolStripMenuItem
            // 
            this.form25ToolStripMenuItem.Name = "form25ToolStripMenuItem";
            this.form25ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.form25ToolStripMenuItem.Text = "Form 25";
            this.form25ToolStripMenuItem.Click += new System.EventHandler(this.form25ToolStripMenuItem_Click);
            // 
            // form27ToolStripMenuItem
            // 
            this.form27ToolStripMenuItem.Name = "form27ToolStripMenuItem";
            this.form27ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.form27ToolStripMenuItem.Text = "Form 27";
            this.form27ToolStripMenuItem.Click += new System.EventHandler(this.form27ToolStripMenuItem_Click);
            // 
            // form29ToolStripMenuItem
            // 
            this.form29ToolStripMenuItem.Name = "form29ToolStripMenuItem";
            this.form29ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.form29ToolStripMenuItem.Text = "Form 29";
            this.form29ToolStripMenuItem.Click += new System.EventHandler(this.form29ToolStripMenuItem_Click);
            // 
            // form31ToolStripMenuItem
            // 
            this.form31ToolStripMenuItem.Name = "form31ToolStripMenuItem";
            this.form31ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.form31ToolStripMenuItem.Text = "Form 31";
            this.form31ToolStripMenuItem.Click += new System.EventHandler(this.form31ToolStripMenuItem_Click);
            // 
            // form32ToolStripMenuItem
            // 
            this.form32ToolStripMenuItem.Name = "form32ToolStripMenuItem";
            this.form32ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.form32ToolStripMenuItem.Text = "Form 32";
            this.form32ToolStripMenuItem.Click += new System.EventHandler(this.form32ToolStripMenuItem_Click);
            // 
            // form34ToolStripMenuItem
            // 
            this.form34ToolStripMenuItem.Name = "form34ToolStripMenuItem";
            this.form34ToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.form34ToolStripMenuItem.Text = "Form 34";
            this.form34ToolStripMenuItem.Click += new System.EventHandler(this.form34ToolStripMenuItem_Click);
            // 
            // MnuEFiling
            // 
            this.MnuEFiling.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuFormeFile});
            this.MnuEFiling.Name = "MnuEFiling";
            this.MnuEFiling.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
            this.MnuEFiling.Size = new System.Drawing.Size(59, 19);
            this.MnuEFiling.Text = "&e-Filing";
            this.MnuEFiling.Click += new System.EventHandler(this.MnuEFiling_Click);
            // 
            // MnuFormeFile
            // 
            this.MnuFormeFile.Image = global::CYLAVIK.Properties.Resources.eIcon;
            this.MnuFormeFile.Name = "MnuFormeFile";
            this.MnuFormeFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
            this.MnuFormeFile.Size = new System.Drawing.Size(154, 22);
            this.MnuFormeFile.Text = "e-Filing";
            this.MnuFormeFile.Click += new System.EventHandler(this.MnuFormeFile_Click);
            // 
            // MnuLibrary
            // 
            this.MnuLibrary.Name = "MnuLibrary";
            this.MnuLibrary.Size = new System.Drawing.Size(55, 19);
            this.MnuLibrary.Text = "&Library";
            this.MnuLibrary.Click += new System.EventHandler(this.MnuLibrary_Click);
            // 
            // MnuTools
            // 
            this.MnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuBackup,
            this.MnuRestore,
            this.toolStripSeparator11,
            this.calculatorToolStripMenuItem,
            this.convertToolStripMenuItem,
            this.toolStripSeparator12,
            this.excelTemplateToolStripMenuItem,
            this.excelTemplateBusyImportToolStripMenuItem,
            this.kDKWordToolStripMenuItem,
            this.dataCompactRepairToolStripMenuItem,
            this.messageBoardToolStripMenuItem,
            this.optToolStripMenuItem,
            this.backUpReminderAlertToolStripMenuItem});
            this.MnuTools.Name = "MnuTools";
            this.MnuTools.Size = new System.Drawing.Size(48, 19);
            this.MnuTools.Text = "Tools";
            // 
            // MnuBackup
            // 
            this.MnuBackup.Image = global::CYLAVIK.Properties.Resources.export;
            this.MnuBackup.ImageTransparentColor = System.Drawing.Color.White;
            this.MnuBackup.Name = "MnuBackup";
            this.MnuBackup.Size = new System.Drawing.Size(225, 22);
            this.MnuBackup.Text = "Backup";
            this.MnuBackup.Click += new System.EventHandler(this.MnuBackup_Click);
            // 
            // MnuRestore
            // 
            this.MnuRestore.Image = global::CYLAVIK.Properties.Resources.import;
            this.MnuRestore.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.MnuRestore.Name = "MnuRestore";
            this.MnuRestore.Size = new System.Drawing.Size(225, 22);
            this.MnuRestore.Text = "Restore";
            this.MnuRestore.Click += new System.EventHandler(this.MnuRestore_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(222, 6);
            // 
            // calculatorToolStripMenuItem
            // 
            this.calculatorToolStripMenuItem.Name = "calculatorToolStripMenuItem";
            this.calculatorToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control)));
            this.calculatorToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.calculatorToolStripMenuItem.Text = "Calculator";
            this.calculatorToolStripMenuItem.Click += new System.EventHandler(this.calculatorToolStripMenuItem_Click);
            // 
            // convertToolStripMenuItem
            // 
            this.convertToolStripMenuItem.Image = global::CYLAVIK.Properties.Resources.reset;
            this.convertToolStripMenuItem.Name = "convertToolStripMenuItem";
            this.convertToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Control)));
            this.convertToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.convertToolStripMenuItem.Text = "Converter";
            this.convertToolStripMenuItem.Click += new System.EventHandler(this.convertToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(222, 6);
            // 
            // excelTemplateToolStripMenuItem
            // 
            this.excelTemplateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salePurchaseRegisterExcelToolStripMenuItem,
            this.customerSupplierExcelToolStripMenuItem,
            this.contractorworksContractAwardedToolStripMenuItem});
            this.excelTemplateToolStripMenuItem.Name = "excelTemplateToolStripMenuItem";
            this.excelTemplateToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.excelTemplateToolStripMenuItem.Text = "Excel Template";
            // 
            // salePurchaseRegisterExcelToolStripMenuItem
            // 
            this.salePurchaseRegisterExcelToolStripMenuItem.Name = "salePurchaseRegisterExcelToolStripMenuItem";
            this.salePurchaseRegisterExcelToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.salePurchaseRegisterExcelToolStripMenuItem.Text = "Sale/Purchase Register Excel";
            this.salePurchaseRegisterExcelToolStripMenuItem.Click += new System.EventHandler(this.salePurchaseRegisterExcelToolStripMenuItem_Click);
            // 
            // customerSupplierExcelToolStripMenuItem
            // 
            this.customerSupplierExcelToolStripMenuItem.Name = "customerSupplierExcelToolStripMenuItem";
            this.customerSupplierExcelToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.customerSupplierExcelToolStripMenuItem.Text = "Customer/Supplier Excel";
            this.customerSupplierExcelToolStripMenuItem.Click += new System.EventHandler(this.customerSupplierExcelToolStripMenuItem_Click);
            // 
            // contractorworksContractAwardedToolStripMenuItem
            // 
            this.contractorworksContractAwardedToolStripMenuItem.Name = "contractorworksContractAwardedToolStripMenuItem";
            this.contractorworksContractAwardedToolStripMenuItem.Size = new System.Drawing.Size(266, 22);
            this.contractorworksContractAwardedToolStripMenuItem.Text = "Contractor/works Contract Awarded";
            this.contractorworksContractAwardedToolStripMenuItem.Click += new System.EventHandler(this.contractorworksContractAwardedToolStripMenuItem_Click);
            // 
            // excelTemplateBusyImportToolStripMenuItem
            // 
            this.excelTemplateBusyImportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salesRegisterLocalToolStripMenuItem,
            this.salesRegisterInterstateToolStripMenuItem,
            this.purchaseRegisterLocalToolStripMenuItem,
            this.purchaseRegisterInterstateToolStripMenuItem});
            this.excelTemplateBusyImportToolStripMenuItem.Name = "excelTemplateBusyImportToolStripMenuItem";
            this.excelTemplateBusyImportToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.excelTemplateBusyImportToolStripMenuItem.Text = "Excel Template(Busy Import)";
            // 
            // salesRegisterLocalToolStripMenuItem
            // 
            this.salesRegisterLocalToolStripMenuItem.Name = "salesRegisterLocalToolStripMenuItem";
            this.salesRegisterLocalToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.salesRegisterLocalToolStripMenuItem.Text = "Sales Register Local";
            this.salesRegisterLocalToolStripMenuItem.Click += new System.EventHandler(this.salesRegisterLocalToolStripMenuItem_Click_1);
            // 
            // salesRegisterInterstateToolStripMenuItem
            // 
            this.salesRegisterInterstateToolStripMenuItem.Name = "salesRegisterInterstateToolStripMenuItem";
            this.salesRegisterInterstateToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.salesRegisterInterstateToolStripMenuItem.Text = "Sales Register Interstate";
            this.salesRegisterInterstateToolStripMenuItem.Click += new System.EventHandler(this.salesRegisterInterstateToolStripMenuItem_Click_1);
            // 
            // purchaseRegisterLocalToolStripMenuItem
            // 
            this.purchaseRegisterLocalToolStripMenuItem.Name = "purchaseRegisterLocalToolStripMenuItem";
            this.purchaseRegisterLocalToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.purchaseRegisterLocalToolStripMenuItem.Text = "Purchase Register Local";
            this.purchaseRegisterLocalToolStripMenuItem.Click += new System.EventHandler(this.purchaseRegisterLocalToolStripMenuItem_Click_1);
            // 
            // purchaseRegisterInterstateToolStripMenuItem
            // 
            this.purchaseRegisterInterstateToolStripMenuItem.Name = "purchaseRegisterInterstateToolStripMenuItem";
            this.purchaseRegisterInterstateToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.purchaseRegisterInterstateToolStripMenuItem.Text = "Purchase Register Interstate";
            this.purchaseRegisterInterstateToolStripMenuItem.Click += new System.EventHandler(this.purchaseRegisterInterstateToolStripMenuItem_Click_1);
            // 
            // kDKWordToolStripMenuItem
            // 
            this.kDKWordToolStripMenuItem.Image = global::CYLAVIK.Properties.Resources.App;
            this.kDKWordToolStripMenuItem.Name = "kDKWordToolStripMenuItem";
            this.kDKWordToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Control)));
            this.kDKWordToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.kDKWordToolStripMenuItem.Text = "KDK Word";
            this.kDKWordToolStripMenuItem.Click += new System.EventHandler(this.kDKWordToolStripMenuItem_Click);
            // 
            // dataCompactRepairToolStripMenuItem
            // 
            this.dataCompactRepairToolStripMenuItem.Image = global::CYLAVIK.Properties.Resources.TOOLS;
            this.dataCompactRepairToolStripMenuItem.Name = "dataCompactRepairToolStripMenuItem";
            this.dataCompactRepairToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.dataCompactRepairToolStripMenuItem.Text = "Data Compact && Repair";
            this.dataCompactRepairToolStripMenuItem.Visible = false;
            // 
            // messageBoardToolStripMenuItem
            // 
            this.messageBoardToolStripMenuItem.Image = global::CYLAVIK.Properties.Resources.other;
            this.messageBoardToolStripMenuItem.Name = "messageBoardToolStripMenuItem";
            this.messageBoardToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.messageBoardToolStripMenuItem.Text = "Message Board";
            this.messageBoardToolStripMenuItem.Click += new System.EventHandler(this.messageBoardToolStripMenuItem_Click);
            // 
            // optToolStripMenuItem
            // 
            this.optToolStripMenuItem.Name = "optToolStripMenuItem";
            this.optToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
            this.optToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.optToolStripMenuItem.Text = "Option";
            this.optToolStripMenuItem.Click += new System.EventHandler(this.optToolStripMenuItem_Click);
            // 
            // backUpReminderAlertToolStripMenuItem
            // 
            this.backUpReminderAlertToolStripMenuItem.Name = "backUpReminderAlertToolStripMenuItem";
            this.backUpReminderAlertToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.backUpReminderAlertToolStripMenuItem.Text = "BackUp Reminder Alert";
            this.backUpReminderAlertToolStripMenuItem.Click += new System.EventHandler(this.backUpReminderAlertToolStripMenuItem_Click);
            // 
            // MnuHelp
            // 
            this.MnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MnuHelpTopic,
            this.MnuHelpMail,
            this.whatsNewToolStripMenuItem,
            this.shortCutKeysToolStripMenuItem,
            this.MnuHelpAbout,
            this.guidLiensForEFillingToolStripMenuItem});
            this.MnuHelp.Name = "MnuHelp";
            this.MnuHelp.Size = new System.Drawing.Size(44, 19);
            this.MnuHelp.Text = "&Help";
            // 
            // MnuHelpTopic
            // 
            this.MnuHelpTopic.Image = global::CYLAVIK.Properties.Resources.help;
            this.MnuHelpTopic.Name = "MnuHelpTopic";
            this.MnuHelpTopic.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.MnuHelpTopic.Size = new System.Drawing.Size(196, 22);
            this.MnuHelpTopic.Text = "Help Topics";
            this.MnuHelpTopic.Click += new System.EventHandler(this.MnuHelpTopic_Click);
            // 
            // MnuHelpMail
            // 
            this.MnuHelpMail.Name = "MnuHelpMail";
            this.MnuHelpMail.Size = new System.Drawing.Size(196, 22);
            this.MnuHelpMail.Text = "Report A Bug";
            this.MnuHelpMail.Click += new System.EventHandler(this.MnuHelpMail_Click);
            // 
            // whatsNewToolStripMenuItem
            // 
            this.whatsNewToolStripMenuItem.Name = "whatsNewToolStripMenuItem";
            this.whatsNewToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.whatsNewToolStripMenuItem.Text = "What\'s New";
            this.whatsNewToolStripMenuItem.Click += new System.EventHandler(this.whatsNewToolStripMenuItem_Click);
            // 
            // shortCutKeysToolStripMenuItem
            // 
            this.shortCutKeysToolStripMenuItem.Name = "shortCutKeysToolStripMenuItem";
            this.shortCutKeysToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.shortCutKeysToolStripMenuItem.Text = "ShortCut Key\'s";
            this.shortCutKeysToolStripMenuItem.Click += new System.EventHandler(this.shortCutKeysToolStripMenuItem_Click);
            // 
            // MnuHelpAbout
            // 
            this.MnuHelpAbout.Name = "MnuHelpAbout";
            this.MnuHelpAbout.Size = new System.Drawing.Size(196, 22);
            this.MnuHelpAbout.Text = "About us";
            this.MnuHelpAbout.Click += new System.EventHandler(this.MnuHelpAbout_Click);
            // 
            // guidLiensForEFillingToolStripMenuItem
            // 
            this.guidLiensForEFillingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.forCSTReturnToolStripMenuItem,
            this.forForm24ReturnToolStripMenuItem});
            this.guidLiensForEFillingToolStripMenuItem.Name = "guidLiensForEFillingToolStripMenuItem";
            this.guidLiensForEFillingToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.guidLiensForEFillingToolStripMenuItem.Text = "Guide lines for E-Filling";
            this.guidLiensForEFillingToolStripMenuItem.Click += new System.EventHandler(this.guidLiensForEFillingToolStripMenuItem_Click);
            // 
            // forCSTReturnToolStripMenuItem
            // 
            this.forCSTReturnToolStripMenuItem.Name = "forCSTReturnToolStripMenuItem";
            this.forCSTReturnToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.forCSTReturnToolStripMenuItem.Text = "For CST Return";
            this.forCSTReturnToolStripMenuItem.Click += new System.EventHandler(this.forCSTReturnToolStripMenuItem_Click);
            // 
            // forForm24ReturnToolStripMenuItem
            // 
            this.forForm24ReturnToolStripMenuItem.Name = "forForm24ReturnToolStripMenuItem";
            this.forForm24ReturnToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.forForm24ReturnToolStripMenuItem.Text = "For Form 24 Return";
            this.forForm24ReturnToolStripMenuItem.Click += new System.EventHandler(this.forForm24ReturnToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.exitToolStripMenuItem.ShowShortcutKeys = false;
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(37, 19);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TBSClientMaster,
            this.toolStripSeparator2,
            this.TBSSalePurchasesummary,
            this.TBSVATDetail,
            this.TBSCSTDetail,
            this.toolStripSeparator7,
            this.TBSVAT,
            this.TBSCST,
            this.toolStripSeparator8,
            this.TBSEfile,
            this.toolStripSeparator10,
            this.TBSHelp,
            this.toolStripSeparator9,
            this.TBSExit,
            this.toolStripSeparator13});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 23);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(913, 23);
            this.toolStrip1.TabIndex = 15;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TBSClientMaster
            // 
            this.TBSClientMaster.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TBSClientMaster.Image = global::CYLAVIK.Properties.Resources.ClientMaster;
            this.TBSClientMaster.ImageTransparentColor = System.Drawing.Color.White;
            this.TBSClientMaster.Name = "TBSClientMaster";
            this.TBSClientMaster.Size = new System.Drawing.Size(23, 20);
            this.TBSClientMaster.Text = "toolStripButton1";
            this.TBSClientMaster.ToolTipText = "Client Master";
            this.TBSClientMaster.Click += new System.EventHandler(this.MnuCMaster_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // TBSSalePurchasesummary
            // 
            this.TBSSalePurchasesummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TBSSalePurchasesummary.Image = global::CYLAVIK.Properties.Resources.salepu;
            this.TBSSalePurchasesummary.ImageTransparentColor = System.Drawing.Color.White;
            this.TBSSalePurchasesummary.Name = "TBSSalePurchasesummary";
            this.TBSSalePurchasesummary.Size = new System.Drawing.Size(23, 20);
            this.TBSSalePurchasesummary.Text = "toolStripButton1";
            this.TBSSalePurchasesummary.ToolTipText = "Local Sale Register";
            this.TBSSalePurchasesummary.Click += new System.EventHandler(this.localToolStripMenuItem_Click);
            // 
            // TBSVATDetail
            // 
            this.TBSVATDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TBSVATDetail.Image = global::CYLAVIK.Properties.Resources.VATCST;
            this.TBSVATDetail.ImageTransparentColor = System.Drawing.Color.White;
            this.TBSVATDetail.Name = "TBSVATDetail";
            this.TBSVATDetail.Size = new System.Drawing.Size(23, 20);
            this.TBSVATDetail.Text = "toolStripButton1";
            this.TBSVATDetail.ToolTipText = "Local Purchase Register";
            this.TBSVATDetail.Click += new System.EventHandler(this.localToolStripMenuItem1_Click);
            // 
            // TBSCSTDetail
            // 
            this.TBSCSTDetail.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TBSCSTDetail.Image = global::CYLAVIK.Properties.Resources.CSTDetail;
            this.TBSCSTDetail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TBSCSTDetail.Name = "TBSCSTDetail";
            this.TBSCSTDetail.Size = new System.Drawing.Size(23, 20);
            this.TBSCSTDetail.Text = "toolStripButton1";
            this.TBSCSTDetail.ToolTipText = "Return Details";
            this.TBSCSTDetail.Click += new System.EventHandler(this.MnuReturnDtl_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 23);
            // 
            // TBSVAT
            // 
            this.TBSVAT.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TBSVAT.Image = global::CYLAVIK.Properties.Resources.VAT;
            this.TBSVAT.ImageTransparentColor = System.Drawing.Color.White;
            this.TBSVAT.Name = "TBSVAT";
            this.TBSVAT.Size = new System.Drawing.Size(23, 20);
            this.TBSVAT.Text = "toolStripButton1";
            this.TBSVAT.ToolTipText = "VAT Tax Payment Details";
            this.TBSVAT.Click += new System.EventHandler(this.MnuVATDetail_Click);
            // 
            // TBSCST
            // 
            this.TBSCST.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TBSCST.Image = global::CYLAVIK.Properties.Resources.cst;
            this.TBSCST.ImageTransparentColor = System.Drawing.Color.White;
            this.TBSCST.Name = "TBSCST";
            this.TBSCST.Size = new System.Drawing.Size(23, 20);
            this.TBSCST.Text = "toolStripButton1";
            this.TBSCST.ToolTipText = "CST Payment Details";
            this.TBSCST.Click += new System.EventHandler(this.MnuCSTDetail_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 23);
            // 
            // TBSEfile
            // 
            this.TBSEfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TBSEfile.Image = global::CYLAVIK.Properties.Resources.eIcon;
            this.TBSEfile.ImageTransparentColor = System.Drawing.Color.White;
            this.TBSEfile.Name = "TBSEfile";
            this.TBSEfile.Size = new System.Drawing.Size(23, 20);
            this.TBSEfile.Text = "toolStripButton1";
            this.TBSEfile.ToolTipText = "e-Filing";
            this.TBSEfile.Click += new System.EventHandler(this.MnuFormeFile_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 23);
            // 
            // TBSHelp
            // 
            this.TBSHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TBSHelp.Image = global::CYLAVIK.Properties.Resources.help;
            this.TBSHelp.ImageTransparentColor = System.Drawing.Color.White;
            this.TBSHelp.Name = "TBSHelp";
            this.TBSHelp.Size = new System.Drawing.Size(23, 20);
            this.TBSHelp.Text = "toolStripButton1";
            this.TBSHelp.ToolTipText = "Help";
            this.TBSHelp.Click += new System.EventHandler(this.MnuHelpTopic_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 23);
            // 
            // TBSExit
            // 
            this.TBSExit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TBSExit.Image = global::CYLAVIK.Properties.Resources.Exit;
            this.TBSExit.ImageTransparentColor = System.Drawing.Color.White;
            this.TBSExit.Name = "TBSExit";
            this.TBSExit.Size = new System.Drawing.Size(23, 20);
            this.TBSExit.Text = "toolStripButton1";
            this.TBSExit.ToolTipText = "Exit";
            this.TBSExit.Click += new System.EventHandler(this.TBSExit_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 23);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsClientName,
            this.tsFYear,
            this.tsPeriod,
            this.tsDealerType,
            this.toolStripServer,
            this.tsRegistration});
            this.statusStrip1.Location = new System.Drawing.Point(0, 499);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(913, 22);
            this.statusStrip1.Stretch = false;
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsClientName
            // 
            this.tsClientName.AutoSize = false;
            this.tsClientName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsClientName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsClientName.Name = "tsClientName";
            this.tsClientName.Size = new System.Drawing.Size(532, 17);
            this.tsClientName.Spring = true;
            this.tsClientName.Text = "Client Name";
            this.tsClientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsClientName.Click += new System.EventHandler(this.MnuSelClient_Click);
            // 
            // tsFYear
            // 
            this.tsFYear.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsFYear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsFYear.Name = "tsFYear";
            this.tsFYear.Size = new System.Drawing.Size(104, 17);
            this.tsFYear.Text = "Financial Year";
            this.tsFYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsFYear.Click += new System.EventHandler(this.MnuSelectPrd_Click);
            // 
            // tsPeriod
            // 
            this.tsPeriod.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsPeriod.Name = "tsPeriod";
            this.tsPeriod.Size = new System.Drawing.Size(53, 17);
            this.tsPeriod.Text = "Period";
            this.tsPeriod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsPeriod.Click += new System.EventHandler(this.MnuSelectPrd_Click);
            // 
            // tsDealerType
            // 
            this.tsDealerType.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsDealerType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsDealerType.Name = "tsDealerType";
            this.tsDealerType.Size = new System.Drawing.Size(54, 17);
            this.tsDealerType.Text = "Dealer";
            this.tsDealerType.Click += new System.EventHandler(this.MnuPeriodDetail_Click);
            // 
            // toolStripServer
            // 
            this.toolStripServer.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripServer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.toolStripServer.Name = "toolStripServer";
            this.toolStripServer.Size = new System.Drawing.Size(65, 17);
            this.toolStripServer.Text = "Localhost";
            // 
            // tsRegistration
            // 
            this.tsRegistration.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsRegistration.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsRegistration.Name = "tsRegistration";
            this.tsRegistration.Size = new System.Drawing.Size(90, 17);
            this.tsRegistration.Text = "Registration";
            this.tsRegistration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tsRegistration.Click += new System.EventHandler(this.tsRegistration_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Microsoft Excel Files (*.xls)|*.xls";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(262, 22);
            this.toolStripMenuItem1.Text = "Form XXIV(New) Consolidated";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click_1);
            // 
            // MDIMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(913, 521);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MDIMain";
            this.Text = "CylaVik";
            this.TransparencyKey = System.Drawing.Color.Transparent;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MDIMain_FormClosing);
            this.Load += new System.EventHandler(this.MDIMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MDIMain_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
