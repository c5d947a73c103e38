/*
 * Builds a filled-in copy of the Form24A.ZEN template for the selected client and return period,
 * then opens it for viewing. ReportXXIVA runs a series of queries filtered by the Forms.Program
 * selection (code number, return ID, period, financial year) and by the caller's WhereString. It
 * merges each result into one DataSet under its own table name and writes the values into numbered
 * blocks, fields and tables of the template. Purchase and sales figures come from ClsPurchaseSale
 * and from TotalTaxTurnPurchase, which totals per-row tax from tbltaxinterstatesales. SqlLiteral
 * quotes the text values that are joined into queries. The method returns a message when the
 * client master is empty, and otherwise an empty string once the document is shown.
 */
using System;
using System.Data;

namespace CYLAVIK
{
    class ClsConFormXXIVA
    {
        /// <summary>
        /// WhereString is raw SQL appended to several WHERE clauses, one of them before further
        /// "and" terms. So it must be empty or a complete extra condition such as " and x=1". The
        /// return value is a user message on failure and "" on success.
        /// </summary>
        public String ReportXXIVA(string WhereString)
        {
            DbConnection db = new DbConnection();
            // One DataSet collects every query. Each result is merged under a distinct table name
            // ("Data", "CM", "TDPR" and so on), so rows from different queries never land in the
            // same DataTable.
            DataSet ds = new DataSet();
            ClsPurchaseSale objPS = new ClsPurchaseSale();
            ClsCompTax objCT = new ClsCompTax();
            DateTime dDate;
            string sDate;
            // The template path is built from Forms.Program.vDataPath. All later FillBlockText,
            // TableText and SetFieldText calls write into this one document object.
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Forms.Program.vDataPath + "\\Reports\\Form24A.ZEN");
            // The year span is the stored year followed by that year plus one, so a cFinYear of 10
            // prints "10-11". Convert.ToInt16 throws if cFinYear is not numeric.
            ClsCommon.FillBlockText(oWord, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString(), 100, 4, 12, false);
            ClsCommon.FillBlockText(oWord, objCT.SetMonthDate(Forms.Program.nPeriod).ToString(), 101, 4, 13, false);
           
            ds.Merge(db.Execute("select * from tblreturnperiod where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'", "Data"));
            if (ds.Tables["Data"].Rows.Count > 0)
            {
                // Written only when a tblreturnperiod row exists; otherwise this block stays as it
                // is in the template.
                ClsCommon.FillBlockText(oWord, ds.Tables["Data"].Rows[0]["cAuthDesig"].ToString().ToUpper(), 102, 3, 20, true);
            }
            ds.Merge(db.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Forms.Program.nCodeNo, "CM"));
            // This is the only early exit. Nothing has been shown yet at this point, and the
            // caller gets the message instead of "".
            if (ds.Tables["CM"].Rows.Count == 0) return "Please Create a client in Client Master, and try again";
            // Name and address are joined with a comma and upper-cased into one block. The
            // "Address" column comes from the extra field list requested through
            // ClsSecurity.GFSFields.
            ClsCommon.FillBlockText(oWord, ds.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + "," + ds.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 104, 3, 20, true);
            ClsCommon.FillBlockText(oWord, ds.Tables["CM"].Rows[0]["cCircle"].ToString().ToUpper(), 103, 3, 20, true);
            ClsCommon.FillBlockText(oWord, ds.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 105, 3, 13, false);
            ClsCommon.FillBlockText(oWord, ds.Tables["CM"].Rows[0]["cPANNO"].ToString().ToUpper(), 126, 4, 14, false);
            // The four sums come back as a single aggregate row for the selection. The purchase
            // and sales exempt figures below are read from that row.
            ds.Merge(db.Execute("select sum(nPurExe)nPurExe,sum(nPurExeN)nPurExeN,sum(nSalExe)nSalExe,sum(nSalExeN)nSalExeN from tbldetailspurreg  where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' " + WhereString + "", "TDPR"));
            if (ds.Tables["TDPR"].Rows.Count > 0)
            {
                ClsCommon.FillBlockText(oWord, Convert.ToString(objPS.PurchaseRegisteredVAT(WhereString)), 107, 1, 3, 16, true, true);
                ClsCommon.FillBlockText(oWord, Convert.ToString(objPS.PurchaseRegisteredNonVAT(WhereString)), 107, 2, 3, 16, true, true);
                // Cell (107, 3) holds the two exempt purchase sums added together.
                ClsCommon.FillBlockText(oWord, Convert.ToString(ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nPurExe"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nPurExeN"].ToString())), 107, 3, 3, 16, true, true);
                // The purchase total is registered VAT plus registered non-VAT plus both exempt
                // sums, which is the sum of the three cells above. Each ClsPurchaseSale method is
                // called again here instead of reusing the earlier results.
                ClsCommon.FillBlockText(oWord, Convert.ToString(objPS.PurchaseRegisteredVAT(WhereString) + objPS.PurchaseRegisteredNonVAT(WhereString) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nPurExe"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nPurExeN"].ToString())), 107, 4, 3, 16, false, true);
                ClsCommon.FillBlockText(oWord, Convert.ToString(objPS.SalesAgTaxIncRegVAT(WhereString) + objPS.SalesAgTaxIncRegNonVAT(WhereString)), 109, 1, 3, 16, true, true);
                ClsCommon.FillBlockText(oWord, Convert.ToString(objPS.SalesAgTaxIncUnRegVAT(WhereString) + objPS.SalesAgTaxIncUnRegNonVAT(WhereString)), 109, 3, 3, 16, true, true);
                // Exempt sales go to column 2 of table 109, between registered sales in column 1
                // and unregistered sales in column 3.
                ClsCommon.FillBlockText(oWord, Convert.ToString(ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalExe"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalExeN"].ToString())), 109, 2, 3, 16, true, true);
                // The sales total adds all four taxable-sales figures and both exempt sales sums,
                // matching columns 1 to 3 of table 109.
                ClsCommon.FillBlockText(oWord, Convert.ToString(objPS.SalesAgTaxIncRegVAT(WhereString) + (objPS.SalesAgTaxIncRegNonVAT(WhereString) + objPS.SalesAgTaxIncUnRegVAT(WhereString) + objPS.SalesAgTaxIncUnRegNonVAT(WhereString)) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalExe"].ToString()) + ClsCommon.val(ds.Tables["TDPR"].Rows[0]["nSalExeN"].ToString())), 109, 4, 3, 16, false, true);
                ClsCommon.FillBlockText(oWord, Convert.ToString(objPS.SalesAgTaxIncRegVAT(WhereString) + objPS.SalesAgTaxIncRegNonVAT(WhereString)), 111, 1, 3, 16, true, true);
            }
            // This is written even when TDPR has no row, because it sits outside the check above.
            ClsCommon.FillBlockText(oWord, Convert.ToString(TotalTaxTurnPurchase(WhereString)), 111, 2, 3, 16, false, true);
            Double vTotalTax = 0;
            ds.Merge(db.Execute("select * from tblvatcstpay where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'" + WhereString + "", "TVCP"));
            // nRow is kept so the total line can be placed after the payment rows once the loop
            // ends.
            int i, nRow = ds.Tables["TVCP"].Rows.Count;
            for (i = 0; i < ds.Tables["TVCP"].Rows.Count; i++)
            {
                // The table grows by one row only when the row about to be filled is at or past
                // the current row count. With a two-row table, i=0 fills row 1 with no insert, and
                // i=1 adds a row after row 2 and then fills row 2.
                if (i + 1 >= oWord.ctl.Tables.GetItem(114).Rows.Count) oWord.AddTableRow(114, i + 1, 1, TXTextControl.TableAddPosition.After);
                oWord.TableText(114, i + 1, 1, ds.Tables["TVCP"].Rows[i]["cBank"].ToString().ToUpper());
                oWord.TableText(114, i + 1, 2, ds.Tables["TVCP"].Rows[i]["cTCNo"].ToString());
                oWord.TableText(114, i + 1, 3, ds.Tables["TVCP"].Rows[i]["cDatePay"].ToString());
                ClsCommon.FillBlockText(oWord, ds.Tables["TVCP"].Rows[i]["nCSTVATAmt"].ToString(), 114, i + 1, 4, 18, false, true);
                vTotalTax += Convert.ToDouble(ds.Tables["TVCP"].Rows[i]["nCSTVATAmt"].ToString());
                // Each pass rewrites the amount in words for the running total, so the last pass
                // leaves the full total. Convert.ToInt32 rounds to the nearest integer, with
                // halves going to the even one, so 1500.5 becomes 1500 and 1501.5 becomes 1502.
                // With no payment rows this cell is not touched.
                oWord.TableText(115, 1, 3, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(vTotalTax))) + " Only");
            }            
            // Payment rows occupy rows 1 to nRow, and the total goes to row nRow + 2. For example,
            // three payments fill rows 1 to 3 and the total lands in row 5.
            ClsCommon.FillBlockText(oWord, Convert.ToString(vTotalTax), 114, nRow + 2, 4, 18, false, true);
            DataTable tblToFreeze = new DataTable();
            // ExecuteResult can yield null here, which the ?? below turns into an empty string
            // before the numeric check.
            String cAppId = db.ExecuteResult("Select nAppID from tblregistration where nCodeNo = " + Forms.Program.nCodeNo + " ");

            // The sign of nAppID chooses the source of the signatory details. Zero or positive
            // reads tblauthsignatory with that id, and negative reads tblownerdetails.
            if (Convert.ToInt16(ClsCommon.val(cAppId ?? "")) >= 0)
            {
                ds.Merge(db.Execute("select * from tblauthsignatory where nCodeNo = " + Forms.Program.nCodeNo + " and nRecID = " + SqlLiteral(cAppId) + " ", "TAS"));
                if (ds.Tables["TAS"].Rows.Count > 0)
                {
                    // Both branches write the same field numbers from the same column names
                    // (cName, cFather, cStatus, cCity); only the source table differs.
                    oWord.SetFieldText(102, ds.Tables["TAS"].Rows[0]["cName"].ToString());
                    oWord.SetFieldText(112, ds.Tables["TAS"].Rows[0]["cName"].ToString());
                    oWord.SetFieldText(114, ds.Tables["TAS"].Rows[0]["cName"].ToString());
                    oWord.SetFieldText(103, ds.Tables["TAS"].Rows[0]["cFather"].ToString());
                    oWord.SetFieldText(107, ds.Tables["TAS"].Rows[0]["cStatus"].ToString());
                    oWord.SetFieldText(104, ds.Tables["TAS"].Rows[0]["cStatus"].ToString());
                    oWord.SetFieldText(106, ds.Tables["TAS"].Rows[0]["cCity"].ToString());
                    oWord.SetFieldText(108, ds.Tables["TAS"].Rows[0]["cName"].ToString());
                    oWord.SetFieldText(110, ds.Tables["TAS"].Rows[0]["cName"].ToString());
                }
            }
            else
            {
                // Substring(1) drops the first character of the stored id, so "-7" becomes "7" for
                // the owner lookup.
                ds.Merge(db.Execute("select * from tblownerdetails where nCodeNo = " + Forms.Program.nCodeNo + " and nRecID = " + SqlLiteral(cAppId.Substring(1)) + " ", "TAS1"));
                if (ds.Tables["TAS1"].Rows.Count > 0)
                {
                    oWord.SetFieldText(102, ds.Tables["TAS1"].Rows[0]["cName"].ToString());
                    oWord.SetFieldText(112, ds.Tables["TAS1"].Rows[0]["cName"].ToString());
                    oWord.SetFieldText(114, ds.Tables["TAS1"].Rows[0]["cName"].ToString());
                    oWord.SetFieldText(103, ds.Tables["TAS1"].Rows[0]["cFather"].ToString());
                    oWord.SetFieldText(107, ds.Tables["TAS1"].Rows[0]["cStatus"].ToString());
                    oWord.SetFieldText(104, ds.Tables["TAS1"].Rows[0]["cStatus"].ToString());
                    oWord.SetFieldText(106, ds.Tables["TAS1"].Rows[0]["cCity"].ToString());
                    oWord.SetFieldText(108, ds.Tables["TAS1"].Rows[0]["cName"].ToString());
                    oWord.SetFieldText(110, ds.Tables["TAS1"].Rows[0]["cName"].ToString());
                }
            }
            
            dDate = Convert.ToDateTime(DateTime.Now);
            // The date is today's date as two-digit day, month and year joined by "/". It is never
            // empty, so the block below always runs.
            sDate = dDate.Date.ToString("dd") + "/" + dDate.Date.ToString("MM") + "/" + dDate.Date.ToString("yy");
            if (sDate != "")
            {
                oWord.SetFieldText(105, sDate);
                oWord.SetFieldText(113, sDate);
                oWord.SetFieldText(115, sDate);
                oWord.SetFieldText(109, sDate);
                oWord.SetFieldText(111, sDate);
            }
            // The client master is queried again as "CM1" for the header of the first invoice
            // table.
            ds.Merge(db.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Forms.Program.nCodeNo, "CM1"));

            // The client name is taken from CM1 and the address from the CM row read at the start.
            ClsCommon.FillBlockText(oWord, ds.Tables["CM1"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + ds.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 116, 3, 30, false);
            ClsCommon.FillBlockText(oWord, ds.Tables["CM1"].Rows[0]["cTINNO"].ToString().ToUpper(), 117, 3, 13, false);
            ClsCommon.FillBlockText(oWord, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString(), 118, 3, 11, false);
          

            // The period text from SetMonthDate is printed with its hyphens removed.
            ClsCommon.FillBlockText(oWord, objCT.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-",""), 118, 14, 21, false);
            
            //TblPurReg
            ds.Merge(db.Execute("Select PUR.nRecID as `Unid`, MAS.cName as `NameCom`, cGoodsType as `GoodsType`, cDealerType as `DealerType`, cSName as `SName`, cVGUsed as `VGUsed`, cDatePur as `DatePur`,MAS.cCode as `HSNCODE` ,cSTIN as `STIN`, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`, nQty as `Qty`, nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as `WTIncluded`,PUR.cSName, nTaxableAmt as `TaxableAmount`, round(if(PUR.nWTIncluded=1,(PUR.nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*COM.cRate/100))) as `TaxAmount`,round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*COM.cAddRate/100))) as `AdditionalTaxAmount`,round(if(PUR.nWTIncluded=1,(PUR.nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),0)) as `TaxAmountRem`,round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),0)) as `AdditionalTaxAmountRem` From tblpurreg as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " " + WhereString + " and PUR.cDealerType = 'Registered' and PUR.cGoodsType='VAT'and  PUR.cInvoReceived = 'Tax Invoice' ", "DATA1"));
            // Each DATA1 row is a registered-dealer VAT purchase backed by a "Tax Invoice". When
            // nWTIncluded is 1, the amount already contains the tax, so the tax is amount × rate /
            // (100 + additional rate + rate). For example, 1120 at rate 10 with additional rate 2
            // gives 100 and 20. The "Rem" columns repeat those values only in that case and are 0
            // otherwise.
            for (i = 0; i < ds.Tables["DATA1"].Rows.Count; i++)
            {
                if (i + 1 >= oWord.ctl.Tables.GetItem(120).Rows.Count) oWord.AddTableRow(120, i + 1, 1, TXTextControl.TableAddPosition.After);
                oWord.TableText(120, i + 1, 1, (i + 1).ToString() + ".");
                // The supplier's name and address parts are read with one query per row. concat_ws
                // skips NULL parts, so missing pieces leave no empty ", " gaps.
                oWord.TableText(120, i + 1, 2, db.ExecuteResult("Select concat_ws(', ',cName,cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress from tblcustomer where nCodeNo=" + Forms.Program.nCodeNo + " and cType ='SUPP' and nRecId = " + SqlLiteral(ds.Tables["DATA1"].Rows[i]["SName"].ToString()) + " "));
                ClsCommon.FillBlockText(oWord, Convert.ToString(ds.Tables["DATA1"].Rows[i]["STIN"].ToString()), 120, i + 1, 3, 13, false);
                oWord.TableText(120, i + 1, 14, Convert.ToString(ds.Tables["DATA1"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                oWord.TableText(120, i + 1, 15, Convert.ToString(ds.Tables["DATA1"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                oWord.TableText(120, i + 1, 16, Convert.ToString(ds.Tables["DATA1"].Rows[i]["NameCom"].ToString().ToUpper()));
                oWord.TableText(120, i + 1, 17, Convert.ToString(ds.Tables["DATA1"].Rows[i]["HSNCODE"].ToString().ToUpper()));
                oWord.TableText(120, i + 1, 18, Convert.ToString(ds.Tables["DATA1"].Rows[i]["Qty"].ToString().ToUpper()));                
                // Column 19 is the taxable amount minus any tax it already contains. In the
                // tax-inclusive example, 1120 − (100 + 20) = 1000. When tax is not included, the
                // Rem values are 0 and the amount is used as is.
                oWord.TableText(120, i + 1, 19, Convert.ToString(ClsCommon.val(ds.Tables["DATA1"].Rows[i]["TaxableAmount"] + "") - (ClsCommon.val(ds.Tables["DATA1"].Rows[i]["TaxAmountRem"] + "") + ClsCommon.val(ds.Tables["DATA1"].Rows[i]["AdditionalTaxAmountRem"] + ""))));
                // Column 20 is the tax plus additional tax, which is 120 in either example case.
                oWord.TableText(120, i + 1, 20, Convert.ToString(ClsCommon.val(ds.Tables["DATA1"].Rows[i]["TaxAmount"] + "") + ClsCommon.val(ds.Tables["DATA1"].Rows[i]["AdditionalTaxAmount"] + "")));
                // GetSum reads back column 19 of this same row, so column 19 must be written
                // before column 21. In the example, 1000 + 120 = 1120.
                oWord.TableText(120, i + 1, 21, Convert.ToString(ClsCommon.val(oWord.GetSum(120, 19, i + 1,i + 1) + "") + (ClsCommon.val(ds.Tables["DATA1"].Rows[i]["TaxAmount"] + "") + ClsCommon.val(ds.Tables["DATA1"].Rows[i]["AdditionalTaxAmount"] + ""))));
            }

            // A third client master read, "CM2", feeds the header of the second invoice table. As
            // above, the address still comes from the first "CM" row.
            ds.Merge(db.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Forms.Program.nCodeNo, "CM2"));

            ClsCommon.FillBlockText(oWord, ds.Tables["CM2"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + ds.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 121, 3, 30, false);
            ClsCommon.FillBlockText(oWord, ds.Tables["CM2"].Rows[0]["cTINNO"].ToString().ToUpper(), 122, 3, 13, false);
            ClsCommon.FillBlockText(oWord, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString(), 123, 3, 11, false);
            ClsCommon.FillBlockText(oWord, objCT.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 123, 14, 21, false);

            ////tblpurregN
            ds.Merge(db.Execute("Select PUR.nRecID as `Unid`, MAS.cName as `NameCom`, cGoodsType as `GoodsType`, cDealerType as `DealerType`, cSName as `SName`, cVGUsed as `VGUsed`, cDatePur as `DatePur`,MAS.cCode as `HSNCODE` ,cSTIN as `STIN`, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`, nQty as `Qty`, nRate as `TaxRate`, COM.cAddRate as `AddRateTax`, nWTIncluded as `WTIncluded`,PUR.cSName, nTaxableAmt as `TaxableAmount`, round(if(PUR.nWTIncluded=1,(PUR.nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*COM.cRate/100))) as `TaxAmount`,round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*COM.cAddRate/100))) as `AdditionalTaxAmount`,round(if(PUR.nWTIncluded=1,(PUR.nTaxableAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),0)) as `TaxAmountRem`,round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),0)) as `AdditionalTaxAmountRem` From tblpurreg as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId   Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + "  " + WhereString + " and PUR.cDealerType='Registered' and PUR.cGoodsType='VAT' and  PUR.cInvoReceived = 'Sales Invoice' ", "tblpurregN"));
            // The rows come from the same query as DATA1, except that cInvoReceived is 'Sales
            // Invoice'. They go into table 125 using the same column layout, growth rule and
            // read-back of column 19.
            for (i = 0; i < ds.Tables["tblpurregN"].Rows.Count; i++)
            {
                if (i + 1 >= oWord.ctl.Tables.GetItem(125).Rows.Count) oWord.AddTableRow(125, i + 1, 1, TXTextControl.TableAddPosition.After);
                oWord.TableText(125, i + 1, 1, (i + 1).ToString() + ".");
                oWord.TableText(125, i + 1, 2, db.ExecuteResult("Select concat_ws(', ',cName,cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState)cAddress from tblcustomer where nCodeNo=" + Forms.Program.nCodeNo + " and cType ='SUPP' and nRecId=" + SqlLiteral(ds.Tables["tblpurregN"].Rows[i]["SName"].ToString()) + " "));
                ClsCommon.FillBlockText(oWord, Convert.ToString(ds.Tables["tblpurregN"].Rows[i]["STIN"].ToString()), 125, i + 1, 3, 13, false);
                oWord.TableText(125, i + 1, 14, Convert.ToString(ds.Tables["tblpurregN"].Rows[i]["InvoiceNo"].ToString().ToUpper()));
                oWord.TableText(125, i + 1, 15, Convert.ToString(ds.Tables["tblpurregN"].Rows[i]["InvoiceDate"].ToString().ToUpper()));
                oWord.TableText(125, i + 1, 16, Convert.ToString(ds.Tables["tblpurregN"].Rows[i]["NameCom"].ToString().ToUpper()));
                oWord.TableText(125, i + 1, 17, Convert.ToString(ds.Tables["tblpurregN"].Rows[i]["HSNCODE"].ToString().ToUpper()));
                oWord.TableText(125, i + 1, 18, Convert.ToString(ds.Tables["tblpurregN"].Rows[i]["Qty"].ToString().ToUpper()));
                oWord.TableText(125, i + 1, 19, Convert.ToString(ClsCommon.val(ds.Tables["tblpurregN"].Rows[i]["TaxableAmount"] + "") - (ClsCommon.val(ds.Tables["tblpurregN"].Rows[i]["TaxAmountRem"] + "") + ClsCommon.val(ds.Tables["tblpurregN"].Rows[i]["AdditionalTaxAmountRem"] + ""))));
                oWord.TableText(125, i + 1, 20, Convert.ToString(ClsCommon.val(ds.Tables["tblpurregN"].Rows[i]["TaxAmount"] + "") + ClsCommon.val(ds.Tables["tblpurregN"].Rows[i]["AdditionalTaxAmount"] + "")));
                // This again depends on column 19 of this row having been written just above.
                oWord.TableText(125, i + 1, 21, Convert.ToString(ClsCommon.val(oWord.GetSum(125, 19, i + 1, i + 1) + "") + (ClsCommon.val(ds.Tables["tblpurregN"].Rows[i]["TaxAmount"] + "") + ClsCommon.val(ds.Tables["tblpurregN"].Rows[i]["AdditionalTaxAmount"] + ""))));
            }

            Forms.FrmLetterHeadMaster objFrm = new Forms.FrmLetterHeadMaster();
            // The letterhead header is applied last, after all body content is in place, and then
            // the document is shown.
            objFrm.SetHeader(oWord);
            oWord.ShowWord();
            // An empty string tells the caller the report was produced. Compare with the message
            // returned when the client master is empty.
            return "";
        }

        /// <summary>
        /// Wraps a value in single quotes after doubling each backslash and each single quote, so
        /// O'Neil becomes 'O''Neil'. A null value becomes ''. Only the text ids and names passed to
        /// this method are quoted; the numeric selection values are joined into queries unquoted.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return "'" + (value ?? "").Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Sums the tax for tbltaxinterstatesales rows tagged 'SaleVatGoods' within the same
        /// selection and WhereString. For each row, the larger of computed tax and tax collected is
        /// added.
        /// </summary>
        public Double TotalTaxTurnPurchase(string WhereString)
        {
            DbConnection db = new DbConnection();
            DataTable dt = new DataTable();
            double nTotalTax = 0;
            double nTax = 0;

            // Tax and additional tax use the same inclusive or exclusive split as the purchase
            // queries: divide by (100 + rate + additional rate) when nWTIncluded is 1, otherwise
            // by 100. The results are rounded in SQL.
            dt = db.Execute("Select  round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),a.nNetSale*b.cRate/100)) 'Tax',round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax' ,nTaxCollected as`nTaxCollected` from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId where a.nCodeNo=" + Forms.Program.nCodeNo + " and a.nReturnID =" + Forms.Program.nReturnID + " and a.nPeriod =" + Forms.Program.nPeriod + " and cTableID ='SaleVatGoods' and a.nFinYear ='" + Forms.Program.cFinYear + "' " + WhereString + " order By a.nRecid ", "DATA");
            
         
            int i;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                // Prefixing "0" makes an empty or NULL value parse as 0, and "12.5" becomes
                // "012.5", which has the same value.
                nTax = Convert.ToDouble("0" + dt.Rows[i]["Tax"]) + Convert.ToDouble("0" + dt.Rows[i]["AddTax"]);
                // The row contributes whichever is larger. A computed 180 + 20 = 200 against 210
                // collected adds 210, while 200 against 150 collected adds 200.
                if (nTax >= Convert.ToDouble("0" + dt.Rows[i]["nTaxCollected"]))
                {
                    nTotalTax = nTotalTax + nTax;
                }
                else
                {
                    nTotalTax = nTotalTax + Convert.ToDouble("0" + dt.Rows[i]["nTaxCollected"]);
                }
            }
            // With no matching rows, the result is 0.
            return nTotalTax;
        }

    }
}
