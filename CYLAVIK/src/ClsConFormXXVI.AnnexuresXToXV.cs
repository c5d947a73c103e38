/*
 * Fills four tables (140, 141, 144 and 145) of a TX Text Control document, reached through the
 * KDKWord wrapper, with the results of SQL queries. Each method builds its query from the static
 * Forms.Program values nCodeNo, cFinYear and nReturnID, the fixed period '17', and the caller's
 * WhereString, then writes cell text row by row. The shared NilText field is reloaded from
 * tblListFill at the start of every method and is written into the first data row when a query
 * returns nothing. The methods do not depend on each other or on the order they are called in,
 * because each one reloads NilText and touches only its own table.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace CYLAVIK
{
    partial class ClsConFormXXVI
    {
        /// <summary>
        /// Fills table 140 with one row per commodity and cType pair whose quantitative entries are
        /// 'QCS' and whose cType is exactly 'Same Form'. The grouped query supplies the label and
        /// total quantity. Two further scalar queries per row supply the value sum and the
        /// closing-value sum, and the results go into columns 1 to 5 from row 3 down.
        /// </summary>
        void ANNEXUREX(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            // Holds the parsed quantity for the current row; it is overwritten on every iteration
            // before it is written.
            double nQry = 0;
            // NilText is a class field shared by every annexure method; reloading it here means
            // the empty-table filler always reflects tblListFill at call time.
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            // The cRate column is a bracketed rate label: with cRate 5 and cAddRate 1 it becomes
            // "[5+1] ". Because MySQL concat_ws skips NULLs, a missing cAddRate gives "[5] ".
            // WhereString is spliced in raw between conditions, so it must be empty or a complete
            // clause that starts with a connective such as "and". Grouping by nCommID and cType
            // gives one output row per pair, with nQTY summed.
            DataTable dtA = Con.Execute("select concat('[',concat_ws('+',cRate,cAddRate),'] ')as cRate," +
                      "c.cName as cName,a.nRecID,nCommID,cType,cFieldType,SUM(nQTY) as nQTY from tblquantitative as `a` "
                   + "left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` "
                     + "ON b.cCommId=c.nRecId  where a.nCodeNo= " + Forms.Program.nCodeNo + " and a.nFinYear = " + Forms.Program.cFinYear + " and "
                    + "a.nPeriod = '17' and a.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " " +
                    "and left(a.cFieldType,1)='Q' and a.cFieldType ='QCS' and a.cType='Same Form' " +
                  " Group by a.nCommID,a.cType order by a.nRecID", "ANNX");
            // With no grouped rows, only the filler text is written and the table keeps its
            // existing rows.
            if (dtA.Rows.Count > 0)
            {
                for (int j = 0; j < dtA.Rows.Count; j++)
                {
                    // Data starts at row 3, so row j+3 must exist before writing. Trace from a
                    // 3-row table: when j is 0, 3 >= 3 is true, so a row is added after row 3 and
                    // the count becomes 4; when j is 1, 4 >= 4 adds another. The table therefore
                    // grows by one row per record.
                    if (j + 3 >= kd.ctl.Tables.GetItem(140).Rows.Count)
                        kd.AddTableRow(140, j + 3, 1, TXTextControl.TableAddPosition.After);
                    // Serial numbers start at 1 for the first record, which is written to row 3.
                    kd.TableText(140, j + 3, 1, ((j + 1).ToString().ToUpper()));
                    // The rate label is prefixed to the upper-cased commodity name, e.g. "[5+1] "
                    // followed by the name. A row with no commodity match from the left joins gets
                    // only the label.
                    kd.TableText(140, j + 3, 2, dtA.Rows[j]["cRate"].ToString() + dtA.Rows[j]["cName"].ToString().ToUpper());
                    // The key "nQty" finds the nQTY alias because DataTable column lookup falls
                    // back to a case-insensitive match when no exact name exists.
                    nQry = ClsCommon.val(dtA.Rows[j]["nQty"].ToString().ToUpper());
                    kd.TableText(140, j + 3, 3, (nQry.ToString()));
                    // The filters repeat those of the grouped query and add this row's nCommID and
                    // cType, so the sum covers exactly the group behind this table row. The ?? ""
                    // turns a null scalar result into an empty string before ClsCommon.val parses
                    // it.
                    double QCS = ClsCommon.val(Con.ExecuteResult("Select SUM(nValue) from tblquantitative where nCodeNo= " + Forms.Program.nCodeNo + " and nFinYear = " + Forms.Program.cFinYear + " and nPeriod = '17' and nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and cFieldType='QCS' and nCommID=" + dtA.Rows[j]["nCommID"] + " and cType='" + dtA.Rows[j]["cType"] + "'") ?? "");
                    kd.TableText(140, j + 3, 4, (QCS.ToString()));
                    // The same filters again, this time summing nClosingValue for the same
                    // commodity and cType group.
                    double QCSClosed = ClsCommon.val(Con.ExecuteResult("Select SUM(nClosingValue) from tblquantitative where nCodeNo= " + Forms.Program.nCodeNo + " and nFinYear = " + Forms.Program.cFinYear + " and nPeriod = '17' and nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and cFieldType='QCS' and nCommID=" + dtA.Rows[j]["nCommID"] + " and cType='" + dtA.Rows[j]["cType"] + "'") ?? "");
                    // A negative closing total is shown as zero, e.g. -250 becomes 0; positive
                    // totals pass through unchanged.
                    if (QCSClosed < 0)
                        QCSClosed = 0;
                    kd.TableText(140, j + 3, 5, (QCSClosed.ToString()));
                }
            }
            else
            {
                    // Writes NilText into columns 2 to 5 of row 3 only. Column 1, the
                    // serial-number column, is left as it is.
                    for (int k = 2; k < 6; k++)
                    {
                        kd.TableText(140, 3, k, NilText);
                    }
            }

        }

        /// <summary>
        /// Mirrors ANNEXUREX for table 141 but selects every cType other than 'Same Form'. Because
        /// a comparison with NULL is never true in SQL, rows with a NULL cType appear in neither
        /// this table nor table 140.
        /// </summary>
        void ANNEXUREXI(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            double nQry = 0;
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            // Identical to the query in ANNEXUREX except for the cType<>'Same Form' condition, so
            // both tables share the same column layout and grouping.
            DataTable dtA = Con.Execute("select concat('[',concat_ws('+',cRate,cAddRate),'] ')as cRate," +
                     "c.cName as cName,a.nRecID,nCommID,cType,cFieldType,SUM(nQTY) as nQTY from tblquantitative as `a` "
                  + "left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` "
                    + "ON b.cCommId=c.nRecId  where a.nCodeNo= " + Forms.Program.nCodeNo + " and a.nFinYear = " + Forms.Program.cFinYear + " and " +
                   "a.nPeriod = '17' and a.nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " " +
                   "and left(a.cFieldType,1)='Q' and a.cFieldType ='QCS' and a.cType<>'Same Form' " +
                 " Group by a.nCommID,a.cType order by a.nRecID", "ANNX");
            if (dtA.Rows.Count > 0)
            {
                for (int i = 0; i < dtA.Rows.Count; i++)
                {

                    // Same growth rule as table 140: each record at index i needs row i+3, and a
                    // row is appended once the table's row count is reached.
                    if (i + 3 >= kd.ctl.Tables.GetItem(141).Rows.Count)
                        kd.AddTableRow(141, i + 3, 1, TXTextControl.TableAddPosition.After);
                    kd.TableText(141, i + 3, 1, ((i + 1).ToString().ToUpper()));
                    // The label is built the same way as in table 140: the bracketed rate followed
                    // by the upper-cased commodity name.
                    kd.TableText(141, i + 3, 2, dtA.Rows[i]["cRate"].ToString() + dtA.Rows[i]["cName"].ToString().ToUpper());
                    nQry = ClsCommon.val(dtA.Rows[i]["nQty"].ToString().ToUpper());
                    kd.TableText(141, i + 3, 3, (nQry.ToString()));

                    // The value sum is keyed on this row's nCommID and cType, which keeps it
                    // aligned with the grouped quantity in column 3.
                    double QCS = ClsCommon.val(Con.ExecuteResult("Select SUM(nValue) from tblquantitative where nCodeNo= " + Forms.Program.nCodeNo + " and nFinYear = " + Forms.Program.cFinYear + " and nPeriod = '17' and nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and cFieldType='QCS' and nCommID=" + dtA.Rows[i]["nCommID"] + " and cType='" + dtA.Rows[i]["cType"] + "'") ?? "");
                    kd.TableText(141, i + 3, 4, (QCS.ToString()));
                    // The closing-value sum uses the same key as the value sum above.
                    double QCSClosed = ClsCommon.val(Con.ExecuteResult("Select SUM(nClosingValue) from tblquantitative where nCodeNo= " + Forms.Program.nCodeNo + " and nFinYear = " + Forms.Program.cFinYear + " and nPeriod = '17' and nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and cFieldType='QCS' and nCommID=" + dtA.Rows[i]["nCommID"] + " and cType='" + dtA.Rows[i]["cType"] + "'") ?? "");
                    // Negative closing totals are clamped to zero before display, as in table 140.
                    if (QCSClosed < 0)
                        QCSClosed = 0;
                    kd.TableText(141, i + 3, 5, (QCSClosed.ToString()));
                }
            }
            else
                for (int k = 2; k < 6; k++)
                {
                    // Empty result: NilText goes into row 3, columns 2 to 5.
                    kd.TableText(141, 3, k, NilText);
                }

        }

        /// <summary>
        /// Fills the fixed twelve-month grid of table 144. Each result row is placed by its cMonth
        /// text into rows 3 to 14, April through March, across columns 2 to 13. No rows are added,
        /// and a month with no data leaves its row untouched.
        /// </summary>
        void ANNEXUREXIV(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {


            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            // The difference columns have no alias, so MySQL names them after the expression text,
            // e.g. "(nGTOR-nGTOB)". The lookups below use those exact strings, so adding spaces or
            // an alias to these expressions would break them. Unlike the quantitative queries,
            // nFinYear and nReturnID are quoted here.
            DataTable dtA = Con.Execute("Select cMonth, nGTOR, nGTOB, (nGTOR-nGTOB) , nNTOR, nNTOB,(nNTOR-nNTOB) ,nGPTOR, nGPTOB,(nGPTOR-nGPTOB) , nNPTOR, nNPTOB, (nNPTOR-nNPTOB) From tblcomparision " +
                 " where  nCodeNo= " + Forms.Program.nCodeNo + " " +
                 "and nFinYear = '" + Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = '" + Forms.Program.nReturnID + "' " + WhereString + " order By nRecID", "ANNXIV");
            // Rows are visited in nRecID order. If a month appears twice, the later row overwrites
            // the earlier one's cells.
            if (dtA.Rows.Count > 0)
            {
                for (int i = 0; i < dtA.Rows.Count; i++)
                {
                    #region april
                    // The comparison is exact and case-sensitive, so "april" or "Apr" matches no
                    // region. Convert.ToString turns a DBNull month into an empty string, which
                    // also matches nothing.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "April")
                    {

                        // Columns 2 to 13 hold four groups of three values: two fields followed by
                        // their difference, in the order the SELECT lists them.
                        kd.TableText(144, 3, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 3, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        // This key is the expression-derived column name, not a stored field.
                        kd.TableText(144, 3, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 3, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 3, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 3, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 3, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 3, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 3, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 3, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 3, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 3, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion
                    #region May
                    // Each month region below shifts the target row down by one: May uses row 4,
                    // and the column layout matches the April block.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "May")
                    {

                        kd.TableText(144, 4, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 4, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        kd.TableText(144, 4, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 4, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 4, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 4, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 4, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 4, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 4, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 4, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 4, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 4, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion
                    #region June
                    // June goes to row 5.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "June")
                    {

                        kd.TableText(144, 5, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 5, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        kd.TableText(144, 5, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 5, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 5, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 5, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 5, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 5, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 5, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 5, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 5, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 5, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion
                    #region July
                    // July goes to row 6.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "July")
                    {

                        kd.TableText(144, 6, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 6, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        kd.TableText(144, 6, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 6, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 6, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 6, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 6, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 6, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 6, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 6, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 6, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 6, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion
                    #region Aug
                    // The month text must be the full name "August", not an abbreviation like the
                    // region label.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "August")
                    {

                        kd.TableText(144, 7, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 7, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        kd.TableText(144, 7, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 7, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 7, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 7, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 7, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 7, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 7, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 7, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 7, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 7, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion
                    #region Sept
                    // September goes to row 8, again matched on the full month name.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "September")
                    {

                        kd.TableText(144, 8, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 8, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        kd.TableText(144, 8, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 8, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 8, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 8, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 8, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 8, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 8, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 8, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 8, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 8, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion
                    #region Oct
                    // October goes to row 9.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "October")
                    {

                        kd.TableText(144, 9, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 9, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        kd.TableText(144, 9, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 9, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 9, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 9, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 9, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 9, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 9, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 9, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 9, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 9, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion
                    #region Nov
                    // November goes to row 10.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "November")
                    {

                        kd.TableText(144, 10, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 10, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        kd.TableText(144, 10, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 10, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 10, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 10, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 10, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 10, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 10, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 10, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 10, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 10, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion
                    #region Dec
                    // December goes to row 11, the last calendar month before the grid wraps into
                    // the new year.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "December")
                    {

                        kd.TableText(144, 11, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 11, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        kd.TableText(144, 11, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 11, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 11, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 11, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 11, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 11, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 11, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 11, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 11, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 11, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion
                    #region Jan
                    // January goes to row 12. The grid runs April to March, so the January to
                    // March rows come after December.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "January")
                    {

                        kd.TableText(144, 12, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 12, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        kd.TableText(144, 12, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 12, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 12, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 12, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 12, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 12, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 12, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 12, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 12, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 12, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion
                    #region Feb
                    // February goes to row 13.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "February")
                    {

                        kd.TableText(144, 13, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 13, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        kd.TableText(144, 13, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 13, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 13, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 13, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 13, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 13, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 13, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 13, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 13, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 13, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion
                    #region March
                    // March fills row 14, the last row of the grid.
                    if (Convert.ToString(dtA.Rows[i]["cMonth"]) == "March")
                    {

                        kd.TableText(144, 14, 2, dtA.Rows[i]["nGTOR"].ToString().ToUpper());
                        kd.TableText(144, 14, 3, dtA.Rows[i]["nGTOB"].ToString().ToUpper());
                        kd.TableText(144, 14, 4, dtA.Rows[i]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(144, 14, 5, dtA.Rows[i]["nNTOR"].ToString().ToUpper());
                        kd.TableText(144, 14, 6, dtA.Rows[i]["nNTOB"].ToString().ToUpper());
                        kd.TableText(144, 14, 7, dtA.Rows[i]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(144, 14, 8, dtA.Rows[i]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(144, 14, 9, dtA.Rows[i]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(144, 14, 10, dtA.Rows[i]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(144, 14, 11, dtA.Rows[i]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(144, 14, 12, dtA.Rows[i]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(144, 14, 13, dtA.Rows[i]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    #endregion

                }

            }
            else
            {
                    // With no comparison rows, NilText is written only to columns 2 to 5 of row 3,
                    // the April row. The other April columns and all later rows keep whatever the
                    // template holds.
                    for (int k = 2; k < 6; k++)
                    {
                        kd.TableText(144, 3, k, NilText);
                    }
            }


        }

        /// <summary>
        /// Lists sales-return records in table 145, one row per record, with a serial number in
        /// column 1 and the eight selected values in columns 2 to 9. The table grows as needed.
        /// </summary>
        void ANNEXUREXV(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {


            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            // The customer join carries b.cType='CUST' in its ON clause, so a return without a
            // matching customer still appears, with NULL customer fields. MySQL concat_ws skips
            // NULL address parts, so gaps leave no empty separators. There is no ORDER BY, so
            // serial numbers follow whatever order the database returns.
            DataTable dtA = Con.Execute("Select concat_ws(', ',b.cName,cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState) Address, cTin, C.cName, concat_ws(',',a.cNo,a.cDate) NoDate, " +
            "a.nQty, a.nAmount, a.nTaxAmt, a.cDateRec from tblsalesreturn as a " +
            "left join tblcustomer as b  On  a.nPurID=b.nRecID  and b.cType='CUST' " +
            "left join tblcommoditydetails as D  On a.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID Where a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ", "ANNXV");
            // Zero rows leads to the NilText branch, and table 145 keeps its template rows.
            if (dtA.Rows.Count > 0)
            {
                for (int i = 0; i < dtA.Rows.Count; i++)
                {
                    // Same growth rule as the other tables: row i+3 is appended once the row count
                    // is reached, so data starts at row 3.
                    if (i + 3 >= kd.ctl.Tables.GetItem(145).Rows.Count)
                        kd.AddTableRow(145, i + 3, 1, TXTextControl.TableAddPosition.After);
                    kd.TableText(145, i + 3, 1, ((i + 1).ToString().ToUpper()));
                    // Values are read by position, not name: index 0 is the address and each later
                    // index maps to column index+2. Reordering the SELECT list would shift every
                    // column.
                    kd.TableText(145, i + 3, 2, (dtA.Rows[i][0].ToString().ToUpper()));
                    kd.TableText(145, i + 3, 3, (dtA.Rows[i][1].ToString().ToUpper()));
                    // Index 2 is the commodity name from the C alias. The customer name is already
                    // inside the address string at index 0.
                    kd.TableText(145, i + 3, 4, (dtA.Rows[i][2].ToString().ToUpper()));
                    // NoDate joins cNo and cDate with a comma; a NULL in either is skipped.
                    kd.TableText(145, i + 3, 5, (dtA.Rows[i][3].ToString().ToUpper()));
                    kd.TableText(145, i + 3, 6, (dtA.Rows[i][4].ToString().ToUpper()));
                    kd.TableText(145, i + 3, 7, (dtA.Rows[i][5].ToString().ToUpper()));
                    kd.TableText(145, i + 3, 8, (dtA.Rows[i][6].ToString().ToUpper()));
                    // The last selected column, cDateRec, fills column 9, the last data column of
                    // the table.
                    kd.TableText(145, i + 3, 9, (dtA.Rows[i][7].ToString().ToUpper()));
                }
            }
            else
            {
                    // Columns 2 to 9 match the eight selected values, so every data cell of row 3
                    // receives NilText when there are no returns.
                    for (int k = 2; k < 10; k++)
                    {
                        kd.TableText(145, 3, k, NilText);
                    }
            }
        }

    }
}
