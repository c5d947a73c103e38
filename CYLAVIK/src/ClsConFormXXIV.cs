/*
 * Builds a tax return document and shows it. RptFormXXIV opens a template and runs aggregate and
 * detail queries. Each query is scoped to the client, financial year, period and return held in
 * Program's static fields, plus the caller's WhereString. The results go into numbered fields and
 * tables of the document. Each public helper returns one total as a double drawn from the same
 * tables, and RptFormXXIV writes several of them into summary cells. Many cells are filled from
 * sums read back out of cells written earlier, so the order of writes inside RptFormXXIV matters.
 * All database access goes through the one shared Con field.
 */
using System;

using CYLAVIK.Forms;

namespace CYLAVIK
{
    /// <summary>
    /// The class holds one DbConnection and no other state, so each report run reads every figure
    /// from the database again.
    /// </summary>
    class ClsConFormXXIV
    {
        /// <summary>
        /// Every Execute and ExecuteResult call in this class goes through this one connection,
        /// which is created with the instance.
        /// </summary>
        DbConnection Con = new DbConnection();

        /// <summary>
        /// Builds and shows the report. It returns an empty string on success, or a user message
        /// when the client master has no row for Program.nCodeNo. WhereString is pasted verbatim
        /// into most WHERE clauses, between other conditions, so it must be empty or a fragment
        /// that begins with a connective such as "and". It is not applied to the return period
        /// header, client master, authorised signatory, signatory id or customer lookups.
        /// </summary>
        public string RptFormXXIV(string WhereString)
        {
            
            // Each detail result set is kept here under its own table name. Merge adds a DataTable
            // by its TableName, and merging a second table under a name already present would fold
            // its rows into the first, so every name used below must stay distinct.
            System.Data.DataSet theData = new System.Data.DataSet();
            ClsPurchaseSale objPurchaseSale = new ClsPurchaseSale();
            ClsCompTax objTax = new ClsCompTax();
            System.Data.DataTable Dt = new System.Data.DataTable();
            // The nTmp totals cover one detail table at a time and are reset between tables.
            // nTotNetSale and nTotTax run across both unregistered purchase tables to give the
            // grand total written after the second one.
            double nTmpNetSale = 0;
            double nTmpTax = 0;
            double nTotNetSale = 0;
            double nTotTax = 0;
                
            string cDate;
            
            // Opens the report template from the Reports folder under Program.vDataPath. Every
            // later SetFieldText, TableText, AddTableRow and GetSum call writes to or reads from
            // this one document object.
            KDKWord.KDKWord prnkdk = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form24.zen");

            // The SQL turns nReturnPeriod 0 into Monthly, 1 into Quarterly and any other value
            // into Annual. Only the first matching row is used, and field 111 keeps its template
            // text when no row matches.
            Dt = Con.Execute("Select IF(nReturnPeriod =0,'Monthly',IF(nReturnPeriod=1,'Quarterly','Annual')) as `Return Period` From tblreturnperiod as a left join tbllistfill as b On a.nPeriod=b.nID and b.Ctype='Period' where nCodeNo =" + Program.nCodeNo + " and nFinyear ='" + Program.cFinYear + "'" + "and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " ", "DATA");
            if (Dt.Rows.Count > 0)
            {
                prnkdk.SetFieldText(111, Dt.Rows[0]["Return Period"].ToString());
            }

            // The select list comes from ClsSecurity.GFSFields. Later lines read cCircle,
            // cClientName, Address, cTINNO and cCity from row 0 of CM, so those columns must be
            // among the fields it yields.
            theData.Merge(Con.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo, "CM"));
            // Returns before any table is filled. Callers tell this message apart from success
            // because it is non-empty.
            if (theData.Tables["CM"].Rows.Count == 0) { return "Please Create a client in Client Master, and try again"; }

            // The financial year label is cFinYear, a dash, then cFinYear plus one.
            // Convert.ToInt16 throws unless cFinYear is a whole number that fits in a short.
            ClsCommon.FillBlockText(prnkdk, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1).ToString(), 100, 4, 12, false);
            // The period text comes from ClsCompTax.SetMonthDate for Program.nPeriod and is laid
            // out by FillBlockText with the same position arguments as the year above.
            ClsCommon.FillBlockText(prnkdk, Convert.ToString(objTax.SetMonthDate(Program.nPeriod)), 101, 3, 12, false);
            prnkdk.TableText(103, 1, 3, theData.Tables["CM"].Rows[0]["cCircle"].ToString().ToUpper());
            prnkdk.TableText(104, 1, 3, theData.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + theData.Tables["CM"].Rows[0]["Address"].ToString().ToUpper());
            ClsCommon.FillBlockText(prnkdk, theData.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 105, 4, 14, false);
            // Expects a tblreturnperiod row for the current client, return, period and year. The
            // next line reads Rows[0] without a count check, so with no row it throws.
            theData.Merge(Con.Execute("Select cAuthDesig from tblreturnperiod where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'", "RP"));
            prnkdk.TableText(102, 1, 3, theData.Tables["RP"].Rows[0]["cAuthDesig"].ToString().ToUpper());

            // Column 3, rows 1 to 6, receive the VAT purchase figures in a fixed order. Row 7
            // totals them by reading those cells back, so a figure counts only while its row stays
            // inside the GetSum range.
            prnkdk.TableText(107, 1, 3, System.Convert.ToString(objPurchaseSale.PurchaseRegisteredVAT(WhereString)));
            prnkdk.TableText(107, 2, 3, System.Convert.ToString(objPurchaseSale.PurchaseUnRegisteredVAT(WhereString)));
            prnkdk.TableText(107, 3, 3, System.Convert.ToString(PurchExmptGoods(WhereString)));
            // In SQL, sum(a)+sum(b)+... is NULL when any one of the seven column sums is NULL, for
            // example when no row matches. Whatever ExecuteResult returns for that is written to
            // the cell as is.
            prnkdk.TableText(107, 4, 3, Con.ExecuteResult("Select sum(nPurByTr)+sum(nPurPrin)+sum(nPurImport)+sum(nPurExport)+sum(nTaxable)+sum(nOther)+sum(nPurEx) From tblpurinterstate where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod+" and nFinYear ='"+Program.cFinYear+"' "+WhereString+""));
            prnkdk.TableText(107, 5, 3, Con.ExecuteResult("Select sum(nPurPri) From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+""));
            prnkdk.TableText(107, 6, 3, Con.ExecuteResult("Select sum(nPurOth) From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+""));
            // Reads back the six column-3 cells just written and writes their total, so it must
            // stay after them.
            prnkdk.TableText(107, 7, 3, System.Convert.ToString(prnkdk.GetSum(107, 3, 1, 6)));

            prnkdk.TableText(108, 1, 3, System.Convert.ToString(objPurchaseSale.PurchaseRegisteredNonVAT(WhereString)));
            prnkdk.TableText(108, 2, 3, System.Convert.ToString(objPurchaseSale.PurchaseUnRegisteredNonVAT(WhereString)));
            prnkdk.TableText(108, 3, 3, System.Convert.ToString(PurchNonExmptGoods(WhereString)));
            // This is the same seven-column sum as row 4 of table 107, over the N columns.
            // WhereString sits before the nFinYear test here, which gives the same result as long
            // as it begins with "and".
            prnkdk.TableText(108, 4, 3, Con.ExecuteResult("Select sum(nPurByTrN)+sum(nPurPrinN)+sum(nPurImportN)+sum(nPurExportN)+sum(nTaxableN)+sum(nOtherN)+sum(nPurExN) From tblpurinterstate where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " "+WhereString+" and nFinYear ='"+Program.cFinYear+"'"));
            prnkdk.TableText(108, 5, 3, Con.ExecuteResult("Select sum(nPurPriN) From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " "+WhereString+" and nFinYear ='"+Program.cFinYear+"'"));
            prnkdk.TableText(108, 6, 3, Con.ExecuteResult("Select sum(nPurOthN) From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+""));
            prnkdk.TableText(108, 7, 3, System.Convert.ToString(prnkdk.GetSum(108, 3, 1, 6)));
            // Row 8 combines both purchase summaries by re-summing rows 1 to 6 of tables 107 and
            // 108, so both tables must be complete before this line.
            prnkdk.TableText(108, 8, 3, System.Convert.ToString(Convert.ToDouble(prnkdk.GetSum(107, 3, 1, 6)) + Convert.ToDouble(prnkdk.GetSum(108, 3, 1, 6))));

            prnkdk.TableText(130, 5, 3,"");
            
            // i tracks the current detail row. It starts at 3 so that it stays equal to j + 3 at
            // the top of each pass of the loop filling table 109.
            int i = 3;
        
            // Tax and AddTax are each entry's tax at the commodity's rate and additional rate.
            // When nWTIncluded is 1 the amount already contains both, so each is carved out of the
            // inclusive total; TaxRem and AddTaxRem repeat them only in that case and are 0
            // otherwise. Example: amount 1120 with rates 10 and 2, inclusive, gives Tax 100,
            // AddTax 20, Rem values 100 and 20, and net 1000. Exclusive amount 1000 gives the same
            // taxes with Rem 0. round() yields whole numbers.
            theData.Merge(Con.Execute("Select c.cName as `CommName`,c.cCode as `cCode`," +
                           "b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nAmt  as `PurAmt`,a.nWTIncluded  as `nWTI`,a.nTax as `nTax`," +
                           "round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) 'Tax'," +
                           "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100)) 'AddTax'," +
                           "round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem'," +
                           "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTaxRem'" +
                           " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID " +
                           "left join tblcommoditymaster as c ON b.cCommID=c.nRecId " +
                           "Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " " + WhereString + " and a.nReturnID =" + Program.nReturnID + " and " +
                           " a.cTableid ='PURUNREGVATGOODS' order By a.nRecid ", "tblpurunregister"));

            // Each unregistered VAT-goods purchase becomes one row from row 3 down. A row holds
            // the serial number, the rate, the upper-cased commodity name with its code in
            // brackets, the net amount and the total tax.
            for (int j = 0; j < theData.Tables["tblpurunregister"].Rows.Count; j++)
            {

                // Grows the table whenever the target row is at or beyond its last row, inserting
                // below it so that the next entry or the Total line has a row to go to.
                if (j + 3 >= prnkdk.ctl.Tables.GetItem(109).Rows.Count)
                    prnkdk.AddTableRow(109, j + 3, 1, TXTextControl.TableAddPosition.Below);
                prnkdk.TableText(109, j + 3, 1, (j + 1).ToString()  +".");
                prnkdk.TableText(109, j + 3, 2 , Convert.ToString(ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["nRate"] + "")));
                prnkdk.TableText(109, j + 3, 3, theData.Tables["tblpurunregister"].Rows[j]["CommName"].ToString().ToUpper() + " [" + theData.Tables["tblpurunregister"].Rows[j]["cCode"].ToString() + "]");
                // Net amount is PurAmt minus the embedded tax parts. Those parts are 0 for
                // tax-exclusive entries, so exclusive amounts pass through unchanged.
                prnkdk.TableText(109, j + 3, 4 , Convert.ToString(ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["PurAmt"] + "") - (ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["TaxRem"] + "") + ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["AddTaxRem"] + ""))));
                prnkdk.TableText(109, j + 3, 5 , Convert.ToString(ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["Tax"] + "") + ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["AddTax"] + "")));
                nTmpNetSale = nTmpNetSale + ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["PurAmt"] + "") - (ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["TaxRem"] + "") + ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["AddTaxRem"] + ""));
                nTmpTax = nTmpTax + ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["Tax"] + "") + ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["AddTax"] + "");
                // The same net and tax are also added to the grand totals, which keep running
                // through table 130 below.
                nTotNetSale = nTotNetSale + ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["PurAmt"] + "") - (ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["TaxRem"] + "") + ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["AddTaxRem"] + ""));
                nTotTax = nTotTax + ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["Tax"] + "") + ClsCommon.val(theData.Tables["tblpurunregister"].Rows[j]["AddTax"] + "");
                i = i + 1;
                    
            }


            
            // After the loop i is 3 plus the entry count, and the Total is written to row i + 1.
            // With two entries, the data fill rows 3 and 4 and the Total lands in row 6.
            if (i + 1 >= prnkdk.ctl.Tables.GetItem(109).Rows.Count)
                prnkdk.AddTableRow(109, i, 1, TXTextControl.TableAddPosition.Below);
            prnkdk.TableText(109, i + 1, 3, "Total");
            prnkdk.TableText(109, i + 1, 4, Convert.ToString(nTmpNetSale));
            prnkdk.TableText(109, i + 1, 5, Convert.ToString(nTmpTax));

            // nTotNetSale and nTotTax are not reset here, so the grand total after table 130
            // covers both unregistered purchase tables.
            i = 3;
            nTmpNetSale = 0;
            nTmpTax = 0;


            

            // Uses the same tax arithmetic as the VAT-goods query, for entries tagged
            // PURUNREGNVATGOODS, under its own table name.
            theData.Merge(Con.Execute("Select c.cName as `CommName` ,c.cCode as `cCode` ,"+
                                      "b.cRate  as  `nRate`,b.cAddRate  as `AddRate`,a.nAmt  as `PurAmt`,"+
                                      "a.nWTIncluded  as `nWTI`,a.nTax as `nTax`," +
                                      "round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) 'Tax'," +
                                      "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100)) 'AddTax'," +
                                      "round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem'," +
                                      "round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTaxRem'" +
                                      " from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID " +
                                      "left join tblcommoditymaster as c ON b.cCommID=c.nRecId " +
                                      "Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " " + WhereString + " and " +
                                      " a.cTableid ='PURUNREGNVATGOODS' order By a.nRecid ", "tblpurunNregister"));

            // Rows here are addressed as i + 1, so they start at row 4, while the serial number
            // still counts from 1 via j.
            for (int j = 0; j < theData.Tables["tblpurunNregister"].Rows.Count; j++)
            {

                if (i + 1 >= prnkdk.ctl.Tables.GetItem(130).Rows.Count)
                    prnkdk.AddTableRow(130, i + 1, 1, TXTextControl.TableAddPosition.Below);
                prnkdk.TableText(130, i + 1, 1, (j + 1).ToString()+".");
                prnkdk.TableText(130, i + 1, 2 , Convert.ToString(ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["nRate"] + "")));
                prnkdk.TableText(130, i + 1, 3, theData.Tables["tblpurunNregister"].Rows[j]["CommName"].ToString().ToUpper() + " [" + theData.Tables["tblpurunNregister"].Rows[j]["cCode"].ToString() + "]");
                prnkdk.TableText(130, i + 1, 4 , Convert.ToString(ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["PurAmt"] + "") - (ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["TaxRem"] + "") + ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["AddTaxRem"] + ""))));
                prnkdk.TableText(130, i + 1, 5 , Convert.ToString(ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["Tax"] + "") + ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["AddTax"] + "")));
                nTmpNetSale = nTmpNetSale + ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["PurAmt"] + "") - (ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["TaxRem"] + "") + ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["AddTaxRem"] + ""));
                nTmpTax = nTmpTax + ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["Tax"] + "") + ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["AddTax"] + "");
                nTotNetSale = nTotNetSale + ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["PurAmt"] + "") - (ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["TaxRem"] + "") + ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["AddTaxRem"] + ""));
                nTotTax = nTotTax + ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["Tax"] + "") + ClsCommon.val(theData.Tables["tblpurunNregister"].Rows[j]["AddTax"] + "");
                i = i + 1;
            }

            // With n entries, the data fill rows 4 to n + 3, the Total goes to row n + 4 and the
            // Grand Total to row n + 5.
            if (i + 1 >= prnkdk.ctl.Tables.GetItem(130).Rows.Count)
                prnkdk.AddTableRow(130, i, 1, TXTextControl.TableAddPosition.Below);
            prnkdk.TableText(130, i + 1, 3, "Total");
            prnkdk.TableText(130, i + 1, 4 , Convert.ToString(nTmpNetSale));
            prnkdk.TableText(130, i + 1, 5 , Convert.ToString(nTmpTax));

         
             // The Grand Total row carries the combined net and tax of both unregistered purchase
             // tables, taken from nTotNetSale and nTotTax.
             if (i + 2 >= prnkdk.ctl.Tables.GetItem(130).Rows.Count)
                prnkdk.AddTableRow(130, i + 1, 1, TXTextControl.TableAddPosition.Below);
            prnkdk.TableText(130, i + 2, 3, "Grand Total");
            prnkdk.TableText(130, i + 2, 4 , Convert.ToString(nTotNetSale));
            prnkdk.TableText(130, i + 2, 5 , Convert.ToString(nTotTax));

            // Column 3, rows 1 to 10 of table 110, get the VAT sales figures in order. Row 11
            // totals them from the cells, and row 7 of table 111 re-sums the same cells, so a
            // figure moved out of rows 1 to 10 drops out of both totals.
            prnkdk.TableText(110, 1, 3, System.Convert.ToString(objPurchaseSale.SalesAgTaxIncRegVAT(WhereString)));
            prnkdk.TableText(110, 2, 3, System.Convert.ToString(objPurchaseSale.SalesAgTaxIncRegNonVAT(WhereString)));
            prnkdk.TableText(110, 3, 3, System.Convert.ToString(TurnOverSaleExGoodsVAT(WhereString)));
            prnkdk.TableText(110, 4, 3, System.Convert.ToString(InterStateSaleAgWithFormC(WhereString)));
            prnkdk.TableText(110, 5, 3, System.Convert.ToString(InterStateSaleAgWithoutFormC(WhereString)));
            // nExport and nUFormH are added per row inside one sum. A row where either is NULL
            // adds nothing, rather than turning the whole result NULL as the sum(a)+sum(b) form
            // can.
            prnkdk.TableText(110, 6, 3, Con.ExecuteResult("Select sum(nExport + nUFormH) From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+""));
            prnkdk.TableText(110, 7, 3, Con.ExecuteResult("Select sum(nImport) From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+""));
            prnkdk.TableText(110, 8, 3, Con.ExecuteResult("Select sum(nOutside) From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+""));
            prnkdk.TableText(110, 9, 3, System.Convert.ToString(ConsignmentSale(WhereString)));
            prnkdk.TableText(110, 10, 3, Con.ExecuteResult("Select sum(nSalOth)  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+""));
            prnkdk.TableText(110, 11, 3, System.Convert.ToString(prnkdk.GetSum(110, 3, 1, 10)));

            prnkdk.TableText(111, 1, 3, System.Convert.ToString(Convert.ToDouble(objPurchaseSale.SalesAgTaxIncUnRegVAT(WhereString))+Convert.ToDouble(objPurchaseSale.SalesAgTaxIncUnRegNonVAT(WhereString))));
            prnkdk.TableText(111, 2, 3, Con.ExecuteResult("Select sum(nSalExeN)  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+""));
            prnkdk.TableText(111, 3, 3, Con.ExecuteResult("Select sum(nSalGoodsN)  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+""));
            prnkdk.TableText(111, 4, 3, Con.ExecuteResult("Select sum(nSalPriN)  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+""));
            prnkdk.TableText(111, 5, 3, System.Convert.ToString(AnyOtherSaleAmountNonVAT(WhereString)));
            prnkdk.TableText(111, 6, 3, System.Convert.ToString(prnkdk.GetSum(111, 3, 1, 5)));

            // Row 7 is the overall sales total: table 110 rows 1 to 10 plus table 111 rows 1 to 5,
            // read back from the cells.
            prnkdk.TableText(111, 7, 3, System.Convert.ToString(Convert.ToDouble(prnkdk.GetSum(110, 3, 1, 10)) + Convert.ToDouble(prnkdk.GetSum(111, 3, 1, 5))));

            // Tables 113 and 114 each get one tbltaxpaycredit sum. Rows 3 and 4 of table 115 below
            // run the same two queries again.
            prnkdk.TableText(113, 1, 3, Con.ExecuteResult("Select sum(nPayInsSch)  From tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+""));
            prnkdk.TableText(114, 1, 3, Con.ExecuteResult("Select sum(nPayTaxSourse) From tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+""));

            // Rows 1 and 2 come from ClsCompTax for the current period. Row 5 totals rows 1 to 4,
            // and table 117 row 1 later re-sums the same four cells.
            prnkdk.TableText(115, 1, 3, System.Convert.ToString(objTax.TotalTaxTurnPurchase(Program.nPeriod,WhereString)));
            prnkdk.TableText(115, 2, 3, System.Convert.ToString(objTax.TotalTaxTurnSaleWithIn(Program.nPeriod,WhereString)));
            prnkdk.TableText(115, 3, 3, Con.ExecuteResult("Select sum(nPayInsSch)  From tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+""));
            prnkdk.TableText(115, 4, 3, Con.ExecuteResult("Select sum(nPayTaxSourse)  From tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+""));
            prnkdk.TableText(115, 5, 3, System.Convert.ToString(prnkdk.GetSum(115, 3, 1, 4)));

          

          
            // Resets the running totals for the sales detail tables 112 and 131. nTotNetSale and
            // nTotTax are cleared too, and only the non-VAT sales loop adds to them.
            nTmpNetSale = 0;
            nTmpTax = 0;
            i = 3;

            nTotNetSale = 0;
            nTotTax = 0;
            // nTmpTC holds one row's computed tax so that it can be compared with the tax recorded
            // as collected.
            double nTmpTC = 0;

            // Splits tax the same way as the purchase queries, inclusive or exclusive, but based
            // on nNetSale. It also returns cTraType and nTaxCollected, as nTC, for each
            // SaleVatGoods entry.
            theData.Merge(Con.Execute("Select c.cName as `CommName`,c.cCode as `cCode` ,b.cRate  as  `nRate`,"+
                                       "b.cAddRate  as `AddRate`,a.nSaleAmt  as `SaleAmt`,a.nnetsale as netsale,"+
                                      "a.nWTIncluded  as `nWTI`,a.cTraType as `cTraType`,a.nTaxCollected as nTC,"+
                                      "round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100)) 'Tax',"+
                                      "round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax',"+
                                      "round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem'," +
                                      "round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTaxRem'" +
                                      " from tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId " +
                                      "left join tblcommoditymaster as c ON b.cCommID=c.nRecId " +
                                      "Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + "  "+ WhereString + " and " +
                                      " a.cTableid ='SaleVatGoods' order By a.nRecid ", "tblSale1"));

            for (int j = 0; j < theData.Tables["tblSale1"].Rows.Count; j++)
            {
                if (j + 3 >= prnkdk.ctl.Tables.GetItem(112).Rows.Count)
                    prnkdk.AddTableRow(112, j + 3, 1, TXTextControl.TableAddPosition.Below);
                prnkdk.TableText(112, j + 3, 1, (j + 1).ToString()+".");
                prnkdk.TableText(112, j + 3, 2, Convert.ToString(ClsCommon.val(theData.Tables["tblSale1"].Rows[j]["nRate"] + "")));
                prnkdk.TableText(112, j + 3, 3 , theData.Tables["tblSale1"].Rows[j]["CommName"].ToString().ToUpper() + " [" + theData.Tables["tblSale1"].Rows[j]["cCode"].ToString() + "]");

                // Column 4 depends on cTraType. An UnRegistered sale shows netsale as stored, a
                // Registered one has the embedded tax parts removed, and any other text leaves
                // column 4 empty for that row. Example: an inclusive netsale of 1120 at rates 10
                // and 2 shows 1120 for UnRegistered and 1000 for Registered.
                if (theData.Tables["tblSale1"].Rows[j]["cTraType"].ToString()=="UnRegistered")
                {
                    prnkdk.TableText(112, j + 3, 4, Convert.ToString(ClsCommon.val(theData.Tables["tblSale1"].Rows[j]["netsale"] + "")));
                }

                if (theData.Tables["tblSale1"].Rows[j]["cTraType"].ToString() == "Registered")
                { 
                    prnkdk.TableText(112, j + 3, 4 , Convert.ToString(ClsCommon.val(theData.Tables["tblSale1"].Rows[j]["netsale"] + "") - (ClsCommon.val(theData.Tables["tblSale1"].Rows[j]["TaxRem"] + "") + ClsCommon.val(theData.Tables["tblSale1"].Rows[j]["AddTaxRem"] + ""))));
                }

                // Column 5 shows the larger of the computed tax and the recorded collected tax; on
                // a tie the recorded value, the same number, is shown. Example: computed 120 and
                // collected 150 show 150, while computed 120 and collected 100 show 120.
                nTmpTC = Convert.ToDouble(ClsCommon.val(theData.Tables["tblSale1"].Rows[j]["Tax"] + "") + ClsCommon.val(theData.Tables["tblSale1"].Rows[j]["AddTax"] + ""));
                if (nTmpTC > ClsCommon.val(theData.Tables["tblSale1"].Rows[j]["nTC"] + ""))
                {
                    prnkdk.TableText(112, j + 3, 5, Convert.ToString(nTmpTC));
                }
                else
                {
                    prnkdk.TableText(112, j + 3, 5 , Convert.ToString(ClsCommon.val(theData.Tables["tblSale1"].Rows[j]["nTC"] + "")));
                }

                nTmpTax = nTmpTax + ClsCommon.val(theData.Tables["tblSale1"].Rows[j]["Tax"] + "") + ClsCommon.val(theData.Tables["tblSale1"].Rows[j]["AddTax"] + "");

                i = i + 1;
                    
            }

            // The Total row's figures come from columns 4 and 5 of the table itself, rows 1 to i +
            // 1, each read before its cell is written. They therefore reflect the per-row values
            // actually shown, including the larger-of tax.
            if (i + 1 >= prnkdk.ctl.Tables.GetItem(112).Rows.Count)
                prnkdk.AddTableRow(112, i, 1, TXTextControl.TableAddPosition.Below);
            prnkdk.TableText(112, i + 1, 3, "Total");
            prnkdk.TableText(112, i + 1, 4 , Convert.ToString(prnkdk.GetSum(112, 4, 1, i + 1)));
            prnkdk.TableText(112, i + 1, 5 , Convert.ToString(prnkdk.GetSum(112, 5, 1, i + 1)));


            // Resets the row index and table totals before the non-VAT sales table.
            i = 3;
            nTmpNetSale = 0;
            nTmpTax = 0;
            


            // Selects non-VAT sales entries (SaleNonVatGoods). Unlike the VAT query it returns no
            // cTraType, so every row gets the amount net of embedded tax.
            theData.Merge(Con.Execute("Select c.cName as `CommName`,c.cCode as `cCode` ,b.cRate  as  `nRate`," +
                                       "b.cAddRate  as `AddRate`,a.nSaleAmt  as `SaleAmt`,a.nnetsale as netsale , " +
                                      "a.nWTIncluded  as `nWTI`,a.nTaxCollected as nTC,"+
                                      "round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100)) 'Tax'," +
                                      "round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax'," +
                                      "round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) 'TaxRem'," +
                                      "round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) 'AddTaxRem'" +
                                      " from tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID " +
                                      "left join tblcommoditymaster as c ON b.cCommID=c.nRecId " +
                                      "Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + "  " + WhereString + " and " +
                                      " a.cTableid ='SaleNonVatGoods' order By a.nRecid ", "tblSale2"));

            // Rows are addressed as i + 1 from row 4, as in table 130. Column 5 uses the same
            // larger-of rule as table 112.
            for (int j = 0; j < theData.Tables["tblSale2"].Rows.Count; j++)
            {

                if (i + 1 >= prnkdk.ctl.Tables.GetItem(131).Rows.Count)
                    prnkdk.AddTableRow(131, i + 1, 1, TXTextControl.TableAddPosition.Below);
                prnkdk.TableText(131, i + 1, 1, (j + 1).ToString()+".");
                prnkdk.TableText(131, i + 1, 2, Convert.ToString(ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["nRate"] + "")));
                prnkdk.TableText(131, i + 1, 3, theData.Tables["tblSale2"].Rows[j]["CommName"].ToString().ToUpper() + " [" + theData.Tables["tblSale2"].Rows[j]["cCode"].ToString() + "]");
                prnkdk.TableText(131, i + 1, 4 , Convert.ToString(ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["netsale"] + "") - (ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["TaxRem"] + "") + ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["AddTaxRem"] + ""))));

                nTmpTC = Convert.ToDouble(ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["Tax"] + "") + ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["AddTax"] + ""));
                if (nTmpTC > ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["nTC"] + ""))
                {
                    prnkdk.TableText(131, i + 1, 5, Convert.ToString(nTmpTC));
                }
                else
                {
                    prnkdk.TableText(131, i + 1, 5, Convert.ToString(ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["nTC"] + "")));
                }



                nTmpNetSale = nTmpNetSale + ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["netsale"] + "") - (ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["TaxRem"] + "") + ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["AddTaxRem"] + ""));
                nTmpTax = nTmpTax + ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["Tax"] + "") + ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["AddTax"] + "");
                nTotNetSale = nTotNetSale + ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["netsale"] + "") - (ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["TaxRem"] + "") + ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["AddTaxRem"] + ""));
                nTotTax = nTotTax + ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["Tax"] + "") + ClsCommon.val(theData.Tables["tblSale2"].Rows[j]["AddTax"] + "");
                i = i + 1;
            }

            // With n entries, the data fill rows 4 to n + 3 and the Total goes to row n + 4. Its
            // columns are summed from the cells, as in table 112.
            if (i + 1 >= prnkdk.ctl.Tables.GetItem(131).Rows.Count)
                prnkdk.AddTableRow(131, i, 1, TXTextControl.TableAddPosition.Below);
            prnkdk.TableText(131, i + 1, 3, "Total");
            prnkdk.TableText(131, i + 1, 4, Convert.ToString(prnkdk.GetSum(131, 4, 1, i + 1)));
            prnkdk.TableText(131, i + 1, 5, Convert.ToString(prnkdk.GetSum(131, 5, 1, i + 1)));

            // The combined VAT and non-VAT grand total goes one row below the Total, adding a row
            // when needed.
            if (i + 2 >= prnkdk.ctl.Tables.GetItem(131).Rows.Count)
                prnkdk.AddTableRow(131, i + 1, 1, TXTextControl.TableAddPosition.Below);
            prnkdk.TableText(131, i + 2, 3, "[Vat and Non Vat] Grand Total");
            // Reads column 4 of table 112 from row 1 to one short of its current row count, and
            // column 4 of table 131 from row 1 to three short of its count. Because both tables
            // have grown by now, these ranges follow the row counts at this moment rather than i.
            prnkdk.TableText(131, i + 2, 4, Convert.ToString(prnkdk.GetSum(112, 4, 1, prnkdk.ctl.Tables.GetItem(112).Rows.Count-1) + prnkdk.GetSum(131, 4, 1, prnkdk.ctl.Tables.GetItem(131).Rows.Count - 3)));
            prnkdk.TableText(131, i + 2, 5, Convert.ToString(prnkdk.GetSum(112, 5, 1, prnkdk.ctl.Tables.GetItem(112).Rows.Count - 1) + prnkdk.GetSum(131, 5, 1, prnkdk.ctl.Tables.GetItem(131).Rows.Count - 3)));

            // Rows 1 to 5 of table 116 form a credit calculation: carried-over credit, ITC earned
            // from ClsCompTax, the AdjustValue result, a remainder and a total.
            prnkdk.TableText(116, 1, 3, Con.ExecuteResult("Select sum(nCrdPre)  From tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+""));

            prnkdk.TableText(116, 2, 3, Convert.ToString(objTax.ITCEarned(Program.nPeriod,WhereString)));
            prnkdk.TableText(116, 3, 3, Convert.ToString(AdjustValue(WhereString)));

            // Kept as text so that it can be prefixed with "0" below. A result such as "250" then
            // parses as 250 from "0250", and an empty result still gives a string that parses.
            string AdjAg = Con.ExecuteResult("Select sum(nCrdAdj)  From tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+ WhereString +"");

            // Row 4 is rows 1 and 2 minus row 3 and the nCrdAdj sum, passed through
            // ClsCommon.CheckNegative. Example: 800 + 200 - (300 + 100) gives 600. Row 5 then
            // totals rows 1 to 4.
            prnkdk.TableText(116, 4, 3, Convert.ToString(ClsCommon.CheckNegative(prnkdk.GetSum(116, 3, 1, 2) - (prnkdk.GetSum(116, 3, 3, 3) + Convert.ToDouble("0"+AdjAg)))));
            prnkdk.TableText(116, 5, 3, Convert.ToString(prnkdk.GetSum(116, 3, 1, 4)));


            // Table 117 row 1 repeats the table 115 total of rows 1 to 4, row 2 is AdjustValue and
            // row 3 is their difference. AdjustValue is called three times in this area, and each
            // call reruns all of its queries.
            prnkdk.TableText(117, 1, 3, Convert.ToString(prnkdk.GetSum(115, 3, 1, 4)));
            prnkdk.TableText(117, 2,3,Convert.ToString(AdjustValue(WhereString)));
            prnkdk.TableText(117, 3, 3, Convert.ToString(Convert.ToDouble(prnkdk.GetSum(115, 3, 1, 4)) - Convert.ToDouble(AdjustValue(WhereString))));

            // Blanks the first two cells of row 4 in the challan table, so they stay empty unless
            // a challan or the Total line writes there.
            prnkdk.TableText(118,4,1,"");
            prnkdk.TableText(118, 4, 2, "");
            
            // i starts at 1, so challans fill the table from row 2.
            double VatT=0;i=1;
            int TotAmt;
            TotAmt = 0;
            theData.Merge(Con.Execute("select * from tblvatcstpay where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + "  and nFinYear ='" + Program.cFinYear + "' " + WhereString + " and cType='VAT'", "Challan"));
            TotAmt = theData.Tables["Challan"].Rows.Count;

            for (int j = 0; j < theData.Tables["Challan"].Rows.Count; j++)
            {
                if (i + 1 >= prnkdk.ctl.Tables.GetItem(118).Rows.Count)
                    prnkdk.AddTableRow(118, i + 1, 1, TXTextControl.TableAddPosition.Below);
                
                              
                prnkdk.TableText(118, i+1, 1, theData.Tables["Challan"].Rows[j]["cBank"].ToString().ToUpper() + "/" + theData.Tables["Challan"].Rows[j]["cBranch"].ToString().ToUpper());
                prnkdk.TableText(118, i + 1, 2, theData.Tables["Challan"].Rows[j]["cTCNo"].ToString());
                prnkdk.TableText(118, i + 1, 3, theData.Tables["Challan"].Rows[j]["cDatePay"].ToString());
                prnkdk.TableText(118, i + 1, 4, theData.Tables["Challan"].Rows[j]["nCSTVATAmt"].ToString());
                VatT = VatT + Convert.ToDouble(theData.Tables["Challan"].Rows[j]["nCSTVATAmt"].ToString());
                i = i + 1;
            }

            // With n challans, rows 2 to n + 1 hold them and the Total goes to row n + 2.
            if (i+ 1 >= prnkdk.ctl.Tables.GetItem(118).Rows.Count)
                prnkdk.AddTableRow(118, i, 1, TXTextControl.TableAddPosition.Below);          
            
            prnkdk.TableText(118, i+1, 1, "Total");                              
            prnkdk.TableText(118, i+1, 4, System.Convert.ToString(VatT));

            // Convert.ToInt32 rounds VatT to the nearest whole number, with halves going to the
            // even neighbour. ClsCommon.No_To_Word then turns it into words, and " Only" is
            // appended.
            prnkdk.TableText(119, 1, 3, ClsCommon.No_To_Word(Convert.ToInt32(VatT)).ToString()+" Only");
            
            // The first authorised signatory row, if any, fills fields 102, 103, 104, 107 and 108.
            // Later lines can overwrite these fields, and the last write wins.
            theData.Merge(Con.Execute("Select * from tblauthsignatory where nCodeNo=" + Program.nCodeNo+ " ", "AuthDetails"));
            if(theData.Tables["AuthDetails"].Rows.Count > 0)
            {
                prnkdk.SetFieldText(102, theData.Tables["AuthDetails"].Rows[0]["cName"].ToString().ToUpper());
                prnkdk.SetFieldText(103, theData.Tables["AuthDetails"].Rows[0]["cFather"].ToString().ToUpper());
                prnkdk.SetFieldText(104, theData.Tables["AuthDetails"].Rows[0]["cStatus"].ToString().ToUpper());
                prnkdk.SetFieldText(107, theData.Tables["AuthDetails"].Rows[0]["cCity"].ToString().ToUpper());
                prnkdk.SetFieldText(108, theData.Tables["AuthDetails"].Rows[0]["cStatus"].ToString().ToUpper());

            }

            // Writes the client name with address, the TIN, the financial year and the period
            // again, into tables 120 to 122. The period text has its dashes removed and is placed
            // at positions 14 to 21 of table 122.
            ClsCommon.FillBlockText(prnkdk, theData.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + theData.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 120, 3, 32, false);
            ClsCommon.FillBlockText(prnkdk, theData.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 121, 3, 13, false);
            ClsCommon.FillBlockText(prnkdk, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1).ToString(), 122, 3, 12, false);
            ClsCommon.FillBlockText(prnkdk, Convert.ToString(objTax.SetMonthDate(Program.nPeriod)).Replace("-", ""), 122, 14, 21, false);
            // Selects registered-dealer VAT-goods purchases from tblpurreg, with the same
            // inclusive or exclusive tax split, based on nTaxableAmt. cSName supplies the
            // tblcustomer record id used for the supplier address.
            theData.Merge(Con.Execute("Select PUR.nRecID as `Unid`," +
                        " MAS.cName as `NameCom`,"+
                        " cGoodsType as `GoodsType`,"+
                        " cDealerType as `DealerType`," +
			            " cSName as `SName`,"+
                        " cVGUsed as `VGUsed`,"+
                        " cDatePur as `DatePur`,"+
                        "MAS.cCode as `HSNCODE` ,"+
                        "cSTIN as `STIN`, " +
			            "cInvoiceNo as `InvoiceNo`, "+
                        "cInvoiceDate as `InvoiceDate`, " +
			            "nQty as `Qty`, "+
                        "nRate as `TaxRate`, "+
			            "COM.cAddRate as `AddRateTax`, "+
                        "nWTIncluded as `WTIncluded`"+
                        ",PUR.cSName,"+
			            " nTaxableAmt as `TaxableAmount`,"+
                        " round(if(PUR.nWTIncluded=1,(PUR.nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*COM.cRate/100))) as `TaxAmount`," +
                        "round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*COM.cAddRate/100))) as `AdditionalTaxAmount`," +
			            "round(if(PUR.nWTIncluded=1,(PUR.nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),0)) as `TaxAmountRem`," +
                        "round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),0)) as `AdditionalTaxAmountRem`"+
                        " From tblpurreg as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId" +
                        " left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId Where PUR.nCodeNo=" + Program.nCodeNo+ " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID+ " "+WhereString+" and PUR.cDealerType='Registered' and PUR.cGoodsType='VAT'" , "tblpurreg"));    
            // Writes one row per purchase from row 1 down, and each row runs one extra query for
            // the supplier address. Table 123 grows whenever the target row is at or beyond its
            // last.
            for (int j = 0; j < theData.Tables["tblpurreg"].Rows.Count; j++)
            {                 
                if (j + 1 >= prnkdk.ctl.Tables.GetItem(123).Rows.Count)
                    prnkdk.AddTableRow(123, j + 1, 1, TXTextControl.TableAddPosition.Below);
                prnkdk.TableText(123, j + 1, 1,(j+1).ToString() +".");
                // concat_ws joins the supplier's name and address parts with ", " and skips NULL
                // parts. The id from SName is spliced in unquoted, so it must be numeric.
                prnkdk.TableText(123, j + 1, 2, Con.ExecuteResult("Select concat_ws(', ',cName,cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress from tblcustomer where nCodeNo=" + Program.nCodeNo + " and cType ='SUPP' and nRecId=" + theData.Tables["tblpurreg"].Rows[j]["SName"].ToString() + " "));                
                // The supplier TIN is laid out at positions 3 to 13 of this row, and the following
                // fields start at column 14.
                ClsCommon.FillBlockText(prnkdk, System.Convert.ToString(theData.Tables["tblpurreg"].Rows[j]["STIN"].ToString()), 123, j+1, 3 , 13, false);
                prnkdk.TableText(123, j + 1, 14 ,System.Convert.ToString(theData.Tables["tblpurreg"].Rows[j]["InvoiceNo"].ToString().ToUpper()));
                prnkdk.TableText(123, j + 1, 15, System.Convert.ToString(theData.Tables["tblpurreg"].Rows[j]["InvoiceDate"].ToString().ToUpper()));
                prnkdk.TableText(123, j + 1, 16, System.Convert.ToString(theData.Tables["tblpurreg"].Rows[j]["NameCom"].ToString().ToUpper()));
                prnkdk.TableText(123, j + 1, 17, System.Convert.ToString(theData.Tables["tblpurreg"].Rows[j]["HSNCODE"].ToString().ToUpper()));
                prnkdk.TableText(123, j + 1, 18, System.Convert.ToString(theData.Tables["tblpurreg"].Rows[j]["Qty"].ToString().ToUpper()));
                // Column 19 is the taxable amount net of embedded tax, and column 20 is the
                // computed tax plus additional tax.
                prnkdk.TableText(123, j + 1, 19, System.Convert.ToString(ClsCommon.val(theData.Tables["tblpurreg"].Rows[j]["TaxableAmount"] + "") - (ClsCommon.val(theData.Tables["tblpurreg"].Rows[j]["TaxAmountRem"] + "") + ClsCommon.val(theData.Tables["tblpurreg"].Rows[j]["AdditionalTaxAmountRem"] + ""))));
                prnkdk.TableText(123, j + 1, 20, System.Convert.ToString(ClsCommon.val(theData.Tables["tblpurreg"].Rows[j]["TaxAmount"] + "") + ClsCommon.val(theData.Tables["tblpurreg"].Rows[j]["AdditionalTaxAmount"] + "")));
                // Column 21 reads back this row's column 19 and adds the computed tax. Example:
                // net 1000 and tax 120 give 1120.
                prnkdk.TableText(123, j + 1, 21, System.Convert.ToString(ClsCommon.val(prnkdk.GetSum(123, 19, j + 1, j + 1) +"")+ (ClsCommon.val(theData.Tables["tblpurreg"].Rows[j]["TaxAmount"] + "") + ClsCommon.val(theData.Tables["tblpurreg"].Rows[j]["AdditionalTaxAmount"] + ""))));
                

            }

            double nTaxAmt = 0;
            // Writes the same header block again, into tables 124 to 126, before the sales list.
            ClsCommon.FillBlockText(prnkdk, theData.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + theData.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 124, 3, 32, false);
            ClsCommon.FillBlockText(prnkdk, theData.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 125, 3, 13, false);
            ClsCommon.FillBlockText(prnkdk, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1).ToString(), 126, 3, 12, false);
            ClsCommon.FillBlockText(prnkdk, Convert.ToString(objTax.SetMonthDate(Program.nPeriod)).Replace("-", ""), 126, 14, 21, false);       
            // Selects registered-dealer VAT-goods sales from tblsalestatedetails, split the same
            // way. It also returns the recorded nTaxCollected and the customer id.
            theData.Merge(Con.Execute("Select PUR.nRecID as `Unid`," +
                        " MAS.cName as `NameCom`," +
                        " cGoodsType as `GoodsType`," +
                        " cDealerType as `DealerType`," +                       
                        " MAS.cCode as `HSNCODE` ," +
                        " cInvoiceNo as `InvoiceNo`, " +
                        "cInvoiceDate as `InvoiceDate`, " +
                        "nQty as `Qty`, " +
                        "nRate as `TaxRate`, " +
                        "COM.cAddRate as `AddRateTax`, " +
                        "nWTIncluded as `WTIncluded`"+
                        ",PUR.nCustomerID as `CustId`," +
                        " nTaxableAmt as `TaxableAmount`," +
                        " nTaxableAmt as `TaxableAmt`," +
                        " round(if(nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),nTaxableAmt*COM.cRate/100)) as `TaxAmount`," +
                        "round(if(nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)) as `AdditionalTaxAmount`," +
                        "round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),0)) as `TaxAmountRem`," +
                        "round(if(nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),0)) as `AdditionalTaxAmountRem`," +
                        "PUR.nTaxCollected" +
                        " From tblsalestatedetails as PUR left join tblcommoditydetails as `COM` ON PUR.nCommID = COM.nRecId" +
                        " left join tblcommoditymaster as `MAS` ON COM.cCommID =MAS.nRecID " +
                        " Where PUR.nCodeNo=" + Program.nCodeNo + " and PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + "  " + WhereString+ " and PUR.cDealerType='Registered' and PUR.cGoodsType='VAT'", "tblSalereg"));
            for (int j = 0; j < theData.Tables["tblSalereg"].Rows.Count; j++)
            {
                if (j + 1 >= prnkdk.ctl.Tables.GetItem(127).Rows.Count)
                    prnkdk.AddTableRow(127, j + 1, 1, TXTextControl.TableAddPosition.Below);
                prnkdk.TableText(127, j + 1, 1,(j+1).ToString()+".");
                // The name with address and the TIN each run their own tblcustomer query on the
                // CUST record for this row's CustId. The TIN goes to positions 3 to 13.
                prnkdk.TableText(127, j + 1, 2 , Con.ExecuteResult("Select concat_ws(', ',cName,cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress from tblcustomer where nCodeNo=" + Program.nCodeNo + " and cType ='CUST' and nRecId=" + theData.Tables["tblSalereg"].Rows[j]["CustId"].ToString() + " "));
                ClsCommon.FillBlockText(prnkdk, Con.ExecuteResult("Select cTIN from tblcustomer where nCodeNo=" + Program.nCodeNo + " and cType ='CUST' and nRecId=" + theData.Tables["tblSalereg"].Rows[j]["CustId"].ToString()+ " "), 127, j + 1, 3, 13, false);
                prnkdk.TableText(127, j + 1, 14 ,System.Convert.ToString(theData.Tables["tblSalereg"].Rows[j]["InvoiceNo"].ToString().ToUpper()));
                prnkdk.TableText(127, j + 1, 15, System.Convert.ToString(theData.Tables["tblSalereg"].Rows[j]["InvoiceDate"].ToString().ToUpper()));
                prnkdk.TableText(127, j + 1, 16, System.Convert.ToString(theData.Tables["tblSalereg"].Rows[j]["NameCom"].ToString().ToUpper()));
                prnkdk.TableText(127, j + 1, 17, System.Convert.ToString(theData.Tables["tblSalereg"].Rows[j]["HSNCODE"].ToString().ToUpper()));
                prnkdk.TableText(127, j + 1, 18, System.Convert.ToString(theData.Tables["tblSalereg"].Rows[j]["Qty"].ToString().ToUpper()));
                prnkdk.TableText(127, j + 1, 19, System.Convert.ToString(ClsCommon.val(theData.Tables["tblSalereg"].Rows[j]["TaxableAmount"] + "") - (ClsCommon.val(theData.Tables["tblSalereg"].Rows[j]["TaxAmountRem"] + "") + ClsCommon.val(theData.Tables["tblSalereg"].Rows[j]["AdditionalTaxAmountRem"] + ""))));


                // Column 20 uses the same larger-of rule as table 112: the computed tax or the
                // recorded collected tax, whichever is greater.
                nTaxAmt = Convert.ToDouble(ClsCommon.val(theData.Tables["tblSalereg"].Rows[j]["TaxAmount"] + "") + ClsCommon.val(theData.Tables["tblSalereg"].Rows[j]["AdditionalTaxAmount"] + ""));

                if(nTaxAmt > ClsCommon.val(theData.Tables["tblSalereg"].Rows[j]["nTaxCollected"] + ""))
                {
                    prnkdk.TableText(127, j + 1, 20, System.Convert.ToString(nTaxAmt));
                }
                else
                {
                    prnkdk.TableText(127, j + 1, 20 , Convert.ToString(ClsCommon.val(theData.Tables["tblSalereg"].Rows[j]["nTaxCollected"] + "")));
                }


                                
                // Column 21 adds the computed tax, not the figure shown in column 20, to the net
                // amount. With net 1000, computed 120 and collected 150, column 20 shows 150 and
                // column 21 shows 1120.
                prnkdk.TableText(127, j + 1, 21, System.Convert.ToString(ClsCommon.val(prnkdk.GetSum(127, 19, j + 1, j + 1) + "") + (ClsCommon.val(theData.Tables["tblSalereg"].Rows[j]["TaxAmount"] + "") + ClsCommon.val(theData.Tables["tblSalereg"].Rows[j]["AdditionalTaxAmount"] + ""))));

            }
         
            cDate = "";
            DateTime CurrDate = new DateTime();

            CurrDate = Convert.ToDateTime(DateTime.Now);
            // The date is built from today's clock as day/month/two-digit year. cDate is therefore
            // never empty here, and field 105 is always set.
            cDate = CurrDate.Date.ToString("dd") + "/" + CurrDate.Date.ToString("MM") + "/" + CurrDate.Date.ToString("yy");

            if (cDate != "")
            {
                prnkdk.SetFieldText(105, cDate);
            }
            // Field 107 now takes the client's city, replacing any value written from AuthDetails.
            prnkdk.SetFieldText(107, theData.Tables["CM"].Rows[0]["cCity"].ToString().ToUpper());
            
            // nAuthSignID chooses where the signatory comes from. A negative id reads
            // tblownerdetails using the id with its minus sign stripped, so -7 reads record 7. A
            // positive id reads tblauthsignatory. Zero or no row leaves the fields as filled from
            // AuthDetails.
            Dt = Con.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = '" + Program.nReturnID + "'","AtuhSignatory");
            if (Dt.Rows.Count > 0)
            {
                if (ClsCommon.val(Dt.Rows[0]["nAuthSignID"] + "") < 0)
                {
                    prnkdk.SetFieldText(102, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    prnkdk.SetFieldText(103, Con.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    prnkdk.SetFieldText(104, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    prnkdk.SetFieldText(108, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    // Fields 109 and 110 get "name,status" followed by a line break, a run of tabs
                    // and the date.
                    prnkdk.SetFieldText(109, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")) + "\n \t\t\t\t\t\t\t\t\t\t\t Date : " + cDate);
                    prnkdk.SetFieldText(110, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblownerdetails Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")) + "\n \t\t\t\t\t\t\t\t\t\t\t Date : " + cDate);
                }
                else if (ClsCommon.val(Dt.Rows[0]["nAuthSignID"] + "") > 0)
                {
                    prnkdk.SetFieldText(102, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString()));
                    prnkdk.SetFieldText(103, Con.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString()));
                    prnkdk.SetFieldText(104, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString()));
                    prnkdk.SetFieldText(108, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString()));
                    prnkdk.SetFieldText(109, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")) + "\n \t\t\t\t\t\t\t\t\t\t\t Date : " + cDate);
                    prnkdk.SetFieldText(110, Con.ExecuteResult("Select Concat_ws( ',' ,cName, cStatus) From tblauthsignatory Where nCodeNo= " + Program.nCodeNo + " and nRecID = " + Dt.Rows[0]["nAuthSignID"].ToString().Replace("-", "")) + "\n \t\t\t\t\t\t\t\t\t\t\t Date :  " + cDate);
                }
            }

            // The letterhead is applied to the finished document before ShowWord displays it. The
            // empty return string tells the caller the report was produced.
            FrmLetterHeadMaster objLetter = new FrmLetterHeadMaster();
            objLetter.SetHeader(prnkdk);
            prnkdk.ShowWord();
            return "";
        }

        /// <summary>
        /// Maps purpose codes 1 to 8 to their labels, and returns an empty string for any other
        /// code.
        /// </summary>
        private string GetPurpose(int ID)
        {
            switch (ID)
            {
                case 1:
                    return ("Resale");
                case 2:
                    return ("Manufaturing / Processing");
                case 3:
                    return ("Mining");
                case 4:
                    return ("Generation Power");
                case 5:
                    return ("Packing of Goods");
                case 6:
                    return ("Stock Transfer");
                case 7:
                    return ("Any Other Purchase");
                case 8:
                    return ("Other then Purchases(Job,Work,Sale Consumption etc.)");
                default:
                    return "";
            }
    
        }

        /// <summary>
        /// Returns the nPurExe sum from tbldetailspurreg for the selection. nTmpUPur is never
        /// assigned, so only the one query feeds the result.
        /// </summary>
        public double PurchExmptGoods(string WhereString)
        {
            string nTmpPur = "";
            string nTmpUPur = "";
            double nAmt=0;

            nTmpPur = Con.ExecuteResult("Select sum(nPurExe)  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+"");            
            // ?? turns a null from ExecuteResult into text before ClsCommon.val converts it.
            nAmt = ClsCommon.val((nTmpPur ?? "").ToString()) + ClsCommon.val((nTmpUPur ?? "").ToString());
            return nAmt;
        }

        /// <summary>
        /// Works the same way as PurchExmptGoods, over the nPurExeN column.
        /// </summary>
        public double PurchNonExmptGoods(string WhereString)
        {
            string nTmpPur = "";
            string nTmpUPur = "";
            double nAmt = 0;

            nTmpPur = Con.ExecuteResult("Select sum(nPurExeN)  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+"");
            nAmt = ClsCommon.val((nTmpPur ?? "").ToString()) + ClsCommon.val((nTmpUPur ?? "").ToString());
            return nAmt;
        }

        /// <summary>
        /// Adds tblpurinterstate nTaxable plus nOther to the tbldetailspurreg nPurOth sum. The
        /// first query uses sum(a) + sum(b), which is NULL whenever either column sum is NULL.
        /// </summary>
        public double OtherPurch(string WhereString)
        {
            string nTmpPur = "";
            string nTmpUPur = "";
            double nAmt = 0;

            nTmpPur = Con.ExecuteResult("Select sum(nTaxable) + sum(nOther)  From tblpurinterstate  where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+"");
            nTmpUPur = Con.ExecuteResult("Select sum(nPurOth)  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+"");
            nAmt = ClsCommon.val((nTmpPur ?? "").ToString()) + ClsCommon.val((nTmpUPur ?? "").ToString());
            return nAmt;
        }

        /// <summary>
        /// This is the non-VAT counterpart of OtherPurch. It sums nTaxableN + nOtherN per row, so a
        /// row where either is NULL is skipped rather than making the whole sum NULL.
        /// </summary>
        public double OtherNonPurch(string WhereString)
        {
            string nTmpPur = "";
            string nTmpUPur = "";
            double nAmt = 0;

            nTmpPur = Con.ExecuteResult("Select sum(nTaxableN + nOtherN ) From tblpurinterstate  where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+"");
            nTmpUPur = Con.ExecuteResult("Select sum(nPurOthN)  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+"");
            nAmt = ClsCommon.val((nTmpPur ?? "").ToString()) + ClsCommon.val((nTmpUPur ?? "").ToString());
            return nAmt;
        }

        /// <summary>
        /// Adds the nUFormI sum from tblinterstatesales to the nSalExe sum from tbldetailspurreg.
        /// </summary>
        public double TurnOverSaleExGoodsVAT(string WhereString)
        {
            string nTurnOverSaleExGoodsVAT = "";
            string nTmpUPur = "";
            double nAmt = 0;

            nTurnOverSaleExGoodsVAT = Con.ExecuteResult("Select sum(nUFormI)  From tblinterstatesales  where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+"");
            nTmpUPur = Con.ExecuteResult("Select sum(nSalExe)  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+"");
            nAmt = ClsCommon.val((nTurnOverSaleExGoodsVAT ?? "").ToString()) + ClsCommon.val((nTmpUPur ?? "").ToString());
            return nAmt;
        }

        /// <summary>
        /// Walks the 'With Declaration Form' rows of GrdTaxInStatesaleVAT. From each nSaleAmt it
        /// subtracts the tax embedded in nNetSale at nRate, which is 0 for exclusive rows, then
        /// adds the nS56CEI + nS56CEII sum. Example: nSaleAmt 1050, nNetSale 1050, nRate 5,
        /// inclusive gives tax 50 and a contribution of 1000.
        /// </summary>
        public double InterStateSaleAgWithFormC(string WhereString)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            double nAmt = 0;
            double nTmpNetSaleAm = 0;
            
            string nTmpUPur = "";
            
            dt = Con.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax' From tbltaxinterstatesales    Where   nCodeNo = '" + Program.nCodeNo + "'and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' " + WhereString + " and nReturnID ='" + Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleVAT' and cTraType ='With Declaration Form' order by nRecID ", "tbltaxinterstatesales");
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                nTmpNetSaleAm = nTmpNetSaleAm + ClsCommon.val(dt.Rows[j]["nSaleAmt"] + "") - ClsCommon.val(dt.Rows[j]["Tax"] + "");                
            }

            nTmpUPur = Con.ExecuteResult("Select sum(nS56CEI+ nS56CEII)  From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+"");
            // The loop total is turned into text and read back through ClsCommon.val before the
            // two parts are added.
            nAmt = ClsCommon.val((nTmpUPur ?? "").ToString()) + ClsCommon.val((nTmpNetSaleAm+ "").ToString());

            return nAmt;
        }

        /// <summary>
        /// Applies the same per-row calculation to the 'Without Declaration Form' rows, with no
        /// second query added.
        /// </summary>
        public double InterStateSaleAgWithoutFormC(string WhereString)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            double nAmt = 0;
            double nTmpNetSaleAm = 0;
          

            dt = Con.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax' From tbltaxinterstatesales    Where   nCodeNo = '" + Program.nCodeNo + "'and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID ='" + Program.nReturnID + "' " + WhereString + " and cTableID = 'GrdTaxInStatesaleVAT' and cTraType ='Without Declaration Form' order by nRecID ", "tbltaxinterstatesales");
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                nTmpNetSaleAm = nTmpNetSaleAm + ClsCommon.val(dt.Rows[j]["nSaleAmt"] + "") - ClsCommon.val(dt.Rows[j]["Tax"] + "");

            }

            nAmt = nTmpNetSaleAm;
            return nAmt;
        }

        /// <summary>
        /// Adds the nUFormF sum from tblinterstatesales to the nSalCon sum from tbldetailspurreg.
        /// </summary>
        public double ConsignmentSale(string WhereString)
        {
            string nTmpUPur = "";
            string nTmpPur = "";
            double nAmt = 0;

            nTmpPur = Con.ExecuteResult("Select sum(nUFormF)  From tblinterstatesales  where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+"");
            nTmpUPur = Con.ExecuteResult("Select sum(nSalCon)  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' " + WhereString + "");
            nAmt = ClsCommon.val((nTmpPur ?? "").ToString()) + ClsCommon.val((nTmpUPur ?? "").ToString());
            return nAmt;
        }

        /// <summary>
        /// Takes every GrdTaxInStatesaleNVAT row, with no cTraType filter, as nSaleAmt less
        /// embedded tax. It then adds the tbldetailspurreg nSalOthN sum.
        /// </summary>
        public double AnyOtherSaleAmountNonVAT(string WhereString)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            double nAmt = 0;
            double nTmpNetSaleAm = 0;
            
            string nTmpUPur = "";

            dt = Con.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax' From tbltaxinterstatesales    Where   nCodeNo = '" + Program.nCodeNo + "'and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' " + WhereString + " and nReturnID ='" + Program.nReturnID + "' and cTableID = 'GrdTaxInStatesaleNVAT'  order by nRecID ", "tbltaxinterstatesales");
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                nTmpNetSaleAm = nTmpNetSaleAm + ClsCommon.val(dt.Rows[j]["nSaleAmt"] + "") - ClsCommon.val(dt.Rows[j]["Tax"] + "");

            }

            nTmpUPur = Con.ExecuteResult("Select sum(nSalOthN)  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'  "+WhereString+"");

            nAmt = ClsCommon.val((nTmpUPur ?? "").ToString()) + nTmpNetSaleAm;
            return nAmt;
        }

        /// <summary>
        /// Returns the tbltaxpaycredit sum of nCrdAdj + nCrdUPTTAct, taken per row, for the
        /// selection.
        /// </summary>
        public double AdjustmentAgTaxPay(string WhereString)
        {
            System.Data.DataTable dt = new System.Data.DataTable();            
            string nTmpCul = "";            
            double nValCal = 0;

            nTmpCul = Con.ExecuteResult("Select sum(nCrdAdj+nCrdUPTTAct)  From tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' "+WhereString+"");
            nValCal = ClsCommon.val((nTmpCul ?? "").ToString());
            return nValCal;
        }
        
        /// <summary>
        /// Returns the smaller of two figures: tax still payable after TDS, deposit adjustment and
        /// VAT details, and available credit, which is carried-over credit plus ITC earned. Both
        /// pass through ClsCommon.CheckNegative first. Every call reruns all of its ClsCompTax and
        /// tbltaxpaycredit queries.
        /// </summary>
        public double AdjustValue(string WhereString)
        {
            ClsCompTax objTax = new ClsCompTax();
            double nTurnOverP=0;
            double nTurnOverS=0;
            double nTaxDueTyPayee = 0;
            double nTaxs = 0;
            double nTotTaxs = 0;
            double nValCal1 = 0;

            nTurnOverP = objTax.TotalTaxTurnPurchase(Program.nPeriod,WhereString);
            nTurnOverS = objTax.TotalTaxTurnSaleWithIn(Program.nPeriod,WhereString);
            nTaxDueTyPayee = objTax.TotalTaxTransferRight(Program.nPeriod,WhereString);
            string XVIBSalesCred=Con.ExecuteResult("Select sum(nPayTaxSourse) From tbltaxpaycredit Where nCodeno ="+Program.nCodeNo+" and nFinYear ='"+Program.cFinYear+"' and nPeriod ="+Program.nPeriod+" and nReturnID = "+Program.nReturnID+"  " + WhereString+" ");
            string XVIBSalesCover = Con.ExecuteResult("Select sum(nPayXXVIB) From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " " + WhereString + " ");
            string AdvTaxSal = Con.ExecuteResult("Select sum(nPayInsSch) From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " " + WhereString + " ");
            string nTmpotherCredP = Con.ExecuteResult("Select sum(nPayOther) From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + "  " + WhereString + " ");

            // nTaxs adds the three ClsCompTax figures, four tbltaxpaycredit sums and TotalCompTax.
            // The next line calls TotalCompTax again and subtracts it. When both calls return the
            // same value, nValCal1 is CheckNegative of the other seven parts: for example, parts
            // of 900 and TotalCompTax 100 give nTaxs 1000 and 900 before CheckNegative.
            nTaxs = nTurnOverP + nTurnOverS + nTaxDueTyPayee + ClsCommon.val(XVIBSalesCred) + ClsCommon.val(XVIBSalesCover) + ClsCommon.val(AdvTaxSal) + ClsCommon.val(nTmpotherCredP) + objTax.TotalCompTax(Program.nPeriod,WhereString);
            nValCal1 = ClsCommon.CheckNegative(nTaxs - objTax.TotalCompTax(Program.nPeriod,WhereString));

            string cTmpCred = Con.ExecuteResult("Select sum(nCrdPre) From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + "  " + WhereString + " ");
            string cITC =Convert.ToString(objTax.ITCEarned(Program.nPeriod,WhereString));
            double cTDS = objTax.TdsCalc(Program.nPeriod,WhereString);
            double cTaxAdj = objTax.TaxDepositAdj(Program.nPeriod,WhereString);
            double cVatCol = objTax.VatDetails(Program.nPeriod,WhereString);
            // NonVat is the payable figure left after subtracting TDS, deposit adjustment and VAT
            // details from nValCal1.
            double NonVat = ClsCommon.CheckNegative(Convert.ToDouble(nValCal1) - (Convert.ToDouble(cTDS) + Convert.ToDouble(cTaxAdj) + Convert.ToDouble(cVatCol)));
            // nTaxDueTyPayee is reused here to hold the available credit: carried-over credit plus
            // ITC earned.
            nTaxDueTyPayee = ClsCommon.CheckNegative(ClsCommon.val(cTmpCred) + ClsCommon.val(cITC));
            // Example: NonVat 500 and credit 300 return 300, NonVat 200 and credit 300 return 200,
            // and equal values return that value.
            if (NonVat > nTaxDueTyPayee)
            {
                nTotTaxs = nTaxDueTyPayee;
            }
            else 
            {
                nTotTaxs = NonVat;
            }
            

            return nTotTaxs;
        }

    }
}
