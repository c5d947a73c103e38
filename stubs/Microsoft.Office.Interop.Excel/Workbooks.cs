// Stands in for the Excel interop's Workbooks collection: Add(template) opens a copy of an .xls template with NPOI.
using System.Collections.Generic;
using System.IO;
using NPOI.HSSF.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly List<Workbook> open = new List<Workbook>();

        // A new workbook based on the template: the template file itself is left unchanged.
        // Paths written with \ (as on Windows) are taken with this system's separator.
        public Workbook Add(object Template)
        {
            HSSFWorkbook book;
            using (FileStream fs = new FileStream(Template.ToString().Replace('\\', Path.DirectorySeparatorChar), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                book = new HSSFWorkbook(fs);
            Workbook wb = new Workbook(book);
            open.Add(wb);
            return wb;
        }

        public void Close()
        {
            foreach (Workbook wb in open.ToArray())
                wb.Close();
            open.Clear();
        }
    }
}
