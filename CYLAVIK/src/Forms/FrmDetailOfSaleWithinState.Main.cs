/*
 * Runs the register of sales within the state for the current return. Load fills the fixed and
 * database-bound lists, fills the grid and enters browse mode. Entering a grid row sets nRecid
 * from the row's hidden id, and GetdataFromGrid then loads that record into the fields and ends
 * with Calculation. New/Save and Edit/Update switch modes through SetButton on the first click and
 * write tblsalestatedetails on the second; Delete and Cancel return to browse mode and reload the
 * current row. Each read, update and delete of a single record goes through RecWhere and RecKeys,
 * keyed by nRecid and the current return.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    // The main part of the local sale register, written after its sibling registers
    // (FrmPurchaseFromRegUnRegDealer for the local tax calculation, FrmDetailOfInterstateSale for
    // the rest): fields, constructor, Load, the entry buttons and the helpers the import parts call.
    public partial class FrmDetailOfSaleWithinState : Form
    {
        /// <summary>
        /// One connection per form, used by every query here.
        /// </summary>
        private DbConnection Con = new DbConnection();
        private string GrpName = "groupBox1";
        /// <summary>
        /// Holds ids read back from ExecuteResult as text: the next record id on Save, or the next
        /// unit id in FillDataInListFill.
        /// </summary>
        private string nMaxid = "";
        private bool CFlag = false;
        /// <summary>
        /// The record the fields show. GridClick sets it from the grid's hidden id, with 0 for the
        /// total row, and RecKeys supplies it to the select, update and delete.
        /// </summary>
        private long nRecid = 0L;
        // The current record of the current return, nRecid first (see RecKeys).
        private const string RecWhere = " Where nRecID = ? and nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ? and nOfficeID = ?";

        // The values of RecWhere's placeholders, after any values of First.
        private object[] RecKeys(params object[] First)
        {
            // Example: RecKeys() gives the six WHERE values for a select or delete; the update
            // passes its 16 SET values first, so its 22 placeholders line up with 16 + 6 values.
            return First.Concat(new object[] { nRecid, Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, Program.nOfficeID }).ToArray();
        }

        public FrmDetailOfSaleWithinState()
        {
            InitializeComponent();
        }

        private void FrmDetailOfSaleWithinState_Load(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            DataTable dtbl = new DataTable();
            CmdImportP.Visible = (Program.nPeriod == 17);
            CmbTypeofDealer.Items.Add("Registered");
            CmbTypeofDealer.Items.Add("Non Registered");
            CmbTypeofDealer.Text = "Registered";
            CmbTypeofGoods.Items.Add("VAT");
            CmbTypeofGoods.Items.Add("Non VAT");
            CmbTypeofGoods.Items.Add("Exempt");
            CmbTypeofGoods.Text = "VAT";
            // The sale types that the return reports read (ClseFile24, FrmSearchSalesReturn).
            CmbTypeSale.Items.Add("Sales Own A/C");
            CmbTypeSale.Items.Add("Sale Through Commission Agent");
            CmbTypeSale.Items.Add("UP Principal");
            CmbTypeSale.Items.Add("Ex.UP Principal");
            CmbTypeSale.Text = "Sales Own A/C";
            dtbl = Con.Execute("Select nID as `ID`, cName as `Name` From tbllistfill where cType='BOOL'", "tbllistfill");
            CmbWhetherTax.DataSource = dtbl;
            CmbWhetherTax.DisplayMember = "Name";
            CmbWhetherTax.ValueMember = "ID";
            CmbWhetherTax.Text = "NO";
            FillCmbFromDatabase();
            COMBOBIND();
            // These boxes stay read-only because code fills them: the TIN from the purchaser
            // lookups, the rates with the commodity, and the tax amounts from Calculation.
            TxtTIN.Enabled = false;
            TxtTaxRate.Enabled = false;
            TxtAddRateTax.Enabled = false;
            TxtTaxAmount.Enabled = false;
            TxtAddTaxAmount.Enabled = false;
            TxtCerNo.Enabled = false;
            // FillGrid comes before SetButton, which reads the grid's row count to decide whether
            // Edit and Delete may be on.
            FillGrid(TxtFrom.Text, TxtTo.Text);
            SetButton(false, 0);
        }

        private void COMBOBIND()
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
            // Purchasers are this client's tblcustomer rows of type CUST, valued by customer
            // nRecID, which is the id stored as nCustomerID.
            dtbl = Con.Execute("Select cName  as `Name` ,nRecID from tblcustomer Where nCodeno = ? and cType ='CUST' ", "tblcustomer", new object[] { Program.nCodeNo });
            CmbNamePurchaser.DataSource = dtbl;
            CmbNamePurchaser.DisplayMember = "Name";
            CmbNamePurchaser.ValueMember = "nRecID";
            // Commodities are shown as '( rate+additional rate )name'; the value is the
            // tblcommoditydetails row id stored as nCommID, the same row from which FillGrid takes
            // both rates.
            dtbl = Con.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From " +
                               " tblcommoditydetails GI Inner join tblcommoditymaster TP " +
                               " on GI.cCommID = TP.nRecID where nCodeNo = ? and nFinYear = ? and nReturnID = ? and nPeriod = ?", "DATA",
                               new object[] { Program.nCodeNo, Program.cFinYear, Program.nReturnID, Program.nPeriod });
            CmbNameofCommodity.DataSource = dtbl;
            CmbNameofCommodity.DisplayMember = "CNAME";
            CmbNameofCommodity.ValueMember = "cCommID";
        }

        private void ClearData()
        {
            CmbTypeofGoods.SelectedIndex = -1;
            CmbTypeofDealer.SelectedIndex = -1;
            ClsCommon.ClearSelection(CmbNamePurchaser);
            CmbTypeSale.SelectedIndex = -1;
            TxtTIN.Text = "";
            TxtInvoiceNo.Text = "";
            TxtInvoiceDate.Text = "";
            TxtMQW.Text = "";
            TxtGrossAmt.Text = "";
            TxtAnyOtherRed.Text = "";
            TxtTaxableAmt.Text = "";
            TxtTaxRate.Text = "";
            TxtAddRateTax.Text = "";
            // Index 1 of the Whether-Tax-Included list is "not included".
            CmbWhetherTax.SelectedIndex = 1;
            TxtTaxAmount.Text = "";
            TxtAddTaxAmount.Text = "";
            TxtTotalTax.Text = "";
            TxtTaxCollected.Text = "";
            TxtCerNo.Text = "";
            // Last: under Mono a bound combo set to -1 selects its first item, which fills the rates.
            ClsCommon.ClearSelection(CmbNameofCommodity);
        }

        private bool Validation()
        {
            // Checks stop at the first failure, which shows a message and focuses the control to
            // correct; a gross amount that reads as 0 also fails.
            if (CmbNameofCommodity.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Commodity Name ", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                CmbNameofCommodity.Focus();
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
            else if (ClsCommon.val(TxtGrossAmt.Text) == 0)
            {
                MessageBox.Show("Please Type Gross Amount", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TxtGrossAmt.Focus();
                return false;
            }
            else if (CmbNamePurchaser.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Name of Purchaser ", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CmbNamePurchaser.Focus();
                return false;
            }
            else if (TxtTaxRate.Text == "" && CmbTypeofGoods.Text == "VAT")
            {
                // A rate is required only for VAT goods; because the rate box is read-only, focus
                // goes to the commodity list that supplies the rate.
                MessageBox.Show("Please Select Rate ", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CmbNameofCommodity.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// As in the sibling registers: cVal true is entry mode (Save/Update/Cancel); ButtonNo 1
        /// is New, 2 is Edit, 0 resets to browse mode.
        /// </summary>
        private void SetButton(bool cVal, int ButtonNo)
        {
            // Example: Edit gives (true, 2), which disables New, enables Delete and switches the
            // captions to Save/Update/Cancel, so Delete is offered only while a record is being
            // edited.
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
            // Checked after the mode switch, so an empty grid keeps Edit and Delete off whatever
            // ButtonNo was.
            if (GrdPurFromDealer.Rows.Count == 0)
            {
                CmdEdit.Enabled = false;
                CmdDelete.Enabled = false;
            }
            if (GrpName == "groupBox1")
            {
                // Entry mode enables the panel and disables the grid and date boxes, so the
                // current record cannot change while the user is entering.
                tableLayoutPanel1.Enabled = (CmdNew.Text == "&Save" || CmdEdit.Text == "&Update");
                GrdPurFromDealer.Enabled = !tableLayoutPanel1.Enabled;
            }
            if (GrdPurFromDealer.Rows.Count > 0)
                ClsCommon.SetFontBold(GrdPurFromDealer, GrdPurFromDealer.Rows.Count - 1);
            TxtFrom.Enabled = GrdPurFromDealer.Enabled;
            TxtTo.Enabled = GrdPurFromDealer.Enabled;
        }

        /// <summary>
        /// Fills the register with the current return's local sales, limited to invoice dates
        /// from SFrom to STO (dd/mm/yyyy; either may be empty), with a last 'Total' row. When the
        /// dates match nothing the whole register is shown, as in the sibling registers.
        /// </summary>
        private void FillGrid(string SFrom, string STO)
        {
            DataTable ds = new DataTable();
            GrdPurFromDealer.RowHeadersVisible = false;
            GrdPurFromDealer.ColumnHeadersVisible = true;
            string cWhere = " Where SAL.nCodeNo = ? and SAL.nFinYear = ? and SAL.nPeriod = ? and SAL.nReturnID = ? and SAL.nOfficeID = ?";
            object[] Keys = { Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, Program.nOfficeID };
            string cFrom = " From tblsalestatedetails as SAL left join tblcommoditydetails as `COM` ON COM.nRecID=SAL.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID=COM.cCommID left join tblcustomer as Cust ON SAL.nCustomerID=Cust.nRecID";
            // Tax and additional tax use the commodity's current rates, not the stored nRate. With
            // nWTIncluded 1 the tax is inside the amount: 113 at rates 10 and 3 gives 10.00 and
            // 3.00; otherwise it gives 11.30 and 3.39. The added .000001 makes halves round up.
            string cTax = "round(.000001+if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)";
            string cAddTax = "round(.000001+if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2)";
            string cRows = "Select SAL.nRecID as `Unid`,cInvoiceNo as `Tax Invoice No`,cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Purchaser`,Cust.cTin as `TIN No.`,MAS.cName as `Name of Commodity`,cGoodsType as `Type of Goods`,cSaleType as `Type of Sale`,if(COM.cRate=0,'-',COM.cRate) as `Rate of Tax`,if(COM.cAddRate=0,'-',COM.cAddRate) as `Additional Rate of Tax`,nTaxableAmt as `Taxable Amount`," + cTax + " as `Tax Amount`," + cAddTax + " as `Additional Tax Amount`," + cTax + "+" + cAddTax + " as `Total Tax`";
            // The total row sums the rounded per-row taxes, so it matches the shown rows. Its Unid
            // is the largest id plus one, so 'order By 1' sorts it last; on an empty register it
            // is the only row and its Unid is NULL.
            string cTotal = " union Select max(SAL.nRecID)+1 as `Unid`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Purchaser`,'' as `TIN No.`,'' as `Name of Commodity`,'' as `Type of Goods`,'' as `Type of Sale`,'-' as `Rate of Tax`,'-' as `Additional Rate of Tax`,sum(nTaxableAmt) as `Taxable Amount`,sum(" + cTax + ") as `Tax Amount`,sum(" + cAddTax + ") as `Additional Tax Amount`,sum(" + cTax + "+" + cAddTax + ") as `Total Tax`";
            // Filtering runs only when each bound is a full 10-character date or empty and at
            // least one is given; an empty bound becomes all zeros or all nines, which falls below
            // or above any date.
            if ((SFrom.Length == 10 || SFrom == "") && (STO.Length == 10 || STO == "") && (SFrom + STO) != "")
            {
                if (SFrom == "") SFrom = "0000000000";
                if (STO == "") STO = "9999999999";
                // Both the stored dd/mm/yyyy text and the bounds are reordered to yyyymmdd, so
                // text comparison follows date order.
                string cDate = " and concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2)) between ? and ?";
                object[] Dated = Keys.Concat(new object[] { SFrom.Substring(6, 4) + SFrom.Substring(3, 2) + SFrom.Substring(0, 2), STO.Substring(6, 4) + STO.Substring(3, 2) + STO.Substring(0, 2) }).ToArray();
                // The five keys and the two date bounds appear once for the rows and once for the
                // total, so Dated is passed twice.
                ds = Con.Execute(cRows + cFrom + cWhere + cDate + cTotal + cFrom + cWhere + cDate + " order By 1", "tblsalestatedetails", Dated.Concat(Dated).ToArray());
            }
            // Runs unfiltered when the date query was skipped or returned nothing.
            if (ds.Rows.Count == 0)
                ds = Con.Execute(cRows + cFrom + cWhere + cTotal + cFrom + cWhere + " order By 1", "tblsalestatedetails", Keys.Concat(Keys).ToArray());
            GrdPurFromDealer.DataSource = ds;
            // Column 0 is the hidden record id that GridClick reads; columns 8 onward are the
            // rates, amounts and taxes, all right-aligned.
            GrdPurFromDealer.Columns[0].Visible = false;
            for (int i = 1; i < GrdPurFromDealer.Columns.Count; i++)
                GrdPurFromDealer.Columns[i].Width = 100;
            GrdPurFromDealer.Columns[5].Width = 200;
            for (int i = 8; i < GrdPurFromDealer.Columns.Count; i++)
                ClsCommon.GridAlignmentCol(GrdPurFromDealer, i, DataGridViewContentAlignment.MiddleRight);
            GrdPurFromDealer.Columns[GrdPurFromDealer.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdPurFromDealer.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ClsCommon.SetNonSort(GrdPurFromDealer);
        }

        private void GrdPurFromDealer_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            GridClick(e.RowIndex);
        }

        private void GridClick(int RowIndex)
        {
            if (RowIndex >= 0)
            {
                // The last row is the total, which cannot be edited.
                CmdEdit.Enabled = RowIndex != (GrdPurFromDealer.Rows.Count - 1);
                // The empty register's total row has no id (NULL): it reads as 0, no record.
                nRecid = Convert.ToInt64(ClsCommon.val(GrdPurFromDealer[0, RowIndex].Value + ""));
                // Each row change reloads the fields from the database rather than from the grid
                // cells.
                GetdataFromGrid();
            }
        }

        private void GetdataFromGrid()
        {
            // RecWhere also ties the read to the current return, so an id of 0, or an id from
            // another return, finds nothing and the fields are left as they were.
            DataTable dtSel = Con.Execute("Select * From tblsalestatedetails" + RecWhere, "tblsalestatedetails", RecKeys());
            if (dtSel.Rows.Count > 0)
            {
                ClsCommon.SetSelectedValue(CmbNameofCommodity, dtSel.Rows[0]["nCommID"]);
                // The rates come with the commodity (also when it was already the selected one).
                CmbNameofCommodity_SelectedIndexChanged(CmbNameofCommodity, EventArgs.Empty);
                CmbTypeofGoods.Text = dtSel.Rows[0]["cGoodsType"].ToString();
                CmbTypeofDealer.Text = dtSel.Rows[0]["cDealerType"].ToString();
                ClsCommon.SetSelectedValue(CmbNamePurchaser, dtSel.Rows[0]["nCustomerID"]);
                // The TIN is read fresh from tblcustomer rather than stored with the sale.
                TxtTIN.Text = Con.ExecuteResult("Select cTIN From tblcustomer Where nCodeno = ? and nRecid = ? and cType='CUST'", new object[] { Program.nCodeNo, dtSel.Rows[0]["nCustomerID"] });
                CmbTypeSale.Text = dtSel.Rows[0]["cSaleType"].ToString();
                TxtCerNo.Text = dtSel.Rows[0]["cCertificateNo"].ToString();
                TxtInvoiceNo.Text = dtSel.Rows[0]["cInvoiceNo"].ToString();
                TxtInvoiceDate.Text = dtSel.Rows[0]["cInvoiceDate"].ToString();
                TxtMQW.Text = dtSel.Rows[0]["nQty"].ToString();
                // Units are stored by name, so they are restored by text rather than by id.
                CmbUnits.Text = dtSel.Rows[0]["cUnit"].ToString();
                TxtGrossAmt.Text = dtSel.Rows[0]["nGAmount"].ToString();
                TxtAnyOtherRed.Text = dtSel.Rows[0]["nAnyOtherRed"].ToString();
                // nWTIncluded is converted to int to match the ID values of the tax-included list.
                ClsCommon.SetSelectedValue(CmbWhetherTax, Convert.ToInt32(dtSel.Rows[0]["nWTIncluded"]));
                TxtTaxCollected.Text = dtSel.Rows[0]["nTaxCollected"].ToString();
                // Runs last, so the taxable amount and taxes are worked out from the gross,
                // reduction, tax-included choice and rates just loaded; the stored nTaxableAmt is
                // not read back.
                Calculation();
            }
        }

        /// <summary>
        /// Taxable amount is the gross less any other reduction (never negative); the tax and the
        /// additional tax follow the commodity's two rates as in the local purchase register.
        /// </summary>
        private void Calculation()
        {
            int num = 0;
            // Example: a gross of 1000 less a reduction of 150 gives 850; a reduction above the
            // gross does not give a negative amount.
            TxtTaxableAmt.Text = Convert.ToString(ClsCommon.CheckNegative(ClsCommon.val(TxtGrossAmt.Text) - ClsCommon.val(TxtAnyOtherRed.Text)));
            // Without a tax-included choice or a rate, the two tax boxes keep their earlier values
            // and only the total is recomputed from them.
            if ((CmbWhetherTax.SelectedIndex != -1) && (TxtTaxRate.Text != ""))
            {
                // The second list item gives 0 and any other item gives 1; that flag is what
                // Program.CalcTax receives.
                num = (CmbWhetherTax.SelectedIndex == 1) ? 0 : 1;
                // CalcTax is called twice with the two rates swapped: the first call fills the
                // main tax and the second fills the additional tax.
                TxtTaxAmount.Text = Program.CalcTax(ClsCommon.val(TxtTaxRate.Text), ClsCommon.val(TxtAddRateTax.Text), ClsCommon.val(TxtTaxableAmt.Text), num, false).ToString();
                TxtAddTaxAmount.Text = Program.CalcTax(ClsCommon.val(TxtAddRateTax.Text), ClsCommon.val(TxtTaxRate.Text), ClsCommon.val(TxtTaxableAmt.Text), num, false).ToString();
            }
            // The total is rounded to 2 places after adding, e.g. 11.30 + 3.39 = 14.69.
            TxtTotalTax.Text = Convert.ToString(Math.Round(ClsCommon.val(TxtTaxAmount.Text) + ClsCommon.val(TxtAddTaxAmount.Text), 2));
        }

        /// <summary>
        /// Leaving either amount box, or changing the tax-included choice, recalculates at once.
        /// </summary>
        private void TxtGrossAmt_Leave(object sender, EventArgs e)
        {
            Calculation();
        }

        private void TxtAnyOtherRed_Leave(object sender, EventArgs e)
        {
            Calculation();
        }

        private void CmbWhetherTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            Calculation();
        }

        private void CmbNamePurchaser_Leave(object sender, EventArgs e)
        {
            // Runs only with a purchaser selected; SelectedValue is the customer nRecID.
            if (CmbNamePurchaser.SelectedIndex >= 0)
                TxtTIN.Text = Con.ExecuteResult("Select cTIN From tblcustomer where nCodeno = ? and nrecId = ? and cType='CUST'", new object[] { Program.nCodeNo, CmbNamePurchaser.SelectedValue });
        }

        private void FillDataInListFill(string TextName)
        {
            // Nothing is done for an empty unit. Otherwise a name not yet in the units list is
            // added with the next positive nID, which is 1 when there is none.
            if ((CmbUnits.Text ?? "") != "")
            {
                DataTable ds = Con.Execute("Select cName from tblListFill where cType = 'Units' and cName = ?", "tblListFill", new object[] { TextName });
                if (ds.Rows.Count == 0)
                {
                    nMaxid = Con.ExecuteResult("select ifnull(Max(nID),0)+1 from tbllistfill where cType='Units' and nId>0   ");
                    Con.Execute("INSERT INTO  tblListFill(cType,nID,cName) values ( 'Units',?,?)", new object[] { nMaxid, TextName });
                }
            }
        }

        private void CmdNew_Click(object sender, EventArgs e)
        {
            // Stops here when Program.CheckLock() is false, before any mode change.
            if (!Program.CheckLock()) return;
            if (CmdNew.Text == "&Save")
            {
                // A failed check returns before SetButton, so the form stays in entry mode with
                // the typed values kept.
                if (!Validation()) return;
                // Recalculated before saving, so the stored taxable amount matches the gross and
                // reduction just typed.
                Calculation();
                FillDataInListFill(CmbUnits.Text);
                // The new id is the largest nRecID in the whole table plus one, or 1 for an empty
                // table; it is not counted per client or return.
                nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsalestatedetails ");
                // Placeholders follow the column list: the six keys, then the 16 entry values,
                // with nRate taken from the rate box.
                Con.Execute("INSERT INTO  tblsalestatedetails ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , nCustomerID , cInvoiceNo , cInvoiceDate , nQty , nGAmount , nTaxableAmt , nRate , nWTIncluded , nAnyOtherRed,cSaleType,cCertificateNo,cUnit,nTaxCollected) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    new object[] { nMaxid, Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, Program.nOfficeID, CmbNameofCommodity.SelectedValue, CmbTypeofGoods.Text, CmbTypeofDealer.Text, CmbNamePurchaser.SelectedValue, TxtInvoiceNo.Text, TxtInvoiceDate.Text, TxtMQW.Text, ClsCommon.val(TxtGrossAmt.Text), ClsCommon.val(TxtTaxableAmt.Text), ClsCommon.val(TxtTaxRate.Text), ClsCommon.val(CmbWhetherTax.SelectedValue + ""), ClsCommon.val(TxtAnyOtherRed.Text), CmbTypeSale.Text, TxtCerNo.Text, CmbUnits.Text, ClsCommon.val(TxtTaxCollected.Text) });
                FillGrid(TxtFrom.Text, TxtTo.Text);
            }
            else
            {
                // New clears the fields, then picks the first commodity, purchaser, dealer type
                // and sale type, so the entry starts from valid selections.
                ClearData();
                if (CmbNameofCommodity.Items.Count > 0)
                    CmbNameofCommodity.SelectedIndex = 0;
                if (CmbNamePurchaser.Items.Count > 0)
                    CmbNamePurchaser.SelectedIndex = 0;
                CmbTypeofDealer.SelectedIndex = 0;
                CmbTypeSale.SelectedIndex = 0;
            }
            // The caption still shows the mode from before this click: New gives true (entry mode)
            // and Save gives false (browse mode).
            SetButton(CmdNew.Text == "&New", 1);
        }

        private void CmdEdit_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            // The first click, as Edit, writes nothing and only enters entry mode.
            if (CmdEdit.Text == "&Update")
            {
                if (!Validation()) return;
                Calculation();
                FillDataInListFill(CmbUnits.Text);
                // RecKeys puts the 16 SET values before the six RecWhere values, so only the
                // record in nRecid of the current return is changed.
                Con.Execute("UPDATE tblsalestatedetails SET nCommID = ?, cGoodsType = ?, cDealerType = ?, nCustomerID = ?, cInvoiceNo = ?, cInvoiceDate = ?, nQty = ?, nGAmount = ?, nTaxableAmt = ?, nRate = ?, nWTIncluded = ?, nAnyOtherRed = ?, cSaleType = ?, cCertificateNo = ?, cUnit = ?, nTaxCollected = ?" + RecWhere,
                    RecKeys(CmbNameofCommodity.SelectedValue, CmbTypeofGoods.Text, CmbTypeofDealer.Text, CmbNamePurchaser.SelectedValue, TxtInvoiceNo.Text, TxtInvoiceDate.Text, TxtMQW.Text, ClsCommon.val(TxtGrossAmt.Text), ClsCommon.val(TxtTaxableAmt.Text), ClsCommon.val(TxtTaxRate.Text), ClsCommon.val(CmbWhetherTax.SelectedValue + ""), ClsCommon.val(TxtAnyOtherRed.Text), CmbTypeSale.Text, TxtCerNo.Text, CmbUnits.Text, ClsCommon.val(TxtTaxCollected.Text)));
                // Units are rebound so that a name FillDataInListFill has just added appears in
                // the list.
                COMBOBIND();
                FillGrid(TxtFrom.Text, TxtTo.Text);
            }
            // Same caption rule as Save: Edit enters entry mode and Update leaves it.
            SetButton(CmdEdit.Text == "&Edit", 2);
        }

        private void CmdDelete_Click(object sender, EventArgs e)
        {
            // The DialogResult is compared by its name; only Yes deletes.
            if (MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
            {
                Con.Execute("Delete From tblsalestatedetails" + RecWhere, RecKeys());
                FillGrid(TxtFrom.Text, TxtTo.Text);
            }
            // Whether or not the delete went ahead, the fields are cleared, the form returns to
            // browse mode and the current grid row is loaded again.
            ClearData();
            SetButton(false, 0);
            // With no current row there is nothing to edit.
            if (GrdPurFromDealer.CurrentRow != null)
                GridClick(GrdPurFromDealer.CurrentRow.Index);
            else
                CmdEdit.Enabled = false;
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // As Exit the button closes the form; as Cancel it drops the unsaved entry by
            // returning to browse mode and reloading the current row's saved values.
            if (CmdExit.Text != "&Cancel")
                Close();
            else
            {
                SetButton(false, 0);
                if (GrdPurFromDealer.CurrentRow != null) GridClick(GrdPurFromDealer.CurrentRow.Index);
                else
                    CmdEdit.Enabled = false;
            }
        }
    }
}
