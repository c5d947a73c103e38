/*
 * Adds a missing column to a table, or redefines an existing one when its size, type or
 * nullability differs from the requested definition. Both helpers read the current schema first
 * and then issue ALTER TABLE statements built by string concatenation through the shared
 * connection.
 */
using System;
using System.Linq;

namespace CYLAVIK.Classes
{
    internal partial class clsDataBase
    {
        private void ModifyCoumnIfNotExists(DbConnection Con, string strTable, string strColName, string csizeName, string cSize)
        {
            System.Data.DataTable oData = new System.Data.DataTable();
            // Only the result's column schema is used; each returned column is compared by
            // caption, ignoring case.
            oData = Con.Execute("Select * from " + strTable, "DATA");
            string str;
            bool found = false;
            for (int j = 0; j < oData.Columns.Count; j++)
            {
                if (oData.Columns[j].Caption.ToString().ToUpper() == strColName.ToString().ToUpper())
                {
                    found = true;
                    // Sizes are compared as strings, so cSize "50" matches a MaxLength of 50, and
                    // any mismatch redefines the column with csizeName.
                    if (oData.Columns[j].MaxLength.ToString() != cSize.ToString())
                        Con.Execute("ALTER TABLE " + strTable + " change " + strColName + " " + strColName + " " + csizeName);
                }
            }
            if (!found)
            {
                str = "ALTER TABLE " + strTable + " ADD COLUMN " + strColName + " " + csizeName;
                Con.Execute(str);
            }
        }

        private void InsertColoum(DbConnection Con, string TblName, string ColName, string ColType, string DefVal)
        {
            string sqlStr = "describe " + TblName + " " + ColName;
            System.Data.DataTable oData = new System.Data.DataTable();
            oData = Con.Execute(sqlStr, "tbl");
            // No rows from DESCRIBE means the column does not exist yet.
            if (oData.Rows.Count == 0)
            {
                sqlStr = "ALTER TABLE " + TblName + " ADD COLUMN " + ColName + " " + ColType;
                Con.Execute(sqlStr);
                // Existing rows get DefVal after the add, with backslashes and single quotes
                // escaped for the quoted literal.
                if (DefVal != "")
                {
                    sqlStr = "update " + TblName + " set " + ColName + "='" + DefVal.Replace("\\", "\\\\").Replace("'", "''") + "'";
                    Con.Execute(sqlStr);
                }
            }
            else
            {
                // Column 1 of the DESCRIBE row is the current type. For example, "varchar(30)" is
                // not found inside "VARCHAR(50) NOT NULL", so the column is changed.
                if (ColType.Trim().ToUpper().IndexOf(oData.Rows[0][1].ToString().ToUpper(), 0) < 0)
                {
                    sqlStr = "ALTER TABLE " + TblName + " change  " + ColName + " " + ColName + " " + ColType;
                    Con.Execute(sqlStr);
                }
                else if (ColType.Trim().ToUpper().IndexOf("NOT NULL", 0) >= 0)
                {
                    // Column 2 is the Null field. When it is empty the check looks for "NOT NULL"
                    // and finds it, so nothing changes. Otherwise it alters when "YES" is absent
                    // from ColType.
                    if (ColType.Trim().ToUpper().IndexOf(oData.Rows[0][2].ToString().ToUpper() == "" ? "NOT NULL" : "YES", 0) < 0)
                    {
                        sqlStr = "ALTER TABLE " + TblName + " change  " + ColName + " " + ColName + " " + ColType;
                        Con.Execute(sqlStr);
                    }
                }
            }
        }
    }
}
