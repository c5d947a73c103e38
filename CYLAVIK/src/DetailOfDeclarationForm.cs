/*
 * Builds the column layouts of a DataGridView for the declaration-form sections of a return, with
 * one public method per layout. Each method clears the grid and adds its columns again from
 * nothing, so one grid can be switched between layouts. FormIssued1 and FormIssued2 build fixed
 * summary tables with preset rows and a hidden ID per row. The other methods build empty entry
 * grids whose dealer and commodity dropdowns are filled by queries through the shared Con
 * connection, filtered on values held in Forms.Program, so those values must be set before a
 * layout is built.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK
{
    /// <summary>
    /// Has no state of its own besides the connection. Every method takes the target grid as a
    /// parameter and works only on that grid, so one instance can lay out different grids one after
    /// another.
    /// </summary>
    class DetailOfDeclarationForm
    {
        /// <summary>
        /// One connection object shared by every method of this instance. It is used only to fill
        /// dropdown lists while columns are being built, never to save grid contents.
        /// </summary>
        DbConnection Con = new DbConnection();

        #region FormIssued1
        /// <summary>
        /// Lays out the summary of declaration forms: nine fixed rows, one per form type, with
        /// numeric columns for opening balance, received, used, lost, surrendered and closing
        /// balance. Column indices used below assume that each ClsCommon.Add* call appends exactly
        /// one column in call order, so index 0 is "Sr.No" and index 10 is "EDIT".
        /// </summary>
        public void FormIssued1(DataGridView dataGridView1)
        {
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            // Rows are cleared before columns, and the grid is rebuilt from nothing each time, so
            // calling this after another layout leaves none of the earlier columns or rows behind.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView1, "Sr.No");
            ClsCommon.AddColumnText(dataGridView1, "Name of Form No.");
            ClsCommon.AddColumnText(dataGridView1, "Opening Balance No.");
            ClsCommon.AddColumnText(dataGridView1, "Received No.");
            ClsCommon.AddColumnText(dataGridView1, "Used NO.");
            ClsCommon.AddColumnText(dataGridView1, "Used Amount Covered");
            ClsCommon.AddColumnText(dataGridView1, "Lost / Destroyed No.");
            ClsCommon.AddColumnText(dataGridView1, "Forms Surrendered No.");
            ClsCommon.AddColumnText(dataGridView1, "Closing BalanceNo.");
            ClsCommon.AddColumnText(dataGridView1, "ID");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");
            
            // Index 9 is the ID column and index 10 is the EDIT column. They stay in the grid for
            // code to read and write, but the user does not see them.
            dataGridView1.Columns[9].Visible = false;
            dataGridView1.Columns[10].Visible = false;

            // Exactly nine rows are added, one for each form name set below. Adding a form type
            // means raising this count and adding another three-line block, or the next Rows[nRow]
            // access runs past the last row.
            dataGridView1.Rows.Add(9);
            // nRow walks the rows in order. Each block sets two cells on the current row and then
            // uses nRow++ in its last statement, so the next block moves to the following row. For
            // example, the first block fills row 0 with "1"/"XXI" and leaves nRow at 1.
            int nRow = 0;
            dataGridView1.Rows[nRow].Cells[0].Value = "1";
            // The hidden ID cell repeats the serial number as a string ("1" to "9"), so code that
            // reads column 9 gets a fixed key for each form type, whatever is shown in column 0.
            dataGridView1.Rows[nRow].Cells[9].Value = "1";
            dataGridView1.Rows[nRow++].Cells[1].Value = "XXI";

            dataGridView1.Rows[nRow].Cells[0].Value = "2";
            dataGridView1.Rows[nRow].Cells[9].Value = "2";
            dataGridView1.Rows[nRow++].Cells[1].Value = "XXXI";

            dataGridView1.Rows[nRow].Cells[0].Value = "3";
            dataGridView1.Rows[nRow].Cells[9].Value = "3";
            dataGridView1.Rows[nRow++].Cells[1].Value = "XXXVIII";

            dataGridView1.Rows[nRow].Cells[0].Value = "4";
            dataGridView1.Rows[nRow].Cells[9].Value = "4";
            dataGridView1.Rows[nRow++].Cells[1].Value = "C";

            dataGridView1.Rows[nRow].Cells[0].Value = "5";
            dataGridView1.Rows[nRow].Cells[9].Value = "5";
            dataGridView1.Rows[nRow++].Cells[1].Value = "F";

            dataGridView1.Rows[nRow].Cells[0].Value = "6";
            dataGridView1.Rows[nRow].Cells[9].Value = "6";
            dataGridView1.Rows[nRow++].Cells[1].Value = "H";

            dataGridView1.Rows[nRow].Cells[0].Value = "7";
            dataGridView1.Rows[nRow].Cells[9].Value = "7";
            dataGridView1.Rows[nRow++].Cells[1].Value = "EI";

            dataGridView1.Rows[nRow].Cells[0].Value = "8";
            dataGridView1.Rows[nRow].Cells[9].Value = "8";
            dataGridView1.Rows[nRow++].Cells[1].Value = "EII";

            dataGridView1.Rows[nRow].Cells[0].Value = "9";
            dataGridView1.Rows[nRow].Cells[9].Value = "9";
            dataGridView1.Rows[nRow++].Cells[1].Value = "I";

            // Header alignment is set directly on the grid here, and SetFontBold is then passed
            // MiddleCenter as well.
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ClsCommon.SetNonSort(dataGridView1);
            ClsCommon.SetFontBold(dataGridView1, DataGridViewContentAlignment.MiddleCenter);

            // Serial number, form name and closing balance (index 8) are locked. The user types
            // only the counts in columns 2 to 7, and the closing balance is left for code to fill.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 8, true);
            // Row index 9 is the row that follows the nine rows filled above.
            ClsCommon.GrdReadOnlyRow(dataGridView1, 9, true);

            ClsCommon.GridAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView1, 1, DataGridViewContentAlignment.MiddleCenter);
            // All count and amount columns (2 to 8) are right-aligned so numbers line up by their
            // units digit.
            ClsCommon.GridAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView1, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView1, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView1, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView1, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView1, 8, DataGridViewContentAlignment.MiddleRight);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // With 11 columns, Count - 3 is index 8, the closing balance column. It fills the
            // remaining grid width but never shrinks below 100 pixels.
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        #endregion

        #region FormIssued2
        /// <summary>
        /// Lays out the summary of sales made against declarations: a caption row numbering the
        /// four visible columns, then nine fixed particulars rows. Each row has a count and an
        /// amount to fill in, and its code is held in a hidden ID column.
        /// </summary>
        public void FormIssued2(DataGridView dataGridView1)
        {
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView1, "Sr.No");
            ClsCommon.AddColumnText(dataGridView1, "Particulars");
            ClsCommon.AddColumnText(dataGridView1, "No.of Declaration");
            ClsCommon.AddColumnText(dataGridView1, "Amount Covered");
            ClsCommon.AddColumnText(dataGridView1, "ID");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");

            // Index 4 is ID and index 5 is EDIT. Both are hidden, as in the other layouts.
            dataGridView1.Columns[4].Visible = false;
            dataGridView1.Columns[5].Visible = false;

            // Ten rows are added: row 0 holds the column-number captions and rows 1 to 9 hold the
            // particulars. That is why nRow starts at 1 rather than 0.
            dataGridView1.Rows.Add(10);
            int nRow = 1;

            // The caption row labels the visible columns "(1)" to "(4)". It is not a data row, so
            // code that reads rows must skip row 0.
            dataGridView1.Rows[0].Cells[0].Value = "(1)";
            dataGridView1.Rows[0].Cells[1].Value = "(2)";
            dataGridView1.Rows[0].Cells[2].Value = "(3)";
            dataGridView1.Rows[0].Cells[3].Value = "(4)";

            // The displayed serial carries a trailing dot ("1."), while the hidden ID in column 4
            // holds the plain number ("1"). Code that reads the key must use column 4, not column
            // 0.
            dataGridView1.Rows[nRow].Cells[0].Value = "1.";
            dataGridView1.Rows[nRow].Cells[4].Value = "1";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Sale WithIn UP Against Certificate D";

            dataGridView1.Rows[nRow].Cells[0].Value = "2.";
            dataGridView1.Rows[nRow].Cells[4].Value = "2";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Sale Against Form C";

            dataGridView1.Rows[nRow].Cells[0].Value = "3.";
            dataGridView1.Rows[nRow].Cells[4].Value = "3";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Sale Or Stock Transfer Against Form F";

            dataGridView1.Rows[nRow].Cells[0].Value = "4.";
            dataGridView1.Rows[nRow].Cells[4].Value = "4";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Sale Against Form H";

            dataGridView1.Rows[nRow].Cells[0].Value = "5.";
            dataGridView1.Rows[nRow].Cells[4].Value = "5";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Sale Against FormEI And C";

            dataGridView1.Rows[nRow].Cells[0].Value = "6.";
            dataGridView1.Rows[nRow].Cells[4].Value = "6";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Sale Against FormEII And C";

            dataGridView1.Rows[nRow].Cells[0].Value = "7.";
            dataGridView1.Rows[nRow].Cells[4].Value = "7";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Sale Against Declaration I";

            dataGridView1.Rows[nRow].Cells[0].Value = "8.";
            dataGridView1.Rows[nRow].Cells[4].Value = "8";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Sale Against Certificate J";

            dataGridView1.Rows[nRow].Cells[0].Value = "9.";
            dataGridView1.Rows[nRow].Cells[4].Value = "9";
            dataGridView1.Rows[nRow++].Cells[1].Value = "Any Other Certificate";

            ClsCommon.SetNonSort(dataGridView1);
            ClsCommon.SetFontBold(dataGridView1, DataGridViewContentAlignment.MiddleCenter);
            // Only serial and particulars are locked by column. The count and amount columns (2
            // and 3) stay editable on the particulars rows.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);
            // Row index 10 follows the ten rows added above, that is, the caption row and the nine
            // particulars rows.
            ClsCommon.GrdReadOnlyRow(dataGridView1, 10, true);
            // Called with 0 just before the column-0 alignment on the next line.
            ClsCommon.GridAlignment(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView1, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(dataGridView1, 1, DataGridViewContentAlignment.MiddleLeft);
            ClsCommon.GridAlignmentCol(dataGridView1, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(dataGridView1, 3, DataGridViewContentAlignment.MiddleRight);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            // With 6 columns, Count - 3 is index 3, "Amount Covered". That column takes up the
            // spare width.
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // The particulars column is given a fixed 500 pixels so the long descriptions fit on
            // one line where the grid is wide enough.
            dataGridView1.Columns[1].Width = 500;
            
        }
        #endregion

        #region FormC
        /// <summary>
        /// Lays out the entry grid for Form C lines. There are no preset rows: the user adds lines,
        /// picks the selling dealer and the commodity from dropdowns, and types the invoice
        /// details. Column widths are set as fractions of the grid's current width, so the grid
        /// must already be sized when this is called.
        /// </summary>
        public void FormC(DataGridView dataGridView1)
        {
            DataTable dtTemp = new DataTable();

            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView1, "Sr.No");
            ClsCommon.AddColumnText(dataGridView1, "Declaration NO.");
            // Lists only customers of type 'SUPP' for the current nCodeNo, ordered by nRecId. The
            // value is concatenated into the query text inside single quotes.
            dtTemp = Con.Execute("Select nRecId as `ID`, cName  as `Name` From tblcustomer where cType='SUPP' and nCodeNo = '" + Forms.Program.nCodeNo + "' order by nRecID", "tblcustomer");
            // The dealer dropdown shows Name but is bound to ID, so the cell value holds the
            // customer's nRecId, not the name.
            ClsCommon.AddColumnCombo(dataGridView1, "Name of Selling Dealer", dtTemp, "Name", "ID");
            ClsCommon.AddColumnText(dataGridView1, "Address Of Selling Dealer");
            ClsCommon.AddColumnText(dataGridView1, "TIN NO");
            // The commodity list comes from the commodity details of the current code, financial
            // year, period and return, joined to the master table for the name. The left join
            // keeps a details row even when no master row matches, in which case Name is null.
            dtTemp = Con.Execute("Select MAS.cName  as `Name` ,DTL.nRecID as `nRecID` from tblcommoditydetails  DTL left join tblcommoditymaster MAS on DTL.cCommID=MAS.nRecID where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='"
                                                           + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID = '" + Forms.Program.nReturnID + "'", "tblcommoditymaster");
            // The bound value is the details row's nRecID, not the master commodity ID. A saved
            // commodity value therefore points into tblcommoditydetails for this return.
            ClsCommon.AddColumnCombo(dataGridView1, "Commodity", dtTemp, "Name", "nRecID");
            ClsCommon.AddColumnText(dataGridView1, "Sale Invoice No.");
            ClsCommon.AddColumnText(dataGridView1, "Date");
            ClsCommon.AddColumnText(dataGridView1, "Quantity / Measure");
            ClsCommon.AddColumnText(dataGridView1, "Amount Of Tax/Sale Invoice");
            ClsCommon.AddColumnText(dataGridView1, "No Of Declaration Form XXXVIII Issued");
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            ClsCommon.AddColumnText(dataGridView1, "ID");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");
            // With 14 columns, index 12 is ID and index 13 is EDIT. Index 11 is the Delete button
            // column, which stays visible.
            dataGridView1.Columns[12].Visible = false;
            dataGridView1.Columns[13].Visible = false;
            ClsCommon.SetFontBold(dataGridView1, DataGridViewContentAlignment.MiddleCenter);


            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            // Address (3) and TIN (4) are locked, so they cannot be typed into. Only code can
            // change them.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 3, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 4, true);
            

            // Each width is a share of the grid's current pixel width, rounded to a short. For
            // example, on a 1000-pixel grid, column 0 gets 50 pixels and column 3 gets 150. The
            // shares add up to 1.16, so the columns are wider than the grid and a horizontal
            // scroll bar may appear.
            dataGridView1.Columns[0].Width = Convert.ToInt16(0.05 * dataGridView1.Width);
            dataGridView1.Columns[1].Width = Convert.ToInt16(0.12 * dataGridView1.Width);
            dataGridView1.Columns[2].Width = Convert.ToInt16(0.12 * dataGridView1.Width);
            dataGridView1.Columns[3].Width = Convert.ToInt16(0.15 * dataGridView1.Width);
            dataGridView1.Columns[4].Width = Convert.ToInt16(0.10 * dataGridView1.Width);
            dataGridView1.Columns[5].Width = Convert.ToInt16(0.10 * dataGridView1.Width);
            dataGridView1.Columns[6].Width = Convert.ToInt16(0.10 * dataGridView1.Width);
            dataGridView1.Columns[7].Width = Convert.ToInt16(0.10 * dataGridView1.Width);
            dataGridView1.Columns[8].Width = Convert.ToInt16(0.10 * dataGridView1.Width);
            dataGridView1.Columns[9].Width = Convert.ToInt16(0.12 * dataGridView1.Width);
            dataGridView1.Columns[10].Width = Convert.ToInt16(0.10 * dataGridView1.Width);

            // Column 5 (Commodity) is switched to Fill after its width was set above, so its fixed
            // 10% share no longer applies. It takes up the spare space with a 100-pixel minimum.
            // Unlike the other entry grids, Count - 3 is not used here, because that would be the
            // Delete column (index 11).
            dataGridView1.Columns[5].MinimumWidth = 100;
            dataGridView1.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            // Cell text wraps in every column. Combined with AllCells row auto-sizing, each row
            // grows tall enough to show wrapped text in full.
            for (int nIndex = 0; nIndex < dataGridView1.Columns.Count; nIndex++)
            {
                dataGridView1.Columns[nIndex].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            }
        }
        #endregion

        #region FormEI
        /// <summary>
        /// Lays out the entry grid for E-I and E-II certificate lines. The user picks the form
        /// type, the purchasing dealer, the commodity and the state that issued the matching Form
        /// C, and types the consignment details.
        /// </summary>
        public void FormEI(DataGridView dataGridView1)
        {
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataTable dtTemp = new DataTable();

            ClsCommon.AddColumnText(dataGridView1, "Sr.No");
            // The form type dropdown gets a fixed list, given as one pipe-separated string,
            // instead of a query result.
            ClsCommon.AddColumnCombo(dataGridView1, "Type Of Form", "E-I|E-II");
            ClsCommon.AddColumnText(dataGridView1, "Certificate No.");
            // Unlike the other entry grids, this dealer list takes both 'SUPP' and 'CUST'
            // customers of the current nCodeNo, ordered by nRecId, so either kind can be chosen.
            dtTemp = Con.Execute("Select nRecId as `ID`, cName  as `Name` From tblcustomer where (cType ='SUPP' OR cType='CUST') and nCodeNo = '" + Forms.Program.nCodeNo + "' order by nRecID", "tblcustomer");
            ClsCommon.AddColumnCombo(dataGridView1, "Name Of Purchasing Dealer", dtTemp, "Name", "ID");
            ClsCommon.AddColumnText(dataGridView1, "Address");
            ClsCommon.AddColumnText(dataGridView1, "TIN NO.");
            ClsCommon.AddColumnText(dataGridView1, "Place & State to Which the Goods have been consigned");
            ClsCommon.AddColumnText(dataGridView1, "Place & State In Which Movement Of Goods Commenced");
            ClsCommon.AddColumnText(dataGridView1, "Invoice No.");
            ClsCommon.AddColumnText(dataGridView1, "Invoice Date");
            dtTemp = Con.Execute("Select MAS.cName  as `Name` ,DTL.nRecId as `nRecID` from tblcommoditydetails  DTL left join tblcommoditymaster MAS on DTL.cCommID=MAS.nRecID where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='"
                                                            + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID = '" + Forms.Program.nReturnID + "'", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(dataGridView1, "Commodity", dtTemp, "Name", "nRecID");
            ClsCommon.AddColumnText(dataGridView1, "Quantity / Measure");
            ClsCommon.AddColumnText(dataGridView1, "Value Of Goods");
            ClsCommon.AddColumnText(dataGridView1, "GR / Error Other Document Of Other Means Of Transport");
            ClsCommon.AddColumnText(dataGridView1, "Form C Received From Dealer");
            // The state list comes from tbllistfill rows of type 'State', ordered by nID.
            dtTemp = Con.Execute("Select cName  as `Name` ,nID  from tbllistfill where cType='State' order by nID", "tbllistfill");
            // Display and value are both Name, so the cell stores the state's name itself rather
            // than an ID.
            ClsCommon.AddColumnCombo(dataGridView1, "Name Of State Issuing Form C", dtTemp, "Name", "Name");
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            ClsCommon.AddColumnText(dataGridView1, "ID");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");
            // With 19 columns, index 16 is the Delete button, 17 is ID and 18 is EDIT. Only the
            // last two are hidden.
            dataGridView1.Columns[17].Visible = false;
            dataGridView1.Columns[18].Visible = false;
            ClsCommon.SetFontBold(dataGridView1, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            // Here the locked columns are 4 and 5 (Address and TIN), not 3 and 4, because the
            // "Type Of Form" column at index 1 moves the dealer columns one place to the right.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 4, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 5, true);

            dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            for (int nIndex = 0; nIndex < dataGridView1.Columns.Count; nIndex++)
            {
                dataGridView1.Columns[nIndex].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            }
            
            // With 19 columns, Count - 3 is index 16, the Delete button column. That column takes
            // up the spare width, with a 100-pixel minimum.
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        #endregion

        #region FormF
        /// <summary>
        /// Lays out the entry grid for Form F lines. Each row records the consignor dealer, the
        /// goods and their value, export transport details, how much of the goods was sold or
        /// remains, and how the amount was paid.
        /// </summary>
        public void FormF(DataGridView dataGridView1)
        {
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataTable dtTemp = new DataTable();

            ClsCommon.AddColumnText(dataGridView1, "Sr.No");
            ClsCommon.AddColumnText(dataGridView1, "Certificate No.");
            // The consignor list holds 'SUPP' customers of the current nCodeNo. The dropdown is
            // bound to ID, so the cell holds the customer's nRecId.
            dtTemp = Con.Execute("Select nRecId as `ID`, cName  as `Name` From tblcustomer where cType='SUPP' and nCodeNo = '" + Forms.Program.nCodeNo + "' order by nRecID", "tblcustomer");
            ClsCommon.AddColumnCombo(dataGridView1, "Name Of Consignor Dealer", dtTemp, "Name", "ID");
            ClsCommon.AddColumnText(dataGridView1, "Address");
            ClsCommon.AddColumnText(dataGridView1, "TIN NO.");
            ClsCommon.AddColumnText(dataGridView1, "Date Of Issue Of Form CTD");
            ClsCommon.AddColumnText(dataGridView1, "Invoice Date");
            // Same commodity query as the other entry grids: details of the current code, year,
            // period and return, with the master name through a left join. The bound value is the
            // details nRecID.
            dtTemp = Con.Execute("Select MAS.cName  as `Name` ,DTL.nRecid as `nRecID` from tblcommoditydetails  DTL left join tblcommoditymaster MAS on DTL.cCommID=MAS.nRecID where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='"
                                                            + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID = '" + Forms.Program.nReturnID + "'", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(dataGridView1, "Commodity", dtTemp, "Name", "nRecID");
            ClsCommon.AddColumnText(dataGridView1, "Quantity / Measure");
            ClsCommon.AddColumnText(dataGridView1, "Value Of Goods");
            ClsCommon.AddColumnText(dataGridView1, "Name Of Airport ,Seaport ,Land Custom Through Which Goods Have been Exported");
            ClsCommon.AddColumnText(dataGridView1, "Name Of The Airline/ Ship / Railway");
            ClsCommon.AddColumnText(dataGridView1, "No. Of Consignment .....");
            ClsCommon.AddColumnText(dataGridView1, "Date Of Consignment .....");
            ClsCommon.AddColumnText(dataGridView1, "Quantity / Measure Of Goods Sold");
            ClsCommon.AddColumnText(dataGridView1, "Amount Of Goods Sold");
            ClsCommon.AddColumnText(dataGridView1, "Quantity / Measure remaining Un - disposed");
            ClsCommon.AddColumnText(dataGridView1, "Amount paid through Draft / Cheque");
            ClsCommon.AddColumnText(dataGridView1, "Amount Paid through cash");
            ClsCommon.AddColumnText(dataGridView1, "Amount in balance if any");
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            ClsCommon.AddColumnText(dataGridView1, "ID");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");
            // With 23 columns, index 20 is Delete, 21 is ID and 22 is EDIT. ID and EDIT are
            // hidden.
            dataGridView1.Columns[21].Visible = false;
            dataGridView1.Columns[22].Visible = false;
            ClsCommon.SetFontBold(dataGridView1, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            // Address (3) and TIN (4) are locked against typing, as in Form C.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 3, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 4, true);

            // Text wraps in every column. This matters for the long transport-route header texts
            // used in this layout.
            for (int nIndex = 0; nIndex < dataGridView1.Columns.Count; nIndex++)
            {
                dataGridView1.Columns[nIndex].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            }

            // With 23 columns, Count - 3 is index 20, the Delete button column. That column takes
            // up the spare width.
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        #endregion

        #region FormH
        /// <summary>
        /// Lays out the entry grid for Form H lines. Each row holds the selling dealer, the foreign
        /// buyer's order, the commodity, the goods value and the export transport details.
        /// </summary>
        public void FormH(DataGridView dataGridView1)
        {
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            DataTable dtTemp = new DataTable();

            ClsCommon.AddColumnText(dataGridView1, "Sr.No");
            ClsCommon.AddColumnText(dataGridView1, "Certificate No.");
            // Only 'SUPP' customers of the current nCodeNo are listed as selling dealers, bound by
            // nRecId.
            dtTemp = Con.Execute("Select nRecId as `ID`, cName  as `Name` From tblcustomer where cType='SUPP' and nCodeNo = '" + Forms.Program.nCodeNo + "' order by nRecID", "tblcustomer");
            ClsCommon.AddColumnCombo(dataGridView1, "Name Of Selling Dealer", dtTemp, "Name", "ID");
            ClsCommon.AddColumnText(dataGridView1, "Address");
            ClsCommon.AddColumnText(dataGridView1, "TIN NO.");
            ClsCommon.AddColumnText(dataGridView1, "Order No & Date Of Foreign Buyer");
            ClsCommon.AddColumnText(dataGridView1, "Invoice Date");
            dtTemp = Con.Execute("Select MAS.cName  as `Name` ,DTL.nRecID as `nRecID` from tblcommoditydetails  DTL left join tblcommoditymaster MAS on DTL.cCommID=MAS.nRecID where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='"
                                                            + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID = '" + Forms.Program.nReturnID + "'", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(dataGridView1, "Commodity", dtTemp, "Name", "nRecID");
            ClsCommon.AddColumnText(dataGridView1, "Quantity / Measure");
            ClsCommon.AddColumnText(dataGridView1, "Value Of Goods");
            ClsCommon.AddColumnText(dataGridView1, "Name Of Airport ,Seaport ,Land Custom Through Which Goods Have been Exported");
            ClsCommon.AddColumnText(dataGridView1, "Name Of The Airline /Ship /Railway");
            ClsCommon.AddColumnText(dataGridView1, "No. Of Consignment .....");
            ClsCommon.AddColumnText(dataGridView1, "Date Of Consignment .....");
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            ClsCommon.AddColumnText(dataGridView1, "ID");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");
            // With 17 columns, index 14 is Delete, 15 is ID and 16 is EDIT. ID and EDIT are
            // hidden.
            dataGridView1.Columns[15].Visible = false;
            dataGridView1.Columns[16].Visible = false;
            ClsCommon.SetFontBold(dataGridView1, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 3, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 4, true);

            // Index 10 is the airport/seaport/land customs column. It gets a fixed 200 pixels
            // because its text is long.
            dataGridView1.Columns[10].Width = 200;
            
            for (int nIndex = 0; nIndex < dataGridView1.Columns.Count; nIndex++)
            {
                dataGridView1.Columns[nIndex].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            }
            // With 17 columns, Count - 3 is index 14, the Delete button column. That column takes
            // up the spare width.
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        #endregion

        #region FormXXI
        /// <summary>
        /// Lays out the entry grid for Form XXI lines. Each row holds the consignee, the commodity,
        /// the bill or challan with its date, the quantity and the amount.
        /// </summary>
        public void FormXXI(DataGridView dataGridView1)
        {
            DataTable dtTemp = new DataTable();

            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView1, "Sr.No");
            ClsCommon.AddColumnText(dataGridView1, "Form No.");
            // This is the only layout whose party list uses 'CUST' customers alone. It still
            // filters on the current nCodeNo and is bound to nRecId.
            dtTemp = Con.Execute("Select nRecId as `ID`, cName  as `Name` From tblcustomer where cType='CUST' and nCodeNo = '" + Forms.Program.nCodeNo + "' order by nRecID", "tblcustomer");
            ClsCommon.AddColumnCombo(dataGridView1, "Name Of consignee", dtTemp, "Name", "ID");
            ClsCommon.AddColumnText(dataGridView1, "Address Of Consignee");
            ClsCommon.AddColumnText(dataGridView1, "TIN NO.");
            dtTemp = Con.Execute("Select MAS.cName  as `Name` ,DTL.nRecId as `nRecID` from tblcommoditydetails  DTL left join tblcommoditymaster MAS on DTL.cCommID=MAS.nRecID where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='"
                                                            + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID = '" + Forms.Program.nReturnID + "'", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(dataGridView1, "Commodity", dtTemp, "Name", "nRecID");
            ClsCommon.AddColumnText(dataGridView1, "Bill / Challan");
            ClsCommon.AddColumnText(dataGridView1, "Date");
            ClsCommon.AddColumnText(dataGridView1, "Quantity / Measure");
            ClsCommon.AddColumnText(dataGridView1, "Amount");
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            ClsCommon.AddColumnText(dataGridView1, "ID");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");
            // With 13 columns, index 10 is Delete, 11 is ID and 12 is EDIT. ID and EDIT are
            // hidden.
            dataGridView1.Columns[11].Visible = false;
            dataGridView1.Columns[12].Visible = false;
            ClsCommon.SetFontBold(dataGridView1, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            // Address (3) and TIN (4) of the consignee are locked against typing.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 3, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 4, true);

            for (int nIndex = 0; nIndex < dataGridView1.Columns.Count; nIndex++)
            {
                dataGridView1.Columns[nIndex].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            }

            // With 13 columns, Count - 3 is index 10, the Delete button column. That column takes
            // up the spare width.
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }
        #endregion

        #region FormXXXVIII

        /// <summary>
        /// Lays out the entry grid that compares Form XXXVIII figures with the tax or sale invoice.
        /// There are quantity and amount columns from both sources, two locked difference columns,
        /// and a reason column after each difference.
        /// </summary>
        public void FormXXXVIII(DataGridView dataGridView1)
        {
            DataTable dtTemp = new DataTable();

            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            ClsCommon.AddColumnText(dataGridView1, "Sr.No");
            ClsCommon.AddColumnText(dataGridView1, "No. Of Declaration Form");
            // The consignor or selling dealer list is limited to 'SUPP' customers of the current
            // nCodeNo. The cell value is the customer's nRecId.
            dtTemp = Con.Execute("Select nRecId as `ID`, cName  as `Name` From tblcustomer where cType='SUPP' and nCodeNo = '" + Forms.Program.nCodeNo + "' order by nRecID", "tblcustomer");
            ClsCommon.AddColumnCombo(dataGridView1, "Name Of consignor / Selling Dealer", dtTemp, "Name", "ID");
            ClsCommon.AddColumnText(dataGridView1, "Address Of consignor / Selling Dealer");
            ClsCommon.AddColumnText(dataGridView1, "TIN NO.");
            dtTemp = Con.Execute("Select MAS.cName  as `Name` ,DTL.nRecId as `nRecID` from tblcommoditydetails  DTL left join tblcommoditymaster MAS on DTL.cCommID=MAS.nRecID where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='"
                                                            + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID = '" + Forms.Program.nReturnID + "'", "tblcommoditymaster");
            ClsCommon.AddColumnCombo(dataGridView1, "Commodity", dtTemp, "Name", "nRecID");
            ClsCommon.AddColumnText(dataGridView1, "Tax / Sale Invoice No.");
            ClsCommon.AddColumnText(dataGridView1, "Quantity As Per Form XXXVIII");
            ClsCommon.AddColumnText(dataGridView1, "Quantity /Measure /Weight As Per Tax /Sale Invoice");
            ClsCommon.AddColumnText(dataGridView1, "Amount As Per Form XXXVIII");
            ClsCommon.AddColumnText(dataGridView1, "Amount As Per Tax /Sale Invoice");
            ClsCommon.AddColumnText(dataGridView1, "Difference(In Amount)");
            // Two columns share the header "Reason": index 12 follows the amount difference and
            // index 14 follows the quantity difference. Code must tell them apart by index, not by
            // header text.
            ClsCommon.AddColumnText(dataGridView1, "Reason");
            ClsCommon.AddColumnText(dataGridView1, "Difference(In Qty)");
            ClsCommon.AddColumnText(dataGridView1, "Reason");
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            ClsCommon.AddColumnText(dataGridView1, "ID");
            ClsCommon.AddColumnText(dataGridView1, "EDIT");
            // With 18 columns, index 15 is Delete, 16 is ID and 17 is EDIT. ID and EDIT are
            // hidden.
            dataGridView1.Columns[16].Visible = false;
            dataGridView1.Columns[17].Visible = false;
            // This layout turns off column sorting, as the two summary layouts do. The other entry
            // grids do not call SetNonSort.
            ClsCommon.SetNonSort(dataGridView1);
            ClsCommon.SetFontBold(dataGridView1, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GrdReadOnlyCol(dataGridView1, 0, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 3, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 4, true);
            // Index 11 (amount difference) and index 13 (quantity difference) are locked. The user
            // types both sides of the comparison, and the differences are left for code to fill.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 11, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 13, true);

            for (int nIndex = 0; nIndex < dataGridView1.Columns.Count; nIndex++)
            {
                dataGridView1.Columns[nIndex].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            }

            // With 18 columns, Count - 3 is index 15, the Delete button column. That column takes
            // up the spare width, with a 100-pixel minimum.
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].MinimumWidth = 100;
            dataGridView1.Columns[dataGridView1.Columns.Count - 3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        #endregion
    }

}
