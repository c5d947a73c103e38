/*
 * Declares the controls and shared fields of a Windows Forms window, and on load fills its lookup
 * combo boxes from database queries. The constructor must run InitializeComponent before anything
 * else so that the control fields exist. After that, the Load handler binds status, state, office
 * and bank lists through the connection held in Con, giving each combo box its own query result.
 * Last, it calls SetGridLocation on the group boxes, FillGridData(false) and SetButton(false, 0).
 * Fields such as Con, Var, ClientCode and ClientName carry state that the form's other methods
 * share.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.ExplorerTaskPane;

namespace CYLAVIK.Forms
{
	public partial class FrmClientInformation : Form
	{
        #region Window / Form Code

        /// <summary>
        /// Control fields are null until InitializeComponent assigns them, so no member may be
        /// touched before the call below; the Load handler relies on this having run.
        /// </summary>
        public FrmClientInformation()
        {
            // Must remain the first statement; any code placed before it that reads a control
            // field would find null and throw.
            InitializeComponent();
        }

        private System.Windows.Forms.GroupBox GrpAddBus;
        private System.Windows.Forms.DataGridView GrdAddPlaceOfBus;
        private System.Windows.Forms.GroupBox GrpReg;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        /// <summary>
        /// KDKText fields are used like text inputs throughout the form and sit beside the standard
        /// WinForms controls in the same layout.
        /// </summary>
        private KDKText TxtName;
        private KDKText TxtRegTinNo;
        private KDKText TxtFirmName;
        private System.Windows.Forms.ComboBox CmbRegStatus;
        private KDKText TxtRegAddress;
        private System.Windows.Forms.ComboBox CmbJobWorkToOutsourced;
        private System.Windows.Forms.ComboBox CmbJobWorkToDone;
        private System.Windows.Forms.Button CmdOwnerdetail;
        private System.Windows.Forms.Button CmdRegUnderAct;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.CheckBox ChkWContract;
        private System.Windows.Forms.CheckBox ChkManufacturer;
        private System.Windows.Forms.CheckBox ChkRetail;
        private System.Windows.Forms.CheckBox ChkWSeller;
        private System.Windows.Forms.CheckBox ChkOther;
        private System.Windows.Forms.CheckBox ChkExporter;
        private System.Windows.Forms.CheckBox ChkTRGoods;
        private System.Windows.Forms.CheckBox ChkCAgent;
        private System.Windows.Forms.CheckBox ChkImporter;
        private System.Windows.Forms.CheckBox ChkHPurchase;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label42;
        private KDKText TxtAnnualEstimatedTurn;
        private KDKText TxtDateOfFirstSale;
        private KDKText TxtDateOfCommOfBusiness;
        private KDKText TxtDateOfCertiFicate;
        private KDKText TxtCertiENo;
        private System.Windows.Forms.ComboBox CmbWAMaintained;
        private KDKText TxtDateOfFirstPurchase;
        private KDKText TxtBABrief;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.DataGridView GrdDescOfAcMaintained;
        private KDKText TxtBussOther;
        private KDKText TxtCCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private KDKText TxtPanNo;
        private KDKText TxtNameOfClient;
        private System.Windows.Forms.ComboBox CmbStatus;
        private KDKText TxtTinNo;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Tabs on this control split the address inputs; the Tx* fields below it belong to the tab
        /// pages it hosts.
        /// </summary>
        private System.Windows.Forms.TabControl tbPrincipalPlace;
        private System.Windows.Forms.TabPage tbPrincipalBuss;
        private System.Windows.Forms.CheckBox ChkRegPPB;
        private System.Windows.Forms.GroupBox groupBox2;
        private KDKText TxteMail;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private KDKText TxtPin;
        private System.Windows.Forms.Label label17;
        private KDKText TxtArea;
        private System.Windows.Forms.Label label18;
        private KDKText TxtBuildNo;
        private System.Windows.Forms.Label label19;
        private KDKText TxtFaxNo;
        private System.Windows.Forms.Label label13;
        private KDKText TxtDistrict;
        private System.Windows.Forms.Label label11;
        private KDKText TxtCity;
        private System.Windows.Forms.Label label10;
        private KDKText TxtStreet;
        private System.Windows.Forms.Label label9;
        private KDKText TxtBuildName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tbRegPlace;
        private System.Windows.Forms.GroupBox GrpClientMaster;
        /// <summary>
        /// Task pane from the Xceed SmartUI library; the Group and Task fields that follow are its
        /// items.
        /// </summary>
        private SmartExplorerTaskPane smartExplorerTaskPane;
        private Group groupTasks;
        /// <summary>
        /// Task resolves to the Xceed task pane type through the using directive at the top, not to
        /// System.Threading.Tasks.Task, which this file does not import; adding that import would
        /// make the name ambiguous.
        /// </summary>
        private Task taskClientInfo;
        private Task taskBusinessDetail;
        private Task taskAdditional;
        private Task taskBankDetail;
        private Task taskRegistration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.ComboBox CmbAsState;
        private KDKText TxtAsBuildName;
        private KDKText TxtAseMail;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private KDKText TxtAsBuildNo;
        private System.Windows.Forms.Label label60;
        private KDKText TxtAsStreet;
        private KDKText TxtAsFaxNo;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private KDKText TxtAsMobileNo;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private KDKText TxtAsArea;
        private KDKText TxtAsDistrict;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private KDKText TxtAsPin;
        private KDKText TxtAsCity;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox comboBox1;
        private KDKText kdkText1;
        private KDKText kdkText2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private KDKText kdkText3;
        private System.Windows.Forms.Label label47;
        private KDKText kdkText4;
        private KDKText kdkText5;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private KDKText kdkText6;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private KDKText kdkText7;
        private KDKText kdkText8;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private KDKText kdkText9;
        private KDKText kdkText10;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private KDKText kdkText11;
        private KDKText kdkText12;
        private System.Windows.Forms.Label label55;
        private KDKText TxtAsStdCode;
        private KDKText TxtAsPhone;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        /// <summary>
        /// Command buttons; SetButton(false, 0) at the end of Load sets their starting state.
        /// </summary>
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Button CmdEdit;
        private System.Windows.Forms.Button CmdNew;
        private System.Windows.Forms.Panel Grpcmd;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox CmbSelectApp;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.RadioButton OptVoluntary;
        private System.Windows.Forms.RadioButton OptPermanent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private KDKText txtCapinKVAUPPCL;
        private KDKText txtCapinKVASGen;
        private KDKText txtFSPowerGenerationUPPCL;
        private KDKText txtFSPowerGenerationSGen;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private KDKText txtCapinKVABoth;
        private KDKText txtFSPowerGenerationBoth;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.GroupBox GrpBusDetail;
        private System.Windows.Forms.Label lblbusiness;
        private KDKText TxtOther;
        private System.Windows.Forms.RadioButton OptOther;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private KDKText txtChaNo;
        private KDKText txtChDate;
        private KDKText txtBranchName;
        private KDKText txtRegFee;
        private KDKText txtLateFee;
        private KDKText TxttotalFee;
        private KDKText txtcDesc;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label txtTotal;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label lblbusiness1;
        private System.Windows.Forms.Button cmdChallan;
        private Task taskChangeBusiness;
        private System.Windows.Forms.GroupBox GrpChangeBusi;
        private KDKText TxtDate;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.CheckBox ChkA;
        private System.Windows.Forms.CheckBox ChkC;
        private System.Windows.Forms.CheckBox ChkB;
        private System.Windows.Forms.CheckBox ChkD;
        private System.Windows.Forms.CheckBox ChkE;
        private System.Windows.Forms.CheckBox ChkF;
        private System.Windows.Forms.CheckBox ChkG;
        private System.Windows.Forms.CheckBox ChkI;
        private System.Windows.Forms.CheckBox ChkH;
        private KDKText TxtNote;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Button CmdReport;
        private System.Windows.Forms.Button CmdCheckList;
        private KDKText TxtTDN;
        private System.Windows.Forms.Label LblTDN;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// One connection object is created with the form and reused by every query in the Load
        /// handler, so all lookups go through the same instance.
        /// </summary>
        private DbConnection Con = new DbConnection();
        /// <summary>
        /// Holds a task pane item's name as text, starting with the same spelling as the
        /// taskClientInfo field; code comparing against it must match that exact string.
        /// </summary>
        private string Var = "taskClientInfo";
        /// <summary>
        /// Starts at -1; any reader must allow for that starting value before a real code is
        /// assigned.
        /// </summary>
        private int ClientCode = -1;
        /// <summary>
        /// Unlike the other controls this grid is public, so code outside the form can reach it
        /// directly.
        /// </summary>
        public DataGridView GrdClientMaster;
        private System.Windows.Forms.Label lblLocation;

        /// <summary>
        /// Bound in Load to TblOfficeMaster, so its SelectedValue is an nOfcID and its visible text
        /// is cAppliedOfc.
        /// </summary>
        private System.Windows.Forms.ComboBox ddlAppOfc;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label84;

        private KDKText txtTehsil;

        private KDKText txtPostOffice;

        private System.Windows.Forms.Label label83;
        /// <summary>
        /// Starts empty and holds the name of the client loaded. Code that reads it must
        /// allow for the empty value before a client is loaded.
        /// </summary>
        private string ClientName = "";
        private System.Windows.Forms.Label label15;
        private KDKText TxtMobileNo;

        private KDKText TxtDateOfRegi;

        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

        private KDKText TxtPhone;

        private KDKText TxtStdCode;
        private System.Windows.Forms.Label label20;

        private KDKText TxtCircle;
        private System.Windows.Forms.TabPage grpOfcUP;

        private System.Windows.Forms.ComboBox ddlLocation;

        private System.Windows.Forms.Button btnForm7;

        private System.Windows.Forms.Button btnDocToSubmit;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label86;

        private KDKText txtFED;

        private KDKText txtSED;

        private System.Windows.Forms.CheckBox chkAccDec;

        private System.Windows.Forms.CheckBox ChkWCST;

        private KDKText txtLYP;

        private KDKText txtCurrYrEstPurchase;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;

        private KDKText txtCurrYearSale;
        private System.Windows.Forms.Label label90;

        private System.Windows.Forms.Label label91;

        private KDKText txtLYS;

        private Task taskAnnxC;


        private System.Windows.Forms.CheckBox chkSellComm;

        private System.Windows.Forms.CheckBox chkCommCode;

        private System.Windows.Forms.CheckBox chkDistElectEng;

        private System.Windows.Forms.CheckBox chkProdAgr;

        private System.Windows.Forms.GroupBox grpboxExceptUP;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;

        private System.Windows.Forms.Label label92;

        private KDKText txtNameBuildingHO;

        private KDKText txtemailHO;

        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label95;

        private KDKText txtBuildingNoHO;

        private System.Windows.Forms.Label label96;

        private KDKText txtStreetHO;

        private KDKText txtFAXHO;

        private System.Windows.Forms.Label label97;

        private System.Windows.Forms.Label label98;

        private KDKText txtCSTNoHO;

        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label100;

        private KDKText txtDistrictHO;

        private System.Windows.Forms.Label label101;

        private System.Windows.Forms.Label label102;

        private KDKText txtPINHO;

        private KDKText txtCityHO;
        private System.Windows.Forms.Label label103;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;

        private KDKText txtSTDCodeHO;
        private System.Windows.Forms.Label label104;

        private KDKText txtPhoneHO;

        private KDKText txtLocAreaHO;

        /// <summary>
        /// CmbState is bound to the State list with cName as both display and value, so its
        /// SelectedValue is the state name, not an ID.
        /// </summary>
        private System.Windows.Forms.ComboBox CmbState;
        private KDKText txtStateReg;

        /// <summary>
        /// Bound in Load to the BANKDDL24 rows of tbllistfill; its SelectedValue is the nID of the
        /// chosen row.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbBankName;
        private System.Windows.Forms.RadioButton rdbAdv;
        private System.Windows.Forms.RadioButton rdbIntro;
        private System.Windows.Forms.CheckBox chkProcessor;
        /// <summary>
        /// Load handler. Reads lookup rows, binds each to a combo box, sets default state text,
        /// then positions the group boxes and fills the grid. Any failure inside Con.Execute
        /// surfaces here, before the grid or buttons are set.
        /// </summary>
        private void FrmClientInformation_Load(object sender, System.EventArgs e)
        {
            // Set at run time, so it overrides whatever back color the designer gave the form.
            BackColor = SystemColors.GradientInactiveCaption;
            // The new table is replaced by the first query's result on the next assignment; the
            // variable is then reused for every later lookup.
            var oDataTable = new DataTable();
            // Made visible before SetGridLocation is called on it, so the client master group is
            // the section shown when the form opens.
            GrpClientMaster.Visible = true;
            SetGridLocation(GrpClientMaster);
            // Lookup rows come from tbllistfill filtered by cType; ordering by nID keeps the list
            // in the stored sequence rather than alphabetical order.
            oDataTable = Con.Execute("select nID,cName from tbllistfill where cType ='Status' order by nID", "DATA1");
            // DataSource is assigned before DisplayMember and ValueMember, so the list briefly
            // shows the row objects until the members are set.
            CmbStatus.DataSource = oDataTable;
            CmbStatus.DisplayMember = "cName";
            // Status uses nID as its value, so CmbStatus.SelectedValue is numeric, while
            // CmbRegStatus below uses cName for the same kind of rows; code reading the two must
            // expect different types.
            CmbStatus.ValueMember = "nID";
            // The second argument names the result table; each query in this handler passes a
            // different name (DATA1 to DATA4, Office, DATABank).
            oDataTable = Con.Execute("select nID,cName from tbllistfill where cType ='State' order by nID", "DATA2");
            CmbState.DataSource = oDataTable;
            CmbState.DisplayMember = "cName";
            CmbState.ValueMember = "cName";
            // Text is assigned only after binding so it is matched against the loaded items; it
            // selects the row whose display text equals this value, and if no such state row
            // exists the selection is not set to a real item.
            CmbState.Text = "Uttar Pradesh";
            // The State list is queried again instead of binding CmbAsState to the table used by
            // CmbState. Two combo boxes bound to one DataTable share a single position through the
            // form's BindingContext, so picking a state in one would change the other.
            oDataTable = Con.Execute(
                "select nID,cName from tbllistfill where cType ='State' order by nID", "DATA3");
            CmbAsState.DataSource = oDataTable;
            CmbAsState.DisplayMember = "cName";
            CmbAsState.ValueMember = "cName";
            oDataTable = Con.Execute("select nID,cName from tbllistfill where cType ='Status' order by nID", "DATA4");
            CmbRegStatus.DataSource = oDataTable;
            CmbRegStatus.DisplayMember = "cName";
            // Same Status rows as CmbStatus, but ValueMember is cName, so SelectedValue here is
            // the status text, e.g. a row with nID 1 gives its name rather than 1.
            CmbRegStatus.ValueMember = "cName";
            // Office names are ordered alphabetically by cAppliedOfc, unlike the tbllistfill
            // lists, which are ordered by nID.
            oDataTable = Con.Execute("select nOfcID,cAppliedOfc from TblOfficeMaster order by cAppliedOfc", "Office");
            ddlAppOfc.DataSource = oDataTable;
            ddlAppOfc.DisplayMember = "cAppliedOfc";
            ddlAppOfc.ValueMember = "nOfcID";

            // Bank names are read from tbllistfill rows whose cType is BANKDDL24, in nID order.
            oDataTable = Con.Execute("select nID,cName from tbllistfill where cType ='BANKDDL24' order by nID", "DATABank");
            cmbBankName.DataSource = oDataTable;
            cmbBankName.DisplayMember = "cName";
            cmbBankName.ValueMember = "nID";
            // The default for CmbAsState is applied only after the other lists are bound; as with
            // CmbState, it takes effect only if a matching state row was loaded.
            CmbAsState.Text = "Uttar Pradesh";

            // Each section group box is passed through SetGridLocation after all lists are bound,
            // so the placement runs on controls that already hold their data.
            SetGridLocation(GrpClientMaster);
            SetGridLocation(GrpAddBus);
            SetGridLocation(GrpReg);
            SetGridLocation(GrpBusDetail);
            SetGridLocation(GrpAddBus);
            SetGridLocation(GrpChangeBusi);
            // Runs after every lookup combo has its DataSource, so anything it reads from those
            // lists is already loaded.
            FillGridData(false);
            // Button state is set last, once the grid has been filled.
            SetButton(false, 0);
        }

        #endregion

    }
}
