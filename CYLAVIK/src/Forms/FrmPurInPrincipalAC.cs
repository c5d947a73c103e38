/*
 * Keeps one return period's purchase-in-principal-account rows in tblpurunregister, under cTableID
 * 'PURPRINCIPALAC' and scoped by the Program code, year, period, return and office values. Load
 * builds the grid's columns, then FILLDRID fills it from the table. Cell edits mark a row dirty in
 * the hidden EditId column, derive net or gross amounts and the taxes, and Save writes back only
 * dirty rows, each as a delete followed by an insert. Two import buttons summarise the purchase
 * register and the purchase return register into the same table. An import inserts new records or
 * updates matching ones, then reloads the grid. Program.nAutoCal picks which amount is derived
 * from the others, in the grid and in both imports.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public class FrmPurInPrincipalAC : Form
    {
        #region "DECLARATION"
        /// <summary>
        /// Shared connection used by both import methods; the other handlers create their own
        /// DbConnection locally.
        /// </summary>
        DbConnection Con = new DbConnection();
        #endregion

        #region "CONTROLS"
        private GroupBox groupBox1;
        private DataGridView GrdPrinAC;
        private Label label1;

        private Button CmdSave;
        private Button CmdImportRR;
        private Button CmdImportR;

        private Button CmdExit;
        #endregion
        /// <summary>
        /// Designer container released in Dispose; it is null unless the designer adds components
        /// to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FrmPurInPrincipalAC()
        {
            InitializeComponent();
        }

        #region Button Events Code Comment
        //---------------BUTTON CLICK-------\\
        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region User Defiend Function and Events Code Comment
        /// <summary>
        /// Rebuilds the grid from scratch with 18 columns, in an order the rest of the form
        /// addresses by index. 0 holds the record id, 1 the serial number, 2 goods type, 3 dealer
        /// type, 4 commodity, 5 and 6 the rates, 7 quantity, 8 gross, 9 return, 10 net, 11
        /// tax-included, 12 tax, 13 additional tax, 14 total tax, 15 transaction type, 16 the
        /// delete button and 17 the dirty flag. Adding or moving a column shifts every index used
        /// in Save, FILLDRID and the edit handlers.
        /// </summary>
        public void DesignGrid(DataGridView GrdPrinAC)
        {
            ClsCommon ClsCom = new ClsCommon();
            DataTable DtbGrd = new DataTable();
            DbConnection Con = new DbConnection();
            ClsAuditReport Aud = new ClsAuditReport();

            GrdPrinAC.RowHeadersVisible = false;
            GrdPrinAC.ColumnHeadersVisible = true;
            GrdPrinAC.Rows.Clear();
            GrdPrinAC.Columns.Clear();

            ClsCommon.AddColumnText(GrdPrinAC, "Unid");
            ClsCommon.AddColumnText(GrdPrinAC, "Sr.No");
            ClsCommon.AddColumnCombo(GrdPrinAC, "Type of Goods", "VAT|NON VAT");
            ClsCommon.AddColumnCombo(GrdPrinAC, "Type of Dealer", "Registered Dealer|UnRegistered Dealer");

            // Commodity choices come from this period's commodity details, with the rates folded
            // into the label; rate 5, additional rate 1 and name X display as "( 5+1 )X", and the
            // stored value is nRecId.
            DtbGrd = Con.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecId as `nRecId` From "+
                                        "tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "'" +
                                        "and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            // The combo's value member is nRecId, so column 4 holds a commodity-detail id that
            // Save writes to nCommID and the rate lookup in CellEndEdit reads back.
            ClsCommon.AddColumnCombo(GrdPrinAC, "Commodity", DtbGrd, "CNAME", "nRecId");
            ClsCommon.AddColumnText(GrdPrinAC, "Rate", 14);
            ClsCommon.AddColumnText(GrdPrinAC, "Additional Rate", 14);
            ClsCommon.AddColumnText(GrdPrinAC, "Measure/ Quantity", 14);
            ClsCommon.AddColumnText(GrdPrinAC, "Gross Purchase Amt.", 14);
            ClsCommon.AddColumnText(GrdPrinAC, "Purchase Return Amt.", 14);
            ClsCommon.AddColumnText(GrdPrinAC, "Net Purchase Amt.", 14);
            ClsCommon.AddColumnCombo(GrdPrinAC, "Whether Tax Included ?", "YES|NO");
            ClsCommon.AddColumnText(GrdPrinAC, "Tax");
            ClsCommon.AddColumnText(GrdPrinAC, "Additional Tax");
            ClsCommon.AddColumnText(GrdPrinAC, "Total Tax");
            ClsCommon.AddColumnCombo(GrdPrinAC, "Type of Transaction", "UP Principal|Ex.UP Principal");
            ClsCommon.AddColumnDelBtn(GrdPrinAC, "Delete");

            ClsCommon.AddColumnText(GrdPrinAC, "EditId");

            // Column 0 (database id) and column 17 (dirty flag) are bookkeeping only and are kept
            // out of sight.
            GrdPrinAC.Columns[0].Visible = false;
            GrdPrinAC.Columns[17].Visible = false;
            // Widths are fractions of the grid's current width; at 853 pixels column 4 gets 0.4 ×
            // 853 = 341.2, which Convert.ToInt16 rounds to 341.
            GrdPrinAC.Columns[1].Width = (short)Convert.ToInt16(0.05 * GrdPrinAC.Width);
            GrdPrinAC.Columns[3].Width = (short)Convert.ToInt16(0.2 * GrdPrinAC.Width);
            GrdPrinAC.Columns[4].Width = (short)Convert.ToInt16(0.4 * GrdPrinAC.Width);
            GrdPrinAC.Columns[5].Width = (short)Convert.ToInt16(0.06 * GrdPrinAC.Width);
            GrdPrinAC.Columns[6].Width = (short)Convert.ToInt16(0.06 * GrdPrinAC.Width);
            GrdPrinAC.Columns[7].Width = (short)Convert.ToInt16(0.08 * GrdPrinAC.Width);
            

            GrdPrinAC.Columns[10].Width = (short)Convert.ToInt16(0.08 * GrdPrinAC.Width);

            GrdPrinAC.Columns[11].Width = (short)Convert.ToInt16(0.07 * GrdPrinAC.Width);
            GrdPrinAC.Columns[12].Width = (short)Convert.ToInt16(0.06 * GrdPrinAC.Width);
            GrdPrinAC.Columns[13].Width = (short)Convert.ToInt16(0.08 * GrdPrinAC.Width);
            GrdPrinAC.Columns[14].Width = (short)Convert.ToInt16(0.07 * GrdPrinAC.Width);

            GrdPrinAC.Columns[16].Width = (short)Convert.ToInt16(0.06 * GrdPrinAC.Width);

            GrdPrinAC.Columns[1].ReadOnly = true;


            // Serial number, both rates and total tax are filled by code (FILLDRID, the rate
            // lookup and the tax sum), so the user can't type into them.
            ClsCommon.GrdReadOnlyCol(GrdPrinAC, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdPrinAC, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdPrinAC, 6, true);
            ClsCommon.GrdReadOnlyCol(GrdPrinAC, 14, true);


            // When CheckLockPeriod returns false, gross and return are both locked. Otherwise
            // nAutoCal decides which amount is computed: with 1, gross (8) is derived as return
            // plus net; with 0, net (10) is derived as gross minus return. This matches the
            // arithmetic in CellEndEdit.
            if (!Program.CheckLockPeriod())
            {
                ClsCommon.GrdReadOnlyCol(GrdPrinAC, 8, true);
                ClsCommon.GrdReadOnlyCol(GrdPrinAC, 9, true);
            }
            else
            {

                if (Program.nAutoCal == 1)
                {
                    ClsCommon.GrdReadOnlyCol(GrdPrinAC, 8, true);
                }
                else if (Program.nAutoCal == 0)
                {
                    ClsCommon.GrdReadOnlyCol(GrdPrinAC, 10, true);
                }
            }
            // Column 3 then fills the leftover space, so the fixed width set above only acts as a
            // starting point, with 100 as the floor.
            GrdPrinAC.Columns[3].MinimumWidth = 100;
            GrdPrinAC.Columns[3].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;

            // Leaves one empty row for entry; FILLDRID clears the rows again straight after this
            // on load.
            GrdPrinAC.Rows.Add(1);

        }

        /// <summary>
        /// The order matters: the columns must exist before FILLDRID writes cells by index.
        /// </summary>
        private void FrmPurInPrincipalAC_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // The return-register import is disabled on the same false result of CheckLockPeriod
            // that locks the gross and return columns.
            if (Program.CheckLockPeriod() == false)
                CmdImportRR.Enabled = false;

            DesignGrid(GrdPrinAC);
            FILLDRID();

        }

        #endregion



        /// <summary>
        /// Writes back only rows that have both dealer type and commodity and are flagged "1" in
        /// column 17, which CellEndEdit sets. Rows loaded or imported but never edited are skipped.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            // CheckLock returning false ends the save before anything is written.
            if (Program.CheckLock() == false) return;

            DbConnection DoCommand = new DbConnection();

            double iEntryId = 0;
            for (int i = 0; i < GrdPrinAC.Rows.Count; i++)
            {
                if (GrdPrinAC[3, i].Value + "" != "" && GrdPrinAC[4, i].Value + "" != "" && GrdPrinAC.Rows[i].Cells[17].Value + "" == "1")
                {
                    if ((GrdPrinAC[0, i].Value + "") == "")
                    {
                        // A new row takes one more than the largest nRecID in the whole table,
                        // regardless of scope; with a table maximum of 41 the row is saved as 42.
                        iEntryId = Convert.ToInt32(DoCommand.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                    }
                    else
                    {
                        iEntryId = Convert.ToInt32(GrdPrinAC[0, i].Value);
                    }

                    // Removing the scoped record first lets the same insert handle both new and
                    // edited rows; for a new id the delete finds nothing.
                    DoCommand.ExecuteResult("Delete From  tblpurunregister Where nCodeNo =" + Program.nCodeNo + "" +
                       "  and nRecID=" + iEntryId + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " " +
                       "and nReturnID = " + Program.nReturnID + " and cTableID ='PURPRINCIPALAC' and nOfficeID = " + Program.nOfficeID + " ");
                    // Cell-to-field mapping: 3→cUsed, 4→nCommID, 7→nQty, 10→nAmt, 11→nWTIncluded
                    // (YES gives 1, anything else 0), 12→nTax, 13→nATax, 8→nGPurchase,
                    // 9→nRPurchase, 2→cGType, 15→cTraType; nRate is always stored as 0 and the
                    // rates are looked up again by commodity.
                    DoCommand.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nRate,cUsed,nCommID,nQty,nAmt,nWTIncluded,nTax,nATax,nGPurchase,nRPurchase,cGType,cTraType) values ( '" +
                    "" + iEntryId + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" +
                    "PURPRINCIPALAC','0','" + SqlText(GrdPrinAC[3, i].Value + "") + "','" + ClsCommon.val(GrdPrinAC[4, i].Value + "") + "','" + ClsCommon.val(GrdPrinAC[7, i].Value + "") + "','" + ClsCommon.val(GrdPrinAC[10, i].Value + "") + "'," +
                    "" + ((GrdPrinAC[11, i].Value + "") == "YES" ? "1" : "0") + ",'" + ClsCommon.val(GrdPrinAC[12, i].Value + "") + "','" + ClsCommon.val(GrdPrinAC[13, i].Value + "") + "','" + ClsCommon.val(GrdPrinAC[8, i].Value + "") + "'," +
                    "'" + ClsCommon.val(GrdPrinAC[9, i].Value + "") + "','" + ClsCommon.Txt(GrdPrinAC[2, i].Value + "") + "','" + ClsCommon.Txt(GrdPrinAC[15, i].Value + "") + "')");



                    // Clearing the flag keeps the row out of the next save unless it is edited
                    // again; storing the id makes a later save or delete target the same record.
                    GrdPrinAC.Rows[i].Cells[17].Value = "";
                    GrdPrinAC.Rows[i].Cells[0].Value = iEntryId;
                }
            }

        }


        #region Functional Events

        /// <summary>
        /// Reloads the grid from the table for the current scope, ordered by nRecID, replacing all
        /// rows. Rates come through the left join on commodity details, so a record whose commodity
        /// detail is gone shows empty rates.
        /// </summary>
        private void FILLDRID()
        {
            DbConnection DoCommand = new DbConnection();
            DataTable DtbGrid = new DataTable();

            // Resets the MySQL session variable @a that the following select increments to number
            // rows as Sr; it has to run before that select, through the same DbConnection object.
            DoCommand.Execute("select @a :=0");
            GrdPrinAC.Rows.Clear();

            DtbGrid = DoCommand.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,cUsed,a.cType as `vType`,b.nRecId as `CommId` ,b.cRate" +
                                          "  as  `nRate`,b.cAddRate  as `AddRate`,a.nQty as `nQty`,a.nAmt" +
                                          "  as `PurAmt`,a.nWTIncluded  as `nWTI`,nTax,nATax,nGPurchase,nRPurchase,cGType,cTraType" +
                " from tblpurunregister as a  left join tblcommoditydetails as b ON" +
                " a.nCommID=b.nRecId Where  a.nCodeNo=" + Program.nCodeNo + "" +
                " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + "" +
                " and  a.cTableid ='PURPRINCIPALAC' and a.nOfficeID=" + Program.nOfficeID + " order By a.nRecid ", "DATA");

            // The grid's placeholder new row stays last, so each Rows.Add(1) puts the new row at
            // index i and the cell writes below line up with the table rows.
            if (DtbGrid.Rows.Count > 0)
            {
                for (int i = 0; i < DtbGrid.Rows.Count; i++)
                {
                    GrdPrinAC.Rows.Add(1);

                    GrdPrinAC[0, i].Value = DtbGrid.Rows[i]["nrID"];
                    GrdPrinAC[1, i].Value = DtbGrid.Rows[i]["Sr"];
                    // Upper-casing makes stored goods types match the combo items; an imported
                    // 'Non VAT' shows as 'NON VAT', and 'VAT' stays the same.
                    GrdPrinAC[2, i].Value = DtbGrid.Rows[i]["cGType"].ToString().ToUpper();
                    GrdPrinAC[3, i].Value = DtbGrid.Rows[i]["cUsed"].ToString();
                    GrdPrinAC[4, i].Value = DtbGrid.Rows[i]["CommID"];

                    GrdPrinAC[5, i].Value = DtbGrid.Rows[i]["nRate"];
                    GrdPrinAC[6, i].Value = DtbGrid.Rows[i]["AddRate"];
                    GrdPrinAC[7, i].Value = DtbGrid.Rows[i]["nQty"];

                    GrdPrinAC[8, i].Value = DtbGrid.Rows[i]["nGPurchase"];

                    GrdPrinAC[9, i].Value = DtbGrid.Rows[i]["nRPurchase"];

                    GrdPrinAC[10, i].Value = DtbGrid.Rows[i]["PurAmt"];
                    // The stored flag 1 maps back to the combo text YES; any other value, null
                    // included, shows NO.
                    GrdPrinAC[11, i].Value = ((DtbGrid.Rows[i]["nWTI"].ToString() == "1") ? "YES" : "NO");

                    GrdPrinAC[12, i].Value = DtbGrid.Rows[i]["nTax"];
                    GrdPrinAC[13, i].Value = DtbGrid.Rows[i]["nATax"];
                    // Total tax is not stored; it is rebuilt as tax plus additional tax, so 12.5
                    // and 2.5 show as 15.
                    GrdPrinAC[14, i].Value = ClsCommon.val(GrdPrinAC[12, i].Value + "") + ClsCommon.val(GrdPrinAC[13, i].Value + "");
                    GrdPrinAC[15, i].Value = DtbGrid.Rows[i]["cTraType"];
                }
            }
            // Renumbers column 1 after loading, so the serial numbers don't depend on the @a
            // counter.
            ClsCommon.SetReIndex(GrdPrinAC, 1);
        }
        #endregion
        #endregion

        #region GRID EVENT FOR VALIDATION

        /// <summary>
        /// Handles the delete-button column (16). Clicks on the header row (index -1) and on the
        /// grid's last row, the placeholder for new entries, are ignored.
        /// </summary>
        private void GrdPrinAC_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection Con = new DbConnection();
            DataTable Dtb = new DataTable();
            if (e.RowIndex == -1)
            {
                return;
            }
            if (e.ColumnIndex == 16 && GrdPrinAC.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
            {
                if (e.RowIndex < 0)
                {
                    return;
                }

                // CheckLock returning false stops the delete before the confirmation prompt.
                if (Program.CheckLock() == false) return;


                // The DialogResult is compared as text, so only an answer whose name is "Yes" goes
                // ahead.
                if (("" + MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)) == "Yes")
                {
                    // A row with no id in column 0 was never saved, so it is only removed from the
                    // grid; a saved row is also deleted from the table within the current scope.
                    if ((GrdPrinAC[0, e.RowIndex].Value + "") != "")
                    {
                        Con.Execute("Delete From tblpurunregister where nRecId =" + ClsCommon.val(GrdPrinAC[0, e.RowIndex].Value + "") + " and nCodeNo=" + Program.nCodeNo + " and" +
                                   "  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "" +
                                   " and  cTableid ='PURPRINCIPALAC' and nOfficeID= " + Program.nOfficeID + "");
                    }
                    GrdPrinAC.Rows.RemoveAt(e.RowIndex);
                    // Renumbers the remaining rows so serial numbers stay consecutive after
                    // removal.
                    ClsCommon.SetReIndex(GrdPrinAC, 1);
                }
            }

        }

       

        /// <summary>
        /// Any row addition renumbers column 1, which covers the user adding a row, DesignGrid's
        /// empty row and FILLDRID's loop.
        /// </summary>
        private void GrdPrinAC_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdPrinAC, 1);
        }

        /// <summary>
        /// Runs after any cell edit. It marks the row dirty, rounds amounts, derives net or gross,
        /// refreshes the rates and recomputes the taxes. Each step reads cells written by the step
        /// before it, so their order matters.
        /// </summary>
        private void GrdPrinAC_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int iCh = 0;
            DbConnection Con = new DbConnection();
            // Without this flag CmdSave_Click skips the row, including rows whose only change is a
            // derived value.
            GrdPrinAC[17, e.RowIndex].Value = "1";
            if (GrdPrinAC.CurrentCell.ColumnIndex == 8 || GrdPrinAC.CurrentCell.ColumnIndex == 9 || GrdPrinAC.CurrentCell.ColumnIndex == 10 || GrdPrinAC.CurrentCell.ColumnIndex == 12 || GrdPrinAC.CurrentCell.ColumnIndex == 13)
            {
                // Rounds the edited gross, return, net or tax cell to two decimals; 10.456 becomes
                // 10.46.
                GrdPrinAC[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(GrdPrinAC[e.ColumnIndex, e.RowIndex].Value + ""), 2);
            }

            // With nAutoCal 0, net = gross − return, e.g. 1000 − 150 = 850. With 1, gross = return
            // + net, e.g. 150 + 850 = 1000. The computed cell is the one DesignGrid makes
            // read-only.
            if (Program.nAutoCal == 0)
            {
                if (GrdPrinAC[8, e.RowIndex].Value + "" != "" || GrdPrinAC[9, e.RowIndex].Value + "" != "")
                {
                    GrdPrinAC[10, e.RowIndex].Value = Math.Round(ClsCommon.val(GrdPrinAC[8, e.RowIndex].Value + ""), 2) - Math.Round(ClsCommon.val(GrdPrinAC[9, e.RowIndex].Value + ""), 2);

                }

            }
            else if (Program.nAutoCal == 1)
            {
                if (GrdPrinAC[9, e.RowIndex].Value + "" != "" || GrdPrinAC[10, e.RowIndex].Value + "" != "")
                {
                    GrdPrinAC[8, e.RowIndex].Value = Math.Round(ClsCommon.val(GrdPrinAC[9, e.RowIndex].Value + ""), 2) + Math.Round(ClsCommon.val(GrdPrinAC[10, e.RowIndex].Value + ""), 2);


                }

            }

            //To get cRate from Master
            if ((GrdPrinAC[4, e.RowIndex].Value + "") != "")
            {
                GrdPrinAC[5, e.RowIndex].Value = Con.ExecuteResult("Select cRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "" +
                        "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "" +
                        " and nRecId =  " + ClsCommon.val(GrdPrinAC[4, e.RowIndex].Value + "") + "");
                GrdPrinAC[6, e.RowIndex].Value = Con.ExecuteResult("Select cAddRate From tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + "" +
                       "  and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID =" + Program.nReturnID + "" +
                       " and nRecId =  " + ClsCommon.val(GrdPrinAC[4, e.RowIndex].Value + "") + "");

            }

            // 1 when the tax-included combo says YES, else 0; CalcTax receives it to tell
            // inclusive amounts from exclusive ones.
            iCh = ((GrdPrinAC[11, e.RowIndex].Value + "") == "YES" ? 1 : 0);
            iCh = ((GrdPrinAC[11, e.RowIndex].Value + "") == "YES" ? 1 : 0);


            // Taxes are recomputed only when commodity, tax-included, net or return is edited.
            // Both calls use the net amount in column 10, swapping the two rates: the own rate
            // goes first for tax and the additional rate first for additional tax. A typed tax
            // value is then kept until one of those columns changes.
            if (e.ColumnIndex == 4 || e.ColumnIndex == 11 || e.ColumnIndex == 10 || e.ColumnIndex == 9)
            {
                if (e.ColumnIndex != 12 && e.ColumnIndex != 13) GrdPrinAC[13, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(GrdPrinAC[6, e.RowIndex].Value + ""), ClsCommon.val(GrdPrinAC[5, e.RowIndex].Value + ""), ClsCommon.val(GrdPrinAC[10, e.RowIndex].Value + ""), iCh, false);
                if (e.ColumnIndex != 12 && e.ColumnIndex != 13) GrdPrinAC[12, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(GrdPrinAC[5, e.RowIndex].Value + ""), ClsCommon.val(GrdPrinAC[6, e.RowIndex].Value + ""), ClsCommon.val(GrdPrinAC[10, e.RowIndex].Value + ""), iCh, false);
            }



            // Total is recomputed on every edit, so typed tax or additional tax values reach
            // column 14 straight away.
            GrdPrinAC[14, e.RowIndex].Value = ClsCommon.val(GrdPrinAC[12, e.RowIndex].Value + "") + ClsCommon.val(GrdPrinAC[13, e.RowIndex].Value + "");
            // Passes the dealer-type and commodity column indexes ("3,4"), the same two cells Save
            // requires before it writes a row.
            ClsCommon.CheckFields("3,4", e.RowIndex, GrdPrinAC);
        }

        #endregion

        /// <summary>
        /// Runs the purchase-register import after CheckLock and a Yes/No prompt; any answer other
        /// than No goes ahead.
        /// </summary>
        private void CmdImportR_Click(object sender, EventArgs e)
        {
            if (Program.CheckLock() == false) return;
            if (("" + MessageBox.Show("Are You Sure...????  You want to Import Data !\n", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)) == "No") return;

            ImportVATDetails();
        }
     
    
        /// <summary>
        /// Sums taxable amounts from tblpurreg per commodity, rates, tax-included flag, goods type,
        /// dealer type and sale type. Only the two principal sale types are read and Exempt goods
        /// are left out. Each group becomes or updates one PURPRINCIPALAC record, and the grid
        /// reloads only if at least one group was found.
        /// </summary>
        public void ImportVATDetails()
        {
            DataTable DtbExec = new DataTable(); double iEntryId = 0;
            // Goods types collapse to 'VAT' (both 'Capital Goods' and 'VAT') or 'Non VAT', and
            // dealer types to the grid's combo texts or empty. Tax with nWTIncluded = 1 is taken
            // out of the amount: 1180 at rate 14 and additional rate 4 gives 1180×14/118 = 140.00.
            // Otherwise it is added on top: 1180×14/100 = 165.20. The .000001 nudges halfway
            // values upward before rounding to two places.
            DtbExec = Con.Execute("Select @a :=@a+1 as `Sr`,IF(cDealerType = 'Registered', 'Registered Dealer',IF(cDealerType = 'Non Registered','UnRegistered Dealer','')) as `Dealer Type`,"+
            " IF(cGoodsType = 'Capital Goods','VAT',IF(cGoodsType = 'VAT','VAT','Non VAT')) as `cGoodsType`, "+
            " IF(cVGUsed = 'Used in Manufacture Process Packing','Manuf/Processing/Packing','Same form') "+
            " as `cUsed` , nCommID, COM.cRate as `TaxRate`, COM.cAddRate as `AddRateTax`,nQty,"+
            " IFNULL(Sum(nTaxableAmt),0) as `TaxableAmount`,nWTIncluded,round(.000001+if(PUR.nWTIncluded=1,(IFNULL(Sum(nTaxableAmt),0)*COM.cRate/(100+COM.cAddRate+COM.cRate)),IFNULL(Sum(nTaxableAmt),0)*COM.cRate/100),2) as `TaxAmount`,"+
            " round(.000001+if(PUR.nWTIncluded=1,(IFNULL(Sum(nTaxableAmt),0)*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),IFNULL(Sum(nTaxableAmt),0)*COM.cAddRate/100),2) as `AdditionalTaxAmount`,"+
            " cSaleType From tblpurreg as PUR left join tblcommoditydetails as `COM` ON PUR.nCommID=COM.nRecID"+
            " Where PUR.nCodeNo = " + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + ""+
            " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and PUR.cSaleType IN ('UP Principal','Ex.UP Principal') and cGoodsType NOT IN('Exempt')"+
            " Group by nCommID,COM.cRate,COM.cAddRate,PUR.nWTIncluded,cGoodsType,cDealerType,cSaleType", "tblpurreg");

            if (DtbExec.Rows.Count > 0)
            {
                for (int i = 0; i < DtbExec.Rows.Count; i++)
                {
                    // An existing record matches on commodity, goods type, dealer type (stored in
                    // cUsed), sale type and tax-included flag within the scope, so each group maps
                    // to at most one record.
                    if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblpurunregister where " +
                                                " nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" +
                                                Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' " +
                                                " and nCommID = '" + SqlText(DtbExec.Rows[i]["nCommID"].ToString()) + "' and cGType =  '" + SqlText(DtbExec.Rows[i]["cGoodsType"].ToString()) + "'" +
                                                " and cUsed = '" + SqlText(DtbExec.Rows[i]["Dealer Type"].ToString()) + "' and cTraType = '" + SqlText(DtbExec.Rows[i]["cSaleType"].ToString()) + "' " +
                                                " and  nWTIncluded ='" + ((ClsCommon.val(DtbExec.Rows[i]["nWTIncluded"] + "") == 1) ? "1" : "0") + "' " +
                                                " and cTableID = 'PURPRINCIPALAC' ")) == 0)
                    {
                        // New records take the next id over the whole table, as in Save.
                        iEntryId = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));

                        // A new record gets the summed amount as both nAmt and nGPurchase, with no
                        // return, so gross equals net; nRate is 0 and additional tax goes into
                        // nATax.
                        Con.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cGType,cUsed,nRate,nCommID,nQty,nAmt,nWTIncluded,nTax,nGPurchase,nATax,cTraType) values ( '" +
                            "" + iEntryId + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" +
                            "PURPRINCIPALAC','" + SqlText(DtbExec.Rows[i]["cGoodsType"].ToString()) + "','" + SqlText(DtbExec.Rows[i]["Dealer Type"].ToString()) + "','0','" + ClsCommon.val(DtbExec.Rows[i]["nCommID"] + "") + "'," +
                            "'" + ClsCommon.val(DtbExec.Rows[i]["nQty"] + "") + "','" + ClsCommon.val(DtbExec.Rows[i]["TaxableAmount"] + "") + "'," +
                            "" + ((ClsCommon.val(DtbExec.Rows[i]["nWTIncluded"] + "") == 1) ? "1" : "0") + ",'" + ClsCommon.val(DtbExec.Rows[i]["TaxAmount"] + "") + "'," +
                            "'" + ClsCommon.val(DtbExec.Rows[i]["TaxableAmount"] + "") + "','" + ClsCommon.val(DtbExec.Rows[i]["AdditionalTaxAmount"] + "") + "','" + ClsCommon.Txt(DtbExec.Rows[i]["cSaleType"] + "") + "')");
                    }
                    else
                    {
                        iEntryId = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblpurunregister where " +
                                              " nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" +
                                              Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' " +
                                              " and nCommID = '" + SqlText(DtbExec.Rows[i]["nCommID"].ToString()) + "' and cGType =  '" + SqlText(DtbExec.Rows[i]["cGoodsType"].ToString()) + "'" +
                                              " and cUsed = '" + SqlText(DtbExec.Rows[i]["Dealer Type"].ToString()) + "' and cTraType = '" + SqlText(DtbExec.Rows[i]["cSaleType"].ToString()) + "' " +
                                              " and  nWTIncluded ='" + ((ClsCommon.val(DtbExec.Rows[i]["nWTIncluded"] + "") == 1) ? "1" : "0") + "' " +
                                              " and cTableID = 'PURPRINCIPALAC'  "));

                        // Updating keeps the record's existing return amount. With nAutoCal 0 the
                        // import sets net and gross = return + net, e.g. return 200 and taxable
                        // 1000 give net 1000 and gross 1200. With 1 it sets gross and net = gross
                        // − return, giving gross 1000 and net 800.
                        string sSetString = "";

                        if (Program.nAutoCal == 0)
                        {
                            sSetString = "nAmt =" + ClsCommon.val(DtbExec.Rows[i]["TaxableAmount"] + "") + ", nGPurchase=nRPurchase+" + ClsCommon.val(DtbExec.Rows[i]["TaxableAmount"] + "") + "";
                        }
                        else
                        {
                            sSetString = "nGPurchase =" + ClsCommon.val(DtbExec.Rows[i]["TaxableAmount"] + "") + ", nAmt=" + ClsCommon.val(DtbExec.Rows[i]["TaxableAmount"] + "") + "-nRPurchase";
                        }

                        // MySQL applies single-table SET assignments left to right, and nRPurchase
                        // is not assigned here, so both expressions in sSetString read the stored
                        // return amount.
                        Con.Execute("UPDATE tblpurunregister SET nCommID = '" + SqlText(DtbExec.Rows[i]["nCommID"].ToString()) + "', cGType =  '" + SqlText(DtbExec.Rows[i]["cGoodsType"].ToString()) + "'" +
                                    " , cUsed = '" + SqlText(DtbExec.Rows[i]["Dealer Type"].ToString()) + "' , cTraType = '" + SqlText(DtbExec.Rows[i]["cSaleType"].ToString()) + "' , nWTIncluded ='" + ((ClsCommon.val(DtbExec.Rows[i]["nWTIncluded"] + "") == 1) ? "1" : "0") + "'" +
                                    ",  nQty ='" + SqlText(DtbExec.Rows[i]["nQty"] + "") + "', " + sSetString + " where  nRecID=" + iEntryId + " and " +
                                    "nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" +
                                                Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' " +
                                                " and cTableID = 'PURPRINCIPALAC' ");
                    }

                }

                FILLDRID();
            }
            
      
        }

        /// <summary>
        /// Runs the purchase-return-register import after CheckLock and a Yes/No prompt; any answer
        /// other than No goes ahead.
        /// </summary>
        private void CmdImportRR_Click(object sender, EventArgs e)
        {
            if (Program.CheckLock() == false) return;
            if (("" + MessageBox.Show("Are You Sure...????  You want to Import Data !", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)) == "No") return;

            VATReturnRegisterVAT();
        }

        /// <summary>
        /// Reads this scope's purchase-return rows whose cPurDes is one of the two principal
        /// descriptions, excluding Capital goods, grouped by commodity, goods type and dealer. Each
        /// row's nRTaxVal is merged into the PURPRINCIPALAC records, and the grid then reloads even
        /// if nothing was found.
        /// </summary>
        private void VATReturnRegisterVAT()
        {
            DataTable DtbExec = new DataTable(); double iEntryId = 0; string sPurType = ""; string sDealerType = "";

            DtbExec = Con.Execute("select PRD.*,Cust.cTIN from tblpurretdet PRD " +
                                  " left join tblcustomer as Cust ON PRD.nDealerID=Cust.nRecID " +
                                  " Where PRD.nCodeNo = " + Program.nCodeNo + " and PRD.nFinYear=" + Program.cFinYear + "" +
                                  " and PRD.nPeriod =" + Program.nPeriod + " and PRD.nReturnID=" + Program.nReturnID + " and PRD.nOfficeID = " + Program.nOfficeID + " and " +
                                  " (cPurDes ='Purchase in UP Principle A/c' or cPurDes ='Purchase in ex UP Principle A/c') and cGoodsType <> 'Capital' " +
                                  "  Group By nCommID ,cGoodsType ,nDealerID ", "tblpurretdet");


            for (int j = 0; j < DtbExec.Rows.Count; j++)
            {

                // A dealer with no TIN on the customer record, or no customer match in the left
                // join, counts as unregistered.
                if ((DtbExec.Rows[j]["cTIN"]) + "" == "") sDealerType = "UnRegistered Dealer";
                else sDealerType = "Registered Dealer";

                // Any description other than the UP one maps to 'Ex.UP Principal'; the select only
                // returns the two principal descriptions.
                if ((DtbExec.Rows[j]["cPurDes"]) + "" == "Purchase in UP Principle A/c") sPurType = "UP Principal";
                else sPurType = "Ex.UP Principal";

                // This match keys only on commodity, goods type and table tag within the scope,
                // not on dealer or transaction type, so grouped rows for different dealers of one
                // commodity land on the same record.
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblpurunregister where " +
                                                " nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" +
                                                Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' " +
                                                " and nCommID = '" + SqlText(DtbExec.Rows[j][10].ToString()) + "' and " +
                                                " cGType = '" + SqlText(DtbExec.Rows[j]["cGoodsType"].ToString()) + "' and cTableID = 'PURPRINCIPALAC' ")) == 0)
                {

                    iEntryId = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                    // A new record holds only the return value, written as both nRPurchase and
                    // nGPurchase; nAmt, the taxes and the tax-included flag are left to their
                    // column defaults.
                    Con.Execute("insert into  tblpurunregister  (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,nCommID,nRPurchase,nGPurchase,cTraType,cGType,cUsed)  " +
                                "values ( '" + iEntryId + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," +
                        "" + Program.nOfficeID + ",'PURPRINCIPALAC','" + SqlText(DtbExec.Rows[j]["nCommID"] + "") + "','" + SqlText(DtbExec.Rows[j]["nRTaxVal"] + "") + "','" + SqlText(DtbExec.Rows[j]["nRTaxVal"] + "") + "','" + sPurType + "','" + SqlText(DtbExec.Rows[j]["cGoodsType"].ToString()) + "','" + sDealerType + "')");

                }
                else
                {
                    iEntryId = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblpurunregister where " +
                                                " nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" +
                                                Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' " +
                                                " and nCommID = '" + SqlText(DtbExec.Rows[j]["nCommID"].ToString()) + "' and " +
                                                " cGType = '" + SqlText(DtbExec.Rows[j]["cGoodsType"].ToString()) + "' and cTableID = 'PURPRINCIPALAC' "));


                    // With nAutoCal 0 the return value replaces nRPurchase and gross becomes net
                    // plus it, e.g. net 800 and return 200 give gross 1000. With 1 the value goes
                    // into nGPurchase and net becomes that minus the stored return.
                    string sSetString = "";
                    if (Program.nAutoCal == 0)
                    {
                        sSetString = "nRPurchase =" + ClsCommon.val(DtbExec.Rows[j]["nRTaxVal"] + "") + ", nGPurchase=nAmt+" + ClsCommon.val(DtbExec.Rows[j]["nRTaxVal"] + "") + "";
                    }
                    else
                    {
                        sSetString = "nGPurchase =" + ClsCommon.val(DtbExec.Rows[j]["nRTaxVal"] + "") + ", nAmt=" + ClsCommon.val(DtbExec.Rows[j]["nRTaxVal"] + "") + "-nRPurchase";
                    }

                    // Dealer and transaction type are overwritten on each matching row, so after
                    // several dealers share a record the last row processed decides what it shows.
                    Con.Execute("UPDATE tblpurunregister SET cUsed='" + sDealerType + "', cTraType ='" + sPurType + "',nCommID = '" + SqlText(DtbExec.Rows[j][10].ToString()) + "', " +
                                " cGType = '" + SqlText(DtbExec.Rows[j]["cGoodsType"].ToString()) + "', " + sSetString + " where  nRecID=" + iEntryId + " and " +
                                "nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" +
                                Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' " +
                                "and cTableID = 'PURPRINCIPALAC'");
                }
            }
            // Reloads so the grid shows the merged values; rows edited but not yet saved are lost.
            FILLDRID();
        }

        /// <summary>
        /// Prepares text for a single-quoted MySQL literal by doubling backslashes and single
        /// quotes, so a'b\ becomes a''b\\; null gives an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null) return "";
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Standard form disposal: designer components are released only on an explicit Dispose,
        /// and the base Form then releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the group box and grid anchor on all sides so they grow with the form,
        /// and the buttons anchor to the right. The grid is wired to RowsAdded, CellEndEdit and
        /// CellClick. ControlBox is off, so the Exit button is the form's own way to close.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.GrdPrinAC = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.CmdImportRR = new System.Windows.Forms.Button();
            this.CmdImportR = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdPrinAC)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CmdImportR);
            this.groupBox1.Controls.Add(this.CmdImportRR);
            this.groupBox1.Controls.Add(this.CmdExit);
            this.groupBox1.Controls.Add(this.CmdSave);
            this.groupBox1.Controls.Add(this.GrdPrinAC);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(875, 482);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Purchase in Principal A/C";
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(805, 449);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(59, 23);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Location = new System.Drawing.Point(728, 449);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(66, 23);
            this.CmdSave.TabIndex = 2;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // GrdPrinAC
            // 
            this.GrdPrinAC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdPrinAC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdPrinAC.Location = new System.Drawing.Point(16, 57);
            this.GrdPrinAC.Name = "GrdPrinAC";
            this.GrdPrinAC.Size = new System.Drawing.Size(853, 386);
            this.GrdPrinAC.TabIndex = 1;
            this.GrdPrinAC.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdPrinAC_RowsAdded);
            this.GrdPrinAC.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdPrinAC_CellEndEdit);
            this.GrdPrinAC.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdPrinAC_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Tax On Purchase";
            // 
            // CmdImportRR
            // 
            this.CmdImportRR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdImportRR.Location = new System.Drawing.Point(414, 12);
            this.CmdImportRR.Name = "CmdImportRR";
            this.CmdImportRR.Size = new System.Drawing.Size(245, 23);
            this.CmdImportRR.TabIndex = 4;
            this.CmdImportRR.Text = "&Import From Purchase Return Register";
            this.CmdImportRR.UseVisualStyleBackColor = true;
            this.CmdImportRR.Click += new System.EventHandler(this.CmdImportRR_Click);
            // 
            // CmdImportR
            // 
            this.CmdImportR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdImportR.Location = new System.Drawing.Point(665, 12);
            this.CmdImportR.Name = "CmdImportR";
            this.CmdImportR.Size = new System.Drawing.Size(199, 23);
            this.CmdImportR.TabIndex = 5;
            this.CmdImportR.Text = "&Import From Purchase Register";
            this.CmdImportR.UseVisualStyleBackColor = true;
            this.CmdImportR.Click += new System.EventHandler(this.CmdImportR_Click);
            // 
            // FrmPurInPrincipalAC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(899, 506);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmPurInPrincipalAC";
            this.Text = "Purchase in Principal A/C";
            this.Load += new System.EventHandler(this.FrmPurInPrincipalAC_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdPrinAC)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
