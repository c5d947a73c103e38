/*
 * Recomputes the dependent cells of dataGridView2 after a cell edit, choosing the formula set by
 * the current value of the GrdType field. Each layout names the edited columns (or, for ITCT,
 * rows) that trigger its recalculation. Those branches then write derived values back into the
 * same grid: row differences, running balances, tax amounts or date text. Some layouts also rescan
 * every row and refresh the txtTotalTax and txtTotalTurnover text boxes. Only the commodity
 * layouts read outside the grid, fetching tax rates through Con.
 */
#region using directives
using System;
using System.Data;
using System.Windows.Forms;
using TXTextControl;
using System.Security.Cryptography;
using KDKWIN;
using System.Net.Mail;
using System.Security.Permissions;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ExplorerTaskPane;
using TreeView = Xceed.SmartUI.Controls.TreeView;
#endregion

namespace CYLAVIK.Forms
{
    public partial class FrmPartI : Form
    {
        /// <summary>
        /// ColumnIndex and RowIndex identify the cell just edited. Branches that address fixed rows
        /// (SummaryOfResult up to row 7, ITCT up to row 10) need the grid to already hold at least
        /// that many rows. A GrdType matching no branch leaves the grid untouched.
        /// </summary>
        void SetCellEndEdit(Int32 ColumnIndex, Int32 RowIndex)
        {
            #region SummaryOfResult
            // Every cell read here and below goes through Convert.ToString and then ClsCommon.val
            // before any arithmetic, so formulas work on the cell text rather than on its stored
            // type.
            if (GrdType == "SummaryOfResult")
            {
                // Column 4 holds the row's change from column 2 to column 3, e.g. 300 in column 2
                // and 500 in column 3 give 200.
                if (ColumnIndex == 2 || ColumnIndex == 3)
                    dataGridView2.Rows[RowIndex].Cells[4].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[3].Value)) - ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[2].Value));
                // Rows 3, 6 and 7 are derived for the edited column on every edit, whichever row
                // changed: row 3 is row 1 minus row 2.
                dataGridView2.Rows[3].Cells[ColumnIndex].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[1].Cells[ColumnIndex].Value)) - ClsCommon.val(Convert.ToString(dataGridView2.Rows[2].Cells[ColumnIndex].Value));
                // Row 6 is row 4 minus row 5, for example 900 and 250 give 650.
                dataGridView2.Rows[6].Cells[ColumnIndex].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[4].Cells[ColumnIndex].Value)) - ClsCommon.val(Convert.ToString(dataGridView2.Rows[5].Cells[ColumnIndex].Value));
                // Row 7 adds rows 2 and 5, the two subtracted rows of the differences above.
                dataGridView2.Rows[7].Cells[ColumnIndex].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[2].Cells[ColumnIndex].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[5].Cells[ColumnIndex].Value));
                // Rows 3, 6 and 7 were just rewritten in column 2 or 3, so their column 4
                // difference is refreshed too; otherwise it would still reflect the old derived
                // values.
                if (ColumnIndex == 2 || ColumnIndex == 3)
                    foreach (int r in new int[] { 3, 6, 7 })
                        dataGridView2.Rows[r].Cells[4].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[r].Cells[3].Value)) - ClsCommon.val(Convert.ToString(dataGridView2.Rows[r].Cells[2].Value));
            #endregion
            }
            #region FormIssuedByDepartment
            else if (GrdType == "FormIssuedByDepartment")
            {
                // Column 8 is a balance: columns 2 and 3 added, minus columns 4, 6 and 7. For
                // example, 100 + 50 - (30 + 10 + 5) gives 105.
                if (ColumnIndex == 2 || ColumnIndex == 3 || ColumnIndex == 4 || ColumnIndex == 6 || ColumnIndex == 7)
                    dataGridView2.Rows[RowIndex].Cells[8].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[2].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[3].Value)) - (ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[4].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[6].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[7].Value)));
            #endregion
            }
            #region InvestmentT
            else if (GrdType == "InvestmentT")
            {
                // Column 10 is columns 2 and 4 added, minus columns 6 and 8. For example, 1000 +
                // 200 - (300 + 100) gives 800.
                if (ColumnIndex == 2 || ColumnIndex == 4 || ColumnIndex == 6 || ColumnIndex == 8)
                    dataGridView2.Rows[RowIndex].Cells[10].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[2].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[4].Value)) - (ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[6].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[8].Value)));
            #endregion
            }
            #region OpeningClosingStock
            else if (GrdType == "OpeningClosingStock")
            {
                // Column 26 is columns 2, 4, 6 and 8 added, minus the even columns 10 through 24.
                // The trigger list names the columns whose edit reruns the sum.
                if (ColumnIndex == 2 || ColumnIndex == 4 || ColumnIndex == 6 || ColumnIndex == 8 || ColumnIndex == 10 || ColumnIndex == 12 || ColumnIndex == 14 || ColumnIndex == 16 || ColumnIndex == 18 || ColumnIndex == 20 || ColumnIndex == 21 || ColumnIndex == 22 || ColumnIndex == 24)
                    dataGridView2.Rows[RowIndex].Cells[26].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[2].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[4].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[6].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[8].Value)) - (ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[10].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[12].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[14].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[16].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[18].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[20].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[22].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[24].Value)));
            #endregion
            }
            #region PurchaseDetail and SalesDetails
            else if (GrdType == "PurchaseDetail" || GrdType == "SalesDetails")
            {
                // Column 5 totals columns 2 through 4 of the same row and is refreshed when any of
                // them changes.
                if (ColumnIndex == 2 || ColumnIndex == 3 || ColumnIndex == 4)
                    dataGridView2.Rows[RowIndex].Cells[5].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[2].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[3].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[4].Value));
            #endregion
            }
            #region RegisteredDealer and UnderUPVAT and UnderUPVATAct
            else if (GrdType == "RegisteredDealer" || GrdType == "UnderUPVAT" || GrdType == "UnderUPVATAct" || GrdType == "UnderUPVATAct2008")
            {
                // Choosing a commodity in column 1 loads its rates before the tax step below runs
                // in the same call, so the new rates are used at once.
                if (ColumnIndex == 1)
                {
                    DataTable DT = new DataTable();
                    // The lookup uses the column 1 value, passed through ClsCommon.val, as the
                    // nRecID of tblgeninfocomm. It returns the base rate and the additional rate.
                    DT = Con.Execute("select nTaxRate,nAddTaxRate from tblgeninfocomm where nRecID=" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[1].Value)), "RATE");
                    // With no matching record, columns 3 and 4 keep their previous rates.
                    if (DT.Rows.Count > 0)
                    {
                        dataGridView2.Rows[RowIndex].Cells[3].Value = DT.Rows[0]["nTaxRate"].ToString();
                        dataGridView2.Rows[RowIndex].Cells[4].Value = DT.Rows[0]["nAddTaxRate"].ToString();
                    }
                }
                // Any change to commodity, turnover or either rate reprices the row. A column 1
                // edit comes here after the rate lookup.
                if (ColumnIndex == 1 || ColumnIndex == 2 || ColumnIndex == 3 || ColumnIndex == 4)
                {
                    // Tax is only calculated for positive turnover; otherwise columns 5 and 6
                    // are cleared to zero so they add nothing to the totals.
                    if (ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[2].Value)) > 0)
                    {
                        // Column 5 is turnover times the base rate percent. With 1234 in column 2
                        // and 4 in column 3 it holds 49.36.
                        dataGridView2.Rows[RowIndex].Cells[5].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[2].Value)) * ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[3].Value)) / 100;
                        // The product is read back from the cell and rounded to two decimals, so
                        // 1111 at 12.5 percent becomes 138.88 rather than 138.875.
                        dataGridView2.Rows[RowIndex].Cells[5].Value = Math.Round(ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[5].Value)), 2);
                        // Column 6 applies the additional rate from column 4 to the same turnover,
                        // rounded the same way on the next line.
                        dataGridView2.Rows[RowIndex].Cells[6].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[2].Value)) * ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[4].Value)) / 100;
                        dataGridView2.Rows[RowIndex].Cells[6].Value = Math.Round(ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[6].Value)), 2);
                    }
                    else
                    {
                        dataGridView2.Rows[RowIndex].Cells[5].Value = 0.0;
                        dataGridView2.Rows[RowIndex].Cells[6].Value = 0.0;
                    }
                }
                // Totals are rebuilt when the commodity or turnover changes; the rates in columns
                // 3 and 4 are read-only and are set from the commodity in the column 1 call.
                if (ColumnIndex == 1 || ColumnIndex == 2)
                {
                    // Both totals are rebuilt from scratch over every grid row rather than
                    // adjusted by the change, so earlier edits elsewhere are picked up too.
                    int i;
                    double Tax = 0, Turn = 0;
                    for (i = 0; i < dataGridView2.RowCount; i++)
                    {
                        // The tax total counts both the base tax in column 5 and the additional
                        // tax in column 6 of each row.
                        Tax = Tax + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[5].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        Turn = Turn + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value));
                    }
                    // The totals are written with the default ToString of a double, so their
                    // format follows the current culture and carries no fixed decimal count.
                    txtTotalTax.Text = Tax.ToString();
                    txtTotalTurnover.Text = Turn.ToString();
                }
            #endregion
            }
            #region UnderCST
            else if (GrdType == "UnderCST")
            {
                // In this layout turnover sits in column 3 and the rate in column 4. Either edit
                // reprices the row and refreshes both totals.
                if (ColumnIndex == 3 || ColumnIndex == 4)
                {
                    if (ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[3].Value)) > 0)
                    {
                        // The rate is read through EditedFormattedValue, which includes a pending
                        // edit not yet committed to Value. This lets the value being entered in
                        // column 4 take part at once.
                        dataGridView2.Rows[RowIndex].Cells[5].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[3].Value)) * ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[4].EditedFormattedValue)) / 100;
                        dataGridView2.Rows[RowIndex].Cells[5].Value = Math.Round(ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[5].Value)), 2);
                    }
                    else
                        dataGridView2.Rows[RowIndex].Cells[5].Value = 0.0;
                    // Tax totals column 5 and turnover totals column 3 across all rows.
                    int i;
                    double Tax = 0, Turn = 0;
                    for (i = 0; i < dataGridView2.RowCount; i++)
                    {
                        Tax = Tax + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        Turn = Turn + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value));
                    }
                    txtTotalTax.Text = Tax.ToString();
                    txtTotalTurnover.Text = Turn.ToString();
                }
            #endregion
            }
            #region WorksContract and  UnderCSTAct1965
            else if (GrdType == "WorksContract" || GrdType == "UnderCSTAct1965")
            {
                if (ColumnIndex == 2 || ColumnIndex == 4)
                {
                    // Unlike the UnderCST branch, there is no else here. When column 2 is not
                    // positive, column 5 keeps whatever it held, and that value still enters the
                    // tax total.
                    if (ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[2].Value)) > 0)
                    {
                        // Both operands come from EditedFormattedValue, so an uncommitted entry in
                        // either column 2 or column 4 is used. The product is divided by 100 and
                        // rounded to two decimals on the next line.
                        dataGridView2.Rows[RowIndex].Cells[5].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[2].EditedFormattedValue)) * ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[4].EditedFormattedValue)) / 100;
                        dataGridView2.Rows[RowIndex].Cells[5].Value = Math.Round(ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[5].Value)), 2);
                    }
                    int i;
                    double Tax = 0, Turn = 0;
                    for (i = 0; i < dataGridView2.RowCount; i++)
                    {
                        Tax = Tax + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[5].Value));
                        // Turnover for this layout is summed from column 4, the taxable turnover;
                        // column 2 holds the rate.
                        Turn = Turn + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value));
                    }
                    txtTotalTax.Text = Tax.ToString();
                    txtTotalTurnover.Text = Turn.ToString();
                }
            #endregion
            }
            #region CompositionMoney
            else if (GrdType == "CompositionMoney")
            {
                // Composition amounts live in columns 4 and 5, with the result in column 6. Either
                // input edit reprices the row and then rescans every row for the totals.
                if (ColumnIndex == 4 || ColumnIndex == 5)
                {
                    // The guard tests column 5, not column 4. When column 5 is not positive,
                    // column 6 is left as it was.
                    if (ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[5].Value)) > 0)
                    {
                        // For example, 20000 in column 4 and 1.5 in column 5 give 300 in column 6.
                        dataGridView2.Rows[RowIndex].Cells[6].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[4].EditedFormattedValue)) * ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[5].EditedFormattedValue)) / 100;
                        dataGridView2.Rows[RowIndex].Cells[6].Value = Math.Round(ClsCommon.val(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[6].Value)), 2);
                    }
                    int i;
                    double Tax = 0, Turn = 0;
                    for (i = 0; i < dataGridView2.RowCount; i++)
                    {
                        // Tax totals column 6, and turnover totals column 4.
                        Tax = Tax + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[6].Value));
                        Turn = Turn + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value));
                    }
                    txtTotalTax.Text = Tax.ToString();
                    txtTotalTurnover.Text = Turn.ToString();
                }
            #endregion
            }
            #region ITCT
            else if (GrdType == "ITCT")
            {
                // ITCT works down columns: rows 0 and 1 feed row 2 in the edited column.
                if (RowIndex == 0 || RowIndex == 1)
                    dataGridView2.Rows[2].Cells[ColumnIndex].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[0].Cells[ColumnIndex].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[1].Cells[ColumnIndex].Value));
                // Rows 3 through 8 add up into row 9. Editing row 9 itself also triggers this, so
                // a typed row 9 value is replaced by the sum.
                if (RowIndex == 3 || RowIndex == 4 || RowIndex == 5 || RowIndex == 6 || RowIndex == 7 || RowIndex == 8 || RowIndex == 9)
                    dataGridView2.Rows[9].Cells[ColumnIndex].Value = ClsCommon.val(Convert.ToString(dataGridView2.Rows[3].Cells[ColumnIndex].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[4].Cells[ColumnIndex].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[5].Cells[ColumnIndex].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[6].Cells[ColumnIndex].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[7].Cells[ColumnIndex].Value)) + ClsCommon.val(Convert.ToString(dataGridView2.Rows[8].Cells[ColumnIndex].Value));
                // Row 10 is refreshed on every ITCT edit from row 2 minus row 9. The result passes
                // through ClsCommon.CheckNegative before it is stored, e.g. 800 minus 500 hands
                // 300 to it.
                dataGridView2.Rows[10].Cells[ColumnIndex].Value = ClsCommon.CheckNegative(ClsCommon.val(Convert.ToString(dataGridView2.Rows[2].Cells[ColumnIndex].Value)) - ClsCommon.val(Convert.ToString(dataGridView2.Rows[9].Cells[ColumnIndex].Value)));
            #endregion
            }
            #region ReviseReturn
            else if (GrdType == "ReviseReturn")
            {
                // The entered text in date columns 1 and 2 is passed through ClsCommon.GetDate.
                // Its result replaces the cell value, and other columns are left as typed.
                if (ColumnIndex == 1 || ColumnIndex == 2)
                    dataGridView2.Rows[RowIndex].Cells[ColumnIndex].Value = ClsCommon.GetDate(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[ColumnIndex].Value));
            #endregion
            }
            #region DetailInformation and DetailOfPenaltyAppeal
            else if (GrdType == "DetailInformation" || GrdType == "DetailOfPenaltyAppeal")
            {
                // Only column 1 holds a date in these two layouts.
                if (ColumnIndex == 1)
                    dataGridView2.Rows[RowIndex].Cells[ColumnIndex].Value = ClsCommon.GetDate(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[ColumnIndex].Value));
            #endregion
            }
            #region FilingDetail and PaymentDetail
            else if (GrdType == "FilingDetail" || GrdType == "PaymentDetail")
            {
                // FilingDetail and PaymentDetail share date columns 2 and 3.
                if (ColumnIndex == 2 || ColumnIndex == 3)
                    dataGridView2.Rows[RowIndex].Cells[ColumnIndex].Value = ClsCommon.GetDate(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[ColumnIndex].Value));
                // Only PaymentDetail totals an amount: column 4 of every row is summed into
                // txtTotalTax, and txtTotalTurnover is not touched.
                if (GrdType == "PaymentDetail" && ColumnIndex == 4)
                {
                    int i;
                    double Tax = 0;
                    for (i = 0; i < dataGridView2.RowCount; i++)
                    {
                        Tax = Tax + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value));
                    }
                    txtTotalTax.Text = Tax.ToString();
                }
            #endregion
            }
            #region FormXXXI
            else if (GrdType == "FormXXXI")
            {
                // FormXXXI keeps its single date in column 4.
                if (ColumnIndex == 4)
                    dataGridView2.Rows[RowIndex].Cells[ColumnIndex].Value = ClsCommon.GetDate(Convert.ToString(dataGridView2.Rows[RowIndex].Cells[ColumnIndex].Value));
            #endregion
            }
        }
    }
}
