/*
 * Part of the e-filing form that stores the dealer's portal login, drives the embedded browser
 * through the e-return portal, and works out VAT and CST return figures from the local register
 * tables. A button handler picks a target in `vType`, saves the credentials with `saveInfo`, then
 * opens the portal root. `webBrowser1_DocumentCompleted` then moves one page on at each finished
 * load, using the shared fields `vType`, `vLogIn` and `eReturn`. On the token and CST pages it
 * fills form fields from text boxes and from tables filtered by `Program.nCodeNo`, `nReturnID`,
 * `nPeriod` and `cFinYear`. The total methods add register sums to results from `ObPurchSale`, and
 * the last handlers start the checking tools and open the output folder.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.VisualBasic;

namespace CYLAVIK.Forms
{
    public partial class FrmEFiling24 : Form
    {
        /// <summary>
        /// Doubles each backslash and each single quote so the text can sit inside a single-quoted
        /// SQL literal, e.g. a'b becomes a''b and a\b becomes a\\b; null becomes an empty string.
        /// </summary>
        static string SqlText(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Updates the row for `Program.nCodeNo` in `tblvatuser` if it exists, otherwise inserts
        /// one, so each code has a single stored username, password and token number. Every portal
        /// button calls this before navigating.
        /// </summary>
        void saveInfo()
        {
            DbConnection DB = new DbConnection();
            DataTable tb = new DataTable();
            tb = DB.Execute("select * from tblvatuser where nCodeNo=" + Program.nCodeNo + "", "datatable");
            if (tb.Rows.Count > 0)
            {
                DB.Execute("update tblvatuser  SET cUserName ='" + SqlText(Convert.ToString(txtusername.Text)) + "', cPass = '" + SqlText(Convert.ToString(txtpassword.Text)) + "', cTokNo = '" + SqlText(Convert.ToString(TxtTokenno.Text)) + "' where nCodeNo=" + Convert.ToString(Program.nCodeNo) + "");
            }
            else
            {
                DB.Execute("INSERT INTO  tblvatuser(nCodeNo,cUserName,cPass,cTokNo) values (" + Convert.ToString(Program.nCodeNo) + ",'" + SqlText(Convert.ToString(txtusername.Text)) + "','" + SqlText(Convert.ToString(txtpassword.Text)) + "','" + SqlText(Convert.ToString(TxtTokenno.Text)) + "')");
            }
        }
        /// <summary>
        /// `vType` must be set before `Navigate`, because the completed-load handler ignores every
        /// page while `vType` is empty. "CST" later sends the session to `CSTReturn.aspx`, which is
        /// filled from the database.
        /// </summary>
        private void cmdGenToken_Click(object sender, EventArgs e)
        {           
            saveInfo();
            webBrowser1.Visible = true;
            vType = "CST";
            webBrowser1.Navigate("http://" + ePath + "/UPVatEReturn/");
            groupBox1.Visible = true;
        }

        /// <summary>
        /// Runs after every page load and acts as the portal's step machine. It logs in at the root
        /// page, clicks through the post-login page, sends the browser to the page for `vType`, and
        /// fills the token or CST form once that page arrives.
        /// </summary>
        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            Debug.Print(e.Url.ToString());
            // An empty `vType` (set by `CmdBack_Click`) turns the handler off, so navigation done
            // while the form is idle triggers no clicks.
            if (vType == "") return;
            HtmlDocument doc = webBrowser1.Document;
            // The login form is filled only while `vLogIn` is false; once logged in, a return to
            // the root page falls through to the `eReturn` branch below instead of logging in
            // again.
            if (e.Url.ToString().ToLower().Equals("http://" + ePath + "/UPVatEReturn/".ToLower()) & !vLogIn)
            {
                doc.All["txtUser_id"].SetAttribute("value", txtusername.Text.ToString());
                doc.All["txtPwd"].SetAttribute("value", txtpassword.Text.ToString());
                HtmlElement head2 = webBrowser1.Document.All["btnLogin"];
                object domElement2 = head2.DomElement;
                // The button is clicked by looking up a `click` method on the underlying DOM
                // object and invoking it with no arguments, which submits the portal form as a
                // user click would.
                System.Reflection.MethodInfo methodInfo2 = domElement2.GetType().GetMethod("click");
                methodInfo2.Invoke(domElement2, new object[] { });
            }
            // After login the portal lands here. `LinkButton1` is clicked, and `eReturn` is set so
            // the next load of `EReturn.aspx` or the root page is sent on to the page chosen by
            // `vType`.
            if (e.Url.ToString().ToLower().Equals("http://" + ePath + "/UPVatEReturn/NetPay_login.aspx".ToLower()))
            {
                vLogIn = true;
                HtmlElement head = webBrowser1.Document.All["LinkButton1"];
                object domElement = head.DomElement;
                System.Reflection.MethodInfo methodInfo = domElement.GetType().GetMethod("click");
                methodInfo.Invoke(domElement, new object[] { });
                eReturn = true;
            }
            else if (eReturn && (e.Url.ToString().ToLower().Equals("http://" + ePath + "/UPVatEReturn/EReturn.aspx".ToLower()) || e.Url.ToString().ToLower().Equals("http://" + ePath + "/UPVatEReturn/".ToLower())))
            {
                // Each `vType` value maps to one portal page; a value not listed here leaves the
                // browser where it is.
                if (vType == "Token")
                {
                    webBrowser1.Navigate("http://" + ePath + "/UPVatEReturn/EReturnRcp.aspx");
                }
                if (vType == "Form24N")
                {
                    webBrowser1.Navigate("http://" + ePath + "/UpvatEreturn/ReturnParts/Form24Upload.aspx");
                }
                if (vType == "Form24")
                {
                    webBrowser1.Navigate("http://" + ePath + "/UPVatEReturn/ReturnParts/EReturnAnnxChkOld.aspx");
                }
                if (vType == "CST")
                {
                    webBrowser1.Navigate("http://" + ePath + "/UPVatEReturn/CSTReturn.aspx");
                }
                if (vType == "ECST")
                {
                    webBrowser1.Navigate("http://" + ePath + "/UPVatEReturn/ReturnCST/FormCSTUploadNPort.aspx");
                }
            }
            else
            {
                // `Uri.Equals` compares the loaded address with this text; a match fills the token
                // (receipt) form from the challan boxes on this form.
                if (e.Url.Equals("http://" + ePath + "/UPVatEReturn/EReturnRcp.aspx"))   //Token Genration
                {
                    doc.All["txtChallanNo"].SetAttribute("value", Convert.ToString(txtnochallan.Text));
                    doc.All["txtAmount"].SetAttribute("value", Convert.ToString(txtamtdeposit.Text));
                    // Return ID 0 gives "O" and any other ID gives "R".
                    doc.All["ddlRetDuration"].SetAttribute("value", Program.nReturnID == 0 ? "O" : "R");
                    // The year list value is the financial-year text, a hyphen, then its numeric
                    // value plus one.
                    doc.All["ddlyear"].SetAttribute("value", Program.cFinYear + "-" + (ClsCommon.val(Program.cFinYear) + 1));
                    // Period 2 to 12 gives "2", 13 to 16 gives "3", and anything else (including 1
                    // or 0) gives "1"; e.g. period 5 gives "2" and period 14 gives "3".
                    doc.All["ddlPeriod"].SetAttribute("value", Program.nPeriod > 1 && Program.nPeriod <= 12 ? "2" : Program.nPeriod > 12 && Program.nPeriod <= 16 ? "3" : "1");
                }
                // Fills the CST return page. Each query is merged into `ds` under its own table
                // name (TPI, TIS, TTIS, TDPR, TTPC), and the running totals declared below carry
                // values from one block to the next.
                if (e.Url.Equals("http://" + ePath + "/UPVatEReturn/CSTReturn.aspx"))  //CST
                {
                    DbConnection DB0 = new DbConnection();
                    DataSet ds = new DataSet();
                    ClsPurchaseSale PurchaseSale = new ClsPurchaseSale();
                    ClsCompTax CompTax = new ClsCompTax();
                    DataTable dtData = new DataTable();
                    // All totals start at 0, so a block whose table has no row leaves its fields
                    // unset and adds nothing to the later sums.
                    double nTIPNonVat = 0, nTIPVat = 0, nInterS = 0, nDeduts = 0, nSaleReturn = 0, nExemptSale = 0, nVATPur = 0, nNonVATPur = 0;
                    // Interstate Purc
                    ds.Merge(DB0.Execute("select * from tblpurinterstate where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "TPI"));
                    if (ds.Tables["TPI"].Rows.Count > 0)
                    {
                        // The VAT and non-VAT figures come from matching column sets, the non-VAT
                        // ones carrying an "N" suffix; each is the sum of five interstate purchase
                        // columns.
                        nTIPVat = (ClsCommon.val(ds.Tables["TPI"].Rows[0]["nPurImport"].ToString()) + ClsCommon.val(ds.Tables["TPI"].Rows[0]["nPurExport"].ToString()) + ClsCommon.val(ds.Tables["TPI"].Rows[0]["nTaxable"].ToString()) + ClsCommon.val(ds.Tables["TPI"].Rows[0]["nOther"].ToString()) + ClsCommon.val(ds.Tables["TPI"].Rows[0]["nPurEx"].ToString()));
                        nTIPNonVat = (ClsCommon.val(ds.Tables["TPI"].Rows[0]["nPurImportN"].ToString()) + ClsCommon.val(ds.Tables["TPI"].Rows[0]["nPurExportN"].ToString()) + ClsCommon.val(ds.Tables["TPI"].Rows[0]["nTaxableN"].ToString()) + ClsCommon.val(ds.Tables["TPI"].Rows[0]["nOtherN"].ToString()) + ClsCommon.val(ds.Tables["TPI"].Rows[0]["nPurExN"].ToString()));

                        doc.All["V_InterStatePurchase"].SetAttribute("value", ds.Tables["TPI"].Rows[0]["nPurByTr"].ToString());
                        doc.All["V_PurchaseInUP"].SetAttribute("value", ds.Tables["TPI"].Rows[0]["nPurPrin"].ToString());
                        doc.All["V_AnyOtherPurchase"].SetAttribute("value", Convert.ToString(nTIPVat + nVATPur));

                        // Purchases by transfer, plus principal purchases, plus the other-purchase
                        // figure, plus `nVATPur`; e.g. 100 + 200 + 50 gives 350 before `nVATPur`
                        // is added.
                        double nPur = ClsCommon.val(ds.Tables["TPI"].Rows[0]["nPurByTr"].ToString()) + ClsCommon.val(ds.Tables["TPI"].Rows[0]["nPurPrin"].ToString()) + ClsCommon.val(Convert.ToString(nTIPVat)) + ClsCommon.val(Convert.ToString(nVATPur));
                        doc.All["TextBox7"].SetAttribute("value", nPur.ToString());

                        doc.All["NV_InterStatePurchase"].SetAttribute("value", ds.Tables["TPI"].Rows[0]["nPurByTrN"].ToString());
                        doc.All["NV_PurchaseInUP"].SetAttribute("value", ds.Tables["TPI"].Rows[0]["nPurPrinN"].ToString());
                        doc.All["NV_AnyOtherPurchase"].SetAttribute("value", Convert.ToString(nTIPNonVat + nNonVATPur));

                        double nPurN = ClsCommon.val(ds.Tables["TPI"].Rows[0]["nPurByTrN"].ToString()) + ClsCommon.val(ds.Tables["TPI"].Rows[0]["nPurPrinN"].ToString()) + ClsCommon.val(Convert.ToString(nTIPNonVat)) + ClsCommon.val(Convert.ToString(nNonVATPur));
                        doc.All["TextBox8"].SetAttribute("value", nPurN.ToString());
                    }
                    // Interstate Sales
                    ds.Merge(DB0.Execute("select * from tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "TIS"));
                    if (ds.Tables["TIS"].Rows.Count > 0)
                    {
                        // `nDeduts` first holds the two S56CE columns; the TDPR block below may
                        // overwrite it, so fields filled after that point use the newer value.
                        nDeduts = ClsCommon.val(ds.Tables["TIS"].Rows[0]["nS56CEI"].ToString()) + ClsCommon.val(ds.Tables["TIS"].Rows[0]["nS56CEII"].ToString());
                        doc.All["SaleOutSideState4"].SetAttribute("value", ds.Tables["TIS"].Rows[0]["nOutside"].ToString());
                        doc.All["SoldOutOfIndiaExport5_1"].SetAttribute("value", ds.Tables["TIS"].Rows[0]["nExport"].ToString());
                        doc.All["SoldIntoTerritoryOfIndia5_2"].SetAttribute("value", ds.Tables["TIS"].Rows[0]["nImport"].ToString());
                        doc.All["SoldOutOfIndiaExport5_3"].SetAttribute("value", ds.Tables["TIS"].Rows[0]["nUFormH"].ToString());
                        doc.All["GoodsTransferredToOtherPlace6_A"].SetAttribute("value", ds.Tables["TIS"].Rows[0]["nUFormF"].ToString());
                        doc.All["SoldPurchaseByDocumentTransfer6_2"].SetAttribute("value", Convert.ToString(nDeduts));
                        doc.All["GoodsTurnover8_6"].SetAttribute("value", ds.Tables["TIS"].Rows[0]["nUFormI"].ToString());

                        // `nInterS` is written to `GISS_Total` here and reused for `GISS` and the
                        // gross turnover at the end.
                        nInterS = ClsCommon.val(Convert.ToString(nExemptSale)) + ClsCommon.val(Convert.ToString(nDeduts)) + ClsCommon.val(ds.Tables["TIS"].Rows[0]["nUFormI"].ToString());
                        doc.All["GISS_Total"].SetAttribute("value", nInterS.ToString());
                    }
                    // `nSaletoPur` stays 0 unless the interstate sales table returned a row, and
                    // then only `nDeduts` feeds `GISS_Ded_Total`.
                    double nSaletoPur = 0;
                    // `IFNULL(SUM(...),0)` always returns one row, with 0 when no sale-return rows
                    // match the two grid IDs.
                    ds.Merge(DB0.Execute("select IFNULL(SUM(nSaleReturn),0) as `nSaleReturn` from tbltaxinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and cTableID In ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT')", "TTIS"));
                    if (ds.Tables["TIS"].Rows.Count > 0)
                    {
                        doc.All["GoodsReturnedToDealer8_A"].SetAttribute("value", ds.Tables["TTIS"].Rows[0]["nSaleReturn"].ToString());
                        nSaleReturn = ClsCommon.val(ds.Tables["TTIS"].Rows[0]["nSaleReturn"].ToString());
                        // Sums the outside-state, export, import, Form H and Form F sales with the
                        // sale returns, e.g. 500 + 0 + 0 + 200 + 100 + 30 gives 830.
                        nSaletoPur = ClsCommon.val(ds.Tables["TIS"].Rows[0]["nOutside"].ToString()) + ClsCommon.val(ds.Tables["TIS"].Rows[0]["nExport"].ToString()) + ClsCommon.val(ds.Tables["TIS"].Rows[0]["nImport"].ToString()) + ClsCommon.val(ds.Tables["TIS"].Rows[0]["nUFormH"].ToString()) + ClsCommon.val(ds.Tables["TIS"].Rows[0]["nUFormF"].ToString()) + ClsCommon.val(Convert.ToString(nSaleReturn));
                    }
                    ds.Merge(DB0.Execute("select * from tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "TDPR"));
                    if (ds.Tables["TDPR"].Rows.Count > 0)
                    {
                        // The TDPR row supplies exempt sales and, with the `PurchaseSale` totals,
                        // the VAT and non-VAT purchase figures and the within-state sales held in
                        // `nDeduts`.
                        nExemptSale = ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalExe"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalExeN"].ToString());
                        nVATPur = Convert.ToDouble(PurchaseSale.PurchaseRegisteredVAT()) + Convert.ToDouble(PurchaseSale.PurchaseUnRegisteredVAT()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nPurExe"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nPurPri"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nPurOth"].ToString());
                        nNonVATPur = Convert.ToDouble(PurchaseSale.PurchaseRegisteredNonVAT()) + Convert.ToDouble(PurchaseSale.PurchaseUnRegisteredNonVAT()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nPurExeN"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nPurPriN"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nPurOthN"].ToString());

                        nDeduts = Convert.ToDouble(PurchaseSale.SalesAgTaxIncRegVAT()) + Convert.ToDouble(PurchaseSale.SalesAgTaxIncRegNonVAT()) + Convert.ToDouble(PurchaseSale.SalesAgTaxIncUnRegVAT()) + Convert.ToDouble(PurchaseSale.SalesAgTaxIncUnRegNonVAT()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalCon"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalPriN"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalGoodsN"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalOth"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalOthN"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalExe"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalExeN"].ToString());
                        doc.All["SoldWithinState"].SetAttribute("value", Convert.ToString(nDeduts));
                    }
                    // Deductions total is `nSaletoPur` plus whichever `nDeduts` value is current
                    // at this point.
                    doc.All["GISS_Ded_Total"].SetAttribute("value", Convert.ToString(ClsCommon.val(Convert.ToString(nSaletoPur)) + ClsCommon.val(Convert.ToString(nDeduts))));

                    ds.Merge(DB0.Execute("select * from tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "TTPC"));
                    if (ds.Tables["TTPC"].Rows.Count > 0)
                    {
                        doc.All["ITCAdjust"].SetAttribute("value", ds.Tables["TTPC"].Rows[0]["nCrdAdj"].ToString());
                    }
                    // `TotalInterCompTax` for the current period is read three times; `GISS` adds
                    // `nInterS` to it, while `NetInterStateSale` shows it alone.
                    doc.All["GISS"].SetAttribute("value", Convert.ToString(Convert.ToDouble(TotalInterCompTax(Program.nPeriod)) + nInterS));
                    doc.All["NetInterStateSale"].SetAttribute("value", Convert.ToString(TotalInterCompTax(Program.nPeriod)));

                    // Gross turnover adds it to `nInterS`, `nSaletoPur` and `nDeduts`, e.g. 1000 +
                    // 300 + 200 + 50 gives 1550.
                    double nGTO = Convert.ToDouble(TotalInterCompTax(Program.nPeriod)) + nInterS + nSaletoPur + nDeduts;
                    doc.All["GrossTurnover"].SetAttribute("value", Convert.ToString(nGTO));
                }
            }
        }
        /// <summary>
        /// Centres `groupBox3` and lays the browser over the whole form with `groupBox1` as a strip
        /// below it.
        /// </summary>
        private void FrmEFiling24_Resize(object sender, EventArgs e)
        {            
            groupBox3.Left = (this.Width - groupBox3.Width) / 2;
            groupBox3.Top = (this.Height - groupBox3.Height) / 2;

            // E.g. a form 800 by 600 with a 70-high `groupBox1` gives a browser 500 high and 792
            // wide, with `groupBox1` placed at top 500.
            webBrowser1.Height = this.Height - (groupBox1.Height + 30);
            webBrowser1.Width = this.Width -8;
            webBrowser1.Top = 0;
            webBrowser1.Left = 0;
            groupBox1.Top = webBrowser1.Top + webBrowser1.Height;
            groupBox1.Left = 0 ;
            groupBox1.Width = webBrowser1.Width;
        }

        /// <summary>
        /// Starts the token flow: "Token" makes the step machine open `EReturnRcp.aspx` after
        /// login, where the challan fields are filled.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            groupBox1.Visible = true;
            saveInfo();
            webBrowser1.Visible = true;
            vType = "Token";
            webBrowser1.Navigate("http://" + ePath + "/UPVatEReturn/");
        }

        private void button3_Click_2(object sender, EventArgs e)
        {

            groupBox1.Visible = true;
            saveInfo();
            webBrowser1.Visible = true;
            // The radio buttons choose the upload page: CST gives "ECST", new Form 24 gives
            // "Form24N", and any other choice falls back to "Form24".
            if (optCSTReturn.Checked)
                vType = "ECST";
            else if (OptNewFrom24.Checked)
                vType = "Form24N";
            else
                vType = "Form24";
            webBrowser1.Navigate("http://" + ePath + "/UPVatEReturn/");
        }

        private void btnfolderbrow_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowDialog();
            // The dialog result is not checked, so a cancel leaves `SelectedPath` as it was and
            // the text box gets the earlier selection.
            txtFolderName.Text = folderBrowserDialog1.SelectedPath.ToString();
        }

        private void button1_Click_2(object sender, EventArgs e)
        {
            try
            {
                if (optForm24.Checked)
                {
                    // `Shell` with wait set and a 1 ms timeout returns almost at once and leaves
                    // the tool running on its own.
                    Interaction.Shell(System.Windows.Forms.Application.StartupPath + "\\TooltoCheck\\VatAnnxOffCheckOld.exe", AppWinStyle.NormalFocus, true, 1);
                }
                else if (OptNewFrom24.Checked)
                {
                    // Only this path swaps backslashes for the platform's directory separator.
                    Interaction.Shell((System.Windows.Forms.Application.StartupPath + "\\TooltoCheck\\RETURNDETAIL\\ReturnForm24.exe").Replace('\\', System.IO.Path.DirectorySeparatorChar), AppWinStyle.NormalFocus, true, 1);
                }
                else
                {
                    Interaction.Shell(System.Windows.Forms.Application.StartupPath + "\\TooltoCheck\\ReturnFormCST\\ReturnFormCST.exe", AppWinStyle.NormalFocus, true, 1);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }            
        }

        /// <summary>
        /// Returns to the option panel and resets the portal state.
        /// </summary>
        private void CmdBack_Click(object sender, EventArgs e)
        {
            // Clearing `vLogIn` makes the next load of the root page fill and submit the login
            // form again.
            vLogIn = false;
            groupBox1.Visible = false;
            webBrowser1.Visible = false;
            groupBox3.Visible = true;
            // `vType` is cleared before `Navigate`, so loading `NetPay_login.aspx` here hits the
            // early return and does not click `LinkButton1`.
            vType = "";
            webBrowser1.Navigate("http://" + ePath + "/UPVatEReturn/NetPay_login.aspx");
        }

        private void CmdeFileExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void chkAnnexureAB_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// `CheckedChanged` fires both when the option is checked and when it is cleared, so this
        /// layout and `SetPath` run in both cases.
        /// </summary>
        private void OptNewFrom24_CheckedChanged(object sender, EventArgs e)
        {
            grpTokan.Visible = false;
            GrpForm24Opt.Visible = false;
            GrpCST.Visible = false;
            grpOnlineReg.Visible = false;
            grpForm24.Visible = true;
            grpForm24.Enabled = true;
            GRPNew24.Visible = true;

            SetPath();
        }
        /// <summary>
        /// Adds the register's gross sale columns to four sale totals. `WhereString` is appended as
        /// it is after the fixed filters, so it must be empty or begin with its own " and ...".
        /// </summary>
        public double VATSaleTOTAL(string WhereString)
        {
            DbConnection DB = new DbConnection();
            string sRegister = "";

            double nTotal = 0;
            sRegister = DB.ExecuteResult("Select IFNULL(SUM(nGSaleCon+nGSalExe+nGSalOth),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo = " + Program.nCodeNo + " and  nFinYear  = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " " + WhereString + "");
            // `SalesAgTaxIncGRegVAT` is this form's own method, while the other three totals come
            // from `ObPurchSale`, each given the same `WhereString`.
            nTotal = ClsCommon.val((sRegister ?? "").ToString()) + ClsCommon.val(Convert.ToString(SalesAgTaxIncGRegVAT(WhereString))) + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncRegGNonVAT(WhereString))) + ClsCommon.val(Convert.ToString(ObPurchSale.SalePrincipalGAC(WhereString))) + ClsCommon.val(Convert.ToString(ObPurchSale.SaleInterStateGVATGoods(WhereString)));
            return nTotal;
        }
        /// <summary>
        /// Returns commission-agent sales (`vExp`) plus registered VAT-goods sales net of tax.
        /// </summary>
        public double SalesAgTaxIncGRegVAT(string WhereString)     // Sales Agency commission
        {
            DbConnection DB = new DbConnection();
            DataTable dt = new DataTable();
            double nNetSale = 0;
            double nSaleAgTaxIncReg = 0;
            string vExp = DB.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod = " + Program.nPeriod + " and nReturnID=" + Program.nReturnID + "  and cTblID = 'SALE' " + WhereString);
            // For tax-included rows the tax is taken back out of `nNetSale` using the commodity
            // rates, e.g. `nNetSale` 1100 at rate 10 and additional rate 0 gives
            // round(1100×10/110) = 100. Rows without tax included give zero tax and report their
            // amount in `amt2`.
            dt = DB.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered' " + WhereString, "DATA");


            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row adds its tax-included amount minus both taxes, plus its tax-excluded
                // amount; with the row above, an `nSaleAmt` of 1100 adds 1000.
                nNetSale += (ClsCommon.val(Convert.ToString(dt.Rows[i]["amt1"])) - (ClsCommon.val(Convert.ToString(dt.Rows[i]["Tax"])) + ClsCommon.val(Convert.ToString(dt.Rows[i]["AddTax"])))) + ClsCommon.val(Convert.ToString(dt.Rows[i]["amt2"]));
            }
            nSaleAgTaxIncReg = nNetSale + ClsCommon.val(vExp ?? "");
            return nSaleAgTaxIncReg;
        }
        /// <summary>
        /// Non-VAT counterpart of `VATSaleTOTAL`: the register's "N" sale columns plus four
        /// `ObPurchSale` totals, with the same `WhereString` rule.
        /// </summary>
        public double NonVATSaleTOTAL(string WhereString)
        {
            DbConnection DB = new DbConnection();
            string sRegister = "";

            double nTotal = 0;
            sRegister = DB.ExecuteResult("Select IFNULL(SUM(nGSalExeN+nGSalGoodsN+nGSalOthN),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " " + WhereString + "");
            nTotal = ClsCommon.val((sRegister ?? "").ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncUnGRegVAT(WhereString))) + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncUnGRegNonVAT(WhereString))) + ClsCommon.val(Convert.ToString(ObPurchSale.SalePrincipalGACNONVAT(WhereString))) + ClsCommon.val(Convert.ToString(ObPurchSale.SaleInterStateNonVATGoods(WhereString)));
            return nTotal;
        }

        /// <summary>
        /// VAT purchase total: the register's exempt, other and principal purchase columns plus
        /// registered and unregistered VAT purchases from `ObPurchSale`.
        /// </summary>
        public double NETVATPURTOTAL26(string WhereString)
        {
            DbConnection DB = new DbConnection();
            string sRegister = "";

            double nTotal = 0;
            sRegister = DB.ExecuteResult("Select IFNULL(SUM(nPurExe+nPurOth+nPurPri),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "'and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " " + WhereString + "");
            nTotal = ClsCommon.val(sRegister ?? "") + ClsCommon.val(Convert.ToString(ObPurchSale.PurchaseRegisteredVAT(WhereString))) + ClsCommon.val(Convert.ToString(ObPurchSale.PurchaseUnRegisteredVAT(WhereString)));
            return nTotal;
        }

        /// <summary>
        /// Net principal-account purchases from unregistered dealers. Stored `nTax` and `nATax` are
        /// taken off the tax-included amount, and the tax-excluded amount is added in full.
        /// </summary>
        public double PurchasePrincipalAC26(string WhereString)
        {
            DbConnection DB = new DbConnection();
            DataTable dt = new DataTable();
            double nNetRow = 0, nNetPurchase = 0;

            dt = DB.Execute("Select if(nWTIncluded=1,nAmt,0) as `amt1` , if(nWTIncluded=0,nAmt,0) as `amt2`, nTax, nATax  From tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "'and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and a.cTableId ='PURPRINCIPALAC'  and a.cUsed = 'UnRegistered Dealer' " + WhereString, "DATA");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                nNetRow = ClsCommon.val(Convert.ToString(dt.Rows[i]["amt1"])) - (ClsCommon.val(Convert.ToString(dt.Rows[i]["nTax"])) + ClsCommon.val(Convert.ToString(dt.Rows[i]["nATax"])));
                // A row whose taxes exceed its amount adds nothing rather than a negative value,
                // e.g. amount 100 with taxes 120 gives 0, not -20.
                if (nNetRow<0)
                    nNetRow=0;
                nNetPurchase = nNetPurchase + nNetRow + ClsCommon.val(Convert.ToString(dt.Rows[i]["amt2"]));
            }
            return nNetPurchase;
        }

        /// <summary>
        /// Non-VAT counterpart of `NETVATPURTOTAL26`, built from the "N" purchase columns and the
        /// non-VAT purchase totals.
        /// </summary>
        public double NETNonVATPURTOTAL(string WhereString)
        {
            DbConnection DB = new DbConnection();
            string sRegister = "";

            double nTotal = 0;
            sRegister = DB.ExecuteResult("Select IFNULL(SUM(nPurExeN+nPurOthN+nPurPriN),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + " " + WhereString + "");
            nTotal = ClsCommon.val(sRegister ?? "") + ClsCommon.val(Convert.ToString(ObPurchSale.PurchaseRegisteredNonVAT(WhereString))) + ClsCommon.val(Convert.ToString(ObPurchSale.PurchaseUnRegisteredNonVAT(WhereString)));
            return nTotal;
        }

        /// <summary>
        /// Each option branch starts the same process: the folder text is passed as the file to
        /// start, and any exception, such as a path that can't be started, is shown in a message
        /// box.
        /// </summary>
        private void CmdOpenPath_Click(object sender, EventArgs e)
        {
            try
            {
                Process p = new Process();
                if (optCSTReturn.Checked)
                {
                    p.StartInfo.FileName = txtFolderName.Text;
                    p.Start();
                }
                else if (OptNewFrom24.Checked) {
                    p.StartInfo.FileName = txtFolderName.Text;
                    p.Start();
                }
                else
                {
                    p.StartInfo.FileName = txtFolderName.Text;
                    p.Start();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Zen UP VAT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
    }
}
