/*
 * Drives the application's forms through reflection. Each test opens a form, sets its non-public
 * controls, invokes its click handlers by name, and then checks database rows, grid cells or the
 * .xls workbooks the form wrote. The constructor prepares the shared client through
 * EFilingDb.Open, fixes the culture, creates a private output folder and sets the stored export
 * count to 0. Dispose undoes all of that and removes the rows EFilingDb.Clean covers. Message
 * boxes raised inside Run are answered, and their texts go into boxes for the assertions. Each
 * test calls EFilingDb.Period before opening a form, because the forms read the static year and
 * period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Classes;
using CYLAVIK.Forms;
using Microsoft.VisualBasic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace CylaVik.Tests
{
    // The e-filing workbooks, the Tally import and the law library, run through their forms.
    public class EFilingTests : IDisposable
    {
        /// <summary>
        /// The application key under which GetSetting and SaveSetting keep the e-filing export
        /// count in the user's settings.
        /// </summary>
        const string SettingApp = @"GALNELIO Software\Zen UP VAT";
        readonly string outDir;
        readonly string savedCount;
        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the culture before
        /// it is switched and Dispose can restore it.
        /// </summary>
        readonly CultureInfo savedCulture = Thread.CurrentThread.CurrentCulture;

        public EFilingTests()
        {
            EFilingDb.Open();
            // en-GB makes parsing and formatting day-first, to match the dd/MM/yyyy dates the
            // forms produce and the tests expect.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            // A fresh Guid gives each test its own folder, so one test never reads another's
            // output files.
            outDir = Path.Combine(Path.GetTempPath(), "efiling-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            // The demo copy's export count lives in the user's settings; each test starts from a
            // known count and puts the user's own back afterwards.
            savedCount = Interaction.GetSetting(SettingApp, "e filing", "Noofefile", "0");
            Interaction.SaveSetting(SettingApp, "e filing", "Noofefile", "0");
        }

        /// <summary>
        /// xUnit calls this after each test. An IOException on delete, for example from a file
        /// still held open, is ignored so that it cannot fail a test that has passed.
        /// </summary>
        public void Dispose()
        {
            Interaction.SaveSetting(SettingApp, "e filing", "Noofefile", savedCount);
            Thread.CurrentThread.CurrentCulture = savedCulture;
            EFilingDb.Clean();
            try { Directory.Delete(outDir, true); } catch (IOException) { }
        }

        static T Field<T>(object form, string name)
        {
            // Controls are fields that are not public, so the lookup includes non-public members.
            // A wrong name makes GetField return null, and the cast line then throws.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        static void Call(object form, string name, params object[] args)
        {
            // Presses a button by calling its handler. An exception thrown inside the handler
            // comes out wrapped in TargetInvocationException.
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        /// <summary>
        /// Holds the message texts answered during Run for this test, in order. It is an instance
        /// field, so each test starts with an empty list.
        /// </summary>
        List<string> boxes = new List<string>();

        void Run(Action job)
        {
            boxes.AddRange(TestDb.AnswerMessageBoxes(job));
        }

        static ISheet Sheet(string file, int index)
        {
            // The workbook is loaded from the stream before the using block closes it, and the
            // sheet is then returned from that loaded workbook.
            using (var fs = File.OpenRead(file))
                return new HSSFWorkbook(fs).GetSheetAt(index);
        }

        static string Cell(ISheet sh, int row, int col)
        {
            // Takes 1-based row and column, as a spreadsheet shows them: Cell(sh, 2, 9) reads row
            // index 1, column index 8. A missing row or cell gives empty text.
            ICell c = sh.GetRow(row - 1)?.GetCell(col - 1);
            if (c == null) return "";
            // Numbers are formatted with the invariant culture, so 4950.0 reads as "4950" whatever
            // the thread culture is.
            return c.CellType == CellType.Numeric ? c.NumericCellValue.ToString(CultureInfo.InvariantCulture) : c.StringCellValue;
        }

        FrmEFiling24 OpenEFiling()
        {
            var f = new FrmEFiling24();
            // Show followed by DoEvents lets the form's load code run before the test touches its
            // controls.
            f.Show();
            Application.DoEvents();
            return f;
        }

        // A Tally 9 master export (ledgers with their groups and tax classifications) and a
        // transaction export with one local sale in April 2010.
        const string TallyMaster = @"<ENVELOPE>
  <HEADER>
    <TALLYREQUEST>Import Data</TALLYREQUEST>
  </HEADER>
  <BODY>
    <IMPORTDATA>
      <REQUESTDESC>
        <REPORTNAME>All Masters</REPORTNAME>
      </REQUESTDESC>
      <REQUESTDATA>
        <TALLYMESSAGE>
          <LEDGER NAME=""Sales 12.5%"">
            <PARENT>Sales Accounts</PARENT>
            <TAXCLASSIFICATIONNAME>Output VAT @ 12.5%</TAXCLASSIFICATIONNAME>
          </LEDGER>
        </TALLYMESSAGE>
        <TALLYMESSAGE>
          <LEDGER NAME=""Purchase 4%"">
            <PARENT>Purchase Accounts</PARENT>
            <TAXCLASSIFICATIONNAME>Input VAT @ 4%</TAXCLASSIFICATIONNAME>
          </LEDGER>
        </TALLYMESSAGE>
        <TALLYMESSAGE>
          <LEDGER NAME=""CST Sales"">
            <PARENT>Sales Accounts</PARENT>
            <TAXCLASSIFICATIONNAME>Inter-State Sales</TAXCLASSIFICATIONNAME>
          </LEDGER>
        </TALLYMESSAGE>
        <TALLYMESSAGE>
          <LEDGER NAME=""Input Tax URD"">
            <PARENT>Duties &amp; Taxes</PARENT>
            <TAXCLASSIFICATIONNAME>Input VAT on Purchase from URDs</TAXCLASSIFICATIONNAME>
          </LEDGER>
        </TALLYMESSAGE>
        <TALLYMESSAGE>
          <LEDGER NAME=""Sales Liquor"">
            <PARENT>Sales Accounts</PARENT>
            <TAXCLASSIFICATIONNAME>Output Tax @ 21% (Non VATable)</TAXCLASSIFICATIONNAME>
          </LEDGER>
        </TALLYMESSAGE>
        <TALLYMESSAGE>
          <LEDGER NAME=""Sales Exempt"">
            <PARENT>Sales Accounts</PARENT>
            <TAXCLASSIFICATIONNAME>Sales Exempt</TAXCLASSIFICATIONNAME>
          </LEDGER>
        </TALLYMESSAGE>
        <TALLYMESSAGE>
          <LEDGER NAME=""Cash"">
            <PARENT>Cash-in-hand</PARENT>
          </LEDGER>
        </TALLYMESSAGE>
      </REQUESTDATA>
    </IMPORTDATA>
  </BODY>
</ENVELOPE>
";

        /// <summary>
        /// One sales voucher dated 20100415 with reference INV-1, 10 Nos of a single item, and a
        /// 12.5% ledger line with assessable value 10000.00 and tax 1250.00. Tests derive their
        /// variants from it by string replacement.
        /// </summary>
        const string TallySales = @"<ENVELOPE>
  <HEADER>
    <TALLYREQUEST>Import Data</TALLYREQUEST>
  </HEADER>
  <BODY>
    <IMPORTDATA>
      <REQUESTDESC>
        <REPORTNAME>Vouchers</REPORTNAME>
      </REQUESTDESC>
      <REQUESTDATA>
        <TALLYMESSAGE>
          <VOUCHER VCHTYPE=""Sales"" ACTION=""Create"">
            <DATE>20100415</DATE>
            <EFFECTIVEDATE>20100415</EFFECTIVEDATE>
            <REFERENCE>INV-1</REFERENCE>
            <PARTYNAME>Ram Traders</PARTYNAME>
            <BASICBUYERSSALESTAXNO>09876543210</BASICBUYERSSALESTAXNO>
            <ALLINVENTORYENTRIES.LIST>
              <STOCKITEMNAME>Steel Almirah</STOCKITEMNAME>
              <ACTUALQTY> 10 Nos</ACTUALQTY>
            </ALLINVENTORYENTRIES.LIST>
            <LEDGERENTRIES.LIST>
              <LEDGERNAME>Sales 12.5%</LEDGERNAME>
              <TAXCLASSIFICATIONNAME>Output VAT @ 12.5%</TAXCLASSIFICATIONNAME>
              <VATASSESSABLEVALUE>10000.00</VATASSESSABLEVALUE>
              <AMOUNT>1250.00</AMOUNT>
              <BASICRATEOFINVOICETAX.LIST>
                <BASICRATEOFINVOICETAX>12.5</BASICRATEOFINVOICETAX>
              </BASICRATEOFINVOICETAX.LIST>
            </LEDGERENTRIES.LIST>
          </VOUCHER>
        </TALLYMESSAGE>
      </REQUESTDATA>
    </IMPORTDATA>
  </BODY>
</ENVELOPE>
";

        FrmTallyImport OpenTally(string master, string transactions)
        {
            // Both exports are written into the test folder, and their paths go into the two text
            // boxes as if the user had browsed to them. The caller closes the form.
            string m = Path.Combine(outDir, "Master.xml"), t = Path.Combine(outDir, "Sales.xml");
            File.WriteAllText(m, master);
            File.WriteAllText(t, transactions);
            var f = new FrmTallyImport();
            f.Show();
            Application.DoEvents();
            Field<KDKText>(f, "TxtMaster").Text = m;
            Field<KDKText>(f, "TxtTransaction").Text = t;
            return f;
        }

        [Fact]
        public void TallyExport_IsImportedIntoTheLocalSalesRegister()
        {
            EFilingDb.Period("2010", 1);
            var f = OpenTally(TallyMaster, TallySales);
            try
            {
                // Reading the files fills GrdTallyImport. The voucher date 20100415 shows as
                // 15/04/2010 in column 3.
                Run(() => Call(f, "CmdOk_Click", f, EventArgs.Empty));
                DataGridView grid = Field<DataGridView>(f, "GrdTallyImport");
                Assert.Equal("Steel Almirah", grid[1, 0].Value);
                Assert.Equal("INV-1", grid[2, 0].Value);
                Assert.Equal("15/04/2010", grid[3, 0].Value);
                Assert.Equal("Ram Traders", grid[6, 0].Value);
                // Column 7 is typed in by hand, as a user would do before importing, and it must
                // reach cCertificateNo.
                grid[7, 0].Value = "UP/C-0123";
                Run(() => Call(f, "CmdImport_Click", f, EventArgs.Empty));
            }
            finally { f.Close(); }

            Assert.Contains(boxes, b => b.Contains("1 Record Import Successfully"));
            // The sale is joined to its party row, so the party must have been created with the
            // voucher's name and TIN. The quantity 10 comes from " 10 Nos" with the unit dropped.
            DataTable dt = new DbConnection().Execute("select s.cInvoiceNo, s.cCertificateNo, s.cInvoiceDate, s.nGAmount, s.nQty, c.cName, c.cTIN from tblsalestatedetails s join tblcustomer c on c.nRecID = s.nCustomerID where s.nCodeNo=? and s.nFinYear=? and s.nPeriod=?", "S", new object[] { 1, "2010", 1 });
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("INV-1", dt.Rows[0]["cInvoiceNo"].ToString());
            Assert.Equal("UP/C-0123", dt.Rows[0]["cCertificateNo"].ToString());
            Assert.Equal(10000, ClsCommon.val(dt.Rows[0]["nGAmount"].ToString()));
            Assert.Equal(10, ClsCommon.val(dt.Rows[0]["nQty"].ToString()));
            Assert.Equal("Ram Traders", dt.Rows[0]["cName"].ToString());
            Assert.Equal("09876543210", dt.Rows[0]["cTIN"].ToString());
        }

        // Tally local sales: after a voucher with two item lines, the next voucher's grid row shows
        // its own item and quantity.
        [Fact]
        public void TallyExport_EachSaleShowsItsOwnItemAfterAVoucherWithTwoItems()
        {
            EFilingDb.Period("2010", 1);
            // from and to cut out the single TALLYMESSAGE block, so it can be copied as a second
            // voucher.
            int from = TallySales.IndexOf("<TALLYMESSAGE>"), to = TallySales.IndexOf("</REQUESTDATA>");
            string second = TallySales.Substring(from, to - from).Replace("INV-1", "INV-2").Replace("Steel Almirah", "Office Chair").Replace(" 10 Nos", " 4 Nos");
            // The first voucher gains a second item line (5 Nos of Steel Rack), and the altered
            // copy goes in before </REQUESTDATA>. The second voucher is then expected on grid row
            // 1.
            var f = OpenTally(TallyMaster, TallySales.Replace("</ALLINVENTORYENTRIES.LIST>", "</ALLINVENTORYENTRIES.LIST><ALLINVENTORYENTRIES.LIST><STOCKITEMNAME>Steel Rack</STOCKITEMNAME><ACTUALQTY> 5 Nos</ACTUALQTY></ALLINVENTORYENTRIES.LIST>")
                .Replace("</REQUESTDATA>", second + "</REQUESTDATA>"));
            try
            {
                Run(() => Call(f, "CmdOk_Click", f, EventArgs.Empty));
                DataGridView grid = Field<DataGridView>(f, "GrdTallyImport");
                Assert.Equal("INV-2", grid[2, 1].Value);
                Assert.Equal("Office Chair", grid[1, 1].Value);
                Assert.Equal("4", grid[10, 1].Value);
                // Column 19 holds the unit split off from " 4 Nos", and column 10 holds the bare
                // quantity.
                Assert.Equal("Nos", grid[19, 1].Value);
            }
            finally { f.Close(); }
        }

        // Tally local sales: overwriting the period keeps the old invoices when a later voucher's row
        // can't be stored (a total tax that is not a number), and puts the status bar text back.
        [Fact]
        public void TallyExport_OverwritingKeepsTheOldInvoicesWhenALaterRowFails()
        {
            EFilingDb.Period("2010", 1);
            // An existing invoice OLD-1 in the same period, which the failed overwrite must leave
            // in place.
            EFilingDb.Exec("insert into tblsalestatedetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cInvoiceNo,cInvoiceDate) values (?,?,?,?,?,?,?,?,?)", 9001, 1, "2010", 1, 0, 0, 0, "OLD-1", "05/04/2010");
            int from = TallySales.IndexOf("<TALLYMESSAGE>"), to = TallySales.IndexOf("</REQUESTDATA>");
            // Two copies of the voucher, INV-1 and INV-2, so grid row 1 is the later voucher.
            var f = OpenTally(TallyMaster, TallySales.Replace("</REQUESTDATA>", TallySales.Substring(from, to - from).Replace("INV-1", "INV-2") + "</REQUESTDATA>"));
            try
            {
                Run(() => Call(f, "CmdOk_Click", f, EventArgs.Empty));
                // Column 18 of the second row gets text that is not a number, so storing that row
                // fails after the first row has been handled.
                Field<DataGridView>(f, "GrdTallyImport")[18, 1].Value = "NaN";
                // A known status-bar text is set before the import, so the assertion afterwards
                // can tell whether it was put back.
                Program.Fm.tsClientName.Text = "Client 1";
                Run(() => Call(f, "CmdImport_Click", f, EventArgs.Empty));
            }
            finally { f.Close(); }

            // group_concat over every 2010 invoice of client 1 gives only OLD-1, so INV-1 from the
            // failed run was not kept either.
            Assert.Equal("OLD-1", EFilingDb.Result("select group_concat(cInvoiceNo) from tblsalestatedetails where nCodeNo=? and nFinYear=?", 1, "2010"));
            Assert.Equal("Client 1", Program.Fm.tsClientName.Text);
        }

        // Tally 9 purchases with item lines: a voucher without a supplier's invoice number (REFERENCE),
        // after one with it, keeps its own party and date on each of its lines.
        static string TallyPurchase(string reference, string party, string date, params string[] items)
        {
            // A null reference leaves out the REFERENCE element entirely. Each item gets an
            // inventory line of -1000.00 and 1 Nos, and the voucher gets one Purchase 4% ledger
            // line with assessable value 1000.00.
            string v = @"<TALLYMESSAGE><VOUCHER VCHTYPE=""Purchase""><EFFECTIVEDATE>" + date + "</EFFECTIVEDATE>"
                + (reference == null ? "" : "<REFERENCE>" + reference + "</REFERENCE>") + "<PARTYNAME>" + party + "</PARTYNAME>";
            foreach (string item in items)
                v += "<ALLINVENTORYENTRIES.LIST><STOCKITEMNAME>" + item + "</STOCKITEMNAME><AMOUNT>-1000.00</AMOUNT><ACTUALQTY> 1 Nos</ACTUALQTY></ALLINVENTORYENTRIES.LIST>";
            return v + "<ALLLEDGERENTRIES.LIST><LEDGERNAME>Purchase 4%</LEDGERNAME><TAXCLASSIFICATIONNAME>Input VAT @ 4%</TAXCLASSIFICATIONNAME>"
                + "<VATASSESSABLEVALUE>1000.00</VATASSESSABLEVALUE><AMOUNT>-1000.00</AMOUNT></ALLLEDGERENTRIES.LIST></VOUCHER></TALLYMESSAGE>";
        }

        [Fact]
        public void TallyPurchase_LinesOfAVoucherWithoutReference_KeepItsPartyAndDate()
        {
            EFilingDb.Period("2010", 1);
            // P-1 with one item comes first, then the voucher with no reference and two items. Any
            // party or date carried over from the first voucher would show on the Cement or Sand
            // line.
            var f = OpenTally(TallyMaster, "<ENVELOPE><HEADER><TALLYREQUEST>Import Data</TALLYREQUEST></HEADER><BODY><IMPORTDATA><REQUESTDESC><REPORTNAME>Vouchers</REPORTNAME></REQUESTDESC><REQUESTDATA>"
                + TallyPurchase("P-1", "Alpha Steels", "20100410", "Angle") + TallyPurchase(null, "Beta Cement", "20100420", "Cement", "Sand")
                + "</REQUESTDATA></IMPORTDATA></BODY></ENVELOPE>");
            try
            {
                TabControl tabs = Field<TabControl>(f, "TbLocalSale");
                // The purchase tab is selected before the read, and the lines are then looked for
                // in GrdTallyImport1.
                tabs.SelectedTab = Field<TabPage>(f, "TbLPurchase");
                Run(() => Call(f, "CmdOk_Click", f, EventArgs.Empty));
                DataGridView grid = Field<DataGridView>(f, "GrdTallyImport1");
                var lines = new List<string>();
                // Rows with an empty column 1, such as the new-row line, are skipped. Each line
                // joins item, date and party from columns 1, 3 and 7.
                for (int i = 0; i < grid.Rows.Count; i++)
                    if (grid[1, i].Value != null)
                        lines.Add(grid[1, i].Value + " " + grid[3, i].Value + " " + grid[7, i].Value);
                Assert.Equal(new[] { "Angle 10/04/2010 Alpha Steels", "Cement 20/04/2010 Beta Cement", "Sand 20/04/2010 Beta Cement" }, lines);
            }
            finally { f.Close(); }
        }

        // Tally settings: a changed tag is saved in tblTAGSeeting, kept by a later Update with no
        // edit, and the import reads it.
        [Fact]
        public void TallySettings_ChangedTagIsSavedAndUsedByTheImport()
        {
            EFilingDb.Period("2010", 1);
            var set = new FrmTAGSeeting();
            set.Show();
            Application.DoEvents();
            DataGridView tags = Field<DataGridView>(set, "GrdSeeting");
            // Finds the grid row whose first cell is 2. If none matches, row stays -1 and the
            // indexer below throws.
            int row = -1;
            for (int i = 0; i < tags.Rows.Count; i++)
                if ((tags.Rows[i].Cells[0].Value + "") == "2")
                    row = i;
            tags.Rows[row].Cells[5].Value = "VOUCHERNUMBER";
            // Column 5 holds the tag. Calling CellEndEdit by hand does what leaving the edited
            // cell would do, and Update then saves the change.
            Call(set, "GrdSeeting_CellEndEdit", tags, new DataGridViewCellEventArgs(5, row));
            Call(set, "CmdUpdate_Click", set, EventArgs.Empty);
            Assert.Equal("VOUCHERNUMBER", EFilingDb.Result("select cDefaultTag from tblTAGSeeting where nRecID=? and cTallyVer=?", 2, "VER9"));
            // A fresh form presses Update with no edit, and the stored tag must still be
            // VOUCHERNUMBER afterwards.
            set = new FrmTAGSeeting();
            set.Show();
            Application.DoEvents();
            Call(set, "CmdUpdate_Click", set, EventArgs.Empty);
            Assert.Equal("VOUCHERNUMBER", EFilingDb.Result("select cDefaultTag from tblTAGSeeting where nRecID=? and cTallyVer=?", 2, "VER9"));

            // Replacing "REFERENCE>" renames both the opening and the closing tag. INV-1 in the
            // reference column then shows that the import read the saved tag.
            var f = OpenTally(TallyMaster, TallySales.Replace("REFERENCE>", "VOUCHERNUMBER>"));
            try
            {
                Run(() => Call(f, "CmdOk_Click", f, EventArgs.Empty));
                Assert.Equal("INV-1", Field<DataGridView>(f, "GrdTallyImport")[2, 0].Value);
            }
            finally { f.Close(); }
        }

        // Tally settings: Update under one version keeps the tags saved under the other.
        [Fact]
        public void TallySettings_UpdateUnderOneVersionKeepsTheOtherVersionsTags()
        {
            // Opens a fresh settings form and selects the version-7 radio button when asked. It
            // edits column 5 of the given row in that version's grid, whose name and CellEndEdit
            // handler differ per version, then presses Update.
            Action<bool, int, string> save = (ver7, row, tag) =>
            {
                var set = new FrmTAGSeeting();
                set.Show();
                Application.DoEvents();
                if (ver7)
                    Field<RadioButton>(set, "RptTally7").Checked = true;
                string grid = ver7 ? "GRdTally9" : "GrdSeeting";
                DataGridView tags = Field<DataGridView>(set, grid);
                tags.Rows[row].Cells[5].Value = tag;
                Call(set, grid + "_CellEndEdit", tags, new DataGridViewCellEventArgs(5, row));
                Call(set, "CmdUpdate_Click", set, EventArgs.Empty);
            };
            // Both saves edit grid row 1, which the queries read as nRecID 2, one under VER7 and
            // one under VER9.
            save(true, 1, "VCHNO7");
            save(false, 1, "VCHNO9");
            Assert.Equal("VCHNO7", EFilingDb.Result("select cDefaultTag from tblTAGSeeting where nRecID=? and cTallyVer=?", 2, "VER7"));
            // A third version-7 save, on another row, must leave the VER9 tag and the earlier VER7
            // tag as they were.
            save(true, 2, "INVDATE7");
            Assert.Equal("VCHNO9", EFilingDb.Result("select cDefaultTag from tblTAGSeeting where nRecID=? and cTallyVer=?", 2, "VER9"));
            Assert.Equal("VCHNO7", EFilingDb.Result("select cDefaultTag from tblTAGSeeting where nRecID=? and cTallyVer=?", 2, "VER7"));
        }

        // How a master ledger is classified from its group and its tax classification.
        [Theory]
        [InlineData("Sales 12.5%", "SALE", "LOCAL", "REG", "VAT")]
        [InlineData("Purchase 4%", "PURCHASE", "LOCAL", "REG", "VAT")]
        [InlineData("CST Sales", "SALE", "INTERSTATE", "REG", "VAT")]
        [InlineData("Input Tax URD", "PURCHASE", "LOCAL", "UNREG", "VAT")]
        [InlineData("Sales Liquor", "SALE", "LOCAL", "REG", "NONVAT")]
        [InlineData("Sales Exempt", "SALE", "LOCAL", "REG", "EXEMPT")]
        [InlineData("Cash", null, null, null, null)]
        public void TallyMasterLedger_IsClassifiedByGroupAndTaxClass(string ledger, string register, string place, string dealer, string goods)
        {
            EFilingDb.Period("2010", 1);
            var f = OpenTally(TallyMaster, TallySales);
            DataGridView dg;
            try
            {
                // The classifier is called directly on the master file with its other two
                // arguments empty, and it fills grid DG. The Cash ledger has no tax classification
                // and is expected to get no row.
                Call(f, "GroupMasterSearch", Path.Combine(outDir, "Master.xml"), "", "");
                dg = Field<DataGridView>(f, "DG");
                DataGridViewRow row = null;
                foreach (DataGridViewRow r in dg.Rows)
                    if ((string)r.Cells[0].Value == ledger)
                        row = r;
                if (register == null)
                {
                    Assert.Null(row);
                    return;
                }
                Assert.NotNull(row);
                // Columns 3 to 6 are compared with the expected register, place, dealer and goods.
                // For example, the URD input ledger gives PURCHASE, LOCAL, UNREG and VAT.
                Assert.Equal(new[] { register, place, dealer, goods }, new[] { row.Cells[3].Value, row.Cells[4].Value, row.Cells[5].Value, row.Cells[6].Value });
            }
            finally { f.Close(); }
        }

        // The documents are opened from the folder of the running program (Application.StartupPath),
        // which under the test host is not the build output: here the search keeps the sections
        // whose title holds the words (case aside) and drops those whose document is not there.
        [Fact]
        public void Library_SearchKeepsTheSectionsWhoseTitleHoldsTheWords()
        {
            EFilingDb.Period("2010", 1);
            var f = new FrmUPVATLib();
            try
            {
                f.Show();
                Application.DoEvents();
                // When the form loads, the search kind starts on Acts.
                Assert.Equal("Acts", Field<ComboBox>(f, "CmbSearch").Text);
                Field<KDKText>(f, "kdkTextSearch").Text = "definitions";
                Call(f, "cmdSearch_Click", f, EventArgs.Empty);
                DataGridView grid = Field<DataGridView>(f, "GrdRulesAct");
                var found = new List<string>();
                // The grid's new-row line is skipped, and each found entry reads as its section
                // number and title.
                foreach (DataGridViewRow r in grid.Rows)
                    if (!r.IsNewRow)
                        found.Add(r.Cells[0].Value + " " + r.Cells[1].Value);
                Assert.Equal(new[] { "2 Definitions" }, found);
            }
            finally { f.Close(); }
        }

        // The value cleaning the e-filing XML and the imports' SQL rest on.
        [Theory]
        [InlineData("  Ram & Sons <Agra>  ", "Ram &amp; Sons &lt;Agra&gt;")]
        [InlineData("O'Neil \"Trading\"", "O&apos;Neil &quot;Trading&quot;")]
        [InlineData(null, "")]
        public void SetXmlVal_TrimsAndEscapesMarkup(string value, string expected)
        {
            // Outer spaces are trimmed, and &, <, >, ' and " become entities. null gives empty
            // text.
            Assert.Equal(expected, ClsCommon.SetXmlVal(value));
        }

        /// <summary>
        /// Txt trims, doubles a single quote and doubles a backslash, which MySQL string literals
        /// need. null gives empty text.
        /// </summary>
        [Theory]
        [InlineData(" D'Souza ", "D''Souza")]
        [InlineData("C:\\Tally", "C:\\\\Tally")]
        [InlineData(null, "")]
        public void Txt_TrimsAndEscapesForSql(string value, string expected)
        {
            Assert.Equal(expected, ClsCommon.Txt(value));
        }

        [Fact]
        public void NewForm24_WritesTheClientsFiguresIntoReturnForm24()
        {
            EFilingDb.Period("2010", 1);
            // One VAT challan for office 0, of 4950 with interest 50.
            EFilingDb.Challan(1, "VAT", "State Bank of India", "Hazratganj", "CH123", "20/05/2010", 50, 4950, "0001");
            var f = OpenEFiling();
            try
            {
                Field<RadioButton>(f, "OptNewFrom24").Checked = true;
                Field<CheckBox>(f, "ChkNewFile").Checked = true;
                Field<TextBox>(f, "txtFolderName").Text = outDir;
                // button1_Click writes the workbook, and its success message lands in boxes.
                Run(() => Call(f, "button1_Click", f, EventArgs.Empty));
            }
            finally { f.Close(); }

            string file = Path.Combine(outDir, "ReturnForm24.xls");
            Assert.Contains(boxes, b => b.Contains("File Saved Successfully"));
            ISheet main = Sheet(file, 0);
            Assert.Equal("Main_Form", main.SheetName);
            Assert.Equal("09123456789", Cell(main, 2, 2));
            Assert.Equal("2010-2011", Cell(main, 3, 2));
            Assert.Equal("2", Cell(main, 4, 2));   // monthly return
            Assert.Equal("4", Cell(main, 5, 2));   // April
            ISheet bank = Sheet(file, 4);
            Assert.Equal("Vat_Bank_Detail", bank.SheetName);
            Assert.Equal("09123456789", Cell(bank, 2, 1));
            Assert.Equal("0001", Cell(bank, 2, 6));
            Assert.Equal("Hazratganj", Cell(bank, 2, 7));
            Assert.Equal("CH123", Cell(bank, 2, 9));
            // 5000 is the challan's 4950 plus its 50 interest. Form24BankDetail.xls in the next
            // test shows 4950 alone.
            Assert.Equal("5000", Cell(bank, 2, 11));
            Assert.Equal("B", Cell(bank, 2, 12));
        }

        [Fact]
        public void Form24Files_AreWrittenWithTheClientsFigures()
        {
            EFilingDb.Period("2010", 1);
            EFilingDb.Challan(1, "VAT", "State Bank of India", "Hazratganj", "CH123", "20/05/2010", 50, 4950, "0001");
            var f = OpenEFiling();
            try
            {
                Field<RadioButton>(f, "optForm24").Checked = true;
                // Five workbook checkboxes are ticked, and each one is expected as its own file in
                // outDir.
                foreach (string c in new[] { "chkMainForm", "chkAnnexureAB", "chkBankDetail", "chkTD", "chkVATNonVAT" })
                    Field<CheckBox>(f, c).Checked = true;
                Field<TextBox>(f, "txtFolderName").Text = outDir;
                Run(() => Call(f, "button1_Click", f, EventArgs.Empty));
            }
            finally { f.Close(); }

            Assert.Contains(boxes, b => b.Contains("Form24VatNonVat.xls File Saved Successfully"));
            foreach (string x in new[] { "Form24MainForm.xls", "Form24AnnexureAB.xls", "Form24BankDetail.xls", "Form24TaxDetail.xls", "Form24VatNonVat.xls" })
                Assert.True(File.Exists(Path.Combine(outDir, x)), x);
            ISheet main = Sheet(Path.Combine(outDir, "Form24MainForm.xls"), 0);
            Assert.Equal("09123456789", Cell(main, 2, 2));
            Assert.Equal("2010-2011", Cell(main, 3, 2));
            ISheet bank = Sheet(Path.Combine(outDir, "Form24BankDetail.xls"), 0);
            Assert.Equal("09123456789", Cell(bank, 2, 1));
            Assert.Equal("0001", Cell(bank, 2, 6));
            Assert.Equal("CH123", Cell(bank, 2, 9));
            Assert.Equal("4950", Cell(bank, 2, 11));
        }

        // Form24MainForm.xls: the payments and previous credit of office 0's row of tbltaxpaycredit,
        // not of office 1's row stored first.
        [Fact]
        public void Form24MainForm_TakesTheCurrentOfficesPaymentsAndCredit()
        {
            EFilingDb.Period("2010", 1);
            // Office 1's row is inserted first, so reading the period's first row would give 700,
            // 70 and 7 instead of office 0's 300, 30 and 3.
            foreach (object[] r in new[] { new object[] { 1, 700, 70, 7 }, new object[] { 0, 300, 30, 3 } })
                EFilingDb.Exec("insert into tbltaxpaycredit (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPayInsSch,nPayTaxSourse,nCrdPre) values (?,?,?,?,?,?,?,?)", 1, "2010", 1, 0, r[0], r[1], r[2], r[3]);
            var f = OpenEFiling();
            try
            {
                Field<RadioButton>(f, "optForm24").Checked = true;
                Field<CheckBox>(f, "chkMainForm").Checked = true;
                Field<TextBox>(f, "txtFolderName").Text = outDir;
                Run(() => Call(f, "button1_Click", f, EventArgs.Empty));
            }
            finally { f.Close(); }

            ISheet main = Sheet(Path.Combine(outDir, "Form24MainForm.xls"), 0);
            // Rows 7, 8 and 15 of column 2 are expected to hold office 0's nPayInsSch,
            // nPayTaxSourse and nCrdPre.
            Assert.Equal("300", Cell(main, 7, 2));
            Assert.Equal("30", Cell(main, 8, 2));
            Assert.Equal("3", Cell(main, 15, 2));
        }

        // Office 0's workbooks: Vat_Bank_Detail and Form24BankDetail.xls list office 0's challan only,
        // Vat_Non_Vat rows 21-22 hold office 0's purchases against Forms C and F, and the CST workbook's
        // Annexures A and B office 0's purchases against Forms E1 and E2.
        [Fact]
        public void EFilingWorkbooks_TakeTheCurrentOfficesChallansAndPurchasesOnly()
        {
            EFilingDb.Period("2010", 1);
            // The last argument puts CH201 in office 1, so it must not appear on either bank
            // sheet.
            EFilingDb.Challan(2, "VAT", "Canara Bank", "Aminabad", "CH201", "21/05/2010", 0, 700, "0005", 1);
            EFilingDb.Challan(1, "VAT", "State Bank of India", "Hazratganj", "CH123", "20/05/2010", 0, 4950, "0001");
            // Each form type has one purchase in office 1 and one in office 0. Only the office 0
            // amounts (5000, 6000, 2500, 4500) are expected below.
            EFilingDb.IntPur(new object[] { 1, 1, "Form C", 2000 }, new object[] { 2, 0, "Form C", 5000 }, new object[] { 3, 1, "Form F", 3000 }, new object[] { 4, 0, "Form F", 6000 },
                new object[] { 5, 1, "Form E1", 1500 }, new object[] { 6, 0, "Form E1", 2500 }, new object[] { 7, 1, "Form E2", 3500 }, new object[] { 8, 0, "Form E2", 4500 });
            // Three exports go into the same folder, each from a fresh form: ReturnForm24.xls,
            // Form24BankDetail.xls and FormCST.xls.
            foreach (string[] opt in new[] { new[] { "OptNewFrom24", "ChkNewFile" }, new[] { "optForm24", "chkBankDetail" }, new[] { "optCSTReturn", "ChkCstMainF" } })
            {
                var f = OpenEFiling();
                try
                {
                    Field<RadioButton>(f, opt[0]).Checked = true;
                    Field<CheckBox>(f, opt[1]).Checked = true;
                    Field<TextBox>(f, "txtFolderName").Text = outDir;
                    Run(() => Call(f, "button1_Click", f, EventArgs.Empty));
                }
                finally { f.Close(); }
            }

            string file = Path.Combine(outDir, "ReturnForm24.xls");
            // On both bank sheets, row 2 holds office 0's challan and row 3 is empty, so office
            // 1's challan was left out.
            foreach (ISheet bank in new[] { Sheet(file, 4), Sheet(Path.Combine(outDir, "Form24BankDetail.xls"), 0) })
            {
                Assert.Equal("CH123", Cell(bank, 2, 9));
                Assert.Equal("", Cell(bank, 3, 9));
            }
            ISheet vat = Sheet(file, 1);
            Assert.Equal("Vat_Non_Vat", vat.SheetName);
            Assert.Equal("5000", Cell(vat, 21, 10));
            Assert.Equal("6000", Cell(vat, 22, 10));
            // Sheets 3 and 4 of FormCST.xls each hold office 0's amount in row 2 of column 19,
            // with nothing below it.
            foreach (string[] ann in new[] { new[] { "3", "2500" }, new[] { "4", "4500" } })
            {
                ISheet cst = Sheet(Path.Combine(outDir, "FormCST.xls"), int.Parse(ann[0]));
                Assert.Equal(ann[1], Cell(cst, 2, 19));
                Assert.Equal("", Cell(cst, 3, 19));
            }
        }

        [Fact]
        public void DemoCopy_RefusesTheFourthExport()
        {
            EFilingDb.Period("2010", 1);
            // A stored count of 3, together with IsRegister false from EFilingDb.Open, is expected
            // to make the form refuse.
            Interaction.SaveSetting(SettingApp, "e filing", "Noofefile", "3");
            var f = OpenEFiling();
            try
            {
                Field<RadioButton>(f, "OptNewFrom24").Checked = true;
                Field<CheckBox>(f, "ChkNewFile").Checked = true;
                Field<TextBox>(f, "txtFolderName").Text = outDir;
                Run(() => Call(f, "button1_Click", f, EventArgs.Empty));
            }
            finally { f.Close(); }

            Assert.Contains(boxes, b => b.Contains("This Facility Is For Registered User Only"));
            Assert.False(File.Exists(Path.Combine(outDir, "ReturnForm24.xls")));
            // The count stays at 3, so a refused export does not use up one of the allowed
            // exports.
            Assert.Equal("3", Interaction.GetSetting(SettingApp, "e filing", "Noofefile", "0"));
        }

        [Fact]
        public void CstReturn_WritesFormCST()
        {
            EFilingDb.Period("2010", 1);
            // One CST challan in office 0, of 1200.
            EFilingDb.Challan(2, "CST", "Canara Bank", "Aminabad", "CST77", "21/05/2010", 0, 1200, "0005");
            var f = OpenEFiling();
            try
            {
                Field<RadioButton>(f, "optCSTReturn").Checked = true;
                Field<CheckBox>(f, "ChkCstMainF").Checked = true;
                Field<CheckBox>(f, "ChkCstTaxPaid").Checked = true;
                Field<TextBox>(f, "txtFolderName").Text = outDir;
                Run(() => Call(f, "button1_Click", f, EventArgs.Empty));
            }
            finally { f.Close(); }

            string file = Path.Combine(outDir, "FormCST.xls");
            Assert.Contains(boxes, b => b.Contains("FormCST.xls File Saved Successfully"));
            ISheet main = Sheet(file, 0);
            Assert.Equal("09123456789", Cell(main, 2, 2));
            Assert.Equal("2010-2011", Cell(main, 3, 2));
            ISheet paid = Sheet(file, 1);
            Assert.Equal("09123456789", Cell(paid, 2, 1));
            // The test leaves open which column of the tax-paid sheet holds the challan number, so
            // it may be any of columns 6 to 11 of row 2.
            Assert.Contains("CST77", new[] { Cell(paid, 2, 6), Cell(paid, 2, 7), Cell(paid, 2, 8), Cell(paid, 2, 9), Cell(paid, 2, 10), Cell(paid, 2, 11) });
        }
    }

    // The client and period the e-filing tests work on, in the shared test database.
    static class EFilingDb
    {
        public static void Open()
        {
            TestDb.Init();
            // The main window is built only while Program.Fm is still null, so later tests reuse
            // the same window.
            if (Program.Fm == null)
                Program.Fm = new MDIMain();
            // Client 1, return 0, office 0 and an unregistered copy form the static context these
            // tests expect the forms to read.
            Program.nCodeNo = 1;
            Program.nReturnID = 0;
            Program.nOfficeID = 0;
            Program.IsRegister = false;
            // Sets the client's TIN to the value the workbook assertions expect. The placeholder
            // text is passed through ClsSecurity.GFF.
            Exec("update tblclientmaster set cTINNO=" + ClsSecurity.GFF("?", "") + " where nCodeNo=?", "09123456789", 1);
            // Clean also removes rows left behind by an earlier run that stopped before Dispose.
            Clean();
        }

        // The rows these tests write: challans, sales, interstate purchases and payments of 2010, the imported party and
        // commodity, the Tally settings.
        public static void Clean()
        {
            // Deletes only client 1's rows of 2010 and the named party and commodity, except
            // tblTAGSeeting, which is emptied whole.
            Exec("delete from tblvatcstpay where nCodeNo=? and nFinYear=?", 1, "2010");
            Exec("delete from tblsalestatedetails where nCodeNo=? and nFinYear=?", 1, "2010");
            Exec("delete from tblcommoditydetails where nCodeNo=? and nFinYear=?", 1, "2010");
            Exec("delete from tblcustomer where nCodeNo=? and cName=?", 1, "Ram Traders");
            Exec("delete from tblcommoditymaster where cName=?", "Steel Almirah");
            Exec("delete from tblintpur where nCodeNo=? and nFinYear=?", 1, "2010");
            Exec("delete from tbltaxpaycredit where nCodeNo=? and nFinYear=?", 1, "2010");
            Exec("delete from tblTAGSeeting");
        }

        public static void Period(string year, short period)
        {
            Program.cFinYear = year;
            Program.nPeriod = period;
        }

        public static void Exec(string sql, params object[] values)
        {
            // Each call opens a new DbConnection, and the values fill the ? placeholders in order.
            new DbConnection().Execute(sql, values);
        }

        public static string Result(string sql, params object[] values)
        {
            return new DbConnection().ExecuteResult(sql, values);
        }

        // Purchases of client 1 in April 2010 against forms ({ id, office, form, amount }), of cement from Ram Traders.
        public static void IntPur(params object[][] rows)
        {
            // The party and the commodity detail both get id 9001, which every purchase row below
            // uses as nSuppID and nCommID.
            Exec("insert into tblcustomer (nRecID,nCodeNo,cName) values (?,?,?)", 9001, 1, "Ram Traders");
            Exec("insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,cCommID) values (?,?,?,?,?)", 9001, 1, "2010", 1, 1);
            foreach (object[] r in rows)
                Exec("insert into tblintpur (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,nTaxableAmt,nRate,nWTIncluded,nSuppID,nCommID) values (?,?,?,?,?,?,?,?,?,?,?,?)", r[0], 1, "2010", 1, 0, r[1], r[2], r[3], 0, 0, 9001, 9001);
        }

        // A challan of client 1 for April 2010 (period 1) in an office, paid at the bank's branch in Lucknow.
        public static void Challan(int id, string type, string bank, string branch, string challan, string paid, double interest, double amount, string bankCode, int office = 0)
        {
            // Values in placeholder order: period 1 and pay period 1, empty TC number, due date
            // and challan type, the paid date as given, and district Lucknow.
            Exec("insert into tblvatcstpay (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cType,cTaxLiability,nPayPeriod,cBank,cBranch,cChallan,cTCNo,cDueDate,cDatePay,nIntAmount,nCSTVATAmt,cChallanType,cDistrict,cBankCode) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                id, 1, "2010", 1, 0, office, type, "", 1, bank, branch, challan, "", "", paid, interest, amount, "", "Lucknow", bankCode);
        }
    }
}
