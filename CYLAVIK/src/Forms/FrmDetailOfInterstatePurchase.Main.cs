/*
 * Runs the interstate purchase register. Load fills the fixed lists and the database-bound lists
 * for the current client and return, then fills the grid and puts the buttons into browse mode.
 * FillGrid reads the return's rows from tblintpur with their seller, commodity and a computed tax
 * amount, and appends one 'Total' row that sorts last and that SetButton bolds. SetButton switches
 * the form between browse and entry mode and has to run after FillGrid, because it reads the
 * grid's row count. Validation and ClearData check and reset the entry fields, and the grid hands
 * each entered row to GridClick.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    // The main part of the interstate purchase register, written after its sibling registers
    // (FrmDetailOfInterstateSale, FrmPurchaseFromRegUnRegDealer): fields, constructor, Load and
    // the helpers the other parts call.
    public partial class FrmDetailOfInterstatePurchase : System.Windows.Forms.Form
    {
        /// <summary>
        /// One connection object per form; every query in this part goes through it.
        /// </summary>
        private DbConnection Con = new DbConnection();
        private string GrpName = "groupBox1";
        private string nMaxid = "";
        /// <summary>
        /// Starts false and stays false until COMBOBIND has finished binding the units list for the
        /// first time.
        /// </summary>
        private bool CFlag = false;
        private long nRecid = 0L;

        public FrmDetailOfInterstatePurchase()
        {
            InitializeComponent();
        }

        private void FrmDetailOfInterstatePurchase_Load(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            DataTable dtbl = new DataTable();
            CmdImportP.Visible = (Program.nPeriod == 17);
            CmbTypeofGoods.Items.Add("VAT");
            CmbTypeofGoods.Items.Add("Non VAT");
            CmbTypeofGoods.Items.Add("Exempt");
            CmbTypeofGoods.Items.Add("Capital Goods");
            CmbTypeofGoods.Text = "VAT";
            dtbl = Con.Execute("Select nID as `ID`, cName as `Name` From tbllistfill where cType='BOOL'", "tbllistfill");
            CmbWTaxIncluded.DataSource = dtbl;
            CmbWTaxIncluded.DisplayMember = "Name";
            CmbWTaxIncluded.ValueMember = "ID";
            // The tax-included list is bound by ID; setting Text afterwards selects the item shown
            // as NO.
            CmbWTaxIncluded.Text = "NO";
            dtbl = Con.Execute("Select cName  as `Name` ,nId  from tbllistfill Where cType='Purchase' order By nID  ", "tbllistfill");
            CmbSaleType.DataSource = dtbl;
            CmbSaleType.DisplayMember = "Name";
            // The purchase-type and rate lists use the name itself as their value, so
            // SelectedValue gives the text shown rather than an id.
            CmbSaleType.ValueMember = "Name";
            CmbSaleType.Text = "In The Course Of Interstate Trade Or Commerce";
            dtbl = Con.Execute("Select cName  as `Name` ,nId  from tbllistfill Where cType='Rate' order By nID  ", "tbllistfill");
            CmbRateofTax.DataSource = dtbl;
            CmbRateofTax.DisplayMember = "Name";
            CmbRateofTax.ValueMember = "Name";
            // The forms named in CmbFName_SelectedIndexChanged, and the purposes of GetQuarterID
            // (the stored nPURID is the list index).
            CmbFName.Items.AddRange(new object[] { "Form C", "Form H", "Form F", "Form E1", "Form E2", "Form I" });
            CmbPurpose.Items.AddRange(new object[] { "Resale", "Manufaturing / Processing", "Mining", "Generation Power", "Packing of Goods", "Stock Transfer", "Any Other Purchase", "Other then Purchases(Job,Work,Sale Consumption etc.)" });
            // Purpose starts on its first entry, Resale.
            CmbPurpose.SelectedIndex = 0;
            // The order matters: the lists are bound before FillGrid, and SetButton runs last
            // because it enables Edit and Delete from the grid's row count and bolds the total row
            // that FillGrid adds.
            FillCmbFromDatabase();
            COMBOBIND();
            BalanceAvailable();
            // The date boxes may still be empty at Load, in which case FillGrid shows the whole
            // register.
            FillGrid(TxtFrom.Text, TxtTo.Text);
            SetButton(false, 0);
        }

        public void COMBOBIND()
        {
            DataTable dtbl = new DataTable();
            // CFlag is false while the units list is rebound, so CmbUnits_SelectedValueChanged
            // ignores the changes that binding makes.
            CFlag = false;
            dtbl = Con.Execute("Select nID as `ID`, cName as `Name` From tbllistfill where cType='Units'", "tbllistfill");
            CmbUnits.DataSource = dtbl;
            CmbUnits.DisplayMember = "Name";
            CmbUnits.ValueMember = "ID";
            CFlag = true;
        }

        private void FillCmbFromDatabase()
        {
            DataTable dtbl = new DataTable();
            // Sellers are this client's tblcustomer rows of type SUPP, valued by customer nRecID,
            // the id that FillGrid matches against tblintpur.nSuppID.
            dtbl = Con.Execute("Select cName  as `Name` ,nRecID from tblcustomer Where nCodeno = ? and cType ='SUPP' ", "tblcustomer", new object[] { Program.nCodeNo });
            CmbNameSeller.DataSource = dtbl;
            CmbNameSeller.DisplayMember = "Name";
            CmbNameSeller.ValueMember = "nRecID";
            // Commodities are shown as '( rate+additional rate )name', e.g. '( 5+1 )' before the
            // name; the value is the tblcommoditydetails row id despite the cCommID alias, which
            // is the id FillGrid joins on nCommID.
            dtbl = Con.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From " +
                               " tblcommoditydetails GI Inner join tblcommoditymaster TP " +
                               " on GI.cCommID = TP.nRecID where nCodeNo = ? and nFinYear = ? and nReturnID = ? and nPeriod = ?", "DATA",
                               new object[] { Program.nCodeNo, Program.cFinYear, Program.nReturnID, Program.nPeriod });
            CmbNameOfCommodity.DataSource = dtbl;
            CmbNameOfCommodity.DisplayMember = "CNAME";
            CmbNameOfCommodity.ValueMember = "cCommID";
        }

        private void ClearData()
        {
            ClsCommon.ClearSelection(CmbNameOfCommodity);
            CmbTypeofGoods.SelectedIndex = -1;
            ClsCommon.ClearSelection(CmbSaleType);
            ClsCommon.ClearSelection(CmbNameSeller);
            ClsCommon.ClearSelection(CmbRateofTax);
            // The tax-included choice is set to its second item rather than cleared, so it is
            // never left without a selection.
            CmbWTaxIncluded.SelectedIndex = 1;
            CmbFName.SelectedIndex = -1;
            TxtTIN.Text = "";
            TxtInvoiceNo.Text = "";
            TxtInvoiceDate.Text = "";
            TxtMQW.Text = "";
            TxtTaxableAmt.Text = "";
            TxtTaxAmt.Text = "";
            TxtCerNo.Text = "";
            TxtSNOF.Text = "";
            TxtPurOrderNo.Text = "";
            TxtPurOrderDate.Text = "";
            TxtOrderNoofForg.Text = "";
            TxtOrderDateofForg.Text = "";
            TxtAirportName.Text = "";
            TxtAirlineName.Text = "";
            TxtTransDocuNo.Text = "";
            TxtTransDocuDate.Text = "";
            TxtDateofGoods.Text = "";
            TxtStateFromW.Text = "";
            TxtStateToW.Text = "";
            TxtExportComm.Text = "";
            TxtCForm.Text = "";
        }

        private bool Validation()
        {
            // Checks run in this order and stop at the first failure, which shows a message and
            // moves focus to that control; the invoice date is only checked for being non-empty,
            // not for its format.
            if (CmbNameOfCommodity.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Commodity Name ", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CmbNameOfCommodity.Focus();
                return false;
            }
            else if (CmbTypeofGoods.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Type of Goods", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CmbTypeofGoods.Focus();
                return false;
            }
            else if (TxtInvoiceDate.Text == "")
            {
                MessageBox.Show("Please Type Date", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TxtInvoiceDate.Focus();
                return false;
            }
            else if (CmbNameSeller.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Name of Seller ", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CmbNameSeller.Focus();
                return false;
            }
            else if (CmbRateofTax.SelectedIndex == -1 && CmbRateofTax.Enabled)
            {
                // Reached only when the rate list is enabled and empty; a disabled rate list lets
                // a record through without a rate.
                MessageBox.Show("Please Select Rate ", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CmbRateofTax.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// As in the sibling registers: cVal true is entry mode (Save/Update/Cancel); ButtonNo 1
        /// is New, 2 is Edit, 0 resets to browse mode.
        /// </summary>
        private void SetButton(bool cVal, short ButtonNo)
        {
            // Example: New gives (true, 1), which disables Edit and Delete, switches the captions
            // to Save/Update/Cancel, enables the entry panel and disables the grid and date boxes;
            // (false, 0) reverses all of it.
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
            // The entry panel is enabled exactly when one of the two buttons shows its entry
            // caption, and the grid is its opposite, so the selected row cannot change while
            // entering.
            if (GrpName == "groupBox1")
            {
                tableLayoutPanel1.Enabled = (CmdNew.Text == "&Save" || CmdEdit.Text == "&Update");
                GrdDetailInPurchase.Enabled = !tableLayoutPanel1.Enabled;
            }
            // Applied after the mode switch, so an empty grid keeps Edit and Delete off whatever
            // ButtonNo was.
            if (GrdDetailInPurchase.Rows.Count == 0)
            {
                CmdEdit.Enabled = false;
                CmdDelete.Enabled = false;
            }
            // The last row is the 'Total' row appended by FillGrid.
            if (GrdDetailInPurchase.Rows.Count > 0)
                ClsCommon.SetFontBold(GrdDetailInPurchase, GrdDetailInPurchase.Rows.Count - 1);
            // The date filters follow the grid, so the list cannot be refiltered during entry.
            TxtFrom.Enabled = GrdDetailInPurchase.Enabled;
            TxtTo.Enabled = GrdDetailInPurchase.Enabled;
        }

        /// <summary>
        /// Fills the register with the current return's purchases, limited to invoice dates from
        /// SFrom to STO (dd/mm/yyyy; either may be empty), with a last 'Total' row. When the
        /// dates match nothing the whole register is shown, as in the sibling registers.
        /// </summary>
        private void FillGrid(string SFrom, string STO)
        {
            DataTable ds = new DataTable();
            GrdDetailInPurchase.RowHeadersVisible = false;
            GrdDetailInPurchase.ColumnHeadersVisible = true;
            // Every query is limited to the current client, year, period, return and office; Keys
            // holds those five values in the same order as the placeholders.
            string cWhere = " where tblintpur.nCodeNo = ? and tblintpur.nFinYear = ? and tblintpur.nPeriod = ? and tblintpur.nReturnID = ? and tblintpur.nOfficeID = ?";
            object[] Keys = { Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, Program.nOfficeID };
            string cFrom = " from tblintpur Left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID Left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID left join tblcustomer as `Cust` ON tblintpur.nSuppID=Cust.nRecID";
            // Tax Amount: with nWTIncluded 0 the tax is taken out of the amount, otherwise it is
            // added on top. Example: 112 at rate 12 gives 112*12/112 = 12.00 when 0, and 13.44
            // otherwise. The added .000001 makes a value lying on a half cent round up.
            string cRows = "Select tblintpur.nRecID as `UnId`,tblintpur.cInvoiceNo as `Tax Invoice No`,tblintpur.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Seller`,Cust.cTin as `TIN No.`,tblcommoditymaster.cName as `Name of Commodity`,cGoodsType as `Type of Goods`,cPurType as `Type of Purchase`,cFormType as `Form`,if(nRate=0,'-',nRate) as `Rate of Tax`,nTaxableAmt as `Taxable Amount`,round(.000001+if(nWTIncluded=0,(nTaxableAmt*nRate/(100+nRate)),nTaxableAmt*nRate/100),2) as `Tax Amount`";
            // The total is a single aggregate row whose UnId is the largest id plus one, so 'order
            // By 1' puts it last; its Tax Amount rounds the sum of the unrounded taxes, so it can
            // differ by a cent from adding up the shown rows.
            string cTotal = " union Select max(tblintpur.nRecID)+1 as `UnId`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Seller`,'' as `TIN No.`,'' as `Name of Commodity`,'' as `Type of Goods`,'' as `Type of Purchase`,'' as `Form`,'-' as `Rate of Tax`,sum(nTaxableAmt) as `Taxable Amount`,round(.000001+sum(if(nWTIncluded=0,(nTaxableAmt*nRate/(100+nRate)),nTaxableAmt*nRate/100)),2) as `Tax Amount`";
            // Filtering runs only when each bound is either a full 10-character date or empty and
            // at least one is given; a partly typed date skips the filter.
            if ((SFrom.Length == 10 || SFrom == "") && (STO.Length == 10 || STO == "") && (SFrom + STO) != "")
            {
                // An empty bound becomes all zeros or all nines, which after reordering is
                // '00000000' or '99999999', below or above any real date.
                if (SFrom == "") SFrom = "0000000000";
                if (STO == "") STO = "9999999999";
                // Stored dates are dd/mm/yyyy text; both sides are reordered to yyyymmdd so that a
                // text BETWEEN compares them in date order.
                string cDate = " and concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2)) between ? and ?";
                object[] Dated = Keys.Concat(new object[] { SFrom.Substring(6, 4) + SFrom.Substring(3, 2) + SFrom.Substring(0, 2), STO.Substring(6, 4) + STO.Substring(3, 2) + STO.Substring(0, 2) }).ToArray();
                // The filtered query holds the where and date placeholders twice, once for the
                // rows and once for the total, so the seven values in Dated are passed twice, 14
                // in all.
                ds = Con.Execute(cRows + cFrom + cWhere + cDate + cTotal + cFrom + cWhere + cDate + " order By 1", "tblintpur", Dated.Concat(Dated).ToArray());
            }
            // The unfiltered query runs when the date query was skipped or returned no rows, again
            // with its five keys doubled to ten.
            if (ds.Rows.Count == 0)
                ds = Con.Execute(cRows + cFrom + cWhere + cTotal + cFrom + cWhere + " order By 1", "tblintpur", Keys.Concat(Keys).ToArray());
            GrdDetailInPurchase.DataSource = ds;
            // Column 0 is the hidden record id that row selection reads; column 5 is the commodity
            // name, and columns 9 to 11 are the rate, taxable amount and tax.
            GrdDetailInPurchase.Columns[0].Visible = false;
            for (int i = 1; i < GrdDetailInPurchase.Columns.Count; i++)
                GrdDetailInPurchase.Columns[i].Width = 100;
            GrdDetailInPurchase.Columns[5].Width = 200;
            ClsCommon.GridAlignmentCol(GrdDetailInPurchase, 9, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdDetailInPurchase, 10, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdDetailInPurchase, 11, DataGridViewContentAlignment.MiddleRight);
            GrdDetailInPurchase.Columns[GrdDetailInPurchase.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdDetailInPurchase.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ClsCommon.SetNonSort(GrdDetailInPurchase);
        }

        private void GrdDetailInPurchase_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Every row the grid moves onto, the total row included, is passed to GridClick.
            GridClick(e.RowIndex);
        }
    }
}
