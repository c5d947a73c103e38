/*
 * Shared helpers for the return form tests. TestWorkbook writes a valid .xls with NPOI.
 * OpenMenuPage shows MenuPage with a chosen workbook and invokes its private handlers. BoxCloser
 * answers or closes message boxes on a timer and keeps their text. Test parallelization is turned
 * off for the assembly, because the tests share the static Validate fields, the default GridData
 * form and Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReturnForm24.Tests
{
    // A Form 24 workbook laid out as CylaVik writes it (Main_Form down the sheet, the other sheets a
    // record a row with TIN, assessment year, tax period, month and quarter first, and the TIN again in
    // the annexures' dealer TIN column), with valid values.
    internal static class TestWorkbook
    {
        /// <summary>
        /// Eleven digits, so it passes the TIN length rule.
        /// </summary>
        public const string Tin = "09123456789";

        /// <summary>
        /// Maps each one-record sheet to its column count; Make writes a heading row and one data
        /// row of this many cells.
        /// </summary>
        public static readonly Dictionary<string, int> Columns = new Dictionary<string, int>
        {
            { "Vat_Non_Vat", 10 }, { "Tax_Detail_Sale", 10 }, { "Tax_Detail_Purchase", 10 }, { "Vat_Bank_Detail", 12 },
            { "Form24_Annexure_A", 16 }, { "Form24_Annexure_A1", 20 }, { "Form24_Annexure_A2", 16 }, { "Form24_Annexure_B", 16 },
            { "Form24_Annexure_B1", 20 }, { "Form24_CommAgent", 10 }, { "Form24_Annexure_C", 21 },
        };

        // Makes <new temp folder>/ReturnForm24.xls; change(sheet, row, col, value) may spoil a cell (0-based).
        public static string Make(string tin = Tin, params (string sheet, int row, int col, string value)[] changes)
        {
            // A new GUID folder per workbook keeps the XML and error folders of different tests
            // apart; OpenMenuPage.Dispose deletes it.
            string dir = Path.Combine(Path.GetTempPath(), "rf24test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var wb = new HSSFWorkbook();
            // The five header fields; every cell after them gets "1".
            string[] stat = { tin, "2024-2025", "2", "4", "0" };
            ISheet main = wb.CreateSheet("Main_Form");
            main.CreateRow(0).CreateCell(0).SetCellValue("Particulars");
            main.GetRow(0).CreateCell(1).SetCellValue("Value");
            // Main_Form holds 28 items in column 1 below a heading row, the first five taking the
            // header fields.
            for (int i = 0; i < 28; i++)
            {
                IRow row = main.CreateRow(i + 1);
                row.CreateCell(0).SetCellValue("Item " + (i + 1));
                row.CreateCell(1).SetCellValue(i < 5 ? stat[i] : "1");
            }
            foreach (var sheet in Columns)
            {
                ISheet s = wb.CreateSheet(sheet.Key);
                IRow head = s.CreateRow(0), row = s.CreateRow(1);
                for (int c = 0; c < sheet.Value; c++)
                {
                    head.CreateCell(c).SetCellValue("Column " + (c + 1));
                    row.CreateCell(c).SetCellValue(c < 5 ? stat[c] : "1");
                }
            }
            // The dealer TIN cells (column 13 in these annexures, column 5 in Annexure C) get the
            // same tin, so a changed tin reaches them too.
            foreach (string sheet in new[] { "Form24_Annexure_A", "Form24_Annexure_A1", "Form24_Annexure_A2", "Form24_Annexure_B", "Form24_Annexure_B1" })
                wb.GetSheet(sheet).GetRow(1).GetCell(13).SetCellValue(tin);
            wb.GetSheet("Form24_Annexure_C").GetRow(1).GetCell(5).SetCellValue(tin);
            // Changes are applied last so they override the defaults. Each change must name a
            // written cell, because NPOI's GetRow and GetCell return null for absent ones.
            foreach (var ch in changes)
                wb.GetSheet(ch.sheet).GetRow(ch.row).GetCell(ch.col).SetCellValue(ch.value);
            string file = Path.Combine(dir, "ReturnForm24.xls");
            using (var fs = File.Create(file))
                wb.Write(fs);
            return file;
        }
    }

    // MenuPage shown as the user sees it, its handlers called as its controls call them.
    internal sealed class OpenMenuPage : IDisposable
    {
        public readonly MenuPage Form = new MenuPage();
        public readonly BoxCloser Boxes = new BoxCloser();
        private readonly string workbook;

        public OpenMenuPage(string workbook = null)
        {
            // MenuPage_Load reads CommCode.xml beside the exe, but the test host's exe stands in the SDK:
            // Load runs as written, and its last step, that read, is done here from the tests' folder.
            var load = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), Form, "MenuPage_Load");
            Form.Load -= load;
            Form.Load += (s, e) =>
            {
                try
                {
                    load(s, e);
                }
                catch (FileNotFoundException ex) when (ex.FileName.EndsWith("CommCode.xml"))
                {
                    ReturnForm24.Validate.DSXML.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommCode.xml"));
                }
            };
            Form.Show();
            // Lets the shown form process its queued messages before the workbook is set.
            Application.DoEvents();
            this.workbook = workbook;
            if (workbook != null)
            {
                // The handlers read the workbook from OpenFileDialog1.FileName and the folder from
                // Validate.DIRName, so both are set here as choosing the file would.
                Form.OpenFileDialog1.FileName = workbook;
                ReturnForm24.Validate.DIRName = Path.GetDirectoryName(workbook);
            }
        }

        /// <summary>
        /// Invokes the named private handler with the given sender and null event args, then runs
        /// queued messages. An unknown name makes GetMethod return null, and the Invoke throws.
        /// </summary>
        public void Click(string handler, object sender = null)
        {
            typeof(MenuPage).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Form, new object[] { sender, null });
            Application.DoEvents();
        }

        public void Dispose()
        {
            // ToList copies the open forms first, because closing them changes
            // Application.OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f != Form)
                    f.Close();
            Form.Close();
            Form.Dispose();
            Boxes.Dispose();
            // Removes the workbook's temp folder, together with the XML and error files the checks
            // wrote there.
            if (workbook != null)
                Directory.Delete(Path.GetDirectoryName(workbook), true);
        }
    }

    // Answers the message boxes a step shows, keeping their text.
    internal sealed class BoxCloser : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, which keeps pumping inside a modal box, so
        /// boxes shown during a click are handled.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 200 };

        public DialogResult Answer = DialogResult.None;

        public BoxCloser()
        {
            timer.Tick += (s, e) =>
            {
                // Walks a copy of the list, because closing a box changes Application.OpenForms.
                foreach (Form f in new List<Form>(OpenBoxes()))
                {
                    // A box with a private msgbox_text field reports that text; any other box
                    // reports its caption.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    // Setting DialogResult closes a modal box with that result; with Answer left
                    // at None, the box is simply closed.
                    if (Answer != DialogResult.None)
                        f.DialogResult = Answer;
                    else
                        f.Close();
                }
            };
            timer.Start();
        }

        private static IEnumerable<Form> OpenBoxes()
        {
            foreach (Form f in Application.OpenForms)
                if (f.GetType().Name.Contains("MessageBox"))
                    yield return f;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
