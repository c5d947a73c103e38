/*
 * Checks the data layer and the shared rules against the test database that TestDb.Init prepares.
 * Each test builds a DbConnection or calls ClsCommon's static helpers, then asserts on what comes
 * back. Tests that write rows first delete their own marker rows, so they can run again. The
 * period-date tests set the static Program.cFinYear and Program.nPeriod before each check, because
 * IsValidPeriodDate reads them.
 */
using System;
using System.Data;
using System.IO;
using CYLAVIK;
using CYLAVIK.Classes;
using CYLAVIK.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace CylaVik.Tests
{
    /// <summary>The core: DbConnection against the test database built by CreatDB, and the ClsCommon rules.</summary>
    public class CoreTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so TestDb.Init runs before each test method,
        /// not once for the class.
        /// </summary>
        public CoreTests()
        {
            TestDb.Init();
        }

        [Fact]
        public void DbConnection_runs_statements_tables_and_scalars_on_the_CreatDB_schema()
        {
            DbConnection Con = new DbConnection();
            // One call runs the delete and the two-row insert, and the array fills the
            // placeholders left to right. The first value feeds the delete and the next six feed
            // the two rows. The first name holds a quote and a backslash, to show they are stored
            // unchanged.
            Con.Execute("Delete from tblListFill where cType=?; Insert into tblListFill (cType,nID,cName) values (?,?,?),(?,?,?)", new object[] { "CORETEST", "CORETEST", 1, "O'Neil \\ first", "CORETEST", 2, "second" });
            // This overload names the returned table, and the next assertion checks that DATA
            // carries through.
            DataTable dt = Con.Execute("Select nID,cName from tblListFill where cType=? order by nID", "DATA", new object[] { "CORETEST" });
            Assert.Equal("DATA", dt.TableName);
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("O'Neil \\ first", dt.Rows[0]["cName"]);
            // ExecuteResult gives the first value as text, so the count comes back as "2", not as
            // a number.
            Assert.Equal("2", Con.ExecuteResult("Select count(*) from tblListFill where cType=?", new object[] { "CORETEST" }));
            // No row has nID -77, and the expected result is an empty string rather than null.
            Assert.Equal("", Con.ExecuteResult("Select cName from tblListFill where cType=? and nID=?", new object[] { "CORETEST", -77 }));
            // A missing table comes out as the driver's MySqlException and is not swallowed.
            Assert.Throws<MySqlConnector.MySqlException>(() => Con.Execute("Select * from tblNoSuchTable"));
        }

        [Fact]
        public void CreatDB_run_again_gives_the_same_schema_and_no_second_demo_client()
        {
            DbConnection Con = new DbConnection();
            // One string lists every table.column:type of the test schema in a fixed order, so any
            // added, dropped or retyped column changes it.
            string Schema = "Select group_concat(concat(table_name,'.',column_name,':',column_type) order by table_name,ordinal_position) from information_schema.columns where table_schema=?";
            string Before = Con.ExecuteResult(Schema, new object[] { TestDb.Name });
            // The row counts of four seeded tables are joined by slashes into one text that can be
            // compared before and after.
            string Lists = Con.ExecuteResult("Select concat((Select count(*) from tblListFill),'/',(Select count(*) from tblClientMaster),'/',(Select count(*) from tblCommodityMaster),'/',(Select count(*) from tblReturnPeriod))");
            // Running the schema builder a second time must change neither the columns nor these
            // seeded counts, which the next two assertions check.
            new clsDataBase().CreatDB();
            Assert.Equal(Before, Con.ExecuteResult(Schema, new object[] { TestDb.Name }));
            Assert.Equal(Lists, Con.ExecuteResult("Select concat((Select count(*) from tblListFill),'/',(Select count(*) from tblClientMaster),'/',(Select count(*) from tblCommodityMaster),'/',(Select count(*) from tblReturnPeriod))"));
            // The seeded commodity code keeps its leading zeros, so it is compared as text.
            Assert.Equal("00002523", Con.ExecuteResult("Select cCode from tblCommodityMaster where cName=?", new object[] { "Cement" }));
        }

        [Fact]
        public void CreatDB_seeds_the_Hapur_locations_under_the_Hapur_office_only()
        {
            DbConnection Con = new DbConnection();
            // The count must be zero: no location whose name contains Hapur may sit under any
            // office other than 892.
            Assert.Equal("0", Con.ExecuteResult("Select count(*) from TblLocation where cLocation like ? and nOfcID<>?", new object[] { "%Hapur%", "892" }));
            // The total pins the whole seeded location list, so a missing or duplicated entry
            // shows up here.
            Assert.Equal("441", Con.ExecuteResult("Select count(*) from TblLocation"));
        }

        [Fact]
        public void OpenExcelSheet_reads_the_named_sheet_with_its_filter()
        {
            string File = Path.Combine(Path.GetTempPath(), "cylavik_core_sheet.xls");
            // A first sheet named Other proves that OpenExcelSheet picks its sheet by name, not by
            // position.
            IWorkbook wb = new HSSFWorkbook();
            wb.CreateSheet("Other").CreateRow(0).CreateCell(0).SetCellValue("x");
            ISheet sh = wb.CreateSheet("Sale Within state");
            // The header has a full stop in one title and a repeated title. One data row has a
            // blank commodity and another a blank month, so the two filters below each drop a
            // different row.
            string[][] Rows = {
                new[] { "Name of Commodity", "Type of Goods", "Gross Amount", "Month*", "sale 4.50%", "Non Taxable Charges", "Non Taxable Charges" },
                new[] { "Cement", "VAT", "1000.5", "April", "45", "1", "2" },
                new[] { "", "VAT", "20", "May", "", "", "" },
                new[] { "Sugar", "NVAT", "300", "", "", "", "" } };
            // A blank string leaves no cell at all. Gross Amount (column 2) below the header is
            // written as a number, so its numeric reading can be checked.
            for (int r = 0; r < Rows.Length; r++)
                for (int c = 0; c < Rows[r].Length; c++)
                    if (Rows[r][c] != "")
                    {
                        // GetRow returns the row made by an earlier cell, so all cells of a row
                        // land on one row object.
                        if (r > 0 && c == 2) (sh.GetRow(r) ?? sh.CreateRow(r)).CreateCell(c).SetCellValue(double.Parse(Rows[r][c], System.Globalization.CultureInfo.InvariantCulture));
                        else (sh.GetRow(r) ?? sh.CreateRow(r)).CreateCell(c).SetCellValue(Rows[r][c]);
                    }
            // The using block closes the file before OpenExcelSheet reads it back.
            using (FileStream fs = new FileStream(File, FileMode.Create))
                wb.Write(fs);

            DbConnection Con = new DbConnection();
            // The backquoted where clause drops the May row, whose commodity is blank, and leaves
            // Cement and Sugar.
            DataTable dt = Con.OpenExcelSheet(File, "Sale Within state", "where `name of commodity`<>'' and `Type of Goods`<>''");
            Assert.Equal(new[] { "Cement", "Sugar" }, new[] { dt.Rows[0]["Name of Commodity"], dt.Rows[1]["Name of Commodity"] });
            Assert.Equal(1000.5, ClsCommon.val(dt.Rows[0]["Gross Amount"].ToString()));
            // Column names come back changed: the full stop in sale 4.50% reads as #, and the
            // second Non Taxable Charges gets a 1 appended. Numbers written as text stay text.
            Assert.Equal(new object[] { "45", "1", "2" }, new[] { dt.Rows[0]["sale 4#50%"], dt.Rows[0]["Non Taxable Charges"], dt.Rows[0]["Non Taxable Charges1"] });
            // This filter drops Sugar, which has no month, and keeps Cement and the May row.
            dt = Con.OpenExcelSheet(File, "Sale Within state", "where `Month*`<>Null  and `Gross Amount` <> Null");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("May", dt.Rows[1]["Month*"]);
        }

        /// <summary>
        /// Worked cases: "1,234.25" gives 1234.25 with the separator ignored, "12.5%" gives its
        /// leading 12.5, and "abc" gives 0.
        /// </summary>
        [Theory]
        [InlineData("1,234.25", 1234.25)]
        [InlineData("12.5%", 12.5)]
        [InlineData("abc", 0)]
        public void val_reads_numbers_and_the_number_text_starts_with_else_0(string Text, double Expected)
        {
            Assert.Equal(Expected, ClsCommon.val(Text));
        }

        /// <summary>
        /// "1-4-12" has single-digit day and month and a two-digit year, and it comes back as
        /// 01/04/2012. 31 February cannot exist, so it gives blank.
        /// </summary>
        [Theory]
        [InlineData("1-4-12", "01/04/2012")]
        [InlineData("31/02/2012", "")]
        public void GetDate_normalises_typed_dates_and_gives_blank_when_unreadable(string Text, string Expected)
        {
            Assert.Equal(Expected, ClsCommon.GetDate(Text));
        }

        /// <summary>
        /// Amounts use lakh and crore grouping: 1234567 reads as 12 lakh, 34 thousand and 567.
        /// AddOnly appends "Only", and 0 spells "Zero".
        /// </summary>
        [Theory]
        [InlineData(0, false, "Zero")]
        [InlineData(1234567, false, "Twelve Lakh Thirty Four Thousand Five Hundred Sixty Seven")]
        [InlineData(250000000, true, "Twenty Five Crore Only")]
        public void No_To_Word_spells_amounts_in_lakh_and_crore(long Amount, bool AddOnly, string Expected)
        {
            Assert.Equal(Expected, ClsCommon.No_To_Word(Amount, AddOnly));
        }

        /// <summary>
        /// A small negative such as -0.01 becomes 0, and a positive passes unchanged.
        /// </summary>
        [Theory]
        [InlineData(-0.01, 0)]
        [InlineData(1500.75, 1500.75)]
        public void CheckNegative_never_gives_a_negative_figure(double Value, double Expected)
        {
            Assert.Equal(Expected, ClsCommon.CheckNegative(Value));
        }

        /// <summary>
        /// A valid text gives an empty message. An empty PIN passes, while five digits fail. A
        /// lower-case PAN passes, but four leading letters fail. The two TIN cases differ only in
        /// their first two digits, and one is rejected.
        /// </summary>
        [Theory]
        [InlineData("PIN", "226001", true)]
        [InlineData("PIN", "22600", false)]
        [InlineData("PIN", "", true)]
        [InlineData("Mobile", "9415012345", true)]
        [InlineData("Mobile", "94150", false)]
        [InlineData("STDPHONE", "05222345678", true)]
        [InlineData("STDPHONE", "0522-234", false)]
        [InlineData("PAN", "abcde1234f", true)]
        [InlineData("PAN", "ABCD1234F", false)]
        [InlineData("TIN", "09123456789", true)]
        [InlineData("TIN", "10123456789", false)]
        public void Validators_give_blank_for_valid_and_a_message_for_invalid(string Kind, string Text, bool Valid)
        {
            // Any kind other than PIN, Mobile, STDPHONE or PAN falls through to ValidatTIN.
            string r = Kind == "PIN" ? ClsCommon.ValidatPIN(Text) : Kind == "Mobile" ? ClsCommon.ValidatMobile(Text)
                : Kind == "STDPHONE" ? ClsCommon.ValidatSTDPHONE(Text) : Kind == "PAN" ? ClsCommon.validatPAN(Text) : ClsCommon.ValidatTIN(Text);
            Assert.Equal(Valid, r == "");
        }

        /// <summary>
        /// These filters work the other way round: they return non-empty text when the input
        /// passes, so Valid is compared with r != "". The cases show what each filter rejects:
        /// &amp; for OnlyAlpha, # for OnlyAlphaSlash, - for OnlyAlphaNumeric, a digit for
        /// OnlyAlphabet, and a space for Alphanumeric, though OnlyAlphaNumeric allows a space.
        /// </summary>
        [Theory]
        [InlineData("Email", "tax.office@example.in", true)]
        [InlineData("Email", "tax.office@", false)]
        [InlineData("Email", "", true)]
        [InlineData("AlphaSlash", "12/B, Ring Road", true)]
        [InlineData("AlphaSlash", "Shop #4", false)]
        [InlineData("Alpha", "M/S. Gupta Traders", true)]
        [InlineData("Alpha", "Gupta & Sons", false)]
        [InlineData("AlphaNumeric", "SB 1234", true)]
        [InlineData("AlphaNumeric", "SB-1234", false)]
        [InlineData("Alphabet", "Aliganj", true)]
        [InlineData("Alphabet", "Aliganj 2", false)]
        [InlineData("Alphanumeric", "CST123", true)]
        [InlineData("Alphanumeric", "CST 123", false)]
        public void Validators_give_blank_for_invalid_text(string Kind, string Text, bool Valid)
        {
            // Any kind not matched falls through to Alphanumeric.
            string r = Kind == "Email" ? ClsCommon.ValidatEmail(Text) : Kind == "AlphaSlash" ? ClsCommon.OnlyAlphaSlash(Text)
                : Kind == "Alpha" ? ClsCommon.OnlyAlpha(Text) : Kind == "AlphaNumeric" ? ClsCommon.OnlyAlphaNumeric(Text)
                : Kind == "Alphabet" ? ClsCommon.OnlyAlphabet(Text) : ClsCommon.Alphanumeric(Text);
            Assert.Equal(Valid, r != "");
        }

        /// <summary>
        /// With year 2012: period 1 accepts 30/04/2012 but not 01/05/2012, period 14 accepts
        /// 15/08/2012, and period 17 runs to 31/03/2013. 31/03/2012 lies outside period 17, and
        /// unreadable text is rejected.
        /// </summary>
        [Theory]
        [InlineData(1, "30/04/2012", true)]
        [InlineData(1, "01/05/2012", false)]
        [InlineData(14, "15/08/2012", true)]
        [InlineData(17, "31/03/2013", true)]
        [InlineData(17, "31/03/2012", false)]
        [InlineData(17, "not a date", false)]
        public void IsValidPeriodDate_checks_the_active_return_period(short Period, string Date, bool Expected)
        {
            // Both values are static, so each case sets them before the check. This call runs
            // outside TestDb.AnswerMessageBoxes, so with false it must not raise a message box.
            Program.cFinYear = "2012";
            Program.nPeriod = Period;
            Assert.Equal(Expected, new ClsCommon().IsValidPeriodDate(Date, false));
        }

        [Fact]
        public void IsValidPeriodDate_tells_the_user_the_bounds_of_the_period()
        {
            // Period 13 of 2012 runs from 01/04/2012 to 30/06/2012, as the expected message shows,
            // so 01/07/2012 is one day past its end.
            Program.cFinYear = "2012";
            Program.nPeriod = 13;
            bool ok = true;
            // AnswerMessageBoxes runs the check and collects the texts of the boxes it raises. ok
            // starts true, so the assertion proves the call returned false.
            var Shown = TestDb.AnswerMessageBoxes(() => ok = new ClsCommon().IsValidPeriodDate("01/07/2012"));
            Assert.False(ok);
            Assert.Equal(new[] { "Date must be within the return period 01/04/2012 to 30/06/2012." }, Shown);
        }
    }
}
