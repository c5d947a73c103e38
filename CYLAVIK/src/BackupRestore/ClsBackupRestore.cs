using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace CYLAVIK.BackupRestore
{
    /// <summary>
    /// Backup and restore of the database: a backup writes every table of a database as one file
    /// (Table.xml, schema included) into a folder that ClsZip then packs into a .UPV archive; a
    /// restore loads such files back. Custom backup and restore copy chosen clients between the
    /// working database and the temporary database TMPBK on the same server.
    /// </summary>
    public class ClsBackupRestore
    {
        public void DeleteFiles(string Dir, string Pattern)
        {
            if (!Directory.Exists(Dir)) return;
            foreach (string FName in Directory.GetFiles(Dir, Pattern))
                File.Delete(FName);
        }

        public bool GetFullBackup(string Dir, ProgressBar PB)
        {
            return GetFullBackup(new DbConnection(), Dir, PB);
        }

        /// <summary>Writes every table of Con's database into Dir, one Table.xml each.</summary>
        public bool GetFullBackup(DbConnection Con, string Dir, ProgressBar PB)
        {
            if (!Directory.Exists(Dir)) Directory.CreateDirectory(Dir);
            DataTable Tables = Con.Execute("show tables", "TABLES");
            PB.Maximum = Tables.Rows.Count + 1;
            PB.Value = 0;
            foreach (DataRow Tbl in Tables.Rows)
            {
                string Name = Tbl[0].ToString();
                DataTable Dt = Con.Execute("select * from `" + Name + "`", Name);
                Dt.WriteXml(Path.Combine(Dir, Name + ".xml"), XmlWriteMode.WriteSchema);
                PB.Value++;
                Application.DoEvents();
            }
            return true;
        }

        /// <summary>
        /// Loads the unpacked backup files into Con's database: each Table.xml replaces the rows of
        /// its table. Columns are matched by name, so a backup of an older schema still loads.
        /// </summary>
        public bool GetFullRestore(DbConnection Con, string Dir, ArrayList Files, ProgressBar PB)
        {
            PB.Maximum = Files.Count + 1;
            PB.Value = 0;
            foreach (string FName in Files)
            {
                if (Path.GetExtension(FName).ToLower() != ".xml") continue;
                string Name = Path.GetFileNameWithoutExtension(FName);
                DataTable Dt = new DataTable();
                Dt.ReadXml(Path.Combine(Dir, Path.GetFileName(FName)));
                DataTable Cols = Con.Execute("select * from `" + Name + "` limit 0", Name);
                Con.Execute("delete from `" + Name + "`");
                InsertRows(Con, Name, Dt, Cols);
                PB.Value++;
                Application.DoEvents();
            }
            return true;
        }

        private void InsertRows(DbConnection Con, string Name, DataTable Dt, DataTable Cols)
        {
            ArrayList Common = new ArrayList();
            foreach (DataColumn C in Dt.Columns)
                if (Cols.Columns.Contains(C.ColumnName)) Common.Add(C.ColumnName);
            if (Common.Count == 0) return;
            string Sql = "insert into `" + Name + "` (`" + string.Join("`,`", (string[])Common.ToArray(typeof(string))) + "`) values (" + string.Join(",", new string[Common.Count]).Replace(",", "?,") + "?)";
            foreach (DataRow R in Dt.Rows)
            {
                object[] Values = new object[Common.Count];
                for (int i = 0; i < Common.Count; i++)
                    Values[i] = R[(string)Common[i]];
                Con.Execute(Sql, Values);
            }
        }

        /// <summary>The tables of Con's database that hold a client's rows (column nCodeNo).</summary>
        private ArrayList ClientTables(DbConnection Con)
        {
            ArrayList Names = new ArrayList();
            foreach (DataRow R in Con.Execute("select TABLE_NAME from information_schema.COLUMNS where TABLE_SCHEMA = database() and COLUMN_NAME = 'nCodeNo'", "CT").Rows)
                Names.Add(R[0].ToString());
            return Names;
        }

        /// <summary>Copies the rows of the clients ClientIDs ("4,9") from Src into Tmp (TMPBK).</summary>
        public void GetCustomBackup(DbConnection Src, DbConnection Tmp, string ClientIDs, ProgressBar PB)
        {
            string SrcDB = Src.ExecuteResult("select database()");
            string TmpDB = Tmp.ExecuteResult("select database()");
            object[] Codes = Array.ConvertAll(ClientIDs.Split(','), s => (object)Convert.ToInt32(s));
            ArrayList Names = ClientTables(Src);
            // TMPBK keeps only the tables the clients' rows are copied into, so the backup made
            // from it holds no empty copies of the other tables.
            foreach (DataRow R in Tmp.Execute("show tables", "TABLES").Rows)
                if (!Names.Contains(R[0].ToString())) Tmp.Execute("drop table `" + R[0] + "`");
            PB.Maximum = Names.Count + 1;
            PB.Value = 0;
            foreach (string Name in Names)
            {
                Tmp.Execute("insert into `" + TmpDB + "`.`" + Name + "` select * from `" + SrcDB + "`.`" + Name + "` where nCodeNo in (" + string.Join(",", Array.ConvertAll(Codes, c => "?")) + ")", Codes);
                PB.Value++;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Copies one client's rows from Tmp (TMPBK) into Live. When the client's code already
        /// stands in Live, DuplicateID 0 replaces that client's rows; any other DuplicateID keeps
        /// them and restores the client under the next free code.
        /// </summary>
        public void GetCustomRestore(DbConnection Tmp, DbConnection Live, string ClientID, int DuplicateID, ProgressBar PB)
        {
            int Code = Convert.ToInt32(ClientID);
            int NewCode = Code;
            if (Live.ExecuteResult("select count(*) from tblclientmaster where nCodeNo=?", new object[] { Code }) != "0")
            {
                if (DuplicateID == 0)
                    DeleteClient(Live, Code.ToString(), PB);
                else
                    NewCode = Convert.ToInt32(Live.ExecuteResult("select ifnull(max(nCodeNo),0)+1 from tblclientmaster"));
            }
            string TmpDB = Tmp.ExecuteResult("select database()");
            string LiveDB = Live.ExecuteResult("select database()");
            ArrayList Names = ClientTables(Tmp);
            PB.Maximum = Names.Count + 1;
            PB.Value = 0;
            foreach (string Name in Names)
            {
                string Cols = "";
                foreach (DataColumn C in Tmp.Execute("select * from `" + Name + "` limit 0", Name).Columns)
                    Cols += (Cols == "" ? "" : ",") + (C.ColumnName.ToLower() == "ncodeno" ? "?" : "`" + C.ColumnName + "`");
                Live.Execute("insert into `" + LiveDB + "`.`" + Name + "` select " + Cols + " from `" + TmpDB + "`.`" + Name + "` where nCodeNo=?", new object[] { NewCode, Code });
                PB.Value++;
                Application.DoEvents();
            }
        }

        /// <summary>Removes every row of the client CodeNo from every table that holds clients' rows.</summary>
        public void DeleteClient(DbConnection Con, string CodeNo, ProgressBar PB)
        {
            int Code = Convert.ToInt32(CodeNo);
            ArrayList Names = ClientTables(Con);
            PB.Maximum = Names.Count + 1;
            PB.Value = 0;
            foreach (string Name in Names)
            {
                Con.Execute("delete from `" + Name + "` where nCodeNo=?", new object[] { Code });
                PB.Value++;
            }
        }
    }
}
