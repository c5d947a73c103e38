using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Forms;
using Xunit;

namespace CylaVik.Tests
{
    /// <summary>
    /// Return Detail (FrmDetailOfPurchaseSale) and the forms it opens, driven as the program joins
    /// them, checked in the test database.
    /// </summary>
    public class ReturnDetailTests : IClassFixture<ReturnDetailTests.Db>
    {
        /// <summary>The main window the detail forms open in, for the tests of this class.</summary>
        public class Db : IDisposable
        {
            public Db()
            {
                TestDb.Init();
                Program.Fm = new MDIMain();
                // Its Load tells a demo copy that auto backup is not allowed.
                TestDb.AnswerMessageBoxes(() => Program.Fm.Show());
            }

            public void Dispose()
            {
                // Disposed, not closed: its closing would ask whether to exit and keep this
                // client as the user's selection.
                Program.Fm.Dispose();
                Program.Fm = null;
                Program.nAutoCal = 0;
            }
        }

        private const short Client = 7;

        public ReturnDetailTests(Db db)
        {
            SetPeriod(4);
            Program.nAutoCal = 1;
        }

        private static void SetPeriod(short nPeriod)
        {
            Program.nCodeNo = Client;
            Program.cFinYear = "2012";
            Program.nPeriod = nPeriod;
            Program.nReturnID = 1;
            Program.nOfficeID = 0;
        }

        private static DbConnection Con { get { return new DbConnection(); } }

        private static object[] V(params object[] Values) { return Values; }

        private static T Ctl<T>(Form f, string name) where T : Control
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        private static void Call(Form f, string method, params object[] args)
        {
            f.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        private static FrmDetailOfPurchaseSale OpenReturnDetail()
        {
            FrmDetailOfPurchaseSale frm = new FrmDetailOfPurchaseSale();
            frm.MdiParent = Program.Fm;
            frm.Show();
            Activate(frm);
            return frm;
        }

        private static FrmComputationOfTax OpenComputationOfTax()
        {
            FrmComputationOfTax comp = new FrmComputationOfTax();
            comp.MdiParent = Program.Fm;
            comp.Show();
            return comp;
        }

        private static void Activate(FrmDetailOfPurchaseSale frm)
        {
            Call(frm, "FrmDetailOfPurchaseSale_Activated", frm, EventArgs.Empty);
        }

        private static void CloseAll()
        {
            foreach (Form f in Program.Fm.MdiChildren)
                f.Close();
        }

        private static string Text(Form f, string name) { return Ctl<Control>(f, name).Text; }

        // ---------------------------------------------------------------- jobs

        [Fact]
        public void ReturnDetail_FiguresFromDetailForm_TotalledSavedAndReopened()
        {
            foreach (string t in new[] { "tblinterstatesales", "tbldetailspurreg", "tblpurinterstate", "tblpurunregister" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            FrmDetailOfPurchaseSale frm = OpenReturnDetail();
            try
            {
                // Interstate sales through Return Detail's Details button (nAutoCal 1: net and return typed, gross derived).
                Ctl<Button>(frm, "CmdDetails6").PerformClick();
                Form inter = Program.Fm.MdiChildren.Single(f => f is FrmInterStateSales);
                Ctl<KDKText>(inter, "TxtNExport").Text = "1000";
                Ctl<KDKText>(inter, "TxtRExport").Text = "100";
                Ctl<KDKText>(inter, "TxtNFormF").Text = "250";
                List<string> boxes = TestDb.AnswerMessageBoxes(() => Ctl<Button>(inter, "CmdSave").PerformClick());
                Assert.Contains(boxes, b => b.Contains("Save Successfully"));
                Assert.Equal("1100", Con.ExecuteResult("Select nExport from tblinterstatesales where nCodeNo = ? and nPeriod=4", V(Client)));
                inter.Close();

                // Back on Return Detail (recomputed when the detail form closed) the interstate
                // figures come from the register, the typed ones are totalled, and Save keeps them.
                Assert.Equal(1250, ClsCommon.val(Text(frm, "TxtTotalSale")));
                Assert.Equal(1350, ClsCommon.val(Text(frm, "TxtGSalIn")));
                Ctl<KDKText>(frm, "TxtConsignment").Text = "400";
                Ctl<KDKText>(frm, "TxtAnyOtherSale").Text = "2000";
                Ctl<KDKText>(frm, "TxtAnyOtherPur").Text = "300";
                Call(frm, "CalculationAGross");
                Assert.Equal(0 + 0 + 400 - 0 - 0 - 1250 + 2000, ClsCommon.val(Text(frm, "TxtSalesUnRegiDealerNVAT")));
                Assert.Equal(300, ClsCommon.val(Text(frm, "TxtTotalPurVAT")));
                boxes = TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdSave").PerformClick());
                Assert.Contains(boxes, b => b.Contains("Save Successfully"));
                Assert.Equal("2000", Con.ExecuteResult("Select nSalOth from tbldetailspurreg where nCodeNo = ? and nPeriod=4 and nReturnID=1", V(Client)));
            }
            finally { CloseAll(); }

            frm = OpenReturnDetail();
            try
            {
                Assert.Equal(400, ClsCommon.val(Text(frm, "TxtConsignment")));
                Assert.Equal(1150, ClsCommon.val(Text(frm, "TxtSalesUnRegiDealerNVAT")));
                // A second save of the same period updates its one row.
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdSave").PerformClick());
                Assert.Equal("1", Con.ExecuteResult("Select count(*) from tbldetailspurreg where nCodeNo = ? and nPeriod=4", V(Client)));
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void PurchasesFromRegisteredDealers_EnteredInTheirForm_ShowInReturnDetail()
        {
            Con.Execute("Delete from tblpurunregister where nCodeNo = ?", V(Client));
            Con.Execute("Delete from tblcommoditydetails where nCodeNo = ?", V(Client));
            Con.Execute("Delete from tbldetailspurreg where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (7901,?,'2012',4,1,1,5,0)", V(Client));
            FrmDetailOfPurchaseSale frm = OpenReturnDetail();
            try
            {
                Ctl<Button>(frm, "CmdDetails1").PerformClick();
                Form reg = Program.Fm.MdiChildren.Single(f => f is FrmPurchaseFromRegistered);
                DataGridView grd = Ctl<DataGridView>(reg, "GrdPurRegVatGoods");
                grd.Rows.Add();
                grd[2, 0].Value = "Other Than Capital Goods";
                grd[3, 0].Value = "Same form";
                grd[4, 0].Value = 7901;
                grd[5, 0].Value = "5";
                grd[9, 0].Value = 200;
                grd[10, 0].Value = 1000;
                grd[11, 0].Value = "NO";
                grd[17, 0].Value = "1";
                Ctl<Button>(reg, "CmdSave").PerformClick();
                Assert.Equal("1000", Con.ExecuteResult("Select nAmt from tblpurunregister where nCodeNo = ? and cTableID='PURREGVATGOODS' and nPeriod=4", V(Client)));
                reg.Close();

                Activate(frm);
                Assert.Equal(1000, ClsCommon.val(Text(frm, "TxtPurRegiDealer")));
                Assert.Equal(200, ClsCommon.val(Text(frm, "TxtRPur")));
                Assert.Equal(1000, ClsCommon.val(Text(frm, "TxtTotalPurVAT")));
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void ReturnDetail_Next_ShowsComputationOfTax_WhichSavesTaxPaid()
        {
            Con.Execute("Delete from tbltaxpaycredit where nCodeNo = ?", V(Client));
            FrmDetailOfPurchaseSale frm = OpenReturnDetail();
            try
            {
                Ctl<Button>(frm, "CmdNext").PerformClick();
                Form comp = Program.Fm.MdiChildren.Single(f => f is FrmComputationOfTax);
                Call(comp, "FrmComputationOfTax_Activated", comp, EventArgs.Empty);
                Ctl<KDKText>(comp, "TxtCrdPre").Text = "150";
                Ctl<KDKText>(comp, "TxtPayInsSch").Text = "75";
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(comp, "CmdSave").PerformClick());
                Assert.Equal("150", Con.ExecuteResult("Select nCrdPre from tbltaxpaycredit where nCodeNo = ? and nPeriod=4", V(Client)));
                Assert.Equal("75", Con.ExecuteResult("Select nPayInsSch from tbltaxpaycredit where nCodeNo = ? and nPeriod=4", V(Client)));

                Ctl<Button>(comp, "CmdAdjXXXIIIA").PerformClick();
                Assert.Contains(Program.Fm.MdiChildren, f => f is FrmAdjInFormXXXIIIA);
            }
            finally { CloseAll(); }
        }

        // Sales in Principal A/c: Import from the local sales register gives a group the tax of its total and,
        // after another invoice, updates the group's one row; Import of the sales returns adds up the
        // returns of all the group's customers, whatever type Customer Master gives them.
        [Fact]
        public void SalesInPrincipalAc_ImportsTheGroupTotalsAndTheReturnsOfAllItsCustomers()
        {
            foreach (string t in new[] { "tblsaleprincipal", "tblsalestatedetails", "tblsaleretdet", "tblcustomer", "tblcommoditydetails" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (7961,?,'2012',4,1,1,5,1)", V(Client));
            string sale = "Insert into tblsalestatedetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,cDealerType,nCustomerID,cInvoiceNo,cInvoiceDate,nQty,nGAmount,nTaxableAmt,nTaxCollected,nRate,nWTIncluded,nAnyOtherRed,cUnit,cSaleType,cCertificateNo) values (?,?,'2012',4,1,0,7961,'VAT','Registered',0,?,'05/07/2012','1',?,?,0,5,2,0,'','UP Principal','')";
            Con.Execute(sale, V(7962, Client, "P-1", 1000, 1000));
            FrmSalesPrincipalAC frm = new FrmSalesPrincipalAC();
            frm.MdiParent = Program.Fm;
            frm.Show();
            try
            {
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "btnImportLsReg").PerformClick());
                Con.Execute(sale, V(7963, Client, "P-2", 3000, 3000));
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "btnImportLsReg").PerformClick());
                Assert.Equal("4000|200|40", Con.ExecuteResult("Select group_concat(concat(nGross,'|',nTaxAmt,'|',nAddTaxAmt)) from tblsaleprincipal where nCodeNo = ?", V(Client)));

                Con.Execute("Insert into tblcustomer (nRecID,nCodeNo,cType,cName,cTIN,cDealerType) values (7964,?,'CUST','Agra Stores','09111111111','Registered'),(7965,?,'CUST','Mathura Stores','09222222222','')", V(Client, Client));
                foreach (object[] r in new[] { V(7966, 7964, 100), V(7967, 7965, 200) })
                    Con.Execute("Insert into tblsaleretdet (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurID,cSaleType,cSaleDes,cGoodsType,nCommID,nRTaxVal) values (?,?,'2012',4,1,0,?,'Local Sales','Sales in UP Principle A/c','VAT',7961,?)", V(r[0], Client, r[1], r[2]));
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "btnImpSrReg").PerformClick());
                Assert.Equal("300|3700", Con.ExecuteResult("Select group_concat(concat(nReturn,'|',nNet)) from tblsaleprincipal where nCodeNo = ?", V(Client)));
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void AnnualReturn_ImportsTickedSectionsOfPeriodicReturns()
        {
            Con.Execute("Delete from tblreturnperiod where nCodeNo = ?", V(Client));
            Con.Execute("Delete from tbldetailspurreg where nCodeNo = ?", V(Client));
            Con.Execute("Delete from tblpurinterstate where nCodeNo = ?", V(Client));
            foreach (int p in new[] { 4, 5 })
            {
                Con.Execute("Insert into tblreturnperiod (nCodeNo,nFinYear,nPeriod,nReturnID) values (?,'2012',?,1)", V(Client, p));
                Con.Execute("Insert into tbldetailspurreg (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nSalOth,nPurOth,nSalCon) values (?,'2012',?,1,0,?,?,7)", V(Client, p, p * 100, p));
            }
            // A revised return of period 5 replaces its first one.
            Con.Execute("Insert into tblreturnperiod (nCodeNo,nFinYear,nPeriod,nReturnID) values (?,'2012',5,2)", V(Client));
            Con.Execute("Insert into tbldetailspurreg (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nSalOth,nPurOth,nSalCon) values (?,'2012',5,2,0,1000,0,0)", V(Client));
            Con.Execute("Insert into tblpurinterstate (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurByTr) values (?,'2012',4,1,0,99)", V(Client));

            SetPeriod(17);
            FrmDetailOfPurchaseSale frm = OpenReturnDetail();
            try
            {
                Assert.True(Ctl<Button>(frm, "cmdImport").Visible);
                Ctl<Button>(frm, "cmdImport").PerformClick();
                Assert.True(Ctl<GroupBox>(frm, "groupImport").Visible);
                Ctl<CheckBox>(frm, "checkBox1").Checked = true;
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "cmdOk").PerformClick());

                Assert.Equal("1400", Con.ExecuteResult("Select nSalOth from tbldetailspurreg where nCodeNo = ? and nPeriod=17", V(Client)));
                Assert.Equal("4", Con.ExecuteResult("Select nPurOth from tbldetailspurreg where nCodeNo = ? and nPeriod=17", V(Client)));
                Assert.Equal(1400, ClsCommon.val(Text(frm, "TxtAnyOtherSale")));
                Assert.True(Ctl<GroupBox>(frm, "groupBox1").Visible);
                // Interstate purchase was not ticked: nothing of it comes over.
                Assert.Equal("0", Con.ExecuteResult("Select count(*) from tblpurinterstate where nCodeNo = ? and nPeriod=17", V(Client)));
            }
            finally { CloseAll(); SetPeriod(4); }
        }

        // The purchase summary of a commodity whose record id passes 32767 comes over under the annual commodity row.
        [Fact]
        public void AnnualReturn_ImportsThePurchaseSummaryOfACommodityRowAbove32767()
        {
            foreach (string t in new[] { "tblreturnperiod", "tblpurunregister", "tblcommoditydetails" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblreturnperiod (nCodeNo,nFinYear,nPeriod,nReturnID) values (?,'2012',4,1)", V(Client));
            Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (40000,?,'2012',4,1,1,5,0)", V(Client));
            Con.Execute("Insert into tblpurunregister (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nAmt) values (7931,?,'2012',4,1,0,'PURREGVATGOODS',40000,500)", V(Client));
            SetPeriod(17);
            FrmDetailOfPurchaseSale frm = OpenReturnDetail();
            try
            {
                Ctl<Button>(frm, "cmdImport").PerformClick();
                Ctl<CheckBox>(frm, "checkBox2").Checked = true;
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "cmdOk").PerformClick());
                Assert.Equal("500|17", Con.ExecuteResult("Select group_concat(concat(A.nAmt,'|',B.nPeriod)) from tblpurunregister A join tblcommoditydetails B on B.nRecID = A.nCommID where A.nCodeNo = ? and A.nPeriod = 17", V(Client)));
            }
            finally
            {
                CloseAll(); SetPeriod(4);
                foreach (string t in new[] { "tblpurunregister", "tblcommoditydetails" })
                    Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            }
        }

        // Sales within the State: Import from the local sales register takes the tax out of a sale
        // entered with the tax included, and Save writes back the tax collected the row was shown with.
        [Fact]
        public void SalesWithinState_ImportsATaxIncludedSale_AndSaveKeepsTheTaxCollected()
        {
            foreach (string t in new[] { "tbltaxinterstatesales", "tblsalestatedetails", "tblcommoditydetails" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (7971,?,'2012',4,1,1,5,1)", V(Client));
            // 1060 with 5% + 1% included: 60 of tax.
            Con.Execute("Insert into tblsalestatedetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,cDealerType,nCustomerID,cInvoiceNo,cInvoiceDate,nQty,nGAmount,nTaxableAmt,nTaxCollected,nRate,nWTIncluded,nAnyOtherRed,cUnit,cSaleType,cCertificateNo) values (7972,?,'2012',4,1,0,7971,'VAT','Registered',0,'W-1','05/07/2012','1',1060,1060,0,5,1,0,'','Sales Own A/C','')", V(Client));
            string stored = "Select concat(nWTIncluded,'|',nTaxCollected) from tbltaxinterstatesales where nCodeNo = ? and cTableID='SaleVatGoods'";
            FrmSalesWithinState frm = new FrmSalesWithinState();
            frm.MdiParent = Program.Fm;
            frm.Show();
            try
            {
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdImport").PerformClick());
                Assert.Equal("1|60", Con.ExecuteResult(stored, V(Client)));
            }
            finally { CloseAll(); }
            Con.Execute("Update tbltaxinterstatesales set nTaxCollected=55 where nCodeNo = ?", V(Client));
            frm = new FrmSalesWithinState();
            frm.MdiParent = Program.Fm;
            frm.Show();
            try
            {
                Ctl<Button>(frm, "CmdSave").PerformClick();
                Assert.Equal("1|55", Con.ExecuteResult(stored, V(Client)));
            }
            finally { CloseAll(); }
        }

        // ---------------------------------------------------------------- rules

        [Fact]
        public void Import_WithNothingTicked_AsksForAnOptionAndWritesNothing()
        {
            Con.Execute("Delete from tbldetailspurreg where nCodeNo = ? and nPeriod=17", V(Client));
            SetPeriod(17);
            FrmDetailOfPurchaseSale frm = OpenReturnDetail();
            try
            {
                Ctl<Button>(frm, "cmdImport").PerformClick();
                List<string> boxes = TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "cmdOk").PerformClick());
                Assert.Contains(boxes, b => b.Contains("select atleast one option"));
                Assert.Equal("0", Con.ExecuteResult("Select count(*) from tbldetailspurreg where nCodeNo = ? and nPeriod=17", V(Client)));
            }
            finally { CloseAll(); SetPeriod(4); }
        }

        [Theory]
        // purchases: registered + unregistered - exempt - principal - interstate + other, never below 0
        [InlineData("TxtPurRegiDealer,TxtPurUnRegiDealer,TxtPurExmGoods,TxtPurInPrincipqalAC,TxtInterStatePur,TxtAnyOtherPur", "1000,200,100,50,300,25", "TxtTotalPurVAT", 775)]
        [InlineData("TxtPurRegiDealer,TxtPurExmGoods", "100,400", "TxtTotalPurVAT", 0)]
        [InlineData("TxtPurRegiDealerNVAt,TxtPurUnRegiDealerNVAt,TxtPurExmGoodsNVAT,TxtPurInPrincipqalACNVAT,TxtInterStatePurNVAT,TxtAnyOtherPurNVAT", "1000,200,100,50,300,25", "TxtTotalPurVATNVAT", 775)]
        // gross and return columns are plain sums
        [InlineData("TxtGPur,TxtGPurUN,TxtGPurEx,TxtGPurPrin,TxtGPurInt,TxtGPurOth", "1,2,3,4,5,6", "TxtGPurTot", 21)]
        [InlineData("TxtRPurN,TxtRPurUNN,TxtRPurExN,TxtRPurPrinN,TxtRPurIntN,TxtRPurOthN", "1,2,3,4,5,6", "TxtRPurTotN", 21)]
        // VAT sales: invoice + unregistered + consignment - exempt - principal - interstate + other
        [InlineData("TxtSaleAgiinstInvoice,TxtSalesUnRegiDealer,TxtConsignment,TxtSaleExGoods,TxtNSalePrin,TxtTotalSale,TxtAnyOtherSale", "5000,1000,400,600,200,800,100", "TxtSalesUnRegiDealerNVAT", 4900)]
        // non-VAT sales: exempt and tax-paid goods are added, principal and interstate subtracted
        [InlineData("TxtSaleAgiinstInvoiceNVAT,TxtInterstateSale,TxtSaleExGoodsNVAT,TxtSaleInPrinciple,TxtTaxpaidGoods,TxtInterstateNonVatSale,TxtAnyOtherSaleNVAT", "2000,300,100,50,150,300,20", "TxtTotalSaleNVAT", 2220)]
        [InlineData("TxtGSalR,TxtGSalUn,TxtGSalCon,TxtGSalExe,TxtGSalPri,TxtGSalIn,TxtGSalOth", "1,2,3,4,5,6,7", "TxtGSalTot", 28)]
        [InlineData("TxtRSalRN,TxtRSalUnN,TxtRSalExeN,TxtRSalPriN,TxtRSalGDN,TxtRSalInN,TxtRSalOthN", "1,2,3,4,5,6,7", "TxtRSalTotN", 28)]
        public void Totals_OfGrossReturnAndNet_VATAndNonVAT(string boxes, string values, string total, double expected)
        {
            FrmDetailOfPurchaseSale frm = OpenReturnDetail();
            try
            {
                foreach (FieldInfo fi in frm.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(KDKText)))
                    ((KDKText)fi.GetValue(frm)).Text = "";
                string[] v = values.Split(',');
                string[] b = boxes.Split(',');
                for (int i = 0; i < b.Length; i++)
                    Ctl<KDKText>(frm, b[i]).Text = v[i];
                Call(frm, "CalculationAGross");
                Assert.Equal(expected, ClsCommon.val(Text(frm, total)));
            }
            finally { CloseAll(); }
        }

        [Theory]
        // nAutoCal 1: gross = net + return; nAutoCal 0: net = gross - return
        [InlineData(1, "TxtNImport", "TxtGImport", 900)]
        [InlineData(0, "TxtGImport", "TxtNImport", 700)]
        public void InterStateSales_DerivesGrossOrNet_ByAutoCalculation(int nAutoCal, string typed, string derived, double expected)
        {
            Con.Execute("Delete from tblinterstatesales where nCodeNo = ?", V(Client));
            Program.nAutoCal = nAutoCal;
            FrmInterStateSales frm = new FrmInterStateSales();
            frm.MdiParent = Program.Fm;
            frm.Show();
            try
            {
                Assert.True(Ctl<KDKText>(frm, derived).ReadOnly);
                Ctl<KDKText>(frm, typed).Text = "800";
                Ctl<KDKText>(frm, "TxtRImport").Text = "100";
                Call(frm, "Txt_Leave", frm, EventArgs.Empty);
                Assert.Equal(expected, ClsCommon.val(Text(frm, derived)));
                Assert.Equal(100, ClsCommon.val(Text(frm, "TxtRTot")));
            }
            finally { CloseAll(); Program.nAutoCal = 1; }
        }

        // Taxable interstate sales, Import of the sales returns: a return comes off the sale of its
        // commodity's row, whose id may be above 32767.
        [Fact]
        public void TaxableInterstateSales_ImportOfReturns_TakesThemOffTheSale()
        {
            foreach (string t in new[] { "tbltaxinterstatesales", "tblsaleretdet", "tblcommoditydetails" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (7991,?,'2012',4,1,1,5,0)", V(Client));
            Con.Execute("Insert into tbltaxinterstatesales (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cTraType,nCommID,nSaleAmt,nNetSale) values (40000,?,'2012',4,1,0,'GrdTaxInStatesaleVAT','With Declaration Form',7991,1000,1000)", V(Client));
            Con.Execute("Insert into tblsaleretdet (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cSaleType,cSaleDes,cGoodsType,nCommID,nRTaxVal) values (7992,?,'2012',4,1,0,'Interstate Sales','Sales Against C Form','VAT',7991,100)", V(Client));
            FrmTaxableInterstateSales frm = new FrmTaxableInterstateSales();
            frm.MdiParent = Program.Fm;
            frm.Show();
            try
            {
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdRImport").PerformClick());
                Assert.Equal("1000|100|900", Con.ExecuteResult("Select concat(nSaleAmt,'|',nSaleReturn,'|',nNetSale) from tbltaxinterstatesales where nCodeNo = ?", V(Client)));
            }
            finally { CloseAll(); Con.Execute("Delete from tbltaxinterstatesales where nCodeNo = ?", V(Client)); }
        }

        [Fact]
        public void AnnualReturn_Import_TakesCapitalGoodsITCFromTheLatestEarlierReturn()
        {
            Con.Execute("Delete from tblreturnperiod where nCodeNo = ?", V(Client));
            Con.Execute("Delete from tblitccgaft where nCodeNo = ?", V(Client));
            // By its place in the year quarter 14 (Apr-Jun) ends after months 4 and 5.
            foreach (int p in new[] { 4, 14, 5 })
            {
                Con.Execute("Insert into tblreturnperiod (nCodeNo,nFinYear,nPeriod,nReturnID) values (?,'2012',?,1)", V(Client, p));
                Con.Execute("Insert into tblitccgaft (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTFinYear,nPurAmt,nITCErnCG,nITCClmLP,nITCClmDy) values (?,?,'2012',?,1,0,'2011',?,0,0,0)",
                    V(7900 + p, Client, p, p * 100));
            }
            SetPeriod(17);
            FrmDetailOfPurchaseSale frm = OpenReturnDetail();
            try
            {
                Ctl<Button>(frm, "cmdImport").PerformClick();
                Ctl<CheckBox>(frm, "checkBox8").Checked = true;
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "cmdOk").PerformClick());
                Assert.Equal("1400", Con.ExecuteResult("Select group_concat(nPurAmt) from tblitccgaft where nCodeNo = ? and nPeriod = 17", V(Client)));
            }
            finally { CloseAll(); SetPeriod(4); }
        }

        [Fact]
        public void ItcOnGoodsAsOn2008_SavedIn2009WithNo2008Return_OpensAgainWithItsFigures()
        {
            Con.Execute("Delete from tblreturnperiod where nCodeNo = ?", V(Client));
            Con.Execute("Delete from tblitccgason where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblitccgason (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTFinYear,nNoIns,nErnCap,nClaUp,nClaDur,nInsPeriod) values (7901,?,'2009',17,1,0,'2009',0,6000,0,1000,0)", V(Client));
            SetPeriod(17);
            Program.cFinYear = "2009";
            FrmComputationOfTax comp = OpenComputationOfTax();
            try
            {
                List<string> boxes = TestDb.AnswerMessageBoxes(() => Ctl<Button>(comp, "CmdITCCapAsOn").PerformClick());
                Assert.Empty(boxes);
                DataGridView grd = Ctl<DataGridView>(Program.Fm.MdiChildren.Single(f => f is FrmITConCapGoodsAsOn), "DGVITC");
                Assert.Equal(6000, ClsCommon.val(grd[2, 2].Value + ""));
                Assert.Equal(5000, ClsCommon.val(grd[2, 6].Value + ""));
            }
            finally { CloseAll(); SetPeriod(4); }
        }

        /// <summary>Saves 2008 records of ITC on goods as on 1.1.2008 for the periods given, with the earned amounts given.</summary>
        private static void ItcAsOn2008(int nCodeNo, int nInsPeriod, int[] periods, int[] earned)
        {
            for (int i = 0; i < periods.Length; i++)
                Con.Execute("Insert into tblitccgason (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTFinYear,nNoIns,nErnCap,nClaUp,nClaDur,nInsPeriod) values (?,?,'2008',?,1,0,'2008',1,?,0,1000,?)",
                    V(7900 + nCodeNo * 10 + periods[i], nCodeNo, periods[i], earned[i], nInsPeriod));
        }

        private static DataGridView OpenItcAsOn2008(short nPeriod, params int[] returnPeriods)
        {
            Con.Execute("Delete from tblreturnperiod where nCodeNo = ?", V(Client));
            foreach (int p in returnPeriods)
                Con.Execute("Insert into tblreturnperiod (nCodeNo,nFinYear,nPeriod,nReturnID) values (?,'2008',?,1)", V(Client, p));
            SetPeriod(nPeriod);
            Program.cFinYear = "2008";
            FrmComputationOfTax comp = OpenComputationOfTax();
            TestDb.AnswerMessageBoxes(() => Ctl<Button>(comp, "CmdITCCapAsOn").PerformClick());
            return Ctl<DataGridView>(Program.Fm.MdiChildren.Single(f => f is FrmITConCapGoodsAsOn), "DGVITC");
        }

        [Fact]
        public void ItcOnGoodsAsOn2008_TwoReturnPeriods_CountsOnlyThisClientsInstalments()
        {
            Con.Execute("Delete from tblitccgason where nCodeNo in (?,?)", V(Client, Client + 1));
            ItcAsOn2008(Client, 0, new[] { 1, 2 }, new[] { 6000, 6000 });
            ItcAsOn2008(Client + 1, 0, new[] { 1 }, new[] { 6000 });
            try
            {
                DataGridView grd = OpenItcAsOn2008(2, 1, 2);
                Assert.Equal(2, ClsCommon.val(grd[1, 0].Value + ""));
                Assert.Equal(4, ClsCommon.val(grd[1, 1].Value + ""));
            }
            finally { CloseAll(); SetPeriod(4); Con.Execute("Delete from tblitccgason where nCodeNo = ?", V(Client + 1)); }
        }

        [Fact]
        public void ItcOnGoodsAsOn2008_QuarterlyClient_OpensWithFourInstalmentsLessThoseClaimed()
        {
            Con.Execute("Delete from tblitccgason where nCodeNo = ?", V(Client));
            ItcAsOn2008(Client, 1, new[] { 13 }, new[] { 6000 });
            try
            {
                DataGridView grd = OpenItcAsOn2008(13, 13);
                Assert.Equal(3, ClsCommon.val(grd[1, 1].Value + ""));
            }
            finally { CloseAll(); SetPeriod(4); }
        }

        [Fact]
        public void ItcOnGoodsAsOn2008_PeriodNotYetSaved_OpensWithTheLatestEarlierPeriodsEarnedAmount()
        {
            Con.Execute("Delete from tblitccgason where nCodeNo = ?", V(Client));
            ItcAsOn2008(Client, 0, new[] { 1, 2 }, new[] { 5000, 6000 });
            try
            {
                DataGridView grd = OpenItcAsOn2008(3, 1, 2, 3);
                Assert.Equal(6000, ClsCommon.val(grd[1, 2].Value + ""));
            }
            finally { CloseAll(); SetPeriod(4); }
        }

        [Fact]
        public void ItcOnCapitalGoods_DeleteAnsweredNo_KeepsTheEditForSave()
        {
            Con.Execute("Delete from tblreturnperiod where nCodeNo = ?", V(Client));
            Con.Execute("Delete from tblitccgaft where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblitccgaft (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTFinYear,nPurAmt,nITCErnCG,nITCClmLP,nITCClmDy) values (7920,?,'2012',4,1,0,'2012-2013',1000,40,0,0)", V(Client));
            FrmComputationOfTax comp = OpenComputationOfTax();
            try
            {
                Ctl<Button>(comp, "CmdITCCapAft").PerformClick();
                Form frm = Program.Fm.MdiChildren.Single(f => f is FrmITConCapGoodAft);
                DataGridView grd = Ctl<DataGridView>(frm, "DGvITCG");
                grd.CurrentCell = grd[3, 0];
                grd.BeginEdit(true);
                grd.EditingControl.Text = "5000";
                grd.EndEdit();
                TestDb.AnswerMessageBoxes(() => Call(frm, "DGvITCG_CellClick", grd, new DataGridViewCellEventArgs(10, 0)), DialogResult.No);
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdSave").PerformClick());
                Assert.Equal("5000", Con.ExecuteResult("Select nPurAmt from tblitccgaft where nCodeNo = ?", V(Client)));
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void Tds_FormNumberSavedAsText_AndComputationOfTaxTotalsItWhenTheFormCloses()
        {
            Con.Execute("Delete from tbltdsdetail where nCodeNo = ?", V(Client));
            FrmComputationOfTax comp = OpenComputationOfTax();
            try
            {
                Ctl<Button>(comp, "CmdTDS").PerformClick();
                Form tds = Program.Fm.MdiChildren.Single(f => f is FrmDetailOfTDS);
                DataGridView grd = Ctl<DataGridView>(tds, "GrdDtlTDS");
                // Typed as a user does: the cell is made current, edited and left.
                foreach (KeyValuePair<int, string> cell in new Dictionary<int, string> { { 2, "PWD Lucknow" }, { 6, "10000" }, { 7, "400" }, { 8, "F31-001" } })
                {
                    grd.CurrentCell = grd[cell.Key, 0];
                    grd.BeginEdit(true);
                    grd.EditingControl.Text = cell.Value;
                    grd.EndEdit();
                }
                Ctl<Button>(tds, "CmdSave").PerformClick();
                Assert.Equal("F31-001|400", Con.ExecuteResult("Select concat(cPrinted,'|',nAmtTDS) from tbltdsdetail where nCodeNo = ? and nPeriod = 4", V(Client)));
                tds.Close();
                Assert.Equal(400, ClsCommon.val(Text(comp, "TxtTDS")));
            }
            finally { CloseAll(); }
        }
    

        private static FrmCompTaxAndDeductions OpenEntryTax(string vType)
        {
            // As Entry Tax > Return Detail's Computation of Tax and Deductions buttons open it.
            FrmCompTaxAndDeductions.vType = vType;
            FrmCompTaxAndDeductions frm = new FrmCompTaxAndDeductions(4);
            frm.MdiParent = Program.Fm;
            frm.Show();
            return frm;
        }

        [Fact]
        public void EntryTaxDeductions_ImportFromPurchase_SumsTheLinesOfOneCommodity()
        {
            foreach (string t in new[] { "tblcopmtaxordeduction", "tblpurunregister", "tblcommoditydetails" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            Program.nReturnID = 0;
            Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (7911,?,'2012',4,0,1,4,1)", V(Client));
            foreach (int amt in new[] { 40000, 60000 })
                Con.Execute("Insert into tblpurunregister (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nAmt,nWTIncluded) values (?,?,'2012',4,0,0,'PURUNREGVATGOODS',7911,?,0)", V(amt, Client, amt));
            FrmCompTaxAndDeductions frm = OpenEntryTax("DEDUCTION");
            try
            {
                // A repeated import gives the same figures.
                for (int i = 0; i < 2; i++)
                    TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdImportPur").PerformClick());
                Assert.Equal("100000|5000", Con.ExecuteResult("Select group_concat(concat(nTotPur,'|',nPurValuePS)) from tblcopmtaxordeduction where nCodeNo = ?", V(Client)));
            }
            finally { CloseAll(); SetPeriod(4); }
        }

        // Deductions, Import From Purchase in a return other than the first, of a commodity whose record id passes
        // 32767: the annual commodity row it makes is the current return's, so a repeated import finds it and
        // updates the same deductions row.
        [Fact]
        public void EntryTaxDeductions_ImportFromPurchase_OfALaterReturn_RepeatedKeepsOneRow()
        {
            foreach (string t in new[] { "tblcopmtaxordeduction", "tblpurunregister", "tblcommoditydetails" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (40915,?,'2012',4,1,1,4,1)", V(Client));
            Con.Execute("Insert into tblpurunregister (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nAmt,nWTIncluded) values (40916,?,'2012',4,1,0,'PURUNREGVATGOODS',40915,100000,0)", V(Client));
            FrmCompTaxAndDeductions frm = OpenEntryTax("DEDUCTION");
            try
            {
                for (int i = 0; i < 2; i++)
                    TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdImportPur").PerformClick());
                Assert.Equal("100000|5000", Con.ExecuteResult("Select group_concat(concat(nTotPur,'|',nPurValuePS)) from tblcopmtaxordeduction where nCodeNo = ?", V(Client)));
                Assert.Equal("1", Con.ExecuteResult("Select count(*) from tblcommoditydetails where nCodeNo = ? and nPeriod = 17", V(Client)));
            }
            finally { CloseAll(); }
        }

        // Deductions, Import From Sales: the period's sales and commission-agent sales of a commodity, summed
        // into its row's sales-side value and VAT (grid columns 6 and 7); a repeated import gives the same.
        [Fact]
        public void EntryTaxDeductions_ImportFromSales_SumsTheSalesOfOneCommodity()
        {
            foreach (string t in new[] { "tblcopmtaxordeduction", "tbltaxinterstatesales", "tblcommagentsalepur", "tblcommoditydetails" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            Program.nReturnID = 0;
            Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (7912,?,'2012',4,0,1,4,1)", V(Client));
            Con.Execute("Insert into tbltaxinterstatesales (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nNetSale,nTaxCollected) values (7913,?,'2012',4,0,0,'SaleVatGoods',7912,30000,1200)", V(Client));
            Con.Execute("Insert into tblcommagentsalepur (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID,nCommID,nNet,nAmtPaid) values (7914,?,'2012',4,0,0,'SALE',7912,10000,400)", V(Client));
            // A row left in a staging table temp1 by an import that stopped, or by another user, is not summed in.
            Con.Execute("create table if not exists temp1(nperiod int(11),commid int(11),nNetSale double,Taxcollected double,nReturnID int(11))");
            Con.Execute("insert into temp1 values (4,7912,5000,200,0)");
            FrmCompTaxAndDeductions frm = OpenEntryTax("DEDUCTION");
            try
            {
                for (int i = 0; i < 2; i++)
                {
                    TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdImportSale").PerformClick());
                    Assert.Equal("40000|1600", Con.ExecuteResult("Select group_concat(concat(nAmtOfTax,'|',nValueofGoods)) from tblcopmtaxordeduction where nCodeNo = ?", V(Client)));
                }
                DataGridView grd = Ctl<DataGridView>(frm, "GrdDeductions");
                Assert.Equal("40000|1600", grd[6, 0].Value + "|" + grd[7, 0].Value);
            }
            finally { CloseAll(); SetPeriod(4); Con.Execute("drop table if exists temp1"); }
        }

        // Sales through commission agent, Import from the local sales register: the invoices of one
        // commodity, date and certificate are summed for each type of dealer.
        [Fact]
        public void SalesThroughCommissionAgent_ImportSumsTheInvoicesOfEachDealerType()
        {
            foreach (string t in new[] { "tblcommagentsalepur", "tblsalestatedetails", "tblcommoditydetails" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (7981,?,'2012',4,1,1,5,1)", V(Client));
            foreach (object[] s in new[] { V(7982, "Registered", 1000), V(7983, "Registered", 3000), V(7984, "Non Registered", 500) })
                Con.Execute("Insert into tblsalestatedetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,cDealerType,nCustomerID,cInvoiceNo,cInvoiceDate,nQty,nGAmount,nTaxableAmt,nTaxCollected,nRate,nWTIncluded,nAnyOtherRed,cUnit,cSaleType,cCertificateNo) values (?,?,'2012',4,1,0,7981,'VAT',?,0,?,'05/07/2012','1',?,?,0,5,2,0,'','Sale Through Commission Agent','')", V(s[0], Client, s[1], "C-" + s[0], s[2], s[2]));
            FrmSlsCommAgent frm = new FrmSlsCommAgent();
            frm.MdiParent = Program.Fm;
            frm.Show();
            try
            {
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdImportReg").PerformClick());
                Assert.Equal("Non Registered|500,Registered|4000", Con.ExecuteResult("Select group_concat(concat(cDealerType,'|',nGross) order by cDealerType) from tblcommagentsalepur where nCodeNo = ? and cTblID='SALE'", V(Client)));
            }
            finally { CloseAll(); }
        }

        // A Delete removes only its row's record; <<Back after it, with the current cell on the new row where
        // the mouse Delete leaves it, opens Return Detail.
        [Theory]
        [InlineData("CTAX", "GrdCompOfTax", "GrdComptTax", 9)]
        [InlineData("DEDUCTION", "GrdDeductions", "GrdDeductions", 10)]
        public void EntryTax_DeleteOfOneRow_DeletesOnlyItsRecord_AndBackOpensReturnDetail(string vType, string grid, string grdType, int delCol)
        {
            Con.Execute("Delete from tblcopmtaxordeduction where nCodeNo = ?", V(Client));
            foreach (int id in new[] { 7921, 7922 })
                Con.Execute("Insert into tblcopmtaxordeduction (nRecID,nCodeNo,nFinYear,nPeriod,nOfficeID,cGrdType,nTotPur,nPurValueLT,cRate) values (?,?,'2012',4,0,?,1000,100,0)", V(id, Client, grdType));
            FrmCompTaxAndDeductions frm = OpenEntryTax(vType);
            try
            {
                TestDb.AnswerMessageBoxes(() => Call(frm, grid + "_CellClick", Ctl<DataGridView>(frm, grid), new DataGridViewCellEventArgs(delCol, 0)));
                Assert.Equal("7922", Con.ExecuteResult("Select group_concat(nRecID) from tblcopmtaxordeduction where nCodeNo = ?", V(Client)));
                DataGridView grd = Ctl<DataGridView>(frm, grid);
                grd.CurrentCell = grd[delCol, grd.Rows.Count - 1];
                Ctl<Button>(frm, "CmdExit").PerformClick();
                Assert.Single(Program.Fm.MdiChildren.OfType<FrmDetailOfEntrytax>());
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void TdsCertificateDetails_OfTheMonthsOnlyDeduction_SavedAndShownAgain()
        {
            foreach (string t in new[] { "tblannexa", "tblannexb", "tblcertificateno" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblannexa (nRecID,nCodeno,nFinYear,nPeriod,nReturnID,nMonthId,nContId,nRefId,cBillNo,cBillDate,nGrossPAmt,nRate,nAmtVAT,cPayDate,nChallanId,cTDSCerNo) values (7931,?,2012,0,1,1,0,0,'B-1','10/04/2012',100000,4,4000,'',0,'')", V(Client));
            for (int pass = 0; pass < 2; pass++)
            {
                // Transaction > TDS Details, Certificate Details (April).
                FrmWCTDSDetail frm = OpenTds("TaskCertiDetails", null);
                try
                {
                    DataGridView grd = Ctl<DataGridView>(frm, "GrdCertificateDetails");
                    if (pass == 1)
                    {
                        Assert.Equal("CERT-7", grd[5, 0].Value + "");
                        break;
                    }
                    grd.CurrentCell = grd[5, 0];
                    grd.BeginEdit(true);
                    grd.EditingControl.Text = "CERT-7";
                    grd.EndEdit();
                    TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdNew").PerformClick());
                    Assert.Equal("CERT-7", Con.ExecuteResult("Select group_concat(cCertificateNo) from tblcertificateno where nCodeNo = ?", V(Client)));
                }
                finally { CloseAll(); }
            }
        }

        /// <summary>Transaction > TDS Details, on Task, with the first record of Grid (if any) entered.</summary>
        private static FrmWCTDSDetail OpenTds(string Task, string Grid)
        {
            FrmWCTDSDetail.vPayType = "TDS";
            FrmWCTDSDetail frm = new FrmWCTDSDetail();
            frm.MdiParent = Program.Fm;
            frm.Show();
            ((Xceed.SmartUI.SmartItem)frm.GetType().GetField(Task, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm)).PerformClick();
            if (Grid != null)
                Call(frm, Grid + "_RowEnter", Ctl<DataGridView>(frm, Grid), new DataGridViewCellEventArgs(1, 0));
            return frm;
        }

        private static void SaveDepositOfMay()
        {
            Con.Execute("Delete from tbltdsdeposited where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tbltdsdeposited (nRecID,nCodeno,nFinYear,nPeriod,nReturnID,nMonthId,cDueDate,nTDSAmt,nIntAmt,cPayDate,cChallanNo,cDepBank,cChequeNo,cDrwnBank,cBranchName) values (7941,?,2012,0,1,2,'',1000,0,'07/06/2012','T-2','Bank of Baroda',0,'','')", V(Client));
        }

        // Bound combo boxes given a saved value of another type than their list's column: Mono selects
        // only an item of the value's own type, ClsCommon.SetSelectedValue converts it first, as Windows does.
        // A string: the deposit's month id read back as text.
        [Fact]
        public void TdsDeposited_ClickedRecordShowsItsMonth()
        {
            SaveDepositOfMay();
            try { Assert.Equal(2, Ctl<ComboBox>(OpenTds("TaskTDSDeposited", "GrdTDSDeposited"), "CmbMonth").SelectedValue); }
            finally { CloseAll(); }
        }

        // A -1 clear: New after a record was shown leaves no month, not the quarter's first.
        [Fact]
        public void TdsDeposited_NewAfterAClickedRecord_LeavesTheMonthBlank()
        {
            SaveDepositOfMay();
            try
            {
                FrmWCTDSDetail frm = OpenTds("TaskTDSDeposited", "GrdTDSDeposited");
                Ctl<Button>(frm, "CmdNew").PerformClick();
                Assert.Equal(-1, Ctl<ComboBox>(frm, "CmbMonth").SelectedIndex);
            }
            finally { CloseAll(); }
        }

        // Edit > Cancel > Edit > Update writes the deposit shown, not the record of Cancel's last refilled grid
        // (Mono enters the first row of the hidden pages' grids too: here Annexure B's 7942).
        [Fact]
        public void TdsDeposited_UpdateAfterCancel_WritesTheRecordShownOnly()
        {
            SaveDepositOfMay();
            Con.Execute("Insert into tbltdsdeposited (nRecID,nCodeno,nFinYear,nPeriod,nReturnID,nMonthId,cDueDate,nTDSAmt,nIntAmt,cPayDate,cChallanNo,cDepBank,cChequeNo,cDrwnBank,cBranchName) values (7942,?,2012,0,1,3,'',500,0,'07/07/2012','T-3','Bank of Baroda',0,'','')", V(Client));
            Con.Execute("Delete from tblannexb where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblannexb (nRecID,nCodeno,nFinYear,nPeriod,nReturnID,nMonthId,nSDealerID,cTIN,nCommId,cWeightQ,cSaleTINo,cSaleTIDate,nAmount,nTDSRate,nAmtVAT,cPayDate,nChallanId,cTDSCerNo) values (7942,?,2012,0,1,2,0,'',0,'','S-1','02/05/2012',50000,4,2000,'10/05/2012',0,'')", V(Client));
            try
            {
                FrmWCTDSDetail frm = OpenTds("TaskTDSDeposited", "GrdTDSDeposited");
                foreach (string b in new[] { "CmdEdit", "CmdExit", "CmdEdit" })
                    Ctl<Button>(frm, b).PerformClick();
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdEdit").PerformClick());
                Assert.Equal("7941 T-2 2,7942 T-3 3", Con.ExecuteResult("Select group_concat(nRecID, ' ', cChallanNo, ' ', nMonthId order by nRecID) from tbltdsdeposited where nCodeNo = ?", V(Client)));
            }
            finally { CloseAll(); }
        }

        // Annexure F1, New after a later row: no selling dealer or commodity, not the lists' first (Mono took one
        // SelectedIndex of -1 from a later item as the first item).
        [Fact]
        public void AnnexureF1_NewAfterALaterRow_LeavesDealerAndCommodityBlank()
        {
            foreach (string t in new[] { "tblannexuref1f2", "tblcustomer", "tblcommoditydetails" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            for (int i = 1; i <= 2; i++)
            {
                Con.Execute("Insert into tblcustomer (nRecID,nCodeNo,cType,cName) values (?,?,'SUPP',?)", V(7960 + i, Client, "Seller " + i));
                Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (?,?,'2012',17,1,?,4,1)", V(7962 + i, Client, i));
                Con.Execute("Insert into tblannexuref1f2 (nRecID,nCodeNo,nFinYear,nPeriod,nOfficeID,cFrmType,nCommID,cSPType,cInvoiceNo,cDate,nValueofGoods,nSNoFormDRec) values (?,?,'2012',4,0,'LISTPUR',?,?,?,'01/05/2012',1000,1)", V(7964 + i, Client, 7962 + i, 7960 + i, "F-" + i));
            }
            Program.EReturnID = 4;
            try
            {
                Ctl<Button>(OpenEntryTax("CTAX"), "CmdAnnexuerF1").PerformClick();
                FrmAnnexureF1F2 frm = Program.Fm.MdiChildren.OfType<FrmAnnexureF1F2>().Single();
                DataGridView grd = Ctl<DataGridView>(frm, "GrdDetailpurrIntolPUR");
                grd.CurrentCell = grd[1, 1];
                Assert.Equal(1, Ctl<ComboBox>(frm, "CmbSellingD").SelectedIndex);
                Ctl<Button>(frm, "CmdNew").PerformClick();
                Assert.Equal(new[] { -1, -1 }, new[] { Ctl<ComboBox>(frm, "CmbSellingD").SelectedIndex, Ctl<ComboBox>(frm, "CmbCommodity").SelectedIndex });
            }
            finally { CloseAll(); }
        }

        // Ids are the table's maximum plus one, over every client: one above 32767.
        [Fact]
        public void AnnexureF1_RowWithALargeId_IsShownAndDeleted()
        {
            Con.Execute("Delete from tblannexuref1f2 where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblannexuref1f2 (nRecID,nCodeNo,nFinYear,nPeriod,nOfficeID,cFrmType,nCommID,cSPType,cInvoiceNo,cDate,nValueofGoods,nSNoFormDRec) values (40001,?,'2012',4,0,'LISTPUR',0,0,'F-9','01/05/2012',1000,1)", V(Client));
            Program.EReturnID = 4;
            try
            {
                TestDb.AnswerMessageBoxes(() =>
                {
                    Ctl<Button>(OpenEntryTax("CTAX"), "CmdAnnexuerF1").PerformClick();
                    FrmAnnexureF1F2 frm = Program.Fm.MdiChildren.OfType<FrmAnnexureF1F2>().Single();
                    DataGridView grd = Ctl<DataGridView>(frm, "GrdDetailpurrIntolPUR");
                    grd.CurrentCell = grd[1, 0];
                    Assert.Equal("F-9", Text(frm, "TxtInvoiceNoF1"));
                    Ctl<Button>(frm, "CmdEdit").PerformClick();
                    Ctl<Button>(frm, "CmdDelete").PerformClick();
                });
                Assert.Equal("0", Con.ExecuteResult("Select count(*) from tblannexuref1f2 where nCodeNo = ?", V(Client)));
            }
            finally { CloseAll(); }
        }

        // A short: the return period chosen in Entry Tax's Return Detail (Program.EReturnID).
        [Fact]
        public void EntryTaxDeductions_ShowTheReturnPeriodOnOpening()
        {
            Program.EReturnID = 4;
            try { Assert.Equal(4, Ctl<ComboBox>(OpenEntryTax("DEDUCTION"), "CmbSPeriod").SelectedValue); }
            finally { CloseAll(); }
        }

        // A double: Annexure B's challan id, 0 for a deduction not yet deposited, whose challan list is an Int64 column;
        // with no item selected, the challan summary's query ended in "nRecID = " (a MySQL syntax error).
        [Fact]
        public void TdsAnnexureB_ClickedRecordNotYetDeposited_ShowsItsChallanAndDealer()
        {
            foreach (string t in new[] { "tblannexb", "tblcustomer", "tblcommoditydetails" })
                Con.Execute("Delete from " + t + " where nCodeNo = ?", V(Client));
            Con.Execute("Insert into tblcustomer (nRecID,nCodeNo,cType,cName) values (7951,?,'SUPP','Kanpur Cement')", V(Client));
            Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (7952,?,'2012',17,1,1,4,1)", V(Client));
            Con.Execute("Insert into tblannexb (nRecID,nCodeno,nFinYear,nPeriod,nReturnID,nMonthId,nSDealerID,cTIN,nCommId,cWeightQ,cSaleTINo,cSaleTIDate,nAmount,nTDSRate,nAmtVAT,cPayDate,nChallanId,cTDSCerNo) values (7953,?,2012,0,1,2,7951,'',7952,'','S-1','02/05/2012',50000,4,2000,'10/05/2012',0,'')", V(Client));
            try
            {
                FrmWCTDSDetail frm = null;
                Assert.Empty(TestDb.AnswerMessageBoxes(() => frm = OpenTds("TaskAnnB", "GrdAnnB")));
                Assert.Equal(" - 0 - -- Not Yet Deposited --", Ctl<ComboBox>(frm, "CmbChallanD").Text);
                Assert.Equal("Kanpur Cement", Ctl<ComboBox>(frm, "CmbSellingDAB").Text);
            }
            finally { CloseAll(); }
        }
    }
}
