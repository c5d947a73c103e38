/*
 * Lists the interstate sale records for the current code, financial year, period, return and
 * office in the grid, and saves new or edited records from the entry fields. The list can be
 * limited to an invoice-date range and always ends with a total row. FillGrid builds the list, and
 * entering a grid row stores that row's hidden id in nRecid and loads the record into the fields.
 * New and Edit each take two clicks. The first click clears or keeps the fields and switches to
 * entry mode through SetButton; the second validates, adds any unknown unit to the units list,
 * writes the row and refills the grid from the current From and To text. The Save path and
 * FillDataInListFill both write nMaxid, so the unit insert has to run before the record id is
 * fetched.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfInterstateSale : Form
    {
        /// <summary>
        /// Prepares text for a quoted SQL literal. Null becomes empty, each backslash is doubled
        /// and each single quote is doubled, so a\b'c becomes a\\b''c.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Picks one of four queries from the From and To text, binds the result to the grid and
        /// formats it. Each query joins the detail rows to commodity and customer names and adds
        /// one total row through a union. Dates are expected as ten characters, with dd, mm and
        /// yyyy starting at positions 0, 3 and 6.
        /// </summary>
        private void FillGrid(string SFrom, string STO)
        {
            DataTable ds = new DataTable();
            GrdDetailOfInstateSale.RowHeadersVisible = false;
            GrdDetailOfInstateSale.ColumnHeadersVisible = true;
            // When both boxes are empty, the whole register is listed with no date filter.
            if (SFrom == "" && STO == "")
            {
                // The total row's id is max(nRecID)+1, so with order By 1 applied to the whole
                // union it sorts after every record: ids 3, 7 and 12 give the total id 13. Union
                // columns are matched by position, so this select must keep the detail select's
                // thirteen columns in the same order.
                string STotal = "union Select max(tblinterstatedetails.nRecID)+1 as `UnId`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Purchaser`,'' as `cCertificateNo` ,'' as `TIN No.`, '' as `Name of Commodity`, '' as `Type of Goods`, '' as `Type of Sale`,'-' as `Rate of Tax`, sum(nGAmount-nNonTaxCharge) as `Net Taxable Amount`,round(.000001+sum(if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100)),2) 'Tax Amount' ,sum(tblinterstatedetails.nCSTCollected) as `CST Collected` from tblinterstatedetails Left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID Left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID left join tblcustomer as `Cust` ON tblinterstatedetails.nSuppID=Cust.nRecID where tblinterstatedetails.nCodeNo = " + Program.nCodeNo + " and tblinterstatedetails.nFinYear = '" + Program.cFinYear + "' and tblinterstatedetails.nPeriod = " + Program.nPeriod + "  and tblinterstatedetails.nReturnID = " + Program.nReturnID + " and tblinterstatedetails.nOfficeID = " + Program.nOfficeID + " order By 1";
                // Tax for each row depends on nWtincluded. At 0 the tax is taken out of the net
                // amount as net*rate/(100+rate), so net 1050 at rate 5 gives 50. Otherwise it is
                // added on top as net*rate/100, so net 1000 at rate 5 also gives 50. Adding
                // 0.000001 before rounding to two places turns 2.004999999 into 2.01. A zero rate
                // is shown as a dash.
                ds = (Con.Execute(@"Select tblinterstatedetails.nRecID as `UnId`,tblinterstatedetails.cInvoiceNo as `Tax Invoice No`,tblinterstatedetails.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Purchaser`,tblinterstatedetails.cCertificateNo as `Certificate No. of Form 21`,Cust.cTin as `TIN No.`,tblcommoditymaster.cName as `Name of Commodity`,cGoodsType  as `Type of Goods`,cSaleType  as `Type of Sale`,if(nRate=0,'-',nRate)  as `Rate of Tax`, (nGAmount-nNonTaxCharge) as `Net Taxable Amount`,round(.000001+if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100),2) 'Tax Amount' ,tblinterstatedetails.nCSTCollected as `CST Collected` from tblinterstatedetails Left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID Left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID left join tblcustomer as `Cust` ON tblinterstatedetails.nSuppID=Cust.nRecID where tblinterstatedetails.nCodeNo = " + Program.nCodeNo + " and tblinterstatedetails.nFinYear = '" + Program.cFinYear + "' and tblinterstatedetails.nPeriod = " + Program.nPeriod + "  and tblinterstatedetails.nReturnID = " + Program.nReturnID + " and tblinterstatedetails.nOfficeID = " + Program.nOfficeID + " " + STotal + "", "tblInterStateSale"));
            }
            else if (SFrom.Length == 10 && STO.Length == 10)
            {
                // A dd/mm/yyyy value is reordered to yyyymmdd, and the query reorders the stored
                // cInvoiceDate the same way, so the between test compares text in date order.
                string SSFrom = SqlText(SFrom.Substring(6, 4) + SFrom.Substring(3, 2) + SFrom.Substring(0, 2));
                string SSTo = SqlText(STO.Substring(6, 4) + STO.Substring(3, 2) + STO.Substring(0, 2));
                string STotal = "union Select max(tblinterstatedetails.nRecID)+1 as `UnId`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Purchaser`,'' as `cCertificateNo` ,'' as `TIN No.`, '' as `Name of Commodity`, '' as `Type of Goods`, '' as `Type of Sale`,'-' as `Rate of Tax`, sum(nGAmount-nNonTaxCharge) as `Net Taxable Amount`,round(.000001+sum(if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100)),2) 'Tax Amount' ,sum(tblinterstatedetails.nCSTCollected) as `CST Collected` from tblinterstatedetails Left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID Left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID left join tblcustomer as `Cust` ON tblinterstatedetails.nSuppID=Cust.nRecID where tblinterstatedetails.nCodeNo = " + Program.nCodeNo + " and tblinterstatedetails.nFinYear = '" + Program.cFinYear + "' and tblinterstatedetails.nPeriod = " + Program.nPeriod + "  and tblinterstatedetails.nReturnID = " + Program.nReturnID + " and tblinterstatedetails.nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + SSFrom + "' and '" + SSTo + "' order By 1";
                ds = (Con.Execute(@"Select tblinterstatedetails.nRecID as `UnId`,tblinterstatedetails.cInvoiceNo as `Tax Invoice No`,tblinterstatedetails.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Purchaser`,tblinterstatedetails.cCertificateNo as `Certificate No. of Form 21`,Cust.cTin as `TIN No.`,tblcommoditymaster.cName as `Name of Commodity`,cGoodsType  as `Type of Goods`,cSaleType  as `Type of Sale`,if(nRate=0,'-',nRate)  as `Rate of Tax`, (nGAmount-nNonTaxCharge) as `Net Taxable Amount`,round(.000001+if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100),2) 'Tax Amount' ,tblinterstatedetails.nCSTCollected as `CST Collected` from tblinterstatedetails Left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID Left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID left join tblcustomer as `Cust` ON tblinterstatedetails.nSuppID=Cust.nRecID where tblinterstatedetails.nCodeNo = " + Program.nCodeNo + " and tblinterstatedetails.nFinYear = '" + Program.cFinYear + "' and tblinterstatedetails.nPeriod = " + Program.nPeriod + "  and tblinterstatedetails.nReturnID = " + Program.nReturnID + " and tblinterstatedetails.nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + SSFrom + "' and '" + SSTo + "' " + STotal + "", "tblInterStateSale"));
            }
            else if (SFrom.Length == 10 && SFrom != "")
            {
                // When only From is filled, the upper bound becomes 9999999999, whose slices give
                // 99999999, above any yyyymmdd value. If To holds text that isn't ten characters
                // long, this branch runs no query.
                if (STO == "" == true)
                {
                    STO = "9999999999";
                    string SSFrom = SqlText(SFrom.Substring(6, 4) + SFrom.Substring(3, 2) + SFrom.Substring(0, 2));
                    string SSTo = SqlText(STO.Substring(6, 4) + STO.Substring(3, 2) + STO.Substring(0, 2));
                    string STotal = "union Select max(tblinterstatedetails.nRecID)+1 as `UnId`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Purchaser`,'' as `cCertificateNo` , '' as `TIN No.`, '' as `Name of Commodity`, '' as `Type of Goods`, '' as `Type of Sale`,'-' as `Rate of Tax`, sum(nGAmount-nNonTaxCharge) as `Net Taxable Amount`,round(.000001+sum(if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100)),2) 'Tax Amount' ,sum(tblinterstatedetails.nCSTCollected) as `CST Collected` from tblinterstatedetails Left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID Left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID left join tblcustomer as `Cust` ON tblinterstatedetails.nSuppID=Cust.nRecID where tblinterstatedetails.nCodeNo = " + Program.nCodeNo + " and tblinterstatedetails.nFinYear = '" + Program.cFinYear + "' and tblinterstatedetails.nPeriod = " + Program.nPeriod + "  and tblinterstatedetails.nReturnID = " + Program.nReturnID + " and tblinterstatedetails.nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + SSFrom + "' and '" + SSTo + "' order By 1";
                    ds = Con.Execute(@"Select tblinterstatedetails.nRecID as `UnId`,tblinterstatedetails.cInvoiceNo as `Tax Invoice No`,tblinterstatedetails.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Purchaser`,tblinterstatedetails.cCertificateNo as `Certificate No. of Form 21`,Cust.cTin as `TIN No.`,tblcommoditymaster.cName as `Name of Commodity`,cGoodsType  as `Type of Goods`,cSaleType  as `Type of Sale`,if(nRate=0,'-',nRate)  as `Rate of Tax`, (nGAmount-nNonTaxCharge) as `Net Taxable Amount`,round(.000001+if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100),2) 'Tax Amount' ,tblinterstatedetails.nCSTCollected as `CST Collected` from tblinterstatedetails Left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID Left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID left join tblcustomer as `Cust` ON tblinterstatedetails.nSuppID=Cust.nRecID where tblinterstatedetails.nCodeNo = " + Program.nCodeNo + " and tblinterstatedetails.nFinYear = '" + Program.cFinYear + "' and tblinterstatedetails.nPeriod = " + Program.nPeriod + "  and tblinterstatedetails.nReturnID = " + Program.nReturnID + " and tblinterstatedetails.nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + SSFrom + "' and '" + SSTo + "' " + STotal + "", "tblInterStateSale");
                }
            }
            else if (STO.Length == 10 && STO != "")
            {
                // When only To is filled, 0000000000 slices to 00000000, which is below any
                // yyyymmdd value, so every record up to the To date is listed.
                if (SFrom == "" == true)
                {
                    SFrom = "0000000000";
                    string SSFrom = SqlText(SFrom.Substring(6, 4) + SFrom.Substring(3, 2) + SFrom.Substring(0, 2));
                    string SSTo = SqlText(STO.Substring(6, 4) + STO.Substring(3, 2) + STO.Substring(0, 2));
                    string STotal = "union Select max(tblinterstatedetails.nRecID)+1 as `UnId`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Purchaser`,'' as `cCertificateNo` , '' as `TIN No.`, '' as `Name of Commodity`, '' as `Type of Goods`, '' as `Type of Sale`,'-' as `Rate of Tax`, sum(nGAmount-nNonTaxCharge) as `Net Taxable Amount`,round(.000001+sum(if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100)),2) 'Tax Amount' ,sum(tblinterstatedetails.nCSTCollected) as `CST Collected` from tblinterstatedetails Left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID Left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID left join tblcustomer as `Cust` ON tblinterstatedetails.nSuppID=Cust.nRecID where tblinterstatedetails.nCodeNo = " + Program.nCodeNo + " and tblinterstatedetails.nFinYear = '" + Program.cFinYear + "' and tblinterstatedetails.nPeriod = " + Program.nPeriod + "  and tblinterstatedetails.nReturnID = " + Program.nReturnID + " and tblinterstatedetails.nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + SSFrom + "' and '" + SSTo + "' order By 1";
                    ds = Con.Execute(@"Select tblinterstatedetails.nRecID as `UnId`,tblinterstatedetails.cInvoiceNo as `Tax Invoice No`,tblinterstatedetails.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Purchaser`,tblinterstatedetails.cCertificateNo as `Certificate No. of Form 21`,Cust.cTin as `TIN No.`,tblcommoditymaster.cName as `Name of Commodity`,cGoodsType  as `Type of Goods`,cSaleType  as `Type of Sale`,if(nRate=0,'-',nRate)  as `Rate of Tax`, (nGAmount-nNonTaxCharge) as `Net Taxable Amount`,round(.000001+if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100),2) 'Tax Amount' ,tblinterstatedetails.nCSTCollected as `CST Collected` from tblinterstatedetails Left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID Left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID left join tblcustomer as `Cust` ON tblinterstatedetails.nSuppID=Cust.nRecID where tblinterstatedetails.nCodeNo = " + Program.nCodeNo + " and tblinterstatedetails.nFinYear = '" + Program.cFinYear + "' and tblinterstatedetails.nPeriod = " + Program.nPeriod + "  and tblinterstatedetails.nReturnID = " + Program.nReturnID + " and tblinterstatedetails.nOfficeID = " + Program.nOfficeID + " and cInvoiceDate and  concat(right(cInvoiceDate,4),mid(cInvoiceDate,4,2),left(cInvoiceDate,2))  between '" + SSFrom + "' and '" + SSTo + "' " + STotal + "", "tblInterStateSale");
                }
            }
            // Each query that runs returns at least the total row, because an aggregate with no
            // GROUP BY gives one row even when nothing matches. An empty table here therefore
            // means no branch ran, for example when From has ten characters and To is partly
            // typed, and the grid falls back to the unfiltered register.
            if (ds.Rows.Count == 0)
            {
                string STotal = "union Select max(tblinterstatedetails.nRecID)+1 as `UnId`,'Total' as `Tax Invoice No`,'' as `Invoice Date`,'' as `Name of Purchaser`, '' as `cCertificateNo` ,'' as `TIN No.`, '' as `Name of Commodity`, '' as `Type of Goods`, '' as `Type of Sale`,'-' as `Rate of Tax`, sum(nGAmount-nNonTaxCharge) as `Net Taxable Amount`,round(.000001+sum(if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100)),2) 'Tax Amount' ,sum(tblinterstatedetails.nCSTCollected) as `CST Collected` from tblinterstatedetails Left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID Left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID left join tblcustomer as `Cust` ON tblinterstatedetails.nSuppID=Cust.nRecID where tblinterstatedetails.nCodeNo = " + Program.nCodeNo + " and tblinterstatedetails.nFinYear = '" + Program.cFinYear + "' and tblinterstatedetails.nPeriod = " + Program.nPeriod + "  and tblinterstatedetails.nReturnID = " + Program.nReturnID + " and tblinterstatedetails.nOfficeID = " + Program.nOfficeID + " order By 1";
                ds = Con.Execute(@"Select tblinterstatedetails.nRecID as `UnId`,tblinterstatedetails.cInvoiceNo as `Tax Invoice No`,tblinterstatedetails.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Purchaser`,tblinterstatedetails.cCertificateNo as `Certificate No. of Form 21`,Cust.cTin as `TIN No.`,tblcommoditymaster.cName as `Name of Commodity`,cGoodsType  as `Type of Goods`,cSaleType  as `Type of Sale`,if(nRate=0,'-',nRate)  as `Rate of Tax`, (nGAmount-nNonTaxCharge) as `Net Taxable Amount`,round(.000001+if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100),2) 'Tax Amount' ,tblinterstatedetails.nCSTCollected as `CST Collected` from tblinterstatedetails Left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID Left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID left join tblcustomer as `Cust` ON tblinterstatedetails.nSuppID=Cust.nRecID where tblinterstatedetails.nCodeNo = " + Program.nCodeNo + " and tblinterstatedetails.nFinYear = '" + Program.cFinYear + "' and tblinterstatedetails.nPeriod = " + Program.nPeriod + "  and tblinterstatedetails.nReturnID = " + Program.nReturnID + " and tblinterstatedetails.nOfficeID = " + Program.nOfficeID + " " + STotal + "", "tblInterStateSale");
            }
            // Column 0 is the hidden record id that GridClick reads. The other widths are
            // fractions of the grid width, so a 1000-pixel grid gives column 5 a width of 300.
            GrdDetailOfInstateSale.DataSource = ds;
            GrdDetailOfInstateSale.Columns[0].Visible = false;
            GrdDetailOfInstateSale.Columns[1].Width = (int)Convert.ToInt16(.06 * GrdDetailOfInstateSale.Width);
            GrdDetailOfInstateSale.Columns[2].Width = (int)Convert.ToInt16(.15 * GrdDetailOfInstateSale.Width);
            GrdDetailOfInstateSale.Columns[3].Width = (int)Convert.ToInt16(.15 * GrdDetailOfInstateSale.Width);
            GrdDetailOfInstateSale.Columns[4].Width = (int)Convert.ToInt16(.15 * GrdDetailOfInstateSale.Width);
            GrdDetailOfInstateSale.Columns[5].Width = (int)Convert.ToInt16(.3 * GrdDetailOfInstateSale.Width);
            GrdDetailOfInstateSale.Columns[6].Width = (int)Convert.ToInt16(.1 * GrdDetailOfInstateSale.Width);
            GrdDetailOfInstateSale.Columns[7].Width = (int)Convert.ToInt16(.2 * GrdDetailOfInstateSale.Width);
            GrdDetailOfInstateSale.Columns[8].Width = (int)Convert.ToInt16(.1 * GrdDetailOfInstateSale.Width);
            GrdDetailOfInstateSale.Columns[9].Width = (int)Convert.ToInt16(.1 * GrdDetailOfInstateSale.Width);
            GrdDetailOfInstateSale.Columns[10].Width = (int)Convert.ToInt16(.1 * GrdDetailOfInstateSale.Width);
            GrdDetailOfInstateSale.Columns[11].Width = (int)Convert.ToInt16(.1 * GrdDetailOfInstateSale.Width);
            ClsCommon.GridAlignmentCol(GrdDetailOfInstateSale, 8, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdDetailOfInstateSale, 9, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdDetailOfInstateSale, 10, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdDetailOfInstateSale, 11, DataGridViewContentAlignment.MiddleRight);
            // Column 1 takes up the remaining width but never drops below 100 pixels.
            GrdDetailOfInstateSale.Columns[1].MinimumWidth = 100;
            GrdDetailOfInstateSale.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            GrdDetailOfInstateSale.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ClsCommon.SetNonSort(GrdDetailOfInstateSale);
        }

        /// <summary>
        /// A second rate-change handler; it also recomputes the taxable, tax and CST boxes.
        /// </summary>
        private void CmbRate_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            Calculation();
        }

        private void GrdDetailOfInstateSale_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            GridClick(e.RowIndex);
        }

        private void GridClick(int RowIndex)
        {
            // A negative index is ignored, so no record is loaded.
            if (RowIndex >= 0)
            {
                // The last row is the total row, so Edit is disabled while it is selected.
                CmdEdit.Enabled = !(RowIndex == GrdDetailOfInstateSale.Rows.Count - 1);
                // The empty register's total row has no id (NULL): it reads as 0, no record.
                nRecid = ClsCommon.val(GrdDetailOfInstateSale[0, RowIndex].Value + "");
                GetdataFromGrid();
                // Calculation then recomputes the taxable amount. When a rate and a tax-included
                // choice are both selected, it also overwrites the tax and CST boxes that were
                // just loaded from the record.
                Calculation();
            }
        }

        private void CmdNew_Click(object sender, EventArgs e)
        {
            // Nothing happens when Program.CheckLock returns false.
            if (!Program.CheckLock()) return;
            // The caption tells the two clicks apart: &Save means entry mode is on, so this click
            // stores the record.
            if (CmdNew.Text == "&Save")
            {
                // On a failed check the method returns before SetButton, so the form stays in
                // entry mode with the focus on the field at fault.
                if (!Validation()) return;
                // This runs before nMaxid is fetched because it can overwrite nMaxid with a units
                // id.
                FillDataInListFill(CmbUnits.Text);
                // The new id is one past the largest id in the whole table, not just in the
                // current code or period; an empty table gives 1.
                nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
                // nWTIncluded stores the list index of the tax-included choice, and
                // GetdataFromGrid later sets it back as the index. The amount boxes are written as
                // quoted text.
                Con.Execute(@"INSERT INTO   tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID,nOfficeID , nCommID , cSaleType , cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty , nPrintdForm , nGAmount , nNonTaxCharge ,nRate, nWTIncluded ,cUnit,nCSTCollected,cCertificateNo,cSnoC) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + " , " + Program.nOfficeID + " ," + CmbNameOfCommodity.SelectedValue + ",'" + SqlText(CmbTypeofSale.Text) + "','" + SqlText(CmbTypeGood.Text) + "','" + SqlText(CmbTypeOfDealer.Text) + "'," + CmbNamePurchaser.SelectedValue + ",'" + ClsCommon.Txt(TxtTaxInvoiceNO.Text) + "','" + SqlText(TxtInvoiceDate.Text) + "','" + ClsCommon.Txt(TxtMQW.Text) + "','" + SqlText(TxtPrinted.Text) + "','" + SqlText(TxtGrossAmt.Text) + "','" + SqlText(TxtNonTaxable.Text) + "'," + ClsCommon.val(CmbRate.Text) + "," + CmbWTaxIncluded.SelectedIndex + ",'" + SqlText(CmbUnits.Text) + "','" + SqlText(TxtCstCollected.Text) + "','" + SqlText(TxtCerNo21.Text) + "','" + SqlText(TxtSnoC.Text) + "')");
                FillGrid(TxtFrom.Text, TxtTo.Text);
            }
            else
            {
                // For a new record the fields are cleared, then the first commodity, purchaser,
                // sale type and dealer type are selected.
                ClearData();
                if (CmbNameOfCommodity.Items.Count > 0)
                {
                    CmbNameOfCommodity.SelectedIndex = 0;
                }
                if (CmbNamePurchaser.Items.Count > 0)
                {
                    CmbNamePurchaser.SelectedIndex = 0;
                }
                CmbTypeofSale.SelectedIndex = 0;
                CmbTypeOfDealer.SelectedIndex = 0;
            }
            // From browse mode the caption is still &New here, so true is passed and the form
            // enters entry mode with Edit and Delete off. After a save the caption is &Save, so
            // false is passed and the form returns to browse mode.
            SetButton(CmdNew.Text == "&New", 1);
        }

        /// <summary>
        /// Adds the typed unit to the Units list when no entry with that name exists. The check
        /// reads CmbUnits.Text while the insert uses TextName; both callers pass CmbUnits.Text, so
        /// the two agree.
        /// </summary>
        private void FillDataInListFill(string TextName)
        {
            DataTable ds = new DataTable();
            if ((CmbUnits.Text ?? "") != "")
            {
                ds = Con.Execute("Select cName from tblListFill where cType = 'Units' and cName = '" + SqlText(TextName) + "'", "tblListFill");
                if (ds.Rows.Count == 0)
                {
                    // The new id is one past the largest positive Units id, so ids 1 to 4 give 5,
                    // and it is 1 when there are none. The result stays in nMaxid.
                    nMaxid = Con.ExecuteResult("select ifnull(Max(nID),0)+1 from tbllistfill where cType='Units' and nId>0   ");
                    Con.Execute("INSERT INTO  tblListFill(cType,nID,cName) values ( 'Units'," + nMaxid + ",'" + SqlText(TextName) + "')");
                }
            }
        }

        /// <summary>
        /// Edit also takes two clicks. The first keeps the fields GridClick loaded and enters entry
        /// mode; the second validates and updates that record.
        /// </summary>
        private void CmdEdit_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            if (CmdEdit.Text == "&Update")
            {
                if (!Validation()) return;
                FillDataInListFill(CmbUnits.Text);
                // The row is found by nRecid together with the current code, year, period, return
                // and office. nRecid can't change between the two clicks because entry mode
                // disables the grid.
                Con.Execute("UPDATE tblinterstatedetails  SET  nCommID=" + CmbNameOfCommodity.SelectedValue + " , cSaleType='" + SqlText(CmbTypeofSale.Text) + "' , cGoodsType='" + SqlText(CmbTypeGood.Text) + "' , cDealerType ='" + SqlText(CmbTypeOfDealer.Text) + "', nSuppID =" + CmbNamePurchaser.SelectedValue + ", cInvoiceNo='" + ClsCommon.Txt(TxtTaxInvoiceNO.Text) + "' , cInvoiceDate='" + SqlText(TxtInvoiceDate.Text) + "' , cQty='" + ClsCommon.Txt(TxtMQW.Text) + "' , nPrintdForm='" + SqlText(TxtPrinted.Text) + "' , nGAmount='" + SqlText(TxtGrossAmt.Text) + "' , nNonTaxCharge='" + SqlText(TxtNonTaxable.Text) + "' ,nRate=" + ClsCommon.val(CmbRate.Text) + ", nWTIncluded =" + CmbWTaxIncluded.SelectedIndex + " , cUnit = '" + SqlText(CmbUnits.Text) + "', nCSTCollected = '" + SqlText(TxtCstCollected.Text) + "' ,cCertificateNo = '" + SqlText(TxtCerNo21.Text) + "', cSnoC = '" + SqlText(TxtSnoC.Text) + "' Where nRecID= '" + nRecid + "' and  nCodeNo = " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID=" + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + "");
                // Units are rebound so that a unit added by FillDataInListFill appears in the
                // list.
                COMBOBIND();
                FillGrid(TxtFrom.Text, TxtTo.Text);
            }
            // From browse mode this passes true, which disables New, enables Delete and switches
            // the captions. After an update the caption is &Update, so false is passed, which
            // re-enables New and disables Delete.
            SetButton(CmdEdit.Text == "&Edit", 2);
        }
    }
}
