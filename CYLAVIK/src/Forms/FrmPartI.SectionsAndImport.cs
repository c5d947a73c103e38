/*
 * Handles the form's section navigation, the import button and some grid interactions, all driven
 * by the GrdType string that names the section currently shown. Clicking a section item records
 * its name in GrdType, prepares dataGridView2 through SetGrid and a ClA layout method, sets the
 * header label, and reloads through GetData1. CmdImport_Click runs ImportAudit, which picks a
 * ClsAuditReportImport method by GrdType. It then re-runs the matching ClA layout method before
 * reloading. The grid handlers use GrdType and fixed column indexes to open the remark dialog on
 * F5 and to lock navigation while edits are pending.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.SmartUI.Controls.ExplorerTaskPane;
using Xceed.SmartUI;

namespace CYLAVIK.Forms
{
    public partial class FrmPartI : Form
    {
        #region Events
        #region Part Click
        /// <summary>
        /// Shows the groupBox1 panel in place of the grid for this section. Unlike the grid
        /// sections, it disables CmdImport rather than hiding it.
        /// </summary>
        private void Part1_Click(object sender, SmartItemClickEventArgs e)
        {
            // Clicking the section already shown returns here, so the grid is not rebuilt and
            // reloaded. Every click handler in this file starts with the same check.
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Enabled = false;
            groupBox1.Visible = true;
            SetGridLocation(groupBox1);
            dataGridView2.Visible = false;
            lblheader.Visible = false;
            GetData1();
        }
        private void InvestmentT_Click_1(object sender, SmartItemClickEventArgs e)
        {
            // Capital Goods section: the grid is laid out by ClA.Investment and the import button
            // is hidden.
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = false;
            SetGrid();
            ClA.Investment(dataGridView2);
            lblheader.Text = "Capital Goods";
            GetData1();
        }
        private void CapitalI_Click(object sender, SmartItemClickEventArgs e)
        {
            // Capital section: same steps as the Capital Goods handler, but the grid is laid out
            // by ClA.InvestmentCapital.
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = false;
            SetGrid();
            ClA.InvestmentCapital(dataGridView2);
            lblheader.Text = "Capital";
            GetData1();
        }
        #endregion
        private void ChkOther_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            // The other-text box is usable only while the box is ticked. Unticking also clears it,
            // so no stale text stays behind a disabled box.
            TxtOther.Enabled = ChkOther.Checked;
            if (!TxtOther.Enabled) TxtOther.Text = "";
        }
        /// <summary>
        /// Maps the current GrdType to one import routine on a new ClsAuditReportImport and passes
        /// it dataGridView2. A GrdType that matches no case, such as CapitalI or CL, imports
        /// nothing.
        /// </summary>
        private void ImportAudit()
        {
            ClsAuditReportImport AI = new ClsAuditReportImport();
            switch (GrdType)
            {
                case "CommodityDetail":
                    AI.ImportCommodity(dataGridView2);
                    break;
                case "FormIssuedByDepartment":
                    AI.ImportDeclaration(dataGridView2);
                    break;
                case "AmounCoveredByForm":
                    AI.ImportAmountCovered(dataGridView2);
                    break;
                case "FilingDetail":
                    AI.ImportReturnFiling(dataGridView2);
                    break;
                case "PaymentDetail":
                    AI.ImportPaymentOfTax(dataGridView2);
                    break;
                case "SummaryOfResult":
                    AI.ImportSummaryofResult(dataGridView2);
                    break;
                case "PurchaseDetail":
                    AI.ImportTurnoverOfPurchase(dataGridView2);
                    break;
                case "SalesDetails":
                    AI.ImportTurnoverofSale(dataGridView2);
                    break;
                case "FormXXXIIIA":
                    AI.ImportAdjXXXIIIA(dataGridView2);
                    break;
                case "FormXXXI":
                    AI.ImportAdjXXXIII(dataGridView2);
                    break;
                case "OP":
                case "PUR":
                case "RECTR":
                case "RECOTH":
                case "SALEST":
                case "INSALE":
                case "SALEEX":
                case "SALEIM":
                case "SALEOUT":
                case "MAN":
                case "CPRO":
                case "CPAC":
                    // These twelve stock and turnover sections share one import routine, so it is
                    // told which section it is filling by copying GrdType before the call.
                    AI.GrdType = GrdType;
                    AI.ImportOpeningClosingStock(dataGridView2);
                    break;
                case "RegisteredDealer":
                    AI.ImportTaxpayableReg(dataGridView2);
                    break;
                case "UnderUPVAT":
                    AI.ImportTaxpayableReg1(dataGridView2);
                    break;
                case "UnderCST":
                    AI.ImportTaxpayableReg2(dataGridView2);
                    break;
                case "ITCT":
                    AI.ImportITCT(dataGridView2);
                    break;
                case "VerOpeningClosingStock":
                case "VerificationOfPurchase":
                case "VerificationOfSales":
                case "VerOfPurchasesITC":
                case "CompOfITCRITC":
                case "VerOfReturnCST1956":
                    // The six verification sections also share one routine and likewise get
                    // GrdType set before the call.
                    AI.GrdType = GrdType;
                    AI.ImportVerfication(dataGridView2);
                    break;
            }
        }
        private void CmdImport_Click(object sender, EventArgs e)
        {
            // Program.CheckLock returning false stops the click before anything is imported or
            // reloaded.
            if (!Program.CheckLock()) return;
            ImportAudit();
            // After the import, the grid layout method for the section is called again before
            // GetData1. A section imported by ImportAudit but not listed here, for example
            // SalesDetails or PaymentDetail, goes straight to GetData1 without a layout call.
            if (GrdType == "CommodityDetail")
            {
                ClA.NameCommodity(dataGridView2);
            }
            else if (GrdType == "RegisteredDealer")
            {
                ClA.TaxPayable1(dataGridView2);
            }
            else if (GrdType == "UnderUPVAT")
            {
                ClA.TaxPayable2(dataGridView2);
            }
            else if (GrdType == "UnderCST")
            {
                ClA.TaxPayable3(dataGridView2);
            }
            else if (GrdType == "FilingDetail")
            {
                ClA.FilingPayment1(dataGridView2);
            }
            else if (GrdType == "OP" || GrdType == "PUR" || GrdType == "RECTR" || GrdType == "RECOTH" || GrdType == "SALEST"
                        || GrdType == "INSALE" || GrdType == "SALEEX" || GrdType == "SALEIM" || GrdType == "SALEOUT" || GrdType == "MAN"
                        || GrdType == "CPRO" || GrdType == "CPAC")
            {
                ClA.OpeningStock(dataGridView2);
            }
            else if (GrdType == "VerOpeningClosingStock")
            {
                ClA.VerOpeningClocingStock(dataGridView2);
            }
            else if (GrdType == "VerificationOfPurchase")
            {
                ClA.VerOfPurchase(dataGridView2);
            }
            else if (GrdType == "VerificationOfSales")
            {
                ClA.VerOfSale(dataGridView2);
            }
            else if (GrdType == "VerOfPurchasesITC")
            {
                ClA.VerOfPurITC(dataGridView2);
            }
            else if (GrdType == "CompOfITCRITC")
            {
                ClA.VerOfPurITCRITC(dataGridView2);
            }
            else if (GrdType == "VerOfReturnCST1956")
            {
                ClA.VerOfReturn1956(dataGridView2);
            }
            // Runs for every GrdType, including ones ImportAudit had no case for.
            GetData1();
        }
        private void ChlUnUPVATAct8_CheckedChanged(object sender, EventArgs e)
        {

        }

        #region opening stock
        /// <summary>
        /// The twelve handlers in this region differ only in the header text. Each shows the import
        /// button and lays the grid out through ClA.OpeningStock, so the item name left in GrdType
        /// is what later tells ImportAudit which movement is meant.
        /// </summary>
        private void OP_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Opening Stock";
            GetData1();
        }
        private void PUR_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Purchase";
            GetData1();
        }
        private void RECTR_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Received by Transfer";
            GetData1();
        }
        private void RECOTH_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Received Otherwise";
            GetData1();
        }
        private void SALEST_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Sale Within State";
            GetData1();
        }
        private void INSALE_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Interstate Sale";
            GetData1();
        }
        private void SALEEX_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Sale in the Course of Export";
            GetData1();
        }
        private void SALEIM_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Sale in the Course of Import";
            GetData1();
        }
        private void SALEOUT_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Sale Outside of State";
            GetData1();
        }
        private void MAN_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Consumption in Manufacturing";
            GetData1();
        }
        private void CPRO_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Consumption in Processing";
            GetData1();
        }
        private void CPAC_Click(object sender, SmartItemClickEventArgs e)
        {
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = true;
            SetGrid();
            ClA.OpeningStock(dataGridView2);
            lblheader.Text = "Consumption in Packing";
            GetData1();
        }
        private void CL_Click(object sender, SmartItemClickEventArgs e)
        {
            // Closing Stock differs from the rest of the region: it uses ClA.DsgnCS for the layout
            // and hides the import button, and ImportAudit has no case for "CL".
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            CmdImport.Visible = false;
            SetGrid();
            ClA.DsgnCS(dataGridView2);
            lblheader.Text = "Closing Stock";
            GetData1();
        }
        #endregion
        #region design details for part I
        private void PartI_Click(object sender, SmartItemClickEventArgs e)
        {
            // Same panel switch as Part1_Click, except that here the import button is hidden
            // rather than disabled.
            if (GrdType == e.Item.Name) return;
            GrdType = e.Item.Name;
            groupBox1.Visible = true;
            CmdImport.Visible = false;
            SetGridLocation(groupBox1);
            dataGridView2.Visible = false;
            lblheader.Visible = false;
            GetData1();
        }
        private void CmbFirm_Leave(System.Object sender, System.EventArgs e)
        {
            // Fills the consultant list with the members belonging to the firm chosen when focus
            // leaves the firm box. Without a selection the list is left as it was.
            DataTable Rst = new DataTable();
            DbConnection Con=new DbConnection();
            if (CmbFirm.SelectedIndex != -1)
            {
                long conId;
                // Only a SelectedValue that parses as a long is put into the query text. Anything
                // else, including a null value that Convert.ToString turns into an empty string,
                // returns without rebinding.
                if (!long.TryParse(Convert.ToString(CmbFirm.SelectedValue), out conId)) return;
                Rst = Con.Execute("Select cName,nRecID From tblconsultantmem Where  nConID = " + conId, "DATA");
                // The rows from the query become the data source: each entry shows cName and
                // carries nRecID as its value.
                CmbConsultant.DataSource = Rst;
                CmbConsultant.DisplayMember = "cName";
                CmbConsultant.ValueMember = "nRecID";
            }
        }

        /// <summary>
        /// Checks the period only when both boxes hold text, so the first date typed is never
        /// checked alone.
        /// </summary>
        private void TxtxRtnVerifiedFrom_Leave(object sender, EventArgs e)
        {
            if (TxtRtnVerifiedTo.Text != "" && TxtxRtnVerifiedFrom.Text != "")
            {
                // An equal end date and start date is allowed, for example 01/04 to 01/04. Only an
                // end date before the start is rejected. Text that cannot be read as a date skips
                // the check.
                DateTime rtnTo, rtnFrom;
                if (DateTime.TryParse(TxtRtnVerifiedTo.Text, out rtnTo) && DateTime.TryParse(TxtxRtnVerifiedFrom.Text, out rtnFrom) && rtnTo < rtnFrom)
                {
                    MessageBox.Show("period ended can not be less than period started date","Error",MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    // Focus goes back to the end-date box, but its text is kept for the user to
                    // correct.
                    TxtRtnVerifiedTo.Focus();
                }
            }
        }
        #endregion

        /// <summary>
        /// F5 opens the remark dialog, but only in the verification sections or ObservationN.
        /// </summary>
        private void dataGridView2_KeyDown(object sender, KeyEventArgs e)
        {
            if (GrdType == "VerOfReturnCST1956" || GrdType == "CompOfITCRITC" || GrdType == "VerOfPurchasesITC" || GrdType == "VerOpeningClosingStock" || GrdType == "VerificationOfPurchase" || GrdType == "VerificationOfSales" || GrdType == "ObservationN")
            {
                // The current row must carry "4" in column 5 and the cell must be editable. Only
                // then are the key and the position looked at.
                if (!dataGridView2.CurrentCell.ReadOnly && dataGridView2[5, dataGridView2.CurrentRow.Index].Value.ToString() == "4")
                    if (e.KeyCode == System.Windows.Forms.Keys.F5)
                    {
                        // Rows 0 to 2 are excluded, and only columns 2 and 3 qualify. For example,
                        // F5 in row 4, column 3 opens the dialog titled "Remark", while column 2
                        // gives "Observation".
                        if (dataGridView2.CurrentCell.RowIndex > 2
                            && (dataGridView2.CurrentCell.ColumnIndex == 2 || dataGridView2.CurrentCell.ColumnIndex == 3))
                        {
                            FrmAddRemark Fr = new FrmAddRemark(dataGridView2, dataGridView2.CurrentCell.ColumnIndex == 2 ? "Observation" : "Remark");
                            // ShowDialog blocks until the remark form closes, so column 6 is read
                            // after it has had the chance to change the row.
                            Fr.ShowDialog();
                            // When column 6 of the current row reads "1" after the dialog,
                            // navigation is locked the same way CellBeginEdit locks it.
                            if (dataGridView2[6, dataGridView2.CurrentRow.Index].Value.ToString() == "1")
                            {
                                smartExplorerTaskPane1.Enabled = false;
                                CmdExit.Text = "&Cancel";
                            }
                        }
                    }
            }
        }

        private void dataGridView2_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A read-only cell leaves lblSearch in whatever state the previous cell set.
            if (!dataGridView2.CurrentCell.ReadOnly)
            {
                if (GrdType == "VerOfReturnCST1956" || GrdType == "CompOfITCRITC" || GrdType == "VerOfPurchasesITC" || GrdType == "VerOpeningClosingStock" || GrdType == "VerificationOfPurchase" || GrdType == "VerificationOfSales" || GrdType == "ObservationN")
                {
                    // Within the same sections F5 looks at, the search hint is shown only on
                    // columns 2 and 3, the columns where F5 can open the remark dialog.
                    lblSearch.Visible = e.ColumnIndex == 2 || e.ColumnIndex == 3;
                }
            }
        }

        /// <summary>
        /// Starting any cell edit disables the section task pane and relabels the exit button as
        /// Cancel, so the section cannot be switched while the change is pending.
        /// </summary>
        private void dataGridView2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            smartExplorerTaskPane1.Enabled = false;
            CmdExit.Text = "&Cancel";
        }
        #endregion
    }
}
