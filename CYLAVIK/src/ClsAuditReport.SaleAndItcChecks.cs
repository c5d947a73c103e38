/*
 * Builds two fixed audit checklists in a caller-supplied DataGridView: one for the sales turnover
 * and one for the purchase turnover. Each method clears the grid and creates the same seven text
 * columns. It then adds a fixed number of rows and fills the Sr.No and Particulars cells while a
 * row cursor moves down. Each row is tagged through SetRowID, and formatting is then applied by
 * hard-coded row indices. Those indices must match where the cursor actually put each row, so
 * adding or removing a question shifts every later index as well as the row count passed to
 * Rows.Add.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace CYLAVIK
{
    partial class ClsAuditReport    
    {
        #region Verification of Worksheets
        /// <summary>
        /// Lays out the sales verification sheet in 74 rows, 0 to 73. The text goes in first, row
        /// by row, and read-only, bold, colour, alignment and width settings follow. Nothing is
        /// kept on the class between calls, and any values a user typed into the grid are lost when
        /// this runs again.
        /// </summary>
        public void VerOfSale(DataGridView dataGridView2)
        {
            // Rows are cleared before columns, so a second call rebuilds the same layout from
            // nothing rather than adding to the old one.
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            // The column order fixes the indices used everywhere below: 0 Sr.No, 1 Particulars, 2
            // Amount, 3 Remark, and 4 to 6 are later hidden. Only Remark is created with the extra
            // argument 255.
            ClsCommon.AddColumnText(dataGridView2, "Sr.No");//0
            ClsCommon.AddColumnText(dataGridView2, "Particulars");//1
            ClsCommon.AddColumnText(dataGridView2, "Amount");//2
            ClsCommon.AddColumnText(dataGridView2, "Remark", 255);//3
            ClsCommon.AddColumnText(dataGridView2, "ID");//4
            ClsCommon.AddColumnText(dataGridView2, "COL");//5
            ClsCommon.AddColumnText(dataGridView2, "EDIT");//6

            // 74 is exactly the number of rows written below: row 0 holds the column numbers and
            // the cursor ends at 74 after the last question. A new question needs this count
            // raised to match.
            dataGridView2.Rows.Add(74);

            // The cursor starts at 1 because row 0 is reserved for the column numbering.
            int RowNo = 1;

            // Row 0 numbers the four visible columns (1) to (4); it is made read-only near the end
            // of the method.
            dataGridView2.Rows[0].Cells[0].Value = "(1)";
            dataGridView2.Rows[0].Cells[1].Value = "(2)";
            dataGridView2.Rows[0].Cells[2].Value = "(3)";
            dataGridView2.Rows[0].Cells[3].Value = "(4)";

            // The Sr.No cell and the SetRowID call must come before the Particulars assignment,
            // because the post-increment there is the only place the cursor advances. Moving them
            // after it would label the next row instead.
            dataGridView2.Rows[RowNo].Cells[0].Value = "1.";
            // On every row that gets SetRowID, the second argument is "2" on numbered or lettered
            // heading rows and "4" on the question rows under them, and the third is always "0".
            SetRowID(dataGridView2, RowNo, "1", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Gross turnover of sales";
            // Row 2 is a sub-header, "Verification" over column 1 and "Observation" over column 2,
            // and it gets no SetRowID.
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Verification";//2
            // A literal index is used because the post-increment on the line above has already
            // moved RowNo to 3.
            dataGridView2.Rows[2].Cells[2].Value = "Observation";//2
            // "Whether:-" at row 3 introduces items (i) to (x) and gets no ID; it is made
            // read-only below.
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether:-";
            SetRowID(dataGridView2, RowNo, "2", "4", "0");
            // Items (i) to (x) fill rows 4 to 13 with IDs "2" to "11", all tagged as question
            // rows.
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(i) GTO of sales to include all transactions of sales concluded during the period of verification including sale of " +
            "  assets etc.";
            SetRowID(dataGridView2, RowNo, "3", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(ii)Any ex post facto grant of discounts or incentives or rebates or rewards and the like included " +
                " or not?";
            SetRowID(dataGridView2, RowNo, "4", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(iii) The amount of money value of any additional consideration flowing directly or indirectly " +
            "from the buyer to the seller " +
            " included or not?";
            SetRowID(dataGridView2, RowNo, "5", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(iv) amount of duty payable and deferred " +
            " have been included or not?";
            SetRowID(dataGridView2, RowNo, "6", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(v) price of packing " +
            "  material have been included or not?";
            SetRowID(dataGridView2, RowNo, "7", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(vi) in case of works contracts turnover of sale has been determined in accordance" +
                " with the provisions /Of " +
            " Rule 9 of the UPVAT Rules 2008 or not?";
            SetRowID(dataGridView2, RowNo, "8", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(vii) in case of  transfer of right to use goods the turnover of sale has been determined " +
            "in accordance with the provisions of Rule10 of the UPVAT Rules 2008 or not?";
            SetRowID(dataGridView2, RowNo, "9", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(viii) return of goods beyond the prescribed period has not been deducted?";
            SetRowID(dataGridView2, RowNo, "10", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(ix) amount received from sale of business as a whole is correct?";
            SetRowID(dataGridView2, RowNo, "11", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(x) credit/debit notes are available with the assessee or not?";
            // Heading 2 lands on row 14, which is one of the rows coloured and bolded below.
            dataGridView2.Rows[RowNo].Cells[0].Value = "2.";
            SetRowID(dataGridView2, RowNo, "12", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Branch transfers etc";
            // This row takes ID "71" while rows 16 to 20 continue with "13" to "17". IDs therefore
            // do not follow row order: row 15 is "71", and the highest ID elsewhere is "70" on row
            // 73.
            SetRowID(dataGridView2, RowNo, "71", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(a) What is method  for valuation of goods which have been transferred to " +
            "branches/depot/agent etc.";
            SetRowID(dataGridView2, RowNo, "13", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(b) Verification of the amount with the books of accounts.";
            SetRowID(dataGridView2, RowNo, "14", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(c) Whether accounts maintain by the dealer contains all information as provided " +
            "under Rule 4 of the UPCST Rules or not?";
            SetRowID(dataGridView2, RowNo, "15", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(d) Whether form F duly filed and signed by appropriate authority, along with the proof of dispatch, have " +
            "been submitted to assessing authority? ";
            SetRowID(dataGridView2, RowNo, "16", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(e) What is method and mode of receipt of money regarding sale proceeds.";
            SetRowID(dataGridView2, RowNo, "17", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(f) If payment is not by way of cheque or draft or pay order mention the amount received in " +
            "cash ? and how money flows in cash";
            // Heading 3 is row 21, and its single reconciliation question is row 22 with ID "19".
            dataGridView2.Rows[RowNo].Cells[0].Value = "3.";
            SetRowID(dataGridView2, RowNo, "18", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Turnover of sales including tax payable";
            SetRowID(dataGridView2, RowNo, "19", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Reconciliation of turnover of sales and tax payable with the books of accounts(in case of " +
            "difference)";
            // Heading 4 is row 23 and its question is row 24; row 23 is coloured but not bolded
            // below.
            dataGridView2.Rows[RowNo].Cells[0].Value = "4.";
            SetRowID(dataGridView2, RowNo, "20", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales under section 4";
            SetRowID(dataGridView2, RowNo, "21", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Description of goods sold and schedule entry number";
            // Heading 5 at row 25 has no question of its own. Its content is the lettered pairs A)
            // to K), which is why row 25 is made read-only rather than coloured.
            dataGridView2.Rows[RowNo].Cells[0].Value = "5.";
            SetRowID(dataGridView2, RowNo, "22", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Break up of total sales under section 8 of CST " +
            " Act 1956";
            // Each lettered entry A) to K) takes two rows: the heading on an even row from 26 to
            // 46, and the question on the following odd row. For example, A) is row 26 with ID
            // "23" and its question is row 27 with ID "24".
            dataGridView2.Rows[RowNo].Cells[0].Value = "A)";
            SetRowID(dataGridView2, RowNo, "23", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales of taxable goods covered by declaration C";
            SetRowID(dataGridView2, RowNo, "24", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether circumstances provided under relevant provisions are fulfilled or not?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "B)";
            SetRowID(dataGridView2, RowNo, "25", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales of taxable goods not covered by declaration C";
            SetRowID(dataGridView2, RowNo, "26", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether tax have been paid or not?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "C)";
            SetRowID(dataGridView2, RowNo, "27", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "sale of exempted goods";
            SetRowID(dataGridView2, RowNo, "28", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether goods belong to schedule I of UPVAT? exempted under any notification issued under UPVAT" +
            " or CST Act 1956";
            dataGridView2.Rows[RowNo].Cells[0].Value = "D)";
            SetRowID(dataGridView2, RowNo, "29", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales of taxable goods but claimed exemption covered by EI and C or EII and C " +
            "";
            SetRowID(dataGridView2, RowNo, "30", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether transaction are actually made   during movement " +
            "of goods? or there is delay in delivery ? or delivery has been affected after the goods have landed " +
            "in the state of delivery";
            dataGridView2.Rows[RowNo].Cells[0].Value = "E)";
            SetRowID(dataGridView2, RowNo, "31", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sale under section 6(3)";
            SetRowID(dataGridView2, RowNo, "32", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether conditions mentioned under section6(3) of CST 1956 have been " +
            "complied with or not? if not ? specify the detail?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "F)";
            SetRowID(dataGridView2, RowNo, "33", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sale under section 8(6)";
            SetRowID(dataGridView2, RowNo, "34", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether conditions mentioned under section8(6) of CST 1956 have been " +
            "complied with or not? if not ? specify the detail?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "G)";
            SetRowID(dataGridView2, RowNo, "35", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sale under section 5(3)";
            SetRowID(dataGridView2, RowNo, "36", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether conditions mentioned under section5(3) of CST 1956 have been complied with or not?if not ? specify the " +
            "detail?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "H)";
            SetRowID(dataGridView2, RowNo, "37", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sale under section 5(5)";
            SetRowID(dataGridView2, RowNo, "38", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether conditions mentioned under section5(5) of CST 1956 have been complied with or not? if not ? specify the " +
                "detail?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "I)";
            SetRowID(dataGridView2, RowNo, "39", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sale of taxable goods under notification issued under section 8(5)";
            SetRowID(dataGridView2, RowNo, "40", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether conditions mentioned under section8(5) of CST 1956 have been complied with or not? if not ? specify the " +
                "detail?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "J)";
            SetRowID(dataGridView2, RowNo, "41", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "sale in course of export of goods out of territory of India";
            SetRowID(dataGridView2, RowNo, "42", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether conditions mentioned under section5 (1)of CST 1956 have been complied with or not? if not ? specify the " +
                "detail?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "K)";
            SetRowID(dataGridView2, RowNo, "43", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sale in course of import of goods into the territory of India";
            SetRowID(dataGridView2, RowNo, "44", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether conditions mentioned under section 5(2) of CST 1956 have been complied with or not?if not ? specify the detail?";
            // Heading 6 is row 48 and its check against section 8A is row 49.
            dataGridView2.Rows[RowNo].Cells[0].Value = "6.";
            SetRowID(dataGridView2, RowNo, "45", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Tax amount whether shown separately or computed as per provisions of section 8-A of CST Act 1956";
            SetRowID(dataGridView2, RowNo, "46", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Whether    amount  of tax computed as per " +
            "provision of section 8A of CST Act 1956 is  equal to total tax payable?";
            // Heading 7 at row 50 has no question directly under it. A) follows at row 51 with
            // questions (a) to (d) on rows 52 to 55, and B) at row 56 with its question on row 57.
            dataGridView2.Rows[RowNo].Cells[0].Value = "7.";
            SetRowID(dataGridView2, RowNo, "47", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Deductions claimed";
            dataGridView2.Rows[RowNo].Cells[0].Value = "A)";
            SetRowID(dataGridView2, RowNo, "48", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Non taxable charges";
            SetRowID(dataGridView2, RowNo, "49", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(a) Description of charges claimed as non taxable";
            SetRowID(dataGridView2, RowNo, "50", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(b) Admissibility of deductions in the light of definition of 'sale price' read with the terms " +
                "of sale";
            SetRowID(dataGridView2, RowNo, "51", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(c) In respect works contracts verify whether deductions claimed are admissible and explain the method " +
                "followed for computation of admissible deductions. ";
            SetRowID(dataGridView2, RowNo, "52", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(d) In respect of transfer of right to use the goods deductions claimed as non taxable are admissible?";
            dataGridView2.Rows[RowNo].Cells[0].Value = "B)";
            SetRowID(dataGridView2, RowNo, "53", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales of Non vat goods";
            SetRowID(dataGridView2, RowNo, "54", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Description of goods sold and schedule entry number ";
            // Heading 8 at row 58 carries three method questions on rows 59 to 61, then the rate
            // groups A), B) and C) on rows 62, 64 and 66, each followed by a description row.
            dataGridView2.Rows[RowNo].Cells[0].Value = "8.";
            SetRowID(dataGridView2, RowNo, "55", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Computation of tax payable";
            SetRowID(dataGridView2, RowNo, "56", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(a) Methodology followed for classification of sales and under various categories including tax rate wise " +
                "classification";
            SetRowID(dataGridView2, RowNo, "57", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(b) In respect of works contracts, methodology followed for determination of sale consideration of the " +
                "goods taxable at different rates.";
            SetRowID(dataGridView2, RowNo, "58", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(c) In respect of leasing transactions and hire purchase transactions, methodology followed for determination" +
            "of sale price liable to tax. Elements of consideration not forming part of 'sale price' to be specified.";
            dataGridView2.Rows[RowNo].Cells[0].Value = "A)";
            SetRowID(dataGridView2, RowNo, "59", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales taxable @ 1 %";
            SetRowID(dataGridView2, RowNo, "60", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Description of goods sold and schedule entry number ";
            dataGridView2.Rows[RowNo].Cells[0].Value = "B)";
            SetRowID(dataGridView2, RowNo, "61", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales taxable @ 2 %";
            SetRowID(dataGridView2, RowNo, "62", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Description of goods sold and schedule entry number ";
            dataGridView2.Rows[RowNo].Cells[0].Value = "C)";
            SetRowID(dataGridView2, RowNo, "63", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Sales taxable ";
            SetRowID(dataGridView2, RowNo, "64", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Description of goods sold and schedule entry number ";
            // Heading 9 is row 68 with questions on rows 69 and 70.
            dataGridView2.Rows[RowNo].Cells[0].Value = "9.";
            SetRowID(dataGridView2, RowNo, "65", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Amount of tax payable under the UPVAT Act on works contracts ";
            SetRowID(dataGridView2, RowNo, "66", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(a)Method followed by discharging tax liability under the UPVAT Act and the amount of tax/ composition payable under the said Act";
            SetRowID(dataGridView2, RowNo, "67", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(b) Tax liability in respect of such turnover of sales disclosed in the returns for the period verification";
            // Heading 10 is row 71. Its two questions are rows 72 and 73, the last with ID "70",
            // which leaves RowNo at 74, equal to the count added at the start.
            dataGridView2.Rows[RowNo].Cells[0].Value = "10.";
            SetRowID(dataGridView2, RowNo, "68", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Amount of tax payable under the UPVAT Act on leasing contracts ";
            SetRowID(dataGridView2, RowNo, "69", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(a) Method followed for discharging tax liability under the rules of UPVAT Rules and the amount of tax payable under the rule.";
            SetRowID(dataGridView2, RowNo, "70", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(b) Tax liability in respect of such turnover of sales disclosed in the returns for the period of verification.";

            // From here on, every number passed with the grid is a row or column index from the
            // layout above, not an ID given to SetRowID.
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);

            // Sr.No and Particulars are locked for the whole grid, so only the Amount and Remark
            // cells remain open, apart from the rows locked below.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);

            // Rows 2 and 3 hold the fixed "Verification"/"Observation" labels and "Whether:-", and
            // row 25 is heading 5, which has no answer of its own.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 2, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 3, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 25, true);

            // GrdAmtCellColor is applied to column 1 on the heading rows that carry their own
            // answer: 14, 21, 23, the lettered rows 26 to 46, 48, 51, 56, 62, 64, 66, 68 and 71.
            // Headings 5, 7 and 8 (rows 25, 50 and 58) are left out and locked instead.
            GrdAmtCellColor(dataGridView2, 14, 1, true);
            GrdAmtCellColor(dataGridView2, 21, 1, true);
            GrdAmtCellColor(dataGridView2, 23, 1, true);
            GrdAmtCellColor(dataGridView2, 26, 1, true);
            GrdAmtCellColor(dataGridView2, 28, 1, true);
            GrdAmtCellColor(dataGridView2, 30, 1, true);
            GrdAmtCellColor(dataGridView2, 32, 1, true);
            GrdAmtCellColor(dataGridView2, 34, 1, true);
            GrdAmtCellColor(dataGridView2, 36, 1, true);
            GrdAmtCellColor(dataGridView2, 38, 1, true);
            GrdAmtCellColor(dataGridView2, 40, 1, true);
            GrdAmtCellColor(dataGridView2, 42, 1, true);
            GrdAmtCellColor(dataGridView2, 44, 1, true);
            GrdAmtCellColor(dataGridView2, 46, 1, true);
            GrdAmtCellColor(dataGridView2, 48, 1, true);
            GrdAmtCellColor(dataGridView2, 51, 1, true);
            GrdAmtCellColor(dataGridView2, 56, 1, true);
            GrdAmtCellColor(dataGridView2, 62, 1, true);
            GrdAmtCellColor(dataGridView2, 64, 1, true);
            GrdAmtCellColor(dataGridView2, 66, 1, true);
            GrdAmtCellColor(dataGridView2, 68, 1, true);
            GrdAmtCellColor(dataGridView2, 71, 1, true);

            // The same row set is repeated for column 3, with row 1 added; row 1 gets the column 1
            // call separately after the widths are set.
            GrdAmtCellColor(dataGridView2, 1, 3, true);
            GrdAmtCellColor(dataGridView2, 14, 3, true);
            GrdAmtCellColor(dataGridView2, 21, 3, true);
            GrdAmtCellColor(dataGridView2, 23, 3, true);
            GrdAmtCellColor(dataGridView2, 26, 3, true);
            GrdAmtCellColor(dataGridView2, 28, 3, true);
            GrdAmtCellColor(dataGridView2, 30, 3, true);
            GrdAmtCellColor(dataGridView2, 32, 3, true);
            GrdAmtCellColor(dataGridView2, 34, 3, true);
            GrdAmtCellColor(dataGridView2, 36, 3, true);
            GrdAmtCellColor(dataGridView2, 38, 3, true);
            GrdAmtCellColor(dataGridView2, 40, 3, true);
            GrdAmtCellColor(dataGridView2, 42, 3, true);
            GrdAmtCellColor(dataGridView2, 44, 3, true);
            GrdAmtCellColor(dataGridView2, 46, 3, true);
            GrdAmtCellColor(dataGridView2, 48, 3, true);
            GrdAmtCellColor(dataGridView2, 51, 3, true);
            GrdAmtCellColor(dataGridView2, 56, 3, true);
            GrdAmtCellColor(dataGridView2, 62, 3, true);
            GrdAmtCellColor(dataGridView2, 64, 3, true);
            GrdAmtCellColor(dataGridView2, 66, 3, true);
            GrdAmtCellColor(dataGridView2, 68, 3, true);
            GrdAmtCellColor(dataGridView2, 71, 3, true);

            // Bold goes to row 1, the header rows 2 and 3, and the rows of headings 2, 3, 5, 6, 7,
            // 8, 9 and 10 plus row 48; heading 4 on row 23 and the lettered rows other than the 7A
            // row are not bolded.
            ClsCommon.SetFontBold(dataGridView2, 1);
            ClsCommon.SetFontBold(dataGridView2, 2);
            ClsCommon.SetFontBold(dataGridView2, 3);
            ClsCommon.SetFontBold(dataGridView2, 14);
            ClsCommon.SetFontBold(dataGridView2, 21);
            ClsCommon.SetFontBold(dataGridView2, 25);
            ClsCommon.SetFontBold(dataGridView2, 48);
            ClsCommon.SetFontBold(dataGridView2, 50);
            ClsCommon.SetFontBold(dataGridView2, 58);
            ClsCommon.SetFontBold(dataGridView2, 68);
            ClsCommon.SetFontBold(dataGridView2, 71);

            // Row 0 (column numbers) and the rows of headings 7 and 8 are locked here, in addition
            // to rows 2, 3 and 25 above.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 50, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 58, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 74, true);

            // GridAlignment is called with 2 and then 0, and GridAlignmentCol with 0, all with
            // MiddleCenter.
            ClsCommon.GridAlignment(dataGridView2, 2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignment(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);

            // Widths are fractions of the grid's current width, so they follow the grid's size at
            // the moment this runs. For a 1000 px grid, Convert.ToInt16 gives 50, 700, 100 and
            // 100, which leaves 50 px of the width unassigned.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.7 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            // The ID, COL and EDIT columns stay in the grid but are not shown.
            dataGridView2.Columns[4].Visible = false;
            dataGridView2.Columns[5].Visible = false;
            dataGridView2.Columns[6].Visible = false;

            // This gives row 1's Particulars cell the same treatment already given to its Remark
            // cell above.
            GrdAmtCellColor(dataGridView2, 1, 1, true);
            // With AllCells row sizing and wrapping turned on for every column, long question text
            // wraps and the row grows taller instead of being cut off.
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (int i = 0; i < dataGridView2.Columns.Count; i++)
                dataGridView2.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Fill mode sizes column 1 from the space left after the other visible columns, so the
            // 0.7 width set above is replaced; MinimumWidth keeps it from going below 100 px.
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }

        /// <summary>
        /// Lays out the purchase verification sheet in 16 rows, 0 to 15, using the same steps and
        /// column layout as VerOfSale. Each lettered purchase category has a heading row followed
        /// by its questions.
        /// </summary>
        public void VerOfPurITC(DataGridView dataGridView2)
        {
            dataGridView2.RowHeadersVisible = false;
            dataGridView2.ColumnHeadersVisible = true;
            dataGridView2.Rows.Clear();
            dataGridView2.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView2, "Sr.No");//0
            ClsCommon.AddColumnText(dataGridView2, "Particulars");//1
            ClsCommon.AddColumnText(dataGridView2, "Amount");//2
            ClsCommon.AddColumnText(dataGridView2, "Remark", 255);//3
            ClsCommon.AddColumnText(dataGridView2, "ID");//4
            ClsCommon.AddColumnText(dataGridView2, "COL");//5
            ClsCommon.AddColumnText(dataGridView2, "EDIT");//6

            // 16 rows cover row 0, rows 1 to 3, and the five lettered groups ending at row 15; the
            // cursor finishes at 16.
            dataGridView2.Rows.Add(16);

            int RowNo = 1;

            dataGridView2.Rows[0].Cells[0].Value = "(1)";
            dataGridView2.Rows[0].Cells[1].Value = "(2)";
            dataGridView2.Rows[0].Cells[2].Value = "(3)";
            dataGridView2.Rows[0].Cells[3].Value = "(4)";

            // Row 1 is heading 1 with ID "1", marked "2" as a heading row.
            dataGridView2.Rows[RowNo].Cells[0].Value = "1.";
            SetRowID(dataGridView2, RowNo, "1", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Turnover of purchases ";
            // As in the sales sheet, row 2 carries the "Verification"/"Observation" labels and no
            // ID. Row 2 is written by its literal index because RowNo has already reached 3.
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Verification";//2
            dataGridView2.Rows[2].Cells[2].Value = "Observation";//2
            // Unlike the sales sheet, row 3 here is a question with ID "2".
            SetRowID(dataGridView2, RowNo, "2", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Methodology followed for classification of purchases under various categories";
            // The groups a) to e) start on rows 4, 6, 9, 12 and 14 with IDs "3", "5", "8", "11"
            // and "13". Groups b) and c) have two questions each, and the others have one.
            dataGridView2.Rows[RowNo].Cells[0].Value = "a)";
            SetRowID(dataGridView2, RowNo, "3", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Imports Into India";
            SetRowID(dataGridView2, RowNo, "4", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Purchase Invoices And Other Supporting Documents";
            dataGridView2.Rows[RowNo].Cells[0].Value = "b)";
            SetRowID(dataGridView2, RowNo, "5", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Inter-State purchases";
            SetRowID(dataGridView2, RowNo, "6", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(a) Purchase invoices and other supporting documents";
            SetRowID(dataGridView2, RowNo, "7", "4", "0");
            // This long condition on row 8 relies on the wrapping and row auto-sizing set at the
            // end of the method to be readable.
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(b) Class of goods purchased is included in the relevant list appended to the registration certificate" +
            " issued under the CST Act and the goods are utilized for the intended purpose. Details of contraventions, if any, to be given in the report.";
            dataGridView2.Rows[RowNo].Cells[0].Value = "c)";
            SetRowID(dataGridView2, RowNo, "8", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Branch Transfers";
            SetRowID(dataGridView2, RowNo, "9", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "a) Verification of the amount with the books of accounts.";
            SetRowID(dataGridView2, RowNo, "10", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "(b) Entries in stock records";
            dataGridView2.Rows[RowNo].Cells[0].Value = "d)";
            SetRowID(dataGridView2, RowNo, "11", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Local purchases from registered dealers";
            SetRowID(dataGridView2, RowNo, "12", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Tax invoices and other supporting documents whether maintained or not";
            dataGridView2.Rows[RowNo].Cells[0].Value = "e)";
            SetRowID(dataGridView2, RowNo, "13", "2", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Local purchases from person other than registered dealers";
            SetRowID(dataGridView2, RowNo, "14", "4", "0");
            dataGridView2.Rows[RowNo++].Cells[1].Value = "Identification of purchases from all class of person other than  registered dealer including works contracts";

            // As in VerOfSale, the numbers below are grid row and column indices, not IDs.
            ClsCommon.SetNonSort(dataGridView2);
            ClsCommon.SetFontBold(dataGridView2, DataGridViewContentAlignment.MiddleCenter);

            // Columns 0 and 1 are locked, so only Amount and Remark are editable on rows that are
            // not locked below.
            ClsCommon.GrdReadOnlyCol(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView2, 1, true);

            // Row 0 (column numbers) and row 2 (the sub-header) are locked.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 0, true);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 2, true);
            // Row 3 is the methodology question. It carries a question-type ID, so it stays
            // open for entries.
            ClsCommon.GrdReadOnlyRow(dataGridView2, 3, false);
            ClsCommon.GrdReadOnlyRow(dataGridView2, 16, true);

            // Bold goes to row 1, the sub-header row 2, and the five lettered headings on rows 4,
            // 6, 9, 12 and 14.
            ClsCommon.SetFontBold(dataGridView2, 1);
            ClsCommon.SetFontBold(dataGridView2, 2);
            ClsCommon.SetFontBold(dataGridView2, 4);
            ClsCommon.SetFontBold(dataGridView2, 6);
            ClsCommon.SetFontBold(dataGridView2, 9);
            ClsCommon.SetFontBold(dataGridView2, 12);
            ClsCommon.SetFontBold(dataGridView2, 14);

            // The three trailing columns are hidden before the widths are set; only columns 0 to 3
            // get widths below.
            dataGridView2.Columns[4].Visible = false;
            dataGridView2.Columns[5].Visible = false;
            dataGridView2.Columns[6].Visible = false;

            // GrdAmtCellColor goes to row 1 and the lettered heading rows, in column 1 here and in
            // column 3 just below, matching the bold rows except the sub-header row 2.
            GrdAmtCellColor(dataGridView2, 1, 1, true);
            GrdAmtCellColor(dataGridView2, 4, 1, true);
            GrdAmtCellColor(dataGridView2, 6, 1, true);
            GrdAmtCellColor(dataGridView2, 9, 1, true);
            GrdAmtCellColor(dataGridView2, 12, 1, true);
            GrdAmtCellColor(dataGridView2, 14, 1, true);

            GrdAmtCellColor(dataGridView2, 1, 3, true);
            GrdAmtCellColor(dataGridView2, 4, 3, true);
            GrdAmtCellColor(dataGridView2, 6, 3, true);
            GrdAmtCellColor(dataGridView2, 9, 3, true);
            GrdAmtCellColor(dataGridView2, 12, 3, true);
            GrdAmtCellColor(dataGridView2, 14, 3, true);

            ClsCommon.GridAlignment(dataGridView2, 2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignment(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView2, 0, DataGridViewContentAlignment.MiddleCenter);

            // Same width split as the sales sheet: 5, 70, 10 and 10 percent of the grid width at
            // call time.
            dataGridView2.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView2.Width);
            dataGridView2.Columns[1].Width = Convert.ToInt16(0.7 * dataGridView2.Width);
            dataGridView2.Columns[2].Width = Convert.ToInt16(0.1 * dataGridView2.Width);
            dataGridView2.Columns[3].Width = Convert.ToInt16(0.1 * dataGridView2.Width);

            // Row auto-sizing and wrapping let the longer questions, such as row 8, show in full.
            dataGridView2.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            for (int i = 0; i < dataGridView2.Columns.Count; i++)
                dataGridView2.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Column 1 is switched to Fill, so it takes the space left by the fixed columns, with
            // 100 px as its floor, replacing the 70 percent width above.
            dataGridView2.Columns[1].MinimumWidth = 100;
            dataGridView2.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }

        #endregion
    }
}
