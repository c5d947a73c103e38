/*
 * Exports tax-return spreadsheets. The Generate handler checks that, for the CST and Form 24
 * options, at least one part is ticked and a target folder is given. It then applies a three-run
 * limit on unregistered installs, loads the client TIN, creates the folder and calls one generator
 * per ticked part in a fixed order. Each generator gets the destination file path and the template
 * folder, and returns true to stop the whole run or false to go on. NewCST copies the CST
 * template, builds an Excel workbook from it, fills its sheets in sequence and saves a copy before
 * quitting Excel.
 */
using System;
using System.Data;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.Office.Interop.Excel;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmEFiling24 : System.Windows.Forms.Form
    {
        private ClsPurchaseSale ObPurchSale = new ClsPurchaseSale();
        private string vClientTINNo = "";
        private string vType = "";
        private string ePath = "";
        private bool vLogIn = false;
        private bool eReturn = false;
        /// <summary>
        /// Taken when the form is constructed, so later changes to the process working directory do
        /// not affect it.
        /// </summary>
        public string CurrentPath = Directory.GetCurrentDirectory();

        private DbConnection Con = new DbConnection();

        #region "Designer Code"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FrmEFiling24()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Read once at construction; AppSettings yields null if the EReturnHost key is absent.
            ePath = System.Configuration.ConfigurationManager.AppSettings["EReturnHost"];
        }


        #endregion

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
			// The CST and Form 24 options each need at least one part ticked before anything is
			// counted or written.
			if (optCSTReturn.Checked)
			{
				if (!ChkCstMainF.Checked && !ChkCstTaxPaid.Checked && !ChkCstTurnover.Checked)
				{
					MessageBox.Show("Please at least select one option and try again!", "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
            if (optForm24.Checked)
            {
                if (!chkMainForm.Checked && !chkAnnexureAB.Checked && !chkBankDetail.Checked && !chkVATNonVAT.Checked && !chkTD.Checked && !ChkNewFile.Checked)
                {
                    MessageBox.Show("Please at least select one option and try again!", "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            if (txtFolderName.Text.ToString() == "")
            {
                MessageBox.Show("Please select valid path...", "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else
            {
                if (!Program.IsRegister)
                {
					// Unregistered installs keep a run counter in the user's settings, starting at
					// "0". Runs with counts 0, 1 and 2 are allowed and save 1, 2 and 3, so the
					// fourth attempt reads 3 and is refused.
					int A = Convert.ToInt32(Interaction.GetSetting(@"GALNELIO Software\Zen UP VAT" , "e filing", "Noofefile", "0"));
					if (A >= 3)
					{
						MessageBox.Show("This Facility Is For Registered User Only", "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					// The counter is raised before any file is generated, so a run that later
					// fails still counts.
					Interaction.SaveSetting(@"GALNELIO Software\Zen UP VAT", "e filing", "Noofefile", Convert.ToString(A + 1));
				}
				
				DataTable TmpDt = new DataTable();
               
                TmpDt = Con.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo, "CLIST");

                // With no matching client row, vClientTINNo keeps its previous value, which is
                // empty on the first run.
                if ((TmpDt.Rows.Count) != 0)
                {
                    this.vClientTINNo = TmpDt.Rows[0]["cTINNO"].ToString();
                }

                LBLPROGRESS.Visible = true;

                // Templates are read from the Excel folder under the data path. The trailing
                // backslash is required because template names are appended directly.
                // The paths are written with \ ; Replace turns it into this system's separator.
                string CTPath = (Program.vDataPath + @"\Excel\").Replace('\\', Path.DirectorySeparatorChar);

                LBLPROGRESS.Text = "Creating location of target...";
                LBLPROGRESS.Refresh();
                // The target folder is created before any generator writes into it.
                this.makeDirectory(txtFolderName.Text.ToString());

				string vFilePath = "";
                // The else-if chain handles only one return type per click. Within Form 24 the
                // parts run in this order: main, Annexure A/B, bank detail, tax detail,
                // VAT/non-VAT. A generator returning true ends the handler at once: later parts
                // are not produced, the success message is skipped, and files already written stay
                // on disk.
                if (optForm24.Checked)
                {
                    if (chkMainForm.Checked)
                    {
                        LBLPROGRESS.Text = "Generating 24C Main File...";
                        LBLPROGRESS.Refresh();

                        vFilePath = (txtFolderName.Text + @"\Form24MainForm.xls").Replace('\\', Path.DirectorySeparatorChar);

                        bool returnResult = Frm24CMain(vFilePath, CTPath);
                        if (returnResult == true)
                            return;
                    }
                    if (chkAnnexureAB.Checked)
                    {
                        LBLPROGRESS.Text = "Generating 24C AnnexureAB File...";
                        LBLPROGRESS.Refresh();

                        vFilePath = (txtFolderName.Text + @"\Form24AnnexureAB.xls").Replace('\\', Path.DirectorySeparatorChar);
                        bool returnResult = this.Form24AnnexureAB(vFilePath, CTPath);
                        if (returnResult == true)
                            return;
                    }

                    if (chkBankDetail.Checked)
                    {
                        LBLPROGRESS.Text = "Generating 24C Bank Detail File...";
                        LBLPROGRESS.Refresh();

                        vFilePath = (txtFolderName.Text + @"\Form24BankDetail.xls").Replace('\\', Path.DirectorySeparatorChar);

                        bool returnResult = this.Form24BankDetail(vFilePath, CTPath);

                        if (returnResult == true)
                            return;
                    }

                    if (chkTD.Checked)
                    {

                        LBLPROGRESS.Text = "Generating 24C Tax Details File...";
                        LBLPROGRESS.Refresh();
                        vFilePath = (txtFolderName.Text + @"\Form24TaxDetail.xls").Replace('\\', Path.DirectorySeparatorChar);
                        bool returnResult = this.Form24TaxDetail(vFilePath, CTPath);

                        if (returnResult == true)
                            return;
                    }

                    if (chkVATNonVAT.Checked)
                    {
                        LBLPROGRESS.Text = "Generating 24C VAT Non VAT File...";
                        LBLPROGRESS.Refresh();

                        vFilePath = (txtFolderName.Text + @"\Form24VatNonVat.xls").Replace('\\', Path.DirectorySeparatorChar);
                        bool returnResult = this.Form24VatNonVat(vFilePath, CTPath);

                        if (returnResult == true)
                            return;
                    }
                }
                else if (optCSTReturn.Checked)
                {

					// All ticked CST parts go into one workbook, so a single NewCST call covers
					// any combination of the three boxes.
					if (ChkCstMainF.Checked || ChkCstTaxPaid.Checked || ChkCstTurnover.Checked)
					{
						LBLPROGRESS.Text = "Generating CST Main File...";
						LBLPROGRESS.Refresh();

						vFilePath = (txtFolderName.Text + @"\FormCST.xls").Replace('\\', Path.DirectorySeparatorChar);

						bool returnResult = NewCST(vFilePath, CTPath);
                        if (returnResult == true)
                            return;
                    }

                }
                else if (OptNewFrom24.Checked)
                {
                    if (ChkNewFile.Checked)
                    {
                        ClseFile24 Ob24CC = new ClseFile24();
                        LBLPROGRESS.Text = "Generating 24 (New)  File...";
                        LBLPROGRESS.Refresh();
                        vFilePath = (txtFolderName.Text + @"\ReturnForm24.xls").Replace('\\', Path.DirectorySeparatorChar);
                        bool returnResult = Ob24CC.NEWFORM24(vFilePath, CTPath);
                        if (returnResult == true)
                            return;
                    }
                }
               
                // The message names only the last path assigned. For example, Form 24 with main
                // and bank detail ticked reports Form24BankDetail.xls. If no branch produced a
                // file, the path is empty.
                LBLPROGRESS.Visible = false;
                MessageBox.Show(vFilePath + " File Saved Successfully", "UP VAT",
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

     

		/// <summary>
		/// Returns true only when the template copy fails, which tells the caller to abort. Every
		/// other path, including an empty file name, returns false.
		/// </summary>
		public bool NewCST(string vFileName, string vExlTemplatePath)
		{
			
			// An empty target name skips all work and still counts as success to the caller.
			if (vFileName != "")
			{
				try
				{
					// Overwrite is on, so an existing file of that name is replaced. A missing
					// template or a locked target raises an exception here, which is shown to the
					// user before aborting.
					File.Copy(vExlTemplatePath + "FormCST.xls", vFileName, true);
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Hand );
					return true;
				}
				
				//Opening the template file
				oXl = new Microsoft.Office.Interop.Excel.Application();
				// Workbooks.Add with a path creates a new unsaved workbook based on that template
				// file.
				Owb = oXl.Workbooks.Add(vExlTemplatePath + "FormCST.xls");
				oXl.Visible = false;

                // The main sheet is always filled. Tax paid and turnover depend on their boxes,
                // and both annexures and the inter-state sales sheet are always filled after them.
                FORMCSTMAINFORM();
				if (ChkCstTaxPaid.Checked)
				{
					FormCSTTaxPaid();
				}
				if (ChkCstTurnover.Checked)
				{
					FormCSTTurnover();
				}

                FormCST_AnnexureA();
                FormCST_AnnexureB();
                AnnXInterSales();
				
				//Saving and cleaning memory
				Owb.SaveCopyAs(ClsCommon.SaveCopyPath(vFileName));
				// The output was already written by SaveCopyAs, so closing with false discards the
				// in-memory workbook without saving it again.
				Owb.Close(false, vFileName, Type.Missing);
                Owb = null;
				oXl.Workbooks.Close();
				// Quitting ends the Excel instance started above; clearing the references lets it
				// be released.
				oXl.Quit();
                oXl = null;
			}
			return false;
		}

    }
}
