/*
 * Lays out the four import grids on this form and reads ledger records from an XML master file
 * into the DG grid. Changing the tab on TbLocalSale rebuilds that tab's grid from empty.
 * CmdOk_Click runs only when both the master and transaction paths name existing files. It clears
 * DG, lets GroupMasterSearch add one classified row for each qualifying ledger, then passes the
 * transaction file to the import routine for the selected tab. GroupMasterSearch and CmdOk_Click
 * share blnMasterFileInvalid, which only the two local-tab branches read before importing.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using Xceed.SmartUI;
using System.Data.SqlClient;
using CYLAVIK;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml;
using System.Data.OleDb;


#endregion

namespace CYLAVIK.Forms
{
    public partial class FrmTallyImport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the 16-column layout for the interstate purchase tab. Index order matters to
        /// other code: 0 Sr.No., 1 commodity, 2 invoice no, 3 invoice date, 4 purchase type, 5 form
        /// name, 6 certificate, 7 Form 38 serial, 8 seller, 9 seller TIN, 10 goods type, 11
        /// quantity, 12 taxable amount, 13 rate, 14 tax amount, 15 units.
        /// </summary>
        private void GRIDINTERSTATEPURCHASE(System.Windows.Forms.DataGridView GrdTallyImport3)
        {
            ClsCommon ObjClsCommon = new ClsCommon();
            DataTable dt = new DataTable();
            ClsAuditReport ObjClsAuditReport = new ClsAuditReport();

            GrdTallyImport3.RowHeadersVisible = false;
            GrdTallyImport3.ColumnHeadersVisible = true;
            // Rows and columns are both cleared before columns are added, so calling this again,
            // as each tab switch does, rebuilds the grid rather than adding a second set of
            // columns. Any rows already entered are lost.
            GrdTallyImport3.Rows.Clear();
            GrdTallyImport3.Columns.Clear();

            ClsCommon.AddColumnText(GrdTallyImport3, "Sr.No.");
            ClsCommon.AddColumnText(GrdTallyImport3, "Name of Commodity*");
            ClsCommon.AddColumnText(GrdTallyImport3, "Tax Invoice No");
            ClsCommon.AddColumnText(GrdTallyImport3, "Invoice Date*");
            ClsCommon.AddColumnText(GrdTallyImport3, "Type of Purchase");
            ClsCommon.AddColumnText(GrdTallyImport3, "Form Name");
            ClsCommon.AddColumnText(GrdTallyImport3, "Certificate Number");
            ClsCommon.AddColumnText(GrdTallyImport3, "Serial Number of Form 38");
            ClsCommon.AddColumnText(GrdTallyImport3, "Name of Seller*");
            ClsCommon.AddColumnText(GrdTallyImport3, "TIN of Selling Dealer");
            ClsCommon.AddColumnText(GrdTallyImport3, "Type of Goods*");
            ClsCommon.AddColumnText(GrdTallyImport3, "Measure /Quantity /Weight");
            ClsCommon.AddColumnText(GrdTallyImport3, "Taxable Amount");
            ClsCommon.AddColumnText(GrdTallyImport3, "Rate of Tax");
            ClsCommon.AddColumnText(GrdTallyImport3, "Amount of Tax");
            ClsCommon.AddColumnText(GrdTallyImport3, "Units");


            // Widths are fractions of the grid's current pixel width, so they depend on the grid's
            // size when this runs. For a grid 850 wide: column 0 gets 51, column 1 gets 255,
            // columns 2 to 12 get 85 each. Together the thirteen sized columns add up to 1.46
            // times the grid width. Columns 13 to 15 keep whatever width they were created with.
            // Convert.ToInt16 rounds to the nearest value and throws if the result exceeds 32767.
            GrdTallyImport3.Columns[0].Width = System.Convert.ToInt16(0.06 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[1].Width = System.Convert.ToInt16(0.30 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[2].Width = System.Convert.ToInt16(0.10 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[3].Width = System.Convert.ToInt16(0.10 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[4].Width = System.Convert.ToInt16(0.10 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[5].Width = System.Convert.ToInt16(0.10 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[6].Width = System.Convert.ToInt16(0.10 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[7].Width = System.Convert.ToInt16(0.10 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[8].Width = System.Convert.ToInt16(0.10 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[9].Width = System.Convert.ToInt16(0.10 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[10].Width = System.Convert.ToInt16(0.10 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[11].Width = System.Convert.ToInt16(0.10 * GrdTallyImport3.Width);
            GrdTallyImport3.Columns[12].Width = System.Convert.ToInt16(0.10 * GrdTallyImport3.Width);

            // Passes true to ClsCommon.GrdReadOnlyCol for Sr.No. (0), Form Name (5), Taxable
            // Amount (12), Rate of Tax (13), Amount of Tax (14) and Units (15). The indices must
            // follow any change to the column order above.
            ClsCommon.GrdReadOnlyCol(GrdTallyImport3, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport3, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport3, 12, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport3, 13, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport3, 14, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport3, 15, true);

            // SetFontBold is called before the per-column alignments, so each alignment set below
            // applies on top of whatever the helper set.
            ClsCommon.SetFontBold(GrdTallyImport3, DataGridViewContentAlignment.MiddleCenter);
            // Only columns 0 to 15 receive an explicit alignment. That covers every column in this
            // 16-column grid.
            GrdTallyImport3.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GrdTallyImport3.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport3.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport3.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport3.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport3.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport3.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport3.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport3.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport3.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport3.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport3.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport3.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport3.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport3.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport3.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;



        }

        /// <summary>
        /// Builds the 20-column layout for the local sale tab: 0 Sr.No., 1 commodity, 2 invoice
        /// number, 3 date, 4 sale type, 5 dealer type, 6 purchaser, 7 certificate, 8 purchaser TIN,
        /// 9 goods type, 10 quantity, 11 gross, 12 other reduction, 13 taxable, 14 rate, 15
        /// additional rate, 16 tax, 17 additional tax, 18 total tax, 19 units.
        /// </summary>
        private void GRIDSALELOCAL(System.Windows.Forms.DataGridView GrdTallyImport)
        {
            ClsCommon ObjClsCommon = new ClsCommon();
            DataTable dt = new DataTable();
            ClsAuditReport ObjClsAuditReport = new ClsAuditReport();

            GrdTallyImport.RowHeadersVisible = false;
            GrdTallyImport.ColumnHeadersVisible = true;
            // Clearing first lets repeated tab switches rebuild this grid from empty without
            // duplicating columns.
            GrdTallyImport.Rows.Clear();
            GrdTallyImport.Columns.Clear();

            ClsCommon.AddColumnText(GrdTallyImport, "Sr.No.");
            ClsCommon.AddColumnText(GrdTallyImport, "Name of Commodity*");
            ClsCommon.AddColumnText(GrdTallyImport, "Tax Invoice Number");
            ClsCommon.AddColumnText(GrdTallyImport, "Invoice Date*");
            ClsCommon.AddColumnText(GrdTallyImport, "Type of Sale*");
            ClsCommon.AddColumnText(GrdTallyImport, "Type of Dealer");
            ClsCommon.AddColumnText(GrdTallyImport, "Name of Purchaser*");
            ClsCommon.AddColumnText(GrdTallyImport, "Certificate Number");
            ClsCommon.AddColumnText(GrdTallyImport, "TIN of Purchaser");
            ClsCommon.AddColumnText(GrdTallyImport, "Type of Goods*");
            ClsCommon.AddColumnText(GrdTallyImport, "Measure /Quantity /Weight");
            ClsCommon.AddColumnText(GrdTallyImport, "Gross Amount*");
            ClsCommon.AddColumnText(GrdTallyImport, "Any Other Reduction");
            ClsCommon.AddColumnText(GrdTallyImport, "Taxable Amount");
            ClsCommon.AddColumnText(GrdTallyImport, "Rate of Tax*");
            ClsCommon.AddColumnText(GrdTallyImport, "Additional Rate of Tax");
            ClsCommon.AddColumnText(GrdTallyImport, "Tax Amount");
            ClsCommon.AddColumnText(GrdTallyImport, "Additional Tax Amount");
            ClsCommon.AddColumnText(GrdTallyImport, "Total Tax");
            ClsCommon.AddColumnText(GrdTallyImport, "Units");

            // Widths follow the same fractions as the other grids: 0.06 and 0.30 of the grid width
            // for the first two columns, 0.10 for columns 2 to 12. Columns 13 to 19 keep the width
            // they were created with.
            GrdTallyImport.Columns[0].Width = System.Convert.ToInt16(0.06 * GrdTallyImport.Width);
            GrdTallyImport.Columns[1].Width = System.Convert.ToInt16(0.30 * GrdTallyImport.Width);
            GrdTallyImport.Columns[2].Width = System.Convert.ToInt16(0.10 * GrdTallyImport.Width);
            GrdTallyImport.Columns[3].Width = System.Convert.ToInt16(0.10 * GrdTallyImport.Width);
            GrdTallyImport.Columns[4].Width = System.Convert.ToInt16(0.10 * GrdTallyImport.Width);
            GrdTallyImport.Columns[5].Width = System.Convert.ToInt16(0.10 * GrdTallyImport.Width);
            GrdTallyImport.Columns[6].Width = System.Convert.ToInt16(0.10 * GrdTallyImport.Width);
            GrdTallyImport.Columns[7].Width = System.Convert.ToInt16(0.10 * GrdTallyImport.Width);
            GrdTallyImport.Columns[8].Width = System.Convert.ToInt16(0.10 * GrdTallyImport.Width);
            GrdTallyImport.Columns[9].Width = System.Convert.ToInt16(0.10 * GrdTallyImport.Width);
            GrdTallyImport.Columns[10].Width = System.Convert.ToInt16(0.10 * GrdTallyImport.Width);
            GrdTallyImport.Columns[11].Width = System.Convert.ToInt16(0.10 * GrdTallyImport.Width);
            GrdTallyImport.Columns[12].Width = System.Convert.ToInt16(0.10 * GrdTallyImport.Width);

            // In this grid the flagged columns are Sr.No. (0), Taxable Amount (13), Rate of Tax
            // (14) and Additional Rate of Tax (15). The indices differ from the purchase grids
            // because the sale layout places its columns differently.
            ClsCommon.GrdReadOnlyCol(GrdTallyImport, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport, 13, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport, 14, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport, 15, true);

            // Alignments are set only for columns 0 to 15. Tax Amount, Additional Tax Amount,
            // Total Tax and Units (16 to 19) keep their default alignment.
            ClsCommon.SetFontBold(GrdTallyImport, DataGridViewContentAlignment.MiddleCenter);
            GrdTallyImport.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GrdTallyImport.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;


        }

        /// <summary>
        /// Builds the 21-column layout for the local purchase tab: 0 Sr.No., 1 commodity, 2 invoice
        /// number, 3 date, 4 dealer type, 5 purchase type, 6 certificate, 7 seller, 8 seller TIN, 9
        /// goods type, 10 capital goods date, 11 VAT goods used, 12 quantity, 13 taxable, 14 rate,
        /// 15 additional rate, 16 tax, 17 additional tax, 18 total tax, 19 tax paid, 20 units.
        /// </summary>
        private void GRIDPURCHASELOCAL(System.Windows.Forms.DataGridView GrdTallyImport1)
        {
            ClsCommon ObjClsCommon = new ClsCommon();
            DataTable dt = new DataTable();
            ClsAuditReport ObjClsAuditReport = new ClsAuditReport();

            GrdTallyImport1.RowHeadersVisible = false;
            GrdTallyImport1.ColumnHeadersVisible = true;
            GrdTallyImport1.Rows.Clear();
            // Both collections are emptied so the column indices used below always start at 0 for
            // this layout.
            GrdTallyImport1.Columns.Clear();

            ClsCommon.AddColumnText(GrdTallyImport1, "Sr.No.");
            ClsCommon.AddColumnText(GrdTallyImport1, "Name of Commodity*");
            ClsCommon.AddColumnText(GrdTallyImport1, "Tax Invoice Number");
            ClsCommon.AddColumnText(GrdTallyImport1, "Invoice Date*");
            ClsCommon.AddColumnText(GrdTallyImport1, "Type of Dealer");
            ClsCommon.AddColumnText(GrdTallyImport1, "Type of Purchase");
            ClsCommon.AddColumnText(GrdTallyImport1, "Certificate Number of From V");
            ClsCommon.AddColumnText(GrdTallyImport1, "Name of Seller*");
            ClsCommon.AddColumnText(GrdTallyImport1, "TIN of Selling Dealer");
            ClsCommon.AddColumnText(GrdTallyImport1, "Type of Goods*");
            ClsCommon.AddColumnText(GrdTallyImport1, "Date of Purchase of Capital Goods");
            ClsCommon.AddColumnText(GrdTallyImport1, "VAT Goods Used");
            ClsCommon.AddColumnText(GrdTallyImport1, "Measure /Quantity /Weight");
            ClsCommon.AddColumnText(GrdTallyImport1, "Taxable Amount");
            ClsCommon.AddColumnText(GrdTallyImport1, "Rate of Tax*");
            ClsCommon.AddColumnText(GrdTallyImport1, "Additional Rate of Tax");
            ClsCommon.AddColumnText(GrdTallyImport1, "Tax Amount");
            ClsCommon.AddColumnText(GrdTallyImport1, "Additional Tax Amount");
            ClsCommon.AddColumnText(GrdTallyImport1, "Total Tax");
            ClsCommon.AddColumnText(GrdTallyImport1, "Tax Paid");
            ClsCommon.AddColumnText(GrdTallyImport1, "Units");

            // Column 0 gets 6% of the grid width, column 1 gets 30%, and columns 2 to 12 get 10%
            // each. Columns 13 to 20 are not resized here.
            GrdTallyImport1.Columns[0].Width = System.Convert.ToInt16(0.06 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[1].Width = System.Convert.ToInt16(0.30 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[2].Width = System.Convert.ToInt16(0.10 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[3].Width = System.Convert.ToInt16(0.10 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[4].Width = System.Convert.ToInt16(0.10 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[5].Width = System.Convert.ToInt16(0.10 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[6].Width = System.Convert.ToInt16(0.10 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[7].Width = System.Convert.ToInt16(0.10 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[8].Width = System.Convert.ToInt16(0.10 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[9].Width = System.Convert.ToInt16(0.10 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[10].Width = System.Convert.ToInt16(0.10 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[11].Width = System.Convert.ToInt16(0.10 * GrdTallyImport1.Width);
            GrdTallyImport1.Columns[12].Width = System.Convert.ToInt16(0.10 * GrdTallyImport1.Width);


            // The same indices as the interstate purchase grid are flagged here, but in this
            // layout they are Sr.No., Type of Purchase, Measure/Quantity/Weight, Taxable Amount,
            // Rate of Tax and Additional Rate of Tax.
            ClsCommon.GrdReadOnlyCol(GrdTallyImport1, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport1, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport1, 12, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport1, 13, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport1, 14, true);
            ClsCommon.GrdReadOnlyCol(GrdTallyImport1, 15, true);

            // Alignments stop at column 15. Columns 16 to 20, from Tax Amount through Units, keep
            // their default alignment.
            ClsCommon.SetFontBold(GrdTallyImport1, DataGridViewContentAlignment.MiddleCenter);
            GrdTallyImport1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            GrdTallyImport1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport1.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            GrdTallyImport1.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport1.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport1.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport1.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport1.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport1.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport1.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            GrdTallyImport1.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Each tab is matched by its control Name, and the layout for its grid is rebuilt each
        /// time that tab is selected. A tab whose name matches none of the four leaves every grid
        /// unchanged.
        /// </summary>
        private void TbLocalSale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (TbLocalSale.SelectedTab.Name == "TbLSale")
            {
                GRIDSALELOCAL(GrdTallyImport);
            }
            else if (TbLocalSale.SelectedTab.Name == "TbLPurchase")
            {
                GRIDPURCHASELOCAL(GrdTallyImport1);
            }
            else if (TbLocalSale.SelectedTab.Name == "TbISale")
            {
                // The interstate sale grid is prepared by GRIDINTERSTATESALE with GrdTallyImport2,
                // following the same pattern as the other tabs.
                GRIDINTERSTATESALE(GrdTallyImport2);
            }
            else if (TbLocalSale.SelectedTab.Name == "TbIPurchase")
            {
                GRIDINTERSTATEPURCHASE(GrdTallyImport3);
            }

        }

        /// <summary>
        /// Imports both files for the selected tab. If either path is not an existing file, the
        /// click does nothing and shows no message.
        /// </summary>
        private void CmdOk_Click(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(TxtMaster.Text) && System.IO.File.Exists(TxtTransaction.Text))
            {
                // GroupMasterSearch adds its seven columns to DG on every call, so DG's columns
                // are cleared first. Otherwise a second click would add another set of seven.
                DG.Columns.Clear();
                if (TbLocalSale.SelectedTab.Name == "TbLSale")
                {
                    // The master file must be loaded before the transaction file, because DG is
                    // filled here before the transaction import is called.
                    GroupMasterSearch(TxtMaster.Text, "Sales Accounts", "Inter-State Sales");
                    // blnMasterFileInvalid is set only when GroupMasterSearch rejects the master file. It is
                    // reset here so the next click starts clean, and the transaction import is
                    // skipped.
                    if (blnMasterFileInvalid)
                    {
                        blnMasterFileInvalid = false;
                        return;
                    }
                    TransLocalSale(TxtTransaction.Text, "Sales");
                }

                else if (TbLocalSale.SelectedTab.Name == "TbLPurchase")
                {
                    // Follows the same order as the sale branch: the master file is read, the
                    // error flag is checked and reset, and only then does the purchase import run.
                    GroupMasterSearch(TxtMaster.Text, "Purchase Accounts", "Inter-State Purchase");
                    if (blnMasterFileInvalid)
                    {
                        blnMasterFileInvalid = false;
                        return;
                    }
                    TransLocalPurchase(TxtTransaction.Text, "Purchase");
                }
                else if (TbLocalSale.SelectedTab.Name == "TbIPurchase")
                {
                    // For the interstate tabs the blnMasterFileInvalid flag is not checked, so the transaction
                    // import still runs after a master-file error. In that case blnMasterFileInvalid also stays
                    // true until a local tab is run.
                    GroupMasterSearch(TxtMaster.Text, "", "");
                    TransInterstatePurchase(TxtTransaction.Text, "Purchase");
                }
                else if (TbLocalSale.SelectedTab.Name == "TbISale")
                {
                    // As in the interstate purchase branch, the sale transactions are imported
                    // whatever happened while reading the master file.
                    GroupMasterSearch(TxtMaster.Text, "", "");
                    TransInterstateSale(TxtTransaction.Text, "Sales");
                }
            }
        }

        /// <summary>
        /// Fills DG with one row for each LEDGER element whose PARENT is exactly "Duties &amp;
        /// Taxes", "Purchase Accounts" or "Sales Accounts". Each row holds the ledger's name, group
        /// and tax classification, plus four labels derived from them. Rows are appended after the
        /// columns this method adds, and the row counter i starts at 0.
        /// </summary>
        private void GroupMasterSearch(string vPath, string vGrp1, string vGrp2)
        {
            try
            {
                int i = 0;
                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, the parser does not fetch any external DTD or
                // entity that the file refers to.
                doc.XmlResolver = null;
                doc.Load(vPath);

                XmlElement root = doc.DocumentElement;
                XmlNodeList xn = root.ChildNodes;
                // The second child of the root element is the starting node. XmlNodeList returns
                // null for an index that is out of range, so a root with fewer than two children
                // throws NullReferenceException on this line. The catch below reports that case as
                // an invalid master file.
                XmlNodeList xn1 = xn[1].ChildNodes;

                i = 0;
                // DG columns by index: 0 ledger name, 1 group, 2 tax classification, 3 register
                // type, 4 local/interstate, 5 dealer type, 6 goods type. The row-filling code
                // below writes to these indices.
                DG.Columns.Add("", "Ledger Name");
                DG.Columns.Add("", "Group Name");
                DG.Columns.Add("", "Taxclasification Name");
                DG.Columns.Add("", "Register Type");
                DG.Columns.Add("", "Local/Interstate");
                DG.Columns.Add("", "Dealer Type");
                DG.Columns.Add("", "Goods Type");

                // These three values hold one LEDGER at a time. They are reset after each ledger
                // is processed.
                string cLedgerName = "";
                string cParentGroup = "";
                string cTaxClass = "";
                // Only the first three columns get fixed pixel widths. The four label columns keep
                // their default width.
                DG.Columns[0].Width = 170;
                DG.Columns[1].Width = 150;
                DG.Columns[2].Width = 150;

                for (int k = 0; k < xn1.Count; k++)
                {
                    for (int m = 0; m < xn1.Item(0).ChildNodes.Count; m++)
                    {
                        // The path searched is: first child of the start node, then REQUESTDATA,
                        // then TALLYMESSAGE, then LEDGER. Elements with other names at any level
                        // are skipped, and a file with none of these names produces an empty DG
                        // and no error.
                        if (xn1.Item(0).ChildNodes[m].Name == "REQUESTDATA")
                        {
                            for (int m1 = 0; m1 < xn1.Item(0).ChildNodes[m].ChildNodes.Count; m1++)
                            {
                                if (xn1.Item(0).ChildNodes[m].ChildNodes[m1].Name == "TALLYMESSAGE")
                                {
                                    for (int m2 = 0; m2 < xn1.Item(0).ChildNodes[m].ChildNodes[m1].ChildNodes.Count; m2++)
                                    {
                                        if (xn1.Item(0).ChildNodes[m].ChildNodes[m1].ChildNodes[m2].Name == "LEDGER")
                                        {
                                            int l = 0;
                                            // Takes the value of the first attribute named NAME.
                                            // If a ledger has no such attribute, cLedgerName stays
                                            // empty because of the reset after the previous
                                            // ledger.
                                            for (l = 0; l < xn1.Item(0).ChildNodes[m].ChildNodes[m1].ChildNodes[m2].Attributes.Count; l++)
                                            {
                                                if (xn1.Item(0).ChildNodes[m].ChildNodes[m1].ChildNodes[m2].Attributes[l].Name == "NAME")
                                                {
                                                    cLedgerName = xn1.Item(0).ChildNodes[m].ChildNodes[m1].ChildNodes[m2].Attributes[l].Value ?? "";
                                                    break;
                                                }
                                            }

                                            //For Sales & Purchase Group
                                            for (l = 0; l < xn1.Item(0).ChildNodes[m].ChildNodes[m1].ChildNodes[m2].ChildNodes.Count; l++)
                                            {
                                                // Looks through every child of the ledger. If PARENT
                                                // or TAXCLASSIFICATIONNAME appears more than once,
                                                // the last one wins.
                                                if (xn1.Item(0).ChildNodes[m].ChildNodes[m1].ChildNodes[m2].ChildNodes[l].Name == "PARENT")
                                                    cParentGroup = xn1.Item(0).ChildNodes[m].ChildNodes[m1].ChildNodes[m2].ChildNodes[l].InnerXml ?? "";
                                                else if (xn1.Item(0).ChildNodes[m].ChildNodes[m1].ChildNodes[m2].ChildNodes[l].Name == "TAXCLASSIFICATIONNAME")
                                                    cTaxClass = xn1.Item(0).ChildNodes[m].ChildNodes[m1].ChildNodes[m2].ChildNodes[l].InnerXml ?? "";
                                            }

                                            // InnerXml returns the markup as it is written, so
                                            // entities such as &amp; arrive as text. These Replace
                                            // calls turn the four entities back into characters so
                                            // that the group comparison below can match "Duties &
                                            // Taxes". The NAME attribute value is already
                                            // unescaped by the parser, so it only changes if its
                                            // text literally contains an entity. &apos; and
                                            // numeric references are left as they are.
                                            cLedgerName = cLedgerName.Replace("&amp;", "&").Replace("&quot;", "\"").Replace("&lt;", "<").Replace("&gt;", ">");
                                            cParentGroup = cParentGroup.Replace("&amp;", "&").Replace("&quot;", "\"").Replace("&lt;", "<").Replace("&gt;", ">");
                                            cTaxClass = cTaxClass.Replace("&amp;", "&").Replace("&quot;", "\"").Replace("&lt;", "<").Replace("&gt;", ">");

                                            // The comparison is exact and case-sensitive. A ledger
                                            // under any other group, or whose group text has extra
                                            // spaces, adds no row, and i does not advance.
                                            if (cParentGroup == "Duties & Taxes" || cParentGroup == "Purchase Accounts" || cParentGroup == "Sales Accounts")
                                            {
                                                // Rows.Add(1) appends one row, and i is then used as
                                                // its index. This lines up only because i counts
                                                // every row added since DG's columns were created.
                                                DG.Rows.Add(1);
                                                DG[0, i].Value = cLedgerName;
                                                DG[1, i].Value = cParentGroup;
                                                DG[2, i].Value = cTaxClass;

                                                // Register type: every Purchase Accounts ledger is
                                                // PURCHASE. A Sales Accounts or Duties & Taxes
                                                // ledger is PURCHASE only if its tax class contains
                                                // "Input"; otherwise it is SALE. An empty tax class
                                                // therefore gives SALE.
                                                if (cParentGroup == "Purchase Accounts")
                                                    DG[3, i].Value = "PURCHASE";
                                                else
                                                {
                                                    if (cTaxClass.Contains("Input"))
                                                        DG[3, i].Value = "PURCHASE";
                                                    else
                                                        DG[3, i].Value = "SALE";
                                                }

                                                // The checks below are plain case-sensitive
                                                // substring tests on the tax class. For example, a
                                                // Purchase Accounts ledger with class "Inter-State
                                                // Purchase - Exempt" becomes PURCHASE, INTERSTATE,
                                                // REG, EXEMPT.
                                                if (cTaxClass.Contains("Inter-State"))
                                                    DG[4, i].Value = "INTERSTATE";
                                                else
                                                    DG[4, i].Value = "LOCAL";

                                                if (cTaxClass.Contains("URDs"))
                                                    DG[5, i].Value = "UNREG";
                                                else
                                                    DG[5, i].Value = "REG";

                                                // "Non VATable" is tested before "Exempt", so a
                                                // class containing both becomes NONVAT. A class
                                                // containing neither, including an empty one,
                                                // becomes VAT.
                                                if (cTaxClass.Contains("Non VATable"))
                                                    DG[6, i].Value = "NONVAT";
                                                else if (cTaxClass.Contains("Exempt"))
                                                    DG[6, i].Value = "EXEMPT";
                                                else
                                                    DG[6, i].Value = "VAT";

                                                // i only moves for rows that were actually added, so
                                                // it always points to the next free row.
                                                i++;
                                            }

                                            // Without this reset, a following ledger that lacks
                                            // PARENT or TAXCLASSIFICATIONNAME would take on the
                                            // previous ledger's group or class. It could then be
                                            // added to DG wrongly.
                                            cLedgerName = "";
                                            cParentGroup = "";
                                            cTaxClass = "";
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only a null-reference failure is treated as a malformed master file. It sets
                // blnMasterFileInvalid, which CmdOk_Click reads to stop before importing transactions. The match
                // is done on the exact message text, so it depends on the runtime's English
                // message. Every other error only shows its message and leaves blnMasterFileInvalid false.
                if (ex.Message == "Object reference not set to an instance of an object.")
                {
                    blnMasterFileInvalid = true;
                    MessageBox.Show(" Invalid Master Xml File ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // This covers errors such as a missing file or XML that will not parse. Rows
                    // added before the error stay in DG. Because blnMasterFileInvalid stays false,
                    // CmdOk_Click continues to the transaction import.
                    MessageBox.Show(ex.Message);
                }
            }
        }

    }
}
