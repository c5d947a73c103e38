using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Forms;
using TXTextControl;
using Xunit;

namespace CylaVik.Tests
{
    // The filled statutory forms: each report class fills its template from the test database and
    // shows it with ShowWord; the test reads the cells of the shown document and closes its window.
    public class ReportsTests
    {
        public ReportsTests()
        {
            // xUnit builds a new instance for each test, so the database is readied before every
            // test.
            ReportsDb.Ready();
        }

        // Runs a report, finds the window ShowWord opened and hands its document to check, then closes the window.
        static void Shown(Func<string> report, Action<TextControl> check)
        {
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            // An empty string from the report counts as success.
            Assert.Equal("", report());
            // The report has to open exactly one new window; none or two make Single throw. The
            // snapshot taken before the report keeps windows already open out of the count.
            Form shown = Application.OpenForms.Cast<Form>().Single(f => !before.Contains(f));
            try
            {
                check(shown.Controls.OfType<TextControl>().Single());
            }
            finally
            {
                // Closed in finally so that a failing check does not leave the window open behind
                // it.
                shown.Close();
                shown.Dispose();
            }
        }

        static string Cell(TextControl ctl, int table, int row, int col)
        {
            // Tables are found by their id in the template. Rows and columns count from 1.
            return ctl.Tables.GetItem(table).Cells.GetItem(row, col).Text;
        }

        static void Challan(int recId, string type, short period, int payPeriod, string tcNo, double amount, double interest)
        {
            ReportsDb.Insert("tblvatcstpay", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cType,cTaxLiability,nPayPeriod,cBank,cBranch,cChallan,cTCNo,cDueDate,cDatePay,nIntAmount,nCSTVATAmt,cChallanType",
                recId, 1, "2009", period, 0, 0, type, "", payPeriod, "State Bank", "Lucknow", "CH" + recId, tcNo, "", "15/05/2009", interest, amount, "");
        }

        // Commodity 901 of the dealer (Cement, 4% plus 1% additional tax) in the period.
        static void CommodityDetail(short period)
        {
            ReportsDb.Insert("tblcommoditydetails", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate", 901, 1, "2009", period, 0, -901, 4, "", "", "", "", "", 1);
        }

        // A sale of commodity 901 to a registered dealer in a sales grid (cTableID) of an office, tax not included.
        static void Sale(int recId, short period, int office, string tableId, double netSale)
        {
            // Net sale equals the sale amount, and the tax fields stay 0 with tax not included. At
            // rate 4 with commodity 901's additional 1, 10000 gives 500 of tax.
            ReportsDb.Insert("tbltaxinterstatesales", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cTraType,cDealerType,nRate,nCommID,nSaleAmt,nSaleReturn,nNetSale,nTaxCollected,nWTIncluded,nTax",
                recId, 1, "2009", period, 0, office, tableId, "Registered", "", 4, 901, netSale, 0, netSale, 0, 0, 0);
        }

        // Empties the registers the two-office tests fill and puts commodity 901 in the period.
        static void Offices(short period)
        {
            // Emptied so that rows left by other tests do not add into the two offices' totals.
            foreach (string t in new[] { "tbltaxinterstatesales", "tblcommoditydetails", "tblcommagentsalepur", "tbldetailspurreg", "tbltaxpaycredit", "tblvatcstpay", "tblinterstatesales", "tblpurunregister", "tblpurinterstate", "tblsaleprincipal" })
                ReportsDb.Clear(t);
            ReportsDb.Commodity();
            CommodityDetail(period);
        }

        // The characters of a row's boxes, columns from to to.
        static string Boxes(TextControl ctl, int table, int row, int from, int to)
        {
            // For example, columns 5 to 19 are the 15 boxes of one amount.
            return string.Concat(Enumerable.Range(from, to - from + 1).Select(c => Cell(ctl, table, row, c)));
        }

        // Clicks a Reports menu item of the main window; no message box may come.
        static Func<string> MenuItem(string name)
        {
            // The main window is made once and kept for all later tests.
            if (Program.Fm == null) Program.Fm = new MDIMain();
            return () =>
            {
                // Returns "" so that Shown counts the click as a successful report.
                Assert.Empty(TestDb.AnswerMessageBoxes(() => Ui.Field<ToolStripMenuItem>(Program.Fm, name).PerformClick()));
                return "";
            };
        }

        [Fact]
        public void VatComputationTotalsTheTaxOfAllTheSalesRows()
        {
            Offices(1);
            Sale(1, 1, 0, "SaleVatGoods", 10000);
            Sale(2, 1, 0, "SaleVatGoods", 20000);
            Sale(3, 1, 0, "SaleNonVatGoods", 4000);
            Shown(() => new ClsVAT().VATComputation(), ctl =>
            {
                // 10000 and 20000 at 5% give 500 and 1000, totalling 1500. The non-VAT 4000 gives
                // 200, and 1500 + 200 = 1700.
                Assert.Equal("500", Cell(ctl, 117, 3, 4));
                Assert.Equal("1000", Cell(ctl, 117, 4, 4));
                Assert.Equal("1500", Cell(ctl, 117, 6, 4));
                Assert.Equal("200", Cell(ctl, 118, 5, 4));
                Assert.Equal("1700", Cell(ctl, 118, 6, 4));
            });
        }

        // Form XXIV (New) is the current office's, Form XXIV(New) Consolidated both offices'; the
        // commission agent's purchase and sale lists end in their total row, and the exempt sales
        // (table 125 row 3) add up the offices' detail rows, as do the interstate exempt purchases
        // (106 row 4), the non-VAT exempt and interstate sales (113 rows 2 and 7) and the non-VAT
        // sales on the principal's account (113 row 5).
        [Fact]
        public void FormXxivNewShowsTheOfficeAndItsConsolidatedItemBothOffices()
        {
            Offices(1);
            // Each row is record id, office, list, net amount and amount paid. Office 0 buys 1000
            // and sells 3000 (paid 300); office 1 buys 2000 and sells 4000 (paid 400).
            foreach (object[] r in new[] { new object[] { 1, 0, "PUR", 1000, 100 }, new object[] { 2, 1, "PUR", 2000, 200 }, new object[] { 3, 0, "SALE", 3000, 300 }, new object[] { 4, 1, "SALE", 4000, 400 } })
                ReportsDb.Insert("tblcommagentsalepur", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID,cDealerType,cCRNo,cDate,nNet,nAmtPaid", r[0], 1, "2009", 1, 0, r[1], r[2], "Registered", "CR" + r[0], "10/04/2009", r[3], r[4]);
            foreach (object[] r in new[] { new object[] { 0, 13579, 100 }, new object[] { 1, 3000, 400 } })
                ReportsDb.Insert("tbldetailspurreg", "nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nGSalExe,nGSalExeN", 1, "2009", 1, 0, r[0], r[1], r[2]);
            foreach (object[] r in new[] { new object[] { 0, 1111 }, new object[] { 1, 900 } })
                ReportsDb.Insert("tblpurinterstate", "nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurEx", 1, "2009", 1, 0, r[0], r[1]);
            Sale(5, 1, 1, "GrdTaxInStatesaleNVAT", 3000);
            ReportsDb.Insert("tblsaleprincipal", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cGoodsType,cTranType,nGross,cTaxIncluded", 1, 1, "2009", 1, 0, 1, "Non VAT", "UP Principal", 1400, "NO");
            Shown(MenuItem("MnuRptNFormXXIV"), ctl =>
            {
                Assert.Equal("13579", Boxes(ctl, 125, 3, 5, 19));
                Assert.Equal("100", Boxes(ctl, 113, 2, 5, 19));
                Assert.Equal("CR1", Cell(ctl, 108, 1, 3));
                // Office 1's purchase CR2 is left out, so the second row stays empty.
                Assert.Equal("", Cell(ctl, 108, 2, 3));
                // Only office 0's purchase of 1000 is counted, as is its sale's 300 below.
                Assert.Equal("1000", Boxes(ctl, 108, 4, 4, 12));
                Assert.Equal("300", Boxes(ctl, 116, 4, 13, 20));
            });
            Shown(MenuItem("toolStripMenuItem1"), ctl =>
            {
                Assert.Equal("CR2", Cell(ctl, 108, 2, 3));
                // 16579 is 13579 + 3000. 2011 is the interstate exempt purchases 1111 + 900. 500
                // is the non-VAT exempt sales 100 + 400.
                Assert.Equal("16579", Boxes(ctl, 125, 3, 5, 19));
                Assert.Equal("2011", Boxes(ctl, 106, 4, 5, 19));
                Assert.Equal("500", Boxes(ctl, 113, 2, 5, 19));
                Assert.Equal("3000", Boxes(ctl, 113, 7, 5, 19));
                Assert.Equal("1400", Boxes(ctl, 113, 5, 5, 19));
                // 3000 is the purchases 1000 + 2000, and 700 is the sales' 300 + 400.
                Assert.Equal("3000", Boxes(ctl, 108, 4, 4, 12));
                Assert.Equal("700", Boxes(ctl, 116, 4, 13, 20));
            });
        }

        [Fact]
        public void ConsolidatedFormsXxivAndXxivATakeBothOfficesAndShowTheirTotals()
        {
            Offices(1);
            Sale(1, 1, 0, "SaleVatGoods", 10000);
            Sale(2, 1, 1, "SaleVatGoods", 20000);
            Sale(3, 1, 0, "SaleNonVatGoods", 4000);
            Sale(4, 1, 1, "SaleNonVatGoods", 1000);
            ReportsDb.Insert("tblcommagentsalepur", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID,cDealerType,nNet,nAmtTax", 1, 1, "2009", 1, 0, 1, "SALE", "Registered", 6000, 750);
            Challan(1, "VAT", 1, 1, "TC901", 1500, 0);
            Challan(2, "VAT", 1, 1, "TC902", 500, 0);
            foreach (object[] r in new[] { new object[] { 1, 0, "PURUNREGVATGOODS" }, new object[] { 2, 1, "PURUNREGNVATGOODS" } })
                ReportsDb.Insert("tblpurunregister", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nAmt,nWTIncluded", r[0], 1, "2009", 1, 0, r[1], r[2], 901, 10500, 1);
            Shown(() => new ClsConFormXXIV().RptFormXXIV(""), ctl =>
            {
                // Tax included at 4% + 1%: 10500 holds 400 + 100 of tax on 10000.
                Assert.Equal("10000|500", Cell(ctl, 109, 3, 4) + "|" + Cell(ctl, 109, 3, 5));
                // Office 1's non-VAT unregistered purchase of 10500, tax included, splits the same
                // way as office 0's: 10000 and 500.
                Assert.Equal("10000|500", Cell(ctl, 130, 4, 4) + "|" + Cell(ctl, 130, 4, 5));
                // 36000 is the two offices' VAT sales, 10000 + 20000, plus the commission agent's
                // sale of 6000.
                Assert.Equal("36000", Cell(ctl, 110, 1, 3));
                Assert.Equal("Total", Cell(ctl, 131, 6, 3));
                // 5000 is 4000 + 1000 of non-VAT sales from both offices, and 250 is 5% of it.
                Assert.Equal("5000", Cell(ctl, 131, 6, 4));
                Assert.Equal("250", Cell(ctl, 131, 6, 5));
                Assert.Equal("[Vat and Non Vat] Grand Total", Cell(ctl, 131, 7, 3));
                // 35000 is the 30000 of VAT sales plus the 5000 of non-VAT sales; the agent's 6000
                // is not in it. 1750 is 5% of 35000.
                Assert.Equal("35000", Cell(ctl, 131, 7, 4));
                Assert.Equal("1750", Cell(ctl, 131, 7, 5));
            });
            Shown(() => new ClsConFormXXIVA().ReportXXIVA(""), ctl =>
            {
                Assert.Equal("36000", Boxes(ctl, 109, 1, 3, 16));
                // 2000 is the two VAT challans, 1500 + 500.
                Assert.Equal("2000", Boxes(ctl, 114, 4, 4, 18));
            });
        }

        // Office 1 also has a Form C sale of 10000 (CST 400), a commission-agent sale of 6000 with
        // tax 750, an unregistered purchase of 4000 (tax 200) and a registered non-VAT purchase of
        // 1500; the offices declare exempt sales of 13579 and 3000.
        [Fact]
        public void ConsolidatedFormsXxviAndXxviAShowBothOfficesTaxInPartOneAndTheSalesTaxTotal()
        {
            Offices(17);
            // Period 17 selects the whole year.
            Program.nPeriod = 17;
            Sale(1, 17, 0, "SaleVatGoods", 10000);
            Sale(2, 17, 1, "SaleVatGoods", 20000);
            Sale(3, 17, 1, "GrdTaxInStatesaleVAT", 10000);
            ReportsDb.Insert("tblcommagentsalepur", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID,cDealerType,nNet,nAmtTax", 1, 1, "2009", 17, 0, 1, "SALE", "Registered", 6000, 750);
            ReportsDb.Insert("tblpurunregister", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nAmt,nWTIncluded", 1, 1, "2009", 17, 0, 1, "PURUNREGVATGOODS", 901, 4000, 0);
            ReportsDb.Insert("tblpurunregister", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nAmt,nWTIncluded,nGPurchase", 2, 1, "2009", 17, 0, 1, "PURREGNVATGOODS", 901, 1500, 0, 1500);
            foreach (object[] r in new[] { new object[] { 0, 13579 }, new object[] { 1, 3000 } })
                ReportsDb.Insert("tbldetailspurreg", "nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nSalExe", 1, "2009", 17, 0, r[0], r[1]);
            // These registers are not filled here. Rows that other tests left in them would enter
            // the year's totals.
            foreach (string t in new[] { "tblsalestatedetails", "tblinterstatedetails" })
                ReportsDb.Clear(t);
            Shown(() => new ClsConFormXXVI().ReportXXVI(""), ctl =>
            {
                // 46000 is 10000 + 20000 of VAT sales, plus the 10000 interstate sale, plus the
                // agent's 6000.
                Assert.Equal("46000", Cell(ctl, 104, 1, 3));
                // 2650 is the tax on 30000 of VAT sales at 5% (1500), plus 400 on the 10000 sold
                // against Form C, plus the agent's 750.
                Assert.Equal("2650", Cell(ctl, 104, 5, 3));
                Assert.Equal("200", Cell(ctl, 104, 6, 3));
                Assert.Equal("1500", Cell(ctl, 104, 3, 3));
                Assert.Equal("16579", Cell(ctl, 114, 5, 5));
                Assert.Equal("6000", Cell(ctl, 115, 4, 4));
                Assert.Equal("10000", Cell(ctl, 114, 4, 3));
                Assert.Equal("1500", Cell(ctl, 118, 4, 3));
                Assert.Equal("750", Cell(ctl, 118, 9, 3));
            });
            Shown(() => new ClsConFormXXVIA().ReportXXVIA(""), ctl =>
            {
                Assert.Equal("46000", Cell(ctl, 104, 1, 3));
                // 36000 leaves out the 10000 interstate sale: 10000 + 20000 + 6000.
                Assert.Equal("36000", Cell(ctl, 104, 2, 3));
                Assert.Equal("4000", Cell(ctl, 104, 4, 3));
                Assert.Equal("2650", Cell(ctl, 104, 5, 3));
                Assert.Equal("200", Cell(ctl, 104, 6, 3));
                Assert.Equal("1500", Cell(ctl, 104, 3, 3));
                Assert.Equal("36000", Cell(ctl, 132, 3, 3));
                Assert.Equal("16579", Cell(ctl, 132, 5, 5));
                // 2450 is 200 less than the 2650 of table 104 row 5.
                Assert.Equal("2450.00", Cell(ctl, 122, 3, 1));
                Assert.Equal("TOTAL", Cell(ctl, 116, 5, 2));
                Assert.Equal("1500", Cell(ctl, 116, 5, 6));
            });
        }

        // Both offices' annual closing stocks (Annexures X and XI), unregistered purchases used in the
        // same form (XVII, XXVI A Annexure II) and for manufacture (XVIII), ITC claimed and reversed
        // (Part 1 row 11, XXVI A row 9 and Annexure IV row 9); April stays selected. ITC earned is the
        // claims (1500) less the year's reversed ITC: instalments (95) and claims above admitted amounts (260).
        [Fact]
        public void ConsolidatedFormsXxviAndXxviAAnnexuresTakeBothOffices()
        {
            Offices(17);
            foreach (string t in new[] { "tblquantitative", "tblitcearned", "tblritc", "tblritcdetails" })
                ReportsDb.Clear(t);
            foreach (object[] r in new[] { new object[] { 0, 40, 250, 10000, 8, 9000, 360, 0, 1000, 70, "taskTaxableGoods", 800 }, new object[] { 1, 12, 260, 3120, 3, 1500, 60, 700, 500, 25, "taskManufProPac", 660 } })
            {
                int o = (int)r[0];
                // The same closing stock goes under both types, which are the two annexures
                // checked below (tables 140 and 141).
                ReportsDb.Insert("tblquantitative", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cType,cFieldType,nQty,nValue,nClosingValue", 1 + 2 * o, 1, "2009", 17, 0, o, 901, "Same Form", "QCS", r[1], r[2], r[3]);
                ReportsDb.Insert("tblquantitative", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cType,cFieldType,nQty,nValue,nClosingValue", 2 + 2 * o, 1, "2009", 17, 0, o, 901, "Finished, Semi Finished, Waste", "QCS", r[1], r[2], r[3]);
                // The record id is the length of the "used" text plus the office: 9 + o and 24 +
                // o. That gives ids 9, 10, 24 and 25, so the four purchase rows never collide.
                foreach (string used in new[] { "Same form", "Manuf/Processing/Packing" })
                    ReportsDb.Insert("tblpurunregister", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cType,cUsed,nCommID,nQty,nAmt,nTaxPaid", used.Length + o, 1, "2009", 17, 0, o, "PURUNREGVATGOODS", "Other Than Capital Goods", used, 901, r[4], r[5], r[6]);
                ReportsDb.Insert("tblitcearned", "nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nITCSold,nITCSoldClaim", 1, "2009", 17, 0, o, r[7], r[8]);
                ReportsDb.Insert("tblritc", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nInsAmt", 1 + o, 1, "2009", 17, 0, o, r[9]);
                ReportsDb.Insert("tblritcdetails", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableId,nAdmAmt,nClaAmt", 1 + o, 1, "2009", 17, 0, o, r[10], 600, r[11]);
            }
            Shown(() => new ClsConFormXXVI().ReportXXVI(""), ctl =>
            {
                // ITC earned is the claims 1000 + 500 = 1500, less the instalments 70 + 25 = 95,
                // less the claims above the admitted 600: (800 − 600) + (660 − 600) = 260. That
                // leaves 1500 − 95 − 260 = 1145.
                Assert.Equal("1145", Cell(ctl, 104, 11, 3));
                foreach (int t in new[] { 140, 141 })
                    Assert.Equal("52|510|13120", string.Join("|", Cell(ctl, t, 3, 3), Cell(ctl, t, 3, 4), Cell(ctl, t, 3, 5)));
                // 11 is 8 + 3 and 10500 is 9000 + 1500. 420 is the tax paid, 360 + 60, and it is
                // also the total row.
                Assert.Equal("11|10500", Cell(ctl, 147, 3, 6) + "|" + Cell(ctl, 147, 3, 7));
                Assert.Equal("11|10500|420|420", string.Join("|", Cell(ctl, 148, 3, 6), Cell(ctl, 148, 3, 7), Cell(ctl, 148, 3, 8), Cell(ctl, 148, 4, 8)));
            });
            Shown(() => new ClsConFormXXVIA().ReportXXVIA(""), ctl =>
            {
                Assert.Equal("1145", Cell(ctl, 104, 9, 3));
                Assert.Equal("11|10500", Cell(ctl, 126, 4, 6) + "|" + Cell(ctl, 126, 4, 7));
                // 260 is (800 − 600) + (660 − 600).
                Assert.Equal("260", Cell(ctl, 128, 9, 3));
            });
        }

        // Form XXVI table 115: a sale on the principal's account and a commission agent's sale, of goods the
        // sales registers do not hold, each get a row of their own below the registers' rows.
        [Fact]
        public void ConsolidatedFormXxviListsThePrincipalsAndTheAgentsSalesOnRowsOfTheirOwn()
        {
            Offices(17);
            Program.nPeriod = 17;
            // 80 is 4% of 2000.
            ReportsDb.Insert("tblsaleprincipal", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cGoodsType,nCommID,nNet,nTaxAmt,cTaxIncluded", 1, 1, "2009", 17, 0, 0, "VAT", 901, 2000, 80, "NO");
            ReportsDb.Insert("tblcommagentsalepur", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID,cDealerType,nCommID,nNet,nAmtTax", 1, 1, "2009", 17, 0, 1, "SALE", "Registered", 901, 6000, 750);
            Shown(() => new ClsConFormXXVI().ReportXXVI(""), ctl =>
                Assert.Equal("2000|80|6000|750", string.Join("|", Cell(ctl, 115, 3, 4), Cell(ctl, 115, 3, 6), Cell(ctl, 115, 4, 4), Cell(ctl, 115, 4, 6))));
        }

        [Fact]
        public void ConsolidatedFormIShowsBothOfficesTurnoverAndPurchasesAndTheSignatorysStatus()
        {
            Offices(1);
            foreach (object[] r in new[] { new object[] { 0, 50000, 3000 }, new object[] { 1, 11000, 4000 } })
                ReportsDb.Insert("tbldetailspurreg", "nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nGSaleCon,nPurExe", 1, "2009", 1, 0, r[0], r[1], r[2]);
            Sale(1, 1, 0, "GrdTaxInStatesaleVAT", 98765);
            Sale(2, 1, 1, "GrdTaxInStatesaleVAT", 10000);
            Sale(3, 1, 1, "GrdTaxInStatesaleNVAT", 5000);
            ReportsDb.Insert("tblpurunregister", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nAmt,nWTIncluded", 1, 1, "2009", 1, 0, 1, "PURREGVATGOODS", 901, 2000, 0);
            ReportsDb.Clear("tblauthsignatory");
            ReportsDb.Insert("tblauthsignatory", "nCodeNo,nRecID,cName,cStatus,cCity", 1, 5, "Ravi Kumar", "Partner", "Lucknow");
            // This signatory becomes period 1's, and its status "Partner" is what the form shows.
            ReportsDb.Con.Execute("update tblreturnperiod set nAuthSignID=? where nCodeNo=? and nPeriod=?", new object[] { 5, 1, 1 });
            Shown(() => new ClsConForm1().Form1("", "Form1.ZEN"), ctl =>
            {
                // 113765 is office 0's interstate VAT sale of 98765, plus office 1's 10000 of VAT
                // and 5000 of non-VAT sales.
                Assert.Equal("113765", Boxes(ctl, 113, 9, 3, 15));
                Assert.Equal("Partner", Cell(ctl, 127, 2, 5));
            });
            Shown(() => new ClsConForm1().Form1("", "Form1N(CST).ZEN"), ctl =>
            {
                // 9000 is the exempt purchases 3000 + 4000, plus office 1's registered purchase of
                // 2000.
                Assert.Equal("9000", Boxes(ctl, 107, 3, 3, 15));
                Assert.Equal("113765", Boxes(ctl, 113, 9, 3, 15));
                Assert.Equal("Partner", Cell(ctl, 116, 2, 5));
            });
        }

        [Fact]
        public void FormAShowsTheReturnPeriodOfTheCurrentPeriod()
        {
            // A return period of 0 prints as "Monthly".
            ReportsDb.Con.Execute("update tblreturnperiod set nReturnPeriod=? where nCodeNo=? and nPeriod=?", new object[] { 0, 1, 1 });
            Shown(() => new ClsFormA().FormA(), ctl => Assert.Equal("Monthly", Cell(ctl, 104, 1, 2)));
        }

        // Entry Tax Form F, lists 18 A and 18 B: the supplier's and the buyer's TIN and the invoice number print as entered.
        [Fact]
        public void EntryTaxFormFPrintsTheDealersTinAndTheInvoiceNumberAsEntered()
        {
            ReportsDb.Clear("tblannexuref1f2");
            // Removed first so that the two customers are not inserted twice on a rerun.
            ReportsDb.Con.Execute("delete from tblcustomer where nCodeNo=? and nRecID in (9701,9702)", new object[] { 1 });
            ReportsDb.Insert("tblcustomer", "nRecID,nCodeNo,cType,cName,cTIN", 9701, 1, "SUPP", "Ganga Traders", "09123456789");
            ReportsDb.Insert("tblcustomer", "nRecID,nCodeNo,cType,cName,cTIN", 9702, 1, "CUST", "Yamuna Stores", "09876543210");
            // cSPType holds the customer's record id as text.
            ReportsDb.Insert("tblannexuref1f2", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFrmType,cSPType,cInvoiceNo,cDate,nValueofGoods", 1, 1, "2009", 17, 0, 0, "LISTPUR", "9701", "GT/118", "12/05/2009", 5000);
            ReportsDb.Insert("tblannexuref1f2", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFrmType,cSPType,cInvoiceNo,cDate,nValueofGoods", 2, 1, "2009", 17, 0, 0, "LISTSALE", "9702", "YS-07", "20/06/2009", 3000);
            Shown(() => new ClsETFormF().FormFET(""), ctl =>
            {
                Assert.Equal("09123456789|GT/118 / 12/05/2009", Cell(ctl, 124, 3, 3) + "|" + Cell(ctl, 124, 3, 4));
                Assert.Equal("09876543210|YS-07 / 20/06/2009", Cell(ctl, 132, 3, 3) + "|" + Cell(ctl, 132, 3, 4));
            });
        }

        // Entry Tax Form A: the signatory chosen for the period is named with his own address, not an owner's.
        [Fact]
        public void EntryTaxFormAPrintsTheSignatorysAddress()
        {
            ReportsDb.Clear("tblauthsignatory");
            ReportsDb.Clear("tblownerdetails");
            ReportsDb.Insert("tblauthsignatory", "nCodeNo,nRecID,cName,cStatus,cBldNo,cBldName,cCity", 1, 5, "Shyam Gupta", "Manager", "7", "Gupta Niwas", "Lucknow");
            // The owner's Kanpur address must not show up.
            ReportsDb.Insert("tblownerdetails", "nCodeNo,nRecID,cName,cStatus,cBldNo,cBldName,cCity", 1, 1, "Ram Lal", "Proprietor", "12", "Ram Bhawan", "Kanpur");
            ReportsDb.Con.Execute("update tblreturnperiod set nAuthSignID=? where nCodeNo=? and nPeriod=?", new object[] { 5, 1, 1 });
            Shown(() => new ClsFormAEntryTax().FormAET(""), ctl =>
            {
                Assert.Equal("Manager", Cell(ctl, 102, 2, 5));
                // The address parts are joined with commas, and the empty parts keep their commas.
                Assert.Equal("7,Gupta Niwas,,,Lucknow,,,", Cell(ctl, 102, 3, 5));
            });
        }

        // Form XXVI A run from a monthly period: the exempt sales beyond the registers are the year's
        // declared ones less the year's recorded ones (period 17), as ExemptImport takes them.
        [Fact]
        public void FormXxviAFromAMonthlyPeriodTakesTheYearsRecordedExemptSales()
        {
            // The year's declared 8000 less the 5000 recorded for period 17 gives 3000. The 1000
            // recorded for period 1 is not taken off.
            foreach (string t in new[] { "tbldetailspurreg", "tblsalestatedetails", "tblinterstatedetails" })
                ReportsDb.Clear(t);
            ReportsDb.Insert("tbldetailspurreg", "nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nSalExe", 1, "2009", 17, 0, 0, 8000);
            foreach (object[] sale in new[] { new object[] { 1, 17, 5000 }, new object[] { 2, 1, 1000 } })
                ReportsDb.Insert("tblsalestatedetails", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,cDealerType,nTaxableAmt,nGAmount", sale[0], 1, "2009", sale[1], 0, 0, 901, "Exempt", "Registered", sale[2], sale[2]);
            Shown(MenuItem("formXXVIAToolStripMenuItem1"), ctl => Assert.Equal("3000", Cell(ctl, 132, 5, 5)));
        }

        [Fact]
        public void VatComputationListsTheChallansOfThePeriodWithTheirTotal()
        {
            ReportsDb.Clear("tblvatcstpay");
            Challan(1, "VAT", 1, 1, "TC101", 1500, 0);
            Challan(2, "VAT", 1, 1, "TC102", 500, 0);
            // The CST challan must stay out of the VAT list, so the total is 1500 + 500 = 2000.
            Challan(3, "CST", 1, 1, "TC103", 900, 0);
            Shown(() => new ClsVAT().VATComputation(), ctl =>
            {
                Assert.Equal("STATE BANK,LUCKNOW", Cell(ctl, 115, 2, 1));
                Assert.Equal("TC101", Cell(ctl, 115, 2, 2));
                Assert.Equal("TC102", Cell(ctl, 115, 3, 2));
                Assert.Equal("Total", Cell(ctl, 115, 4, 1));
                Assert.Equal("2000", Cell(ctl, 115, 4, 4));
            });
        }

        [Fact]
        public void CstComputationListsOnlyTheCstChallans()
        {
            ReportsDb.Clear("tblvatcstpay");
            Challan(1, "VAT", 1, 1, "TC201", 1500, 0);
            Challan(2, "CST", 1, 1, "TC202", 900, 0);
            Shown(() => new ClsCST().CSTComputation(), ctl =>
            {
                Assert.Equal("TC202", Cell(ctl, 111, 2, 2));
                Assert.Equal("900", Cell(ctl, 111, 2, 4));
                // The template's label ends in a space.
                Assert.Equal("Total ", Cell(ctl, 111, 3, 1));
                Assert.Equal("900", Cell(ctl, 111, 3, 4));
            });
        }

        [Fact]
        public void FormXxivListsTheVatChallansAndTheirTotalInWords()
        {
            ReportsDb.Clear("tblvatcstpay");
            Challan(1, "VAT", 1, 1, "TC301", 1200, 0);
            Shown(() => new ClsConFormXXIV().RptFormXXIV(""), ctl =>
            {
                // The challan row is searched for, because the rows above it come from the
                // template.
                int row = Enumerable.Range(1, ctl.Tables.GetItem(118).Rows.Count).First(r => Cell(ctl, 118, r, 2) == "TC301");
                Assert.Equal("STATE BANK/LUCKNOW", Cell(ctl, 118, row, 1));
                Assert.Equal("1200", Cell(ctl, 118, row, 4));
                Assert.Equal("Total", Cell(ctl, 118, row + 1, 1));
                Assert.Equal("1200", Cell(ctl, 118, row + 1, 4));
                Assert.Equal(ClsCommon.No_To_Word(1200) + " Only", Cell(ctl, 119, 1, 3));
            });
        }

        [Fact]
        public void FormXxviShowsTheDealerTheTaxableTurnoverAndTheTaxDepositsInItsAnnexures()
        {
            ReportsDb.Clear("tblvatcstpay");
            Challan(1, "VAT", 17, 1, "TC401", 700, 30);
            Challan(2, "VAT", 17, 2, "TC402", 300, 0);
            ReportsDb.Clear("tblcommoditydetails");
            ReportsDb.Clear("tblsalestatedetails");
            ReportsDb.Commodity();
            CommodityDetail(17);
            // Only the taxable 1000 and 500 enter Annexure III: 1500 of turnover and 40 + 20 = 60
            // of tax. The exempt 700 is left out.
            foreach (object[] sale in new[] { new object[] { 1, "Taxable", 1000, 40 }, new object[] { 2, "Taxable", 500, 20 }, new object[] { 3, "Exempt", 700, 0 } })
                ReportsDb.Insert("tblsalestatedetails", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,nTaxableAmt,nTaxCollected,cDealerType,nCustomerID,cInvoiceNo,cInvoiceDate,nQty,nGAmount,nRate,nWTIncluded,nAnyOtherRed,cUnit,cSaleType,cCertificateNo",
                    sale[0], 1, "2009", 17, 0, 0, 901, sale[1], sale[2], sale[3], "Registered", 0, "", "", "0", 0, 4, 0, 0, "", "", "");
            Shown(() => new ClsConFormXXVI().ReportXXVI(""), ctl =>
            {
                // Annexure III: the year's taxable sales by commodity, exempt goods left out
                Assert.Equal("CEMENT", Cell(ctl, 126, 3, 2));
                Assert.Equal("4+1", Cell(ctl, 126, 3, 3));
                Assert.Equal("1500", Cell(ctl, 126, 3, 4));
                Assert.Equal("60", Cell(ctl, 126, 3, 5));
                Assert.Equal("TOTAL", Cell(ctl, 126, 4, 2));
                Assert.Equal("1500", Cell(ctl, 126, 4, 4));
                Assert.Equal("DEMO CLIENT", Cell(ctl, 128, 2, 2));
                Assert.Equal("1", Cell(ctl, 139, 4, 1));
                Assert.Equal("STATE BANK, LUCKNOW", Cell(ctl, 139, 4, 2));
                Assert.Equal("CH1", Cell(ctl, 139, 4, 3));
                Assert.Equal("700", Cell(ctl, 139, 4, 5));
                Assert.Equal("CH2", Cell(ctl, 139, 5, 3));
                Assert.Equal("TOTAL", Cell(ctl, 139, 6, 2));
                // 1000 is the two deposits 700 + 300, and 30 is the first deposit's interest.
                Assert.Equal("1000", Cell(ctl, 139, 6, 5));
                Assert.Equal("30", Cell(ctl, 139, 6, 6));
            });
        }

        [Fact]
        public void FormXxviAPutsEachChallanInTheRowOfItsPayPeriod()
        {
            ReportsDb.Clear("tblvatcstpay");
            Challan(1, "VAT", 17, 1, "TC501", 100, 20);
            Challan(2, "VAT", 17, 2, "TC502", 250, 0);
            Shown(() => new ClsConFormXXVIA().ReportXXVIA(""), ctl =>
            {
                // 120 is the amount 100 plus interest 20, in the row of pay period 1. Pay period
                // 2's challan is on the next row.
                Assert.Equal("120", Cell(ctl, 118, 3, 3));
                Assert.Equal("TC501", Cell(ctl, 118, 3, 4).Trim());
                Assert.Equal("250", Cell(ctl, 118, 4, 3));
            });
        }

        [Fact]
        public void FormIListsTheCstPaymentsWithTheAmountInBoxes()
        {
            ReportsDb.Clear("tblvatcstpay");
            Challan(1, "CST", 1, 1, "TC601", 4321, 12);
            Shown(() => new ClsConForm1().Form1("", "Form1.ZEN"), ctl =>
            {
                Assert.Equal("STATE BANK", Cell(ctl, 124, 1, 1));
                Assert.Equal("TC601", Cell(ctl, 124, 1, 2));
                // The amount takes one box per digit, from column 4, and the interest goes in
                // column 15.
                Assert.Equal("4321", string.Concat(Enumerable.Range(4, 4).Select(c => Cell(ctl, 124, 1, c))));
                Assert.Equal("12", Cell(ctl, 124, 1, 15));
                Assert.Equal(ClsCommon.No_To_Word(4321) + " Only", Cell(ctl, 126, 1, 3));
            });
        }

        [Fact]
        public void FormXxiiiShowsTheDealerAndTheAuditPeriodInBoxes()
        {
            ReportsDb.Clear("tblarpart1");
            ReportsDb.Insert("tblarpart1", "nRecID,nCodeNo,nFinYear,nFirmID,nConID,cEntiNo,cAuditReportDate,cPeriodFrom,cPeriodTo,nIsAct2008,nIsAct1956,nIsChBusiness,nIsChStock,nIsChSystem,nIsChOther,cOther", 1, 1, "2009", 0, 0, "E-77", "30/09/2010", "01/04/2009", "31/03/2010", 1, 0, 0, 0, 0, 0, "");
            Shown(() => new ClsFormXXIII().RptFormXXIII(), ctl =>
            {
                Assert.Equal("DEMO CLIENT-INDIVIDUAL", Cell(ctl, 100, 2, 3));
                Assert.Equal("E-77", Cell(ctl, 100, 5, 3));
                // Dates print as ddMMyyyy, one digit per box, in eight boxes from columns 3 and
                // 12.
                Assert.Equal("01042009", string.Concat(Enumerable.Range(3, 8).Select(c => Cell(ctl, 103, 1, c))));
                Assert.Equal("31032010", string.Concat(Enumerable.Range(12, 8).Select(c => Cell(ctl, 103, 1, c))));
            });
        }

        [Theory]
        [InlineData(0, 6)]   // a dealer of type 0 pays in row 6
        [InlineData(1, 8)]   // any other dealer type in row 8
        public void ChallanFormIPutsTheVatAmountInTheRowOfTheDealerType(int dealerType, int row)
        {
            ReportsDb.Clear("tblvatcstpay");
            // Sets the dealer type of every period of client 1.
            ReportsDb.Con.Execute("update tblreturnperiod set nDealerType=? where nCodeNo=?", new object[] { dealerType, 1 });
            Challan(7, "VAT", 1, 1, "TC701", 2500, 40);
            Shown(() => new ClsFormIA().FormI("VAT", 7), ctl =>
            {
                // The challan's four copies are tables 108, 208, 308 and 408.
                foreach (int copy in new[] { 108, 208, 308, 408 })
                    Assert.Equal("2500", Cell(ctl, copy, row, 17));
                Assert.Equal("40", Cell(ctl, 108, 10, 17));
                Assert.Equal("STATE BANK - LUCKNOW", string.Concat(Enumerable.Range(1, 20).Select(c => Cell(ctl, 102, 1, c))));
            });
        }

        [Fact]
        public void ChallanFormINShowsTheYearInEachCopy()
        {
            ReportsDb.Clear("tblvatcstpay");
            Challan(8, "CST", 1, 1, "TC801", 640, 0);
            Shown(() => new ClsFormNI().FormI("CST", 8, 0), ctl =>
            {
                foreach (int copy in new[] { 101, 107, 112, 118 })
                    Assert.Equal("2009-2010", Cell(ctl, copy, 1, 2));
            });
        }

        // The registration-fee copy of challan Form I (N) holds the fees of its own client only.
        [Fact]
        public void ChallanFormINRegistrationHoldsTheFeesOfItsOwnClient()
        {
            ReportsDb.Con.Execute("delete from tblregistration where nCodeNo in (1,77)");
            ReportsDb.Insert("tblregistration", "nCodeNo,nCHRegFee,nCHLateFee", 1, 500, 100);
            ReportsDb.Insert("tblregistration", "nCodeNo,nCHRegFee,nCHLateFee", 77, 200, 100);
            // 600 is client 1's 500 + 100; client 77's 300 must not be added.
            Shown(() => new ClsFormNI().FormI("", 0, 0), ctl => Assert.Equal("600", Cell(ctl, 105, 4, 5)));
        }

        // Form 25: a deposit whose VAT was deducted under both annexures (300 each, same month)
        // shows the deduction of both.
        [Fact]
        public void FormXxvAddsTheDeductionsOfBothAnnexuresToTheirDeposit()
        {
            foreach (string t in new[] { "tbltdsdeposited", "tblannexa", "tblannexb" })
                ReportsDb.Clear(t);
            ReportsDb.Insert("tbltdsdeposited", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nMonthId,nTDSAmt,nIntAmt", 5, 1, 2009, 0, 0, 1, 600, 0);
            foreach (string t in new[] { "tblannexa", "tblannexb" })
                ReportsDb.Insert(t, "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nMonthId,nAmtVAT,nChallanId", 1, 1, 2009, 0, 0, 1, 300, 5);
            Shown(() => new ClsForm25().RPTFORM25("", 0), ctl =>
            {
                // The deduction is 300 + 300 = 600, equal to the deposit.
                Assert.Equal("600", Cell(ctl, 102, 2, 3));
                Assert.Equal("600", Cell(ctl, 102, 4, 3));
            });
        }

        // The single-office forms take the current office's rows only, where each office has its own.

        // Form XXIV (New) table 5556 row 1 (Forms C, H, I) and Form 1 (New) Annexure A (Form E1)
        // show office 0's interstate purchases against forms, not both offices'.
        [Fact]
        public void SingleOfficeFormsListTheOfficesOwnPurchasesAgainstForms()
        {
            Offices(1);
            foreach (string t in new[] { "tblintpur", "tblcustomer" })
                ReportsDb.Clear(t);
            ReportsDb.Insert("tblcustomer", "nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState", 902, 1, "SUPP", "Delhi Traders", "07123456789", "Dealer", "DELHI");
            // Office 0's Form C purchase is 5000 and its Form E1 purchase 7000. Office 1's 2000
            // and 3000 must not be added to them.
            foreach (object[] r in new[] { new object[] { 1, 1, "Form C", 2000 }, new object[] { 2, 0, "Form C", 5000 }, new object[] { 3, 1, "Form E1", 3000 }, new object[] { 4, 0, "Form E1", 7000 } })
                ReportsDb.Insert("tblintpur", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,nSuppID,cFormType,nTaxableAmt,nRate,nWTIncluded,nPURID", r[0], 1, "2009", 1, 0, r[1], 901, 902, r[2], r[3], 0, 0, "1");
            Shown(MenuItem("MnuRptNFormXXIV"), ctl => Assert.Equal("5000", Boxes(ctl, 5556, 1, 4, 18)));
            Shown(MenuItem("form1NewToolStripMenuItem"), ctl => Assert.Equal("7000", Cell(ctl, 503, 1, 2)));
        }

        // Computation of CST for office 1: the interstate purchases (table 103) and sales (105) of office 1.
        [Fact]
        public void CstComputationShowsTheCurrentOfficesInterstateFigures()
        {
            Offices(1);
            Program.nOfficeID = 1;
            foreach (object[] r in new[] { new object[] { 0, 700, 9000 }, new object[] { 1, 300, 4000 } })
            {
                ReportsDb.Insert("tblpurinterstate", "nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurNByTr", 1, "2009", 1, 0, r[0], r[1]);
                ReportsDb.Insert("tblinterstatesales", "nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nExport", 1, "2009", 1, 0, r[0], r[2]);
            }
            Shown(MenuItem("MnuRptFormCST"), ctl =>
            {
                // Office 1's interstate purchase is 300 and its export is 4000.
                Assert.Equal("300", Cell(ctl, 103, 2, 2));
                Assert.Equal("4000", Cell(ctl, 105, 7, 2));
            });
        }

        // A client whose dealer type changed: the challan's amount goes in the row of its own
        // period's dealer type (period 17: 1), not of the period stored first (period 1: 0).
        [Theory]
        [InlineData("IA", "VAT", 108, 8, 17)]
        [InlineData("IA", "ETAX", 108, 16, 17)]
        [InlineData("NI", "VAT", 105, 9, 5)]
        public void ChallanTakesTheDealerTypeOfItsOwnPeriod(string form, string type, int table, int row, int col)
        {
            Program.nPeriod = 17;
            ReportsDb.Clear("tblvatcstpay");
            // Period 17 gets dealer type 1 and every other period type 0.
            ReportsDb.Con.Execute("update tblreturnperiod set nDealerType=if(nPeriod=?,1,0) where nCodeNo=?", new object[] { 17, 1 });
            Challan(9, type, 17, 1, "TC901", 2500, 0);
            try
            {
                Shown(() => form == "IA" ? new ClsFormIA().FormI(type, 9) : new ClsFormNI().FormI(type, 9, 0), ctl => Assert.Equal("2500", Cell(ctl, table, row, col)));
            }
            finally
            {
                // Set back in finally, so that other tests find dealer type 0 even when the check
                // fails.
                ReportsDb.Con.Execute("update tblreturnperiod set nDealerType=0 where nCodeNo=?", new object[] { 1 });
            }
        }

        [Fact]
        public void SaleRegisterPrintsAsANumberedRegisterWithTheDealer()
        {
            foreach (string t in new[] { "tblsalestatedetails", "tblcommoditydetails", "tblcustomer" })
                ReportsDb.Clear(t);
            ReportsDb.Commodity();
            ReportsDb.Insert("tblcommoditydetails", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate", 901, 1, "2009", 1, 0, -901, 12.5, "Sale", "VAT", "", "", "", 1);
            ReportsDb.Insert("tblcustomer", "nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState", 901, 1, "CUST", "Ram Traders", "09123456789", "Individual", "UTTAR PRADESH");
            ReportsDb.Insert("tblsalestatedetails", "nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,cDealerType,nCustomerID,cInvoiceNo,cInvoiceDate,nQty,nGAmount,nTaxableAmt,nTaxCollected,nRate,nWTIncluded,nAnyOtherRed,cUnit,cSaleType,cCertificateNo",
                1, 1, "2009", 1, 0, 0, 901, "VAT", "Registered", 901, "S-7", "15/04/2009", "0", 1000, 1000, 125, 12.5, 0, 0, "", "", "");
            using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
            {
                Shown(() => { Ui.Click(fm, "CmdReport"); return ""; }, ctl =>
                {
                    // 0 means the title starts the document.
                    Assert.Equal(0, ctl.Find("Local Sale Register", 0, FindOptions.NoMessageBox));
                    Assert.True(ctl.Find("DEMO CLIENT", 0, FindOptions.NoMessageBox) > 0);
                    Assert.Equal("Sr.No.", Cell(ctl, 100, 1, 1));
                    Assert.Equal("Tax Invoice No", Cell(ctl, 100, 1, 2));
                    Assert.Equal("1", Cell(ctl, 100, 2, 1));
                    Assert.Equal("S-7", Cell(ctl, 100, 2, 2));
                    Assert.Equal("Ram Traders", Cell(ctl, 100, 2, 4));
                    // The total row carries no serial number.
                    Assert.Equal("", Cell(ctl, 100, 3, 1));
                    Assert.Equal("Total", Cell(ctl, 100, 3, 2));
                });
            }
        }

        [Fact]
        public void PrintReportWithoutHeaderAndNumbersPrintsOnlyTheShownColumns()
        {
            using (Form host = new Form())
            {
                DataGridView grd = new DataGridView();
                host.Controls.Add(grd);
                grd.Columns.Add("Sr", "Sr.No.");
                grd.Columns.Add("Name", "Name Of Client");
                grd.Columns.Add("ID", "ID");
                grd.Columns["ID"].Visible = false;
                grd.Columns.Add(new DataGridViewButtonColumn() { Name = "Edit", HeaderText = "EDIT" });
                grd.Rows.Add("1", "Demo Client", "77");
                host.Show();
                Shown(() => { ClsCommon.PrintReport(grd, "Return MIS\nFinancial Year \t: 2009-2010", false, true, false); return ""; }, ctl =>
                {
                    // The hidden ID column and the button column are not printed, which leaves two
                    // header cells.
                    Assert.Equal(2, ctl.Tables.GetItem(100).Cells.Cast<TableCell>().Count(c => c.Row == 1));
                    Assert.Equal("Sr.No.", Cell(ctl, 100, 1, 1));
                    Assert.Equal("Demo Client", Cell(ctl, 100, 2, 2));
                    Assert.True(ctl.Find("Financial Year : 2009-2010", 0, FindOptions.NoMessageBox) > 0);
                });
            }
        }
    }

    // The boxes of a statutory form (no database needed).
    public class FillBlockTextTests
    {
        static string Cell(TextControl ctl, int table, int row, int col)
        {
            return ctl.Tables.GetItem(table).Cells.GetItem(row, col).Text;
        }

        // FillBlockText: one character per box, from the start column.
        static TextControl Boxes(Action<KDKWord.KDKWord> fill)
        {
            // A unique name, so that runs do not share a template file.
            string file = Path.Combine(Path.GetTempPath(), "CylaVikBoxes" + Guid.NewGuid().ToString("N") + ".ZEN");
            // A template of one table (id 100) with 8 box columns and 3 rows.
            File.WriteAllText(file, "<zen title=\"Boxes\"><table id=\"100\" cols=\"8\"><row/><row/><row/></table></zen>");
            try
            {
                KDKWord.KDKWord kd = ClsCommon.StartKDKWord(file);
                fill(kd);
                return kd.ctl;
            }
            finally
            {
                // Deleted once loaded; the returned control keeps the document.
                File.Delete(file);
            }
        }

        static string Row(TextControl ctl, int row)
        {
            // Empty boxes show as ".", so the characters' positions can be seen.
            return string.Concat(Enumerable.Range(1, 8).Select(c => Cell(ctl, 100, row, c) == "" ? "." : Cell(ctl, 100, row, c)));
        }

        [Theory]
        [InlineData("AB", false, false, "..AB....", "........")]          // short text from the start box
        [InlineData("ABCDEFGH", false, false, "..ABCDE.", "........")]    // long text cut at the last box
        [InlineData("ABCDEFGH", true, false, "..ABCDE.", "..FGH...")]     // multi-line: on in the next row
        [InlineData("42", false, true, ".....42.", "........")]           // right-aligned amount ends in the last box
        [InlineData("1234567", true, true, "..12345.", "..67....")]       // too long to right-align: as multi-line
        public void FillBlockTextWritesOneCharacterPerBox(string text, bool multiLine, bool rightAlign, string row1, string row2)
        {
            // Row 1, boxes 3 to 7: five boxes. "ABCDEFGH" fills ABCDE, and FGH either go to row 2
            // or are dropped. "1234567" needs seven boxes, more than five, so it cannot be
            // right-aligned.
            TextControl ctl = Boxes(kd => ClsCommon.FillBlockText(kd, text, 100, 1, 3, 7, multiLine, rightAlign));
            Assert.Equal(row1, Row(ctl, 1));
            Assert.Equal(row2, Row(ctl, 2));
        }

        [Fact]
        public void FillBlockTextWithoutARowWritesRowOneAndMultiLineStopsAtTheLastRow()
        {
            TextControl ctl = Boxes(kd =>
            {
                // Boxes 2 to 3 of row 1.
                ClsCommon.FillBlockText(kd, "XY", 100, 2, 3);
                // Row 3, boxes 6 to 8. Row 3 is the last row, so only ABC are written.
                ClsCommon.FillBlockText(kd, "ABCDEFGHIJ", 100, 3, 6, 8, true);
            });
            Assert.Equal(".XY.....", Row(ctl, 1));
            Assert.Equal(".....ABC", Row(ctl, 3));
        }
    }
}
