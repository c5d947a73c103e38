/*
 * Exports the current return's central sales tax data into four worksheets of the open workbook
 * Owb, with one method per sheet: interstate turnover on sheet 3, Form E1 purchases on sheet 4,
 * Form E2 purchases on sheet 5 and interstate sales details on sheet 6. Each method runs one query
 * through Con, filtered by the Program values for dealer code, financial year, period, return and
 * office. It then walks the result and writes one spreadsheet row per record, starting at row 2.
 * For each row, FillStaticDetailNew is called before the method writes its own columns from 6
 * onward. The two annexure methods also look up linked address and C form records for each row,
 * using ids stored in the purchase record.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace CYLAVIK.Forms
{
    public partial class FrmEFiling24 : Form
    {
        #region "Function"
        /// <summary>
        /// Fills sheet 3 with one row per record from tbltaxinterstatesales whose table id is one
        /// of the two interstate sale grids, in record id order, and returns false once the loop
        /// ends.
        /// </summary>
        private bool FormCSTTurnover()
        {
            DataTable Dtb = new DataTable();
            ClsPurchaseSale cls = new ClsPurchaseSale();
            Microsoft.Office.Interop.Excel.Worksheet objWs = new Microsoft.Office.Interop.Excel.WorksheetClass();
            objWs = (Microsoft.Office.Interop.Excel.Worksheet)Owb.Worksheets[3];
            // Amt is sales minus returns, while Tax is worked out from nNetSale. When nWTIncluded
            // is 1, the tax share is taken out of a tax-inclusive figure: 1050 at 5% gives
            // 1050*5/105 = 50. Otherwise the rate is applied on top: 1000 at 5% gives 50. Adding
            // 0.001 before rounding makes a half such as 52.5 come out as 53. The left joins keep
            // sales whose commodity has no detail or master entry, leaving CommCode null for them.
            Dtb = Con.Execute("Select a.cTableID,c.cCode as `CommCode` ,a.nRate as `nRate`,(a.nSaleAmt-a.nSaleReturn) as `Amt` ,round(0.001+if(a.nWTIncluded=1,((a.nNetSale * a.nRate)/(100 + a.nRate)),(a.nNetSale*a.nRate)/100)) as `Tax` from tbltaxinterstatesales as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster as c ON b.cCommID=c.nRecId  Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  (a.cTableid ='GrdTaxInStatesaleVAT' or a.cTableid ='GrdTaxInStatesaleNVAT')and a.nOfficeID=" + Program.nOfficeID + " order By a.nRecid ", "DATA");
            int count = 0;
            for (count = 0; count < Dtb.Rows.Count; count++)
            {
                // Record index 0 goes to row 2, so this loop never writes row 1 of the sheet.
                FillStaticDetailNew(objWs, count + 2);
                // Only the exact VAT grid id gives "V". Because the query admits just two ids,
                // every other row here is from the NVAT grid and gets "NV".
                objWs.Cells[count + 2, 6] = (Dtb.Rows[count]["cTableID"].ToString() == "GrdTaxInStatesaleVAT" ? "V" : "NV");
                objWs.Cells[count + 2, 7] = Dtb.Rows[count]["CommCode"];
                objWs.Cells[count + 2, 8] = Dtb.Rows[count]["nRate"];
                objWs.Cells[count + 2, 9] = Dtb.Rows[count]["Amt"];
                objWs.Cells[count + 2, 10] = Dtb.Rows[count]["Tax"];
            }
            return false;
        }
        /// <summary>
        /// Fills sheet 4 with Form E1 interstate purchases from tblintpur, adding linked
        /// from-state, to-state and C form details to each row. Returns false after the loop.
        /// </summary>
        private bool FormCST_AnnexureA()
        {
            DataTable Dtb = new DataTable();
            string strSql;
            Microsoft.Office.Interop.Excel.Worksheet Owk = new Microsoft.Office.Interop.Excel.WorksheetClass();
            Owk = (Microsoft.Office.Interop.Excel.Worksheet)Owb.Worksheets[4];
            // The comma-separated tables act as inner joins. A purchase is left out unless it
            // matches a supplier, a commodity detail, a commodity master and a client master row
            // on the supplier's nCodeNo. TaxABleAMt adds tax to nTaxableAmt: with nWtincluded 0,
            // 1000 at 5% gives 1000 + 47.62, which rounds to 1048; otherwise it gives 1000 + 50 =
            // 1050.
            strSql = " select CustM.cTINNO as `cTINNo`,Cust.cName as SName,Cust.cTIN as TIN,Cust.cState as cState,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity) as `Address`, IPur.cInvoiceNo as `InvoiceNo`,IPur.cInvoiceDate as `InvoiceDate`,CommMaster.cName as `CNAME` ,IPur.nQty as nQty   ,IPur.cUnit as nUnit," +
            "(IPur.nTaxableAmt) as `TaxABleAMt1`," +
               "IPur.cTransDocuNo as `cTransDocuNo`,IPur.cTransDocuDate as `cTransDocuDate`,IPur.cGoodsDate as `cGoodsDate`," +
               "IPur.cNameAirport as `cNameAirport`,round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxABleAMt'," +
              "IPur.cRecoIDFrom as `cRecoIDFrom`,IPur.cRecoIDTo as `cRecoIDTo`,IPur.cCertificateNo as `cCertificateNo`,IPur.cRecoIDC as `cRecoIDC`" +
              "   from tblintpur IPur,tblcustomer Cust,tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,tblClientmaster as CustM " +
              "  Where CustM.nCodeNo=Cust.nCodeNo and Cust.nRecID= IPur.nSuppID    and  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nCodeNo=" + Program.nCodeNo + " and IPur.nFinYear=" + Program.cFinYear + " and IPur.nPeriod=" + Program.nPeriod + " and IPur.nReturnID=" + Program.nReturnID + " and cFormType='Form E1' and IPur.nOfficeID = " + Program.nOfficeID;

            Dtb = Con.Execute(strSql, "tblAnnA");
            int count = 0;
            for (count = 0; count < Dtb.Rows.Count; count++)
            {
                FillStaticDetailNew(Owk, count + 2);
                Owk.Cells[count + 2, 6] = Convert.ToString(Dtb.Rows[count]["SName"]);
                Owk.Cells[count + 2, 7] = Convert.ToString(Dtb.Rows[count]["TIN"]);
                Owk.Cells[count + 2, 8] = Convert.ToString(Dtb.Rows[count]["Address"]);
                Owk.Cells[count + 2, 9] = Convert.ToString(Dtb.Rows[count]["cState"]);
                // Each of the three id columns is compared as text with "0", which marks a row
                // with no linked record. Every non-zero id triggers its own query, so n rows can
                // add up to 3n lookups. Only the first row of each lookup result is read.
                if (Convert.ToString(Dtb.Rows[count]["cRecoIDFrom"]) != "0")
                {
                    DataTable Cdb = new DataTable();
                    // The cFormType filter keeps this lookup to addresses stored as the
                    // from-state, even if the same nRecID exists under another type.
                    Cdb = Con.Execute("select concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict) as `Address`,cState from TblStateComExported where nRecID=" + Dtb.Rows[count]["cRecoIDFrom"] + " and  cFormType='STATEFROM'", "CM");
                    Owk.Cells[count + 2, 10] = Convert.ToString(Cdb.Rows[0]["Address"]);
                    Owk.Cells[count + 2, 11] = Convert.ToString(Cdb.Rows[0]["cState"]);
                }
                // The to-state address and state go in columns 12 and 13, read from the same table
                // under the STATETO type.
                if (Convert.ToString(Dtb.Rows[count]["cRecoIDTo"]) != "0")
                {
                    DataTable Cdb1 = new DataTable();
                    Cdb1 = Con.Execute("select concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict) as `Address`,cState from TblStateComExported where nRecID=" + Dtb.Rows[count]["cRecoIDTo"] + " and  cFormType='STATETO'", "CM1");
                    Owk.Cells[count + 2, 12] = Convert.ToString(Cdb1.Rows[0]["Address"]);
                    Owk.Cells[count + 2, 13] = Convert.ToString(Cdb1.Rows[0]["cState"]);
                }

                // C form details fill columns 20 to 22, and on this sheet the nStatusTaxLiID value
                // goes to column 25.
                if (Convert.ToString(Dtb.Rows[count]["cRecoIDC"]) != "0")
                {
                    DataTable Cdb2 = new DataTable();
                    Cdb2 = Con.Execute("select cForm.cSlNoofCFornRec as `cSlNoofCFornRec`, cForm.cSateName as `cStateName`,cForm.nStatusTaxLiID as `nStatusTaxLiID`,cForm.cDate as `cDate`" +
                        "  from TblCFormAgE1E2 cForm where nRecID=" + Dtb.Rows[count]["cRecoIDC"] + "", "CM2");
                    Owk.Cells[count + 2, 20] = Convert.ToString(Cdb2.Rows[0]["cSlNoofCFornRec"]);
                    Owk.Cells[count + 2, 21] = Convert.ToString(Cdb2.Rows[0]["cDate"]);
                    Owk.Cells[count + 2, 22] = Convert.ToString(Cdb2.Rows[0]["cStateName"]);
                    Owk.Cells[count + 2, 25] = Convert.ToString(Cdb2.Rows[0]["nStatusTaxLiID"]);
                }

                // The invoice, commodity, quantity, amount and transport document columns are
                // written after the lookups. Every write targets its own column, so this order has
                // no effect on the result.
                Owk.Cells[count + 2, 14] = Convert.ToString(Dtb.Rows[count]["InvoiceNo"]);
                Owk.Cells[count + 2, 15] = Convert.ToString(Dtb.Rows[count]["InvoiceDate"]);
                Owk.Cells[count + 2, 16] = ClsCommon.RemoveSplChar(Dtb.Rows[count]["CNAME"].ToString());
                Owk.Cells[count + 2, 17] = Convert.ToString(Dtb.Rows[count]["nQty"]);
                Owk.Cells[count + 2, 18] = Convert.ToString(Dtb.Rows[count]["nUnit"]);
                Owk.Cells[count + 2, 19] = Convert.ToString(Dtb.Rows[count]["TaxABleAMt"]);
                Owk.Cells[count + 2, 23] = Convert.ToString(Dtb.Rows[count]["cTransDocuNo"]);
                Owk.Cells[count + 2, 24] = Convert.ToString(Dtb.Rows[count]["cTransDocuDate"]);
            }
            return false;
        }
        /// <summary>
        /// Works like FormCST_AnnexureA but for Form E2 purchases on sheet 5. The column layout
        /// differs: the C form status goes to column 26, and column 25 holds the purchase's
        /// certificate number.
        /// </summary>
        private bool FormCST_AnnexureB()
        {
            DataTable Dtb = new DataTable();
            string strSql;
            Microsoft.Office.Interop.Excel.Worksheet Owk = new Microsoft.Office.Interop.Excel.WorksheetClass();
            Owk = (Microsoft.Office.Interop.Excel.Worksheet)Owb.Worksheets[5];
            strSql = " select CustM.cTINNO as `cTINNo`,Cust.cName as SName,Cust.cTIN as TIN,Cust.cState as cState,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity) as `Address`, IPur.cInvoiceNo as `InvoiceNo`,IPur.cInvoiceDate as `InvoiceDate`,CommMaster.cName as `CNAME` ,IPur.nQty as nQty   ,IPur.cUnit as nUnit," +
            "(IPur.nTaxableAmt) as `TaxABleAMt1`," +
              "IPur.cTransDocuNo as `cTransDocuNo`,IPur.cTransDocuDate as `cTransDocuDate`,IPur.cGoodsDate as `cGoodsDate`," +
              "IPur.cNameAirport as `cNameAirport`,round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxABleAMt'," +
              "IPur.cRecoIDFrom as `cRecoIDFrom`,IPur.cRecoIDTo as `cRecoIDTo`,IPur.cCertificateNo as `cCertificateNo`,IPur.cRecoIDC as `cRecoIDC`" +
              "   from tblintpur IPur,tblcustomer Cust,tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,tblClientmaster as CustM " +
              "   Where CustM.nCodeNo=Cust.nCodeNo and Cust.nRecID= IPur.nSuppID   and  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nCodeNo=" + Program.nCodeNo + " and IPur.nFinYear=" + Program.cFinYear + " and IPur.nPeriod=" + Program.nPeriod + " and IPur.nReturnID=" + Program.nReturnID + " and IPur.cFormType='Form E2' and IPur.nOfficeID = " + Program.nOfficeID;
            Dtb = Con.Execute(strSql, "tblAnnB");
            int count = 0;
            for (count = 0; count < Dtb.Rows.Count; count++)
            {
                FillStaticDetailNew(Owk, count + 2);
                Owk.Cells[count + 2, 6] = Convert.ToString(Dtb.Rows[count]["SName"]);
                Owk.Cells[count + 2, 7] = Convert.ToString(Dtb.Rows[count]["TIN"]);
                Owk.Cells[count + 2, 8] = Convert.ToString(Dtb.Rows[count]["Address"]);
                Owk.Cells[count + 2, 9] = Convert.ToString(Dtb.Rows[count]["cState"]);
                // A row with a non-zero from-state id gets columns 10 and 11 from the STATEFROM
                // entry.
                if (Convert.ToString(Dtb.Rows[count]["cRecoIDFrom"]) != "0")
                {
                    DataTable Cdb = new DataTable();
                    Cdb = Con.Execute("select concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict) as `Address`,cState from TblStateComExported where nRecID=" + Dtb.Rows[count]["cRecoIDFrom"] + " and  cFormType='STATEFROM'", "CM");
                    Owk.Cells[count + 2, 10] = Convert.ToString(Cdb.Rows[0]["Address"]);
                    Owk.Cells[count + 2, 11] = Convert.ToString(Cdb.Rows[0]["cState"]);
                }
                if (Convert.ToString(Dtb.Rows[count]["cRecoIDTo"]) != "0")
                {
                    DataTable Cdb1 = new DataTable();
                    Cdb1 = Con.Execute("select concat_ws(',',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict) as `Address`,cState from TblStateComExported where nRecID=" + Dtb.Rows[count]["cRecoIDTo"] + " and  cFormType='STATETO'", "CM1");
                    Owk.Cells[count + 2, 12] = Convert.ToString(Cdb1.Rows[0]["Address"]);
                    Owk.Cells[count + 2, 13] = Convert.ToString(Cdb1.Rows[0]["cState"]);
                }

                if (Convert.ToString(Dtb.Rows[count]["cRecoIDC"]) != "0")
                {
                    DataTable Cdb2 = new DataTable();
                    Cdb2 = Con.Execute("select cForm.cSlNoofCFornRec as `cSlNoofCFornRec`, cForm.cSateName as `cStateName`,cForm.nStatusTaxLiID as `nStatusTaxLiID`,cForm.cDate as `cDate`" +
                        "  from TblCFormAgE1E2 cForm where nRecID=" + Dtb.Rows[count]["cRecoIDC"] + "", "CM2");
                    Owk.Cells[count + 2, 20] = Convert.ToString(Cdb2.Rows[0]["cSlNoofCFornRec"]);
                    Owk.Cells[count + 2, 21] = Convert.ToString(Cdb2.Rows[0]["cDate"]);
                    Owk.Cells[count + 2, 22] = Convert.ToString(Cdb2.Rows[0]["cStateName"]);
                    // Column 25 on this sheet is kept for cCertificateNo, written near the end of
                    // the loop, so the status goes one column further right than in Annexure A.
                    Owk.Cells[count + 2, 26] = Convert.ToString(Cdb2.Rows[0]["nStatusTaxLiID"]);
                }

                Owk.Cells[count + 2, 14] = Convert.ToString(Dtb.Rows[count]["InvoiceNo"]);
                Owk.Cells[count + 2, 15] = Convert.ToString(Dtb.Rows[count]["InvoiceDate"]);
                Owk.Cells[count + 2, 16] = ClsCommon.RemoveSplChar(Dtb.Rows[count]["CNAME"].ToString());
                Owk.Cells[count + 2, 17] = Convert.ToString(Dtb.Rows[count]["nQty"]);
                Owk.Cells[count + 2, 18] = Convert.ToString(Dtb.Rows[count]["nUnit"]);
                Owk.Cells[count + 2, 19] = Convert.ToString(Dtb.Rows[count]["TaxABleAMt"]);
                Owk.Cells[count + 2, 23] = Convert.ToString(Dtb.Rows[count]["cTransDocuNo"]);
                Owk.Cells[count + 2, 24] = Convert.ToString(Dtb.Rows[count]["cTransDocuDate"]);
                // The certificate number is written only on this sheet; the Form E1 sheet leaves
                // it out.
                Owk.Cells[count + 2, 25] = Convert.ToString(Dtb.Rows[count]["cCertificateNo"]);
            }
            return false;
        }
        /// <summary>
        /// Fills sheet 6 with every record in tblinterstatedetails for the current return, whatever
        /// its sale type. The query has no ORDER BY, so rows appear in the order the database
        /// returns them.
        /// </summary>
        private void AnnXInterSales()
        {
            DataTable Dtb = new DataTable();
            string strSql;
            Microsoft.Office.Interop.Excel.Worksheet Owk = new Microsoft.Office.Interop.Excel.WorksheetClass();
            Owk = (Microsoft.Office.Interop.Excel.Worksheet)Owb.Worksheets[6];
            // Net Taxable Amount is nGAmount minus nNonTaxCharge. Tax Amount uses the inclusive
            // formula when nWtincluded is 0: a net of 1050 at 5% gives 50. Otherwise it applies
            // the rate on top: 1000 at 5% gives 50. The .000001 nudge makes an exact half round
            // up. The left joins keep sales that have no commodity or customer match.
            strSql = " Select MAS.nRecID as `UnId`,Cust.cTin as `TIN No.`,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity) as `Address`," +
            " Cust.cName as `Name of Purchaser`,MAS.cSnoC as `cSnoC`,MAS.cInvoiceNo as `Tax Invoice No`,MAS.cInvoiceDate as `Invoice Date`,MCOM.cName as `Name of Commodity`,MCOM.cCode as `HSNCODE` " +
            "  ,cGoodsType  as `Type of Goods`,cSaleType  as `Type of Sale`,if(nRate=0,'-',nRate)  as `Rate of Tax`, (nGAmount-nNonTaxCharge) as `Net Taxable Amount`  ,round(.000001+if(nWtincluded=0,((nGAmount-nNonTaxCharge)*nRate/(100+nRate)),(nGAmount-nNonTaxCharge)*nRate/100),0) 'Tax Amount' ,MAS.nCSTCollected as `CST Collected` from tblinterstatedetails as MAS Left join tblcommoditydetails as COM on nCommID=COM.nRecID Left join tblcommoditymaster as MCOM on MCOM.nRecID=COM.cCommID left join tblcustomer as `Cust` ON MAS.nSuppID=Cust.nRecID " +
            " where MAS.nCodeNo=" + Program.nCodeNo + "  and MAS.nFinYear=" + Program.cFinYear + " and MAS.nPeriod =" + Program.nPeriod + " and MAS.nReturnID=" + Program.nReturnID + " and MAS.nOfficeID = " + Program.nOfficeID + "";
            Dtb = Con.Execute(strSql, "tblAnnB");
            int count = 0;
            for (count = 0; count < Dtb.Rows.Count; count++)
            {
                FillStaticDetailNew(Owk, count + 2);
                Owk.Cells[count + 2, 6] = Convert.ToString(Dtb.Rows[count]["TIN No."]);
                Owk.Cells[count + 2, 7] = Convert.ToString(Dtb.Rows[count]["Name of Purchaser"]);
                Owk.Cells[count + 2, 8] = Convert.ToString(Dtb.Rows[count]["Address"]);
                Owk.Cells[count + 2, 9] = Convert.ToString(Dtb.Rows[count]["Tax Invoice No"]);
                Owk.Cells[count + 2, 10] = Convert.ToString(Dtb.Rows[count]["Invoice Date"]);
                Owk.Cells[count + 2, 11] = Convert.ToString(Dtb.Rows[count]["Net Taxable Amount"]);
                Owk.Cells[count + 2, 12] = Convert.ToString(Dtb.Rows[count]["Tax Amount"]);
                // Column 13 holds the gross of the row: both columns are read back through
                // ClsCommon.val and summed, so 1000 and 50 give 1050.
                Owk.Cells[count + 2, 13] = ClsCommon.val(Dtb.Rows[count]["Net Taxable Amount"].ToString()) + ClsCommon.val(Dtb.Rows[count]["Tax Amount"].ToString());
                Owk.Cells[count + 2, 14] = Convert.ToString(Dtb.Rows[count]["HSNCODE"]);
                // Only these three C form sale types can carry the serial in cSnoC. All other sale
                // types get "0" in column 15.
                if (Dtb.Rows[count]["Type of Sale"].ToString() == "Sales Against C Form" || Dtb.Rows[count]["Type of Sale"].ToString() == "Sales Against C+EI Form" || Dtb.Rows[count]["Type of Sale"].ToString() == "Sales Against C+EII Form")
                {
                    if (Dtb.Rows[count]["cSnoC"].ToString() != "")
                    {
                        Owk.Cells[count + 2, 15] = Dtb.Rows[count]["cSnoC"].ToString();
                    }
                    else
                    {
                        // A C form sale with no serial stored also gets "0", so column 15 is never
                        // left empty.
                        Owk.Cells[count + 2, 15] = "0"; ;
                    }
                }
                else
                {
                    Owk.Cells[count + 2, 15] = "0";
                }
            }
        }
        #endregion
    }
}
