/*
 * Builds one filled tax-return document from a template and displays it, taking every figure from
 * the database for the selection held in Forms.Program (client code, return id, period, financial
 * year and office). RptFormXXIV fills the template in a fixed order: the client header, the
 * purchase and sale summary tables, the commodity listings with Total and Grand Total rows, the
 * tax payable and credit tables, the challans and signatory fields, then a second sheet with
 * registered purchase and sale registers. The smaller public methods each open their own
 * connection, run their own queries and return a number that RptFormXXIV writes into one cell.
 * Many subtotal cells are computed by reading back cells already written with GetSum, so the order
 * of writes is part of the logic. The template document MobjWorddoc carries all the state while
 * filling; it is displayed at the end and the method then returns an empty string.
 */
using System;
using System.Windows.Forms;
using TXTextControl;
using KDKWord;

namespace CYLAVIK
{
    /// <summary>
    /// Fills the Form XXIV template and shows it. The numeric arguments are template table, row and
    /// cell positions, so they must match the .zen layout.
    /// </summary>
    class ClsFormXXIV
    {
        /// <summary>
        /// This Methode use to RptFormXXIV Details.
        /// </summary>
        public String RptFormXXIV()
        {
            // Returns an error message when no client exists, and an empty string after the
            // document is shown.
            DbConnection MoCnn = new DbConnection();
            // Every query result below is merged into this one DataSet under its own table name
            // (CM, RP, tblpurunregister and so on) and read back by that name. A new query needs a
            // name not used before, because merging under an existing name adds its rows to that
            // table and shifts the Rows[0] and Rows.Count reads that follow.
            System.Data.DataSet Mods = new System.Data.DataSet();
            // Supplies the registered and unregistered purchase and sale amounts that go into
            // tables 107, 108, 110 and 111.
            ClsPurchaseSale MobjPurSale = new ClsPurchaseSale();
            // Supplies the month label for both sheets' headers and the period tax totals written
            // into tables 115 and 116.
            ClsCompTax MobjComTax = new ClsCompTax();
            // Holds only the tblreturnperiod row used to choose the signatory near the end of
            // sheet 2. It is assigned straight from Execute rather than merged into Mods.
            System.Data.DataTable Mtblstate = new System.Data.DataTable();
            // Running sum of net amounts across two listing tables at a time. It spans tables 109
            // and 130 for purchases, is set back to zero, and then spans tables 112 and 131 for
            // sales.
            double vDCGrandTotal = 0;
            // Date text for the signature fields. It is built twice, once for field 106 on the
            // first sheet and once for field 105 on sheet 2.
            string vDate = "";
            // Report Head Details..
            Mods.Merge(MoCnn.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Forms.Program.nCodeNo + "", "CM"));
            // Every later header line reads Rows[0] of CM, so the method stops here without a
            // client.
            if (Mods.Tables["CM"].Rows.Count == 0)
                return "Please Create a client in Client Master, and try again";
            // Typed as the KDKWord class of the KDKWord namespace, and the only object the
            // template is written through.
            KDKWord.KDKWord MobjWorddoc;
            // Opens the template from the Reports folder under the data path. Every write below
            // goes into this document and nothing is shown until ShowWord at the end, so an
            // exception partway through leaves no document on screen.
            MobjWorddoc = ClsCommon.StartKDKWord(Forms.Program.vDataPath+@"\Reports\Form24.zen");
            //fill block text
            ClsCommon.FillBlockText(MobjWorddoc, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1), 100, 4, 12, false);
            // The month label from SetMonthDate for the selected period fills the block in table
            // 101. Sheet 2 writes the same label with its dashes removed.
            ClsCommon.FillBlockText(MobjWorddoc, MobjComTax.SetMonthDate(Forms.Program.nPeriod).ToString(), 101, 3, 12, false);
            // cCircle is read by name, as are cClientName, Address, cTINNO and cCity later on, so
            // the column lists returned by GFSFields for the CM query must include all of them.
            MobjWorddoc.TableText(103, 1, 3, Mods.Tables["CM"].Rows[0]["cCircle"].ToString().ToUpper());
            //company address
            MobjWorddoc.TableText(104, 1, 3, Mods.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + Mods.Tables["CM"].Rows[0]["Address"].ToString().ToUpper());
            //tin number
            ClsCommon.FillBlockText(MobjWorddoc, Mods.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 105, 4, 14, false);
            //cAuthDesig
            Mods.Merge(MoCnn.Execute("Select cAuthDesig from tblreturnperiod where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'", "RP"));
            // Needs a tblreturnperiod row for the selected period, because Rows[0] is read
            // directly.
            MobjWorddoc.TableText(102, 1, 3, Mods.Tables["RP"].Rows[0]["cAuthDesig"].ToString().ToUpper());
            //Purchace Registered Dealer VAT Goods
            MobjWorddoc.TableText(107, 1, 3, Convert.ToString(MobjPurSale.PurchaseRegisteredVAT()));
            //Purchase UnRegistered Dealer VAT Goods
            MobjWorddoc.TableText(107, 2, 3, Convert.ToString(MobjPurSale.PurchaseUnRegisteredVAT()));
            //PurchaseExmptGoods
            MobjWorddoc.TableText(107, 3, 3, Convert.ToString(PurchExmptGoods()));
            // The scalar string is written exactly as returned, without the ClsCommon.val
            // conversion that the helper methods apply, so the cell holds whatever text the query
            // gives back.
            MobjWorddoc.TableText(107, 4, 3, MoCnn.ExecuteResult("Select nPurEx From tblpurinterstate where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            // Uses the same period filter as row 4 but reads nPurPri from tbldetailspurreg instead
            // of tblpurinterstate.
            MobjWorddoc.TableText(107, 5, 3, MoCnn.ExecuteResult("Select nPurPri From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            // OtherPurch adds the interstate nTaxable and nOther to the period's nPurOth.
            MobjWorddoc.TableText(107, 6, 3, Convert.ToString(OtherPurch()));
            // Row 7 is the sum of column 3, rows 1..6, so those rows have to be written first.
            MobjWorddoc.TableText(107, 7, 3, Convert.ToString(MobjWorddoc.GetSum(107, 3, 1, 6)));
            //Purchace Registered Dealer Non VAT Goods
            MobjWorddoc.TableText(108, 1, 3, Convert.ToString(MobjPurSale.PurchaseRegisteredNonVAT()));
            //Purchase UnRegistered Dealer Non VAT Goods
            MobjWorddoc.TableText(108, 2, 3, Convert.ToString(MobjPurSale.PurchaseUnRegisteredNonVAT()));
            //PurchaseNonExmptGoods
            MobjWorddoc.TableText(108, 3, 3, Convert.ToString(PurchNonExmptGoods()));
            // Counterpart of table 107 row 4, reading the N-suffixed column nPurExN. Only the
            // order of the WHERE conditions differs, and the rows selected are the same.
            MobjWorddoc.TableText(108, 4, 3, MoCnn.ExecuteResult("Select nPurExN From tblpurinterstate where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nOfficeID= " + Forms.Program.nOfficeID + " and nFinYear ='" + Forms.Program.cFinYear + "'"));
            // Counterpart of table 107 row 5, reading nPurPriN from tbldetailspurreg.
            MobjWorddoc.TableText(108, 5, 3, MoCnn.ExecuteResult("Select nPurPriN From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nOfficeID= " + Forms.Program.nOfficeID + " and nFinYear ='" + Forms.Program.cFinYear + "'"));
            //OtherPurch
            MobjWorddoc.TableText(108, 6, 3, Convert.ToString(OtherNonPurch()));
            // Subtotal of table 108 column 3, rows 1..6. It is written only after all six rows are
            // in place, because GetSum reads the document and not the query results.
            MobjWorddoc.TableText(108, 7, 3, Convert.ToString(MobjWorddoc.GetSum(108, 3, 1, 6)));
            // Row 8 combines the two subtotals, table 107 rows 1..6 and table 108 rows 1..6.
            MobjWorddoc.TableText(108, 8, 3, Convert.ToString(Convert.ToDouble(MobjWorddoc.GetSum(107, 3, 1, 6)) + Convert.ToDouble(MobjWorddoc.GetSum(108, 3, 1, 6))));
            // Writes empty text into row 5, column 3 of table 130 before that table's listing is
            // filled further down.
            MobjWorddoc.TableText(130, 5, 3, "");
            ///Purchase Made Going to sold in the Same form.
            int nRowCun = 3;
            // Per-table total of the net amounts. It is set back to zero before each of the four
            // listing tables, while vDCGrandTotal is reset only between the purchase and sale
            // pairs.
            double vTAmount = 0;
            // With nWTIncluded=1 the amount already includes tax, so each share is taken back out
            // of the gross. Example: amount 1050, rate 4, additional 1 gives TaxRem 1050*4/105=40
            // and AddTaxRem 10, so the net shown is 1000. Otherwise the Rem columns are 0, the net
            // is the full amount, and tax is charged on top.
            Mods.Merge(MoCnn.Execute("Select c.cName as `CommName` ,b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nAmt  as `PurAmt`,a.nWTIncluded  as `nWTI`,a.nTax as `nTax`,round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100)) 'AddTax',round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTaxRem' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID left join tblcommoditymaster as c ON b.cCommID=c.nRecId " +
                            "Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = " + Forms.Program.nPeriod + " and a.nOfficeID= " + Forms.Program.nOfficeID + " and a.nReturnID =" + Forms.Program.nReturnID + " " +
                            "and  a.cTableid ='PURUNREGVATGOODS' order By a.nRecid ", "tblpurunregister"));
            // Writes one template row for each PURUNREGVATGOODS purchase, in nRecid order. An
            // empty result writes no data rows and leaves only the Total row with 0.
            for (int nRow = 0; nRow < Mods.Tables["tblpurunregister"].Rows.Count; nRow++)
            {
                // Data starts at row 3, below the template's header rows. A row is appended only
                // once the template's own rows run out.
                if ((nRow + 3) >= MobjWorddoc.ctl.Tables.GetItem(109).Rows.Count)
                    MobjWorddoc.AddTableRow(109, nRow + 3, 1, TableAddPosition.After);
                // The serial number starts at 1 for the first data row, giving "1.", "2." and so
                // on, independent of nRecid.
                MobjWorddoc.TableText(109, nRow + 3, 1, (nRow + 1) + ".");
                // Rates are shown as the base rate plus the additional rate, for example "4 + 1".
                // Because of the left joins, a purchase without commodity details brings empty
                // rates, which pass through ClsCommon.val before display.
                MobjWorddoc.TableText(109, nRow + 3, 2, Convert.ToString(ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["nRate"] + "") + " + " + Convert.ToString(ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["AddRate"] + ""))));
                // A purchase whose commodity is missing from the joined tables gives DBNull here,
                // which ToString turns into an empty name.
                MobjWorddoc.TableText(109, nRow + 3, 3, Mods.Tables["tblpurunregister"].Rows[nRow]["CommName"].ToString().ToUpper());
                // Net amount is PurAmt less the two tax-inclusive portions. It is zero-reduced for
                // rows entered without tax included.
                MobjWorddoc.TableText(109, nRow + 3, 4, Convert.ToString(ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["PurAmt"] + "") - (ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["AddTaxRem"] + ""))));
                // Column 5 is Tax plus AddTax. For a tax-included row this equals the amount
                // removed in column 4, so columns 4 and 5 add back to PurAmt. For other rows tax
                // is charged on top, so amount 1000 at 4 + 1 shows 40 + 10 = 50.
                MobjWorddoc.TableText(109, nRow + 3, 5, Convert.ToString(ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["Tax"] + "") + ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["AddTax"] + "")));
                // Adds the same net figure shown in column 4, so the Total matches that column.
                // The tax in column 5 is never totalled.
                vTAmount = vTAmount + ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["PurAmt"] + "") - (ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["AddTaxRem"] + ""));
                // vDCGrandTotal is not reset before the next table. It carries this table into the
                // Grand Total printed in table 130.
                vDCGrandTotal = vDCGrandTotal + ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["PurAmt"] + "") - (ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblpurunregister"].Rows[nRow]["AddTaxRem"] + ""));
                // nRowCun starts at 3 and ends at 3 plus the number of records. The Total row is
                // placed from it after the loop.
                nRowCun++;
            }
            // Makes sure the Total row exists. With 2 records, data sits in rows 3 and 4 and
            // nRowCun ends at 5, so the Total goes to row 6. A row is added after row 5 when the
            // table's Rows.Count is 6 or less.
            if ((nRowCun + 1) >= MobjWorddoc.ctl.Tables.GetItem(109).Rows.Count)
                MobjWorddoc.AddTableRow(109, nRowCun, 1, TableAddPosition.After);
            // Only the label and the net total are written. Columns 1, 2 and 5 of the Total row
            // keep whatever the template holds.
            MobjWorddoc.TableText(109, nRowCun + 1, 3, "Total");
            MobjWorddoc.TableText(109, nRowCun + 1, 4, Convert.ToString(vTAmount));
            //Purchase Made Going to sold in the Same form.
            nRowCun = 3;
            // Only the per-table total is reset here. vDCGrandTotal keeps the net sum of table 109
            // so that table 130's Grand Total covers both.
            vTAmount = 0;
            // Same query shape as the VAT listing above, but it selects PURUNREGNVATGOODS rows.
            // The result is stored as tblpurunNregister so the earlier table in Mods stays
            // separate.
            Mods.Merge(MoCnn.Execute("Select c.cName as `CommName` ,b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nAmt  as `PurAmt`,a.nWTIncluded  as `nWTI`,a.nTax as `nTax`,round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100)) 'AddTax',round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem',round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTaxRem' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID left join tblcommoditymaster as c ON b.cCommID=c.nRecId " +
                            "Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = " + Forms.Program.nPeriod + " and a.nReturnID =" + Forms.Program.nReturnID + " and a.nOfficeID= " + Forms.Program.nOfficeID + " " +
                            "and  a.cTableid ='PURUNREGNVATGOODS' order By a.nRecid ", "tblpurunNregister"));
            // Each record goes to row nRowCun + 1, so data fills rows 4, 5, 6 and so on, while
            // nRow only drives the serial number and the DataTable index.
            for (int nRow = 0; nRow < Mods.Tables["tblpurunNregister"].Rows.Count; nRow++)
            {
                // Table 130 is addressed through nRowCun+1, so its data starts at row 4, one row
                // lower than table 109.
                if ((nRowCun + 1) >= MobjWorddoc.ctl.Tables.GetItem(130).Rows.Count)
                    MobjWorddoc.AddTableRow(130, nRowCun + 1, 1, TableAddPosition.After);

                MobjWorddoc.TableText(130, nRowCun + 1, 1, (nRow + 1) + ".");
                MobjWorddoc.TableText(130, nRowCun + 1, 2, Convert.ToString(ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["nRate"] + "") + " + " + Convert.ToString(ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["AddRate"] + ""))));
                MobjWorddoc.TableText(130, nRowCun + 1, 3, Mods.Tables["tblpurunNregister"].Rows[nRow]["CommName"].ToString().ToUpper());
                // Same net formula as column 4 of table 109: the amount less any tax that was
                // included in it.
                MobjWorddoc.TableText(130, nRowCun + 1, 4, Convert.ToString(ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["PurAmt"] + "") - (ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["AddTaxRem"] + ""))));
                // Tax column built as in table 109, the base and additional tax added together.
                MobjWorddoc.TableText(130, nRowCun + 1, 5, Convert.ToString(ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["Tax"] + "") + ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["AddTax"] + "")));
                vTAmount = vTAmount + ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["PurAmt"] + "") - (ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["AddTaxRem"] + ""));
                // Continues the total from table 109. For example, net sums of 1000 there and 2500
                // here give a Grand Total of 3500.
                vDCGrandTotal = vDCGrandTotal + ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["PurAmt"] + "") - (ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblpurunNregister"].Rows[nRow]["AddTaxRem"] + ""));
                nRowCun++;
            }
            // With 2 records, data fills rows 4 and 5 and nRowCun ends at 5, so Total goes to row
            // 6, directly after the data. A row is added after row 5 if the table is too short.
            if ((nRowCun + 1) >= MobjWorddoc.ctl.Tables.GetItem(130).Rows.Count)
                MobjWorddoc.AddTableRow(130, nRowCun, 1, TableAddPosition.After);
            MobjWorddoc.TableText(130, nRowCun + 1, 3, "Total");
            // Net total for this table only. vTAmount was reset before the loop, so table 109's
            // sum is not included here.
            MobjWorddoc.TableText(130, nRowCun + 1, 4, Convert.ToString(vTAmount));

            // The Grand Total takes the row after Total. One row is added after row nRowCun + 1
            // when the table does not reach that far.
            if ((nRowCun + 2) >= MobjWorddoc.ctl.Tables.GetItem(130).Rows.Count)
                MobjWorddoc.AddTableRow(130, nRowCun + 1, 1, TableAddPosition.After);
            MobjWorddoc.TableText(130, nRowCun + 2, 3, "Grand Total");
            // Grand Total covers both purchase tables, 109 and 130, through the shared
            // vDCGrandTotal.
            MobjWorddoc.TableText(130, nRowCun + 2, 4, Convert.ToString(vDCGrandTotal));

            ///Sale 
            MobjWorddoc.TableText(110, 1, 3, Convert.ToString(MobjPurSale.SalesAgTaxIncRegVAT()));
            // Rows 1 and 2 of table 110 come from ClsPurchaseSale. Rows 3, 4, 5 and 9 come from
            // helper methods in this class, and the remaining rows from scalar queries written
            // raw.
            MobjWorddoc.TableText(110, 2, 3, Convert.ToString(MobjPurSale.SalesAgTaxIncRegNonVAT()));
            // TurnOverSaleExGoodsVAT returns nUFormI from tblinterstatesales plus nSalExe from
            // tbldetailspurreg.
            MobjWorddoc.TableText(110, 3, 3, Convert.ToString(TurnOverSaleExGoodsVAT()));
            // Declaration-form interstate sales with any included tax removed, plus nS56CEI and
            // nS56CEII.
            MobjWorddoc.TableText(110, 4, 3, Convert.ToString(InterStateSaleAgWithFormC()));
            // The same interstate sales for rows without a declaration form, net of included tax,
            // with nothing else added.
            MobjWorddoc.TableText(110, 5, 3, Convert.ToString(InterStateSaleAgWithoutFormC()));
            // The query itself adds the two columns before returning the single value.
            MobjWorddoc.TableText(110, 6, 3, MoCnn.ExecuteResult("Select nExport + nUFormH From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            // nImport and, on the next line, nOutside come from the same tblinterstatesales row
            // for the period.
            MobjWorddoc.TableText(110, 7, 3, MoCnn.ExecuteResult("Select nImport From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            MobjWorddoc.TableText(110, 8, 3, MoCnn.ExecuteResult("Select nOutside From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            // ConsignmentSale returns nUFormF from tblinterstatesales plus nSalCon from
            // tbldetailspurreg.
            MobjWorddoc.TableText(110, 9, 3, Convert.ToString(ConsignmentSale()));
            // nSalOth is written as returned, so row 11's sum depends on this cell holding numeric
            // text.
            MobjWorddoc.TableText(110, 10, 3, MoCnn.ExecuteResult("Select nSalOth  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            // Row 11 totals rows 1..10 of table 110.
            MobjWorddoc.TableText(110, 11, 3, Convert.ToString(MobjWorddoc.GetSum(110, 3, 1, 10)));

            ///Sale or Purchase not in filed.
            MobjWorddoc.TableText(111, 1, 3, Convert.ToString(Convert.ToDouble(MobjPurSale.SalesAgTaxIncUnRegVAT()) + Convert.ToDouble(MobjPurSale.SalesAgTaxIncUnRegNonVAT())));

            // Rows 2 to 4 of table 111 are the raw scalars nSalExeN, nSalGoodsN and nSalPriN from
            // tbldetailspurreg.
            MobjWorddoc.TableText(111, 2, 3, MoCnn.ExecuteResult("Select nSalExeN  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            MobjWorddoc.TableText(111, 3, 3, MoCnn.ExecuteResult("Select nSalGoodsN  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            MobjWorddoc.TableText(111, 4, 3, MoCnn.ExecuteResult("Select nSalPriN  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            // AnyOtherSaleAmountNonVAT adds the GrdTaxInStatesaleNVAT interstate sales, net of
            // included tax, to nSalOthN.
            MobjWorddoc.TableText(111, 5, 3, Convert.ToString(AnyOtherSaleAmountNonVAT()));
            // Subtotal of table 111 rows 1..5. Row 1 was already combined from two ClsPurchaseSale
            // figures.
            MobjWorddoc.TableText(111, 6, 3, Convert.ToString(MobjWorddoc.GetSum(111, 3, 1, 5)));
            // Row 7 is the sum of both sale tables, 110 rows 1..10 and 111 rows 1..5.
            MobjWorddoc.TableText(111, 7, 3, Convert.ToString(Convert.ToDouble(MobjWorddoc.GetSum(110, 3, 1, 10)) + Convert.ToDouble(MobjWorddoc.GetSum(111, 3, 1, 5))));

            // Tables 113 and 114 each hold a single figure for the period, nPayInsSch and
            // nPayTaxSourse.
            MobjWorddoc.TableText(113, 1, 3, MoCnn.ExecuteResult("Select nPayInsSch  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            MobjWorddoc.TableText(114, 1, 3, MoCnn.ExecuteResult("Select nPayTaxSourse  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            // Rows 1 and 2 of table 115 are the period totals that MobjComTax computes for
            // nPeriod.
            MobjWorddoc.TableText(115, 1, 3, Convert.ToString(MobjComTax.TotalTaxTurnPurchase(Forms.Program.nPeriod)));
            MobjWorddoc.TableText(115, 2, 3, Convert.ToString(MobjComTax.TotalTaxTurnSaleWithIn(Forms.Program.nPeriod)));
            // Rows 3 and 4 repeat the figures from tables 113 and 114, so the row 5 total includes
            // them along with rows 1 and 2.
            MobjWorddoc.TableText(115, 3, 3, MoCnn.ExecuteResult("Select nPayInsSch  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            MobjWorddoc.TableText(115, 4, 3, MoCnn.ExecuteResult("Select nPayTaxSourse  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + ""));
            // Row 5 totals rows 1..4 of table 115.
            MobjWorddoc.TableText(115, 5, 3, Convert.ToString(MobjWorddoc.GetSum(115, 3, 1, 4)));
            ///2 GridValue Fill()
            vTAmount = 0;
            // Reset here so the sale Grand Total in table 131 covers only tables 112 and 131.
            vDCGrandTotal = 0;
            // The sale listing in table 112 starts again at row 3, like table 109.
            nRowCun = 3;
            // Unlike the purchase listings, tax is derived from nNetSale rather than the sale
            // amount, and the net column below uses netsale. SaleAmt is selected but not written
            // to any cell.
            Mods.Merge(MoCnn.Execute("Select c.cName as `CommName` ,b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nSaleAmt  as `SaleAmt`,a.nnetsale as netsale,a.nWTIncluded  as `nWTI`,round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTaxRem' from tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster as c ON b.cCommID=c.nRecId " +
                            "Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = " + Forms.Program.nPeriod + " and a.nReturnID =" + Forms.Program.nReturnID + " and a.nOfficeID= " + Forms.Program.nOfficeID + " " +
                            "and  a.cTableid ='SaleVatGoods' order By a.nRecid ", "tblSale1"));
            // Writes one row for each SaleVatGoods record in nRecid order, using the same row
            // arithmetic as table 109: data at nRow + 3.
            for (int nRow = 0; nRow < Mods.Tables["tblSale1"].Rows.Count; nRow++)
            {
                if ((nRow + 3) >= MobjWorddoc.ctl.Tables.GetItem(112).Rows.Count)
                    MobjWorddoc.AddTableRow(112, nRow + 3, 1, TableAddPosition.After);
                MobjWorddoc.TableText(112, nRow + 3, 1, (nRow + 1) + ".");
                MobjWorddoc.TableText(112, nRow + 3, 2, Convert.ToString(ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["nRate"] + "") + " + " + Convert.ToString(ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["AddRate"] + ""))));
                MobjWorddoc.TableText(112, nRow + 3, 3, Mods.Tables["tblSale1"].Rows[nRow]["CommName"].ToString().ToUpper());
                // Net sale is netsale less any included tax. For example, netsale 2080 at 4 + 0
                // with tax included gives TaxRem 80 and a net of 2000.
                MobjWorddoc.TableText(112, nRow + 3, 4, Convert.ToString(ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["netsale"] + "") - (ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["AddTaxRem"] + ""))));
                // Tax on the sale. For rows entered without tax included it is charged on top of
                // netsale.
                MobjWorddoc.TableText(112, nRow + 3, 5, Convert.ToString(ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["Tax"] + "") + ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["AddTax"] + "")));
                vTAmount = vTAmount + ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["netsale"] + "") - (ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["AddTaxRem"] + ""));
                // The sale Grand Total starts from zero here and collects table 112's net sales.
                vDCGrandTotal = vDCGrandTotal + ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["netsale"] + "") - (ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblSale1"].Rows[nRow]["AddTaxRem"] + ""));
                nRowCun++;
            }
            // Same Total placement as table 109. With n records the Total is written to row n + 4.
            if ((nRowCun + 1) >= MobjWorddoc.ctl.Tables.GetItem(112).Rows.Count)
                MobjWorddoc.AddTableRow(112, nRowCun, 1, TableAddPosition.After);
            MobjWorddoc.TableText(112, nRowCun + 1, 3, "Total");
            MobjWorddoc.TableText(112, nRowCun + 1, 4, Convert.ToString(vTAmount));
            // Only the per-table values are reset. vDCGrandTotal keeps table 112's sum for the
            // Grand Total in table 131.
            vTAmount = 0;
            nRowCun = 3;
            // Same shape as the SaleVatGoods query but for SaleNonVatGoods rows, stored as
            // tblSale2 so tblSale1 stays separate in Mods.
            Mods.Merge(MoCnn.Execute("Select c.cName as `CommName` ,b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nSaleAmt  as `SaleAmt`,a.nnetsale as netsale , a.nWTIncluded  as `nWTI`,round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTaxRem' from tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID left join tblcommoditymaster as c ON b.cCommID=c.nRecId " +
                            "Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = " + Forms.Program.nPeriod + " and a.nReturnID =" + Forms.Program.nReturnID + " and a.nOfficeID= " + Forms.Program.nOfficeID + " " +
                            "and  a.cTableid ='SaleNonVatGoods' order By a.nRecid ", "tblSale2"));
            // Table 131 follows table 130's layout, with data from row 4 through nRowCun + 1 and
            // the Total directly after it.
            for (int nRow = 0; nRow < Mods.Tables["tblSale2"].Rows.Count; nRow++)
            {
                if ((nRowCun + 1) >= MobjWorddoc.ctl.Tables.GetItem(131).Rows.Count)
                    MobjWorddoc.AddTableRow(131, nRowCun + 1, 1, TableAddPosition.After);
                MobjWorddoc.TableText(131, nRowCun + 1, 1, (nRow + 1) + ".");
                MobjWorddoc.TableText(131, nRowCun + 1, 2, Convert.ToString(ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["nRate"] + "") + " + " + Convert.ToString(ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["AddRate"] + ""))));
                MobjWorddoc.TableText(131, nRowCun + 1, 3, Mods.Tables["tblSale2"].Rows[nRow]["CommName"].ToString().ToUpper());
                // Net sale for this row, computed as in table 112.
                MobjWorddoc.TableText(131, nRowCun + 1, 4, Convert.ToString(ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["netsale"] + "") - (ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["AddTaxRem"] + ""))));
                MobjWorddoc.TableText(131, nRowCun + 1, 5, Convert.ToString(ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["Tax"] + "") + ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["AddTax"] + "")));
                vTAmount = vTAmount + ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["netsale"] + "") - (ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["AddTaxRem"] + ""));
                // Keeps adding onto the total from table 112, so the Grand Total in table 131
                // spans both sale tables.
                vDCGrandTotal = vDCGrandTotal + ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["netsale"] + "") - (ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["TaxRem"] + "") + ClsCommon.val(Mods.Tables["tblSale2"].Rows[nRow]["AddTaxRem"] + ""));
                nRowCun++;
            }
            // Adds the Total row when the table is too short, then writes only the label and the
            // net sum.
            if ((nRowCun + 1) >= MobjWorddoc.ctl.Tables.GetItem(131).Rows.Count)
                MobjWorddoc.AddTableRow(131, nRowCun, 1, TableAddPosition.After);
            MobjWorddoc.TableText(131, nRowCun + 1, 3, "Total");
            MobjWorddoc.TableText(131, nRowCun + 1, 4, Convert.ToString(vTAmount));
            // The Grand Total row follows Total and covers both sale listings, tables 112 and 131.
            if ((nRowCun + 2) >= MobjWorddoc.ctl.Tables.GetItem(131).Rows.Count)
                MobjWorddoc.AddTableRow(131, nRowCun + 1, 1, TableAddPosition.After);
            MobjWorddoc.TableText(131, nRowCun + 2, 3, "Grand Total");
            MobjWorddoc.TableText(131, nRowCun + 2, 4, Convert.ToString(vDCGrandTotal));
            //End 2.Row Fill

            MobjWorddoc.TableText(116, 1, 3, MoCnn.ExecuteResult("Select nCrdPre  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'  and nOfficeID= " + Forms.Program.nOfficeID + ""));
            // Row 2 of table 116 is the ITC earned for the period. Row 1, above, is nCrdPre
            // written raw.
            MobjWorddoc.TableText(116, 2, 3, Convert.ToString(MobjComTax.ITCEarned(Forms.Program.nPeriod)));
            MobjWorddoc.TableText(116, 3, 3, Convert.ToString(ClsCommon.val(AdjustmentAgTaxPay().ToString()) + MobjComTax.ITCEarned(Forms.Program.nPeriod)));
            // Row 3 ends up holding AdjustValue, the credit applied against the tax still payable.
            // Rows 4 and 5 below read it back from the document.
            MobjWorddoc.TableText(116, 3, 3, Convert.ToString(AdjustValue()));
            // nCrdAdj for the period, read as raw text. For example, rows 1..2 of 500 and 300, row
            // 3 of 300 and nCrdAdj of 50 give row 4 as 800 - 350 = 450.
            string mstrCrdAdjAmt = MoCnn.ExecuteResult("Select nCrdAdj  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'  and nOfficeID= " + Forms.Program.nOfficeID + "");
            // Row 4 is rows 1..2 less the sum of row 3 and nCrdAdj. Row 3 must already hold
            // AdjustValue. The "0" prefix makes an empty result parse as 0.
            MobjWorddoc.TableText(116, 4, 3, Convert.ToString(MobjWorddoc.GetSum(116, 3, 1, 2) - (MobjWorddoc.GetSum(116, 3, 3, 3) + Convert.ToDouble("0" + mstrCrdAdjAmt))));
            // Row 5 adds up rows 1..4, so it has to be written after row 4.
            MobjWorddoc.TableText(116, 5, 3, Convert.ToString(MobjWorddoc.GetSum(116, 3, 1, 4)));
            // Row 1 of table 117 repeats the table 115 rows 1..4 sum, read from the document, so
            // table 115 must already be filled.
            MobjWorddoc.TableText(117, 1, 3, Convert.ToString(MobjWorddoc.GetSum(115, 3, 1, 4)));
            // AdjustValue runs all its queries again on every call. It is called for table 116 row
            // 3, here, and once more for row 3 below.
            MobjWorddoc.TableText(117, 2, 3, Convert.ToString(AdjustValue()));
            // Net payable is the tax of rows 1..4 of table 115 less the same AdjustValue shown in
            // table 117 row 2.
            MobjWorddoc.TableText(117, 3, 3, Convert.ToString(Convert.ToDouble(MobjWorddoc.GetSum(115, 3, 1, 4)) - Convert.ToDouble(AdjustValue())));
            ///Challan Column Fill 
            double vTotal = 0;
            // Challans with cType 'VAT' for the period, listed in the order the query returns
            // them, since it has no ORDER BY.
            Mods.Merge(MoCnn.Execute("select * from tblvatcstpay where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + "  and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + " and cType='VAT'", "Challan"));
            // Saved so that the total row after the loop lands just below the last challan.
            int nCount = Mods.Tables["Challan"].Rows.Count;
            for (int nRow = 0; nRow < Mods.Tables["Challan"].Rows.Count; nRow++)
            {
                // Challans start at row 2 of table 118. A row is appended after row nRow + 2 only
                // when the template's rows run out.
                if ((nRow + 2) >= MobjWorddoc.ctl.Tables.GetItem(118).Rows.Count)
                    MobjWorddoc.AddTableRow(118, nRow + 2, 1, TableAddPosition.After);
                // Bank, cTCNo, cDatePay and amount fill columns 1 to 4. The date is written as the
                // database returns it, with no reformatting.
                MobjWorddoc.TableText(118, nRow + 2, 1, Mods.Tables["Challan"].Rows[nRow]["cBank"].ToString().ToUpper());
                MobjWorddoc.TableText(118, nRow + 2, 2, Mods.Tables["Challan"].Rows[nRow]["cTCNo"].ToString());
                MobjWorddoc.TableText(118, nRow + 2, 3, Mods.Tables["Challan"].Rows[nRow]["cDatePay"].ToString());
                MobjWorddoc.TableText(118, nRow + 2, 4, Mods.Tables["Challan"].Rows[nRow]["nCSTVATAmt"].ToString());
                vTotal += Convert.ToDouble(Mods.Tables["Challan"].Rows[nRow]["nCSTVATAmt"].ToString());
            }
            // The total goes in the row just after the last challan. With no challans it lands in
            // row 2.
            MobjWorddoc.TableText(118, nCount + 2, 4, Convert.ToString(vTotal));
            // Convert.ToInt32 rounds to the nearest whole number, with halves going to even,
            // before the amount is written in words.
            MobjWorddoc.TableText(119, 1, 3, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(vTotal))) + " Only");
            //signatory
            Mods.Merge(MoCnn.Execute("Select * from tblauthsignatory where nCodeNo=" + Forms.Program.nCodeNo + " ", "AuthDetails"));
            // Without a tblauthsignatory row for the client, this block is skipped, so the first
            // sheet's name, father, status and city fields and date field 106 are not set here.
            if (Mods.Tables["AuthDetails"].Rows.Count > 0)
            {
                // Only the first row is used. The query has no ORDER BY, so with several
                // signatories the one chosen is whichever the database returns first.
                MobjWorddoc.SetFieldText(102, Mods.Tables["AuthDetails"].Rows[0]["cName"].ToString().ToUpper());
                MobjWorddoc.SetFieldText(103, Mods.Tables["AuthDetails"].Rows[0]["cFather"].ToString().ToUpper());
                MobjWorddoc.SetFieldText(104, Mods.Tables["AuthDetails"].Rows[0]["cStatus"].ToString().ToUpper());
                // Date Time..
                DateTime cDate;
                // DateTime.Now is already a DateTime, so the conversion keeps the same value. Only
                // its date part is used below.
                cDate = Convert.ToDateTime(DateTime.Now);
                // The dd, MM and yy formats give a two-digit day, month and year. The '/'
                // characters are appended as text between them.
                vDate = cDate.Date.ToString("dd") + '/' + cDate.Date.ToString("MM") + '/' + cDate.Date.ToString("yy");//Date
                if (vDate != "")
                {
                    // Field 106 holds the first sheet's date. Field 105 on sheet 2 is filled
                    // separately at the end.
                    MobjWorddoc.SetFieldText(106, vDate);
                }

                // Field 107 gets the signatory's city here. It is replaced by the client master's
                // city at the end of sheet 2.
                MobjWorddoc.SetFieldText(107, Mods.Tables["AuthDetails"].Rows[0]["cCity"].ToString().ToUpper());
                // Field 108 repeats cStatus, the same value already written to field 104.
                MobjWorddoc.SetFieldText(108, Mods.Tables["AuthDetails"].Rows[0]["cStatus"].ToString().ToUpper());
            }
            #region Sheet 2

            // Header..
            ClsCommon.FillBlockText(MobjWorddoc, Mods.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + Mods.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 120, 3, 32, false);
            // The client TIN fills table 121. The name and address line just above fills table
            // 120.
            ClsCommon.FillBlockText(MobjWorddoc, Mods.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 121, 3, 13, false);
            // cFinYear followed by a dash and the next year, computed with Convert.ToInt16, so
            // cFinYear must be a numeric year string or this line throws.
            ClsCommon.FillBlockText(MobjWorddoc, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1), 122, 3, 12, false);
            // The month label is printed with its dashes removed.
            ClsCommon.FillBlockText(MobjWorddoc, MobjComTax.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 122, 14, 21, false);

            //Detail Header

            Mods.Merge(MoCnn.Execute("Select PUR.nRecID as `Unid`, MAS.cName as `NameCom`, cGoodsType as `GoodsType`, cDealerType as `DealerType`, cSName as `SName`, cVGUsed as `VGUsed`, cDatePur as `DatePur`,MAS.cCode as `HSNCODE` ,cSTIN as `STIN`, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`, nQty as `Qty`, nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as `WTIncluded`,PUR.cSName, nTaxableAmt as `TaxableAmount`, round(if(PUR.nWTIncluded=1,(PUR.nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*COM.cRate/100))) as `TaxAmount`,round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*COM.cAddRate/100))) as `AdditionalTaxAmount`,round(if(PUR.nWTIncluded=1,(PUR.nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),0)) as `TaxAmountRem`,round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),0)) as `AdditionalTaxAmountRem` From tblpurreg as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId" +
                                            " left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId  " +
                                            " Where nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and PUR.nOfficeID= " + Forms.Program.nOfficeID + " " +
                                            "and PUR.cDealerType='Registered' and PUR.cGoodsType='VAT'", "tblpurreg"));
            // Registered-dealer VAT purchases from tblpurreg, one row each in table 123. The query
            // has no ORDER BY, so the row order is whatever the database returns.
            for (int nRow = 0; nRow < Mods.Tables["tblpurreg"].Rows.Count; nRow++)
            {
                // Add Table Row's..
                if ((nRow + 1) >= MobjWorddoc.ctl.Tables.GetItem(123).Rows.Count)
                    MobjWorddoc.AddTableRow(123, nRow + 1, 1, TableAddPosition.After);
                // Data starts at row 1 in this table, with no header rows skipped as in tables 109
                // and 112.
                MobjWorddoc.TableText(123, nRow + 1, 1, (nRow + 1) + ".");
                // The supplier's address is looked up in tblcustomer ('SUPP') by the SName id,
                // with one query per row. concat_ws skips NULL address parts, and an id that
                // RecIdLiteral cannot parse becomes NULL and matches no supplier.
                MobjWorddoc.TableText(123, nRow + 1, 2, MoCnn.ExecuteResult("Select concat_ws(', ',cName,cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress from tblcustomer where nCodeNo=" + Forms.Program.nCodeNo + " and cType ='SUPP' and nRecId=" + RecIdLiteral(Mods.Tables["tblpurreg"].Rows[nRow]["SName"]) + " "));
                // FillBlockText spreads the STIN across this row from column 3 up to 13. The next
                // value goes into column 14.
                ClsCommon.FillBlockText(MobjWorddoc, Convert.ToString(Mods.Tables["tblpurreg"].Rows[nRow]["STIN"].ToString()), 123, nRow + 1, 3, 13, false);
                MobjWorddoc.TableText(123, nRow + 1, 14, Convert.ToString(Mods.Tables["tblpurreg"].Rows[nRow]["InvoiceNo"].ToString().ToUpper()));
                // Column 15 shows cDatePur for purchases. The sale register below uses
                // cInvoiceDate in the same column.
                MobjWorddoc.TableText(123, nRow + 1, 15, Convert.ToString(Mods.Tables["tblpurreg"].Rows[nRow]["DatePur"].ToString().ToUpper()));
                MobjWorddoc.TableText(123, nRow + 1, 16, Convert.ToString(Mods.Tables["tblpurreg"].Rows[nRow]["NameCom"].ToString().ToUpper()));
                MobjWorddoc.TableText(123, nRow + 1, 17, Convert.ToString(Mods.Tables["tblpurreg"].Rows[nRow]["HSNCODE"].ToString().ToUpper()));
                MobjWorddoc.TableText(123, nRow + 1, 18, Convert.ToString(Mods.Tables["tblpurreg"].Rows[nRow]["Qty"].ToString().ToUpper()));
                // Net taxable value. For example, TaxableAmount 1100 at 10 + 0 with tax included
                // gives TaxAmountRem 100 and a net of 1000.
                MobjWorddoc.TableText(123, nRow + 1, 19, Convert.ToString(ClsCommon.val(Mods.Tables["tblpurreg"].Rows[nRow]["TaxableAmount"] + "") - (ClsCommon.val(Mods.Tables["tblpurreg"].Rows[nRow]["TaxAmountRem"] + "") + ClsCommon.val(Mods.Tables["tblpurreg"].Rows[nRow]["AdditionalTaxAmountRem"] + ""))));
                // Tax column, base plus additional. For a tax-included row this equals the amount
                // removed in column 19.
                MobjWorddoc.TableText(123, nRow + 1, 20, Convert.ToString(ClsCommon.val(Mods.Tables["tblpurreg"].Rows[nRow]["TaxAmount"] + "") + ClsCommon.val(Mods.Tables["tblpurreg"].Rows[nRow]["AdditionalTaxAmount"] + "")));
                // Column 21 reads back the net value just written to column 19 and adds the tax
                // amounts. Column 19 must be filled first.
                MobjWorddoc.TableText(123, nRow + 1, 21, Convert.ToString(ClsCommon.val(MobjWorddoc.GetSum(123, 19, nRow + 1, nRow + 1) + "") + (ClsCommon.val(Mods.Tables["tblpurreg"].Rows[nRow]["TaxAmount"] + "") + ClsCommon.val(Mods.Tables["tblpurreg"].Rows[nRow]["AdditionalTaxAmount"] + ""))));
            }

            // Header..
            ClsCommon.FillBlockText(MobjWorddoc, Mods.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + Mods.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 124, 3, 32, false);
            // Repeats the sheet 2 header, name and address, TIN, year and month label, in tables
            // 124 to 126 for the sale register.
            ClsCommon.FillBlockText(MobjWorddoc, Mods.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 125, 3, 13, false);
            ClsCommon.FillBlockText(MobjWorddoc, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1), 126, 3, 12, false);
            ClsCommon.FillBlockText(MobjWorddoc, MobjComTax.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 126, 14, 21, false);
            //Detail Header
            Mods.Merge(MoCnn.Execute("Select PUR.nRecID as `Unid`, MAS.cName as `NameCom`, cGoodsType as `GoodsType`, cDealerType as `DealerType`, MAS.cCode as `HSNCODE` , cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`, nQty as `Qty`, nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as `WTIncluded`,PUR.nCustomerID as `CustId`, nTaxableAmt as `TaxableAmount`, nTaxableAmt as `TaxableAmt`, round(if(nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),nTaxableAmt*COM.cRate/100)) as `TaxAmount`,round(if(nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)) as `AdditionalTaxAmount`,round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),0)) as `TaxAmountRem`,round(if(nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),0)) as `AdditionalTaxAmountRem` From tblsalestatedetails as PUR left join tblcommoditydetails as `COM` ON PUR.nCommID = COM.nRecId" +
                                            " left join tblcommoditymaster as `MAS` ON COM.cCommID =MAS.nRecID " +
                                            " Where  PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and PUR.nOfficeID= " + Forms.Program.nOfficeID + " " +
                                            "and PUR.cDealerType='Registered' and PUR.cGoodsType='VAT'", "tblSalereg"));
            // Registered-dealer VAT sales from tblsalestatedetails fill table 127 with the same
            // column layout as table 123.
            for (int nRow = 0; nRow < Mods.Tables["tblSalereg"].Rows.Count; nRow++)
            {
                // Add Table Row's..
                if ((nRow + 1) >= MobjWorddoc.ctl.Tables.GetItem(127).Rows.Count)
                    MobjWorddoc.AddTableRow(127, nRow + 1, 1, TableAddPosition.After);
                MobjWorddoc.TableText(127, nRow + 1, 1, (nRow + 1) + ".");
                // The customer's address comes from tblcustomer ('CUST') by nCustomerID, with one
                // query per row.
                MobjWorddoc.TableText(127, nRow + 1, 2, MoCnn.ExecuteResult("Select concat_ws(', ',cName,cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress from tblcustomer where nCodeNo=" + Forms.Program.nCodeNo + " and cType ='CUST' and nRecId=" + RecIdLiteral(Mods.Tables["tblSalereg"].Rows[nRow]["CustId"]) + " "));
                // The TIN is fetched from tblcustomer, not from the sale row, which costs a second
                // query per row.
                ClsCommon.FillBlockText(MobjWorddoc, MoCnn.ExecuteResult("Select cTIN from tblcustomer where nCodeNo=" + Forms.Program.nCodeNo + " and cType ='CUST' and nRecId=" + RecIdLiteral(Mods.Tables["tblSalereg"].Rows[nRow]["CustId"]) + " "), 127, nRow + 1, 3, 13, false);
                MobjWorddoc.TableText(127, nRow + 1, 14, Convert.ToString(Mods.Tables["tblSalereg"].Rows[nRow]["InvoiceNo"].ToString().ToUpper()));
                MobjWorddoc.TableText(127, nRow + 1, 15, Convert.ToString(Mods.Tables["tblSalereg"].Rows[nRow]["InvoiceDate"].ToString().ToUpper()));
                MobjWorddoc.TableText(127, nRow + 1, 16, Convert.ToString(Mods.Tables["tblSalereg"].Rows[nRow]["NameCom"].ToString().ToUpper()));
                MobjWorddoc.TableText(127, nRow + 1, 17, Convert.ToString(Mods.Tables["tblSalereg"].Rows[nRow]["HSNCODE"].ToString().ToUpper()));
                MobjWorddoc.TableText(127, nRow + 1, 18, Convert.ToString(Mods.Tables["tblSalereg"].Rows[nRow]["Qty"].ToString().ToUpper()));
                // Net taxable value, with the same formula as the purchase register.
                MobjWorddoc.TableText(127, nRow + 1, 19, Convert.ToString(ClsCommon.val(Mods.Tables["tblSalereg"].Rows[nRow]["TaxableAmount"] + "") - (ClsCommon.val(Mods.Tables["tblSalereg"].Rows[nRow]["TaxAmountRem"] + "") + ClsCommon.val(Mods.Tables["tblSalereg"].Rows[nRow]["AdditionalTaxAmountRem"] + ""))));
                MobjWorddoc.TableText(127, nRow + 1, 20, Convert.ToString(ClsCommon.val(Mods.Tables["tblSalereg"].Rows[nRow]["TaxAmount"] + "") + ClsCommon.val(Mods.Tables["tblSalereg"].Rows[nRow]["AdditionalTaxAmount"] + "")));
                // Gross value: the net in column 19 read back with GetSum plus the tax, so column
                // 19 must be written first.
                MobjWorddoc.TableText(127, nRow + 1, 21, Convert.ToString(ClsCommon.val(MobjWorddoc.GetSum(127, 19, nRow + 1, nRow + 1) + "") + (ClsCommon.val(Mods.Tables["tblSalereg"].Rows[nRow]["TaxAmount"] + "") + ClsCommon.val(Mods.Tables["tblSalereg"].Rows[nRow]["AdditionalTaxAmount"] + ""))));
            }
            ///Fill With Authorize Sign
            Mtblstate = MoCnn.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = " + Forms.Program.nPeriod + " and nReturnID = '" + Forms.Program.nReturnID + "'", "AtuhSignatory");
            // With no tblreturnperiod row for the period, the signatory fields keep the values set
            // from tblauthsignatory.
            if (Mtblstate.Rows.Count > 0)
            {
                // A negative nAuthSignID points to an owner record, with the sign stripped to get
                // the id, so -7 reads owner 7. A positive value reads tblauthsignatory. Zero
                // leaves the fields filled earlier from the first signatory row.
                if (ClsCommon.val(Mtblstate.Rows[0]["nAuthSignID"] + "") < 0)
                {
                    // These fields overwrite the values set from tblauthsignatory above. The
                    // signatory chosen for the return period takes precedence.
                    MobjWorddoc.SetFieldText(102, MoCnn.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + RecIdLiteral(Mtblstate.Rows[0]["nAuthSignID"].ToString().Replace("-", "")) + ""));
                    // RecIdLiteral gets the id with its dash removed, so it sees the positive
                    // owner number.
                    MobjWorddoc.SetFieldText(103, MoCnn.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + RecIdLiteral(Mtblstate.Rows[0]["nAuthSignID"].ToString().Replace("-", "")) + ""));
                    MobjWorddoc.SetFieldText(104, MoCnn.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + RecIdLiteral(Mtblstate.Rows[0]["nAuthSignID"].ToString().Replace("-", "")) + ""));
                    // Field 108 also gets cStatus, as in the first-sheet block.
                    MobjWorddoc.SetFieldText(108, MoCnn.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + RecIdLiteral(Mtblstate.Rows[0]["nAuthSignID"].ToString().Replace("-", "")) + ""));
                }
                else if (ClsCommon.val(Mtblstate.Rows[0]["nAuthSignID"] + "") > 0)
                {
                    // A positive id looks up tblauthsignatory by nRecID. This can be a different
                    // signatory from the first row used earlier.
                    MobjWorddoc.SetFieldText(102, MoCnn.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + RecIdLiteral(Mtblstate.Rows[0]["nAuthSignID"]) + ""));
                    MobjWorddoc.SetFieldText(103, MoCnn.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + RecIdLiteral(Mtblstate.Rows[0]["nAuthSignID"]) + ""));
                    MobjWorddoc.SetFieldText(104, MoCnn.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + RecIdLiteral(Mtblstate.Rows[0]["nAuthSignID"]) + ""));
                    // Field 108 again repeats the status written to field 104.
                    MobjWorddoc.SetFieldText(108, MoCnn.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + RecIdLiteral(Mtblstate.Rows[0]["nAuthSignID"]) + ""));
                }
            }
            DateTime cDate1;
            vDate = "";
            // A second date, built the same way, for sheet 2's field 105.
            cDate1 = Convert.ToDateTime(DateTime.Now);
            vDate = cDate1.Date.ToString("dd") + '/' + cDate1.Date.ToString("MM") + '/' + cDate1.Date.ToString("yy");//Date
            if (vDate != "")
            {
                // Only field 105 is set here. Field 106 was set in the first-sheet block when a
                // signatory existed.
                MobjWorddoc.SetFieldText(105, vDate);
            }
            // Field 107 is overwritten with the client master's city even when a signatory city
            // was written earlier, so the city shown on the document comes from CM.
            MobjWorddoc.SetFieldText(107, Mods.Tables["CM"].Rows[0]["cCity"].ToString().ToUpper());
            #endregion
            Forms.FrmLetterHeadMaster MobjLetter = new Forms.FrmLetterHeadMaster();
            // The letterhead is applied after all content is written and before the document is
            // displayed.
            MobjLetter.SetHeader(MobjWorddoc);
            // Displays the filled document. Nothing is saved by this method itself.
            MobjWorddoc.ShowWord();
            // An empty string tells the caller the report was shown. The only other result is the
            // no-client message returned at the start.
            return "";
        }
        /// <summary>
        /// Turns a record id into a SQL literal. Only a whole integer, after trimming, is passed
        /// through, in invariant culture. Anything else becomes NULL, and "nRecId=NULL" matches no
        /// row.
        /// </summary>
        private static string RecIdLiteral(object value)
        {
            long nId;
            // NumberStyles.Integer accepts a leading sign and surrounding whitespace. So " 12 "
            // gives "12" and "-7" gives "-7", while "12.5", text or a DBNull (which
            // Convert.ToString turns into "") gives NULL.
            if (long.TryParse(Convert.ToString(value).Trim(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out nId))
                return nId.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // Returned without quotes, so "nRecId=NULL" compares to NULL and selects nothing
            // instead of failing.
            return "NULL";
        }
        /// <summary>
        /// Adds the tblpurinterstate figure to nPurExe. ClsCommon.val is applied to each query
        /// result before adding.
        /// </summary>
        public double PurchExmptGoods()
        {
            // Each helper opens its own DbConnection and depends only on the Forms.Program
            // selection, so it can be called in any order.
            DbConnection MobjCon = new DbConnection();
            string vPurByTr = "";
            string vPurExe = "";
            double StrPurchExmptGoods = 0;
            // The four tblpurinterstate columns are added by the query into one value.
            vPurByTr = MobjCon.ExecuteResult("Select nPurByTr + nPurPrin + nPurImport + nPurExport  From tblpurinterstate  where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            vPurExe = MobjCon.ExecuteResult("Select nPurExe  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            // The two raw results are converted with ClsCommon.val and added. For example, 1200
            // and 300 give 1500, the value written to table 107 row 3.
            StrPurchExmptGoods = ClsCommon.val(vPurByTr + "") + ClsCommon.val(vPurExe + "");
            return StrPurchExmptGoods;
        }
        /// <summary>
        /// Same as PurchExmptGoods but with the N-suffixed columns of both tables. The result goes
        /// to table 108 row 3.
        /// </summary>
        public double PurchNonExmptGoods()
        {
            DbConnection MobjCon = new DbConnection();
            string vPurByTr = "";
            string vPurExe = "";
            double StrPurchNonExmptGoods = 0;
            vPurByTr = MobjCon.ExecuteResult("Select nPurByTrN + nPurPrinN + nPurImportN + nPurExportN  From tblpurinterstate  where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            vPurExe = MobjCon.ExecuteResult("Select nPurExeN  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            // Adds the two converted results, as in PurchExmptGoods.
            StrPurchNonExmptGoods = ClsCommon.val(vPurByTr + "") + ClsCommon.val(vPurExe + "");
            return StrPurchNonExmptGoods;
        }
        /// <summary>
        /// Adds nTaxable + nOther from tblpurinterstate to nPurOth from tbldetailspurreg for table
        /// 107 row 6.
        /// </summary>
        public double OtherPurch()
        {
            DbConnection MobjCon = new DbConnection();
            string vPurByTr = "";
            string vPurExe = "";
            double StrPurchExmptGoods = 0;
            vPurByTr = MobjCon.ExecuteResult("Select nTaxable + nOther  From tblpurinterstate  where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            vPurExe = MobjCon.ExecuteResult("Select nPurOth  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            StrPurchExmptGoods = ClsCommon.val(vPurByTr + "") + ClsCommon.val(vPurExe + "");
            return StrPurchExmptGoods;
        }
        /// <summary>
        /// Counterpart of OtherPurch using nTaxableN, nOtherN and nPurOthN, for table 108 row 6.
        /// </summary>
        public double OtherNonPurch()
        {
            DbConnection MobjCon = new DbConnection();
            string vPurByTr = "";
            string vPurExe = "";
            double StrPurchExmptGoods = 0;
            vPurByTr = MobjCon.ExecuteResult("Select nTaxableN + nOtherN  From tblpurinterstate  where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            vPurExe = MobjCon.ExecuteResult("Select nPurOthN  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            StrPurchExmptGoods = ClsCommon.val(vPurByTr + "") + ClsCommon.val(vPurExe + "");
            return StrPurchExmptGoods;
        }
        /// <summary>
        /// Adds nUFormI from tblinterstatesales to nSalExe from tbldetailspurreg for table 110 row
        /// 3.
        /// </summary>
        public double TurnOverSaleExGoodsVAT()
        {
            DbConnection MobjCon = new DbConnection();
            string vPurByTr = "";
            string vPurExe = "";
            double StrPurchExmptGoods = 0;
            vPurByTr = MobjCon.ExecuteResult("Select nUFormI  From tblinterstatesales  where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            vPurExe = MobjCon.ExecuteResult("Select nSalExe  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            StrPurchExmptGoods = ClsCommon.val(vPurByTr + "") + ClsCommon.val(vPurExe + "");
            return StrPurchExmptGoods;
        }
        /// <summary>
        /// Computes table 110 row 4 from GrdTaxInStatesaleVAT rows marked 'With Declaration Form'
        /// plus two tblinterstatesales columns.
        /// </summary>
        public double InterStateSaleAgWithFormC()
        {
            DbConnection MobjCon = new DbConnection();
            System.Data.DataTable dblState = new System.Data.DataTable();
            double StrInterStateSaleAgWithFormC = 0;
            double dSale = 0;
            string nUFormH = "";
            // Tax is deducted only from tax-inclusive rows, using the base rate alone. Other rows
            // count at full nSaleAmt.
            dblState = MobjCon.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax' From tbltaxinterstatesales    Where   nCodeNo = '" + Forms.Program.nCodeNo + "'and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nOfficeID= " + Forms.Program.nOfficeID + " and nReturnID ='" + Forms.Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleVAT' and cTraType ='With Declaration Form' order by nRecID ", "tbltaxinterstatesales");
            for (int i = 0; i < dblState.Rows.Count; i++)
            {
                // For example, nSaleAmt 1040 with nNetSale 1040 at rate 4, tax included, gives Tax
                // 40 and adds 1000. The same row without tax included adds the full 1040.
                dSale = dSale + ClsCommon.val(dblState.Rows[i]["nSaleAmt"] + "") - ClsCommon.val(dblState.Rows[i]["Tax"] + "");
            }
            // The query adds nS56CEI and nS56CEII into one value.
            nUFormH = MobjCon.ExecuteResult("Select nS56CEI+ nS56CEII  From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            // Adds the nS56CEI and nS56CEII totals to the declaration-form sales.
            StrInterStateSaleAgWithFormC = ClsCommon.val(nUFormH + "") + ClsCommon.val(dSale + "");
            return StrInterStateSaleAgWithFormC;
        }
        /// <summary>
        /// Computes table 110 row 5 from the same query, but for cTraType 'Without Declaration
        /// Form', with nothing else added.
        /// </summary>
        public double InterStateSaleAgWithoutFormC()
        {
            DbConnection MobjCon = new DbConnection();
            System.Data.DataTable dblState = new System.Data.DataTable();
            double StrInterStateSaleAgWithoutFormC = 0;
            double dSale = 0;
            dblState = MobjCon.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax' From tbltaxinterstatesales    Where   nCodeNo = '" + Forms.Program.nCodeNo + "'and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID ='" + Forms.Program.nReturnID + "' and nOfficeID= " + Forms.Program.nOfficeID + " and cTableID = 'GrdTaxInStatesaleVAT' and cTraType ='Without Declaration Form' order by nRecID ", "tbltaxinterstatesales");
            for (int i = 0; i < dblState.Rows.Count; i++)
            {
                dSale = dSale + ClsCommon.val(dblState.Rows[i]["nSaleAmt"] + "") - ClsCommon.val(dblState.Rows[i]["Tax"] + "");
            }
            // The loop total is returned as is. With no matching rows it is 0.
            StrInterStateSaleAgWithoutFormC = dSale;
            return StrInterStateSaleAgWithoutFormC;
        }
        /// <summary>
        /// Adds nUFormF from tblinterstatesales to nSalCon from tbldetailspurreg for table 110 row
        /// 9.
        /// </summary>
        public double ConsignmentSale()
        {
            DbConnection MobjCon = new DbConnection();
            string vPurByTr = "";
            string vPurExe = "";
            double StrConsignmentSale = 0;
            vPurByTr = MobjCon.ExecuteResult("Select nUFormF  From tblinterstatesales  where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            vPurExe = MobjCon.ExecuteResult("Select nSalCon  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            StrConsignmentSale = ClsCommon.val(vPurByTr + "") + ClsCommon.val(vPurExe + "");
            return StrConsignmentSale;
        }
        /// <summary>
        /// Computes table 111 row 5 from the GrdTaxInStatesaleNVAT interstate sales plus nSalOthN.
        /// </summary>
        public double AnyOtherSaleAmountNonVAT()
        {
            DbConnection MobjCon = new DbConnection();
            System.Data.DataTable dblState = new System.Data.DataTable();
            double StrAnyOtherSaleAmountNonVAT = 0;
            double dSale = 0;
            string vTaxRate = "";
            // The Tax column uses nRate alone, so any additional rate is not removed from these
            // sales.
            dblState = MobjCon.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax' From tbltaxinterstatesales    Where   nCodeNo = '" + Forms.Program.nCodeNo + "'and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nOfficeID= " + Forms.Program.nOfficeID + " and nReturnID ='" + Forms.Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleNVAT'  order by nRecID ", "tbltaxinterstatesales");
            for (int i = 0; i < dblState.Rows.Count; i++)
            {
                // Only rows from GrdTaxInStatesaleNVAT count, with any tax included in the sale
                // amount taken out.
                dSale = dSale + ClsCommon.val(dblState.Rows[i]["nSaleAmt"] + "") - ClsCommon.val(dblState.Rows[i]["Tax"] + "");
            }
            vTaxRate = MobjCon.ExecuteResult("Select nSalOthN  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            // nSalOthN is added to the net interstate sales. With no rows and no value the result
            // depends only on ClsCommon.val's conversion.
            StrAnyOtherSaleAmountNonVAT = ClsCommon.val(vTaxRate + "") + dSale;
            return StrAnyOtherSaleAmountNonVAT;
        }
        /// <summary>
        /// Returns the period's summed adjustment columns from tbltaxpaycredit as a double,
        /// converted through ClsCommon.val.
        /// </summary>
        public double AdjustmentAgTaxPay()
        {
            DbConnection MobjCon = new DbConnection();
            System.Data.DataTable dblState = new System.Data.DataTable();
            string vTaxRate = "";
            double vTotalOut = 0;
            // Sums nCrdAdj and nCrdUPTTAct from the period's tbltaxpaycredit row.
            vTaxRate = MobjCon.ExecuteResult("Select nCrdAdj+nCrdUPTTAct  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID= " + Forms.Program.nOfficeID + "");
            vTotalOut = ClsCommon.val(vTaxRate + "");
            return vTotalOut;
        }
        /// <summary>
        /// Computes the credit applied against tax: the tax still payable after deductions, capped
        /// by the credit available. Every call repeats all its queries and ClsCompTax calls.
        /// </summary>
        public double AdjustValue()
        {
            DbConnection MobjCon = new DbConnection();
            ClsCompTax MobjComTax = new ClsCompTax();
            double vTotalPurchase = 0;
            double vTotalSalesInwithin = 0;
            double vTotalTransferRight = 0;
            double vTotalIn = 0;
            double dAdjustValue = 0;
            // The tax totals for the period come from ClsCompTax, the same methods that fill table
            // 115 rows 1 and 2.
            vTotalPurchase = MobjComTax.TotalTaxTurnPurchase(Forms.Program.nPeriod);
            vTotalSalesInwithin = MobjComTax.TotalTaxTurnSaleWithIn(Forms.Program.nPeriod);
            vTotalTransferRight = MobjComTax.TotalTaxTransferRight(Forms.Program.nPeriod);
            // The four tbltaxpaycredit payment columns below are fetched by separate queries and
            // are only converted when added up.
            string vnPayTaxSourse = MobjCon.ExecuteResult("Select nPayTaxSourse From tbltaxpaycredit Where nCodeno =" + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod =" + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " ");
            string vXXVIB = MobjCon.ExecuteResult("Select nPayXXVIB From tbltaxpaycredit Where nCodeno =" + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod =" + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " ");
            string vInstallSch = MobjCon.ExecuteResult("Select nPayInsSch From tbltaxpaycredit Where nCodeno =" + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod =" + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " ");
            string vPayOther = MobjCon.ExecuteResult("Select nPayOther From tbltaxpaycredit Where nCodeno =" + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod =" + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " ");
            // For example, 600 + 400 + 0 in tax totals, 0 in payments and composition tax of 50
            // give vTotalIn 1050. Removing the composition tax on the next line leaves 1000.
            vTotalIn = vTotalPurchase + vTotalSalesInwithin + vTotalTransferRight + ClsCommon.val((vnPayTaxSourse + "")) + ClsCommon.val((vXXVIB + "")) + ClsCommon.val((vInstallSch + "")) + ClsCommon.val((vPayOther + "")) + MobjComTax.TotalCompTax(Forms.Program.nPeriod);
            // The composition tax added into vTotalIn is taken back out here. The net value
            // therefore excludes it.
            double vNetTaxableValue = ClsCommon.CheckNegative(vTotalIn - MobjComTax.TotalCompTax(Forms.Program.nPeriod));
            // Previous credit, one of the two parts of the credit available.
            string mnCrdPre = MobjCon.ExecuteResult("Select nCrdPre From tbltaxpaycredit Where nCodeno =" + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod =" + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " ");
            // ITC earned, converted to a string so it passes through ClsCommon.val like the other
            // query results.
            string vTotalItc = Convert.ToString(MobjComTax.ITCEarned(Forms.Program.nPeriod));

            // These three ClsCompTax amounts are subtracted from the net taxable value to give the
            // tax still payable.
            double vTdsCalc = MobjComTax.TdsCalc(Forms.Program.nPeriod);
            double vTaxDepositAdj = MobjComTax.TaxDepositAdj(Forms.Program.nPeriod);
            double VatDetails = MobjComTax.VatDetails(Forms.Program.nPeriod);
            // Tax still payable after TDS, deposit adjustment and VAT details are deducted from
            // the net taxable value.
            double nTaxAmtAPCal = ClsCommon.CheckNegative((Convert.ToDouble(vNetTaxableValue) - ((Convert.ToDouble(vTdsCalc) + Convert.ToDouble(vTaxDepositAdj) + Convert.ToDouble(VatDetails)))));
            // Credit available. For example, nCrdPre 100 and ITC 200 give 300.
            double nTotPayIn = ClsCommon.CheckNegative((ClsCommon.val(mnCrdPre + "") + ClsCommon.val(vTotalItc + "")));
            // The adjustment is the smaller of tax still payable and available credit, which is
            // previous credit plus ITC earned. Example: payable 500 and credit 300 give 300;
            // payable 200 and credit 300 give 200.
            if (nTaxAmtAPCal > nTotPayIn)
            {
                // The credit is the limit, so all of it is applied.
                dAdjustValue = nTotPayIn;
            }
            else
            {
                // The tax still payable is the limit, so only that much of the credit is applied.
                dAdjustValue = nTaxAmtAPCal;
            }
            return dAdjustValue;
        }
    }
}
