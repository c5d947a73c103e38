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
        [Theory]
        [InlineData("lnkMainform_LinkClicked", "FORM24MAINFORM.xml", "LinkLabel4")]
        [InlineData("lnkVatNonVat_LinkClicked", "FORM24VATNONVAT.xml", "LinkLabel5")]
        [InlineData("lnkTaxDtlS_LinkClicked", "FORM24TAXDETAILS.xml", "LinkLabel6")]
        [InlineData("TaxDtlP_LinkClicked", "FORM24TAXDETAILP.xml", "LinkLabel7")]
        [InlineData("lnkBankDtl_LinkClicked", "FORM24BANKDETAIL.xml", "LinkLabel8")]
        [InlineData("lnkAnnxA_LinkClicked", "FORM24ANNEXUREA.xml", "LinkLabel3")]
        [InlineData("lnkAnnxA1_LinkClicked", "FORM24ANNEXUREA1.xml", "LinkLabel9")]
        [InlineData("lnkAnnxA2_LinkClicked", "FORM24ANNEXUREA2.xml", "LinkLabel10")]
        [InlineData("lnkAnnxB_LinkClicked", "FORM24ANNEXUREB.xml", "LinkLabel11")]
        [InlineData("lnkAnnxB1_LinkClicked", "FORM24ANNEXUREB1.xml", "LinkLabel12")]
        [InlineData("LinkLabel2_LinkClicked", "FORM24ANNXC.xml", "LinkLabel13")]
        [InlineData("lnkcommAgent_LinkClicked", "FORM24COMMAGENT.xml", "LinkLabel14")]
        public void CleanSheet_WritesItsXmlFile(string handler, string xmlFile, string resultLink)
        {
            string xls = TestWorkbook.Make();
            using (var page = new OpenMenuPage(xls))
            {
                page.Click(handler);

                string dir = Path.GetDirectoryName(xls);
                Assert.Equal("XML Files created at " + dir + @"\XML", page.Form.lblerr.Text);
                Assert.Equal("Success", ((System.Windows.Forms.LinkLabel)typeof(MenuPage).GetProperty(resultLink, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(page.Form)).Text);
                var doc = new XmlDocument();
                doc.Load(Path.Combine(dir, "XML", xmlFile));
                XmlNode record = doc.DocumentElement.GetElementsByTagName("Record")[0];
                Assert.Equal(new[] { "tin", "assessment_year", "tax_period", "month1", "quarter" }, new[] { record.ChildNodes[0].Name, record.ChildNodes[1].Name, record.ChildNodes[2].Name, record.ChildNodes[3].Name, record.ChildNodes[4].Name });
                Assert.Equal(new[] { TestWorkbook.Tin, "2024-2025", "2", "4", "0" }, new[] { record.ChildNodes[0].InnerText, record.ChildNodes[1].InnerText, record.ChildNodes[2].InnerText, record.ChildNodes[3].InnerText, record.ChildNodes[4].InnerText });
            }
        }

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
                Assert.False(File.Exists(Path.Combine(dir, "XML", xmlName + ".xml")));

                page.Click(removeErrors);
                GridData grid = MyProject.Forms.GridData;
                Assert.True(grid.Visible);
                Assert.Equal(value, grid.DataGridView1.Rows[gridRow].Cells[gridCol].Value);
                Assert.Equal(Color.Red, grid.DataGridView1.Rows[gridRow].Cells[gridCol].Style.BackColor);
            }
        }
    }
}
