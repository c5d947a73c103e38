/*
 * Runs uploads of checked XML against a local EReturnServer, which ServiceFixture starts once for
 * the test class. The fixture writes the dealers and returns files in a temp folder, finds a free
 * loopback port and points the tool's two address settings at it. Each test gets a page from
 * CheckedPage, which checks three sheets and presses Proceed so that tab 2 holds the XML folder.
 * The test then fills the password and PAN and presses an upload button. It reads the receipt
 * label, the message text, the BoxCloser messages and the files the server stored under
 * files/<receipt>.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using EReturnService;
using ReturnForm24.My;
using Xunit;

namespace ReturnForm24.Tests
{
    // The upload service's stand-in on this machine.
    public sealed class ServiceFixture : IDisposable
    {
        // A dealer whose return for the workbook's period (2024-2025, month 4) has a receipt already.
        public const string FiledTin = "09123456780";

        public readonly string DataDir = Path.Combine(Path.GetTempPath(), "rf24service_" + Guid.NewGuid().ToString("N"));
        private readonly EReturnServer server;

        public ServiceFixture()
        {
            Directory.CreateDirectory(DataDir);
            // Each line is a TIN and its password; both dealers share the password the tests treat
            // as correct.
            File.WriteAllText(Path.Combine(DataDir, "dealers.txt"), TestWorkbook.Tin + ",secret\n" + FiledTin + ",secret\n");
            // Each return line is a receipt, a TIN and the period fields in the workbook's order.
            // Tin's only return has a different year, so its upload gets a new receipt; FiledTin's
            // matches the workbook's period.
            File.WriteAllText(Path.Combine(DataDir, "returns.txt"), "240000001," + TestWorkbook.Tin + ",2023-2024,2,4,0\n240000002," + FiledTin + ",2024-2025,2,4,0\n");
            // A free port of this machine, set in the tool's two address settings for this run.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            MySettings.Default["ReturnForm24_FileUpload_UploadXmlFile"] = "http://127.0.0.1:" + port + "/uploadxmlfile.asmx";
            MySettings.Default["InternetCheckUrl"] = "http://127.0.0.1:" + port + "/";
            server = new EReturnServer(port, DataDir);
            server.Start();
        }

        public void Dispose()
        {
            server.Stop();
            Directory.Delete(DataDir, true);
        }
    }

    // Tabs 2 and 3: the XML folder uploaded for a new receipt, or onto an existing one.
    public class UploadTests : IClassFixture<ServiceFixture>
    {
        private readonly ServiceFixture service;

        public UploadTests(ServiceFixture service)
        {
            this.service = service;
        }

        // A workbook's Main_Form, Vat_Non_Vat and Form24_CommAgent checked, then the Proceed button: tab 2 with the XML folder.
        private static OpenMenuPage CheckedPage(string tin)
        {
            var page = new OpenMenuPage(TestWorkbook.Make(tin));
            page.Click("lnkMainform_LinkClicked");
            page.Click("lnkVatNonVat_LinkClicked");
            page.Click("lnkcommAgent_LinkClicked");
            page.Form.Button1.PerformClick();
            return page;
        }

        [Fact]
        public void UploadFolder_GivesReceiptAndStoresTheFiles()
        {
            using (var page = CheckedPage(TestWorkbook.Tin))
            {
                // Proceed must switch to tab index 1, the upload tab.
                Assert.Equal(1, page.Form.TabControl1.SelectedIndex);
                page.Form.txtPwd.Text = "secret";
                page.Form.txtPan.Text = "ABCDE1234F";

                page.Form.btnUpload.PerformClick();

                string receipt = page.Form.lblRcpt.Text;
                // No box must appear: a period with no filed return asks nothing.
                Assert.Empty(page.Boxes.Messages);
                // The label must hold a numeric receipt; if it does not, the message text becomes
                // the assertion message.
                Assert.True(long.TryParse(receipt, out _), page.Form.lblRcptMsg.Text);
                Assert.Contains(">> Main Form : Success", page.Form.lblRcptMsg.Text);
                Assert.Contains(">> Form-24 Vat Non-Vat : SUCCESS", page.Form.lblRcptMsg.Text);
                Assert.True(File.Exists(Path.Combine(service.DataDir, "files", receipt, "Form24Main.xml")));
                Assert.True(File.Exists(Path.Combine(service.DataDir, "files", receipt, "Form24VatNonVat.xml")));
            }
        }

        [Fact]
        public void UploadFolder_WithoutMainForm_SendsNothingOntoTheLastReceipt()
        {
            using (var page = CheckedPage(TestWorkbook.Tin))
            {
                page.Form.txtPwd.Text = "secret";
                page.Form.txtPan.Text = "ABCDE1234F";
                page.Form.btnUpload.PerformClick();
                string stored = Path.Combine(service.DataDir, "files", page.Form.lblRcpt.Text, "Form24VatNonVat.xml");
                // The stored VatNonVat copy is deleted and the main form XML is removed from the
                // folder (the name is upper-cased, so the match ignores case). A second upload
                // could recreate the stored file only by sending onto the last receipt.
                File.Delete(stored);
                foreach (string xml in Directory.GetFiles(page.Form.txtXml.Text, "*.xml"))
                    if (Path.GetFileName(xml).ToUpper() == "FORM24MAINFORM.XML")
                        File.Delete(xml);

                page.Form.btnUpload.PerformClick();

                // With no main form, no receipt is issued and nothing is stored.
                Assert.Equal("", page.Form.lblRcpt.Text);
                Assert.Contains(">> Main Form : Not Uploaded", page.Form.lblRcptMsg.Text);
                Assert.False(File.Exists(stored));
            }
        }

        [Theory]
        [InlineData(DialogResult.Yes)]
        [InlineData(DialogResult.No)]
        public void UploadFolder_ReturnOfThePeriodFiled_OntoItsReceiptOrANewOne(DialogResult answer)
        {
            using (var page = CheckedPage(ServiceFixture.FiledTin))
            {
                page.Form.txtPwd.Text = "secret";
                page.Form.txtPan.Text = "ABCDE1234F";
                // Sets the answer to the box that reports the receipt already filed for this
                // period.
                page.Boxes.Answer = answer;

                page.Form.btnUpload.PerformClick();

                string asked = Assert.Single(page.Boxes.Messages);
                Assert.StartsWith("Receipt Number ", asked);
                // The question reads "Receipt Number <receipt> ...", so the word at index 2 is the
                // filed receipt.
                string filed = asked.Split(' ')[2];
                // Yes must upload onto the filed receipt, and No must give a different, new one.
                Assert.Equal(answer == DialogResult.Yes, page.Form.lblRcpt.Text == filed);
                Assert.True(long.TryParse(page.Form.lblRcpt.Text, out _));
                Assert.Contains(answer == DialogResult.Yes ? ">> Form-24 Main Form : SUCCESS" : ">> Main Form : Success", page.Form.lblRcptMsg.Text);
                Assert.True(File.Exists(Path.Combine(service.DataDir, "files", page.Form.lblRcpt.Text, "Form24CommAgent.xml")));
            }
        }

        /// <summary>
        /// An unknown TIN or a wrong password must come back in the message label, with no receipt.
        /// </summary>
        [Theory]
        [InlineData("09000000001", "secret", "You are a New User")]
        [InlineData(TestWorkbook.Tin, "wrong", "Invalid e-Return Password")]
        public void UploadFolder_RefusedForUnknownDealerOrWrongPassword(string tin, string password, string message)
        {
            using (var page = CheckedPage(tin))
            {
                page.Form.txtPwd.Text = password;
                page.Form.txtPan.Text = "ABCDE1234F";

                page.Form.btnUpload.PerformClick();

                Assert.Contains(message, page.Form.lblRcptMsg.Text);
                Assert.Equal("", page.Form.lblRcpt.Text);
            }
        }

        [Fact]
        public void UploadFolder_EmptyPassword_AsksForIt()
        {
            using (var page = CheckedPage(TestWorkbook.Tin))
            {
                page.Form.txtPan.Text = "ABCDE1234F";

                page.Form.btnUpload.PerformClick();

                // An empty password must stop at a single box, before any message is written.
                Assert.Equal(new[] { "Please Enter e-Return Password" }, page.Boxes.Messages);
                Assert.Equal("", page.Form.lblRcptMsg.Text);
            }
        }

        [Theory]
        [InlineData("240000001", "secret", "SUCCESS", "True")]
        [InlineData("111", "secret", "Invalid Receipt Number", "False")]
        [InlineData("240000001", "wrong", "Invalid e-Return Password", "False")]
        public void UploadOntoReceipt(string receipt, string password, string answer, string isValid)
        {
            using (var page = CheckedPage(TestWorkbook.Tin))
            {
                // Tab index 2 uploads onto a given receipt, here using the folder that tab 2
                // shows.
                page.Form.TabControl1.SelectTab(2);
                page.Form.txtURcpt.Text = receipt;
                page.Form.txtUPwd.Text = password;
                page.Form.txtXMLFold.Text = page.Form.txtXml.Text;

                page.Form.Button4.PerformClick();

                Assert.Contains(">> Main Form : " + answer, page.Form.txtmsg1.Text);
                Assert.Contains(">> Form-24 Vat Non-Vat : : " + answer, page.Form.txtmsg1.Text);
                Assert.Equal(isValid, page.Form.lblIsValid.Text);
                // The server stores files only when it accepts the receipt and password.
                Assert.Equal(answer == "SUCCESS", File.Exists(Path.Combine(service.DataDir, "files", receipt, "Form24VatNonVat.xml")));
            }
        }
    }
}
