/*
 * Restricts typing in chosen cells of dataGridView2 to numbers, loads saved verification values
 * into the grid, and flags edited rows, all driven by the form's GrdType string. When a cell
 * enters edit mode, dataGridView2_EditingControlShowing uses GrdType, the column and sometimes the
 * row to decide whether txtEdit_KeyPress filters that cell's keystrokes. txtEdit_KeyPress caps the
 * text at 14 characters and rejects non-digits. After an edit, dataGridView2_CellEndEdit writes
 * "1" into the grid type's flag column, may call ClsCommon.CheckFields, and then calls
 * SetCellEndEdit. GetData fills the six verification grid types from tblvarification, and
 * CmdSave_Click hands saving to SaveData.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Xceed.SmartUI.Controls.TreeView;
namespace CYLAVIK.Forms
{
    #region frmPartI
    public partial class FrmPartI : Form
    {
        /// <summary>
        /// Runs each time a cell enters edit mode. The grid can hand back the same editing control
        /// for many cells, so the key filter is reset and then re-attached per cell from GrdType
        /// and the CurrentCell position. A grid type not listed below gets no key filtering at all.
        /// </summary>
        private void dataGridView2_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Matches editing controls whose immediate base class is TextBox, such as the editor
            // the grid uses for text cells. Combo box cells and other editors skip the filter
            // entirely.
            if ((e.Control.GetType().BaseType.Name == "TextBox"))
            {
                System.Windows.Forms.TextBox objText;
                objText = e.Control as TextBox;
                // Detaching first matters because the editing control is reused for the next cell.
                // Without it, the filter would stay active in free-text columns, and adding it
                // again would make it run twice per key and show the warning twice. Removing a
                // handler that is not attached does nothing.
                objText.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);

                // Each branch lists the column indices whose values must be numeric for that grid
                // type, and the verification grids also list row indices. At most one branch can
                // match, because each compares GrdType with different literals.
                if ((GrdType == "SummaryOfResult" || GrdType == "AmounCoveredByForm"))
                {
                    if (((dataGridView2.CurrentCell.ColumnIndex == 2) || (dataGridView2.CurrentCell.ColumnIndex == 3)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "ReviseReturn"))
                {
                    if (((dataGridView2.CurrentCell.ColumnIndex == 3) || (dataGridView2.CurrentCell.ColumnIndex == 4)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "CommodityDetail"))
                {
                    if (((dataGridView2.CurrentCell.ColumnIndex == 3) || (dataGridView2.CurrentCell.ColumnIndex == 4)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "FormIssuedByDepartment"))
                {
                    // Four numeric columns here: 2, 3, 6 and 7.
                    if (((dataGridView2.CurrentCell.ColumnIndex == 2) || ((dataGridView2.CurrentCell.ColumnIndex == 3) || ((dataGridView2.CurrentCell.ColumnIndex == 6) || (dataGridView2.CurrentCell.ColumnIndex == 7)))))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "DetailOfPenaltyAppeal"))
                {
                    if ((dataGridView2.CurrentCell.ColumnIndex == 3))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "InvestmentT"))
                {
                    // Columns 2 through 9 and column 11 are filtered, while column 10 stays free
                    // text.
                    if (((dataGridView2.CurrentCell.ColumnIndex == 2) || ((dataGridView2.CurrentCell.ColumnIndex == 3) || ((dataGridView2.CurrentCell.ColumnIndex == 4) || ((dataGridView2.CurrentCell.ColumnIndex == 5) || ((dataGridView2.CurrentCell.ColumnIndex == 6) || ((dataGridView2.CurrentCell.ColumnIndex == 7) || ((dataGridView2.CurrentCell.ColumnIndex == 8) || ((dataGridView2.CurrentCell.ColumnIndex == 9) || (dataGridView2.CurrentCell.ColumnIndex == 11))))))))))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "CapitalI"))
                {
                    if (((dataGridView2.CurrentCell.ColumnIndex == 2)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "OP" || GrdType == "PUR" || GrdType == "RECTR" || GrdType == "RECOTH" || GrdType == "SALEST" || GrdType == "INSALE" || GrdType == "SALEEX" || GrdType == "SALEIM" || GrdType == "SALEOUT" || GrdType == "MAN" || GrdType == "CPRO" || GrdType == "CPAC"))
                {
                    // All twelve short codes share one layout in which only column 3 is numeric.
                    if ((dataGridView2.CurrentCell.ColumnIndex == 3))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "PurchaseDetail" || GrdType == "SalesDetails"))
                {
                    if (((dataGridView2.CurrentCell.ColumnIndex == 2) || ((dataGridView2.CurrentCell.ColumnIndex == 3) || (dataGridView2.CurrentCell.ColumnIndex == 4))))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "RegisteredDealer" || GrdType == "UnderUPVAT" || GrdType == "UnderUPVATAct" || GrdType == "UnderUPVATAct2008" || GrdType == "ITCT"))
                {
                    if (((dataGridView2.CurrentCell.ColumnIndex == 2)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "UnderCST"))
                {
                    if (((dataGridView2.CurrentCell.ColumnIndex == 3)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "WorksContract" || GrdType == "UnderCSTAct1965" || GrdType == "FormXXXIIIA"))
                {
                    // FormXXXIIIA shares numeric columns 3 and 4 with WorksContract here, but its
                    // end-of-edit handling below uses a different flag column.
                    if (((dataGridView2.CurrentCell.ColumnIndex == 3) || ((dataGridView2.CurrentCell.ColumnIndex == 4))))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if (GrdType == "PaymentDetail")
                {
                    if (((dataGridView2.CurrentCell.ColumnIndex == 4)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if (GrdType == "CompositionMoney")
                {
                    if (((dataGridView2.CurrentCell.ColumnIndex == 2) || ((dataGridView2.CurrentCell.ColumnIndex == 3) || (dataGridView2.CurrentCell.ColumnIndex == 4))))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "FormXXXI"))
                {
                    if ((dataGridView2.CurrentCell.ColumnIndex == 5))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "VerificationOfSales"))
                {
                    // The double negation means: attach when the cell is in column 2 and its row
                    // is one of the listed indices. For example, at row 14, column 2 one inner
                    // term is false, so the AND is false and its negation is true, and the filter
                    // is attached. At row 15, column 2 every term is true, so there is no filter.
                    // Column 2 in any unlisted row, and every other column, accept free text.
                    if (!(!(dataGridView2.CurrentCell.RowIndex == 1 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 14 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 21 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 23 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 25 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 26 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 28 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 30 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 32 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 34 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 36 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 38 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 40 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 42 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 44 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 46 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 48 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 50 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 48 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 50 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 51 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 56 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 58 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 62 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 64 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 66 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 68 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 71 && dataGridView2.CurrentCell.ColumnIndex == 2)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "VerOpeningClosingStock"))
                {
                    // Only the single cell at row 1, column 2 is filtered for this grid.
                    if ((dataGridView2.CurrentCell.RowIndex == 1 && dataGridView2.CurrentCell.ColumnIndex == 2))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "VerificationOfPurchase"))
                {
                    // Same any-listed-row test as VerificationOfSales, here for rows 1, 13 and 22
                    // of column 2.
                    if (!(!(dataGridView2.CurrentCell.RowIndex == 1 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 13 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 22 && dataGridView2.CurrentCell.ColumnIndex == 2)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "VerOfPurchasesITC"))
                {
                    if (!(!(dataGridView2.CurrentCell.RowIndex == 1 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 4 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 6 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 9 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 12 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 14 && dataGridView2.CurrentCell.ColumnIndex == 2)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "CompOfITCRITC"))
                {
                    // Same test over a longer row list. The order of the terms does not matter (43
                    // comes after 49), because each term is checked on its own.
                    if (!(!(dataGridView2.CurrentCell.RowIndex == 1 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 4 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 6 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 8 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 9 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 11 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 13 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 15 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 17 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 19 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 21 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 23 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 25 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 27 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 29 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 31 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 33 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 35 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 37 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 39 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 41 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 44 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 47 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 48 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 49 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 43 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 50 && dataGridView2.CurrentCell.ColumnIndex == 2)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if ((GrdType == "VerOfReturnCST1956"))
                {
                    // Same test again, for this grid's own set of column 2 rows.
                    if (!(!(dataGridView2.CurrentCell.RowIndex == 1 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 4 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 5 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 7 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 6 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 8 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 11 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 14 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 15 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 16 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 19 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 21 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 23 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 25 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 27 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 29 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 31 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 33 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 35 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 36 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 37 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 38 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 40 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 42 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 43 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 45 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 47 && dataGridView2.CurrentCell.ColumnIndex == 2) && !(dataGridView2.CurrentCell.RowIndex == 49 && dataGridView2.CurrentCell.ColumnIndex == 2)))
                    {
                        objText.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
            }



        }

        /// <summary>
        /// Filters each key typed into an editing text box that has this handler attached. Setting
        /// e.Handled to true stops the character from reaching the text box, and false lets it
        /// through.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // EditedFormattedValue holds the text as it was before this key, so a 13-character
            // value accepts a 14th character. At 14 characters, every key except backspace (char
            // 8) is dropped quietly, without the numeric warning. Backspace always passes, so the
            // user can still shorten the value.
            if (dataGridView2.Rows[dataGridView2.CurrentCell.RowIndex].Cells[dataGridView2.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != (char)(8))
            {
                e.Handled = true;

            }
            else
            {
                // Only CommodityDetail columns 3 and 4 accept '.' as well as digits and backspace.
                if ((GrdType == "CommodityDetail"))
                {
                    if (((dataGridView2.CurrentCell.ColumnIndex == 3) || ((dataGridView2.CurrentCell.ColumnIndex == 4))))
                    {
                        if (((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)(8) || e.KeyChar == '.')))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            // Any other character, such as '-', a space or a letter, shows this
                            // warning and is then discarded.
                            System.Windows.Forms.MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        // Other CommodityDetail columns fall back to digits and backspace only.
                        if (((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)(8))))
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", System.Windows.Forms.MessageBoxButtons.OK,
                                        System.Windows.Forms.MessageBoxIcon.Asterisk);
                            e.Handled = true;
                        }
                    }
                }
                else
                {
                    // Every other grid type allows only the digits 0 to 9 and backspace, so a
                    // minus sign or a decimal point cannot be typed into a filtered cell.
                    if (((e.KeyChar >= '0' && e.KeyChar <= '9') || (e.KeyChar == (char)(8))))
                    {
                        e.Handled = false;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Save button handler; all of the saving work happens in SaveData.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            SaveData();
        }


        /// <summary>
        /// Copies previously saved values back into the verification grids. For each grid row it
        /// queries tblvarification and, when a record exists, uses the mask in column 5 to decide
        /// which fields go into columns 1 and 2, with remarks always going into column 3.
        /// </summary>
        private void GetData()
        {

            DataTable dtbl = new DataTable();

            // Only the six verification grid types are loaded here. For any other GrdType the
            // method returns without touching the grid.
            if (GrdType == "VerOpeningClosingStock" || GrdType == "VerificationOfPurchase" || GrdType == "VerificationOfSales" || GrdType == "VerOfPurchasesITC" || GrdType == "CompOfITCRITC" || GrdType == "VerOfReturnCST1956")
            {
                // Starts at row 1, so row 0 is never loaded, and runs through the last row
                // inclusive. One query is issued per row.
                for (int i = 1; i <= dataGridView2.Rows.Count - 1; i++)
                {
                    // Looks up the saved record for this grid row. The key is the code number,
                    // financial year and period from Program, the audit return id, the grid type
                    // and the row id in column 4. Single quotes in the row id are doubled so the
                    // SQL string literal stays intact.
                    dtbl = Con.Execute("Select * From tblvarification where nCodeNo = '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear
                        + "' and nPeriod='" + Program.nPeriod + "' and nReturnID='" + AuditReturnID + "' and cTableID='" + GrdType + "' and cRowID='"
                        + Convert.ToString(dataGridView2.Rows[i].Cells[4].Value).Replace("'", "''") + "'", "DATA");

                    // A row with no saved record keeps whatever the grid already shows. When
                    // several records match, only the first one is used.
                    if (dtbl.Rows.Count > 0)
                    {
                        // Column 5 holds a bit mask: 4 means description, 2 means amount and 1
                        // means rate. The tests remove bits from high to low. Example: for mask 7,
                        // 7/4 = 1, so the description goes to column 2 and the mask becomes 3.
                        // Then 3/2 = 1, so the amount goes to column 2 and the mask becomes 1,
                        // which puts nRate in column 1. A null cell converts to 0, so only remarks
                        // are loaded.
                        int nFieldMask = (System.Convert.ToInt16(dataGridView2.Rows[i].Cells[5].Value));
                        if ((nFieldMask / 4) >= 1)
                        {
                            nFieldMask -= 4;
                            // Description and amount share column 2, so when both bits are set,
                            // the amount written next replaces the description.
                            dataGridView2.Rows[i].Cells[2].Value = dtbl.Rows[0]["cDescription"];

                        }
                        if ((nFieldMask / 2) >= 1)
                        {
                            nFieldMask -= 2;
                            dataGridView2.Rows[i].Cells[2].Value = dtbl.Rows[0]["nAmount"];

                        }
                        if ((nFieldMask == 1))
                        {
                            dataGridView2.Rows[i].Cells[1].Value = dtbl.Rows[0]["nRate"];
                        }
                        // Remarks go into column 3 for every matched row, whatever the mask says.
                        dataGridView2.Rows[i].Cells[3].Value = dtbl.Rows[0]["cRemarks"];
                    }
                }
            }
        }

        /// <summary>
        /// Runs after a cell leaves edit mode. It writes the string "1" into the flag column of the
        /// edited row for the current grid type. For some types it then calls ClsCommon.CheckFields
        /// with a comma-separated list of column indices, and it always finishes with
        /// SetCellEndEdit. Each GrdType literal appears in only one branch, so at most one flag is
        /// set per call, even where branches are chained with else if.
        /// </summary>
        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (GrdType == "ACMaintained" || GrdType == "DocumentInSupport" || GrdType == "AnyOtherDocument")
            {
                // The flag column differs by grid type (3 here, and 2, 4 through 9 or 13
                // elsewhere). Changing a grid's layout means updating this index as well as the
                // numeric columns in dataGridView2_EditingControlShowing.
                dataGridView2.Rows[e.RowIndex].Cells[3].Value = 1.ToString();
            }
            if (GrdType == "SummaryOfResult")
            {
                dataGridView2.Rows[e.RowIndex].Cells[5].Value = 1.ToString();
            }
            if (GrdType == "ReviseReturn")
            {
                dataGridView2.Rows[e.RowIndex].Cells[6].Value = 1.ToString();
            }
            if (GrdType == "CommodityDetail")
            {
                dataGridView2.Rows[e.RowIndex].Cells[6].Value = 1.ToString();
                // CheckFields receives the column indices as a string, "2,3" here, together with
                // the edited row index and the grid.
                ClsCommon.CheckFields("2,3", e.RowIndex, dataGridView2);

            }
            else if (GrdType == "FormIssuedByDepartment")
            {
                dataGridView2.Rows[e.RowIndex].Cells[9].Value = 1.ToString();
            }
            if (GrdType == "AmounCoveredByForm")
            {
                dataGridView2.Rows[e.RowIndex].Cells[4].Value = 1.ToString();
            }
            if (GrdType == "DetailInformation")
            {
                dataGridView2.Rows[e.RowIndex].Cells[5].Value = 1.ToString();
                ClsCommon.CheckFields("2", e.RowIndex, dataGridView2);
            }
            if (GrdType == "DetailOfPenaltyAppeal")
            {
                dataGridView2.Rows[e.RowIndex].Cells[9].Value = 1.ToString();
            }
            if (GrdType == "InvestmentT")
            {
                dataGridView2.Rows[e.RowIndex].Cells[13].Value = 1.ToString();
            }
            if (GrdType == "OP" || GrdType == "PUR" || GrdType == "RECTR" || GrdType == "RECOTH" || GrdType == "SALEST" || GrdType == "INSALE" || GrdType == "SALEEX" || GrdType == "SALEIM" || GrdType == "SALEOUT" || GrdType == "MAN" || GrdType == "CPRO" || GrdType == "CPAC")
            {
                // All twelve short codes use flag column 5 and pass column 1 to CheckFields.
                dataGridView2.Rows[e.RowIndex].Cells[5].Value = 1.ToString();
                ClsCommon.CheckFields("1", e.RowIndex, dataGridView2);

            }
            if (GrdType == "CS")
            {
                dataGridView2.Rows[e.RowIndex].Cells[4].Value = 1.ToString();
            }
            if (GrdType == "PurchaseDetail" || GrdType == "SalesDetails")
            {
                dataGridView2.Rows[e.RowIndex].Cells[6].Value = 1.ToString();
            }
            if (GrdType == "RegisteredDealer" || GrdType == "UnderUPVAT" || GrdType == "UnderUPVATAct" || GrdType == "UnderUPVATAct2008")
            {
                dataGridView2.Rows[e.RowIndex].Cells[8].Value = 1.ToString();
                ClsCommon.CheckFields("1,2", e.RowIndex, dataGridView2);

            }
            if (GrdType == "UnderCST")
            {
                dataGridView2.Rows[e.RowIndex].Cells[7].Value = 1.ToString();
                ClsCommon.CheckFields("1,4", e.RowIndex, dataGridView2);

            }
            if (GrdType == "WorksContract" || GrdType == "UnderCSTAct1965")
            {
                dataGridView2.Rows[e.RowIndex].Cells[7].Value = 1.ToString();
                ClsCommon.CheckFields("1,2,3", e.RowIndex, dataGridView2);

            }
            if (GrdType == "CompositionMoney")
            {
                dataGridView2.Rows[e.RowIndex].Cells[8].Value = 1.ToString();
                ClsCommon.CheckFields("1,5", e.RowIndex, dataGridView2);

            }
            if (GrdType == "ITCT")
            {
                // ITCT is grouped with RegisteredDealer for key filtering but uses its own flag
                // column 3 here, with no CheckFields call.
                dataGridView2.Rows[e.RowIndex].Cells[3].Value = 1.ToString();
            }
            if (GrdType == "FilingDetail")
            {
                dataGridView2.Rows[e.RowIndex].Cells[5].Value = 1.ToString();
                ClsCommon.CheckFields("1", e.RowIndex, dataGridView2);

            }
            if (GrdType == "PaymentDetail")
            {
                dataGridView2.Rows[e.RowIndex].Cells[9].Value = 1.ToString();
                ClsCommon.CheckFields("1,4", e.RowIndex, dataGridView2);

            }
            else if (GrdType == "ObservationN")
            {
                dataGridView2.Rows[e.RowIndex].Cells[2].Value = 1.ToString();
            }
            if (GrdType == "FormXXXIIIA")
            {
                dataGridView2.Rows[e.RowIndex].Cells[6].Value = 1.ToString();
                ClsCommon.CheckFields("1,2", e.RowIndex, dataGridView2);
            }
            if (GrdType == "FormXXXI")
            {
                dataGridView2.Rows[e.RowIndex].Cells[8].Value = 1.ToString();
            }
            if (GrdType == "VerOpeningClosingStock" || GrdType == "VerificationOfPurchase" || GrdType == "VerificationOfSales" || GrdType == "VerOfPurchasesITC" || GrdType == "CompOfITCRITC" || GrdType == "VerOfReturnCST1956")
            {
                // The verification grids use flag column 6, which lies outside columns 1 to 5 that
                // GetData reads and fills.
                dataGridView2.Rows[e.RowIndex].Cells[6].Value = 1.ToString();
            }
            // Called for every grid type, including types no branch above matched, with the edited
            // column and row.
            SetCellEndEdit(e.ColumnIndex, e.RowIndex);
        }


    }
    #endregion
}
