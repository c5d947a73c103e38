using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace ReturnForm24
{
    // Reads a sheet of the workbook as "SELECT * FROM [Sheet$]" would: the first row gives the column
    // names, each further row that is not blank a row of text values (as the cells show them).
    public class DataFunctions
    {
        /// <summary>
        /// Every column is typed string, so numbers and dates arrive as the text the cells show,
        /// formatted in invariant culture.
        /// </summary>
        public DataTable LoadData(string xlsFile, string sql, string tableName)
        {
            // The sheet name is the text between '[' and '$]', e.g. "Form24_Annexure_A" from
            // "SELECT * FROM [Form24_Annexure_A$]"; the rest of the query is ignored.
            string sheetName = Regex.Match(sql, @"\[(.*)\$\]").Groups[1].Value;
            var table = new DataTable(tableName);
            // ReadWrite sharing lets the read open a workbook that another process still holds
            // open for writing.
            using (var fs = new FileStream(xlsFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                IWorkbook wb = WorkbookFactory.Create(fs);
                ISheet sheet = wb.GetSheet(sheetName);
                var formatter = new DataFormatter(CultureInfo.InvariantCulture);
                IFormulaEvaluator evaluator = wb.GetCreationHelper().CreateFormulaEvaluator();
                // LastCellNum is one past the last cell, so the widest row sets the count, and a
                // short header still gets a column for every data cell.
                int cols = 0;
                for (int r = 0; r <= sheet.LastRowNum; r++)
                    if (sheet.GetRow(r) != null)
                        cols = Math.Max(cols, sheet.GetRow(r).LastCellNum);
                IRow header = sheet.GetRow(0);
                for (int c = 0; c < cols; c++)
                {
                    string name = header == null ? "" : formatter.FormatCellValue(header.GetCell(c), evaluator).Trim();
                    // Empty or repeated headers take "F" and the 1-based position, e.g. a blank
                    // third header becomes "F3".
                    if (name.Length == 0 || table.Columns.Contains(name))
                        name = "F" + (c + 1);
                    table.Columns.Add(name, typeof(string));
                }
                for (int r = 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                        continue;
                    var values = new object[cols];
                    bool blank = true;
                    for (int c = 0; c < cols; c++)
                    {
                        values[c] = formatter.FormatCellValue(row.GetCell(c), evaluator);
                        blank &= ((string)values[c]).Trim().Length == 0;
                    }
                    // Missing rows and rows whose cells are all blank are dropped, so a table row
                    // index can lag behind its sheet row.
                    if (!blank)
                        table.Rows.Add(values);
                }
            }
            return table;
        }
    }
}
