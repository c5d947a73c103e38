/*
 * Builds one printed tax return form from a report template. It opens the template, reads the
 * current client's rows for one return, period and financial year from several tables, derives
 * purchase, sale and tax totals, writes them into numbered blocks, tables and fields, then adds
 * the letterhead and shows the document. The static values on Program pick the rows for every
 * query. Form1 merges each result into one DataSet under its own name, and it reuses running
 * doubles such as nIS56, nTax, nVATSales and nSalesReturn from one section to the next, so the
 * order of the sections sets the printed values. TotalInterCompTax supplies the net inter-state
 * sales figure that Form1 uses in three places.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYLAVIK.Forms;

namespace CYLAVIK
{
    /// <summary>
    /// Holds no fields; each method opens its own DbConnection and reads its keys from Program.
    /// </summary>
    class ClsFormI
    {
        /// <summary>
        /// Returns an empty string after the document is shown. If the client master has no row for
        /// Program.nCodeNo, it returns a message for the caller instead; by then the template is
        /// already open and partly filled, and it is not shown.
        /// </summary>
        public string Form1()
        {
            DbConnection oADONewConnection = new DbConnection();
            // Each query result is merged in under its own table name (Data, CM, TPI, TIS, TTIS,
            // TDPR, TTPC, TVCP, TAS), so later sections can read earlier results by name.
            DataSet myDS = new DataSet();
            ClsPurchaseSale clsPur = new ClsPurchaseSale();
            ClsCompTax clsCompTax = new ClsCompTax();
            DataTable myTable = new DataTable();
            // nIS56 and nTax first hold form totals, then are reset and reused as per-table
            // running sums in the commodity sections further down.
            double nIS56 = 0, nVATSales = 0;
            double nTax = 0;
            double nS56CEI = 0, nInterSet = 0, nS56Total = 0;
            double nVATPur=0, nNVATPur=0;
            // Stays 0 until the TTIS section assigns it, so the purchase blocks written before
            // that section add zero here.
            double nSalesReturn = 0;
            DateTime currentdate = Convert.ToDateTime(DateTime.Now.Date);
            string nDate;

            KDKWord.KDKWord myDoc = ClsCommon.StartKDKWord(Program.vDataPath + @"\Reports\Form1.ZEN");

            // Prints the financial year as a span: a cFinYear of N gives "N-(N+1)".
            // Convert.ToInt16 throws if cFinYear is not numeric text.
            ClsCommon.FillBlockText(myDoc, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1), 100, 3, 12, false);
            ClsCommon.FillBlockText(myDoc, clsCompTax.SetMonthDate(Program.nPeriod).ToString(), 101, 3, 13, false);

            // This query and those after it filter on the same four keys: client code, return id,
            // period and financial year. Only row 0 of each result is read.
            myDS.Merge(oADONewConnection.Execute("select * from tblreturnperiod where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "Data"));
            // With no matching row, block 102 keeps whatever the template holds.
            if (myDS.Tables["Data"].Rows.Count > 0)
            {
                ClsCommon.FillBlockText(myDoc, myDS.Tables["Data"].Rows[0]["cAuthDesig"].ToString().ToUpper(), 102, 3, 20, true);
            }

            // The reads below take cClientName, Address, cCircle and cTINNO from this result, so
            // the GFSFields lists must supply those columns.
            myDS.Merge(oADONewConnection.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo, "CM"));
            if (myDS.Tables["CM"].Rows.Count == 0)
                return ("Please Create a client in Client Master, and try again");
            else
                ClsCommon.FillBlockText(myDoc, myDS.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + myDS.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 104, 3, 22, true);
            // Reached only when CM has a row, because the empty case has already returned.
            ClsCommon.FillBlockText(myDoc, myDS.Tables["CM"].Rows[0]["cCircle"].ToString().ToUpper(), 103, 3, 20, true);
            ClsCommon.FillBlockText(myDoc, myDS.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 105, 3, 15, false);

            myDS.Merge(oADONewConnection.Execute("select * from tblpurinterstate where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "TPI"));
            if (myDS.Tables["TPI"].Rows.Count > 0)
            {
                //C Form front Side
                nVATPur = (ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nPurImport"].ToString()) + ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nPurExport"].ToString()) + ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nTaxable"].ToString()) + ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nOther"].ToString()) + ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nPurEx"].ToString()));
                nNVATPur = (ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nPurImportN"].ToString()) + ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nPurExportN"].ToString()) + ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nTaxableN"].ToString()) + ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nOtherN"].ToString()) + ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nPurExN"].ToString()));

                // Block 107 gets four values, and the fourth is the sum of the first three.
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TPI"].Rows[0]["nPurByTr"].ToString(), 107, 1, 3, 15, true, true);
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TPI"].Rows[0]["nPurPrin"].ToString(), 107, 2, 3, 15, true, true);
                ClsCommon.FillBlockText(myDoc, System.Convert.ToString(nVATPur + nSalesReturn), 107, 3, 3, 15, true, true);
                // Example: nPurByTr 100, nPurPrin 50, nVATPur 300 and nSalesReturn 0 give 450.
                // Each value goes through ToString and ClsCommon.val before it is added.
                double nTemp = (ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nPurByTr"].ToString()) + ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nPurPrin"].ToString()) + ClsCommon.val(nVATPur.ToString()) + ClsCommon.val(nSalesReturn.ToString()));
                ClsCommon.FillBlockText(myDoc, System.Convert.ToString(nTemp), 107, 4, 3, 15, false, true);
                

                // Block 109 repeats the block 107 layout for the non-VAT columns and adds a fifth
                // value.
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TPI"].Rows[0]["nPurByTrN"].ToString(), 109, 1, 3, 18, true, true);
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TPI"].Rows[0]["nPurPrinN"].ToString(), 109, 2, 3, 18, true, true);
                ClsCommon.FillBlockText(myDoc, System.Convert.ToString(nNVATPur + nSalesReturn), 109, 3, 3, 18, true, true);
                double nTempN = (ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nPurByTrN"].ToString()) + ClsCommon.val(myDS.Tables["TPI"].Rows[0]["nPurPrinN"].ToString()) + ClsCommon.val(nNVATPur.ToString()) + ClsCommon.val(nSalesReturn.ToString()));
                ClsCommon.FillBlockText(myDoc, System.Convert.ToString(nTempN), 109, 4, 3, 18, false, true);

                // Fifth value of block 109: the VAT and non-VAT purchase totals together, for
                // example 450 + 200 = 650.
                double nTemp1 = (ClsCommon.val(nTemp.ToString()) + ClsCommon.val(nTempN.ToString()));
                ClsCommon.FillBlockText(myDoc, System.Convert.ToString(nTemp1), 109, 5, 3, 18, false, true);
            }

            myDS.Merge(oADONewConnection.Execute("select * from tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "TIS"));
            if (myDS.Tables["TIS"].Rows.Count > 0)
            {
                // nVATSales starts as these two columns added together. The TDPR section replaces
                // it when that table has a row.
                nS56CEI = ClsCommon.val(myDS.Tables["TIS"].Rows[0]["nS56CEI"].ToString()) + ClsCommon.val(myDS.Tables["TIS"].Rows[0]["nS56CEII"].ToString());
                nVATSales = nS56CEI;

                ClsCommon.FillBlockText(myDoc, myDS.Tables["TIS"].Rows[0]["nOutside"].ToString(), 113, 1, 3, 15, true, true);
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TIS"].Rows[0]["nExport"].ToString(), 113, 2, 3, 15, true, true);
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TIS"].Rows[0]["nImport"].ToString(), 113, 3, 3, 15, true, true);
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TIS"].Rows[0]["nUFormH"].ToString(), 113, 4, 3, 15, true, true);
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TIS"].Rows[0]["nUFormF"].ToString(), 113, 7, 3, 15, true, true);
                ClsCommon.FillBlockText(myDoc, System.Convert.ToString(nS56CEI), 115, 2, 3, 16, true, true);
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TIS"].Rows[0]["nUFormI"].ToString(), 115, 3, 3, 16, false, true);
                // nIS56 is still 0 at this point because the TDPR section sets it later, so with
                // nS56CEI 200 and nUFormI 30 the total is 230.
                nS56Total = (ClsCommon.val(nIS56.ToString()) + ClsCommon.val(nS56CEI.ToString()) + ClsCommon.val(myDS.Tables["TIS"].Rows[0]["nUFormI"].ToString()));
                ClsCommon.FillBlockText(myDoc, System.Convert.ToString(nS56Total), 115, 4, 3, 16, false, true);
            }

            nInterSet = 0;
            // IFNULL around SUM makes this query return one row, with 0, even when no grid rows
            // match.
            myDS.Merge(oADONewConnection.Execute("select IFNULL(SUM(nSaleReturn),0) as `nSaleReturn` from tbltaxinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and cTableID In ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT')", "TTIS"));
            // The guard tests the TIS row count. With no TIS row, nInterSet stays 0 and
            // nSalesReturn is not set from TTIS.
            if (myDS.Tables["TIS"].Rows.Count > 0)
            {
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TTIS"].Rows[0]["nSaleReturn"].ToString(), 113, 6, 3, 15, true, true);
                nSalesReturn = ClsCommon.val(myDS.Tables["TTIS"].Rows[0]["nSaleReturn"].ToString());

                // Example: nOutside 500, nExport 100, nImport 0, nUFormH 50, nUFormF 25 and
                // nSaleReturn 10 give 685.
                nInterSet = (ClsCommon.val(myDS.Tables["TIS"].Rows[0]["nOutside"].ToString()) + ClsCommon.val(myDS.Tables["TIS"].Rows[0]["nExport"].ToString()) + ClsCommon.val(myDS.Tables["TIS"].Rows[0]["nImport"].ToString()) + ClsCommon.val(myDS.Tables["TIS"].Rows[0]["nUFormH"].ToString()) + ClsCommon.val(myDS.Tables["TIS"].Rows[0]["nUFormF"].ToString()) + ClsCommon.val(nSalesReturn.ToString()));
            }

              myDS.Merge(oADONewConnection.Execute("select * from tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "TDPR"));
            if (myDS.Tables["TDPR"].Rows.Count > 0)
            {
                // nIS56 takes the two exempt-sales columns here; it is reset to 0 before the
                // commodity tables.
                nIS56 = ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalExe"].ToString()) + ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalExeN"].ToString());

                // Rebuilds nVATPur and nNVATPur from ClsPurchaseSale results plus register
                // columns. Blocks 107 and 109 were filled from the TPI values above.
                nVATPur = (Convert.ToDouble(clsPur.PurchaseRegisteredVAT()) +
                       Convert.ToDouble(clsPur.PurchaseUnRegisteredVAT()) +
                       ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nPurExe"].ToString()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nPurPri"].ToString()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nPurOth"].ToString()));

                nNVATPur = (Convert.ToDouble(clsPur.PurchaseRegisteredNonVAT()) +
                     Convert.ToDouble(clsPur.PurchaseUnRegisteredNonVAT()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nPurExeN"].ToString()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nPurPriN"].ToString()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nPurOthN"].ToString()));

                double nTotSales = Convert.ToDouble(clsPur.SalesAgTaxIncRegVAT()) +
                      Convert.ToDouble(clsPur.SalesAgTaxIncRegNonVAT()) +
                      Convert.ToDouble(clsPur.SalesAgTaxIncUnRegVAT()) +
                      Convert.ToDouble(clsPur.SalesAgTaxIncUnRegNonVAT()) +
                      Convert.ToDouble(clsPur.SalesAgTaxIncUnRegNonVAT()) +
                      Convert.ToDouble(clsPur.SaleInterStateVATGoods()) +
                      Convert.ToDouble(clsPur.SaleInterStateNonVATGoods()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalCon"].ToString()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalPriN"].ToString()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalGoodsN"].ToString()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalOth"].ToString()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalOthN"].ToString()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalExe"].ToString()) +
                      ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalExeN"].ToString());

                // nVATSales replaces the TIS value set earlier. It is the four ClsPurchaseSale
                // sales results plus seven register columns, and it goes into position 5 of block
                // 113.
                nVATSales = Convert.ToDouble(clsPur.SalesAgTaxIncRegVAT()) +
                           Convert.ToDouble(clsPur.SalesAgTaxIncRegNonVAT()) +
                           Convert.ToDouble(clsPur.SalesAgTaxIncUnRegVAT()) +
                           Convert.ToDouble(clsPur.SalesAgTaxIncUnRegNonVAT()) +
                           ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalCon"].ToString()) +
                           ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalPriN"].ToString()) +
                           ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalGoodsN"].ToString()) +
                           ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalOth"].ToString()) +
                           ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalOthN"].ToString()) +
                           ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalExe"].ToString()) +
                           ClsCommon.val(myDS.Tables["TDPR"].Rows[0]["nSalExeN"].ToString());

                ClsCommon.FillBlockText(myDoc, System.Convert.ToString(nVATSales), 113, 5, 3, 15, true, true);
            }

            // Position 8 of block 113 is nInterSet plus nVATSales. Both default to 0 when their
            // tables have no row.
            ClsCommon.FillBlockText(myDoc, System.Convert.ToString(ClsCommon.val(nInterSet.ToString()) + ClsCommon.val(nVATSales.ToString())), 113, 8, 3, 15, true, true);

            myDS.Merge(oADONewConnection.Execute("select * from tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "TTPC"));
            if (myDS.Tables["TTPC"].Rows.Count > 0)
            {
                // Credit adjustment, written only when a tbltaxpaycredit row exists.
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TTPC"].Rows[0]["nCrdAdj"].ToString(), 120, 1, 3, 19, true, true);
            }

            // Each call to TotalInterCompTax runs its query again. Position 9 of block 113 adds
            // nS56Total to that figure.
            ClsCommon.FillBlockText(myDoc, System.Convert.ToString(Convert.ToDouble(TotalInterCompTax(Program.nPeriod)) + nS56Total), 113, 9, 3, 15, false, true);

            ClsCommon.FillBlockText(myDoc, System.Convert.ToString(TotalInterCompTax(Program.nPeriod)), 117, 1, 3, 19, false, true);

            // Example: an inter-state figure of 1000, nS56Total 230, nInterSet 685 and nVATSales
            // 400 give 2315 in block 111.
            double nSGTaxPayable = Convert.ToDouble(TotalInterCompTax(Program.nPeriod)) + nS56Total + nInterSet + nVATSales;
            ClsCommon.FillBlockText(myDoc, System.Convert.ToString(nSGTaxPayable), 111, 1, 3, 15, true, true);

            nTax = 0;
            // ii follows the row index of the last commodity line. It starts at 3, so the first
            // data line goes into table row 3.
            int ii = 0;
            nIS56 = 0;

            double nSalesTaxableTotal = 0;
            double nSalesTaxableTaxTotal = 0;


            ii = 3;

            // Works out tax per line. When nWTIncluded is 1, nNetSale already contains tax, so the
            // tax is nNetSale*rate/(100+rate) and nTempTax is the same amount. Otherwise nTempTax
            // is 0 and the tax is nNetSale*rate/100. Example at 12%: 1120 with tax included gives
            // tax 120 and taxable 1000; without it, tax is round(134.4) = 134 and taxable is 1120.
            myTable = oADONewConnection.Execute("Select  nNetSale,COM.cName  as `CommName`,nRate ,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) as `nTempTax`,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),nNetSale*nRate/100)) as `nTax` From tbltaxinterstatesales as TAXIN left join tblcommoditymaster as COM ON TAXIN.nCOMMID=COM.nRecID Where   nCodeNo = '" + Program.nCodeNo + "'and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID ='" + Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleVAT' and nOfficeID = " + Program.nOfficeID + "  ", "Interval");           

            for (int j = 0; j < myTable.Rows.Count;j++ )
            {
                // Adds a row after row j+3 once that index reaches the table's current row count,
                // so the template's fixed rows grow to fit any number of commodity lines.
                if ((j + 3) >= myDoc.ctl.Tables.GetItem(119).Rows.Count)
                    myDoc.AddTableRow(119, (j + 3), 1, TXTextControl.TableAddPosition.After);

                // Columns are serial number, rate with a percent sign, commodity name, taxable
                // value (net sale less included tax) and tax.
                myDoc.TableText(119, j + 3, 1, (j + 1).ToString() + ".");
                myDoc.TableText(119, j + 3, 2, myTable.Rows[j]["nRate"].ToString().ToUpper() + "%");
                myDoc.TableText(119, j + 3, 3, myTable.Rows[j]["CommName"].ToString());
                myDoc.TableText(119, j + 3, 4, System.Convert.ToString(ClsCommon.val(myTable.Rows[j]["nNetSale"].ToString()) - ClsCommon.val(myTable.Rows[j]["nTempTax"].ToString())));
                myDoc.TableText(119, j + 3, 5, myTable.Rows[j]["nTax"].ToString());

                // Per-table running sums: nTax adds up tax and nIS56 adds up taxable value.
                nTax += Convert.ToDouble(myTable.Rows[j]["nTax"].ToString());
                nIS56 += Convert.ToDouble((ClsCommon.val(myTable.Rows[j]["nNetSale"].ToString()) - ClsCommon.val(myTable.Rows[j]["nTempTax"].ToString())));

                ii++;
                
            }            

            // The totals row goes at ii+1. For example, two data lines in rows 3 and 4 leave ii at
            // 5, so "Total(a)" lands in row 6.
            if ((ii + 1) >= myDoc.ctl.Tables.GetItem(119).Rows.Count)
                myDoc.AddTableRow(119, ii, 1, TXTextControl.TableAddPosition.After);

                myDoc.TableText(119, ii + 1, 3, "Total(a)");
                myDoc.TableText(119, ii + 1, 4, nIS56.ToString());
                myDoc.TableText(119, ii + 1, 5, nTax.ToString());

            // Keeps the (a) totals so the (a + b) row can be printed after table 125.
            nSalesTaxableTotal = nIS56;
            nSalesTaxableTaxTotal = nTax;
            //End of Sales Tax (a)

            //Sales Tax (b)

            nTax = 0;
            nIS56 = 0;
            ii = 3;

            // Same query as section (a), limited to the non-VAT grid rows, and written into table
            // 125.
            myTable = oADONewConnection.Execute("Select  nNetSale,COM.cName  as `CommName`,nRate ,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) as `nTempTax`,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),nNetSale*nRate/100)) as `nTax` From tbltaxinterstatesales as TAXIN left join tblcommoditymaster as COM ON TAXIN.nCOMMID=COM.nRecID Where   nCodeNo = '" + Program.nCodeNo + "'and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID ='" + Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleNVAT' and nOfficeID = " + Program.nOfficeID + "  ", "Interval");           

            for (int j = 0; j < myTable.Rows.Count;j++ )
            {
                if ((j + 3) >= myDoc.ctl.Tables.GetItem(125).Rows.Count)
                    myDoc.AddTableRow(125, (j + 3), 1, TXTextControl.TableAddPosition.After);

                myDoc.TableText(125, j + 3, 1, (j + 1).ToString() + ".");
                myDoc.TableText(125, j + 3, 2, myTable.Rows[j]["nRate"].ToString().ToUpper() + "%");
                myDoc.TableText(125, j + 3, 3, myTable.Rows[j]["CommName"].ToString());
                myDoc.TableText(125, j + 3, 4, System.Convert.ToString(ClsCommon.val(myTable.Rows[j]["nNetSale"].ToString()) - ClsCommon.val(myTable.Rows[j]["nTempTax"].ToString())));
                myDoc.TableText(125, j + 3, 5, myTable.Rows[j]["nTax"].ToString());

                nTax += Convert.ToDouble(myTable.Rows[j]["nTax"].ToString());
                nIS56 += Convert.ToDouble((ClsCommon.val(myTable.Rows[j]["nNetSale"].ToString()) - ClsCommon.val(myTable.Rows[j]["nTempTax"].ToString())));

                ii++;

            }

            // Adds the (b) totals to those kept from (a).
            nSalesTaxableTotal += nIS56;
            nSalesTaxableTaxTotal += nTax;         

            if ((ii + 1) >= myDoc.ctl.Tables.GetItem(125).Rows.Count)
                myDoc.AddTableRow(125, ii, 1, TXTextControl.TableAddPosition.After);

            myDoc.TableText(125, ii + 1, 3, "Total(b)");
            myDoc.TableText(125, ii + 1, 4, nIS56.ToString());
            myDoc.TableText(125, ii + 1, 5, nTax.ToString());

            // The combined row sits just below "Total(b)" and adds a table row if none is left.
            if ((ii + 2) >= myDoc.ctl.Tables.GetItem(125).Rows.Count)
                myDoc.AddTableRow(125, ii + 1, 1, TXTextControl.TableAddPosition.After);

            myDoc.TableText(125, ii + 2, 3, "Total(a + b)");
            myDoc.TableText(125, ii + 2, 4, nSalesTaxableTotal.ToString());
            myDoc.TableText(125, ii + 2, 5, nSalesTaxableTaxTotal.ToString());

            //End of Sales Tax (b)

            nTax = 0;
            // Tax payment entries, one table row each, written from row 1 of table 124.
            myDS.Merge(oADONewConnection.Execute("select * from tblvatcstpay where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "TVCP"));

            // The count places the payment total in the row after the last entry: two payments put
            // the total in row 3.
            int nFromVATTC = myDS.Tables["TVCP"].Rows.Count;

            for (int j = 0; j < myDS.Tables["TVCP"].Rows.Count; j++)
            {
                if ((j + 1) >= myDoc.ctl.Tables.GetItem(124).Rows.Count)
                    myDoc.AddTableRow(124, (j + 1), 1, TXTextControl.TableAddPosition.After);

                myDoc.TableText(124, j + 1, 1, myDS.Tables["TVCP"].Rows[j]["cBank"].ToString().ToUpper());
                myDoc.TableText(124, j + 1, 2, myDS.Tables["TVCP"].Rows[j]["cTCNo"].ToString());
                myDoc.TableText(124, j + 1, 3, myDS.Tables["TVCP"].Rows[j]["cDatePay"].ToString());
                // The amount column is filled through FillBlockText, not TableText, unlike the
                // first three columns.
                ClsCommon.FillBlockText(myDoc, myDS.Tables["TVCP"].Rows[j]["nCSTVATAmt"].ToString(), 124, j + 1, 4, 14, false, true);
                nTax += Convert.ToDouble(myDS.Tables["TVCP"].Rows[j]["nCSTVATAmt"].ToString());
            }

            // Convert.ToInt32 rounds to the nearest whole number (an exact .5 goes to the even
            // neighbour), and the words are built from that whole number with "Only" added.
            myDoc.TableText(126, 1, 3, System.Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(nTax))) + " Only");
            ClsCommon.FillBlockText(myDoc, System.Convert.ToString(nTax), 124, nFromVATTC + 1, 4, 14, false, true);

            // Signatory details go into document fields by field id. These ids are separate from
            // the block numbers used above.
            myDS.Merge(oADONewConnection.Execute("select * from tblauthsignatory where nCodeNo=" + Program.nCodeNo, "TAS"));
            if (myDS.Tables["TAS"].Rows.Count > 0)
            {
                myDoc.SetFieldText(102, myDS.Tables["TAS"].Rows[0]["cName"].ToString());
                myDoc.SetFieldText(103, myDS.Tables["TAS"].Rows[0]["cFather"].ToString());
                myDoc.SetFieldText(105, myDS.Tables["TAS"].Rows[0]["cStatus"].ToString());
                myDoc.SetFieldText(106, myDS.Tables["TAS"].Rows[0]["cCity"].ToString());
                myDoc.SetFieldText(107, myDS.Tables["TAS"].Rows[0]["cStatus"].ToString());
            }

            currentdate = Convert.ToDateTime(DateTime.Now);

            // Builds a two-digit day/month/year string separated by slashes, for example "05/03/"
            // followed by the two-digit year.
            nDate = currentdate.Date.ToString("dd") + "/" + currentdate.Date.ToString("MM") + "/" + currentdate.Date.ToString("yy");

            if (nDate != "")
            {
                myDoc.SetFieldText(104, nDate);
            }
            Forms.FrmLetterHeadMaster oFrmLetterHeadMaster;
            oFrmLetterHeadMaster = new Forms.FrmLetterHeadMaster();
            // The letterhead is applied to the filled document before ShowWord displays it.
            oFrmLetterHeadMaster.SetHeader(myDoc);
            myDoc.ShowWord();
            return "";
        }

        /// <summary>
        /// Sums, over the VAT and non-VAT inter-state grid rows, each sale amount less its returns,
        /// less any tax included in that amount.
        /// </summary>
        public double TotalInterCompTax(Int16 nPrd)
        {
            DbConnection oADONewConnection = new DbConnection();
            DataTable dt = new DataTable();
            double Total = 0;

            // Example at 12%: nSaleAmt 1200 and return 80 give 1120. With tax included, TaxAmount
            // is 120 and the row adds 1000; otherwise TaxAmount is 0 and the row adds 1120.
            dt = oADONewConnection.Execute("Select nSaleAmt-nsaleReturn as `nSaleAmount`, round(if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),0)) as `TaxAmount`  From tbltaxinterstatesales   Where   nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and  nPeriod = '" + Program.nPeriod + "' and  nReturnID ='" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " and cTableId IN ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') order by nRecID ", "DATA");
            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                // With no matching rows the loop does not run and the method returns 0.
                Total += ClsCommon.val(dt.Rows[i]["nSaleAmount"].ToString()) - (ClsCommon.val(dt.Rows[i]["TaxAmount"].ToString()));
            }

            return Total;
        }
    }
}
