/*
 * Rebuilds the sales turnover rows of one audit report from the sale, interstate sale and purchase
 * register tables, once the user confirms an overwrite. Each target row is identified by the first
 * cell of a given row of the passed grid. That value becomes both nRecID and cRowId of a
 * tblturnoverdetails record under cTableID 'SalesDetails'. For each such row the method first
 * deletes the matching record for the current Program.nCodeNo and Program.cFinYear, then inserts a
 * fresh one, so rerunning the import replaces records rather than duplicating them. Source figures
 * are filtered by Program.nCodeNo, Program.cFinYear, Program.nReturnID and nPeriod '17', and some
 * come from helper methods of this partial class such as SalesAgTaxIncRegVAT and ExportSale.
 */
#region

using System;
using System.Windows.Forms;
using CYLAVIK.Forms;

#endregion

namespace CYLAVIK
{
    internal partial class ClsAuditReportImport
    {
        /// <summary>
        /// Reads the first cell of grid rows at indices 0 through 14, so after confirmation the
        /// grid must hold at least fifteen rows. With fewer rows, the first missing index throws
        /// ArgumentOutOfRangeException, and the records for earlier rows have already been
        /// rewritten by then. DT and Con are members of the class, and DT is replaced twice in this
        /// method.
        /// </summary>
        public void ImportTurnoverofSale(System.Windows.Forms.DataGridView dataGridView2)
        {
            // DialogResult.Yes.ToString() is "Yes", so only the Yes button continues; choosing No
            // leaves every table untouched.
            if (System.Windows.Forms.MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information).ToString() == "Yes")
            {

                // Sums the taxable amount of all exempt-goods sale lines of registered dealers;
                // IFNULL turns an empty match into 0 instead of NULL.
                string strGoodsValue = Con.ExecuteResult("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt`  From tblsalestatedetails as PUR left join tblcommoditydetails as `COM` ON COM.cCommID=PUR.nCommID left join tblcommoditymaster as `MAS` ON   MAS.nRecID=PUR.nCommID  Where  PUR.nCodeNo = " + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod ='17' and PUR.nReturnID=" + Program.nReturnID + " and MAS.nRecID=PUR.nCommID  and cGoodsType = 'Exempt' and cDealerType = 'Registered'");

                // Computes the tax contained in tax-inclusive lines (nWTIncluded = 1). With an
                // amount of 1120, cRate 10 and cAddRate 2, the two parts are round(1120*10/112) =
                // 100 and round(1120*2/112) = 20, giving 120. The non-inclusive branch of if()
                // cannot fire, because the WHERE clause keeps only nWTIncluded = '1'.
                string strTax = Con.ExecuteResult("Select  round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100))+round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)) as `TotalTax` From tblsalestatedetails as PUR left join (tblcommoditydetails as `COM` , tblcommoditymaster as `MAS`) ON COM.cCommID=PUR.nCommID  Where MAS.nRecID=PUR.nCommID and PUR.nCodeNo = " + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod ='17' and PUR.nReturnID=" + Program.nReturnID + " and  nWTIncluded ='1' and cGoodsType = 'Exempt' and cDealerType = 'Registered'");

                // The net exempt value is the gross sum less the embedded tax; with the numbers
                // above, 1120 - 120 = 1000.
                string strTotal = Convert.ToString(ClsCommon.val(strGoodsValue) - ClsCommon.val(strTax));

                // Deletes by the same nCodeNo, nFinYear, cTableID and cRowID that the insert below
                // writes, so each grid row keeps at most one record; nReturnID is not part of this
                // filter.
                Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[0].Cells[0].Value + "' ");
                // Row 0 takes its VAT and non-VAT figures from SalesAgTaxIncRegVAT and
                // SalesAgTaxIncUnRegVAT, each passed through Convert.ToString and ClsCommon.val.
                // Its exempt figure is the net value computed above.
                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[0].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[0].Cells[0].Value + "','" + ClsCommon.val(Convert.ToString(SalesAgTaxIncRegVAT())) + "','" + ClsCommon.val(Convert.ToString(SalesAgTaxIncUnRegVAT())) + "','" + ClsCommon.val(strTotal) + "') ");

                // Same gross exempt sum as for row 0, but for dealers marked 'Non Registered'.
                string strGoodsValue1 = Con.ExecuteResult("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt`  From tblsalestatedetails as PUR left join tblcommoditydetails as `COM` ON COM.cCommID=PUR.nCommID left join tblcommoditymaster as `MAS` ON   MAS.nRecID=PUR.nCommID  Where  PUR.nCodeNo = " + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod ='17' and PUR.nReturnID=" + Program.nReturnID + " and MAS.nRecID=PUR.nCommID  and cGoodsType = 'Exempt' and cDealerType = 'Non Registered'");

                // Same embedded-tax calculation as for row 0, limited to 'Non Registered' dealers.
                string strTax1 = Con.ExecuteResult("Select  round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100))+round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)) as `TotalTax` From tblsalestatedetails as PUR left join (tblcommoditydetails as `COM` , tblcommoditymaster as `MAS`) ON COM.cCommID=PUR.nCommID  Where MAS.nRecID=PUR.nCommID and PUR.nCodeNo = " + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod ='17' and PUR.nReturnID=" + Program.nReturnID + " and  nWTIncluded ='1' and cGoodsType = 'Exempt' and cDealerType = 'Non Registered'");

                // Net exempt value for row 1, computed the same way as strTotal.
                string strTotal1 = Convert.ToString(ClsCommon.val(strGoodsValue1) - ClsCommon.val(strTax1));

                Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[1].Cells[0].Value + "' ");
                // Row 1 pairs SalesAgTaxIncRegNonVAT and SalesAgTaxIncUnRegNonVAT with the
                // non-registered net exempt value.
                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[1].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[1].Cells[0].Value + "','" + ClsCommon.val(Convert.ToString(SalesAgTaxIncRegNonVAT())) + "','" + ClsCommon.val(Convert.ToString(SalesAgTaxIncUnRegNonVAT())) + "','" + ClsCommon.val(strTotal1) + "') ");


                // Returns one aggregate row of interstate sale totals whose column positions drive
                // the grid rows below: 0 import, 1 export, 2 nUFormH, 3 and 4 the two nS56CE
                // columns, 5 nUFormI, 6 outside-state, 7 nUFormF. Reordering this select list
                // would shift which total lands in which grid row.
                DT = Con.Execute("Select IFNULL(sum(nImport),0) as `nImport`,IFNULL(sum(nExport),0) as `nExport`,IFNULL(sum(nUFormH),0) as `nUFormH`,IFNULL(sum(nS56CEI),0) as `nS56CEI`,IFNULL(sum(nS56CEII),0) as `nS56CEII`,IFNULL(sum(nUFormI),0) as `nUFormI`,IFNULL(sum(nOutside),0) as `nOutside`,IFNULL(sum(nUFormF),0) as `nUFormF` from tblinterstatesales where nCodeNo = " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = '17' and nReturnID = " + Program.nReturnID + " ", "List");

                // An aggregate select without GROUP BY yields one row even when no record matches,
                // and IFNULL then gives zeros. So this block is skipped only if Con.Execute
                // returns an empty table.
                if (DT.Rows.Count > 0)
                {

                    // Every grid row in this block follows one pattern. It reads the exempt,
                    // registered gross amount for one cSaleType from tblinterstatedetails, then
                    // deletes and inserts with the matching DT column as nVatGoods and that amount
                    // as nExemptGoods; nNonVatGoods is not written.
                    string strExemptImportSale = Con.ExecuteResult("select IFNULL(sum(nGAmount),0) as `nGAmount`  from tblinterstatedetails where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cSaleType = 'In The Course Of Import' and   cGoodsType = 'Exempt' and  cDealerType = 'Registered' ");
                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[2].Cells[0].Value + "' ");
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[2].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[2].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][0].ToString()) + "','" + ClsCommon.val(strExemptImportSale) + "')");

                    // The export row uses DT column 1 and the 'In The Course Of Export u/s 5(1)'
                    // sale type.
                    string strExemptExportSale = Con.ExecuteResult("select IFNULL(sum(nGAmount),0) as `nGAmount` from tblinterstatedetails where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cSaleType = 'In The Course Of Export u/s 5(1)' and   cGoodsType = 'Exempt' and  cDealerType = 'Registered' ");
                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[3].Cells[0].Value + "' ");
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[3].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[3].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][1].ToString()) + "','" + ClsCommon.val(strExemptExportSale) + "')");


                    // Sales against H form use DT column 2 together with the exempt amount of that
                    // sale type.
                    string strExemptFormHSale = Con.ExecuteResult("select IFNULL(sum(nGAmount),0) as `nGAmount` from tblinterstatedetails where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cSaleType = 'Sales Against H Form' and   cGoodsType = 'Exempt' and  cDealerType = 'Registered' ");
                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[4].Cells[0].Value + "' ");
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[4].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[4].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][2].ToString()) + "','" + ClsCommon.val(strExemptFormHSale) + "')");


                    // The C+EI and C+EII exempt amounts are fetched separately and then added
                    // together for one grid row.
                    string strExemptFormCEISale = Con.ExecuteResult("select IFNULL(sum(nGAmount),0) as `nGAmount` from tblinterstatedetails where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cSaleType = 'Sales Against C+EI Form' and   cGoodsType = 'Exempt' and  cDealerType = 'Registered' ");

                    string strExemptFormCEIISale = Con.ExecuteResult("select IFNULL(sum(nGAmount),0) as `nGAmount` from tblinterstatedetails where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cSaleType = 'Sales Against C+EII Form' and   cGoodsType = 'Exempt' and  cDealerType = 'Registered' ");

                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[6].Cells[0].Value + "' ");
                    // Both values here are sums: DT columns 3 and 4 give nVatGoods, and the two
                    // exempt amounts give nExemptGoods, so exempt amounts of 500 and 250 store
                    // 750.
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[6].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[6].Cells[0].Value + "','" + Convert.ToString(ClsCommon.val(DT.Rows[0][3].ToString()) + ClsCommon.val(DT.Rows[0][4].ToString())) + "','" + Convert.ToString(ClsCommon.val(strExemptFormCEISale) + ClsCommon.val(strExemptFormCEIISale)) + "')");

                    // Row 7 gets only nVatGoods, from DT column 5; no exempt amount is queried for
                    // it.
                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[7].Cells[0].Value + "' ");
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods) values ( '" + dataGridView2.Rows[7].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[7].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][5].ToString()) + "')");

                    // Outside-state sales use DT column 6 with the exempt amount for 'Sales
                    // OutSide The State'.
                    string strExemptOutsideStateSale = Con.ExecuteResult("select IFNULL(sum(nGAmount),0) as `nGAmount` from tblinterstatedetails where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cSaleType = 'Sales OutSide The State' and   cGoodsType = 'Exempt' and  cDealerType = 'Registered' ");
                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[8].Cells[0].Value + "' ");
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[8].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[8].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][6].ToString()) + "','" + ClsCommon.val(strExemptOutsideStateSale) + "')");


                    // F form sales use DT column 7 with the exempt amount for 'Sales Against F
                    // Form'.
                    string strExemptFormFSale = Con.ExecuteResult("select IFNULL(sum(nGAmount),0) as `nGAmount` from tblinterstatedetails where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cSaleType = 'Sales Against F Form' and   cGoodsType = 'Exempt' and  cDealerType = 'Registered' ");
                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[9].Cells[0].Value + "' ");
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[9].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[9].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][7].ToString()) + "','" + ClsCommon.val(strExemptFormFSale) + "')");

                }



                // Combines registered exempt interstate sales across three sale types with IN. The
                // value is computed here but written only inside the next guarded block, to row
                // 10.
                string strExemptInterStateRegisteredSale = Con.ExecuteResult("select IFNULL(sum(nGAmount),0) as `nGAmount` from tblinterstatedetails where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cSaleType IN('Sales Without C Form' ,'Sales Against C Form','Sales In Case Of Transfer Of Right To Use Goods') and   cGoodsType = 'Exempt' and  cDealerType = 'Registered' ");

                // Same three sale types for 'Non Registered' dealers; the result is written to row
                // 11.
                string strExemptInterStateNonRegisteredSale = Con.ExecuteResult("select IFNULL(sum(nGAmount),0) as `nGAmount` from tblinterstatedetails where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cSaleType IN('Sales Without C Form' ,'Sales Against C Form','Sales In Case Of Transfer Of Right To Use Goods') and   cGoodsType = 'Exempt' and  cDealerType = 'Non Registered' ");

                // Replaces DT with one aggregate row from the purchase register table. The
                // positions used below are 1 nSalPriN, 2 nSalCon, 4 nSalOth, 5 nSalExeN and 6
                // nSalOthN.
                DT = Con.Execute("Select IFNULL(sum(nInterStateN),0) as `nInterStateN`,IFNULL(sum(nSalPriN),0) as`nSalPriN`,IFNULL(sum(nSalCon),0) as`nSalCon`,IFNULL(sum(nSalExe),0) as`nSalExe`,IFNULL(sum(nSalOth),0) as`nSalOth`,IFNULL(sum(nSalExeN),0) as`nSalExeN`,IFNULL(sum(nSalOthN),0) as`nSalOthN` From tbldetailspurreg Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + Program.nReturnID + "  ", "DATA");

                // As with the earlier guard, the aggregate normally returns one row, so rows from
                // index 10 on are written unless Con.Execute returns an empty table.
                if (DT.Rows.Count > 0)
                {
                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[10].Cells[0].Value + "' ");
                    // Row 10 takes its VAT and non-VAT totals from SaleInterStateVATGoods and
                    // SaleInterStateNVATGoods, plus the registered exempt amount computed before
                    // this block.
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[10].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[10].Cells[0].Value + "','" + ClsCommon.val(Convert.ToString(SaleInterStateVATGoods())) + "','" + ClsCommon.val(Convert.ToString(SaleInterStateNVATGoods())) + "' ,'" + ClsCommon.val(strExemptInterStateRegisteredSale) + "')");

                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[11].Cells[0].Value + "' ");
                    // Row 11 writes only nExemptGoods; the other value columns are left to
                    // whatever the table supplies on insert.
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nExemptGoods) values ( '" + dataGridView2.Rows[11].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[11].Cells[0].Value + "' ,'" + ClsCommon.val(strExemptInterStateNonRegisteredSale) + "')");

                    // Row 12 writes the exempt registered amount for 'Sales In ex Up Principle
                    // a/c' and no other value column.
                    string strExemptExUPPrincipalSale = Con.ExecuteResult("select IFNULL(sum(nGAmount),0) as `nGAmount` from tblinterstatedetails where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cSaleType = 'Sales In ex Up Principle a/c' and   cGoodsType = 'Exempt' and  cDealerType = 'Registered' ");
                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[12].Cells[0].Value + "' ");
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nExemptGoods) values ( '" + dataGridView2.Rows[12].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[12].Cells[0].Value + "','" + ClsCommon.val(strExemptExUPPrincipalSale) + "')");

                    string strExemptUPPrincipalSale = Con.ExecuteResult("select IFNULL(sum(nGAmount),0) as `nGAmount` from tblinterstatedetails where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Program.nReturnID + " and cSaleType = 'Sales In Up Principle a/c' and   cGoodsType = 'Exempt' and  cDealerType = 'Registered' ");
                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[13].Cells[0].Value + "' ");
                    // Row 13 stores nSalPriN (DT column 1) as non-VAT goods, next to the exempt
                    // amount for 'Sales In Up Principle a/c'.
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[13].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[13].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][1].ToString()) + "','" + ClsCommon.val(strExemptUPPrincipalSale) + "')");


                    Con.ExecuteResult("Delete From  tblturnoverdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and cTableID = 'SalesDetails' and cRowID = '" + dataGridView2.Rows[14].Cells[0].Value + "' ");
                    // Row 14 adds purchase-register columns in pairs: nVatGoods is nSalCon plus
                    // nSalOth, and nNonVatGoods is nSalExeN plus nSalOthN, so 300 and 200 store
                    // 500. nExemptGoods comes from ExportSale.
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[14].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', 'SalesDetails', '" + dataGridView2.Rows[14].Cells[0].Value + "','" + Convert.ToString(ClsCommon.val(DT.Rows[0][2].ToString()) + ClsCommon.val(DT.Rows[0][4].ToString())) + "','" + Convert.ToString(ClsCommon.val(DT.Rows[0][5].ToString()) + ClsCommon.val(DT.Rows[0][6].ToString())) + "','" + ClsCommon.val(Convert.ToString(ExportSale())) + "')");

                }

            }
        }
    }
}
