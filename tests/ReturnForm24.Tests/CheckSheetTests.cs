/*
 * Tests the sheet checks on the return form's menu page. Each test builds a workbook with
 * TestWorkbook.Make, optionally spoils one cell, opens it through OpenMenuPage and invokes the
 * check handlers as the link labels would. A clean sheet must produce its XML file in the XML
 * folder beside the workbook and a "Success" result link. A bad cell must produce a text file
 * under Form24Errors and no XML file. After the Remove Errors handler, the GridData form must show
 * the bad value with a red background. Result links are non-public members of MenuPage, read
 * through reflection.
 */
using System.Drawing;
using System.IO;
using System.Xml;
using ReturnForm24.My;
using Xunit;

namespace ReturnForm24.Tests
{
    // Tab 1: a sheet checked -> its XML file, or its error file and the Remove Errors grid.
    public class CheckSheetTests
    {
        /// <summary>
        /// Each row pairs a check handler with the XML file it writes and the link label that then
        /// shows the result.
        /// </summary>
        [Theory]
        [InlineData("lnkMainform_LinkClicked", "FORM24MAINFORM.xml", "LinkLabel4")]
        [InlineData("lnkVatNonVat_LinkClicked", "FORM24VATNONVAT.xml", "LinkLabel5")]
        [InlineData("lnkAnnxA_LinkClicked", "FORM24ANNEXUREA.xml", "LinkLabel3")]
        public void CleanSheet_WritesItsXmlFile(string handler, string xmlFile, string resultLink)
        {
            string xls = TestWorkbook.Make();
            using (var page = new OpenMenuPage(xls))
            {
                page.Click(handler);

                string dir = Path.GetDirectoryName(xls);
                Assert.Equal("XML Files created at " + dir + @"\XML", page.Form.lblerr.Text);
                // The result link is a non-public property of MenuPage, fetched through
                // reflection.
                Assert.Equal("Success", ((System.Windows.Forms.LinkLabel)typeof(MenuPage).GetProperty(resultLink, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(page.Form)).Text);
                var doc = new XmlDocument();
                doc.Load(Path.Combine(dir, "XML", xmlFile));
                XmlNode record = doc.DocumentElement.GetElementsByTagName("Record")[0];
                // The first five children of the first Record must be the header fields, in the
                // order Make writes them into columns 0 to 4.
                Assert.Equal(new[] { "tin", "assessment_year", "tax_period", "month1", "quarter" }, new[] { record.ChildNodes[0].Name, record.ChildNodes[1].Name, record.ChildNodes[2].Name, record.ChildNodes[3].Name, record.ChildNodes[4].Name });
                Assert.Equal(new[] { TestWorkbook.Tin, "2024-2025", "2", "4", "0" }, new[] { record.ChildNodes[0].InnerText, record.ChildNodes[1].InnerText, record.ChildNodes[2].InnerText, record.ChildNodes[3].InnerText, record.ChildNodes[4].InnerText });
            }
        }

        /// <summary>
        /// row and col are 0-based cell positions given to Make, and gridRow and gridCol locate the
        /// same value in GridData. Sheet row 1, the first data row, becomes grid row 0. For
        /// example, Main_Form row 1 col 1 holds the TIN, spoiled to 10 digits, and shows up at grid
        /// cell (0, 1).
        /// </summary>
        [Theory]
        [InlineData("lnkMainform_LinkClicked", "LinkLabel4_LinkClicked", "Main_Form", 1, 1, "0912345678", "FORM24MAINFORM", 0, 1, "TIN must be of 11 digits")]
        [InlineData("lnkVatNonVat_LinkClicked", "LinkLabel5_LinkClicked", "Vat_Non_Vat", 1, 9, "ten thousand", "FORM24VATNONVAT", 0, 9, "Must be a number")]
        public void BadCell_WritesErrorFileAndMarksItInTheGrid(string check, string removeErrors, string sheet, int row, int col, string value, string xmlName, int gridRow, int gridCol, string message)
        {
            string xls = TestWorkbook.Make(TestWorkbook.Tin, (sheet, row, col, value));
            using (var page = new OpenMenuPage(xls))
            {
                page.Click(check);

                string dir = Path.GetDirectoryName(xls);
                Assert.Equal("Error Found.Please refer to error file at " + dir + @"\Form24Errors", page.Form.lblerr.Text);
                Assert.Contains(message, File.ReadAllText(Path.Combine(dir, "Form24Errors", xmlName + ".txt")));
                // A sheet with errors must write no XML file.
                Assert.False(File.Exists(Path.Combine(dir, "XML", xmlName + ".xml")));

                page.Click(removeErrors);
                // The default GridData instance is the form the Remove Errors handler shows.
                GridData grid = MyProject.Forms.GridData;
                Assert.True(grid.Visible);
                Assert.Equal(value, grid.DataGridView1.Rows[gridRow].Cells[gridCol].Value);
                Assert.Equal(Color.Red, grid.DataGridView1.Rows[gridRow].Cells[gridCol].Style.BackColor);
            }
        }

        // The dealer TIN of an annexure takes the TIN rule; A2, with non-registered dealers, may leave it empty.
        [Theory]
        [InlineData("lnkAnnxA_LinkClicked", "Form24_Annexure_A", "12345", "FORM24ANNEXUREA", false)]
        [InlineData("lnkAnnxA2_LinkClicked", "Form24_Annexure_A2", "", "FORM24ANNEXUREA2", true)]
        public void AnnexureDealerTin(string check, string sheet, string tin, string xmlName, bool passes)
        {
            // Column 13 here (0-based) is the dealer TIN that the error text calls Column 14.
            string xls = TestWorkbook.Make(TestWorkbook.Tin, (sheet, 1, 13, tin));
            using (var page = new OpenMenuPage(xls))
            {
                page.Click(check);

                string dir = Path.GetDirectoryName(xls);
                Assert.Equal(passes, File.Exists(Path.Combine(dir, "XML", xmlName + ".xml")));
                if (!passes)
                    Assert.Contains("Column 14 (TIN of Dealer) : TIN must be of 11 digits", File.ReadAllText(Path.Combine(dir, "Form24Errors", xmlName + ".txt")));
            }
        }

        // The Remove Errors grid keeps its rows when the sheet is checked again.
        [Fact]
        public void RemoveErrorsGrid_KeepsItsRowsOnTheNextCheck()
        {
            string xls = TestWorkbook.Make(TestWorkbook.Tin, ("Form24_Annexure_A", 1, 13, "12345"));
            using (var page = new OpenMenuPage(xls))
            {
                // Check, Remove Errors and check again must leave one grid row, not a second copy
                // of the same error.
                page.Click("lnkAnnxA_LinkClicked");
                page.Click("LinkLabel3_LinkClicked");
                page.Click("lnkAnnxA_LinkClicked");

                GridData grid = MyProject.Forms.GridData;
                Assert.Equal(1, grid.DataGridView1.Rows.Count);
                Assert.Equal("12345", grid.DataGridView1.Rows[0].Cells[13].Value);
            }
        }

        // After Remove Errors, a failing check shows the sheet's Remove Errors link again, and once the cell is corrected a passing one shows "Success".
        [Theory]
        [InlineData("lnkVatNonVat_LinkClicked", "LinkLabel5_LinkClicked", "LinkLabel5", "Vat_Non_Vat", 9, "ten thousand")]
        [InlineData("lnkAnnxA_LinkClicked", "LinkLabel3_LinkClicked", "LinkLabel3", "Form24_Annexure_A", 13, "12345")]
        public void Recheck_ShowsTheResultLinkAgain(string check, string removeErrors, string link, string sheet, int col, string value)
        {
            string xls = TestWorkbook.Make(TestWorkbook.Tin, (sheet, 1, col, value));
            using (var page = new OpenMenuPage(xls))
            {
                page.Click(check);
                page.Click(removeErrors);
                page.Click(check);

                var lnk = (System.Windows.Forms.LinkLabel)typeof(MenuPage).GetProperty(link, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(page.Form);
                Assert.True(lnk.Visible);
                Assert.Equal("Remove Errors", lnk.Text);

                page.Click(removeErrors);
                // A fresh valid workbook is copied over the spoiled one at the same path, and its
                // own temp folder is removed, so the open page rechecks corrected data.
                string good = TestWorkbook.Make();
                File.Copy(good, xls, true);
                Directory.Delete(Path.GetDirectoryName(good), true);
                page.Click(check);
                Assert.True(lnk.Visible);
                Assert.Equal("Success", lnk.Text);
            }
        }
    }
}
