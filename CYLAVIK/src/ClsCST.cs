/*
 * Builds the CST return document for the current client, return, period, financial year and
 * office, all taken from Forms.Program statics. CSTComputation opens the Frm-CST.ZEN template and
 * fills its header fields and numbered tables. It takes some figures straight from queries and
 * others from helpers in this class, such as NetSale, NetTax, VATSaleTOTAL and NonVATSaleTOTAL,
 * which also call ClsPurchaseSale and the EFiling 24 form. Some cells are read back from the
 * document with GetSum, so they must be written before the cells derived from them. The method
 * returns an empty string after showing the document, or a message when the client row is missing.
 */
using System;
using System.Data;
using KDKWord;

namespace CYLAVIK
{
    /// <summary>
    /// The only state is the shared ClsPurchaseSale below. Every method opens its own DbConnection
    /// and rebuilds its SQL from Forms.Program values, so results depend on those statics at the
    /// moment of the call.
    /// </summary>
    class ClsCST
    {
        /// <summary>
        /// Shared by CSTComputation (inter-state goods sales), VATSaleTOTAL and NonVATSaleTOTAL for
        /// their ClsPurchaseSale subtotals.
        /// </summary>
        ClsPurchaseSale ObPurchSale = new ClsPurchaseSale();

        /// <summary>
        /// Fills the template step by step and shows it. Returns an empty string on success, or a
        /// message when no client master row matches Forms.Program.nCodeNo.
        /// </summary>
        public string CSTComputation()
        {
            DbConnection ObjCon = new DbConnection();
            DataSet ObjDs = new DataSet();
            ClsCompTax ObjComp = new ClsCompTax();
            ClsFormXXIV ObjForm24 = new ClsFormXXIV();
            ClsFormI ObjFormI = new ClsFormI();
            ClsConForm1 ObjForm1 = new ClsConForm1();
            // Instantiated only to call NETVATPURTOTAL26 and NETNonVATPURTOTAL for the purchase
            // totals in table 103.
            CYLAVIK.Forms.FrmEFiling24 ObjFrmForm24 = new CYLAVIK.Forms.FrmEFiling24();
            ClsConFormXXVI ObjForm26 = new ClsConFormXXVI();
            DataTable ObjDt = new DataTable();
            // Scratch accumulators. nOutsideTax and nOutsidePur are reused for different totals
            // further down, so each use starts from the explicit reset before it.
            double nOutsideTax = 0, nOutsidePur = 0, nOutsidePurN = 0, nTax = 0;
            int nCount, i;

            // Opens the CST template from the Reports folder under the data path. Every later
            // SetFieldText, TableText and GetSum call acts on this document.
            KDKWord.KDKWord ObjWord = ClsCommon.StartKDKWord(Forms.Program.vDataPath + "\\Reports\\Frm-CST.ZEN");



            // Each query result is merged into ObjDs under its own table name (CM, TBL1, TPI, TIS,
            // TVCP), so later steps look tables up by that name.
            ObjDs.Merge(ObjCon.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Forms.Program.nCodeNo, "CM"));
            // Stops before any client data is written when the client code has no master row.
            if (ObjDs.Tables["CM"].Rows.Count == 0)
                return "Please Create a client in Client Master, and try again";

            // Client name, address and TIN are upper-cased for the header; only row 0 of CM is
            // used.
            ObjWord.SetFieldText(100, ObjDs.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());
            ObjWord.SetFieldText(101, ObjDs.Tables["CM"].Rows[0]["Address"].ToString().ToUpper());
            ObjWord.TableText(100, 1, 2, ObjDs.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper());
            // Field 104 gets the period's display name from tbllistfill, matched on type 'Period'
            // and the period id.
            ObjWord.SetFieldText(104, ObjCon.ExecuteResult("Select cname from tbllistfill Where cType='Period' and nid =" + Forms.Program.nPeriod));
            ObjWord.SetFieldText(105, ObjComp.SetMonthDate(Forms.Program.nPeriod));


            // The SUM aggregate returns a single row even when no register rows match, so the
            // Count check below passes. The sums may then be NULL, which ClsCommon.val receives as
            // an empty string.
            ObjDs.Merge(ObjCon.Execute("select sum(nPurExe)nPurExe,sum(nPurExeN)nPurExeN,sum(nPurPri)nPurPri,sum(nPurPriN)nPurPriN,sum(nPurOth)nPurOth,sum(nPurOthN)nPurOthN from tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID + "", "TBL1"));
            if (ObjDs.Tables["TBL1"].Rows.Count > 0)
            {
                // Purchase totals are split into the VAT (nPurExe, nPurPri, nPurOth) and non-VAT
                // (the N-suffixed) column groups.
                nOutsidePur = ClsCommon.val(ObjDs.Tables["TBL1"].Rows[0]["nPurExe"].ToString()) + ClsCommon.val(ObjDs.Tables["TBL1"].Rows[0]["nPurPri"].ToString()) + ClsCommon.val(ObjDs.Tables["TBL1"].Rows[0]["nPurOth"].ToString());
                nOutsidePurN = ClsCommon.val(ObjDs.Tables["TBL1"].Rows[0]["nPurExeN"].ToString()) + ClsCommon.val(ObjDs.Tables["TBL1"].Rows[0]["nPurPriN"].ToString()) + ClsCommon.val(ObjDs.Tables["TBL1"].Rows[0]["nPurOthN"].ToString());
            }
            ///INTER STAE Pur VAT
            ObjDs.Merge(ObjCon.Execute("select * from tblpurinterstate where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID, "TPI"));
            // Table 103 is filled only when an inter-state purchase row exists. Only row 0 of TPI
            // is used.
            if (ObjDs.Tables["TPI"].Rows.Count > 0)
            {
                var Data = ClsCommon.val(ObjDs.Tables["TPI"].Rows[0]["nPurImport"].ToString()) + ClsCommon.val(ObjDs.Tables["TPI"].Rows[0]["nPurExport"].ToString()) + ClsCommon.val(ObjDs.Tables["TPI"].Rows[0]["nTaxable"].ToString()) + ClsCommon.val(ObjDs.Tables["TPI"].Rows[0]["nOther"].ToString()) + ClsCommon.val(ObjDs.Tables["TPI"].Rows[0]["nPurEx"].ToString());
                var Data1 = ClsCommon.val(ObjDs.Tables["TPI"].Rows[0]["nPurImportN"].ToString()) + ClsCommon.val(ObjDs.Tables["TPI"].Rows[0]["nPurExportN"].ToString()) + ClsCommon.val(ObjDs.Tables["TPI"].Rows[0]["nTaxableN"].ToString()) + ClsCommon.val(ObjDs.Tables["TPI"].Rows[0]["nOtherN"].ToString()) + ClsCommon.val(ObjDs.Tables["TPI"].Rows[0]["nPurExN"].ToString());
                ObjWord.TableText(103, 2, 2, ObjDs.Tables["TPI"].Rows[0]["nPurNByTr"].ToString());
                ObjWord.TableText(103, 3, 2, ObjDs.Tables["TPI"].Rows[0]["nPurNPrin"].ToString());
                // Row 4, column 2 adds the EFiling 24 net VAT purchase total to this class's
                // inter-state VAT purchase sum. The ?? "" guards a null result from ExecuteResult
                // before it is parsed.
                ObjWord.TableText(103, 4, 2, Convert.ToString(ClsCommon.val(Convert.ToString(ObjFrmForm24.NETVATPURTOTAL26("and nOfficeID = " + Forms.Program.nOfficeID))) + ClsCommon.val(InterStatePurchaseVAT26("and nOfficeID = " + Forms.Program.nOfficeID) ?? "")));
                ObjWord.TableText(103, 2, 3, ObjDs.Tables["TPI"].Rows[0]["nPurNByTrN"].ToString());
                ObjWord.TableText(103, 3, 3, ObjDs.Tables["TPI"].Rows[0]["nPurNPrinN"].ToString());
                // The non-VAT counterpart of the cell above, written to column 3.
                ObjWord.TableText(103, 4, 3, Convert.ToString(ClsCommon.val(Convert.ToString(ObjFrmForm24.NETNonVATPURTOTAL("and nOfficeID = " + Forms.Program.nOfficeID))) + ClsCommon.val(InterStatePurchaseNONVAT26("and nOfficeID = " + Forms.Program.nOfficeID) ?? "")));

            }

            // Row 3 of table 105 holds VAT plus non-VAT sales, each filtered to the current office
            // through the appended WhereString.
            ObjWord.TableText(105, 3, 2, Convert.ToString(VATSaleTOTAL("and nOfficeID = " + Forms.Program.nOfficeID) + NonVATSaleTOTAL("and nOfficeID = " + Forms.Program.nOfficeID)));

            // Row 4 holds inter-state goods sales, taken from ClsPurchaseSale's VAT and non-VAT
            // totals.
            ObjWord.TableText(105, 4, 2, Convert.ToString(ClsCommon.val(Convert.ToString(ObPurchSale.SaleInterStateGVATGoods())) + ClsCommon.val(Convert.ToString(ObPurchSale.SaleInterStateNonVATGoods()))));
            // Must follow the two lines above, because GetSum reads rows 3 and 4 of table 105 back
            // from the document. The result is passed through ClsCommon.CheckNegative before being
            // written to row 2.
            ObjWord.TableText(105, 2, 2, Convert.ToString(ClsCommon.CheckNegative(ObjWord.GetSum(105, 2, 3, 3) + ObjWord.GetSum(105, 2, 4, 4)))); //Net Turn Over = NonVAT+VAT

            //CST Inter State Sales
            ObjDs.Merge(ObjCon.Execute("select * from tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID, "TIS"));
            // Rows 6 to 13 of table 105 are filled only when an inter-state sales row exists.
            // Otherwise they keep whatever the template holds.
            if (ObjDs.Tables["TIS"].Rows.Count > 0)
            {
                // Row 6 combines the nOutside and nGEXUPAC columns.
                ObjWord.TableText(105, 6, 2, Convert.ToString(ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nOutside"].ToString()) + ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nGEXUPAC"].ToString())));
                ObjWord.TableText(105, 7, 2, ObjDs.Tables["TIS"].Rows[0]["nExport"].ToString());
                ObjWord.TableText(105, 8, 2, ObjDs.Tables["TIS"].Rows[0]["nImport"].ToString());
                // Row 9 is the sum of all nR-prefixed columns, each parsed with ClsCommon.val.
                ObjWord.TableText(105, 9, 2, Convert.ToString(ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nRExport"].ToString()) + ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nRImort"].ToString()) + ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nROutside"].ToString()) + ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nRUnderH"].ToString()) + ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nRUnderI"].ToString()) + ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nRUnderF"].ToString()) + ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nRUSCEI"].ToString()) + ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nRUSCEII"].ToString()) + ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nREXUPAC"].ToString())));
                ObjWord.TableText(105, 10, 2, ObjDs.Tables["TIS"].Rows[0]["nUFormH"].ToString());
                ObjWord.TableText(105, 11, 2, ObjDs.Tables["TIS"].Rows[0]["nUFormF"].ToString());
                // Row 13 receives the sum of nS56CEI and nS56CEII.
                nOutsideTax = ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nS56CEI"].ToString()) + ClsCommon.val(ObjDs.Tables["TIS"].Rows[0]["nS56CEII"].ToString());
                ObjWord.TableText(105, 12, 2, ObjDs.Tables["TIS"].Rows[0]["nUFormI"].ToString());
                ObjWord.TableText(105, 13, 2, Convert.ToString(nOutsideTax));
            }
            // Row 14 is written even when TIS is empty. NetSale queries tbltaxinterstatesales
            // separately from the TIS row.
            ObjWord.TableText(105, 14, 2, Convert.ToString(NetSale()));

            // Row 2 of table 109 holds the adjusted credit. It is read later by the
            // net-tax-payable cell, so it has to be written first.
            ObjWord.TableText(109, 2, 2, ObjCon.ExecuteResult("select nCrdAdj from tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'"));

            // Resets the accumulators before they are reused for the declaration-form tables.
            nTax = 0;
            nOutsideTax = 0;
            nOutsidePur = 0;
            // nCount starts at 3 because data rows in tables 107 and 112 begin at row 3.
            nCount = 3;
            double nSaleCharge = 0, nTaxTotal = 0;

            // nTempTax extracts the tax already included in the amount:
            // round(nNetSale*nRate/(100+nRate)) when nWTIncluded is 1, otherwise 0. For example,
            // nNetSale 1020 at nRate 2 gives nTempTax 20 and a net of 1000. If the tax is not
            // included, nTempTax is 0 and nTax is round(1020*2/100) = 20.
            ObjDt = ObjCon.Execute("Select  nNetSale,CommMas.cName  as `CommName`,nRate ,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) as `nTempTax`,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),nNetSale*nRate/100)) as `nTax`,nTaxCollected From tbltaxinterstatesales as TAXIN left join tblcommoditydetails as CommDT ON TAXIN.nCommID=CommDT.nRecID left join tblcommoditymaster as CommMas ON CommDT.cCommID=CommMas.nRecId " +
                                                                                                                 " Where  TAXIN.nCodeNo = '" + Forms.Program.nCodeNo + "'and TAXIN.nFinYear ='" + Forms.Program.cFinYear + "' and TAXIN.nPeriod = '" + Forms.Program.nPeriod + "' and TAXIN.nReturnID ='" + Forms.Program.nReturnID + "' and TAXIN.cTraType = 'With Declaration Form' and TAXIN.nOfficeID = " + Forms.Program.nOfficeID + "  ", "Interval");
            for (i = 0; i < ObjDt.Rows.Count; i++)
            {
                // Adds a template row whenever the next data row index reaches the table's current
                // row count, so any number of commodity rows fits.
                if (i + 3 >= ObjWord.ctl.Tables.GetItem(107).Rows.Count)
                    ObjWord.AddTableRow(107, i + 3, 1);

                ObjWord.TableText(107, i + 3, 3, ObjDt.Rows[i]["nRate"].ToString().ToUpper() + "%");
                ObjWord.TableText(107, i + 3, 1, ObjDt.Rows[i]["CommName"].ToString());
                // Column 2 shows the sale net of included tax, nNetSale minus nTempTax.
                ObjWord.TableText(107, i + 3, 2, Convert.ToString((ClsCommon.val(ObjDt.Rows[i]["nNetSale"].ToString())) - (ClsCommon.val(ObjDt.Rows[i]["nTempTax"].ToString()))));
                // Column 4 and the running tax total take the larger of the computed nTax and
                // nTaxCollected. For example, nTax 20 with 25 collected records 25. On a tie the
                // collected value is used.
                if ((ClsCommon.val(ObjDt.Rows[i]["nTax"].ToString()) > ClsCommon.val(ObjDt.Rows[i]["nTaxCollected"].ToString())))
                {
                    ObjWord.TableText(107, i + 3, 4, ObjDt.Rows[i]["nTax"].ToString());
                    nSaleCharge = nSaleCharge + Convert.ToDouble(ObjDt.Rows[i]["nTax"].ToString());
                }
                else
                {
                    ObjWord.TableText(107, i + 3, 4, ObjDt.Rows[i]["nTaxCollected"].ToString());
                    nSaleCharge = nSaleCharge + Convert.ToDouble(ObjDt.Rows[i]["nTaxCollected"].ToString());
                }
                // nOutsidePur holds the net-sale total for the Total row here, not purchases.
                nOutsidePur = nOutsidePur + Convert.ToDouble((ClsCommon.val(ObjDt.Rows[i]["nNetSale"].ToString())) - (ClsCommon.val(ObjDt.Rows[i]["nTempTax"].ToString())));
                // After n data rows nCount is 3+n, so the Total row goes on row 4+n. With two
                // rows, data sits on rows 3 and 4 and Total on row 6.
                nCount++;
            }

            //Total
            if (nCount + 1 >= ObjWord.ctl.Tables.GetItem(107).Rows.Count)
                ObjWord.AddTableRow(107, nCount, 1);
            ObjWord.TableText(107, nCount + 1, 1, "Total ");
            ObjWord.TableText(107, nCount + 1, 2, nOutsidePur.ToString());
            ObjWord.TableText(107, nCount + 1, 4, nSaleCharge.ToString());
            // Keeps the with-declaration totals in nOutsideTax, nTax and nTaxTotal before the
            // accumulators are cleared for table 112.
            nOutsideTax = nOutsidePur;
            nTax = nSaleCharge;
            nTaxTotal = nSaleCharge;

            nSaleCharge = 0;
            nOutsidePur = 0;
            nCount = 3;

            // Same query as the one above, but for 'Without Declaration Form' transactions. Its
            // rows go to table 112.
            ObjDt = ObjCon.Execute("Select  nNetSale,CommMas.cName  as `CommName`,nRate ,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) as `nTempTax`,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),nNetSale*nRate/100)) as `nTax`,nTaxCollected From tbltaxinterstatesales as TAXIN left join tblcommoditydetails as CommDT ON TAXIN.nCommID=CommDT.nRecID left join tblcommoditymaster as CommMas ON CommDT.cCommID=CommMas.nRecId " +
                                                                                                                 " Where   TAXIN.nCodeNo = '" + Forms.Program.nCodeNo + "'and TAXIN.nFinYear ='" + Forms.Program.cFinYear + "' and TAXIN.nPeriod = '" + Forms.Program.nPeriod + "' and TAXIN.nReturnID ='" + Forms.Program.nReturnID + "' and TAXIN.cTraType = 'Without Declaration Form' and TAXIN.nOfficeID = " + Forms.Program.nOfficeID + "  ", "Interval");
            for (i = 0; i < ObjDt.Rows.Count; i++)
            {
                // Grows table 112 on the same rule used for table 107.
                if (i + 3 >= ObjWord.ctl.Tables.GetItem(112).Rows.Count)
                    ObjWord.AddTableRow(112, i + 3, 1);

                ObjWord.TableText(112, i + 3, 3, ObjDt.Rows[i]["nRate"].ToString().ToUpper() + "%");
                ObjWord.TableText(112, i + 3, 1, ObjDt.Rows[i]["CommName"].ToString());
                ObjWord.TableText(112, i + 3, 2, Convert.ToString((ClsCommon.val(ObjDt.Rows[i]["nNetSale"].ToString())) - (ClsCommon.val(ObjDt.Rows[i]["nTempTax"].ToString()))));
                // Same larger-of rule as table 107: the computed tax or the tax collected.
                if ((ClsCommon.val(ObjDt.Rows[i]["nTax"].ToString()) > ClsCommon.val(ObjDt.Rows[i]["nTaxCollected"].ToString())))
                {
                    ObjWord.TableText(112, i + 3, 4, ObjDt.Rows[i]["nTax"].ToString());
                    nSaleCharge = nSaleCharge + Convert.ToDouble(ObjDt.Rows[i]["nTax"].ToString());
                }
                else
                {
                    ObjWord.TableText(112, i + 3, 4, ObjDt.Rows[i]["nTaxCollected"].ToString());
                    nSaleCharge = nSaleCharge + Convert.ToDouble(ObjDt.Rows[i]["nTaxCollected"].ToString());
                }
                nOutsidePur = nOutsidePur + Convert.ToDouble((ClsCommon.val(ObjDt.Rows[i]["nNetSale"].ToString())) - (ClsCommon.val(ObjDt.Rows[i]["nTempTax"].ToString())));
                // Row placement follows the table 107 pattern: data from row 3, Total on row
                // nCount+1.
                nCount++;
            }

            //Total
            if (nCount + 1 >= ObjWord.ctl.Tables.GetItem(112).Rows.Count)
                ObjWord.AddTableRow(112, nCount, 1);
            ObjWord.TableText(112, nCount + 1, 1, "Total ");
            ObjWord.TableText(112, nCount + 1, 2, nOutsidePur.ToString());
            ObjWord.TableText(112, nCount + 1, 4, nSaleCharge.ToString());

            // Row 1 of table 109 is NetTax, the sum over both VAT and non-VAT inter-state sale
            // grids regardless of declaration type.
            ObjWord.TableText(109, 1, 2, Convert.ToString(NetTax()));

            // Net tax to be paid is row 1 minus row 2 of table 109, both read back from the
            // document, so rows 1 and 2 must already be written.
            ObjWord.TableText(109, 3, 2, Convert.ToString(ClsCommon.CheckNegative(ObjWord.GetSum(109, 2, 1, 1) - ObjWord.GetSum(109, 2, 2, 2))));//Net Taxt To Be Paid

            //OutSide State Pay Interval

            nSaleCharge = 0;
            // Payment rows in table 111 begin at row 2, one row earlier than tables 107 and 112.
            nCount = 2;

            // Only payments whose cType is 'CST' are listed.
            ObjDs.Merge(ObjCon.Execute("select * from tblvatcstpay where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and cType= 'CST'", "TVCP"));
            nOutsideTax = ObjDs.Tables["TVCP"].Rows.Count;
            for (i = 0; i < ObjDs.Tables["TVCP"].Rows.Count; i++)
            {
                if (i + 2 >= ObjWord.ctl.Tables.GetItem(111).Rows.Count)
                    ObjWord.AddTableRow(111, i + 2, 1);

                // Bank and branch are joined with a comma into column 1. Columns 2 to 4 take the
                // challan number, payment date and amount.
                ObjWord.TableText(111, i + 2, 1, ObjDs.Tables["TVCP"].Rows[i]["cBank"].ToString().ToUpper() + "," + ObjDs.Tables["TVCP"].Rows[i]["cBranch"].ToString().ToUpper());
                ObjWord.TableText(111, i + 2, 2, ObjDs.Tables["TVCP"].Rows[i]["cTCNo"].ToString());
                ObjWord.TableText(111, i + 2, 3, ObjDs.Tables["TVCP"].Rows[i]["cDatePay"].ToString());
                ObjWord.TableText(111, i + 2, 4, ObjDs.Tables["TVCP"].Rows[i]["nCSTVATAmt"].ToString());
                nSaleCharge = nSaleCharge + Convert.ToDouble(ObjDs.Tables["TVCP"].Rows[i]["nCSTVATAmt"].ToString());
                nCount++;
            }

            //Total
            if (nCount + 1 >= ObjWord.ctl.Tables.GetItem(111).Rows.Count)
                ObjWord.AddTableRow(111, nCount, 1);
            // Here the Total goes on row nCount, the row right after the last payment. With three
            // payments that is rows 2 to 4 for data and row 5 for the Total.
            ObjWord.TableText(111, nCount, 1, "Total ");
            ObjWord.TableText(111, nCount, 4, nSaleCharge.ToString());

            //In Words
            if (nCount + 1 >= ObjWord.ctl.Tables.GetItem(111).Rows.Count)
                ObjWord.AddTableRow(111, nCount, 1);
            // The amount in words goes on the row after the Total.
            ObjWord.TableText(111, nCount + 1, 1, "IN Words");
            // Convert.ToInt32 rounds to the nearest integer, with ties to even, before the amount
            // is converted to words. For example, 1234.5 becomes 1234 and 1235.5 becomes 1236.
            ObjWord.TableText(111, nCount + 1, 4, Convert.ToString(ClsCommon.No_To_Word(Convert.ToInt32(nSaleCharge))) + " Only");

            // The letterhead is applied after all tables are filled and just before the document
            // is shown.
            Forms.FrmLetterHeadMaster ObjLet = new Forms.FrmLetterHeadMaster();
            ObjLet.SetHeader(ObjWord);

            ObjWord.ShowWord();

            return "";
        }

        /// <summary>
        /// Sums the net sale (nNetSale minus included tax) over every row of the VAT and non-VAT
        /// inter-state sale grids. Each row's value is passed through ClsCommon.CheckNegative
        /// before being added. An empty result gives 0.
        /// </summary>
        private double NetSale()
        {
            DataTable ObjDt = new DataTable();
            DataSet ObjDs = new DataSet();
            DbConnection ObjCon = new DbConnection();


            double nSaleCharge = 0;

            // Filters on cTableID rather than cTraType, so rows of both declaration types are
            // included.
            ObjDt = ObjCon.Execute("Select  nNetSale,nRate ,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) as `nTempTax`,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),nNetSale*nRate/100)) as `nTax` From tbltaxinterstatesales as TAXIN Where nCodeNo = '" + Forms.Program.nCodeNo + "'and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID ='" + Forms.Program.nReturnID + "' and cTableID In('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') and nOfficeID = " + Forms.Program.nOfficeID + "  ", "Interval");

            for (var i = 0; i < ObjDt.Rows.Count; i++)
            {
                nSaleCharge += ClsCommon.CheckNegative((ClsCommon.val(ObjDt.Rows[i]["nNetSale"].ToString())) - (ClsCommon.val(ObjDt.Rows[i]["nTempTax"].ToString())));
            }
            return nSaleCharge;
        }

        /// <summary>
        /// Sums the computed tax (the nTax expression used in CSTComputation) over the same grids
        /// as NetSale. Each row is passed through ClsCommon.CheckNegative.
        /// </summary>
        private double NetTax()
        {
            DataTable ObjDt = new DataTable();
            DataSet ObjDs = new DataSet();
            DbConnection ObjCon = new DbConnection();


            double nSaleCharge = 0;

            ObjDt = ObjCon.Execute("Select  round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),nNetSale*nRate/100)) as `nTax` From tbltaxinterstatesales as TAXIN Where   nCodeNo = '" + Forms.Program.nCodeNo + "'and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID ='" + Forms.Program.nReturnID + "' and cTableID In('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') and nOfficeID = " + Forms.Program.nOfficeID + "  ", "Interval");

            for (var i = 0; i < ObjDt.Rows.Count; i++)
            {
                nSaleCharge += ClsCommon.CheckNegative(ClsCommon.val(ObjDt.Rows[i]["nTax"].ToString()));
            }
            return nSaleCharge;
        }
        /// <summary>
        /// Adds the inter-state sale columns of tblinterstatesales to the total sale returns of the
        /// VAT and non-VAT grids. A null result from either query counts as an empty string for
        /// ClsCommon.val.
        /// </summary>
        private double InterStateDeduct()
        {
            DataTable ObjDt = new DataTable();
            DataSet ObjDs = new DataSet();
            DbConnection ObjCon = new DbConnection();
            string Content1 = "", Content2 = "";
            double Content = 0;

            // The column sum is taken in SQL, so one NULL column makes the whole expression NULL
            // for that row.
            Content1 = ObjCon.ExecuteResult("select nOutside+nExport+nImport+nUFormH+nUFormF+nUFormI+nS56CEI+nS56CEII from tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'");
            Content2 = ObjCon.ExecuteResult("select IFNULL(SUM(nSaleReturn),0) as `nSaleReturn` from tbltaxinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and cTableID In ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT')");
            Content = ClsCommon.val((Content1 ?? "").ToString()) + ClsCommon.val((Content2 ?? "").ToString());
            return Content;
        }
        /// <summary>
        /// Starts from the four ClsPurchaseSale tax-included sale totals. When a purchase register
        /// row exists, it also adds that row's nSal* columns.
        /// </summary>
        private double SaleWithinTotal()
        {
            DataTable ObjTDPR = new DataTable();
            DbConnection ObjCon = new DbConnection();
            ClsPurchaseSale ObjPurchSale = new ClsPurchaseSale();
            double nSale = 0;

            ObjTDPR = ObjCon.Execute("select * from tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'", "TDPR");
            if (ObjTDPR.Rows.Count > 0)
                nSale = Convert.ToDouble(ObjPurchSale.SalesAgTaxIncRegVAT()) + Convert.ToDouble(ObjPurchSale.SalesAgTaxIncRegNonVAT()) + Convert.ToDouble(ObjPurchSale.SalesAgTaxIncUnRegVAT()) + Convert.ToDouble(ObjPurchSale.SalesAgTaxIncUnRegNonVAT()) + ClsCommon.val(ObjTDPR.Rows[0]["nSalCon"].ToString()) + ClsCommon.val(ObjTDPR.Rows[0]["nSalPriN"].ToString()) + ClsCommon.val(ObjTDPR.Rows[0]["nSalGoodsN"].ToString()) + ClsCommon.val(ObjTDPR.Rows[0]["nSalOth"].ToString()) + ClsCommon.val(ObjTDPR.Rows[0]["nSalOthN"].ToString()) + ClsCommon.val(ObjTDPR.Rows[0]["nSalExe"].ToString()) + ClsCommon.val(ObjTDPR.Rows[0]["nSalExeN"].ToString());
            else
                nSale = Convert.ToDouble(ObjPurchSale.SalesAgTaxIncRegVAT()) + Convert.ToDouble(ObjPurchSale.SalesAgTaxIncRegNonVAT()) + Convert.ToDouble(ObjPurchSale.SalesAgTaxIncUnRegVAT()) + Convert.ToDouble(ObjPurchSale.SalesAgTaxIncUnRegNonVAT());
            return nSale;
        }
        /// <summary>
        /// Adds the register's nGSaleCon, nGSalExe and nGSalOth sum to the registered VAT sales
        /// from SalesAgTaxIncGRegVAT and to two ClsPurchaseSale totals. WhereString is appended
        /// verbatim to the SQL and to the inner query, so it must begin with "and".
        /// </summary>
        public double VATSaleTOTAL(string WhereString)
        {
            DbConnection ObjCon = new DbConnection();
            string Content = "";
            double nSale = 0;

            // IFNULL makes the sum 0 instead of NULL when no register rows match.
            Content = ObjCon.ExecuteResult("Select IFNULL(SUM(nGSaleCon+nGSalExe+nGSalOth),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo = " + Forms.Program.nCodeNo + " and  nFinYear  = '" + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + "");
            nSale = ClsCommon.val((Content ?? "").ToString()) + ClsCommon.val(Convert.ToString(SalesAgTaxIncGRegVAT(WhereString))) + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncRegGNonVAT())) + ClsCommon.val(Convert.ToString(ObPurchSale.SalePrincipalGAC()));

            return nSale;
        }
        /// <summary>
        /// Returns the taxable value of registered VAT goods sales plus the commission-agent sales
        /// total. WhereString is appended verbatim to both queries.
        /// </summary>
        public double SalesAgTaxIncGRegVAT(string WhereString)
        {
            DbConnection ObjCon = new DbConnection();
            DataTable ObjDt = new DataTable();
            double nTaxable = 0, nTaxTotal = 0;

            string WherecommagentSale = ObjCon.ExecuteResult("select IFNULL(sum(nNet),0) from tblcommagentsalepur Where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear=" + Forms.Program.cFinYear + " and nPeriod ='" + Forms.Program.nPeriod + "' and nReturnID=" + Forms.Program.nReturnID + "  and cTblID = 'SALE' "+ WhereString +"");
            // amt1 is the sale amount when tax is included, and amt2 when it is not. Tax and
            // AddTax split the included tax by cRate and cAddRate. For example, nNetSale 1120 with
            // rates 10 and 2 gives Tax round(1120*10/112) = 100 and AddTax 20.
            ObjDt = ObjCon.Execute("Select if(nWTIncluded=1,nSaleAmt,0) as `amt1` , if(nWTIncluded=0,nSaleAmt,0) as `amt2`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cAddRate+b.cRate)),0)) as `Tax`, round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),0)) as `AddTax`  From tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID " +
                "Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '" + Forms.Program.nPeriod + "' and a.nReturnID =" + Forms.Program.nReturnID + " and a.cTableId ='SaleVatGoods' and a.cTraType ='Registered' "+ WhereString +"", "DATA");

            for (int i = 0; i < ObjDt.Rows.Count; i++)
            {

                // Included tax is removed only from amt1, since amt2 carries no tax. With the
                // example above and nSaleAmt also 1120, the row adds 1120 - 120 = 1000.
                nTaxable = nTaxable + (ClsCommon.val(ObjDt.Rows[i]["amt1"].ToString()) - (ClsCommon.val(ObjDt.Rows[i]["Tax"].ToString()) + ClsCommon.val(ObjDt.Rows[i]["AddTax"].ToString()))) + ClsCommon.val(ObjDt.Rows[i]["amt2"].ToString());
            }


            // A null commission-agent result is parsed from an empty string.
            nTaxTotal = nTaxable + ClsCommon.val(WherecommagentSale ?? "");
            return nTaxTotal;
        }

        //Non VAT Sales Total
        public double NonVATSaleTOTAL(string WhereString)
        {
            DbConnection ObjCon = new DbConnection();
            string Content = "";
            double nSale = 0;

            Content = ObjCon.ExecuteResult("Select IFNULL(SUM(nGSalExeN+nGSalGoodsN+nGSalOthN),0)  as `amt`  From tbldetailspurreg  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + "");

            nSale = ClsCommon.val((Content ?? "").ToString()) + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncUnGRegVAT())) + ClsCommon.val(Convert.ToString(ObPurchSale.SalesAgTaxIncUnGRegNonVAT())) + ClsCommon.val(Convert.ToString(ObPurchSale.SalePrincipalGACNONVAT()));

            return nSale;

        }

        /// <summary>
        /// Returns the raw scalar string so the caller can parse it. The caller guards a null
        /// result with ?? "". IFNULL returns 0 when no inter-state purchase rows match.
        /// </summary>
        public string InterStatePurchaseVAT26(string WhereString)
        {
            DbConnection ObjCon = new DbConnection();
            string Content = "";

            Content = ObjCon.ExecuteResult("" +
                 "Select IFNULL(SUM(nPurNImport+nPurNExport+nPurNTaxable+nPurNAnyO+nPurNEXUP),0) as `VAT` From tblpurinterstate  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");

            return Content;
        }
        /// <summary>
        /// Same as InterStatePurchaseVAT26, but sums the N-suffixed non-VAT columns of
        /// tblpurinterstate.
        /// </summary>
        public string InterStatePurchaseNONVAT26(string WhereString)
        {
            DbConnection ObjCon = new DbConnection();
            string Content = "";
            Content = ObjCon.ExecuteResult("" +
                 "Select IFNULL(SUM(nPurNImportN+nPurNExportN+nPurNTaxableN+nPurNAnyON+nPurNEXUPN),0) as `VAT` From tblpurinterstate  Where  nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnID =" + Forms.Program.nReturnID + " " + WhereString + " ");
            return Content;
        }
    }
}
