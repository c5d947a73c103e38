/*
 * Tests for the validation helpers. One theory feeds type codes, lengths and cell values to
 * CheckType and counts an empty result as a pass. The other builds a temporary XML folder, checks
 * whether ValidateExcelData accepts it, and checks the one message it shows.
 */
using Xunit;

namespace ReturnForm24.Tests
{
    // The check each type code of a sheet's column names.
    public class ValidateRulesTests
    {
        /// <summary>
        /// Each row gives a type code, a length, a value and whether it should pass. For example,
        /// TIN with length 11 rejects the ten-digit 0912345678, and Number with length 3 rejects
        /// 1000, while an empty Number and an empty type code both pass.
        /// </summary>
        [Theory]
        [InlineData("TIN", "11", "09123456789", true)]
        [InlineData("TIN", "11", "0912345678", false)]
        [InlineData("AYear", "9", "2024-2025", true)]
        [InlineData("AYear", "9", "2024-2026", false)]
        [InlineData("TPeriod", "1", "3", true)]
        [InlineData("TPeriod", "1", "4", false)]
        [InlineData("Month", "2", "12", true)]
        [InlineData("Month", "2", "13", false)]
        [InlineData("Quarter", "1", "4", true)]
        [InlineData("Quarter", "1", "5", false)]
        [InlineData("Number", "18", "1234.50", true)]
        [InlineData("Number", "18", "", true)]
        [InlineData("Number", "18", "12,345", false)]
        [InlineData("Number", "18", "-1", false)]
        [InlineData("Number", "3", "1000", false)]
        [InlineData("NegNumber", "18", "-1234.5", true)]
        [InlineData("Char", "3", "abc", true)]
        [InlineData("Char", "3", "abcd", false)]
        [InlineData("", "0", "anything at all", true)]
        public void TypeCodeCheck(string type, string length, string value, bool passes)
        {
            // CheckType returns an empty string on success, so any other text counts as a failure.
            Assert.Equal(passes, ReturnForm24.Validate.CheckType(type, length, value) == "");
        }
    }
}

namespace ReturnForm24.Tests
{
    // Before an upload (Proceed, and Upload on tab 3) the XML folder must hold one dealer's return.
    public class ValidateXmlFolderTests
    {
        /// <summary>
        /// One-record return whose {0} takes the TIN. Year, period, month and quarter are fixed, so
        /// two files built from it differ only by TIN.
        /// </summary>
        private const string Record = "<return_main><Record><tin>{0}</tin><assessment_year>2024-2025</assessment_year><tax_period>2</tax_period><month1>4</month1><quarter>0</quarter></Record></return_main>";

        /// <summary>
        /// With both extras null, only the main file exists and it must pass. A second file with
        /// another TIN, or with truncated or empty-root XML, must fail.
        /// </summary>
        [Theory]
        [InlineData(null, null, true, null)]
        [InlineData("09999999999", null, false, "is of another dealer or tax period")]
        [InlineData(null, "<return_main>", false, "Invalid XML file")]
        [InlineData(null, "<return_main/>", false, "Invalid XML file")]
        public void XmlFolder(string otherTin, string otherText, bool passes, string message)
        {
            // A new GUID-named folder keeps each run's files apart.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "rf24xml_" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "FORM24MAINFORM.xml"), string.Format(Record, TestWorkbook.Tin));
            // otherText takes priority over otherTin, so the second file holds either raw text or
            // the record with another TIN.
            if (otherTin != null || otherText != null)
                System.IO.File.WriteAllText(System.IO.Path.Combine(dir, "FORM24VATNONVAT.xml"), otherText ?? string.Format(Record, otherTin));

            using (var boxes = new BoxCloser())
            {
                // When a message is expected, exactly one box must have been raised, and it must
                // contain that text.
                Assert.Equal(passes, ReturnForm24.Validate.ValidateExcelData(dir));
                if (message != null)
                    Assert.Contains(message, Assert.Single(boxes.Messages));
            }
            System.IO.Directory.Delete(dir, true);
        }
    }
}
