/*
 * Declares the purchase-from-dealer form's controls as private fields, plus a few fields of form
 * state and two constructors. Both constructors call InitializeComponent first. The second
 * constructor then points DGrid at a grid supplied by the caller, so later reads of DGrid in this
 * class see that external grid.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Odbc;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Web;

namespace CYLAVIK.Forms {
    /// <summary>
    /// Control implementation.
    /// </summary>
    public partial class FrmPurchaseFromRegUnRegDealer : System.Windows.Forms.Form {
        /// <summary>
        /// DGrid is the only control field a constructor overwrites, and any value
        /// InitializeComponent gives it is replaced by the second constructor.
        /// </summary>
        private System.Windows.Forms.DataGridView DGrid;
        private System.Windows.Forms.GroupBox GrpPurchReg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private KDKText TxtTaxAmount;
        private KDKText TxtRateTax;
        private KDKText TxtInvoiceNO;
        private KDKText TxtMQW;
        private KDKText TxtInvoiceDate;
        private KDKText TxtDateofPurchase;
        private KDKText TxtTINSelling;
        private System.Windows.Forms.ComboBox CmbVatGoodsUsed;
        private System.Windows.Forms.ComboBox CmbWhetherTax;
        private System.Windows.Forms.ComboBox CmbNameofSeller;
        private System.Windows.Forms.ComboBox CmbTypeofDealer;
        private System.Windows.Forms.ComboBox CmbTypeOfGoods;
        private System.Windows.Forms.Button CmdDetail;
        private System.Windows.Forms.DataGridView GrdPurFromDealer;
        private System.Windows.Forms.ComboBox CmbNameCommodity;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private KDKText TxtAddTaxRate;
        private KDKText TxtTaxableAmt;
        private System.Windows.Forms.Label label16;
        private KDKText AddTaxRate;
        private System.Windows.Forms.Label label17;
        private KDKText TxtTotalTax;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdNew;
        private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Button CmdEdit;
        private System.Windows.Forms.Button cmdimport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CmdImportP;
        private System.Windows.Forms.Button CmdReport;
        private System.Windows.Forms.Label lblUnits;
        private System.Windows.Forms.ComboBox CmbUnits;
        private System.Windows.Forms.Label lblInvoiceRecevied;
        private System.Windows.Forms.ComboBox CmbInvoReceived;
        private System.Windows.Forms.Button CmdUDel;
        private KDKText TxtTo;
        private KDKText TxtFrom;
        private System.Windows.Forms.Button CmdSeller;
        private System.Windows.Forms.Label lblTaxpaid;
        private KDKText TxtTaxPaid;
        private System.Windows.Forms.Label lblTPurchase;
        private System.Windows.Forms.ComboBox CmbTypePur;
        private System.Windows.Forms.Label label18;
        private KDKText TxtCerNo;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private KDKText TxtPurOrderNo;
        private KDKText TxtPurDate;
        private System.Windows.Forms.CheckBox ChkHideGroupBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel PanImport;
        private System.Windows.Forms.Button CmdBusyImport;
        /// <summary>
        /// Con is created by a field initializer, which runs before either constructor body. Each
        /// form instance therefore holds its own DbConnection object before InitializeComponent is
        /// called.
        /// </summary>
        private DbConnection Con = new DbConnection();
        /// <summary>
        /// GrpName holds the same text as the name of the GrpPurchReg field.
        /// </summary>
        private string GrpName = "GrpPurchReg";
        /// <summary>
        /// nMaxid starts as an empty string, CFlag as false and nRecid as zero. Like the other
        /// initializers, these are set before any constructor body runs.
        /// </summary>
        private string nMaxid = "";
        private bool CFlag = false;
        private long nRecid = 0L;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The parameterless constructor only builds the controls, so DGrid keeps whatever
        /// InitializeComponent leaves in it, which may be null.
        /// </summary>
        public FrmPurchaseFromRegUnRegDealer() {
            InitializeComponent();
        }

        /// <summary>
        /// This constructor is for callers that pass an existing DataGridView. Only the reference
        /// is assigned, so the form and the caller share the same grid object rather than a copy.
        /// </summary>
        public FrmPurchaseFromRegUnRegDealer(System.Windows.Forms.DataGridView dt)
        {
            InitializeComponent();
            // This assignment must come after InitializeComponent, because reversing the order
            // would let any assignment of DGrid there overwrite the caller's grid. A null argument
            // is accepted without a check and leaves DGrid null.
            this.DGrid = dt;
        }

    }
}
