/*
 * Uploads a Form 24 return from a folder of XML files and lets the user open the rows of a
 * workbook that failed validation. Each LinkLabel handler reloads one worksheet of the workbook
 * chosen in OpenFileDialog1 into the shared dt field and passes it to the GridData form, along
 * with that sheet's row and column error lists from Validate. Button1_Click validates the XML
 * subfolder beside that workbook and moves to the upload tab. btnUpload_Click first checks the
 * inputs and connectivity. It then uploads FORM24MAINFORM.XML to get or reuse a receipt number,
 * and only after that uploads every other recognised file against that receipt.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ReturnForm24.FileUpload;
using ReturnForm24.My;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;

namespace ReturnForm24
{
	public partial class MenuPage : Form
	{
        #region "Event Handlers"
		/// <summary>
		/// Like the handlers below it, this one swaps dt for a fresh load of one worksheet. It then
		/// hands the table to the grid form so errors can be fixed, and this link is disabled and
		/// relabelled rather than hidden.
		/// </summary>
		private void LinkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The table currently held in dt is emptied and released because the field is about to
			// point at a newly loaded table.
			this.dt.Clear();
			this.dt.Dispose();
			this.SQL = "SELECT * FROM [Main_Form$]";
			// The bracketed name ending in $ addresses a worksheet of the workbook at
			// OpenFileDialog1.FileName, so a file must already have been picked there.
			this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
			this.LinkLabel4.Text = "Redirected to Remove Errors";
			this.LinkLabel4.Enabled = false;
			MyProject.Forms.GridData.Show();
			// Passing the Validate row and column error collections for this sheet lets the grid
			// show which cells failed the earlier validation run.
			MyProject.Forms.GridData.LoadDatagrid(this.dt, "return_main", ReturnForm24.Validate.RowErrMainFrm, ReturnForm24.Validate.ColErrMainFrm);
		}
		/// <summary>
		/// Each handler from here on follows the same load-and-show steps for a different
		/// worksheet, but hides its link instead of disabling it.
		/// </summary>
		private void LinkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.dt.Clear();
			this.dt.Dispose();
			this.SQL = "SELECT * FROM [Vat_Non_Vat$]";
			this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
			this.LinkLabel5.Visible = false;
			MyProject.Forms.GridData.Show();
			// The second argument names the data set the grid is showing, and it differs from the
			// worksheet name that was queried.
			MyProject.Forms.GridData.LoadDatagrid(this.dt, "vat_nonvat_purchase_sale_detail", ReturnForm24.Validate.RowErrVatNonVat, ReturnForm24.Validate.ColErrVatNonVat);
		}
		private void LinkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.dt.Clear();
			this.dt.Dispose();
			this.SQL = "SELECT * FROM [Tax_Detail_Sale$]";
			this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
			this.LinkLabel6.Visible = false;
			MyProject.Forms.GridData.Show();
			MyProject.Forms.GridData.LoadDatagrid(this.dt, "Form24TaxS", ReturnForm24.Validate.RowErrTaxDtlS, ReturnForm24.Validate.ColErrTaxDtlS);
		}
		private void LinkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.dt.Clear();
			this.dt.Dispose();
			this.SQL = "SELECT * FROM [Tax_Detail_Purchase$]";
			this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
			this.LinkLabel7.Visible = false;
			MyProject.Forms.GridData.Show();
			MyProject.Forms.GridData.LoadDatagrid(this.dt, "Form24TaxP", ReturnForm24.Validate.RowErrTaxDtlP, ReturnForm24.Validate.ColErrTaxDtlP);
		}
		private void LinkLabel8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.dt.Clear();
			this.dt.Dispose();
			this.SQL = "SELECT * FROM [Vat_Bank_Detail$]";
			this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
			this.LinkLabel8.Visible = false;
			MyProject.Forms.GridData.Show();
			MyProject.Forms.GridData.LoadDatagrid(this.dt, "vat_bank_detail", ReturnForm24.Validate.RowErrBankDtl, ReturnForm24.Validate.ColErrBankDtl);
		}
		private void LinkLabel9_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Unlike its neighbours, this handler assigns the new table to dt without clearing or
			// disposing the previous one first.
			this.SQL = "SELECT * FROM [Form24_Annexure_A1$]";
			this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
			this.LinkLabel9.Visible = false;
			MyProject.Forms.GridData.Show();
			MyProject.Forms.GridData.LoadDatagrid(this.dt, "Form24AnnxA1", ReturnForm24.Validate.RowErrAnnxA1, ReturnForm24.Validate.ColErrAnnxA1);
		}
		private void LinkLabel10_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.dt.Clear();
			this.dt.Dispose();
			this.SQL = "SELECT * FROM [Form24_Annexure_A2$]";
			this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
			this.LinkLabel10.Visible = false;
			MyProject.Forms.GridData.Show();
			MyProject.Forms.GridData.LoadDatagrid(this.dt, "Form24AnnxA2", ReturnForm24.Validate.RowErrAnnxA2, ReturnForm24.Validate.ColErrAnnxA2);
		}
		private void LinkLabel11_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.dt.Clear();
			this.dt.Dispose();
			this.SQL = "SELECT * FROM [Form24_Annexure_B$]";
			this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
			this.LinkLabel11.Visible = false;
			MyProject.Forms.GridData.Show();
			MyProject.Forms.GridData.LoadDatagrid(this.dt, "Form24AnnxB", ReturnForm24.Validate.RowErrAnnxB, ReturnForm24.Validate.ColErrAnnxB);
		}
		private void LinkLabel13_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.dt.Clear();
			this.dt.Dispose();
			this.SQL = "SELECT * FROM [Form24_Annexure_C$]";
			this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
			this.LinkLabel13.Visible = false;
			MyProject.Forms.GridData.Show();
			MyProject.Forms.GridData.LoadDatagrid(this.dt, "Form24AnnxC", ReturnForm24.Validate.RowErrAnnxC, ReturnForm24.Validate.ColErrAnnxC);
		}
		private void LinkLabel14_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.dt.Clear();
			this.dt.Dispose();
			this.SQL = "SELECT * FROM [Form24_CommAgent$]";
			this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
			this.LinkLabel14.Visible = false;
			MyProject.Forms.GridData.Show();
			MyProject.Forms.GridData.LoadDatagrid(this.dt, "Form24CommAgent", ReturnForm24.Validate.RowErrcommAgent, ReturnForm24.Validate.ColErrcommAgent);
		}

		/// <summary>
		/// Every link label from LinkLabel3 through LinkLabel14 starts disabled, so none can load a
		/// worksheet before a workbook has been processed.
		/// </summary>
		private void MenuPage_Load(object sender, EventArgs e)
		{
			this.LinkLabel4.Enabled = false;
			this.LinkLabel5.Enabled = false;
			this.LinkLabel6.Enabled = false;
			this.LinkLabel7.Enabled = false;
			this.LinkLabel8.Enabled = false;
			this.LinkLabel3.Enabled = false;
			this.LinkLabel9.Enabled = false;
			this.LinkLabel10.Enabled = false;
			this.LinkLabel11.Enabled = false;
			this.LinkLabel12.Enabled = false;
			this.LinkLabel13.Enabled = false;
			this.LinkLabel14.Enabled = false;
			// The XML file is read from the application's own folder into Validate.DSXML so that
			// validation code has it available before any data is checked.
			ReturnForm24.Validate.DSXML.ReadXml(Application.StartupPath + "\\CommCode.xml");
		}
        #endregion

		/// <summary>
		/// If an XML subfolder exists beside the chosen workbook, its data must pass
		/// Validate.ValidateExcelData before the folder path is filled in. When the folder is
		/// absent, the tab still changes and txtXml stays as it was.
		/// </summary>
		private void Button1_Click(object sender, EventArgs e)
		{
			if (Directory.Exists(Path.GetDirectoryName(OpenFileDialog1.FileName).ToString() + "\\XML"))
			{
				if (!ReturnForm24.Validate.ValidateExcelData(Strings.Trim(Path.GetDirectoryName(OpenFileDialog1.FileName).ToString() + "\\XML")))
				{
					// On a failed validation the user stays on the current tab, so the error links
					// can be used.
					return;
				}
				txtXml.Text = Path.GetDirectoryName(OpenFileDialog1.FileName).ToString() + "\\XML";
			}
			// Tab index 1 is the upload page that btnUpload_Click reads txtXml, txtPwd and txtPan
			// from.
			TabControl1.SelectTab(1);
		}

		/// <summary>
		/// Produces an uppercase hexadecimal MD5 digest of a string encoded with the system default
		/// code page, so the same text can hash differently on machines with other code pages.
		/// </summary>
		private string GetMD5Hash(string rawString)
		{
			MD5 md5 = MD5.Create();
			byte[] hashValue = default;
			string strValue = string.Empty;
			hashValue = md5.ComputeHash(System.Text.Encoding.Default.GetBytes(rawString));
			// BitConverter.ToString yields pairs such as "9E-10-7D", so removing the dashes leaves
			// a 32-character uppercase hex string.
			strValue = BitConverter.ToString(hashValue).Replace("-", string.Empty);

			return strValue;
		}

		/// <summary>
		/// Returns a value from min up to max minus one, drawn from a cryptographic generator. For
		/// example, RandomNumber(100000, 999999) yields 100000 through 999998, which is always six
		/// digits.
		/// </summary>
		private int RandomNumber(int min, int max)
		{
			// Working in long keeps max minus min from overflowing. For example, min =
			// int.MinValue and max = int.MaxValue give a range of 4294967295, which does not fit
			// in an int.
			long range = (long)max - min;
			// An empty or reversed range, such as min = 5 and max = 5, returns min without
			// touching the generator.
			if (range <= 0)
			{
				return min;
			}
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				byte[] buffer = new byte[4];
				rng.GetBytes(buffer);
				uint value = BitConverter.ToUInt32(buffer, 0);
				// Four random bytes give an unsigned value, and the remainder by the range is
				// offset by min. For example, value 1000000 with range 899999 gives 100001, so the
				// result is 100000 + 100001 = 200001.
				return (int)(min + (long)(value % (ulong)range));
			}
		}

		/// <summary>
		/// Lets the user pick the XML folder by hand instead of relying on the folder that
		/// Button1_Click fills in.
		/// </summary>
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			OpenFolder.RootFolder = Environment.SpecialFolder.Desktop;
			if (OpenFolder.ShowDialog() == DialogResult.OK)
			{
				txtXml.Text = OpenFolder.SelectedPath;
			}
		}

		/// <summary>
		/// Reports connectivity by requesting the URL in MySettings.InternetCheckUrl and accepting
		/// only an HTTP 200 status.
		/// </summary>
		public bool GotInternet()
		{
			bool flag = false;
			try
			{
				System.Net.HttpWebRequest httpWebRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(MySettings.Default.InternetCheckUrl);
				// GetResponse throws a WebException for error statuses and network failures, so
				// those cases end up in the catch blocks below and return false.
				System.Net.HttpWebResponse httpWebResponse = (System.Net.HttpWebResponse)httpWebRequest.GetResponse();
				httpWebRequest.Abort();
				if (httpWebResponse.StatusCode == System.Net.HttpStatusCode.OK)
				{
					flag = true;
				}
			}
			catch (System.Net.WebException)
			{
				flag = false;
			}
			catch (Exception)
			{
				flag = false;
			}

			return flag;
        }

        /// <summary>
        /// Checks the password, folder, PAN and connectivity in order, stopping at the first
        /// failure with a message. It then uploads the main form, and the remaining XML files only
        /// once a receipt number is shown in lblRcpt.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            if (Strings.Len(Strings.Trim(this.txtPwd.Text)) == 0)
            {
                Interaction.MsgBox("Please Enter e-Return Password", MsgBoxStyle.OkOnly);
                return;
            }
            if (Strings.Len(Strings.Trim(this.txtXml.Text)) == 0)
            {
                Interaction.MsgBox("Please Select XML Folder", MsgBoxStyle.OkOnly);
                return;
            }
            if (Strings.Len(Strings.Trim(this.txtPan.Text)) == 0)
            {
                Interaction.MsgBox("Please Enter PAN Number", MsgBoxStyle.OkOnly);
                return;
            }
            if (!GotInternet())
            {
                Interaction.MsgBox("You are NOT connected to Internet", MsgBoxStyle.OkOnly);
                return;
            }
            // The server is asked whether this tool identifier is current. If it is not, the user
            // can still go on, and choosing No stops before anything is uploaded.
            if (!FileUploadRef.IsUpdatedTool("LOADFORM24XMLFILE", "Tool7.1"))
            {
                if (Interaction.MsgBox("New Version of Tool is available.This version of Tool may not be supported for Existing Returns.\r\nClick YES to continue with this version and NO to abort.", MsgBoxStyle.YesNo) == MsgBoxResult.No)
                {
                    this.lblRcptMsg.Text = "File Upload has been Aborted.";
                    return;
                }
            }
            this.lblRcptMsg.Text = "";
            // One six-digit log ID is shared by every upload in this click and also salts each
            // request hash.
            string strUploadLogID = (Conversions.ToString(this.RandomNumber(100000, 999999)));
            var dir = new DirectoryInfo(Strings.Trim(this.txtXml.Text));
            // GetFiles returns the XML files in no guaranteed order, which is why the main form is
            // found in a pass of its own before the other files.
            FileInfo[] Files = dir.GetFiles("*.xml");
            string Hash = "";
            bool blnNewReceipt = false;
            this.lblmsg.Text = string.Empty;
            this.lblRcpt.Text = string.Empty;

            // The first pass only acts on the main form file, matched without regard to case. Its
            // upload must produce a receipt number before any other file can be sent.
            foreach (FileInfo file in Files)
            {
                XmlDocument doc;
                XmlNodeList list;
                XmlElement root;
                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24MAINFORM.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    // The PAN used for hashing is the first child of the first Record element in
                    // the file, not the text in txtPan. The code assumes the file holds at least
                    // one Record with child elements.
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    // The hash is MD5 of the password plus PAN, lowercased, then joined with the
                    // log ID, hashed again and uppercased. For example, with log ID 123456 the
                    // second hash covers the 32 lowercase hex characters followed by "123456".
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));

                    // Unregistered PANs end the whole upload here, before any existence check or
                    // upload is attempted.
                    if (!(FileUploadRef.IsRegistered(list[0].ChildNodes[0].InnerText.Trim())))
                    {
                        this.lblRcptMsg.Text = "You are a New User.Please visit http://comtaxup.nic.in and register in e-Return Filing.\r\n";
                        return;
                    }

                    // Children 0 to 4 of the first Record are sent as stored in the file, in the
                    // order 0, 2, 1, 3, 4, together with the form name.
                    string IsExist = FileUploadRef.IsExistingReturn(list[0].ChildNodes[0].InnerText.Trim(), list[0].ChildNodes[2].InnerText.Trim(), list[0].ChildNodes[1].InnerText.Trim(), list[0].ChildNodes[3].InnerText.Trim(), list[0].ChildNodes[4].InnerText.Trim(), "Form24");
                    // The reply is split on '~'. Element 0 holds an existing receipt number and
                    // element 1 holds "True" or "False" for whether a return already exists.
                    string[] arrIsExists = IsExist.Split('~');
                    // With no existing return, a new return is uploaded. Any other value in
                    // element 1 besides "False" or "True" skips both branches and leaves lblRcpt
                    // empty.
                    if (Operators.CompareString(Strings.Trim(Conversions.ToString((arrIsExists[1]))), "False", false) == 0)
                    {
                        string Response = FileUploadRef.UploadEReturnFile(doc, strUploadLogID, Hash, "Tool7.1", Strings.Trim(this.txtPan.Text), "LOADFORM24XMLFILE", "Form24Main");
                        // A numeric response is taken as the new receipt number, and any other
                        // text is treated as an error message that stops the upload.
                        if ((Information.IsNumeric(Response)))
                        {
                            this.lblmsg.Visible = true;
                            this.lblmsg.Text = "Please note down your Receipt Number for any Future References ";
                            this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Main Form : Success\r\n";
                            this.lblRcpt.Text = Strings.Trim(Response);
                            // blnNewReceipt is passed to every later UploadRemXmlFile call,
                            // telling it the receipt was created in this run.
                            blnNewReceipt = true;
                        }
                        else
                        {
                            this.lblRcptMsg.Text = this.lblRcptMsg.Text + Strings.Trim(Response) + "\r\n";
                            return;
                        }
                    }
                    else if (Operators.CompareString(Strings.Trim(Conversions.ToString((arrIsExists[1]))), "True", false) == 0)
                    {
                        // Choosing Yes reuses the existing receipt and sends the main form through
                        // UploadRemXmlFile with blnNewReceipt still false. Choosing No creates a
                        // new receipt exactly as in the branch above.
                        if (Interaction.MsgBox("Receipt Number " + Strings.Trim(Conversions.ToString(arrIsExists[0])) + " already exist for this period.\r\n\r\nClick YES to Upload return on Existing Receipt Number \r\nClick No to Upload Return on New Receipt Number", MsgBoxStyle.YesNo, "Previous Receipt Found.") == MsgBoxResult.Yes)
                        {
                            this.lblRcpt.Text = Strings.Trim(Conversions.ToString(arrIsExists[0]));
                            string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24Main", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                            // The response from this path is shown whatever it contains, and the
                            // loop goes on without checking it.
                            this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 Main Form : " + Response + "\r\n";
                        }
                        else
                        {
                            string Response = FileUploadRef.UploadEReturnFile(doc, strUploadLogID, Hash, "Tool7.1", Strings.Trim(this.txtPan.Text), "LOADFORM24XMLFILE", "Form24Main");
                            if ((Information.IsNumeric(Response)))
                            {
                                this.lblmsg.Visible = true;
                                this.lblmsg.Text = "Please note down your Receipt Number for any Future References ";
                                this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Main Form : Success\r\n";
                                this.lblRcpt.Text = Strings.Trim(Response);
                                blnNewReceipt = true;
                            }
                            else
                            {
                                this.lblRcptMsg.Text = this.lblRcptMsg.Text + Strings.Trim(Response) + "\r\n";
                                return;
                            }
                        }
                    }
                }
            }

            // An empty receipt means the main form was missing, was skipped because of an
            // unexpected existence reply, or produced no receipt, so no other files are sent.
            if (Strings.Len(Strings.Trim(this.lblRcpt.Text)) == 0)
            {
                this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Main Form : Not Uploaded\r\n";
                return;
            }

            // The second pass uploads each recognised supporting file against the receipt in
            // lblRcpt. Files whose names match none of the names below are ignored.
            foreach (FileInfo file in Files)
            {
                XmlDocument doc;
                XmlNodeList list;
                XmlElement root;
                // Every block below loads the file with XmlResolver set to null, so external
                // resources the XML refers to are not fetched.
                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24VATNONVAT.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    // The hash is recomputed for each file from that file's own first-record PAN,
                    // using the same password and log ID as the main form.
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));
                    // The fourth argument tells the server which section this file holds, while
                    // the receipt, log ID and blnNewReceipt stay the same for every file in this
                    // click.
                    string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24VatNonVat", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                    // A response is appended for each file without checking it, so one failed
                    // section does not stop the rest from being sent.
                    this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 Vat Non-Vat : " + Response + "\r\n";
                }

                // FORM24TAXDETAILS.XML is sent as the sale section, and FORM24TAXDETAILP.XML in
                // the next block as the purchase section.
                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24TAXDETAILS.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));
                    string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24Sale", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                    this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 Tax Detail-Sale : " + Response + "\r\n";
                }

                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24TAXDETAILP.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));
                    string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24Purchase", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                    this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 Taax Detail-Purchaase : " + Response + "\r\n";
                }

                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24BANKDETAIL.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));
                    string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24Bank", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                    this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 Bank Detail : " + Response + "\r\n";
                }

                // The annexure files are matched by exact upper-cased names, so
                // FORM24ANNEXUREA.XML and FORM24ANNEXUREA1.XML are separate files and sections.
                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24ANNEXUREA.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));
                    string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxA", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                    this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 Annexure-A : " + Response + "\r\n";
                }

                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24ANNEXUREA1.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));
                    string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxA1", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                    this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 Annexure-A1 : " + Response + "\r\n";
                }

                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24ANNEXUREA2.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));
                    string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxA2", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                    this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 Annexure-A2 : " + Response + "\r\n";
                }
                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24ANNEXUREB.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));
                    string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxB", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                    this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 Annexure-B : " + Response + "\r\n";
                }

                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24ANNEXUREB1.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));
                    string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxB1", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                    this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 Annexure-B1 : " + Response + "\r\n";
                }

                // This annexure is matched by the shorter name FORM24ANNXC.XML rather than the
                // FORM24ANNEXURE pattern used for the others.
                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24ANNXC.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));
                    string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24AnnxC", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                    this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 Annexure-C : " + Response + "\r\n";
                }

                // This is the last section matched. After it, lblRcptMsg holds one line per
                // uploaded file below the main form result.
                if (Operators.CompareString(Strings.UCase(file.Name), "FORM24COMMAGENT.XML", false) == 0)
                {
                    doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(file.FullName);
                    root = doc.DocumentElement;
                    list = root.GetElementsByTagName("Record");
                    string strPAN = list[0].ChildNodes[0].InnerText.Trim();
                    Hash = Strings.UCase(this.GetMD5Hash(Strings.LCase(this.GetMD5Hash(this.txtPwd.Text + strPAN)) + strUploadLogID));
                    string Response = FileUploadRef.UploadRemXmlFile(doc, Strings.Trim(this.lblRcpt.Text), "LOADFORM24XMLFILE", "Form24CommAgent", "Tool7.1", Hash, strUploadLogID, blnNewReceipt);
                    this.lblRcptMsg.Text = this.lblRcptMsg.Text + ">> Form-24 CommAgent : " + Response + "\r\n";
                }
            }
        }
    }
}
