/*
 * Provides the shared database fixture and the UI driver for the register tests, together with the
 * register tests themselves. RegistersDb is built once for the Registers collection. It prepares
 * the database, sets the en-GB culture and the demo return, clears client 1's register tables, and
 * seeds one commodity row, one customer and one supplier that the tests pick by id. Ui opens forms
 * non-modally, finds controls by name, and imitates user input by setting values and raising the
 * handlers a user action would. It also answers file dialogs from a timer and reads report
 * windows' tables as row,column:text strings. Tests that move Program to period 17 or another
 * office put the demo return back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Forms;
using Xunit;

namespace CylaVik.Tests
{
    /// <summary>
    /// The registers' test database (CYLAVIK_TEST_DB, default UPVAT_TEST), made once by the
    /// program's own clsDataBase.CreatDB, with the demo client (code 1, April 2009, return 0)
    /// active and one VAT commodity (12.5% + 1%) and one customer and supplier for it.
    /// </summary>
    public class RegistersDb
    {
        /// <summary>
        /// Read from the CYLAVIK_TEST_DB environment variable; when it is not set, UPVAT_TEST is
        /// used.
        /// </summary>
        public static readonly string Name = Environment.GetEnvironmentVariable("CYLAVIK_TEST_DB") ?? "UPVAT_TEST";
        /// <summary>
        /// Ids of the seeded commodity detail row (901), customer (901) and supplier (902). Tests
        /// use them to select the parties and commodity in combos and grid cells.
        /// </summary>
        public int CommID, CustID, SuppID;

        /// <summary>
        /// Runs once for the whole Registers collection. xUnit builds a collection fixture a single
        /// time and passes the same instance to each test class constructor in that collection.
        /// </summary>
        public RegistersDb()
        {
            TestDb.Init();
            // The code reads and writes dd/MM/yyyy dates through the machine's culture (Indian Windows).
            System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("en-GB");
            // DefaultThreadCurrentCulture only reaches threads that have not set their own
            // culture, so the thread building the fixture is set too. Without en-GB, dates such as
            // 20/04/2009 would be read the wrong way round.
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.DefaultThreadCurrentCulture;
            // Built only when absent; forms and tests read Program.Fm, for example its
            // tsClientName.
            if (Program.Fm == null) Program.Fm = new MDIMain();
            // The demo return must be current before anything below is read or written under
            // client 1.
            UseDemoReturn();
            DbConnection Con = new DbConnection();
            // Every listed table loses client 1's rows before seeding, so rows left by an earlier
            // run do not change the counts and group_concat lists asserted later.
            foreach (string t in new[] { "tblsalestatedetails", "tblinterstatedetails", "tblpurreg", "tblintpur", "tblcustomer", "tblcommoditydetails", "tblEntryTaxDetail", "tblRPEntryTax", "tblsuretymaster", "TblStateComExported", "tblvatcstpay", "tbltdsdeposited", "tblsaleretdet", "tbllistcredit", "tblformissued", "tblquantitative" })
                Con.Execute("delete from " + t + " where nCodeNo=1");
            CommID = 901;
            // Detail row 901 is a 2009 period 1 VAT sale commodity at 12.5% with additional rate
            // 1. It is tied to the smallest positive commodity master id. The tax asserts rest on
            // these rates: 1000 gives 125 tax plus 10 additional.
            Con.Execute("insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate) values (901,1,'2009',1,0,(select min(nRecID) from tblcommoditymaster where nRecID>0),12.5,'Sale','VAT','','','',1)");
            CustID = 901; SuppID = 902;
            // Both parties are in Uttar Pradesh and carry TINs that tests read back, for example
            // 09123456789 filled in by the credit note list for customer 901.
            Con.Execute("insert into tblcustomer (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values (901,1,'CUST','Ram Traders','09123456789','Individual','UTTAR PRADESH'),(902,1,'SUPP','Shyam Suppliers','09987654321','Individual','UTTAR PRADESH')");
        }

        /// <summary>
        /// Program keeps the current client, year, period, return and office in statics that
        /// outlive a test. This puts back client 1, 2009, period 1, return 0, office 0.
        /// </summary>
        public static void UseDemoReturn()
        {
            Program.nCodeNo = 1; Program.cFinYear = "2009"; Program.nPeriod = 1; Program.nReturnID = 0; Program.nOfficeID = 0;
        }

        /// <summary>
        /// Each helper builds its own DbConnection. Result gives the query's answer as text, which
        /// is why the asserts compare it with strings such as "0" or a group_concat list; it also
        /// runs the delete and insert statements.
        /// </summary>
        public static string Result(string sql) { return new DbConnection().ExecuteResult(sql); }
        public static string Result(string sql, params object[] Values) { return new DbConnection().ExecuteResult(sql, Values); }
        /// <summary>
        /// Returns the query's rows as a DataTable for asserts on single columns.
        /// </summary>
        public static DataTable Rows(string sql) { return new DbConnection().Execute(sql, "T"); }
    }

    /// <summary>
    /// Ties RegistersDb to the Registers collection name. xUnit does not run test classes of one
    /// collection in parallel, so they do not touch client 1's rows at the same time.
    /// </summary>
    [CollectionDefinition("Registers")]
    public class RegistersCollection : ICollectionFixture<RegistersDb> { }

    /// <summary>Drives forms the way a user would.</summary>
    public static class Ui
    {
        /// <summary>
        /// Runs act while the file dialog it opens (dialog, a field of the form) is answered with
        /// path, as a user choosing that file would.
        /// </summary>
        public static void ChoosingFile(FileDialog dialog, string path, Action act)
        {
            // The dialog opens in the file's folder, not in the one Mono remembers from an earlier run.
            dialog.InitialDirectory = System.IO.Path.GetDirectoryName(path);
            // A WinForms timer ticks on the UI thread. The modal file dialog's own message loop
            // keeps dispatching the ticks while act waits inside ShowDialog.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // form, fileNameComboBox and openSaveButton are non-public fields of Mono's
                // FileDialog. Until the form exists and is visible, a tick returns and the next
                // one tries again.
                Form f = (Form)typeof(FileDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                if (f == null || !f.Visible) return;
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
            };
            // Started before act, because act blocks until the dialog it opens is closed.
            t.Start();
            // The timer is stopped and disposed even when act throws, so it cannot answer a dialog
            // opened later.
            try { act(); }
            finally { t.Stop(); t.Dispose(); }
        }

        /// <summary>
        /// Reads a field, public or not, declared on o's runtime type; non-public fields of base
        /// classes are not found. A missing name gives a null FieldInfo and a
        /// NullReferenceException.
        /// </summary>
        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Types value into a grid cell and ends the edit, as the grid does for a user.</summary>
        public static void EditCell(Form f, string grid, int row, int col, object value)
        {
            DataGridView g = Get<DataGridView>(f, grid);
            // The begin handler is optional, as not every grid has one. The end handler below is
            // looked up the same way but must exist, or Invoke fails on null.
            MethodInfo begin = f.GetType().GetMethod(grid + "_CellBeginEdit", BindingFlags.Instance | BindingFlags.NonPublic);
            // The event args take column then row, the reverse of this method's parameters.
            if (begin != null) begin.Invoke(f, new object[] { g, new DataGridViewCellCancelEventArgs(col, row) });
            g[col, row].Value = value;
            // Calling the non-public CellEndEdit handler directly runs the form's checks and
            // recalculations for the new value without a real editing control.
            f.GetType().GetMethod(grid + "_CellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { g, new DataGridViewCellEventArgs(col, row) });
        }

        /// <summary>Runs act, which shows a report window; returns that window's document and closes it.</summary>
        public static string[] ShownReport(Action act, int table)
        {
            // Snapshot of the open windows, so the one window act adds can be found afterwards.
            // Single throws if act opened none or more than one.
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            act();
            Form shown = Application.OpenForms.Cast<Form>().Single(f => !before.Contains(f));
            try
            {
                // table is the id handed to Tables.GetItem. The report window must hold exactly
                // one TextControl.
                TXTextControl.Table t = shown.Controls.OfType<TXTextControl.TextControl>().Single().Tables.GetItem(table);
                List<string> cells = new List<string>();
                // row starts at 0, so the first cell, whose Row is 1, starts a new row.
                int row = 0, col = 0;
                foreach (TXTextControl.TableCell c in t.Cells)
                {
                    // Columns are counted by order within a row, not read from the cell. Two rows
                    // of two cells give 1,1:a 1,2:b 2,1:c 2,2:d.
                    if (c.Row != row) { row = c.Row; col = 0; }
                    cells.Add(row + "," + (++col) + ":" + c.Text);
                }
                return cells.ToArray();
            }
            finally
            {
                // The window is closed and disposed even if reading the table fails, so it does
                // not linger in OpenForms and break the next snapshot.
                shown.Close();
                shown.Dispose();
            }
        }

        // An .xls file with one sheet of the rows given, each cell as text (an import sheet as a user fills it).
        public static void WriteSheet(string file, string sheet, params string[][] rows)
        {
            // HSSFWorkbook writes the .xls workbook format the import dialogs are given.
            NPOI.HSSF.UserModel.HSSFWorkbook wb = new NPOI.HSSF.UserModel.HSSFWorkbook();
            NPOI.SS.UserModel.ISheet sh = wb.CreateSheet(sheet);
            for (int r = 0; r < rows.Length; r++)
            {
                // rows[r] becomes sheet row r, so rows[0] is the header row the imports read
                // column names from.
                NPOI.SS.UserModel.IRow row = sh.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            // File.Create replaces a file left at the same path by an earlier run.
            using (FileStream fs = File.Create(file)) wb.Write(fs);
        }

        public static T Open<T>(T f) where T : Form
        {
            // Show is non-modal so the test keeps control. DoEvents lets Load and the messages
            // queued by showing run before the form is used.
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Opens the form of CYLAVIK.Forms with that class name.</summary>
        public static Form Open(string form)
        {
            // Looks the name up in the assembly holding the forms. An unknown name gives a null
            // type, and Activator.CreateInstance throws on it.
            return Open((Form)Activator.CreateInstance(typeof(FrmDetailOfSaleWithinState).Assembly.GetType("CYLAVIK.Forms." + form)));
        }

        public static Control Find(Control root, string name)
        {
            // Searches the whole control tree under root; Single fails when the name is missing or
            // used twice.
            return root.Controls.Find(name, true).Single();
        }

        public static T Get<T>(Form f, string name) where T : Control
        {
            return (T)Find(f, name);
        }

        public static void Click(Form f, string name)
        {
            // DoEvents after the click lets messages posted by the click handler be handled before
            // the test reads the results.
            Get<Button>(f, name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Sets a box's text and leaves it, as tabbing out of it does.</summary>
        public static void Type(Form f, string name, string text)
        {
            Control c = Find(f, name);
            c.Text = text;
            // OnLeave is protected, so reflection raises the Leave event that the forms' handlers
            // use to compute amounts and check values. No Validating event is raised.
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }
    }

    [Collection("Registers")]
    public class RegistersTests
    {
        private readonly RegistersDb Db;
        public RegistersTests(RegistersDb db)
        {
            Db = db;
            RegistersDb.UseDemoReturn();
            // Set again for the thread running this test, which need not be the one that built the
            // fixture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
        }

        [Fact]
        public void LocalSaleRegister_InvoiceSavedEditedAndDeleted()
        {
            // Result also runs statements that return nothing; this clears client 1's local sales.
            RegistersDb.Result("delete from tblsalestatedetails where nCodeNo=1");
            using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbNameofCommodity").SelectedValue = Db.CommID;
                Ui.Get<ComboBox>(fm, "CmbNamePurchaser").SelectedValue = Db.CustID;
                Ui.Type(fm, "TxtInvoiceNo", "S-1");
                Ui.Type(fm, "TxtInvoiceDate", "15/04/2009");
                // Leaving the gross box works out 12.5% of 1000, so the tax box shows 125.
                Ui.Type(fm, "TxtGrossAmt", "1000");
                Assert.Equal("125", Ui.Get<Control>(fm, "TxtTaxAmount").Text);
                // With an entry filled, this click stores it. The row must carry the invoice
                // number, taxable amount 1000 and customer 901.
                Ui.Click(fm, "CmdNew");
                DataTable dt = RegistersDb.Rows("select * from tblsalestatedetails where nCodeNo=1");
                Assert.Single(dt.Rows);
                Assert.Equal("S-1", dt.Rows[0]["cInvoiceNo"]);
                Assert.Equal(1000.0, Convert.ToDouble(dt.Rows[0]["nTaxableAmt"]));
                Assert.Equal(Db.CustID, Convert.ToInt32(dt.Rows[0]["nCustomerID"]));

                // The register shows the invoice and the total row; edit the invoice.
                DataGridView grd = Ui.Get<DataGridView>(fm, "GrdPurFromDealer");
                Assert.Equal(2, grd.Rows.Count);
                // The first CmdEdit opens the invoice for editing and the second stores the
                // change, so the new gross 2000 becomes taxable amount 2000.
                Ui.Click(fm, "CmdEdit");
                Ui.Type(fm, "TxtGrossAmt", "2000");
                Ui.Click(fm, "CmdEdit");
                Assert.Equal("2000", RegistersDb.Result("select nTaxableAmt from tblsalestatedetails where nCodeNo=1"));

                // Edit mode again, then Delete answered Yes must leave no rows for client 1.
                Ui.Click(fm, "CmdEdit");
                TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdDelete"), DialogResult.Yes);
                Assert.Equal("0", RegistersDb.Result("select count(*) from tblsalestatedetails where nCodeNo=1"));
            }
        }

        [Fact]
        public void InterstateSaleRegister_MissingRateStopsTheSave_ThenTheInvoiceIsSaved()
        {
            RegistersDb.Result("delete from tblinterstatedetails where nCodeNo=1");
            using (FrmDetailOfInterstateSale fm = Ui.Open(new FrmDetailOfInterstateSale()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbNameOfCommodity").SelectedValue = Db.CommID;
                Ui.Get<ComboBox>(fm, "CmbNamePurchaser").SelectedValue = Db.CustID;
                Ui.Get<ComboBox>(fm, "CmbTypeGood").Text = "VAT";
                Ui.Get<ComboBox>(fm, "CmbTypeofSale").Text = "Sales Against C Form";
                Ui.Type(fm, "TxtTaxInvoiceNO", "I-1");
                Ui.Type(fm, "TxtInvoiceDate", "20/04/2009");
                Ui.Type(fm, "TxtGrossAmt", "1000");
                // SelectedIndex -1 clears the rate, so the save has to stop on it and the table
                // stays empty.
                Ui.Get<ComboBox>(fm, "CmbRate").SelectedIndex = -1;
                List<string> shown = TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdNew"));
                Assert.Contains(shown, m => m.Contains("Please Select Rate"));
                Assert.Equal("0", RegistersDb.Result("select count(*) from tblinterstatedetails where nCodeNo=1"));

                Ui.Get<ComboBox>(fm, "CmbWTaxIncluded").Text = "NO";
                // With tax not included, 4% of 1000 gives 40 CST collected. The saved row keeps
                // rate 4, gross 1000 and CST 40.
                Ui.Get<ComboBox>(fm, "CmbRate").SelectedValue = "4%";
                Assert.Equal("40", Ui.Get<Control>(fm, "TxtCstCollected").Text);
                Ui.Click(fm, "CmdNew");
                DataTable dt = RegistersDb.Rows("select * from tblinterstatedetails where nCodeNo=1");
                Assert.Single(dt.Rows);
                Assert.Equal(4.0, Convert.ToDouble(dt.Rows[0]["nRate"]));
                Assert.Equal(1000.0, Convert.ToDouble(dt.Rows[0]["nGAmount"]));
                Assert.Equal(40.0, Convert.ToDouble(dt.Rows[0]["nCSTCollected"]));
            }
        }

        [Fact]
        public void LocalPurchaseRegister_InvoiceSaved()
        {
            RegistersDb.Result("delete from tblpurreg where nCodeNo=1");
            using (FrmPurchaseFromRegUnRegDealer fm = Ui.Open(new FrmPurchaseFromRegUnRegDealer()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbNameCommodity").SelectedValue = Db.CommID;
                Ui.Get<ComboBox>(fm, "CmbNameofSeller").SelectedValue = Db.SuppID;
                Ui.Type(fm, "TxtInvoiceNO", "P-1");
                Ui.Type(fm, "TxtInvoiceDate", "10/04/2009");
                Ui.Type(fm, "TxtTaxableAmt", "1000");
                // 12.5% of 1000 is 125, and the seeded additional 1% adds 10, giving a total tax
                // of 135.
                Assert.Equal("125", Ui.Get<Control>(fm, "TxtTaxAmount").Text);
                Assert.Equal("135", Ui.Get<Control>(fm, "TxtTotalTax").Text);
                Ui.Click(fm, "CmdNew");
                DataTable dt = RegistersDb.Rows("select * from tblpurreg where nCodeNo=1");
                Assert.Single(dt.Rows);
                Assert.Equal("P-1", dt.Rows[0]["cInvoiceNo"]);
                // The rate stored is the commodity's 12.5, not typed anywhere in the form.
                Assert.Equal(12.5, Convert.ToDouble(dt.Rows[0]["nRate"]));
                Assert.Equal(1000.0, Convert.ToDouble(dt.Rows[0]["nTaxableAmt"]));
            }
        }

        [Fact]
        public void LocalPurchaseRegister_ANonRegisteredPurchaseWithANewUnitIsSavedAndUpdatedAsSuch()
        {
            RegistersDb.Result("delete from tblpurreg where nCodeNo=1");
            RegistersDb.Result("delete from tbllistfill where cType='Units' and cName='Crates'");
            // A purchase of another client keeps the register's next id apart from the new unit's id.
            RegistersDb.Result("delete from tblpurreg where nCodeNo=9 and nRecID=990");
            // Row 990 belongs to client 9, so it is not cleared by client 1's delete and stays in
            // the register while the test runs.
            RegistersDb.Result("insert into tblpurreg (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cInvoiceNo) values (990,9,'2009',1,0,0,0,'X-1')");
            // IFNULL(MAX(nRecID)+1,1) gives 1 on an empty table. With row 990 present it gives at
            // least 991, the id the new purchase must get.
            string id = RegistersDb.Result("Select IFNULL(MAX(nRecID)+1,1) From tblpurreg");
            using (FrmPurchaseFromRegUnRegDealer fm = Ui.Open(new FrmPurchaseFromRegUnRegDealer()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbNameCommodity").SelectedValue = Db.CommID;
                Ui.Get<ComboBox>(fm, "CmbNameofSeller").SelectedValue = Db.SuppID;
                Ui.Get<ComboBox>(fm, "CmbTypeofDealer").Text = "Non Registered";
                // Crates was deleted from the units list above, so typing it makes a new unit on
                // save.
                Ui.Get<ComboBox>(fm, "CmbUnits").Text = "Crates";
                Ui.Type(fm, "TxtInvoiceNO", "N-1");
                Ui.Type(fm, "TxtInvoiceDate", "10/04/2009");
                Ui.Type(fm, "TxtTaxableAmt", "1000");
                Ui.Click(fm, "CmdNew");
                // The purchase takes the register's next id, not the id the new unit got.
                Assert.Equal(id, RegistersDb.Result("select nRecID from tblpurreg where nCodeNo=1 and cInvoiceNo='N-1'"));
                // Opening the saved row for edit must show Non Registered. The second CmdEdit
                // stores it again, and cDealerType must still read Non Registered.
                Ui.Click(fm, "CmdEdit");
                Assert.Equal("Non Registered", Ui.Get<ComboBox>(fm, "CmbTypeofDealer").Text);
                Ui.Click(fm, "CmdEdit");
            }
            Assert.Equal("Non Registered", RegistersDb.Result("select cDealerType from tblpurreg where nCodeNo=1 and cInvoiceNo='N-1'"));
            // The client 9 row is removed so it does not affect later id counts.
            RegistersDb.Result("delete from tblpurreg where nCodeNo=9 and nRecID=990");
        }

        [Fact]
        public void InterstatePurchaseRegister_InvoiceSavedWithItsStateOfMovement()
        {
            RegistersDb.Result("delete from tblintpur where nCodeNo=1");
            using (FrmDetailOfInterstatePurchase fm = Ui.Open(new FrmDetailOfInterstatePurchase()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbNameOfCommodity").SelectedValue = Db.CommID;
                Ui.Get<ComboBox>(fm, "CmbNameSeller").SelectedValue = Db.SuppID;
                Ui.Get<ComboBox>(fm, "CmbSaleType").Text = "In The Course Of Interstate Trade Or Commerce";
                Ui.Get<ComboBox>(fm, "CmbRateofTax").SelectedValue = "4%";
                Ui.Get<ComboBox>(fm, "CmbFName").SelectedItem = "Form E1";
                Ui.Type(fm, "TxtInvoiceNo", "IP-1");
                Ui.Type(fm, "TxtInvoiceDate", "12/04/2009");
                Ui.Type(fm, "TxtTaxableAmt", "500");
                // 4% of 500 taxable gives 20.
                Assert.Equal("20", Ui.Get<Control>(fm, "TxtTaxAmt").Text);

                // The state the goods moved from, kept by its own form and linked to the invoice.
                Timer t = new Timer { Interval = 200 };
                // The click on CmdStateFromW below waits on the state form, so the user's part is
                // done from this tick. The timer stops first so it acts only once.
                t.Tick += (s, e) =>
                {
                    FrmStateFromMovementofGoodsComExP st = Application.OpenForms.OfType<FrmStateFromMovementofGoodsComExP>().FirstOrDefault();
                    if (st == null) return;
                    t.Stop();
                    Ui.Get<ComboBox>(st, "CmbState").Text = "DELHI";
                    Ui.Click(st, "CmdSave");
                };
                t.Start();
                // Returns after the state form's save; by then TxtStateFromW must read DELHI.
                Ui.Click(fm, "CmdStateFromW");
                t.Dispose();
                Assert.Equal("DELHI", Ui.Get<Control>(fm, "TxtStateFromW").Text);

                Ui.Click(fm, "CmdNew");
                DataTable dt = RegistersDb.Rows("select * from tblintpur where nCodeNo=1");
                Assert.Single(dt.Rows);
                Assert.Equal(500.0, Convert.ToDouble(dt.Rows[0]["nTaxableAmt"]));
                Assert.Equal("Form E1", dt.Rows[0]["cFormType"]);
                // cRecoIDFrom holds the nRecID of the TblStateComExported row the state form
                // saved.
                Assert.Equal("DELHI", RegistersDb.Result("select cState from TblStateComExported where nRecID=?", dt.Rows[0]["cRecoIDFrom"]));
            }
        }

        [Fact]
        public void LocalPurchaseRegister_BusyImportTakesARowWithABlankTaxAndAddsAnUnknownCommodity()
        {
            RegistersDb.Result("delete from tblpurreg where nCodeNo=1");
            RegistersDb.Result("delete from tblcommoditymaster where cName='No Such Goods'");
            // The Busy sheet's columns: the purchase, tax and additional tax of each rate.
            string[] cols = ("Name of Commodity|Type of Goods|Type of Dealer|Type of Purchase|VAT Goods Used|Name of Seller|TIN of Selling Dealer|Tax Invoice Number|Invoice Date|Date of Purchase of Capital  Goods|Measure/Quantity/Weight|Units|Certificate Number of From V|Purchase Order Number|Purchase Order Date|" +
                "Pur 1%|Pur (1 + #5)|Pur (1 + 1)|Pur 4%|Pur (4+#5)|Pur (4+1)|Pur 12#50%|Pur (12#50+#5)|Pur (12#50+1)|Pur 20%|Pur (20+#5)|Pur (20 +1)|Pur 21%|Pur (21 +#5)|Pur (21+1)|Pur 32#50%|Pur (32#50+#5)|Pur 32#50+1|" +
                "Tax 1%|Tax 1%1|Tax 1%2|Tax 4%|Tax 4%1|Tax 4%2|Tax 12#50%|Tax 12#50%1|Tax 12#50%2|Tax 20%|Tax 20%1|Tax 20%2|Tax 21%|Tax 21%1|Tax 21%2|Tax 32#50%|Tax 32#50%1|Tax 32#50%2|" +
                "Additional Tax #5%|Additional Tax #5%1|Additional Tax #5%2|Additional Tax #5%3|Additional Tax #5%4|Additional Tax #5%5|Additional Tax 1%|Additional Tax 1%1|Additional Tax 1%2|Additional Tax 1%3|Additional Tax 1%4|Additional Tax 1%5").Split('|');
            // A purchase at 1% + 1% whose 1% tax cell is left blank.
            Func<string, string, string[]> row = (commodity, invoice) => cols.Select(c => new Dictionary<string, string> {
                { "Name of Commodity", commodity }, { "Type of Goods", "VAT" }, { "Name of Seller", "Gopal Stores" }, { "Tax Invoice Number", invoice },
                { "Invoice Date", "26/04/2009" }, { "Pur (1 + 1)", "1000" }, { "Additional Tax 1%", "10" }, { "Certificate Number of From V", "UP/C-0123" } }.TryGetValue(c, out string v) ? v : "").ToArray();
            // Three rows differ only in commodity and invoice. No Such Goods was deleted from the
            // commodity master above, so its row must bring the commodity in.
            string file = Path.Combine(Path.GetTempPath(), "registers-busy-purchase.xls");
            // The header row is cols itself. Each data row fills only the columns the dictionary
            // names and leaves the rest blank.
            Ui.WriteSheet(file, "Purchase Within State", cols, row("No Such Goods", "B-0"), row("Cement", "B-1"), row("Sugar", "B-2"));
            using (FrmPurchaseFromRegUnRegDealer fm = Ui.Open(new FrmPurchaseFromRegUnRegDealer()))
            {
                // The form's openFileDialog1 is answered with file while CmdBusyImport runs, and
                // every message box is answered and collected.
                List<string> shown = TestDb.AnswerMessageBoxes(() => Ui.ChoosingFile(Ui.Field<OpenFileDialog>(fm, "openFileDialog1"), file, () => Ui.Click(fm, "CmdBusyImport")));
                Assert.Contains(shown, m => m.Contains("3 Record Import Successfully"));
            }
            // All three rows come in with taxable 1000 and tax paid 10 from the additional tax
            // cell, the 1% tax cell being blank. Each reaches its commodity master name through a
            // detail row, No Such Goods included.
            Assert.Equal("B-0|1000|10|No Such Goods,B-1|1000|10|Cement,B-2|1000|10|Sugar", RegistersDb.Result("select group_concat(concat(cInvoiceNo,'|',nTaxableAmt,'|',nTaxPaid,'|',m.cName) order by cInvoiceNo) from tblpurreg p " +
                "join tblcommoditydetails d on d.nRecID=p.nCommID join tblcommoditymaster m on m.nRecID=d.cCommID where p.nCodeNo=1"));
            // The certificate number is stored as written on every imported row.
            Assert.Equal("UP/C-0123", RegistersDb.Result("select group_concat(distinct cCertificateNo) from tblpurreg where nCodeNo=1"));
        }

        [Fact]
        public void LocalSaleRegister_ImportsTheRowsOfTheReturnPeriodFromAnExcelSheet()
        {
            RegistersDb.Result("delete from tblsalestatedetails where nCodeNo=1");
            string file = Path.Combine(Path.GetTempPath(), "registers-sale.xls");
            string[] cols = { "Name of Commodity", "HSN Code", "Type of Goods", "Type of Dealer", "Name of Purchaser", "TIN of Purchaser", "Building Name", "Building No", "Street", "Area", "City", "PINCode", "District", "Tax Invoice Number", "Invoice Date", "Measure/Quantity/Weight", "Units", "Gross Amount", "Any Other Reduction", "Taxable Amount", "Rate of Tax", "Additional Rate of Tax", "Total Tax", "Type of Sale", "Certificate Number" };
            Ui.WriteSheet(file, "Sale Within state",
                cols,
                new[] { "Bricks", "6901", "VAT", "Registered", "Gopal Stores", "09111111111", "", "", "", "", "Agra", "", "", "B-1", "25/04/2009", "10", "Nos.", "2000", "0", "2000", "5", "0", "100", "Sales Own A/C", "UP/C-0123" },
                new[] { "Bricks", "6901", "VAT", "Registered", "Gopal Stores", "09111111111", "", "", "", "", "Agra", "", "", "B-2", "25/06/2009", "10", "Nos.", "3000", "0", "3000", "5", "0", "150", "Sales Own A/C", "" },
                new[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" });

            using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
            {
                // Three data rows: B-1 dated April, B-2 dated June and an all-blank row; only B-1
                // may be counted.
                List<string> shown = TestDb.AnswerMessageBoxes(() => Ui.ChoosingFile(Ui.Field<OpenFileDialog>(fm, "openFileDialog1"), file, () => Ui.Click(fm, "cmdImport")));
                Assert.Contains(shown, m => m.Contains("1 Record Import Successfully"));
            }
            // The June invoice is outside the return period (April 2009) and is left out.
            DataTable dt = RegistersDb.Rows("select S.*, C.cName from tblsalestatedetails S join tblcustomer C on C.nRecID=S.nCustomerID where S.nCodeNo=1");
            Assert.Single(dt.Rows);
            Assert.Equal("B-1", dt.Rows[0]["cInvoiceNo"]);
            // Gopal Stores is not among the seeded parties, yet the join needs a tblcustomer row
            // for the saved nCustomerID.
            Assert.Equal("Gopal Stores", dt.Rows[0]["cName"]);
            Assert.Equal(2000.0, Convert.ToDouble(dt.Rows[0]["nTaxableAmt"]));
            // The certificate number of the sheet is kept on the saved row.
            Assert.Equal("UP/C-0123", dt.Rows[0]["cCertificateNo"]);
        }

        [Fact]
        public void LocalSaleRegister_ABackslashInTheExcelSheetIsKept()
        {
            RegistersDb.Result("delete from tblsalestatedetails where nCodeNo=1");
            string file = Path.Combine(Path.GetTempPath(), "registers-sale-backslash.xls");
            string[] cols = { "Name of Commodity", "HSN Code", "Type of Goods", "Type of Dealer", "Name of Purchaser", "TIN of Purchaser", "Building Name", "Building No", "Street", "Area", "City", "PINCode", "District", "Tax Invoice Number", "Invoice Date", "Measure/Quantity/Weight", "Units", "Gross Amount", "Any Other Reduction", "Taxable Amount", "Rate of Tax", "Additional Rate of Tax", "Total Tax", "Type of Sale", "Certificate Number" };
            // The verbatim string puts a real backslash in the invoice cell.
            Ui.WriteSheet(file, "Sale Within state", cols,
                new[] { "Bricks", "6901", "VAT", "Registered", "Gopal Stores", "09111111111", "", "", "", "", "Agra", "", "", @"B\12", "25/04/2009", "10", "Nos.", "2000", "0", "2000", "5", "0", "100", "Sales Own A/C", "" });
            using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
                TestDb.AnswerMessageBoxes(() => Ui.ChoosingFile(Ui.Field<OpenFileDialog>(fm, "openFileDialog1"), file, () => Ui.Click(fm, "cmdImport")));
            // The backslash must come back unchanged in cInvoiceNo.
            Assert.Equal(@"B\12", RegistersDb.Result("select group_concat(cInvoiceNo) from tblsalestatedetails where nCodeNo=1"));
        }

        [Theory]
        [InlineData("FrmDetailOfSaleWithinState", "Local sales(Busy).xls", "tblsalestatedetails", "Gross Sales(1%) Amount", "Sale (4+1)", "Tax 4%1")]
        [InlineData("FrmDetailOfInterstateSale", "interstate sales(Busy).xls", "tblinterstatedetails", "sale 1%", "sale 4%", "Tax 4%")]
        [InlineData("FrmPurchaseFromRegUnRegDealer", "Local Purchase(Busy).xls", "tblpurreg", "Pur 4%", "Pur 1%", "Tax 1%")]
        public void RegisterBusyImport_OverwritingKeepsTheOldInvoicesWhenALaterRowFails(string form, string template, string table, string firstSale, string laterSale, string missing)
        {
            RegistersDb.Result("delete from " + table + " where nCodeNo=1");
            // An invoice OLD-1 with the seeded commodity, which an import that overwrites the
            // register would replace.
            RegistersDb.Result("insert into " + table + " (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cInvoiceNo,cInvoiceDate) values (990,1,'2009',1,0,0,?,'OLD-1','05/04/2009')", Db.CommID);
            // Busy's own sheet, less a column that only the later row's rate reads.
            NPOI.SS.UserModel.ISheet busy;
            // The template sheet in the data folder gives the real column headers and sheet name
            // of each register's Busy import.
            using (FileStream fs = File.OpenRead(Path.Combine(TestDb.DataPath, "Excel", template)))
                busy = new NPOI.HSSF.UserModel.HSSFWorkbook(fs).GetSheetAt(0);
            // Headers are trimmed, because the row builder below matches them by their exact text.
            string[] cols = busy.GetRow(0).Cells.Select(c => c.StringCellValue.Trim()).Where(c => c != missing).ToArray();
            Func<string, string, string[]> row = (sale, invoice) => cols.Select(c => new Dictionary<string, string> {
                { "Name of Commodity", "Tiles" }, { "Type of Goods", "VAT" }, { "Name of Purchaser", "Gopal Stores" }, { "Name of Seller", "Gopal Stores" }, { "Tax Invoice Number", invoice },
                { "Invoice Date", "26/04/2009" }, { sale, "1000" }, { "Certificate Number", "UP/C-0123" }, { "Certificate Number of Form 21", "UP/C-0123" }, { "Certificate Number of From V", "UP/C-0123" } }.TryGetValue(c, out string v) ? v : "").ToArray();
            string file = Path.Combine(Path.GetTempPath(), "registers-busy-" + table + ".xls");
            // N-1 fills the firstSale column and N-2 the laterSale column; only N-2 needs the
            // dropped column.
            Ui.WriteSheet(file, busy.SheetName, cols, row(firstSale, "N-1"), row(laterSale, "N-2"));
            using (Form fm = Ui.Open(form))
            {
                List<string> shown = TestDb.AnswerMessageBoxes(() => Ui.ChoosingFile(Ui.Field<OpenFileDialog>(fm, "openFileDialog1"), file, () => Ui.Click(fm, "CmdBusyImport")));
                // The message of the failed row names the column it could not find.
                Assert.Contains(shown, m => m.Contains(missing));
            }
            // OLD-1 is still the only invoice: N-1, read before the failing row, was not kept
            // either.
            Assert.Equal("OLD-1", RegistersDb.Result("select group_concat(cInvoiceNo) from " + table + " where nCodeNo=1"));
            // The first row alone imports, with its certificate number as written.
            Ui.WriteSheet(file, busy.SheetName, cols, row(firstSale, "N-1"));
            using (Form fm = Ui.Open(form))
                TestDb.AnswerMessageBoxes(() => Ui.ChoosingFile(Ui.Field<OpenFileDialog>(fm, "openFileDialog1"), file, () => Ui.Click(fm, "CmdBusyImport")));
            // A clean import does overwrite: OLD-1 is gone and only N-1 remains, with certificate
            // UP/C-0123.
            Assert.Equal("N-1|UP/C-0123", RegistersDb.Result("select group_concat(concat(cInvoiceNo,'|',cCertificateNo)) from " + table + " where nCodeNo=1"));
        }

        // Overwriting from a sheet without the parties' addresses: the known party's row is taken, the new one's fails.
        [Theory]
        [InlineData("FrmDetailOfSaleWithinState", "cmdImport", "Sale Within state", "tblsalestatedetails", "Ram Traders", "09123456789", "Name of Commodity|HSN Code|Type of Goods|Type of Dealer|Name of Purchaser|TIN of Purchaser|Tax Invoice Number|Invoice Date|Measure/Quantity/Weight|Units|Gross Amount|Any Other Reduction|Taxable Amount|Rate of Tax|Additional Rate of Tax|Total Tax|Type of Sale|Certificate Number")]
        [InlineData("FrmDetailOfInterstateSale", "cmdImport", "Interstate Sale", "tblinterstatedetails", "Ram Traders", "09123456789", "Name of Commodity|HSN Code|Type of Goods|Type of Dealer|Type of Sale|Name of Purchaser|TIN of Purchaser|Tax Invoice Number|Invoice Date|Measure/Quantity/Weight|Units|Print No of Form|Gross Amount|Non Taxable Charges|Rate of Tax|Tax Amount|Certificate Number of Form 21|S NO C Form")]
        [InlineData("FrmPurchaseFromRegUnRegDealer", "cmdimport", "Purchase Within State", "tblpurreg", "Shyam Suppliers", "09987654321", "Name of Commodity|HSN Code|Type of Goods|Type of Dealer|Type of Purchase|VAT Goods Used|Name of Seller|TIN of Selling Dealer|Tax Invoice Number|Invoice Date|Date of Purchase of Capital Goods|Measure/Quantity/Weight|Units|Taxable Amount|Rate of Tax|Additional Rate of Tax|Tax Paid|Certificate Number of From V|Purchase Order Number|Purchase Order Date")]
        [InlineData("FrmDetailOfInterstatePurchase", "cmdimport", "Interstate Purchase", "tblintpur", "Shyam Suppliers", "09987654321", "Name of Commodity|HSN Code|Type of Goods|Type of Purchase|Name of Seller|TIN of Selling Dealer|Tax Invoice No|Invoice Date|Measure/Quantity/Weight|Units|Taxable Amount|Rate of Tax|Form Name|Certificate Number|Serial Number of Form 38|Purpose|Purchase Order Number|Purchase Order Date|Order No of Foreign Buyer|Order Date of Foreign Buyer|Name of The Airport,Seaport,Land Custom|Name of Airline/Ship/Railway|Transportation Document No|Transportation Document Date|Date of Goods Received if Purchase Ag# F Form")]
        public void Register_OverwritingFromItsExcelSheetKeepsTheOldInvoicesWhenALaterRowFails(string form, string button, string sheet, string table, string party, string tin, string columns)
        {
            RegistersDb.Result("delete from " + table + " where nCodeNo=1");
            // Hari Stores must be absent, so the second row's party is new to the register.
            RegistersDb.Result("delete from tblcustomer where nCodeNo=1 and cName='Hari Stores'");
            RegistersDb.Result("insert into " + table + " (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cInvoiceNo,cInvoiceDate) values (990,1,'2009',1,0,0,?,'OLD-1','05/04/2009')", Db.CommID);
            string[] cols = columns.Split('|');
            // The address columns are absent from every column list of this theory.
            Func<string, string, string, string[]> row = (name, number, invoice) => cols.Select(c => new Dictionary<string, string> {
                { "Name of Commodity", "Tiles" }, { "Type of Goods", "VAT" }, { "Name of Purchaser", name }, { "Name of Seller", name }, { "TIN of Purchaser", number }, { "TIN of Selling Dealer", number },
                { "Tax Invoice Number", invoice }, { "Tax Invoice No", invoice }, { "Invoice Date", "26/04/2009" }, { "Gross Amount", "2000" }, { "Taxable Amount", "2000" }, { "Rate of Tax", "5" } }.TryGetValue(c, out string v) ? v : "").ToArray();
            string file = Path.Combine(Path.GetTempPath(), "registers-overwrite-" + table + ".xls");
            // The first row carries the seeded party with its TIN; the second a new party whose
            // details would need those address columns.
            Ui.WriteSheet(file, sheet, cols, row(party, tin, "N-1"), row("Hari Stores", "09333333333", "N-2"));
            // The main window's client name is set first so the test can check that the import
            // leaves it alone.
            Program.Fm.tsClientName.Text = "Client 1";
            using (Form fm = Ui.Open(form))
            {
                List<string> shown = TestDb.AnswerMessageBoxes(() => Ui.ChoosingFile(Ui.Field<OpenFileDialog>(fm, "openFileDialog1"), file, () => Ui.Click(fm, button)));
                // The failing row's message names Building Name, a column the sheet lacks.
                Assert.Contains(shown, m => m.Contains("Building Name"));
            }
            // OLD-1 is kept, and N-1 of the known party is not stored on its own.
            Assert.Equal("OLD-1", RegistersDb.Result("select group_concat(cInvoiceNo) from " + table + " where nCodeNo=1"));
            Assert.Equal("Client 1", Program.Fm.tsClientName.Text);
        }

        [Theory]
        [InlineData("VAT")]
        [InlineData("CST")]
        public void Challan_SavedWithTheInterestOfALatePayment(string payType)
        {
            RegistersDb.Result("delete from tblvatcstpay where nCodeNo=1");
            // vPayType is a static read by the form, so it is set before the form is built; the
            // same steps run for VAT and CST.
            FrmVATCSTPaymentDetail.vPayType = payType;
            using (FrmVATCSTPaymentDetail fm = Ui.Open(new FrmVATCSTPaymentDetail()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbTaxLiability").SelectedIndex = 0;
                Ui.Get<ComboBox>(fm, "CmbSltPeriod").SelectedValue = 1;
                Ui.Type(fm, "CmbSltPeriod", "April");
                // Choosing April and leaving the period box gives the due date 20/05/2009.
                Assert.Equal("20/05/2009", Ui.Get<Control>(fm, "TxtDueDate").Text);
                Ui.Get<ComboBox>(fm, "CmbBankName").Text = "State Bank of India";
                Ui.Type(fm, "TxtChallanNo", "V-1");
                Ui.Type(fm, "TxtPayDate", "30/05/2009");
                Ui.Type(fm, "TxtAmtOfCST", "1000");
                Ui.Click(fm, "CmdAuto");
                // CmdAuto works out the interest for payment on 30/05/2009: 1000 × 15% × 10 days ÷
                // 365 = 4.1096, shown as 4.11, and 1004.11 in all.
                Assert.Equal("4.11", Ui.Get<Control>(fm, "TxtIntrestAmt").Text);
                Assert.Equal("1004.11", Ui.Get<Control>(fm, "TxtTotal").Text);
                Ui.Click(fm, "CmdNew");
            }
            DataTable dt = RegistersDb.Rows("select * from tblvatcstpay where nCodeNo=1");
            Assert.Single(dt.Rows);
            // cType keeps the pay type the form was opened with.
            Assert.Equal(payType, dt.Rows[0]["cType"]);
            Assert.Equal(4.11, Convert.ToDouble(dt.Rows[0]["nIntAmount"]));
            Assert.Equal(1000.0, Convert.ToDouble(dt.Rows[0]["nCSTVATAmt"]));
        }

        [Fact]
        public void TDSDeposited_ChallanSaved()
        {
            RegistersDb.Result("delete from tbltdsdeposited where nCodeNo=1");
            using (FrmWCTDSDetail fm = Ui.Open(new FrmWCTDSDetail()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbQuarter").SelectedIndex = 0;
                Ui.Get<ComboBox>(fm, "CmbMonth").SelectedValue = 1;
                Ui.Type(fm, "TxtTDSAmt", "100");
                Ui.Type(fm, "TxtInterest", "5");
                // The total is the TDS amount plus the interest: 100 + 5.
                Assert.Equal("105", Ui.Get<Control>(fm, "TxtTotal").Text);
                Ui.Type(fm, "TxtChallanNo", "T-1");
                Ui.Type(fm, "TxtPayDate", "07/05/2009");
                // The save must report success before the row is read back.
                List<string> shown = TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdNew"));
                Assert.Contains(shown, m => m.Contains("Record Saved Successfully"));
            }
            DataTable dt = RegistersDb.Rows("select * from tbltdsdeposited where nCodeNo=1");
            Assert.Single(dt.Rows);
            Assert.Equal("T-1", dt.Rows[0]["cChallanNo"]);
            Assert.Equal(100.0, Convert.ToDouble(dt.Rows[0]["nTDSAmt"]));
            Assert.Equal(5.0, Convert.ToDouble(dt.Rows[0]["nIntAmt"]));
        }

        [Fact]
        public void TDSDeposited_InterestClearedToZero_TotalFollows()
        {
            using (FrmWCTDSDetail fm = Ui.Open(new FrmWCTDSDetail()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Type(fm, "TxtInterest", "5");
                Ui.Type(fm, "TxtInterest", "0");
                // With no TDS amount typed, clearing the interest to 0 must bring the total back
                // to 0 rather than keep 5.
                Assert.Equal("0", Ui.Get<Control>(fm, "TxtTotal").Text);
            }
        }

        // Overwriting with a sheet whose row can't be stored (here: no Interest column) keeps the old challans.
        [Fact]
        public void TDSDeposited_ImportThatFails_KeepsTheExistingChallans()
        {
            RegistersDb.Result("delete from tbltdsdeposited where nCodeNo=1");
            // Challan T-OLD stands for what an overwrite would replace.
            RegistersDb.Result("insert into tbltdsdeposited (nRecID,nCodeno,nFinYear,nPeriod,nReturnID,nMonthId,cDueDate,nTDSAmt,nIntAmt,cPayDate,cChallanNo,cDepBank,cChequeNo,cDrwnBank,cBranchName) values (951,1,2009,0,0,1,'',100,0,'07/05/2009','T-OLD','',0,'','')");
            string file = Path.Combine(Path.GetTempPath(), "registers-tds-deposited.xls");
            // The sheet lists month, amount, dates and bank columns but no Interest column.
            Ui.WriteSheet(file, "TDS Deposited(Challan Details)", new[] { "Month*", "TDS Amount", "Date of payment", "Challan Number*", "Deposit bank Name", "Cheque No", "Bank Name(Drawn On)", "Branch" },
                new[] { "May", "200", "07/06/2009", "T-NEW", "", "", "", "" });
            using (FrmWCTDSDetail fm = Ui.Open(new FrmWCTDSDetail()))
                TestDb.AnswerMessageBoxes(() => Ui.ChoosingFile(Ui.Field<OpenFileDialog>(fm, "openFileDialog1"), file, () => Ui.Click(fm, "CmdImportExcel")));
            // After the failed import T-OLD is still the only challan of client 1.
            Assert.Equal("T-OLD", RegistersDb.Result("select group_concat(cChallanNo) from tbltdsdeposited where nCodeNo=1"));
        }

        [Fact]
        public void AnnexureA_ImportOfTwoContractsOfOneContractor_LinksEachRowToItsContract()
        {
            RegistersDb.Result("delete from tblannexa where nCodeNo=1");
            RegistersDb.Result("delete from tblworkscontaward where nCodeNo=1 and cContCode='GB1'");
            // GB1's contractor and contract rows are removed, so the contracts seen after the
            // import come from this sheet.
            RegistersDb.Result("delete from tblcontractormaster where nCodeNo=1 and cConCode='GB1'");
            string file = Path.Combine(Path.GetTempPath(), "registers-annexure-a.xls");
            string[] cols = { "Contractor ID*", "Name Of Contractor*", "Works Contract Ref No*", "Month*", "Contractor Bill no", "Bill date", "Amount Paid", "Rate", "TDS Deducted", "Date of Deduction" };
            // Two bills of contractor GB1, each under its own contract reference, WC-1 and WC-2.
            Ui.WriteSheet(file, "TDS details", cols,
                new[] { "GB1", "Gupta Builders", "WC-1", "April", "B-1", "10/04/2009", "1000", "4", "40", "10/04/2009" },
                new[] { "GB1", "Gupta Builders", "WC-2", "April", "B-2", "12/04/2009", "2000", "4", "80", "12/04/2009" });
            using (FrmWCTDSDetail fm = Ui.Open(new FrmWCTDSDetail()))
            {
                // The TaskAnnA task, read by name with Ui.Field, switches the form to Annexure A
                // before the import button is used.
                Ui.Field<Xceed.SmartUI.Controls.ExplorerTaskPane.Task>(fm, "TaskAnnA").PerformClick();
                TestDb.AnswerMessageBoxes(() => Ui.ChoosingFile(Ui.Field<OpenFileDialog>(fm, "openFileDialog1"), file, () => Ui.Click(fm, "CmdImportExcel")));
            }
            // Each bill must join to its own contract: B-1 with WC-1 and B-2 with WC-2.
            Assert.Equal("B-1 WC-1,B-2 WC-2", RegistersDb.Result("select group_concat(a.cBillNo, ' ', w.cContRefNo order by a.cBillNo) from tblannexa a join tblworkscontaward w on w.nRecID = a.nRefId where a.nCodeNo=1"));
        }

        [Fact]
        public void EntryTaxRegistration_NamesAndReturnPeriodsSavedAndShownAgain()
        {
            // vType is a static the form reads on creation; ETax opens it as the entry tax
            // registration.
            FrmDetailOfEntrytax.vType = "ETax";
            using (FrmDetailOfEntrytax fm = Ui.Open(new FrmDetailOfEntrytax()))
            {
                // Index 1 is the quarterly list, whose ids start at 13. Ticking items 0 and 2
                // stores periods 13 and 15 with nRPeriod 1.
                Ui.Get<ComboBox>(fm, "cmbPeriod").SelectedIndex = 1;
                Ui.Type(fm, "TxtName1", "Ram Prasad");
                CheckedListBox periods = Ui.Get<CheckedListBox>(fm, "ChkPeriods");
                periods.SetItemChecked(0, true);
                periods.SetItemChecked(2, true);
                TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdSave"));
            }
            Assert.Equal("Ram Prasad", RegistersDb.Result("select cName1 from tblEntryTaxDetail where nCodeNo=1 and nFinYear='2009'"));
            Assert.Equal("13,15", RegistersDb.Result("select group_concat(nPeriod order by nPeriod) from tblRPEntryTax where nCodeNo=1 and nFinYear='2009' and nRPeriod=1"));
            using (FrmDetailOfEntrytax fm = Ui.Open(new FrmDetailOfEntrytax()))
            {
                Assert.Equal("Ram Prasad", Ui.Get<Control>(fm, "TxtName1").Text);
                // The name and both ticks come back on reopening.
                Assert.Equal(2, Ui.Get<CheckedListBox>(fm, "ChkPeriods").CheckedItems.Count);
            }
            // The return detail offers the periods registered.
            FrmDetailOfEntrytax.vType = "RDetail";
            // As the return detail, the period combo offers the two periods registered above.
            using (FrmDetailOfEntrytax fm = Ui.Open(new FrmDetailOfEntrytax()))
                Assert.Equal(2, Ui.Get<ComboBox>(fm, "CmbSPeriod").Items.Count);
        }

        [Fact]
        public void SalesReturn_FoundFromTheRegisterAndSaved()
        {
            RegistersDb.Result("delete from tblsalestatedetails where nCodeNo=1");
            // Sale SR-1 for customer 901 is what the search has to find.
            RegistersDb.Result("insert into tblsalestatedetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,cDealerType,nCustomerID,cInvoiceNo,cInvoiceDate,nQty,nGAmount,nTaxableAmt,nTaxCollected,nRate,nWTIncluded,nAnyOtherRed,cUnit,cSaleType,cCertificateNo) values (950,1,'2009',1,0,0,?,'VAT','Registered',?,'SR-1','05/04/2009','10',1000,1000,0,12.5,2,0,'Nos.','Sales Own A/C','')", Db.CommID, Db.CustID);
            using (FrmSalesReturnDetail fm = Ui.Open(new FrmSalesReturnDetail()))
            {
                // CmdFind opens FrmSearchSalesReturn. Ticking the first row's check cell and
                // clicking Ok brings SR-1 into the return grid, and the search window is then
                // closed.
                Ui.Click(fm, "CmdFind");
                FrmSearchSalesReturn search = Application.OpenForms.OfType<FrmSearchSalesReturn>().Single();
                DataGridView found = Ui.Get<DataGridView>(search, "GrdSearchSaleRtnDtl");
                Assert.Equal("SR-1", Convert.ToString(found.Rows[0].Cells[1].Value));
                found.Rows[0].Cells[0].Value = true;
                Ui.Click(search, "CmdOk");
                search.Close();

                DataGridView grd = Ui.Get<DataGridView>(fm, "GrdSaleRtnDtl");
                Assert.Equal("SR-1", Convert.ToString(grd[12, 0].Value));
                // Column 2 takes the return date, and columns 19 and 20 take 400 and 50, whose sum
                // 450 shows in column 21.
                Ui.EditCell(fm, "GrdSaleRtnDtl", 0, 2, "20/04/2009");
                Ui.EditCell(fm, "GrdSaleRtnDtl", 0, 18, "4");
                Ui.EditCell(fm, "GrdSaleRtnDtl", 0, 19, "400");
                Ui.EditCell(fm, "GrdSaleRtnDtl", 0, 20, "50");
                Assert.Equal(450.0, ClsCommon.val(Convert.ToString(grd[21, 0].Value)));
                Ui.Click(fm, "CmdSave");
            }
            DataTable dt = RegistersDb.Rows("select * from tblsaleretdet where nCodeNo=1");
            Assert.Single(dt.Rows);
            Assert.Equal("SR-1", dt.Rows[0]["cInvoiceNo"]);
            // nPurID holds the customer of the original sale, 901.
            Assert.Equal(Db.CustID, Convert.ToInt32(dt.Rows[0]["nPurID"]));
            Assert.Equal(400.0, Convert.ToDouble(dt.Rows[0]["nRTaxVal"]));
            Assert.Equal("20/04/2009", dt.Rows[0]["cReturnDate"]);
        }

        [Fact]
        public void CreditNote_EnteredInTheListAndSaved()
        {
            using (FrmListOfCerditNoteIssued fm = Ui.Open(new FrmListOfCerditNoteIssued()))
            {
                DataGridView grd = Ui.Get<DataGridView>(fm, "GrdListOfCreditNote");
                // The row is added by hand, as typing into the grid's new row would.
                int r = grd.Rows.Add();
                // A date typed with dashes is stored with slashes, as cDate 22/04/2009.
                Ui.EditCell(fm, "GrdListOfCreditNote", r, 2, "22-04-2009");
                Ui.EditCell(fm, "GrdListOfCreditNote", r, 3, Db.CustID);
                // Choosing customer 901 in column 3 fills its TIN into column 5.
                Assert.Equal("09123456789", Convert.ToString(grd[5, r].Value));
                Ui.EditCell(fm, "GrdListOfCreditNote", r, 6, Db.CommID);
                Ui.EditCell(fm, "GrdListOfCreditNote", r, 7, "7");
                Ui.EditCell(fm, "GrdListOfCreditNote", r, 11, "200");
                // Columns 11 and 12 take the amounts stored as nAmountExTaxCr 200 and nAmountTaxCr
                // 25.
                Ui.EditCell(fm, "GrdListOfCreditNote", r, 12, "25");
                Ui.Click(fm, "CmdSave");
            }
            DataTable dt = RegistersDb.Rows("select * from tbllistcredit where nCodeNo=1");
            Assert.Single(dt.Rows);
            Assert.Equal("22/04/2009", dt.Rows[0]["cDate"]);
            Assert.Equal(200.0, Convert.ToDouble(dt.Rows[0]["nAmountExTaxCr"]));
            Assert.Equal(25.0, Convert.ToDouble(dt.Rows[0]["nAmountTaxCr"]));
        }

        // The rules the registers rest on.

        [Theory]
        [InlineData("1000", "0", "NO", "1000", "125", "10")]       // tax on top of the amount
        [InlineData("1135", "0", "YES", "1135", "125", "10")]      // tax included in the amount
        [InlineData("1200", "200", "NO", "1000", "125", "10")]     // other reductions come off the gross
        [InlineData("100", "300", "NO", "0", "0", "0")]            // never a negative taxable amount
        public void LocalSale_TaxableAmountAndTaxesFollowTheCommodityRates(string gross, string reduction, string taxIncluded, string taxable, string tax, string addTax)
        {
            // Tax-included, reduction and then gross are set, so leaving the gross box computes
            // with the other two in place. For 1135 with tax included: 1135 ÷ 1.135 = 1000
            // taxable, then 125 tax and 10 additional. For 1200 less 200: 1000.
            using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbNameofCommodity").SelectedValue = Db.CommID;
                Ui.Get<ComboBox>(fm, "CmbWhetherTax").Text = taxIncluded;
                Ui.Type(fm, "TxtAnyOtherRed", reduction);
                Ui.Type(fm, "TxtGrossAmt", gross);
                Assert.Equal(taxable, Ui.Get<Control>(fm, "TxtTaxableAmt").Text);
                Assert.Equal(tax, Ui.Get<Control>(fm, "TxtTaxAmount").Text);
                Assert.Equal(addTax, Ui.Get<Control>(fm, "TxtAddTaxAmount").Text);
            }
        }

        [Theory]
        [InlineData("Gross Amount", "Gross Amount is mandatory")]
        [InlineData("Rate of Tax", "Rate of Tax is mandatory")]
        public void LocalSaleImport_ASheetMissingAMandatoryAmountImportsNothing(string blankColumn, string message)
        {
            RegistersDb.Result("delete from tblsalestatedetails where nCodeNo=1");
            string file = Path.Combine(Path.GetTempPath(), "registers-sale-blank.xls");
            string[] cols = { "Name of Commodity", "Type of Goods", "Name of Purchaser", "Invoice Date", "Gross Amount", "Rate of Tax" };
            string[] vals = { "Bricks", "VAT", "Gopal Stores", "25/04/2009", "2000", "5" };
            // One data row, with blankColumn empty and each other cell taken from vals by
            // position.
            Ui.WriteSheet(file, "Sale Within state", cols, cols.Select((c, i) => c == blankColumn ? "" : vals[i]).ToArray());
            using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
            {
                List<string> shown = TestDb.AnswerMessageBoxes(() => Ui.ChoosingFile(Ui.Field<OpenFileDialog>(fm, "openFileDialog1"), file, () => Ui.Click(fm, "cmdImport")));
                Assert.Contains(shown, m => m.Contains(message));
            }
            // A sheet with a blank mandatory amount adds no rows at all.
            Assert.Equal("0", RegistersDb.Result("select count(*) from tblsalestatedetails where nCodeNo=1"));
        }

        [Theory]
        [InlineData("15/05/2009", "0", "1000")]          // paid before the due date (20/05/2009)
        [InlineData("30/05/2009", "4.11", "1004.11")]    // 10 days late: 15% a year on the amount
        public void VATChallan_InterestRunsFromTheDueDateOfThePeriod(string payDate, string interest, string total)
        {
            FrmVATCSTPaymentDetail.vPayType = "VAT";
            using (FrmVATCSTPaymentDetail fm = Ui.Open(new FrmVATCSTPaymentDetail()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbTaxLiability").SelectedIndex = 0;
                Ui.Get<ComboBox>(fm, "CmbSltPeriod").SelectedValue = 1;
                Ui.Type(fm, "CmbSltPeriod", "April");
                // 15/05/2009 is before the due date, so there is no interest; 30/05/2009 is 10
                // days late and gives 4.11.
                Ui.Type(fm, "TxtPayDate", payDate);
                Ui.Type(fm, "TxtAmtOfCST", "1000");
                Ui.Click(fm, "CmdAuto");
                Assert.Equal(interest, Ui.Get<Control>(fm, "TxtIntrestAmt").Text);
                Assert.Equal(total, Ui.Get<Control>(fm, "TxtTotal").Text);
            }
        }

        [Theory]
        [InlineData(0, 12, 1)]    // monthly: April to March
        [InlineData(1, 4, 13)]    // quarterly
        [InlineData(2, 1, 17)]    // annual
        public void EntryTax_ThePeriodicityListsItsReturnPeriods(int periodicity, int count, int first)
        {
            FrmDetailOfEntrytax.vType = "ETax";
            using (FrmDetailOfEntrytax fm = Ui.Open(new FrmDetailOfEntrytax()))
            {
                // Index 0, 1 and 2 give 12 monthly periods from id 1, 4 quarterly from 13, and one
                // annual with id 17.
                Ui.Get<ComboBox>(fm, "cmbPeriod").SelectedIndex = periodicity;
                CheckedListBox periods = Ui.Get<CheckedListBox>(fm, "ChkPeriods");
                Assert.Equal(count, periods.Items.Count);
                // Each item is a DataRowView whose nID column holds the period id.
                Assert.Equal(first.ToString(), ((DataRowView)periods.Items[0])["nID"].ToString());
            }
        }

        [Fact]
        public void LocalSaleRegister_PrintedAsARegister()
        {
            RegistersDb.Result("delete from tblsalestatedetails where nCodeNo=1");
            // Invoice PR-1 for customer 901 gives the register report something to print.
            RegistersDb.Result("insert into tblsalestatedetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,cDealerType,nCustomerID,cInvoiceNo,cInvoiceDate,nQty,nGAmount,nTaxableAmt,nTaxCollected,nRate,nWTIncluded,nAnyOtherRed,cUnit,cSaleType,cCertificateNo) values (960,1,'2009',1,0,0,?,'VAT','Registered',?,'PR-1','06/04/2009','1',800,800,0,12.5,2,0,'','Sales Own A/C','')", Db.CommID, Db.CustID);
            using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
            {
                // Table 100 of the report window must hold the invoice number, the customer's name
                // and a Total cell.
                string[] cells = Ui.ShownReport(() => Ui.Click(fm, "CmdReport"), 100);
                Assert.Contains(cells, c => c.EndsWith(":PR-1"));
                Assert.Contains(cells, c => c.EndsWith(":Ram Traders"));
                Assert.Contains(cells, c => c.EndsWith(":Total"));
            }
        }

        [Fact]
        public void EntryTax_FormAPrintsTheRegisteredNames()
        {
            FrmDetailOfEntrytax.vType = "ETax";
            using (FrmDetailOfEntrytax fm = Ui.Open(new FrmDetailOfEntrytax()))
            {
                Ui.Type(fm, "TxtName1", "Ram Prasad");
                Ui.Type(fm, "TxtName2", "Shyam Lal");
                Ui.Get<CheckedListBox>(fm, "ChkPeriods").SetItemChecked(0, true);
                TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdSave"));
                // In table 101 of Form A, the first name sits at row 2, column 3 and the second at
                // row 3, column 3.
                string[] cells = Ui.ShownReport(() => Ui.Click(fm, "CmdFormA"), 101);
                Assert.Contains("2,3:Ram Prasad", cells);
                Assert.Contains("3,3:Shyam Lal", cells);
            }
        }

        [Fact]
        public void UndertakingFromSurety_SavedAndPrintedOnFormXIII()
        {
            using (FrmUndertakingSuretyForm fm = Ui.Open(new FrmUndertakingSuretyForm()))
            {
                Ui.Type(fm, "TxtName", "Mohan Das");
                Ui.Type(fm, "TxtCity", "Kanpur");
                Ui.Type(fm, "TxtSAmount", "50000");
                Ui.Type(fm, "TxtDateBond", "01/04/2009");
                TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdSave"));
                Assert.Equal("Mohan Das", RegistersDb.Result("select cName from tblsuretymaster where nCodeNo=1"));
                // The amount is stored as typed, 50000.
                Assert.Equal("50000", RegistersDb.Result("select nSAmount from tblsuretymaster where nCodeNo=1"));
                // Table 100 of the printout holds the name one letter per cell, so Mohan Das
                // starts the first row with M, then o.
                string[] cells = Ui.ShownReport(() => Ui.Click(fm, "CmdPrint"), 100);
                Assert.Contains("1,2:M", cells);
                Assert.Contains("1,3:o", cells);
            }
        }

        [Fact]
        public void LocalSaleRegister_AnnualReturnImportsTheInvoicesOfThePeriodicReturns()
        {
            RegistersDb.Result("delete from tblsalestatedetails where nCodeNo=1");
            RegistersDb.Result("delete from tblreturnperiod where nCodeNo=1 and nPeriod=17");
            // Period 17 is the annual return of 2009; its tblreturnperiod row must exist for the
            // import to have a target.
            RegistersDb.Result("insert into tblreturnperiod (nCodeNo,nReturnID,nReturnPeriod,nPeriod,nFinYear,nDealerType,nReturnType,nIsReseller,nIsCivil,nIsElectrical,nIsOther,cOther,cAuthDesig,nAuthSignID) values (1,0,0,17,'2009',0,0,1,0,0,0,'','',0)");
            // AP-1 lies in period 1, a periodic return of the same year.
            RegistersDb.Result("insert into tblsalestatedetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,cDealerType,nCustomerID,cInvoiceNo,cInvoiceDate,nQty,nGAmount,nTaxableAmt,nTaxCollected,nRate,nWTIncluded,nAnyOtherRed,cUnit,cSaleType,cCertificateNo) values (970,1,'2009',1,0,0,?,'VAT','Registered',?,'AP-1','07/04/2009','1',700,700,0,12.5,2,0,'','Sales Own A/C','')", Db.CommID, Db.CustID);
            try
            {
                Program.nPeriod = 17;
                using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
                    TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdImportP"), DialogResult.Yes);
                DataTable dt = RegistersDb.Rows("select S.*, D.cRate from tblsalestatedetails S join tblcommoditydetails D on D.nRecID=S.nCommID where S.nCodeNo=1 and S.nPeriod=17");
                Assert.Single(dt.Rows);
                Assert.Equal("AP-1", dt.Rows[0]["cInvoiceNo"]);
                // The commodity is mapped to the annual return's own commodity row, with its rate.
                Assert.NotEqual(Db.CommID, Convert.ToInt32(dt.Rows[0]["nCommID"]));
                Assert.Equal(12.5, Convert.ToDouble(dt.Rows[0]["cRate"]));
            }
            finally
            {
                // Runs even when an assert fails, so later tests start from the demo return and
                // without period 17 sales.
                RegistersDb.UseDemoReturn();
                RegistersDb.Result("delete from tblsalestatedetails where nCodeNo=1 and nPeriod=17");
            }
        }

        [Theory]
        [InlineData(40000, 0)]   // a commodity row whose id is above 32767
        [InlineData(901, 2)]     // a dealer working under an office
        public void LocalSaleRegister_AnnualReturnImportsTheInvoiceUnderItsCommodityAndOffice(int commID, int officeID)
        {
            RegistersDb.Result("delete from tblsalestatedetails where nCodeNo=1");
            RegistersDb.Result("delete from tblreturnperiod where nCodeNo=1 and nPeriod=17");
            RegistersDb.Result("insert into tblreturnperiod (nCodeNo,nReturnID,nReturnPeriod,nPeriod,nFinYear,nDealerType,nReturnType,nIsReseller,nIsCivil,nIsElectrical,nIsOther,cOther,cAuthDesig,nAuthSignID) values (1,0,0,17,'2009',0,0,1,0,0,0,'','',0)");
            RegistersDb.Result("delete from tblcommoditydetails where nRecID=40000");
            // Row 40000 copies detail row 901 under an id above 32767.
            RegistersDb.Result("insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate) select 40000,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate from tblcommoditydetails where nRecID=901");
            // The invoice carries the office and commodity of the case: 40000 under office 0, or
            // 901 under office 2.
            RegistersDb.Result("insert into tblsalestatedetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,cDealerType,nCustomerID,cInvoiceNo,cInvoiceDate,nQty,nGAmount,nTaxableAmt,nTaxCollected,nRate,nWTIncluded,nAnyOtherRed,cUnit,cSaleType,cCertificateNo) values (971,1,'2009',1,0,?,?,'VAT','Registered',?,'AP-2','07/04/2009','1',700,700,0,12.5,2,0,'','Sales Own A/C','')", officeID, commID, Db.CustID);
            try
            {
                Program.nPeriod = 17;
                // The import runs under the invoice's office, and the copied row keeps it, giving
                // AP-2|0 or AP-2|2.
                Program.nOfficeID = officeID;
                using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
                    TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdImportP"), DialogResult.Yes);
                Assert.Equal("AP-2|" + officeID, RegistersDb.Result("select group_concat(concat(cInvoiceNo,'|',nOfficeID)) from tblsalestatedetails where nCodeNo=1 and nPeriod=17"));
            }
            finally
            {
                RegistersDb.UseDemoReturn();
                RegistersDb.Result("delete from tblsalestatedetails where nCodeNo=1");
                RegistersDb.Result("delete from tblcommoditydetails where nRecID=40000");
            }
        }

        // The other registers' Import from Returns, of an invoice whose commodity row id passes 32767.
        [Theory]
        [InlineData("FrmDetailOfInterstateSale", "tblinterstatedetails")]
        [InlineData("FrmDetailOfInterstatePurchase", "tblintpur")]
        [InlineData("FrmPurchaseFromRegUnRegDealer", "tblpurreg")]
        public void Register_AnnualReturnImportsTheInvoiceOfACommodityRowAbove32767(string form, string table)
        {
            RegistersDb.Result("delete from " + table + " where nCodeNo=1");
            RegistersDb.Result("delete from tblreturnperiod where nCodeNo=1 and nPeriod=17");
            RegistersDb.Result("insert into tblreturnperiod (nCodeNo,nReturnID,nPeriod,nFinYear) values (1,0,17,'2009')");
            RegistersDb.Result("delete from tblcommoditydetails where nRecID=40000");
            RegistersDb.Result("insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate) select 40000,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate from tblcommoditydetails where nRecID=901");
            // AP-3 in period 1 points at commodity row 40000.
            RegistersDb.Result("insert into " + table + " (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nCommID,cInvoiceNo) values (971,1,'2009',1,0,40000,'AP-3')");
            try
            {
                Program.nPeriod = 17;
                using (Form fm = Ui.Open(form))
                    TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdImportP"), DialogResult.Yes);
                // The copied invoice must point at a commodity detail row of period 17, not at
                // 40000 of period 1.
                Assert.Equal("AP-3|17", RegistersDb.Result("select group_concat(concat(A.cInvoiceNo,'|',B.nPeriod)) from " + table + " A join tblcommoditydetails B on B.nRecID=A.nCommID where A.nCodeNo=1 and A.nPeriod=17"));
            }
            finally
            {
                RegistersDb.UseDemoReturn();
                RegistersDb.Result("delete from " + table + " where nCodeNo=1");
                RegistersDb.Result("delete from tblreturnperiod where nCodeNo=1 and nPeriod=17");
                // Also removes the period 17 commodity rows the import left.
                RegistersDb.Result("delete from tblcommoditydetails where nCodeNo=1 and (nRecID=40000 or nPeriod=17)");
            }
        }

        [Theory]
        [InlineData("FrmDetailOfInterstateSale", "cmdImport", "Interstate Sale", "tblinterstatedetails", "Name of Commodity|HSN Code|Type of Goods|Type of Dealer|Type of Sale|Name of Purchaser|TIN of Purchaser|Building Name|Building No|Street|Area|City|PINCode|District|Tax Invoice Number|Invoice Date|Measure/Quantity/Weight|Units|Print No of Form|Gross Amount|Non Taxable Charges|Rate of Tax|Tax Amount|Certificate Number of Form 21|S NO C Form")]
        [InlineData("FrmPurchaseFromRegUnRegDealer", "cmdimport", "Purchase Within State", "tblpurreg", "Name of Commodity|HSN Code|Type of Goods|Type of Dealer|Type of Purchase|VAT Goods Used|Name of Seller|TIN of Selling Dealer|Building Name|Building No|Street|Area|City|PINCode|District|Tax Invoice Number|Invoice Date|Date of Purchase of Capital Goods|Measure/Quantity/Weight|Units|Taxable Amount|Rate of Tax|Additional Rate of Tax|Tax Paid|Certificate Number of From V|Purchase Order Number|Purchase Order Date")]
        [InlineData("FrmDetailOfInterstatePurchase", "cmdimport", "Interstate Purchase", "tblintpur", "Name of Commodity|HSN Code|Type of Goods|Type of Purchase|Name of Seller|TIN of Selling Dealer|Building Name|Building No|Street|Area|City|PINCode|District|Tax Invoice No|Invoice Date|Measure/Quantity/Weight|Units|Taxable Amount|Rate of Tax|Form Name|Certificate Number|Serial Number of Form 38|Purpose|Purchase Order Number|Purchase Order Date|Order No of Foreign Buyer|Order Date of Foreign Buyer|Name of The Airport,Seaport,Land Custom|Name of Airline/Ship/Railway|Transportation Document No|Transportation Document Date|Date of Goods Received if Purchase Ag# F Form")]
        public void Register_ImportsAnInvoiceFromItsExcelSheet(string form, string button, string sheet, string table, string columns)
        {
            RegistersDb.Result("delete from " + table + " where nCodeNo=1");
            // Values keyed by header text. Both spellings of the invoice column and every
            // certificate column are covered, so one dictionary serves all three sheets.
            Dictionary<string, string> values = new Dictionary<string, string> {
                { "Name of Commodity", "Tiles" }, { "Type of Goods", "VAT" }, { "Type of Dealer", "Registered" }, { "Type of Sale", "Sales Against C Form" },
                { "Type of Purchase", "In The Course Of Interstate Trade Or Commerce" }, { "Name of Purchaser", "Gopal Stores" }, { "Name of Seller", "Gopal Stores" },
                { "Tax Invoice Number", "X-1" }, { "Tax Invoice No", "X-1" }, { "Invoice Date", "26/04/2009" }, { "Gross Amount", "2000" }, { "Taxable Amount", "2000" },
                { "Rate of Tax", "5" }, { "Measure/Quantity/Weight", "3" },
                { "Certificate Number of Form 21", "UP/C-0123" }, { "Certificate Number of From V", "UP/C-0123" }, { "Certificate Number", "UP/C-0123" } };
            string[] cols = columns.Split('|');
            string file = Path.Combine(Path.GetTempPath(), "registers-" + table + ".xls");
            // One data row; a header the dictionary lacks gets an empty cell.
            Ui.WriteSheet(file, sheet, cols, cols.Select(c => values.ContainsKey(c) ? values[c] : "").ToArray());
            using (Form fm = Ui.Open(form))
            {
                List<string> shown = TestDb.AnswerMessageBoxes(() => Ui.ChoosingFile(Ui.Field<OpenFileDialog>(fm, "openFileDialog1"), file, () => Ui.Click(fm, button)));
                // The message counts one imported record.
                Assert.Contains(shown, m => m.Contains("1 Record"));
            }
            Assert.Equal("X-1", RegistersDb.Result("select group_concat(cInvoiceNo) from " + table + " where nCodeNo=1"));
            // The certificate number is stored from whichever certificate column the sheet has.
            Assert.Equal("UP/C-0123", RegistersDb.Result("select group_concat(cCertificateNo) from " + table + " where nCodeNo=1"));
        }

        [Fact]
        public void DeclarationForms_IssuedFormsSavedAndTheirBalanceShownAgain()
        {
            using (FrmDeclarationForm fm = Ui.Open(new FrmDeclarationForm()))
            {
                DataGridView grd = Ui.Get<DataGridView>(fm, "dataGridView1");
                // The row of form C is found by the text in column 1.
                int c = Enumerable.Range(0, grd.Rows.Count).Single(r => Convert.ToString(grd[1, r].Value) == "C");
                Ui.EditCell(fm, "dataGridView1", c, 2, "10");
                Ui.EditCell(fm, "dataGridView1", c, 3, "5");
                Ui.EditCell(fm, "dataGridView1", c, 4, "3");
                // 12 is 10 plus 5 less 3, the values put in columns 2, 3 and 4.
                Assert.Equal(12.0, ClsCommon.val(Convert.ToString(grd[8, c].Value)));
                Ui.Click(fm, "CmdSave");
            }
            // The balance is stored under form type taskPart1 and form name C.
            Assert.Equal("12", RegistersDb.Result("select nClBalance from tblformissued where nCodeNo=1 and cFormType='taskPart1' and cFormName='C'"));
            using (FrmDeclarationForm fm = Ui.Open(new FrmDeclarationForm()))
            {
                DataGridView grd = Ui.Get<DataGridView>(fm, "dataGridView1");
                int c = Enumerable.Range(0, grd.Rows.Count).Single(r => Convert.ToString(grd[1, r].Value) == "C");
                Assert.Equal(12.0, ClsCommon.val(Convert.ToString(grd[8, c].Value)));
            }
            // The interstate purchase register shows the balance of the form chosen for an invoice.
            using (FrmDetailOfInterstatePurchase fm = Ui.Open(new FrmDetailOfInterstatePurchase()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbFName").SelectedItem = "Form C";
                // The interstate purchase form shows 12 as the balance of Form C once it is
                // chosen.
                Assert.Equal("12", Ui.Get<Control>(fm, "TxtBAForm").Text);
                Ui.Click(fm, "CmdExit");
            }
        }

        [Fact]
        public void DeclarationForms_FormCImportKeepsTheInvoiceNumber()
        {
            RegistersDb.Result("delete from tblintpur where nCodeNo=1");
            RegistersDb.Result("delete from tblformc where nCodeNo=1");
            // Purchase C-17 on Form C, certificate C-9, is what the Form C import reads.
            RegistersDb.Result("insert into tblintpur (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,cPurType,nSuppID,cInvoiceNo,cInvoiceDate,nQty,nRate,nTaxableAmt,nWTIncluded,cUnit,cFormType,cCertificateNo,nSNO38) values (931,1,'2009',1,0,0,?,'VAT','',?,'C-17','10/04/2009',1,4,500,0,'','Form C','C-9','')", Db.CommID, Db.SuppID);
            using (FrmDeclarationForm fm = Ui.Open(new FrmDeclarationForm()))
            {
                // taskFormc switches the form to its Form C list before importing.
                Ui.Field<Xceed.SmartUI.Controls.ExplorerTaskPane.Task>(fm, "taskFormc").PerformClick();
                TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdImport"));
                // Column 6 of the imported row shows the invoice number, and tblformc keeps it.
                Assert.Equal("C-17", Convert.ToString(Ui.Get<DataGridView>(fm, "dataGridView1")[6, 0].Value));
            }
            Assert.Equal("C-17", RegistersDb.Result("select group_concat(cInvoiceNo) from tblformc where nCodeNo=1"));
        }

        [Fact]
        public void QuantitativeTally_OpeningStockSavedAndShownAgain()
        {
            using (FrmQuantitativeTallyOfGoods fm = Ui.Open(new FrmQuantitativeTallyOfGoods()))
            {
                DataGridView grd = Ui.Get<DataGridView>(fm, "GrdQuantitativeTallyInTrading");
                int r = grd.Rows.Add();
                // Column 2 gets the commodity, 3 the form type, 4 quantity 10 and 5 value 5000;
                // the row is stored with field type QOP.
                Ui.EditCell(fm, "GrdQuantitativeTallyInTrading", r, 2, Db.CommID);
                Ui.EditCell(fm, "GrdQuantitativeTallyInTrading", r, 3, "Same Form");
                Ui.EditCell(fm, "GrdQuantitativeTallyInTrading", r, 4, "10");
                Ui.EditCell(fm, "GrdQuantitativeTallyInTrading", r, 5, "5000");
                Ui.Click(fm, "CmdSave");
            }
            DataTable dt = RegistersDb.Rows("select * from tblquantitative where nCodeNo=1");
            Assert.Single(dt.Rows);
            Assert.Equal("QOP", dt.Rows[0]["cFieldType"]);
            Assert.Equal(Db.CommID, Convert.ToInt32(dt.Rows[0]["nCommID"]));
            Assert.Equal(5000.0, Convert.ToDouble(dt.Rows[0]["nValue"]));
            using (FrmQuantitativeTallyOfGoods fm = Ui.Open(new FrmQuantitativeTallyOfGoods()))
            {
                DataGridView grd = Ui.Get<DataGridView>(fm, "GrdQuantitativeTallyInTrading");
                // The saved value comes back in column 5 of the first row on reopening.
                Assert.Equal(5000.0, ClsCommon.val(Convert.ToString(grd[5, 0].Value)));
            }
        }

        // Opening stock, Import, of a commodity whose row id passes 32767: from the last return of the year
        // before, or from the first return of this year when there is none.
        [Theory]
        [InlineData("2008", 12)]
        [InlineData("2009", 1)]
        public void QuantitativeTally_OpeningStockImportedOfACommodityRowAbove32767(string year, int period)
        {
            RegistersDb.Result("delete from tblquantitative where nCodeNo=1");
            // Earlier years' returns and any period 17 row of client 1 are cleared, so only the
            // return inserted below can serve as the source.
            RegistersDb.Result("delete from tblreturnperiod where nCodeNo=1 and (nFinYear<'2009' or nPeriod=17)");
            // The select from dual inserts 2008 period 12 only in the 2008 case. For 2009 no
            // earlier return exists, and the stock must come from 2009 period 1.
            RegistersDb.Result("insert into tblreturnperiod (nCodeNo,nReturnID,nPeriod,nFinYear) select 1,0,?,? from dual where ?<'2009'", period, year, year);
            RegistersDb.Result("delete from tblcommoditydetails where nRecID=40000");
            // Row 40000 copies detail row 901 into the case's year and period.
            RegistersDb.Result("insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate) select 40000,nCodeNo,?,?,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate from tblcommoditydetails where nRecID=901", year, period);
            // Opening stock of 10 units worth 5000 of commodity 40000 in the source return.
            RegistersDb.Result("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFieldType,nCommID,cType,nQty,nValue) values (971,1,?,?,0,0,'QOP',40000,'Same Form',10,5000)", year, period);
            try
            {
                Program.nPeriod = 17;
                using (FrmQuantitativeTallyOfGoods fm = Ui.Open(new FrmQuantitativeTallyOfGoods()))
                    TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdImport"), DialogResult.Yes);
                // The imported quantity 10 must point at a commodity detail row of period 17.
                Assert.Equal("10|17", RegistersDb.Result("select group_concat(concat(A.nQty,'|',B.nPeriod)) from tblquantitative A join tblcommoditydetails B on B.nRecID=A.nCommID where A.nCodeNo=1 and A.nPeriod=17"));
            }
            finally
            {
                RegistersDb.UseDemoReturn();
                RegistersDb.Result("delete from tblquantitative where nCodeNo=1");
                RegistersDb.Result("delete from tblreturnperiod where nCodeNo=1 and nFinYear<'2009'");
                RegistersDb.Result("delete from tblcommoditydetails where nCodeNo=1 and (nRecID=40000 or nPeriod=17)");
            }
        }

        [Fact]
        public void LocalSaleRegister_ANewUnitIsKeptWithTheInvoiceAndCanBeDeleted()
        {
            // Crates must be new to the units list.
            RegistersDb.Result("delete from tbllistfill where cType='Units' and cName='Crates'");
            using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbNameofCommodity").SelectedValue = Db.CommID;
                Ui.Get<ComboBox>(fm, "CmbNamePurchaser").SelectedValue = Db.CustID;
                Ui.Get<ComboBox>(fm, "CmbUnits").Text = "Crates";
                Ui.Type(fm, "TxtInvoiceNo", "U-1");
                Ui.Type(fm, "TxtInvoiceDate", "16/04/2009");
                Ui.Type(fm, "TxtGrossAmt", "100");
                Ui.Click(fm, "CmdNew");
                Assert.Equal("Crates", RegistersDb.Result("select cUnit from tblsalestatedetails where nCodeNo=1 and cInvoiceNo='U-1'"));
                // Saving the invoice stores Crates once in the units list as well.
                Assert.Equal("1", RegistersDb.Result("select count(*) from tbllistfill where cType='Units' and cName='Crates'"));

                Ui.Click(fm, "CmdEdit");
                Ui.Get<ComboBox>(fm, "CmbUnits").Text = "Crates";
                // In edit mode, CmdUDel answered Yes removes Crates from the units list.
                TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdUDel"), DialogResult.Yes);
                Assert.Equal("0", RegistersDb.Result("select count(*) from tbllistfill where cType='Units' and cName='Crates'"));
                Ui.Click(fm, "CmdExit");
            }
        }

        [Fact]
        public void LocalSaleRegister_AToDateThatIsNotADateIsLeftAsTheFromDateIs()
        {
            using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
            {
                Ui.Type(fm, "TxtFrom", "01/04/2009");
                // 31/04/2009 is not a date, April having 30 days; leaving the box must show no
                // message.
                List<string> shown = TestDb.AnswerMessageBoxes(() => Ui.Type(fm, "TxtTo", "31/04/2009"));
                Assert.Empty(shown);
            }
        }

        [Fact]
        public void PurchaseReturnRegister_APurchaseFoundTwiceIsListedAndSavedOnce()
        {
            RegistersDb.Result("delete from tblpurreg where nCodeNo=1");
            RegistersDb.Result("delete from tblpurretdet where nCodeNo=1");
            // A purchase of the commodity with an additional rate (12.5% + 1%): tax 125 + 10.
            RegistersDb.Result("insert into tblpurreg (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCommID,cGoodsType,cDealerType,cSName,cVGUsed,cDatePur,cSTIN,cInvoiceNo,cInvoiceDate,nQty,nRate,nTaxableAmt,nWTIncluded,cSaleType,cCertificateNo,nTaxPaid,cPOrderNo,cPOrderDate,cInvoReceived,cUnit) values (980,1,'2009',1,0,0,?,'VAT','Registered',?,'','','','PF-1','08/04/2009',5,12.5,1000,2,'Purchase Own A/C','',0,'','','','')", Db.CommID, Db.SuppID);
            using (FrmPurchaseReturnDetail fm = Ui.Open(new FrmPurchaseReturnDetail()))
            {
                // The same purchase is found and ticked twice, so the grid could list it twice.
                for (int i = 0; i < 2; i++)
                {
                    Ui.Click(fm, "CmdFind");
                    FrmSearchSalesReturn search = Application.OpenForms.OfType<FrmSearchSalesReturn>().Single();
                    Ui.Get<DataGridView>(search, "GrdSearchSaleRtnDtl").Rows[0].Cells[0].Value = true;
                    Ui.Click(search, "CmdOk");
                    search.Close();
                }
                DataGridView grd = Ui.Get<DataGridView>(fm, "DGVPurR");
                // Each grid row for PF-1 gets a return date in column 18 and 400 in column 20, so
                // whichever rows the grid holds are all complete before saving.
                foreach (DataGridViewRow r in grd.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToString(r.Cells[13].Value) == "PF-1").ToList())
                {
                    Ui.EditCell(fm, "DGVPurR", r.Index, 18, "20/04/2009");
                    Ui.EditCell(fm, "DGVPurR", r.Index, 20, "400");
                }
                Ui.Click(fm, "CmdSave");
            }
            // Only one return row may be stored for PF-1.
            Assert.Equal("1", RegistersDb.Result("select count(*) from tblpurretdet where nCodeNo=1 and cInvoiceNo='PF-1'"));
        }

        [Fact]
        public void PurchaseReturnRegister_AFromDateAloneListsTheInvoicesFromThatDateOn()
        {
            RegistersDb.Result("delete from tblpurretdet where nCodeNo=1");
            // PD-1 dated 05/04/2009 and PD-2 dated 20/04/2009, both of supplier 902.
            foreach (string[] inv in new[] { new[] { "981", "PD-1", "05/04/2009" }, new[] { "982", "PD-2", "20/04/2009" } })
                RegistersDb.Result("insert into tblpurretdet (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nDealerID,nCommID,cInvoiceNo,cInvoiceDate,cReturnDate,nTaxVal,nRTaxVal,cUnit) values (?,1,'2009',1,0,0,?,?,?,?,'25/04/2009',1000,100,'')", inv[0], Db.SuppID, Db.CommID, inv[1], inv[2]);
            using (FrmPurchaseReturnDetail fm = Ui.Open(new FrmPurchaseReturnDetail()))
            {
                Ui.Get<ComboBox>(fm, "cboNM").SelectedValue = Db.SuppID;
                // Leaving the from box with 10/04/2009 and no to date lists PD-2 only. Column 13
                // holds the invoice number, and blank cells are skipped.
                Ui.Type(fm, "txtDF", "10/04/2009");
                DataGridView grd = Ui.Get<DataGridView>(fm, "DGVPurR");
                Assert.Equal("PD-2", string.Join(",", grd.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[13].Value)).Where(v => v != "")));
            }
        }

        [Theory]
        [InlineData("FrmDetailOfSaleWithinState", "cmdImport", "Sale Within state", "tblsalestatedetails")]
        [InlineData("FrmDetailOfInterstateSale", "cmdImport", "Interstate Sale", "tblinterstatedetails")]
        public void SaleRegisterImport_ThePurchasersBuildingNoAndNameAreKeptApart(string form, string button, string sheet, string table)
        {
            RegistersDb.Result("delete from " + table + " where nCodeNo=1");
            RegistersDb.Result("delete from tblcustomer where nCodeNo=1 and cName='Mohan Stores'");
            string[] cols = { "Name of Commodity", "HSN Code", "Type of Goods", "Type of Dealer", "Type of Sale", "Name of Purchaser", "TIN of Purchaser", "Building Name", "Building No", "Street", "Area", "City", "PINCode", "District", "Tax Invoice Number", "Invoice Date", "Measure/Quantity/Weight", "Units", "Gross Amount", "Any Other Reduction", "Taxable Amount", "Rate of Tax", "Additional Rate of Tax", "Total Tax", "Certificate Number", "Print No of Form", "Non Taxable Charges", "Tax Amount", "Certificate Number of Form 21", "S NO C Form" };
            // Mohan Stores is new, with Building Name Shanti Bhawan and Building No 12.
            string[] vals = { "Tiles", "", "VAT", "Registered", "Sales Own A/C", "Mohan Stores", "09222222222", "Shanti Bhawan", "12", "", "", "Agra", "", "", "BN-1", "26/04/2009", "3", "", "2000", "0", "2000", "5", "0", "100", "", "", "0", "100", "", "" };
            string file = Path.Combine(Path.GetTempPath(), "registers-building-" + table + ".xls");
            Ui.WriteSheet(file, sheet, cols, vals);
            using (Form fm = Ui.Open(form))
                TestDb.AnswerMessageBoxes(() => Ui.ChoosingFile(Ui.Field<OpenFileDialog>(fm, "openFileDialog1"), file, () => Ui.Click(fm, button)));
            // The customer added for Mohan Stores keeps 12 in cBldNo and Shanti Bhawan in
            // cBldName.
            Assert.Equal("12|Shanti Bhawan", RegistersDb.Result("select concat(cBldNo,'|',cBldName) from tblcustomer where nCodeNo=1 and cType='CUST' and cName='Mohan Stores'"));
        }
    }
}
