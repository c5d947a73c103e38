/*
 * Lets the user edit sales-in-principal-account records for the current return in two grids with
 * the same layout, one for "VAT" and one for "Non VAT" goods. Both grids are stored in
 * tblsaleprincipal and told apart by cGoodsType. On load, SetGrid builds each grid's columns and
 * FillGrid loads the saved rows that match the Program-wide code, year, period, return and office
 * values. Any cell edit turns Exit into Cancel, enables Save, flags the row in hidden column 16
 * and recalculates its amounts; Save writes only flagged rows, while Cancel reloads both grids
 * from the database. Two import buttons sum the local sales register and the sales return register
 * into tblsaleprincipal, then reload the grids.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLAVIK;


namespace CYLAVIK.Forms
{
    public partial class FrmSalesPrincipalAC : Form
    {

        /// <summary>
        /// Column indices shared by both grids, in the order SetGrid adds the columns: 0 hidden ID,
        /// 1 Sr.No, 2 dealer type, 3 commodity, 4 and 5 rates, 6 measure, 7 gross, 8 return, 9 net,
        /// 10 tax-included flag, 11 tax, 12 additional tax, 13 total, 14 transaction type, 15
        /// delete button, 16 hidden edit flag. Many methods use the raw numbers instead of these
        /// constants, so any reordering in SetGrid must be matched everywhere.
        /// </summary>
        const int enumId = 0;
        const int enumSNo = 1;
        const int enumTyofD = 2;
        const int enumCom = 3;
        const int enumRt = 4;
        const int enumARt = 5;
        const int enumMess = 6;
        const int enumGsAmt = 7;
        const int enumSrAmt = 8;
        const int enumNSls = 9;
        const int enumWtxI = 10;
        const int enumTxAmt = 11;
        const int enumATxAmt = 12;
        const int enumTTx = 13;
        const int enumTyofTr = 14;
        const int enumDel = 15;
        const int enumEdit = 16;

        public FrmSalesPrincipalAC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Exit doubles as Cancel. CellBeginEdit sets the text to "&amp;Cancel", and a click then
        /// drops unsaved edits by reloading both grids from the database instead of closing the
        /// form.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                // "E&xit" differs from the designer's "&Exit" only in its access key; any text
                // other than "&Cancel" makes the next click close the form.
                CmdExit.Text = "E&xit";
                CmdSave.Enabled = false;
                FillGrid(GrdTaxOnSalePurVatGoods, "VAT");
                FillGrid(GrdTaxOnSalePurNonVatGoods, "Non VAT");
            }
            else
                this.Close();
        }
        /// <summary>
        /// Rebuilds the given grid's columns from scratch. The parameter shadows the field of the
        /// same name, so the method sets up whichever grid is passed, and the load handler calls it
        /// for both grids.
        /// </summary>
        public void SetGrid(System.Windows.Forms.DataGridView GrdTaxOnSalePurVatGoods)
        {
            DbConnection DBCon = new DbConnection();
            DataTable dtbl = new DataTable();
            string strQry = string.Empty;
            GrdTaxOnSalePurVatGoods.RowHeadersVisible = false;
            GrdTaxOnSalePurVatGoods.ColumnHeadersVisible = true;
            GrdTaxOnSalePurVatGoods.Rows.Clear();
            GrdTaxOnSalePurVatGoods.Columns.Clear();
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "ID");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Sr.No");
            ClsCommon.AddColumnCombo(GrdTaxOnSalePurVatGoods, "Type Of Dealer*", "Registered|UnRegistered");
            // Commodity choices come from tblcommoditydetails for the current code, year, return
            // and period. The display text is built as "( rate+addRate )name", so rate 5 with
            // additional rate 1 shows "( 5+1 )" before the name. The stored value is nRecId, which
            // FillGrid and the rate lookup in CellEndEdit depend on.
            dtbl = DBCon.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecId as `nRecId` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
            ClsCommon.AddColumnCombo(GrdTaxOnSalePurVatGoods, "Commodity", dtbl, "CNAME", "nRecId");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Tax Rate", enumTyofTr);
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Additional Rate", enumTyofTr);
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Measure", enumTyofTr);
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Gross Sales Amt", enumTyofTr);
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Sales Return Amt", enumTyofTr);
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Net Sales Amt*", enumTyofTr);
            ClsCommon.AddColumnCombo(GrdTaxOnSalePurVatGoods, "Whether Tax Included ?", "YES|NO");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Tax");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Additional Tax");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "Total");
            ClsCommon.AddColumnCombo(GrdTaxOnSalePurVatGoods, "Type of Transaction*", "UP Principal|Ex.UP Principal");
            ClsCommon.AddColumnDelBtn(GrdTaxOnSalePurVatGoods, "Delete");
            ClsCommon.AddColumnText(GrdTaxOnSalePurVatGoods, "EDIT");
            // Widths are fractions of the grid's width at setup time. For the designer width of
            // 752 pixels, column 1 gets 0.06 × 752 = 45.12 → 45, and column 3 gets 0.3 × 752 =
            // 225.6 → 226.
            GrdTaxOnSalePurVatGoods.Columns[1].Width = (int)Convert.ToInt16(0.06 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[2].Width = (int)Convert.ToInt16(0.10 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[3].Width = (int)Convert.ToInt16(0.3 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[4].Width = (int)Convert.ToInt16(0.1 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[5].Width = (int)Convert.ToInt16(0.1 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[6].Width = (int)Convert.ToInt16(0.1 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[7].Width = (int)Convert.ToInt16(0.1 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[8].Width = (int)Convert.ToInt16(0.1 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[9].Width = (int)Convert.ToInt16(0.1 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[enumWtxI].Width = (int)Convert.ToInt16(0.1 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[enumTxAmt].Width = (int)Convert.ToInt16(0.1 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[enumATxAmt].Width = (int)Convert.ToInt16(0.1 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[enumTTx].Width = (int)Convert.ToInt16(0.1 * GrdTaxOnSalePurVatGoods.Width);
            GrdTaxOnSalePurVatGoods.Columns[enumTyofTr].Width = (int)Convert.ToInt16(0.08 * GrdTaxOnSalePurVatGoods.Width);
            // Column 0 holds the database nRecID and column 16 the edit flag; both stay hidden but
            // are read by SaveData and the delete handlers.
            GrdTaxOnSalePurVatGoods.Columns[0].Visible = false;
            GrdTaxOnSalePurVatGoods.Columns[16].Visible = false;
            GrdTaxOnSalePurVatGoods.Columns[1].ReadOnly = true;

            // Program.nAutoCal chooses whether gross (7) or net (9) is derived. The derived column
            // is locked and shaded beige, and CellEndEdit fills it from the other two amounts. For
            // any other value of nAutoCal, neither column is locked here.
            if (Program.nAutoCal == 1)
            {
                GrdTaxOnSalePurVatGoods.Columns[7].ReadOnly = true;
                GrdTaxOnSalePurVatGoods.Columns[7].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            }
            if (Program.nAutoCal == 0)
            {
                GrdTaxOnSalePurVatGoods.Columns[9].ReadOnly = true;
                GrdTaxOnSalePurVatGoods.Columns[9].DefaultCellStyle.BackColor = System.Drawing.Color.Beige;
            }

            // Columns 1, 4, 5 and 13, whose values are set by code (numbering, the commodity's
            // rates, the summed total), are passed to ClsCommon.GrdReadOnlyCol with true.
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 4, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdTaxOnSalePurVatGoods, enumTTx, true);

            // Column 2 takes the leftover width but never shrinks below 100 pixels.
            GrdTaxOnSalePurVatGoods.Columns[2].MinimumWidth = 100;
            GrdTaxOnSalePurVatGoods.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


            // Adds one blank row to the freshly cleared grid; on load, FillGrid clears the rows
            // again before loading saved records.
            GrdTaxOnSalePurVatGoods.Rows.Add(1);

            GrdTaxOnSalePurVatGoods.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTaxOnSalePurVatGoods.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTaxOnSalePurVatGoods.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTaxOnSalePurVatGoods.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTaxOnSalePurVatGoods.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTaxOnSalePurVatGoods.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTaxOnSalePurVatGoods.Columns[enumTxAmt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTaxOnSalePurVatGoods.Columns[enumATxAmt].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTaxOnSalePurVatGoods.Columns[enumTTx].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Both grids are built before either is filled, because FillGrid writes by column index
        /// and needs the columns from SetGrid to exist.
        /// </summary>
        private void FrmSalesPrincipalAC_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            SetGrid(GrdTaxOnSalePurVatGoods);
            SetGrid(GrdTaxOnSalePurNonVatGoods);
            FillGrid(GrdTaxOnSalePurVatGoods, "VAT");
            FillGrid(GrdTaxOnSalePurNonVatGoods, "Non VAT");

        }

        /// <summary>
        /// Replaces the grid's rows with the saved tblsaleprincipal records of the given goods type
        /// ("VAT" or "Non VAT") for the current code, year, period, return and office. Rates come
        /// from the joined commodity row, and Tot is computed in SQL as nTaxAmt + nAddTaxAmt, so 50
        /// and 10 give 60.
        /// </summary>
        void FillGrid(DataGridView gd, string strType)
        {
            string strQry = string.Empty;
            // Clearing first means a reload discards unsaved edits. Loaded rows carry no edit flag
            // in column 16, so SaveData skips them until they are edited again.
            gd.Rows.Clear();
            DbConnection DBCon = new DbConnection();
            strQry = " select TSP.*,COM.cRate,COM.cAddRate,( TSP.nTaxAmt + TSP.nAddTaxAmt) As Tot ";
            strQry = strQry + " from tblsaleprincipal TSP left join tblcommoditydetails as COM on nCommID=COM.nRecID ";
            strQry = strQry + " Where TSP.nCodeNo= " + Program.nCodeNo + " and TSP.nFinYear='" + Program.cFinYear + "' and TSP.nPeriod =" + Program.nPeriod + " and TSP.nReturnID=" + Program.nReturnID + "";
            strQry = strQry + " and TSP.nOfficeID= " + Program.nOfficeID + " and TSP.cGoodsType='" + strType + "'";
            DataTable dtbl = DBCon.Execute(strQry, "tblsaleprincipal");
            int i = 0;
            // An empty result leaves the grid with no data rows, only the new-row placeholder.
            if ((dtbl.Rows.Count > 0))
            {
                for (i = 0; i < dtbl.Rows.Count; i++)
                {
                    gd.Rows.Add();
                    gd[0, i].Value = dtbl.Rows[i]["nRecID"];
                    // Serial numbers start at 1, so the first record shows 1.
                    gd[1, i].Value = (int)(i + 1);
                    gd[2, i].Value = dtbl.Rows[i]["cDealerType"];
                    // The commodity id is converted to Int32 before it becomes the combo cell's
                    // value, which is matched against the nRecId values that SetGrid listed.
                    gd[3, i].Value = Convert.ToInt32(dtbl.Rows[i]["nCommID"]);
                    gd[4, i].Value = dtbl.Rows[i]["cRate"];
                    gd[5, i].Value = dtbl.Rows[i]["cAddRate"];
                    gd[6, i].Value = dtbl.Rows[i]["nQty"];
                    gd[7, i].Value = dtbl.Rows[i]["nGross"];
                    gd[8, i].Value = dtbl.Rows[i]["nReturn"];
                    gd[9, i].Value = dtbl.Rows[i]["nNet"];
                    gd[enumWtxI, i].Value = dtbl.Rows[i]["cTaxIncluded"];
                    gd[enumTxAmt, i].Value = dtbl.Rows[i]["nTaxAmt"];
                    gd[enumATxAmt, i].Value = dtbl.Rows[i]["nAddTaxAmt"];
                    gd[enumTTx, i].Value = dtbl.Rows[i]["Tot"];
                    gd[enumTyofTr, i].Value = dtbl.Rows[i]["cTranType"];
                }
            }
        }

        /// <summary>
        /// Every time rows are added, ClsCommon.SetReIndex is called with column 1, the Sr.No
        /// column; the delete handlers call it again after removals.
        /// </summary>
        private void GrdTaxOnSalePurVatGoods_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdTaxOnSalePurVatGoods, 1);
        }

        private void GrdTaxOnSalePurNonVatGoods_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdTaxOnSalePurNonVatGoods, 1);
        }

        private void GrdTaxOnSalePurVatGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection DBCon = new DbConnection();
            // Header clicks carry RowIndex -1 and are ignored; only clicks in the Delete column
            // (15) act.
            if (!(e.RowIndex == -1))
            {
                if (e.ColumnIndex == enumDel)
                {
                    // AllowUserToAddRows keeps its default, so the last row is the new-row
                    // placeholder, and clicking Delete on it does nothing.
                    if ((GrdTaxOnSalePurVatGoods.Rows.Count - 1) != e.RowIndex)
                    {
                            // When Program.CheckLock returns false, no prompt is shown and nothing
                            // is deleted.
                            if (!Program.CheckLock()) return;
                            if ((MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes"))
                            {
                                // A row with no ID was never saved, so it is only removed from the
                                // grid. A saved row is first deleted from tblsaleprincipal,
                                // limited to VAT goods.
                                if (Convert.ToString(GrdTaxOnSalePurVatGoods[0, e.RowIndex].Value) != "")
                                { 
                                    DBCon.Execute("Delete From tblsaleprincipal where nRecId =" + Convert.ToString(GrdTaxOnSalePurVatGoods[0, e.RowIndex].Value) + " And cGoodsType='VAT'"); 
                                }
                                // After removal, the remaining rows are renumbered through
                                // SetReIndex on column 1.
                                GrdTaxOnSalePurVatGoods.Rows.RemoveAt(e.RowIndex);
                                ClsCommon.SetReIndex(GrdTaxOnSalePurVatGoods, 1);
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes rows the same way as the VAT grid, limited to "Non VAT" records. Any exception
        /// raised during the lock check, prompt or delete is caught and ignored, so the grid stays
        /// as it was at that point.
        /// </summary>
        private void GrdTaxOnSalePurNonVatGoods_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DbConnection DBCon = new DbConnection();
                if (!(e.RowIndex == -1))
                {
                    if (e.ColumnIndex == enumDel)
                    {
                        if ((GrdTaxOnSalePurNonVatGoods.Rows.Count - 1) != e.RowIndex)
                        {
                                if (!Program.CheckLock()) return;
                                if ((MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes"))
                                {
                                    if (Convert.ToString(GrdTaxOnSalePurNonVatGoods[0, e.RowIndex].Value) != "")
                                    { DBCon.Execute("Delete From tblsaleprincipal where nRecId =" + Convert.ToString(GrdTaxOnSalePurNonVatGoods[0, e.RowIndex].Value) + " And cGoodsType='Non VAT'"); }
                                    GrdTaxOnSalePurNonVatGoods.Rows.RemoveAt(e.RowIndex);
                                    ClsCommon.SetReIndex(GrdTaxOnSalePurNonVatGoods, 1);
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// The grid reuses its TextBox editing control across cells. The numeric-key filter is
        /// therefore removed first and added back only for columns 6–9, 11 and 12; without the
        /// removal, each edit would stack another copy of the handler.
        /// </summary>
        private void GrdTaxOnSalePurVatGoods_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // The grid's text editing control derives from TextBox, so the base type's name is
                // compared; combo cells fail this test and are left alone.
                if (e.Control.GetType().BaseType.Name == "TextBox")
                {
                    TextBox tb = e.Control as TextBox;
                    tb.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                    if (GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 6 |
                    GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 7 |
                    GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 8 |
                    GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 9 |
                    GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == enumTxAmt |
                    GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == enumATxAmt)
                    {
                        tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Accepts only the digits 0–9 (codes 48–57), '.' (46) and Backspace (8). Any other key,
        /// such as '-' (45), shows a message and is suppressed by setting Handled.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (((e.KeyChar < 48 | e.KeyChar > 57) & e.KeyChar != 46 & e.KeyChar != 8))
                {
                    MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Handled = true;
                }
                else { e.Handled = false; }
            }
            catch
            { }
        }

        /// <summary>
        /// Wires the filter the same way as the VAT grid's handler, but without a try/catch, so an
        /// exception here is not caught.
        /// </summary>
        private void GrdTaxOnSalePurNonVatGoods_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control.GetType().BaseType.Name == "TextBox")
            {
                TextBox tb = e.Control as TextBox;
                tb.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
                if (GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 6 |
                    GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 7 |
                    GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 8 |
                    GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 9 |
                    GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == enumTxAmt |
                    GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == enumATxAmt)
                {
                    tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }

            }
        }

        /// <summary>
        /// Saves the VAT grid, then the Non VAT grid; each SaveData call checks Program.CheckLock
        /// on its own.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            SaveData(GrdTaxOnSalePurVatGoods, "VAT");
            SaveData(GrdTaxOnSalePurNonVatGoods, "Non VAT");

        }

        /// <summary>
        /// Writes only rows whose hidden column 16 holds "1" (set by CellEndEdit) and whose dealer
        /// type, commodity, net amount and transaction type are all filled. Rows that fail this
        /// test keep their flag and are tried again on the next save.
        /// </summary>
        private void SaveData(DataGridView gd, string strType)
        {
            string strQry = string.Empty;
            // When CheckLock returns false, nothing is written and the reset at the end is
            // skipped, so Save and Cancel stay active.
            if (!Program.CheckLock()) return;
            DbConnection DBCon = new DbConnection();
            double recid = 0;
            // Stops before the last row, which is the empty new-row placeholder.
            for (int i = 0; i < gd.Rows.Count - 1; i++)
            {

                // Uses & instead of &&, so every cell is read even after a test fails; the result
                // is the same.
                if (Convert.ToString(gd[2, i].Value) != "" &
                Convert.ToString(gd[3, i].Value) != "" &
                Convert.ToString(gd[9, i].Value) != "" & Convert.ToString(gd[enumTyofTr, i].Value) != "" &
                Convert.ToString(gd[16, i].Value) == "1")
                {

                    // A new row gets MAX(nRecID)+1 over the whole table, so 1 for an empty table
                    // or 43 when the highest id is 42. A saved row keeps the id held in column 0.
                    if ((Convert.ToString(gd[0, i].Value) == ""))
                    {
                        recid = Convert.ToInt32(DBCon.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblsaleprincipal"));
                    }
                    else
                    {
                        recid = ClsCommon.val(Convert.ToString(gd[0, i].Value));
                    }

                    // An empty column 0 selects INSERT, which also stores the Program key fields
                    // and the goods type. Otherwise, UPDATE changes the editable fields of the
                    // record matching both the id and the current keys and goods type.
                    if ((Convert.ToString(gd[0, i].Value) == ""))
                    {
                        strQry = "INSERT into tblsaleprincipal ";
                        strQry += "(nRecID,nCodeNo, nFinYear,nPeriod,nReturnID, nOfficeID,";
                        strQry += "cGoodsType, cDealerType,nCommID,nQty,nGross,nReturn,nNet,";
                        strQry += "cTaxIncluded,nTaxAmt,nAddTaxAmt,cTranType) values (";
                        strQry = strQry + "" + recid + "," + Program.nCodeNo + ",";
                        strQry = strQry + @"'" + Program.cFinYear + @"'," + Program.nPeriod + "," + Program.nReturnID + "";
                        strQry = strQry + "," + Program.nOfficeID + "" + ",'" + strType + @"','";
                        strQry = strQry + "" + Convert.ToString(gd[2, i].Value) + @"'," + ClsCommon.val(Convert.ToString(gd[3, i].Value)) + "";
                        strQry = strQry + "," + ClsCommon.val(Convert.ToString(gd[6, i].Value)) + "," + ClsCommon.val(Convert.ToString(gd[7, i].Value));
                        strQry = strQry + "," + ClsCommon.val(Convert.ToString(gd[8, i].Value)) + "," + ClsCommon.val(Convert.ToString(gd[9, i].Value));
                        strQry = strQry + @",'" + Convert.ToString(gd[enumWtxI, i].Value) + @"'," + ClsCommon.val(Convert.ToString(gd[enumTxAmt, i].Value));
                        strQry = strQry + "," + ClsCommon.val(Convert.ToString(gd[enumATxAmt, i].Value)) + @",'" + Convert.ToString(gd[enumTyofTr, i].Value) + "')";
                    }
                    else
                    {
                        strQry = "UPDATE tblsaleprincipal set";
                        strQry = strQry + @" cDealerType='" + Convert.ToString(gd[2, i].Value) + @"'";
                        strQry = strQry + ",nCommID=" + ClsCommon.val(Convert.ToString(gd[3, i].Value));
                        strQry = strQry + ",nQty=" + ClsCommon.val(Convert.ToString(gd[6, i].Value));
                        strQry = strQry + ",nGross=" + ClsCommon.val(Convert.ToString(gd[7, i].Value)) + "";
                        strQry = strQry + ",nReturn=" + ClsCommon.val(Convert.ToString(gd[8, i].Value));
                        strQry = strQry + ",nNet=" + ClsCommon.val(Convert.ToString(gd[9, i].Value)) + "";
                        strQry = strQry + @",cTaxIncluded='" + Convert.ToString(gd[enumWtxI, i].Value) + @"'";
                        strQry = strQry + ",nTaxAmt=" + ClsCommon.val(Convert.ToString(gd[enumTxAmt, i].Value));
                        strQry = strQry + ",nAddTaxAmt=" + ClsCommon.val(Convert.ToString(gd[enumATxAmt, i].Value));
                        strQry = strQry + @",cTranType='" + Convert.ToString(gd[enumTyofTr, i].Value) + @"'";
                        strQry = strQry + " where nRecID=" + recid + " and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + @"'";
                        strQry = strQry + " and nPeriod=" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + "" + " and nOfficeID=" + Program.nOfficeID + "";
                        strQry = strQry + @" and cGoodsType='" + strType + "'";
                    }
                    // After each write, the flag is cleared and the id is written back to column
                    // 0, so saving the row again issues an UPDATE instead of a second INSERT.
                    DBCon.Execute(strQry);
                    gd.Rows[i].Cells[16].Value = "";
                    gd.Rows[i].Cells[0].Value = recid;
                }
            }

            // Returns the buttons to the non-editing state; both SaveData calls reach this line,
            // so the reset happens even when a grid had nothing to save.
            CmdExit.Text = "E&xit";
            CmdSave.Enabled = false;


        }

        /// <summary>
        /// Recalculates the edited VAT row after each cell edit. It looks up the rates when the
        /// commodity changes, rounds the entered amount and derives gross or net. It then
        /// recomputes both taxes when one of their inputs changed, and finally the total.
        /// </summary>
        private void GrdTaxOnSalePurVatGoods_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection DBCon = new DbConnection();
            int nWTI = 0;

            // Insert Tax Rate & Additional Rate
            if (e.ColumnIndex == 3)
            {
                // A failing or empty lookup is ignored, and the rate cells keep their previous
                // values.
                try
                {
                    DataTable dtbl = DBCon.Execute("Select * from tblcommoditydetails Where nrecid=" + Convert.ToString(GrdTaxOnSalePurVatGoods[3, e.RowIndex].Value) + "", "tblcommoditydetails");
                    if (dtbl.Rows.Count > 0)
                    {
                        GrdTaxOnSalePurVatGoods[4, e.RowIndex].Value = dtbl.Rows[0]["cRate"];
                        GrdTaxOnSalePurVatGoods[5, e.RowIndex].Value = dtbl.Rows[0]["cAddRate"];
                    }
                }
                catch (Exception exc)
                { }
            }

            // Marks the row as edited so SaveData will write it; this happens for every column,
            // even when an edit leaves the value unchanged.
            GrdTaxOnSalePurVatGoods.Rows[e.RowIndex].Cells[16].Value = "1";
            // Amounts in these columns are rounded to two decimal places, so 12.3456 becomes
            // 12.35.
            if (GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 7 |
                GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 8 |
                GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == 9 |
                GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == enumWtxI |
                GrdTaxOnSalePurVatGoods.CurrentCell.ColumnIndex == enumTxAmt)
            {
                GrdTaxOnSalePurVatGoods[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[e.ColumnIndex, e.RowIndex].Value)), 2);
            }

            //Auto Calculated
            if (Program.nAutoCal == 1)
            {
                // With nAutoCal 1, gross = net + return, so net 900 and return 100 give gross
                // 1000.
                GrdTaxOnSalePurVatGoods[7, e.RowIndex].Value = ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[9, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[8, e.RowIndex].Value));
            }

            if (Program.nAutoCal == 0)
            {
                // With nAutoCal 0, net = gross − return, so gross 1000 and return 100 give net
                // 900.
                GrdTaxOnSalePurVatGoods[9, e.RowIndex].Value = ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[7, e.RowIndex].Value)) - ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[8, e.RowIndex].Value));
            }

            // Tax is recomputed only when an input changed (commodity, gross, return, net or the
            // tax-included flag); values typed directly into columns 11 or 12 are kept.
            if ((e.ColumnIndex == 3 | e.ColumnIndex == 7 | e.ColumnIndex == 8 | e.ColumnIndex == 9 | e.ColumnIndex == enumWtxI))
            {
                // "YES" in column 10 passes 1 to Program.CalcTax; anything else, including an
                // empty cell, passes 0.
                nWTI = Convert.ToString(GrdTaxOnSalePurVatGoods[enumWtxI, e.RowIndex].Value) == "YES" ? 1 : 0;

                GrdTaxOnSalePurVatGoods[enumTxAmt, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[4, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[9, e.RowIndex].Value)), nWTI, false).ToString();
                // The additional tax uses the same Program.CalcTax call with the two rate
                // arguments swapped.
                GrdTaxOnSalePurVatGoods[enumATxAmt, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[4, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[9, e.RowIndex].Value)), nWTI, false).ToString();
            }

            // The total is recomputed on every edit, so hand-entered tax figures still flow into
            // it.
            GrdTaxOnSalePurVatGoods[enumTTx, e.RowIndex].Value = ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[enumTxAmt, e.RowIndex].Value)) + ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[enumATxAmt, e.RowIndex].Value));
            // The list passed to ClsCommon.CheckFields is built as "2,9,14,3": dealer type, net,
            // transaction type and commodity, the same cells SaveData requires.
            ClsCommon.CheckFields("2,9," + enumTyofTr + ",3", e.RowIndex, GrdTaxOnSalePurVatGoods);


        }

        /// <summary>
        /// Recomputes tax, additional tax and total for every row of the grid passed in, including
        /// the placeholder row, with the same Program.CalcTax calls as CellEndEdit. The parameter
        /// shadows the VAT grid field, so either grid can be passed.
        /// </summary>
        private void CalculateTaxOnGrid(DataGridView GrdTaxOnSalePurVatGoods)
        {
            for (int i = 0; i < GrdTaxOnSalePurVatGoods.Rows.Count; i++)
            {
                int nWTI = Convert.ToString(GrdTaxOnSalePurVatGoods[enumWtxI, i].Value) == "YES" ? 1 : 0;
                GrdTaxOnSalePurVatGoods[enumTxAmt, i].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[4, i].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[5, i].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[9, i].Value)), nWTI, false).ToString();
                 GrdTaxOnSalePurVatGoods[enumATxAmt, i].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[5, i].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[4, i].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[9, i].Value)), nWTI, false).ToString();
                 GrdTaxOnSalePurVatGoods[enumTTx, i].Value = ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[enumTxAmt, i].Value)) + ClsCommon.val(Convert.ToString(GrdTaxOnSalePurVatGoods[enumATxAmt, i].Value));
            }

        }

        /// <summary>
        /// Recalculates the row like the VAT handler, with two differences. The edit flag is set
        /// before the commodity lookup. The derived gross or net and the total add operands that
        /// are each rounded to two places first, so 899.996 + 100.004 becomes 900.00 + 100.00 =
        /// 1000.
        /// </summary>
        private void GrdTaxOnSalePurNonVatGoods_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection DBCon = new DbConnection();
            int nWTI = 0;
            GrdTaxOnSalePurNonVatGoods.Rows[e.RowIndex].Cells[16].Value = "1";

            // Insert Tax Rate & Additional Rate
            if (e.ColumnIndex == 3)
            {
                try
                {
                    DataTable dtbl = DBCon.Execute("Select * from tblcommoditydetails Where nrecid=" + Convert.ToString(GrdTaxOnSalePurNonVatGoods[3, e.RowIndex].Value) + "", "tblcommoditydetails");
                    if (dtbl.Rows.Count > 0)
                    {
                        GrdTaxOnSalePurNonVatGoods[4, e.RowIndex].Value = dtbl.Rows[0]["cRate"];
                        GrdTaxOnSalePurNonVatGoods[5, e.RowIndex].Value = dtbl.Rows[0]["cAddRate"];
                    }
                }
                catch (Exception exc) { }
            }

            if (GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 7 |
                GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 8 |
                GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == 9 |
                GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == enumWtxI |
                GrdTaxOnSalePurNonVatGoods.CurrentCell.ColumnIndex == enumTxAmt)
            {
                GrdTaxOnSalePurNonVatGoods[e.ColumnIndex, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[e.ColumnIndex, e.RowIndex].Value)), 2);
            }


            if (Program.nAutoCal == 1)
            {
                GrdTaxOnSalePurNonVatGoods[7, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[9, e.RowIndex].Value)), 2) + Math.Round(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[8, e.RowIndex].Value)), 2);
            }

            if (Program.nAutoCal == 0)
            {
                GrdTaxOnSalePurNonVatGoods[9, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[7, e.RowIndex].Value)), 2) - Math.Round(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[8, e.RowIndex].Value)), 2);
            }

            if ((e.ColumnIndex == 3 | e.ColumnIndex == 7 | e.ColumnIndex == 8 | e.ColumnIndex == 9 | e.ColumnIndex == enumWtxI))
            {
                nWTI = Convert.ToString(GrdTaxOnSalePurNonVatGoods[enumWtxI, e.RowIndex].Value) == "YES" ? 1 : 0;

                GrdTaxOnSalePurNonVatGoods[enumTxAmt, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[4, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[9, e.RowIndex].Value)), nWTI, false).ToString();
                GrdTaxOnSalePurNonVatGoods[enumATxAmt, e.RowIndex].Value = Program.CalcTax(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[5, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[4, e.RowIndex].Value)), ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[9, e.RowIndex].Value)), nWTI, false).ToString();
            }

            GrdTaxOnSalePurNonVatGoods[enumTTx, e.RowIndex].Value = Math.Round(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[enumTxAmt, e.RowIndex].Value)), 2) + Math.Round(ClsCommon.val(Convert.ToString(GrdTaxOnSalePurNonVatGoods[enumATxAmt, e.RowIndex].Value)), 2);
            ClsCommon.CheckFields("2,9," + enumTyofTr + ",3", e.RowIndex, GrdTaxOnSalePurNonVatGoods);
        }

        /// <summary>
        /// Starting any edit switches Exit to Cancel and enables Save; this lasts until Save or
        /// Cancel resets them.
        /// </summary>
        private void GrdTaxOnSalePurVatGoods_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            CmdExit.Text = "&Cancel";
            CmdSave.Enabled = true;

        }

        private void GrdTaxOnSalePurNonVatGoods_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            CmdExit.Text = "&Cancel";
            CmdSave.Enabled = true;

        }

        /// <summary>
        /// Asks for confirmation once Program.CheckLock passes; answering No stops, and Yes runs
        /// the import.
        /// </summary>
        private void btnImportLsReg_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            if ((MessageBox.Show("Are You Sure...????  You want to Import Data !", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")) return;
            ImpSales();
        }

        /// <summary>
        /// Imports from tblsalestatedetails. Sales of type "UP Principal" or "Ex.UP Principal" for
        /// VAT and Non VAT goods under the current keys are summed per goods type, sale type,
        /// dealer type, commodity and rates. Each group then updates the matching tblsaleprincipal
        /// record or inserts a new one, and both grids are reloaded.
        /// </summary>
        private void ImpSales()
        {
            string strQry = "";
            string strQrys = "";
            double recid = 0;
            DbConnection DBCon = new DbConnection();
            strQry = " select  sum(nQty) As Qty,Sum(nTaxableAmt) As Amt,cGoodsType ,cSaleType,";
            // Tax is computed in SQL. When tax is included, the rate is taken out of the amount:
            // amount × rate / (100 + rate + addRate); otherwise amount × rate / 100. For example,
            // 1060 with tax included at rates 5 and 1 gives 1060 × 5 / 106 = 50, and 1000 without
            // tax gives 50. Adding 0.000001 before ROUND lets a value within that margin below a
            // .5 boundary round up to the next whole number.
            strQry = strQry + "round(.000001+if(D.nWTIncluded=1,(sum(nTaxableAmt)*cRate/(100+cRate+cAddRate)),sum(nTaxableAmt)*cRate/100))as `TaxAmount`,";
            strQry = strQry + "round(.000001+if(D.nWTIncluded=1,(sum(nTaxableAmt)*cAddRate/(100+cAddRate+cRate)),sum(nTaxableAmt)*cAddRate/100)) as `AdditionalTaxAmount`,";
            // Dealer types are mapped to the grid's combo values: "Non Registered" becomes
            // "UnRegistered", "Registered" stays, and anything else becomes an empty string.
            strQry = strQry + "if(cDealerType='Non Registered','UnRegistered',if(cDealerType='Registered','Registered','')) As cDealerType,";
            strQry = strQry + "nCommID,cRate,cAddRate,if(nWTIncluded=1,'YES','NO') As WTaxI ";
            strQry = strQry + " FROM tblsalestatedetails D left join tblcommoditydetails on D.nCommID= tblcommoditydetails.nrecid ";
            strQry = strQry + " Where (cSaleType='UP Principal' OR cSaleType='Ex.UP Principal') And (cGoodsType='VAT' Or cGoodsType='Non VAT') ";
            strQry = strQry + " And D.nCodeNo=" + Program.nCodeNo + " and D.nFinYear='" + Program.cFinYear + "' and D.nPeriod=" + Program.nPeriod + " and D.nReturnID=" + Program.nReturnID + "";
            strQry = strQry + " and D.nOfficeID=" + Program.nOfficeID + "";
            strQry = strQry + " GROUP BY cGoodsType,cSaleType,cDealerType,nCommID,cRate,cAddRate";

            DataTable dtbl = DBCon.Execute(strQry, "data");
            int i = 0;
            for (i = 0; i < dtbl.Rows.Count; i++)
            {
                // Looks for an existing record with the same keys, goods type, dealer type,
                // transaction type, commodity and both rates, which decides between update and
                // insert.
                strQrys = "Select *,COM.cRate,COM.cAddRate from tblsaleprincipal TSP left join tblcommoditydetails as COM on nCommID=COM.nRecID Where TSP.nCodeNo=" + Program.nCodeNo + "";
                strQrys = strQrys + " And TSP.nFinYear='" + Program.cFinYear + "' And TSP.nPeriod=" + Program.nPeriod + " And TSP.nReturnID=" + Program.nReturnID + " And TSP.nOfficeID=" + Program.nOfficeID +"";
                strQrys = strQrys + " And cGoodsType='" + dtbl.Rows[i]["cGoodsType"] + "' And cDealerType='" + dtbl.Rows[i]["cDealerType"] + "'";
                strQrys = strQrys + " And TSP.cTranType='" + dtbl.Rows[i]["cSaleType"] + "'";
                strQrys = strQrys + " And nCommID=" + dtbl.Rows[i]["nCommID"] + "";
                strQrys = strQrys + " And cRate= " + dtbl.Rows[i]["cRate"] + " And cAddRate= " + dtbl.Rows[i]["cAddRate"] + "";
                DataTable dtbls = DBCon.Execute(strQrys, "data");
                if (dtbls.Rows.Count > 0)
                {
                    // The update overwrites gross, net and both taxes with the register totals and
                    // leaves quantity and nReturn alone. Because nNet is set equal to gross,
                    // running this after the sales-return import leaves nNet equal to nGross while
                    // nReturn keeps its value.
                    strQry = " Update tblsaleprincipal set nGross=" + dtbl.Rows[i]["Amt"] + ", nNet=" + dtbl.Rows[i]["Amt"] + ", nTaxAmt=" + dtbl.Rows[i]["TaxAmount"] + ", nAddTaxAmt=" + dtbl.Rows[i]["AdditionalTaxAmount"] + "";
                    strQry = strQry + " Where nCodeNo=" + Program.nCodeNo + " And nFinYear='" + Program.cFinYear + "'";
                    strQry = strQry + " And nPeriod=" + Program.nPeriod + " And nReturnID=" + Program.nReturnID + "";
                    strQry = strQry + " And nOfficeID=" + Program.nOfficeID + " And cGoodsType='" + dtbl.Rows[i]["cGoodsType"] + "'";
                    strQry = strQry + " And cDealerType='" + dtbl.Rows[i]["cDealerType"] + "' And nCommID=" + dtbl.Rows[i]["nCommID"] + "";
                    strQry = strQry + " And cTranType='" + dtbl.Rows[i]["cSaleType"] + "'";
                    DBCon.Execute(strQry);
                }
                else
                {
                    // A new record takes MAX(nRecID)+1. The insert stores the group's quantity,
                    // its amount as gross and net, nReturn 0, the YES/NO tax-included flag and the
                    // SQL tax figures.
                    recid = Convert.ToInt32(DBCon.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblsaleprincipal"));
                    strQry = " INSERT INTO tblsaleprincipal (nRecID,nCodeNo,nFinYear,";
                    strQry = strQry + "nPeriod,nReturnID,nOfficeID,cGoodsType,cDealerType,";
                    strQry = strQry + "nCommID,nQty,nGross,nReturn,nNet,cTaxIncluded,nTaxAmt,";
                    strQry = strQry + "nAddTaxAmt,cTranType) values (";
                    strQry = strQry + "" + recid + "," + Program.nCodeNo + ",'";
                    strQry = strQry + "" + Program.cFinYear + "'," + Program.nPeriod + ",";
                    strQry = strQry + "" + Program.nReturnID + "," + Program.nOfficeID + ",'";
                    strQry = strQry + "" + dtbl.Rows[i]["cGoodsType"] + "','" + dtbl.Rows[i]["cDealerType"] + "',";
                    strQry = strQry + "" + dtbl.Rows[i]["nCommID"] + "," + dtbl.Rows[i]["Qty"] + "," + dtbl.Rows[i]["Amt"] + ",0,";
                    strQry = strQry + "" + dtbl.Rows[i]["Amt"] + ",'" + dtbl.Rows[i]["WTaxI"] + "','";
                    strQry = strQry + "" + dtbl.Rows[i]["TaxAmount"] + "','" + dtbl.Rows[i]["AdditionalTaxAmount"] + "','";
                    strQry = strQry + "" + dtbl.Rows[i]["cSaleType"] + "')";
                    DBCon.Execute(strQry);
                }
            }
            // Both grids are reloaded here, so any unsaved grid edits are discarded.
            FillGrid(GrdTaxOnSalePurVatGoods, "VAT");
            FillGrid(GrdTaxOnSalePurNonVatGoods, "Non VAT");
        }

        /// <summary>
        /// Imports from tblSaleRetDet. Local-sales returns with either principal sale description
        /// are summed per rate, sale type, description, goods type, dealer type and commodity, then
        /// applied to matching tblsaleprincipal records or added as new ones. The grids are not
        /// reloaded here; the caller does that.
        /// </summary>
        private void ImportSaleRR()
        {
            string strQry = "";
            string strQrys = "";
            string strSubQry = "";
            double recid = 0;
            DbConnection DBCon = new DbConnection();
            strQry = " SELECT SUM(nRTaxVal) As TVal,SUM(nReturnQty) as Qty,cRate As Rate,cAddRate As ARate,";
            // Dealer type depends on whether a TIN is present; a return whose customer row is
            // missing or has no TIN counts as "UnRegistered".
            strQry = strQry + " csaleType,cSaleDes,cGoodsType,max(cTin) As cTin,if(cTin is null,'UnRegistered','Registered') As cDealerType,ncommID ";
            strQry = strQry + " FROM tblSaleRetDet D LEFT JOIN tblcustomer on D.nPurid=tblcustomer.nrecid ";
            strQry = strQry + " LEFT JOIN tblcommoditydetails on D.ncommID=tblcommoditydetails.nRecID ";
            strQry = strQry + " Where D.nCodeNo=" + Program.nCodeNo + " And D.nFinYear='" + Program.cFinYear + "' And D.nPeriod=" + Program.nPeriod + " And D.nReturnID=" + Program.nReturnID + "";
            strQry = strQry + " And D.nOfficeID=" + Program.nOfficeID + "";
            strQry = strQry + " And (cSaleDes='Sales in UP Principle A/c' Or cSaleDes='Sales in ex UP Principle') And cSaleType='Local Sales'";
            strQry = strQry + " GROUP BY Rate,ARate,csaleType,cSaleDes,cGoodsType,if(cTin is null,'UnRegistered','Registered'),ncommID ";
            DataTable dtbl = DBCon.Execute(strQry, "Data");
            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {

                    strQry = " select TSP.*,COM.cRate,COM.cAddRate,(TSP.nTaxAmt + TSP.nAddTaxAmt + TSP.nNet) As Tot ";
                    strQry = strQry + " from tblsaleprincipal TSP left join tblcommoditydetails as COM on nCommID=COM.nRecID ";
                    strQry = strQry + " Where TSP.nCodeNo= " + Program.nCodeNo + " and TSP.nFinYear='" + Program.cFinYear + "' and TSP.nPeriod =" + Program.nPeriod + " and TSP.nReturnID=" + Program.nReturnID + "";
                    strQry = strQry + " and TSP.nOfficeID= " + Program.nOfficeID + " And TSP.nCommID=" + dtbl.Rows[i]["nCommID"] + "";
                    strQry = strQry + " And COM.cRate=" + ClsCommon.val(Convert.ToString(dtbl.Rows[i]["Rate"])) + " And COM.cAddRate=" + ClsCommon.val(Convert.ToString(dtbl.Rows[i]["ARate"])) + "";
                    strQry = strQry + " and TSP.cGoodsType='" + dtbl.Rows[i]["cGoodsType"] + "' And cDealerType='" + dtbl.Rows[i]["cDealerType"] + "'";
                    // Maps the register's sale description to the grid's transaction type, using
                    // the same mapping as ConvertString.
                    if (Convert.ToString(dtbl.Rows[i]["cSaleDes"]) == "Sales in UP Principle A/c") strSubQry = "UP Principal";
                    if (Convert.ToString(dtbl.Rows[i]["cSaleDes"]) == "Sales in ex UP Principle") strSubQry = "Ex.UP Principal";
                    strQry = strQry + " And TSP.cTranType='" + strSubQry + "'";

                    DataTable dtbls = DBCon.Execute(strQry, "tblsaleprincipal");
                    if (dtbls.Rows.Count > 0)
                    {
                        // A matching record gets the return total in nReturn and net = gross −
                        // return, so gross 1000 and returns of 150 give net 850. Only the first
                        // matching record is changed.
                        strQrys = "Update tblsaleprincipal Set nReturn=" + Convert.ToString(dtbl.Rows[i]["TVal"]) + ",nNet=ngross-" + Convert.ToString(dtbl.Rows[i]["TVal"]) + " Where nRecID=" + dtbls.Rows[0]["nRecID"] + "";
                        DBCon.Execute(strQrys);
                    }
                    else
                    {
                        // Without a match, a return-only record is inserted with quantity 0, gross
                        // and nReturn both equal to the return total, net 0, tax-included "NO" and
                        // no tax. For example, returns of 150 give gross 150, return 150 and net
                        // 0.
                        recid = Convert.ToInt32(DBCon.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblsaleprincipal"));
                        strQry = " INSERT INTO tblsaleprincipal (nRecID,nCodeNo,nFinYear,";
                        strQry = strQry + "nPeriod,nReturnID,nOfficeID,cGoodsType,cDealerType,";
                        strQry = strQry + "nCommID,nQty,nGross,nReturn,nNet,cTaxIncluded,nTaxAmt,";
                        strQry = strQry + "nAddTaxAmt,cTranType) values (" +
                                       "" + recid + "," + Program.nCodeNo + ",'" +
                                       "" + Program.cFinYear + "'," + Program.nPeriod + "," +
                                       "" + Program.nReturnID + "," + Program.nOfficeID + ",'" +
                                       "" + dtbl.Rows[i]["cGoodsType"] + "','" + dtbl.Rows[i]["cDealerType"] + "'," +
                                       "" + dtbl.Rows[i]["nCommID"] + ",0," +
                                       "" + dtbl.Rows[i]["TVal"] + "," + dtbl.Rows[i]["TVal"] + "," +
                                       "'0'," +
                                       "'NO',0,0," +
                                       "'" + ConvertString(Convert.ToString(dtbl.Rows[i]["cSaleDes"])) + "')";

                        DBCon.Execute(strQry, "Data");
                    }
                }
            }
        }

        /// <summary>
        /// Maps the two sale descriptions to "UP Principal" and "Ex.UP Principal"; any other input
        /// returns an empty string.
        /// </summary>
        string ConvertString(string str1)
        {
            string Myreturn = "";
            if (str1 == "Sales in UP Principle A/c") Myreturn = "UP Principal";
            if (str1 == "Sales in ex UP Principle") Myreturn = "Ex.UP Principal";
            return Myreturn;
        }

        /// <summary>
        /// ImportSaleRR does not refresh the grids, unlike ImpSales, so this handler reloads both
        /// afterwards.
        /// </summary>
        private void btnImpSrReg_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            if ((MessageBox.Show("Are You Sure...????  You want to Import Data !", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No")) return;
            ImportSaleRR();
            FillGrid(GrdTaxOnSalePurVatGoods, "VAT");
            FillGrid(GrdTaxOnSalePurNonVatGoods, "Non VAT");
        }

        /// <summary>
        /// Attaching a handler, even an empty one, stops the grid from showing its default error
        /// dialog when a cell value cannot be shown or committed, such as a commodity id missing
        /// from the combo's list.
        /// </summary>
        private void GrdTaxOnSalePurVatGoods_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        /// <summary>
        /// Suppresses the default data-error dialog for the Non VAT grid in the same way.
        /// </summary>
        private void GrdTaxOnSalePurNonVatGoods_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }


    }
}
