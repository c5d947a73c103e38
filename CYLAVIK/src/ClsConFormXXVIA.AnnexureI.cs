/*
 * Fills table 124 of the document held by the KDKWord wrapper with per-commodity figures from
 * tblquantitative, starting at row 5. It selects every commodity that has rows matching the
 * program's code number, financial year, return ID, period '17' and the caller's extra filter. For
 * each commodity it writes a serial number, the upper-cased name and summed quantities and values
 * for several field-type groups into columns 3 to 16. Columns 9 and 10, and all the running
 * totals, are read back from cells already written, so the writes must happen in the order shown.
 * A final "Total" row follows the last commodity; if there are no commodities, row 5 is filled
 * with a text taken from tblListFill.
 */
using TXTextControl;
using System;
using System.Windows.Forms;
using System.Data;
using KDKWIN;
using CYLAVIK.Forms;

namespace CYLAVIK
{
    partial class ClsConFormXXVIA
    {

        #region ClsConFormXXVA
        /// <summary>
        /// TbID, Row and RowID are not read in the body. WhereString is pasted straight into every
        /// query before further conditions or GROUP BY, so it must be empty or begin with a
        /// conjunction such as "and".
        /// </summary>
        internal void ANNEXUREI(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            // Starts at the first data row index and ends one past the last commodity row. For
            // example, three commodities fill rows 5, 6 and 7, and nTotalRow ends at 8.
            int nTotalRow = 5;
            // Each QtyN/ValueN pair accumulates the table columns 2N-3 and 2N-2 across all
            // commodity rows. For example, Qty3/Value3 map to columns 3 and 4, and Qty9/Value9 map
            // to columns 15 and 16.
            double Qty3 = 0;
            double Value3 = 0;
            double Qty4 = 0;
            double Value4 = 0;
            double Qty5 = 0;
            double Value5 = 0;
            double Qty6 = 0;
            double Value6 = 0;
            double Qty7 = 0;
            double Value7 = 0;
            double Qty8 = 0;
            double Value8 = 0;
            double Qty9 = 0;
            double Value9 = 0;

            // NilText is a class member. It is written only in the empty-result branch below.
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            // Grouping by nCommID yields one row per commodity that has any field type starting
            // with 'Q'. The nRecId from the details table is later used as the ncommId filter of
            // each per-column query.
            System.Data.DataTable dt = Con.Execute("Select c.cName as `cName`,b.nRecId as `nRecId` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and left(a.cFieldType,1)='Q' and a.nReturnID = " + Program.nReturnID + " " + WhereString + " group By a.nCommID", "DATA");
            if (dt.Rows.Count > 0)
            {
                // Data row r goes to table row r + 5, leaving rows below 5 untouched.
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    // Calls AddTableRow when row index r + 5 is not below the table's current row
                    // count, so commodities beyond the rows already in the table still get a row.
                    if ((r + 5) >= (((TextControl)kd.ctl).Tables.GetItem(124).Rows.Count))
                        kd.AddTableRow(124, r + 5, 1, TableAddPosition.After);
                    kd.TableText(124, r + 5, 1, (r + 1).ToString().ToUpper());
                    kd.TableText(124, r + 5, 2, dt.Rows[r]["cName"].ToString().ToUpper());
                    // Each cell runs its own aggregate query limited to this commodity. A null
                    // result is turned into an empty string before ClsCommon.val converts it, and
                    // the number is written back as text.
                    kd.TableText(124, r + 5, 3, Convert.ToString(ClsCommon.val(Con.ExecuteResult("Select IFNULL(SUM(nQty),0) as `Qty` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType ='QOP' " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "")));
                    kd.TableText(124, r + 5, 4, Convert.ToString(ClsCommon.val(Con.ExecuteResult("Select IFNULL(Sum(nValue),0) as `Value` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType ='QOP' " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "")));
                    kd.TableText(124, r + 5, 5, Convert.ToString(ClsCommon.val(Con.ExecuteResult("Select IFNULL(SUM(nQty),0) as `Qty` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType ='QPUR' " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "")));
                    kd.TableText(124, r + 5, 6, Convert.ToString(ClsCommon.val(Con.ExecuteResult("Select IFNULL(Sum(nValue),0) as `Value` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType ='QPUR' " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "")));
                    // The quantity and value in columns 7 and 8 each sum two field types together
                    // through the IN list.
                    kd.TableText(124, r + 5, 7, Convert.ToString(ClsCommon.val(Con.ExecuteResult("Select IFNULL(SUM(nQty),0) as `Qty` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType IN ('QRecTR','QRecOth') " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "")));
                    kd.TableText(124, r + 5, 8, Convert.ToString(ClsCommon.val(Con.ExecuteResult("Select IFNULL(Sum(nValue),0) as `Value` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType IN ('QRecTR','QRecOth') " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "")));
                    // Column 9 is the sum of columns 3, 5 and 7, read back from the cells just
                    // written on this row, so it must come after those writes. For example, 10, 4
                    // and 1 give 15. Column 10 does the same with columns 4, 6 and 8.
                    kd.TableText(124, r + 5, 9, Convert.ToString(kd.GetSum(124, 3, r + 5, r + 5) + kd.GetSum(124, 5, r + 5, r + 5) + kd.GetSum(124, 7, r + 5, r + 5)));
                    kd.TableText(124, r + 5, 10, Convert.ToString(kd.GetSum(124, 4, r + 5, r + 5) + kd.GetSum(124, 6, r + 5, r + 5) + kd.GetSum(124, 8, r + 5, r + 5)));
                    // Columns 11 and 12 use the same five field types, listed in a different
                    // order.
                    kd.TableText(124, r + 5, 11, Convert.ToString(ClsCommon.val(Con.ExecuteResult("Select IFNULL(Sum(nQty),0) as `Qty` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType IN ('QSALEST','QInSale','QSaleEx','QSaleIm','QSaleout') " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "")));
                    kd.TableText(124, r + 5, 12, Convert.ToString(ClsCommon.val(Con.ExecuteResult("Select IFNULL(Sum(nValue),0) as `Value` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType IN ('QInSale','QSaleEx','QSaleIm','QSaleout','QSALEST') " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "")));
                    // Columns 13 and 14 group four field types into one quantity and one value.
                    kd.TableText(124, r + 5, 13, Convert.ToString(ClsCommon.val(Con.ExecuteResult("Select IFNULL(Sum(nQty),0) as `Qty` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType IN('QDIS','QMan','QCPRO','QCPAC') " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "")));
                    kd.TableText(124, r + 5, 14, Convert.ToString(ClsCommon.val(Con.ExecuteResult("Select IFNULL(Sum(nValue),0) as `Value` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType IN('QDIS','QMan','QCPRO','QCPAC') " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "")));
                    // Column 15 takes the quantity of the 'QCS' rows, while column 16 is filled
                    // further down from a different value column of the same rows.
                    kd.TableText(124, r + 5, 15, Convert.ToString(ClsCommon.val(Con.ExecuteResult("Select IFNULL(Sum(nQty),0) as `Qty` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType ='QCS' " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "")));

                    double Closing1 = (kd.GetSum(124, 9, r + 5, r + 5) - (kd.GetSum(124, 11, r + 5, r + 5) + kd.GetSum(124, 13, r + 5, r + 5)));
                    double val12 = ClsCommon.val(Con.ExecuteResult("Select IFNULL(Sum(nValue),0) as `Value` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType ='QCS' " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "");
                    // Sums nClosingValue rather than nValue for the 'QCS' rows. The result goes
                    // into column 16.
                    double val13 = ClsCommon.val(Con.ExecuteResult("Select IFNULL(Sum(nClosingValue),0) as `Value` From tblquantitative as `a` left join tblcommoditydetails as `b`  On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=" + Program.nCodeNo + "  and a.nFinYear = '" + Program.cFinYear + "' and a.nPeriod ='17' and a.nReturnID = " + Program.nReturnID + " and a.cFieldType ='QCS' " + WhereString + " and a.ncommId =" + ClsCommon.val(dt.Rows[r]["nRecId"].ToString()) + " group By a.nCommID") ?? "");

                    kd.TableText(124, r + 5, 16, val13.ToString());

                    // Totals are taken from the table cells, not from the query results, so they
                    // match the text shown in each row, including the derived columns 9 and 10.
                    Qty3 = Qty3 + kd.GetSum(124, 3, r + 5, r + 5);
                    Value3 = Value3 + kd.GetSum(124, 4, r + 5, r + 5);
                    Qty4 = Qty4 + kd.GetSum(124, 5, r + 5, r + 5);
                    Value4 = Value4 + kd.GetSum(124, 6, r + 5, r + 5);
                    Qty5 = Qty5 + kd.GetSum(124, 7, r + 5, r + 5);
                    Value5 = Value5 + kd.GetSum(124, 8, r + 5, r + 5);
                    Qty6 = Qty6 + kd.GetSum(124, 9, r + 5, r + 5);
                    Value6 = Value6 + kd.GetSum(124, 10, r + 5, r + 5);
                    Qty7 = Qty7 + kd.GetSum(124, 11, r + 5, r + 5);
                    Value7 = Value7 + kd.GetSum(124, 12, r + 5, r + 5);
                    Qty8 = Qty8 + kd.GetSum(124, 13, r + 5, r + 5);
                    Value8 = Value8 + kd.GetSum(124, 14, r + 5, r + 5);
                    Qty9 = Qty9 + kd.GetSum(124, 15, r + 5, r + 5);
                    Value9 = Value9 + kd.GetSum(124, 16, r + 5, r + 5);
                    // Advances the total-row position in step with r, so nTotalRow always equals r + 5 for
                    // the next row.
                    nTotalRow++;
                }

                // Written at row 5 + commodity count. Column 1 of this row is left as it is and
                // the label goes into column 2.
                kd.TableText(124, nTotalRow, 2, "Total");
                // Each total is written with the default double-to-string conversion, unlike the
                // per-row cells, which pass through ClsCommon.val first.
                kd.TableText(124, nTotalRow, 3, Qty3.ToString());
                kd.TableText(124, nTotalRow, 4, Value3.ToString());
                kd.TableText(124, nTotalRow, 5, Qty4.ToString());
                kd.TableText(124, nTotalRow, 6, Value4.ToString());
                kd.TableText(124, nTotalRow, 7, Qty5.ToString());
                kd.TableText(124, nTotalRow, 8, Value5.ToString());
                kd.TableText(124, nTotalRow, 9, Qty6.ToString());
                kd.TableText(124, nTotalRow, 10, Value6.ToString());
                kd.TableText(124, nTotalRow, 11, Qty7.ToString());
                kd.TableText(124, nTotalRow, 12, Value7.ToString());
                kd.TableText(124, nTotalRow, 13, Qty8.ToString());
                kd.TableText(124, nTotalRow, 14, Value8.ToString());
                kd.TableText(124, nTotalRow, 15, Qty9.ToString());
                kd.TableText(124, nTotalRow, 16, Value9.ToString());
            }
            else
            {
                // Runs from column 2 to 16, so every figure column of row 5 shows NilText while
                // column 1 keeps its existing content. No total row is written in this branch.
                for (int i1 = 2; i1 < 17; i1++)
                {
                    kd.TableText(124, 5, i1, NilText);
                }
            }
        }
        #endregion ClsConFormXXVA
    }
}
