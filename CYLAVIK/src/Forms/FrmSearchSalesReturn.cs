/*
 * Lets the user pick sale or purchase lines of the current return period and copy them into a grid
 * owned by the calling form. The static FType chooses between the sale and purchase paths and
 * fills the type combo. Load, the combo and the two search boxes all dispatch on FType and the
 * combo text to one of four FillGrid methods. Each fill first calls FnSalesRtnDtl to rebuild the
 * 17 search-grid columns, then queries rows matching the Program session values and the name and
 * invoice prefixes, writing one grid row per result. CmdOk appends each checked row that DGrid
 * does not already hold, using column positions that differ between sales and purchases, then
 * closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmSearchSalesReturn : Form
    {
        /// <summary>
        /// Connection used by the four fill methods and by CmdOk for the main queries and for the
        /// per-row TIN and address lookups; FnSalesRtnDtl opens its own DbConnection instead.
        /// </summary>
        DbConnection Con = new DbConnection();
        /// <summary>
        /// Static, so one value is shared by every instance of the form; callers set it to "SALE"
        /// or "PURC" before the form loads. With any other value the type combo stays empty, no
        /// rows are loaded and CmdOk only closes the form.
        /// </summary>
        public static string FType;
        /// <summary>
        /// Caller's grid that CmdOk appends selected rows to. Only the second constructor sets it,
        /// so when FType is "SALE" or "PURC" the form has to be created through that constructor
        /// before Ok is pressed.
        /// </summary>
        private DataGridView DGrid;
       
        public FrmSearchSalesReturn()
        {
            InitializeComponent();
       }

        /// <summary>
        /// Stores the reference to the caller's grid, so rows that CmdOk adds show up on the
        /// calling form itself.
        /// </summary>
        public FrmSearchSalesReturn(DataGridView DT)
        {
            InitializeComponent();
            DGrid = DT;
        }

        /// <summary>
        /// Prepares text for the LIKE filters by doubling backslashes and single quotes, with null
        /// treated as empty; for example O'Neil becomes O''Neil and a\b becomes a\\b. No other
        /// character is changed, so a typed % or _ still acts as a LIKE wildcard.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        //--------------------------------------------------Code FOR Sales(RETURN)------------------------------------
        public void FnSalesRtnDtl(DataGridView GrdSearchSaleRtnDtl)
        {


            ClsCommon ObjClsCommon = new ClsCommon();
            DataTable dt = new DataTable();
            DbConnection ObjDbConnection = new DbConnection();
            ClsAuditReport ClsAuditReport = new ClsAuditReport();
            

            // Every fill method calls this first, and clearing rows and columns here discards the
            // previous search so the fills can write new rows starting at index 0.
            GrdSearchSaleRtnDtl.RowHeadersVisible = false;
            GrdSearchSaleRtnDtl.ColumnHeadersVisible = true;
            GrdSearchSaleRtnDtl.Rows.Clear();

            // Builds 17 columns in a fixed order that the fill methods and CmdOk address by index:
            // 0 Select, 1 invoice no, 2 date, 3 party, 4 TIN, 5 commodity, 6 sale/purchase type, 7
            // goods type, 8 certificate, 9 rate, 10 additional rate, 11 taxable amount, 12 tax, 13
            // additional tax, 14 tax/CST collected, 15 total tax, 16 quantity.
            GrdSearchSaleRtnDtl.Columns.Clear();
            ClsCommon.AddColumnChkBox(GrdSearchSaleRtnDtl, "Select");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Tax Invoice No");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Invoice Date");

            // Customers under the current Program.nCodeNo; the combo column shows cName for the
            // nRecID that the fill methods put in column 3, so each party cell holds an id rather
            // than a name.
            dt = ObjDbConnection.Execute("Select cName  as `Name` ,nRecID from tblcustomer Where  nCodeno =" + Program.nCodeNo + "  ",
                                                "tbllistfill");
            ClsCommon.AddColumnCombo(GrdSearchSaleRtnDtl, "Name of Purchaser/Seller", dt, "Name", "nRecID");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "TIN No.");
            // Commodity lines for the current code, financial year, return and period, shown with
            // their rates in front of the name; for cRate 5 and cAddRate 1 the text reads (5+1)
            // followed by the commodity name. The value member is the detail record id, which is
            // what the fills place in column 5.
            dt = ObjDbConnection.Execute("select Concat('(', GI.cRate,'+',GI.cAddRate,')',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From  tblcommoditydetails GI " +
                                                        "left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID " +
                                                        "Where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' " +
                                                        "and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ",
                                                    "DATA");

            ClsCommon.AddColumnCombo(GrdSearchSaleRtnDtl, "Name of Commodity", dt, "CNAME", "cCommID");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Type Of Sale/Purchase");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Type Of Goods");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Certificate No.");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Rate Of Tax");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Additional Rate Of Tax");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Taxable Amount");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Tax Amount");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Additional Tax Amount");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Tax/CST Collected");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Total Tax");
            ClsCommon.AddColumnText(GrdSearchSaleRtnDtl, "Quantity");

            // Widths for columns 0 to 12 are fractions of the grid width, taken when this runs.
            // With the designer width of 878, column 0 gets 0.06 × 878 = 52.68, which becomes 53;
            // each 0.1 column gets 87.8, which becomes 88; column 5 gets 0.3 × 878 = 263.4, which
            // becomes 263.
            GrdSearchSaleRtnDtl.Columns[0].Width = Convert.ToInt16(.06 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[1].Width = Convert.ToInt16(.1 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[2].Width = Convert.ToInt16(.1 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[3].Width = Convert.ToInt16(.1 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[4].Width = Convert.ToInt16(.1 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[5].Width = Convert.ToInt16(.3 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[6].Width = Convert.ToInt16(.1 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[7].Width = Convert.ToInt16(.1 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[8].Width = Convert.ToInt16(.1 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[9].Width = Convert.ToInt16(.1 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[10].Width = Convert.ToInt16(.1 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[11].Width = Convert.ToInt16(.1 * GrdSearchSaleRtnDtl.Width);
            GrdSearchSaleRtnDtl.Columns[12].Width = Convert.ToInt16(.1 * GrdSearchSaleRtnDtl.Width);
            // Columns 1 to 16 are passed to GrdReadOnlyCol, which leaves column 0, the Select
            // check box, as the one column not passed. CmdOk reads that check box.
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 2, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 3, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 4, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 6, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 7, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 8, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 9, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 10, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 11, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 12, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 13, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 14, true);
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 15, true);           
            ClsCommon.GrdReadOnlyCol(GrdSearchSaleRtnDtl, 16, true);           


            // The invoice date column takes up leftover width but never shrinks below 100 pixels.
            GrdSearchSaleRtnDtl.Columns[2].MinimumWidth = 100;
            GrdSearchSaleRtnDtl.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            ClsCommon.SetFontBold(GrdSearchSaleRtnDtl, DataGridViewContentAlignment.MiddleCenter);
            // Invoice no, date, party and TIN (1–4) and the numeric columns 8–15 are right
            // aligned; commodity, sale type and goods type (5–7) are left aligned.
            GrdSearchSaleRtnDtl.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSearchSaleRtnDtl.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSearchSaleRtnDtl.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSearchSaleRtnDtl.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSearchSaleRtnDtl.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdSearchSaleRtnDtl.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdSearchSaleRtnDtl.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdSearchSaleRtnDtl.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSearchSaleRtnDtl.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSearchSaleRtnDtl.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSearchSaleRtnDtl.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSearchSaleRtnDtl.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSearchSaleRtnDtl.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSearchSaleRtnDtl.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdSearchSaleRtnDtl.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

        }
        //* TO PIck the Local Sales DATA And Add to Grid(RETURN)

        private void FrmSearchSalesReturn_Load(object sender, EventArgs e)
        {
            // The columns are built before FType is checked, so the grid shows its headers even
            // when no branch below applies.
            BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
           
            this.FnSalesRtnDtl(GrdSearchSaleRtnDtl);
            // Each branch fills the combo with its two types and loads the grid using the current,
            // still empty, search boxes. An empty prefix turns into a plain % pattern, which
            // matches every non-null name and invoice number.
            if (FType == "SALE")
            {
                CmbSaleType.Items.Add("Local Sales");
                CmbSaleType.Items.Add("Interstate Sales");
                // On this DropDownList combo, setting Text to an item's text selects that item.
                // That raises SelectedIndexChanged, which runs the same fill, and the branch below
                // then loads the grid again.
                CmbSaleType.Text = "Local Sales";
                if (CmbSaleType.Text == "Local Sales")
                {
                    FillGridLOCALSALE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
                else if (CmbSaleType.Text == "Interstate Sales")
                {
                    FillGridINTERSTATESALE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
            }
            // Same pattern for purchases: set the default type, then load the local purchase rows.
            if (FType == "PURC")
            {
                CmbSaleType.Items.Add("Local Purchase");
                CmbSaleType.Items.Add("Interstate Purchase");
                CmbSaleType.Text = "Local Purchase";
                if (CmbSaleType.Text == "Local Purchase")
                {
                    FillGridLOCALPURCHASE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
                else if (CmbSaleType.Text == "Interstate Purchase")
                {
                    FillGridINTERSTATEPURCHASE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
            }
        }

        //--------------------------------------------------------------------------------------------------
        //* TO Exit From Form(RETURN)
        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lists this period's local sale rows that are not Exempt, filtered by customer-name and
        /// invoice-number prefixes. Each call rebuilds the columns, so the previous result is
        /// discarded. SFrom and STO are passed in but play no part in the query.
        /// </summary>
        private void FillGridLOCALSALE(String SearchName, String SearchINO, String SFrom, String STO)
        {
            DataTable Datatable = new DataTable();
            FnSalesRtnDtl(GrdSearchSaleRtnDtl);


            // Tax figures are worked out in SQL from nTaxableAmt and the commodity's rates. When
            // nWTIncluded = 1 the amount already contains tax and the share is taxable × rate /
            // (100 + rate + addrate); otherwise it is taxable × rate / 100. For 1060 at 5 + 1 with
            // tax included, tax = 1060 × 5 / 106 = 50.00, additional tax = 10.00 and TotalTax =
            // 60.00. The 0.000001 added before rounding makes a half-cent value such as 12.345
            // round to 12.35. Because Cust.cName is tested with LIKE, rows with no matching
            // customer drop out even when the name box is empty.
            Datatable = Con.Execute("Select SAL.nCommID,SAL.nRecID as `Unid`,nQty as`nQty`,Cust.cName  as `cName`,MAS.cName as `NameCom`, cUnit ,IF(cGoodsType = 'Non VAT','Non Vat','Vat') as `GoodsType`, " +
                                    "SAL.cDealerType as `DealerType`,cInvoiceNo as `InvoiceNo`, nCustomerID, cInvoiceDate as `InvoiceDate`, nQty as `Qty`, " +
                                                "nGAmount as `GrossAmt`,nAnyOtherRed as `AnyRed`,COM.cRate as `TaxRate`, COM.cAddRate as `AddRateTax`, " +
                                                "nWTIncluded , " +
                                                "nTaxableAmt as `TaxableAmount`, " +
                                                "round(.000001+if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2) as `TaxAmount`," +
                                                "round(.000001+if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),nTaxableAmt*COM.cAddRate/100),2) as `AdditionalTaxAmount`," +
                                                "round(.000001+if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)+" +
                                                "round(.000001+if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `TotalTax`, " +
                                                "nTaxCollected as `nTaxCollected`," +
                                    "IF(cSaleType='Sale Through Commission Agent','Sales Through Commission agent'," +
                                                "IF(cSaleType='Ex.UP Principal','Sales in ex UP Principle'," +
                                                "IF(cSaleType='UP Principal','Sales in UP Principle A/c',cSaleType))) " +
                                                "as`cSaleType`,cCertificateNo as `cCertificateNo` "+
                                           "From tblsalestatedetails as SAL left join tblcommoditydetails as `COM` ON COM.nRecID=SAL.nCommID " +
                                                            "left join tblcommoditymaster as `MAS` on MAS.nRecID=SAL.nCommID" +
                                                            " left join tblcustomer as Cust ON SAL.nCustomerID=Cust.nRecID " +
                                                            "Where SAL.nCodeNo=" + Program.nCodeNo + " and SAL.nFinYear=" + Program.cFinYear + " " +
                                                            "and SAL.nPeriod =" + Program.nPeriod + " and SAL.nReturnID=" + Program.nReturnID + " and SAL.nOfficeID = " + Program.nOfficeID + " " +
                                                            "and cGoodsType <> 'Exempt' and Cust.cName Like '" + EscapeSql(SearchName) + "%'  and cInvoiceNo Like '" + EscapeSql(SearchINO) + "%' order By SAL.nRecid", "tblsalestatedetails");

            // With no matching rows the grid keeps its freshly built columns and has no rows.
            if (Datatable.Rows.Count > 0)
            {
                for (int I = 0; I < Datatable.Rows.Count; I++)
                {
                    
                    GrdSearchSaleRtnDtl.Rows.Add(1);
                    GrdSearchSaleRtnDtl[1, I].Value = Datatable.Rows[I]["InvoiceNo"];
                    GrdSearchSaleRtnDtl[2, I].Value = Convert.ToString(Datatable.Rows[I]["InvoiceDate"]);
                    GrdSearchSaleRtnDtl[3, I].Value = Datatable.Rows[I]["nCustomerID"];
                    // One extra query per result row fetches the TIN, limited to records typed
                    // 'CUST'. The same customer id is looked up again for each of its rows.
                    GrdSearchSaleRtnDtl[4, I].Value = Con.ExecuteResult("Select cTIn From tblcustomer Where nCodeno =" + Program.nCodeNo + " and nRecid =" + Datatable.Rows[I]["nCustomerID"] + " and cType='CUST'");
                    // The commodity detail id goes into column 5, and the combo column turns it
                    // into the rate-and-name text built in FnSalesRtnDtl.
                    GrdSearchSaleRtnDtl[5, I].Value = Datatable.Rows[I]["nCommID"];
                    GrdSearchSaleRtnDtl[6, I].Value = Convert.ToString(Datatable.Rows[I]["cSaleType"]);
                    GrdSearchSaleRtnDtl[7, I].Value = Convert.ToString(Datatable.Rows[I]["GoodsType"]);
                    GrdSearchSaleRtnDtl[8, I].Value = Convert.ToString(Datatable.Rows[I]["cCertificateNo"]);
                    GrdSearchSaleRtnDtl[9, I].Value = Datatable.Rows[I]["TaxRate"];
                    GrdSearchSaleRtnDtl[10, I].Value = Datatable.Rows[I]["AddRateTax"];
                    GrdSearchSaleRtnDtl[11, I].Value = Convert.ToString(Datatable.Rows[I]["TaxableAmount"]);
                    GrdSearchSaleRtnDtl[12, I].Value = Convert.ToString(Datatable.Rows[I]["TaxAmount"]);
                    GrdSearchSaleRtnDtl[13, I].Value = Convert.ToString(Datatable.Rows[I]["AdditionalTaxAmount"]);
                    GrdSearchSaleRtnDtl[14, I].Value = Convert.ToString(Datatable.Rows[I]["nTaxCollected"]);
                    GrdSearchSaleRtnDtl[15, I].Value = Datatable.Rows[I]["TotalTax"];
                    GrdSearchSaleRtnDtl[16, I].Value = Datatable.Rows[I]["nQty"];

                }

            }
        }

        //--------------------------------- to fill Grid for Interstate Sales (RETURN)

        private void FillGridINTERSTATESALE(String SearchName, String SearchINO, String SFrom, String STO)
        {
            // Lists interstate sale rows for the period, excluding Exempt goods and filtered by
            // party-name and invoice prefixes. The party comes from nSuppID even though these are
            // sales, and it is still looked up with cType 'CUST'.
            DataTable Datatable = new DataTable();

            FnSalesRtnDtl(GrdSearchSaleRtnDtl);

            // The tax base is nGAmount − nNonTaxCharge; for example 1100 − 40 = 1060. In this
            // query the divisor form applies when nWTIncluded = 0 and the plain percentage applies
            // otherwise, the reverse of the local-sale and purchase queries. So 1060 at 5 + 1 with
            // nWTIncluded = 0 gives tax 50.00 and additional tax 10.00.
            Datatable = Con.Execute("Select SAL.nRecID as  `Unid` ,MAS.cName as `NameCom`,cQty as `nQty`,Cust.cName  as `cName` ," +
                                            "SAL.nCommId as  `CommId` ," +
                                                    "IF(cSaleType='Sale Through Commission Agent','Sales Through Commission agent'," +
                                                    "IF(cSaleType='Ex.UP Principal','Sales in ex UP Principle'," +
                                                    "IF(cSaleType='UP Principal','Sales in UP Principle A/c',cSaleType))) " +
                                                    "as`cSaleType`, " +
                                                    "IF(cGoodsType = 'Non VAT','Non Vat','Vat') as `TypeofGoods`   ,nSuppID ,nWTIncluded," +
                                                    "COM.cRate as `Rate`,COM.cAddRate as `AddRate`,SAL.cDealerType ,nSuppID,cInvoiceNo," +
                                                    "cInvoiceDate,cQty,nGAmount,nPrintdForm, nGAmount ,nNonTaxCharge, (nGAmount-nNonTaxCharge) as `NetTaxAmt`," +
                                                    "round(.000001+if(nWTIncluded=0,((nGAmount-nNonTaxCharge)*COM.cRate/(100+COM.cRate+COM.cAddRate)),(nGAmount-nNonTaxCharge)*COM.cRate/100),2) as `TaxAmount`," +
                                                    "round(.000001+if(nWTIncluded=0,((nGAmount-nNonTaxCharge)*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),(nGAmount-nNonTaxCharge)*COM.cAddRate/100),2) as `AdditionalTaxAmount` " +
                                                    ",cUnit,nCSTCollected as 'CSTCollected'," +
                                            "cCertificateNo as`cCertificateNo` " +
                                        "from tblinterstatedetails as SAL left join tblcommoditydetails as `COM` ON COM.nRecID=SAL.nCommID left join tblcommoditymaster as `MAS` " +
                                                                "on MAS.nRecID=SAL.nCommID " +
                                                                " left join tblcustomer as Cust ON SAL.nSuppID=Cust.nRecID where " +
                                                                " SAL.nCodeNo=" + Program.nCodeNo + " and  SAL.nFinYear  ='" + Program.cFinYear + "'" +
                                                                " and SAL.nPeriod = " + Program.nPeriod + " and SAL.nReturnID =" + Program.nReturnID + "" +
                                                                " and  SAL.nOfficeID = " + Program.nOfficeID + "" +
                                                                " and cGoodsType <> 'Exempt' and Cust.cName Like '" + EscapeSql(SearchName) + "%'  and cInvoiceNo Like '" + EscapeSql(SearchINO) + "%' ", "tblinterstatedetails");

            if (Datatable.Rows.Count > 0)
            {
                for (int I = 0; I < Datatable.Rows.Count; I++)
                {

                    GrdSearchSaleRtnDtl.Rows.Add(1);
                    // Columns are filled from the interstate names. Column 6, the sale type, is
                    // not set for these rows, so CmdOk compares and copies an empty value for it.
                    GrdSearchSaleRtnDtl[1, I].Value = Datatable.Rows[I]["cInvoiceNo"];
                    GrdSearchSaleRtnDtl[2, I].Value = Convert.ToString(Datatable.Rows[I]["cInvoiceDate"]);
                    GrdSearchSaleRtnDtl[3, I].Value = Datatable.Rows[I]["nSuppID"];
                    GrdSearchSaleRtnDtl[4, I].Value = Con.ExecuteResult("Select cTIn From tblcustomer Where nCodeno =" + Program.nCodeNo + " and nRecid =" + Datatable.Rows[I]["nSuppID"] + " and cType='CUST'");
                    GrdSearchSaleRtnDtl[5, I].Value = Datatable.Rows[I]["CommId"];
                    GrdSearchSaleRtnDtl[7, I].Value = Convert.ToString(Datatable.Rows[I]["TypeofGoods"]);
                    GrdSearchSaleRtnDtl[8, I].Value = Convert.ToString(Datatable.Rows[I]["cCertificateNo"]);
                    GrdSearchSaleRtnDtl[9, I].Value = Datatable.Rows[I]["Rate"];
                    GrdSearchSaleRtnDtl[10, I].Value = Datatable.Rows[I]["AddRate"];
                    // Column 11 shows the gross nGAmount, not the NetTaxAmt that the tax was
                    // computed on.
                    GrdSearchSaleRtnDtl[11, I].Value = Convert.ToString(Datatable.Rows[I]["nGAmount"]);
                    GrdSearchSaleRtnDtl[12, I].Value = Convert.ToString(Datatable.Rows[I]["TaxAmount"]);
                    GrdSearchSaleRtnDtl[13, I].Value = Convert.ToString(Datatable.Rows[I]["AdditionalTaxAmount"]);
                    GrdSearchSaleRtnDtl[14, I].Value = Convert.ToString(Datatable.Rows[I]["CSTCollected"]);
                    // The total is added up in C# from the two rounded SQL results, each parsed by
                    // ClsCommon.val; 50.00 and 10.00 give 60.
                    GrdSearchSaleRtnDtl[15, I].Value = (ClsCommon.val(Convert.ToString(Datatable.Rows[I]["TaxAmount"]))+(ClsCommon.val(Convert.ToString(Datatable.Rows[I]["AdditionalTaxAmount"]))));
                    GrdSearchSaleRtnDtl[16, I].Value = Datatable.Rows[I]["nQty"];

                }

            }
        }

        

        //--------------------------------- to fill Grid for Local Purchase(RETURN)
        private void FillGridLOCALPURCHASE(String SearchName, String SearchINO, String SFrom, String STO)
        {
            // Lists local purchase rows for the period, excluding Exempt goods. The supplier is
            // matched through cSName, which holds the supplier's record id, and the name filter
            // applies to that supplier.
            DataTable Datatable = new DataTable();
            FnSalesRtnDtl(GrdSearchSaleRtnDtl);


            // The goods type maps to three labels: 'Non VAT' becomes Non Vat, 'VAT' becomes Vat,
            // and anything else that is not Exempt becomes Capital. TaxRate comes from the
            // purchase row's own nRate, while the tax amounts use the commodity's cRate and
            // cAddRate. This master table is joined through COM.cCommID, unlike the sale queries.
            Datatable = Con.Execute("Select PUR.nCommID, MAS.cName as `NameCom`,nQty as `nQty`,cInvoReceived as `cInvoReceived`, "+
                                            "IF(cGoodsType = 'Non VAT','Non Vat',"+
                                            "IF(cGoodsType = 'VAT','Vat','Capital')) as `GoodsType`, "+
                                            "PUR.cDealerType as `DealerType`, "+
                                            "cSName as `SName`, cVGUsed as `VGUsed`, "+
                                            "cDatePur as `DatePur`, cSTIN as `STIN`, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`, " +
                                    "nQty as `Qty`, nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as WTIncluded, nTaxableAmt as `TaxableAmount`, " +
                                    "nTaxableAmt as `TaxableAmt`, " +
                                    "round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2) as `TaxAmount`," +
                                    "round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `AdditionalTaxAmount`," +
                                    "round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)+"+
                                    "round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `TotalTax`,"+
                                    "IF(cSaleType='Purchase Own A/C','Purchase in Own A/c'," +
                                        "IF(cSaleType='Purchase Through Commission Agent','Purchase through Commission Agent'," +
                                        "IF(cSaleType='Ex.UP Principal','Purchase in ex UP Principle A/c'," +
                                        "IF(cSaleType='UP Principal','Purchase in UP Principle A/c',cSaleType)))) " +
                                        "as`cSaleType`,cCertificateNo as `cCertificateNo`,nTaxPaid as `nTaxPaid` " +
                                    "From tblpurreg as PUR left join tblcommoditydetails as `COM` ON COM.nRECID=PUR.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID=COM.cCommID left join tblcustomer as SUP ON PUR.cSName=SUP.nRecID " +
                                    "Where PUR.nCodeNo = " + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " " +
                                    "and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " " +
                                    "and cGoodsType <> 'Exempt' and SUP.cName Like '" + EscapeSql(SearchName) + "%'  and cInvoiceNo Like '" + EscapeSql(SearchINO) + "%' order By PUR.nRecid", "tblpurreg");

            if (Datatable.Rows.Count > 0)
            {
                for (int I = 0; I < Datatable.Rows.Count; I++)
                {

                    GrdSearchSaleRtnDtl.Rows.Add(1);
                    GrdSearchSaleRtnDtl[1, I].Value = Datatable.Rows[I]["InvoiceNo"];
                    GrdSearchSaleRtnDtl[2, I].Value = Convert.ToString(Datatable.Rows[I]["InvoiceDate"]);
                    // cSName is text, so it is turned into an integer so the party combo column
                    // can match it against nRecID. A value that is not a whole number makes
                    // Convert.ToInt32 throw.
                    GrdSearchSaleRtnDtl[3, I].Value = Convert.ToInt32(Convert.ToString(Datatable.Rows[I]["SName"]));
                    // The TIN lookup for purchases is limited to records typed 'SUPP'.
                    GrdSearchSaleRtnDtl[4, I].Value = Con.ExecuteResult("Select cTIn From tblcustomer Where nCodeno =" + Program.nCodeNo + " and nRecid =" + Datatable.Rows[I]["SName"] + " and cType='SUPP'");
                    GrdSearchSaleRtnDtl[5, I].Value = Datatable.Rows[I]["nCommID"];
                    GrdSearchSaleRtnDtl[6, I].Value = Convert.ToString(Datatable.Rows[I]["cSaleType"]);
                    GrdSearchSaleRtnDtl[7, I].Value = Convert.ToString(Datatable.Rows[I]["GoodsType"]);
                    GrdSearchSaleRtnDtl[8, I].Value = Convert.ToString(Datatable.Rows[I]["cCertificateNo"]);
                    GrdSearchSaleRtnDtl[9, I].Value = Datatable.Rows[I]["TaxRate"];
                    GrdSearchSaleRtnDtl[10, I].Value = Datatable.Rows[I]["AddRateTax"];
                    GrdSearchSaleRtnDtl[11, I].Value = Convert.ToString(Datatable.Rows[I]["TaxableAmount"]);
                    GrdSearchSaleRtnDtl[12, I].Value = Convert.ToString(Datatable.Rows[I]["TaxAmount"]);
                    GrdSearchSaleRtnDtl[13, I].Value = Convert.ToString(Datatable.Rows[I]["AdditionalTaxAmount"]);
                    // The purchase fills leave column 14 (tax collected) empty; the total tax
                    // comes straight from the SQL TotalTax.
                    GrdSearchSaleRtnDtl[15, I].Value = Datatable.Rows[I]["TotalTax"];
                    GrdSearchSaleRtnDtl[16, I].Value = Datatable.Rows[I]["nQty"];

                }

            }
        }

        //--------------------------------- to fill Grid forINterState Purchase(RETURN)
        private void FillGridINTERSTATEPURCHASE(String SearchName, String SearchINO, String SFrom, String STO)
        {
            // Lists interstate purchase rows from tblintpur, filtered the same way as the other
            // fills. Rates come from the commodity details, and here nWTIncluded = 1 selects the
            // tax-included formula, as in the local queries.
            DataTable Datatable = new DataTable();

            FnSalesRtnDtl(GrdSearchSaleRtnDtl);

            // nTaxableAmt is aliased nSaleAmount and fills the taxable column. nSuppID joins to
            // the supplier whose name is filtered by the search prefix.
            Datatable = Con.Execute("Select tblcommoditydetails.nRecID as `Unid`,nQty as `nQty`, "+
                                            "SUP.cName as `SName`,"+
                                            "nSuppID,nCommId as  `CommId` ,cUnit,"+
                                            "IF(cPurType='Purchase Own A/C','Purchase in Own A/c'," +
                                            "IF(cPurType='Purchase Through Commission Agent','Purchase through Commission Agent'," +
                                            "IF(cPurType='Ex.UP Principal','Purchase in ex UP Principle A/c'," +
                                            "IF(cPurType='UP Principal','Purchase in UP Principle A/c',cPurType)))) " +
                                            "as`cPurType`, "+
                                            "IF(cGoodsType = 'Non VAT','Non Vat','Vat') as `TypeofGoods` , "+
                                            "nWTIncluded,tblcommoditydetails.cRate as `Rate`,tblcommoditydetails.cAddRate as `AddRate`,"+
                                            "nSuppID,cInvoiceNo,cInvoiceDate,nQty,"+
                                            "nTaxableAmt as  `nSaleAmount`,"+
                                              "cFormType as `cFormType`,cCertificateNo as `cCertificateNo`,"+
                                            "round(.000001+if(nWTIncluded=1,(nTaxableAmt*tblcommoditydetails.cRate/(100+tblcommoditydetails.cRate+tblcommoditydetails.cAddRate)),nTaxableAmt*tblcommoditydetails.cRate/100),2) as `TaxAmount`,"+
                                            "round(.000001+if(nWTIncluded=1,(nTaxableAmt*tblcommoditydetails.cAddRate/(100+tblcommoditydetails.cRate+tblcommoditydetails.cAddRate)),nTaxableAmt*tblcommoditydetails.cAddRate/100),2) as `AdditionalTaxAmount` "+
                                            ", nSNO38  as `S.NO.of Form 38`  "+
                                            "from tblintpur left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID left join tblcommoditymaster on " +
                                            "tblcommoditymaster.nRecID=tblcommoditydetails.cCommID "+
                                             " left join tblcustomer as SUP ON nSuppID = SUP.nRecID   "+
                                            "where "+
                                            " tblintpur.nCodeNo=" + Program.nCodeNo + " and  tblintpur.nFinYear  ='" + Program.cFinYear + "'" +
                                            " and tblintpur.nPeriod = " + Program.nPeriod + " and tblintpur.nReturnID =" + Program.nReturnID + "" +
                                            "  and nOfficeID = " + Program.nOfficeID + "" +
                                            " and cGoodsType <> 'Exempt' and SUP.cName Like '" + EscapeSql(SearchName) + "%'  and cInvoiceNo Like '" + EscapeSql(SearchINO) + "%' ", "tblintpur");

            if (Datatable.Rows.Count > 0)
            {
                for (int I = 0; I < Datatable.Rows.Count; I++)
                {

                    GrdSearchSaleRtnDtl.Rows.Add(1);
                    // As in the interstate sale fill, column 6 is left empty and column 14 is not
                    // filled.
                    GrdSearchSaleRtnDtl[1, I].Value = Datatable.Rows[I]["cInvoiceNo"];
                    GrdSearchSaleRtnDtl[2, I].Value = Convert.ToString(Datatable.Rows[I]["cInvoiceDate"]);
                    // The supplier id goes through string to Int32 so the party combo column finds
                    // it among its nRecID values; a null id would make this throw.
                    GrdSearchSaleRtnDtl[3, I].Value = Convert.ToInt32(Convert.ToString(Datatable.Rows[I]["nSuppID"]));
                    GrdSearchSaleRtnDtl[4, I].Value = Con.ExecuteResult("Select cTIn From tblcustomer Where nCodeno =" + Program.nCodeNo + " and nRecid =" + Datatable.Rows[I]["nSuppID"] + " and cType='SUPP'");
                    GrdSearchSaleRtnDtl[5, I].Value = Datatable.Rows[I]["CommId"];
                    GrdSearchSaleRtnDtl[7, I].Value = Convert.ToString(Datatable.Rows[I]["TypeofGoods"]);
                    GrdSearchSaleRtnDtl[8, I].Value = Convert.ToString(Datatable.Rows[I]["cCertificateNo"]);
                    GrdSearchSaleRtnDtl[9, I].Value = Datatable.Rows[I]["Rate"];
                    GrdSearchSaleRtnDtl[10, I].Value = Datatable.Rows[I]["AddRate"];
                    GrdSearchSaleRtnDtl[11, I].Value = Convert.ToString(Datatable.Rows[I]["nSaleAmount"]);
                    GrdSearchSaleRtnDtl[12, I].Value = Convert.ToString(Datatable.Rows[I]["TaxAmount"]);
                    GrdSearchSaleRtnDtl[13, I].Value = Convert.ToString(Datatable.Rows[I]["AdditionalTaxAmount"]);
                    // Total tax is added up in C#, since this query does not return a TotalTax
                    // column.
                    GrdSearchSaleRtnDtl[15, I].Value = (ClsCommon.val(Convert.ToString(Datatable.Rows[I]["TaxAmount"])) + (ClsCommon.val(Convert.ToString(Datatable.Rows[I]["AdditionalTaxAmount"]))));
                    GrdSearchSaleRtnDtl[16, I].Value = Datatable.Rows[I]["nQty"];

                }

            }
        }
        /// <summary>
        /// Runs on every change of the name box, so each keystroke rebuilds the columns, reruns the
        /// main query and does one TIN lookup per row. The dispatch matches the combo handler and
        /// TxtInvoice_Change.
        /// </summary>
        private void TxtSearchName_Change(object sender, EventArgs e)
        {
            if (FType == "SALE")
            {
                if (CmbSaleType.Text == "Local Sales")
                {
                    FillGridLOCALSALE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
                else if (CmbSaleType.Text == "Interstate Sales")
                {
                    FillGridINTERSTATESALE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
            }
            if (FType == "PURC")
            {
                if (CmbSaleType.Text == "Local Purchase")
                {
                    FillGridLOCALPURCHASE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
                else if (CmbSaleType.Text == "Interstate Purchase")
                {
                    FillGridINTERSTATEPURCHASE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
            }
        }

        /// <summary>
        /// Reloads the grid for the newly chosen type using the current search text. Selecting a
        /// type from code, as Load does, also lands here.
        /// </summary>
        private void CmbSaleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FType == "SALE")
            {
                if (CmbSaleType.Text == "Local Sales")
                {
                    FillGridLOCALSALE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
                else if (CmbSaleType.Text == "Interstate Sales")
                {
                    FillGridINTERSTATESALE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
            }
            if (FType == "PURC")
            {
                if (CmbSaleType.Text == "Local Purchase")
                {
                    FillGridLOCALPURCHASE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
                else if (CmbSaleType.Text == "Interstate Purchase")
                {
                    FillGridINTERSTATEPURCHASE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
            }
        }

        /// <summary>
        /// Copies the checked search rows into DGrid, skipping any that match a row already there,
        /// then closes the form. The target column numbers depend on FType, because the caller's
        /// grid has a different layout for sales and purchases.
        /// </summary>
        private void CmdOk_Click(object sender, EventArgs e)
        {
            int index = 0;
            bool txtFound = false;

            if (FType == "SALE")
            {
                // index starts at DGrid.Rows.Count − 1, and each appended row's values are written
                // at index, which then moves down one. Values are placed by this counter, not by
                // the position Rows.Add returns, so the starting value decides which rows receive
                // them.
                index = DGrid.Rows.Count - 1;

                for (int Outer = 0; Outer < GrdSearchSaleRtnDtl.Rows.Count; Outer++)
                {
                    txtFound = false;
                    // Convert.ToString turns a checked cell into "True", while an unchecked or
                    // never-touched cell gives "False" or "", so only ticked rows are copied.
                    if (Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[0].Value) == "True")
                    {
                        bool blFlag = false;
                        if (Outer >= 0)
                        {
                            // The inner loop scans DGrid as it grows, so two identical ticked rows
                            // in one pass add only one row.
                            for (int Inner = 0; Inner < DGrid.Rows.Count; Inner++)
                            {
                                #region Validate Selection In Main Grid
                                // A row counts as present only when all thirteen fields match.
                                // Numbers, ids, and also the invoice number and date, go through
                                // ClsCommon.val; the chosen type goes through ClsCommon.Txt; sale
                                // type and goods type are compared as plain strings. Sales layout:
                                // 12 invoice, 13 date, 14 quantity, 3 party, 5 TIN, 9 commodity, 6
                                // type, 7 sale type, 8 goods, 10 rate, 11 additional rate, 15
                                // taxable, 16 total tax.
                                if (ClsCommon.val(Convert.ToString(DGrid[12, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[1].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[13, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[2].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[14, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[16].Value)) && //nQty
                                ClsCommon.val(Convert.ToString(DGrid[3, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[3].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[5, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[4].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[9, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[5].Value)) &&
                                ClsCommon.Txt(Convert.ToString(DGrid[6, Inner].Value)) == ClsCommon.Txt(CmbSaleType.Text) &&
                                Convert.ToString(DGrid[7, Inner].Value) == Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[6].Value) &&
                                Convert.ToString(DGrid[8, Inner].Value) == Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[7].Value) && 
                                ClsCommon.val(Convert.ToString(DGrid[10, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[9].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[11, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[10].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[15, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[11].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[16, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[15].Value))
                                )
                                {
                                    txtFound = true;
                                }
                                #endregion
                            }
                             // txtFound was reset for this row, so it is true only if some DGrid
                             // row matched every field.
                             if (!txtFound)
                             {
                                 DGrid.Rows.Add();
                                 DGrid[12, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[1].Value;
                                 DGrid[13, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[2].Value;
                                 DGrid[14, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[16].Value;
                                 DGrid[3, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[3].Value;
                                 // Column 4 receives the party's address: the non-null address
                                 // fields joined with ", ", with city and PIN joined by "-". It is
                                 // looked up by the id just written to column 3 and limited to
                                 // 'CUST' records.
                                 DGrid[4, index].Value = Con.ExecuteResult("Select concat_ws(', ',cBldNo,cBldName,cStreet,cArea,concat_ws('-',cCity,cPIN),cDistrict,cState)as 'Address' From tblcustomer Where nCodeno =" + Program.nCodeNo + " and nRecid =" + ClsCommon.val(Convert.ToString(DGrid[3, index].Value)) + " and cType='CUST'");
                                 DGrid[5, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[4].Value;
                                 DGrid[9, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[5].Value;
                                 DGrid[6, index].Value = ClsCommon.Txt(CmbSaleType.Text);
                                 // The sale type is copied as it is, except that "Sales Own A/C"
                                 // is rewritten to "Sales in Own A/c". The duplicate check above
                                 // compares the unrewritten text.
                                 DGrid[7, index].Value = Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[6].Value) == "Sales Own A/C" ? "Sales in Own A/c" : GrdSearchSaleRtnDtl.Rows[Outer].Cells[6].Value;
                                 DGrid[8, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[7].Value;
                                 DGrid[10, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[9].Value;
                                 DGrid[11, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[10].Value;
                                 DGrid[15, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[11].Value;
                                 DGrid[16, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[15].Value;
                                 // Column 17 is taxable plus total tax; for example 1000 + 60 =
                                 // 1060.
                                 DGrid[17, index].Value = (ClsCommon.val(Convert.ToString(DGrid[15, index].Value)) + ClsCommon.val(Convert.ToString(DGrid[16, index].Value)));
                                 index++;
                             }
                        }
                    }
                }
            }
            else if (FType == "PURC")
            {
                // The purchase branch uses the same counter scheme as the sales branch, with the
                // target columns shifted as the existing comment below describes.
                index = DGrid.Rows.Count - 1;
                
                for (int Outer = 0; Outer < GrdSearchSaleRtnDtl.Rows.Count; Outer++)
                {
                    txtFound = false;
                    if (Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[0].Value) == "True")
                    {
                        bool blFlag = false;
                        if (Outer >= 0)
                        {
                            for (int Inner = 0; Inner < DGrid.Rows.Count; Inner++)
                            {
                                #region Validate Selection In Main Grid
                                // The purchase layout differs from sales. In this comparison,
                                // DGrid column 12 holds quantity, 13 invoice no, 14 date, 2 party
                                // id, 4 TIN, 8 commodity id, 5 chosen type, 6 purchase type, 7
                                // goods type, 9 rate, 15 taxable and 16 total tax.
                                if (ClsCommon.val(Convert.ToString(DGrid[12, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[16].Value)) && //nQty
                                ClsCommon.val(Convert.ToString(DGrid[13, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[1].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[14, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[2].Value)) && 
                                ClsCommon.val(Convert.ToString(DGrid[2, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[3].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[4, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[4].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[8, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[5].Value)) &&
                                ClsCommon.Txt(Convert.ToString(DGrid[5, Inner].Value)) == ClsCommon.Txt(CmbSaleType.Text) &&
                                Convert.ToString(DGrid[6, Inner].Value) == Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[6].Value) &&
                                Convert.ToString(DGrid[7, Inner].Value) == Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[7].Value) &&
                                ClsCommon.val(Convert.ToString(DGrid[9, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[9].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[15, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[11].Value)) &&
                                ClsCommon.val(Convert.ToString(DGrid[16, Inner].Value)) == ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[15].Value))
                                )
                                {
                                    txtFound = true;
                                }
                                #endregion
                            }
                            if (!txtFound)
                            {
                                DGrid.Rows.Add();
                                DGrid[12, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[16].Value; //nQty
                                DGrid[13, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[1].Value;
                                DGrid[14, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[2].Value;
                                DGrid[2, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[3].Value;
                                // For purchases the address goes into column 3 and is looked up as
                                // a 'SUPP' record, using the supplier id placed in column 2.
                                DGrid[3, index].Value = Con.ExecuteResult("Select concat_ws(', ',cBldNo,cBldName,cStreet,cArea,concat_ws('-',cCity,cPIN),cDistrict,cState)as 'Address' From tblcustomer Where nCodeno =" + Program.nCodeNo + " and nRecid =" + ClsCommon.val(Convert.ToString(DGrid[2, index].Value)) + " and cType='SUPP'");
                                DGrid[4, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[4].Value;
                                DGrid[8, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[5].Value;
                                DGrid[5, index].Value = ClsCommon.Txt(CmbSaleType.Text);
                                DGrid[6, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[6].Value;
                                DGrid[7, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[7].Value;
                                DGrid[9, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[9].Value;
                                DGrid[10, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[10].Value;
                                DGrid[15, index].Value = GrdSearchSaleRtnDtl.Rows[Outer].Cells[11].Value;
                                // Total tax is rebuilt from the tax and additional-tax cells (12 +
                                // 13) instead of reading column 15; for example 50 + 10 = 60. For
                                // rows that were not rounded the same way, this sum can differ
                                // from the value the duplicate check compares against.
                                DGrid[16, index].Value = (ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[12].Value)) + ClsCommon.val(Convert.ToString(GrdSearchSaleRtnDtl.Rows[Outer].Cells[13].Value)));
                                // Column 17 is taxable plus the total just written; for example
                                // 1000 + 60 = 1060.
                                DGrid[17, index].Value = (ClsCommon.val(Convert.ToString(DGrid[15, index].Value)) + ClsCommon.val(Convert.ToString(DGrid[16, index].Value)));
                                index++;
                            }
                        }
                    }
                }
            }

            // Runs for every FType value, so Ok always closes the form, even when nothing was
            // copied.
            Close();
        }

        /// <summary>
        /// Handles edits to the invoice box exactly as name edits are handled, so both prefixes
        /// apply together on every reload.
        /// </summary>
        private void TxtInvoice_Change(object sender, EventArgs e)
        {
            if (FType == "SALE")
            {
                if (CmbSaleType.Text == "Local Sales")
                {
                    FillGridLOCALSALE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
                else if (CmbSaleType.Text == "Interstate Sales")
                {
                    FillGridINTERSTATESALE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
            }
            if (FType == "PURC")
            {
                if (CmbSaleType.Text == "Local Purchase")
                {
                    FillGridLOCALPURCHASE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
                else if (CmbSaleType.Text == "Interstate Purchase")
                {
                    FillGridINTERSTATEPURCHASE(TxtSearchName.Text, TxtInvoice.Text, TxtDFrom.Text, TxtDTo.Text);
                }
            }
        }
    }
}
