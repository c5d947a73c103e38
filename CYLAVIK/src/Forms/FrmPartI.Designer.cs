namespace CYLAVIK.Forms
{
    public partial class FrmPartI : System.Windows.Forms.Form
    {
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Label lblCertNo;
        private System.Windows.Forms.Label lblAuditReport;
        private System.Windows.Forms.Label lblPeriodReturn;
        private System.Windows.Forms.Label lblForm;
        private System.Windows.Forms.Label lblReturnVerified;
        private System.Windows.Forms.Label lblNameFirm;
        private System.Windows.Forms.Label lblNameCons;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.CheckBox ChlUnUPVATAct8;
        private System.Windows.Forms.CheckBox ChkUnCSTAct56;
        private System.Windows.Forms.ComboBox CmbFirm;
        private System.Windows.Forms.ComboBox CmbConsultant;
        private System.Windows.Forms.GroupBox groupBox1;
        private KDKText TxtAuditReport;
        private KDKText TxtRtnVerifiedTo;
        private KDKText TxtxRtnVerifiedFrom;
        private KDKText TxtCertificateEntitleNo;
        private KDKText TxtOther;
        private System.Windows.Forms.CheckBox ChkOther;
        private System.Windows.Forms.CheckBox ChkMethOfValOfStock;
        private System.Windows.Forms.CheckBox ChkAccSystem;
        private System.Windows.Forms.CheckBox ChkConstOfBus;
        private System.Windows.Forms.Label lblMajorChange;
        private System.Windows.Forms.Label LblCaption;
        private System.Windows.Forms.Label lblheader;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane smartExplorerTaskPane1;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group group1;
        private Xceed.SmartUI.Controls.TreeView.Node PartI;
        private Xceed.SmartUI.Controls.TreeView.Node ACMaintained;
        private Xceed.SmartUI.Controls.TreeView.Node DocumentInSupport;
        private Xceed.SmartUI.Controls.TreeView.Node AnyOtherDocument;
        private Xceed.SmartUI.Controls.TreeView.Node SummaryOfResult;
        private Xceed.SmartUI.Controls.TreeView.Node ReviseReturn;
        private Xceed.SmartUI.Controls.TreeView.Node node16;
        private Xceed.SmartUI.Controls.TreeView.Node CommodityDetail;
        private Xceed.SmartUI.Controls.TreeView.Node node18;
        private Xceed.SmartUI.Controls.TreeView.Node FormIssuedByDepartment;
        private Xceed.SmartUI.Controls.TreeView.Node AmounCoveredByForm;
        private Xceed.SmartUI.Controls.TreeView.Node node21;
        private Xceed.SmartUI.Controls.TreeView.Node DetailInformation;
        private Xceed.SmartUI.Controls.TreeView.Node DetailOfPenaltyAppeal;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group group2;
        private Xceed.SmartUI.Controls.TreeView.Node node24;
        private Xceed.SmartUI.Controls.TreeView.Node PurchaseDetail;
        private Xceed.SmartUI.Controls.TreeView.Node SalesDetails;
        private Xceed.SmartUI.Controls.TreeView.Node node27;
        private Xceed.SmartUI.Controls.TreeView.Node RegisteredDealer;
        private Xceed.SmartUI.Controls.TreeView.Node UnderUPVAT;
        private Xceed.SmartUI.Controls.TreeView.Node UnderCST;
        private Xceed.SmartUI.Controls.TreeView.Node UnderUPVATAct;
        private Xceed.SmartUI.Controls.TreeView.Node WorksContract;
        private Xceed.SmartUI.Controls.TreeView.Node UnderUPVATAct2008;
        private Xceed.SmartUI.Controls.TreeView.Node UnderCSTAct1965;
        private Xceed.SmartUI.Controls.TreeView.Node CompositionMoney;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task ITCT;
        private Xceed.SmartUI.Controls.TreeView.Node node1;
        private Xceed.SmartUI.Controls.TreeView.Node FilingDetail;
        private Xceed.SmartUI.Controls.TreeView.Node PaymentDetail;
        private Xceed.SmartUI.Controls.TreeView.Node ObservationN;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task FormXXXIIIA;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task FormXXXI;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group group3;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task VerOpeningClosingStock;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task VerificationOfPurchase;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task VerificationOfSales;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task VerOfPurchasesITC;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task CompOfITCRITC;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task VerOfReturnCST1956;
        private Xceed.SmartUI.Controls.TreeView.Node Part1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Xceed.SmartUI.Controls.TreeView.Node Investmentnode;
        private Xceed.SmartUI.Controls.TreeView.Node InvestmentT;
        private Xceed.SmartUI.Controls.TreeView.Node CapitalI;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CmdImport;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group group4;
        private Xceed.SmartUI.Controls.TreeView.Node node17;
        private Xceed.SmartUI.Controls.TreeView.Node OP;
        private Xceed.SmartUI.Controls.TreeView.Node PUR;
        private Xceed.SmartUI.Controls.TreeView.Node RECTR;
        private Xceed.SmartUI.Controls.TreeView.Node RECOTH;
        private Xceed.SmartUI.Controls.TreeView.Node SALEST;
        private Xceed.SmartUI.Controls.TreeView.Node INSALE;
        private Xceed.SmartUI.Controls.TreeView.Node SALEEX;
        private Xceed.SmartUI.Controls.TreeView.Node SALEIM;
        private Xceed.SmartUI.Controls.TreeView.Node SALEOUT;
        private Xceed.SmartUI.Controls.TreeView.Node MAN;
        private Xceed.SmartUI.Controls.TreeView.Node CPRO;
        private Xceed.SmartUI.Controls.TreeView.Node CPAC;
        private Xceed.SmartUI.Controls.TreeView.Node CS;
        private System.Windows.Forms.Label lblSearch;
        private KDKText txtTotalTax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private KDKText txtTotalTurnover;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
