/*
 * Declares the private control fields of a Windows Forms form (labels, combo boxes, buttons,
 * KDKText inputs, two DataGridView grids, panels and an OpenFileDialog) and the cleanup that runs
 * when the form is disposed. None of these fields is assigned here, so each one stays null until
 * something creates it. Dispose releases the optional components container first and then passes
 * control to Form's own disposal, which also covers the form's window and child controls.
 */
using System.ComponentModel;
using System.Windows.Forms;
using KDKWIN;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfInterstatePurchase : Form
    {
        /// <summary>
        /// Every control field is private, so code outside this class can reach the controls only
        /// through what the class exposes, such as the Controls collection inherited from Form.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// KDKText comes from the imported KDKWIN namespace; this class only declares fields of
        /// that type and uses nothing else from it.
        /// </summary>
        private KDKText TxtTaxAmt;
        private System.Windows.Forms.ComboBox CmbWTaxIncluded;
        private System.Windows.Forms.ComboBox CmbTypeofGoods;
        private System.Windows.Forms.ComboBox CmbNameSeller;
        private System.Windows.Forms.Button CmdDetail;
        private KDKText TxtMQW;
        private System.Windows.Forms.Label label7;
        private KDKText TxtInvoiceNo;
        private System.Windows.Forms.ComboBox CmbNameOfCommodity;
        private System.Windows.Forms.ComboBox CmbSaleType;
        private System.Windows.Forms.ComboBox CmbRateofTax;
        private KDKText TxtTIN;
        private KDKText TxtInvoiceDate;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private KDKText TxtTaxableAmt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView GrdDetailInPurchase;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdNew;
        private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Button CmdEdit;
        private System.Windows.Forms.Button cmdimport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CmdImportP;
        private System.Windows.Forms.Button CmdReport;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox CmbUnits;
        private System.Windows.Forms.Button CmdUDel;
        private KDKText TxtTo;
        private KDKText TxtFrom;
        private System.Windows.Forms.Button CmdSeller;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblFName;
        private System.Windows.Forms.Label CerNo;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox CmbFName;
        private KDKText TxtCerNo;
        private KDKText TxtBAForm;
        private KDKText TxtSNOF;
        private System.Windows.Forms.Label label15;
        private KDKText TxtBal38;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox CmbPurpose;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblPOrderNo;
        private System.Windows.Forms.Label lblPurDate;
        private KDKText TxtPurOrderNo;
        private KDKText TxtPurOrderDate;
        private System.Windows.Forms.CheckBox ChkSDetails;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel PanImport;
        private System.Windows.Forms.Button CmdImportBusy;
        private System.Windows.Forms.Label LblStateFromW;
        private KDKText TxtStateFromW;
        private System.Windows.Forms.Button CmdStateFromW;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private KDKText TxtOrderNoofForg;
        private KDKText TxtOrderDateofForg;
        private KDKText TxtStateToW;
        private KDKText TxtAirportName;
        private KDKText TxtAirlineName;
        private KDKText TxtTransDocuNo;
        private KDKText TxtTransDocuDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label29;
        private KDKText TxtExportComm;
        private KDKText TxtCForm;
        private System.Windows.Forms.Label label30;
        private KDKText TxtDateofGoods;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button CmdExport;
        private System.Windows.Forms.Button CmdCform;
        private System.Windows.Forms.DataGridView DGrid;
        /// <summary>
        /// Holds components that need disposal; Dispose touches it only when it is non-null, so
        /// leaving it unassigned is allowed.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Called with disposing true from the public Dispose and with false from the finalizer;
        /// managed objects are released only in the true case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // On the finalizer path other managed objects may already have been finalized, so they
            // are left alone; the null check covers a form whose container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both paths and after the container, so Form can release its window handle
            // and dispose its child controls; leaving this call out would leak them.
            base.Dispose(disposing);
        }
    }
}
