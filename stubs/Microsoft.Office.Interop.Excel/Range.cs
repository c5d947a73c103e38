// Stands in for the Excel interop's Range: Cells[row, col] (1-based) reads and writes one NPOI cell; Value2 is its value.
using System;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        private readonly ISheet sheet;
        private readonly int row;
        private readonly int col;

        internal Range(ISheet sheet, int row, int col)
        {
            this.sheet = sheet;
            this.row = row;
            this.col = col;
        }

        // Reading gives the cell as a Range; writing puts the value into the cell.
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, Convert.ToInt32(RowIndex) - 1, Convert.ToInt32(ColumnIndex) - 1); }
            set { new Range(sheet, Convert.ToInt32(RowIndex) - 1, Convert.ToInt32(ColumnIndex) - 1).Value2 = value; }
        }

        // A number for a numeric cell, a string for a text cell, null for an empty one.
        public object Value2
        {
            get
            {
                IRow r = sheet.GetRow(row);
                ICell c = r == null ? null : r.GetCell(col);
                if (c == null)
                    return null;
                CellType t = c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
                switch (t)
                {
                    case CellType.Numeric: return c.NumericCellValue;
                    case CellType.String: return c.StringCellValue;
                    case CellType.Boolean: return c.BooleanCellValue;
                    default: return null;
                }
            }
            set
            {
                IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
                ICell c = r.GetCell(col) ?? r.CreateCell(col);
                if (value == null || value is DBNull)
                    c.SetBlank();
                else if (value is string)
                    c.SetCellValue((string)value);
                else if (value is bool)
                    c.SetCellValue((bool)value);
                else if (value is DateTime)
                    c.SetCellValue(((DateTime)value).ToOADate());
                else if (value is IConvertible && value.GetType().IsPrimitive || value is decimal)
                    c.SetCellValue(Convert.ToDouble(value));
                else
                    c.SetCellValue(value.ToString());
            }
        }
    }
}
