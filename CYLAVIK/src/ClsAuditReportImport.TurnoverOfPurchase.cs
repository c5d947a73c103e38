/*
 * After the user confirms, rebuilds the purchase-side rows of tblturnoverdetails for the current
 * dealer code, financial year and return, always reading period '17'. Each of nine grid rows is
 * handled the same way: first delete the existing 'PurchaseDetail' row whose cRowID is the grid
 * row's first cell, then insert a fresh row with VAT, non-VAT and exempt amounts. The amounts come
 * from tblpurreg, tblintpur, tblpurinterstate and tbldetailspurreg, and from helper methods of
 * this partial class. The shared DT field is overwritten by three aggregate queries in turn, so
 * each value must be read before the next query replaces it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
namespace CYLAVIK
{
    partial class ClsAuditReportImport
    {
        
        /// <summary>
        /// dataGridView2 must hold at least nine rows, because Rows[0] to Rows[8] are indexed
        /// directly and each Cells[0] value becomes both nRecID and cRowId. Fewer rows make the
        /// Rows indexer throw partway through, after some rows have already been replaced.
        /// </summary>
        public void ImportTurnoverOfPurchase(DataGridView dataGridView2)
        {
            ClsConFormXXVI conForm26 = new ClsConFormXXVI();

            // DialogResult.Yes.ToString() is "Yes", so only a Yes answer proceeds. On No the
            // method returns and no table rows are deleted or written.
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
            {
                //======= Add  values
                string value = Con.ExecuteResult("Select nTaxableAmt as `TaxableAmt` From tblpurreg as PUR left join tblcommoditydetails as `COM` ON COM.cCommID=PUR.nCommID left join tblcommoditymaster as `MAS` ON   MAS.nRecID=PUR.nCommID   Where  PUR.nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and PUR.nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and PUR.nPeriod ='17' and PUR.nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " and MAS.nRecID=PUR.nCommID  and cGoodsType = 'Exempt' and cDealerType = 'Registered'");

                // Only tax-inclusive rows (nWTIncluded = 1) count here, so the result is the tax
                // contained in those gross amounts. Base and additional rates are each split out
                // of the gross and rounded separately. Example: gross 1120, cRate 10, cAddRate 2
                // gives 1120*10/112 = 100 plus 1120*2/112 = 20, so TotalTax is 120.
                string Taxvalue = Con.ExecuteResult("Select  round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100))+round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)) as `TotalTax` From tblpurreg as PUR left join (tblcommoditydetails as `COM` , tblcommoditymaster as `MAS`) ON COM.cCommID=PUR.nCommID  Where MAS.nRecID=PUR.nCommID and PUR.nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and PUR.nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and PUR.nPeriod ='17' and PUR.nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " and  nWTIncluded ='1' and cGoodsType = 'Exempt' and cDealerType = 'Registered'");

                // The net exempt purchase is the gross amount minus its embedded tax. Example:
                // value "1120" and Taxvalue "120" give "1000". ClsCommon.val turns each result
                // string into a double before the subtraction.
                string cRegisteredExemptNet = Convert.ToString(ClsCommon.val(value) - ClsCommon.val(Taxvalue));

                // Deleting first means that importing again replaces the row for this code, year
                // and grid row instead of adding a second copy.
                Con.ExecuteResult("Delete From " + " tblturnoverdetails" + " Where nCodeNo =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'PurchaseDetail' and cRowID = '" + dataGridView2.Rows[0].Cells[0].Value + "' ");
                // Row 0 holds purchases from registered dealers. PurchaseRegisteredVAT and
                // PurchaseRegisteredNonVAT give the VAT and non-VAT columns, and the net figure
                // from above fills nExemptGoods. Appending "" turns each result into a string so
                // that val can parse it.
                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[0].Cells[0].Value + "','" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "', 'PurchaseDetail', '" + dataGridView2.Rows[0].Cells[0].Value + "','" + ClsCommon.val(PurchaseRegisteredVAT() + "") + "','" + ClsCommon.val(PurchaseRegisteredNonVAT() + "") + "','" + ClsCommon.val(cRegisteredExemptNet + "") + "')");

                //======= Add  values
                string value1 = Con.ExecuteResult("Select nTaxableAmt as `TaxableAmt` From tblpurreg as PUR left join tblcommoditydetails as `COM`  ON COM.cCommID=PUR.nCommID left join tblcommoditymaster as `MAS` ON   MAS.nRecID=PUR.nCommID   Where  PUR.nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and PUR.nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and PUR.nPeriod ='17' and PUR.nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " and MAS.nRecID=PUR.nCommID  and cGoodsType = 'Exempt' and cDealerType = 'Non Registered'");


                // This is the same inclusive-tax split as the registered query, but limited to
                // dealers whose cDealerType is 'Non Registered'.
                string Taxvalue1 = Con.ExecuteResult("Select  round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100))+round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)) as `TotalTax` From tblpurreg as PUR left join (tblcommoditydetails as `COM` , tblcommoditymaster as `MAS`) ON COM.cCommID=PUR.nCommID  Where MAS.nRecID=PUR.nCommID and PUR.nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and PUR.nFinYear=" + CYLAVIK.Forms.Program.cFinYear + " and PUR.nPeriod ='17' and PUR.nReturnID=" + CYLAVIK.Forms.Program.nReturnID + " and  nWTIncluded ='1' and cGoodsType = 'Exempt' and cDealerType = 'Non Registered'");


                // Net exempt purchases from non-registered dealers, worked out the same way as the
                // registered figure.
                string cNonRegisteredExemptNet = Convert.ToString(ClsCommon.val(value1) - ClsCommon.val(Taxvalue1));

                // Clears grid row 1 before it is inserted again.
                Con.ExecuteResult("Delete From " + " tblturnoverdetails" + " Where nCodeNo =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'PurchaseDetail' and cRowID = '" + dataGridView2.Rows[1].Cells[0].Value + "' ");
                // Row 1 uses the unregistered VAT and non-VAT helpers together with the
                // non-registered net exempt amount.
                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[1].Cells[0].Value + "','" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "', 'PurchaseDetail', '" + dataGridView2.Rows[1].Cells[0].Value + "','" + ClsCommon.val(PurchaseUnRegisteredVAT() + "") + "','" + ClsCommon.val(PurchaseUnRegisteredNonVAT() + "") + "','" + ClsCommon.val(cNonRegisteredExemptNet + "") + "')");

                // An aggregate with no GROUP BY returns one row, and IFNULL turns empty sums into
                // 0. The inserts below read DT by column position: 0/1 import, 2/3 export, 4/5
                // transfer of document, 6/7 taxable interstate, 8/9 nPurEx pair, 10/11 nPurPrin
                // pair. Changing the SELECT order would shift every value.
                DT = Con.Execute("Select IFNULL(sum(nPurImport),0) as `nPurImport`,IFNULL(sum(nPurImportN),0) as `nPurImportN`,IFNULL(sum(nPurExport),0) as `nPurExport`,IFNULL(sum(nPurExportN),0) as `nPurExportN`,IFNULL(sum(nPurByTr),0) as `nPurByTr`,IFNULL(sum(nPurByTrN),0) as `nPurByTrN`,IFNULL(sum(nTaxable),0) as `nTaxable`,IFNULL(sum(nTaxableN),0) as `nTaxableN`,IFNULL(sum(nPurEx),0) as `nPurEx`,IFNULL(sum(nPurExN),0) as `nPurExN`,IFNULL(sum(nPurPrin),0) as `nPurPrin`,IFNULL(sum(nPurPrinN),0) as `nPurPrinN` from tblpurinterstate where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + " ", "List");
               
                // This guard decides whether grid rows 2 to 6 are written at all.
                if (DT.Rows.Count > 0)
                {
                    //======= Add  values
                    string cExemptImport = Con.ExecuteResult("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt`   from tblintpur where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + "  and cGoodsType = 'Exempt' and cPurType = 'In The Course Of Import' "); 
                    // Clears grid row 2 for this code and year.
                    Con.ExecuteResult("Delete From " +    " tblturnoverdetails" +    " Where nCodeNo =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'PurchaseDetail' and cRowID = '" + dataGridView2.Rows[2].Cells[0].Value + "' ");
                                        // Row 2 takes import VAT and non-VAT from columns 0 and 1,
                                        // and the exempt amount from tblintpur purchases of type
                                        // 'In The Course Of Import'.
                                        Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[2].Cells[0].Value + "','" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "', 'PurchaseDetail', '" + dataGridView2.Rows[2].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][0].ToString()) + "','" + ClsCommon.val(DT.Rows[0][1].ToString()) + "','" + ClsCommon.val(cExemptImport) + "')");
  
                    //========== Add Values
                    string cExemptExport = Con.ExecuteResult("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt`  from tblintpur where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + "  and cGoodsType = 'Exempt' and cPurType = 'In The Course Of Export' ");
                    // Clears grid row 3.
                    Con.ExecuteResult("Delete From " +    " tblturnoverdetails" +    " Where nCodeNo =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'PurchaseDetail' and cRowID = '" + dataGridView2.Rows[3].Cells[0].Value + "' ");
                                        // Row 3 takes export VAT and non-VAT from columns 2 and 3,
                                        // plus the matching exempt export sum.
                                        Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[3].Cells[0].Value + "','" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "', 'PurchaseDetail', '" + dataGridView2.Rows[3].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][2].ToString()) + "','" + ClsCommon.val(DT.Rows[0][3].ToString()) + "','" + ClsCommon.val(cExemptExport) + "')");
                   
                    // The cPurType literal must match the stored text exactly, because equality is
                    // used rather than a pattern.
                    string cExemptTransferOfDocument = Con.ExecuteResult("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt`  from tblintpur where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + "  and cGoodsType = 'Exempt' and cPurType = 'Movement Of Good By Transfer Of Document' ");
                    // Clears grid row 4.
                    Con.ExecuteResult("Delete From " +    " tblturnoverdetails" +    " Where nCodeNo =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'PurchaseDetail' and cRowID = '" + dataGridView2.Rows[4].Cells[0].Value + "' ");
                                        // Row 4 takes columns 4 and 5 (nPurByTr, nPurByTrN) with
                                        // the exempt transfer-of-document sum.
                                        Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[4].Cells[0].Value + "','" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "', 'PurchaseDetail', '" + dataGridView2.Rows[4].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][4].ToString()) + "','" + ClsCommon.val(DT.Rows[0][5].ToString()) + "','" + ClsCommon.val(cExemptTransferOfDocument) + "')");
                    //===== Add Values

                    string cExemptInterState = Con.ExecuteResult("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt`  from tblintpur where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + "  and cGoodsType = 'Exempt' and cPurType = 'In The Course Of Interstate Trade Or Commerce' ");
                    // Clears grid row 5.
                    Con.ExecuteResult("Delete From " +    " tblturnoverdetails" +    " Where nCodeNo =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'PurchaseDetail' and cRowID = '" + dataGridView2.Rows[5].Cells[0].Value + "' ");
                                        // Row 5 takes the taxable interstate columns 6 and 7 with
                                        // the exempt interstate sum.
                                        Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[5].Cells[0].Value + "','" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "', 'PurchaseDetail', '" + dataGridView2.Rows[5].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][6].ToString()) + "','" + ClsCommon.val(DT.Rows[0][7].ToString()) + "','" + ClsCommon.val(cExemptInterState) + "')");

                    // This sum covers exempt goods bought on 'In ex UP Principle a/c'.
                    string cExemptExUPPrincipal = Con.ExecuteResult("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt`  from tblintpur where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + "  and cGoodsType = 'Exempt' and cPurType = 'In ex UP Principle a/c' ");
                    Con.ExecuteResult("Delete From " +    " tblturnoverdetails" +    " Where nCodeNo =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'PurchaseDetail' and cRowID = '" + dataGridView2.Rows[6].Cells[0].Value + "' ");
                                        // Row 6 combines two column pairs. The VAT value is nPurEx
                                        // + nPurPrin (columns 8 and 10) and the non-VAT value is
                                        // nPurExN + nPurPrinN (columns 9 and 11). Example: 500 +
                                        // 200 gives 700.
                                        Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[6].Cells[0].Value + "','" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "', 'PurchaseDetail', '" + dataGridView2.Rows[6].Cells[0].Value + "','" +    Convert.ToString(ClsCommon.val(DT.Rows[0][8].ToString()) + ClsCommon.val(DT.Rows[0][10].ToString())) + "','" + Convert.ToString(ClsCommon.val(DT.Rows[0][9].ToString())+ClsCommon.val(DT.Rows[0][11].ToString()))+ "','" + ClsCommon.val(cExemptExUPPrincipal) + "')");
                }

                // DT is replaced with tbldetailspurreg sums, ordered as 0 nPurPri, 1 nPurPriN, 2
                // nPurExe, 3 nPurExeN, 4 nPurOth, 5 nPurOthN.
                DT = Con.Execute("Select IFNULL(sum(nPurPri),0) as `nPurPri`,IFNULL(sum(nPurPriN),0) as `nPurPriN`,IFNULL(sum(nPurExe),0) as `nPurExe`,IFNULL(sum(nPurExeN),0) as `nPurExeN`,IFNULL(sum(nPurOth),0) as `nPurOth`,IFNULL(sum(nPurOthN),0) as `nPurOthN` from tbldetailspurreg where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + " ", "List");
                
                // Only grid row 7 depends on this guard. The nOtherPurchase values below are read
                // outside it, so they rely on the aggregate always returning a row.
                if (DT.Rows.Count > 0)
                {
                    //========  Add  values
                    string cExemptUPPrincipal = Con.ExecuteResult("Select IFNULL(sum(nTaxableAmt),0) as `nTaxableAmt`  from tblintpur where  nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + CYLAVIK.Forms.Program.nReturnID + "  and cGoodsType = 'Exempt' and cPurType = 'In UP Principle a/c' ");
                    // Clears grid row 7.
                    Con.ExecuteResult("Delete From " +    " tblturnoverdetails" +    " Where nCodeNo =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'PurchaseDetail' and cRowID = '" + dataGridView2.Rows[7].Cells[0].Value + "' ");
                                        // Row 7 takes nPurPri and nPurPriN for VAT and non-VAT,
                                        // and the exempt sum for 'In UP Principle a/c'.
                                        Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[7].Cells[0].Value + "','" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "', 'PurchaseDetail', '" + dataGridView2.Rows[7].Cells[0].Value + "','" + ClsCommon.val(DT.Rows[0][0].ToString()) + "','" + ClsCommon.val(DT.Rows[0][1].ToString()) + "','" + ClsCommon.val(cExemptUPPrincipal) + "')");
                }
                    
                //===== Add Values
                double nOtherPurchaseVAT = ClsCommon.val(DT.Rows[0][4].ToString());
                // These must be read now, before DT is overwritten by the next query. The non-VAT
                // value adds nPurExeN (column 3) and nPurOthN (column 5). Example: 50 + 30 gives
                // 80. The VAT value on the previous line is nPurOth alone.
                double nOtherPurchaseNonVAT = ClsCommon.val(DT.Rows[0][3].ToString()) + ClsCommon.val(DT.Rows[0][5].ToString());

                // Third and last reuse of DT, which now holds only nOther and nOtherN from
                // tblpurinterstate.
                DT = Con.Execute("Select IFNULL(sum(nOther),0) as `nOther`,IFNULL(sum(nOtherN),0) as `nOtherN` from tblpurinterstate where nCodeNo = " + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + " ", "List");
                // Guards grid row 8, the last row written.
                if (DT.Rows.Count > 0)
                {
                    // Clears grid row 8.
                    Con.ExecuteResult("Delete From " + " tblturnoverdetails" + " Where nCodeNo =" + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear='" + CYLAVIK.Forms.Program.cFinYear + "' and cTableID = 'PurchaseDetail' and cRowID = '" + dataGridView2.Rows[8].Cells[0].Value + "' ");
                    // Row 8 merges both sources. VAT is nOther + nOtherPurchaseVAT and non-VAT is
                    // nOtherN + nOtherPurchaseNonVAT. Example: 300 + 40 gives 340. The exempt
                    // column comes from the ExemptImport helper.
                    Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + dataGridView2.Rows[8].Cells[0].Value + "','" + CYLAVIK.Forms.Program.nCodeNo + "','" + CYLAVIK.Forms.Program.cFinYear + "', 'PurchaseDetail', '" + dataGridView2.Rows[8].Cells[0].Value + "','" + Convert.ToString(ClsCommon.val(DT.Rows[0][0].ToString()) + ClsCommon.val(nOtherPurchaseVAT + "")) + "','" + Convert.ToString(ClsCommon.val(DT.Rows[0][1].ToString()) + ClsCommon.val(nOtherPurchaseNonVAT + "")) + "', '" + ClsCommon.val(ExemptImport() + "") + " ')");
                }
            }
        }
    }
}
