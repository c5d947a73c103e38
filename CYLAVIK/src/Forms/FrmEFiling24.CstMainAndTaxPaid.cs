/*
 * Fills the first two worksheets of the open workbook Owb for a CST return. FORMCSTMAINFORM writes
 * summary figures into column 2 of sheet 1, and FormCSTTaxPaid lists CST payments on sheet 2. Each
 * query shown is filtered by the shared Program fields nCodeNo, cFinYear, nPeriod and nReturnID,
 * and most also by nOfficeID. The main sheet builds several running totals and writes derived rows
 * from them. Row 23 is computed by reading rows 14 and 22 back from the sheet, so those rows must
 * be written first.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using Xceed.SmartUI;

namespace CYLAVIK.Forms
{
    public partial class FrmEFiling24 : Form
    {
        /// <summary>
        /// creates CST MAIN FORM
        /// </summary>
        /// <returns>True/False</returns>
        private bool FORMCSTMAINFORM()
        {
            // dt is reassigned by each query below. Each block reads only row 0 of the latest
            // result, so a block must not reuse an earlier table.
            DataTable dt = new DataTable();
            ClsPurchaseSale objClsPurchaseSale = new ClsPurchaseSale();
            ClsConForm1 objClsConForm1 = new ClsConForm1();
            ClsConFormXXVI objClsConFormXXVI = new ClsConFormXXVI();
            double NPurExA = 0;
            double NPurExAN = 0;
            DataSet dsPerticulars = new DataSet();

            Microsoft.Office.Interop.Excel.Worksheet objWs = new Microsoft.Office.Interop.Excel.Worksheet();
            // The summary goes to the first worksheet of the workbook held in Owb, so Owb must
            // already be open before this method runs. FormCSTTaxPaid uses the second sheet of the
            // same workbook.
            objWs = (Microsoft.Office.Interop.Excel.Worksheet)Owb.Worksheets[1];

            //Company General Details

            objWs.Cells[2, 2] = vClientTINNo;

            objWs.Cells[3, 2] = Program.cFinYear + "-" + Convert.ToString(Convert.ToDouble(Program.cFinYear) + 1.0);
            // Processes pending window messages so the form stays responsive between the many
            // database round trips that follow.
            Application.DoEvents();

            // Rows 4–6 encode the period. Periods 1–12 write 2 in row 4, 13–16 write 3 and 17
            // writes 1. Any other period leaves rows 4–6 unwritten.
            if (Program.nPeriod >= 1 && Program.nPeriod <= 12)
            {
                objWs.Cells[4, 2] = 2;
                // Row 5 rotates the period number: periods 1–9 become 4–12 (period 1 writes 4),
                // and periods 10–12 become 1–3 (period 10 writes 1).
                if (Program.nPeriod >= 1 && Program.nPeriod <= 9)
                    objWs.Cells[5, 2] = Program.nPeriod + 3;
                if (Program.nPeriod > 9)
                    objWs.Cells[5, 2] = Program.nPeriod - 9;
                objWs.Cells[6, 2] = 0;
            }
            else if (Program.nPeriod >= 13 && Program.nPeriod <= 16)
            {
                objWs.Cells[4, 2] = 3;
                objWs.Cells[5, 2] = 0;
                // For periods 13–16, row 6 holds the position within that range, so period 13
                // writes 1 and period 16 writes 4.
                objWs.Cells[6, 2] = Program.nPeriod - 12;
            }
            else if (Program.nPeriod == 17)
            {
                objWs.Cells[4, 2] = 1;
                objWs.Cells[5, 2] = 0;
                objWs.Cells[6, 2] = 0;
            }

            objWs.Cells[7, 2] = 0;

            ClsCompTax objClsCompTax = new ClsCompTax();

            // Rows 8 and 9 come straight from single aggregate queries on tblpurinterstate. IFNULL
            // makes the result 0 instead of NULL when no rows match.
            objWs.Cells[8, 2] = Con.ExecuteResult("Select IFNULL(sum(nPurNEXUP),0)   From tblpurinterstate Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nofficeid=" + Program.nOfficeID + " ");
            objWs.Cells[9, 2] = Con.ExecuteResult("Select IFNULL(sum(nPurNPrin),0)  From tblpurinterstate Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nofficeid=" + Program.nOfficeID + " ");
            string x = Con.ExecuteResult("Select IFNULL(SUM(nPurNImport+nPurNExport+nPurNTaxable+nPurNAnyO),0)  From tblpurinterstate Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nofficeid=" + Program.nOfficeID + " ");
            // Row 10 adds the NETVATPURTOTAL26 purchase total for this office to the sum of the
            // import, export, taxable and any-other columns fetched just above.
            objWs.Cells[10, 2] = Convert.ToDouble(NETVATPURTOTAL26("and nOfficeID = " + Program.nOfficeID)) + ClsCommon.val(x ?? "");

            objWs.Cells[11, 2] = Con.ExecuteResult("Select IFNULL(sum(nPurNEXUPN),0)  From tblpurinterstate Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nofficeid=" + Program.nOfficeID + " ");
            objWs.Cells[12, 2] = Con.ExecuteResult("Select IFNULL(sum(nPurNPrinN),0)  From tblpurinterstate Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nofficeid=" + Program.nOfficeID + " ");
            string sNonVatInterPurchase = Con.ExecuteResult("Select SUM(nPurNImportN+nPurNExportN+nPurNTaxableN +nPurNAnyON) From tblpurinterstate Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nofficeid=" + Program.nOfficeID + " ");
            // Row 13 mirrors row 10 for the N-suffixed columns. It combines NETNonVATPURTOTAL with
            // the inter-state sum held in sNonVatInterPurchase.
            objWs.Cells[13, 2] = Convert.ToDouble(NETNonVATPURTOTAL("and nOfficeID = " + Program.nOfficeID)) + ClsCommon.val(sNonVatInterPurchase ?? "");

            dt = Con.Execute("Select * From tblinterstatesales Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID, "DATA");

            if (dt.Rows.Count > 0)
            {
                // Row 15 uses only the first matching tblinterstatesales row, not a sum. It adds
                // that row's nOutside and nGEXUPAC, and writes "0.00" when nothing matches.
                objWs.Cells[15, 2] = ClsCommon.val(dt.Rows[0]["nOutside"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nGEXUPAC"].ToString() ?? "");
            }
            else
            {
                objWs.Cells[15, 2] = "0.00";
            }

            // Row 14 is the VAT plus non-VAT sale totals for this office. Row 23 later reads it
            // back from the sheet.
            objWs.Cells[14, 2] = Convert.ToString(Convert.ToDouble(VATSaleTOTAL("and nOfficeID = " + Program.nOfficeID)) + Convert.ToDouble(NonVATSaleTOTAL("and nOfficeID = " + Program.nOfficeID)));

            dsPerticulars.Merge(Con.Execute("select sum(nPurExe)nPurExe,sum(nPurExeN)nPurExeN,sum(nPurPri)nPurPri,sum(nPurPriN)nPurPriN,sum(nPurOth)nPurOth,sum(nPurOthN)nPurOthN from tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID = " + Program.nOfficeID + " ", "TBL1"));

            if (dsPerticulars.Tables["TBL1"].Rows.Count > 0)
            {
                // NPurExA sums the exempt, principal and other purchase columns. NPurExAN sums
                // their N-suffixed counterparts.
                NPurExA = ClsCommon.val(dsPerticulars.Tables["TBL1"].Rows[0]["nPurExe"].ToString() ?? "") + ClsCommon.val(dsPerticulars.Tables["TBL1"].Rows[0]["nPurPri"].ToString() ?? "") + ClsCommon.val(dsPerticulars.Tables["TBL1"].Rows[0]["nPurOth"].ToString() ?? "");
                NPurExAN = ClsCommon.val(dsPerticulars.Tables["TBL1"].Rows[0]["nPurExeN"].ToString() ?? "") + ClsCommon.val(dsPerticulars.Tables["TBL1"].Rows[0]["nPurPriN"].ToString() ?? "") + ClsCommon.val(dsPerticulars.Tables["TBL1"].Rows[0]["nPurOthN"].ToString() ?? "");

            }

            dt = Con.Execute("Select sum(nPurByTr)nPurByTr,sum(nPurByTrN)nPurByTrN,sum(nPurPrin)nPurPrin,sum(nPurPrinN)nPurPrinN,sum(nPurImport)nPurImport,sum(nPurImportN)nPurImportN,sum(nPurExport)nPurExport,sum(nPurExportN)nPurExportN,sum(nTaxable)nTaxable,sum(nTaxableN)nTaxableN,sum(nOther)nOther,sum(nOtherN)nOtherN,sum(nPurEx)nPurEx,sum(nPurExN)nPurExN From tblpurinterstate Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nofficeid=" + Program.nOfficeID + " ", "DATA");

            if (dt.Rows.Count > 0)
            {
                var val = ClsCommon.val(dt.Rows[0]["nPurImport"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nPurExport"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nTaxable"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nOther"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nPurEx"].ToString() ?? "");
                var valn = ClsCommon.val(dt.Rows[0]["nPurImportN"].ToString()) + ClsCommon.val(dt.Rows[0]["nPurExportN"].ToString()) + ClsCommon.val(dt.Rows[0]["nTaxableN"].ToString()) + ClsCommon.val(dt.Rows[0]["nOtherN"].ToString()) + ClsCommon.val(dt.Rows[0]["nPurExN"].ToString());

            }

            var nTotInterState = 0.0;
            var nTotExpImpH = 0.0;
            var nTotFormIAndTransit = 0.0;


            // An aggregate query with no GROUP BY returns exactly one row, so the block below runs
            // whenever the query succeeds. IFNULL turns empty sums into 0.
            dt = Con.Execute("select  IFNULL(sum(nGEXUPAC),0) as `nGEXUPAC`,IFNULL(sum(nNEXUPAC),0) as `nNEXUPAC`,IFNULL(sum(nExport),0) as `nExport`,IFNULL(sum(nImport),0) as `nImport`,IFNULL(sum(nOutside),0) as `nOutside`,IFNULL(sum(nUFormH),0) as `nUFormH`,IFNULL(sum(nUFormI),0) as `nUFormI`,IFNULL(sum(nUFormF),0) AS `nUFormF`,IFNULL(sum(nS56CEI),0) AS `nS56CEI`,IFNULL(sum(nS56CEII),0) AS `nS56CEII` from tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'and nofficeid=" + Program.nOfficeID + "", "TIS");

            if (dt.Rows.Count > 0)
            {
                // nTotInterState covers all eight sale columns and equals nTotExpImpH plus
                // nTotFormIAndTransit. For example, outside 100, export 50, H 20 and F 30 give
                // nTotExpImpH 200. Adding I 10, S56CEI 5 and S56CEII 5 gives nTotFormIAndTransit
                // 20 and nTotInterState 220.
                nTotInterState = ClsCommon.val(dt.Rows[0]["nS56CEI"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nS56CEII"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nUFormI"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nOutside"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nExport"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nImport"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nUFormH"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nUFormF"].ToString() ?? "");
                objWs.Cells[16, 2] = dt.Rows[0]["nExport"].ToString();
                objWs.Cells[17, 2] = dt.Rows[0]["nImport"].ToString();
                objWs.Cells[18, 2] = dt.Rows[0]["nUFormH"].ToString();
                objWs.Cells[21, 2] = ClsCommon.val(dt.Rows[0]["nUFormF"].ToString() ?? "");
                objWs.Cells[26, 2] = ClsCommon.val(dt.Rows[0]["nUFormI"].ToString() ?? "");
                objWs.Cells[25, 2] = ClsCommon.val(dt.Rows[0]["nS56CEI"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nS56CEII"].ToString() ?? "");
                nTotExpImpH = ClsCommon.val(dt.Rows[0]["nOutside"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nExport"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nImport"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nUFormH"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nUFormF"].ToString() ?? "");
                nTotFormIAndTransit = ClsCommon.val(dt.Rows[0]["nUFormI"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nS56CEI"].ToString() ?? "") + ClsCommon.val(dt.Rows[0]["nS56CEII"].ToString() ?? "");
                objWs.Cells[27, 2] = Convert.ToString(nTotFormIAndTransit);
            }

            var nTotSaleReturn = 0.0;
            // Only the VAT and non-VAT inter-state grids count. nTotSaleReturn feeds row 20 and also the
            // totals in rows 22 and 28.
            dt = Con.Execute("select IFNULL(SUM(nSaleReturn),0) as `nSaleReturn` from tbltaxinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nofficeid = '" + Program.nOfficeID + "' and cTableID In ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') ", "TTIS");

            if (dt.Rows.Count > 0)
            {
                nTotSaleReturn = ClsCommon.val(dt.Rows[0]["nSaleReturn"].ToString() ?? "");
                // The raw database text is written to row 20, while the parsed value is kept in
                // nTotSaleReturn for the totals below.
                objWs.Cells[20, 2] = dt.Rows[0]["nSaleReturn"].ToString();
            }


            var nTotSal = 0.0;

            dt = Con.Execute("select sum(nPurExe)nPurExe,sum(nPurExeN)nPurExeN,sum(nPurPri)nPurPri,sum(nPurPriN)nPurPriN,sum(nPurOth)nPurOth,sum(nPurOthN)nPurOthN,sum(nSalUnD)nSalUnD,sum(nSalCon)nSalCon,sum(nSalExe)nSalExe,sum(nSalExeN)nSalExeN,sum(nSalPriN)nSalPriN,sum(nSalGoodsN)nSalGoodsN,sum(nInterStateN)nInterStateN,sum(nSalOth)nSalOth,sum(nSalOthN)nSalOthN from tbldetailspurreg where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID = '" + Program.nOfficeID + "' ", "TDPR");

            if (dt.Rows.Count > 0)
            {
                // nTotSal combines the principal sale figure from ObPurchSale, the four
                // SalesAgTaxInc totals (registered or unregistered, VAT or non-VAT) and seven sale
                // columns from tbldetailspurreg. Purchase columns fetched by the same query do not
                // enter it.
                nTotSal = Convert.ToDouble(ClsCommon.val(ObPurchSale.SalePrincipalNAC().ToString())) + Convert.ToDouble(objClsPurchaseSale.SalesAgTaxIncRegVAT("and nOfficeID = " + Program.nOfficeID)) +
                Convert.ToDouble(objClsPurchaseSale.SalesAgTaxIncRegNonVAT("and nOfficeID = " + Program.nOfficeID)) +
                Convert.ToDouble(objClsPurchaseSale.SalesAgTaxIncUnRegVAT("and nOfficeID = " + Program.nOfficeID)) +
                Convert.ToDouble(objClsPurchaseSale.SalesAgTaxIncUnRegNonVAT("and nOfficeID = " + Program.nOfficeID)) +
                Convert.ToDouble(ClsCommon.val(dt.Rows[0]["nSalCon"].ToString())) +
                ClsCommon.val(dt.Rows[0]["nSalPriN"].ToString()) + ClsCommon.val(dt.Rows[0]["nSalGoodsN"].ToString()) + ClsCommon.val(dt.Rows[0]["nSalOth"].ToString()) +
                ClsCommon.val(dt.Rows[0]["nSalOthN"].ToString()) + ClsCommon.val(dt.Rows[0]["nSalExe"].ToString()) + ClsCommon.val(dt.Rows[0]["nSalExeN"].ToString());
                objWs.Cells[19, 2] = Convert.ToString(nTotSal);
            }

            // nTotalRev is TotalInterCompTax plus the three totals built above. Because
            // nTotInterState equals nTotExpImpH plus nTotFormIAndTransit, the subtractions for row
            // 28 cancel everything except the TotalInterCompTax result.
            var nTotalRev = Convert.ToDouble(TotalInterCompTax(Program.nPeriod, " and nOfficeID = " + Program.nOfficeID)) + nTotInterState + nTotSaleReturn + nTotSal;
            objWs.Cells[24, 2] = "0.00";

            // x is reused here to hold the summed nGEXUPAC across all matching rows. Row 15 uses
            // only the first row's value instead.
            x = Con.ExecuteResult("select sum(nGEXUPAC) from tblinterstatesales where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'and nofficeid=" + Program.nOfficeID + "");

            // Row 22 adds the export/import/H/F/outside total, sale returns, nTotSal and the
            // nGEXUPAC sum. Each value is formatted to text and parsed back before adding.
            objWs.Cells[22, 2] = ClsCommon.val(Convert.ToString(nTotExpImpH)) + ClsCommon.val(Convert.ToString(nTotSaleReturn)) + ClsCommon.val(Convert.ToString(nTotSal)) + ClsCommon.val(x ?? "");
            // Row 23 is row 14 minus row 22, read back through Value2 from the cells already
            // written. Moving this line above the writes to rows 14 or 22 would subtract stale or
            // empty cells.
            objWs.Cells[23, 2] = (ClsCommon.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)objWs.Cells[14, 2]).Value2)) - ClsCommon.val(Convert.ToString(((Microsoft.Office.Interop.Excel.Range)objWs.Cells[22, 2]).Value2)));
            // Following the cancellation above, 5000 of taxable inter-state sales net of included
            // tax yields 5000 here whatever the other totals are.
            objWs.Cells[28, 2] = Convert.ToString(nTotalRev - nTotSal - nTotExpImpH - nTotSaleReturn - nTotFormIAndTransit);

            //Input Tax Credit Adjustment
            dt = Con.Execute("select IFNULL(sum(nCrdAdj),0) AS `nCrdAdj` from tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "'and nOfficeID = " + Program.nOfficeID + "", "TTPC");

            if (dt.Rows.Count > 0)
            {
                // Row 29 shows the credit adjustment as returned by the database. The same sum is
                // fetched again below as a number for row 30.
                objWs.Cells[29, 2] = dt.Rows[0]["nCrdAdj"].ToString();
            }


            var nTotPay = 0.0;

            dt = Con.Execute("Select   sum(nTax)nTax From tbltaxinterstatesales  Where   nCodeNo = '" + Program.nCodeNo + "'and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID ='" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' and cTableID In('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') ", "Interval");

            if (dt.Rows.Count > 0)
            {
                // cTableID limits the sum to the VAT and non-VAT inter-state sale grids.
                // DBNull.ToString yields an empty string when SUM has no rows to add.
                nTotPay = nTotPay + ClsCommon.val(dt.Rows[0]["nTax"].ToString() ?? "");
            }


            var nCrdAdj = 0.0;


            dt = Con.Execute("select IFNULL(sum(nCrdAdj),0) as `nCrdAdj` from tbltaxpaycredit where nCodeNo=" + Program.nCodeNo + " and nReturnID =" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " and nFinYear ='" + Program.cFinYear + "' and nOfficeID = '" + Program.nOfficeID + "' ", "TTPC");

            if (dt.Rows.Count > 0)
            {
                nCrdAdj = ClsCommon.val(dt.Rows[0]["nCrdAdj"].ToString() ?? "");
            }

            // Row 30 is tax payable less credit adjustment. For example, nTax 500 and nCrdAdj 120
            // give 380, and a larger credit makes the row negative.
            objWs.Cells[30, 2] = Convert.ToString(nTotPay - nCrdAdj);
            // The method returns false whenever it completes. Exceptions from queries, conversions
            // or Excel calls propagate to the caller.
            return false;
        }

        /// <summary>
        /// Total of inter state taxable sales less included tax
        /// </summary>
        /// <returns>Total amount</returns>
        public double TotalInterCompTax(short nPrd, string WhereString)
        {
            // Uses its own DbConnection rather than the form's Con, so it can be called apart from
            // the sheet-filling methods.
            DbConnection objCon = new DbConnection();
            DataTable dt = new DataTable();
            double nTotal = 0;

            // WhereString is appended verbatim, so it must begin with " and". The tax part applies
            // only when nWTIncluded is 1 and is computed as net sale × rate / (100 + rate). For
            // example, 10500 at rate 5 gives 500. The +0.001 before round tips borderline values,
            // so 12.4995 rounds to 13 here instead of 12.
            dt = objCon.Execute("Select nSaleAmt-nsaleReturn as `nSaleAmount`, round(0.001+if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),0)) as `TaxAmount`  From tbltaxinterstatesales   Where   nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and  nPeriod = '" + Program.nPeriod + "' and  nReturnID ='" + Program.nReturnID + "' " + WhereString + " and cTableId IN ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') order by nRecID ", "DATA");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each row adds its net sale minus the included tax, so the row above contributes
                // 10000. No matching rows gives 0.
                nTotal += ClsCommon.val(dt.Rows[i]["nSaleAmount"].ToString()) - ClsCommon.val(dt.Rows[i]["TaxAmount"].ToString());
            }

            return nTotal;
        }

        /// <summary>
        /// Total of inter state taxable sales less included tax for the current office
        /// </summary>
        /// <returns>Total amount</returns>
        public double TotalInterCompTax(short nPrd)
        {
            DbConnection objCon = new DbConnection();
            DataTable dt = new DataTable();
            double nTotal = 0;

            // Same computation as the overload above, but the office filter is fixed to
            // Program.nOfficeID and round has no +0.001 offset. A tax part of 12.4995 therefore
            // becomes 12 here.
            dt = objCon.Execute("Select nSaleAmt-nsaleReturn as `nSaleAmount`, round(if(nWTIncluded=1,((nSaleAmt-nsaleReturn)*nRate/(100+nRate)),0)) as `TaxAmount`  From tbltaxinterstatesales   Where   nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and  nPeriod = '" + Program.nPeriod + "' and  nReturnID ='" + Program.nReturnID + "' and nOfficeID = " + Program.nOfficeID + " and cTableId IN ('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') order by nRecID ", "DATA");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                nTotal += ClsCommon.val(dt.Rows[i]["nSaleAmount"].ToString()) - ClsCommon.val(dt.Rows[i]["TaxAmount"].ToString());
            }

            return nTotal;
        }


        /// <summary>
        /// CST TAX PAID
        /// </summary>
        /// <returns>True/False</returns>
        private bool FormCSTTaxPaid()
        {
            DataTable dt = new DataTable();

            Microsoft.Office.Interop.Excel.Worksheet objWs = new Microsoft.Office.Interop.Excel.Worksheet();
            // Payments go on the second worksheet of the same workbook that FORMCSTMAINFORM fills.
            objWs = (Microsoft.Office.Interop.Excel.Worksheet)Owb.Worksheets[2];

            // Only rows whose cType is 'CST' are read. Each returned payment becomes one worksheet
            // row, in the order the database returns them.
            dt = Con.Execute("Select cChallan,cBank, cBranch , cDatePay , nCSTVATAmt,nIntAmount,cDistrict,cBankCode from tblvatcstpay Where nCodeno =" + Program.nCodeNo + " and nfinYear ='" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnId = " + Program.nReturnID + " and cType ='CST'", "tblvatcstpay");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Worksheet rows start at 2, so payment i lands on row i + 2. FillStaticDetailNew
                // writes that row's fixed details before the payment columns 6–11 are set.
                FillStaticDetailNew(objWs, i + 2);
                objWs.Cells[i + 2, 8] = dt.Rows[i]["cBankCode"].ToString();
                objWs.Cells[i + 2, 9] = dt.Rows[i]["cBranch"];
                objWs.Cells[i + 2, 11] = dt.Rows[i]["cDatePay"];
                objWs.Cells[i + 2, 6] = dt.Rows[i]["cChallan"];
                // Column 7 is the CST amount plus interest, so 1000 and 25 give 1025.
                objWs.Cells[i + 2, 7] = ClsCommon.val(dt.Rows[i]["nCSTVATAmt"].ToString()) + ClsCommon.val(dt.Rows[i]["nIntAmount"].ToString());
                objWs.Cells[i + 2, 10] = dt.Rows[i]["cDistrict"];

            }

            return false;
        }
    }
}
