using System.Collections;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using ReturnForm24.FileUpload;
using ReturnForm24.My;

namespace ReturnForm24
{
    // The members the form's code uses but that stood nowhere, and the sheet links wired in the
    // property setters whose handlers were missing: each checks its own sheet as lnkVatNonVat does.
    public partial class MenuPage
    {
        private DataTable dt = new DataTable();
        private string SQL;
        private DataFunctions SqlDataFunctions = new DataFunctions();
        internal UploadXmlFile FileUploadRef = new UploadXmlFile();

        // Columns 1 to 5 of every sheet but Main_Form (ClseFile24.FillStaticDetail).
        private static readonly string[] StaticTypes = { "TIN", "AYear", "TPeriod", "Month", "Quarter" };
        /// <summary>
        /// The four static arrays run in parallel by index, as do the four each link passes. Each
        /// sheet's arrays must have equal lengths, since ChkSheet appends them to these.
        /// </summary>
        private static readonly string[] StaticLengths = { "11", "9", "1", "2", "1" };
        private static readonly string[] StaticHeaders = { "Dealer TIN", "Assessment Year", "Tax Period", "Month", "Quarter" };
        private static readonly string[] StaticFields = { "tin", "assessment_year", "tax_period", "month1", "quarter" };

        private void lnkTaxDtlS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Ten columns in all: the five static ones plus these five, since ChkValidExcelFile is
            // asked for 5 + types.Length.
            ChkSheet("Tax_Detail_Sale", "Form24TaxS", LinkLabel6,
                new[] { "Char", "Char", "Char", "Number", "Number" }, new[] { "2", "20", "10", "18", "18" },
                new[] { "Goods Type", "Commodity Code", "Rate of Tax", "Taxable Amount", "Tax Amount" },
                new[] { "goods_type", "commodity_code", "tax_rate", "taxable_amount", "tax_amount" });
        }

        private void TaxDtlP_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChkSheet("Tax_Detail_Purchase", "Form24TaxP", LinkLabel7,
                new[] { "Char", "Char", "Char", "Number", "Number" }, new[] { "2", "20", "10", "18", "18" },
                new[] { "Goods Type", "Commodity Code", "Rate of Tax", "Taxable Amount", "Tax Amount" },
                new[] { "goods_type", "commodity_code", "tax_rate", "taxable_amount", "tax_amount" });
        }

        private void lnkBankDtl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Twelve columns: five static and seven of the bank sheet.
            ChkSheet("Vat_Bank_Detail", "vat_bank_detail", LinkLabel8,
                new[] { "Char", "Char", "Char", "Char", "Char", "Number", "Char" }, new[] { "20", "100", "50", "20", "25", "18", "1" },
                new[] { "Bank Code", "Branch", "District", "Challan No", "Date of Deposit", "Amount", "VAT/CST" },
                new[] { "bank_code", "branch", "district", "challan_no", "deposit_date", "amount", "tax_type" });
        }

        // Annexures A, A2 and B: invoice-wise purchases or sales.
        private static readonly string[] InvoiceTypes = { "Char", "Char", "Char", "Number", "Number", "Number", "Number", "Number", "TIN", "Char", "Char" };
        /// <summary>
        /// Eleven entries, 16 columns with the static ones. CapitalTypes borrows these lengths,
        /// headers and fields, so it must keep 11 entries too.
        /// </summary>
        private static readonly string[] InvoiceLengths = { "30", "25", "20", "18", "18", "18", "18", "18", "11", "20", "1" };
        private static readonly string[] InvoiceHeaders = { "Invoice No", "Invoice Date", "Commodity Code", "Quantity", "Taxable Amount", "Tax Amount", "Additional Tax", "Total Amount", "TIN of Dealer", "Unit", "Type" };
        private static readonly string[] InvoiceFields = { "invoice_no", "invoice_date", "commodity_code", "quantity", "taxable_amount", "tax_amount", "add_tax_amount", "total_amount", "dealer_tin", "unit", "type" };

        // Annexure A2 holds purchases from non-registered dealers too, whose TIN is empty.
        private static readonly string[] CapitalTypes = { "Char", "Char", "Char", "Number", "Number", "Number", "Number", "Number", "NullTIN", "Char", "Char" };

        // Annexures A1 and B1: returns against credit and debit notes.
        private static readonly string[] ReturnTypes = { "Char", "Char", "Char", "Number", "Number", "Number", "Number", "Number", "NullTIN", "Char", "Char", "Char", "Char", "Char", "Char" };
        /// <summary>
        /// Fifteen entries each, giving 20 sheet columns with the static ones.
        /// </summary>
        private static readonly string[] ReturnLengths = { "30", "25", "20", "18", "18", "18", "18", "18", "11", "20", "30", "25", "30", "25", "2" };
        private static readonly string[] ReturnHeaders = { "Invoice No", "Invoice Date", "Commodity Code", "Returned Quantity", "Taxable Amount", "Tax Amount", "Additional Tax", "Total Amount", "TIN of Dealer", "Unit", "Credit Note No", "Credit Note Date", "Debit Note No", "Debit Note Date", "Goods Type" };
        private static readonly string[] ReturnFields = { "invoice_no", "invoice_date", "commodity_code", "return_qty", "taxable_amount", "tax_amount", "add_tax_amount", "total_amount", "dealer_tin", "unit", "credit_note_no", "credit_note_date", "debit_note_no", "debit_note_date", "goods_type" };

        private void lnkAnnxA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChkSheet("Form24_Annexure_A", "Form24AnnxA", LinkLabel3, InvoiceTypes, InvoiceLengths, InvoiceHeaders, InvoiceFields);
        }

        private void lnkAnnxA1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChkSheet("Form24_Annexure_A1", "Form24AnnxA1", LinkLabel9, ReturnTypes, ReturnLengths, ReturnHeaders, ReturnFields);
        }

        private void lnkAnnxA2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChkSheet("Form24_Annexure_A2", "Form24AnnxA2", LinkLabel10, CapitalTypes, InvoiceLengths, InvoiceHeaders, InvoiceFields);
        }

        private void lnkAnnxB_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChkSheet("Form24_Annexure_B", "Form24AnnxB", LinkLabel11, InvoiceTypes, InvoiceLengths, InvoiceHeaders, InvoiceFields);
        }

        private void lnkAnnxB1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChkSheet("Form24_Annexure_B1", "Form24AnnxB1", LinkLabel12, ReturnTypes, ReturnLengths, ReturnHeaders, ReturnFields);
        }

        private void lnkcommAgent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Ten columns: the commission agent's five after the static five.
            ChkSheet("Form24_CommAgent", "Form24CommAgent", LinkLabel14,
                new[] { "Char", "Char", "Number", "Number", "Char" }, new[] { "30", "25", "18", "18", "1" },
                new[] { "Certificate No", "Certificate Date", "Net Amount", "Amount Paid", "Sale/Purchase" },
                new[] { "certificate_no", "certificate_date", "net_amount", "amount_paid", "sale_purchase" });
        }

        // Annexure C.
        private void LinkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Twenty-one columns: five static and sixteen of Annexure C.
            ChkSheet("Form24_Annexure_C", "Form24AnnxC", LinkLabel13,
                new[] { "TIN", "Char", "Char", "Char", "Char", "Char", "Char", "Char", "Char", "Char", "Number", "Char", "Number", "Number", "Number", "Char" },
                new[] { "11", "100", "200", "50", "30", "30", "25", "30", "25", "100", "18", "20", "18", "18", "18", "20" },
                new[] { "TIN of Seller", "Name of Seller", "Address", "State", "S.No of Form 38", "Tax Invoice No", "Invoice Date", "Purchase Order No", "Purchase Order Date", "Name of Commodity", "Quantity", "Unit", "Taxable Amount", "Tax Amount", "Total Amount", "Purchase ID" },
                new[] { "seller_tin", "seller_name", "address", "state", "form38_no", "invoice_no", "invoice_date", "order_no", "order_date", "commodity", "quantity", "unit", "taxable_amount", "tax_amount", "total_amount", "pur_id" });
        }

        // Remove Errors of Annexure A.
        private void LinkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sheet is read again from the workbook, because dt may hold whichever sheet was
            // checked last.
            this.dt.Clear();
            this.dt.Dispose();
            this.SQL = "SELECT * FROM [Form24_Annexure_A$]";
            this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
            // The link stays hidden until the next check of this sheet shows it again.
            this.LinkLabel3.Visible = false;
            // The grid form is shown before it is filled; its marks are reapplied whenever its
            // binding completes.
            MyProject.Forms.GridData.Show();
            // These lists are the ones the check of Annexure A filled, so they match the rows only
            // while the workbook is unchanged since that check.
            MyProject.Forms.GridData.LoadDatagrid(this.dt, "Form24AnnxA", ReturnForm24.Validate.RowErrAnnxA, ReturnForm24.Validate.ColErrAnnxA);
        }

        // Remove Errors of Annexure B1.
        private void LinkLabel12_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.dt.Clear();
            this.dt.Dispose();
            this.SQL = "SELECT * FROM [Form24_Annexure_B1$]";
            this.dt = this.SqlDataFunctions.LoadData(this.OpenFileDialog1.FileName, this.SQL, "Data");
            // As for Annexure A, with the lists the check of Annexure B1 filled.
            this.LinkLabel12.Visible = false;
            MyProject.Forms.GridData.Show();
            MyProject.Forms.GridData.LoadDatagrid(this.dt, "Form24AnnxB1", ReturnForm24.Validate.RowErrAnnxB1, ReturnForm24.Validate.ColErrAnnxB1);
        }

        // The steps of lnkVatNonVat for one sheet: the five static columns, then the sheet's own.
        private void ChkSheet(string sheetName, string tableName, LinkLabel lnkResult, string[] types, string[] lengths, string[] headers, string[] fields)
        {
            // Error files, XML and ZIP all go into folders beside the chosen workbook.
            string dirName = System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName);
            ReturnForm24.Validate.fso1 = new Scripting.FileSystemObjectClass();
            // The file name is compared upper-cased, so its case does not matter. A wrong name
            // stops the check before any folder is made.
            if ((Strings.UCase(System.IO.Path.GetFileName(OpenFileDialog1.FileName)) ?? "") != ("RETURNFORM24.XLS") & (Strings.UCase(System.IO.Path.GetFileName(OpenFileDialog1.FileName)) ?? "") != ("RETURNFORM24.XLXS"))
            {
                Interaction.MsgBox("Sorry, Incorrect file selected", MsgBoxStyle.Critical, "File not correct");
                return;
            }
            // Missing folders are created; existing ones and their files are left as they are.
            foreach (string folder in new[] { @"\Form24Errors", @"\XML", @"\ZIP" })
            {
                if (!ReturnForm24.Validate.fso1.FolderExists(dirName + folder))
                    ReturnForm24.Validate.fso1.CreateFolder(dirName + folder);
            }
            // The expected column count is five static columns plus the sheet's own, e.g. 5 + 11 =
            // 16 for Annexure A.
            if (!ReturnForm24.Validate.ChkValidExcelFile(OpenFileDialog1.FileName, sheetName, 5 + types.Length))
            {
                lblerr.ForeColor = System.Drawing.Color.Red;
                lblerr.Text = "Invalid Excel File.Please download Latest Excel Files from www.comtaxup.nic.in";
                lblerr.Visible = true;
                return;
            }
            // The previous table is emptied and released before the new sheet replaces it.
            dt.Clear();
            dt.Dispose();
            SQL = "SELECT * FROM [" + sheetName + "$]";
            dt = SqlDataFunctions.LoadData(OpenFileDialog1.FileName, SQL, sheetName);
            // Static columns come first, as they stand as columns 1 to 5 of the sheet, so index i
            // of each list describes sheet column i.
            var tFdataTypes = new ArrayList(StaticTypes); tFdataTypes.AddRange(types);
            var tFlengths = new ArrayList(StaticLengths); tFlengths.AddRange(lengths);
            var tFheaderName = new ArrayList(StaticHeaders); tFheaderName.AddRange(headers);
            var fieldName = new ArrayList(StaticFields); fieldName.AddRange(fields);
            // On failure the result link becomes an enabled "Remove Errors" link. For Annexures A
            // and B1 that is the link that opens the grid.
            if (!ReturnForm24.Validate.CheckValues(dt, tFdataTypes, tFlengths, tFheaderName, fieldName, tableName, dirName))
            {
                lblerr.Text = "Error Found.Please refer to error file at " + dirName + @"\Form24Errors";
                lblerr.ForeColor = System.Drawing.Color.Red;
                lblerr.Visible = true;
                lnkResult.Enabled = true;
                lnkResult.Visible = true;
                lnkResult.Text = "Remove Errors";
            }
            else
            {
                // On success the link shows "Success" disabled, so it cannot open the grid until a
                // later failing check enables it.
                lblerr.Text = "XML Files created at " + dirName + @"\XML";
                lblerr.ForeColor = System.Drawing.Color.Green;
                lblerr.Visible = true;
                lnkResult.Enabled = false;
                lnkResult.Visible = true;
                lnkResult.Text = "Success";
                lnkResult.ForeColor = System.Drawing.Color.Green;
            }
        }
    }
}
