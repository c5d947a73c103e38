/*
 * Fills three tables of a word-processing document from database queries and works out two
 * balancing amounts, all limited to the current code number, financial year and return in
 * Forms.Program and to period '17'. ANNEXUREII writes monthly comparison figures into fixed rows
 * of table 125. ANNEXUREVI and ANNEXUREVII list records in tables 129 and 130 from row 3 down,
 * adding rows as needed. ExemptImport and ExportSale each subtract recorded exempt totals from a
 * declared exempt total and return the excess or 0. Every query appends the caller's WhereString
 * as raw SQL. The three table methods use the connection they are given, while the two amount
 * methods create their own DbConnection.
 */
using System;
using System.Linq;
using System.Data;
using CYLAVIK.Forms;
namespace CYLAVIK
{
    partial class ClsConFormXXVIA
    {

        /// <summary>
        /// Fills table 125 with a month-by-month comparison. TbID, Row and RowID are not used.
        /// </summary>
        internal void ANNEXUREII(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd,string WhereString)
        {
            // The connection belongs to the caller. Nothing in this method opens, closes or
            // disposes it, so the caller must pass one that is ready to run queries.
            DbConnection db = Con;
            // Fetches comparison figures per month for the current code number, financial year and
            // return, at period '17'. Each pair of R and B values is followed by their difference,
            // worked out in SQL. WhereString is appended as raw SQL, so it must begin with "and"
            // or be empty.
            string Que = "Select cMonth ,nGTOR, nGTOB, " +
                        "(nGTOR-nGTOB) , nNTOR, nNTOB," +
                        "(nNTOR-nNTOB) ,nGPTOR, nGPTOB," +
                        "(nGPTOR-nGPTOB) , nNPTOR, nNPTOB, " +
                        "(nNPTOR-nNPTOB) " +
                        "From tblcomparision  where  nCodeNo= " + Forms.Program.nCodeNo + " and nFinYear = '" + Forms.Program.cFinYear + "' and nPeriod ='17'"
                        + " and nReturnID = '" + Forms.Program.nReturnID + "' " + WhereString + " order By nRecID";
            // The whole result set is read into the DataTable before any cell is written, so all
            // writes below work from one snapshot of the comparison table.
            DataTable Dataqry = db.Execute(Que, "ANNII");
            
            // A query with zero rows goes to the else branch. Any row count above zero uses the
            // month loop, even if no row's month name matches, and then no cell is written at all.
            if (Dataqry.Rows.Count > 0)
            {
                // The twelve month tests are separate if statements, not else-if, so every record
                // is compared against all twelve names. The == comparison is ordinal and
                // case-sensitive, so "april" or "April " with a trailing space matches no branch.
                for (int j = 0; j < Dataqry.Rows.Count; j++)
                {

                    // Each month maps to a fixed table row. The financial year runs April to
                    // March, so April is row 4 and March is row 15. A month name outside this
                    // list, or spelled differently, is skipped. If two records share a month, the
                    // later one in nRecID order overwrites the earlier one.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "April")
                    {
                        // For every month the twelve columns follow one pattern. Columns 2 to 4
                        // take nGTOR, nGTOB and their difference, 5 to 7 the nNTO triple, 8 to 10
                        // the nGPTO triple and 11 to 13 the nNPTO triple. Column 1 is never
                        // written here.
                        kd.TableText(125, 4, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        // ToString turns a DBNull value into an empty string, so a null figure
                        // leaves a blank cell rather than throwing. ToUpper leaves digits, signs
                        // and decimal points as they are.
                        kd.TableText(125, 4, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        // The derived columns are read back by the expression text itself, since
                        // the query gives them no alias. Adding an alias in the SQL would break
                        // these lookups unless the keys here change too.
                        kd.TableText(125, 4, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        // The nNTO pair and its difference start at column 5, right after the
                        // three gross columns.
                        kd.TableText(125, 4, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 4, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 4, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        // Columns 8 to 10 hold the nGPTO pair and the SQL-computed difference
                        // between them.
                        kd.TableText(125, 4, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 4, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 4, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        // The last triple fills columns 11 to 13, the highest column any month
                        // branch writes.
                        kd.TableText(125, 4, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 4, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 4, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }

                    // The row number is the month's position in the April-to-March year plus 3.
                    // May is the second month, so it goes to row 2 + 3 = 5.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "May")
                    {
                        // Each month branch repeats the April block with only the row number
                        // changed. A change to the column layout has to be made in all twelve
                        // blocks.
                        kd.TableText(125, 5, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        kd.TableText(125, 5, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        kd.TableText(125, 5, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(125, 5, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 5, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 5, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(125, 5, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 5, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 5, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(125, 5, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 5, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 5, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }

                    // June is the third month of the financial year, so 3 + 3 = 6.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "June")
                    {
                        kd.TableText(125, 6, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        kd.TableText(125, 6, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        kd.TableText(125, 6, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(125, 6, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 6, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 6, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(125, 6, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 6, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 6, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(125, 6, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 6, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 6, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    // July is the fourth month, so it is written to row 7.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "July")
                    {
                        kd.TableText(125, 7, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        kd.TableText(125, 7, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        kd.TableText(125, 7, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(125, 7, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 7, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 7, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(125, 7, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 7, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 7, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(125, 7, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 7, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 7, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }

                    // August is the fifth month, so its figures go to row 8.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "August")
                    {
                        kd.TableText(125, 8, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        kd.TableText(125, 8, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        kd.TableText(125, 8, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(125, 8, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 8, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 8, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(125, 8, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 8, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 8, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(125, 8, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 8, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 8, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    // September is the sixth month, so it goes to row 9.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "September")
                    {
                        kd.TableText(125, 9, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        kd.TableText(125, 9, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        kd.TableText(125, 9, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(125, 9, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 9, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 9, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(125, 9, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 9, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 9, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(125, 9, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 9, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 9, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }

                    // October is the seventh month, so its row is 10.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "October")
                    {
                        kd.TableText(125, 10, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        kd.TableText(125, 10, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        kd.TableText(125, 10, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(125, 10, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 10, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 10, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(125, 10, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 10, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 10, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(125, 10, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 10, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 10, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }

                    // November is the eighth month, so it goes to row 11.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "November")
                    {
                        kd.TableText(125, 11, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        kd.TableText(125, 11, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        kd.TableText(125, 11, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(125, 11, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 11, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 11, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(125, 11, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 11, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 11, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(125, 11, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 11, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 11, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    // December is the ninth month, so its figures go to row 12.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "December")
                    {
                        kd.TableText(125, 12, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        kd.TableText(125, 12, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        kd.TableText(125, 12, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(125, 12, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 12, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 12, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(125, 12, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 12, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 12, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(125, 12, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 12, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 12, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    // January is the tenth month of the financial year, so it goes to row 13. The
                    // rows keep financial-year order across the change of calendar year.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "January")
                    {
                        kd.TableText(125, 13, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        kd.TableText(125, 13, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        kd.TableText(125, 13, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(125, 13, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 13, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 13, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(125, 13, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 13, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 13, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(125, 13, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 13, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 13, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    // February is the eleventh month, so its row is 14.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "February")
                    {
                        kd.TableText(125, 14, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        kd.TableText(125, 14, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        kd.TableText(125, 14, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(125, 14, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 14, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 14, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(125, 14, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 14, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 14, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(125, 14, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 14, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 14, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                    // March is the twelfth and last month, so it fills row 15, the lowest row this
                    // method writes.
                    if (Convert.ToString(Dataqry.Rows[j]["cMonth"]) == "March")
                    {
                        kd.TableText(125, 15, 2, Dataqry.Rows[j]["nGTOR"].ToString().ToUpper());
                        kd.TableText(125, 15, 3, Dataqry.Rows[j]["nGTOB"].ToString().ToUpper());
                        kd.TableText(125, 15, 4, Dataqry.Rows[j]["(nGTOR-nGTOB)"].ToString().ToUpper());
                        kd.TableText(125, 15, 5, Dataqry.Rows[j]["nNTOR"].ToString().ToUpper());
                        kd.TableText(125, 15, 6, Dataqry.Rows[j]["nNTOB"].ToString().ToUpper());
                        kd.TableText(125, 15, 7, Dataqry.Rows[j]["(nNTOR-nNTOB)"].ToString().ToUpper());
                        kd.TableText(125, 15, 8, Dataqry.Rows[j]["nGPTOR"].ToString().ToUpper());
                        kd.TableText(125, 15, 9, Dataqry.Rows[j]["nGPTOB"].ToString().ToUpper());
                        kd.TableText(125, 15, 10, Dataqry.Rows[j]["(nGPTOR-nGPTOB)"].ToString().ToUpper());
                        kd.TableText(125, 15, 11, Dataqry.Rows[j]["nNPTOR"].ToString().ToUpper());
                        kd.TableText(125, 15, 12, Dataqry.Rows[j]["nNPTOB"].ToString().ToUpper());
                        kd.TableText(125, 15, 13, Dataqry.Rows[j]["(nNPTOR-nNPTOB)"].ToString().ToUpper());
                    }
                }
            }
            else
            {
                // When no comparison rows match, NilText is written across columns 2 to 16 of row 5
                // only, the May row. Other month rows are left as the template has them.
                for (int Col = 2; Col < 17; Col++)
                {
                    // This loop runs for Col = 2 through 16, which is 15 cells. That is three
                    // columns wider than the 2 to 13 that the month branches fill.
                    kd.TableText(125, 5, Col, NilText);
                }
            }
        }

        /// <summary>
        /// Lists sales returns in table 129, one row per record, numbered from 1, with data
        /// starting at row 3. The output follows the query's column order, so reordering the SELECT
        /// list moves values into other cells.
        /// </summary>
        internal void ANNEXUREVI(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd,string WhereString)
        {
            // This method also uses the caller's connection as given and does not close it.
            DbConnection db = Con;
            // The customer join is limited to cType 'CUST'. Because the joins are left joins, a
            // return with no matching customer or commodity still shows, with empty fields. This
            // query has no ORDER BY, so row order is whatever the database returns.
            string Que = "Select concat_ws(', ',b.cName,cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState) Address, cTin, " +
                    "C.cName, concat_ws(',',a.cNo,a.cDate) NoDate, a.nQty, a.nAmount, a.nTaxAmt, a.cDateRec " +
                    "from tblsalesreturn as a left join tblcustomer as b  On  a.nPurID=b.nRecID  and b.cType='CUST' left join tblcommoditydetails as D  On a.nCommID=D.nRecID " +
                    "left join tblcommoditymaster as C On D.cCommID=C.nRecID Where a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear
                    + "' and a.nPeriod = '17' and a.nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ";
            // WhereString follows conditions on the alias a. A column it names that also exists in
            // a joined table must be qualified with its alias, or the query becomes ambiguous.
            DataTable Dataqry = db.Execute(Que, "ANNXVI");
            if (Dataqry.Rows.Count > 0)
            {
                // j is the zero-based record index. It decides both the target row, j + 3, and the
                // serial number, j + 1. For example, the third record (j = 2) goes to row 5 with
                // serial 3.
                for (int j = 0; j < Dataqry.Rows.Count; j++)
                {


                    // Grows table 129 by one row only when row j+3 is past the rows the table
                    // already has. Data starts at row 3, and the template's own rows are reused
                    // before any are added.
                    if (!((j + 3) < kd.ctl.Tables.GetItem(129).Rows.Count)) kd.AddTableRow(129, (j + 3), 1, TXTextControl.TableAddPosition.After);
                    // The serial number comes from the loop position, not from any database id. It
                    // restarts at 1 on each call and follows the order the rows came back in.
                    kd.TableText(129, j + 3, 1, (j + 1).ToString().ToUpper());
                    // Cells are filled by column position, not by name. Column 2 gets the address,
                    // built by concat_ws from the customer name and location fields. concat_ws
                    // skips NULL parts, so a missing customer gives only the parts that are
                    // present, or an empty string.
                    kd.TableText(129, j + 3, 2, Dataqry.Rows[j][0].ToString().ToUpper());
                    // cTin is not qualified with an alias. Its value is whatever the joined result
                    // provides for that name, and it is blank when the customer join finds no
                    // match.
                    kd.TableText(129, j + 3, 3, Dataqry.Rows[j][1].ToString().ToUpper());
                    // C.cName comes from the commodity master through two left joins. It is empty
                    // if either the commodity detail or the master record is missing.
                    kd.TableText(129, j + 3, 4, Dataqry.Rows[j][2].ToString().ToUpper());
                    // NoDate joins a.cNo and a.cDate with a bare comma and no space, unlike the ",
                    // " used in the address. Either part is dropped if it is NULL.
                    kd.TableText(129, j + 3, 5, Dataqry.Rows[j][3].ToString().ToUpper());
                    // Columns 6 to 8 take the quantity, amount and tax amount from the sales
                    // return row itself, so they are filled even when both joins fail.
                    kd.TableText(129, j + 3, 6, Dataqry.Rows[j][4].ToString().ToUpper());
                    kd.TableText(129, j + 3, 7, Dataqry.Rows[j][5].ToString().ToUpper());
                    kd.TableText(129, j + 3, 8, Dataqry.Rows[j][6].ToString().ToUpper());
                    // Column 9, the last one written, holds a.cDateRec as its text form from the
                    // result set.
                    kd.TableText(129, j + 3, 9, Dataqry.Rows[j][7].ToString().ToUpper());

                }
            }
            else
            {
                // With no sales returns, only row 3, columns 2 to 9, gets NilText. Column 1, the
                // serial number, stays blank.
                for (int Col = 2; Col < 10; Col++)
                {
                    // Only one row receives NilText. If the template has more than three rows, the
                    // extra ones keep their template content.
                    kd.TableText(129, 3, Col, NilText);               
                }
            }
        }

        /// <summary>
        /// Lists credit notes in table 130, ordered by record id. Unlike the sales return list,
        /// nothing is written when there are no rows.
        /// </summary>
        internal void ANNEXUREVII(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            // The caller's connection is used again and left open for the caller.
            DbConnection db = Con;
            // The column order differs from ANNEXUREVI. NoDate comes third and the commodity name
            // fourth, and SaleTaxAmt joins a.nExcAmtSale and a.nAmountTax with a comma into one
            // cell. Because cells are filled by position, this order sets what lands in each
            // column of table 130.
            string Que = "Select concat_ws(', ',b.cName,cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState) Address, cTin, concat_ws(',',nNo,cDate) NoDate, " +
                         "C.cName  , a.cDateInvoice , concat_ws(',',a.nExcAmtSale,a.nAmountTax) SaleTaxAmt, a.nAmountExTaxCr, a.nAmountTaxCr from tbllistcredit as a " +
                         "left join tblcustomer as b  On a.nPurID=b.nRecID  and b.cType='CUST' " +
                        "left join tblcommoditydetails as D  On a.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID Where a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='"
                        + Forms.Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " order By a.nRecid ";
            // Rows come back ordered by a.nRecid, so serial numbers follow record id order within
            // the filtered set.
            DataTable Dataqry = db.Execute(Que, "ANNVII");
            // With zero rows the loop body never runs, so table 130 keeps its template content
            // exactly as it was.
            for (int j = 0; j < Dataqry.Rows.Count; j++)
            {
                // Table 130 grows the same way as table 129: a row is added only when index j+3 is
                // past the current row count.
                if (!((j+3) < kd.ctl.Tables.GetItem(130).Rows.Count)) kd.AddTableRow(130, (j+3), 1, TXTextControl.TableAddPosition.After);
                // As in table 129, the serial number is j + 1 and restarts at 1 on each call.
                kd.TableText(130, j+3, 1, (j+1).ToString().ToUpper());
                kd.TableText(130, j+3, 2, Dataqry.Rows[j][0].ToString().ToUpper());
                kd.TableText(130, j+3, 3, Dataqry.Rows[j][1].ToString().ToUpper());
                // Column 4 gets NoDate here, whereas table 129 puts the commodity name in that
                // position.
                kd.TableText(130, j+3, 4, Dataqry.Rows[j][2].ToString().ToUpper());
                kd.TableText(130, j+3, 5, Dataqry.Rows[j][3].ToString().ToUpper());
                kd.TableText(130, j+3, 6, Dataqry.Rows[j][4].ToString().ToUpper());
                // Column 7 holds both sale amounts in one cell, separated by a comma. NULL parts
                // are dropped by concat_ws.
                kd.TableText(130, j+3, 7, Dataqry.Rows[j][5].ToString().ToUpper());
                kd.TableText(130, j+3, 8, Dataqry.Rows[j][6].ToString().ToUpper());
                // Columns 8 and 9 take the two credit amounts, a.nAmountExTaxCr and
                // a.nAmountTaxCr, in that order.
                kd.TableText(130, j+3, 9, Dataqry.Rows[j][7].ToString().ToUpper());               
            }
        }

        /// <summary>
        /// Exempt purchases declared in tbldetailspurreg minus those recorded in the registers. The
        /// result is never negative.
        /// </summary>
        public double ExemptImport(string WhereString)
        {
            // A new DbConnection is created here rather than taken from a caller. All three
            // queries in this method run through it.
            DbConnection db = new DbConnection();
            DataTable DataExe = new DataTable();
            DataTable DataInterExe = new DataTable();
            DataTable Dataqry1 = new DataTable();
            // The two recorded totals start at 0 and stay 0 if their query returns no row.
            double dExe = 0.00;
            double dIExe = 0.00;
            double ExeTotal = 0.00;
            double BalAmt = 0.00;
            // IFNULL turns an empty sum into 0, so the aggregate always yields one row with a
            // number.
            DataExe = db.Execute("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt` From tblpurreg Where nCodeNo =" + Forms.Program.nCodeNo + " and nFinYear = '" + Forms.Program.cFinYear + "' and nPeriod = '17' " +
                " and nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and cGoodsType = 'Exempt'", "tblpurreg");
            // With IFNULL the aggregate returns one row, so this guard only matters if Execute
            // returns an empty table.
            if (DataExe.Rows.Count > 0)
            {
                dExe = ClsCommon.val(DataExe.Rows[0]["nTaxableAmt"].ToString() + "");
            }
            // The same filters, including WhereString, apply to tblintpur. Any column WhereString
            // names must therefore exist in tblpurreg, tblintpur and tbldetailspurreg alike.
            DataInterExe = db.Execute("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt` From tblintpur Where nCodeNo =" + Forms.Program.nCodeNo + " and nFinYear = '" + Forms.Program.cFinYear + "' and nPeriod = '17' " +
                    " and nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and cGoodsType = 'Exempt'", "tblintpur");
            if (DataInterExe.Rows.Count > 0)
            {
                // The interstate figure uses the same val conversion, with a leading space added
                // to the text before parsing.
                dIExe = ClsCommon.val(" " + DataInterExe.Rows[0]["nTaxableAmt"].ToString());
            }
            // Total recorded exempt purchases: the local purchase register plus interstate
            // purchases.
            ExeTotal = Convert.ToDouble(dExe) + Convert.ToDouble(dIExe);
            // The declared amount uses SUM without IFNULL. SQL returns NULL for SUM when no row
            // matches, unlike the two register totals above.
            string dPurExe = "";
            // ExecuteResult returns a single value as a string. The + "" below guards the parse
            // against a null result.
            dPurExe = db.ExecuteResult("Select SUM(nPurExe)  from tbldetailspurreg  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear
                    + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");
            // Returns only the part of the declared exempt purchase amount that exceeds the
            // recorded exempt purchases. For example, declared 10000 against 6000 local plus 2500
            // interstate gives 1500. If the declared amount is equal or lower, the result is 0.
            if (ClsCommon.val(dPurExe + "") > Convert.ToDouble(ExeTotal))
            {
                // The subtraction runs only when the declared value is strictly greater, so the
                // result is always positive on this branch.
                BalAmt = ClsCommon.val(dPurExe + "") - Convert.ToDouble(ExeTotal);
                return BalAmt;
            }
            else
            {
                // This assignment has no effect on the return value, which is always 0 on this
                // branch.
                BalAmt = ClsCommon.val(dPurExe + "");
                // Returning 0 here is what keeps the result from being negative. A declared value
                // equal to the recorded total also ends up here.
                return 0.00;
            }

        }

        /// <summary>
        /// Exempt sales declared in tbldetailspurreg (nSalExe) minus those recorded in the state
        /// and interstate sales tables. The result is never negative.
        /// </summary>
        public double ExportSale(string WhereString)
        {
            // ExportSale follows the same steps as ExemptImport on different tables. It subtracts
            // recorded exempt sales from the declared nSalExe and uses its own new connection.
            DbConnection db = new DbConnection();
            DataTable DataExe = new DataTable();
            DataTable DataInterExe = new DataTable();
            double dExe = 0.00;
            double dIExe = 0.00;
            double ExeTotal = 0.00;
            double BalAmt = 0.00;
            // The state sales figure sums nTaxableAmt from rows with cGoodsType 'Exempt', and
            // IFNULL makes the sum 0 when none match.
            DataExe = db.Execute("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt` From tblsalestatedetails Where nCodeNo =" + Forms.Program.nCodeNo + " and nFinYear = '" + Forms.Program.cFinYear + "' and nPeriod = '17' " +
                " and nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and cGoodsType = 'Exempt'", "tblsalestatedetails");
            if (DataExe.Rows.Count > 0)
            {
                dExe = Convert.ToDouble(DataExe.Rows[0]["nTaxableAmt"].ToString());
            }
            // Interstate exempt sales are taken net of non-taxable charges. IFNULL on both sums
            // keeps the difference at 0, not NULL, when no rows match.
            DataInterExe = db.Execute("Select (IFNULL(sum(nGAmount),0)-IFNULL(sum(nNonTaxCharge),0)) as `NetTaxAmt` From tblinterstatedetails Where nCodeNo =" + Forms.Program.nCodeNo + " and nFinYear = '" + Forms.Program.cFinYear + "' and nPeriod = '17' " +
                    " and nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " and cGoodsType = 'Exempt'", "tblinterstatedetails");
            if (DataInterExe.Rows.Count > 0)
            {
                // NetTaxAmt is already the difference worked out in SQL. For example, nGAmount
                // summing to 3000 and nNonTaxCharge to 200 gives 2800.
                dIExe = Convert.ToDouble(DataInterExe.Rows[0]["NetTaxAmt"].ToString());
            }
            // The recorded total adds the state sales figure to the net interstate figure.
            ExeTotal =Convert.ToDouble( dExe + dIExe);
            string dPurExe = "";
            // The declared amount comes from the same tbldetailspurreg table that ExemptImport
            // reads, but from the nSalExe column. WhereString is applied here as well.
            dPurExe = db.ExecuteResult("Select SUM(nSalExe)  from tbldetailspurreg  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear
                    + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");
            // Same rule as for exempt purchases, applied to declared exempt sales. For example,
            // declared 8000 against recorded 5000 plus 1000 gives 2000. A declared amount at or
            // below the recorded total gives 0.
            if (ClsCommon.val(dPurExe + "") > Convert.ToDouble(ExeTotal))
            {
                // The returned excess is the declared exempt sales minus the recorded total, and
                // it is positive on this branch.
                BalAmt = ClsCommon.val(dPurExe + "") - Convert.ToDouble(ExeTotal);
                return BalAmt;
            }
            else
            {
                BalAmt = ClsCommon.val(dPurExe + "");
                // Any declared total at or below the recorded figures gives 0, so callers never
                // receive a negative amount.
                return 0.00;
            }
        }
    }
}
