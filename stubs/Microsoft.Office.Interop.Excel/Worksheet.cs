// Stands in for the Excel interop's Worksheet, WorksheetClass and _Worksheet: Cells over an NPOI sheet.
using System.Runtime.InteropServices;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, Guid("000208D8-0000-0000-C000-000000000046")]
    public interface _Worksheet
    {
        Range Cells { get; }
    }

    [ComImport, Guid("000208D8-0000-0000-C000-000000000046"), CoClass(typeof(WorksheetClass))]
    public interface Worksheet : _Worksheet
    {
    }

    public class WorksheetClass : Worksheet
    {
        internal ISheet Sheet;

        // `new Worksheet()` makes an empty placeholder that the callers replace with Worksheets[i].
        public WorksheetClass()
        {
        }

        internal WorksheetClass(ISheet sheet)
        {
            Sheet = sheet;
        }

        public Range Cells { get { return new Range(Sheet, -1, -1); } }
    }
}
