using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.VisualBasic;
using NPOI.SS.UserModel;

namespace ReturnForm24
{
    // The checks of the Form 24 workbook (a VB module: callers write ReturnForm24.Validate, as
    // Form.Validate() hides the short name). A sheet's errors go to <folder>\Form24Errors\<xml name>.txt,
    // a clean sheet's rows to <folder>\XML\<xml name>.XML, the name coming from CommCode.xml.
    internal static class Validate
    {
        public static DataSet DSXML = new DataSet();
        public static string DIRName;
        public static Scripting.FileSystemObject fso1;

        // Rows and columns (0-based, in the sheet's DataTable) of the cells found wrong.
        public static ArrayList RowErrMainFrm = new ArrayList(), ColErrMainFrm = new ArrayList();
        public static ArrayList RowErrVatNonVat = new ArrayList(), ColErrVatNonVat = new ArrayList();
        public static ArrayList RowErrTaxDtlS = new ArrayList(), ColErrTaxDtlS = new ArrayList();
        public static ArrayList RowErrTaxDtlP = new ArrayList(), ColErrTaxDtlP = new ArrayList();
        public static ArrayList RowErrBankDtl = new ArrayList(), ColErrBankDtl = new ArrayList();
        public static ArrayList RowErrAnnxA = new ArrayList(), ColErrAnnxA = new ArrayList();
        public static ArrayList RowErrAnnxA1 = new ArrayList(), ColErrAnnxA1 = new ArrayList();
        public static ArrayList RowErrAnnxA2 = new ArrayList(), ColErrAnnxA2 = new ArrayList();
        public static ArrayList RowErrAnnxB = new ArrayList(), ColErrAnnxB = new ArrayList();
        public static ArrayList RowErrAnnxB1 = new ArrayList(), ColErrAnnxB1 = new ArrayList();
        public static ArrayList RowErrAnnxC = new ArrayList(), ColErrAnnxC = new ArrayList();
        public static ArrayList RowErrcommAgent = new ArrayList(), ColErrcommAgent = new ArrayList();

        // The sheet is in the workbook and its first row has at least n columns.
        public static bool ChkValidExcelFile(string xlsFile, string sheetName, int n)
        {
            try
            {
                // FileShare.ReadWrite lets the file open even while another process, such as Excel
                // with the workbook open, holds it open for writing.
                using (var fs = new FileStream(xlsFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    ISheet sheet = WorkbookFactory.Create(fs).GetSheet(sheetName);
                    // GetRow(0) is null when the first row is empty, and NPOI's LastCellNum is one
                    // past the last cell index, so it equals the column count.
                    return sheet != null && sheet.GetRow(0) != null && sheet.GetRow(0).LastCellNum >= n;
                }
            }
            catch (Exception)
            {
                // A missing file, a file that is not a workbook or any other read failure counts
                // as an invalid file rather than an exception.
                return false;
            }
        }

        // Main_Form stands down the sheet: item i in row i (caption in column 0, value in column 1).
        public static bool ChkMainForm(DataTable dt, ArrayList tFdataTypes, ArrayList tFlengths, ArrayList tFheaderName, ArrayList fieldName, string tableName, string dirName)
        {
            ErrLists(tableName, out ArrayList rowErr, out ArrayList colErr);
            var errors = new StringBuilder();
            var values = new string[tFdataTypes.Count];
            for (int i = 0; i < tFdataTypes.Count; i++)
            {
                // Items beyond the table's rows are checked as "", so a short sheet fails its TIN
                // items but passes its Char ones. Table row 0 is reported as row 2.
                values[i] = i < dt.Rows.Count ? Convert.ToString(dt.Rows[i][1]).Trim() : "";
                string msg = CheckType(Convert.ToString(tFdataTypes[i]), Convert.ToString(tFlengths[i]), values[i]);
                if (msg.Length > 0)
                {
                    errors.AppendLine("Row " + (i + 2) + " (" + tFheaderName[i] + ") : " + msg);
                    rowErr.Add(i);
                    // Column 1 always, since every value sits in column 1.
                    colErr.Add(1);
                }
            }
            // The whole sheet is one record.
            return WriteResult(errors, new[] { values }, fieldName, tableName, dirName);
        }

        // The other sheets: one record a row, the columns in the order of the lists.
        public static bool CheckValues(DataTable dt, ArrayList tFdataTypes, ArrayList tFlengths, ArrayList tFheaderName, ArrayList fieldName, string tableName, string dirName)
        {
            ErrLists(tableName, out ArrayList rowErr, out ArrayList colErr);
            var errors = new StringBuilder();
            var records = new ArrayList();
            for (int r = 0; r < dt.Rows.Count; r++)
            {
                var values = new string[tFdataTypes.Count];
                for (int c = 0; c < tFdataTypes.Count; c++)
                {
                    // Columns the table lacks are checked and written as "".
                    values[c] = c < dt.Columns.Count ? Convert.ToString(dt.Rows[r][c]).Trim() : "";
                    string msg = CheckType(Convert.ToString(tFdataTypes[c]), Convert.ToString(tFlengths[c]), values[c]);
                    if (msg.Length > 0)
                    {
                        errors.AppendLine("Row " + (r + 2) + ", Column " + (c + 1) + " (" + tFheaderName[c] + ") : " + msg);
                        rowErr.Add(r);
                        colErr.Add(c);
                    }
                }
                // Rows are kept even when they have errors, but WriteResult writes no XML while
                // any error exists.
                records.Add(values);
            }
            return WriteResult(errors, (string[][])records.ToArray(typeof(string[])), fieldName, tableName, dirName);
        }

        // The check a type code names; "" when the value passes, else what is wrong.
        public static string CheckType(string dataType, string length, string value)
        {
            // Val reads leading digits only, so "" or text gives 0. A length of 0 then admits only
            // "" for Char and TIN.
            int len = (int)Conversion.Val(length);
            switch (dataType)
            {
                case "TIN":
                case "NullTIN":
                    if (value.Length == 0 && dataType == "NullTIN")
                        return "";
                    // With length 9, "123456789" passes, while "12345678" and "12345678a" fail.
                    return Regex.IsMatch(value, "^[0-9]{" + len + "}$") ? "" : "TIN must be of " + len + " digits";
                case "AYear":
                    Match m = Regex.Match(value, "^([0-9]{4})-([0-9]{4})$");
                    // "2024-2025" passes, but "2024-2026" fails.
                    return m.Success && int.Parse(m.Groups[2].Value) == int.Parse(m.Groups[1].Value) + 1 ? "" : "Assessment Year must be like 2024-2025";
                case "TPeriod":
                    return InRange(value, 1, 3) ? "" : "Tax Period must be 1, 2 or 3";
                case "Month":
                    return InRange(value, 0, 12) ? "" : "Month must be from 0 to 12";
                case "Quarter":
                    return InRange(value, 0, 4) ? "" : "Quarter must be from 0 to 4";
                case "Number":
                case "NegNumber":
                    if (value.Length == 0)
                        return "";
                    // Invariant culture with Float: the decimal mark must be '.', "1,234" fails,
                    // and "1e3" passes.
                    if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
                        return "Must be a number";
                    if (d < 0 && dataType == "Number")
                        return "Must not be negative";
                    // Only whole digits count. With length 5, -12345.67 passes as NegNumber, and
                    // 123456 fails.
                    return Math.Truncate(Math.Abs(d)).ToString("0", CultureInfo.InvariantCulture).Length <= len ? "" : "Must be of at most " + len + " digits";
                case "Char":
                    return value.Length <= len ? "" : "Must be of at most " + len + " characters";
                default:
                    // Unknown type codes accept any value.
                    return "";
            }
        }

        private static bool InRange(string value, int min, int max)
        {
            // NumberStyles.None admits digits only, so " 1" and "+1" fail, while "01" passes.
            return int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out int n) && n >= min && n <= max;
        }

        // Errors: the error file, and no XML file for the sheet. None: the XML file (none for an empty sheet).
        private static bool WriteResult(StringBuilder errors, string[][] records, ArrayList fieldName, string tableName, string dirName)
        {
            string name = XmlFileName(tableName);
            string errFile = Path.Combine(dirName, "Form24Errors", Path.GetFileNameWithoutExtension(name) + ".txt");
            string xmlFile = Path.Combine(dirName, "XML", name);
            // Both old files go first, so a file from an earlier run never outlives the current
            // result. File.Delete ignores a missing file but throws when the Form24Errors or XML
            // folder is missing.
            File.Delete(errFile);
            File.Delete(xmlFile);
            if (errors.Length > 0)
            {
                File.WriteAllText(errFile, errors.ToString());
                return false;
            }
            // An empty sheet passes but leaves no XML file, so ValidateExcelData never sees it.
            if (records.Length == 0)
                return true;
            var doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            // The table name becomes the root element, so it must be a valid XML name, or
            // CreateElement throws.
            XmlElement root = doc.CreateElement(tableName);
            doc.AppendChild(root);
            foreach (string[] values in records)
            {
                XmlElement record = doc.CreateElement("Record");
                // Field i is written from values[i], so fieldName must not be longer than the type
                // list. A blank field name leaves its column out.
                for (int i = 0; i < fieldName.Count; i++)
                {
                    if (Convert.ToString(fieldName[i]).Length == 0)
                        continue;
                    XmlElement field = doc.CreateElement(Convert.ToString(fieldName[i]));
                    field.InnerText = values[i];
                    record.AppendChild(field);
                }
                root.AppendChild(record);
            }
            doc.Save(xmlFile);
            return true;
        }

        private static string XmlFileName(string tableName)
        {
            // DSXML must already hold the XMLFile table. A table name with no row there throws
            // IndexOutOfRangeException; with several rows, the first wins.
            return Convert.ToString(DSXML.Tables["XMLFile"].Select("TableName = '" + tableName + "'")[0]["FileName"]);
        }

        private static void ErrLists(string tableName, out ArrayList rowErr, out ArrayList colErr)
        {
            switch (tableName)
            {
                case "return_main": rowErr = RowErrMainFrm; colErr = ColErrMainFrm; break;
                case "vat_nonvat_purchase_sale_detail": rowErr = RowErrVatNonVat; colErr = ColErrVatNonVat; break;
                case "Form24TaxS": rowErr = RowErrTaxDtlS; colErr = ColErrTaxDtlS; break;
                case "Form24TaxP": rowErr = RowErrTaxDtlP; colErr = ColErrTaxDtlP; break;
                case "vat_bank_detail": rowErr = RowErrBankDtl; colErr = ColErrBankDtl; break;
                case "Form24AnnxA": rowErr = RowErrAnnxA; colErr = ColErrAnnxA; break;
                case "Form24AnnxA1": rowErr = RowErrAnnxA1; colErr = ColErrAnnxA1; break;
                case "Form24AnnxA2": rowErr = RowErrAnnxA2; colErr = ColErrAnnxA2; break;
                case "Form24AnnxB": rowErr = RowErrAnnxB; colErr = ColErrAnnxB; break;
                case "Form24AnnxB1": rowErr = RowErrAnnxB1; colErr = ColErrAnnxB1; break;
                case "Form24AnnxC": rowErr = RowErrAnnxC; colErr = ColErrAnnxC; break;
                // Any other table name uses the commission agent lists.
                default: rowErr = RowErrcommAgent; colErr = ColErrcommAgent; break;
            }
            // Cleared on every check, so the lists hold only the latest run's errors.
            rowErr.Clear();
            colErr.Clear();
        }

        // Before an upload: every XML file of the folder holds records, all of one dealer and tax period.
        public static bool ValidateExcelData(string xmlFolder)
        {
            // A missing folder is treated like an empty one. On Windows the "*.xml" pattern
            // ignores case, so the ".XML" files written above are found.
            string[] files = Directory.Exists(xmlFolder) ? Directory.GetFiles(xmlFolder, "*.xml") : new string[0];
            if (files.Length == 0)
            {
                Interaction.MsgBox("No XML files found at " + xmlFolder, MsgBoxStyle.Critical, "XML Files");
                return false;
            }
            string key = null;
            foreach (string file in files)
            {
                string fileKey = null;
                try
                {
                    var doc = new XmlDocument();
                    // No external DTD or entity is fetched while loading.
                    doc.XmlResolver = null;
                    doc.Load(file);
                    // Only the first Record is read. Its first five children form the key, so
                    // their order follows the field list the file was written with.
                    XmlNode record = doc.DocumentElement.GetElementsByTagName("Record")[0];
                    if (record != null && record.ChildNodes.Count >= 5)
                        fileKey = record.ChildNodes[0].InnerText + "|" + record.ChildNodes[1].InnerText + "|" + record.ChildNodes[2].InnerText + "|" + record.ChildNodes[3].InnerText + "|" + record.ChildNodes[4].InnerText;
                }
                catch (XmlException)
                {
                }
                // An unreadable file or a first Record with fewer than five fields ends the check.
                // Only XmlException is caught, so I/O errors still throw.
                if (fileKey == null)
                {
                    Interaction.MsgBox("Invalid XML file " + Path.GetFileName(file) + ". Please check its Excel sheet again.", MsgBoxStyle.Critical, "XML Files");
                    return false;
                }
                // Each file is compared with the one before, which equals comparing all of them
                // with the first.
                if (key != null && key != fileKey)
                {
                    Interaction.MsgBox("XML file " + Path.GetFileName(file) + " is of another dealer or tax period.", MsgBoxStyle.Critical, "XML Files");
                    return false;
                }
                key = fileKey;
            }
            return true;
        }
    }
}
