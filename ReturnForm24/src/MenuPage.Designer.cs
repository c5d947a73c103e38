using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ReturnForm24
{
    public partial class MenuPage : Form
    {
        internal virtual Button btnUpload
        {
            [DebuggerNonUserCode()]
            get
            {
                return _btnUpload;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_btnUpload != null)
                {
                    _btnUpload.Click -= btnUpload_Click;
                }

                _btnUpload = value;
                if (_btnUpload != null)
                {
                    _btnUpload.Click += btnUpload_Click;
                }
            }
        }

        internal virtual TabPage TabPage3
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TabPage3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _TabPage3 = value;
            }
        }

        internal virtual TextBox txtURcpt
        {
            [DebuggerNonUserCode()]
            get
            {
                return _txtURcpt;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _txtURcpt = value;
            }
        }

        internal virtual Label Label18
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label18;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label18 = value;
            }
        }

        internal virtual TextBox txtUPwd
        {
            [DebuggerNonUserCode()]
            get
            {
                return _txtUPwd;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _txtUPwd = value;
            }
        }

        internal virtual Label Label17
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label17;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label17 = value;
            }
        }

        internal virtual Label lblRcpt
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblRcpt;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblRcpt = value;
            }
        }

        internal virtual Button Button3
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_Button3 != null)
                {
                    _Button3.Click -= Button3_Click;
                }

                _Button3 = value;
                if (_Button3 != null)
                {
                    _Button3.Click += Button3_Click;
                }
            }
        }

        internal virtual TextBox txtXMLFold
        {
            [DebuggerNonUserCode()]
            get
            {
                return _txtXMLFold;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _txtXMLFold = value;
            }
        }

        internal virtual Label Label19
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label19;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label19 = value;
            }
        }

        internal virtual Button Button4
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_Button4 != null)
                {
                    _Button4.Click -= Button4_Click;
                }

                _Button4 = value;
                if (_Button4 != null)
                {
                    _Button4.Click += Button4_Click;
                }
            }
        }

        internal virtual FolderBrowserDialog FolderBrowserDialog1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _FolderBrowserDialog1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _FolderBrowserDialog1 = value;
            }
        }

        internal virtual Label lblIsValid
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblIsValid;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblIsValid = value;
            }
        }

        internal virtual TextBox TextBox2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TextBox2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _TextBox2 = value;
            }
        }

        internal virtual TextBox TextBox3
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TextBox3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _TextBox3 = value;
            }
        }

        internal virtual Label Label20
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label20;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label20 = value;
            }
        }

        internal virtual Timer Timer1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Timer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Timer1 = value;
            }
        }

        internal virtual Label Label22
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label22;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label22 = value;
            }
        }

        internal virtual Label Label21
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label21;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label21 = value;
            }
        }

        internal virtual Label Label23
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label23;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label23 = value;
            }
        }

        internal virtual TextBox lblerr
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblerr;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblerr = value;
            }
        }

        internal virtual TextBox lblRcptMsg
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblRcptMsg;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblRcptMsg = value;
            }
        }

        internal virtual TextBox txtmsg1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _txtmsg1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _txtmsg1 = value;
            }
        }

        internal virtual Label Label24
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label24;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label24 = value;
            }
        }

        internal virtual Label Label26
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label26;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label26 = value;
            }
        }

        internal virtual Label Label25
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label25;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label25 = value;
            }
        }

        internal virtual Label Label27
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label27;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label27 = value;
            }
        }

        internal virtual Label Label28
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label28;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label28 = value;
            }
        }

        internal virtual Label lblmsg
        {
            [DebuggerNonUserCode()]
            get
            {
                return _lblmsg;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _lblmsg = value;
            }
        }

        public virtual LinkLabel LinkLabel6
        {
            [DebuggerNonUserCode()]
            get
            {
                return _LinkLabel6;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                if (_LinkLabel6 != null)
                {
                    _LinkLabel6.LinkClicked -= LinkLabel6_LinkClicked;
                }

                _LinkLabel6 = value;
                if (_LinkLabel6 != null)
                {
                    _LinkLabel6.LinkClicked += LinkLabel6_LinkClicked;
                }
            }
        }

        internal virtual TextBox txtPan
        {
            [DebuggerNonUserCode()]
            get
            {
                return _txtPan;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _txtPan = value;
            }
        }

        internal virtual Label Label29
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label29;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            [DebuggerNonUserCode()]
            set
            {
                _Label29 = value;
            }
        }

        private void LinkLabel1_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenFileDialog1.InitialDirectory = Application.ExecutablePath;
            OpenFileDialog1.Filter = "VAT Excel Files|ReturnForm24.xls|All files|*.*";
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                TextBox1.Text = OpenFileDialog1.FileName;
            }

            if (!string.IsNullOrEmpty(OpenFileDialog1.FileName))
            {
                ReturnForm24.Validate.DIRName = global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName);
            }
        }

        private void lnkMainform_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            ReturnForm24.Validate.fso1 = new Scripting.FileSystemObjectClass();
            if ((Strings.UCase(global::System.IO.Path.GetFileName(OpenFileDialog1.FileName)) ?? "") != ("RETURNFORM24.XLS") & (Strings.UCase(global::System.IO.Path.GetFileName(OpenFileDialog1.FileName)) ?? "") != ("RETURNFORM24.XLXS"))
            {
                Interaction.MsgBox("Sorry, Incorrect file selected", MsgBoxStyle.Critical, "File not correct");
                return;
            }

            if (!ReturnForm24.Validate.fso1.FolderExists(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\Form24Errors"))
            {
                ReturnForm24.Validate.fso1.CreateFolder(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\Form24Errors");
            }

            if (!ReturnForm24.Validate.fso1.FolderExists(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\XML"))
            {
                ReturnForm24.Validate.fso1.CreateFolder(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\XML");
            }

            if (!ReturnForm24.Validate.fso1.FolderExists(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\ZIP"))
            {
                ReturnForm24.Validate.fso1.CreateFolder(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\ZIP");
            }

            if (!ReturnForm24.Validate.ChkValidExcelFile(OpenFileDialog1.FileName, "Main_Form", 2))
            {
                lblerr.ForeColor = System.Drawing.Color.Red;
                lblerr.Text = "Invalid Excel File.Please download Latest Excel Files from www.comtaxup.nic.in";
                lblerr.Visible = true;
                return;
            }

            dt.Clear();
            dt.Dispose();
            SQL = "SELECT * FROM [Main_Form$]";
            dt = SqlDataFunctions.LoadData(OpenFileDialog1.FileName, SQL, "MainForm");
            var tFdataTypes = new global::System.Collections.ArrayList();
            var tFlengths = new global::System.Collections.ArrayList();
            var tFheaderName = new global::System.Collections.ArrayList();
            var fieldName = new global::System.Collections.ArrayList();
            tFdataTypes.Add("TIN");
            tFdataTypes.Add("AYear");
            tFdataTypes.Add("TPeriod");
            tFdataTypes.Add("Month");
            tFdataTypes.Add("Quarter");
            tFdataTypes.Add("Number");
            tFdataTypes.Add("Number");
            tFdataTypes.Add("");
            tFdataTypes.Add("Number");
            tFdataTypes.Add("Number");
            tFdataTypes.Add("");
            tFdataTypes.Add("");
            tFdataTypes.Add("");
            tFdataTypes.Add("NegNumber");
            tFdataTypes.Add("");
            tFdataTypes.Add("NegNumber");
            tFdataTypes.Add("NegNumber");
            tFdataTypes.Add("NegNumber");
            tFdataTypes.Add("NegNumber");
            tFdataTypes.Add("NegNumber");
            tFdataTypes.Add("NegNumber");
            tFdataTypes.Add("NegNumber");
            tFdataTypes.Add("NegNumber");
            tFdataTypes.Add("NegNumber");
            tFdataTypes.Add("");
            tFdataTypes.Add("Number");
            tFdataTypes.Add("NegNumber");
            tFdataTypes.Add("NegNumber");
            tFlengths.Add("11");
            tFlengths.Add("9");
            tFlengths.Add("1");
            tFlengths.Add("2");
            tFlengths.Add("1");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFlengths.Add("0");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFlengths.Add("0");
            tFlengths.Add("0");
            tFlengths.Add("0");
            tFlengths.Add("18");
            tFlengths.Add("0");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFlengths.Add("0");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFlengths.Add("18");
            tFheaderName.Add("Dealer TIN");
            tFheaderName.Add("Assessment Year");
            tFheaderName.Add("Tax Period");
            tFheaderName.Add("Month");
            tFheaderName.Add("Quarter");
            tFheaderName.Add("Installment of Compounding Scheme ( if any )");
            tFheaderName.Add("Amount of TDS");
            tFheaderName.Add("");
            tFheaderName.Add("Tax on Purchase");
            tFheaderName.Add("Tax on Sale");
            tFheaderName.Add("");
            tFheaderName.Add("");
            tFheaderName.Add("");
            tFheaderName.Add("ITC brought forward from Previous Tax Period");
            tFheaderName.Add("");
            tFheaderName.Add("Purchase on Own A/c");
            tFheaderName.Add("Purchase on Commission A/c");
            tFheaderName.Add("Installment of ITC in Open Stock");
            tFheaderName.Add("Installment of ITC in Capital Stock");
            tFheaderName.Add("ITC Reversed");
            tFheaderName.Add("ITC Admissible");
            tFheaderName.Add("Adjustment OF itc against Tax Payable");
            tFheaderName.Add("Adjustment OF itc against CST");
            tFheaderName.Add("ITC Carried forward to next Tax Period");
            tFheaderName.Add("");
            tFheaderName.Add("Total Tax Payable");
            tFheaderName.Add("ITC Adjustment");
            tFheaderName.Add("Net Tax");
            fieldName.Add("tin");
            fieldName.Add("assessment_year");
            fieldName.Add("tax_period");
            fieldName.Add("month1");
            fieldName.Add("quarter");
            fieldName.Add("comp_scheme_install");
            fieldName.Add("tds_amount");
            fieldName.Add("");
            fieldName.Add("tot_tax_on_purchase");
            fieldName.Add("tot_tax_on_sale");
            fieldName.Add("");
            fieldName.Add("");
            fieldName.Add("");
            fieldName.Add("itc_fwd_prev_taxperiod");
            fieldName.Add("");
            fieldName.Add("P_OwnAc");
            fieldName.Add("P_CommAc");
            fieldName.Add("itc_OpenStock");
            fieldName.Add("itc_CGoods");
            fieldName.Add("itc_Reversed");
            fieldName.Add("itc_Admissible");
            fieldName.Add("itc_adjustment");
            fieldName.Add("itc_adjustment_CST");
            fieldName.Add("itc_fwd_next_taxperiod");
            fieldName.Add("");
            fieldName.Add("totaltax");
            fieldName.Add("itcadjustment");
            fieldName.Add("net_tax");
            if (!ReturnForm24.Validate.ChkMainForm(dt, tFdataTypes, tFlengths, tFheaderName, fieldName, "return_main", global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName).ToString()))
            {
                lblerr.Text = "Error Found.Please refer to error file at " + global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName).ToString() + @"\Form24Errors";
                lblerr.ForeColor = System.Drawing.Color.Red;
                lblerr.Visible = true;
                LinkLabel4.Enabled = true;
                LinkLabel4.Text = "Remove Errors";
            }
            else
            {
                lblerr.Text = "XML Files created at " + global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName).ToString() + @"\XML";
                lblerr.ForeColor = System.Drawing.Color.Green;
                lblerr.Visible = true;
                LinkLabel4.Enabled = false;
                LinkLabel4.Text = "Success";
                LinkLabel4.ForeColor = System.Drawing.Color.Green;
            }
        }

        private void lnkVatNonVat_LinkClicked(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            ReturnForm24.Validate.fso1 = new Scripting.FileSystemObjectClass();
            if ((Strings.UCase(global::System.IO.Path.GetFileName(OpenFileDialog1.FileName)) ?? "") != ("RETURNFORM24.XLS") & (Strings.UCase(global::System.IO.Path.GetFileName(OpenFileDialog1.FileName)) ?? "") != ("RETURNFORM24.XLXS"))
            {
                Interaction.MsgBox("Sorry, Incorrect file selected", MsgBoxStyle.Critical, "File not correct");
                return;
            }

            if (!ReturnForm24.Validate.fso1.FolderExists(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\Form24Errors"))
            {
                ReturnForm24.Validate.fso1.CreateFolder(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\Form24Errors");
            }

            if (!ReturnForm24.Validate.fso1.FolderExists(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\XML"))
            {
                ReturnForm24.Validate.fso1.CreateFolder(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\XML");
            }

            if (!ReturnForm24.Validate.fso1.FolderExists(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\ZIP"))
            {
                ReturnForm24.Validate.fso1.CreateFolder(global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName) + @"\ZIP");
            }

            if (!ReturnForm24.Validate.ChkValidExcelFile(OpenFileDialog1.FileName, "Vat_Non_Vat", 10))
            {
                lblerr.ForeColor = System.Drawing.Color.Red;
                lblerr.Text = "Invalid Excel File.Please download Latest Excel Files from www.comtaxup.nic.in";
                lblerr.Visible = true;
                return;
            }

            dt.Clear();
            dt.Dispose();
            SQL = "SELECT * FROM [Vat_Non_Vat$]";
            dt = SqlDataFunctions.LoadData(OpenFileDialog1.FileName, SQL, "Vat_Non_Vat");
            var tFdataTypes = new global::System.Collections.ArrayList();
            var tFlengths = new global::System.Collections.ArrayList();
            var tFheaderName = new global::System.Collections.ArrayList();
            var fieldName = new global::System.Collections.ArrayList();
            tFdataTypes.Add("TIN");
            tFdataTypes.Add("AYear");
            tFdataTypes.Add("TPeriod");
            tFdataTypes.Add("Month");
            tFdataTypes.Add("Quarter");
            tFdataTypes.Add("Char");
            tFdataTypes.Add("Char");
            tFdataTypes.Add("Char");
            tFdataTypes.Add("Char");
            tFdataTypes.Add("Number");
            tFlengths.Add("11");
            tFlengths.Add("9");
            tFlengths.Add("1");
            tFlengths.Add("2");
            tFlengths.Add("1");
            tFlengths.Add("100");
            tFlengths.Add("100");
            tFlengths.Add("100");
            tFlengths.Add("1000");
            tFlengths.Add("18");
            tFheaderName.Add("Dealer TIN");
            tFheaderName.Add("Assessment Year");
            tFheaderName.Add("Tax Period");
            tFheaderName.Add("Month");
            tFheaderName.Add("Quarter");
            tFheaderName.Add("Code");
            tFheaderName.Add("VatNonVat");
            tFheaderName.Add("Sale/Purchase");
            tFheaderName.Add("");
            tFheaderName.Add("Amount");
            fieldName.Add("tin");
            fieldName.Add("assessment_year");
            fieldName.Add("tax_period");
            fieldName.Add("month1");
            fieldName.Add("quarter");
            fieldName.Add("code");
            fieldName.Add("vat_nonvat");
            fieldName.Add("type");
            fieldName.Add("");
            fieldName.Add("amount");
            if (!ReturnForm24.Validate.CheckValues(dt, tFdataTypes, tFlengths, tFheaderName, fieldName, "vat_nonvat_purchase_sale_detail", global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName).ToString()))
            {
                lblerr.Text = "Error Found.Please refer to error file at " + global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName).ToString() + @"\Form24Errors";
                lblerr.ForeColor = System.Drawing.Color.Red;
                lblerr.Visible = true;
                LinkLabel5.Enabled = true;
                LinkLabel5.Visible = true;
                LinkLabel5.Text = "Remove Errors";
            }
            else
            {
                lblerr.Text = "XML Files created at " + global::System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName).ToString() + @"\XML";
                lblerr.ForeColor = System.Drawing.Color.Green;
                lblerr.Visible = true;
                LinkLabel5.Enabled = false;
                LinkLabel5.Visible = true;
                LinkLabel5.Text = "Success";
                LinkLabel5.ForeColor = System.Drawing.Color.Green;
            }
        }
    }
}
