/*
 * Exports return data from the database into Excel workbooks and runs the form that picks what to
 * file. Form24AnnexureAB and Frm24CMain follow the same steps. Each copies a template to the
 * target file, opens a hidden Excel instance on the template, and fills cells from queries
 * filtered by the static Program code, year, period, return and office values. Each then saves a
 * copy and closes Excel. Shared helpers write the heading columns of each annexure row, and nITc
 * supplies the net credit figure. The load and option handlers stack the panels on one spot,
 * toggle which one shows, and call SetPath to rebuild the output folder text.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic.FileIO;


namespace CYLAVIK.Forms
{
    public partial class FrmEFiling24 : Form
    {
         #region FormA

        /// <summary>
        /// Writes purchase rows tagged "A" and then sales rows tagged "B" onto the first sheet of
        /// the annexure template, one row per database record from row 2 down. Returns true only
        /// when the template copy fails. An empty vFileName does nothing and returns false, as does
        /// a completed export.
        /// </summary>
        private bool Form24AnnexureAB(String vFileName, String vExlTemplatePath)
        {
            DbConnection dbConn = new DbConnection();
            DataTable aDT = new DataTable(); 
            if (vFileName != "")
            {
                double vAmt, vTax;
                try
                {
                    // The template is copied over vFileName first, overwriting any existing file,
                    // so the file exists when File.SetAttributes runs at the end.
                    File.Copy(vExlTemplatePath + "Form24AnnexureAB.xls", vFileName, true);
                }
                catch (Exception eGen)
                {
                    MessageBox.Show(eGen.Message, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                Microsoft.Office.Interop.Excel.Application oXcel = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Worksheet oSheet = new Microsoft.Office.Interop.Excel.Worksheet();
                // Workbooks.Add opens a new workbook based on the template rather than vFileName
                // itself, so the copy saved at the end is the one that carries the data.
                Microsoft.Office.Interop.Excel.Workbook oWb = oXcel.Workbooks.Add(vExlTemplatePath + "Form24AnnexureAB.xls");
                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWb.Worksheets[1];
                oXcel.Visible = false;

                // i is reused by both loops; h carries the next free data index from the purchase
                // pass into the sales pass.
                int i = 0, h;
                //Purchase

                aDT = dbConn.Execute("Select *,round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100))+round(if(PUR.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)) as `Total_Tax` From tblpurreg as PUR left join (tblcommoditydetails as `COM` , tblcommoditymaster as `MAS`) ON COM.nRecID=PUR.nCommID  Where MAS.nRecID=COM.cCommID  and PUR.nCodeno= " + Program.nCodeNo + " and  PUR.nFinYear=" + Program.cFinYear + " and PUR.nPeriod =" + Program.nPeriod + " and PUR.nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cGoodsType='VAT' and cDealerType='Registered' order By PUR.nRecid", "DATA");              

                // The purchase query keeps only VAT goods from registered dealers for the current
                // code, year, period, return and office, ordered by record id. Total_Tax is the
                // rounded main tax plus the rounded additional tax. When nWTIncluded is 1, each
                // part is taken out of a tax-inclusive amount, e.g. 1120 at rates 10 and 2 gives
                // 100 + 20 = 120.
                for (i = 0; i < aDT.Rows.Count; i++)
                {
                    // Data starts at sheet row 2, so record 0 lands on row 2; columns 1 to 5 hold
                    // the shared heading values.
                    FillStaticDetail(oSheet, i + 2);
                    vAmt = 0; vTax = 0;
                    oSheet.Cells[i + 2, 6] = aDT.Rows[i]["cInvoiceNo"].ToString();
                    oSheet.Cells[i + 2, 7] = aDT.Rows[i]["cInvoiceDate"].ToString();
                    oSheet.Cells[i + 2, 8] = aDT.Rows[i]["cCode"].ToString();
                    oSheet.Cells[i + 2, 9] = aDT.Rows[i]["nQty"].ToString();

                    // Tax-inclusive amounts are reduced to the base using nRate alone, e.g. 1180
                    // at nRate 18 gives 1180*100/118 = 1000.00.
                    if (aDT.Rows[i]["nWTIncluded"].ToString() == "1")
                    {
                        vAmt = ((ClsCommon.val(aDT.Rows[i]["nTaxableAmt"].ToString()) * 100) / (100 + ClsCommon.val(aDT.Rows[i]["nRate"].ToString())));
                        vAmt = Math.Round(vAmt, 2);
                        oSheet.Cells[i + 2, 10] = vAmt.ToString();
                    }
                    else
                    {
                        oSheet.Cells[i + 2, 10] = aDT.Rows[i]["nTaxableAmt"].ToString();
                        vAmt = Convert.ToDouble(aDT.Rows[i]["nTaxableAmt"]);
                    }
                    vTax = Convert.ToDouble(aDT.Rows[i]["Total_Tax"]);
                    oSheet.Cells[i + 2, 11] = aDT.Rows[i]["Total_Tax"].ToString();
                    // Column 12 is base plus tax, e.g. 1000 + 180 = 1180.
                    oSheet.Cells[i + 2, 12] = vAmt + vTax;
                    oSheet.Cells[i + 2, 13] = aDT.Rows[i]["cSTIN"].ToString();
                    oSheet.Cells[i + 2, 14] = aDT.Rows[i]["cUnit"].ToString();
                    // Column 15 marks each row's source: "A" for purchase rows here, "B" for sales
                    // rows in the next loop.
                    oSheet.Cells[i + 2, 15] = "A";
                }
                // After the loop i equals the purchase row count, so sales start right below, e.g.
                // 3 purchases fill rows 2 to 4 and the first sale goes to row 5.
                h = i;

                // The sales query applies the same filters to tblsalestatedetails and joins
                // customer and commodity names. It exposes the combined tax under the alias `Total
                // Tax`, with a space, which is the name the loop below reads.
                aDT = dbConn.Execute("Select *,SAL.nRecID as `Unid`,SAL.cInvoiceNo as `Tax Invoice No`,SAL.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Purchaser`,Cust.cTin as `TIN No.`, MAS.cName as `Name Of Commodity`, cGoodsType as `Type Of Goods`, COM.cRate as `Rate Of Tax`, COM.cAddRate as `Additional Rate Of Tax`, nTaxableAmt as `Taxable Amount`,round(if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100)) as `Tax Amount`,round(if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)) as `Additional Tax Amount`,round(if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100))+round(if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100)) as `Total Tax` From tblsalestatedetails as SAL left join tblcommoditydetails as `COM` on nCommID=COM.nRecID left join tblcommoditymaster as `MAS` ON MAS.nRecID=COM.cCommID left join tblcustomer as `Cust` ON SAL.nCustomerID=Cust.nRecID Where SAL.nCodeNo= " + Program.nCodeNo + " and  SAL.nFinYear=" + Program.cFinYear + " and SAL.nPeriod =" + Program.nPeriod + " and SAL.nReturnID=" + Program.nReturnID + " and nOfficeID= " + Program.nOfficeID + " and SAL.cGoodsType='VAT' and SAL.cDealerType='Registered' order By SAL.nRecid", "DATA");

                // h advances with i, so each sale takes the next row after the purchases.
                for (i = 0; i < aDT.Rows.Count; i++, h++)
                {
                    FillStaticDetail(oSheet, h + 2);
                    vAmt = 0; vTax = 0;
                    oSheet.Cells[h + 2, 6] = aDT.Rows[i]["cInvoiceNo"].ToString();
                    oSheet.Cells[h + 2, 7] = aDT.Rows[i]["cInvoiceDate"].ToString();
                    oSheet.Cells[h + 2, 8] = aDT.Rows[i]["cCode"].ToString();
                    oSheet.Cells[h + 2, 9] = aDT.Rows[i]["nQty"].ToString();

                    if (aDT.Rows[i]["nWTIncluded"].ToString() == "1")
                    {
                        vAmt = ((ClsCommon.val(aDT.Rows[i]["nTaxableAmt"].ToString()) * 100) / (100 + ClsCommon.val(aDT.Rows[i]["nRate"].ToString())));
                        vAmt = Math.Round(vAmt, 2);
                        oSheet.Cells[h + 2, 10] = vAmt.ToString();
                    }
                    else
                    {
                        oSheet.Cells[h + 2, 10] = aDT.Rows[i]["nTaxableAmt"].ToString();
                        vAmt = Convert.ToDouble(aDT.Rows[i]["nTaxableAmt"]);
                    }
                    vTax = Convert.ToDouble(aDT.Rows[i]["Total Tax"]);
                    oSheet.Cells[h + 2, 11] = aDT.Rows[i]["Total Tax"].ToString();
                    oSheet.Cells[h + 2, 12] = vAmt + vTax;
                    // Sales rows take the party TIN from cTIN, whereas purchase rows read cSTIN.
                    oSheet.Cells[h + 2, 13] = aDT.Rows[i]["cTIN"].ToString();
                    oSheet.Cells[h + 2, 14] = aDT.Rows[i]["cUnit"].ToString();
                    oSheet.Cells[h + 2, 15] = "B";
                }


                
                // Resetting to Normal clears flags such as read-only that the copied file may
                // carry over from the template.
                File.SetAttributes(vFileName, FileAttributes.Normal); 
                // SaveCopyAs writes the filled workbook to the path ClsCommon.SaveCopyPath derives
                // from vFileName. Close then passes false, so the open workbook is discarded
                // without a second save.
                oWb.SaveCopyAs(ClsCommon.SaveCopyPath(vFileName));
                oWb.Close(false, vFileName);
                oWb = null;
                // Workbooks are closed before Quit so the hidden Excel instance has no open
                // documents when told to exit.
                oXcel.Workbooks.Close();
                oSheet = null;
                oXcel.Quit();
                oXcel = null;
                
            }
            return false;
        }
        /// <summary>
        /// Fills column 2 of the main form template's first sheet with heading codes and tax
        /// totals, one figure per row. Returns true only when the template copy fails. Otherwise it
        /// returns false, even after a SaveCopyAs error has been shown to the user.
        /// </summary>
        private bool Frm24CMain(String vFileName, String vExlTemplatePath)
        {
            DbConnection dbConn = new DbConnection();
            DataTable aDT = new DataTable();
            if (vFileName != "")
            {
                try
                {
                    File.Copy(vExlTemplatePath + "Form24MainForm.xls", vFileName, true);
                }
                catch (Exception eGen)
                {
                    MessageBox.Show(eGen.Message, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                double vTax = 0;
                Microsoft.Office.Interop.Excel.Application oXcel = new Microsoft.Office.Interop.Excel.Application();
                Microsoft.Office.Interop.Excel._Worksheet oSheet = new Microsoft.Office.Interop.Excel.Worksheet();
                Microsoft.Office.Interop.Excel.Workbook oWb = oXcel.Workbooks.Add(vExlTemplatePath + "Form24MainForm.xls");
                oSheet = (Microsoft.Office.Interop.Excel._Worksheet)oWb.Worksheets[1];
                oXcel.Visible = false;

                oSheet.Cells[2, 2] = vClientTINNo;
                // The year cell reads like "2023-2024" for cFinYear "2023"; cFinYear must parse as
                // a number.
                oSheet.Cells[3, 2] = Program.cFinYear + "-" + (Convert.ToDouble(Program.cFinYear) + 1);
                // Period codes go into rows 4 to 6. For nPeriod 1 to 12, row 4 is 2 and row 5 is
                // nPeriod+3 up to 9 and nPeriod-9 above, so period 1 gives 4 and period 10 gives
                // 1. For 13 to 16, row 4 is 1 and row 6 is nPeriod-12. For 17, row 4 is 3. Any
                // other value leaves these cells as the template has them.
                if (Program.nPeriod >= 1 && Program.nPeriod <= 12)
                {
                    oSheet.Cells[4, 2] = 2;
                    if (Program.nPeriod >= 1 && Program.nPeriod <= 9)
                        oSheet.Cells[5, 2] = Program.nPeriod + 3;
                    if (Program.nPeriod > 9)
                        oSheet.Cells[5, 2] = Program.nPeriod - 9;
                    oSheet.Cells[6, 2] = 0;
                }
                else if (Program.nPeriod >= 13 && Program.nPeriod <= 16)
                {
                    oSheet.Cells[4, 2] = 1;
                    oSheet.Cells[5, 2] = 0;
                    oSheet.Cells[6, 2] = Program.nPeriod - 12;
                }
                else if (Program.nPeriod == 17)
                {
                    oSheet.Cells[4, 2] = 3;
                    oSheet.Cells[5, 2] = 0;
                    oSheet.Cells[6, 2] = 0;
                }

                ClsCompTax objTax = new ClsCompTax();
                aDT = dbConn.Execute("Select * From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");

                // Only the first matching tbltaxpaycredit row is used. Its rows 7 and 8 values are
                // added to the running total vTax along with the TotalTaxTurnSaleWithIn figure in
                // row 11. With no row, rows 7, 8 and 15 are written as 0 and only that sale figure
                // is added.
                if (aDT.Rows.Count > 0)
                {
                    vTax += ClsCommon.val(aDT.Rows[0]["nPayInsSch"].ToString());
                    oSheet.Cells[7, 2] = aDT.Rows[0]["nPayInsSch"].ToString();
                    vTax += ClsCommon.val(aDT.Rows[0]["nPayTaxSourse"].ToString());
                    oSheet.Cells[8, 2] = aDT.Rows[0]["nPayTaxSourse"].ToString();
                    vTax += objTax.TotalTaxTurnSaleWithIn(Program.nPeriod);
                    oSheet.Cells[11, 2] = Convert.ToString(objTax.TotalTaxTurnSaleWithIn(Program.nPeriod));
                    oSheet.Cells[15, 2] = aDT.Rows[0]["nCrdPre"].ToString();
                }
                else
                {
                    oSheet.Cells[7, 2] = 0;
                    oSheet.Cells[8, 2] = 0;
                    vTax += objTax.TotalTaxTurnSaleWithIn(Program.nPeriod);
                    oSheet.Cells[11, 2] = Convert.ToString(objTax.TotalTaxTurnSaleWithIn(Program.nPeriod));
                    oSheet.Cells[15, 2] = 0;
                }


                // Purchase tax joins the total, so row 20 holds nPayInsSch + nPayTaxSourse + sale
                // tax + purchase tax, e.g. 100 + 50 + 400 + 200 = 750. ITCEarned in row 16 is
                // shown but not added.
                vTax += objTax.TotalTaxTurnPurchase(Program.nPeriod);
                oSheet.Cells[10, 2] = Convert.ToString(objTax.TotalTaxTurnPurchase(Program.nPeriod));
                oSheet.Cells[16, 2] = Convert.ToString(objTax.ITCEarned(Program.nPeriod));
                oSheet.Cells[20, 2] = vTax.ToString();

                ClsConFormXXIV objConXXIV = new ClsConFormXXIV();

                // Rows 17 and 21 both show AdjustValue for the current office, and row 22 is the
                // total less it, e.g. 750 - 150 = 600. Row 18 takes the net credit from nITc.
                oSheet.Cells[17, 2] = Convert.ToString(objConXXIV.AdjustValue(" and nofficeid=" + Program.nOfficeID));
                oSheet.Cells[18, 2] = nITc();
                oSheet.Cells[21, 2] = Convert.ToString(objConXXIV.AdjustValue(" and nofficeid=" + Program.nOfficeID));
                oSheet.Cells[22, 2] = vTax - objConXXIV.AdjustValue(" and nofficeid=" + Program.nOfficeID);

                // A failed save is only reported; the workbook and Excel are still closed below.
                try
                {
                    oWb.SaveCopyAs(ClsCommon.SaveCopyPath(vFileName));
                }
                catch (Exception eGen)
                {
                    MessageBox.Show(eGen.Message, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                oWb.Close(false, vFileName);
                oWb = null;
                oXcel.Workbooks.Close();
                oSheet = null;
                oXcel.Quit();
                oXcel = null;                
            }
            return false;
        }
        /// <summary>
        /// Net input credit: previous credit plus ITC earned, minus the adjustment and nCrdAdj.
        /// Example: (500 + 300) - (200 + 100) = 500. Returns 0 when no row matches, including the
        /// office filter.
        /// </summary>
        private double nITc()
        {
            DbConnection dbConn = new DbConnection();
            DataTable aDT = new DataTable();
            double vCrd = 0, vITCEarn = 0, vAdjustValue = 0, vCrdAdj = 0, vITC = 0;
            ClsConFormXXIV objConXXIV = new ClsConFormXXIV();
            ClsCompTax objTax = new ClsCompTax();

            aDT = dbConn.Execute("Select * From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            if (aDT.Rows.Count > 0)
            {
                // Prefixing "0" lets an empty field parse as 0 and leaves a plain number
                // unchanged, e.g. "250" becomes "0250", which is 250.
                vCrd = Convert.ToDouble("0" + aDT.Rows[0]["nCrdPre"].ToString());
                vITCEarn = objTax.ITCEarned(Program.nPeriod);
                vAdjustValue = Convert.ToDouble(objConXXIV.AdjustValue(" and nofficeid=" + Program.nOfficeID));
                vCrdAdj = Convert.ToDouble("0" + aDT.Rows[0]["nCrdAdj"].ToString());

                vITC = ((ClsCommon.val( vCrd.ToString()) + ClsCommon.val(vITCEarn.ToString())) - ((ClsCommon.val(vAdjustValue.ToString()) + ClsCommon.val(vCrdAdj.ToString()))));
            }
            return vITC;
        }

        //Annexure A
        private void FillStaticDetail(Microsoft.Office.Interop.Excel._Worksheet oSheet, int vRowNo)
        {
            // Writes heading columns 1 to 5 of one annexure row: TIN, year range, then three
            // period codes. For nPeriod 1 to 12, column 3 is 2 and column 4 uses the same +3 / -9
            // rule as the main form. For 13 to 16, column 3 is 1 and column 5 is nPeriod-12.
            // Period 17 and any other value keep all three codes at 0.
            oSheet.Cells[vRowNo, 1] = vClientTINNo;
            oSheet.Cells[vRowNo, 2] = Program.cFinYear + "-" + (Convert.ToDouble(Program.cFinYear) + 1);
            // Zeroing first means the cells a branch does not set still hold a defined value.
            oSheet.Cells[vRowNo, 3] =  0;
            oSheet.Cells[vRowNo, 4] =  0;
            oSheet.Cells[vRowNo, 5] =  0;

            if (Program.nPeriod >= 1 && Program.nPeriod <= 12)
            {
                oSheet.Cells[vRowNo, 3] = 2;
                oSheet.Cells[vRowNo, 4] = (Program.nPeriod <= 9 ? Program.nPeriod + 3 : Program.nPeriod - 9);
            }
            else if (Program.nPeriod >= 13 && Program.nPeriod <= 16)
            {                               
                oSheet.Cells[vRowNo, 3] = 1;
                oSheet.Cells[vRowNo, 5] = (Program.nPeriod - 12);
            }
        }

        /// <summary>
        /// Writes the same heading layout for the CST sheet, but column 3 holds the period-derived
        /// value itself (period 11 gives 2) and column 4 stays 0. Periods 13 to 16 set column 5 to
        /// nPeriod-12.
        /// </summary>
        private void FillStaticDetailCST(Microsoft.Office.Interop.Excel._Worksheet oSheet, int vRowNo)
        {
            oSheet.Cells[vRowNo, 1] = vClientTINNo;
            oSheet.Cells[vRowNo, 2] = Program.cFinYear + "-" + (Convert.ToDouble(Program.cFinYear) + 1);
            oSheet.Cells[vRowNo, 3] = 0;
            oSheet.Cells[vRowNo, 4] = 0;
            oSheet.Cells[vRowNo, 5] = 0;

            if (Program.nPeriod >= 1 && Program.nPeriod <= 12)
            {
                oSheet.Cells[vRowNo, 3] = (Program.nPeriod <= 9 ? Program.nPeriod + 3 : Program.nPeriod - 9);
            }
            else if (Program.nPeriod >= 13 && Program.nPeriod <= 16)
            {
                oSheet.Cells[vRowNo, 5] = (Program.nPeriod - 12);
            }
        }
        /// <summary>
        /// Variant with other codes in column 3: 2 for nPeriod 1 to 12, 3 for 13 to 16, and 1 for
        /// 17. Period 17 also leaves columns 4 and 5 at 0.
        /// </summary>
        private void FillStaticDetailNew(Microsoft.Office.Interop.Excel._Worksheet oSheet, int vRowNo)
        {
            oSheet.Cells[vRowNo, 1] = vClientTINNo;
            oSheet.Cells[vRowNo, 2] = Program.cFinYear + "-" + (Convert.ToDouble(Program.cFinYear) + 1);
            oSheet.Cells[vRowNo, 3] = 0;
            oSheet.Cells[vRowNo, 4] = 0;
            oSheet.Cells[vRowNo, 5] = 0;

            if (Program.nPeriod >= 1 && Program.nPeriod <= 12)
            {
                oSheet.Cells[vRowNo, 3] = 2;
                oSheet.Cells[vRowNo, 4] = (Program.nPeriod <= 9 ? Program.nPeriod + 3 : Program.nPeriod - 9);
            }
            else if (Program.nPeriod >= 13 && Program.nPeriod <= 16)
            {
                oSheet.Cells[vRowNo, 3] = 3;
                oSheet.Cells[vRowNo, 5] = (Program.nPeriod - 12);
            }
            else if (Program.nPeriod == 17)
            {
                oSheet.Cells[vRowNo, 3] = 1;
                oSheet.Cells[vRowNo, 4] = 0;
                oSheet.Cells[vRowNo, 5] = 0;
            }
        }

        #endregion

        #region Private Function

        /// <summary>
        /// Maps an exact, case-sensitive bank name to a four-digit code, "0001" to "0009" in the
        /// order of the cases. Any other name, including null, returns an empty string.
        /// </summary>
        private string funcBankCode(string cBankName)
        {
            string vBankCode = "";

            switch (cBankName)
            {
                case "State Bank of India":
                    vBankCode = "0001";
                    break;
                case "Punjab National Bank":
                    vBankCode = "0002";
                    break;
                case "Allahabad Bank":
                    vBankCode = "0003";
                    break;
                case "Bank of Baroda":
                    vBankCode = "0004";
                    break;
                case "Canara Bank":
                    vBankCode = "0005";
                    break;
                case "Bank of India":
                    vBankCode = "0006";
                    break;
                case "Syndicate Bank":
                    vBankCode = "0007";
                    break;
                case "Union Bank of India":
                    vBankCode = "0008";
                    break;
                case "Central Bank of India":
                    vBankCode = "0009";
                    break;
            }

            return vBankCode;
        }
        /// <summary>
        /// Creates each folder level in turn, starting from the drive segment (or the root of a path
        /// written with /). Element 0 is kept as the root, so a path with no separator creates
        /// nothing.
        /// </summary>
        private void makeDirectory(string vStr)
        {
            // Both separator kinds are split on, so mixed paths work; e.g. "C:\a/b" gives C:, a, b
            // and creates C:\a then C:\a\b.
            string[] vArr = vStr.Split('\\', '/');
            for (int vInd = 1; vInd < vArr.LongLength; vInd++)
            {
                if (vInd == 1)
                {
                    vStr = vArr[0] + "\\" + vArr[vInd];
                }
                else
                {
                    vStr = vStr + "\\" + vArr[vInd];
                }

                // The path is rebuilt with backslashes and then switched to
                // Path.DirectorySeparatorChar so it is native; on Windows the replace changes
                // nothing.
                if (!Directory.Exists(vStr.Replace('\\', Path.DirectorySeparatorChar)))
                {
                    Directory.CreateDirectory(vStr.Replace('\\', Path.DirectorySeparatorChar));
                }
            }
        }

        #endregion

        #region Functions and SPs

        /// <summary>
        /// Resets the form's filing state and fills the challan amount and count for VAT payments
        /// of the current return. It then stacks the option panels, sets the output folder and
        /// loads the stored login details.
        /// </summary>
        private void FrmEFiling24_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            vClientTINNo = "";
            vType = "";
            vLogIn = false;
            eReturn = false;       

            // When Program.CheckLockPeriod returns false, the new Form24 option is disabled.
            if (!Program.CheckLockPeriod())
            {
                OptNewFrom24.Enabled = false;
            }

            // Setting Checked raises CheckedChanged when the value changes, which runs
            // optNewToken_CheckedChanged if that handler is attached.
            optNewToken.Checked = true;
            DbConnection dbConn = new DbConnection();
            DataTable aDT = new DataTable();

            // A sum over no rows still returns one row with a null value, so the textbox then
            // shows an empty string. The count query below always returns one row, giving "0" when
            // nothing matches.
            aDT = dbConn.Execute("Select sum(nCSTVATAmt+nIntAmount)  as `Amount` from tblvatcstpay Where nCodeno =" + Program.nCodeNo + " and nfinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnId = " + Program.nReturnID + " and cType ='VAT' and nOfficeID = " + Program.nOfficeID, "tblvatcstpay");
            if (aDT.Rows.Count > 0)
                txtamtdeposit.Text = aDT.Rows[0][0].ToString();

            aDT = dbConn.Execute("Select count(*)  as `Amount` from tblvatcstpay Where nCodeno =" + Program.nCodeNo + " and nfinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnId = " + Program.nReturnID + " and cType ='VAT' and nOfficeID = " + Program.nOfficeID, "tblvatcstpay");
            if (aDT.Rows.Count > 0)
                txtnochallan.Text = aDT.Rows[0][0].ToString();

            // GrpCST, GrpForm24Opt and GRPNew24 are moved onto grpTokan's position so all share
            // one spot, and the option handlers choose which one is visible.
            GrpCST.Left = grpTokan.Left;
            GrpCST.Top = grpTokan.Top;

            GrpForm24Opt.Left = grpTokan.Left;
            GrpForm24Opt.Top = grpTokan.Top;

            GRPNew24.Left = grpTokan.Left;
            GRPNew24.Top = grpTokan.Top;
            // SetPath reads the option buttons, so the folder ends in "Form24" only if optForm24
            // or OptNewFrom24 is already checked at this point.
            SetPath();            
            // Only the first tblvatuser row for the code is used to prefill the user name,
            // password and token fields.
            aDT = dbConn.Execute("select * from tblvatuser where nCodeNo=" + Program.nCodeNo + "", "datatable");
            if (aDT.Rows.Count > 0)
            {
                txtusername.Text = aDT.Rows[0]["cUserName"].ToString();
                txtpassword.Text = aDT.Rows[0]["cPass"].ToString();
                TxtTokenno.Text = aDT.Rows[0]["cTokNo"].ToString();
            }
        }
       
        /// <summary>
        /// Builds the export folder text as base\year\period\code\Form24 or CST. The period part is
        /// the tbllistfill 'Period' name for nPeriod when one exists, else the bare number. E.g.
        /// year "2023", no name, period 5, code 101 and no Form24 option give ...\2023\5\101\CST.
        /// </summary>
        private void SetPath()
        {
            DbConnection dbConn = new DbConnection();
            DataTable aDT = new DataTable();

            aDT = dbConn.Execute("select * from tbllistfill where cType='Period' and nId=" + Program.nPeriod + "", "Data");
            if (aDT.Rows.Count > 0)
                txtFolderName.Text = @"C:\GALNELIO Data\Zen UP VAT\" + Program.cFinYear + @"\" + aDT.Rows[0]["cName"].ToString() + @"\" + Program.nCodeNo + @"\" + (optForm24.Checked || OptNewFrom24.Checked ? "Form24" : "CST");
            else
                txtFolderName.Text = @"C:\GALNELIO Data\Zen UP VAT\" + Program.cFinYear + @"\" + Program.nPeriod + @"\" + Program.nCodeNo + @"\" + (optForm24.Checked || OptNewFrom24.Checked ? "Form24" : "CST");
        }

        #endregion

        #region Design

        /// <summary>
        /// Shows the CST panel together with grpForm24 and rebuilds the folder, which ends in CST
        /// unless a Form24 option is also checked.
        /// </summary>
        private void optCSTReturn_CheckedChanged(object sender, EventArgs e)
        {
            grpTokan.Visible = false;
            GrpForm24Opt.Visible = false;              
            GrpCST.Visible = true;
            grpForm24.Visible = true;
            GRPNew24.Visible = false;
            grpOnlineReg.Visible = false;
            SetPath();
        }

        /// <summary>
        /// Shows only the token panel and leaves the folder text as it was.
        /// </summary>
        private void optNewToken_CheckedChanged(object sender, EventArgs e)
        {
            grpTokan.Visible = true;
            GrpForm24Opt.Visible = false;
            GrpCST.Visible = false;
            grpForm24.Visible = false;
            GRPNew24.Visible = false;
            grpOnlineReg.Visible = false;
        }

        /// <summary>
        /// Shows the Form24 options with grpForm24 enabled, then calls SetPath so the folder ends
        /// in Form24.
        /// </summary>
        private void optForm24_CheckedChanged(object sender, EventArgs e)
        {
            grpTokan.Visible = false;
            GrpForm24Opt.Visible = true;
            GrpCST.Visible = false;
            grpForm24.Visible = true;
            grpForm24.Enabled = true;
            GRPNew24.Visible = false;
            grpOnlineReg.Visible = false;
            SetPath();
        }

        #endregion
    }
}
