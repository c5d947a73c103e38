/*
 * Shows, edits and stores the rows of tblcommagentsalepur whose cTblID is 'PUR' for the return
 * picked by Program.nCodeNo, cFinYear, nPeriod, nReturnID and nOfficeID. On load, SetGrid builds
 * the columns and FillRecords fills them, and every cell is reached by its enumGrid index, so the
 * two must stay in step. Editing a cell sets the row's hidden Edit flag and recalculates its net
 * or gross and its tax, and it turns Back into Cancel and enables Save. Save writes only the
 * flagged rows and then reloads. The two import buttons insert or update rows from the purchase
 * register and the purchase-return detail table, then rebuild the grid and reload it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace CYLAVIK.Forms
{
    public partial class FrmPurCommission : System.Windows.Forms.Form
    {
        #region Variables

        /// <summary>
        /// One connection shared by both import handlers; every other method opens its own
        /// DbConnection for each call.
        /// </summary>
        DbConnection Con = new DbConnection();
        #endregion
        #region Grid Column Enum

        /// <summary>
        /// Each value is the index of the grid column that SetGrid adds in the same position
        /// (enumID = 0 through enumDel = 18). A column added or moved in SetGrid needs the same
        /// change here, and the literal indexes 7, 8 and 9 used elsewhere must still mean Rate Of
        /// Tax, Add.Rate Of Tax and Quantity.
        /// </summary>
        enum enumGrid : int
        {
            /// <summary>
            /// Hidden column holding the row's nRecID; it is empty for a row that has not been
            /// saved yet, and Save uses that to choose between insert and update.
            /// </summary>
            enumID,
            /// <summary>
            /// Serial number shown to the user; it is read-only and renumbered through
            /// ClsCommon.SetReIndex with column 1.
            /// </summary>
            enumSNo,
            enumTYOfDlr,
            enumUsedas,
            enumCrNo,
            enumDate,
            /// <summary>
            /// Combo whose value is the tblcommoditydetails nRecID, not the commodity master id,
            /// because SetGrid aliases GI.nRecID as the value member.
            /// </summary>
            enumCom,
            enumRtOfTx,
            enumARtOfTx,
            enumQty,
            /// <summary>
            /// Gross purchase, net purchase and purchase return are tied by gross = net + return;
            /// Program.nAutoCal decides which of gross and net is computed.
            /// </summary>
            enumGVofGP,
            enumPRet,
            enumVlofGP,
            enumAmtOfTx,
            enumAmtOfTxP,
            enumTcNo,
            enumTcDt,
            /// <summary>
            /// Hidden flag column: "1" means the row changed since it was loaded or saved, and only
            /// rows flagged "1" are written by Save.
            /// </summary>
            enumEdit,
            enumDel
        }

        #endregion
        #region Cunstructor

        /// <summary>
        /// Only creates the designer controls; the columns and data are set up in the Load handler.
        /// </summary>
        public FrmPurCommission()
        {
            InitializeComponent();
        }

        #endregion
        #region Events
        private void FrmPurCommission_Load(object sender, EventArgs e)
        {
            this.BackColor = Color.FromKnownColor(KnownColor.GradientInactiveCaption);
            // Columns must exist before FillRecords writes cells by index, so SetGrid runs first.
            SetGrid();
            FillRecords();
        }
        #endregion
        #region Methods

        /// <summary>
        /// Turns the value into a string and doubles each backslash and single quote so it can sit
        /// inside a single-quoted SQL literal; for example a\b'c becomes a\\b''c.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds all columns from nothing, in enumGrid order. It also reloads the commodity
        /// list, so it is called again after imports to pick up the current commodities.
        /// </summary>
        private void SetGrid()
        {

            // The commodity combo items come from tblcommoditydetails rows of the current return;
            // each is shown as "(" rate "+" additional rate ")" followed by the commodity name.
            DbConnection Dbcon = new DbConnection();
            //***Grid Property
            DGVPurCom.RowHeadersVisible = false;
            DGVPurCom.ColumnHeadersVisible = true;
            //***Clear Grid
            DGVPurCom.Rows.Clear();
            DGVPurCom.Columns.Clear();
            ClsCommon.AddColumnText(DGVPurCom, "id");
            ClsCommon.AddColumnText(DGVPurCom, "SrNo");
            ClsCommon.AddColumnCombo(DGVPurCom, "Type Of Dealer", "Registered|Non Registered");
            ClsCommon.AddColumnCombo(DGVPurCom, "Used As ?", "Same form|Manuf/Processing/Packing");
            ClsCommon.AddColumnText(DGVPurCom, "Certificate No");
            ClsCommon.AddColumnText(DGVPurCom, "Date");
            DataTable DtCommodity = Dbcon.Execute("select Concat('(', GI.cRate,'+',GI.cAddRate,')',TP.cName) as `CNAME`, GI.nRecID as `cCommID` " +
                                                  "From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID " +
                                                  "Where nCodeNo = '" + Program.nCodeNo + "'" +
                                                  "and nFinYear = '" + Program.cFinYear + "' " +
                                                  "and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(DGVPurCom, "Commodity", DtCommodity, "CNAME", "cCommID");
            ClsCommon.AddColumnText(DGVPurCom, "Rate Of Tax");
            ClsCommon.AddColumnText(DGVPurCom, "Add.Rate Of Tax");
            ClsCommon.AddColumnText(DGVPurCom, "Quantity");
            ClsCommon.AddColumnText(DGVPurCom, "Gross Value Purchase*");
            ClsCommon.AddColumnText(DGVPurCom, "Purchase Return");
            ClsCommon.AddColumnText(DGVPurCom, "Net Purchase");
            ClsCommon.AddColumnText(DGVPurCom, "Amount Of Tax");
            ClsCommon.AddColumnText(DGVPurCom, "Amount Of Tax Paid*");
            ClsCommon.AddColumnText(DGVPurCom, "T.C No");
            ClsCommon.AddColumnText(DGVPurCom, "T.C Date");
            ClsCommon.AddColumnText(DGVPurCom, "Edit");
            ClsCommon.AddColumnDelBtn(DGVPurCom, "Delete");
            // The id and Edit columns hold internal state only, so they are hidden.
            DGVPurCom.Columns[0].Visible = false;
            DGVPurCom.Columns[(int)enumGrid.enumEdit].Visible = false;
            // Serial number and both rates are filled by code (FillRecords or the commodity lookup
            // in CellEndEdit), so they are locked and shaded beige.
            DGVPurCom.Columns[1].ReadOnly = true;
            DGVPurCom.Columns[1].DefaultCellStyle.BackColor = Color.Beige;
            DGVPurCom.Columns[7].ReadOnly = true;
            DGVPurCom.Columns[7].DefaultCellStyle.BackColor = Color.Beige;
            DGVPurCom.Columns[8].ReadOnly = true;
            DGVPurCom.Columns[8].DefaultCellStyle.BackColor = Color.Beige;

            //***Allignment
            DGVPurCom.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurCom.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurCom.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurCom.Columns[(int)enumGrid.enumGVofGP].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurCom.Columns[(int)enumGrid.enumPRet].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurCom.Columns[(int)enumGrid.enumVlofGP].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurCom.Columns[(int)enumGrid.enumAmtOfTx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DGVPurCom.Columns[(int)enumGrid.enumAmtOfTxP].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // With nAutoCal 1 the gross is derived from net plus return, and with 0 the net is
            // derived from gross minus return. The derived column is locked. Any other value locks
            // neither column, and PerformCal then leaves both alone.
            if (Program.nAutoCal == 1)
            {
                DGVPurCom.Columns[(int)enumGrid.enumGVofGP].ReadOnly = true;
                DGVPurCom.Columns[(int)enumGrid.enumGVofGP].DefaultCellStyle.BackColor = Color.Beige;
            }
            if (Program.nAutoCal == 0)
            {
                DGVPurCom.Columns[(int)enumGrid.enumVlofGP].ReadOnly = true;
                DGVPurCom.Columns[(int)enumGrid.enumVlofGP].DefaultCellStyle.BackColor = Color.Beige;
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// While an edit is pending the button reads "&amp;Cancel" (set in CellBeginEdit). Pressing
        /// it then throws away unsaved grid changes by reloading from the database and restores the
        /// Back state; otherwise it closes the form.
        /// </summary>
        private void CmdBack_Click(object sender, EventArgs e)
        {
            if (CmdBack.Text == "&Cancel")
            {
                CmdBack.Text = "&Back";
                cmdSave.Enabled = false;
                FillRecords();
                return;
            }

            this.Close();
        }

        private void DoImport()
        {
        }

        /// <summary>
        /// The order of steps matters: the commodity lookup fills the rates before TaxCalculate
        /// reads them, and PerformCal sets net before the tax is taken from net.
        /// </summary>
        private void DGVPurCom_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            // Flags the row so that Save writes it; any completed edit sets it, even one that
            // changed nothing.
            DGVPurCom.Rows[e.RowIndex].Cells[(int)enumGrid.enumEdit].Value = "1";
            DbConnection Dbcon = new DbConnection();

            if (e.ColumnIndex == (int)enumGrid.enumCom)
            {
                // Looks up the rates of the chosen commodity detail row. When no row matches, the
                // rate cells keep their old values.
                DataTable DtCommodity = Dbcon.Execute("select cRate,cAddRate from tblcommoditydetails Where nrecId=" + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumCom, e.RowIndex].Value)) + "", "tblcommoditydetails");
                if (DtCommodity.Rows.Count > 0)
                {
                    DGVPurCom[(int)enumGrid.enumRtOfTx, e.RowIndex].Value = DtCommodity.Rows[0]["cRate"];
                    DGVPurCom[(int)enumGrid.enumARtOfTx, e.RowIndex].Value = DtCommodity.Rows[0]["cAddRate"];
                }

            }
            if (e.ColumnIndex == (int)enumGrid.enumDate)
            {
                // Both date columns are passed through ClsCommon.GetDate after editing so that
                // what is stored is whatever form that helper returns.
                DGVPurCom[(int)enumGrid.enumDate, e.RowIndex].Value = ClsCommon.GetDate(Convert.ToString(DGVPurCom[(int)enumGrid.enumDate, e.RowIndex].Value));
            }
            if (e.ColumnIndex == (int)enumGrid.enumTcDt)
            {
                DGVPurCom[(int)enumGrid.enumTcDt, e.RowIndex].Value = ClsCommon.GetDate(Convert.ToString(DGVPurCom[(int)enumGrid.enumTcDt, e.RowIndex].Value));
            }
            PerformCal(e.RowIndex);
            // Editing either tax column directly skips the recalculation, so a typed tax amount is
            // kept; editing any other column overwrites both tax cells.
            if (e.ColumnIndex != (int)enumGrid.enumAmtOfTx && e.ColumnIndex != (int)enumGrid.enumAmtOfTxP)
            {
                TaxCalculate(e.RowIndex);
            }
            // Passes the Gross Value Purchase and Amount Of Tax Paid indexes as the
            // comma-separated text "10,14"; these are the two headers marked with *.
            ClsCommon.CheckFields("" + (int)enumGrid.enumGVofGP + "," + (int)enumGrid.enumAmtOfTxP + "", e.RowIndex, DGVPurCom);
        }
        /// <summary>
        /// Example with nAutoCal 0: gross 1000 and return 100 give a net of 900. With nAutoCal 1:
        /// net 900 and return 100 give a gross of 1000. Empty cells count as whatever ClsCommon.val
        /// returns for an empty string.
        /// </summary>
        private void PerformCal(int iRow)
        {
            if (Program.nAutoCal == 1)
            {
                DGVPurCom[(int)enumGrid.enumGVofGP, iRow].Value = ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumVlofGP, iRow].Value)) + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumPRet, iRow].Value));
            }
            if (Program.nAutoCal == 0)
            {
                DGVPurCom[(int)enumGrid.enumVlofGP, iRow].Value = ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumGVofGP, iRow].Value)) - ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumPRet, iRow].Value));
            }
        }

        /// <summary>
        /// Tax = net × (rate/100 + additional rate/100), rounded to 2 places, and it is written to
        /// both Amount Of Tax and Amount Of Tax Paid. Example: net 900, rate 5, additional 1 gives
        /// 900 × 0.06 = 54.00 in both cells. Columns 7 and 8 are the two rate columns.
        /// </summary>
        private void TaxCalculate(int iRow)
        {
            DGVPurCom[(int)enumGrid.enumAmtOfTx, iRow].Value = Math.Round((ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumVlofGP, iRow].Value)) * ((ClsCommon.val(Convert.ToString(DGVPurCom[7, iRow].Value)) / 100) + (ClsCommon.val(Convert.ToString(DGVPurCom[8, iRow].Value)) / 100))), 2);
            DGVPurCom[(int)enumGrid.enumAmtOfTxP, iRow].Value = Math.Round((ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumVlofGP, iRow].Value)) * ((ClsCommon.val(Convert.ToString(DGVPurCom[7, iRow].Value)) / 100) + (ClsCommon.val(Convert.ToString(DGVPurCom[8, iRow].Value)) / 100))), 2);
        }

        private void DGVPurCom_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Every added row, including each one FillRecords adds, renumbers the serial column.
            ClsCommon.SetReIndex(DGVPurCom, 1); //ColumnIndex of Sr No
        }

        /// <summary>
        /// Handles clicks on the Delete button column. The delete takes effect at once, independent
        /// of Save, so Cancel cannot bring the row back.
        /// </summary>
        private void DGVPurCom_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection Dbcon = new DbConnection();
            // Nothing happens when Program.CheckLock returns false; header clicks (row -1) are
            // ignored too.
            if (Program.CheckLock() == false) { return; }
            if (e.RowIndex == -1) return;
            if (e.ColumnIndex == (int)enumGrid.enumDel)
            {
                // The last grid row is the empty new-row placeholder, which cannot be deleted.
                if (DGVPurCom.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                {
                    if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record", Program.cMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                    {
                        // Only a row that already has a database id causes a DELETE; a row not yet
                        // saved is simply removed from the grid.
                        if (Convert.ToString(DGVPurCom[0, e.RowIndex].Value) != "")
                        {
                            Dbcon.Execute("Delete From tblcommagentsalepur where nRecId =" + Convert.ToString(DGVPurCom[0, e.RowIndex].Value) + "");
                        }
                        DGVPurCom.Rows.RemoveAt(e.RowIndex);
                        ClsCommon.SetReIndex(DGVPurCom, 1); //ColumnIndex of Sr No

                    }
                }
            }
        }

        /// <summary>
        /// The grid reuses one editing TextBox for all text cells. The handler is therefore always
        /// removed first and added back only for the numeric columns, which stops it being attached
        /// twice or staying on for text columns.
        /// </summary>
        private void DGVPurCom_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid's text editing control derives from TextBox, so checking the base type name
            // picks out text cells.
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox tbEdit=e.Control as TextBox;
                tbEdit.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);

                if (DGVPurCom.CurrentCell.ColumnIndex == (int)enumGrid.enumQty || DGVPurCom.CurrentCell.ColumnIndex == (int)enumGrid.enumGVofGP || DGVPurCom.CurrentCell.ColumnIndex == (int)enumGrid.enumPRet || DGVPurCom.CurrentCell.ColumnIndex == (int)enumGrid.enumVlofGP || DGVPurCom.CurrentCell.ColumnIndex == (int)enumGrid.enumAmtOfTx || DGVPurCom.CurrentCell.ColumnIndex == (int)enumGrid.enumAmtOfTxP)
                {
                    tbEdit.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

        /// <summary>
        /// Lets through only the digits 0–9, '.' and backspace (char 8). Any other key shows a
        /// message and is discarded, so a minus sign cannot be typed and several dots are not
        /// stopped.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (((e.KeyChar < '0') || (e.KeyChar > '9')) && (e.KeyChar != '.') && e.KeyChar != 8)
            {
                MessageBox.Show("Value Must be Numeric", Program.cMessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;

            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Walks every row except the trailing new-row placeholder, inserting new rows and updating
        /// existing ones, then restores the Back state and reloads. A row is written only when
        /// gross and tax paid are non-empty and its Edit flag is "1"; rows that fail this are not
        /// written and vanish on the reload.
        /// </summary>
        private void cmdSave_Click(object sender, EventArgs e)
        {

            string sqlstr = string.Empty;
            if (Program.CheckLock() == false) { return; }
            DbConnection Dbcon = new DbConnection();
            double nReffindID = 0;

            for (int i = 0; i <= DGVPurCom.Rows.Count - 2; i++)
            {
                if (Convert.ToString(DGVPurCom[(int)enumGrid.enumGVofGP, i].Value) != "" && Convert.ToString(DGVPurCom[(int)enumGrid.enumAmtOfTxP, i].Value) != "" && Convert.ToString(DGVPurCom[(int)enumGrid.enumEdit, i].Value) == "1")
                {
                    if (Convert.ToString(DGVPurCom[(int)enumGrid.enumID, i].Value) == "")
                    {
                        // A new id is the largest nRecID in the whole table plus one; a null
                        // result from an empty table becomes 1 through ifnull.
                        nReffindID = Convert.ToInt32(Dbcon.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommagentsalepur"));
                    }
                    else
                    {
                        nReffindID = ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumID, i].Value));
                    }
                    if (Convert.ToString(DGVPurCom[(int)enumGrid.enumID, i].Value) == "")
                    {
                        sqlstr = "insert into tblcommagentsalepur";
                        sqlstr += "(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID, cDealerType,cCRNo,cDate,";
                        sqlstr += "nCommID,nQty,nGross,nReturn,nNet,nAmtTax,nAmtPaid,";
                        sqlstr += "cTCNO,cTCDAte,cUsedType) values (";
                        // Text cells go through SqlText inside quotes and numeric cells through
                        // ClsCommon.val. cTblID is set to 'PUR' so that FillRecords finds the row
                        // again.
                        sqlstr += "" + nReffindID + "," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + "," + Program.nReturnID + "," + Program.nOfficeID + ",'PUR','" + SqlText(DGVPurCom[(int)enumGrid.enumTYOfDlr, i].Value) + "'";
                        sqlstr += ",'" + SqlText(DGVPurCom[(int)enumGrid.enumCrNo, i].Value) + "','" + SqlText(DGVPurCom[(int)enumGrid.enumDate, i].Value) + "'";
                        sqlstr += "," + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumCom, i].Value)) + "," + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumQty, i].Value)) + "";
                        sqlstr += "," + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumGVofGP, i].Value)) + "," + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumPRet, i].Value)) + "";
                        sqlstr += "," + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumVlofGP, i].Value)) + "," + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumAmtOfTx, i].Value)) + "";
                        sqlstr += "," + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumAmtOfTxP, i].Value)) + ",'" + SqlText(DGVPurCom[(int)enumGrid.enumTcNo, i].Value) + "'";
                        sqlstr += ",'" + SqlText(DGVPurCom[(int)enumGrid.enumTcDt, i].Value) + "','" + SqlText(DGVPurCom[(int)enumGrid.enumUsedas, i].Value) + "')";
                    }
                    else
                    {
                        sqlstr = "UPDATE tblcommagentsalepur set cTblID='PUR',cDealerType='" + SqlText(DGVPurCom[(int)enumGrid.enumTYOfDlr, i].Value) + "',cCRNo='" + SqlText(DGVPurCom[(int)enumGrid.enumCrNo, i].Value) + "'";
                        sqlstr += ",cDate='" + SqlText(DGVPurCom[(int)enumGrid.enumDate, i].Value) + "',nCommID=" + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumCom, i].Value)) + "";
                        sqlstr += ",nQty=" + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumQty, i].Value)) + ",nGross=" + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumGVofGP, i].Value)) + "";
                        sqlstr += ",nReturn=" + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumPRet, i].Value)) + ",nNet=" + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumVlofGP, i].Value)) + "";
                        sqlstr += ",nAmtTax=" + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumAmtOfTx, i].Value)) + "";
                        sqlstr += ",nAmtPaid=" + ClsCommon.val(Convert.ToString(DGVPurCom[(int)enumGrid.enumAmtOfTxP, i].Value)) + "";
                        sqlstr += ",cTCNO='" + SqlText(DGVPurCom[(int)enumGrid.enumTcNo, i].Value) + "'";
                        sqlstr += ",cTCDAte='" + SqlText(DGVPurCom[(int)enumGrid.enumTcDt, i].Value) + "'";
                        sqlstr += ",cUsedType='" + SqlText(DGVPurCom[(int)enumGrid.enumUsedas, i].Value) + "'";
                        // The update is limited to the row's id together with the current return
                        // keys.
                        sqlstr += " where nRecID=" + nReffindID + "" + " and nCodeNo= " + Program.nCodeNo + "";
                        sqlstr += " and nFinYear='" + Program.cFinYear + "'" + " and nPeriod=" + Program.nPeriod + "" + " and nReturnID=" + Program.nReturnID + "" + " And nOfficeID=" + Program.nOfficeID + "";
                    }
                    Dbcon.Execute(sqlstr);
                    // Clears the flag and stores the id so that this row is not written again
                    // within the same pass.
                    DGVPurCom.Rows[i].Cells[(int)enumGrid.enumEdit].Value = "";
                    DGVPurCom.Rows[i].Cells[(int)enumGrid.enumID].Value = nReffindID;
                }
            }
            CmdBack.Text = "&Back";
            cmdSave.Enabled = false;
            FillRecords();
        }

        /// <summary>
        /// Clears the grid and refills it with the 'PUR' rows of the current return. The left join
        /// brings in the commodity rates, which are not stored on the row itself.
        /// </summary>
        private void FillRecords()
        {
            DGVPurCom.Rows.Clear();
            DbConnection Dbcon = new DbConnection();
            string sqlstr = string.Empty;

            sqlstr = "select TCA.*,COM.cRate,COM.cAddRate from tblcommagentsalepur";
            sqlstr += " TCA left join tblcommoditydetails as COM on nCommID=COM.nRecID ";
            sqlstr += " Where TCA.nCodeNo=" + Program.nCodeNo + " and TCA.nFinYear='" + Program.cFinYear + "'";
            sqlstr += " and TCA.nPeriod = " + Program.nPeriod + " and TCA.nReturnID=" + Program.nReturnID + " and TCA.nOfficeID=" + Program.nOfficeID + " and TCA.cTblID='PUR'";
            DataTable DtTbl = Dbcon.Execute(sqlstr, "tblcommagentsalepur");
            if (DtTbl.Rows.Count > 0)
            {
                for (int iRow = 0; iRow <= DtTbl.Rows.Count - 1; iRow++)
                {
                    // The grid was just cleared, and Rows.Add inserts ahead of the placeholder
                    // row, so the new row's index equals iRow.
                    DGVPurCom.Rows.Add();
                    DGVPurCom[(int)enumGrid.enumID, iRow].Value = DtTbl.Rows[iRow]["nRecID"];
                    DGVPurCom[(int)enumGrid.enumSNo, iRow].Value = iRow + 1;
                    DGVPurCom[(int)enumGrid.enumTYOfDlr, iRow].Value = DtTbl.Rows[iRow]["cDealerType"];
                    DGVPurCom[(int)enumGrid.enumCrNo, iRow].Value = DtTbl.Rows[iRow]["cCRNo"];
                    DGVPurCom[(int)enumGrid.enumDate, iRow].Value = DtTbl.Rows[iRow]["cDate"];
                    // The stored nCommID must match one of the combo values loaded by SetGrid; a
                    // value that does not match raises DataError.
                    DGVPurCom[(int)enumGrid.enumCom, iRow].Value = DtTbl.Rows[iRow]["nCommID"];
                    DGVPurCom[(int)enumGrid.enumRtOfTx, iRow].Value = DtTbl.Rows[iRow]["cRate"];
                    DGVPurCom[(int)enumGrid.enumARtOfTx, iRow].Value = DtTbl.Rows[iRow]["cAddRate"];
                    DGVPurCom[(int)enumGrid.enumQty, iRow].Value = DtTbl.Rows[iRow]["nQty"];
                    DGVPurCom[(int)enumGrid.enumGVofGP, iRow].Value = DtTbl.Rows[iRow]["nGross"];
                    DGVPurCom[(int)enumGrid.enumPRet, iRow].Value = DtTbl.Rows[iRow]["nReturn"];
                    DGVPurCom[(int)enumGrid.enumVlofGP, iRow].Value = DtTbl.Rows[iRow]["nNet"];
                    DGVPurCom[(int)enumGrid.enumAmtOfTx, iRow].Value = DtTbl.Rows[iRow]["nAmtTax"];
                    DGVPurCom[(int)enumGrid.enumAmtOfTxP, iRow].Value = DtTbl.Rows[iRow]["nAmtPaid"];
                    DGVPurCom[(int)enumGrid.enumTcNo, iRow].Value = DtTbl.Rows[iRow]["cTCNO"];
                    DGVPurCom[(int)enumGrid.enumTcDt, iRow].Value = DtTbl.Rows[iRow]["cTCDAte"];
                    // The Edit flag is left empty, so loaded rows are not written by Save until
                    // the user edits them.
                    DGVPurCom[(int)enumGrid.enumUsedas, iRow].Value = DtTbl.Rows[iRow]["cUsedType"];
                }
            }

        }

        /// <summary>
        /// Any cell edit starts the pending state: Back becomes Cancel and Save is enabled until
        /// Save or Cancel runs.
        /// </summary>
        private void DGVPurCom_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            CmdBack.Text = "&Cancel";
            cmdSave.Enabled = true;
        }

        /// <summary>
        /// Merges grouped purchase-register totals into tblcommagentsalepur after the user
        /// confirms; nothing happens when CheckLock returns false.
        /// </summary>
        private void CmdImportReg_Click(object sender, EventArgs e)
        {
            if (Program.CheckLock() == false) { return; }
            DataTable DtReg = new DataTable();
            DataTable DtTbl = new DataTable();
            double nRecID = 0;
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\n", Program.cMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No") { return; }
            // Only register purchases of type 'Purchase Through Commission Agent' are imported.
            // They are grouped by commodity, dealer type, invoice date, sale type and certificate,
            // and the quantity, taxable amount, total tax and tax paid of a group are summed.
            // When tax is included (nWTIncluded = 1), each tax part is taxable × rate / (100 +
            // rate + addRate). Example: 1120 at 10 + 2 gives 100.00 and 20.00. Otherwise it is
            // taxable × rate / 100. The .000001 added before rounding pushes exact half-cent
            // values that are stored slightly low up to the next cent.
            DtReg = Con.Execute("Select PUR.nCommID,PUR.nRecID as `Unid`, MAS.cName as `NameCom`, cGoodsType as `GoodsType`, cDealerType as `DealerType`,cDatePur as `DatePur`,cInvoiceNo as `InvoiceNo`,cInvoiceDate as `InvoiceDate`,sum(nQty) as `Qty`, nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as WTIncluded, sum(nTaxableAmt) as `TaxableAmount`, nTaxableAmt as `TaxableAmt`, round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2) as `TaxAmount`,round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2) as `AdditionalTaxAmount`,sum(round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)+round(.000001+if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2)) as `TotalTax`,cSaleType as `cSaleType`,cCertificateNo as `cCertificateNo`,sum(nTaxPaid) as `nTaxPaid` From tblpurreg as PUR left join tblcommoditydetails as `COM` ON COM.nRECID=PUR.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID=COM.cCommID Where PUR.nCodeNo = " + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "  and cSaleType = 'Purchase Through Commission Agent' Group by PUR.nCommID, cDealerType, cInvoiceDate,cSaleType,cCertificateNo  order By PUR.nRecid", "tblpurreg");
            // Each register group matches an existing row on commodity, dealer type, certificate
            // number and invoice date, giving one row per such combination.
            for (int iRow = 0; iRow < DtReg.Rows.Count; iRow++)
            {
                // No match means a new row: gross and net both get the summed taxable amount,
                // return is empty, tax gets TotalTax and tax paid gets the summed nTaxPaid.
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblcommagentsalepur where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + SqlText(DtReg.Rows[iRow]["nCommID"]) + "' and cDealerType = '" + SqlText(DtReg.Rows[iRow]["DealerType"]) + "' and cCRNo = '" + SqlText(DtReg.Rows[iRow]["cCertificateNo"]) + "' and cDate = '" + SqlText(DtReg.Rows[iRow]["InvoiceDate"]) + "'  and cTblID = 'PUR' ")) == 0)
                {
                    nRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommagentsalepur"));
                    Con.Execute("insert into  tblcommagentsalepur " +
                    " (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID, cDealerType,cCRNo,cDate,nCommID,nQty,nGross,nReturn,nNet,nAmtTax,nAmtPaid,cTCNO,cTCDAte) values " +
                    "( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + "" + Program.nOfficeID + ",'PUR','" + SqlText(DtReg.Rows[iRow]["DealerType"]) + "','" + SqlText(DtReg.Rows[iRow]["cCertificateNo"]) + "','" + SqlText(DtReg.Rows[iRow]["InvoiceDate"]) +
                    "','" + SqlText(DtReg.Rows[iRow]["nCommID"]) + "','" + SqlText(DtReg.Rows[iRow]["Qty"]) + "','" + SqlText(DtReg.Rows[iRow]["TaxableAmount"]) + "','','" + SqlText(DtReg.Rows[iRow]["TaxableAmount"]) + "','" + SqlText(DtReg.Rows[iRow]["TotalTax"]) + "','" + SqlText(DtReg.Rows[iRow]["nTaxPaid"]) + "','','')");
                }
                else
                {
                    // When a match exists, only dealer type, certificate, date, quantity, gross
                    // and net are overwritten; the stored return, tax and tax paid are kept.
                    nRecID = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblcommagentsalepur where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + SqlText(DtReg.Rows[iRow]["nCommID"]) + "' and cDealerType = '" + SqlText(DtReg.Rows[iRow]["DealerType"]) + "' and cCRNo = '" + SqlText(DtReg.Rows[iRow]["cCertificateNo"]) + "' and cDate = '" + SqlText(DtReg.Rows[iRow]["InvoiceDate"]) + "'  and cTblID = 'PUR' "));
                    Con.Execute("UPDATE tblcommagentsalepur SET cDealerType ='" + SqlText(DtReg.Rows[iRow]["DealerType"]) + "', cCRNo='" + SqlText(DtReg.Rows[iRow]["cCertificateNo"]) + "', cDate='" + SqlText(DtReg.Rows[iRow]["InvoiceDate"]) + "', nQty ='" + SqlText(DtReg.Rows[iRow]["Qty"]) + "', nGross = '" + SqlText(DtReg.Rows[iRow]["TaxableAmount"]) + "' ,nNet = '" + SqlText(DtReg.Rows[iRow]["TaxableAmount"]) + "' where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and cTblID = 'PUR' ");
                }
            }
            // Rebuilds the columns so the commodity list is current, then reloads; any unsaved
            // grid edits are lost.
            SetGrid();
            FillRecords();
        }

        /// <summary>
        /// Sums the purchase-return taxable value for each commodity from tblpurretdet rows
        /// described as 'Purchase through Commission Agent' and puts it in the return column.
        /// </summary>
        private void CmdImportRegR_Click(object sender, EventArgs e)
        {
            if (Program.CheckLock() == false) { return; }
            DataTable DtRetQty = new DataTable();
            DataTable DtRIReg = new DataTable();
            DataTable DtItem = new DataTable();
            double nRecID = 0;
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !", Program.cMessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No") { return; }
            DtRetQty = Con.Execute("select Sum(nRTaxVal) as `nRTaxVal`,nCommID from tblpurretdet Where nCodeNo = " + Program.nCodeNo + " and nFinYear=" + Program.cFinYear + " and nPeriod =" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cPurDes = 'Purchase through Commission Agent' Group By nCommID ", "tblpurretdet");
            for (int iRow = 0; iRow < DtRetQty.Rows.Count; iRow++)
            {
                // Rows are matched on commodity alone here, not on dealer type, certificate or
                // date as the register import does.
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblcommagentsalepur where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtRetQty.Rows[iRow]["nCommID"].ToString() + "' and cTblID = 'PUR' ")) == 0)
                {
                    nRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommagentsalepur"));
                    // A commodity without a row gets a new 'Registered' row that carries only the
                    // return amount.
                    Con.Execute("insert into  tblcommagentsalepur " +
                    " (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID,cDealerType,nCommID,nReturn) values " +
                    "( '" + nRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + "" + Program.nOfficeID + ",'PUR','Registered','" + DtRetQty.Rows[iRow]["nCommID"] + "','" + DtRetQty.Rows[iRow]["nRTaxVal"] + "')");
                }
                else
                {
                    nRecID = Convert.ToInt32(Con.ExecuteResult("select nRecID from tblcommagentsalepur where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and nCommID = '" + DtRetQty.Rows[iRow]["nCommID"].ToString() + "'  and cTblID = 'PUR' "));
                    // Only nReturn is updated; the stored net, gross and tax are not recalculated
                    // from it.
                    Con.Execute("UPDATE tblcommagentsalepur SET nReturn ='" + DtRetQty.Rows[iRow]["nRTaxVal"] + "' where  nRecID=" + nRecID + " and nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "'  and cTblID = 'PUR' ");
                }
            }
            SetGrid();
            FillRecords();
        }


        #endregion

        /// <summary>
        /// Attaching any handler stops the grid's default error dialog, so a cell error, such as a
        /// combo value not found in its list, is ignored silently.
        /// </summary>
        private void DGVPurCom_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

    }
}
