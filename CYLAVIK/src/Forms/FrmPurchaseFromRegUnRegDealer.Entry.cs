/*
 * Loads, edits and saves purchase register rows in tblpurreg for the current Program.nCodeNo,
 * cFinYear, nPeriod, nReturnID and nOfficeID. Entering a grid row runs GridClick, which stores the
 * row's id in nRecid; getdatafromgrid then fills the entry fields from that row. The New and Edit
 * buttons switch between an idle mode and an input mode by changing their captions through
 * SetButton. The Save, Update and Delete handlers write to tblpurreg and then call PurchaseFrom
 * with the TxtFrom and TxtTo text. Calculation recomputes the tax fields when the user leaves the
 * amount or TxtMQW boxes.
 */
namespace CYLAVIK.Forms
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    public partial class FrmPurchaseFromRegUnRegDealer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling backslashes and single quotes;
        /// null becomes an empty string. For example, O'Neil becomes O''Neil and a\b becomes a\\b.
        /// </summary>
        private static string SqlValue(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Fills every entry field from the tblpurreg row whose id is nRecid, within the current
        /// Program scope. If no row matches, such as when nRecid is 0, the fields are left
        /// unchanged.
        /// </summary>
        private void getdatafromgrid()
        {
            DataTable src = new DataTable();
            DbConnection connection = Con;
            // The tax amounts are computed in SQL rather than read from the table. When
            // nWTIncluded is 1, the amount already includes tax, so tax is
            // amt*rate/(100+rate+addrate); otherwise it is amt*rate/100. For example, amount 1120
            // with rates 10 and 2 included gives 100 and 20, and amount 1000 not included gives
            // 100 and 20. Adding .000001 before rounding to two places makes a value lying just
            // below a .005 boundary round up.
            src = connection.Execute("Select PUR.nCommID,PUR.nRecID as `Unid`, MAS.cName as `NameCom`,cUnit as `cUnit`,cInvoReceived as `cInvoReceived`, cGoodsType as `GoodsType`, cDealerType as `DealerType`, cSName as `SName`, cVGUsed as `VGUsed`, cDatePur as `DatePur`, cSTIN as `STIN`, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`, nQty as `Qty`, nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as WTIncluded, nTaxableAmt as `TaxableAmount`, nTaxableAmt as `TaxableAmt`, round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2) as `TaxAmount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `AdditionalTaxAmount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)+round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `TotalTax`,cSaleType as `cSaleType`,cCertificateNo as `cCertificateNo`,nTaxPaid as `nTaxPaid`,cPOrderNo,cPOrderDate From tblpurreg as PUR left join tblcommoditydetails as `COM` ON COM.nRECID=PUR.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID=COM.cCommID Where PUR.nCodeNo = " + Program.nCodeNo.ToString() + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod.ToString() + " and PUR.nReturnID=" + Program.nReturnID.ToString() + " and nOfficeID = " + Program.nOfficeID + " and PUR.nRecId=" + this.nRecid.ToString() + " order By PUR.nRecid", "tblpurreg");
            if (src.Rows.Count > 0)
            {
                // The commodity combo's values are tblcommoditydetails ids, the same ids stored in
                // PUR.nCommID.
                ClsCommon.SetSelectedValue(CmbNameCommodity, Convert.ToInt32(src.Rows[0]["nCommID"]));
                CmbTypeOfGoods.Text = src.Rows[0]["GoodsType"].ToString();
                CmbTypeofDealer.Text = src.Rows[0]["DealerType"].ToString();
                // An empty or Non Registered value means Non Registered and any other value means
                // Registered, which overrides the assignment just above.
                if (src.Rows[0]["DealerType"].ToString() == "" || src.Rows[0]["DealerType"].ToString() == "Non Registered")
                {
                    CmbTypeofDealer.Text = "Non Registered";
                }
                else
                {
                    CmbTypeofDealer.Text = "Registered";
                }
                // cSName holds the seller's tblcustomer id as text, so it is converted to an int
                // only when non-empty.
                if (src.Rows[0]["SName"].ToString() != "")
                    ClsCommon.SetSelectedValue(CmbNameofSeller, Convert.ToInt32(src.Rows[0]["SName"]));
                CmbVatGoodsUsed.Text = src.Rows[0]["VGUsed"].ToString();
                TxtDateofPurchase.Text = src.Rows[0]["DatePur"].ToString();
                TxtTINSelling.Text = src.Rows[0]["STIN"].ToString();
                TxtInvoiceNO.Text = src.Rows[0]["InvoiceNo"].ToString();
                TxtInvoiceDate.Text = src.Rows[0]["InvoiceDate"].ToString();
                TxtMQW.Text = src.Rows[0]["Qty"].ToString();
                TxtRateTax.Text = src.Rows[0]["TaxRate"].ToString();
                TxtAddTaxRate.Text = src.Rows[0]["AddRateTax"].ToString();
                ClsCommon.SetSelectedValue(CmbWhetherTax, Convert.ToInt32(src.Rows[0]["WTIncluded"]));

                TxtTaxableAmt.Text = src.Rows[0]["TaxableAmt"].ToString();
                TxtTaxAmount.Text = src.Rows[0]["TaxAmount"].ToString();
                AddTaxRate.Text = src.Rows[0]["AdditionalTaxAmount"].ToString();
                TxtTotalTax.Text = src.Rows[0]["TotalTax"].ToString();
                CmbUnits.Text = src.Rows[0]["cUnit"].ToString();
                if (src.Rows[0]["cInvoReceived"].ToString() == "")
                    CmbInvoReceived.SelectedIndex = -1;
                else
                    CmbInvoReceived.Text = src.Rows[0]["cInvoReceived"].ToString();
                CmbTypePur.Text = src.Rows[0]["cSaleType"].ToString();
                TxtCerNo.Text = src.Rows[0]["cCertificateNo"].ToString();
                TxtTaxPaid.Text = src.Rows[0]["nTaxPaid"].ToString();
                TxtPurOrderNo.Text = src.Rows[0]["cPOrderNo"].ToString();
                TxtPurDate.Text = src.Rows[0]["cPOrderDate"].ToString();
            }
        }

        /// <summary>
        /// Binds the commodity and seller combos. Each commodity item shows its two rates before
        /// the name, so rates 5 and 1 display as "( 5+1 )" followed by the master name. Each item's
        /// value is the details id. Seller items come from tblcustomer rows of type SUPP, and their
        /// value is the customer id later saved into cSName.
        /// </summary>
        private void FillCmbFromDatabase()
        {
            DataTable src = new DataTable();
            DbConnection connection = Con;
            src = connection.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From  tblcommoditydetails GI Inner join tblcommoditymaster TP  on GI.cCommID = TP.nRecID WHERE nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            CmbNameCommodity.DataSource = src;
            CmbNameCommodity.DisplayMember = "CNAME";
            CmbNameCommodity.ValueMember = "cCommID";
            src = Con.Execute("Select nRecID as `nID`, cName as `NameSeller` From tblcustomer where nCodeno =" + Program.nCodeNo + " and cType ='SUPP' order by nRecID", "tblcustomer");
            CmbNameofSeller.DataSource = src;
            CmbNameofSeller.DisplayMember = "NameSeller";
            CmbNameofSeller.ValueMember = "nID";
        }

        /// <summary>
        /// Runs in order: it binds the lists, fills the fixed combo items and their defaults,
        /// disables the computed fields, calls PurchaseFrom with the range boxes, and finally puts
        /// the buttons into idle mode.
        /// </summary>
        private void FrmPurchaseFromRegUnRegDealer_Load(object sender, System.EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            DataTable src = new DataTable();
            FillCmbFromDatabase();
            // The import button is shown only when Program.nPeriod equals 17.
            CmdImportP.Visible = Program.nPeriod == 17;
            CmbTypeofDealer.Items.Add("Registered");
            CmbTypeofDealer.Items.Add("Non Registered");
            CmbTypeofDealer.Text = "Registered";
            // CheckDealerType runs after the dealer combo has been set to Registered.
            CheckDealerType();
            // The yes/no list comes from tbllistfill rows of type BOOL; its selected value is what
            // is saved to nWTIncluded.
            src = Con.Execute("Select nID as `ID`, cName as `Name` From tbllistfill where cType='BOOL'", "tbllistfill");
            CmbWhetherTax.DataSource = src;
            CmbWhetherTax.DisplayMember = "Name";
            CmbWhetherTax.ValueMember = "ID";
            CmbWhetherTax.Text = "NO";
            COMBOBIND();
            CmbVatGoodsUsed.Items.Add("In Same Form and Condition");
            CmbVatGoodsUsed.Items.Add("Used in Manufacture Process Packing");
            CmbVatGoodsUsed.Text = "Used in Manufacture Process Packing";
            CmbTypeOfGoods.Items.Add("VAT");
            CmbTypeOfGoods.Items.Add("Non VAT");
            CmbTypeOfGoods.Items.Add("Exempt");
            CmbTypeOfGoods.Items.Add("Capital Goods");
            CmbTypeOfGoods.Text = "VAT";
            CmbTypePur.Items.Add("Purchase Own A/C");
            CmbTypePur.Items.Add("Purchase Through Commission Agent");
            CmbTypePur.Items.Add("UP Principal");
            CmbTypePur.Items.Add("Ex.UP Principal");
            CmbInvoReceived.Items.Add("Tax Invoice");
            CmbInvoReceived.Items.Add("Sales Invoice");
            CmbInvoReceived.Text = "Tax Invoice";
            TxtTINSelling.Enabled = false;
            TxtRateTax.Enabled = false;
            TxtAddTaxRate.Enabled = false;
            TxtTaxAmount.Enabled = false;
            AddTaxRate.Enabled = false;
            TxtTotalTax.Enabled = false;
            this.PurchaseFrom(TxtFrom.Text, TxtTo.Text);
            TxtCerNo.Enabled = false;
            this.SetButton(false, 0);
        }

        /// <summary>
        /// Rebinds the units combo from tbllistfill rows of type Units. CFlag is false only while
        /// the data source is being replaced.
        /// </summary>
        private void COMBOBIND()
        {
            DataTable src = new DataTable();
            this.CFlag = false;
            src = Con.Execute("Select nID as `ID`, cName as `Name` From tbllistfill where cType='Units'", "tbllistfill");
            CmbUnits.DataSource = src;
            CmbUnits.DisplayMember = "Name";
            CmbUnits.ValueMember = "ID";
            this.CFlag = true;
        }

        /// <summary>
        /// cVal true means input mode: the captions become Save, Update and Cancel. ButtonNo 1
        /// follows a New click, 2 follows an Edit click, and 0 resets both to enabled with Delete
        /// off. The later checks override these choices: an empty grid disables Edit and Delete.
        /// </summary>
        private void SetButton(bool cVal, short ButtonNo)
        {
            if (ButtonNo == 1)
            {
                CmdEdit.Enabled = !(cVal);
                CmdDelete.Enabled = false;
            }
            else if (ButtonNo == 2)
            {
                CmdNew.Enabled = !(cVal);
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
            if (GrdPurFromDealer.Rows.Count == 0)
            {
                CmdEdit.Enabled = false;
                CmdDelete.Enabled = false;
            }
            // In input mode both captions change, so the field panel is enabled and the grid
            // disabled together. This keeps the user from moving to another row, which would
            // reload the fields mid-edit.
            if (GrpName == "GrpPurchReg")
            {
                tableLayoutPanel1.Enabled = ((CmdNew.Text == "&Save") || (CmdEdit.Text == "&Update"));
                GrdPurFromDealer.Enabled = !(tableLayoutPanel1.Enabled);
            }
            if (GrdPurFromDealer.Rows.Count > 0)
                ClsCommon.SetFontBold(GrdPurFromDealer, (GrdPurFromDealer.Rows.Count - 1));
            TxtFrom.Enabled = GrdPurFromDealer.Enabled;
            TxtTo.Enabled = GrdPurFromDealer.Enabled;
        }

        /// <summary>
        /// For financial years of 2010 or later, if any commodity details row in the current scope
        /// has cCommId between 1 and 2756 inclusive, it opens the mapping form. Otherwise it opens
        /// the commodity detail form bound to the commodity combo. Show is modeless, so
        /// FillCmbFromDatabase runs as soon as the form opens, not after it closes.
        /// </summary>
        private void CmdDetail_Click(object sender, System.EventArgs e)
        {
            DataTable src = new DataTable();
            DbConnection connection = new DbConnection();
            if (ClsCommon.val(Program.cFinYear) >= 2010d)
            {
                src = connection.Execute("Select TBL.cCommId as `Comm` from tblcommoditydetails as TBL left join  tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where  TBL.nCodeNo=" + Program.nCodeNo + " and TBL.nFinYear='" + Program.cFinYear + "' and TBL.nPeriod =" + Program.nPeriod + " and TBL.nReturnID=" + Program.nReturnID + " and ( TBL.cCommId > 0 and TBL.cCommId <=2756) order By TBL.nRecid", "DATA");
                if (src.Rows.Count > 0)
                {
                    FrmCommdityMapping form = new FrmCommdityMapping();
                    form.MdiParent = Program.Fm;
                    ClsCommon.CloseAllForm(form);
                    form.Show();
                }
                else
                {
                    FrmCommodityDetail form2 = new FrmCommodityDetail(CmbNameCommodity);
                    form2.MdiParent = Program.Fm;
                    form2.Show();
                    FillCmbFromDatabase();
                }
            }
            else
            {
                FrmCommodityDetail form3 = new FrmCommodityDetail(CmbNameCommodity);
                form3.MdiParent = Program.Fm;
                form3.Show();
                FillCmbFromDatabase();
            }
        }

        /// <summary>
        /// Empties every entry field.
        /// </summary>
        private void ClearData()
        {
            CmbTypeOfGoods.SelectedIndex = -1;
            CmbTypeofDealer.SelectedIndex = -1;
            ClsCommon.ClearSelection(CmbNameofSeller);
            CmbVatGoodsUsed.SelectedIndex = -1;
            CmbTypePur.SelectedIndex = -1;
            TxtDateofPurchase.Text = "";
            TxtTINSelling.Text = "";
            TxtInvoiceNO.Text = "";
            TxtInvoiceDate.Text = "";
            TxtPurDate.Text = "";
            TxtPurOrderNo.Text = "";
            TxtMQW.Text = "";
            TxtRateTax.Text = "";
            TxtAddTaxRate.Text = "";
            // Index 1 of the BOOL list is the choice that Calculation reads as tax not included.
            CmbWhetherTax.SelectedIndex = 1;
            TxtTaxableAmt.Text = "";
            TxtTaxAmount.Text = "";
            AddTaxRate.Text = "";
            TxtTotalTax.Text = "";
            TxtCerNo.Text = "";
            TxtTaxPaid.Text = "";
            CmbInvoReceived.SelectedIndex = -1;
            // Last: under Mono a bound combo set to -1 selects its first item, which fills the rates.
            ClsCommon.ClearSelection(CmbNameCommodity);
        }

        /// <summary>
        /// Save path: validates, registers the unit, inserts a new row and calls PurchaseFrom. New
        /// path: clears the fields, selects the first commodity, seller, goods type and dealer
        /// type, and then enters input mode.
        /// </summary>
        private void CmdNew_Click(object sender, System.EventArgs e)
        {
            if (!Program.CheckLock()) return;
            if (CmdNew.Text == "&Save")
            {
                if (!this.ChkValidation()) return;
                // This must run before nMaxid is assigned, because FillDataInListFill also writes
                // nMaxid when it adds a unit.
                FillDataInListFill(CmbUnits.Text);
                // New ids are the table-wide maximum plus one, regardless of scope: a maximum of
                // 41 gives 42, and an empty table gives 1.
                nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblpurreg ");
                DbConnection connection = Con;
                // Every value, numbers included, is written inside single quotes. The combo
                // SelectedItem and SelectedValue objects are turned into text by string.Concat.
                object[] localArray1 = new object[] { "INSERT INTO  tblpurreg ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID , nOfficeID,nCommID , cGoodsType , cDealerType , cSName , cVGUsed , cDatePur , cSTIN , cInvoiceNo , cInvoiceDate , nQty , nRate , nTaxableAmt , nWTIncluded,cUnit,cInvoReceived,cSaleType,cCertificateNo,nTaxPaid,cPOrderNo,cPOrderDate) values (", nMaxid, ",'", Program.nCodeNo.ToString(), "','", Program.cFinYear, "','", Program.nPeriod.ToString(), "', '", Program.nReturnID.ToString(), "',", Program.nOfficeID, " ,'", CmbNameCommodity.SelectedValue, "','", CmbTypeOfGoods.SelectedItem, "','", CmbTypeofDealer.SelectedItem, "','", CmbNameofSeller.SelectedValue, "','", CmbVatGoodsUsed.SelectedItem, "','", SqlValue(TxtDateofPurchase.Text), "','", SqlValue(TxtTINSelling.Text), "','", SqlValue(TxtInvoiceNO.Text), "','", SqlValue(TxtInvoiceDate.Text), "','", SqlValue(TxtMQW.Text), "','", SqlValue(TxtRateTax.Text), "','", SqlValue(TxtTaxableAmt.Text), "','", CmbWhetherTax.SelectedValue, "','" ,SqlValue(CmbUnits.Text),"', '" , SqlValue(CmbInvoReceived.Text) , "','" , CmbTypePur.SelectedItem , "','" , SqlValue(TxtCerNo.Text) , "','" , SqlValue(TxtTaxPaid.Text) , "','" , SqlValue(TxtPurOrderNo.Text) , "','" , SqlValue(TxtPurDate.Text) , "')" }; 
                connection.Execute(string.Concat(localArray1));
                this.PurchaseFrom(TxtFrom.Text, TxtTo.Text);
            }
            else
            {
                this.ClearData();
                if (CmbNameCommodity.Items.Count > 0)
                {
                    CmbNameCommodity.SelectedIndex = 0;
                }
                if (CmbNameofSeller.Items.Count > 0)
                {
                    CmbNameofSeller.SelectedIndex = 0;
                }
                CmbTypeOfGoods.SelectedIndex = 0;
                CmbTypeofDealer.SelectedIndex = 0;
            }
            // The caption is still New only when this click started an entry, so true enters input
            // mode. After a save the caption is Save, so false returns to idle.
            this.SetButton(CmdNew.Text == "&New", 1);

        }

        /// <summary>
        /// Adds TextName as a new Units row in tbllistfill when no Units row has that exact name.
        /// The new nID is the highest positive Units nID plus one, or 1 if there is none. The
        /// emptiness test reads CmbUnits.Text, and both callers pass that same text.
        /// </summary>
        private void FillDataInListFill(string TextName)
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            if ((CmbUnits.Text ?? "") != "")
            {
                dataTable = Con.Execute("Select cName from tblListFill where cType = 'Units' and cName = '" + SqlValue(TextName) + "'", "tblListFill");
                if (dataTable.Rows.Count == 0)
                {
                    this.nMaxid = Con.ExecuteResult("select ifnull(Max(nID),0)+1 from tbllistfill where cType='Units' and nId>0   ");
                    DbConnection connection = Con;
                    string[] localArray1 = new string[] { "INSERT INTO  tblListFill(cType,nID,cName) values ( 'Units'," + this.nMaxid + ",'" + SqlValue(TextName) + "')" };
                    connection.Execute(string.Concat(localArray1));
                }
            }
        }

        /// <summary>
        /// The first click only enters input mode. The Update click validates, registers the unit,
        /// rewrites the row, rebinds the units list so a newly added unit appears, and calls
        /// PurchaseFrom.
        /// </summary>
        private void CmdEdit_Click(object sender, System.EventArgs e)
        {
            if (!Program.CheckLock()) return;
            if (CmdEdit.Text == "&Update")
            {
                if (!this.ChkValidation()) return;
                FillDataInListFill(CmbUnits.Text);
                DbConnection connection = Con;
                // The update is limited to nRecid within the current code, year, period, return
                // and office.
                object[] localArray1 = new object[] { "update tblpurreg set nCommID='", CmbNameCommodity.SelectedValue, "',cGoodsType='", SqlValue(CmbTypeOfGoods.Text), "',cDealerType='", SqlValue(CmbTypeofDealer.Text), "',cSName='", CmbNameofSeller.SelectedValue, "',cVGUsed='", SqlValue(CmbVatGoodsUsed.Text), "',cDatePur='", SqlValue(TxtDateofPurchase.Text), "',cSTIN='", SqlValue(TxtTINSelling.Text), "',cInvoiceNo='", SqlValue(TxtInvoiceNO.Text), "',cInvoiceDate='", SqlValue(TxtInvoiceDate.Text), "',nQty='", SqlValue(TxtMQW.Text), "',nRate='", SqlValue(TxtRateTax.Text), "',nTaxableAmt='", SqlValue(TxtTaxableAmt.Text), "',nWTIncluded='", CmbWhetherTax.SelectedValue, "',cUnit = '", SqlValue(CmbUnits.Text), "',cInvoReceived = '", SqlValue(CmbInvoReceived.Text), "',cSaleType = '", CmbTypePur.SelectedItem, "',cCertificateNo = '", SqlValue(TxtCerNo.Text), "',nTaxPaid = '", SqlValue(TxtTaxPaid.Text), "' ,cPOrderNo = '", SqlValue(TxtPurOrderNo.Text), "',cPOrderDate = '", SqlValue(TxtPurDate.Text), "' where nRecID= ", this.nRecid.ToString(), " and nCodeNo= ", Program.nCodeNo.ToString(), " and nFinYear= ", Program.cFinYear, " and nPeriod= ", Program.nPeriod.ToString(), " and nReturnID= ", Program.nReturnID.ToString(), " and nOfficeID = ", Program.nOfficeID }; 
                connection.Execute(string.Concat(localArray1));
                this.COMBOBIND();
                this.PurchaseFrom(TxtFrom.Text, TxtTo.Text);
            }
            // The caption is Edit on the first click, giving true for input mode; it is Update on
            // the save click, giving false.
            this.SetButton(CmdEdit.Text == "&Edit", 2);
        }

        private void CmdExit_Click(object sender, System.EventArgs e)
        {
            // Outside input mode this button closes the form; in input mode it acts as Cancel.
            if (CmdExit.Text != "&Cancel")
                Close();
            else
            {
                this.SetButton(false, 0);
                ClearData();
                // On Cancel, the current grid row is reloaded so the fields show the saved record
                // instead of the discarded edits.
                if (GrdPurFromDealer.CurrentRow != null) this.GridClick(GrdPurFromDealer.CurrentRow.Index);
                else
                    CmdEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the row with id nRecid within the current scope after a Yes answer. Whatever the
        /// answer, it then resets the buttons and reloads the fields from the current row.
        /// </summary>
        private void CmdDelete_Click(object sender, System.EventArgs e)
        {
            // The dialog result is compared by its enum name, Yes.
            if (MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
            {
                DbConnection connection = Con;
                object[] localArray1 = new object[] { "Delete  From tblpurreg where nRecID =  ", this.nRecid.ToString(), " and nCodeNo= ", Program.nCodeNo.ToString(), " and nFinYear= ", Program.cFinYear, " and nPeriod= ", Program.nPeriod.ToString(), " and nReturnID= ", Program.nReturnID.ToString(), " and nOfficeID = ", Program.nOfficeID, " " }; 
                connection.Execute(string.Concat(localArray1), "");
                this.PurchaseFrom(TxtFrom.Text, TxtTo.Text);
            }
            this.ClearData();
            this.SetButton(false, 0);
            if (GrdPurFromDealer.CurrentRow != null)
                this.GridClick(GrdPurFromDealer.CurrentRow.Index);
            else
                CmdEdit.Enabled = false;
        }

        /// <summary>
        /// Every row change, including ones made by rebinding the grid, reloads the fields.
        /// </summary>
        private void GrdPurFromDealer_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            this.GridClick(e.RowIndex);
        }

        /// <summary>
        /// Negative row indexes, such as those from header events, are ignored.
        /// </summary>
        private void GridClick(int RowIndex)
        {
            if (RowIndex >= 0)
            {
                // Edit is disabled on the last row, which is the total row.
                CmdEdit.Enabled = RowIndex != (GrdPurFromDealer.Rows.Count - 1);
                // The first grid column holds the record id that getdatafromgrid uses.
                // The empty register's total row has no id (NULL): it reads as 0, no record.
                nRecid = Convert.ToInt64(ClsCommon.val(GrdPurFromDealer[0, RowIndex].Value + ""));
                getdatafromgrid();
            }
        }

        /// <summary>
        /// Recomputes the tax and additional-tax amounts only when a tax-included choice is made
        /// and both rate boxes are non-empty. Otherwise the existing amounts are kept. The total is
        /// always recomputed as their sum rounded to two places, so 100.5 and 20.25 give 120.75.
        /// </summary>
        private void Calculation()
        {
            int nTaxIncluded = 0;
            TxtTaxableAmt.Text = TxtTaxableAmt.TextValue;
            if ((CmbWhetherTax.SelectedIndex != -1) && (TxtRateTax.Text != "") && (TxtAddTaxRate.Text != ""))
            {
                // Index 1 means tax not included (0); any other selected index means included (1).
                nTaxIncluded = (CmbWhetherTax.SelectedIndex == 1) ? 0 : 1;
                TxtTaxAmount.Text = Program.CalcTax(ClsCommon.val(TxtRateTax.Text), ClsCommon.val(TxtAddTaxRate.Text), ClsCommon.val(TxtTaxableAmt.Text), nTaxIncluded, false).ToString();
                // The additional tax uses the same CalcTax call with the two rates swapped, so the
                // additional rate is the one applied.
                AddTaxRate.Text = Program.CalcTax(ClsCommon.val(TxtAddTaxRate.Text), ClsCommon.val(TxtRateTax.Text), ClsCommon.val(TxtTaxableAmt.Text), nTaxIncluded, false).ToString();
            }
            TxtTotalTax.Text = Convert.ToString((double)(Math.Round((double)(ClsCommon.val(TxtTaxAmount.Text) + ClsCommon.val(AddTaxRate.Text)), 2)));
        }

        /// <summary>
        /// Leaving the taxable amount box recomputes the tax fields.
        /// </summary>
        private void TxtTaxableAmt_Leave(object sender, System.EventArgs e)
        {
            this.Calculation();
        }

        /// <summary>
        /// Leaving TxtMQW also recomputes, although quantity is not an input to Calculation.
        /// </summary>
        private void TxtMQW_Leave(object sender, System.EventArgs e)
        {
            this.Calculation();
        }
    }
}
