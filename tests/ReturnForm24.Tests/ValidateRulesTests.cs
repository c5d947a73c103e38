using Xunit;

namespace ReturnForm24.Tests
{
    // The check each type code of a sheet's column names.
    public class ValidateRulesTests
    {
        [Theory]
        [InlineData("TIN", "11", "09123456789", true)]
        [InlineData("TIN", "11", "0912345678", false)]
        [InlineData("TIN", "11", "0912345678X", false)]
        [InlineData("TIN", "11", "", false)]
        [InlineData("AYear", "9", "2024-2025", true)]
        [InlineData("AYear", "9", "2024-2026", false)]
        [InlineData("AYear", "9", "2024", false)]
        [InlineData("TPeriod", "1", "3", true)]
        [InlineData("TPeriod", "1", "4", false)]
        [InlineData("TPeriod", "1", "", false)]
        [InlineData("Month", "2", "12", true)]
        [InlineData("Month", "2", "0", true)]
        [InlineData("Month", "2", "13", false)]
        [InlineData("Quarter", "1", "4", true)]
        [InlineData("Quarter", "1", "5", false)]
        [InlineData("Number", "18", "1234.50", true)]
        [InlineData("Number", "18", "", true)]
        [InlineData("Number", "18", "12,345", false)]
        [InlineData("Number", "18", "-1", false)]
        [InlineData("Number", "3", "1000", false)]
        [InlineData("NegNumber", "18", "-1234.5", true)]
        [InlineData("NegNumber", "18", "nil", false)]
        [InlineData("Char", "3", "abc", true)]
        [InlineData("Char", "3", "abcd", false)]
        [InlineData("", "0", "anything at all", true)]
        public void TypeCodeCheck(string type, string length, string value, bool passes)
        {
            Assert.Equal(passes, ReturnForm24.Validate.CheckType(type, length, value) == "");
        }
    }
}
