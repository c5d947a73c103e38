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
                Con.Execute("Delete from " + t + " where nCodeNo=" + Client);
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
                Assert.Equal("1100", Con.ExecuteResult("Select nExport from tblinterstatesales where nCodeNo=" + Client + " and nPeriod=4"));
                inter.Close();

                // Back on Return Detail the interstate figures come from the register, the
                // typed ones are totalled, and Save keeps them.
                Activate(frm);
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
                Assert.Equal("2000", Con.ExecuteResult("Select nSalOth from tbldetailspurreg where nCodeNo=" + Client + " and nPeriod=4 and nReturnID=1"));
            }
            finally { CloseAll(); }

            frm = OpenReturnDetail();
            try
            {
                Assert.Equal(400, ClsCommon.val(Text(frm, "TxtConsignment")));
                Assert.Equal(1150, ClsCommon.val(Text(frm, "TxtSalesUnRegiDealerNVAT")));
                // A second save of the same period updates its one row.
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "CmdSave").PerformClick());
                Assert.Equal("1", Con.ExecuteResult("Select count(*) from tbldetailspurreg where nCodeNo=" + Client + " and nPeriod=4"));
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void PurchasesFromRegisteredDealers_EnteredInTheirForm_ShowInReturnDetail()
        {
            Con.Execute("Delete from tblpurunregister where nCodeNo=" + Client);
            Con.Execute("Delete from tblcommoditydetails where nCodeNo=" + Client);
            Con.Execute("Delete from tbldetailspurreg where nCodeNo=" + Client);
            Con.Execute("Insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cAddRate) values (7901," + Client + ",'2012',4,1,1,5,0)");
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
                Assert.Equal("1000", Con.ExecuteResult("Select nAmt from tblpurunregister where nCodeNo=" + Client + " and cTableID='PURREGVATGOODS' and nPeriod=4"));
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
            Con.Execute("Delete from tbltaxpaycredit where nCodeNo=" + Client);
            FrmDetailOfPurchaseSale frm = OpenReturnDetail();
            try
            {
                Ctl<Button>(frm, "CmdNext").PerformClick();
                Form comp = Program.Fm.MdiChildren.Single(f => f is FrmComputationOfTax);
                Call(comp, "FrmComputationOfTax_Activated", comp, EventArgs.Empty);
                Ctl<KDKText>(comp, "TxtCrdPre").Text = "150";
                Ctl<KDKText>(comp, "TxtPayInsSch").Text = "75";
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(comp, "CmdSave").PerformClick());
                Assert.Equal("150", Con.ExecuteResult("Select nCrdPre from tbltaxpaycredit where nCodeNo=" + Client + " and nPeriod=4"));
                Assert.Equal("75", Con.ExecuteResult("Select nPayInsSch from tbltaxpaycredit where nCodeNo=" + Client + " and nPeriod=4"));

                Ctl<Button>(comp, "CmdAdjXXXIIIA").PerformClick();
                Assert.Contains(Program.Fm.MdiChildren, f => f is FrmAdjInFormXXXIIIA);
            }
            finally { CloseAll(); }
        }

        [Fact]
        public void AnnualReturn_ImportsTickedSectionsOfPeriodicReturns()
        {
            Con.Execute("Delete from tblreturnperiod where nCodeNo=" + Client);
            Con.Execute("Delete from tbldetailspurreg where nCodeNo=" + Client);
            Con.Execute("Delete from tblpurinterstate where nCodeNo=" + Client);
            foreach (int p in new[] { 4, 5 })
            {
                Con.Execute("Insert into tblreturnperiod (nCodeNo,nFinYear,nPeriod,nReturnID) values (" + Client + ",'2012'," + p + ",1)");
                Con.Execute("Insert into tbldetailspurreg (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nSalOth,nPurOth,nSalCon) values (" + Client + ",'2012'," + p + ",1,0," + (p * 100) + "," + p + ",7)");
            }
            // A revised return of period 5 replaces its first one.
            Con.Execute("Insert into tblreturnperiod (nCodeNo,nFinYear,nPeriod,nReturnID) values (" + Client + ",'2012',5,2)");
            Con.Execute("Insert into tbldetailspurreg (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nSalOth,nPurOth,nSalCon) values (" + Client + ",'2012',5,2,0,1000,0,0)");
            Con.Execute("Insert into tblpurinterstate (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurByTr) values (" + Client + ",'2012',4,1,0,99)");

            SetPeriod(17);
            FrmDetailOfPurchaseSale frm = OpenReturnDetail();
            try
            {
                Assert.True(Ctl<Button>(frm, "cmdImport").Visible);
                Ctl<Button>(frm, "cmdImport").PerformClick();
                Assert.True(Ctl<GroupBox>(frm, "groupImport").Visible);
                Ctl<CheckBox>(frm, "checkBox1").Checked = true;
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "cmdOk").PerformClick());

                Assert.Equal("1400", Con.ExecuteResult("Select nSalOth from tbldetailspurreg where nCodeNo=" + Client + " and nPeriod=17"));
                Assert.Equal("4", Con.ExecuteResult("Select nPurOth from tbldetailspurreg where nCodeNo=" + Client + " and nPeriod=17"));
                Assert.Equal(1400, ClsCommon.val(Text(frm, "TxtAnyOtherSale")));
                Assert.True(Ctl<GroupBox>(frm, "groupBox1").Visible);
                // Interstate purchase was not ticked: nothing of it comes over.
                Assert.Equal("0", Con.ExecuteResult("Select count(*) from tblpurinterstate where nCodeNo=" + Client + " and nPeriod=17"));
            }
            finally { CloseAll(); SetPeriod(4); }
        }

        // ---------------------------------------------------------------- rules

        [Fact]
        public void Import_WithNothingTicked_AsksForAnOptionAndWritesNothing()
        {
            Con.Execute("Delete from tbldetailspurreg where nCodeNo=" + Client + " and nPeriod=17");
            SetPeriod(17);
            FrmDetailOfPurchaseSale frm = OpenReturnDetail();
            try
            {
                Ctl<Button>(frm, "cmdImport").PerformClick();
                List<string> boxes = TestDb.AnswerMessageBoxes(() => Ctl<Button>(frm, "cmdOk").PerformClick());
                Assert.Contains(boxes, b => b.Contains("select atleast one option"));
                Assert.Equal("0", Con.ExecuteResult("Select count(*) from tbldetailspurreg where nCodeNo=" + Client + " and nPeriod=17"));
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
            Con.Execute("Delete from tblinterstatesales where nCodeNo=" + Client);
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

        [Theory]
        // the latest earlier period of the year by its place in the year: quarter 14 (Apr-Jun) ends after month 5, month 7 after quarter 14
        [InlineData(17, "4,14,5", 14)]
        [InlineData(17, "4,14,7", 7)]
        [InlineData(5, "4,14,7", 4)]
        [InlineData(4, "", 0)]
        public void GetLastPeriod_TakesTheLatestEarlierPeriod(short nPeriod, string periods, int expected)
        {
            Con.Execute("Delete from tblreturnperiod where nCodeNo=" + Client);
            foreach (string p in periods.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                Con.Execute("Insert into tblreturnperiod (nCodeNo,nFinYear,nPeriod,nReturnID) values (" + Client + ",'2012'," + p + ",1)");
            SetPeriod(nPeriod);
            FrmDetailOfPurchaseSale frm = new FrmDetailOfPurchaseSale();
            try
            {
                MethodInfo m = frm.GetType().GetMethod("GetLastPeriod", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal(expected, (int)m.Invoke(frm, new object[] { "2012", true, Con }));
            }
            finally { frm.Dispose(); SetPeriod(4); }
        }
    }
}
