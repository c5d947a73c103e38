/*
 * Builds a VAT return document from a report template. It loads the client master row and fills
 * the header fields, then writes purchase, sales, credit, payment and challan figures into
 * numbered tables. Some figures come from ClsPurchaseSale, ClsCompTax and ClsFormXXIV, and the
 * rest come from direct queries filtered by the shared Program values for client code, return,
 * period, financial year and office, so those values must be set before VATComputation runs. The
 * per-commodity tables gain rows when the template has too few, and totals kept in local doubles
 * are written into total rows after each loop. The two InterStateSale helpers fill two non-VAT
 * cells of table 105 with interstate sale sums net of included tax.
 */
using System;
using System.Data;
using CYLAVIK.Forms;
using KDKWord;
using TXTextControl;

namespace CYLAVIK
{
    /// <summary>
    /// Has no fields. Each method opens its own DbConnection and reads its filters from the static
    /// Program values.
    /// </summary>
    class ClsVAT
    {
        /// <summary>
        /// Fills the whole template in one pass and then shows it. The order of writes matters
        /// where a later cell is computed from cells already written, as in table 109 row 6 and the
        /// totals of tables 111, 113, 117 and 118. Returns an empty string after display, or a
        /// message when no client record exists.
        /// </summary>
        public string VATComputation()
        {
            DbConnection dbCon = new DbConnection();
            // dscm holds the client row as table "CM" and later the challan rows as table
            // "Challan", so both are looked up by name.
            DataSet dscm = new DataSet();
            ClsPurchaseSale objPS = new ClsPurchaseSale();
            ClsCompTax objCT = new ClsCompTax();
            ClsFormXXIV objFomXXIV = new ClsFormXXIV();
            // dt is replaced by each commodity query below. It holds only the rows of the section
            // being filled.
            DataTable dt = new DataTable();

            // Opens the "Frm VAT-1.ZEN" template from the Reports folder under Program.vDataPath.
            // Every later write in this method goes to this one wordobj.
            KDKWord.KDKWord wordobj = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Frm VAT-1.ZEN");

            string  vValue;
            int nStart;
            int nRow;
            int i;
            // vTax is reused: first as the challan total, then as the per-row and total sales tax
            // of table 117. The N-suffixed variables hold the non-VAT counterparts.
            double vTax, vTotTax, vTotAddTax, vTotRemTax, vTotTaxN, vTotAddTaxN, vTotRemTaxN, vTaxN, vRemTaxN;

            // Selects the client by Program.nCodeNo, with the field lists from
            // ClsSecurity.GFSFields, and merges the result into dscm as "CM".
            dscm.Merge(dbCon.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo, "CM"));
                                     
            // With no client row nothing else is filled, and the message is returned in place of
            // the empty string.
            if (dscm.Tables["CM"].Rows.Count==0 )
                return "Please Create a client in Client Master, and try again";


            // Only row 0 of "CM" is read. Name and address are written upper-cased into fields 104
            // and 105.
            wordobj.SetFieldText(104, dscm.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());
            wordobj.SetFieldText(105, dscm.Tables["CM"].Rows[0]["Address"].ToString().ToUpper());

            wordobj.SetFieldText(100, dscm.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper());
            // The period's display name is looked up in tbllistfill by Program.nPeriod, and the
            // string from ExecuteResult is written as it is.
            wordobj.SetFieldText(102, dbCon.ExecuteResult("Select cname from tbllistfill Where cType='Period' and nid =" + Program.nPeriod));

            wordobj.SetFieldText(103, objCT.SetMonthDate(Program.nPeriod));

            // Table 103 holds purchases. Column 2 gets the VAT figures for rows 2 to 7, and column
            // 3 further down gets the non-VAT figures for the same rows.
            wordobj.TableText(103, 2, 2, Convert.ToString(objPS.PurchaseRegisteredVAT()));
            wordobj.TableText(103, 3, 2, Convert.ToString(objPS.PurchaseUnRegisteredVAT()));
            wordobj.TableText(103, 4, 2, Convert.ToString(objFomXXIV.PurchExmptGoods()));

            // Rows 5 and 6 come straight from tbldetailspurreg and tblpurinterstate as strings,
            // filtered by the same five Program keys as every other query here.
            wordobj.TableText(103, 5, 2, dbCon.ExecuteResult("Select nPurPri From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));
            wordobj.TableText(103, 6, 2, dbCon.ExecuteResult("Select nPurEx From tblpurinterstate where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));
            wordobj.TableText(103, 7, 2, Convert.ToString(objFomXXIV.OtherPurch()));


            wordobj.TableText(103, 2, 3, Convert.ToString(objPS.PurchaseRegisteredNonVAT()));
            wordobj.TableText(103, 3, 3, Convert.ToString(objPS.PurchaseUnRegisteredNonVAT()));
            wordobj.TableText(103, 4, 3, Convert.ToString(objFomXXIV.PurchNonExmptGoods()));


            wordobj.TableText(103, 5, 3, dbCon.ExecuteResult("Select nPurPriN From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nOfficeID= " + Program.nOfficeID + " and nFinYear ='" + Program.cFinYear + "'"));
            wordobj.TableText(103, 6, 3, dbCon.ExecuteResult("Select nPurExN From tblpurinterstate where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nOfficeID= " + Program.nOfficeID + " and nFinYear ='" + Program.cFinYear + "'"));
            wordobj.TableText(103, 7, 3, Convert.ToString(objFomXXIV.OtherNonPurch()));

            // Table 105 holds sales. Column 2 is filled for rows 2 to 10 and row 13, and column 3
            // for rows 2 to 6 and 11 to 13.
            wordobj.TableText(105, 2, 2, Convert.ToString(objPS.SalesAgTaxIncRegVAT()));
            wordobj.TableText(105, 3, 2, Convert.ToString(objPS.SalesAgTaxIncRegNonVAT()));
            wordobj.TableText(105, 4, 2, Convert.ToString(objFomXXIV.TurnOverSaleExGoodsVAT()));
            wordobj.TableText(105, 5, 2, Convert.ToString(objFomXXIV.InterStateSaleAgWithFormC()));
            wordobj.TableText(105, 6, 2, Convert.ToString(objFomXXIV.InterStateSaleAgWithoutFormC()));
            // Row 7 is nExport plus nUFormH, added in SQL before the value is returned.
            wordobj.TableText(105, 7, 2, dbCon.ExecuteResult("Select nExport + nUFormH From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));
            wordobj.TableText(105, 8, 2, dbCon.ExecuteResult("Select nImport From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));
            wordobj.TableText(105, 9, 2, dbCon.ExecuteResult("Select nOutside From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));
            wordobj.TableText(105, 10, 2, Convert.ToString(objFomXXIV.ConsignmentSale()));
            wordobj.TableText(105, 13, 2, dbCon.ExecuteResult("Select nSalOth  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));

            wordobj.TableText(105, 2, 3, Convert.ToString(objPS.SalesAgTaxIncUnRegVAT()));
            wordobj.TableText(105, 3, 3, Convert.ToString(objPS.SalesAgTaxIncUnRegNonVAT()));
            wordobj.TableText(105, 4, 3, dbCon.ExecuteResult("Select nSalExeN  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));
            // These two cells come from this class's own helpers below, which sum the non-VAT
            // interstate sales with and without the declaration form.
            wordobj.TableText(105, 5, 3, Convert.ToString(InterStateSaleAgWithFormCNonVAT()));
            wordobj.TableText(105, 6, 3, Convert.ToString(InterStateSaleAgWithoutFormCNonVAT()));
            wordobj.TableText(105, 11, 3, dbCon.ExecuteResult("Select nSalGoodsN  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));
            wordobj.TableText(105, 12, 3, dbCon.ExecuteResult("Select nSalPriN  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));
            wordobj.TableText(105, 13, 3, dbCon.ExecuteResult("Select nSalOthN  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));






            // Table 109 holds credit. Row 1 comes from nCrdPre, row 2 from ITCEarned, row 4 from
            // AdjustValue and row 5 from nCrdAdj, all in column 2.
            wordobj.TableText(109, 1, 2, dbCon.ExecuteResult("Select nCrdPre  From tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  and nOfficeID= " + Program.nOfficeID));
            wordobj.TableText(109, 2, 2, Convert.ToString(objCT.ITCEarned(Program.nPeriod)));
            wordobj.TableText(109, 4, 2, Convert.ToString(objFomXXIV.AdjustValue()));
            vValue = dbCon.ExecuteResult("Select nCrdAdj  From tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  and nOfficeID= " + Program.nOfficeID);
            wordobj.TableText(109, 5, 2, Convert.ToString(vValue));
            // Row 6 is the sum of rows 1 and 2 less the sum of rows 4 and 5 in column 2, taken
            // with GetSum over the cells written just above and passed to ClsCommon.CheckNegative.
            // For example, 500 and 300 less 200 and 100 passes 500. The line must stay after those
            // four writes.
            wordobj.TableText(109, 6, 2, Convert.ToString(ClsCommon.CheckNegative(Convert .ToDouble (wordobj.GetSum(109, 2, 1,2 )) - Convert .ToDouble (wordobj.GetSum(109,2,4,5)))));
            

            //Tax PAyment

            wordobj.TableText(111, 1, 2, Convert.ToString(objCT.TotalTaxTurnPurchase(Program.nPeriod)));
            // Table 111 holds tax payment. Row 1 is tax on purchase turnover and row 2 is tax on
            // sales within the state, both computed by ClsCompTax for Program.nPeriod.
            wordobj.TableText(111, 2, 2, Convert.ToString(objCT.TotalTaxTurnSaleWithIn(Program.nPeriod)));

            // Rows 3 and 4 are the nPayInsSch and nPayTaxSourse values of tbltaxpaycredit.
            wordobj.TableText(111, 3, 2, dbCon.ExecuteResult("Select nPayInsSch  From tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));
            wordobj.TableText(111, 4, 2, dbCon.ExecuteResult("Select nPayTaxSourse  From tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID));
            // Row 5 is GetSum over rows 1 to 4 of column 2 of table 111, so it depends on the four
            // cells written above it.
            wordobj.TableText(111, 5, 2, Convert.ToString(wordobj.GetSum(111, 2, 1, 4)));

            // Table 113 repeats that sum in row 1 and calls AdjustValue again for row 2. Row 3 is
            // row 1 less row 2; for example, 900 and 150 give 750.
            wordobj.TableText(113, 1, 2, Convert.ToString(wordobj.GetSum(111, 2, 1, 4)));
            wordobj.TableText(113, 2, 2, Convert.ToString(objFomXXIV.AdjustValue()));
            wordobj.TableText(113, 3, 2, Convert.ToString(Convert.ToDouble (wordobj.GetSum(111, 2, 1, 4))-Convert.ToDouble(objFomXXIV.AdjustValue())));

            
           

            // vTax now accumulates the challan amounts. nStart tracks the next free challan row of
            // table 115, and row 1 is left for the template's heading.
            vTax = 0;
           
            nStart = 2;

            //Challan Details
            dscm.Merge(dbCon.Execute("select * from tblvatcstpay where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + "  and nFinYear ='" + Program.cFinYear + "' and nOfficeID= " + Program.nOfficeID + " and cType='VAT'", "Challan"));

            // Only challans with cType='VAT' for the current return are in "Challan".
            nRow = dscm.Tables["Challan"].Rows.Count;

            // Each challan fills row i+2 of table 115: bank and branch joined by a comma, challan
            // number, date, and amount.
            for (i = 0; i <= dscm.Tables["Challan"].Rows.Count - 1; i++)
            {
                // When row i+2 is not below the table's current row count, a row is inserted after
                // it so the writes have a row to land in.
                if (!(i + 2 < wordobj.ctl.Tables.GetItem(115).Rows.Count))
                {
                    wordobj.AddTableRow(115, i + 2, 1, TableAddPosition.After);

                }                

                wordobj.TableText(115, i + 2, 1, dscm.Tables["Challan"].Rows[i]["cBank"].ToString().ToUpper() + "," + dscm.Tables["Challan"].Rows[i]["cBranch"].ToString().ToUpper());
                wordobj.TableText(115, i + 2, 2, dscm.Tables["Challan"].Rows[i]["cTCNo"].ToString());
                wordobj.TableText(115, i + 2, 3, dscm.Tables["Challan"].Rows[i]["cDatePay"].ToString());
                wordobj.TableText(115, i + 2, 4, dscm.Tables["Challan"].Rows[i]["nCSTVATAmt"].ToString());
                vTax = vTax + Convert.ToDouble(dscm.Tables["Challan"].Rows[i]["nCSTVATAmt"].ToString());
                nStart = nStart + 1;
            }

            // After n challans nStart is 2+n. For example, three challans fill rows 2 to 4, and
            // "Total" with vTax goes into row 5, with a row added first when the table is too
            // short.
            if (!(nStart + 1 < wordobj.ctl.Tables.GetItem(115).Rows.Count))
            {
                wordobj.AddTableRow(115, nStart, 1, TableAddPosition.After);
            }
                      

            wordobj.TableText(115, nStart, 1, "Total");
            wordobj.TableText(115, nStart, 4, Convert.ToString(vTax));

           
            // These three totals belong to table 107. vTotRemTax sums the net amounts shown in
            // column 1.
            vTotTax = 0;
            vTotAddTax = 0;
            vTotRemTax = 0;

            //Total Purchase Unregister
            nStart = 3;
            // dbPUNVATG refers to the same DbConnection object as dbCon.
            DbConnection dbPUNVATG = dbCon;

            // Tax is split in SQL. When nWTIncluded is 1 the amount already includes tax, so each
            // part is amount × rate / (100 + rate + add rate); otherwise it is amount × rate /
            // 100. TaxRem and AddRemTax are the included parts and are 0 when tax is not included.
            // For example, 1125 included at 10% plus 2.5% gives Tax 100 and AddTax 25. The same
            // 1000 not included gives 100 and 25 with nothing to remove.
            dt = dbPUNVATG.Execute("Select b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nQty as `nQty`,a.nAmt  as `PurAmt`,a.nWTIncluded  as `nWTI`,a.nTax as `nTax`,round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100)) 'AddTax',round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddRemTax' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId Where "
                    + " a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='PURUNREGVATGOODS' and a.nOfficeID=" + Program.nOfficeID + " order By a.nRecid ", "DATA");



            // Rows of table 107 start at 3, below its heading rows, and follow the nRecid order of
            // the query.
            for (i = 0; i <= dt.Rows.Count - 1; i++)
            {
                // The table grows one row at a time whenever row i+3 would reach its row count.
                if (!(i + 3 < wordobj.ctl.Tables.GetItem(107).Rows.Count))
                {
                    wordobj.AddTableRow(107, i + 3, 1, TableAddPosition.After);

                }
                

                // Column 1 is the amount less both included tax parts, given to CheckNegative. The
                // earlier example writes 1000 in both cases. Columns 2 and 3 show the rates with a
                // percent sign, and columns 4 and 5 show the two taxes.
                wordobj.TableText(107, i + 3, 1, Convert.ToString(ClsCommon.CheckNegative(ClsCommon.val(dt.Rows[i]["PurAmt"].ToString()) -  (ClsCommon.val(dt.Rows[i]["TaxRem"].ToString()) + ClsCommon.val(dt.Rows[i]["AddRemTax"].ToString())))));
                wordobj.TableText(107, i + 3, 2, dt.Rows[i]["nRate"].ToString() + "%");
                wordobj.TableText(107, i + 3, 3, dt.Rows[i]["AddRate"].ToString() + "%");
                wordobj.TableText(107, i + 3, 4, Convert.ToString(ClsCommon.val(dt.Rows[i]["Tax"].ToString())));
                wordobj.TableText(107, i + 3, 5, Convert.ToString(ClsCommon.val(dt.Rows[i]["AddTax"].ToString())));

                vTotTax = vTotTax + ClsCommon.val(dt.Rows[i]["Tax"].ToString());
                vTotAddTax = vTotAddTax + ClsCommon.val(dt.Rows[i]["AddTax"].ToString());
                // The running total adds each raw difference without CheckNegative, so it can
                // differ from the sum of column 1 when a difference is negative.
                vTotRemTax = vTotRemTax + ClsCommon.val(dt.Rows[i]["PurAmt"].ToString()) - (ClsCommon.val(dt.Rows[i]["TaxRem"].ToString()) + ClsCommon.val(dt.Rows[i]["AddRemTax"].ToString()));
                nStart = nStart + 1;
            }
            // After n rows nStart is 3+n, and the total is written at nStart+1. For example, two
            // rows fill rows 3 and 4, nStart is 5, and the total goes into row 6.
            if (!(nStart + 1 < wordobj.ctl.Tables.GetItem(107).Rows.Count))
            {
                wordobj.AddTableRow(107, nStart, 1, TableAddPosition.After);

            }
           

            wordobj.TableText(107, nStart + 1, 1, "Total:          " + Convert.ToString(vTotRemTax));
            wordobj.TableText(107, nStart + 1, 4, Convert.ToString(vTotTax ));
            wordobj.TableText(107, nStart + 1, 5, Convert.ToString(vTotAddTax));

            vTotTaxN = 0;
            vTotRemTaxN = 0;
            vTotAddTaxN = 0;

            //Total Purchase Unregister NON VAT
            nStart = 3;
            // The query is the same as for table 107 but selects 'PURUNREGNVATGOODS' rows, and it
            // fills table 116 with the N totals.
            dt = dbCon.Execute("Select b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nQty as `nQty`,a.nAmt  as `PurAmt`,a.nWTIncluded  as `nWTI`,a.nTax as `nTax`,round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100)) 'AddTax',round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddRemTax' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId Where "
                    + " a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='PURUNREGNVATGOODS' and a.nOfficeID=" + Program.nOfficeID + " order By a.nRecid ", "DATA");

            for (i = 0; i <= dt.Rows.Count - 1; i++)
            {

                if (!(i + 3 < wordobj.ctl.Tables.GetItem(116).Rows.Count))
                {
                    wordobj.AddTableRow(116, i + 3, 1, TableAddPosition.After);

                }
                

                wordobj.TableText(116, i + 3, 1, Convert.ToString(ClsCommon.CheckNegative(ClsCommon.val(dt.Rows[i]["PurAmt"].ToString()) - (ClsCommon.val(dt.Rows[i]["TaxRem"].ToString()) + ClsCommon.val(dt.Rows[i]["AddRemTax"].ToString())))));
                wordobj.TableText(116, i + 3, 2, dt.Rows[i]["nRate"].ToString() + "%");
                wordobj.TableText(116, i + 3, 3, dt.Rows[i]["AddRate"].ToString() + "%");
                wordobj.TableText(116, i + 3, 4, Convert.ToString(ClsCommon.val(dt.Rows[i]["Tax"].ToString())));
                wordobj.TableText(116, i + 3, 5, Convert.ToString(ClsCommon.val(dt.Rows[i]["AddTax"].ToString())));

                vTotTaxN = vTotTaxN + ClsCommon.val(dt.Rows[i]["Tax"].ToString());
                vTotAddTaxN = vTotAddTaxN + ClsCommon.val(dt.Rows[i]["AddTax"].ToString());
                vTotRemTaxN = vTotRemTaxN + ClsCommon.val(dt.Rows[i]["PurAmt"].ToString()) - (ClsCommon.val(dt.Rows[i]["TaxRem"].ToString()) + ClsCommon.val(dt.Rows[i]["AddRemTax"].ToString()));
                nStart = nStart + 1;
            }

            if (!(nStart + 1 < wordobj.ctl.Tables.GetItem(116).Rows.Count))
            {
                wordobj.AddTableRow(116, nStart, 1, TableAddPosition.After);

            }
            
            

            // This is table 116's own total, placed at nStart+1 in the same way as table 107.
            wordobj.TableText(116, nStart + 1, 1, "Total:          " + Convert.ToString(vTotRemTaxN));
            wordobj.TableText(116, nStart + 1, 4, Convert.ToString(vTotTaxN));
            wordobj.TableText(116, nStart + 1, 5, Convert.ToString(vTotAddTaxN));

            if (!(nStart + 1 < wordobj.ctl.Tables.GetItem(116).Rows.Count))
            {
                wordobj.AddTableRow(116, nStart, 1, TableAddPosition.After);

            }
           

            // "Total Purchase" at nStart+2 adds the non-VAT totals to the VAT totals from table
            // 107, each passed through ToString and ClsCommon.val.
            wordobj.TableText(116, nStart + 2, 1, "Total Purchase:          " + Convert.ToString(ClsCommon.val(vTotRemTaxN.ToString()) + ClsCommon.val(vTotRemTax.ToString())));
            wordobj.TableText(116, nStart + 2, 4, Convert.ToString(ClsCommon.val(vTotTaxN.ToString()) + ClsCommon.val(vTotTax.ToString())));
            wordobj.TableText(116, nStart + 2, 5, Convert.ToString(ClsCommon.val(vTotAddTaxN.ToString()) + ClsCommon.val(vTotAddTax.ToString())));
                       
            // These two are reset because vTax and vTotRemTax are reused for the VAT sales table
            // 117.
            vTax = 0;
            vTotRemTax = 0;


            //Sales
            nStart = 3;
            // VAT sales come from tbltaxinterstatesales rows with cTableid 'SaleVatGoods'. They
            // use the same tax split on nNetSale, plus cTraType and nTaxCollected.
            dt = dbCon.Execute("Select b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nNetSale  as `SaleAmt`,a.nWTIncluded  as `nWTI`,a.cTraType as `cTraType`,round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddRemTax',nTaxCollected from tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId Where "
                    + " a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='SaleVatGoods' and a.nOfficeID=" + Program.nOfficeID + " order By a.nRecid ", "DATA");


            for (i = 0; i <= dt.Rows.Count - 1; i++)
            {
                if (!(i + 3 < wordobj.ctl.Tables.GetItem(117).Rows.Count))
                {
                    wordobj.AddTableRow(117, i + 3, 1, TableAddPosition.After);

                }
                


                // Column 1 depends on cTraType. "Registered" writes the sale net of included tax,
                // and "UnRegistered" writes the whole SaleAmt. Any other value leaves column 1 of
                // that row unwritten.
                if (dt.Rows[i]["cTraType"].ToString() == "Registered")
                {
                    wordobj.TableText(117, i + 3, 1, Convert.ToString(ClsCommon.CheckNegative(ClsCommon.val(dt.Rows[i]["SaleAmt"].ToString()) - (ClsCommon.val(dt.Rows[i]["TaxRem"].ToString()) + ClsCommon.val(dt.Rows[i]["AddRemTax"].ToString())))));
                }
                if (dt.Rows[i]["cTraType"].ToString() == "UnRegistered")
                {
                    wordobj.TableText(117, i + 3, 1, Convert.ToString(ClsCommon.CheckNegative(ClsCommon.val(dt.Rows[i]["SaleAmt"].ToString()))));
                }

                wordobj.TableText(117, i + 3, 2, dt.Rows[i]["nRate"].ToString() + "%");
                wordobj.TableText(117, i + 3, 3, dt.Rows[i]["AddRate"].ToString() + "%");
                // Tax plus additional tax for this row only. After the loop vTax is set to the
                // sum of column 4.
                vTax = ClsCommon.val(dt.Rows[i]["Tax"].ToString()) +  ClsCommon.val(dt.Rows[i]["AddTax"].ToString());

                // Column 4 gets the larger of the computed tax plus additional tax and
                // nTaxCollected. For example, computed 120 against collected 130 writes 130, and
                // equal values write nTaxCollected.
                if (vTax > ClsCommon.val(dt.Rows[i]["nTaxCollected"].ToString()))
                {
                    wordobj.TableText(117, i + 3, 4, Convert.ToString(vTax));
                }
                else
                {
                    wordobj.TableText(117, i + 3, 4, Convert.ToString(ClsCommon.val(dt.Rows[i]["nTaxCollected"].ToString())));
                }
                // This subtracts the included tax for every row whatever its cTraType, so the
                // total used for "Total Sales" can differ from the sum of column 1 when
                // UnRegistered rows have tax included.
                vTotRemTax = vTotRemTax + ClsCommon.val(dt.Rows[i]["SaleAmt"].ToString()) - (ClsCommon.val(dt.Rows[i]["TaxRem"].ToString()) + ClsCommon.val(dt.Rows[i]["AddRemTax"].ToString()));
                nStart = nStart + 1;
            }

            if (!(nStart + 1 < wordobj.ctl.Tables.GetItem(117).Rows.Count))
            {
                wordobj.AddTableRow(117, nStart, 1, TableAddPosition.After);

            }
            
           

            // Column 1 of the total row is GetSum over column 1, rows 1 to nStart+1, prefixed with
            // "Total:". Column 4 is GetSum over rows 3 to nStart, and that figure is kept in vTax
            // for the grand total.
            wordobj.TableText(117, nStart + 1, 1, Convert.ToString("Total:          " + wordobj.GetSum(117, 1, 1, nStart + 1)));
            vTax = wordobj.GetSum(117, 4, 3, nStart);
            wordobj.TableText(117, nStart + 1, 4, Convert.ToString(vTax));

            vTaxN = 0;
            vRemTaxN = 0;

            nStart = 3;
            // Non-VAT sales use 'SaleNonVatGoods' rows. This query has no cTraType, so column 1 of
            // table 118 is always the net amount.
            dt = dbCon.Execute("Select b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nNetSale  as `SaleAmt`,a.nWTIncluded  as `nWTI`,round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddRemTax',nTaxCollected from tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId Where "
                    + " a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  a.cTableid ='SaleNonVatGoods' and a.nOfficeID=" + Program.nOfficeID + " order By a.nRecid ", "DATA");


            for (i = 0; i <= dt.Rows.Count - 1; i++)
            {
                if (!(i + 3 < wordobj.ctl.Tables.GetItem(118).Rows.Count))
                
                {
                    wordobj.AddTableRow(118, i + 3, 1, TableAddPosition.After);

                }
                
                

                wordobj.TableText(118, i + 3, 1, Convert.ToString(ClsCommon.CheckNegative(ClsCommon.val(dt.Rows[i]["SaleAmt"].ToString()) - (ClsCommon.val(dt.Rows[i]["TaxRem"].ToString()) + ClsCommon.val(dt.Rows[i]["AddRemTax"].ToString())))));

               
                wordobj.TableText(118, i + 3, 2, dt.Rows[i]["nRate"].ToString() + "%");
                wordobj.TableText(118, i + 3, 3, dt.Rows[i]["AddRate"].ToString() + "%");
                // Holds the current row's combined tax. After the loop it is set to the sum of
                // column 4.
                vTaxN = ClsCommon.val(dt.Rows[i]["Tax"].ToString()) + ClsCommon.val(dt.Rows[i]["AddTax"].ToString());

                // The same rule as table 117 applies: the larger of computed tax and nTaxCollected
                // is written.
                if (vTaxN > ClsCommon.val(dt.Rows[i]["nTaxCollected"].ToString()))
                {
                    wordobj.TableText(118, i + 3, 4, Convert.ToString(vTaxN));
                }
                else
                {
                    wordobj.TableText(118, i + 3, 4, Convert.ToString(ClsCommon.val(dt.Rows[i]["nTaxCollected"].ToString())));
                }
                vRemTaxN = vRemTaxN + ClsCommon.val(dt.Rows[i]["SaleAmt"].ToString()) - (ClsCommon.val(dt.Rows[i]["TaxRem"].ToString()) + ClsCommon.val(dt.Rows[i]["AddRemTax"].ToString()));
                nStart = nStart + 1;
            }
            if (!(nStart + 1 < wordobj.ctl.Tables.GetItem(118).Rows.Count))
            {
                wordobj.AddTableRow(118, nStart, 1, TableAddPosition.After);

            }
            
            
            // vTaxN changes from the last row's tax to the column 4 sum of rows 3 to nStart. The
            // label's amount is the accumulated vRemTaxN.
            vTaxN = wordobj.GetSum(118, 4, 3, nStart);
            wordobj.TableText(118, nStart + 1, 1, "Total:          " + Convert.ToString(vRemTaxN));
            wordobj.TableText(118, nStart + 1, 4, Convert.ToString(vTaxN));

            if (!(nStart + 1 < wordobj.ctl.Tables.GetItem(118).Rows.Count))
            {
                wordobj.AddTableRow(118, nStart, 1, TableAddPosition.After);
            }
           

            // "Total Sales" at nStart+2 adds the non-VAT and VAT net sales (vRemTaxN plus
            // vTotRemTax) and their column 4 tax totals (vTaxN plus vTax).
            wordobj.TableText(118, nStart + 2, 1, "Total Sales:          " + Convert.ToString(ClsCommon.val(vRemTaxN.ToString()) + ClsCommon.val(vTotRemTax.ToString())));
            wordobj.TableText(118, nStart + 2, 4, Convert.ToString(ClsCommon.val(vTaxN.ToString()) + ClsCommon.val(vTax.ToString())));

            FrmLetterHeadMaster LHForm1 = new FrmLetterHeadMaster();


            // The letter-head header is applied to the filled document before it is shown.
            LHForm1.SetHeader(wordobj);
            
            wordobj.ShowWord();
           
            
           
            // The empty string is the result after a completed run. The only other result is the
            // missing-client message.
            return "";
        }
        /// <summary>
        /// Sums interstate non-VAT sales with a declaration form: rows with cTableID
        /// 'GrdTaxInStatesaleNVAT' and cTraType 'With Declaration Form'. Each row adds nSaleAmt
        /// less its included tax, and no rows give 0. For example, nSaleAmt 1100 with nNetSale
        /// 1100, nRate 10 and tax included adds 1000.
        /// </summary>
        public double InterStateSaleAgWithFormCNonVAT()
        {

            DbConnection dbCon = new DbConnection();
            DataTable dt = new DataTable();

            double nvalue = 0, TotInstate = 0;
                       
            // The included tax uses nRate alone, with no additional rate, and is computed from
            // nNetSale while being subtracted from nSaleAmt. When nWTIncluded is not 1 the tax is
            // 0 and the full nSaleAmt counts.
            dt = dbCon.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax' From tbltaxinterstatesales    Where " 
                + "  nCodeNo = '" + Program.nCodeNo + "'" 
                + "and nFinYear ='" + Program.cFinYear + "'" 
                + " and nPeriod = '" + Program.nPeriod + "'" 
                + " and nReturnID ='" + Program.nReturnID + "'"
                + " and nOfficeID= " + Program.nOfficeID
                + " and cTableID = 'GrdTaxInStatesaleNVAT' and cTraType ='With Declaration Form' order by nRecID ", "tbltaxinterstatesales");

            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
                TotInstate = TotInstate + ClsCommon.val (dt.Rows[i]["nSaleAmt"].ToString()) - ClsCommon.val(dt.Rows[i]["Tax"].ToString());
               
            }
            
            nvalue = TotInstate;
            return nvalue;
        } 

        /// <summary>
        /// Does the same sum as InterStateSaleAgWithFormCNonVAT but for rows whose cTraType is
        /// 'Without Declaration Form'. It returns 0 when none match.
        /// </summary>
        public double InterStateSaleAgWithoutFormCNonVAT()
        {
            DbConnection dbCon = new DbConnection();
            DataTable dt = new DataTable();

            double nvalue = 0, TotInstate = 0;
                              

            dt = dbCon.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax' From tbltaxinterstatesales    Where "
                + "  nCodeNo = '" + Program.nCodeNo + "'"
                + "and nFinYear ='" + Program.cFinYear + "'"
                + " and nPeriod = '" + Program.nPeriod + "'"
                + " and nReturnID ='" + Program.nReturnID + "'" 
                + " and nOfficeID= " + Program.nOfficeID 
                + " and cTableID = 'GrdTaxInStatesaleNVAT' and cTraType ='Without Declaration Form' order by nRecID ", "tbltaxinterstatesales");

            for (int i = 0; i <= dt.Rows.Count - 1; i++)
            {
               
                TotInstate = TotInstate + ClsCommon.val(dt.Rows[i]["nSaleAmt"].ToString()) - ClsCommon.val(dt.Rows[i]["Tax"].ToString());
              

            }

            nvalue = TotInstate ;
            return nvalue;
        } 

       
    }

}
