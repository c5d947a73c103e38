using System;
using System.Windows.Forms;
using System.Data;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ExplorerTaskPane;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfRITC : Form
    {
        #region -: Variable Declaration :-
        string GrdType = "taskTaxableGoods", nMaxid = "";
        /// <summary>
        /// Every query of the form goes through this one object: Execute with a table name returns
        /// a DataTable, Execute with only a statement runs deletes and inserts, and ExecuteResult
        /// returns the single value of the MAX query.
        /// </summary>
        DbConnection Con = new DbConnection();
        #endregion

        #region -: Constructor :-
        public FrmDetailOfRITC()
        {
            // Creates only the designer controls; the grid columns do not exist until Load calls a
            // design method.
            InitializeComponent();
        }
        #endregion

        #region -: User Defined Function :-
        /// <summary>
        /// Prepares a cell value for a single-quoted SQL literal by doubling each backslash and
        /// each single quote. Example: a'b\c becomes a''b\\c. Convert.ToString turns a null or
        /// DBNull cell into an empty string, so an empty cell is written as ''.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Builds the eleven-column layout of section I: 0 hidden record id, 1 serial number, 2
        /// goods combo, 3 quantity, 4 purchase value, 5 rate combo, 6 admissible ITC, 7 ITC
        /// claimed, 8 reverse ITC, 9 delete button, 10 hidden EndID dirty flag. The fill, save,
        /// edit, click and key handlers all address cells by these positions, so adding or
        /// reordering a column means changing all of them.
        /// </summary>
        private void DsgnGridTaxGoods(DataGridView GrdCompWhereTaxable)
        {
            DataTable dt=new DataTable();
            GrdCompWhereTaxable.RowHeadersVisible = false;
            GrdCompWhereTaxable.ColumnHeadersVisible = true;
            // Rows and columns are cleared because the same grid is reused when the user switches
            // sections, and nothing from the previous layout may remain.
            GrdCompWhereTaxable.Rows.Clear();
            GrdCompWhereTaxable.Columns.Clear();
            //-----------------0
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Unid", 10);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Sr.No", 10);
            // The goods list holds the commodities entered for the current code, year, return and
            // period; the left join keeps detail rows that have no master name. The combo shows
            // Name but stores the detail row's nRecID, which is the value Save later writes to
            // nCommID.
            dt = Con.Execute("select TP.cName as `Name`, " +
                            "GI.nRecID as `nRecID` " +
                            "From  tblcommoditydetails GI " +
                            "left join tblcommoditymaster TP " +
                            " on GI.cCommID = TP.nRecID where nCodeNo = '" + Program.nCodeNo + "'" +
                            "and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(GrdCompWhereTaxable, "Goods Disposed Of Otherwise than By way Of Sale Name*", dt, "Name", "nRecID");
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Goods Disposed Of Otherwise than By way Of Sale Quantity/ Measure", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Goods Disposed Of Otherwise than By way Of Sale Purchase value Excl Of Tax*", 14);
            // Rate choices are the tbllistfill entries of type Rate in nID order. Both display and
            // value are cName, so the cell holds the rate text itself and not an id.
            dt = Con.Execute("select nID,cName from tbllistfill where cType ='Rate' order by nID", "tbllistfill");
            ClsCommon.AddColumnCombo(GrdCompWhereTaxable, "Rate Of Tax*", dt, "cName", "cName");
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Amount Of Admissible ITC", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Amount Of ITC Claimed", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Amount Of Reverse ITC", 14);
            // The delete button lands at index 9 and EndID at index 10; CellClick and the
            // dirty-flag checks rely on those positions.
            ClsCommon.AddColumnDelBtn(GrdCompWhereTaxable, "Delete");
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "EndID");
            // Serial number and reverse ITC are read-only because RowsAdded numbers column 1 and
            // CellEndEdit computes column 8.
            ClsCommon.GrdReadOnlyCol(GrdCompWhereTaxable,1, true);
            ClsCommon.GrdReadOnlyCol(GrdCompWhereTaxable,8, true);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 9, DataGridViewContentAlignment.MiddleCenter);
            GrdCompWhereTaxable.Columns[1].Width = 50;
            GrdCompWhereTaxable.Columns[2].Width = 200;
            GrdCompWhereTaxable.Columns[3].Width = 200;
            GrdCompWhereTaxable.Columns[4].Width = 200;
            GrdCompWhereTaxable.Columns[5].Width = 100;
            GrdCompWhereTaxable.Columns[6].Width = 130;
            GrdCompWhereTaxable.Columns[7].Width = 130;
            GrdCompWhereTaxable.Columns[8].Width = 130;
            GrdCompWhereTaxable.Columns[9].Width = 100;
            // The record id and the dirty flag stay in the grid but are hidden; the id lets Save
            // and delete target the stored record.
            GrdCompWhereTaxable.Columns[0].Visible = false;
            GrdCompWhereTaxable.Columns[10].Visible = false;
            GrdCompWhereTaxable.Columns[GrdCompWhereTaxable.Columns.Count - 1].MinimumWidth = 100;
            GrdCompWhereTaxable.Columns[GrdCompWhereTaxable.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdCompWhereTaxable.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }//----------End of Funtion DsgnGrd.

        private void DsgnGridManuProPack(DataGridView GrdCompWhereTaxable)
        {
            DataTable dt = new DataTable();
            GrdCompWhereTaxable.RowHeadersVisible = false;
            GrdCompWhereTaxable.ColumnHeadersVisible = true;
            GrdCompWhereTaxable.Rows.Clear();
            GrdCompWhereTaxable.Columns.Clear();
            //-----------------0
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Unid", 10);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Sr.No", 10);
            // Same commodity query as section I, so both sections choose goods from the same list.
            dt = Con.Execute("select TP.cName as `Name`, " +
                            "GI.nRecID as `nRecID` " +
                            "From  tblcommoditydetails GI " +
                            "left join tblcommoditymaster TP " +
                            " on GI.cCommID = TP.nRecID where nCodeNo = '" + Program.nCodeNo + "'" +
                            "and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(GrdCompWhereTaxable, "Goods used in Manuf/ Processing/ Packing of Goods Name*", dt, "Name", "nRecID");
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Goods used in Manuf/ Processing/ Packing of Goods Quantity/ Measure", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Goods used in Manuf/ Processing/ Packing of Goods Purchase value Excl Of Tax*", 14);
            dt = Con.Execute("select nID,cName from tbllistfill where cType ='Rate' order by nID", "tbllistfill");
            ClsCommon.AddColumnCombo(GrdCompWhereTaxable, "Rate Of Tax*", dt, "cName", "cName");
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Amount Of Admissible ITC", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Amount Of ITC Claimed", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Amount Of Reverse ITC", 14);
            ClsCommon.AddColumnDelBtn(GrdCompWhereTaxable, "Delete");
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "EndID");
            ClsCommon.GrdReadOnlyCol(GrdCompWhereTaxable, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdCompWhereTaxable,8, true);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 9, DataGridViewContentAlignment.MiddleCenter);
            GrdCompWhereTaxable.Columns[0].Visible = false;
            GrdCompWhereTaxable.Columns[1].Width = 50;
            GrdCompWhereTaxable.Columns[2].Width = 200;
            GrdCompWhereTaxable.Columns[3].Width = 200;
            GrdCompWhereTaxable.Columns[4].Width = 200;
            GrdCompWhereTaxable.Columns[5].Width = 100;
            GrdCompWhereTaxable.Columns[6].Width = 130;
            GrdCompWhereTaxable.Columns[7].Width = 130;
            GrdCompWhereTaxable.Columns[8].Width = 130;
            GrdCompWhereTaxable.Columns[9].Width = 100;
            GrdCompWhereTaxable.Columns[10].Visible = false;
            GrdCompWhereTaxable.Columns[GrdCompWhereTaxable.Columns.Count - 1].MinimumWidth = 100;
            GrdCompWhereTaxable.Columns[GrdCompWhereTaxable.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdCompWhereTaxable.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }//----------End of Funtion DsgnGrd.

        /// <summary>
        /// Builds the fourteen-column layout of section III, all plain text: 0 hidden id, 1 serial,
        /// 2 description, 3 to 11 quantities and amounts, 12 delete button, 13 hidden EndID dirty
        /// flag. Nothing in this section is computed, so only column 1 is read-only.
        /// </summary>
        private void DsgnCapitalGoods(DataGridView GrdCompWhereTaxable)
        {
            DataTable dt = new DataTable();
            GrdCompWhereTaxable.RowHeadersVisible = false;
            GrdCompWhereTaxable.ColumnHeadersVisible = true;
            GrdCompWhereTaxable.Rows.Clear();
            GrdCompWhereTaxable.Columns.Clear();
            //-----------------0
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Unid", 10);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Sr.No", 10);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Description Of Goods*", 75);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Purchase Of Capital Goods Quantity", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Purchase Of Capital Goods value Excluding Tax", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Purchase Of Capital Goods Amt Of Tax Paid Registered Dealer", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Purchase Of Capital Goods Amt Of Tax Paid Treasury", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Purchase Of Capital Goods Disposal Of Capital Goods otherwise then in capital Goods Quantity", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Purchase Of Capital Goods Disposal Of Capital Goods otherwise then in capital Goods Value", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Purchase Of Capital Goods Disposal Of Capital Goods otherwise then in capital Goods Input Tax", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Amount of RITC", 14);
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "Amount Of Installment", 14);

            ClsCommon.AddColumnDelBtn(GrdCompWhereTaxable, "Delete");
            ClsCommon.AddColumnText(GrdCompWhereTaxable, "EndID");
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 1, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 2, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 3, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 4, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 5, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 6, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 9, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 10, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 11, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdCompWhereTaxable, 12, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(GrdCompWhereTaxable, 1, true);
            GrdCompWhereTaxable.Columns[0].Visible = false;
            GrdCompWhereTaxable.Columns[1].Width = 50;
            GrdCompWhereTaxable.Columns[2].Width = 130;
            GrdCompWhereTaxable.Columns[3].Width = 150;
            GrdCompWhereTaxable.Columns[4].Width = 150;
            GrdCompWhereTaxable.Columns[5].Width = 150;
            GrdCompWhereTaxable.Columns[6].Width = 150;
            GrdCompWhereTaxable.Columns[7].Width = 200;
            GrdCompWhereTaxable.Columns[8].Width = 200;
            GrdCompWhereTaxable.Columns[9].Width = 200;
            GrdCompWhereTaxable.Columns[10].Width = 130;
            GrdCompWhereTaxable.Columns[11].Width = 130;
            GrdCompWhereTaxable.Columns[12].Width = 100;
            // Column 13 is this layout's dirty flag, so Save and CellEndEdit use 13 here in place
            // of 10.
            GrdCompWhereTaxable.Columns[13].Visible = false;
            GrdCompWhereTaxable.Columns[GrdCompWhereTaxable.Columns.Count - 1].MinimumWidth = 100;
            GrdCompWhereTaxable.Columns[GrdCompWhereTaxable.Columns.Count - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdCompWhereTaxable.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }//----------End of Funtion DsgnGrd.

        private void FillGrdTaxGoods()
        {
            DataTable dt = new DataTable();
            dt = Con.Execute("Select nRecID, nCommID, nQty, nPurValue, nRate, nAdmAmt, nClaAmt , (nClaAmt-nAdmAmt)" +
                             " From tblritcdetails where nCodeNo= " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "'" +
                             " and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and cTableId = '" + GrdType + "' and nOfficeID = " + Program.nOfficeID + 
                             " order By nRecID", "tblritcdetails");
            // With no saved rows the grid keeps only its new-row line.
            if (dt.Rows.Count > 0)//----------------
            {
                // All rows are added in one call and then filled by index. iRow + 1 writes the
                // serial number, and the stored nRecID goes into hidden column 0 so that a later
                // save replaces that record and does not create a new one.
                GrdCompWhereTaxable.Rows.Add(dt.Rows.Count);
                for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
                {
                    GrdCompWhereTaxable[0, iRow].Value = dt.Rows[iRow]["nRecID"];
                    GrdCompWhereTaxable[1, iRow].Value = iRow + 1;
                    GrdCompWhereTaxable[2, iRow].Value = dt.Rows[iRow]["nCommID"];
                    GrdCompWhereTaxable[3, iRow].Value = dt.Rows[iRow]["nQty"];
                    GrdCompWhereTaxable[4, iRow].Value = dt.Rows[iRow]["nPurValue"];
                    // The stored rate number is shown with a percent sign after it; Save passes
                    // this cell through ClsCommon.val before it writes nRate.
                    GrdCompWhereTaxable[5, iRow].Value = dt.Rows[iRow]["nRate"].ToString() + '%';
                    GrdCompWhereTaxable[6, iRow].Value = dt.Rows[iRow]["nAdmAmt"];
                    GrdCompWhereTaxable[7, iRow].Value = dt.Rows[iRow]["nClaAmt"];
                    GrdCompWhereTaxable[8, iRow].Value = dt.Rows[iRow]["(nClaAmt-nAdmAmt)"];
                }
            }
        }//----------End of Funtion FillGridData.

        /// <summary>
        /// Identical to FillGrdTaxGoods. It loads section II rows only because
        /// taskManufProPac_Click sets GrdType before calling it.
        /// </summary>
        private void FillGrdManufProPac()
        {
            DataTable dt = new DataTable();
            dt = Con.Execute("Select nRecID, nCommID, nQty, nPurValue, nRate, nAdmAmt, nClaAmt ,(nClaAmt-nAdmAmt)" +
                             " From tblritcdetails where nCodeNo= " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "'" +
                             " and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and cTableId = '" + GrdType + "' and nOfficeID = " + Program.nOfficeID + 
                             " order By nRecID", "tblritcdetails");
            if (dt.Rows.Count > 0)//----------------
            {
                GrdCompWhereTaxable.Rows.Add(dt.Rows.Count);
                for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
                {
                    GrdCompWhereTaxable[0, iRow].Value = dt.Rows[iRow]["nRecID"];
                    GrdCompWhereTaxable[1, iRow].Value = iRow + 1;
                    GrdCompWhereTaxable[2, iRow].Value = dt.Rows[iRow]["nCommID"];
                    GrdCompWhereTaxable[3, iRow].Value = dt.Rows[iRow]["nQty"];
                    GrdCompWhereTaxable[4, iRow].Value = dt.Rows[iRow]["nPurValue"];
                    GrdCompWhereTaxable[5, iRow].Value = dt.Rows[iRow]["nRate"].ToString() + '%';
                    GrdCompWhereTaxable[6, iRow].Value = dt.Rows[iRow]["nAdmAmt"];
                    GrdCompWhereTaxable[7, iRow].Value = dt.Rows[iRow]["nClaAmt"];
                    GrdCompWhereTaxable[8, iRow].Value = dt.Rows[iRow]["(nClaAmt-nAdmAmt)"];
                }
            }
        }//----------End of Funtion FillGridData.

        /// <summary>
        /// Loads section III from tblritc with no cTableId filter. The stored id goes into hidden
        /// column 0, the ten stored values go into columns 2 to 11, and column 1 is numbered iRow +
        /// 1.
        /// </summary>
        private void FillGrdCapitalGoods()
        {
            DataTable dt = new DataTable();
            dt = Con.Execute("Select nRecID, cDescription, nQTY, nExcTax, nREgAmt, nTreaAmt, nDisQty, nDisValue, nIntupTax, nRITCAmt, nInsAmt" +
                             " From tblritc where nCodeNo= " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "'" +
                             " and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " order By nRecID", "tblritc");
            if (dt.Rows.Count > 0)//----------------
            {
                GrdCompWhereTaxable.Rows.Add(dt.Rows.Count);
                for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
                {
                    GrdCompWhereTaxable[0, iRow].Value = dt.Rows[iRow]["nRecID"];
                    GrdCompWhereTaxable[1, iRow].Value = iRow + 1;
                    // ToString turns a DBNull description into empty text, which Save treats as a
                    // blank required field.
                    GrdCompWhereTaxable[2, iRow].Value = dt.Rows[iRow]["cDescription"].ToString();
                    GrdCompWhereTaxable[3, iRow].Value = dt.Rows[iRow]["nQTY"];
                    GrdCompWhereTaxable[4, iRow].Value = dt.Rows[iRow]["nExcTax"];
                    GrdCompWhereTaxable[5, iRow].Value = dt.Rows[iRow]["nREgAmt"];
                    GrdCompWhereTaxable[6, iRow].Value = dt.Rows[iRow]["nTreaAmt"];
                    GrdCompWhereTaxable[7, iRow].Value = dt.Rows[iRow]["nDisQty"];
                    GrdCompWhereTaxable[8, iRow].Value = dt.Rows[iRow]["nDisValue"];
                    GrdCompWhereTaxable[9, iRow].Value = dt.Rows[iRow]["nIntupTax"];
                    GrdCompWhereTaxable[10, iRow].Value = dt.Rows[iRow]["nRITCAmt"];
                    GrdCompWhereTaxable[11, iRow].Value = dt.Rows[iRow]["nInsAmt"];
                }
            }
        }//----------End of Funtion FillGridData.
        #endregion

        #region -: Event Handles :-
        private void FrmDetailOfRITC_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            DsgnGridTaxGoods(GrdCompWhereTaxable);//Configrue the grid.
            FillGrdTaxGoods();
        }

        /// <summary>
        /// Writes back only the rows whose hidden flag column reads "1". For each such row, the
        /// stored record with that id is deleted first. Then, if the required columns are filled, a
        /// record is inserted under the same id, or under a fresh id for a new row, and the flag is
        /// reset to "0". A dirty row with an empty required column is deleted from the table and
        /// its flag stays "1".
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Program.CheckLock decides whether saving may go ahead; when it returns false nothing
            // is written and the pane and the Exit button stay as they are.
            if (!Program.CheckLock())
                return;
            if (GrdType == "taskTaxableGoods")
            {
                for (int iRow = 0; iRow < GrdCompWhereTaxable.Rows.Count; iRow++)
                {
                    // Column 10 is the EndID flag set by CellEndEdit. The new-row line and
                    // untouched loaded rows do not hold "1" and are skipped.
                    if (Convert.ToString(GrdCompWhereTaxable.Rows[iRow].Cells[10].Value) == "1")
                    {
                        // The delete runs before the insert so that saving an existing row again
                        // replaces it and does not duplicate its nRecID.
                        Con.Execute("Delete  From tblritcdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "'"
                               + " and nPeriod = " + Program.nPeriod + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + "  and nRecID="
                                + ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[0,iRow].Value)));
                        // Name, purchase value and rate are required: columns 2, 4 and 5, the same
                        // ones passed to CheckFields and starred in the headers.
                        if (Convert.ToString(GrdCompWhereTaxable[2, iRow].Value) != "" && Convert.ToString(GrdCompWhereTaxable[4, iRow].Value) != "" && Convert.ToString(GrdCompWhereTaxable[5, iRow].Value) != "")
                        {
                            // A new id is the highest nRecID for this code number plus one,
                            // counted across all years, periods and both sections; when there are
                            // no rows, IFNULL gives 1. Example: if the code's largest nRecID is
                            // 41, the row becomes 42. Writing the id into column 0 makes a later
                            // save of the same row replace it.
                            if (Convert.ToString(GrdCompWhereTaxable[0, iRow].Value) == "")
                                GrdCompWhereTaxable[0, iRow].Value = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblritcdetails Where nCodeNo =" + Program.nCodeNo);
                            
                            // nMaxid is read back from the cell so that the insert uses the same
                            // id whether it was just assigned or came from the fill.
                            nMaxid = GrdCompWhereTaxable[0, iRow].Value.ToString();
                            // Cell values are written as quoted literals through SqlText, and the
                            // rate cell goes through ClsCommon.val. Column 8 is not stored; the
                            // fill query recomputes it as nClaAmt minus nAdmAmt.
                            Con.Execute("insert into  tblritcdetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, cTableId , nCommID , nQty , nPurValue , nRate , nAdmAmt , nClaAmt ) " +
                           "values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + GrdType + "','" + SqlText(GrdCompWhereTaxable[2, iRow].Value) + "','" + SqlText(GrdCompWhereTaxable[3, iRow].Value) + "','"
                            + SqlText(GrdCompWhereTaxable[4, iRow].Value) + "','" + ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[5, iRow].Value)) + "','" + SqlText(GrdCompWhereTaxable[6, iRow].Value) + "','" + SqlText(GrdCompWhereTaxable[7, iRow].Value) + "')");
                            // Resetting the flag stops a second Save from rewriting the row.
                            GrdCompWhereTaxable.Rows[iRow].Cells[10].Value = "0";
                        }
                    }
                }
            }
            else if (GrdType == "taskManufProPac")
            {
                for (int iRow = 0; iRow < GrdCompWhereTaxable.Rows.Count; iRow++)
                {
                    if (Convert.ToString(GrdCompWhereTaxable.Rows[iRow].Cells[10].Value) == "1")
                    {
                        Con.Execute("Delete  From tblritcdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "'"
                               + " and nPeriod = " + Program.nPeriod + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + "  and nRecID="
                                + ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[0, iRow].Value)));
                        if (Convert.ToString(GrdCompWhereTaxable[2, iRow].Value) != "" && Convert.ToString(GrdCompWhereTaxable[4, iRow].Value) != "" && Convert.ToString(GrdCompWhereTaxable[5, iRow].Value) != "")
                        {
                            if (Convert.ToString(GrdCompWhereTaxable[0, iRow].Value) == "")
                                GrdCompWhereTaxable[0, iRow].Value = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblritcdetails Where nCodeNo =" + Program.nCodeNo);
                            nMaxid = GrdCompWhereTaxable[0, iRow].Value.ToString();
                            Con.Execute("insert into  tblritcdetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, cTableId , nCommID , nQty , nPurValue , nRate , nAdmAmt , nClaAmt ) " +
                           "values ( '" + nMaxid + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + GrdType + "','" + SqlText(GrdCompWhereTaxable[2, iRow].Value) + "','" + SqlText(GrdCompWhereTaxable[3, iRow].Value) + "','"
                            + SqlText(GrdCompWhereTaxable[4, iRow].Value) + "','" + ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[5, iRow].Value)) + "','" + SqlText(GrdCompWhereTaxable[6, iRow].Value) + "','" + SqlText(GrdCompWhereTaxable[7, iRow].Value) + "')");
                            GrdCompWhereTaxable.Rows[iRow].Cells[10].Value = "0";
                        }
                    }
                }
            }
            else
            {
                // Capital goods use flag column 13 and table tblritc, and only the description is
                // required.
                for (int iRow = 0; iRow < GrdCompWhereTaxable.Rows.Count; iRow++)
                {
                    if (Convert.ToString(GrdCompWhereTaxable.Rows[iRow].Cells[13].Value) == "1")
                    {
                        Con.Execute("Delete  From tblritc Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "'"
                               + " and nPeriod = " + Program.nPeriod + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + "  and nRecID="
                                + ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[0, iRow].Value)));
                        if (Convert.ToString(GrdCompWhereTaxable[2, iRow].Value) != "")
                        {
                            // New ids here are counted in tblritc for this code, independently of
                            // the ids in tblritcdetails.
                            if (Convert.ToString(GrdCompWhereTaxable[0, iRow].Value) == "")
                                GrdCompWhereTaxable[0, iRow].Value = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblritc Where nCodeNo =" + Program.nCodeNo);
                            
                            nMaxid = GrdCompWhereTaxable[0, iRow].Value.ToString();
                            // Grid columns 2 to 11 map in order onto cDescription through nInsAmt,
                            // each quoted through SqlText.
                            Con.Execute("insert into  tblritc  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, cDescription , nQTY , nExcTax , nREgAmt , nTreaAmt , nDisQty , nDisValue , nIntupTax , nRITCAmt , nInsAmt ) " +
                            "values ( ' " + nMaxid + " ','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(GrdCompWhereTaxable[2, iRow].Value) + "','" + SqlText(GrdCompWhereTaxable[3, iRow].Value) + "','"
                            + SqlText(GrdCompWhereTaxable[4, iRow].Value) + "','" + SqlText(GrdCompWhereTaxable[5, iRow].Value) + "','" + SqlText(GrdCompWhereTaxable[6, iRow].Value) + "','" + SqlText(GrdCompWhereTaxable[7, iRow].Value) + "','"
                            + SqlText(GrdCompWhereTaxable[8, iRow].Value) + "','" + SqlText(GrdCompWhereTaxable[9, iRow].Value) + "','" + SqlText(GrdCompWhereTaxable[10, iRow].Value) + "','" + SqlText(GrdCompWhereTaxable[11, iRow].Value) + "')");
                            GrdCompWhereTaxable.Rows[iRow].Cells[13].Value = "0";
                        }
                    }
                }
            }
            // After every save the Exit button leaves its Cancel state and the task pane is
            // enabled again, so the user can switch sections.
            CmdExit.Text = "E&xit"; smartExplorerTaskPane1.Enabled = true;
        }//----------End of Event CmdSave_Click.

        /// <summary>
        /// While CellClick has turned the button into Cancel, pressing it only restores Exit and
        /// enables the task pane. Grid edits are not reverted, and their rows keep their flags for
        /// a later save. Otherwise the form closes.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                CmdExit.Text = "E&xit"; smartExplorerTaskPane1.Enabled = true;
            }
            else
                Close();
        }//----------End of Event CmdExit_Click.

        /// <summary>
        /// Renumbers the serial column whenever rows are added, whether by the user or by a fill
        /// method's Rows.Add.
        /// </summary>
        private void GrdCompWhereTaxable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdCompWhereTaxable, 1);
        }//----------End of Event GrdCompWhereTaxable_RowsAdded.

        /// <summary>
        /// Switches to section II unless it is already shown. GrdType takes the item Name, which is
        /// the same string the handlers compare against and Save stores as cTableId; then the
        /// caption, the layout and the rows are rebuilt. GrdType must be set before the fill
        /// because the fill filters on it.
        /// </summary>
        private void taskManufProPac_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name)
                return;
            GrdType = e.Item.Name;
            LblCap.Text = "(II) Computation where Manufactured/ Processed/ Packed taxable goods other than Non vat goods and capital goods are disposed of otherwise than by way of sale";
            DsgnGridManuProPack(GrdCompWhereTaxable);//Configrue the grid.
            FillGrdManufProPac();
        }//----------End of Event TaskBtnManufProPac_Click.

        /// <summary>
        /// Switches to section III. Its design and fill do not read GrdType, but every later
        /// handler takes its else branch because GrdType no longer matches either of the other two
        /// names.
        /// </summary>
        private void taskCapitalGoods_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name)
                return;
            GrdType = e.Item.Name;
            LblCap.Text = "(III)  RITC on capital goods (only in case of manufacturer)";
            DsgnCapitalGoods(GrdCompWhereTaxable);
            FillGrdCapitalGoods();

        }//----------End of Event TaskBtnCapitalGoods_Click.

        private void taskTaxableGoods_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name)
                return;
            GrdType = e.Item.Name;
            LblCap.Text = "(I) computation where taxable goods other than Non vat goods and capital goods are disposed of otherwise than by way of sale";
            DsgnGridTaxGoods(GrdCompWhereTaxable);//Configrue the grid.
            FillGrdTaxGoods();
        }//----------End of Event TaskBtnTaxableGoods_Click.
        #endregion

        private void GrdCompWhereTaxable_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (GrdType == "taskTaxableGoods")
            {
                // Setting the EndID flag to 1 is what makes Save write this row, and an edit of
                // any column sets it, combos included.
                GrdCompWhereTaxable[10, e.RowIndex].Value = 1;
                // Quantity, purchase value, admissible ITC and claimed ITC are rounded after
                // ClsCommon.val turns the text into a number. Example: 12.3456 becomes 12.35. The
                // test reads CurrentCell while the write uses e.ColumnIndex.
                if (GrdCompWhereTaxable.CurrentCell.ColumnIndex == 3 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 4 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 6 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 7)
                {
                    GrdCompWhereTaxable[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[e.ColumnIndex, e.RowIndex].Value)), 2);
                }

                // A change to purchase value or rate recomputes admissible ITC as value times rate
                // divided by 100, each part rounded to two places. The rate is read from
                // EditedFormattedValue, the text the combo shows. Example: a value of 2000 and a
                // rate that ClsCommon.val reads as 5 give 2000 × 5 / 100 = 100.00.
                if ((e.ColumnIndex == 4 || (e.ColumnIndex == 5)) && e.RowIndex >= 0)
                {
                    GrdCompWhereTaxable[6, e.RowIndex].Value = Math.Round(Convert.ToDouble((Math.Round(ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[4, e.RowIndex].Value)), 2)) * Math.Round(ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[5, e.RowIndex].EditedFormattedValue)), 2)) / 100, 2);
                }
                // Reverse ITC is claimed minus admissible, passed through ClsCommon.CheckNegative.
                // Example: claimed 130 and admissible 100 give 30. This step runs only when column
                // 6 or 7 is itself the edited column, so the column 6 value set by the step above
                // does not refresh column 8 in the same event.
                if ((e.ColumnIndex == 6 || e.ColumnIndex == 7) && e.RowIndex >= 0)
                {
                    GrdCompWhereTaxable[8, e.RowIndex].Value = ClsCommon.CheckNegative(Math.Round(ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[7, e.RowIndex].Value)), 2) - Math.Round(ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[6, e.RowIndex].Value)), 2));
                }
                // Columns 2, 4 and 5 are the starred required fields, the same ones Save checks.
                ClsCommon.CheckFields("2,4,5", e.RowIndex, GrdCompWhereTaxable);
            }
            else if (GrdType == "taskManufProPac")
            {
                GrdCompWhereTaxable[10, e.RowIndex].Value = 1;
                if (GrdCompWhereTaxable.CurrentCell.ColumnIndex == 3 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 4 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 6 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 7)
                {
                    GrdCompWhereTaxable[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[e.ColumnIndex, e.RowIndex].Value)), 2);
                }
                if ((e.ColumnIndex == 4 || (e.ColumnIndex == 5)) && e.RowIndex >= 0)
                {
                    GrdCompWhereTaxable[6, e.RowIndex].Value = Math.Round(Convert.ToDouble((Math.Round(ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[4, e.RowIndex].Value)), 2)) * Math.Round(ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[5, e.RowIndex].EditedFormattedValue)), 2)) / 100, 2);
                }
                if ((e.ColumnIndex == 6 || e.ColumnIndex == 7) && e.RowIndex >= 0)
                {
                    GrdCompWhereTaxable[8, e.RowIndex].Value = ClsCommon.CheckNegative(Math.Round(ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[7, e.RowIndex].Value)), 2) - Math.Round(ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[6, e.RowIndex].Value)), 2));
                }
                ClsCommon.CheckFields("2,4,5", e.RowIndex, GrdCompWhereTaxable);
            }
            else
            {
                // In section III every value column from 3 to 11 is rounded, and nothing is
                // derived.
                if (GrdCompWhereTaxable.CurrentCell.ColumnIndex == 3 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 4 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 5 ||
                GrdCompWhereTaxable.CurrentCell.ColumnIndex == 6 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 7 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 8 ||
                GrdCompWhereTaxable.CurrentCell.ColumnIndex == 9 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 10 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 11)
                {
                    GrdCompWhereTaxable[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdCompWhereTaxable[e.ColumnIndex, e.RowIndex].Value)), 2);
                }
                // Column 13 is this layout's EndID flag, which Save reads.
                GrdCompWhereTaxable[13, e.RowIndex].Value = 1;
                // Only the description, column 2, is required.
                ClsCommon.CheckFields("2", e.RowIndex, GrdCompWhereTaxable);
            }
        }
        #region -: Help And User Defined Function :-
        /// <summary>
        /// Any click in the grid disables the task pane and turns Exit into Cancel, so the section
        /// cannot be switched until Save or Cancel. A click on the delete column asks for
        /// confirmation, deletes the stored record by its hidden id, removes the grid row and
        /// renumbers the serials.
        /// </summary>
        private void GrdCompWhereTaxable_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            smartExplorerTaskPane1.Enabled = false; CmdExit.Text = "&Cancel";
            if (GrdType == "taskTaxableGoods")
            {
                if (e.ColumnIndex == 9)
                {
                    // The last row is the grid's new-row line and row -1 is the header, so neither
                    // one can be deleted.
                    if (GrdCompWhereTaxable.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {
                        if (MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "Yes")
                        {
                            // Prefixing "0" turns an empty id into 0 and leaves a number
                            // unchanged: "12" becomes "012" and then 12. Convert.ToInt16 accepts
                            // ids only up to 32767. This delete takes effect at once and does not
                            // wait for Save.
                            Con.Execute("Delete From tblritcdetails where nRecId =" + Convert.ToInt16("0" + GrdCompWhereTaxable[0, e.RowIndex].Value) + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "'"
                                + " and nPeriod = " + Program.nPeriod + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " ");
                            // The grid row is removed after the database delete, and
                            // ClsCommon.SetReIndex then renumbers column 1.
                            GrdCompWhereTaxable.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdCompWhereTaxable, 1);
                        }
                    }
                }
            }
            else if (GrdType == "taskManufProPac")
            {
                if (e.ColumnIndex == 9)
                {
                    // Same rules as section I, against the shared table.
                    if (GrdCompWhereTaxable.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {
                        if (MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "Yes")
                        {
                            Con.Execute("Delete From tblritcdetails where nRecId =" + Convert.ToInt16("0" + GrdCompWhereTaxable[0, e.RowIndex].Value) + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "'"
                                + " and nPeriod = " + Program.nPeriod + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + "");
                            GrdCompWhereTaxable.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdCompWhereTaxable, 1);
                        }
                    }
                }
            }
            else
            {
                // In section III the delete button is column 12, and the record is deleted from
                // tblritc.
                if (e.ColumnIndex == 12)
                {
                    if (GrdCompWhereTaxable.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {
                        if (MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "Yes")
                        {
                            Con.Execute("Delete From tblritc where nRecId =" + Convert.ToInt16("0" + GrdCompWhereTaxable[0, e.RowIndex].Value) + " and  nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "'"
                                + " and nPeriod = " + Program.nPeriod + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + " ");
                            GrdCompWhereTaxable.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdCompWhereTaxable, 1);
                        }
                    }
                }
            }

        }//----------End of Event GrdCompWhereTaxable_CellClick.
        #endregion

        /// <summary>
        /// Attaches the numeric key filter to the grid's text editor, but only for the numeric
        /// columns of the current section. The grid reuses one editing TextBox across cells, so the
        /// handler is removed first each time. Without that removal every edit would add another
        /// copy, and a text cell such as the description would keep the filter left over from an
        /// earlier numeric cell.
        /// </summary>
        private void GrdCompWhereTaxable_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid's text editing control derives from TextBox, so this test matches text
            // cells and leaves combo editors alone.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox txtEdit = e.Control as TextBox;
                txtEdit.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (GrdType == "taskTaxableGoods")
                {
                    // Quantity, purchase value, admissible ITC and claimed ITC are the same
                    // columns CellEndEdit rounds.
                    if (GrdCompWhereTaxable.CurrentCell.ColumnIndex == 3 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 4 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 6 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 7)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else if (GrdType == "taskManufProPac")
                {
                    if (GrdCompWhereTaxable.CurrentCell.ColumnIndex == 3 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 4 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 6 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 7)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
                else
                {
                    // Section III filters columns 3 to 11, the same set CellEndEdit rounds.
                    if (GrdCompWhereTaxable.CurrentCell.ColumnIndex == 3 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 4 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 5 ||
                        GrdCompWhereTaxable.CurrentCell.ColumnIndex == 6 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 7 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 8 ||
                        GrdCompWhereTaxable.CurrentCell.ColumnIndex == 9 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 10 || GrdCompWhereTaxable.CurrentCell.ColumnIndex == 11)
                    {
                        txtEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
            }
        }

        /// <summary>
        /// Filters each key typed into a numeric cell. Once the edited text is 14 characters long,
        /// only backspace (char 8) gets through; below that, only digits, '.' and backspace are
        /// accepted, and any other key shows a message and is swallowed.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // EditedFormattedValue is the text now in the editor, so the limit counts what has
            // been typed so far, not the committed value.
            if (GrdCompWhereTaxable.Rows[GrdCompWhereTaxable.CurrentCell.RowIndex].Cells[GrdCompWhereTaxable.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else
            {
                // Both branches accept the same keys and differ only in the caption of the message
                // box.
                if ((GrdType == " " || GrdType == "taskTaxableGoods" || GrdType == "taskManufProPac" || GrdType == "taskCapitalGoods") && GrdCompWhereTaxable.CurrentCell.ColumnIndex == 1)
                {
                    if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8 && e.KeyChar != '.')
                    {
                        MessageBox.Show("Value Must be Numeric", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false; //---ok
                    }
                }
                else
                {
                    if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
                    {
                        MessageBox.Show("Value Must be Numeric", "Zen  UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false; //---ok
                    }
                }
            }
        }
    }
}
