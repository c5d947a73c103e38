/*
 * Builds the form's controls, nests the section nodes into four pane groups, and wires nodes, grid
 * events and buttons to the form's handlers.
 */
namespace CYLAVIK.Forms
{
    // The view of FrmPartI (its designer file holds only the fields): the section pane on the
    // left (groups of tree nodes and tasks), the general-information group box and the section
    // grid on the right, the totals and the Import/Save/Exit buttons below.
    public partial class FrmPartI
    {
        /// <summary>
        /// Layout and initialization of the pane, grid and containers stay suspended until every
        /// property is set, then resume together at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.smartExplorerTaskPane1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
            this.group1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group();
            this.group2 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group();
            this.group3 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group();
            this.group4 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group();
            this.Part1 = new Xceed.SmartUI.Controls.TreeView.Node();
            this.PartI = new Xceed.SmartUI.Controls.TreeView.Node();
            this.node16 = new Xceed.SmartUI.Controls.TreeView.Node();
            this.ACMaintained = new Xceed.SmartUI.Controls.TreeView.Node();
            this.DocumentInSupport = new Xceed.SmartUI.Controls.TreeView.Node();
            this.AnyOtherDocument = new Xceed.SmartUI.Controls.TreeView.Node();
            this.node18 = new Xceed.SmartUI.Controls.TreeView.Node();
            this.SummaryOfResult = new Xceed.SmartUI.Controls.TreeView.Node();
            this.ReviseReturn = new Xceed.SmartUI.Controls.TreeView.Node();
            this.CommodityDetail = new Xceed.SmartUI.Controls.TreeView.Node();
            this.node21 = new Xceed.SmartUI.Controls.TreeView.Node();
            this.FormIssuedByDepartment = new Xceed.SmartUI.Controls.TreeView.Node();
            this.AmounCoveredByForm = new Xceed.SmartUI.Controls.TreeView.Node();
            this.DetailInformation = new Xceed.SmartUI.Controls.TreeView.Node();
            this.DetailOfPenaltyAppeal = new Xceed.SmartUI.Controls.TreeView.Node();
            this.node24 = new Xceed.SmartUI.Controls.TreeView.Node();
            this.PurchaseDetail = new Xceed.SmartUI.Controls.TreeView.Node();
            this.SalesDetails = new Xceed.SmartUI.Controls.TreeView.Node();
            this.node27 = new Xceed.SmartUI.Controls.TreeView.Node();
            this.RegisteredDealer = new Xceed.SmartUI.Controls.TreeView.Node();
            this.UnderUPVAT = new Xceed.SmartUI.Controls.TreeView.Node();
            this.UnderCST = new Xceed.SmartUI.Controls.TreeView.Node();
            this.UnderUPVATAct = new Xceed.SmartUI.Controls.TreeView.Node();
            this.WorksContract = new Xceed.SmartUI.Controls.TreeView.Node();
            this.UnderUPVATAct2008 = new Xceed.SmartUI.Controls.TreeView.Node();
            this.UnderCSTAct1965 = new Xceed.SmartUI.Controls.TreeView.Node();
            this.CompositionMoney = new Xceed.SmartUI.Controls.TreeView.Node();
            this.ITCT = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.node1 = new Xceed.SmartUI.Controls.TreeView.Node();
            this.FilingDetail = new Xceed.SmartUI.Controls.TreeView.Node();
            this.PaymentDetail = new Xceed.SmartUI.Controls.TreeView.Node();
            this.ObservationN = new Xceed.SmartUI.Controls.TreeView.Node();
            this.FormXXXIIIA = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.FormXXXI = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.VerOpeningClosingStock = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.VerificationOfPurchase = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.VerificationOfSales = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.VerOfPurchasesITC = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.CompOfITCRITC = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.VerOfReturnCST1956 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.Investmentnode = new Xceed.SmartUI.Controls.TreeView.Node();
            this.InvestmentT = new Xceed.SmartUI.Controls.TreeView.Node();
            this.CapitalI = new Xceed.SmartUI.Controls.TreeView.Node();
            this.node17 = new Xceed.SmartUI.Controls.TreeView.Node();
            this.OP = new Xceed.SmartUI.Controls.TreeView.Node();
            this.PUR = new Xceed.SmartUI.Controls.TreeView.Node();
            this.RECTR = new Xceed.SmartUI.Controls.TreeView.Node();
            this.RECOTH = new Xceed.SmartUI.Controls.TreeView.Node();
            this.SALEST = new Xceed.SmartUI.Controls.TreeView.Node();
            this.INSALE = new Xceed.SmartUI.Controls.TreeView.Node();
            this.SALEEX = new Xceed.SmartUI.Controls.TreeView.Node();
            this.SALEIM = new Xceed.SmartUI.Controls.TreeView.Node();
            this.SALEOUT = new Xceed.SmartUI.Controls.TreeView.Node();
            this.MAN = new Xceed.SmartUI.Controls.TreeView.Node();
            this.CPRO = new Xceed.SmartUI.Controls.TreeView.Node();
            this.CPAC = new Xceed.SmartUI.Controls.TreeView.Node();
            this.CS = new Xceed.SmartUI.Controls.TreeView.Node();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCertNo = new System.Windows.Forms.Label();
            this.TxtCertificateEntitleNo = new CYLAVIK.KDKText();
            this.lblAuditReport = new System.Windows.Forms.Label();
            this.TxtAuditReport = new CYLAVIK.KDKText();
            this.lblPeriodReturn = new System.Windows.Forms.Label();
            this.lblForm = new System.Windows.Forms.Label();
            this.ChlUnUPVATAct8 = new System.Windows.Forms.CheckBox();
            this.ChkUnCSTAct56 = new System.Windows.Forms.CheckBox();
            this.lblReturnVerified = new System.Windows.Forms.Label();
            this.TxtxRtnVerifiedFrom = new CYLAVIK.KDKText();
            this.lblTo = new System.Windows.Forms.Label();
            this.TxtRtnVerifiedTo = new CYLAVIK.KDKText();
            this.lblNameFirm = new System.Windows.Forms.Label();
            this.CmbFirm = new System.Windows.Forms.ComboBox();
            this.lblNameCons = new System.Windows.Forms.Label();
            this.CmbConsultant = new System.Windows.Forms.ComboBox();
            this.lblMajorChange = new System.Windows.Forms.Label();
            this.ChkConstOfBus = new System.Windows.Forms.CheckBox();
            this.ChkMethOfValOfStock = new System.Windows.Forms.CheckBox();
            this.ChkAccSystem = new System.Windows.Forms.CheckBox();
            this.ChkOther = new System.Windows.Forms.CheckBox();
            this.TxtOther = new CYLAVIK.KDKText();
            this.LblCaption = new System.Windows.Forms.Label();
            this.lblheader = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTotalTax = new CYLAVIK.KDKText();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTotalTurnover = new CYLAVIK.KDKText();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.CmdImport = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // smartExplorerTaskPane1
            // 
            this.smartExplorerTaskPane1.Dock = System.Windows.Forms.DockStyle.Left;
            this.smartExplorerTaskPane1.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.group1, this.group2, this.group3, this.group4 });
            this.smartExplorerTaskPane1.Name = "smartExplorerTaskPane1";
            this.smartExplorerTaskPane1.Size = new System.Drawing.Size(250, 690);
            this.smartExplorerTaskPane1.TabIndex = 0;
            // group1
            this.group1.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.Part1, this.PartI });
            this.group1.Name = "group1";
            this.group1.Text = "Part - I";
            this.group1.SpecialGroup = true;
            // group2
            this.group2.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.node24, this.node27, this.ITCT, this.node1, this.ObservationN, this.FormXXXIIIA, this.FormXXXI });
            this.group2.Name = "group2";
            this.group2.Text = "Part - II";
            this.group2.Expanded = false;
            // group3
            this.group3.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.VerOpeningClosingStock, this.VerificationOfPurchase, this.VerificationOfSales, this.VerOfPurchasesITC, this.CompOfITCRITC, this.VerOfReturnCST1956, this.Investmentnode });
            this.group3.Name = "group3";
            this.group3.Text = "Verification";
            this.group3.Expanded = false;
            // group4
            this.group4.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.node17 });
            this.group4.Name = "group4";
            this.group4.Text = "Quantitative Details";
            this.group4.Expanded = false;
            // Part1
            this.Part1.Name = "Part1";
            this.Part1.Text = "General Information";
            this.Part1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.Part1_Click);
            // PartI
            this.PartI.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.node16, this.node18, this.CommodityDetail, this.node21, this.DetailInformation, this.DetailOfPenaltyAppeal });
            this.PartI.Name = "PartI";
            this.PartI.Text = "Part - I";
            this.PartI.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.PartI_Click);
            // node16
            this.node16.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.ACMaintained, this.DocumentInSupport, this.AnyOtherDocument });
            this.node16.Expanded = false;
            this.node16.Name = "node16";
            this.node16.Text = "Books Of Account And Documents";
            // ACMaintained
            this.ACMaintained.Name = "ACMaintained";
            this.ACMaintained.Text = "1. Books Of Account && Document Maintained";
            this.ACMaintained.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.ACMaintained_Click);
            // DocumentInSupport
            this.DocumentInSupport.Name = "DocumentInSupport";
            this.DocumentInSupport.Text = "2. Document In Support Of Concession And Deduction";
            this.DocumentInSupport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.DocumentInSupport_Click);
            // AnyOtherDocument
            this.AnyOtherDocument.Name = "AnyOtherDocument";
            this.AnyOtherDocument.Text = "3. Any Other Document";
            this.AnyOtherDocument.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.AnyOtherDocument_Click);
            // node18
            this.node18.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.SummaryOfResult, this.ReviseReturn });
            this.node18.Expanded = false;
            this.node18.Name = "node18";
            this.node18.Text = "Result Of The Verification";
            // SummaryOfResult
            this.SummaryOfResult.Name = "SummaryOfResult";
            this.SummaryOfResult.Text = "1. Summary Of The Result";
            this.SummaryOfResult.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.SummaryOfResult_Click);
            // ReviseReturn
            this.ReviseReturn.Name = "ReviseReturn";
            this.ReviseReturn.Text = "2. The Dealer Has Been Advised To";
            this.ReviseReturn.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.ReviseReturn_Click);
            // CommodityDetail
            this.CommodityDetail.Name = "CommodityDetail";
            this.CommodityDetail.Text = "Name Of Commodity";
            this.CommodityDetail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.CommodityDetail_Click);
            // node21
            this.node21.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.FormIssuedByDepartment, this.AmounCoveredByForm });
            this.node21.Expanded = false;
            this.node21.Name = "node21";
            this.node21.Text = "Declaration Forms";
            // FormIssuedByDepartment
            this.FormIssuedByDepartment.Name = "FormIssuedByDepartment";
            this.FormIssuedByDepartment.Text = "1. Form Issued By Department";
            this.FormIssuedByDepartment.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.FormIssuedByDepartment_Click);
            // AmounCoveredByForm
            this.AmounCoveredByForm.Name = "AmounCoveredByForm";
            this.AmounCoveredByForm.Text = "2. Amount Covered By Forms";
            this.AmounCoveredByForm.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.AmounCoveredByForm_Click);
            // DetailInformation
            this.DetailInformation.Name = "DetailInformation";
            this.DetailInformation.Text = "Search, Inspection And Seizure";
            this.DetailInformation.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.DetailInformation_Click);
            // DetailOfPenaltyAppeal
            this.DetailOfPenaltyAppeal.Name = "DetailOfPenaltyAppeal";
            this.DetailOfPenaltyAppeal.Text = "Penalty / Assessment And Appeal";
            this.DetailOfPenaltyAppeal.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.DetailOfPenaltyAppeal_Click);
            // node24
            this.node24.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.PurchaseDetail, this.SalesDetails });
            this.node24.Expanded = false;
            this.node24.Name = "node24";
            this.node24.Text = "Turnover";
            // PurchaseDetail
            this.PurchaseDetail.Name = "PurchaseDetail";
            this.PurchaseDetail.Text = "1. Turnover Of Purchase";
            this.PurchaseDetail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.PurchaseDetail_Click);
            // SalesDetails
            this.SalesDetails.Name = "SalesDetails";
            this.SalesDetails.Text = "2. Turnover Of Sale";
            this.SalesDetails.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.SalesDetails_Click);
            // node27
            this.node27.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.RegisteredDealer, this.UnderUPVAT, this.UnderCST, this.UnderUPVATAct, this.WorksContract, this.UnderUPVATAct2008, this.UnderCSTAct1965, this.CompositionMoney });
            this.node27.Expanded = false;
            this.node27.Name = "node27";
            this.node27.Text = "Tax Payable";
            // RegisteredDealer
            this.RegisteredDealer.Name = "RegisteredDealer";
            this.RegisteredDealer.Text = "1. On Purchase From Unregistered";
            this.RegisteredDealer.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.RegisteredDealer_Click);
            // UnderUPVAT
            this.UnderUPVAT.Name = "UnderUPVAT";
            this.UnderUPVAT.Text = "2. Under UPVAT";
            this.UnderUPVAT.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.UnderUPVAT_Click);
            // UnderCST
            this.UnderCST.Name = "UnderCST";
            this.UnderCST.Text = "3. Under CST Act";
            this.UnderCST.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.UnderCST_Click);
            // UnderUPVATAct
            this.UnderUPVATAct.Name = "UnderUPVATAct";
            this.UnderUPVATAct.Text = "4. Works Contract (UPVAT)";
            this.UnderUPVATAct.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.UnderUPVATAct_Click);
            // WorksContract
            this.WorksContract.Name = "WorksContract";
            this.WorksContract.Text = "5. Works Contract (Inter State)";
            this.WorksContract.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.WorksContract_Click);
            // UnderUPVATAct2008
            this.UnderUPVATAct2008.Name = "UnderUPVATAct2008";
            this.UnderUPVATAct2008.Text = "6. Transfer Of Right (UPVAT)";
            this.UnderUPVATAct2008.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.UnderUPVATAct2008_Click);
            // UnderCSTAct1965
            this.UnderCSTAct1965.Name = "UnderCSTAct1965";
            this.UnderCSTAct1965.Text = "7. Transfer Of Right (CST)";
            this.UnderCSTAct1965.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.UnderCSTAct1965_Click);
            // CompositionMoney
            this.CompositionMoney.Name = "CompositionMoney";
            this.CompositionMoney.Text = "8. Composition Money";
            this.CompositionMoney.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.CompositionMoney_Click);
            // ITCT
            this.ITCT.Name = "ITCT";
            this.ITCT.Text = "ITC";
            this.ITCT.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.ITCT_Click);
            // node1
            this.node1.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.FilingDetail, this.PaymentDetail });
            this.node1.Expanded = false;
            this.node1.Name = "node1";
            this.node1.Text = "Filing And Payment";
            // FilingDetail
            this.FilingDetail.Name = "FilingDetail";
            this.FilingDetail.Text = "Filing Of Return";
            this.FilingDetail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.FilingDetail_Click);
            // PaymentDetail
            this.PaymentDetail.Name = "PaymentDetail";
            this.PaymentDetail.Text = "Payment Details";
            this.PaymentDetail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.PaymentDetail_Click);
            // ObservationN
            this.ObservationN.Name = "ObservationN";
            this.ObservationN.Text = "Observation On Delay";
            this.ObservationN.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.ObservationN_Click);
            // FormXXXIIIA
            this.FormXXXIIIA.Name = "FormXXXIIIA";
            this.FormXXXIIIA.Text = "Adjustments In Form XXXIII-A";
            this.FormXXXIIIA.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.FormXXXIIIA_Click);
            // FormXXXI
            this.FormXXXI.Name = "FormXXXI";
            this.FormXXXI.Text = "TDS Detail In Form XXXI";
            this.FormXXXI.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.FormXXXI_Click);
            // VerOpeningClosingStock
            this.VerOpeningClosingStock.Name = "VerOpeningClosingStock";
            this.VerOpeningClosingStock.Text = "Opening / Closing Stock";
            this.VerOpeningClosingStock.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.VerOpeningClosingStock_Click_1);
            // VerificationOfPurchase
            this.VerificationOfPurchase.Name = "VerificationOfPurchase";
            this.VerificationOfPurchase.Text = "Verification Of Purchase";
            this.VerificationOfPurchase.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.VerificationOfPurchase_Click);
            // VerificationOfSales
            this.VerificationOfSales.Name = "VerificationOfSales";
            this.VerificationOfSales.Text = "Verification Of Sales";
            this.VerificationOfSales.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.VerificationOfSales_Click);
            // VerOfPurchasesITC
            this.VerOfPurchasesITC.Name = "VerOfPurchasesITC";
            this.VerOfPurchasesITC.Text = "Verification Of Purchases ITC";
            this.VerOfPurchasesITC.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.VerOfPurchasesITC_Click);
            // CompOfITCRITC
            this.CompOfITCRITC.Name = "CompOfITCRITC";
            this.CompOfITCRITC.Text = "Computation Of ITC / RITC";
            this.CompOfITCRITC.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.CompOfITCRITC_Click);
            // VerOfReturnCST1956
            this.VerOfReturnCST1956.Name = "VerOfReturnCST1956";
            this.VerOfReturnCST1956.Text = "Verification Of Return CST Act, 1956";
            this.VerOfReturnCST1956.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.VerOfReturnCST1956_Click);
            // Investmentnode
            this.Investmentnode.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.InvestmentT, this.CapitalI });
            this.Investmentnode.Expanded = false;
            this.Investmentnode.Name = "Investmentnode";
            this.Investmentnode.Text = "Investment";
            // InvestmentT
            this.InvestmentT.Name = "InvestmentT";
            this.InvestmentT.Text = "Capital Goods";
            this.InvestmentT.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.InvestmentT_Click_1);
            // CapitalI
            this.CapitalI.Name = "CapitalI";
            this.CapitalI.Text = "Capital";
            this.CapitalI.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.CapitalI_Click);
            // node17
            this.node17.Items.AddRange(new Xceed.SmartUI.SmartItem[] { this.OP, this.PUR, this.RECTR, this.RECOTH, this.SALEST, this.INSALE, this.SALEEX, this.SALEIM, this.SALEOUT, this.MAN, this.CPRO, this.CPAC, this.CS });
            this.node17.Expanded = false;
            this.node17.Name = "node17";
            this.node17.Text = "Stock Account";
            // OP
            this.OP.Name = "OP";
            this.OP.Text = "Opening Stock";
            this.OP.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.OP_Click);
            // PUR
            this.PUR.Name = "PUR";
            this.PUR.Text = "Purchase";
            this.PUR.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.PUR_Click);
            // RECTR
            this.RECTR.Name = "RECTR";
            this.RECTR.Text = "Received By Transfer";
            this.RECTR.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.RECTR_Click);
            // RECOTH
            this.RECOTH.Name = "RECOTH";
            this.RECOTH.Text = "Received Otherwise";
            this.RECOTH.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.RECOTH_Click);
            // SALEST
            this.SALEST.Name = "SALEST";
            this.SALEST.Text = "Sale Within State";
            this.SALEST.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.SALEST_Click);
            // INSALE
            this.INSALE.Name = "INSALE";
            this.INSALE.Text = "Interstate Sale";
            this.INSALE.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.INSALE_Click);
            // SALEEX
            this.SALEEX.Name = "SALEEX";
            this.SALEEX.Text = "Sale In The Course Of Export";
            this.SALEEX.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.SALEEX_Click);
            // SALEIM
            this.SALEIM.Name = "SALEIM";
            this.SALEIM.Text = "Sale In The Course Of Import";
            this.SALEIM.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.SALEIM_Click);
            // SALEOUT
            this.SALEOUT.Name = "SALEOUT";
            this.SALEOUT.Text = "Sale Outside Of State";
            this.SALEOUT.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.SALEOUT_Click);
            // MAN
            this.MAN.Name = "MAN";
            this.MAN.Text = "Consumption In Manufacturing";
            this.MAN.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.MAN_Click);
            // CPRO
            this.CPRO.Name = "CPRO";
            this.CPRO.Text = "Consumption In Processing";
            this.CPRO.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.CPRO_Click);
            // CPAC
            this.CPAC.Name = "CPAC";
            this.CPAC.Text = "Consumption In Packing";
            this.CPAC.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.CPAC_Click);
            // CS
            this.CS.Name = "CS";
            this.CS.Text = "Closing Stock";
            this.CS.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.CL_Click);
            // 
            // lblheader
            // 
            this.lblheader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblheader.Location = new System.Drawing.Point(258, 2);
            this.lblheader.Name = "lblheader";
            this.lblheader.Size = new System.Drawing.Size(732, 18);
            this.lblheader.TabIndex = 1;
            this.lblheader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // 
            // dataGridView2
            // 
            this.dataGridView2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new System.Drawing.Point(258, 22);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new System.Drawing.Size(732, 600);
            this.dataGridView2.TabIndex = 2;
            this.dataGridView2.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView2_CellBeginEdit);
            this.dataGridView2.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            this.dataGridView2.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
            this.dataGridView2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEnter);
            this.dataGridView2.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
            this.dataGridView2.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView2_EditingControlShowing);
            this.dataGridView2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView2_KeyDown);
            this.dataGridView2.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView2_RowsAdded);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.LblCaption);
            this.groupBox1.Controls.Add(this.lblCertNo);
            this.groupBox1.Controls.Add(this.TxtCertificateEntitleNo);
            this.groupBox1.Controls.Add(this.lblAuditReport);
            this.groupBox1.Controls.Add(this.TxtAuditReport);
            this.groupBox1.Controls.Add(this.lblPeriodReturn);
            this.groupBox1.Controls.Add(this.lblForm);
            this.groupBox1.Controls.Add(this.ChlUnUPVATAct8);
            this.groupBox1.Controls.Add(this.ChkUnCSTAct56);
            this.groupBox1.Controls.Add(this.lblReturnVerified);
            this.groupBox1.Controls.Add(this.TxtxRtnVerifiedFrom);
            this.groupBox1.Controls.Add(this.lblTo);
            this.groupBox1.Controls.Add(this.TxtRtnVerifiedTo);
            this.groupBox1.Controls.Add(this.lblNameFirm);
            this.groupBox1.Controls.Add(this.CmbFirm);
            this.groupBox1.Controls.Add(this.lblNameCons);
            this.groupBox1.Controls.Add(this.CmbConsultant);
            this.groupBox1.Controls.Add(this.lblMajorChange);
            this.groupBox1.Controls.Add(this.ChkConstOfBus);
            this.groupBox1.Controls.Add(this.ChkMethOfValOfStock);
            this.groupBox1.Controls.Add(this.ChkAccSystem);
            this.groupBox1.Controls.Add(this.ChkOther);
            this.groupBox1.Controls.Add(this.TxtOther);
            this.groupBox1.Location = new System.Drawing.Point(258, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(732, 420);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Part - I";
            // 
            // LblCaption
            // 
            this.LblCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.LblCaption.Location = new System.Drawing.Point(16, 20);
            this.LblCaption.Name = "LblCaption";
            this.LblCaption.Size = new System.Drawing.Size(700, 20);
            this.LblCaption.Text = "Audit Report Of The Annual Period";
            // 
            // lblCertNo
            // 
            this.lblCertNo.Location = new System.Drawing.Point(16, 52);
            this.lblCertNo.Name = "lblCertNo";
            this.lblCertNo.Size = new System.Drawing.Size(250, 20);
            this.lblCertNo.Text = "Certificate Of Entitlement No.";
            // 
            // TxtCertificateEntitleNo
            // 
            this.TxtCertificateEntitleNo.Location = new System.Drawing.Point(280, 50);
            this.TxtCertificateEntitleNo.MaxLength = 50;
            this.TxtCertificateEntitleNo.Name = "TxtCertificateEntitleNo";
            this.TxtCertificateEntitleNo.Size = new System.Drawing.Size(200, 20);
            this.TxtCertificateEntitleNo.TabIndex = 0;
            // 
            // lblAuditReport
            // 
            this.lblAuditReport.Location = new System.Drawing.Point(16, 80);
            this.lblAuditReport.Name = "lblAuditReport";
            this.lblAuditReport.Size = new System.Drawing.Size(250, 20);
            this.lblAuditReport.Text = "Date Of Audit Report";
            // 
            // TxtAuditReport
            // 
            this.TxtAuditReport.Location = new System.Drawing.Point(280, 78);
            this.TxtAuditReport.Name = "TxtAuditReport";
            this.TxtAuditReport.Size = new System.Drawing.Size(100, 20);
            this.TxtAuditReport.TabIndex = 1;
            this.TxtAuditReport.TextType = CYLAVIK.enTextType.typDate;
            // 
            // lblPeriodReturn
            // 
            this.lblPeriodReturn.Location = new System.Drawing.Point(16, 108);
            this.lblPeriodReturn.Name = "lblPeriodReturn";
            this.lblPeriodReturn.Size = new System.Drawing.Size(250, 20);
            this.lblPeriodReturn.Text = "Return Verified Under";
            // 
            // lblForm
            // 
            this.lblForm.Location = new System.Drawing.Point(500, 108);
            this.lblForm.Name = "lblForm";
            this.lblForm.Size = new System.Drawing.Size(200, 20);
            this.lblForm.Text = "(Form XXIII)";
            // 
            // ChlUnUPVATAct8
            // 
            this.ChlUnUPVATAct8.Location = new System.Drawing.Point(280, 106);
            this.ChlUnUPVATAct8.Name = "ChlUnUPVATAct8";
            this.ChlUnUPVATAct8.Size = new System.Drawing.Size(120, 20);
            this.ChlUnUPVATAct8.TabIndex = 2;
            this.ChlUnUPVATAct8.Text = "UPVAT Act, 2008";
            this.ChlUnUPVATAct8.CheckedChanged += new System.EventHandler(this.ChlUnUPVATAct8_CheckedChanged);
            // 
            // ChkUnCSTAct56
            // 
            this.ChkUnCSTAct56.Location = new System.Drawing.Point(400, 106);
            this.ChkUnCSTAct56.Name = "ChkUnCSTAct56";
            this.ChkUnCSTAct56.Size = new System.Drawing.Size(100, 20);
            this.ChkUnCSTAct56.TabIndex = 3;
            this.ChkUnCSTAct56.Text = "CST Act, 1956";
            // 
            // lblReturnVerified
            // 
            this.lblReturnVerified.Location = new System.Drawing.Point(16, 136);
            this.lblReturnVerified.Name = "lblReturnVerified";
            this.lblReturnVerified.Size = new System.Drawing.Size(250, 20);
            this.lblReturnVerified.Text = "Period Of Returns Verified From";
            // 
            // TxtxRtnVerifiedFrom
            // 
            this.TxtxRtnVerifiedFrom.Location = new System.Drawing.Point(280, 134);
            this.TxtxRtnVerifiedFrom.Name = "TxtxRtnVerifiedFrom";
            this.TxtxRtnVerifiedFrom.Size = new System.Drawing.Size(100, 20);
            this.TxtxRtnVerifiedFrom.TabIndex = 4;
            this.TxtxRtnVerifiedFrom.TextType = CYLAVIK.enTextType.typDate;
            this.TxtxRtnVerifiedFrom.Leave += new System.EventHandler(this.TxtxRtnVerifiedFrom_Leave);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(390, 136);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 20);
            this.lblTo.Text = "To";
            // 
            // TxtRtnVerifiedTo
            // 
            this.TxtRtnVerifiedTo.Location = new System.Drawing.Point(420, 134);
            this.TxtRtnVerifiedTo.Name = "TxtRtnVerifiedTo";
            this.TxtRtnVerifiedTo.Size = new System.Drawing.Size(100, 20);
            this.TxtRtnVerifiedTo.TabIndex = 5;
            this.TxtRtnVerifiedTo.TextType = CYLAVIK.enTextType.typDate;
            // 
            // lblNameFirm
            // 
            this.lblNameFirm.Location = new System.Drawing.Point(16, 164);
            this.lblNameFirm.Name = "lblNameFirm";
            this.lblNameFirm.Size = new System.Drawing.Size(250, 20);
            this.lblNameFirm.Text = "Name Of The Firm";
            // 
            // CmbFirm
            // 
            this.CmbFirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbFirm.Location = new System.Drawing.Point(280, 162);
            this.CmbFirm.Name = "CmbFirm";
            this.CmbFirm.Size = new System.Drawing.Size(300, 21);
            this.CmbFirm.TabIndex = 6;
            this.CmbFirm.Leave += new System.EventHandler(this.CmbFirm_Leave);
            // 
            // lblNameCons
            // 
            this.lblNameCons.Location = new System.Drawing.Point(16, 192);
            this.lblNameCons.Name = "lblNameCons";
            this.lblNameCons.Size = new System.Drawing.Size(250, 20);
            this.lblNameCons.Text = "Name Of The Consultant";
            // 
            // CmbConsultant
            // 
            this.CmbConsultant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbConsultant.Location = new System.Drawing.Point(280, 190);
            this.CmbConsultant.Name = "CmbConsultant";
            this.CmbConsultant.Size = new System.Drawing.Size(300, 21);
            this.CmbConsultant.TabIndex = 7;
            // 
            // lblMajorChange
            // 
            this.lblMajorChange.Location = new System.Drawing.Point(16, 222);
            this.lblMajorChange.Name = "lblMajorChange";
            this.lblMajorChange.Size = new System.Drawing.Size(250, 20);
            this.lblMajorChange.Text = "Major Change During The Year In";
            // 
            // ChkConstOfBus
            // 
            this.ChkConstOfBus.Location = new System.Drawing.Point(280, 220);
            this.ChkConstOfBus.Name = "ChkConstOfBus";
            this.ChkConstOfBus.Size = new System.Drawing.Size(300, 20);
            this.ChkConstOfBus.TabIndex = 8;
            this.ChkConstOfBus.Text = "Constitution Of Business";
            // 
            // ChkMethOfValOfStock
            // 
            this.ChkMethOfValOfStock.Location = new System.Drawing.Point(280, 244);
            this.ChkMethOfValOfStock.Name = "ChkMethOfValOfStock";
            this.ChkMethOfValOfStock.Size = new System.Drawing.Size(300, 20);
            this.ChkMethOfValOfStock.TabIndex = 9;
            this.ChkMethOfValOfStock.Text = "Method Of Valuation Of Stock";
            // 
            // ChkAccSystem
            // 
            this.ChkAccSystem.Location = new System.Drawing.Point(280, 268);
            this.ChkAccSystem.Name = "ChkAccSystem";
            this.ChkAccSystem.Size = new System.Drawing.Size(300, 20);
            this.ChkAccSystem.TabIndex = 10;
            this.ChkAccSystem.Text = "Accounting System";
            // 
            // ChkOther
            // 
            this.ChkOther.Location = new System.Drawing.Point(280, 292);
            this.ChkOther.Name = "ChkOther";
            this.ChkOther.Size = new System.Drawing.Size(80, 20);
            this.ChkOther.TabIndex = 11;
            this.ChkOther.Text = "Other";
            this.ChkOther.CheckedChanged += new System.EventHandler(this.ChkOther_CheckedChanged);
            // 
            // TxtOther
            // 
            this.TxtOther.Enabled = false;
            this.TxtOther.Location = new System.Drawing.Point(360, 292);
            this.TxtOther.MaxLength = 255;
            this.TxtOther.Name = "TxtOther";
            this.TxtOther.Size = new System.Drawing.Size(340, 20);
            this.TxtOther.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label1.Location = new System.Drawing.Point(258, 628);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 18);
            this.label1.Text = "Total Tax";
            this.label1.Visible = false;
            // 
            // txtTotalTax
            // 
            this.txtTotalTax.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txtTotalTax.Location = new System.Drawing.Point(340, 626);
            this.txtTotalTax.Name = "txtTotalTax";
            this.txtTotalTax.ReadOnly = true;
            this.txtTotalTax.Size = new System.Drawing.Size(120, 20);
            this.txtTotalTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalTax.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label2.Location = new System.Drawing.Point(480, 628);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 18);
            this.label2.Text = "Total Turnover";
            this.label2.Visible = false;
            // 
            // txtTotalTurnover
            // 
            this.txtTotalTurnover.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txtTotalTurnover.Location = new System.Drawing.Point(580, 626);
            this.txtTotalTurnover.Name = "txtTotalTurnover";
            this.txtTotalTurnover.ReadOnly = true;
            this.txtTotalTurnover.Size = new System.Drawing.Size(120, 20);
            this.txtTotalTurnover.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotalTurnover.Visible = false;
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblSearch.ForeColor = System.Drawing.Color.Maroon;
            this.lblSearch.Location = new System.Drawing.Point(258, 660);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(300, 18);
            this.lblSearch.Text = "Press F5 To Pick An Observation / Remark";
            this.lblSearch.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel1.Controls.Add(this.CmdImport, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmdSave, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.CmdExit, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(700, 652);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(290, 34);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // CmdImport
            // 
            this.CmdImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.TabIndex = 0;
            this.CmdImport.Text = "&Import";
            this.CmdImport.Click += new System.EventHandler(this.CmdImport_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.TabIndex = 1;
            this.CmdSave.Text = "&Save";
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.TabIndex = 2;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // FrmPartI
            // 
            this.ClientSize = new System.Drawing.Size(1000, 690);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.lblheader);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTotalTax);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTotalTurnover);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.smartExplorerTaskPane1);
            this.Name = "FrmPartI";
            this.Text = "Audit Report";
            this.Load += new System.EventHandler(this.FrmPartI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
