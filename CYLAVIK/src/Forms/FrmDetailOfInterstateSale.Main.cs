/*
 * Windows form for entering, viewing and editing interstate sale lines for the current company,
 * financial year, period and return, held in a shared DbConnection. On load it fills the lookup
 * combos from tbllistfill, tblcustomer and the commodity tables, fills the grid and puts the
 * buttons in browse mode through SetButton. SetButton switches between browse mode, where only the
 * grid is usable, and entry mode, where only the entry panel is usable. Changing the gross,
 * non-taxable, rate or tax-included fields reruns Calculation to refresh the taxable and tax
 * figures. GetdataFromGrid loads one stored row, chosen by nRecid, back into the entry controls,
 * and Validation checks the required fields in a fixed order.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfInterstateSale : System.Windows.Forms.Form
    {
        /// <summary>
        /// Grid passed in by the second constructor; the parameterless constructor leaves it unset.
        /// </summary>
        private DataGridView DGrid;
        private System.Windows.Forms.GroupBox GrpInterState;
        private KDKText TxtInvoiceDate;
        private System.Windows.Forms.ComboBox CmbNamePurchaser;
        private System.Windows.Forms.ComboBox CmbTypeOfDealer;
        private System.Windows.Forms.ComboBox CmbNameOfCommodity;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private KDKText TxtGrossAmt;
        private KDKText TxtMQW;
        private KDKText TxtTaxAmount;
        private KDKText TxtNonTaxable;
        private KDKText TxtTaxableAmt;
        private KDKText TxtPrinted;
        private KDKText TxtTaxInvoiceNO;
        private KDKText TxtTIN;
        private System.Windows.Forms.ComboBox CmbWTaxIncluded;
        private System.Windows.Forms.ComboBox CmbTypeGood;
        private System.Windows.Forms.ComboBox CmbTypeofSale;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DataGridView GrdDetailOfInstateSale;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox CmbRate;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdNew;
		private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Button CmdEdit;
        private System.Windows.Forms.Button cmdImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private Panel panel1;
		private Button CmdImportP;
		private Button CmdReport;
        private Label lblUnit;
        private ComboBox CmbUnits;
		private Button CmdUDel;
        private Label lblCstCollected;
        private KDKText TxtCstCollected;
		private KDKText TxtTo;
		private Button button1;
        private TableLayoutPanel tableLayoutPanel2;
		private TableLayoutPanel tableLayoutPanel3;
		private Button CmdPur;
		private Label lbl21;
		private KDKText TxtCerNo21;
		private Label lblBal21;
		private KDKText TxtBal21;
		private Label label18;
		private CheckBox ChkShowDetails;
		private Panel PanImport;
		private Button CmdBusyImport;
        private Label label17;
        private KDKText TxtFrom;
        private Label lblTo;
        private KDKText TxtSnoC;
        private Label lblSnoC;
        /// <summary>
        /// Record id of the row to load into the controls; GetdataFromGrid does nothing unless it
        /// is above zero.
        /// </summary>
        private double nRecid = 0;
        /// <summary>
        /// Fixed to "GrpInterState", so SetButton always takes its branch that swaps the entry
        /// panel and the grid.
        /// </summary>
        private String GrpName = "GrpInterState";

        private String nMaxid = "";
        /// <summary>
        /// False while CmbUnits is being bound in COMBOBIND and true once binding is done.
        /// </summary>
        private bool CFlag = false;
        /// <summary>
        /// One connection object runs every query and lookup on this form.
        /// </summary>
        private DbConnection Con= new DbConnection();
        private System.ComponentModel.IContainer components = null;
        public FrmDetailOfInterstateSale()
        {
            InitializeComponent();
        }

        public FrmDetailOfInterstateSale(System.Windows.Forms.DataGridView dt)
        {
            InitializeComponent();
            this.DGrid = dt;
        }

        /// <summary>
        /// Lookup lists are bound before FillGrid and SetButton run, so the grid fills and the
        /// buttons are set only after every combo has its data source.
        /// </summary>
        private void FrmDetailOfInterstateSale_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            System.Data.DataTable dtbl = new System.Data.DataTable();
            // The import button is shown only when the current period number is 17.
            CmdImportP.Visible = (Program.nPeriod == 17);
            CmbTypeOfDealer.Items.Add("Registered");
            CmbTypeOfDealer.Items.Add("Non Registered");
            CmbTypeOfDealer.Text = "Registered";

            //Type Of goods Sale
            CmbTypeGood.Items.Add("VAT");
            CmbTypeGood.Items.Add("Non VAT");
            CmbTypeGood.Items.Add("Exempt");
            CmbTypeGood.Text = "VAT";
            dtbl = Con.Execute("Select nID as `ID`, cName as `Name` From tbllistfill where cType='BOOL'", "tbllistfill"); 
            CmbWTaxIncluded.DataSource = dtbl;
            CmbWTaxIncluded.DisplayMember = "Name";
            CmbWTaxIncluded.ValueMember = "ID";
            // Picks the BOOL list item whose display text is "NO", if the list has one.
            CmbWTaxIncluded.Text = "NO";

            FillCmbFromDatabase();


             //Type of sale

            dtbl = Con.Execute("Select cName  as `Name` ,nId  from tbllistfill Where cType='Sale' order By nID  ", "tblcommoditymaster");
            CmbTypeofSale.DataSource = dtbl;
            CmbTypeofSale.DisplayMember = "Name";
            // The value member is the name itself, so the stored sale type is plain text and
            // GetdataFromGrid restores it through Text.
            CmbTypeofSale.ValueMember = "Name";
            CmbTypeofSale.Text = "Sales Against C Form";

            dtbl = Con.Execute("Select cName  as `Name` ,nId  from tbllistfill Where cType='Rate' order By nID  ", "tblcommoditymaster");
            CmbRate.DataSource = dtbl;
            CmbRate.DisplayMember = "Name";
            CmbRate.ValueMember = "Name"; 
            COMBOBIND();
            //Fill Grid 
            FillGrid(TxtFrom.Text,TxtTo.Text);
            SetButton(false, 0);
        }

        /// <summary>
        /// Binds the units list from tbllistfill, with the ID as value and the name as display
        /// text.
        /// </summary>
        private void COMBOBIND()
        {
            System.Data.DataTable dtbl = new System.Data.DataTable();
            CFlag = false;
            dtbl = Con.Execute("Select nID as `ID`, cName as `Name` From tbllistfill where cType='Units'", "tbllistfill"); 
            CmbUnits.DataSource = dtbl;
            CmbUnits.DisplayMember = "Name";
            CmbUnits.ValueMember = "ID";
            CFlag = true;
        }

        /// <summary>
        /// Binds the purchaser and commodity lists for the current company code.
        /// </summary>
        private void FillCmbFromDatabase()
        {
            System.Data.DataTable dtbl = new System.Data.DataTable();
                     

            // Only customers of type CUST for the current company are listed, with their nRecID as
            // the selected value, which CmbNamePurchaser_Leave uses to look up the TIN.
            dtbl = Con.Execute("Select cName  as `Name` ,nRecID from tblcustomer Where nCodeno =" + Program.nCodeNo + " and cType ='CUST' ", "tbllistfill");            
            CmbNamePurchaser.DataSource = dtbl;
            CmbNamePurchaser.DisplayMember = "Name";
            CmbNamePurchaser.ValueMember = "nRecID";


            // Each commodity shows its rates and master name, so cRate 5, cAddRate 1 and name
            // Steel display as "( 5+1 )Steel". The value is the detail row's nRecID, filtered by
            // company, financial year, return and period.
            dtbl = Con.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From "+
                               " tblcommoditydetails GI Inner join tblcommoditymaster TP " +
                               " on GI.cCommID = TP.nRecID where nCodeNo = '"+ Program.nCodeNo +"'"+
                               "and nFinYear = '"+ Program.cFinYear +"' and nReturnID="+ Program.nReturnID +" and nPeriod ="+ Program.nPeriod +" ", "DATA");
			CmbNameOfCommodity.DataSource = dtbl;
			CmbNameOfCommodity.DisplayMember = "CNAME";
			CmbNameOfCommodity.ValueMember = "cCommID";
        }

        /// <summary>
        /// Resets the entry controls for a new line.
        /// </summary>
        private void ClearData()
        {
            //Clear All Data
            ClsCommon.ClearSelection(CmbNameOfCommodity);
            ClsCommon.ClearSelection(CmbTypeofSale);
            // Dealer and goods types are set to no selection, so Validation makes the user choose
            // a goods type again.
            CmbTypeOfDealer.SelectedIndex = -1;
            CmbTypeGood.SelectedIndex = -1;
            ClsCommon.ClearSelection(CmbNamePurchaser);
            TxtTIN.Text = "";
            TxtTaxInvoiceNO.Text = "";
            TxtInvoiceDate.Text = "";
            TxtMQW.Text = "";
            TxtPrinted.Text = "";
            TxtGrossAmt.Text = "";
            TxtTaxableAmt.Text = "";
            // Tax-included goes back to its first item instead of no selection, so Calculation
            // still has a tax-included choice once a rate is picked.
            CmbWTaxIncluded.SelectedIndex = 0;
            ClsCommon.ClearSelection(CmbRate);
            TxtNonTaxable.Text = "";
            TxtTaxAmount.Text = "";
            TxtCstCollected.Text = "";
            TxtCerNo21.Text = "";
			TxtSnoC.Text = "";
        }

       

        /// <summary>
        /// Pressing Enter sends a Tab, moving focus to the next control in tab order. The other
        /// combo KeyDown handlers below do the same.
        /// </summary>
        private void CmbNameOfCommodity_KeyDown(System.Object sender, KeyEventArgs e)
		{
			if (e.KeyValue == Convert.ToInt16(Keys.Return))
			{
				SendKeys.Send("{Tab}");
			}
		}

        private void CmbTypeofSale_KeyDown(System.Object sender, KeyEventArgs e)
        {
			if (e.KeyValue == Convert.ToInt16(Keys.Return))
			{
				SendKeys.Send("{Tab}");
			}
		}

        private void CmbTypeOfDealer_KeyDown(System.Object sender, KeyEventArgs e)
        {
			if (e.KeyValue == Convert.ToInt16(Keys.Return))
			{
				SendKeys.Send("{Tab}");
			}
		}

        private void CmbTypeGood_KeyDown(System.Object sender, KeyEventArgs e)
        {
			if (e.KeyValue == Convert.ToInt16(Keys.Return))
			{
				SendKeys.Send("{Tab}");
			}
		}

        private void CmbNamePurchaser_KeyDown(System.Object sender, KeyEventArgs e)
        {
			if (e.KeyValue == Convert.ToInt16(Keys.Return))
			{
				SendKeys.Send("{Tab}");
			}
		}

        private void CmbWTaxIncluded_KeyDown(System.Object sender, KeyEventArgs e)
        {
			if (e.KeyValue == Convert.ToInt16(Keys.Return))
			{
				SendKeys.Send("{Tab}");
			}
		}


        private void CmbRate_KeyDown(System.Object sender, KeyEventArgs e)
        {
			if (e.KeyValue == Convert.ToInt16(Keys.Return))
			{
				SendKeys.Send("{Tab}");
			}
		}


		/// <summary>
		/// Checks run in order and stop at the first failure, which shows a message, moves focus to
		/// that control and returns false.
		/// </summary>
		private bool Validation()
		{
			if (CmbNameOfCommodity.SelectedIndex == -1)
			{
				MessageBox.Show("Please Select Commodity Name ", "CYLAVIK", MessageBoxButtons.OK, 
                    MessageBoxIcon.Asterisk);
				CmbNameOfCommodity.Focus();
				return false;
			}
			else if (CmbTypeGood.SelectedIndex == -1)
			{
				MessageBox.Show("Please Select Type of Goods", "CYLAVIK", MessageBoxButtons.OK, 
					MessageBoxIcon.Hand);
				CmbTypeGood.Focus();
				return false;
			}
			else if (TxtInvoiceDate.Text == "")
			{
				MessageBox.Show("Please Type Date", "CYLAVIK", MessageBoxButtons.OK, 
					MessageBoxIcon.Hand);
				TxtInvoiceDate.Focus();
				return false;
			}
			else if (TxtGrossAmt.Text == "0")
			{
                MessageBox.Show("Please Type Gross Amount", "CYLAVIK", MessageBoxButtons.OK, 
					MessageBoxIcon.Hand);
				TxtGrossAmt.Focus();
				return false;
			}
			else if (CmbNamePurchaser.SelectedIndex == - 1)
			{
                MessageBox.Show("Please Select Name of Purchaser ", "CYLAVIK", MessageBoxButtons.OK, 
					MessageBoxIcon.Hand);
				CmbNamePurchaser.Focus();
				return false;
			}
			else if (CmbRate.SelectedIndex == -1 && CmbRate.Enabled)
			{
                MessageBox.Show("Please Select Rate ", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				CmbRate.Focus();
				return false;
			}

			return true;
		}

        /// <summary>
        /// cVal true means entry mode and false means browse mode. ButtonNo 1 is the New path: Edit
        /// is disabled while entering. ButtonNo 2 is the Edit path: New is disabled and Delete is
        /// enabled while editing. ButtonNo 0 is a full reset. For example, SetButton(true, 1) shows
        /// Save, Update and Cancel, disables Edit and Delete, enables the entry panel and disables
        /// the grid and the date range boxes.
        /// </summary>
        private void SetButton(bool cVal, short ButtonNo)
        {
            if (ButtonNo == 1)
            {
                CmdEdit.Enabled = !cVal;
				CmdDelete.Enabled = false;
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
            }

			if (cVal)
			{
				CmdNew.Text = "&Save";
				CmdEdit.Text = "&Update";
				CmdExit.Text = "&Cancel";
			}
			else
			{
				CmdNew.Text = "&New";
				CmdEdit.Text = "&Edit";
				CmdExit.Text = "E&xit";
			}

			// The entry panel is enabled only while a caption shows Save or Update, and the grid
			// is enabled exactly when the panel is not.
			if (GrpName == "GrpInterState")
			{
                tableLayoutPanel1.Enabled = (CmdNew.Text == "&Save" || CmdEdit.Text == "&Update");
                GrdDetailOfInstateSale.Enabled = !tableLayoutPanel1.Enabled; 
			}
            
            // With no rows there is nothing to edit or delete, whatever the branch above set.
            if (GrdDetailOfInstateSale.Rows.Count == 0)
            {
                CmdEdit.Enabled = false;
                CmdDelete.Enabled = false;
            }
            if (GrdDetailOfInstateSale.Rows.Count > 0)
                ClsCommon.SetFontBold(GrdDetailOfInstateSale,GrdDetailOfInstateSale.Rows.Count - 1);
			// The date range boxes can be changed only while the grid can, that is, in browse
			// mode.
			TxtFrom.Enabled = GrdDetailOfInstateSale.Enabled;
			TxtTo.Enabled = GrdDetailOfInstateSale.Enabled;
        }


        private void Calculation()
        {
            int nCalcType = 0;
            TxtTaxableAmt.Text = System.Convert.ToString(ClsCommon.CheckNegative((System.Convert.ToDouble(TxtGrossAmt.Text) - 
                System.Convert.ToDouble(TxtNonTaxable.Text))));
            // Tax is recomputed only when both a tax-included choice and a rate are selected.
            // Otherwise the tax boxes keep their previous values.
            if ((CmbWTaxIncluded.SelectedIndex != -1 & CmbRate.SelectedIndex != -1))
            {
                // The second tax-included item gives calculation type 0, and any other selection
                // gives 1.
                nCalcType = (CmbWTaxIncluded.SelectedIndex == 1) ? 0 : 1;
                TxtTaxAmount.Text = System.Convert.ToString(Program.CalcTax(ClsCommon.val(
                    CmbRate.Text.ToString() ?? ""), 
                    System.Convert.ToDouble(TxtTaxableAmt.Text),nCalcType));
                // CST collected gets the same CalcTax result as the tax amount.
                TxtCstCollected.Text = System.Convert.ToString(Program.CalcTax(ClsCommon.val(
                    CmbRate.Text.ToString() ?? ""),
                    System.Convert.ToDouble(TxtTaxableAmt.Text), nCalcType ));
            }
		}

        private void CmbRate_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
			Calculation();
		}

        private void CmbWTaxIncluded_SelectedIndexChanged(System.Object sender, EventArgs e)
        {
			Calculation();
		}

        private void TxtNonTaxable_Leave(object sender, EventArgs e)
        {
		Calculation();
	}

	private void TxtGrossAmt_Leave(object sender, EventArgs e)
	{
		Calculation();
	}

	/// <summary>
	/// Reads the row with id nRecid for the current company, year, period, return and office, and
	/// copies its fields into the entry controls.
	/// </summary>
	private void GetdataFromGrid()
	{
		System.Data.DataTable dtSel = new System.Data.DataTable();

		if (nRecid > 0) {
			dtSel = Con.Execute("Select nRecID as  `Unid` , nCommId as  `CommId` ,cSaleType, cGoodsType as  `TypeofGoods` ,"+
                " nWTIncluded,nRate,cDealerType ,nSuppID,cInvoiceNo,cInvoiceDate,cQty,nGAmount,nPrintdForm,"+
                " nGAmount ,nNonTaxCharge, (nGAmount-nNonTaxCharge) as `NetTaxAmt`,"+
                " round(if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100)) 'TaxAmount',"+
                "cUnit,nCSTCollected as 'CSTCollected',cCertificateNo as `cCertificateNo`,cSnoC as `cSnoC`"+
				" from tblinterstatedetails where  nCodeNo="+ Program.nCodeNo +"" +
				" and  nFinYear  ='"+ Program.cFinYear +"' and nPeriod = "+ Program.nPeriod +" and nReturnID ="+ Program.nReturnID +"" +
                " and  nRecId= "+ nRecid +" and nOfficeID = "+Program.nOfficeID,"tblinterstatedetails");
			if (dtSel.Rows.Count > 0) {
				ClsCommon.SetSelectedValue(CmbNameOfCommodity, dtSel.Rows[0]["CommId"]);
				CmbTypeofSale.Text = dtSel.Rows[0]["cSaleType"].ToString();
				CmbTypeOfDealer.Text = dtSel.Rows[0]["cDealerType"].ToString();
				CmbTypeGood.Text = dtSel.Rows[0]["TypeofGoods"].ToString();
				ClsCommon.SetSelectedValue(CmbNamePurchaser, dtSel.Rows[0]["nSuppID"]);
				// The TIN is not stored on the sale row, so it is read from the purchaser's
				// customer record.
				TxtTIN.Text = Con.ExecuteResult("Select cTIn From tblcustomer  Where nCodeno ="+ Program.nCodeNo +" and nRecid ="+ dtSel.Rows[0]["nSuppID"] +" and cType='CUST'");
				TxtTaxInvoiceNO.Text = dtSel.Rows[0]["cInvoiceNo"].ToString();
				TxtInvoiceDate.Text = dtSel.Rows[0]["cInvoiceDate"].ToString();
				TxtMQW.Text = dtSel.Rows[0]["cQty"].ToString();
				TxtPrinted.Text = dtSel.Rows[0]["nPrintdForm"].ToString();
				TxtGrossAmt.Text = dtSel.Rows[0]["nGAmount"].ToString();
                TxtNonTaxable.Text = dtSel.Rows[0]["nNonTaxCharge"].ToString();
                // The stored nWTIncluded number is used directly as the combo index.
                CmbWTaxIncluded.SelectedIndex = System.Convert.ToInt16(dtSel.Rows[0]["nWTIncluded"].ToString());
				TxtTaxableAmt.Text = dtSel.Rows[0]["NetTaxAmt"].ToString();
				// The stored rate is a bare number, so "%" is appended to match the rate list's
				// display text.
				CmbRate.Text = dtSel.Rows[0]["nRate"].ToString() + "%";
				// The tax and CST boxes are filled after the rate and tax-included combos, so the
				// stored figures remain even if changing those combos recalculates.
				TxtTaxAmount.Text = dtSel.Rows[0]["TaxAmount"].ToString();
				TxtCstCollected.Text = dtSel.Rows[0]["CSTCollected"].ToString();
                CmbUnits.Text = dtSel.Rows[0]["cUnit"].ToString();
				TxtCerNo21.Text = dtSel.Rows[0]["cCertificateNo"].ToString();
				TxtSnoC.Text = dtSel.Rows[0]["cSnoC"].ToString();
			}
		}
	}

	/// <summary>
	/// When a purchaser is selected, its TIN is fetched by nRecID within the current company. With
	/// no selection the TIN box is left unchanged.
	/// </summary>
	private void CmbNamePurchaser_Leave(object sender, EventArgs e)
	{
		System.Data.DataTable dtSel = new System.Data.DataTable();
		if (CmbNamePurchaser.SelectedIndex >= 0) {
			TxtTIN.Text = Con.ExecuteResult("Select cTIN  From tblcustomer where nCodeno ="+ Program.nCodeNo +" and nrecId ="+ CmbNamePurchaser.SelectedValue +" and cType='CUST'");			
		}
	}
 }
}
