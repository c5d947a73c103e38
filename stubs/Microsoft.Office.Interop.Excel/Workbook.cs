// Stands in for the Excel interop's Workbook: sheets of an NPOI workbook, written out by SaveCopyAs.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        internal IWorkbook Book;

        internal Workbook(IWorkbook book)
        {
            Book = book;
        }

        public Sheets Worksheets { get { return new Sheets(this); } }

        public void SaveCopyAs(object Filename)
        {
            using (FileStream fs = new FileStream(Filename.ToString().Replace('\\', Path.DirectorySeparatorChar), FileMode.Create, FileAccess.Write))
                Book.Write(fs, true);
        }

        // Closing without saving (the callers pass SaveChanges = false): the workbook is dropped.
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            Close();
        }

        public void Close(object SaveChanges, object Filename)
        {
            Close();
        }

        public void Close()
        {
            if (Book != null)
                Book.Close();
            Book = null;
        }
    }

    // Worksheets[i]: 1-based, as in Excel.
    public class Sheets
    {
        private readonly Workbook wb;

        internal Sheets(Workbook wb)
        {
            this.wb = wb;
        }

        public object this[object Index]
        {
            get { return new WorksheetClass(wb.Book.GetSheetAt(System.Convert.ToInt32(Index) - 1)); }
        }

        public int Count { get { return wb.Book.NumberOfSheets; } }
    }
}
