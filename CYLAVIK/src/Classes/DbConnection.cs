using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MySqlConnector;
using NPOI.SS.UserModel;

namespace CYLAVIK
{
    /// <summary>
    /// The program's one way to its MySQL data. new DbConnection() opens the server, database,
    /// user, password and port of Program.LenString (the config.lan line
    /// UPVAT,database,user,server,datapath,1,password,port); the 5-argument form names them.
    /// Errors of a statement are thrown to the caller. All DbConnections to the same server and
    /// database share one open session (the program runs on one thread), so the hundreds of
    /// instances the forms create never exhaust the server's connections.
    /// </summary>
    public class DbConnection
    {
        private static readonly System.Collections.Generic.Dictionary<string, MySqlConnection> Open_ = new System.Collections.Generic.Dictionary<string, MySqlConnection>();
        private MySqlConnection oConn;

        public DbConnection()
        {
            string[] Con = Forms.Program.LenString.Split(',');
            Open(Con[3], Con[1], Con[2], Con[6], Con[7]);
        }

        public DbConnection(string Server, string Database, string User, string Password, string Port)
        {
            Open(Server, Database, User, Password, Port);
        }

        private void Open(string Server, string Database, string User, string Password, string Port)
        {
            MySqlConnectionStringBuilder cs = new MySqlConnectionStringBuilder();
            cs.Server = Server;
            cs.Database = Database;
            cs.UserID = User;
            cs.Password = Password;
            cs.Port = Port == "" ? 3306u : Convert.ToUInt32(Port);
            cs.AllowUserVariables = true;
            cs.AllowLoadLocalInfile = true;
            cs.TreatTinyAsBoolean = false;
            cs.ConvertZeroDateTime = true;
            cs.CharacterSet = "utf8mb4";
            cs.DefaultCommandTimeout = 0;
            if (!Open_.TryGetValue(cs.ConnectionString, out oConn))
                Open_[cs.ConnectionString] = oConn = new MySqlConnection(cs.ConnectionString);
            else if (oConn.State == ConnectionState.Open)
                oConn.ChangeDatabase(Database); // the database may have been dropped and made again since
        }

        private MySqlCommand Command(string sql, object[] Values = null)
        {
            if (oConn.State != ConnectionState.Open)
                oConn.Open();
            MySqlCommand cmd = new MySqlCommand(sql, oConn);
            foreach (object v in Values ?? new object[0])
                cmd.Parameters.Add(new MySqlParameter { Value = v ?? DBNull.Value });
            return cmd;
        }

        public void Execute(string sql)
        {
            using (MySqlCommand cmd = Command(sql))
                cmd.ExecuteNonQuery();
        }

        /// <summary>Runs a statement whose values stand as ? placeholders, bound in order from Values.</summary>
        public void Execute(string sql, object[] Values)
        {
            using (MySqlCommand cmd = Command(sql, Values))
                cmd.ExecuteNonQuery();
        }

        public DataTable Execute(string sql, string TableName)
        {
            return Execute(sql, TableName, null);
        }

        /// <summary>A query whose values stand as ? placeholders, bound in order from Values.</summary>
        public DataTable Execute(string sql, string TableName, object[] Values)
        {
            DataTable dt = new DataTable(TableName);
            using (MySqlCommand cmd = Command(sql, Values))
            using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                da.Fill(dt);
            return dt;
        }

        /// <summary>The first value of the first row as text; "" when no row matches.</summary>
        public string ExecuteResult(string sql)
        {
            return ExecuteResult(sql, null);
        }

        /// <summary>ExecuteResult with ? placeholders bound in order from Values.</summary>
        public string ExecuteResult(string sql, object[] Values)
        {
            using (MySqlCommand cmd = Command(sql, Values))
                return Convert.ToString(cmd.ExecuteScalar());
        }

        public void releaseConn()
        {
            oConn.Close();
        }

        /// <summary>
        /// Reads the named sheet of an .xls/.xlsx import file: the first row gives the column
        /// names, empty cells are null, and WhereString (SQL style, column names in backticks)
        /// picks the rows. Shows the error and returns null when the file or sheet can't be read.
        /// </summary>
        public DataTable OpenExcelSheet(string FileName, string SheetName, string WhereString)
        {
            try
            {
                DataTable dt = new DataTable(SheetName);
                IWorkbook wb;
                using (FileStream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    wb = WorkbookFactory.Create(fs);
                ISheet sh = null;
                for (int i = 0; i < wb.NumberOfSheets; i++)
                    if (wb.GetSheetName(i).Trim().ToUpper() == SheetName.Trim().ToUpper())
                        sh = wb.GetSheetAt(i);
                if (sh == null)
                    throw new Exception("'" + SheetName + "' is not a sheet of " + Path.GetFileName(FileName));
                IRow head = sh.GetRow(sh.FirstRowNum);
                if (head == null)
                    return dt;
                int nCols = head.LastCellNum;
                // Column names as the sheet drivers give them: '.' becomes '#' ("sale 4.50%" is
                // "sale 4#50%"), a repeated name gets 1, 2, ... added, a blank one is F<column>.
                for (int c = 0; c < nCols; c++)
                {
                    string name = CellText(head.GetCell(c)).Trim().Replace('.', '#');
                    if (name == "")
                        name = "F" + (c + 1);
                    string unique = name;
                    for (int n = 1; dt.Columns.Contains(unique); n++)
                        unique = name + n;
                    dt.Columns.Add(unique, typeof(string));
                }
                for (int r = sh.FirstRowNum + 1; r <= sh.LastRowNum; r++)
                {
                    IRow row = sh.GetRow(r);
                    DataRow dr = dt.NewRow();
                    bool blank = true;
                    for (int c = 0; c < nCols; c++)
                    {
                        string v = row == null ? "" : CellText(row.GetCell(c));
                        if (v != "")
                        {
                            dr[c] = v;
                            blank = false;
                        }
                    }
                    if (!blank)
                        dt.Rows.Add(dr);
                }
                string filter = Regex.Replace(WhereString.Trim(), "^where\\s", "", RegexOptions.IgnoreCase);
                filter = Regex.Replace(filter, "`([^`]*)`", m => "[" + m.Groups[1].Value.Replace("]", "\\]") + "]");
                filter = Regex.Replace(filter, "<>\\s*null\\b", " IS NOT NULL", RegexOptions.IgnoreCase);
                filter = Regex.Replace(filter, "(?<![<>])=\\s*null\\b", " IS NULL", RegexOptions.IgnoreCase);
                if (filter.Trim() == "")
                    return dt;
                DataView dv = new DataView(dt);
                dv.RowFilter = filter;
                return dv.ToTable(SheetName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        private static string CellText(ICell cell)
        {
            if (cell == null)
                return "";
            CellType t = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (t)
            {
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                        return ((DateTime)cell.DateCellValue).ToString("dd/MM/yyyy");
                    return cell.NumericCellValue.ToString();
                case CellType.Boolean:
                    return cell.BooleanCellValue.ToString();
                default:
                    return "";
            }
        }
    }
}
