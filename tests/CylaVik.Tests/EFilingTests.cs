using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Classes;
using CYLAVIK.Forms;
using Microsoft.VisualBasic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace CylaVik.Tests
{
    // The e-filing workbooks, the Tally import and the law library, run through their forms.
    public class EFilingTests : IDisposable
    {
        const string SettingApp = @"GALNELIO Software\Zen UP VAT";
        readonly string outDir;
        readonly string savedCount;

        public EFilingTests()
        {
            EFilingDb.Open();
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
            outDir = Path.Combine(Path.GetTempPath(), "efiling-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(outDir);
            // The demo copy's export count lives in the user's settings; each test starts from a
            // known count and puts the user's own back afterwards.
            savedCount = Interaction.GetSetting(SettingApp, "e filing", "Noofefile", "0");
            Interaction.SaveSetting(SettingApp, "e filing", "Noofefile", "0");
        }

        public void Dispose()
        {
            Interaction.SaveSetting(SettingApp, "e filing", "Noofefile", savedCount);
            try { Directory.Delete(outDir, true); } catch (IOException) { }
        }

        static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        static void Call(object form, string name, params object[] args)
        {
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        List<string> boxes = new List<string>();

        void Run(Action job)
        {
            boxes.AddRange(TestDb.AnswerMessageBoxes(job));
        }

        static ISheet Sheet(string file, int index)
        {
            using (var fs = File.OpenRead(file))
                return new HSSFWorkbook(fs).GetSheetAt(index);
        }

        static string Cell(ISheet sh, int row, int col)
        {
            ICell c = sh.GetRow(row - 1)?.GetCell(col - 1);
            if (c == null) return "";
            return c.CellType == CellType.Numeric ? c.NumericCellValue.ToString(CultureInfo.InvariantCulture) : c.StringCellValue;
        }

        FrmEFiling24 OpenEFiling()
        {
            var f = new FrmEFiling24();
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void NewForm24_WritesTheClientsFiguresIntoReturnForm24()
        {
            EFilingDb.Period("2010", 1);
            EFilingDb.Exec("insert into tblvatcstpay (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cType,cTaxLiability,nPayPeriod,cBank,cBranch,cChallan,cTCNo,cDueDate,cDatePay,nIntAmount,nCSTVATAmt,cChallanType,cDistrict,cBankCode) values (1,1,'2010',1,0,0,'VAT','',1,'State Bank of India','Hazratganj','CH123','','','20/05/2010',50,4950,'','Lucknow','0001')");
            var f = OpenEFiling();
            try
            {
                Field<RadioButton>(f, "OptNewFrom24").Checked = true;
                Field<CheckBox>(f, "ChkNewFile").Checked = true;
                Field<TextBox>(f, "txtFolderName").Text = outDir;
                Run(() => Call(f, "button1_Click", f, EventArgs.Empty));
            }
            finally { f.Close(); }

            string file = Path.Combine(outDir, "ReturnForm24.xls");
            Assert.Contains(boxes, b => b.Contains("File Saved Successfully"));
            ISheet main = Sheet(file, 0);
            Assert.Equal("Main_Form", main.SheetName);
            Assert.Equal("09123456789", Cell(main, 2, 2));
            Assert.Equal("2010-2011", Cell(main, 3, 2));
            Assert.Equal("2", Cell(main, 4, 2));   // monthly return
            Assert.Equal("4", Cell(main, 5, 2));   // April
            ISheet bank = Sheet(file, 4);
            Assert.Equal("Vat_Bank_Detail", bank.SheetName);
            Assert.Equal("09123456789", Cell(bank, 2, 1));
            Assert.Equal("0001", Cell(bank, 2, 6));
            Assert.Equal("Hazratganj", Cell(bank, 2, 7));
            Assert.Equal("CH123", Cell(bank, 2, 9));
            Assert.Equal("5000", Cell(bank, 2, 11));
            Assert.Equal("B", Cell(bank, 2, 12));
        }

        [Fact]
        public void DemoCopy_RefusesTheFourthExport()
        {
            EFilingDb.Period("2010", 1);
            Interaction.SaveSetting(SettingApp, "e filing", "Noofefile", "3");
            var f = OpenEFiling();
            try
            {
                Field<RadioButton>(f, "OptNewFrom24").Checked = true;
                Field<CheckBox>(f, "ChkNewFile").Checked = true;
                Field<TextBox>(f, "txtFolderName").Text = outDir;
                Run(() => Call(f, "button1_Click", f, EventArgs.Empty));
            }
            finally { f.Close(); }

            Assert.Contains(boxes, b => b.Contains("This Facility Is For Registered User Only"));
            Assert.False(File.Exists(Path.Combine(outDir, "ReturnForm24.xls")));
            Assert.Equal("3", Interaction.GetSetting(SettingApp, "e filing", "Noofefile", "0"));
        }

        [Fact]
        public void CstReturn_WritesFormCST()
        {
            EFilingDb.Period("2010", 1);
            EFilingDb.Exec("insert into tblvatcstpay (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cType,cTaxLiability,nPayPeriod,cBank,cBranch,cChallan,cTCNo,cDueDate,cDatePay,nIntAmount,nCSTVATAmt,cChallanType,cDistrict,cBankCode) values (2,1,'2010',1,0,0,'CST','',1,'Canara Bank','Aminabad','CST77','','','21/05/2010',0,1200,'','Lucknow','0005')");
            var f = OpenEFiling();
            try
            {
                Field<RadioButton>(f, "optCSTReturn").Checked = true;
                Field<CheckBox>(f, "ChkCstMainF").Checked = true;
                Field<CheckBox>(f, "ChkCstTaxPaid").Checked = true;
                Field<TextBox>(f, "txtFolderName").Text = outDir;
                Run(() => Call(f, "button1_Click", f, EventArgs.Empty));
            }
            finally { f.Close(); }

            string file = Path.Combine(outDir, "FormCST.xls");
            Assert.Contains(boxes, b => b.Contains("FormCST.xls File Saved Successfully"));
            ISheet main = Sheet(file, 0);
            Assert.Equal("09123456789", Cell(main, 2, 2));
            Assert.Equal("2010-2011", Cell(main, 3, 2));
            ISheet paid = Sheet(file, 1);
            Assert.Equal("09123456789", Cell(paid, 2, 1));
            Assert.Contains("CST77", new[] { Cell(paid, 2, 6), Cell(paid, 2, 7), Cell(paid, 2, 8), Cell(paid, 2, 9), Cell(paid, 2, 10), Cell(paid, 2, 11) });
        }
    }

    // The client and period the e-filing tests work on, in the shared test database.
    static class EFilingDb
    {
        public static void Open()
        {
            TestDb.Init();
            if (Program.Fm == null)
                Program.Fm = new MDIMain();
            Program.nCodeNo = 1;
            Program.nReturnID = 0;
            Program.nOfficeID = 0;
            Program.IsRegister = false;
            Exec("update tblclientmaster set cTINNO=" + ClsSecurity.GFF("'09123456789'", "") + " where nCodeNo=1");
            foreach (string t in new[] { "tblvatcstpay", "tblsalestatedetails", "tblpurreg" })
                Exec("delete from " + t + " where nCodeNo=1");
        }

        public static void Period(string year, short period)
        {
            Program.cFinYear = year;
            Program.nPeriod = period;
        }

        public static void Exec(string sql)
        {
            new DbConnection().Execute(sql);
        }

        public static string Result(string sql)
        {
            return new DbConnection().ExecuteResult(sql);
        }
    }
}
