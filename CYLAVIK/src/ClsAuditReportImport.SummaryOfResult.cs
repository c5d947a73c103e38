/*
 * Rebuilds the audit report's summary-of-result rows for the current dealer and financial year
 * from the tax payment and credit tables. After the user confirms, ImportSummaryofResult gathers
 * totals from three sources: tbltaxpaycredit, the ClsCompTax helpers, and this class's NEWADUJ,
 * TotalTaxUnderCST and TotalCompTax methods. Each total is written to tblarpartsummary by deleting
 * and then reinserting the row keyed by the code in column 0 of a fixed row of the passed grid.
 * All selection context comes from the static Program fields: code number, financial year, period,
 * return and office.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using CYLAVIK.Forms;

namespace CYLAVIK
{
    partial class ClsAuditReportImport
    {
        /// <summary>
        /// The grid must hold at least 14 rows, since row indexes up to 13 are read. Each summary
        /// line's cRowID and nRecID both come from column 0 of a fixed grid row, so the grid's row
        /// order decides which summary line gets which figure.
        /// </summary>
        public void ImportSummaryofResult(DataGridView dataGridView2)
        {
            // Both accumulators start at zero, so a missing current-period credit row still leaves
            // the ClsCompTax totals to be added below.
            double vTotalTaxPayments = 0;
            double vTotalITC = 0;
            ClsCompTax objComp = new ClsCompTax();
            // Nothing is read or written unless the user answers Yes. The DialogResult is compared
            // through its name string.
            if (MessageBox.Show("Are You Sure...????" + "  You want to Import Data !" + "\nAfter Importing Data All Current Data is OverWrite", "e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "Yes")
            {
                // Reads the current-period credit row for this dealer, year, period, return and
                // office; only the first returned row is used below.
                DataTable dtrec = Con.Execute("Select * From tbltaxpaycredit "
                    + "Where nCodeno =" + Program.nCodeNo + ""
                    + " and nFinYear ='" + Program.cFinYear + "'"
                    + " and nPeriod =" + Program.nPeriod + ""
                    + " and nReturnID = " + Program.nReturnID + ""
                    + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
                if (dtrec.Rows.Count > 0)
                {

                    // Tax paid is the sum of the four payment columns, e.g. 100 + 50 + 0 + 25 =
                    // 175, before the computed taxes are added.
                    vTotalTaxPayments = ClsCommon.val(dtrec.Rows[0]["nPayOther"].ToString()) + ClsCommon.val(dtrec.Rows[0]["nPayInsSch"].ToString())
                        + ClsCommon.val(dtrec.Rows[0]["nPayXXVIB"].ToString()) + ClsCommon.val(dtrec.Rows[0]["nPayTaxSourse"].ToString());
                    vTotalITC = ClsCommon.val(dtrec.Rows[0]["nCrdPre"].ToString());
                }
                // Both totals are increased here whether or not the credit row existed.
                vTotalITC = vTotalITC + objComp.ITCEarned(Program.nPeriod);
                // Adds three ClsCompTax totals for Program.nPeriod to the payments read from the
                // credit row.
                vTotalTaxPayments = vTotalTaxPayments + objComp.TotalTaxTurnPurchase(Program.nPeriod) + objComp.TotalTaxTurnSaleWithIn(Program.nPeriod) + objComp.TotalTaxTransferRight(Program.nPeriod);
                // A zero total skips the delete as well as the insert, so an earlier stored row
                // for grid row 1 is left in place.
                if (vTotalTaxPayments != 0)
                {
                    #region Total tax payaable
                    // The delete is keyed only by code, year and cRowID, not by period. It clears
                    // that line for the year before the insert adds one fresh row, and the same
                    // pair repeats for every line below.
                    Con.ExecuteResult("Delete From  tblarpartsummary Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cRowID = '" + dataGridView2.Rows[1].Cells[0].Value + "' ");
                    // The return amount and the account amount both receive the same figure.
                    Con.Execute(" insert into tblarpartsummary (nRecID,nCodeNo,nFinYear,cRowID,nAsReturnAmt,nAsAcAmt) values ( '" + dataGridView2.Rows[1].Cells[0].Value + "','"
                            + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[1].Cells[0].Value + "','"
                            + ClsCommon.val(vTotalTaxPayments.ToString()) + "','" + ClsCommon.val(vTotalTaxPayments.ToString()) + "')");
                    #endregion
                }
                if (vTotalTaxPayments < vTotalITC)
                {
                    vTotalITC = vTotalTaxPayments;
                }
                // Grid row 2 gets this figure. As with rows 3 and 4 below, a zero result leaves
                // any earlier stored row untouched.
                if (NEWADUJ() != 0)
                {
                    #region Adjustment of ITC
                    Con.ExecuteResult("Delete From  tblarpartsummary Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cRowID = '" + dataGridView2.Rows[2].Cells[0].Value + "' ");
                    Con.Execute("insert into tblarpartsummary (nRecID,nCodeNo,nFinYear,cRowID,nAsReturnAmt,nAsAcAmt) values ( '" + dataGridView2.Rows[2].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[2].Cells[0].Value + "','" + ClsCommon.val(NEWADUJ().ToString()) + "','" + ClsCommon.val(NEWADUJ().ToString()) + "')");
                    #endregion
                }
                if (TotalTaxUnderCST() != 0)
                {
                    #region Tax due unser CST
                    Con.ExecuteResult("Delete From  tblarpartsummary Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cRowID = '" + dataGridView2.Rows[3].Cells[0].Value + "' ");
                    Con.Execute("insert into tblarpartsummary (nRecID,nCodeNo,nFinYear,cRowID,nAsReturnAmt,nAsAcAmt) values ( '" + dataGridView2.Rows[3].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[3].Cells[0].Value + "','" + ClsCommon.val(TotalTaxUnderCST().ToString()) + "','" + ClsCommon.val(TotalTaxUnderCST().ToString()) + "')");
                    #endregion
                }
                if (TotalCompTax() != 0)
                {
                    #region Composition Tax Payale
                    Con.ExecuteResult("Delete From  tblarpartsummary Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cRowID = '" + dataGridView2.Rows[4].Cells[0].Value + "' ");
                    Con.Execute("insert into tblarpartsummary (nRecID,nCodeNo,nFinYear,cRowID,nAsReturnAmt,nAsAcAmt) values ( '" + dataGridView2.Rows[4].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[4].Cells[0].Value + "','" + ClsCommon.val(TotalCompTax().ToString()) + "','" + ClsCommon.val(TotalCompTax().ToString()) + "')");
                    #endregion
                }
                DataTable dst;
                // These sums use a fixed period value of '17' and no office filter, unlike the
                // current-period query. An aggregate without GROUP BY returns one row, and IFNULL
                // turns no matches into 0, so the row-count check passes and grid row 5 is
                // rewritten even with a zero sum.
                dst = Con.Execute("Select IFNULL(sum(nCrdAdj),0) as `nCrdAdj` From tbltaxpaycredit "
                     + "Where nCodeno =" + Program.nCodeNo + ""
                     + " and nFinYear ='" + Program.cFinYear + "'"
                     + " and nPeriod ='17' and nReturnID = " + Program.nReturnID + "  ", "tbltaxpaycredit");
                if (dst.Rows.Count > 0)
                {
                    Con.ExecuteResult("Delete From  tblarpartsummary Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cRowID = '" + dataGridView2.Rows[5].Cells[0].Value + "' ");
                    Con.Execute("insert into tblarpartsummary (nRecID,nCodeNo,nFinYear,cRowID,nAsReturnAmt,nAsAcAmt) values ( '" + dataGridView2.Rows[5].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[5].Cells[0].Value + "','"
                        + ClsCommon.val(dst.Rows[0][0].ToString()) + "','" + ClsCommon.val(dst.Rows[0][0].ToString()) + "')");
                }
                // Same pattern for the nCrdUPTTAct sum, written to grid row 8.
                dst = Con.Execute("Select IFNULL(sum(nCrdUPTTAct),0) as `nCrdUPTTAct` From tbltaxpaycredit "
                    + "Where nCodeno =" + Program.nCodeNo + ""
                    + " and nFinYear ='" + Program.cFinYear + "'"
                    + " and nPeriod ='17' and nReturnID = " + Program.nReturnID + "  ", "tbltaxpaycredit");
                if (dst.Rows.Count > 0)
                {
                    Con.ExecuteResult("Delete From  tblarpartsummary Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cRowID = '" + dataGridView2.Rows[8].Cells[0].Value + "' ");
                    Con.Execute("insert into tblarpartsummary (nRecID,nCodeNo,nFinYear,cRowID,nAsReturnAmt,nAsAcAmt) values ( '" + dataGridView2.Rows[8].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[8].Cells[0].Value + "','"
                        + ClsCommon.val(dst.Rows[0][0].ToString()) + "','" + ClsCommon.val(dst.Rows[0][0].ToString()) + "')");
                }
                // The two credit columns are added into one figure for grid row 11; e.g. sums of
                // 200 and 50 give 250 in both amount columns.
                dst = Con.Execute("Select IFNULL(sum(nCrdUS41),0) as `nCrdUS41`,IFNULL(sum(nCrdUS15),0) as `nCrdUS15` From tbltaxpaycredit "
                     + "Where nCodeno =" + Program.nCodeNo + ""
                     + " and nFinYear ='" + Program.cFinYear + "'"
                     + " and nPeriod ='17' and nReturnID = " + Program.nReturnID + "  ", "tbltaxpaycredit");
                if (dst.Rows.Count > 0)
                {
                    Con.ExecuteResult("Delete From  tblarpartsummary Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cRowID = '" + dataGridView2.Rows[11].Cells[0].Value + "' ");
                    Con.Execute("insert into tblarpartsummary (nRecID,nCodeNo,nFinYear,cRowID,nAsReturnAmt,nAsAcAmt) values ( '" + dataGridView2.Rows[11].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[11].Cells[0].Value + "','"
                        + Convert.ToString(ClsCommon.val(dst.Rows[0][0].ToString()) + ClsCommon.val(dst.Rows[0][1].ToString())) + "','" + (ClsCommon.val(dst.Rows[0][0].ToString()) + ClsCommon.val(dst.Rows[0][1].ToString())) + "')");
                }
                // Re-reads the current-period row, this time for the previous credit and the total
                // of the four credit columns handled above.
                dst = Con.Execute("Select nCrdPre,(nCrdAdj+nCrdUPTTAct+nCrdUS41+nCrdUS15)As TotITC From tbltaxpaycredit "
                   + "Where nCodeno =" + Program.nCodeNo + ""
                   + " and nFinYear ='" + Program.cFinYear + "'"
                   + " and nPeriod =" + Program.nPeriod + ""
                   + " and nReturnID = " + Program.nReturnID + ""
                   + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
                if (dst.Rows.Count > 0)
                {
                    vTotalITC = objComp.GetAdj(Program.cFinYear, Program.nPeriod);
                    // Closing ITC is previous credit plus ITC earned for the period, less the used
                    // credits plus adjustments, then passed through CheckNegative. For example,
                    // nCrdPre 1000, earned 500, TotITC 300 and adjustment 200 give 1500 - 500 =
                    // 1000.
                    vTotalITC = ClsCommon.CheckNegative((Convert.ToDouble(dst.Rows[0]["nCrdPre"].ToString()) + objComp.ITCEarned(Program.nPeriod, "", Program.cFinYear)) - (Convert.ToDouble(dst.Rows[0]["TotITC"].ToString()) + objComp.GetAdj(Program.cFinYear, Program.nPeriod)));

                }
                else
                {
                    // Without a credit row, the closing ITC is just earned ITC less adjustments.
                    vTotalITC = ClsCommon.CheckNegative(objComp.ITCEarned(Program.nPeriod, "", Program.cFinYear) - objComp.GetAdj(Program.cFinYear, Program.nPeriod));
                }
                // Both branches issue the same delete and insert, so grid row 13 is rewritten with
                // vTotalITC whatever its sign.
                if (vTotalITC > 0)
                {
                    Con.ExecuteResult("Delete From  tblarpartsummary Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cRowID = '" + dataGridView2.Rows[13].Cells[0].Value + "' ");
                    Con.Execute("insert into tblarpartsummary (nRecID,nCodeNo,nFinYear,cRowID,nAsReturnAmt,nAsAcAmt) values ( '" + dataGridView2.Rows[13].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[13].Cells[0].Value + "','" + vTotalITC + "','" + vTotalITC + "')");
                }
                else
                {
                    Con.ExecuteResult("Delete From  tblarpartsummary Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cRowID = '" + dataGridView2.Rows[13].Cells[0].Value + "' ");
                    Con.Execute("insert into tblarpartsummary (nRecID,nCodeNo,nFinYear,cRowID,nAsReturnAmt,nAsAcAmt) values ( '" + dataGridView2.Rows[13].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[13].Cells[0].Value + "','" + vTotalITC + "','" + vTotalITC + "')");
                }
            }
        }
    }
}
