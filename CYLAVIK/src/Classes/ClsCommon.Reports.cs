using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CYLAVIK.Forms;

namespace CYLAVIK
{
    // The report side of ClsCommon: opening a .ZEN template in the KDKWord report window,
    // writing text into the one-character boxes of a statutory form, and printing a grid as
    // a register.
    public partial class ClsCommon
    {
        /// <summary>Opens a template (a .ZEN file under the data path) in a new KDKWord document.</summary>
        public static KDKWord.KDKWord StartKDKWord(string templatePath)
        {
            KDKWord.KDKWord kd = new KDKWord.KDKWord();
            kd.FileOpen(LocalPath(templatePath));
            return kd;
        }

        /// <summary>A new, empty KDKWord document.</summary>
        public static KDKWord.KDKWord StartKDKWord()
        {
            return new KDKWord.KDKWord();
        }

        // The code names its files Windows-style (backslashes, any case); find the file they mean here.
        static string LocalPath(string path)
        {
            path = path.Replace('\\', Path.DirectorySeparatorChar);
            if (File.Exists(path) || Path.DirectorySeparatorChar == '\\') return path;
            string dir = Path.IsPathRooted(path) ? Path.GetPathRoot(path) : ".";
            foreach (string part in path.Substring(Path.IsPathRooted(path) ? Path.GetPathRoot(path).Length : 0).Split(Path.DirectorySeparatorChar))
            {
                if (part == "" || part == ".") continue;
                string next = Path.Combine(dir, part);
                if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(dir))
                {
                    foreach (string entry in Directory.GetFileSystemEntries(dir))
                        if (string.Equals(Path.GetFileName(entry), part, StringComparison.OrdinalIgnoreCase)) { next = entry; break; }
                }
                dir = next;
            }
            return File.Exists(dir) ? dir : path;
        }

        /// <summary>Writes text one character per cell into row 1 of a table, from column fromCol to toCol.</summary>
        public static void FillBlockText(KDKWord.KDKWord kd, string text, int table, int fromCol, int toCol)
        {
            FillBlockText(kd, text, table, 1, fromCol, toCol, false, false);
        }

        /// <summary>As above; multiLine carries text longer than the boxes on to the next rows of the table.</summary>
        public static void FillBlockText(KDKWord.KDKWord kd, string text, int table, int fromCol, int toCol, bool multiLine)
        {
            FillBlockText(kd, text, table, 1, fromCol, toCol, multiLine, false);
        }

        public static void FillBlockText(KDKWord.KDKWord kd, string text, int table, int row, int fromCol, int toCol)
        {
            FillBlockText(kd, text, table, row, fromCol, toCol, false, false);
        }

        public static void FillBlockText(KDKWord.KDKWord kd, string text, int table, int row, int fromCol, int toCol, bool multiLine)
        {
            FillBlockText(kd, text, table, row, fromCol, toCol, multiLine, false);
        }

        /// <summary>
        /// Writes text one character per cell into the boxes fromCol..toCol of a table row. Text longer
        /// than the boxes is cut off, or with multiLine continues in the same boxes of the following
        /// rows as far as the table has rows. rightAlign puts a short text (an amount) in the last boxes.
        /// </summary>
        public static void FillBlockText(KDKWord.KDKWord kd, string text, int table, int row, int fromCol, int toCol, bool multiLine, bool rightAlign)
        {
            text = text ?? "";
            int width = toCol - fromCol + 1;
            if (width <= 0) return;
            int col = fromCol;
            if (rightAlign && text.Length < width) col = toCol - text.Length + 1;
            foreach (char c in text)
            {
                if (col > toCol)
                {
                    if (!multiLine || row + 1 > kd.ctl.Tables.GetItem(table).Rows.Count) return;
                    row++;
                    col = fromCol;
                }
                kd.TableText(table, row, col, c.ToString());
                col++;
            }
        }

        /// <summary>Prints a grid as a register (no client header).</summary>
        public static void PrintReport(DataGridView grd, string title, bool clientHeader, bool visibleOnly, bool serialNo)
        {
            PrintReport(null, grd, title, clientHeader, visibleOnly, serialNo);
        }

        /// <summary>
        /// Prints a grid as a register through the KDKWord report window: the title lines, with
        /// clientHeader the current client's name, TIN and year, then a table of the grid's columns
        /// (with visibleOnly only the shown text columns) and rows; serialNo puts a Sr.No. column
        /// first (the registers have none; a grid's own Total row gets no number).
        /// </summary>
        public static void PrintReport(DbConnection Con, DataGridView grd, string title, bool clientHeader, bool visibleOnly, bool serialNo)
        {
            System.Collections.Generic.List<DataGridViewColumn> cols = new System.Collections.Generic.List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in grd.Columns)
            {
                if (visibleOnly && (!c.Visible || c is DataGridViewButtonColumn || c is DataGridViewCheckBoxColumn || c is DataGridViewImageColumn)) continue;
                cols.Add(c);
            }
            cols.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            if (cols.Count == 0) return;

            StringBuilder x = new StringBuilder();
            x.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<zen title=\"").Append(Xml(title.Split('\n')[0])).Append("\">\n");
            foreach (string line in title.Split('\n'))
                x.Append("  <p>").Append(Xml(line.Replace("\t", " "))).Append("</p>\n");
            if (clientHeader && Con != null)
            {
                DataTable DT = Con.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + " from tblClientmaster where nCodeNo=?", "CM", new object[] { Program.nCodeNo });
                if (DT.Rows.Count > 0)
                {
                    x.Append("  <p>Name of Dealer : ").Append(Xml(DT.Rows[0]["cClientName"].ToString())).Append("</p>\n");
                    x.Append("  <p>TIN : ").Append(Xml(DT.Rows[0]["cTINNO"].ToString())).Append("</p>\n");
                }
                x.Append("  <p>Financial Year : ").Append(Xml(Program.cFinYear + "-" + (val(Program.cFinYear) + 1))).Append("</p>\n");
            }
            x.Append("  <table id=\"100\" cols=\"").Append(cols.Count + (serialNo ? 1 : 0)).Append("\">\n    <row>");
            if (serialNo) x.Append("<cell>Sr.No.</cell>");
            foreach (DataGridViewColumn c in cols) x.Append("<cell>").Append(Xml(c.HeaderText)).Append("</cell>");
            x.Append("</row>\n");
            int n = 0;
            foreach (DataGridViewRow r in grd.Rows)
            {
                if (r.IsNewRow || (visibleOnly && !r.Visible)) continue;
                x.Append("    <row>");
                if (serialNo)
                    x.Append("<cell>").Append((r.Cells[cols[0].Index].FormattedValue ?? "").ToString().Trim() == "Total" ? "" : (++n).ToString()).Append("</cell>");
                foreach (DataGridViewColumn c in cols)
                    x.Append("<cell>").Append(Xml((r.Cells[c.Index].FormattedValue ?? "").ToString())).Append("</cell>");
                x.Append("</row>\n");
            }
            x.Append("  </table>\n</zen>\n");
            string file = Path.Combine(Path.GetTempPath(), "CylaVikRegister" + Guid.NewGuid().ToString("N") + ".ZEN");
            File.WriteAllText(file, x.ToString(), Encoding.UTF8);
            KDKWord.KDKWord kd = StartKDKWord(file);
            File.Delete(file);
            kd.ShowWord();
        }

        static string Xml(string s)
        {
            return System.Security.SecurityElement.Escape(s ?? "");
        }
    }
}
