using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace CYLAVIK.Forms
{
    public partial class FrmDeclarationForm : Form
    {
        /// <summary>
        /// Only builds the controls; the grid layout and the data load wait for the Load event,
        /// which reads GrdType, so a caller can still set the public GrdType between construction
        /// and showing the form.
        /// </summary>
        public FrmDeclarationForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selected schedule, held as the Name of the task item that chose it: taskPart1,
        /// taskPart2, taskFormc, taskFormEIEII, taskFormF, taskFormH, taskFormXXI or
        /// taskFormXXXVIII. Every handler branches on it, so it must hold the new value before
        /// SetGrid and GetData1 run. It starts at the Part 1 value, which matches the Part 1 header
        /// and layout that Load sets up; it is also the value stored as cFormType by several saves.
        /// </summary>
        public string GrdType = "taskPart1";
        /// <summary>
        /// One DetailOfDeclarationForm instance shared by Load and SetGrid; each of its Form* calls
        /// receives the grid and is made before GetData1 fills that grid.
        /// </summary>
        DetailOfDeclarationForm DOD = new DetailOfDeclarationForm();

        private static string SqlText(object value)
        {
            // Doubles every backslash and single quote so the value can sit inside a single-quoted
            // SQL literal. A null cell becomes an empty string through the concatenation with "".
            // For example O'Neil becomes O''Neil, and a\b becomes a\\b. Every cell value that goes
            // into a quoted literal in this form passes through here. Numbers placed outside
            // quotes are passed through ClsCommon.val or Convert.ToInt64 instead.
            return (value + "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Runs once when the form opens. The header text and the FormIssued1 layout are always the
        /// Part 1 ones, whatever GrdType holds; the Import visibility and GetData1 then follow
        /// GrdType.
        /// </summary>
        private void FrmDeclarationForm_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            lblheader.Text = "1. Form Of Declaration / Certificate Issued By Department During The Period. ";
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // GetData1 adds no Part 1 rows, so every row it fills with stored values must already
            // exist after this layout call.
            DOD.FormIssued1(dataGridView1);
            // Import is offered only for the six schedules CmdImport_Click has a branch for; Part
            // 2 and Form EI/EII have none, so the button is hidden for them. task_Click repeats
            // the same list and has to be kept in step with this one.
            if (GrdType == "taskPart1" || GrdType == "taskFormc" || GrdType == "taskFormF" || GrdType == "taskFormH" || GrdType == "taskFormXXI" || GrdType == "taskFormXXXVIII")
            {
                CmdImport.Visible = true;
            }
            else
            {
                CmdImport.Visible = false;
            }
            // Loads the stored values of the current schedule into the grid that has just been
            // laid out.
            GetData1();
        }
        /// <summary>
        /// Maps GrdType to the DOD layout call for that schedule. A GrdType outside the eight task
        /// names makes no call and leaves the previous layout in place. Every caller follows it
        /// with GetData1, because the layout alone carries no stored data.
        /// </summary>
        private void SetGrid()
        {
            if (GrdType == "taskPart1") DOD.FormIssued1(dataGridView1);
            if (GrdType == "taskPart2") DOD.FormIssued2(dataGridView1);
            if (GrdType == "taskFormc") DOD.FormC(dataGridView1);
            if (GrdType == "taskFormEIEII") DOD.FormEI(dataGridView1);
            if (GrdType == "taskFormF") DOD.FormF(dataGridView1);
            if (GrdType == "taskFormH") DOD.FormH(dataGridView1);
            if (GrdType == "taskFormXXI") DOD.FormXXI(dataGridView1);
            if (GrdType == "taskFormXXXVIII") DOD.FormXXXVIII(dataGridView1);
         }
        /// <summary>
        /// Switches schedules when a task in the pane is clicked. Clicking the task already shown
        /// returns at once, so the grid is not rebuilt and nothing typed into it is lost.
        /// CellEndEdit disables the pane while edits are pending, so a switch can only happen after
        /// Save or Cancel has enabled it again.
        /// </summary>
        private void task_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            // Part 1 and Part 2 get fixed headings; every other task shows its own caption after a
            // leading space, for example " Form C".
            if (e.Item.Name == "taskPart1") lblheader.Text = "1. Form Of Declaration / Certificate Issued By Department During The Period. ";
            else if (e.Item.Name == "taskPart2") lblheader.Text = "2. Amount covered by different forms for exemption or reduction in the rate of Tax";
            else lblheader.Text = " "+ e.Item.Text;
            // Set before SetGrid and GetData1, which both branch on GrdType; setting it after them
            // would lay out and load the previous schedule again.
            GrdType = e.Item.Name;
            // Same Import visibility rule as in Load, tested on the newly clicked task name.
            if (e.Item.Name == "taskPart1" || e.Item.Name == "taskFormc" || e.Item.Name == "taskFormF" || e.Item.Name == "taskFormH" || e.Item.Name == "taskFormXXI" || e.Item.Name == "taskFormXXXVIII")
            {
                CmdImport.Visible = true;
            }
            else
            {
                CmdImport.Visible = false;
            }
            // Layout first, then data: GetData1 writes into cells by column index, so the new
            // schedule's columns have to be in place before it runs.
            SetGrid();
            GetData1();
        }
 
        /// <summary>
        /// Writes back only the rows whose flag column holds "1", the mark CellEndEdit sets; each
        /// is saved by deleting the stored record with the same id and scope and inserting the
        /// row's current values, after which the flag goes back to "0". Nothing is written unless
        /// Program.CheckLock() returns true. The grid is not reloaded afterwards, since it already
        /// holds the saved values and any ids assigned here.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            // A false result ends the save before any delete or insert has run, and leaves edit
            // mode on.
            if (!Program.CheckLock()) return;  
            // Id of the row being saved, shared by the list-style branches below.
            string nRecId;
            DbConnection InGn = new DbConnection();
            if (GrdType == "taskPart1")
            {
                // Part 1 walks every row but the last one, with column 10 as its changed flag.
                for (int iRow = 0; iRow < dataGridView1.Rows.Count - 1; iRow++)
                {
                    // Only rows that CellEndEdit has marked carry "1"; all other rows keep their
                    // stored record untouched.
                    if (dataGridView1.Rows[iRow].Cells[10].Value + "" == "1")
                    {
                        // Delete and insert together replace the stored record: the delete matches
                        // the id in column 9 within the return's scope and cFormType, and the
                        // insert writes the id from column 0 plus columns 1 to 8, column 8 being
                        // the closing balance computed in the grid. GetData1 finds Part 1 records
                        // again by the id in column 0.
                        InGn.Execute("Delete From tblformissued where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "'and cFormType = '" + GrdType + "' and nOfficeID = " + Program.nOfficeID + " and nRecID='" + SqlText(dataGridView1.Rows[iRow].Cells[9].Value) + "'");
                        InGn.Execute("insert into tblformissued (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,cFormName,nOpBalance,nRecevied,nUsed,nUsedAmt,nLostDestroy,nSurrended,nClBalance) values ( '" + SqlText(dataGridView1.Rows[iRow].Cells[0].Value) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + GrdType + "','" + SqlText(dataGridView1.Rows[iRow].Cells[1].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[2].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[3].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[4].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[5].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[6].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[7].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[8].Value) + "')");
                        // Clearing the flag keeps the next save from writing this row again unless
                        // it is edited once more.
                        dataGridView1.Rows[iRow].Cells[10].Value = "0";
                    }
                }
            }
            else if (GrdType == "taskPart2")
            {
                // Part 2 starts at row 1, so row 0 is never written, and runs through the last
                // row; column 5 is its flag and column 4 its record id, cRecID.
                for (int iRow = 1; iRow < dataGridView1.Rows.Count; iRow++)
                {
                    if (dataGridView1.Rows[iRow].Cells[5].Value + "" == "1")
                    {
                        // Replaces the coverage record keyed by cRecID from column 4; nDecNo comes
                        // from column 2 and nCovAmt from column 3, the same two cells GetData1
                        // fills.
                        InGn.Execute("Delete From tblformissuedcov where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "'and cFormType = '" + GrdType + "' and nOfficeID = " + Program.nOfficeID + " and cRecID='" + SqlText(dataGridView1.Rows[iRow].Cells[4].Value) + "'");
                        InGn.Execute("insert into tblformissuedcov (cRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,nDecNo,nCovAmt) values ( '" + SqlText(dataGridView1.Rows[iRow].Cells[4].Value) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + GrdType + "','" + SqlText(dataGridView1.Rows[iRow].Cells[2].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[3].Value) + "')");
                        dataGridView1.Rows[iRow].Cells[5].Value = "0";
                    }
                }
            }
            else if (GrdType == "taskFormc")
            {
                // A Form C row is saved only when the dealer id (column 2) and the commodity
                // (column 5) are both filled and its flag in column 12 is "1"; a flagged row
                // missing either stays flagged and unsaved.
                for (int iRow = 0; iRow < dataGridView1.Rows.Count; iRow++)
                {
                    if (dataGridView1[2, iRow].Value + "" != "" && dataGridView1[5, iRow].Value + "" != "" && dataGridView1[12, iRow].Value + "" == "1")
                    {
                        // A row with no id in column 13 gets the next free id in its scope:
                        // IFNULL(MAX(nRecID)+1,1) gives 1 when the scope has no Form C record yet
                        // and 6 when its highest id is 5. Writing the id into the cell makes a
                        // later save of the same row replace this record instead of adding a
                        // second one.
                        if (dataGridView1[13, iRow].Value + "" == "")
                            dataGridView1[13, iRow].Value = InGn.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblformc where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID);
                        nRecId = dataGridView1[13, iRow].Value.ToString();
                        // For a row loaded or saved before, this removes its earlier copy so the
                        // insert acts as an update; for a freshly assigned id it matches nothing.
                        InGn.Execute("Delete From tblformc where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " and nRecID=" + ClsCommon.val(dataGridView1[13, iRow].Value+""));
                        // Columns 0 (serial), 3 (address) and 4 (TIN) are not stored; GetData1
                        // rebuilds them, the serial from the row position and the other two from
                        // the customer join.
                        InGn.Execute("insert into tblformc (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cDecNo,nDealerID,nCommID,cInvoiceNo,cDate,nQty,nTaxAmt,cDecFormNo) values ( '" + SqlText(nRecId) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(dataGridView1.Rows[iRow].Cells[1].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[2].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[5].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[6].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[7].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[8].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[9].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[10].Value) + "')");
                        dataGridView1.Rows[iRow].Cells[12].Value = "0";
                    }
                }
            }
            else if (GrdType == "taskFormEIEII")
            {
                // Form EI/EII uses column 17 as flag and column 18 as id, and needs the dealer id
                // in column 3 and the commodity in column 10 before a row is saved.
                for (int iRow = 0; iRow < dataGridView1.Rows.Count; iRow++)
                {
                    if (dataGridView1[17, iRow].Value + "" == "1" && dataGridView1[3, iRow].Value + "" != "" && dataGridView1[10, iRow].Value + "" != "")
                    {
                        // Same next-id rule as Form C, counted over tblFormE within the return's
                        // scope.
                        if (dataGridView1[18, iRow].Value + "" == "")
                            dataGridView1[18, iRow].Value = InGn.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblFormE where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nOfficeID = " + Program.nOfficeID + " and nReturnID = '" + Program.nReturnID + "'");
                        nRecId = dataGridView1[18, iRow].Value.ToString();
                        InGn.Execute("Delete From tblforme where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " and nRecID=" + ClsCommon.val(dataGridView1[18, iRow].Value + ""));
                        // Column 1 becomes cFormType, which the Part 1 import counts as 'E-I' or
                        // 'E-II'. The certificate number from column 2 goes through ClsCommon.Txt,
                        // while every other text cell goes through SqlText.
                        InGn.Execute("insert into tblforme (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,cCertNo,nDealerID,cPlaceFrom,cPlaceTo,cInvoiceNo,cDate,nCommID,nQty,nGoodsValue,cGRError,cFormCDealer,cFormCState) values ( '" + SqlText(nRecId) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(dataGridView1.Rows[iRow].Cells[1].Value) + "','" + ClsCommon.Txt(dataGridView1.Rows[iRow].Cells[2].Value+"") + "','" + SqlText(dataGridView1.Rows[iRow].Cells[3].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[6].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[7].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[8].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[9].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[10].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[11].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[12].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[13].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[14].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[15].Value) + "')");
                        dataGridView1.Rows[iRow].Cells[17].Value = "0";
                    }
                }
            }
            else if (GrdType == "taskFormF")
            {
                // Form F uses column 21 as flag and column 22 as id; the dealer (column 2) and the
                // commodity (column 7) must be filled.
                for (int iRow = 0; iRow < dataGridView1.Rows.Count; iRow++)
                {
                    if (dataGridView1[21, iRow].Value + "" == "1" && dataGridView1[2, iRow].Value + "" != "" && dataGridView1[7, iRow].Value + "" != "")
                    {
                        // Form F and Form H share tblformfh and this query has no cFormType
                        // filter, so the next id is taken over both kinds of record in the scope
                        // and a new Form F id does not repeat a Form H id of the same scope.
                        if (dataGridView1[22, iRow].Value + "" == "")
                            dataGridView1[22, iRow].Value = InGn.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblformfh where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID);
                        // Unlike Form C and EI/EII, the id is read with + "" here, which gives an
                        // empty string rather than an exception if the cell is still null.
                        nRecId = dataGridView1[22, iRow].Value + "";
                        // The cFormType condition limits the delete to the Form F record, so a
                        // Form H record with the same id and scope is left alone.
                        InGn.Execute("Delete From tblformfh where  nREcID='" + SqlText(dataGridView1[22, iRow].Value) + "' and  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID=" + Program.nOfficeID + " and cFormType='" + "taskFormF" + "' ");
                        // GrdType is stored as cFormType, which makes it the 'taskFormF' value
                        // that GetData1, Import and the Part 1 totals filter on. Columns 3 and 4
                        // are lookup results and are not stored.
                        InGn.Execute("insert into tblformfh (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,cCertNo,nDealerID,cIssueDate,cDate,nCommID,nQty,nGoodsValue,cExpoName,cAirlineName,cConsNo,cConDate,nQtySold,nAmtSold,nQtyRemain,nAmtCheque,nAmtCash,nAmtBalance) values ( '" + SqlText(nRecId) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + GrdType + "','" + SqlText(dataGridView1.Rows[iRow].Cells[1].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[2].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[5].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[6].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[7].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[8].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[9].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[10].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[11].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[12].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[13].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[14].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[15].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[16].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[17].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[18].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[19].Value) + "')");
                        dataGridView1.Rows[iRow].Cells[21].Value = "0";
                    }
                }
            }
            else if (GrdType == "taskFormH")
            {
                // Form H uses column 15 as flag and column 16 as id, with the same required dealer
                // and commodity columns as Form F.
                for (int iRow = 0; iRow < dataGridView1.Rows.Count; iRow++)
                {
                    if (dataGridView1[15, iRow].Value + "" == "1" && dataGridView1[2, iRow].Value + "" != "" && dataGridView1[7, iRow].Value + "" != "")
                    {
                        if (dataGridView1[16, iRow].Value + "" == "")
                            dataGridView1[16, iRow].Value = InGn.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblformfh  where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID);
                        nRecId = dataGridView1[16, iRow].Value + "";
                        // Restricted to cFormType 'taskFormH' so a Form F record with the same id
                        // survives.
                        InGn.Execute("Delete From tblformfh where nREcID='" + SqlText(dataGridView1[16, iRow].Value) + "' and  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " and cFormType='"+ "taskFormH"+"'");
                        // Stores the Form H columns only; the sale and payment fields of tblformfh
                        // that Form F fills are not set by this insert.
                        InGn.Execute("insert into tblformfh (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,cCertNo,nDealerID,cIssueDate,cDate,nCommID,nQty,nGoodsValue,cExpoName,cAirlineName,cConsNo,cConDate) values ( '" + SqlText(nRecId) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + GrdType + "','" + SqlText(dataGridView1.Rows[iRow].Cells[1].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[2].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[5].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[6].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[7].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[8].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[9].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[10].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[11].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[12].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[13].Value) + "' )");
                        dataGridView1.Rows[iRow].Cells[15].Value = "0";
                    }
                }
            }
            else if (GrdType == "taskFormXXI")
            {
                // Form XXI uses column 11 as flag and column 12 as id, and needs a consignee id in
                // column 2 and a value shown in column 5.
                for (int iRow = 0; iRow < dataGridView1.Rows.Count; iRow++)
                {
                    // Column 5 is tested by FormattedValue, the text the cell displays, while the
                    // flag and column 2 are tested by their raw Value.
                    if (dataGridView1[5, iRow].FormattedValue + "" != "" && dataGridView1[11, iRow].Value + "" == "1" && dataGridView1[2, iRow].Value + "" != "")
                    {
                        // Same next-id rule, over tblformxxi within the return's scope.
                        if (dataGridView1[12, iRow].Value + "" == "")
                            dataGridView1[12, iRow].Value = InGn.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblformxxi where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID);
                        nRecId = dataGridView1[12, iRow].Value + "";
                        // Prefixing "0" turns an empty cell into "0", so the delete matches no row
                        // instead of failing to parse. For example "12" becomes "012", which
                        // parses as 12. The value is parsed as a 64-bit integer, so large ids
                        // are accepted.
                        InGn.Execute("Delete From tblformxxi where  nREcID=" + Convert.ToInt64("0" + dataGridView1[12, iRow].Value) + " and  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " ");
                        // Column 2 is stored as cConID and column 5 as cCommID; GetData1 joins
                        // cConID to the customer table to show the address and TIN again.
                        InGn.Execute("insert into tblformxxi (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormNo,cConID,cCommID,cBillNo,cDate,cQty,cAmount) values ( '" + SqlText(nRecId) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(dataGridView1.Rows[iRow].Cells[1].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[2].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[5].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[6].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[7].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[8].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[9].Value) + "')");
                        dataGridView1.Rows[iRow].Cells[11].Value = "0";
                    }
                }
            }
            else if (GrdType == "taskFormXXXVIII")
            {
                // Form XXXVIII uses column 16 as flag and column 17 as id, with the same column 2
                // and column 5 requirement as Form XXI.
                for (int iRow = 0; iRow < dataGridView1.Rows.Count; iRow++)
                {
                    if (dataGridView1[5, iRow].FormattedValue + "" != "" && dataGridView1[16, iRow].Value + "" == "1" && dataGridView1[2, iRow].Value + "" != "")
                    {
                        if (dataGridView1[17, iRow].Value + "" == "")
                            dataGridView1[17, iRow].Value = InGn.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblFormXXXVIII where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID);
                        nRecId = dataGridView1[17, iRow].Value + "";
                        // The same 64-bit parsing applies as for Form XXI.
                        InGn.Execute("Delete From tblformxxxviii where nREcID=" + Convert.ToInt64("0" + dataGridView1[17, iRow].Value) + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " ");
                        // Columns 11 and 13 are differences worked out in the grid and are not
                        // stored; GetData1 and CellEndEdit recompute them. Column 12 is stored as
                        // cReason and column 14 as cReason1.
                        InGn.Execute("insert into tblformxxxviii (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cDecFormNo,cConID,nCommID,cInvoiceDate,nQty,nQtyPerInvoice,nAmt,nAmtTaxSale,cReason,cReason1) values ( '" + SqlText(nRecId) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(dataGridView1.Rows[iRow].Cells[1].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[2].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[5].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[6].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[7].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[8].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[9].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[10].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[12].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[14].Value) + "')");
                        dataGridView1.Rows[iRow].Cells[16].Value = "0";
                    }
                }
            }
            // Save ends edit mode: Exit gets its normal caption back and the task pane works
            // again, as Cancel does in cmdExit_Click, but without reloading the grid.
            cmdExit.Text = "E&xit";
            smartExplorerTaskPane.Enabled = true;

        }
        /// <summary>
        /// Fills the grid from the database for the schedule in GrdType. Part 1 and Part 2 keep the
        /// rows the layout supplied and fill only the rows whose id has a stored record; every
        /// other schedule clears the grid and adds one row per stored record in nRecID order. No
        /// flag column is written here, so freshly loaded rows are not picked up by Save.
        /// </summary>
        private void GetData1()
        {
            DbConnection InGn = new DbConnection();
            DataTable dtbl = new DataTable();
            if (GrdType == "taskPart1")
            {
                // Part 1 rows are matched one by one to stored records through the id in column 0;
                // the last row is skipped, as in Save.
                for (int iRow = 0; iRow < dataGridView1.Rows.Count - 1; iRow++)
                {
                    // One query per grid row, narrowed by scope, row id and cFormType; only the
                    // first returned record is used.
                    dtbl = InGn.Execute("Select * From tblformissued  where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "'  and nReturnID = '" + Program.nReturnID + "' and  nRecID = '" + SqlText(dataGridView1.Rows[iRow].Cells[0].Value) + "' and cFormType = '" + GrdType + "' and nOfficeID = " + Program.nOfficeID + " order by nRecID", "DATA");
                    // A row without a stored record keeps whatever the layout put in it.
                    if (dtbl.Rows.Count > 0)
                    {

                        dataGridView1.Rows[iRow].Cells[1].Value = dtbl.Rows[0]["cFormName"].ToString();
                        dataGridView1.Rows[iRow].Cells[2].Value = dtbl.Rows[0]["nOpBalance"].ToString();
                        dataGridView1.Rows[iRow].Cells[3].Value = dtbl.Rows[0]["nRecevied"].ToString();
                        dataGridView1.Rows[iRow].Cells[4].Value = dtbl.Rows[0]["nUsed"].ToString();
                        dataGridView1.Rows[iRow].Cells[5].Value = dtbl.Rows[0]["nUsedAmt"].ToString();
                        dataGridView1.Rows[iRow].Cells[6].Value = dtbl.Rows[0]["nLostDestroy"].ToString();
                        dataGridView1.Rows[iRow].Cells[7].Value = dtbl.Rows[0]["nSurrended"].ToString();
                        dataGridView1.Rows[iRow].Cells[8].Value = Convert.ToDouble(dataGridView1.Rows[iRow].Cells[2].Value) + Convert.ToDouble(dataGridView1.Rows[iRow].Cells[3].Value) - (Convert.ToDouble(dataGridView1.Rows[iRow].Cells[4].Value) + Convert.ToDouble(dataGridView1.Rows[iRow].Cells[6].Value) + Convert.ToDouble(dataGridView1.Rows[iRow].Cells[7].Value));

                    }
                }
            }
            else if (GrdType == "taskPart2")
            {
                // Part 2 fills rows 1 up to the second-to-last, each matched by cRecID in column
                // 4; only the declaration count and covered amount come from the database.
                for (int iRow = 1; iRow < dataGridView1.Rows.Count - 1; iRow++)
                {
                    dtbl = InGn.Execute("Select * From tblformissuedcov  where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and cRecID='" + SqlText(dataGridView1.Rows[iRow].Cells[4].Value) + "' and cFormType = '" + GrdType + "' and nOfficeID = " + Program.nOfficeID + " order by cRecID", "DATA");
                    if (dtbl.Rows.Count > 0)
                    {

                        dataGridView1.Rows[iRow].Cells[2].Value = dtbl.Rows[0]["nDecNo"].ToString();
                        dataGridView1.Rows[iRow].Cells[3].Value = dtbl.Rows[0]["nCovAmt"].ToString();
                    }
                }
            }
            else if (GrdType == "taskFormc")
            {
                // The list-style schedules are rebuilt from scratch; clearing first keeps rows of
                // the previously shown schedule and of deleted records from lingering.
                dataGridView1.Rows.Clear();
                // The left join keeps a Form C record even when its dealer id has no customer row,
                // in which case its address and TIN carry no customer data. concat_ws joins the
                // address parts with ", " and leaves out NULL parts.
                dtbl = InGn.Execute("select Fc.nRecID as nRecID,Fc.cDecNo,Fc.nDealerID as nCustId,Cu.cName as cName,concat_ws(', ',Cu.cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState) CAdd,Cu.cTIN as cTIN,Fc.nCommID as nCommID,cInvoiceno,cDate,nQty,nTaxAmt,cDecFormNo from tblformc Fc left join tblcustomer Cu on nDealerID=Cu.nRecID where Fc.nCodeNo=" + Program.nCodeNo + " and  Fc.nFinYear  ='" + Program.cFinYear + "' and Fc.nPeriod = " + Program.nPeriod + " and Fc.nReturnID =" + Program.nReturnID + " and Fc.nOfficeID=" + Program.nOfficeID + " order By Fc.nRecid ", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dtbl.Rows.Count; iRow++)
                    {
                        // Rows are added one per record in result order, so grid row iRow stays
                        // paired with result row iRow, and column 0 gets a 1-based serial number.
                        dataGridView1.Rows.Add(1);
                        dataGridView1.Rows[iRow].Cells[0].Value = iRow + 1;
                        dataGridView1.Rows[iRow].Cells[1].Value = dtbl.Rows[iRow]["cDecNo"].ToString();
                        // Dealer id, address and TIN are stored as the raw database objects, not
                        // converted to strings, so a missing customer leaves DBNull in these
                        // cells.
                        dataGridView1.Rows[iRow].Cells[2].Value = dtbl.Rows[iRow]["nCustId"];
                        dataGridView1.Rows[iRow].Cells[3].Value = dtbl.Rows[iRow]["CAdd"];
                        dataGridView1.Rows[iRow].Cells[4].Value = dtbl.Rows[iRow]["cTIN"];
                        dataGridView1.Rows[iRow].Cells[5].Value = dtbl.Rows[iRow]["nCommID"];
                        dataGridView1.Rows[iRow].Cells[6].Value = dtbl.Rows[iRow]["cInvoiceNo"].ToString();
                        dataGridView1.Rows[iRow].Cells[7].Value = dtbl.Rows[iRow]["cDate"].ToString();
                        dataGridView1.Rows[iRow].Cells[8].Value = dtbl.Rows[iRow]["nQty"].ToString();
                        dataGridView1.Rows[iRow].Cells[9].Value = dtbl.Rows[iRow]["nTaxAmt"].ToString();
                        dataGridView1.Rows[iRow].Cells[10].Value = dtbl.Rows[iRow]["cDecFormNo"].ToString();
                        // The id goes to column 13, where Save and the delete click read it; a
                        // loaded row is therefore replaced, not duplicated, when saved.
                        dataGridView1.Rows[iRow].Cells[13].Value = dtbl.Rows[iRow]["nRecID"].ToString();

                    }
                }
            }
            else if (GrdType == "taskFormEIEII")
            {
                dataGridView1.Rows.Clear();
                // Same pattern as Form C over tblforme: the stored cFormType returns to column 1,
                // the dealer id to column 3 and the id to column 18.
                dtbl = InGn.Execute("select Fe.nRecID as nRecID,Fe.cFormType,Fe.cCertNo,Fe.nDealerID as nCustId,Cu.cName as cName,concat_ws(', ',Cu.cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState) CAdd,Cu.cTIN as cTIN,Fe.cPlaceFrom as cPlaceFrom,Fe.cPlaceTo as cPlaceTo,Fe.cInvoiceNo,Fe.cDate,Fe.nCommID as nCommID,nQty,nGoodsValue,cGRError,cFormCDealer,Fe.cFormCState as `cFormCState` from tblforme Fe left join tblcustomer Cu on nDealerID=Cu.nRecID where Fe.nCodeNo=" + Program.nCodeNo + " and  Fe.nFinYear  ='" + Program.cFinYear + "' and Fe.nPeriod = " + Program.nPeriod + " and Fe.nReturnID =" + Program.nReturnID + " and Fe.nOfficeID=" + Program.nOfficeID + " order By Fe.nRecid ", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dtbl.Rows.Count; iRow++)
                    {
                        dataGridView1.Rows.Add(1);
                        dataGridView1.Rows[iRow].Cells[0].Value = iRow + 1;
                        dataGridView1.Rows[iRow].Cells[1].Value = dtbl.Rows[iRow]["cFormType"].ToString();
                        dataGridView1.Rows[iRow].Cells[2].Value = dtbl.Rows[iRow]["cCertNo"];
                        dataGridView1.Rows[iRow].Cells[3].Value = dtbl.Rows[iRow]["nCustId"];
                        dataGridView1.Rows[iRow].Cells[4].Value = dtbl.Rows[iRow]["CAdd"];
                        dataGridView1.Rows[iRow].Cells[5].Value = dtbl.Rows[iRow]["cTIN"];
                        dataGridView1.Rows[iRow].Cells[6].Value = dtbl.Rows[iRow]["cPlaceFrom"].ToString();
                        dataGridView1.Rows[iRow].Cells[7].Value = dtbl.Rows[iRow]["cPlaceTo"].ToString();
                        dataGridView1.Rows[iRow].Cells[8].Value = dtbl.Rows[iRow]["cInvoiceNo"].ToString();
                        dataGridView1.Rows[iRow].Cells[9].Value = dtbl.Rows[iRow]["cDate"].ToString();
                        dataGridView1.Rows[iRow].Cells[10].Value = dtbl.Rows[iRow]["nCommID"];
                        dataGridView1.Rows[iRow].Cells[11].Value = dtbl.Rows[iRow]["nQty"].ToString();
                        dataGridView1.Rows[iRow].Cells[12].Value = dtbl.Rows[iRow]["nGoodsValue"];
                        dataGridView1.Rows[iRow].Cells[13].Value = dtbl.Rows[iRow]["cGRError"].ToString();
                        dataGridView1.Rows[iRow].Cells[14].Value = dtbl.Rows[iRow]["cFormCDealer"].ToString();
                        dataGridView1.Rows[iRow].Cells[15].Value = dtbl.Rows[iRow]["cFormCState"].ToString();
                        dataGridView1.Rows[iRow].Cells[18].Value = dtbl.Rows[iRow]["nRecID"].ToString();
                    }
                }
            }
            else if (GrdType == "taskFormF")
            {
                dataGridView1.Rows.Clear();
                // Only records with cFormType 'taskFormF' are loaded from the table that Form F
                // shares with Form H.
                dtbl = InGn.Execute("Select Fh.nRecID as `nRecID`, Fh.cCertNo  as `cCertNo`,Fh.nDealerID as nCustId,Cu.cName as cName,concat_ws(', ',Cu.cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState) CAdd,Cu.cTIN as cTIN,Fh.cIssueDate,cDate,Fh.nCommID as nCommID ,nQty,nGoodsValue,cExpoName,cAirlineName,cConsNo,cConDate,nQtySold,nAmtSold,nQtyRemain,nAmtCheque,nAmtCash, nAmtBalance from tblformfh Fh left join tblcustomer Cu on nDealerID=Cu.nRecID where Fh.nCodeNo=" + Program.nCodeNo + " and  Fh.nFinYear  ='" + Program.cFinYear + "' and Fh.nPeriod = " + Program.nPeriod + " and Fh.nReturnID =" + Program.nReturnID + " and cFormType='taskFormF' and Fh.nOfficeID= " + Program.nOfficeID + " order By Fh.nRecid  ", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dtbl.Rows.Count; iRow++)
                    {
                        dataGridView1.Rows.Add(1);
                        dataGridView1.Rows[iRow].Cells[0].Value = iRow + 1;
                        dataGridView1.Rows[iRow].Cells[1].Value = dtbl.Rows[iRow]["cCertNo"];
                        dataGridView1.Rows[iRow].Cells[2].Value = dtbl.Rows[iRow]["nCustId"];
                        dataGridView1.Rows[iRow].Cells[3].Value = dtbl.Rows[iRow]["CAdd"];
                        dataGridView1.Rows[iRow].Cells[4].Value = dtbl.Rows[iRow]["cTIN"];
                        dataGridView1.Rows[iRow].Cells[5].Value = dtbl.Rows[iRow]["cIssueDate"].ToString();
                        dataGridView1.Rows[iRow].Cells[6].Value = dtbl.Rows[iRow]["cDate"].ToString();
                        dataGridView1.Rows[iRow].Cells[7].Value = dtbl.Rows[iRow]["nCommID"];
                        dataGridView1.Rows[iRow].Cells[8].Value = dtbl.Rows[iRow]["nQty"].ToString();
                        dataGridView1.Rows[iRow].Cells[9].Value = dtbl.Rows[iRow]["nGoodsValue"].ToString();
                        dataGridView1.Rows[iRow].Cells[10].Value = dtbl.Rows[iRow]["cExpoName"].ToString();
                        dataGridView1.Rows[iRow].Cells[11].Value = dtbl.Rows[iRow]["cAirlineName"].ToString();
                        dataGridView1.Rows[iRow].Cells[12].Value = dtbl.Rows[iRow]["cConsNo"].ToString();
                        dataGridView1.Rows[iRow].Cells[13].Value = dtbl.Rows[iRow]["cConDate"].ToString();
                        dataGridView1.Rows[iRow].Cells[14].Value = dtbl.Rows[iRow]["nQtySold"].ToString();
                        dataGridView1.Rows[iRow].Cells[15].Value = dtbl.Rows[iRow]["nAmtSold"].ToString();
                        dataGridView1.Rows[iRow].Cells[16].Value = dtbl.Rows[iRow]["nQtyRemain"].ToString();
                        dataGridView1.Rows[iRow].Cells[17].Value = dtbl.Rows[iRow]["nAmtCheque"].ToString();
                        dataGridView1.Rows[iRow].Cells[18].Value = dtbl.Rows[iRow]["nAmtCash"].ToString();
                        dataGridView1.Rows[iRow].Cells[19].Value = dtbl.Rows[iRow]["nAmtBalance"].ToString();
                        // Column 22 receives the id; column 20 is the delete column handled by
                        // CellClick and column 21 the changed flag, so neither is filled here.
                        dataGridView1.Rows[iRow].Cells[22].Value = dtbl.Rows[iRow]["nRecID"].ToString();
                    }
                }

            }
            else if (GrdType == "taskFormH")
            {
                dataGridView1.Rows.Clear();
                // Same shared table filtered to 'taskFormH'; the Form F sale and payment columns
                // are not selected at all.
                dtbl = InGn.Execute("Select Fh.nRecID as `nRecID`, Fh.cCertNo  as `cCertNo`,Fh.nDealerID as nCustId,Cu.cName as cName,concat_ws(', ',Cu.cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState) CAdd,Cu.cTIN as cTIN,Fh.cIssueDate,cDate,Fh.nCommID as nCommID ,nQty,nGoodsValue,cExpoName,cAirlineName,cConsNo,cConDate from tblformfh Fh left join tblcustomer Cu on nDealerID=Cu.nRecID where Fh.nCodeNo=" + Program.nCodeNo + " and  Fh.nFinYear  ='" + Program.cFinYear + "' and Fh.nPeriod = " + Program.nPeriod + " and Fh.nReturnID =" + Program.nReturnID + " and Fh.nOfficeID= " + Program.nOfficeID + " and cFormType='taskFormH'  order By Fh.nRecid  ", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dtbl.Rows.Count; iRow++)
                    {
                        dataGridView1.Rows.Add(1);
                        dataGridView1.Rows[iRow].Cells[0].Value = iRow + 1;
                        dataGridView1.Rows[iRow].Cells[1].Value = dtbl.Rows[iRow]["cCertNo"].ToString();
                        dataGridView1.Rows[iRow].Cells[2].Value = dtbl.Rows[iRow]["nCustId"];
                        dataGridView1.Rows[iRow].Cells[3].Value = dtbl.Rows[iRow]["CAdd"];
                        dataGridView1.Rows[iRow].Cells[4].Value = dtbl.Rows[iRow]["cTIN"];
                        dataGridView1.Rows[iRow].Cells[5].Value = dtbl.Rows[iRow]["cIssueDate"].ToString();
                        dataGridView1.Rows[iRow].Cells[6].Value = dtbl.Rows[iRow]["cDate"].ToString();
                        dataGridView1.Rows[iRow].Cells[7].Value = dtbl.Rows[iRow]["nCommID"];
                        dataGridView1.Rows[iRow].Cells[8].Value = dtbl.Rows[iRow]["nQty"].ToString();
                        dataGridView1.Rows[iRow].Cells[9].Value = dtbl.Rows[iRow]["nGoodsValue"].ToString();
                        dataGridView1.Rows[iRow].Cells[10].Value = dtbl.Rows[iRow]["cExpoName"].ToString();
                        dataGridView1.Rows[iRow].Cells[11].Value = dtbl.Rows[iRow]["cAirlineName"].ToString();
                        dataGridView1.Rows[iRow].Cells[12].Value = dtbl.Rows[iRow]["cConsNo"].ToString();
                        dataGridView1.Rows[iRow].Cells[13].Value = dtbl.Rows[iRow]["cConDate"].ToString();
                        // Column 16 receives the id; columns 14 and 15 are the delete column and
                        // the changed flag.
                        dataGridView1.Rows[iRow].Cells[16].Value = dtbl.Rows[iRow]["nRecID"].ToString();
                    }
                }
            }
            else if (GrdType == "taskFormXXI")
            {
               dataGridView1.Rows.Clear();
               // Form XXI records join the customer table on cConID, the consignee id shown in
               // column 2.
               dtbl = InGn.Execute("Select Fx.nRecID as `nRecID`, Fx.cFormNo  as `cFormNo`,Fx.cConID as cConID,Cu.cName as cName,concat_ws(', ',Cu.cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState) CAdd,Cu.cTIN as cTIN,Fx.cCommID as cCommID,cBillNo,cDate,cQty,cAmount from tblformxxi Fx left join tblcustomer Cu on cConID=Cu.nRecID where Fx.nCodeNo=" + Program.nCodeNo + " and  Fx.nFinYear  ='" + Program.cFinYear + "' and Fx.nPeriod = " + Program.nPeriod + " and Fx.nReturnID =" + Program.nReturnID + " and Fx.nOfficeID= " + Program.nOfficeID + " order By Fx.nRecid  ", "DATA");
               if (dtbl.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dtbl.Rows.Count; iRow++)
                    {
                        dataGridView1.Rows.Add(1);
                        dataGridView1.Rows[iRow].Cells[0].Value = iRow + 1;
                        dataGridView1.Rows[iRow].Cells[1].Value = dtbl.Rows[iRow]["cFormNo"];
                        dataGridView1.Rows[iRow].Cells[2].Value = dtbl.Rows[iRow]["cConID"];
                        dataGridView1.Rows[iRow].Cells[3].Value = dtbl.Rows[iRow]["CAdd"];
                        dataGridView1.Rows[iRow].Cells[4].Value = dtbl.Rows[iRow]["cTIN"];
                        dataGridView1.Rows[iRow].Cells[5].Value = dtbl.Rows[iRow]["cCommID"];
                        dataGridView1.Rows[iRow].Cells[6].Value = dtbl.Rows[iRow]["cBillNo"].ToString();
                        dataGridView1.Rows[iRow].Cells[7].Value = dtbl.Rows[iRow]["cDate"].ToString();
                        dataGridView1.Rows[iRow].Cells[8].Value = dtbl.Rows[iRow]["cQty"].ToString();
                        dataGridView1.Rows[iRow].Cells[9].Value = dtbl.Rows[iRow]["cAmount"].ToString();
                        // The id is placed as the raw database value; Save reads it back with + ""
                        // and the delete click parses it with Convert.ToInt64.
                        dataGridView1.Rows[iRow].Cells[12].Value = dtbl.Rows[iRow]["nRecID"];

                    }
                }
            }
            else if (GrdType == "taskFormXXXVIII")
            {
                dataGridView1.Rows.Clear();
                // Loads the stored quantities and amounts of Form XXXVIII; the two difference
                // columns are worked out afterwards inside the loop.
                dtbl = InGn.Execute("Select Fxx.nRecID as `nRecID`, Fxx.cDecFormNo  as `cDecFormNo`,Fxx.cConID as cConID,Cu.cName as cName,concat_ws(', ',Cu.cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState) CAdd,Cu.cTIN as cTIN,Fxx.nCommID as nCommID,cInvoiceDate,nQty,nQtyPerInvoice,nAmt,nAmtTaxSale,cReason,cReason1 from tblformxxxviii Fxx left join tblcustomer Cu on cConID=Cu.nRecID where Fxx.nCodeNo = '" + Program.nCodeNo + "' and Fxx.nFinYear ='" + Program.cFinYear + "' and Fxx.nPeriod = '" + Program.nPeriod + "' and Fxx.nReturnID = '" + Program.nReturnID + "' and Fxx.nOfficeID= " + Program.nOfficeID + " order By Fxx.nRecid ", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dtbl.Rows.Count; iRow++)
                    {
                        dataGridView1.Rows.Add(1);
                        dataGridView1.Rows[iRow].Cells[0].Value = iRow + 1;
                        dataGridView1.Rows[iRow].Cells[1].Value = dtbl.Rows[iRow]["cDecFormNo"];
                        dataGridView1.Rows[iRow].Cells[2].Value = dtbl.Rows[iRow]["cConID"];
                        dataGridView1.Rows[iRow].Cells[3].Value = dtbl.Rows[iRow]["CAdd"];
                        dataGridView1.Rows[iRow].Cells[4].Value = dtbl.Rows[iRow]["cTIN"];
                        dataGridView1.Rows[iRow].Cells[5].Value = dtbl.Rows[iRow]["nCommID"];
                        dataGridView1.Rows[iRow].Cells[6].Value = dtbl.Rows[iRow]["cInvoiceDate"].ToString();
                        dataGridView1.Rows[iRow].Cells[7].Value = dtbl.Rows[iRow]["nQty"].ToString();
                        dataGridView1.Rows[iRow].Cells[8].Value = dtbl.Rows[iRow]["nQtyPerInvoice"].ToString();
                        dataGridView1.Rows[iRow].Cells[9].Value = dtbl.Rows[iRow]["nAmt"].ToString();
                        dataGridView1.Rows[iRow].Cells[10].Value = dtbl.Rows[iRow]["nAmtTaxSale"].ToString();
                        dataGridView1.Rows[iRow].Cells[12].Value = dtbl.Rows[iRow]["cReason"].ToString();
                        dataGridView1.Rows[iRow].Cells[14].Value = dtbl.Rows[iRow]["cReason1"].ToString();
                        // Column 17 receives the id; column 15 is the delete column and column 16
                        // the changed flag.
                        dataGridView1.Rows[iRow].Cells[17].Value = dtbl.Rows[iRow]["nRecID"];
                        dataGridView1.Rows[iRow].Cells[11].Value = Convert.ToDouble(dataGridView1.Rows[iRow].Cells[9].Value) - Convert.ToDouble(dataGridView1.Rows[iRow].Cells[10].Value);
                        dataGridView1.Rows[iRow].Cells[13].Value = Convert.ToDouble(dataGridView1.Rows[iRow].Cells[7].Value) - Convert.ToDouble(dataGridView1.Rows[iRow].Cells[8].Value);
                    }
                }
            }
        }
        /// <summary>
        /// Attaches the numeric key filter to the text box that edits the current cell, only for
        /// the columns listed for each schedule; every other column accepts any key. The BaseType
        /// test picks editing controls derived directly from TextBox, which is what a DataGridView
        /// text cell uses.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txtBox = e.Control as TextBox;
                // The grid reuses one editing control across cells, so the handler is removed
                // first; otherwise a control moved from a filtered column to an unfiltered one
                // would keep filtering, and entering a filtered cell twice would attach the filter
                // twice. Removing a handler that is not attached does nothing.
                txtBox.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (GrdType == "taskPart1")
                {
                    // Part 1 filters every text column except column 5.
                    if (!(dataGridView1.CurrentCell.ColumnIndex == 5))
                    {
                        txtBox.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if (GrdType == "taskPart2")
                {
                    // Part 2 filters only column 2, the value saved as nDecNo.
                    if (dataGridView1.CurrentCell.ColumnIndex == 2)
                    {
                        txtBox.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if (GrdType == "taskFormc")
                {
                    // Form C filters only column 10, the value saved as cDecFormNo.
                    if (dataGridView1.CurrentCell.ColumnIndex == 10)
                    {
                        txtBox.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if (GrdType == "taskFormEIEII")
                {
                    // Form EI/EII filters only column 8.
                    if (dataGridView1.CurrentCell.ColumnIndex == 8)
                    {
                        txtBox.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if (GrdType == "taskFormF")
                {
                    // Form F filters the amount columns 15, 17, 18 and 19, saved as nAmtSold,
                    // nAmtCheque, nAmtCash and nAmtBalance.
                    if (dataGridView1.CurrentCell.ColumnIndex == 15 || dataGridView1.CurrentCell.ColumnIndex == 17 || dataGridView1.CurrentCell.ColumnIndex == 18 || dataGridView1.CurrentCell.ColumnIndex == 19)
                    {
                        txtBox.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if (GrdType == "taskFormH")
                {
                    // Form H filters only column 5.
                    if (dataGridView1.CurrentCell.ColumnIndex == 5)
                    {
                        txtBox.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if (GrdType == "taskFormXXXVIII")
                {
                }

            }
        }
        /// <summary>
        /// Runs for each key typed into a filtered cell. It reads the cell's text as edited so far,
        /// caps it at 14 characters and lets through only digits, '.' and backspace.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Once the edited text reaches 14 characters every key except backspace (code 8) is
            // swallowed, so a 14-digit entry can only be shortened, never lengthened.
            if (dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells[dataGridView1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
            {
                e.Handled = true;
                return;
            }
            if ((GrdType == " " || GrdType == "SalesTaxable82" || GrdType == "TaxPayableSchedule1" || GrdType == "TaxPayableSchedule2" || GrdType == "TaxRatewiseBreakupSch2" || GrdType == "TaxPayableSchedule3" || GrdType == "TaxPayableOthers" || GrdType == "TaxPayableEligibleSale" || GrdType == "CQBa6" || GrdType == "CQBa7" || GrdType == "CQBa8" || GrdType == "CQBb6" || GrdType == "CQBb7" || GrdType == "CQBb8" || GrdType == "SalesTaxable81" || GrdType == "SalesTaxable82" || GrdType == "Annex1Sch1" || GrdType == "Annex1Sch2" || GrdType == "Annex1Sch3" || GrdType == "Annex1Sch4" || GrdType == "Annex1Sch5" || GrdType == "Annex2Sch1" || GrdType == "Annex2Sch2" || GrdType == "Annex2Sch3" || GrdType == "Annex2Sch4" || GrdType == "Annex2Sch5" || GrdType == "Annex3Sch1" || GrdType == "Annex3Sch2" || GrdType == "Annex3Sch3" || GrdType == "Annex3Sch4" || GrdType == "Annex3Sch5" || GrdType == "Annex4Sch1" || GrdType == "Annex4Sch2" || GrdType == "Annex4Sch3" || GrdType == "Annex4Sch4" || GrdType == "Annex4Sch5" || GrdType == "Annex5Sch1" || GrdType == "Annex5Sch2" || GrdType == "Annex5Sch3" || GrdType == "Annex5Sch4" || GrdType == "Annex5Sch5") && dataGridView1.CurrentCell.ColumnIndex == 1)
            {
                // Key codes 48 to 57 are the characters '0' to '9'; any other key that is neither
                // backspace nor '.' brings up the message and is dropped by setting Handled.
                if ((e.KeyChar<48 || e.KeyChar>57) && (e.KeyChar != 8 && e.KeyChar !='.'))
                {
                    MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Handled = true;
                }
                else
                    e.Handled = false;
            }
            else 
            {
                // Applies the same admission rule: digits, '.' and backspace pass, any other key
                // is refused with the same message.
                if ((e.KeyChar < 48 || e.KeyChar > 57) && (e.KeyChar != 8 && e.KeyChar != '.'))
                {
                    MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Handled = true;
                }
                else
                    e.Handled = false;
            }
        }
        /// <summary>
        /// Each list-style schedule has one column that acts as a delete button. A click there on a
        /// data row, after a Yes answer, deletes the stored record at once and removes the grid
        /// row, without waiting for Save and without calling Program.CheckLock(). Part 1 and Part 2
        /// have no delete column.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection InGn = new DbConnection();
            if (GrdType == "taskFormc")
            {
                // The click must be on column 11, not on the header row (index -1) and not on the
                // grid's last row.
                if (e.ColumnIndex == 11 && dataGridView1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {

                    // The DialogResult is compared as text; DialogResult.Yes prints as "Yes", so a
                    // No answer leaves both the record and the row.
                    if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) + "" == "Yes")
                    {
                        // Deletes by the id in column 13 within the return's scope, the same id
                        // Save writes.
                        InGn.Execute("Delete From tblformc where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " and nRecID=" + ClsCommon.val(dataGridView1[13, e.RowIndex].Value+""));
                        dataGridView1.Rows.RemoveAt(e.RowIndex);
                        // After the removal the serial numbers are redone through SetReIndex on
                        // column 0, the column GetData1 numbers from 1.
                        ClsCommon.SetReIndex(dataGridView1, 0);
                    }
                }
            }
            if (GrdType == "taskFormEIEII")
            {
                // Form EI/EII: delete column 16, with the record id read from column 18.
                if (e.ColumnIndex == 16 && dataGridView1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {

                    if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) + "" == "Yes")
                    {
                        InGn.Execute("Delete From tblforme where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " and nRecID=" + ClsCommon.val(dataGridView1[18, e.RowIndex].Value + ""));
                        dataGridView1.Rows.RemoveAt(e.RowIndex);
                        ClsCommon.SetReIndex(dataGridView1, 0);
                    }
                }
            }
            if (GrdType == "taskFormF")
            {
                // Form F: delete column 20, id in column 22; the cFormType condition keeps the
                // delete from reaching a Form H record.
                if (e.ColumnIndex == 20 && dataGridView1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {

                    if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) + "" == "Yes")
                    {
                        InGn.Execute("Delete From tblformfh where  nREcID=" + Convert.ToInt64("0" + dataGridView1[22, e.RowIndex].Value) + " and  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID=" + Program.nOfficeID + " and cFormType='" + "taskFormF" + "' ");
                        dataGridView1.Rows.RemoveAt(e.RowIndex);
                        ClsCommon.SetReIndex(dataGridView1, 0);
                    }
                }
            }
            if (GrdType == "taskFormH")
            {
                // Form H: delete column 14, id in column 16.
                if (e.ColumnIndex == 14 && dataGridView1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {

                    if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) + "" == "Yes")
                    {
                        // The id is parsed as a 64-bit integer.
                        InGn.Execute("Delete From tblformfh where nREcID=" + Convert.ToInt64("0" + dataGridView1[16, e.RowIndex].Value) + " and  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " and cFormType='"+ "taskFormH"+"'");
                        dataGridView1.Rows.RemoveAt(e.RowIndex);
                        ClsCommon.SetReIndex(dataGridView1, 0);
                    }
                }
            }
            if (GrdType == "taskFormXXI")
            {
                // Form XXI: delete column 10, id in column 12.
                if (e.ColumnIndex == 10 && dataGridView1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {

                    if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) + "" == "Yes")
                    {
                        // The id is parsed as a 64-bit integer.
                        InGn.Execute("Delete From tblformxxi where  nREcID=" + Convert.ToInt64("0" + dataGridView1[12, e.RowIndex].Value) + " and  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " ");
                        dataGridView1.Rows.RemoveAt(e.RowIndex);
                        ClsCommon.SetReIndex(dataGridView1, 0);
                    }
                }
            }
            if (GrdType == "taskFormXXXVIII")
            {
                // Form XXXVIII: delete column 15, id in column 17.
                if (e.ColumnIndex == 15 && dataGridView1.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {

                    if (MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) + "" == "Yes")
                    {
                        // The id is parsed as a 64-bit integer.
                        InGn.Execute("Delete From tblformxxxviii where nREcID=" + Convert.ToInt64("0" + dataGridView1[17, e.RowIndex].Value) + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " ");
                        dataGridView1.Rows.RemoveAt(e.RowIndex);
                        ClsCommon.SetReIndex(dataGridView1, 0);
                    }
                }
            }
        }
        /// <summary>
        /// Runs after each committed cell edit. It enters edit mode and marks the row in the
        /// schedule's flag column, which is what CmdSave_Click looks for. For the list-style
        /// schedules it also refreshes address and TIN from the customer id, rewrites date cells
        /// through ClsCommon.GetDate and passes the schedule's required columns to
        /// ClsCommon.CheckFields.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataTable dtbl1 = new DataTable();
            DbConnection InGn = new DbConnection();
            // With the pane disabled, task_Click cannot switch schedules until Save or Cancel
            // enables it again.
            smartExplorerTaskPane.Enabled = false;
            // The "&Cancel" caption is the mark cmdExit_Click tests to decide between reloading
            // and closing; '&' sets the access-key letter.
            cmdExit.Text = "&Cancel";
            if (GrdType == "taskPart1")
            {
                // Marks this Part 1 row for the next save.
                dataGridView1.Rows[e.RowIndex].Cells[10].Value = "1";
                // Recomputes the closing balance after every edit with the same formula GetData1
                // uses. Each cell is prefixed with "0", so an empty cell is passed as "0" and "7"
                // as "07". For example opening 10, received 5, used 3, lost 1 and surrendered 0
                // give 11.
                dataGridView1.Rows[e.RowIndex].Cells[8].Value = ClsCommon.val("0" + dataGridView1.Rows[e.RowIndex].Cells[2].Value) + ClsCommon.val("0" + dataGridView1.Rows[e.RowIndex].Cells[3].Value) - (ClsCommon.val("0" + dataGridView1.Rows[e.RowIndex].Cells[4].Value) + ClsCommon.val("0" + dataGridView1.Rows[e.RowIndex].Cells[6].Value) + ClsCommon.val("0" + dataGridView1.Rows[e.RowIndex].Cells[7].Value));
            }
            else if (GrdType == "taskPart2")
            {
                // Part 2 only needs the row marked; it has no derived or looked-up cells.
                dataGridView1.Rows[e.RowIndex].Cells[5].Value = "1";
            }
            else if (GrdType == "taskFormc")
            {
                // Marks this Form C row for the next save.
                dataGridView1.Rows[e.RowIndex].Cells[12].Value = "1";
                // The lookup runs after an edit of any column of the row, not only of column 2, as
                // long as column 2 holds an id.
                if (dataGridView1[2, e.RowIndex].Value + "" != "")
                {
                    // Address and TIN are blanked first, so an id with no matching supplier leaves
                    // them empty instead of showing the previous customer's data.
                    dataGridView1[3, e.RowIndex].Value = "";
                    dataGridView1[4, e.RowIndex].Value = "";
                    // Only customer records with cType 'SUPP' qualify for Form C. The address
                    // joins the city and PIN with '-' and the remaining parts with ", ", and
                    // concat_ws leaves out NULL parts.
                    dtbl1 = InGn.Execute("Select cTin ,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,concat_ws('-',cCity,cPIN),cDistrict,cState)as 'Address' From tblcustomer where nRecID ='" + SqlText(dataGridView1[2, e.RowIndex].Value) + "' and cType='SUPP'", "Data");
                    if (dtbl1.Rows.Count > 0)
                    {
                        dataGridView1[3, e.RowIndex].Value = dtbl1.Rows[0]["Address"].ToString();
                        dataGridView1[4, e.RowIndex].Value = dtbl1.Rows[0]["cTin"].ToString();
                    }
                }
                // Column 7 is the date cell saved as cDate; its text is replaced by what
                // ClsCommon.GetDate returns.
                if (e.ColumnIndex == 7)
                {
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.GetDate(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "");
                }
                // Columns 2 and 5 are the same pair Save requires to be non-empty before it writes
                // a Form C row.
                ClsCommon.CheckFields("2,5", e.RowIndex, dataGridView1);
            }
            else if (GrdType == "taskFormEIEII")
            {
                // Marks this Form EI/EII row for the next save.
                dataGridView1.Rows[e.RowIndex].Cells[17].Value = "1";
                // Form EI/EII keeps the customer id in column 3 and shows address and TIN in
                // columns 4 and 5, one column to the right of the other schedules.
                if (dataGridView1[3, e.RowIndex].Value + "" != "")
                {
                    dataGridView1[4, e.RowIndex].Value = "";
                    dataGridView1[5, e.RowIndex].Value = "";
                    // Either a supplier or a customer record is accepted here.
                    dtbl1 = InGn.Execute("Select cTin ,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,concat_ws('-',cCity,cPIN),cDistrict,cState)as 'Address' From tblcustomer where nRecID ='" + SqlText(dataGridView1[3, e.RowIndex].Value) + "' and (cType ='SUPP' OR cType='CUST')", "Data");
                    if (dtbl1.Rows.Count > 0)
                    {
                        dataGridView1[4, e.RowIndex].Value = dtbl1.Rows[0]["Address"].ToString();
                        dataGridView1[5, e.RowIndex].Value = dtbl1.Rows[0]["cTin"].ToString();
                    }
                }
                // Column 9 is the date cell saved as cDate.
                if (e.ColumnIndex == 9)
                {
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.GetDate(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "");
                }
                // Columns 3 and 10 match Save's required columns for this schedule.
                ClsCommon.CheckFields("3,10", e.RowIndex, dataGridView1);
            }
            else if (GrdType == "taskFormF")
            {
                // Marks this Form F row for the next save.
                dataGridView1.Rows[e.RowIndex].Cells[21].Value = "1";

                // The value column 9 and the amount columns 15, 17, 18 and 19 are rounded to two
                // decimals. Math.Round rounds halves to even by default, so 7.125 becomes 7.12.
                if (dataGridView1.CurrentCell.ColumnIndex == 9 || dataGridView1.CurrentCell.ColumnIndex == 15 || dataGridView1.CurrentCell.ColumnIndex == 17 || dataGridView1.CurrentCell.ColumnIndex == 18 || dataGridView1.CurrentCell.ColumnIndex == 19)
                {
                    dataGridView1[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(dataGridView1[e.ColumnIndex, e.RowIndex].Value + ""), 2);
                }
                if (dataGridView1[2, e.RowIndex].Value + "" != "")
                {
                    dataGridView1[3, e.RowIndex].Value = "";
                    dataGridView1[4, e.RowIndex].Value = "";
                    // Form F dealers must be supplier records ('SUPP').
                    dtbl1 = InGn.Execute("Select cTin ,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,concat_ws('-',cCity,cPIN),cDistrict,cState)as 'Address' From tblcustomer where nRecID ='" + SqlText(dataGridView1[2, e.RowIndex].Value) + "' and cType='SUPP'", "Data");
                    if (dtbl1.Rows.Count > 0)
                    {
                        dataGridView1[3, e.RowIndex].Value = dtbl1.Rows[0]["Address"].ToString();
                        dataGridView1[4, e.RowIndex].Value = dtbl1.Rows[0]["cTin"].ToString();
                    }

                }
                // Columns 5, 6 and 13 are the date cells, saved as cIssueDate, cDate and cConDate.
                if (e.ColumnIndex == 5 || e.ColumnIndex == 6 || e.ColumnIndex == 13)
                {
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.GetDate(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "");
                }

                // Same pair as Save's Form F requirement: dealer in column 2, commodity in column
                // 7.
                ClsCommon.CheckFields("2,7", e.RowIndex, dataGridView1);
            }
            else if (GrdType == "taskFormH")
            {
                // Marks this Form H row for the next save.
                dataGridView1.Rows[e.RowIndex].Cells[15].Value = "1";
                if (dataGridView1[2, e.RowIndex].Value + "" != "")
                {
                    dataGridView1[3, e.RowIndex].Value = "";
                    dataGridView1[4, e.RowIndex].Value = "";
                    // Form H dealers must be supplier records ('SUPP'), as for Form F.
                    dtbl1 = InGn.Execute("Select cTin ,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,concat_ws('-',cCity,cPIN),cDistrict,cState)as 'Address' From tblcustomer where nRecID ='" + SqlText(dataGridView1[2, e.RowIndex].Value) + "' and cType='SUPP'", "Data");
                    if (dtbl1.Rows.Count > 0)
                    {
                        dataGridView1[3, e.RowIndex].Value = dtbl1.Rows[0]["Address"].ToString();
                        dataGridView1[4, e.RowIndex].Value = dtbl1.Rows[0]["cTin"].ToString();
                    }

                }
                // Form H rewrites columns 6 and 13 (cDate and cConDate); column 5, saved as
                // cIssueDate, keeps the text as typed.
                if (e.ColumnIndex == 6 || e.ColumnIndex == 13)
                {
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.GetDate(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "");
                }
                // Same required pair as Form F: columns 2 and 7.
                ClsCommon.CheckFields("2,7", e.RowIndex, dataGridView1);
            }
            else if (GrdType == "taskFormXXI")
            {
                // Marks this Form XXI row for the next save.
                dataGridView1.Rows[e.RowIndex].Cells[11].Value = "1";
                if (dataGridView1[2, e.RowIndex].Value + "" != "")
                {
                    dataGridView1[3, e.RowIndex].Value = "";
                    dataGridView1[4, e.RowIndex].Value = "";
                    // Form XXI looks up customer records ('CUST') rather than suppliers, because
                    // column 2 is the consignee.
                    dtbl1 = InGn.Execute("Select cTin ,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,concat_ws('-',cCity,cPIN),cDistrict,cState)as 'Address' From tblcustomer where nRecID ='" + SqlText(dataGridView1[2, e.RowIndex].Value) + "' and cType='CUST'", "Data");
                    if (dtbl1.Rows.Count > 0)
                    {
                        dataGridView1[3, e.RowIndex].Value = dtbl1.Rows[0]["Address"].ToString();
                        dataGridView1[4, e.RowIndex].Value = dtbl1.Rows[0]["cTin"].ToString();
                    }

                }
                // Column 7 is the date cell saved as cDate.
                if (e.ColumnIndex == 7)
                {
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.GetDate(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "");
                }
                // Columns 2 and 5 match Save's Form XXI requirement.
                ClsCommon.CheckFields("2,5", e.RowIndex, dataGridView1);
            }
            else if (GrdType == "taskFormXXXVIII")
            {
                // Marks this Form XXXVIII row for the next save.
                dataGridView1.Rows[e.RowIndex].Cells[16].Value = "1";
                if (dataGridView1[2, e.RowIndex].Value + "" != "")
                {
                    dataGridView1[3, e.RowIndex].Value = "";
                    dataGridView1[4, e.RowIndex].Value = "";
                    // Form XXXVIII consignees are looked up as supplier records ('SUPP').
                    dtbl1 = InGn.Execute("Select cTin ,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,concat_ws('-',cCity,cPIN),cDistrict,cState)as 'Address' From tblcustomer where nRecID ='" + SqlText(dataGridView1[2, e.RowIndex].Value) + "' and cType='SUPP'", "Data");
                    if (dtbl1.Rows.Count > 0)
                    {
                        dataGridView1[3, e.RowIndex].Value = dtbl1.Rows[0]["Address"].ToString();
                        dataGridView1[4, e.RowIndex].Value = dtbl1.Rows[0]["cTin"].ToString();
                    }

                }
                dataGridView1.Rows[e.RowIndex].Cells[11].Value = ClsCommon.val(dataGridView1.Rows[e.RowIndex].Cells[9].Value + "") - ClsCommon.val(dataGridView1.Rows[e.RowIndex].Cells[10].Value + "");
                dataGridView1.Rows[e.RowIndex].Cells[13].Value = ClsCommon.val(dataGridView1.Rows[e.RowIndex].Cells[7].Value + "") - ClsCommon.val(dataGridView1.Rows[e.RowIndex].Cells[8].Value + "");
                // Columns 2 and 5 match Save's Form XXXVIII requirement.
                ClsCommon.CheckFields("2,5", e.RowIndex, dataGridView1);
            }
        }
        /// <summary>
        /// Renumbers column 0 whenever rows are added to a list-style schedule, which includes each
        /// row GetData1 adds one at a time. Part 1 and Part 2 rows are not renumbered.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (GrdType=="taskFormc" || GrdType == "taskFormEIEII" || GrdType == "taskFormF" || GrdType == "taskFormH" || GrdType == "taskFormXXI" || GrdType == "taskFormXXXVIII")
            {
                ClsCommon.SetReIndex(dataGridView1, 0);
            }

        }
        /// <summary>
        /// One button with two roles, chosen by its caption. As "&amp;Cancel", set by CellEndEdit,
        /// it leaves edit mode and rebuilds the current schedule from the database, dropping every
        /// change not yet saved; deletes made through the delete column are already written and
        /// stay. With any other caption it closes the form.
        /// </summary>
        private void cmdExit_Click(object sender, EventArgs e)
        {
            if (cmdExit.Text == "&Cancel")
            {
                cmdExit.Text = "E&xit";
                smartExplorerTaskPane.Enabled = true;
                // Layout first, then data, in the same order task_Click uses.
                SetGrid();
                GetData1();
            }
            else
                this.Close(); 
        }

        /// <summary>
        /// Replaces the current schedule's stored data with data derived from other tables, after
        /// Program.CheckLock() passes and the user confirms. Part 1 rewrites the used count and
        /// used amount of rows 3 to 7 from the other schedules; the list-style schedules delete all
        /// their records in scope and copy rows from tblintpur or tblinterstatedetails. Every
        /// branch ends with GetData1, so the grid then shows what was stored.
        /// </summary>
        private void CmdImport_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;   

            DbConnection InGn = new DbConnection();  
            DataTable dtbl = new DataTable();
            // nRecId, Cnt and Amt are doubles; concatenated into SQL, a whole value prints without
            // a fraction, for example 12 as "12".
            double nRecId = 0.0;
            double Cnt = 0.0;
            double Amt = 0.0;

            // Only a No answer stops the import; DialogResult.No upper-cased is "NO".
            if (MessageBox.Show("Are you sure do you want overwrite existing Data?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                return;

            if (GrdType == "taskPart1")
            {
                // Walks every row but the last, as Save does, though only rows 3 to 7 are
                // imported.
                for (int iRow = 0; iRow < dataGridView1.Rows.Count - 1; iRow++)
                {
                    // Reset on each row so one row's totals never carry over to the next.
                    Cnt = 0.0;
                    Amt = 0.0;
                    if (iRow >= 3 && iRow <= 7)
                    {
                        if (iRow == 3)
                        {
                            // Row 3 takes the number of distinct declaration numbers and the sum
                            // of nTaxAmt over the Form C records of the scope; IFNULL turns the
                            // sum over no records into 0.
                            Cnt = ClsCommon.val(InGn.ExecuteResult("Select Count(Distinct(cDecNo)) From  tblformc Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + "  ") + "");
                            Amt = ClsCommon.val(InGn.ExecuteResult("Select IFNULL(Sum(nTaxAmt),0) From tblformc Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + "  ") + "");
                        }
                        else if (iRow == 4)
                        {
                            // Row 4 counts distinct certificate numbers and sums goods value over
                            // the Form F records of tblformfh.
                            Cnt = ClsCommon.val(InGn.ExecuteResult("Select Count(Distinct(cCertNo)) From  tblformfh Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType ='taskFormF' ") + "");
                            Amt = ClsCommon.val(InGn.ExecuteResult("Select IFNULL(Sum(nGoodsValue),0) From tblformfh Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType ='taskFormF'  ") + "");
                        }
                        else if (iRow == 5)
                        {
                            // Row 5 does the same over the Form H records.
                            Cnt = ClsCommon.val(InGn.ExecuteResult("Select Count(Distinct(cCertNo)) From  tblformfh Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType ='taskFormH' ") + "");
                            Amt = ClsCommon.val(InGn.ExecuteResult("Select IFNULL(Sum(nGoodsValue),0) From tblformfh Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType ='taskFormH'") + "");
                        }
                        else if (iRow == 6)
                        {
                            // Rows 6 and 7 count the tblforme records whose cFormType is 'E-I' and
                            // 'E-II', the value Save stores from column 1 of the Form EI/EII grid.
                            Cnt = ClsCommon.val(InGn.ExecuteResult("Select Count(Distinct(cCertNo)) From  tblforme Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType ='E-I' ") + "");
                            Amt = ClsCommon.val(InGn.ExecuteResult("Select IFNULL(Sum(nGoodsValue),0) From tblforme Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType ='E-I'") + "");
                        }
                        else if (iRow == 7)
                        {
                            Cnt = ClsCommon.val(InGn.ExecuteResult("Select Count(Distinct(cCertNo)) From  tblforme Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType ='E-II' ") + "");
                            Amt = ClsCommon.val(InGn.ExecuteResult("Select IFNULL(Sum(nGoodsValue),0) From tblforme Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType ='E-II'") + "");
                        }

                        // A row is rewritten only when it has at least one record or a positive
                        // amount; otherwise its stored figures stay. For example a period with 4
                        // Form C declarations totalling 25000 rewrites row 3 with 4 and 25000.
                        if (Cnt > 0 || Amt > 0)
                        {
                            // Same delete-and-insert replacement as Save, except that nUsed and
                            // nUsedAmt take Cnt and Amt; every other column comes from the row's
                            // current grid cells.
                            InGn.Execute("Delete From tblformissued where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "'and cFormType = '" + GrdType + "' and nOfficeID = " + Program.nOfficeID + " and nRecID='" + SqlText(dataGridView1.Rows[iRow].Cells[9].Value) + "'");
                            InGn.Execute("insert into tblformissued (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,cFormName,nOpBalance,nRecevied,nUsed,nUsedAmt,nLostDestroy,nSurrended,nClBalance) values ( '" + SqlText(dataGridView1.Rows[iRow].Cells[0].Value) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + GrdType + "','" + SqlText(dataGridView1.Rows[iRow].Cells[1].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[2].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[3].Value) + "','" + Cnt + "','" + Amt + "','" + SqlText(dataGridView1.Rows[iRow].Cells[6].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[7].Value) + "','" + SqlText(dataGridView1.Rows[iRow].Cells[8].Value) + "')");
                        }
                    }

                }
                // Reloads so the grid shows the imported counts and recomputes each closing
                // balance from the stored values.
                GetData1();

            }
            if (GrdType == "taskFormc")
            {
                // Removes every Form C record of the scope before copying, so repeated imports do
                // not pile up copies; rows entered by hand go as well, which is what the overwrite
                // prompt asks about.
                InGn.ExecuteResult("Delete From  tblformc Where nCodeNo =" + Program.nCodeNo + "  and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " ");
                // The source rows are the tblintpur records of the same scope tagged 'Form C'.
                dtbl = InGn.Execute("Select * From tblintpur Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType = 'Form C'", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dtbl.Rows.Count; iRow++)
                    {
                        // The new id is MAX+1 over the whole tblformc table, not just this scope,
                        // read again before each insert so consecutive rows get consecutive ids;
                        // for example a highest id of 40 anywhere in the table gives 41, then 42.
                        nRecId = Convert.ToInt32(InGn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblformc"));
                        // Mapping: cCertificateNo to cDecNo, nSuppID to the dealer, nTaxableAmt to
                        // nTaxAmt and nSNO38 to cDecFormNo; numeric fields pass through
                        // ClsCommon.val and the invoice date through ClsCommon.Txt.
                        InGn.Execute("INSERT INTO tblformc(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cDecNo,nDealerID,nCommID,cInvoiceNo,cDate,nQty,nTaxAmt,cDecFormNo) values ('" + nRecId + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(dtbl.Rows[iRow]["cCertificateNo"].ToString()) + "','" + SqlText(dtbl.Rows[iRow]["nSuppID"].ToString()) + "','" + ClsCommon.val(dtbl.Rows[iRow]["nCommID"] + "") + "','" + SqlText(dtbl.Rows[iRow]["cInvoiceNo"] + "") + "','" + ClsCommon.Txt(dtbl.Rows[iRow]["cInvoiceDate"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["nQty"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["nTaxableAmt"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["nSNO38"] + "") + "')");
                    }
                }
                // The grid is reloaded after the import, even when the source table returned no rows.
                GetData1();

            }
            if (GrdType == "taskFormF")
            {
                // Removes only the Form F records of the shared table, leaving Form H records in
                // place.
                InGn.ExecuteResult("Delete From  tblformfh Where nCodeNo =" + Program.nCodeNo + "  and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType = 'taskFormF' ");
                // Copies the tblintpur records of the scope tagged 'Form F'.
                dtbl = InGn.Execute("Select * From tblintpur Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType = 'Form F'", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dtbl.Rows.Count; iRow++)
                    {
                        // Ids come from the whole tblformfh table, so an imported record never
                        // reuses an id already held by any Form F or Form H record.
                        nRecId = Convert.ToInt32(InGn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblformfh"));
                        // cIssueDate and the export, consignment, sale and payment fields are
                        // stored as empty strings; certificate, supplier, invoice date, commodity,
                        // quantity and taxable amount come from the source row.
                        InGn.Execute("INSERT INTO tblformfh(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,cCertNo,nDealerID,cIssueDate,cDate,nCommID,nQty,nGoodsValue,cExpoName,cAirlineName,cConsNo,cConDate,nQtySold,nAmtSold,nQtyRemain,nAmtCheque,nAmtCash,nAmtBalance) values ('" + nRecId + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'taskFormF','" + SqlText(dtbl.Rows[iRow]["cCertificateNo"].ToString()) + "','" + SqlText(dtbl.Rows[iRow]["nSuppID"].ToString()) + "','','" + ClsCommon.Txt(dtbl.Rows[iRow]["cInvoiceDate"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["nCommID"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["nQty"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["nTaxableAmt"] + "") + "','','','','','','','','','','')");
                    }
                }
                // Reloads the grid to show the imported Form F rows, even when the source table
                // returned none.
                GetData1();
             }
            if (GrdType == "taskFormH")
            {
                // Removes only the Form H records of the shared table.
                InGn.ExecuteResult("Delete From  tblformfh Where nCodeNo =" + Program.nCodeNo + "  and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType = 'taskFormH' ");
                // Copies the tblintpur records of the scope tagged 'Form H'.
                dtbl = InGn.Execute("Select * From tblintpur Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and cFormType = 'Form H'", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dtbl.Rows.Count; iRow++)
                    {
                        nRecId = Convert.ToInt32(InGn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblformfh"));
                        // Same column list and filling as the Form F import, tagged 'taskFormH';
                        // the Form F-only fields are stored empty and GetData1 does not read them
                        // for Form H.
                        InGn.Execute("INSERT INTO tblformfh(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,cCertNo,nDealerID,cIssueDate,cDate,nCommID,nQty,nGoodsValue,cExpoName,cAirlineName,cConsNo,cConDate,nQtySold,nAmtSold,nQtyRemain,nAmtCheque,nAmtCash,nAmtBalance) values ('" + nRecId + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'taskFormH','" + SqlText(dtbl.Rows[iRow]["cCertificateNo"].ToString()) + "','" + SqlText(dtbl.Rows[iRow]["nSuppID"].ToString()) + "','','" + ClsCommon.Txt(dtbl.Rows[iRow]["cInvoiceDate"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["nCommID"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["nQty"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["nTaxableAmt"] + "") + "','','','','','','','','','','')");
                    }
                }
                // Reloads the grid to show the imported Form H rows, even when the source table
                // returned none.
                GetData1();

            }
            if (GrdType == "taskFormXXI")
            {
                // Form XXI is cleared for the scope and rebuilt from tblinterstatedetails.
                InGn.ExecuteResult("Delete From  tblformxxi Where nCodeNo =" + Program.nCodeNo + "  and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " ");
                // Takes every tblinterstatedetails record of the scope, with no form-type filter.
                dtbl = InGn.Execute("Select * From tblinterstatedetails Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + "", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dtbl.Rows.Count; iRow++)
                    {
                        // Next id over the whole tblformxxi table, read again for each copied row.
                        nRecId = Convert.ToInt32(InGn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblformxxi"));
                        // nSuppID becomes the consignee cConID, cQty the quantity and nGAmount the
                        // amount; the commodity is stored in cCommID after ClsCommon.val.
                        InGn.Execute("INSERT INTO tblformxxi(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormNo,cConID,cCommID,cBillNo,cDate,cQty,cAmount) values ('" + nRecId + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(dtbl.Rows[iRow]["cCertificateNo"].ToString()) + "','" + SqlText(dtbl.Rows[iRow]["nSuppID"].ToString()) + "','" + ClsCommon.val(dtbl.Rows[iRow]["nCommID"] + "") + "','" + SqlText(dtbl.Rows[iRow]["cInvoiceNo"] + "") + "','" + ClsCommon.Txt(dtbl.Rows[iRow]["cInvoiceDate"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["cQty"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["nGAmount"] + "") + "')");
                    }
                }
                // Reloads the grid to show the imported Form XXI rows, even when the source table
                // returned none.
                GetData1();
            }
            if (GrdType == "taskFormXXXVIII")
            {
                // Form XXXVIII is cleared for the scope before the copy.
                InGn.ExecuteResult("Delete From  tblformxxxviii Where nCodeNo =" + Program.nCodeNo + "  and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " ");
                // Takes every tblintpur record of the scope with a non-empty nSNO38, whatever its
                // cFormType; nSNO38 becomes the declaration form number.
                dtbl = InGn.Execute("Select * From tblintpur Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and  nOfficeID = " + Program.nOfficeID + " and nSNO38 <> '' ", "DATA");
                if (dtbl.Rows.Count > 0)
                {
                    for (int iRow = 0; iRow < dtbl.Rows.Count; iRow++)
                    {
                        nRecId = Convert.ToInt32(InGn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblformxxxviii"));
                        // nQty fills both quantity columns and nTaxableAmt both amount columns, so
                        // the differences GetData1 computes in columns 11 and 13 come out as 0 for
                        // imported rows; for example 50 and 50 give 0. Both reason columns are
                        // stored empty.
                        InGn.Execute("INSERT INTO tblformxxxviii(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cDecFormNo,cConID,nCommID,cInvoiceDate,nQty,nQtyPerInvoice,nAmt,nAmtTaxSale,cReason,cReason1) values ('" + nRecId + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(dtbl.Rows[iRow]["nSNO38"].ToString()) + "','" + SqlText(dtbl.Rows[iRow]["nSuppID"].ToString()) + "','" + ClsCommon.val(dtbl.Rows[iRow]["nCommID"] + "") + "','" + SqlText(dtbl.Rows[iRow]["cInvoiceNo"]) +  "','" + ClsCommon.val(dtbl.Rows[iRow]["nQty"] + "") +"','" + ClsCommon.val(dtbl.Rows[iRow]["nQty"] + "") +"','" + ClsCommon.val(dtbl.Rows[iRow]["nTaxableAmt"] + "") + "','" + ClsCommon.val(dtbl.Rows[iRow]["nTaxableAmt"] + "") + "','','')");
                    }
                }
                // Reloads the grid so it shows the imported rows with their ids, even when the
                // source table returned none.
                GetData1();
            }
        }    
    }
}
