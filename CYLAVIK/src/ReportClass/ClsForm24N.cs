/*
 * Fills the Form24N word-processing template for the client, financial year, period and return ID
 * held in Forms.Program, then shows it on screen. Form24N runs top to bottom: header fields,
 * purchase and sale turnover blocks, rate-wise tax tables, the tax and credit computation,
 * challans, and annexures that list invoices, returns and interstate form purchases, ending with
 * signatory fields and the letterhead. Each query result is merged into one DataSet under its own
 * table name, and the client row in CM is read again by several sections. Many totals are read
 * back from document tables with GetSum, so each total must be written after the rows it sums.
 */
using System;
using System.Windows.Forms;

using System.Data;


namespace CYLAVIK.ReportClass
{
    partial class ClsForm24N
    {
        /// <summary>
        /// Returns an empty string once the document has been shown, or a message when the client
        /// has no master row. WhereString is pasted as raw SQL after the fixed filters of most
        /// queries, so it must be empty or start with " and". Any column it names must exist in
        /// every table or join it lands in, without ambiguity. Forms.Program must already hold the
        /// client code, financial year, period and return ID, because every query filters on them.
        /// </summary>
        public string Form24N(string WhereString)
        {
            
            // vPur and vSale are scratch totals shared by every section. Their meaning changes
            // from block to block, and several blocks reset them before use. In places vSale holds
            // a figure for a later line, such as the net VAT purchases that the (G) grand total
            // adds to the non-VAT net.
            double vPur = 0;
            double vSale = 0;
            
            // One connection object serves every query. Ds gathers result tables by name so later
            // sections can read them again. Merging a table whose name is already in the DataSet
            // would add its rows to the existing table, so each Merge below uses a name of its
            // own.
            DbConnection NewConn = new DbConnection();
            DataSet Ds = new DataSet();
            DataTable Dt = new DataTable();
            // CompTax supplies the period text and the tax-on-turnover, ITC and reversal totals.
            // PurchaseSale supplies return and interstate figures. Both get the same WhereString
            // as the local queries, so all figures share one filter.
            ClsCompTax CompTax = new ClsCompTax();
            ClsPurchaseSale PurchaseSale = new ClsPurchaseSale();

            // Every later write goes into this document. Nothing reaches the screen until ShowWord
            // at the end, so an early return leaves the partly filled document unshown.
            KDKWord.KDKWord KDKWord1 = ClsCommon.StartKDKWord(Forms.Program.vDataPath + "\\Reports\\Form24N.ZEN");

            // The label depends only on nReturnPeriod: 0 gives Monthly, 1 gives Quarterly and any
            // other value gives Annual. The join to tbllistfill adds nothing to the label, and
            // only the first row returned is used.
            Dt = NewConn.Execute("Select IF(nReturnPeriod =0,'Monthly',IF(nReturnPeriod=1,'Quarterly','Annual')) as `Return Period` From tblreturnperiod as a left join tbllistfill as b On a.nPeriod=b.nID and b.Ctype='Period' where nCodeNo =" + Forms.Program.nCodeNo +

               " and nFinyear ='" + Forms.Program.cFinYear + "'" +

               "and nPeriod = " + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " ", "DATA");
            // With no matching tblreturnperiod row, field 120 keeps whatever text the template
            // already holds.
            if (Dt.Rows.Count > 0)
            {
                KDKWord1.SetFieldText(120, Dt.Rows[0]["Return Period"].ToString());
            }

            // The column list comes from ClsSecurity.GFSFields. Later code reads cCircle,
            // cClientName, Address, cTINNO and cPANNO from row 0 of CM, so those names must be in
            // the list it builds.
            Ds.Merge(NewConn.Execute("Select nCodeNo,"
                   + ClsSecurity.GFSFields(fReturnFields.fAll) + ","
                   + ClsSecurity.GFSFields(fReturnFields.fAdd1) + ","
                   + ClsSecurity.GFSFields(fReturnFields.fAdd2) +
                   " from tblClientmaster where nCodeNo=" + Forms.Program.nCodeNo + "", "CM"));

            // This guard protects every later Rows[0] read of CM. Returning here leaves the
            // document unshown, because ShowWord is only reached at the end.
            if (Ds.Tables["CM"].Rows.Count == 0)
                return "Please Create a client in Client Master, and try again";

            // The year text is cFinYear followed by the next year, so 2015 gives "2015-2016".
            // Convert.ToInt16 throws if cFinYear is not a whole number within Int16 range, and the
            // annexure headers below repeat the same conversion.
            ClsCommon.FillBlockText(KDKWord1, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1), 100, 4, 12, false);
            // The period text from SetMonthDate goes in unchanged here. The annexure headers later
            // write the same text with its hyphens removed.
            ClsCommon.FillBlockText(KDKWord1, CompTax.SetMonthDate(Forms.Program.nPeriod).ToString(), 101, 4, 13, false);

            // Authorised
            string vResult = NewConn.ExecuteResult("select cAuthDesig from tblreturnperiod where  nCodeNo =" + Forms.Program.nCodeNo +
                  " and nFinYear ='" + Forms.Program.cFinYear + "'" +
                  " and nPeriod = " + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + "");
            // The signing designation comes from the return-period row and goes in uppercase.
            ClsCommon.FillBlockText(KDKWord1, vResult.ToUpper(), 103, 4, 27, false);
            // Client fields pass through Convert.ToString, which turns DBNull into an empty
            // string, before they are uppercased. A client with no circle therefore gets an empty
            // block instead of an exception.
            ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["CM"].Rows[0]["cCircle"]).ToUpper(), 138, 4, 27, false);
            // Name and address share one block and are joined by a single space.
            ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["CM"].Rows[0]["cClientName"]).ToUpper() + " " + Convert.ToString(Ds.Tables["CM"].Rows[0]["Address"]).ToUpper(), 127, 4, 27, false);
            // TIN and PAN both go into block 104. The PAN call passes an extra index of 2, so it
            // lands apart from the TIN.
            ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["CM"].Rows[0]["cTINNO"]).ToUpper(), 104, 4, 14, false);
            ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["CM"].Rows[0]["cPANNO"]).ToUpper(), 104, 2, 4, 14, false);

            // TblVATNVAT holds register totals grouped by nCodeNo. Because nCodeNo is fixed in the
            // filter, it has zero or one row: zero when nothing matches, which is why every read
            // below checks Rows.Count. Sum1 and Sum2 combine return columns for VAT and non-VAT
            // goods.
            Ds.Merge(NewConn.Execute("Select sum(nGPurExe)nGPurExe,sum(nGPurExeN)nGPurExeN,sum(nGPurOth)nGPurOth,sum(nGPurOthN)nGPurOthN,sum(nRPurExe+nRPurOth)Sum1,sum(nRPurExeN+nRPurOthN)Sum2,sum(nGSalExe)nGSalExe From tbldetailspurreg "
                              + " where nCodeNo = " + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + " group by nCodeNo", "TblVATNVAT"));

            // TblVATNVAT1 is built the same way from tblpurinterstate. VAT adds six category
            // columns, NVAT adds their N counterparts, and nPurEx and nPurExN are kept apart for
            // the exempt rows.
            Ds.Merge(NewConn.Execute("Select sum(nPurEx)nPurEx,sum(nPurExN)nPurExN,sum(nPurByTr+nPurPrin+nPurImport+nPurExport+nTaxable+nOther) VAT,sum(nPurByTrN+nPurPrinN+nPurImportN+nPurExportN+nTaxableN+nOtherN) NVAT From tblpurinterstate where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + " group by nCodeNo", "TblVATNVAT1"));


            // (G)(i)(a)
            vResult = NewConn.ExecuteResult("Select sum(nGPurchase-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                           + "Where cType='Other Than Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                           + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='PURREGVATGOODS' ");
            // The query above totals cTableID PURREGVATGOODS rows of goods other than capital
            // goods. When nWTIncluded is 1, the combined tax is backed out of nAmt and rounded
            // before it comes off nGPurchase. For example, nAmt 1125 at rate 10 plus additional
            // 2.5 takes off 1125*12.5/112.5 = 125. vPur starts the (G)(i)(a) total here.
            vPur = ClsCommon.val(vResult);
            // The text from ExecuteResult is written exactly as returned. Only its val-parsed
            // value is added to vPur, so the cell and the running total come from the same result.
            ClsCommon.FillBlockText(KDKWord1, vResult, 106, 1, 5, 19, false, true);

            // This query is the same as the one above with cTableID PURUNREGVATGOODS. It fills row
            // 2 of table 106.
            vResult = NewConn.ExecuteResult("Select sum(nGPurchase-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                           + "Where cType='Other Than Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                           + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='PURUNREGVATGOODS' ");
            // The second source is added to the running (G)(i)(a) total.
            vPur = vPur + ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 106, 2, 5, 19, false, true);
            // When TblVATNVAT has no row, row 3 of table 106 keeps its template text and adds
            // nothing to vPur.
            if (Ds.Tables["TblVATNVAT"].Rows.Count > 0)
            {
                // Exempt register purchases, nGPurExe, are added to the total and shown on row 3.
                vPur = vPur + ClsCommon.val(Ds.Tables["TblVATNVAT"].Rows[0]["nGPurExe"] + "");
                ClsCommon.FillBlockText(KDKWord1, Ds.Tables["TblVATNVAT"].Rows[0]["nGPurExe"] + "", 106, 3, 5, 19, false, true);
            }
            // Interstate exempt purchases, nPurEx, go on row 4 only when the interstate summary
            // has a row.
            if (Ds.Tables["TblVATNVAT1"].Rows.Count > 0)
            {
                vPur = vPur + ClsCommon.val(Ds.Tables["TblVATNVAT1"].Rows[0]["nPurEx"] + "");
                ClsCommon.FillBlockText(KDKWord1, Ds.Tables["TblVATNVAT1"].Rows[0]["nPurEx"] + "", 106, 4, 5, 19, false, true);

            }


            // Principal-account purchases take off the stored nTax plus nATax instead of a
            // recomputed tax. For example, nGPurchase 1000 with nTax 50 and nATax 10, tax
            // included, counts as 940. This query keeps cUsed 'Registered Dealer', cGType VAT and
            // cTraType 'UP Principal'.
            vResult = NewConn.ExecuteResult("Select sum(nGPurchase-(if(PUR.nWTIncluded=1,(nTax+nATax),0))) as `TaxableAmount`  From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                          + "Where cUsed='Registered Dealer' and cGType='VAT' and cTraType='UP Principal' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                          + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='PURPRINCIPALAC' ");
            // The registered principal figure joins the running total and fills row 1 of table
            // 107.
            vPur = vPur + ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 107, 1, 5, 20, false, true);

            // This query is the same as the registered one, filtered on cUsed 'UnRegistered
            // Dealer'. It fills row 2 of table 107.
            vResult = NewConn.ExecuteResult("Select sum(nGPurchase-(if(PUR.nWTIncluded=1,(nTax+nATax),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                          + "Where cUsed='UnRegistered Dealer' and cGType='VAT' and cTraType='UP Principal' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                          + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='PURPRINCIPALAC' ");
            vPur = vPur + ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 107, 2, 5, 20, false, true);

            // Ex.UP Principal rows have no cUsed filter, so both kinds of counterparty are
            // totalled together. The figure goes to row 1 of table 134.
            vResult = NewConn.ExecuteResult("Select sum(nGPurchase-(if(PUR.nWTIncluded=1,(nTax+nATax),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                          + "Where cGType='VAT' and cTraType='Ex.UP Principal' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                          + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='PURPRINCIPALAC' ");
            vPur = vPur + ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 134, 1, 5, 19, false, true);



            // Other purchases start from "0", so the cell and the total get a number even when
            // neither summary table has a row. For example, nGPurOth 500 with interstate VAT 300
            // gives 800. With only the interstate row, it gives 0 plus that VAT.
            vResult = "0";
            if (Ds.Tables["TblVATNVAT"].Rows.Count > 0)
                vResult = Ds.Tables["TblVATNVAT"].Rows[0]["nGPurOth"] + "";
            // The interstate VAT figure is added as a number and turned back into text for the
            // cell.
            if (Ds.Tables["TblVATNVAT1"].Rows.Count > 0)
                vResult = (ClsCommon.val(vResult) + ClsCommon.val(Ds.Tables["TblVATNVAT1"].Rows[0]["VAT"] + "")) + "";
            // Row 2 of table 134 adds other purchases to the running total.
            vPur = vPur + ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 134, 2, 5, 19, false, true);

            // Row 3 of table 134 is the gross of every (G)(i)(a) line written above.
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 134, 3, 5, 19, false, true);

            // VAT purchase returns are three PurchaseSale totals plus the interstate figure. That
            // figure arrives as text and is parsed with val before it is added.
            vResult = (PurchaseSale.PurchaseRegisteredRVAT(WhereString) + PurchaseSale.PurchaseUnRegisteredRVAT(WhereString) + PurchaseSale.PurchasePrincipalRAC(WhereString)
                            + ClsCommon.val(PurchaseSale.InterStatePurchaseGVAT(WhereString))) + "";
            // Sum1 from the register summary joins the returns only when that summary has a row.
            if (Ds.Tables["TblVATNVAT"].Rows.Count > 0)
                vResult = (ClsCommon.val(vResult) + ClsCommon.val(Ds.Tables["TblVATNVAT"].Rows[0]["Sum1"] + ""))+"";
            ClsCommon.FillBlockText(KDKWord1, vResult, 134, 4, 5, 19, false, true);
            // Net VAT purchases are gross less returns. For example, 12000 less 2000 gives 10000.
            vPur = vPur - ClsCommon.val(vResult);

            // vSale keeps the VAT net, because vPur is reused for the non-VAT block and the (G)
            // grand total needs both.
            vSale = vPur;
            // Row 5 of table 134 shows the net VAT purchases.
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 134, 5, 5, 19, false, true);

            
            // (G)(i)(b)

            vResult = NewConn.ExecuteResult("Select sum(nGPurchase-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                           + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                           + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='PURREGNVATGOODS' ");
            // (G)(i)(b) restarts vPur for non-VAT purchases. The PURREGNVATGOODS query above has
            // no cType filter, so every goods type with that cTableID counts.
            vPur = ClsCommon.val(vResult);
            // Row 1 of table 136 shows the first non-VAT source as returned by the query.
            ClsCommon.FillBlockText(KDKWord1, vResult, 136, 1, 5, 19, false, true);

            // The PURUNREGNVATGOODS rows use the same back-out rule and fill row 2.
            vResult = NewConn.ExecuteResult("Select sum(nGPurchase-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                              + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                              + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='PURUNREGNVATGOODS' ");
            vPur = vPur + ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 136, 2, 5, 19, false, true);
            // Exempt non-VAT register purchases, nGPurExeN, go on row 3 only when TblVATNVAT has a
            // row.
            if (Ds.Tables["TblVATNVAT"].Rows.Count > 0)
            {
                vPur = vPur + ClsCommon.val(Ds.Tables["TblVATNVAT"].Rows[0]["nGPurExeN"] + "");
                ClsCommon.FillBlockText(KDKWord1, Ds.Tables["TblVATNVAT"].Rows[0]["nGPurExeN"] + "", 136, 3, 5, 19, false, true);

            }
            // Interstate exempt non-VAT purchases, nPurExN, go on row 4 only when TblVATNVAT1 has
            // a row.
            if (Ds.Tables["TblVATNVAT1"].Rows.Count > 0)
            {
                vPur = vPur + ClsCommon.val(Ds.Tables["TblVATNVAT1"].Rows[0]["nPurExN"] + "");
                ClsCommon.FillBlockText(KDKWord1, Ds.Tables["TblVATNVAT1"].Rows[0]["nPurExN"] + "", 136, 4, 5, 19, false, true);

            }


            // Non-VAT principal purchases use the stored-tax rule of the VAT principal lines, with
            // no dealer filter. UP Principal goes to row 6 and Ex.UP Principal to row 7.
            vResult = NewConn.ExecuteResult("Select sum(nGPurchase-(if(PUR.nWTIncluded=1,(nTax+nATax),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                          + "Where cGType='Non VAT' and cTraType='UP Principal' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                          + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='PURPRINCIPALAC' ");
            vPur = vPur + ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 136, 6, 5, 19, false, true);

            // Ex.UP Principal non-VAT purchases are taken off their stored nTax plus nATax in the
            // same way.
            vResult = NewConn.ExecuteResult("Select sum(nGPurchase-(if(PUR.nWTIncluded=1,(nTax+nATax),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                          + "Where cGType='Non VAT' and cTraType='Ex.UP Principal' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                          + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='PURPRINCIPALAC' ");
            vPur = vPur + ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 136, 7, 5, 19, false, true);


            // Other non-VAT purchases start from "0" and combine nGPurOthN with the interstate
            // NVAT figure. For example, 200 plus 300 gives 500 on row 8.
            vResult = "0";
            if (Ds.Tables["TblVATNVAT"].Rows.Count > 0)
            vResult = Ds.Tables["TblVATNVAT"].Rows[0]["nGPurOthN"] + "";
            if (Ds.Tables["TblVATNVAT1"].Rows.Count > 0)
                vResult = ClsCommon.val(vResult) + ClsCommon.val(Ds.Tables["TblVATNVAT1"].Rows[0]["NVAT"] + "") + "";

            // The other-purchases figure is added to the non-VAT running total.
            vPur = vPur + ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 136, 8, 5, 19, false, true);

            // Row 9 of table 136 is the non-VAT gross.
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 136, 9, 5, 19, false, true);

            // Non-VAT returns add three PurchaseSale totals to the interstate figure from
            // PurchaseSale, which is parsed with val.
            vResult = (PurchaseSale.PurchaseRegisteredRNonVAT(WhereString) + PurchaseSale.PurchaseUnRegisteredRNonVAT(WhereString) + PurchaseSale.PurchasePrincipalRACNONVAT(WhereString)
                + ClsCommon.val(PurchaseSale.InterStatePurchaseRVAT(WhereString))) + "";
            // Sum2 joins the non-VAT returns only when the register summary has a row.
            if (Ds.Tables["TblVATNVAT"].Rows.Count > 0)
              vResult  = (ClsCommon.val(vResult) + ClsCommon.val(Ds.Tables["TblVATNVAT"].Rows[0]["Sum2"] + ""))+"";
            // Net non-VAT purchases are gross less returns. The returns go on row 10 and the net
            // on row 11.
            vPur = vPur - ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 136, 10, 5, 19, false, true);

            ClsCommon.FillBlockText(KDKWord1, vPur + "", 136, 11, 5, 19, false, true);

            // Row 12 adds the net non-VAT figure to the net VAT figure held in vSale. For example,
            // 10000 plus 4000 gives 14000.
            ClsCommon.FillBlockText(KDKWord1, (vPur + vSale) + "", 136, 12, 5, 19, false, true);


            // (H)(i)(a)

            vResult = NewConn.ExecuteResult("Select sum(nGPurchase-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                          + "Where cType='Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                          + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='PURREGVATGOODS' ");
            // (H)(i)(a) covers capital goods, using cType 'Capital Goods' on the two VAT goods
            // cTableIDs with the same back-out rule. vPur restarts here.
            vPur = ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 137, 1, 4, 19, false, true);

            // Capital goods from the PURUNREGVATGOODS rows are added as row 2.
            vResult = NewConn.ExecuteResult("Select sum(nGPurchase-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                          + "Where cType='Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                          + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='PURUNREGVATGOODS' ");
            vPur = vPur + ClsCommon.val(vResult);
            ClsCommon.FillBlockText(KDKWord1, vResult, 137, 2, 4, 19, false, true);

            // Row 3 of table 137 is the capital goods total.
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 137, 3, 4, 19, false, true);


            // Import c.d dutiable

            Ds.Merge(NewConn.Execute("select cCrNO,cDate,sum(nNet)Net,sum(nAmtPaid)amtPaid FROM tblcommagentsalepur Where cTblID='PUR' and nCodeNo=" + Forms.Program.nCodeNo + " and nFinYear=" + Forms.Program.cFinYear + " and nPeriod =" + Forms.Program.nPeriod
                          + " and nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " group by cCrNO,cDate", "TBLD"));

            // This resets for the commission-agent purchase table. vPur sums Net and vSale sums
            // amtPaid over TBLD, which has one row per cCrNO and cDate pair.
            vPur = 0;
            vSale = 0;
            // k keeps the last data index so the totals row can be placed after the data.
            int k = 0;
            for (int i = 0; i < Ds.Tables["TBLD"].Rows.Count; i++)
            {
                // Table 108 grows when row i+1 is its last row or beyond, which keeps a row after
                // the data free for the totals. The new row is asked for below row i.
                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(108).Rows.Count))
                    KDKWord1.AddTableRow(108, i, 1, TXTextControl.TableAddPosition.Below);
                // Data rows start at document row 1 and are numbered from 1.
                KDKWord1.TableText(108, i + 1, 2, (i + 1) + "");
                KDKWord1.TableText(108, i + 1, 3, Convert.ToString(Ds.Tables["TBLD"].Rows[i]["cCrNO"]).ToUpper());
                KDKWord1.TableText(108, i + 1, 4, Convert.ToString(Ds.Tables["TBLD"].Rows[i]["cDate"]).ToUpper());

                // Net and amtPaid are written as Convert.ToString gives them, so a NULL sum shows
                // as an empty cell.
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["TBLD"].Rows[i]["Net"]), 108, i + 1, 5, 12, false, true);
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["TBLD"].Rows[i]["amtPaid"]), 108, i + 1, 13, 20, false, true);

                // The running totals parse each value with val, in the same order as the cells.
                vPur = vPur + ClsCommon.val(Ds.Tables["TBLD"].Rows[i]["Net"] + "");
                vSale = vSale + ClsCommon.val(Ds.Tables["TBLD"].Rows[i]["amtPaid"] + "");
                k = i;
            }
            // The totals land on row max(4, n+1) for n data rows. Up to 3 rows put them on row 4.
            // With 5 rows, k is 4, then becomes 5, and the totals go on row 6. With no rows, k
            // stays 0, becomes 3, and zeros go on row 4.
            if (k < 3)
                k = 3;
            else
                k++;
            // The Net and amtPaid totals are written to the totals row that k selects.
            ClsCommon.FillBlockText(KDKWord1, Convert.ToString(vPur), 108, k + 1, 4, 12, false, true);
            ClsCommon.FillBlockText(KDKWord1, Convert.ToString(vSale), 108, k + 1, 13, 20, false, true);


            // Import i, i+ii.h taxable amt
            vResult = NewConn.ExecuteResult("Select sum(round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100))) as 'TaxABleAMt' From tblIntPur IPur Where "
                            + "IPur.nCodeNo=" + Forms.Program.nCodeNo + " and IPur.nFinYear=" + Forms.Program.cFinYear + " and IPur.nPeriod=" + Forms.Program.nPeriod
                            + "  and IPur.nReturnID=" + Forms.Program.nReturnID + " and IPur.cFormType in ('Form C','Form H','Form I') " + WhereString);
            string vJ = vResult;
            ClsCommon.FillBlockText(KDKWord1, vResult, 5556, 1, 4, 18, false, true);



            // U
            vResult = NewConn.ExecuteResult("Select sum(round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100))) as 'TaxABleAMt' From tblIntPur IPur Where "
                                    + "IPur.nCodeNo=" + Forms.Program.nCodeNo + " and IPur.nFinYear=" + Forms.Program.cFinYear + " and IPur.nPeriod=" + Forms.Program.nPeriod
                                    + " and IPur.nReturnID=" + Forms.Program.nReturnID + " and IPur.cFormType='Form F' " + WhereString);

            // The Form F figure uses the same per-row formula and fills row 2 of table 5556.
            ClsCommon.FillBlockText(KDKWord1, vResult, 5556, 2, 4, 18, false, true);
            string vS = Convert.ToString(ClsCommon.val(vJ) + ClsCommon.val(vResult));
            ClsCommon.FillBlockText(KDKWord1, vS, 5557, 1, 3, 17, false, true);


            //q,r,s from prch
            Ds.Merge(NewConn.Execute("select if(cTableID ='PURUNREGVATGOODS','VAT',if(cTableID ='PURUNREGNVATGOODS','Non VAT',cGType)) VATType ,MAS.cName,COM.cRate,COM.cAddRate,sum(nAmt), "
                                   + "sum(if(cTableID ='PURPRINCIPALAC',nTax,if(PUR.nWTIncluded=1,round(nAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),round(nAmt*COM.cRate/100)))) NTax,"
                                   + "sum(if(cTableID ='PURPRINCIPALAC',nATax,if(PUR.nWTIncluded=1,round(nAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),round(nAmt*COM.cAddRate/100))))ATax,"
                                   + "sum(nAmt-if(PUR.nWTIncluded=1,if(cTableID ='PURPRINCIPALAC',nTax+nATax,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate))),0)) as `TAmt` from tblpurunregister PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                                   + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId  Where ((cTableID ='PURPRINCIPALAC' and cUsed='UnRegistered Dealer') or cTableID ='PURUNREGVATGOODS' or cTableID ='PURUNREGNVATGOODS') and PUR.nCodeNo =" + Forms.Program.nCodeNo +
                                   "  and PUR.nFinYear='" + Forms.Program.cFinYear + "' and  PUR.nPeriod = " + Forms.Program.nPeriod + " and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
                                   " and if(cTableID ='PURUNREGVATGOODS','VAT',if(cTableID ='PURUNREGNVATGOODS','Non VAT',cGType))='VAT' group by PUR.nCommID,VATType order by VATType desc,cRate", "TBLP8VAT"));
            // TBLP8VAT holds VAT purchases per commodity from the unregistered sources. Principal
            // rows with cUsed 'UnRegistered Dealer' take stored nTax; the other rows compute tax
            // from nAmt. For example, nAmt 1125 with tax included at 10 plus 2.5 gives NTax
            // round(1125*10/112.5) = 100, ATax 25 and TAmt 1000. Without tax included, nAmt 1000
            // gives NTax 100, ATax 25 and TAmt 1000.
            for (int j = 0; j < Ds.Tables["TBLP8VAT"].Rows.Count; j++)
            {
                // Table 109 writes data from row 3. It grows when row j+3 is its last row or
                // beyond, so a row after the data stays free.
                if (!(j + 3 < KDKWord1.ctl.Tables.GetItem(109).Rows.Count))
                    KDKWord1.AddTableRow(109, j + 3, 1, TXTextControl.TableAddPosition.Below);

                KDKWord1.TableText(109, j + 3, 2, Convert.ToString(j + 1));
                // The rate is shown as stored with " %" appended, for example "5 %".
                KDKWord1.TableText(109, j + 3, 3, Convert.ToString(Ds.Tables["TBLP8VAT"].Rows[j]["cRate"]) + " %");
                KDKWord1.TableText(109, j + 3, 4, Convert.ToString(Ds.Tables["TBLP8VAT"].Rows[j]["cName"]).ToUpper());
                // Lookups such as "NTAX" find the NTax alias because DataTable column names fall
                // back to a case-insensitive match when no exact name exists.
                KDKWord1.TableText(109, j + 3, 5, ClsCommon.val(Ds.Tables["TBLP8VAT"].Rows[j]["TAmt"] + "") + "");
                KDKWord1.TableText(109, j + 3, 6, ClsCommon.val(Ds.Tables["TBLP8VAT"].Rows[j]["NTAX"] + "") + "");


            }


            // TBLP8VATA runs the TBLP8VAT query again under a new name. Its rows feed the
            // additional-tax table 111, which starts at row 1 and shows cAddRate with ATax.
            Ds.Merge(NewConn.Execute("select if(cTableID ='PURUNREGVATGOODS','VAT',if(cTableID ='PURUNREGNVATGOODS','Non VAT',cGType)) VATType ,MAS.cName,COM.cRate,COM.cAddRate,sum(nAmt), "
                                   + "sum(if(cTableID ='PURPRINCIPALAC',nTax,if(PUR.nWTIncluded=1,round(nAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),round(nAmt*COM.cRate/100)))) NTax,"
                                   + "sum(if(cTableID ='PURPRINCIPALAC',nATax,if(PUR.nWTIncluded=1,round(nAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),round(nAmt*COM.cAddRate/100))))ATax,"
                                   + "sum(nAmt-if(PUR.nWTIncluded=1,if(cTableID ='PURPRINCIPALAC',nTax+nATax,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate))),0)) as `TAmt` from tblpurunregister PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                                   + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId Where ((cTableID ='PURPRINCIPALAC' and cUsed='UnRegistered Dealer') or cTableID ='PURUNREGVATGOODS' or cTableID ='PURUNREGNVATGOODS') and PUR.nCodeNo =" + Forms.Program.nCodeNo +
                                   "  and PUR.nFinYear='" + Forms.Program.cFinYear + "' and  PUR.nPeriod = " + Forms.Program.nPeriod + " and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
                                   " and if(cTableID ='PURUNREGVATGOODS','VAT',if(cTableID ='PURUNREGNVATGOODS','Non VAT',cGType))='VAT' group by PUR.nCommID,VATType order by VATType desc,cRate", "TBLP8VATA"));

            // Table 111 grows on the same rule as the others, with data from row 1.
            for (int j = 0; j < Ds.Tables["TBLP8VATA"].Rows.Count; j++)
            {
                if (!(j + 1 < KDKWord1.ctl.Tables.GetItem(111).Rows.Count))
                    KDKWord1.AddTableRow(111, j + 1, 1, TXTextControl.TableAddPosition.Below);

                KDKWord1.TableText(111, j + 1, 2, Convert.ToString(j + 1));
                KDKWord1.TableText(111, j + 1, 3, Convert.ToString(Ds.Tables["TBLP8VATA"].Rows[j]["cAddRate"]) + " %");
                KDKWord1.TableText(111, j + 1, 4, Convert.ToString(Ds.Tables["TBLP8VATA"].Rows[j]["cName"]).ToUpper());
                KDKWord1.TableText(111, j + 1, 5, ClsCommon.val(Ds.Tables["TBLP8VATA"].Rows[j]["TAmt"] + "") + "");
                KDKWord1.TableText(111, j + 1, 6, ClsCommon.val(Ds.Tables["TBLP8VATA"].Rows[j]["ATax"] + "") + "");
            }


            // TBLP8NVAT uses the same query filtered to 'Non VAT'. Table 255 shows the rate as "[
            // rate + additional ] %", for example "[ 4 + 1 ] %", with NTax and ATax added into one
            // tax column.
            Ds.Merge(NewConn.Execute("select if(cTableID ='PURUNREGVATGOODS','VAT',if(cTableID ='PURUNREGNVATGOODS','Non VAT',cGType)) VATType ,MAS.cName,COM.cRate,COM.cAddRate,sum(nAmt), "
                                   + "sum(if(cTableID ='PURPRINCIPALAC',nTax,if(PUR.nWTIncluded=1,round(nAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),round(nAmt*COM.cRate/100)))) NTax,"
                                   + "sum(if(cTableID ='PURPRINCIPALAC',nATax,if(PUR.nWTIncluded=1,round(nAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),round(nAmt*COM.cAddRate/100))))ATax,"
                                   + "sum(nAmt-if(PUR.nWTIncluded=1,if(cTableID ='PURPRINCIPALAC',nTax+nATax,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate))),0)) as `TAmt` from tblpurunregister PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                                   + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId Where ((cTableID ='PURPRINCIPALAC' and cUsed='UnRegistered Dealer') or cTableID ='PURUNREGVATGOODS' or cTableID ='PURUNREGNVATGOODS') and PUR.nCodeNo =" + Forms.Program.nCodeNo +
                                   "  and PUR.nFinYear='" + Forms.Program.cFinYear + "' and  PUR.nPeriod = " + Forms.Program.nPeriod + " and PUR.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
                                   " and if(cTableID ='PURUNREGVATGOODS','VAT',if(cTableID ='PURUNREGNVATGOODS','Non VAT',cGType))='Non VAT' group by PUR.nCommID,VATType order by VATType desc,cRate", "TBLP8NVAT"));
            for (int j = 0; j < Ds.Tables["TBLP8NVAT"].Rows.Count; j++)
            {
                if (!(j + 1 < KDKWord1.ctl.Tables.GetItem(255).Rows.Count))
                    KDKWord1.AddTableRow(255, j + 1, 1, TXTextControl.TableAddPosition.Below);

                KDKWord1.TableText(255, j + 1, 2, Convert.ToString(j + 1));
                KDKWord1.TableText(255, j + 1, 3, ("[ " + Ds.Tables["TBLP8NVAT"].Rows[j]["cRate"] + " + " + Ds.Tables["TBLP8NVAT"].Rows[j]["cAddRate"] + " ] %"));
                KDKWord1.TableText(255, j + 1, 4, Convert.ToString(Ds.Tables["TBLP8NVAT"].Rows[j]["cName"]).ToUpper());
                KDKWord1.TableText(255, j + 1, 5, ClsCommon.val(Ds.Tables["TBLP8NVAT"].Rows[j]["TAmt"] + "") + "");
                // NTax and ATax are added for the single tax column of the non-VAT table. For
                // example, 40 plus 10 shows 50.
                KDKWord1.TableText(255, j + 1, 6, ((ClsCommon.val(Ds.Tables["TBLP8NVAT"].Rows[j]["NTAX"] + "") + ClsCommon.val(Ds.Tables["TBLP8NVAT"].Rows[j]["ATax"] + ""))) + "");

            }


            // q+r..s+t
            KDKWord1.TableText(256, 1, 4, KDKWord1.GetSum(109, 5) + "");
            // Table 256 holds the VAT totals: the taxable amount from column 5 of table 109, and
            // the tax as main tax from 109 plus additional tax from 111. These GetSum calls read
            // tables filled by the loops above, so they must come after those loops.
            KDKWord1.TableText(256, 1, 5, (KDKWord1.GetSum(109, 6) + KDKWord1.GetSum(111, 6)) + "");
            // Row 1 of table 257 totals the non-VAT table 255 in the same way.
            KDKWord1.TableText(257, 1, 4, KDKWord1.GetSum(255, 5) + "");
            KDKWord1.TableText(257, 1, 5, KDKWord1.GetSum(255, 6) + "");

            // Row 2 of table 257 adds the VAT and non-VAT totals rows. The four-argument GetSum
            // calls pass row 1 as both bounds.
            KDKWord1.TableText(257, 2, 4, (KDKWord1.GetSum(256, 4, 1, 1) + KDKWord1.GetSum(257, 4, 1, 1)) + "");
            KDKWord1.TableText(257, 2, 5, (KDKWord1.GetSum(256, 5,1,1) + KDKWord1.GetSum(257, 5, 1,1)) + "");

            // p Sale VAT Goods
            vSale = 0;
            // Sales of VAT goods start here; vSale, reset just above, collects the whole block.
            // Rows with tax included back the combined tax out of nNetSale but take it off
            // nSaleAmt. For example, nNetSale 1125 at 10 plus 2.5 removes 125.
            vResult = NewConn.ExecuteResult("Select sum(nSaleAmt-(if(PUR.nWTIncluded=1,round(nNetSale*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount`  From tbltaxinterstatesales as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                          + "Where cTraType='Registered' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                          + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='SaleVatGoods'");
            // The Registered figure is parsed once, then added to vSale and shown on row 1 of
            // table 125.
            vPur = ClsCommon.val(vResult);
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 125, 1, 5, 19, false, true);

            // The UnRegistered rows of SaleVatGoods use the same formula and fill row 2.
            vResult = NewConn.ExecuteResult("Select sum(nSaleAmt-(if(PUR.nWTIncluded=1,round(nNetSale*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount`  From tbltaxinterstatesales as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                          + "Where cTraType='UnRegistered' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                          + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cTableID ='SaleVatGoods'");
            vPur = ClsCommon.val(vResult);
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 125, 2, 5, 19, false, true);

            // vPur is zeroed so that row 3 shows 0 when the register summary has no row.
            vPur = 0;
            if (Ds.Tables["TblVATNVAT"].Rows.Count > 0)
                vPur = vPur + ClsCommon.val(Ds.Tables["TblVATNVAT"].Rows[0]["nGSalExe"] + "");
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 125, 3, 5, 19, false, true);


            // Principal sales use the overload that filters on cDealerType. It nets the tax out of
            // tax-inclusive rows and adds tax-exclusive gross unchanged. Registered goes to row 1
            // of table 141 and UnRegistered to row 2.
            vPur = SalePrincipalGACNONVAT("VAT", "UP Principal", "Registered", WhereString);
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 141, 1, 6, 20, false, true);


            vPur = SalePrincipalGACNONVAT("VAT", "UP Principal", "UnRegistered", WhereString);
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 141, 2, 6, 20, false, true);

            // Ex.UP principal sales use the overload without a dealer filter, so every dealer type
            // counts. The figure goes to row 1 of table 126.
            vPur = SalePrincipalGACNONVAT("VAT", "Ex.UP Principal", WhereString);
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 126, 1, 5, 19, false, true);


            // Interstate sales with a declaration form add the per-row net of included tax to the
            // tblinterstatesales declaration total.
            vPur = InterStateSaleAgWithFormC(WhereString);
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 126, 2, 5, 19, false, true);


            // Interstate sales without a declaration form take only the per-row net of included
            // tax.
            vPur = InterStateSaleAgWithoutFormC(WhereString);
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 126, 3, 5, 19, false, true);


            // Row 4 adds nExport and nUFormH in one sum.
            vPur = ClsCommon.val(NewConn.ExecuteResult("Select sum(nExport + nUFormH) From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID
                                                    + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + ""));
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 126, 4, 5, 19, false, true);


            // Imports, nImport, go on row 5 and are counted in vSale like every other row of this
            // block.
            vPur = ClsCommon.val(NewConn.ExecuteResult("Select sum(nImport) From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID
                                                                   + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + ""));
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 126, 5, 5, 19, false, true);

            // nOutside goes on row 6.
            vPur = ClsCommon.val(NewConn.ExecuteResult("Select sum(nOutside) From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID
                                                                   + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + ""));
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 126, 6, 5, 19, false, true);


            // Consignment transfers add nUFormF to the register's nSalCon.
            vPur = ConsignmentSale(WhereString);
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 126, 7, 5, 19, false, true);


            // Other sales add nGSalOth from the register to nUFormI from the interstate table. For
            // example, 300 plus 200 gives 500 on row 8.
            vPur = ClsCommon.val(NewConn.ExecuteResult("Select sum(nGSalOth)  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID
                                + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + ""));
            double vPur1 = vPur;
            vPur = vPur1 + ClsCommon.val(NewConn.ExecuteResult("Select sum(nUFormI) From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID
                                                                            + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + ""));
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 126, 8, 5, 19, false, true);


            // Row 9 of table 126 is the gross VAT sales.
            ClsCommon.FillBlockText(KDKWord1, vSale + "", 126, 9, 5, 19, false, true);

            // VAT sale returns add three register return columns to four PurchaseSale figures. The
            // total goes to row 10.
            vPur = ClsCommon.val(NewConn.ExecuteResult("Select sum(nRSaleCon+nRSalExe+nRSalOth)  From tbldetailspurreg Where nCodeno =" + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod ="
                            + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " "));
            vPur = vPur + (PurchaseSale.SalesAgTaxIncRRegVAT(WhereString) + PurchaseSale.SalesAgTaxIncRegRNonVAT(WhereString) + PurchaseSale.SalePrincipalRAC(WhereString) + PurchaseSale.SaleInterStateRVATGoods(WhereString));
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 126, 10, 5, 19, false, true);

            // vNetVAT is gross less returns. It is kept for the non-VAT block, where it is added
            // to the non-VAT net for the combined figure.
            double vNetVAT = vSale - vPur;
            ClsCommon.FillBlockText(KDKWord1, vNetVAT + "", 126, 11, 5, 19, false, true);

            // For non-VAT sales, the aggregate query has no GROUP BY, so it returns exactly one
            // row and IfNULL turns an empty sum into 0. The loop therefore writes row 1 of table
            // 113 once.
            vSale = 0;
            Ds.Merge(NewConn.Execute("Select IfNULL(SUM(nSaleAmt),0) as `SaleAmt`,IfNULL(SUM(nnetsale),0) as netsale  from tbltaxinterstatesales   Where  nCodeNo=" + Forms.Program.nCodeNo
                        + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = " + Forms.Program.nPeriod + " and nReturnID =" + Forms.Program.nReturnID
                        + "  " + WhereString + " and cTableid ='SaleNonVatGoods'  ", "tblSale2"));
            for (int i = 0; i < Ds.Tables["tblSale2"].Rows.Count; i++)
            {
                vPur = ClsCommon.val(Ds.Tables["tblSale2"].Rows[i]["SaleAmt"] + "");
                vSale += vPur;
                ClsCommon.FillBlockText(KDKWord1, vPur + "", 113, 1, 5, 19, false, true);
            }



            // TBLDSP is the register summary and has zero or one row. Row 7 adds other non-VAT
            // sales to PurchaseSale's interstate non-VAT figure. Without a summary row, only the
            // interstate figure goes to row 7, and rows 2 and 3 keep their template text.
            Ds.Merge(NewConn.Execute("Select sum(nGSalExeN)nGSalExeN,sum(nSalGoodsN)nSalGoodsN,sum(nSalOthN)nSalOthN,sum(nGSalOthN)nGSalOthN,sum(nGSalGoodsN)nGSalGoodsN,sum(nRSalExeN)nRSalExeN,sum(nRSalGoodsN)nRSalGoodsN,sum(nRSalOthN)nRSalOthN,sum(nRSaleCon)nRSaleCon,sum(nRSalExe)nRSalExe,sum(nRSalOth)nRSalOth From tbldetailspurreg Where nCodeno =" + Forms.Program.nCodeNo
                           + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod =" + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " group by nCodeNo", "TBLDSP"));
            if (Ds.Tables["TBLDSP"].Rows.Count > 0)
            {
                // Exempt non-VAT sales, nGSalExeN, go on row 2 and goods sales, nGSalGoodsN, on
                // row 3.
                vPur = ClsCommon.val(Ds.Tables["TBLDSP"].Rows[0]["nGSalExeN"] + "");
                vSale += vPur;
                ClsCommon.FillBlockText(KDKWord1, vPur + "", 113, 2, 5, 19, false, true);
                vPur = ClsCommon.val(Ds.Tables["TBLDSP"].Rows[0]["nGSalGoodsN"] + "");
                vSale += vPur;
                ClsCommon.FillBlockText(KDKWord1, vPur + "", 113, 3, 5, 19, false, true);

                vPur = ClsCommon.val(Ds.Tables["TBLDSP"].Rows[0]["nGSalOthN"] + "") + PurchaseSale.SaleInterStateNonVATGoods(WhereString);
                vSale += vPur;
                ClsCommon.FillBlockText(KDKWord1, vPur + "", 113, 7, 5, 19, false, true);
            }
            else
            {
                // With no summary row, row 7 still gets the interstate non-VAT figure so the block
                // total includes it.
                vPur = PurchaseSale.SaleInterStateNonVATGoods(WhereString);
                vSale += vPur;
                ClsCommon.FillBlockText(KDKWord1, vPur + "", 113, 7, 5, 19, false, true);
            }

            // Non-VAT principal sales use the overload without a dealer filter. UP Principal goes
            // to row 5 and Ex.UP Principal to row 6.
            vPur = SalePrincipalGACNONVAT("Non VAT", "UP Principal", WhereString);
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 113, 5, 5, 19, false, true);


            vPur = SalePrincipalGACNONVAT("Non VAT", "Ex.UP Principal", WhereString);
            vSale += vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 113, 6, 5, 19, false, true);

            // Row 8 of table 113 is the gross non-VAT sales.
            ClsCommon.FillBlockText(KDKWord1, vSale + "", 113, 8, 5, 19, false, true);

            // Non-VAT sale returns add three register return columns to four PurchaseSale figures,
            // and the total goes to row 9.
            vPur = ClsCommon.val(NewConn.ExecuteResult("Select sum(nRSalExeN +nRSalGoodsN +nRSalOthN) From tbldetailspurreg Where nCodeno =" + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod ="
                            + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " " + WhereString + " "));
            vPur = vPur + (PurchaseSale.SalesAgTaxIncUnRRegVAT(WhereString) + PurchaseSale.SalesAgTaxIncUnRRegNonVAT(WhereString) + PurchaseSale.SalePrincipalRACNONVAT(WhereString) + PurchaseSale.SaleInterStateRNonVATGoods(WhereString));
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 113, 9, 5, 19, false, true);

            // The non-VAT net is gross less returns and goes on row 10.
            vPur = vSale - vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 113, 10, 5, 19, false, true);
            // Row 11 adds the VAT net kept in vNetVAT. For example, 50000 plus 20000 gives 70000.
            vPur = vPur + vNetVAT;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 113, 11, 5, 19, false, true);

            // Sale
            Ds.Merge(NewConn.Execute("select cCrNO,cDate,sum(nNet)Net,sum(nAmtPaid)amtPaid FROM tblcommagentsalepur Where cTblID='SALE' and nCodeNo=" + Forms.Program.nCodeNo + " and nFinYear=" + Forms.Program.cFinYear + " and nPeriod =" + Forms.Program.nPeriod
                          + " and nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " group by cCrNO,cDate", "TBLDS"));
            // The commission-agent sale table 116 uses the layout of table 108. Its totals land on
            // row max(4, n+1).
            vPur = 0;
            vSale = 0;
            k = 0;
            for (int i = 0; i < Ds.Tables["TBLDS"].Rows.Count; i++)
            {
                // Table 116 grows when row i+1 is its last row or beyond, keeping the totals row
                // free.
                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(116).Rows.Count))
                    KDKWord1.AddTableRow(116, i, 1, TXTextControl.TableAddPosition.Below);
                KDKWord1.TableText(116, i + 1, 2, (i + 1) + "");
                KDKWord1.TableText(116, i + 1, 3, Convert.ToString(Ds.Tables["TBLDS"].Rows[i]["cCrNO"]).ToUpper());
                KDKWord1.TableText(116, i + 1, 4, Convert.ToString(Ds.Tables["TBLDS"].Rows[i]["cDate"]).ToUpper());

                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["TBLDS"].Rows[i]["Net"]), 116, i + 1, 5, 12, false, true);
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["TBLDS"].Rows[i]["amtPaid"]), 116, i + 1, 13, 20, false, true);

                vPur = vPur + ClsCommon.val(Ds.Tables["TBLDS"].Rows[i]["Net"] + "");
                vSale = vSale + ClsCommon.val(Ds.Tables["TBLDS"].Rows[i]["amtPaid"] + "");
                k = i;
            }
            // This gives the same totals-row placement as the purchase table, with 4 as the lowest
            // row.
            if (k < 3)
                k = 3;
            else
                k++;
            ClsCommon.FillBlockText(KDKWord1, Convert.ToString(vPur), 116, k + 1, 4, 12, false, true);
            ClsCommon.FillBlockText(KDKWord1, Convert.ToString(vSale), 116, k + 1, 13, 20, false, true);


            // vAmt1 and vFound are reused for every rate-wise sale row below to compare collected
            // tax with computed tax.
            double vAmt1 = 0;
            bool vFound = false;
            Ds.Merge(NewConn.Execute("select SAL.nCommID,if(cTableID ='SaleVatGoods','VAT',if(cTableID ='SaleNonVatGoods','Non VAT','VAT')) cGoodsType , MAS.cName,COM.cRate,COM.cAddRate,SUM(nNetSale) as `nNetSale`, "

                                   + "(if(SAL.nWTIncluded=1,round(SUM(nNetSale)*COM.cRate/(100+COM.cAddRate+COM.cRate)),round(SUM(nNetSale)*COM.cRate/100))) NTax,"
                                   + "(if(SAL.nWTIncluded=1,round(SUM(nNetSale)*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),round(SUM(nNetSale)*COM.cAddRate/100)))ATax, "
                                   + "(SUM(nNetSale)-if(SAL.nWTIncluded=1,round(SUM(nNetSale)*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TAmt` ,nTaxCollected from tbltaxinterstatesales SAL left join tblcommoditydetails as `COM` On SAL.nCommID = COM.nRecId "
                                   + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId Where (cTableID ='SaleVatGoods' or cTableID ='SaleNonVatGoods') and SAL.nCodeNo =" + Forms.Program.nCodeNo +
                                   "  and SAL.nFinYear='" + Forms.Program.cFinYear + "' and  SAL.nPeriod = " + Forms.Program.nPeriod + " and SAL.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
                                   " and if(cTableID ='SaleVatGoods','VAT',if(cTableID ='SaleNonVatGoods','Non VAT','VAT'))='VAT' group by SAL.nCommID order by cRate", "TBLSALEV"));

            // TBLSALEV holds VAT sales per commodity from the interstate sales table. Tax comes
            // from the group's SUM(nNetSale): it is backed out when nWTIncluded is 1 and added on
            // otherwise. nWTIncluded and nTaxCollected are taken as they stand, not summed. Table
            // 150 gets main tax from row 3, and table 118 gets additional tax from row 1, in the
            // same order.
            for (int j = 0; j < Ds.Tables["TBLSALEV"].Rows.Count; j++)
            {
                // vFound marks rows where the tax collected is more than the computed NTax plus
                // ATax.
                vAmt1 = ClsCommon.val(Ds.Tables["TBLSALEV"].Rows[j]["NTAX"] + "") + ClsCommon.val(Ds.Tables["TBLSALEV"].Rows[j]["ATax"] + "");
                vFound = ClsCommon.val(Ds.Tables["TBLSALEV"].Rows[j]["nTaxCollected"] + "") > (vAmt1);
                // Table 150 grows when row j+3 is its last row or beyond.
                if (!(j + 3 < KDKWord1.ctl.Tables.GetItem(150).Rows.Count))
                    KDKWord1.AddTableRow(150, j + 3, 1, TXTextControl.TableAddPosition.Below);

                KDKWord1.TableText(150, j + 3, 2, Convert.ToString(j + 1));
                KDKWord1.TableText(150, j + 3, 3, Convert.ToString(Ds.Tables["TBLSALEV"].Rows[j]["cRate"]) + " %");
                KDKWord1.TableText(150, j + 3, 4, Convert.ToString(Ds.Tables["TBLSALEV"].Rows[j]["cName"]).ToUpper());
                KDKWord1.TableText(150, j + 3, 5, ClsCommon.val(Ds.Tables["TBLSALEV"].Rows[j]["TAmt"] + "") + "");
                // When more tax was collected, column 6 shows collected less ATax; otherwise it
                // shows the computed NTax. For example, with NTax 100 and ATax 25, a collection of
                // 130 gives 105 and a collection of 120 gives 100.
                if (vFound)
                    KDKWord1.TableText(150, j + 3, 6, (ClsCommon.val(Ds.Tables["TBLSALEV"].Rows[j]["nTaxCollected"] + "") - ClsCommon.val(Ds.Tables["TBLSALEV"].Rows[j]["ATAX"] +"")) + "");
                else
                    KDKWord1.TableText(150, j + 3, 6, ClsCommon.val(Ds.Tables["TBLSALEV"].Rows[j]["NTAX"] + "") + "");
                // Table 118 writes from row 1, two rows above the matching row of table 150.
                if (!(j + 1 < KDKWord1.ctl.Tables.GetItem(118).Rows.Count))
                    KDKWord1.AddTableRow(118, j + 1, 1, TXTextControl.TableAddPosition.Below);
                KDKWord1.TableText(118, j + 1, 2, Convert.ToString(j + 1));
                KDKWord1.TableText(118, j + 1, 3, Convert.ToString(Ds.Tables["TBLSALEV"].Rows[j]["cAddRate"]) + " %");
                KDKWord1.TableText(118, j + 1, 4, Convert.ToString(Ds.Tables["TBLSALEV"].Rows[j]["cName"]).ToUpper());
                KDKWord1.TableText(118, j + 1, 5, ClsCommon.val(Ds.Tables["TBLSALEV"].Rows[j]["TAmt"] + "") + "");
                KDKWord1.TableText(118, j + 1, 6, ClsCommon.val(Ds.Tables["TBLSALEV"].Rows[j]["nTaxCollected"] + "") + "");
                KDKWord1.TableText(118, j + 1, 6, ClsCommon.val(Ds.Tables["TBLSALEV"].Rows[j]["ATAX"] + "") + "");

            }

            Ds.Merge(NewConn.Execute("select SAL.nCommID,cGoodsType , MAS.cName,COM.cRate,COM.cAddRate,sum(nNet) as `nNet` ,  sum(SAL.nTaxAmt)as  `NTax`,sum(SAL.nAddTaxAmt)as `ATax`, "
                                 +"(nNet-if(SAL.cTaxIncluded='YES',(nTaxAmt+nAddTaxAmt),0))  as `TAmt` ,0 as nTaxCollected from tblsaleprincipal SAL left join tblcommoditydetails as `COM` On SAL.nCommID = COM.nRecId "
                                 + "left join tblcommoditymaster as `MAS` On   COM.cCommID = MAS.nRecId Where SAL.nCodeNo =" + Forms.Program.nCodeNo +
                                 "  and SAL.nFinYear='" + Forms.Program.cFinYear + "' and  SAL.nPeriod = " + Forms.Program.nPeriod + " and SAL.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
                                 " and cGoodsType='VAT' group by SAL.nCommID order by cRate", "TBLSALEV1"));

            // TBLSALEV1 holds principal-account VAT sales per commodity from tblsaleprincipal,
            // with stored tax sums and nTaxCollected fixed at 0. TAmt is nNet less both taxes when
            // cTaxIncluded is 'YES'. vCount1 counts the commodities appended to tables 150 and 118
            // because no interstate row carries them.
            int vCount1 = 0;
            for (int j = 0; j < Ds.Tables["TBLSALEV1"].Rows.Count; j++)
            {
                int i = 0;
                bool vMatch = false;
                // This searches TBLSALEV row by row for the same nCommID, compared as strings.
                // When nothing matches, i ends equal to the TBLSALEV row count, and the append
                // position below relies on that.
                for (i = 0; i < Ds.Tables["TBLSALEV"].Rows.Count; i++)
                {
                    if (Convert.ToString(Ds.Tables["TBLSALEV"].Rows[i]["nCommID"]) == Convert.ToString(Ds.Tables["TBLSALEV1"].Rows[j]["nCommID"]))
                    {
                        vMatch = true;
                        break;
                    }
                }

                // nTaxCollected is 0 in this table, so vFound holds only when NTax plus ATax is
                // negative. Otherwise column 6 takes NTax.
                vAmt1 = ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["NTAX"] + "") + ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["ATax"] + "");
                vFound = ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["nTaxCollected"] + "") > (vAmt1);

                if (!(vMatch))
                {
                    // Appended rows go after the interstate rows. For example, with 4 interstate
                    // rows on rows 3 to 6, the first unmatched commodity gets i 4 and vCount1 0,
                    // so it lands on row 7 with serial 5; the next unmatched one lands on row 8.
                    if (!((i + vCount1 + 3) < KDKWord1.ctl.Tables.GetItem(150).Rows.Count))
                        KDKWord1.AddTableRow(150, i + vCount1 + 3, 1, TXTextControl.TableAddPosition.Below);

                    KDKWord1.TableText(150, i + vCount1 + 3, 2, Convert.ToString(i + vCount1 + 1));
                    KDKWord1.TableText(150, i + vCount1 + 3, 3, Convert.ToString(Ds.Tables["TBLSALEV1"].Rows[j]["cRate"]) + " %");
                    KDKWord1.TableText(150, i + vCount1 + 3, 4, Convert.ToString(Ds.Tables["TBLSALEV1"].Rows[j]["cName"]).ToUpper());


                    // Table 118 uses the same position shifted up two rows, so the additional-tax
                    // line sits level with its main-tax line.
                    if (!((i + vCount1 + 1) < KDKWord1.ctl.Tables.GetItem(118).Rows.Count))
                        KDKWord1.AddTableRow(118, i + vCount1 + 1, 1, TXTextControl.TableAddPosition.Below);
                    KDKWord1.TableText(118, i + vCount1 + 1, 2, Convert.ToString(i + vCount1 + 1));
                    KDKWord1.TableText(118, i + vCount1 + 1, 3, Convert.ToString(Ds.Tables["TBLSALEV1"].Rows[j]["cAddRate"]) + " %");
                    KDKWord1.TableText(118, i + vCount1 + 1, 4, Convert.ToString(Ds.Tables["TBLSALEV1"].Rows[j]["cName"]).ToUpper());


                    // Column 5 of an appended row takes the group's nNet.
                    KDKWord1.TableText(150, i + vCount1 + 3, 5, ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["nNet"] + "") + "");
                    if (vFound)
                        KDKWord1.TableText(150, i + vCount1 + 3, 6, (ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["nTaxCollected"] + "") - ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["ATAX"] +"")) + "");
                    else
                        KDKWord1.TableText(150, i + vCount1 + 3, 6, ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["NTAX"] + "") + "");

                    KDKWord1.TableText(118, i + vCount1 + 1, 5, ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["nNet"] + "") + "");
                    KDKWord1.TableText(118, i + vCount1 + 1, 6, ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["nTaxCollected"] + "") + "");
                    KDKWord1.TableText(118, i + vCount1 + 1, 6, ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["ATAX"] + "") + "");
                    // The counter moves only for appended rows, so matched commodities do not
                    // shift later positions.
                    vCount1++;

                }
                else
                {
                    // For a matched commodity, GetSum with equal row bounds reads the cell already
                    // on row i+3, and the principal figure is added to it. For example, 5000
                    // already there plus nNet 2000 writes 7000.
                    KDKWord1.TableText(150, i + 3, 5, (KDKWord1.GetSum(150, 5, i + 3, i + 3) + ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["nNet"] + "")) + "");
                    if (vFound)
                        KDKWord1.TableText(150, i + 3, 6, (KDKWord1.GetSum(150, 6, i + 3, i + 3) + ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["nTaxCollected"] + "") - ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["ATAX"] +"")) + "");
                    else
                        KDKWord1.TableText(150, i + 3, 6, (KDKWord1.GetSum(150, 6, i + 3, i + 3) + ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["NTAX"] + "")) + "");

                    // The additional-tax table adds to row i+1 in the same way.
                    KDKWord1.TableText(118, i + 1, 5, (KDKWord1.GetSum(118, 5, i + 1, i + 1) + ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["nNet"] + "")) + "");
                    KDKWord1.TableText(118, i + 1, 6, (KDKWord1.GetSum(118, 6, i + 1, i + 1) + ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["nTaxCollected"] + "")) + "");
                    KDKWord1.TableText(118, i + 1, 6, (KDKWord1.GetSum(118, 6, i + 1, i + 1) + ClsCommon.val(Ds.Tables["TBLSALEV1"].Rows[j]["ATAX"] + "")) + "");
                }
            }
            Ds.Merge(NewConn.Execute("select SAL.nCommID,if(cTableID ='SaleVatGoods','VAT',if(cTableID ='SaleNonVatGoods','Non VAT','VAT')) cGoodsType , MAS.cName,COM.cRate,COM.cAddRate,SUM(nNetSale) as `nNetSale` , "
                                   + "(if(SAL.nWTIncluded=1,round(SUM(nNetSale)*COM.cRate/(100+COM.cAddRate+COM.cRate)),round(SUM(nNetSale)*COM.cRate/100))) NTax,"
                                   + "(if(SAL.nWTIncluded=1,round(SUM(nNetSale)*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),round(SUM(nNetSale)*COM.cAddRate/100)))ATax, "
                                   + "(SUM(nNetSale)-if(SAL.nWTIncluded=1,round(nNetSale*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TAmt` ,nTaxCollected from tbltaxinterstatesales SAL left join tblcommoditydetails as `COM` On SAL.nCommID = COM.nRecId "
                                   + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId Where (cTableID ='SaleVatGoods' or cTableID ='SaleNonVatGoods') and SAL.nCodeNo =" + Forms.Program.nCodeNo +
                                   "  and SAL.nFinYear='" + Forms.Program.cFinYear + "' and  SAL.nPeriod = " + Forms.Program.nPeriod + " and SAL.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
                                   " and if(cTableID ='SaleVatGoods','VAT',if(cTableID ='SaleNonVatGoods','Non VAT','VAT'))='Non VAT' group by SAL.nCommID order by cRate", "TBLSALENV"));
            // TBLSALENV holds non-VAT interstate sales per commodity and fills table 259 from row
            // 1, with the rate shown as "[ rate + additional ] %".
            for (int j = 0; j < Ds.Tables["TBLSALENV"].Rows.Count; j++)
            {
                // vAmt1 is the computed combined tax, and vFound compares it with the tax
                // collected.
                vAmt1 = ClsCommon.val(Ds.Tables["TBLSALENV"].Rows[j]["NTAX"] + "") + ClsCommon.val(Ds.Tables["TBLSALENV"].Rows[j]["ATax"] + "");
                vFound = ClsCommon.val(Ds.Tables["TBLSALENV"].Rows[j]["nTaxCollected"] + "") > (vAmt1);
                // Table 259 grows when row j+1 is its last row or beyond.
                if (!(j + 1 < KDKWord1.ctl.Tables.GetItem(259).Rows.Count))
                    KDKWord1.AddTableRow(259, j + 1, 1, TXTextControl.TableAddPosition.Below);

                KDKWord1.TableText(259, j + 1, 2, Convert.ToString(j + 1));
                KDKWord1.TableText(259, j + 1, 3, ("[ " + Ds.Tables["TBLSALENV"].Rows[j]["cRate"] + " + " + Ds.Tables["TBLSALENV"].Rows[j]["cAddRate"] + " ] %"));
                KDKWord1.TableText(259, j + 1, 4, Convert.ToString(Ds.Tables["TBLSALENV"].Rows[j]["cName"]).ToUpper());
                KDKWord1.TableText(259, j + 1, 5, ClsCommon.val(Ds.Tables["TBLSALENV"].Rows[j]["TAmt"] + "") + "");
                // Column 6 takes the larger of collected and computed tax: collected when it is
                // more than NTax plus ATax, otherwise that sum. For example, computed 50 and
                // collected 60 writes 60.
                if (vFound)
                    KDKWord1.TableText(259, j + 1, 6, ClsCommon.val(Ds.Tables["TBLSALENV"].Rows[j]["nTaxCollected"] + "") + "");
                else
                    KDKWord1.TableText(259, j + 1, 6, vAmt1 + "");
            }

            Ds.Merge(NewConn.Execute("select SAL.nCommID,cGoodsType , MAS.cName,COM.cRate,COM.cAddRate,sum(nNet) as `nNet`,  sum(SAL.nTaxAmt)as  `NTax`,sum(SAL.nAddTaxAmt)as `ATax`, "
                                   + "(nNet-if(SAL.cTaxIncluded='YES',(nTaxAmt+nAddTaxAmt),0))  as `TAmt` ,0 as nTaxCollected from tblsaleprincipal SAL left join tblcommoditydetails as `COM` On SAL.nCommID = COM.nRecId "
                                   + "left join tblcommoditymaster as `MAS` On   COM.cCommID = MAS.nRecId Where SAL.nCodeNo =" + Forms.Program.nCodeNo +
                                   "  and SAL.nFinYear='" + Forms.Program.cFinYear + "' and  SAL.nPeriod = " + Forms.Program.nPeriod + " and SAL.nReturnID = " + Forms.Program.nReturnID + " " + WhereString +
                                   " and cGoodsType='Non VAT' group by SAL.nCommID order by cRate", "TBLSALENV1"));

            // TBLSALENV1 holds non-VAT principal sales per commodity and is merged into table 259
            // in the same way as the VAT principal rows.
            for (int j = 0; j < Ds.Tables["TBLSALENV1"].Rows.Count; j++)
            {
                int i = 0;
                bool vMatch = false;
                // This searches TBLSALENV by nCommID. On no match, i ends at the interstate row
                // count.
                for (i = 0; i < Ds.Tables["TBLSALENV"].Rows.Count; i++)
                {
                    if (Convert.ToString(Ds.Tables["TBLSALENV"].Rows[i]["nCommID"]) == Convert.ToString(Ds.Tables["TBLSALENV1"].Rows[j]["nCommID"]))
                    {
                        vMatch = true;
                        break;
                    }
                }
                vAmt1 = ClsCommon.val(Ds.Tables["TBLSALENV1"].Rows[j]["NTAX"] + "") + ClsCommon.val(Ds.Tables["TBLSALENV1"].Rows[j]["ATax"] + "");
                vFound = ClsCommon.val(Ds.Tables["TBLSALENV1"].Rows[j]["nTaxCollected"] + "") > (vAmt1);
                if (!(vMatch))
                {
                    // An unmatched row goes to the interstate row count plus j plus 1, where j is
                    // its index in TBLSALENV1. For example, 3 interstate rows and j 0 give row 4.
                    if (!((i + j + 1) < KDKWord1.ctl.Tables.GetItem(259).Rows.Count))
                        KDKWord1.AddTableRow(259, i + j + 1, 1, TXTextControl.TableAddPosition.Below);

                    KDKWord1.TableText(259, i + j + 1, 2, Convert.ToString(i + j + 1));
                    KDKWord1.TableText(259, i + j + 1, 3, Convert.ToString(Ds.Tables["TBLSALENV1"].Rows[j]["cRate"]) + " %");
                    KDKWord1.TableText(259, i + j + 1, 4, Convert.ToString(Ds.Tables["TBLSALENV1"].Rows[j]["cName"]).ToUpper());
                    // Column 5 of an appended non-VAT row takes the group's nNet.
                    KDKWord1.TableText(259, i + j + 1, 5, ClsCommon.val(Ds.Tables["TBLSALENV1"].Rows[j]["nNet"] + "") + "");
                    if (vFound)
                        KDKWord1.TableText(259, i + j + 1, 6, ClsCommon.val(Ds.Tables["TBLSALENV1"].Rows[j]["nTaxCollected"] + "") + "");
                    else
                        KDKWord1.TableText(259, i + j + 1, 6, vAmt1 + "");

                }
                else
                {
                    // For a matched commodity, the principal nNet is added to the amount already
                    // in row i+1 of table 259.
                    KDKWord1.TableText(259, i + 1, 5, ((KDKWord1.GetSum(259, 5, i + 1, i + 1)) + ClsCommon.val(Ds.Tables["TBLSALENV1"].Rows[j]["nNet"] + "")) + "");
                    // Tax is added to the existing cell as collected or computed, following the
                    // same vFound rule.
                    if (vFound)
                        KDKWord1.TableText(259, i + 1, 6, (KDKWord1.GetSum(259, 6, i + 1, i + 1) + ClsCommon.val(Ds.Tables["TBLSALENV1"].Rows[j]["nTaxCollected"] + "")) + "");
                    else
                        KDKWord1.TableText(259, i + 1, 6, (KDKWord1.GetSum(259, 6, i + 1, i + 1) + vAmt1) + "");

                }

            }

            // Table 258 holds the VAT sales totals: the taxable amount from column 5 of table 150,
            // and the tax as column 6 of 150 plus column 6 of 118.
            KDKWord1.TableText(258, 1, 4, KDKWord1.GetSum(150, 5) + "");
            KDKWord1.TableText(258, 1, 5, (KDKWord1.GetSum(150, 6) + KDKWord1.GetSum(118, 6)) + "");
            // Row 1 of table 260 totals the non-VAT table 259.
            KDKWord1.TableText(260, 1, 4, KDKWord1.GetSum(259, 5) + "");
            KDKWord1.TableText(260, 1, 5, KDKWord1.GetSum(259, 6) + "");


            // Row 2 of table 260 is the grand total: the 259 columns plus the 258 totals row, read
            // here with GetSum over the whole column.
            KDKWord1.TableText(260, 2, 4, (KDKWord1.GetSum(259, 5) + KDKWord1.GetSum(258, 4)) + "");
            KDKWord1.TableText(260, 2, 5, (KDKWord1.GetSum(259, 6) + KDKWord1.GetSum(258, 5)) + "");


            // The nPayInsSch and nPayTaxSourse sums from tbltaxpaycredit go into blocks 119 and
            // 120 as the raw ExecuteResult text. The same two sums are queried again below for
            // table 121.
            ClsCommon.FillBlockText(KDKWord1, NewConn.ExecuteResult("Select sum(nPayInsSch)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod +
                        " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + ""), 119, 1, 4, 18, false, true);
            ClsCommon.FillBlockText(KDKWord1, NewConn.ExecuteResult("Select sum(nPayTaxSourse) From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod +
                        " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + ""), 120, 1, 4, 18, false, true);


            // Table 121 holds tax on turnover for purchases and for sales within the state, from
            // CompTax, plus the two tbltaxpaycredit sums. vSale totals the four into row 5.
            vSale = 0;
            vPur = CompTax.TotalTaxTurnPurchase(Forms.Program.nPeriod, WhereString);
            vSale = vSale + vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 121, 1, 5, 19, false, true);

            vPur = CompTax.TotalTaxTurnSaleWithIn(Forms.Program.nPeriod, WhereString);
            vSale = vSale + vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 121, 2, 5, 19, false, true);

            // The nPayInsSch sum goes on row 3 of table 121 and into the total.
            vPur = ClsCommon.val(NewConn.ExecuteResult("Select sum(nPayInsSch)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod +
                        " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + ""));
            vSale = vSale + vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 121, 3, 5, 19, false, true);

            // The nPayTaxSourse sum goes on row 4 and into the total.
            vPur = ClsCommon.val(NewConn.ExecuteResult("Select sum(nPayTaxSourse)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod +
                        " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + ""));
            vSale = vSale + vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 121, 4, 5, 19, false, true);


            ClsCommon.FillBlockText(KDKWord1, vSale + "", 121, 5, 5, 19, false, true);

            // vNetTotalTobillAdjusted follows the credit: previous credit plus net ITC, less the
            // adjusted amount and nCrdAdj.
            double vNetTotalTobillAdjusted = 0;
            // vTotalBillCheck keeps the total tax so that the payable figure in table 123 can
            // subtract the adjusted credit from it.
            double vTotalBillCheck = 0;


            // The total tax is kept here and also shown on row 1 of table 123.
            vTotalBillCheck = vSale;
            ClsCommon.FillBlockText(KDKWord1, vSale + "", 123, 1, 5, 19, false, true);
            // P TAX DEFERRED 


            double vInt = 0;

            // Both scratch totals are zeroed before the credit block.
            vPur = 0;
            vSale = 0;

            // The previous credit, nCrdPre, starts the credit running total and is shown on row 1
            // of table 122.
            vPur = ClsCommon.val(NewConn.ExecuteResult("Select sum(nCrdPre)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod +
                        " and nFinYear ='" + Forms.Program.cFinYear + "' " + WhereString + ""));
            vNetTotalTobillAdjusted = vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 122, 1, 5, 19, false, true);

            // tblitcearned is summed without GROUP BY, so one row comes back. Sums over no
            // matching rows are NULL, and NULL plus "" gives an empty string before val parses it.
            Ds.Merge(NewConn.Execute("Select sum(nITCSoldClaim+nITCManuClaim) as `AMT1` ,sum(nITCCommFormIVClm) as `AMT2` ,sum(nITCCommClaim+nITCDealerClaim+nInstallCSClaim+nInstallAnyYrClaim) as `AMT3`,Sum(nInstallCSClaim) as `AMT4` ,sum(nInstallPreYrClaim+nInstallCurrYrClaim) as `AMT5` From tblitcearned where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " "
                                     + "and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' " + WhereString + " ", "tblitcearned"));
            if (Ds.Tables["tblitcearned"].Rows.Count > 0)
            {
                // AMT1 and AMT2 fill rows 3 and 4, and vPur holds their sum for row 5.
                ClsCommon.FillBlockText(KDKWord1, Ds.Tables["tblitcearned"].Rows[0]["AMT1"].ToString(), 122, 3, 5, 19, false, true);
                ClsCommon.FillBlockText(KDKWord1, Ds.Tables["tblitcearned"].Rows[0]["AMT2"].ToString(), 122, 4, 5, 19, false, true);
                vPur = ClsCommon.val(Ds.Tables["tblitcearned"].Rows[0]["AMT1"] + "") + ClsCommon.val(Ds.Tables["tblitcearned"].Rows[0]["AMT2"] + "");

                // AMT3 and AMT5 fill rows 6 and 7, and vSale holds their sum for row 8.
                ClsCommon.FillBlockText(KDKWord1, Ds.Tables["tblitcearned"].Rows[0]["AMT3"].ToString(), 122, 6, 5, 19, false, true);
                ClsCommon.FillBlockText(KDKWord1, Ds.Tables["tblitcearned"].Rows[0]["AMT5"].ToString(), 122, 7, 5, 19, false, true);
                vSale = ClsCommon.val(Ds.Tables["tblitcearned"].Rows[0]["AMT3"] + "") + ClsCommon.val(Ds.Tables["tblitcearned"].Rows[0]["AMT5"] + "");
            }
            else
                vPur = 0;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 122, 5, 5, 19, false, true);
            ClsCommon.FillBlockText(KDKWord1, vSale + "", 122, 8, 5, 19, false, true);

            // vSale now holds the total ITC earned. For example, 3000 plus 2000 gives 5000.
            vSale = vPur + vSale;

            // Reversed ITC is CompTax.TotalRITC plus the nAnyRITCClaim sum, shown on row 9.
            vPur = CompTax.TotalRITC(Forms.Program.nPeriod, WhereString) + ClsCommon.val(NewConn.ExecuteResult("Select sum(nAnyRITCClaim) From tblitcearned Where nCodeno =" + Forms.Program.nCodeNo + " and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod ="
                           + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " " + WhereString));
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 122, 9, 5, 19, false, true);


            // Net ITC is earned less reversed, for example 5000 - 500 = 4500, and it is added to
            // the credit carried.
            vPur = vSale - vPur;
            vNetTotalTobillAdjusted = vNetTotalTobillAdjusted + vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 122, 10, 5, 19, false, true);

            // AdjustValue is the credit used against tax, the smaller of net payable and available
            // credit. It leaves the credit running total and is shown on row 11.
            vPur = AdjustValue(WhereString);
            vNetTotalTobillAdjusted = vNetTotalTobillAdjusted - vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 122, 11, 5, 19, false, true);

            // nCrdAdj also comes off the credit and is shown on row 12.
            vPur = ClsCommon.val(NewConn.ExecuteResult("Select sum(nCrdAdj)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod +
                " and nFinYear ='" + Forms.Program.cFinYear + "'  " + WhereString + ""));
            vNetTotalTobillAdjusted = vNetTotalTobillAdjusted - vPur;
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 122, 12, 5, 19, false, true);

            // Row 13 holds the remaining credit. For example, 2000 + 4500 - 3000 - 200 = 3300.
            ClsCommon.FillBlockText(KDKWord1, vNetTotalTobillAdjusted + "", 122, 13, 5, 19, false, true);

            // AdjustValue runs all its queries again. With unchanged data it returns the figure
            // already on row 11 of table 122.
            vPur = AdjustValue(WhereString);
            ClsCommon.FillBlockText(KDKWord1, vPur + "", 123, 2, 5, 19, false, true);

            // The payable after credit is total tax less the adjusted credit. For example, 9000 -
            // 3000 = 6000, which goes on row 3 of table 123.
            vSale = vTotalBillCheck - vPur;

            ClsCommon.FillBlockText(KDKWord1, vSale + "", 123, 3, 5, 19, false, true);


            // P tax payment



            vTotalBillCheck = 0;
            // Challans are the tblvatcstpay rows with cType 'VAT'. They fill table 124 from row 1,
            // with the VAT amount and interest totalled separately.
            Ds.Merge(NewConn.Execute("select * from tblvatcstpay where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + "  and nFinYear ='" + Forms.Program.cFinYear + "' " + WhereString + " and cType='VAT'", "Challan"));

            for (int i = 0; i < Ds.Tables["Challan"].Rows.Count; i++)
            {

                // Table 124 grows when row i+1 is its last row or beyond.
                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(124).Rows.Count))
                    KDKWord1.AddTableRow(124, i + 1, 1, TXTextControl.TableAddPosition.Below);

                // Bank and branch share column 2, separated by "/".
                KDKWord1.TableText(124, i + 1, 2, Ds.Tables["Challan"].Rows[i]["cBank"].ToString().ToUpper() + "/" + Ds.Tables["Challan"].Rows[i]["cBranch"].ToString().ToUpper());
                KDKWord1.TableText(124, i + 1, 3, Ds.Tables["Challan"].Rows[i]["cTCNo"].ToString() + "");
                KDKWord1.TableText(124, i + 1, 4, Ds.Tables["Challan"].Rows[i]["cDatePay"].ToString() + "");
                ClsCommon.FillBlockText(KDKWord1, Ds.Tables["Challan"].Rows[i]["nCSTVATAmt"].ToString() + "", 124, i + 1, 5, 19, false, true);
                KDKWord1.TableText(124, i + 1, 20, Ds.Tables["Challan"].Rows[i]["nIntAmount"].ToString() + "");


                vTotalBillCheck = vTotalBillCheck + Convert.ToDouble(Ds.Tables["Challan"].Rows[i]["nCSTVATAmt"] + "");
                vInt = vInt + Convert.ToDouble(Ds.Tables["Challan"].Rows[i]["nIntAmount"] + "");
            }
            // Row 1 of table 261 takes the challan total in its block and the interest total in
            // column 19.
            ClsCommon.FillBlockText(KDKWord1, Convert.ToString(vTotalBillCheck), 261, 1, 4, 18, false, true);
            KDKWord1.TableText(261, 1, 19, Convert.ToString(vInt));


            // Adjustment orders come from tbladjxxxiii, with the month name looked up in
            // tbllistfill and the rows in nRecID order.
            Ds.Merge(NewConn.Execute("Select nRecid ,cOrderNo,b.cname as `cMonth`,nAmt,cYearFrom From tbladjxxxiii as a left join tbllistfill as b  On a.cMonth=b.nId and b.cType='Period' Where nCodeNo = '" + Forms.Program.nCodeNo
                + "' and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = " + Forms.Program.nPeriod
                + "  and nReturnID = '" + Forms.Program.nReturnID + "' " + WhereString + "  order by nRecID", "DATA"));
            // vPur keeps the challan total while vTotalBillCheck is reused for the adjustment
            // total.
            vPur = vTotalBillCheck;
            vTotalBillCheck = 0;
            for (int i = 0; i < Ds.Tables["DATA"].Rows.Count; i++)
            {
                // Table 114 grows on the usual rule and fills from row 1.
                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(114).Rows.Count))
                    KDKWord1.AddTableRow(114, i + 1, 1, TXTextControl.TableAddPosition.Below);

                KDKWord1.TableText(114, i + 1, 3, Ds.Tables["DATA"].Rows[i]["cOrderNo"].ToString());
                KDKWord1.TableText(114, i + 1, 4, Ds.Tables["DATA"].Rows[i]["cMonth"].ToString());
                ClsCommon.FillBlockText(KDKWord1, Ds.Tables["DATA"].Rows[i]["nAmt"].ToString() + "", 114, i + 1, 5, 19, false, true);
                vTotalBillCheck = vTotalBillCheck + Convert.ToDouble(Ds.Tables["DATA"].Rows[i]["nAmt"].ToString());
            }
            // Row 1 of table 262 holds the adjustment total.
            ClsCommon.FillBlockText(KDKWord1, Convert.ToString(ClsCommon.val(vTotalBillCheck + "")), 262, 1, 4, 18, false, true);
            // Total paid is challans plus adjustments. For example, 6000 + 500 = 6500; row 2 adds
            // interest such as 150 to give 6650.
            vPur = vPur + vTotalBillCheck;
            ClsCommon.FillBlockText(KDKWord1, Convert.ToString(ClsCommon.val(vPur + "") + ClsCommon.val(vInt + "")), 262, 2, 4, 18, false, true);

            // For the amount in words, each part rounds to a whole number on its own before they
            // are added; Convert.ToInt32 rounds halves to even. For example, 6500.6 and 149.4 give
            // 6501 + 149 = 6650.
            KDKWord1.TableText(166, 1, 5, ClsCommon.No_To_Word(Convert.ToInt32(vPur) + Convert.ToInt32(vInt)));

            // The default signatory is the first tblauthsignatory row for the client, in no set
            // order. Fields 108, 109, 110, 118 and 119 may be overwritten by the return-period
            // signatory further down.
            Ds.Merge(NewConn.Execute("Select * from tblauthsignatory where nCodeNo="+Forms.Program.nCodeNo+" ", "AuthDetails"));

            if (Ds.Tables["AuthDetails"].Rows.Count > 0)
            {
                KDKWord1.SetFieldText(108,Ds.Tables["AuthDetails"].Rows[0]["cName"].ToString().ToUpper());
                KDKWord1.SetFieldText(109, Ds.Tables["AuthDetails"].Rows[0]["cFather"].ToString().ToUpper());
                KDKWord1.SetFieldText(110, Ds.Tables["AuthDetails"].Rows[0]["cStatus"].ToString().ToUpper());
                KDKWord1.SetFieldText(118, Ds.Tables["AuthDetails"].Rows[0]["cCity"].ToString().ToUpper());
                KDKWord1.SetFieldText(119, Ds.Tables["AuthDetails"].Rows[0]["cStatus"].ToString().ToUpper());
            }
            // Field 117 gets today's date as dd/MM/yy.
            KDKWord1.SetFieldText(117, DateTime.Now.ToString("dd/MM/yy"));
            // Each annexure header repeats name and address, TIN, year and period. The period text
            // drops its hyphens here, unlike the main header.
            ClsCommon.FillBlockText(KDKWord1, Ds.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + Ds.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 220, 3, 32, true);
            ClsCommon.FillBlockText(KDKWord1, Ds.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 221, 3, 13, false);
            ClsCommon.FillBlockText(KDKWord1, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1), 222, 3, 12, false);
            ClsCommon.FillBlockText(KDKWord1, CompTax.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 222, 14, 21, false);

     

            //Table 1000

            Ds.Merge(NewConn.Execute("Select concat_ws(' ',Cust.cName,cBldNo,cBldName,cStreet,cArea,cCity,cPin)cName,Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,"
                        + "MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, nQty as `Qty`,  nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as `WTIncluded`, "
                        + "nTaxableAmt-(if(PUR.nWTIncluded=1,round(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TaxableAmount`, "
                        + "round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cAddRate+COM.cRate)/100))) as `TaxAmount`,"
                        + "nTaxPaid as `nTaxPaid` "
                        + "From TblPurReg as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                        + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId left join tblcustomer as Cust ON PUR.cSName=Cust.nRecID "
                        + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                        + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cDealerType='Registered' and PUR.cGoodsType='VAT' and cSaleType='Purchase Own A/C'", "tblpurreg"));

            // This annexure lists registered-dealer VAT purchases on own account. The supplier
            // name and address come from concat_ws, which skips NULL parts. TaxableAmount backs
            // out the combined rate when nWTIncluded is 1.
            for (int i = 0; i < Ds.Tables["tblpurreg"].Rows.Count; i++)
            {

                // Table 1000 grows when row i+1 is its last row or beyond, and rows are numbered
                // from 1.
                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(1000).Rows.Count))
                    KDKWord1.AddTableRow(1000, i + 1, 1, TXTextControl.TableAddPosition.Below);
                KDKWord1.TableText(1000, i + 1, 1, (i + 1) + "");
                KDKWord1.TableText(1000, i + 1, 2, Ds.Tables["tblpurreg"].Rows[i]["cName"].ToString().ToUpper());
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["tblpurreg"].Rows[i]["cTIN"].ToString()), 1000, i + 1, 3, 13, false);
                KDKWord1.TableText(1000, i + 1, 14, Convert.ToString(Ds.Tables["tblpurreg"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                KDKWord1.TableText(1000, i + 1, 15, Convert.ToString(Ds.Tables["tblpurreg"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                KDKWord1.TableText(1000, i + 1, 16, Convert.ToString(Ds.Tables["tblpurreg"].Rows[i]["NameCom"].ToString().ToUpper()));
                KDKWord1.TableText(1000, i + 1, 17, Convert.ToString(Ds.Tables["tblpurreg"].Rows[i]["HSNCODE"].ToString().ToUpper()));
                KDKWord1.TableText(1000, i + 1, 18, Convert.ToString(Ds.Tables["tblpurreg"].Rows[i]["Qty"].ToString().ToUpper()));
                KDKWord1.TableText(1000, i + 1, 19, Convert.ToString(Ds.Tables["tblpurreg"].Rows[i]["TaxableAmount"]).ToString());
                KDKWord1.TableText(1000, i + 1, 20, Convert.ToString(Ds.Tables["tblpurreg"].Rows[i]["nTaxPaid"]).ToString());
                // Column 21 adds taxable amount and tax paid; for example, 1000 and 50 give 1050.
                KDKWord1.TableText(1000, i + 1, 21, Convert.ToString(ClsCommon.val(Ds.Tables["tblpurreg"].Rows[i]["TaxableAmount"]+"") + ClsCommon.val(Ds.Tables["tblpurreg"].Rows[i]["nTaxPaid"]+"")));
            }
            // Table 1001 totals columns 19, 20 and 21 of table 1000, so these calls must follow
            // the loop.
            KDKWord1.TableText(1001, 1, 2, KDKWord1.GetSum(1000, 19) + "");
            KDKWord1.TableText(1001, 1, 3, KDKWord1.GetSum(1000, 20) + "");
            KDKWord1.TableText(1001, 1, 4, KDKWord1.GetSum(1000, 21) + "");

            // Table 1002

            Ds.Merge(NewConn.Execute("Select concat_ws(' ',Cust.cName,cBldNo,cBldName,cStreet,cArea,cCity,cPin)cName,Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,"
                        + "MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, nQty as `Qty`,  nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as `WTIncluded`, "
                        + "nTaxableAmt-(if(PUR.nWTIncluded=1,round(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TaxableAmount`, "
                        + "round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cAddRate+COM.cRate)/100))) as `TaxAmount` ,nTaxPaid as `nTaxPaid`"
                        + "From TblPurReg as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                        + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId left join tblcustomer as Cust ON PUR.cSName=Cust.nRecID "
                        + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                        + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cDealerType='Registered' and PUR.cGoodsType='VAT' and cSaleType='Purchase Through Commission Agent'", "tblpurregC"));
            // Purchases through a commission agent use the same layout in table 1002, with totals
            // in table 1003.
            for (int i = 0; i < Ds.Tables["tblpurregC"].Rows.Count; i++)
            {

                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(1002).Rows.Count))
                    KDKWord1.AddTableRow(1002, i + 1, 1, TXTextControl.TableAddPosition.Below);
                KDKWord1.TableText(1002, i + 1, 1, (i + 1) + "");
                KDKWord1.TableText(1002, i + 1, 2, Ds.Tables["tblpurregC"].Rows[i]["cName"].ToString().ToUpper());
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["tblpurregC"].Rows[i]["cTIN"].ToString()), 1002, i + 1, 3, 13, false);
                KDKWord1.TableText(1002, i + 1, 14, Convert.ToString(Ds.Tables["tblpurregC"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                KDKWord1.TableText(1002, i + 1, 15, Convert.ToString(Ds.Tables["tblpurregC"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                KDKWord1.TableText(1002, i + 1, 16, Convert.ToString(Ds.Tables["tblpurregC"].Rows[i]["NameCom"].ToString().ToUpper()));
                KDKWord1.TableText(1002, i + 1, 17, Convert.ToString(Ds.Tables["tblpurregC"].Rows[i]["HSNCODE"].ToString().ToUpper()));
                KDKWord1.TableText(1002, i + 1, 18, Convert.ToString(Ds.Tables["tblpurregC"].Rows[i]["Qty"].ToString().ToUpper()));
                KDKWord1.TableText(1002, i + 1, 19, Convert.ToString(Ds.Tables["tblpurregC"].Rows[i]["TaxableAmount"]).ToString());
                KDKWord1.TableText(1002, i + 1, 20, Convert.ToString(Ds.Tables["tblpurregC"].Rows[i]["nTaxPaid"]).ToString());
                KDKWord1.TableText(1002, i + 1, 21, Convert.ToString(ClsCommon.val(Ds.Tables["tblpurregC"].Rows[i]["TaxableAmount"]+"") + ClsCommon.val(Ds.Tables["tblpurregC"].Rows[i]["nTaxPaid"]+"")));
            }
            KDKWord1.TableText(1003, 1, 2, KDKWord1.GetSum(1002, 19) + "");
            KDKWord1.TableText(1003, 1, 3, KDKWord1.GetSum(1002, 20) + "");
            KDKWord1.TableText(1003, 1, 4, KDKWord1.GetSum(1002, 21) + "");




            // Field 100 gets today's date, and field 101 is cleared.
            KDKWord1.SetFieldText(100, DateTime.Now.ToString("dd/MM/yy"));
            KDKWord1.SetFieldText(101, "");

            ClsCommon.FillBlockText(KDKWord1, Ds.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + Ds.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 200, 3, 32, true);
            ClsCommon.FillBlockText(KDKWord1, Ds.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 201, 3, 13, false);
            ClsCommon.FillBlockText(KDKWord1, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1), 202, 3, 12, false);
            ClsCommon.FillBlockText(KDKWord1, CompTax.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 202, 14, 21, false);



            //Table 1004
            Ds.Merge(NewConn.Execute("Select concat_ws(' ',Cust.cName,cBldNo,cBldName,cStreet,cArea,cCity,cPin)cName,Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,"
                              + "MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, nQty as `Qty`, nTaxVal,nAmt,nTaxVal+nAmt as 'Total',nReturnQty,nRTaxVal,nRAmt,nRTaxVal+nRAmt as 'RTotal',cDrNote,cDrDate,cCRNote,cCrDate,cGoodsType "
                              + "From tblpurretdet as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                              + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId left join tblcustomer as Cust ON PUR.nDealerID=Cust.nRecID "
                              + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                              + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cGoodsType<>'Non Vat'", "TblRPurReg"));

            // vTax and vAmt collect return tax and amount only for rows with a non-empty TIN and a
            // cGoodsType of exactly "Vat". The C# comparison is case-sensitive.
            double vTax = 0;
            double vAmt = 0;
            // TblRPurReg holds purchase returns whose goods type is not 'Non Vat'. Each row is
            // written across two parallel tables: 1004 for the original purchase and 1005 for the
            // return.
            for (int i = 0; i < Ds.Tables["TblRPurReg"].Rows.Count; i++)
            {

                // Only table 1004's row count is checked, and both tables grow together, so table
                // 1005 stays aligned only if both templates start with the same rows.
                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(1004).Rows.Count))
                {
                    KDKWord1.AddTableRow(1004, i + 1, 1, TXTextControl.TableAddPosition.Below);
                    KDKWord1.AddTableRow(1005, i + 1, 1, TXTextControl.TableAddPosition.Below);
                }
                KDKWord1.TableText(1004, i + 1, 1, (i + 1) + "");
                KDKWord1.TableText(1004, i + 1, 2, Ds.Tables["TblRPurReg"].Rows[i]["cName"].ToString().ToUpper());
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["cTIN"].ToString()), 1004, i + 1, 3, 13, false);
                KDKWord1.TableText(1004, i + 1, 14, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                KDKWord1.TableText(1004, i + 1, 15, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                KDKWord1.TableText(1004, i + 1, 16, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["NameCom"].ToString().ToUpper()));
                KDKWord1.TableText(1004, i + 1, 17, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["Qty"].ToString().ToUpper()));
                KDKWord1.TableText(1004, i + 1, 18, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["nTaxVal"]).ToString());
                KDKWord1.TableText(1004, i + 1, 19, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["nAmt"]).ToString());
                KDKWord1.TableText(1004, i + 1, 20, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["Total"]).ToString());

                // Table 1005 columns 5 to 8 hold the debit note and its date, then the credit note
                // and its date.
                KDKWord1.TableText(1005, i + 1, 1, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["nReturnQty"]).ToString());
                KDKWord1.TableText(1005, i + 1, 2, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["nRTaxVal"]).ToString());
                KDKWord1.TableText(1005, i + 1, 3, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["nRAmt"]).ToString());
                KDKWord1.TableText(1005, i + 1, 4, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["RTotal"]).ToString());
                KDKWord1.TableText(1005, i + 1, 5, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["cDrNote"]).ToString());
                KDKWord1.TableText(1005, i + 1, 6, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["cDrDate"]).ToString());
                KDKWord1.TableText(1005, i + 1, 7, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["cCRNote"]).ToString());
                KDKWord1.TableText(1005, i + 1, 8, Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["cCrDate"]).ToString());
                // Convert.ToString turns a NULL cTIN into an empty string, so returns without a
                // supplier TIN are left out of the field totals.
                if (Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["cTIN"]) != "" && Convert.ToString(Ds.Tables["TblRPurReg"].Rows[i]["cGoodsType"]) == "Vat")
                {
                    vTax = vTax + ClsCommon.val(Ds.Tables["TblRPurReg"].Rows[i]["nRTaxVal"]+"");
                    vAmt = vAmt + ClsCommon.val(Ds.Tables["TblRPurReg"].Rows[i]["nRAmt"]+"");
                }

            }
            // Table 1008 totals tax value, amount and total from table 1004. Table 1009 totals the
            // returned tax value from table 1005.
            KDKWord1.TableText(1008, 1, 2, KDKWord1.GetSum(1004, 18) + "");
            KDKWord1.TableText(1008, 1, 3, KDKWord1.GetSum(1004, 19) + "");
            KDKWord1.TableText(1008, 1, 4, KDKWord1.GetSum(1004, 20) + "");
            KDKWord1.TableText(1009, 1, 2, KDKWord1.GetSum(1005, 2) + "");


            Ds.Merge(NewConn.Execute("Select concat_ws(' ',Cust.cName,cBldNo,cBldName,cStreet,cArea,cCity,cPin)cName,Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,"
                              + "MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, nQty as `Qty`, nTaxVal,nAmt,nTaxVal+nAmt as 'Total',nReturnQty,nRTaxVal,nRAmt,nRTaxVal+nRAmt as 'RTotal',cDrNote,cDrDate,cCRNote,cCrDate "
                              + "From tblpurretdet as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                              + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId left join tblcustomer as Cust ON PUR.nDealerID=Cust.nRecID "
                              + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                              + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cGoodsType='Non Vat'", "TblRPurReg1"));

            // Non-VAT purchase returns fill tables 1006 and 1007 on the same parallel-growth rule,
            // and they add nothing to vTax or vAmt.
            for (int i = 0; i < Ds.Tables["TblRPurReg1"].Rows.Count; i++)
            {

                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(1006).Rows.Count))
                {
                    KDKWord1.AddTableRow(1006, i + 1, 1, TXTextControl.TableAddPosition.Below);
                    KDKWord1.AddTableRow(1007, i + 1, 1, TXTextControl.TableAddPosition.Below);
                }

                KDKWord1.TableText(1006, i + 1, 1, (i + 1) + "");
                KDKWord1.TableText(1006, i + 1, 2, Ds.Tables["TblRPurReg1"].Rows[i]["cName"].ToString().ToUpper());
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["cTIN"].ToString()), 1006, i + 1, 3, 13, false);
                KDKWord1.TableText(1006, i + 1, 14, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                KDKWord1.TableText(1006, i + 1, 15, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                KDKWord1.TableText(1006, i + 1, 16, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["NameCom"].ToString().ToUpper()));
                KDKWord1.TableText(1006, i + 1, 17, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["Qty"].ToString().ToUpper()));
                KDKWord1.TableText(1006, i + 1, 18, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["nTaxVal"]).ToString());
                KDKWord1.TableText(1006, i + 1, 19, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["nAmt"]).ToString());
                KDKWord1.TableText(1006, i + 1, 20, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["Total"]).ToString());

                KDKWord1.TableText(1007, i + 1, 1, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["nReturnQty"]).ToString());
                KDKWord1.TableText(1007, i + 1, 2, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["nRTaxVal"]).ToString());
                KDKWord1.TableText(1007, i + 1, 3, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["nRAmt"]).ToString());
                KDKWord1.TableText(1007, i + 1, 4, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["RTotal"]).ToString());
                KDKWord1.TableText(1007, i + 1, 5, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["cDrNote"]).ToString());
                KDKWord1.TableText(1007, i + 1, 6, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["cDrDate"]).ToString());
                KDKWord1.TableText(1007, i + 1, 7, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["cCRNote"]).ToString());
                KDKWord1.TableText(1007, i + 1, 8, Convert.ToString(Ds.Tables["TblRPurReg1"].Rows[i]["cCrDate"]).ToString());

            }
            // Tables 1010 and 1011 hold the totals for the non-VAT return tables.
            KDKWord1.TableText(1010, 1, 2, KDKWord1.GetSum(1006, 18) + "");
            KDKWord1.TableText(1010, 1, 3, KDKWord1.GetSum(1006, 19) + "");
            KDKWord1.TableText(1010, 1, 4, KDKWord1.GetSum(1006, 20) + "");
            KDKWord1.TableText(1011, 1, 2, KDKWord1.GetSum(1007, 2) + "");







            // Field 102 gets today's date, field 103 is cleared, and fields 104 and 105 get the
            // VAT purchase return tax and amount.
            KDKWord1.SetFieldText(102, DateTime.Now.ToString("dd/MM/yy"));
            KDKWord1.SetFieldText(103, "");
            KDKWord1.SetFieldText(104, vTax+"");
            KDKWord1.SetFieldText(105, vAmt + "");



            // This is the header for the next annexure, built like the one above.
            ClsCommon.FillBlockText(KDKWord1, Ds.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + Ds.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 203, 3, 32, true);
            ClsCommon.FillBlockText(KDKWord1, Ds.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 204, 3, 13, false);
            ClsCommon.FillBlockText(KDKWord1, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1), 205, 3, 12, false);
            ClsCommon.FillBlockText(KDKWord1, CompTax.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 205, 14, 21, false);


            Ds.Merge(NewConn.Execute("Select concat_ws(' ',Cust.cName,cBldNo,cBldName,cStreet,cArea,cCity,cPin)cName,Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,"
                        + "MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, nQty as `Qty`,  nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as `WTIncluded`, "
                        + "nTaxableAmt-(if(PUR.nWTIncluded=1,round(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TaxableAmount`, "
                        + "round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cAddRate+COM.cRate)/100))) as `TaxAmount`,nTaxPaid as `nTaxPaid` "
                        + "From TblPurReg as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                        + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId left join tblcustomer as Cust ON PUR.cSName=Cust.nRecID "
                        + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                        + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cDealerType='Registered' and PUR.cGoodsType='Capital Goods' ", "tblpurregA2"));


            // Registered-dealer capital goods purchases fill table 206 from row 1 in the layout of
            // table 1000, with tax paid in column 19.
            for (int i = 0; i < Ds.Tables["tblpurregA2"].Rows.Count; i++)
            {

                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(206).Rows.Count))
                    KDKWord1.AddTableRow(206, i + 1, 1, TXTextControl.TableAddPosition.Below);
                KDKWord1.TableText(206, i + 1, 1, (i + 1) + "");
                KDKWord1.TableText(206, i + 1, 2, Ds.Tables["tblpurregA2"].Rows[i]["cName"].ToString().ToUpper());
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["tblpurregA2"].Rows[i]["cTIN"].ToString()), 206, i + 1, 3, 13, false);
                KDKWord1.TableText(206, i + 1, 14, Convert.ToString(Ds.Tables["tblpurregA2"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                KDKWord1.TableText(206, i + 1, 15, Convert.ToString(Ds.Tables["tblpurregA2"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                KDKWord1.TableText(206, i + 1, 16, Convert.ToString(Ds.Tables["tblpurregA2"].Rows[i]["NameCom"].ToString().ToUpper()));
                KDKWord1.TableText(206, i + 1, 17, Convert.ToString(Ds.Tables["tblpurregA2"].Rows[i]["Qty"].ToString().ToUpper()));
                KDKWord1.TableText(206, i + 1, 18, Convert.ToString(Ds.Tables["tblpurregA2"].Rows[i]["TaxableAmount"]).ToString());
                KDKWord1.TableText(206, i + 1, 19, Convert.ToString(Ds.Tables["tblpurregA2"].Rows[i]["nTaxPaid"]).ToString());
                KDKWord1.TableText(206, i + 1, 20, Convert.ToString(ClsCommon.val(Ds.Tables["tblpurregA2"].Rows[i]["TaxableAmount"]+"") + ClsCommon.val(Ds.Tables["tblpurregA2"].Rows[i]["nTaxPaid"]+"")));
            }
            // Table 207 totals the taxable amount, tax paid and their sum from table 206.
            KDKWord1.TableText(207, 1, 2, KDKWord1.GetSum(206, 18) + "");
            KDKWord1.TableText(207, 1, 3, KDKWord1.GetSum(206, 19) + "");
            KDKWord1.TableText(207, 1, 4, KDKWord1.GetSum(206, 20) + "");


            Ds.Merge(NewConn.Execute("Select concat_ws(' ',Cust.cName,cBldNo,cBldName,cStreet,cArea,cCity,cPin)cName,Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,"
                        + "MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, nQty as `Qty`,  nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as `WTIncluded`, "
                        + "nTaxableAmt-(if(PUR.nWTIncluded=1,round(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TaxableAmount`, "
                        + "round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cAddRate+COM.cRate)/100))) as `TaxAmount`,nTaxPaid as `nTaxPaid` "
                        + "From TblPurReg as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                        + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId left join tblcustomer as Cust ON PUR.cSName=Cust.nRecID "
                        + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                        + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cDealerType='Non Registered' and PUR.cGoodsType='Capital Goods' ", "tblpurregA21"));
            // Non-registered capital goods purchases fill table 208 from row 2, with commodity,
            // quantity and invoice but no supplier details.
            for (int i = 0; i < Ds.Tables["tblpurregA21"].Rows.Count; i++)
            {

                if (!(i + 2 < KDKWord1.ctl.Tables.GetItem(208).Rows.Count))
                    KDKWord1.AddTableRow(208, i + 2, 1, TXTextControl.TableAddPosition.Below);
                KDKWord1.TableText(208, i + 2, 1, (i + 1) + "");
                KDKWord1.TableText(208, i + 2, 2, Convert.ToString(Ds.Tables["tblpurregA21"].Rows[i]["NameCom"].ToString().ToUpper()));
                KDKWord1.TableText(208, i + 2, 3, Convert.ToString(Ds.Tables["tblpurregA21"].Rows[i]["Qty"].ToString().ToUpper()));
                KDKWord1.TableText(208, i + 2, 4, Convert.ToString(Ds.Tables["tblpurregA21"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                KDKWord1.TableText(208, i + 2, 5, Convert.ToString(Ds.Tables["tblpurregA21"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                KDKWord1.TableText(208, i + 2, 6, Convert.ToString(Ds.Tables["tblpurregA21"].Rows[i]["TaxableAmount"]).ToString());
                // Column 7 adds the taxable amount to tax paid; column 6 holds the taxable amount
                // alone.
                KDKWord1.TableText(208, i + 2, 7, Convert.ToString(ClsCommon.val(Ds.Tables["tblpurregA21"].Rows[i]["TaxableAmount"]+"") + ClsCommon.val(Ds.Tables["tblpurregA21"].Rows[i]["nTaxPaid"]+"")));
            }
            // Table 209 totals columns 6 and 7 of table 208.
            KDKWord1.TableText(209, 1, 2, KDKWord1.GetSum(208, 6) + "");
            KDKWord1.TableText(209, 1, 3, KDKWord1.GetSum(208, 7) + "");

            // K

            KDKWord1.SetFieldText(106, "");
            // Field 107 gets today's date; field 106 is cleared just above.
            KDKWord1.SetFieldText(107, DateTime.Now.ToString("dd/MM/yy"));

            // This is the header for the sales annexure.
            ClsCommon.FillBlockText(KDKWord1, Ds.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + Ds.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 210, 3, 32, true);
            ClsCommon.FillBlockText(KDKWord1, Ds.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 211, 3, 13, false);
            ClsCommon.FillBlockText(KDKWord1, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1), 212, 3, 12, false);
            ClsCommon.FillBlockText(KDKWord1, CompTax.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 212, 14, 21, false);


            Ds.Merge(NewConn.Execute("Select concat_ws(' ',Cust.cName,cBldNo,cBldName,cStreet,cArea,cCity,cPin)cName,Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,"
                       + "MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, nQty as `Qty`,  nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as `WTIncluded`, "
                       + "nTaxableAmt-(if(PUR.nWTIncluded=1,round(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TaxableAmount`, "
                       + "round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cAddRate+COM.cRate)/100))) as `TaxAmount` ,PUR.nTaxCollected as `nTaxCollected` "
                       + "From tblsalestatedetails as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                       + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId left join tblcustomer as Cust ON PUR.NcUSTOMERid=Cust.nRecID "
                       + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                       + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cDealerType='Registered' and PUR.cGoodsType='VAT' and cSaleType='Sales Own A/C' ", "TblSaleReg"));

            // TblSaleReg holds registered-dealer VAT sales on own account from
            // tblsalestatedetails, with the customer name and address joined as for purchases.
            // Column 20 shows nTaxCollected.
            for (int i = 0; i < Ds.Tables["TblSaleReg"].Rows.Count; i++)
            {

                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(213).Rows.Count))
                    KDKWord1.AddTableRow(213, i + 1, 1, TXTextControl.TableAddPosition.Below);
                KDKWord1.TableText(213, i + 1, 1, (i + 1) + "");
                KDKWord1.TableText(213, i + 1, 2, Ds.Tables["TblSaleReg"].Rows[i]["cName"].ToString().ToUpper());
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["TblSaleReg"].Rows[i]["cTIN"].ToString()), 213, i + 1, 3, 13, false);
                KDKWord1.TableText(213, i + 1, 14, Convert.ToString(Ds.Tables["TblSaleReg"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                KDKWord1.TableText(213, i + 1, 15, Convert.ToString(Ds.Tables["TblSaleReg"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                KDKWord1.TableText(213, i + 1, 16, Convert.ToString(Ds.Tables["TblSaleReg"].Rows[i]["NameCom"].ToString().ToUpper()));
                KDKWord1.TableText(213, i + 1, 17, Convert.ToString(Ds.Tables["TblSaleReg"].Rows[i]["HSNCODE"].ToString().ToUpper()));
                KDKWord1.TableText(213, i + 1, 18, Convert.ToString(Ds.Tables["TblSaleReg"].Rows[i]["Qty"].ToString().ToUpper()));
                KDKWord1.TableText(213, i + 1, 19, Convert.ToString(Ds.Tables["TblSaleReg"].Rows[i]["TaxableAmount"]).ToString());
                KDKWord1.TableText(213, i + 1, 20, Convert.ToString(Ds.Tables["TblSaleReg"].Rows[i]["nTaxCollected"]).ToString());
                KDKWord1.TableText(213, i + 1, 21, Convert.ToString(ClsCommon.val(Ds.Tables["TblSaleReg"].Rows[i]["TaxableAmount"]+"") + ClsCommon.val(Ds.Tables["TblSaleReg"].Rows[i]["nTaxCollected"]+"")));
            }
            // Table 214 totals the taxable amount, tax collected and their sum.
            KDKWord1.TableText(214, 1, 2, KDKWord1.GetSum(213, 19) + "");
            KDKWord1.TableText(214, 1, 3, KDKWord1.GetSum(213, 20) + "");
            KDKWord1.TableText(214, 1, 4, KDKWord1.GetSum(213, 21) + "");

            Ds.Merge(NewConn.Execute("Select concat_ws(' ',Cust.cName,cBldNo,cBldName,cStreet,cArea,cCity,cPin)cName,Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,"
                       + "MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, nQty as `Qty`,  nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as `WTIncluded`, "
                       + "nTaxableAmt-(if(PUR.nWTIncluded=1,round(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TaxableAmount`, "
                       + "round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cAddRate+COM.cRate)/100))) as `TaxAmount`,PUR.nTaxCollected as `nTaxCollected` "
                       + "From tblsalestatedetails as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                       + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId left join tblcustomer as Cust ON PUR.NcUSTOMERid=Cust.nRecID "
                       + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                       + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cDealerType='Registered' and PUR.cGoodsType='VAT' and cSaleType='Sale Through Commission Agent'", "TblSaleReg1"));
            // Sales through a commission agent fill table 215, with totals in table 216.
            for (int i = 0; i < Ds.Tables["TblSaleReg1"].Rows.Count; i++)
            {

                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(215).Rows.Count))
                    KDKWord1.AddTableRow(215, i + 1, 1, TXTextControl.TableAddPosition.Below);
                KDKWord1.TableText(215, i + 1, 1, (i + 1) + "");
                KDKWord1.TableText(215, i + 1, 2, Ds.Tables["TblSaleReg1"].Rows[i]["cName"].ToString().ToUpper());
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["TblSaleReg1"].Rows[i]["cTIN"].ToString()), 215, i + 1, 3, 13, false);
                KDKWord1.TableText(215, i + 1, 14, Convert.ToString(Ds.Tables["TblSaleReg1"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                KDKWord1.TableText(215, i + 1, 15, Convert.ToString(Ds.Tables["TblSaleReg1"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                KDKWord1.TableText(215, i + 1, 16, Convert.ToString(Ds.Tables["TblSaleReg1"].Rows[i]["NameCom"].ToString().ToUpper()));
                KDKWord1.TableText(215, i + 1, 17, Convert.ToString(Ds.Tables["TblSaleReg1"].Rows[i]["HSNCODE"].ToString().ToUpper()));
                KDKWord1.TableText(215, i + 1, 18, Convert.ToString(Ds.Tables["TblSaleReg1"].Rows[i]["Qty"].ToString().ToUpper()));
                KDKWord1.TableText(215, i + 1, 19, Convert.ToString(Ds.Tables["TblSaleReg1"].Rows[i]["TaxableAmount"]).ToString());
                KDKWord1.TableText(215, i + 1, 20, Convert.ToString(Ds.Tables["TblSaleReg1"].Rows[i]["nTaxCollected"]).ToString());
                KDKWord1.TableText(215, i + 1, 21, Convert.ToString(ClsCommon.val(Ds.Tables["TblSaleReg1"].Rows[i]["TaxableAmount"]+"") + ClsCommon.val(Ds.Tables["TblSaleReg1"].Rows[i]["nTaxCollected"]+"")));
            }
            KDKWord1.TableText(216, 1, 2, KDKWord1.GetSum(215, 19) + "");
            KDKWord1.TableText(216, 1, 3, KDKWord1.GetSum(215, 20) + "");
            KDKWord1.TableText(216, 1, 4, KDKWord1.GetSum(215, 21) + "");

            // Field 112 gets today's date, and field 111 is cleared.
            KDKWord1.SetFieldText(112, DateTime.Now.ToString("dd/MM/yy"));
            KDKWord1.SetFieldText(111, "");

            // This is the header for the sale-returns annexure.
            ClsCommon.FillBlockText(KDKWord1, Ds.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + Ds.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 217, 3, 32, true);
            ClsCommon.FillBlockText(KDKWord1, Ds.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 218, 3, 13, false);
            ClsCommon.FillBlockText(KDKWord1, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1), 219, 3, 12, false);
            ClsCommon.FillBlockText(KDKWord1, CompTax.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 219, 14, 21, false);


            Ds.Merge(NewConn.Execute("Select concat_ws(' ',Cust.cName,cBldNo,cBldName,cStreet,cArea,cCity,cPin)cName,Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,"
                       + "MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, nQty as `Qty`, nTaxVal,nAmt,nTaxVal+nAmt as 'Total',nReturnQty,nRTaxVal,nRAmt,nRTaxVal+nRAmt as 'RTotal',cDrNote,cDrDate,cCRNote,cCrDate,cGoodsType "
                       + "From tblSaleRetDet as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                       + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId left join tblcustomer as Cust ON PUR.nPurID=Cust.nRecID "
                       + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                       + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cGoodsType<>'Non Vat'", "tblSaleRetDet"));
            // vTax and vAmt restart for sale returns, after their purchase-return values were
            // written to fields 104 and 105.
            vTax = 0;
            vAmt = 0;
            // Sale returns whose goods type is not 'Non Vat' fill tables 223 and 227 in parallel.
            // Both grow together when table 223 runs out.
            for (int i = 0; i < Ds.Tables["tblSaleRetDet"].Rows.Count; i++)
            {
                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(223).Rows.Count))
                {
                    KDKWord1.AddTableRow(223, i + 1, 1, TXTextControl.TableAddPosition.Below);
                    KDKWord1.AddTableRow(227, i + 1, 1, TXTextControl.TableAddPosition.Below);
                }
                KDKWord1.TableText(223, i + 1, 1, (i + 1) + "");
                KDKWord1.TableText(223, i + 1, 2, Ds.Tables["tblSaleRetDet"].Rows[i]["cName"].ToString().ToUpper());
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["cTIN"].ToString()), 223, i + 1, 3, 13, false);
                KDKWord1.TableText(223, i + 1, 14, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                KDKWord1.TableText(223, i + 1, 15, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                KDKWord1.TableText(223, i + 1, 16, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["NameCom"].ToString().ToUpper()));
                KDKWord1.TableText(223, i + 1, 17, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["Qty"].ToString().ToUpper()));
                KDKWord1.TableText(223, i + 1, 18, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["nTaxVal"]).ToString());
                KDKWord1.TableText(223, i + 1, 19, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["nAmt"]).ToString());
                KDKWord1.TableText(223, i + 1, 20, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["Total"]).ToString());

                // Table 227 columns 5 to 8 hold the credit note and its date, then the debit note
                // and its date.
                KDKWord1.TableText(227, i + 1, 1, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["nReturnQty"]).ToString());
                KDKWord1.TableText(227, i + 1, 2, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["nRTaxVal"]).ToString());
                KDKWord1.TableText(227, i + 1, 3, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["nRAmt"]).ToString());
                KDKWord1.TableText(227, i + 1, 4, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["RTotal"]).ToString());
                KDKWord1.TableText(227, i + 1, 5, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["cCRNote"]).ToString());
                KDKWord1.TableText(227, i + 1, 6, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["cCrDate"]).ToString());
                KDKWord1.TableText(227, i + 1, 7, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["cDrNote"]).ToString());
                KDKWord1.TableText(227, i + 1, 8, Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["cDrDate"]).ToString());

                // This uses the same rule as for purchase returns: only rows with a TIN and a
                // cGoodsType of exactly "Vat" count.
                if (Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["cTIN"]) != "" && Convert.ToString(Ds.Tables["tblSaleRetDet"].Rows[i]["cGoodsType"]) == "Vat")
                {
                    vTax = vTax + ClsCommon.val(Ds.Tables["tblSaleRetDet"].Rows[i]["nRTaxVal"] +"");
                    vAmt = vAmt + ClsCommon.val(Ds.Tables["tblSaleRetDet"].Rows[i]["nRAmt"]+"");
                }
            }

            // Table 224 totals table 223, and table 228 totals the returned tax value from table
            // 227.
            KDKWord1.TableText(224, 1, 2, KDKWord1.GetSum(223, 18) + "");
            KDKWord1.TableText(224, 1, 3, KDKWord1.GetSum(223, 19) + "");
            KDKWord1.TableText(224, 1, 4, KDKWord1.GetSum(223, 20) + "");
            KDKWord1.TableText(228, 1, 2, KDKWord1.GetSum(227, 2) + "");


            Ds.Merge(NewConn.Execute("Select concat_ws(' ',Cust.cName,cBldNo,cBldName,cStreet,cArea,cCity,cPin)cName,Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,"
                       + "MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, nQty as `Qty`, nTaxVal,nAmt,nTaxVal+nAmt as 'Total',nReturnQty,nRTaxVal,nRAmt,nRTaxVal+nRAmt as 'RTotal',cDrNote,cDrDate,cCRNote,cCrDate "
                       + "From tblSaleRetDet as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId "
                       + "left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId left join tblcustomer as Cust ON PUR.nPurID=Cust.nRecID "
                       + "Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod
                       + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cGoodsType='Non Vat'", "tblSaleRetDet1"));

            // Non-VAT sale returns fill tables 225 and 229, with totals in tables 226 and 230.
            for (int i = 0; i < Ds.Tables["tblSaleRetDet1"].Rows.Count; i++)
            {

                if (!(i + 1 < KDKWord1.ctl.Tables.GetItem(225).Rows.Count))
                {
                    KDKWord1.AddTableRow(225, i + 1, 1, TXTextControl.TableAddPosition.Below);
                    KDKWord1.AddTableRow(229, i + 1, 1, TXTextControl.TableAddPosition.Below);
                }
                KDKWord1.TableText(225, i + 1, 1, (i + 1) + "");
                KDKWord1.TableText(225, i + 1, 2, Ds.Tables["tblSaleRetDet1"].Rows[i]["cName"].ToString().ToUpper());
                ClsCommon.FillBlockText(KDKWord1, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["cTIN"].ToString()), 225, i + 1, 3, 13, false);
                KDKWord1.TableText(225, i + 1, 14, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                KDKWord1.TableText(225, i + 1, 15, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                KDKWord1.TableText(225, i + 1, 16, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["NameCom"].ToString().ToUpper()));
                KDKWord1.TableText(225, i + 1, 17, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["Qty"].ToString().ToUpper()));
                KDKWord1.TableText(225, i + 1, 18, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["nTaxVal"]).ToString());
                KDKWord1.TableText(225, i + 1, 19, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["nAmt"]).ToString());
                KDKWord1.TableText(225, i + 1, 20, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["Total"]).ToString());

                KDKWord1.TableText(229, i + 1, 1, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["nReturnQty"]).ToString());
                KDKWord1.TableText(229, i + 1, 2, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["nRTaxVal"]).ToString());
                KDKWord1.TableText(229, i + 1, 3, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["nRAmt"]).ToString());
                KDKWord1.TableText(229, i + 1, 4, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["RTotal"]).ToString());
                KDKWord1.TableText(229, i + 1, 5, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["cCRNote"]).ToString());
                KDKWord1.TableText(229, i + 1, 6, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["cCrDate"]).ToString());
                KDKWord1.TableText(229, i + 1, 7, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["cDrNote"]).ToString());
                KDKWord1.TableText(229, i + 1, 8, Convert.ToString(Ds.Tables["tblSaleRetDet1"].Rows[i]["cDrDate"]).ToString());

            }
            KDKWord1.TableText(226, 1, 2, KDKWord1.GetSum(225, 18) + "");
            KDKWord1.TableText(226, 1, 3, KDKWord1.GetSum(225, 19) + "");
            KDKWord1.TableText(226, 1, 4, KDKWord1.GetSum(225, 20) + "");
            KDKWord1.TableText(230, 1, 2, KDKWord1.GetSum(229, 2) + "");

            // Field 116 gets today's date, field 115 is cleared, and fields 113 and 114 get the
            // VAT sale return tax and amount.
            KDKWord1.SetFieldText(116, DateTime.Now.ToString("dd/MM/yy"));
            KDKWord1.SetFieldText(115, "");
            KDKWord1.SetFieldText(113, vTax + "");
            KDKWord1.SetFieldText(114, vAmt + "");

            // vBillCheck totals each interstate-form annexure in turn and is reset between them.
            double vBillCheck = 0;

            // Form F purchases come from tblintpur joined by comma joins, so a row needs a
            // matching supplier, commodity, commodity master and client master to appear. The
            // commodity label reads "( rate+additional )name". TaxABleAMt uses the same per-row
            // formula as the import lines above.
            string vQS = "select CustM.cTINNO as `cTINNo`,Cust.cName as SName,Cust.cTIN as TIN,Cust.cState as cState,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity)"+
                         " as `Address`, IPur.cInvoiceNo as `InvoiceNo`,IPur.cInvoiceDate as `InvoiceDate`,Concat('( ', CommDetail.cRate,'+',CommDetail.cAddRate, ' )',CommMaster.cName)"+
                         " as `CNAME` ,IPur.nQty as nQty   ,IPur.cUnit as nUnit,(IPur.nTaxableAmt) as `TaxABleAMt1`,IPur.cTransDocuNo as `cTransDocuNo`,"+
                         "IPur.cTransDocuDate as `cTransDocuDate`,IPur.cGoodsDate as `cGoodsDate`,IPur.cNameAirport as `cNameAirport`,round(IPur.nTaxableAmt +"+
                         " if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxABleAMt'   from tblintpur"+
                         " IPur,tblcustomer Cust,tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,tblClientmaster as CustM"+
                         "   Where CustM.nCodeNo=Cust.nCodeNo and Cust.nRecID= IPur.nSuppID "+
                         "   and  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nCodeNo="+Forms.Program.nCodeNo+" and IPur.nFinYear="+Forms.Program.cFinYear+
                         " and IPur.nPeriod="+Forms.Program.nPeriod+" and IPur.nReturnID="+Forms.Program.nReturnID+" and IPur.cFormType='Form F' "+WhereString;
            Ds.Merge(NewConn.Execute(vQS, "TBLAnnD"));


            // Table 501 fills from row 3.
            for (int i = 0; i < Ds.Tables["TBLAnnD"].Rows.Count; i++)
            {

                // When table 501 runs short, two rows are inserted at a time.
                if (!(i + 3 < KDKWord1.ctl.Tables.GetItem(501).Rows.Count))
                {
                    KDKWord1.AddTableRow(501, i + 3, 1, TXTextControl.TableAddPosition.Below);

                    KDKWord1.AddTableRow(501, i + 3, 1, TXTextControl.TableAddPosition.Below);
                }
                KDKWord1.TableText(501, i + 3, 1, (i + 1) + "");
                KDKWord1.TableText(501, i + 3, 2, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["SName"].ToString().ToUpper()));
                KDKWord1.TableText(501, i + 3, 3, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["TIN"].ToString()));
                KDKWord1.TableText(501, i + 3, 4, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["Address"].ToString()));
                KDKWord1.TableText(501, i + 3, 5, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["cState"].ToString()));
                KDKWord1.TableText(501, i + 3, 6, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["InvoiceNo"].ToString()));
                KDKWord1.TableText(501, i + 3, 7, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["InvoiceDate"]));
                KDKWord1.TableText(501, i + 3, 8, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["CNAME"]));
                KDKWord1.TableText(501, i + 3, 9, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["nQty"]));
                KDKWord1.TableText(501, i + 3, 10, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["TaxABleAMt"]));
                vBillCheck = vBillCheck + Convert.ToDouble(Ds.Tables["TBLAnnD"].Rows[i]["TaxABleAMt"]);
                KDKWord1.TableText(501, i + 3, 11, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["cNameAirport"]));
                KDKWord1.TableText(501, i + 3, 12, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["cTransDocuNo"]));
                KDKWord1.TableText(501, i + 3, 13, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["cTransDocuDate"]));
                KDKWord1.TableText(501, i + 3, 14, Convert.ToString(Ds.Tables["TBLAnnD"].Rows[i]["cGoodsDate"]));




            }
            // The total goes into table 502 only when it is positive; otherwise the template cell
            // is left as it is.
            if (vBillCheck > 0)
            {
                KDKWord1.TableText(502, 1, 3, Convert.ToString(vBillCheck));
            }


            vBillCheck = 0;
            // Form C purchases add purchase order details, the tax alone and the purpose. Column
            // 12 shows TaxAMt and column 13 the amount with tax.
            vQS = "select CustM.cTINNO as `cTINNo`,Cust.cName as SName,Cust.cTIN as TIN,Cust.cState as cState,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity)"
                + " as `Address`, IPur.cInvoiceNo as `InvoiceNo`,IPur.cInvoiceDate as `InvoiceDate`,CommMaster.cName as `CNAME` ,IPur.nQty as nQty   ,IPur.cUnit as nUnit,(IPur.nTaxableAmt) as `TaxABleAMt1`,"
                + "IPur.cPOrderNo as `cPOrderNo`,IPur.cPOrderDate as `cPOrderDate`,IPur.nPURID as `nPURID`,IPur.nSNO38 as `nSNO38`,"
                + "round(if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxAMt',"
                + "round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxABleAMt'   from tblintpur"
                + " IPur,tblcustomer Cust,tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,tblClientmaster as CustM"
                + "   Where CustM.nCodeNo=Cust.nCodeNo and Cust.nRecID= IPur.nSuppID "
                + "   and  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nCodeNo=" + Forms.Program.nCodeNo + " and IPur.nFinYear=" + Forms.Program.cFinYear
                  + " and IPur.nPeriod=" + Forms.Program.nPeriod + " and IPur.nReturnID=" + Forms.Program.nReturnID + " and IPur.cFormType='Form C' " + WhereString;
            Ds.Merge(NewConn.Execute(vQS, "TBLAnnC"));



            for (int i = 0; i < Ds.Tables["TBLAnnC"].Rows.Count; i++)
            {

                // Table 601 fills from row 3 and gains two rows each time it runs short.
                if (!(i + 3 < KDKWord1.ctl.Tables.GetItem(601).Rows.Count))
                {
                    KDKWord1.AddTableRow(601, i + 3, 1, TXTextControl.TableAddPosition.Below);
                    KDKWord1.AddTableRow(601, i + 3, 1, TXTextControl.TableAddPosition.Below);
                }
                KDKWord1.TableText(601, i + 3, 1, (i + 1) + "");
                KDKWord1.TableText(601, i + 3, 2, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["SName"].ToString().ToUpper()));
                KDKWord1.TableText(601, i + 3, 3, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["TIN"].ToString()));
                KDKWord1.TableText(601, i + 3, 4, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["Address"].ToString()));
                KDKWord1.TableText(601, i + 3, 5, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["cState"].ToString()));
                KDKWord1.TableText(601, i + 3, 6, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["cPOrderNo"]));
                KDKWord1.TableText(601, i + 3, 7, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["cPOrderDate"]));
                KDKWord1.TableText(601, i + 3, 8, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["InvoiceNo"].ToString()));
                KDKWord1.TableText(601, i + 3, 9, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["InvoiceDate"]));
                KDKWord1.TableText(601, i + 3, 10, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["CNAME"]));
                KDKWord1.TableText(601, i + 3, 11, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["TaxABleAMt1"]));
                KDKWord1.TableText(601, i + 3, 12, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["TaxAMt"]));
                KDKWord1.TableText(601, i + 3, 13, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["TaxABleAMt"]));
                vBillCheck = vBillCheck + Convert.ToDouble(Ds.Tables["TBLAnnC"].Rows[i]["TaxABleAMt"]);

                KDKWord1.TableText(601, i + 3, 14, Convert.ToString(Ds.Tables["TBLAnnC"].Rows[i]["nSNO38"]));
                // nPURID passes through Convert.ToInt16 and GetPurpose. For example, 6 gives
                // "Stock Transfer", and 0 or an unknown code gives an empty cell.
                int vPurID = Convert.ToInt16(Ds.Tables["TBLAnnC"].Rows[i]["nPURID"]);
                KDKWord1.TableText(601, i + 3, 15, Convert.ToString(GetPurpose(vPurID)));


            }
            // The Form C total goes into table 602 only when it is positive.
            if (vBillCheck > 0)
            {
                KDKWord1.TableText(602, 1, 2, Convert.ToString(vBillCheck));
            }


            // vBillCheck totals the Form H amounts, and vBillCheck11 totals the linked export
            // amounts.
            vBillCheck = 0;
            double vBillCheck11 = 0;
            // Form H purchases fill two parallel tables per row: 504 for the purchase and 507 for
            // the export order and transport details. Each table grows on its own check.
            vQS = "select CustM.cTINNO as `cTINNo`,Cust.cName as SName,Cust.cTIN as TIN,Cust.cState as cState,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity)"
                + " as `Address`, IPur.cInvoiceNo as `InvoiceNo`,IPur.cInvoiceDate as `InvoiceDate`,IPur.cPOrderNo as `POrderNo`,IPur.cPOrderDate as `PDate`,Concat('( ', CommDetail.cRate,'+',CommDetail.cAddRate, ' )',CommMaster.cName)"
                + " as `CNAME` ,IPur.nQty as nQty   ,IPur.cUnit as nUnit,round(IPur.nTaxableAmt +"
                + " if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxABleAMt',IPur.cFOrderNo as cFOrderNo,IPur.cFOrderDate as `cFOrderDate`,IPur.cNameAirport as cNameAirport,IPur.cNameAirline as cNameAirline,IPur.cTransDocuNo as `cTransDocuNo`,IPur.cTransDocuDate as cTransDocuDate,IPur.cRecoIdE as `cRecoIdE`  from tblintpur"
                + " IPur,tblcustomer Cust,tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,tblClientmaster as CustM"
                + "   Where CustM.nCodeNo=Cust.nCodeNo and Cust.nRecID= IPur.nSuppID "
                + "   and  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nCodeNo=" + Forms.Program.nCodeNo + " and IPur.nFinYear=" + Forms.Program.cFinYear
                + " and IPur.nPeriod=" + Forms.Program.nPeriod + " and IPur.nReturnID=" + Forms.Program.nReturnID + " and IPur.cFormType='Form H' " + WhereString;
            Ds.Merge(NewConn.Execute(vQS, "TBLAnnE"));


            for (int i = 0; i < Ds.Tables["TBLAnnE"].Rows.Count; i++)
            {

                if (!(i + 3 < KDKWord1.ctl.Tables.GetItem(504).Rows.Count))
                {
                    KDKWord1.AddTableRow(504, i + 3, 1, TXTextControl.TableAddPosition.Below);
                    KDKWord1.AddTableRow(504, i + 3, 1, TXTextControl.TableAddPosition.Below);
                }
                KDKWord1.TableText(504, i + 3, 1, (i + 1) + "");
                KDKWord1.TableText(504, i + 3, 2, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["SName"].ToString().ToUpper()));
                KDKWord1.TableText(504, i + 3, 3, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["TIN"].ToString()));
                KDKWord1.TableText(504, i + 3, 4, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["Address"].ToString()));
                KDKWord1.TableText(504, i + 3, 5, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["cState"].ToString()));
                KDKWord1.TableText(504, i + 3, 6, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["POrderNo"].ToString()));
                KDKWord1.TableText(504, i + 3, 7, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["PDate"]));
                KDKWord1.TableText(504, i + 3, 8, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["InvoiceNo"].ToString()));
                KDKWord1.TableText(504, i + 3, 9, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["InvoiceDate"]));
                KDKWord1.TableText(504, i + 3, 10, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["CNAME"]));
                KDKWord1.TableText(504, i + 3, 11, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["nQty"]));
                KDKWord1.TableText(504, i + 3, 12, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["TaxABleAMt"]));
                vBillCheck = vBillCheck + Convert.ToDouble(Ds.Tables["TBLAnnE"].Rows[i]["TaxABleAMt"]);

                // Table 507 is checked separately, so its rows line up with table 504 only while
                // both start with the same number of rows.
                if (!(i + 3 < KDKWord1.ctl.Tables.GetItem(507).Rows.Count))
                {
                    KDKWord1.AddTableRow(507, i + 3, 1, TXTextControl.TableAddPosition.Below);
                    KDKWord1.AddTableRow(507, i + 3, 1, TXTextControl.TableAddPosition.Below);
                }

                KDKWord1.TableText(507, i + 3, 1, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["cFOrderNo"]));
                KDKWord1.TableText(507, i + 3, 2, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["cFOrderDate"]));
                KDKWord1.TableText(507, i + 3, 3, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["cNameAirport"]));
                KDKWord1.TableText(507, i + 3, 4, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["cNameAirline"]));
                KDKWord1.TableText(507, i + 3, 5, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["cTransDocuNo"]));
                KDKWord1.TableText(507, i + 3, 6, Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["cTransDocuDate"]));
                // A cRecoIdE of "0" means no linked export record. Any other value is pasted into
                // a lookup on TblExporteCommDetail.nRecID.
                if (Convert.ToString(Ds.Tables["TBLAnnE"].Rows[i]["cRecoIdE"]) != "0")
                {
                    vQS = "SELECT Concat('( ', CommDetail.cRate,'+',CommDetail.cAddRate, ' )',CommMaster.cName) as `CNAME1`,Export.cMesQtyWe as `cMesQtyWe`,"
                        + "Export.cUnitExpCom as `cUnitExpCom`,Export.nAmount as `nAmount` FROM tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,"
                        + "TblExporteCommDetail Export"
                        + "  Where  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=Export.nCommID and Export.nRecID=" + Ds.Tables["TBLAnnE"].Rows[i]["cRecoIdE"];
                    DataTable Dttemp = NewConn.Execute(vQS, "Export");
                    // Only the first export row is used, and only when its label is non-empty
                    // after ClsCommon.Txt. MySQL CONCAT returns NULL when any part is NULL, which
                    // leaves the label empty.
                    if (Dttemp.Rows.Count > 0 && ClsCommon.Txt(Dttemp.Rows[0]["CNAME1"] + "") != "")
                    {
                        KDKWord1.TableText(507, i + 3, 7, Convert.ToString(Dttemp.Rows[0]["CNAME1"]));
                        KDKWord1.TableText(507, i + 3, 8, Convert.ToString(Dttemp.Rows[0]["cMesQtyWe"]));
                        KDKWord1.TableText(507, i + 3, 9, ClsCommon.val(Dttemp.Rows[0]["nAmount"] + "") + "");
                        vBillCheck11 = vBillCheck11 + Convert.ToDouble(Dttemp.Rows[0]["nAmount"]);
                    }
                }


            }
            // Each Form H total is written only when it is positive: purchases to table 505 and
            // exports to table 508.
            if (vBillCheck > 0)
            {
                KDKWord1.TableText(505, 1, 3, Convert.ToString(vBillCheck));
            }
            if (vBillCheck11 > 0)
            {
                KDKWord1.TableText(508, 1, 3, Convert.ToString(vBillCheck11));
            }

            double vBillCheck0 = 0;
            vQS = "select CustM.cTINNO as `cTINNo`,Cust.cName as SName,Cust.cTIN as TIN,Cust.cState as cState,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity)"
                 + " as `Address`, IPur.cInvoiceNo as `InvoiceNo`,IPur.cInvoiceDate as `InvoiceDate`,IPur.cPOrderNo as `POrderNo`,IPur.cPOrderDate as `PDate`,Concat('( ', CommDetail.cRate,'+',CommDetail.cAddRate, ' )',CommMaster.cName)"
                 + " as `CNAME` ,IPur.nQty as nQty   ,IPur.cUnit as nUnit,round(IPur.nTaxableAmt +"
                 + " if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxABleAMt'   from tblintpur"
                 + " IPur,tblcustomer Cust,tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,tblClientmaster as CustM"
                 + "   Where CustM.nCodeNo=Cust.nCodeNo and Cust.nRecID= IPur.nSuppID "
                 + "   and  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nCodeNo=" + Forms.Program.nCodeNo + " and IPur.nFinYear=" + Forms.Program.cFinYear
                 + " and IPur.nPeriod=" + Forms.Program.nPeriod + " and IPur.nReturnID=" + Forms.Program.nReturnID + " and IPur.cFormType='Form I' " + WhereString;
            Ds.Merge(NewConn.Execute(vQS, "TBLAnnF"));


            for (int i = 0; i < Ds.Tables["TBLAnnF"].Rows.Count; i++)
            {

                if (!(i + 3 < KDKWord1.ctl.Tables.GetItem(510).Rows.Count))
                {
                    KDKWord1.AddTableRow(510, i + 3, 1, TXTextControl.TableAddPosition.Below);
                    KDKWord1.AddTableRow(510, i + 3, 1, TXTextControl.TableAddPosition.Below);
                }
                KDKWord1.TableText(510, i + 3, 1, (i + 1) + "");
                KDKWord1.TableText(510, i + 3, 2, Convert.ToString(Ds.Tables["TBLAnnF"].Rows[i]["SName"].ToString().ToUpper()));
                KDKWord1.TableText(510, i + 3, 3, Convert.ToString(Ds.Tables["TBLAnnF"].Rows[i]["TIN"].ToString()));
                KDKWord1.TableText(510, i + 3, 4, Convert.ToString(Ds.Tables["TBLAnnF"].Rows[i]["Address"].ToString()));
                KDKWord1.TableText(510, i + 3, 5, Convert.ToString(Ds.Tables["TBLAnnF"].Rows[i]["cState"].ToString()));
                KDKWord1.TableText(510, i + 3, 6, Convert.ToString(Ds.Tables["TBLAnnF"].Rows[i]["POrderNo"].ToString()));
                KDKWord1.TableText(510, i + 3, 7, Convert.ToString(Ds.Tables["TBLAnnF"].Rows[i]["PDate"]));
                KDKWord1.TableText(510, i + 3, 8, Convert.ToString(Ds.Tables["TBLAnnF"].Rows[i]["InvoiceNo"].ToString()));
                KDKWord1.TableText(510, i + 3, 9, Convert.ToString(Ds.Tables["TBLAnnF"].Rows[i]["InvoiceDate"]));
                KDKWord1.TableText(510, i + 3, 10, Convert.ToString(Ds.Tables["TBLAnnF"].Rows[i]["CNAME"]));
                KDKWord1.TableText(510, i + 3, 11, Convert.ToString(Ds.Tables["TBLAnnF"].Rows[i]["TaxABleAMt"]));
                vBillCheck0 = vBillCheck0 + Convert.ToDouble(Ds.Tables["TBLAnnF"].Rows[i]["TaxABleAMt"]);



            }
            if (vBillCheck0 > 0)
            {
                KDKWord1.TableText(511, 1, 2, vBillCheck0 + "");
            }
            // nAuthSignID on the return-period row picks the signatory. A negative value reads
            // tblownerdetails at the value without its minus sign, so -7 reads row 7. A positive
            // value reads tblauthsignatory. Zero leaves the fields set from AuthDetails.
            DataTable Dt1 = NewConn.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + Forms.Program.nCodeNo
                    + "' and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = " + Forms.Program.nPeriod + " and nReturnID = '" + Forms.Program.nReturnID + "'", "AtuhSignatory");
            if (Dt1.Rows.Count > 0)
            {
                // Negative ids point at owner details; the minus sign is stripped from the text
                // before the lookup.
                if (ClsCommon.val(Dt1.Rows[0]["nAuthSignID"] + "") < 0)
                {
                    // Each field runs its own query against the same row. The name goes to fields
                    // 108 and 121 to 125, the status to 110 and 119, the father's name to 109 and
                    // the city to 118.
                    KDKWord1.SetFieldText(108, NewConn.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    KDKWord1.SetFieldText(121, NewConn.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    KDKWord1.SetFieldText(122, NewConn.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    KDKWord1.SetFieldText(123, NewConn.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    KDKWord1.SetFieldText(124, NewConn.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    KDKWord1.SetFieldText(125, NewConn.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    KDKWord1.SetFieldText(110, NewConn.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    KDKWord1.SetFieldText(109, NewConn.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    KDKWord1.SetFieldText(118, NewConn.ExecuteResult("Select cCity From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    KDKWord1.SetFieldText(119, NewConn.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));

                }
                else if (ClsCommon.val(Dt1.Rows[0]["nAuthSignID"] + "") > 0)
                {
                    // In the positive branch, stripping "-" from a positive id changes nothing.
                    // Every query in this block therefore reads the same tblauthsignatory row.
                    KDKWord1.SetFieldText(108, NewConn.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString() + ""));
                    KDKWord1.SetFieldText(121, NewConn.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString() + ""));
                    KDKWord1.SetFieldText(122, NewConn.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString() + ""));
                    KDKWord1.SetFieldText(123, NewConn.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString() + ""));
                    KDKWord1.SetFieldText(124, NewConn.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString() + ""));
                    KDKWord1.SetFieldText(125, NewConn.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString() + ""));
                    KDKWord1.SetFieldText(110, NewConn.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString() + ""));
                    KDKWord1.SetFieldText(109, NewConn.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    KDKWord1.SetFieldText(118, NewConn.ExecuteResult("Select cCity From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString().Replace("-", "") + ""));
                    KDKWord1.SetFieldText(119, NewConn.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + Dt1.Rows[0]["nAuthSignID"].ToString() + ""));

                }
            }


            // nAppID from tblregistration picks a second signatory source. A value of zero or more
            // reads tblauthsignatory; a negative value reads tblownerdetails with its first
            // character dropped, so "-3" becomes "3".
            string vAppId = NewConn.ExecuteResult("Select nAppID from tblregistration where nCodeNo = " + Forms.Program.nCodeNo + " ");
            if (Convert.ToInt16(ClsCommon.val(vAppId + "")) >= 0)
            {
                // The matching signatory row is merged as TAS.
                Ds.Merge(NewConn.Execute("select * from tblauthsignatory where nCodeNo = " + Forms.Program.nCodeNo + " and nRecID = '" + vAppId + "' ", "TAS"));
            }

            else
            {
                // The owner row is merged as TAS1, looked up with the id's first character
                // removed.
                Ds.Merge(NewConn.Execute("select * from tblownerdetails where nCodeNo = " + Forms.Program.nCodeNo + " and nRecID = '" + vAppId.Substring(1) + "' ", "TAS1"));
            }


            // The letterhead is applied to the filled document before it is shown.
            CYLAVIK.Forms.FrmLetterHeadMaster objFrm = new CYLAVIK.Forms.FrmLetterHeadMaster();
            objFrm.SetHeader(KDKWord1);
            // ShowWord displays the document once every section has been written.
            KDKWord1.ShowWord();
            // An empty string tells the caller the form was produced and shown.
            return "";
        }
    }
}
