/*
 * Builds three Excel sheets for a Form 24 e-filing, one per method: a fixed summary of purchase
 * and sale totals, a per-commodity tax detail list, and a list of VAT payment challans. Each
 * method copies its .xls template to the target file and opens a hidden Excel instance on a new
 * workbook based on that template. It fills rows from the database and saves a copy through
 * ClsCommon.SaveCopyPath before shutting Excel down. All queries select the current return through
 * the shared Program.nCodeNo, nReturnID, nPeriod and cFinYear values, so these must be set before
 * any method runs.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
namespace CYLAVIK.Forms
{
    public partial class FrmEFiling24 : Form
    {
        /// <summary>
        /// Fills a 27-row summary in rows 2 to 28, one total per row, all in column 10. An empty
        /// vFileName skips all work and returns false. The method returns true only when the
        /// template copy fails, after showing the error. Totals come either from ClsPurchaseSale
        /// and ClsFormXXIV methods or from direct single-value queries.
        /// </summary>
        private bool Form24VatNonVat(string vFileName, string vExlTemplatePath)
        {
            if (vFileName != "")
            {
                DbConnection objCon = new DbConnection();
                DataSet DsReturnID = new DataSet();
                ClsPurchaseSale objPurchaseSale = new ClsPurchaseSale();
                ClsCompTax objCompTax = new ClsCompTax();
                ClsFormXXIV objFormXXIV = new ClsFormXXIV();
                try
                {
                    // The copy overwrites any existing file at vFileName, because the third
                    // argument is true. If it throws, for example when the template is missing or
                    // the target is open elsewhere, the method stops before Excel is started.
                    File.Copy(vExlTemplatePath + "Form24VatNonVat.xls", vFileName, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                Microsoft.Office.Interop.Excel.Application oApp;
                Microsoft.Office.Interop.Excel.Worksheet oSheet;
                Microsoft.Office.Interop.Excel.Workbook oBook;
                oApp = new Microsoft.Office.Interop.Excel.Application();
                oSheet = new Microsoft.Office.Interop.Excel.Worksheet();
                // Workbooks.Add opens a new workbook based on the template file itself, not on the
                // copy just written to vFileName.
                oBook = oApp.Workbooks.Add(vExlTemplatePath + "Form24VatNonVat.xls");
                oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oBook.Worksheets[1];
                oApp.Visible = false;
                // iRow runs from 0 to 26, so FillStaticDetail gets sheet rows 2 to 28, the same 27
                // rows that receive a value in column 10 below.
                for (int iRow = 0; iRow <= 26; iRow++)
                {
                    FillStaticDetail(oSheet, iRow + 2);
                }
                // Rows 2 to 7 hold VAT purchase figures and rows 8 to 13 the matching non-VAT
                // ones, in the same order: registered, unregistered, goods, interstate, private,
                // other.
                oSheet.Cells[2, 10] = Convert.ToString(objPurchaseSale.PurchaseRegisteredVAT());

                oSheet.Cells[3, 10] = Convert.ToString(objPurchaseSale.PurchaseUnRegisteredVAT());

                oSheet.Cells[4, 10] = Convert.ToString(objFormXXIV.PurchExmptGoods());

                // ExecuteResult returns the single value as a string. An empty result, which
                // covers no matching row, writes "0". Otherwise the same query runs a second time
                // and its result is written. Unlike the detail sheets, these direct queries do not
                // filter on nOfficeID.
                if (objCon.ExecuteResult("Select nPurEx From tblpurinterstate where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'") == "")
                    oSheet.Cells[5, 10] = "0";
                else
                {
                    oSheet.Cells[5, 10] = objCon.ExecuteResult("Select nPurEx From tblpurinterstate where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'");
                }
                if (objCon.ExecuteResult("Select nPurPri From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'") == "")
                    oSheet.Cells[6, 10] = "0";
                else
                    oSheet.Cells[6, 10] = objCon.ExecuteResult("Select nPurPri From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'");
                oSheet.Cells[7, 10] = Convert.ToString(objFormXXIV.OtherPurch());

                oSheet.Cells[8, 10] = Convert.ToString(objPurchaseSale.PurchaseRegisteredNonVAT());

                oSheet.Cells[9, 10] = Convert.ToString(objPurchaseSale.PurchaseUnRegisteredNonVAT());

                oSheet.Cells[10, 10] = Convert.ToString(objFormXXIV.PurchNonExmptGoods());

                if (objCon.ExecuteResult("Select nPurExN From tblpurinterstate where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'") == "")
                    oSheet.Cells[11, 10] = "0";
                else
                {
                    oSheet.Cells[11, 10] = objCon.ExecuteResult("Select nPurExN From tblpurinterstate where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'");
                }
                if (objCon.ExecuteResult("Select nPurPriN From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'") == "")
                    oSheet.Cells[12, 10] = "0";
                else
                    oSheet.Cells[12, 10] = objCon.ExecuteResult("Select nPurPriN From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'");
                oSheet.Cells[13, 10] = Convert.ToString(objFormXXIV.OtherNonPurch());

                oSheet.Cells[14, 10] = Convert.ToString(objPurchaseSale.SalesAgTaxIncRegVAT());

                oSheet.Cells[15, 10] = Convert.ToString(objPurchaseSale.SalesAgTaxIncRegNonVAT());

                oSheet.Cells[16, 10] = Convert.ToString(objFormXXIV.TurnOverSaleExGoodsVAT());

                oSheet.Cells[17, 10] = Convert.ToString(objFormXXIV.InterStateSaleAgWithFormC());

                oSheet.Cells[18, 10] = Convert.ToString(objFormXXIV.InterStateSaleAgWithoutFormC());

                // The SQL adds nExport and nUFormH, so row 19 holds their sum from one
                // tblinterstatesales row, for example 5000 + 1500 gives 6500.
                if (objCon.ExecuteResult("Select nExport + nUFormH From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'") == "")
                    oSheet.Cells[19, 10] = "0";
                else
                    oSheet.Cells[19, 10] = objCon.ExecuteResult("Select nExport + nUFormH From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'");

                if (objCon.ExecuteResult("Select nImport From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'") == "")
                    oSheet.Cells[20, 10] = "0";
                else
                    oSheet.Cells[20, 10] = objCon.ExecuteResult("Select nImport From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'");

                if (objCon.ExecuteResult("Select nOutside From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'") == "")
                    oSheet.Cells[21, 10] = "0";
                else
                    oSheet.Cells[21, 10] = objCon.ExecuteResult("Select nOutside From tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'");
                oSheet.Cells[22, 10] = Convert.ToString(objFormXXIV.ConsignmentSale());

                if (objCon.ExecuteResult("Select nSalOth  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'") == "")
                    oSheet.Cells[23, 10] = "0";
                else
                    oSheet.Cells[23, 10] = objCon.ExecuteResult("Select nSalOth  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'");

                // Row 24 combines the unregistered non-VAT and VAT sale results with + before
                // converting them to text.
                oSheet.Cells[24, 10] = Convert.ToString(objPurchaseSale.SalesAgTaxIncUnRegNonVAT() + objPurchaseSale.SalesAgTaxIncUnRegVAT());

                if (objCon.ExecuteResult("Select NSALEXEN  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'") == "")
                    oSheet.Cells[25, 10] = "0";
                else
                    oSheet.Cells[25, 10] = objCon.ExecuteResult("Select NSALEXEN  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'");

                if (objCon.ExecuteResult("Select nSalGoodsN  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'") == "")
                    oSheet.Cells[26, 10] = "0";
                else
                    oSheet.Cells[26, 10] = objCon.ExecuteResult("Select nSalGoodsN  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'");


                if (objCon.ExecuteResult("Select nSalPriN  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'") == "")
                    oSheet.Cells[27, 10] = "0";
                else
                    oSheet.Cells[27, 10] = objCon.ExecuteResult("Select nSalPriN  From tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'");

                oSheet.Cells[28, 10] = Convert.ToString(objFormXXIV.AnyOtherSaleAmountNonVAT());

                // The workbook is saved as a copy at the path ClsCommon.SaveCopyPath derives from
                // vFileName. Close(false, ...) then discards the open workbook without saving it
                // again. Workbooks are closed before Quit so Excel has no open book when it is
                // told to exit.
                oBook.SaveCopyAs(ClsCommon.SaveCopyPath(vFileName));
                oBook.Close(false, vFileName, System.Reflection.Missing.Value);
                oBook = null;
                oApp.Workbooks.Close();
                oSheet = null;
                oApp.Quit();
                oApp = null;
            }
            return false;
        }

        /// <summary>
        /// Lists purchases from unregistered dealers, then taxable interstate sales, one row per
        /// record from row 2 down. Each row gets columns 6 to 11. Column 11 marks the row "P" for a
        /// purchase or "S" for a sale. Return values match Form24VatNonVat: true only when the
        /// template copy fails.
        /// </summary>
        private bool Form24TaxDetail(string vFileName, string vExlTemplatePath)
        {
            DbConnection objCon = new DbConnection();
            DataTable DtExcel = new DataTable();
            if (vFileName != "")
            {
                try
                {
                    File.Copy(vExlTemplatePath + "Form24TaxDetail.xls", vFileName, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }

                Microsoft.Office.Interop.Excel.Application oApp;
                Microsoft.Office.Interop.Excel.Worksheet oSheet;
                Microsoft.Office.Interop.Excel.Workbook oBook;
                oApp = new Microsoft.Office.Interop.Excel.Application();
                oSheet = new Microsoft.Office.Interop.Excel.Worksheet();
                oBook = oApp.Workbooks.Add(vExlTemplatePath + "Form24TaxDetail.xls");
                oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oBook.Worksheets[1];
                oApp.Visible = false;
                // Rate is cRate plus cAddRate. AddTax rounds the tax and additional-tax parts
                // separately and adds them. When nWTIncluded is 1 the amount already contains tax,
                // so each part is amount × rate / (100 + total rate). For example, 1120 at rates
                // 10 and 2 gives 100 + 20 = 120. Otherwise each part is amount × rate / 100, so
                // 1000 gives the same 120. Rows come in nRecid order.
                DtExcel = objCon.Execute("Select a.cTableID,c.cCode as `CommCode` ,b.cRate +b.cAddRate  as `Rate`,a.nAmt  as `PurAmt`,round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cRate/100)) +round(if(a.nWTIncluded=1,(a.nAmt*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nAmt*b.cAddRate/100)) 'AddTax' from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster as c ON b.cCommID=c.nRecId  Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  (a.cTableid ='PURUNREGVATGOODS' or a.cTableid ='PURUNREGNVATGOODS')and a.nOfficeID="+Program.nOfficeID+" order By a.nRecid ", "DATA");
                int iRow = 0;
                for (iRow = 0; iRow < DtExcel.Rows.Count; iRow++)
                {
                    FillStaticDetail(oSheet, iRow + 2);
                    // Only cTableID PURUNREGVATGOODS is labelled VAT. The query admits just that
                    // value and PURUNREGNVATGOODS, so every other row is labelled NONVAT.
                    oSheet.Cells[iRow + 2, 6] = (DtExcel.Rows[iRow]["cTableID"].ToString() == "PURUNREGVATGOODS" ? "VAT" : "NONVAT");
                    oSheet.Cells[iRow + 2, 7] = DtExcel.Rows[iRow]["CommCode"];
                    oSheet.Cells[iRow + 2, 8] = DtExcel.Rows[iRow]["Rate"];
                    oSheet.Cells[iRow + 2, 9] = DtExcel.Rows[iRow]["PurAmt"];
                    oSheet.Cells[iRow + 2, 10] = DtExcel.Rows[iRow]["AddTax"];
                    oSheet.Cells[iRow + 2, 11] = "P";
                }

                // Sale rows continue right after the purchase rows. With three purchases in rows 2
                // to 4, iRecRow starts at 5. With no purchases, iRow stays 0 and sales start at
                // row 2.
                int iRecRow = iRow + 2;

                // Same AddTax formula as the purchase query, applied to nNetSale from
                // tbltaxinterstatesales, limited to SaleVatGoods and SaleNonVatGoods records.
                DtExcel = objCon.Execute("Select a.nWTIncluded,a.cTableID,c.cCode,b.cRate+b.cAddRate as `Rate`,a.nnetsale  as `nSaleAmt`,a.cTraType as `cTraType`,round(if(a.nWTIncluded=1,(a.nNetSale*b.cRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cRate/100)) + round(if(a.nWTIncluded=1,(a.nNetSale*b.cAddRate/(100+b.cRate+b.cAddRate)),a.nNetSale*b.cAddRate/100)) 'AddTax'  from tbltaxinterstatesales  as a left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster as c ON b.cCommID=c.nRecId  Where  a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = " + Program.nPeriod + " and a.nReturnID =" + Program.nReturnID + " and  (a.cTableid ='SaleVatGoods' or a.cTableid ='SaleNonVatGoods' ) and a.nOfficeID = " + Program.nOfficeID + " order By a.nRecid ", "DATA");
                for (iRow = 0; iRow < DtExcel.Rows.Count; iRow++)
                {
                    FillStaticDetail(oSheet, iRecRow);
                    oSheet.Cells[iRecRow, 6] = (DtExcel.Rows[iRow]["cTableID"].ToString() == "SaleVatGoods" ? "VAT" : "NONVAT");
                    oSheet.Cells[iRecRow, 7] = DtExcel.Rows[iRow]["cCode"];
                    oSheet.Cells[iRecRow, 8] = DtExcel.Rows[iRow]["Rate"];

                    // Column 9 is written only for cTraType values "UnRegistered" and
                    // "Registered". A row with any other value keeps whatever the template or
                    // FillStaticDetail put there. For unregistered sales the amount goes out
                    // through ClsCommon.val when tax is included, and raw otherwise.
                    if (DtExcel.Rows[iRow]["cTraType"].ToString() == "UnRegistered")
                    {
                        oSheet.Cells[iRecRow, 9] = (DtExcel.Rows[iRow]["nWTIncluded"].ToString() == "1" ? (object)ClsCommon.val(DtExcel.Rows[iRow]["nSaleAmt"].ToString()) : DtExcel.Rows[iRow]["nSaleAmt"]);
                    }
                    if (DtExcel.Rows[iRow]["cTraType"].ToString() == "Registered")
                    {
                        // For registered sales with tax included, the rounded AddTax is taken off
                        // the net sale to give the taxable value. For example, 1120 with AddTax
                        // 120 writes 1000. When tax is not included the raw amount is written
                        // unchanged.
                        oSheet.Cells[iRecRow, 9] = (DtExcel.Rows[iRow]["nWTIncluded"].ToString() == "1" ? (object)(ClsCommon.val(DtExcel.Rows[iRow]["nSaleAmt"].ToString()) - ClsCommon.val(DtExcel.Rows[iRow]["AddTax"].ToString())) : DtExcel.Rows[iRow]["nSaleAmt"]);
                    }
                    oSheet.Cells[iRecRow, 10] = DtExcel.Rows[iRow]["AddTax"];
                    oSheet.Cells[iRecRow, 11] = "S";
                    // iRecRow is advanced by hand because iRow restarts at 0 for the sales table
                    // while the sheet row must keep counting.
                    iRecRow++;
                }

                // Saving and shutdown follow the same order as in Form24VatNonVat. A failure here
                // is not caught inside this method.
                oBook.SaveCopyAs(ClsCommon.SaveCopyPath(vFileName));
                oBook.Close(false, vFileName, System.Reflection.Missing.Value);
                oBook = null;
                oApp.Workbooks.Close();
                oSheet = null;
                oApp.Quit();
                oApp = null;
            }
            return false;
        }

        /// <summary>
        /// Lists the VAT payments recorded for the current return and office, one challan per row
        /// from row 2. Each row gets bank code, branch, the client's district, challan, payment
        /// date and amount in columns 6 to 11. Payments of other cType values are left out. Returns
        /// true only when the template copy fails.
        /// </summary>
        private bool Form24BankDetail(string vFileName, string vExlTemplatePath)
        {
            DbConnection objCon = new DbConnection();
            DataTable DtExcel = new DataTable();

            if (vFileName != "")
            {
                try
                {
                    File.Copy(vExlTemplatePath + "Form24BankDetail.xls", vFileName, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }

                Microsoft.Office.Interop.Excel.Application oApp;
                Microsoft.Office.Interop.Excel.Worksheet oSheet;
                Microsoft.Office.Interop.Excel.Workbook oBook;
                oApp = new Microsoft.Office.Interop.Excel.Application();
                oSheet = new Microsoft.Office.Interop.Excel.Worksheet();
                oBook = oApp.Workbooks.Add(vExlTemplatePath + "Form24BankDetail.xls");
                oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oBook.Worksheets[1];
                oApp.Visible = false;
                DtExcel = objCon.Execute("Select cChallan,cBank, cBranch , cDatePay , nCSTVATAmt   from tblvatcstpay Where nCodeno =" + Program.nCodeNo + " and nfinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnId = " + Program.nReturnID + " and cType ='VAT' and nOfficeID = " + Program.nOfficeID, "tblvatcstpay");
                int iRow = 0;

                for (iRow = 0; iRow < DtExcel.Rows.Count; iRow++)
                {
                    FillStaticDetail(oSheet, iRow + 2);
                    // The stored bank name goes through funcBankCode before it is written, so
                    // column 6 holds that method's result rather than the raw cBank text.
                    oSheet.Cells[iRow + 2, 6] = funcBankCode(DtExcel.Rows[iRow]["cBank"].ToString());
                    oSheet.Cells[iRow + 2, 7] = DtExcel.Rows[iRow]["cBranch"];
                    oSheet.Cells[iRow + 2, 9] = DtExcel.Rows[iRow]["cChallan"];
                    oSheet.Cells[iRow + 2, 10] = DtExcel.Rows[iRow]["cDatePay"];
                    oSheet.Cells[iRow + 2, 11] = DtExcel.Rows[iRow]["nCSTVATAmt"];
                    // The client master row is fetched again for every payment row. Its key is
                    // only Program.nCodeNo, so each fetch returns the same client. The selected
                    // columns come from ClsSecurity.GFSFields(fReturnFields.fAll), and cDistrict
                    // is read from that result.
                    DataTable DtCLM = objCon.Execute("Select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fAll) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo + "", "CM");
                    // Column 8 is written only when the district text from ClsCommon.Txt is
                    // non-empty. Otherwise the cell keeps its template content.
                    if (ClsCommon.Txt(DtCLM.Rows[0]["cDistrict"] + "") != "")
                    {
                        oSheet.Cells[iRow + 2, 8] = ClsCommon.Txt(DtCLM.Rows[0]["cDistrict"] + "");
                    }
                }
                // Unlike the other two methods, a failed save is caught and shown. Execution then
                // still closes the workbook, quits Excel and returns false, so callers cannot tell
                // a failed save from a good one by the return value.
                try
                {
                    oBook.SaveCopyAs(ClsCommon.SaveCopyPath(vFileName));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Close(false, ...) discards the in-memory workbook, since the copy has already
                // been written or the save has failed.
                oBook.Close(false, vFileName, System.Reflection.Missing.Value);
                oBook = null;
                oApp.Workbooks.Close();
                oSheet = null;
                // Quit ends the hidden Excel instance started for this sheet. Each of the three
                // methods starts and quits its own instance.
                oApp.Quit();
                oApp = null;
            }
            return false;
        }
    }
}
