/*
 * Uploads a folder of Form 24 XML files against an existing receipt number, and lets the user pick
 * that folder. Button3_Click fills txtXMLFold from a folder dialog. Button4_Click checks that
 * text, validates the folder, checks connectivity and the tool version, then walks the folder's
 * .xml files. Each file whose uppercased name matches one of ten fixed names is loaded and gets a
 * password hash built from txtUPwd, the file's first Record value and a random id shared by the
 * whole click. It is then sent through FileUploadRef.UploadRemXmlFile, with the results gathered
 * in txtmsg1 and lblIsValid.
 */
using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.Xml;
using ReturnForm24.My.Resources;

namespace ReturnForm24
{
    public partial class MenuPage : System.Windows.Forms.Form
    {

        /// <summary>
        /// Wraps _ConnectQualityView1. Only the setter carries the Synchronized attribute, so
        /// assignments lock on this form instance while reads take no lock.
        /// </summary>
        internal virtual ConnectQualityView ConnectQualityView1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ConnectQualityView1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _ConnectQualityView1 = value;
            }
        }

        /// <summary>
        /// Same accessor pattern as ConnectQualityView1, here for _ConnectStateView1: the setter is
        /// synchronized and the getter is not.
        /// </summary>
        internal virtual ConnectStateView ConnectStateView1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ConnectStateView1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                _ConnectStateView1 = value;
            }
        }

        /// <summary>
        /// Uploads every recognised part file from the chosen folder against the receipt in
        /// txtURcpt. Local checks run before network ones. Any check that fails returns before a
        /// file is read, so nothing is sent unless all checks pass.
        /// </summary>
        private void Button4_Click(object sender, System.EventArgs e)
        {
            // Reset first so that every early return below leaves "False". It becomes "True" only
            // when at least one part upload reports SUCCESS.
            lblIsValid.Text = "False";

            // Trimming before Len means a folder box holding only spaces counts as empty.
            if (Strings.Len(Strings.Trim(txtXMLFold.Text)) == 0)
            {
                Interaction.MsgBox("Please Select XML Folder", MsgBoxStyle.OkOnly);
                return;
            }

            // ValidateExcelData receives the trimmed folder path. When it returns false, this
            // handler stops without showing any message of its own.
            if (!ReturnForm24.Validate.ValidateExcelData(Strings.Trim(txtXMLFold.Text)))
                return;

            // Connectivity is checked only after the folder passes local validation.
            if (!GotInternet())
            {
                Interaction.MsgBox("You are NOT connected to Internet", MsgBoxStyle.OkOnly);
                return;
            }
            // Cleared after the offline check, so it collects only this run's per-file results. If
            // the version prompt below aborts, it stays empty.
            txtmsg1.Text = string.Empty;

            // When IsUpdatedTool returns false, the user decides: No writes the abort note to
            // lblRcptMsg and stops, Yes continues with the same "Tool7.1" string passed on every
            // upload.
            if (!FileUploadRef.IsUpdatedTool("LOADFORM24XMLFILE", "Tool7.1"))
            {
                if (Interaction.MsgBox("New Version of Tool is available.This version of Tool may not be supported for Existing Returns." + "\r\n" + "Click YES to continue with this version and NO to abort.", MsgBoxStyle.YesNo) == MsgBoxResult.No)
                {
                    lblRcptMsg.Text = "File Upload has been Aborted.";
                    return;
                }
            }

            string strReturnVal;
            // One id per click, shared by all uploads in this run and mixed into every password
            // hash. A later click that draws a different id yields different hashes for the same
            // password and data.
            string UploadLogID = Conversions.ToString(RandomNumber(100000, 999999));

            System.IO.DirectoryInfo sourceDir;
            sourceDir = new DirectoryInfo(Strings.Trim(txtXMLFold.Text));
            // Only the top level of the folder is searched. Names are compared after UCase, so
            // casing on disk does not matter, and any other .xml file is skipped. Files are
            // handled in the order GetFiles returns them, not in the order of the blocks below.
            FileInfo[] Files = sourceDir.GetFiles("*.xml");
            lblmsg.Text = string.Empty;
            bool blnNewReceipt;
            string strPasswordHash;

            foreach (FileInfo file in Files)
            {
                // Set to false for every file and never changed before the upload call, so each
                // part is sent with false.
                blnNewReceipt = false;

                // Each block below repeats the same steps: load, read strPAN, hash, upload under
                // its own part name, append the result to txtmsg1.
                if (Strings.UCase(file.Name) == "FORM24MAINFORM.XML")
                {
                    //Main Form
                    var documentMain = new XmlDocument();
                    // XmlDocument.Load throws on malformed XML. Nothing in this handler catches
                    // it, so one bad file stops the loop and leaves later files unsent.
                    documentMain.Load(file.FullName);
                    var elementMain = documentMain.DocumentElement;
                    var elementsByTagName = elementMain.GetElementsByTagName("Record");
                    // strPAN is the trimmed text of the first child of the first Record element.
                    // With no Record element the indexer yields null and a NullReferenceException
                    // ends the run.
                    string strPAN = elementsByTagName[0].ChildNodes[0].InnerText.Trim();
                    // Two-step hash. Example: with password "pw", strPAN "AB12" and UploadLogID
                    // "345678", GetMD5Hash("pwAB12") is lowercased, "345678" is appended, that
                    // string is hashed again, and the result is uppercased.
                    strPasswordHash = Strings.UCase(GetMD5Hash(Strings.LCase(GetMD5Hash(txtUPwd.Text + strPAN)) + UploadLogID));
                    // The receipt text is trimmed on every call. "Form24Main" names the part
                    // carried by this document.
                    strReturnVal = FileUploadRef.UploadRemXmlFile(documentMain, Strings.Trim(txtURcpt.Text), "LOADFORM24XMLFILE", "Form24Main", "Tool7.1", strPasswordHash, UploadLogID, blnNewReceipt);
                    txtmsg1.Text += ">> Main Form : " + strReturnVal + "\r\n";
                    // UCase makes the SUCCESS test ignore case. Once any part succeeds the label
                    // stays "True", and later failures in the same run do not reset it.
                    if (Strings.UCase(strReturnVal) == "SUCCESS")
                        lblIsValid.Text = "True";
                }

                // Same steps as the main form, sent as part "Form24VatNonVat".
                if (Strings.UCase(file.Name) == "FORM24VATNONVAT.XML")
                {
                    //Vat Non-Vat
                    var documentVatnonVat = new XmlDocument();
                    documentVatnonVat.Load(file.FullName);
                    var elementVatnonVat = documentVatnonVat.DocumentElement;
                    var elementsByTagName2 = elementVatnonVat.GetElementsByTagName("Record");
                    string strPAN = elementsByTagName2[0].ChildNodes[0].InnerText.Trim();
                    strPasswordHash = Strings.UCase(GetMD5Hash(Strings.LCase(GetMD5Hash(txtUPwd.Text + strPAN)) + UploadLogID));
                    strReturnVal = FileUploadRef.UploadRemXmlFile(documentVatnonVat, Strings.Trim(txtURcpt.Text), "LOADFORM24XMLFILE","Form24VatNonVat", "Tool7.1", strPasswordHash, UploadLogID, blnNewReceipt);
                    txtmsg1.Text += ">> Form-24 Vat Non-Vat : : " + strReturnVal + "\r\n";
                    if (Strings.UCase(strReturnVal) == "SUCCESS")
                        lblIsValid.Text = "True";
                }

                // The last letter of the file name picks the part: FORM24TAXDETAILS.XML is sent as
                // "Form24Sale" and FORM24TAXDETAILP.XML below as "Form24Purchase".
                if (Strings.UCase(file.Name) == "FORM24TAXDETAILS.XML")
                {
                    //Tax Detail Sale
                    var documentTaxDetailS = new XmlDocument();
                    documentTaxDetailS.Load(file.FullName);
                    var elementTaxDetailS = documentTaxDetailS.DocumentElement;
                    var elementsByTagName3 = elementTaxDetailS.GetElementsByTagName("Record");
                    string strPAN = elementsByTagName3[0].ChildNodes[0].InnerText.Trim();
                    strPasswordHash = Strings.UCase(GetMD5Hash(Strings.LCase(GetMD5Hash(txtUPwd.Text + strPAN)) + UploadLogID));
                    strReturnVal = FileUploadRef.UploadRemXmlFile(documentTaxDetailS, Strings.Trim(txtURcpt.Text), "LOADFORM24XMLFILE", "Form24Sale", "Tool7.1", strPasswordHash, UploadLogID, blnNewReceipt);
                    txtmsg1.Text += ">> Form-24 Tax Detail-Sale : " + strReturnVal + "\r\n";
                    if (Strings.UCase(strReturnVal) == "SUCCESS")
                        lblIsValid.Text = "True";
                }

                // Purchase detail: the strPAN and hash are recomputed from this file's own first
                // Record, not reused from another part.
                if (Strings.UCase(file.Name) == "FORM24TAXDETAILP.XML")
                {
                    //Tax Detail Purchase
                    var documentTaxDetailP = new XmlDocument();
                    documentTaxDetailP.Load(file.FullName);
                    var elementTaxDetailP = documentTaxDetailP.DocumentElement;
                    var elementsByTagName4 = elementTaxDetailP.GetElementsByTagName("Record");
                    string strPAN = elementsByTagName4[0].ChildNodes[0].InnerText.Trim();
                    strPasswordHash = Strings.UCase(GetMD5Hash(Strings.LCase(GetMD5Hash(txtUPwd.Text + strPAN)) + UploadLogID));
                    strReturnVal = FileUploadRef.UploadRemXmlFile(documentTaxDetailP, Strings.Trim(txtURcpt.Text), "LOADFORM24XMLFILE", "Form24Purchase", "Tool7.1", strPasswordHash, UploadLogID, blnNewReceipt);
                    txtmsg1.Text += ">> Form-24 Tax Detail-Purchase : " + strReturnVal + "\r\n";
                    if (Strings.UCase(strReturnVal) == "SUCCESS")
                        lblIsValid.Text = "True";
                }

                // Matched on the singular name FORM24BANKDETAIL.XML. A file named with DETAILS
                // would be skipped, and sent as "Form24Bank".
                if (Strings.UCase(file.Name) == "FORM24BANKDETAIL.XML")
                {
                    //Bank Detail
                    var documentBank = new XmlDocument();
                    documentBank.Load(file.FullName);
                    var elementbankDetail = documentBank.DocumentElement;
                    var elementsByTagName5 = elementbankDetail.GetElementsByTagName("Record");
                    string strPAN = elementsByTagName5[0].ChildNodes[0].InnerText.Trim();
                    strPasswordHash = Strings.UCase(GetMD5Hash(Strings.LCase(GetMD5Hash(txtUPwd.Text + strPAN)) + UploadLogID));
                    strReturnVal = FileUploadRef.UploadRemXmlFile(documentBank, Strings.Trim(txtURcpt.Text), "LOADFORM24XMLFILE", "Form24Bank", "Tool7.1", strPasswordHash, UploadLogID, blnNewReceipt);
                    txtmsg1.Text += ">> Form24 Bank Detail : " + strReturnVal + "\r\n";
                    if (Strings.UCase(strReturnVal) == "SUCCESS")
                        lblIsValid.Text = "True";
                }

                // The annexure names are compared whole, so FORM24ANNEXUREA1.XML never triggers
                // this block. Each of A, A1 and A2 goes under its own part name.
                if (Strings.UCase(file.Name) == "FORM24ANNEXUREA.XML")
                {
                    //Annexure-A
                    var documentAnnxA = new XmlDocument();
                    documentAnnxA.Load(file.FullName);
                    var elementAnnxA = documentAnnxA.DocumentElement;
                    var elementsByTagName6 = elementAnnxA.GetElementsByTagName("Record");
                    string strPAN = elementsByTagName6[0].ChildNodes[0].InnerText.Trim();
                    strPasswordHash = Strings.UCase(GetMD5Hash(Strings.LCase(GetMD5Hash(txtUPwd.Text + strPAN)) + UploadLogID));
                    strReturnVal = FileUploadRef.UploadRemXmlFile(documentAnnxA, Strings.Trim(txtURcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxA", "Tool7.1", strPasswordHash, UploadLogID, blnNewReceipt);
                    txtmsg1.Text += ">> Form-24 Annexure-A : " + strReturnVal + "\r\n";
                    if (Strings.UCase(strReturnVal) == "SUCCESS")
                        lblIsValid.Text = "True";
                }

                // Sent as "Form24AnnxA1". Its result line in txtmsg1 is appended after whatever
                // earlier files in the loop produced.
                if (Strings.UCase(file.Name) == "FORM24ANNEXUREA1.XML")
                {
                    //Annexure-A1
                    var documentAnnxA1 = new XmlDocument();
                    documentAnnxA1.Load(file.FullName);
                    var elementAnnxA1 = documentAnnxA1.DocumentElement;
                    var elementsByTagName7 = elementAnnxA1.GetElementsByTagName("Record");
                    string strPAN = elementsByTagName7[0].ChildNodes[0].InnerText.Trim();
                    strPasswordHash = Strings.UCase(GetMD5Hash(Strings.LCase(GetMD5Hash(txtUPwd.Text + strPAN)) + UploadLogID));
                    strReturnVal = FileUploadRef.UploadRemXmlFile(documentAnnxA1, Strings.Trim(txtURcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxA1", "Tool7.1", strPasswordHash, UploadLogID, blnNewReceipt);
                    txtmsg1.Text += ">> Form-24 Annexure-A1 : " + strReturnVal + "\r\n";
                    if (Strings.UCase(strReturnVal) == "SUCCESS")
                        lblIsValid.Text = "True";
                }

                // Sent as "Form24AnnxA2" with the same UploadLogID as the rest of this run.
                if (Strings.UCase(file.Name) == "FORM24ANNEXUREA2.XML")
                {
                    //Annexure-A2
                    var documentAnnxA2 = new XmlDocument();
                    documentAnnxA2.Load(file.FullName);
                    var elementAnnxA2 = documentAnnxA2.DocumentElement;
                    var elementsByTagName8 = elementAnnxA2.GetElementsByTagName("Record");
                    string strPAN = elementsByTagName8[0].ChildNodes[0].InnerText.Trim();
                    strPasswordHash = Strings.UCase(GetMD5Hash(Strings.LCase(GetMD5Hash(txtUPwd.Text + strPAN)) + UploadLogID));
                    strReturnVal = FileUploadRef.UploadRemXmlFile(documentAnnxA2, Strings.Trim(txtURcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxA2", "Tool7.1", strPasswordHash, UploadLogID, blnNewReceipt);
                    txtmsg1.Text += ">> Form-24 Annexure-A2 : " + strReturnVal + "\r\n";
                    if (Strings.UCase(strReturnVal) == "SUCCESS")
                        lblIsValid.Text = "True";
                }

                // Annexure B and B1 follow the A pattern, matched on their full names and sent as
                // "Form24AnnxB" and "Form24AnnxB1".
                if (Strings.UCase(file.Name) == "FORM24ANNEXUREB.XML")
                {
                    //Annexure-B
                    var documentAnnxB = new XmlDocument();
                    documentAnnxB.Load(file.FullName);
                    var elementAnnxB = documentAnnxB.DocumentElement;
                    var elementsByTagName9 = elementAnnxB.GetElementsByTagName("Record");
                    string strPAN = elementsByTagName9[0].ChildNodes[0].InnerText.Trim();
                    strPasswordHash = Strings.UCase(GetMD5Hash(Strings.LCase(GetMD5Hash(txtUPwd.Text + strPAN)) + UploadLogID));
                    strReturnVal = FileUploadRef.UploadRemXmlFile(documentAnnxB, Strings.Trim(txtURcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxB", "Tool7.1", strPasswordHash, UploadLogID, blnNewReceipt);
                    txtmsg1.Text += ">> Form-24 Annexure-B : " + strReturnVal + "\r\n";
                    if (Strings.UCase(strReturnVal) == "SUCCESS")
                        lblIsValid.Text = "True";
                }

                if (Strings.UCase(file.Name) == "FORM24ANNEXUREB1.XML")
                {
                    //Annexure-B1
                    var documentAnnxB1 = new XmlDocument();
                    documentAnnxB1.Load(file.FullName);
                    var elementAnnxB1 = documentAnnxB1.DocumentElement;
                    var elementsByTagName10 = elementAnnxB1.GetElementsByTagName("Record");
                    string strPAN = elementsByTagName10[0].ChildNodes[0].InnerText.Trim();
                    strPasswordHash = Strings.UCase(GetMD5Hash(Strings.LCase(GetMD5Hash(txtUPwd.Text + strPAN)) + UploadLogID));
                    strReturnVal = FileUploadRef.UploadRemXmlFile(documentAnnxB1, Strings.Trim(txtURcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxB1", "Tool7.1", strPasswordHash, UploadLogID, blnNewReceipt);
                    txtmsg1.Text += ">> Form-24 Annexure-B1 : " + strReturnVal + "\r\n";
                    if (Strings.UCase(strReturnVal) == "SUCCESS")
                        lblIsValid.Text = "True";
                }

                // This annexure is matched on the shorter name FORM24ANNXC.XML. A file named
                // FORM24ANNEXUREC.XML would not be uploaded.
                if (Strings.UCase(file.Name) == "FORM24ANNXC.XML")
                {
                    //Annexure-C
                    var documentAnnxC = new XmlDocument();
                    documentAnnxC.Load(file.FullName);
                    var elementAnnxC = documentAnnxC.DocumentElement;
                    var elementsByTagName11 = elementAnnxC.GetElementsByTagName("Record");
                    string strPAN = elementsByTagName11[0].ChildNodes[0].InnerText.Trim();
                    strPasswordHash = Strings.UCase(GetMD5Hash(Strings.LCase(GetMD5Hash(txtUPwd.Text + strPAN)) + UploadLogID));
                    strReturnVal = FileUploadRef.UploadRemXmlFile(documentAnnxC, Strings.Trim(txtURcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxC", "Tool7.1", strPasswordHash, UploadLogID, blnNewReceipt);
                    txtmsg1.Text += ">> Form-24 Annexure-C : " + strReturnVal + "\r\n";
                    if (Strings.UCase(strReturnVal) == "SUCCESS")
                        lblIsValid.Text = "True";
                }
            }
        }

        /// <summary>
        /// Opens the folder browser rooted at the desktop. txtXMLFold changes only on OK, so
        /// cancelling keeps the earlier path for Button4_Click.
        /// </summary>
        private void Button3_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog1.RootFolder = Environment.SpecialFolder.Desktop;
            if (FolderBrowserDialog1.ShowDialog() == DialogResult.OK)
                txtXMLFold.Text = FolderBrowserDialog1.SelectedPath;
        }
    }
}
