/*
 * Builds one client's return as a filled Excel workbook. It copies the ReturnForm24.xls template
 * to the target path, opens a hidden Excel instance on the template and fills fifteen worksheets
 * from database queries. It then saves the result over the copied file. NEWFORM24 is the only
 * public entry point and must run first, because it loads the client TIN into vClientTINNo and
 * opens Owb, which every private filler then writes to. Each filler picks one worksheet by index
 * and filters its queries by the global client code, financial year, period, return ID and office
 * ID; it writes either fixed cells or one row per record from row 2, starting each row with
 * FillStaticDetail's identification columns. Query results are merged into the shared DataSet DS
 * under distinct table names, and a few helpers sum row-level data in code for the summary sheets.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xceed.SmartUI;
using System.IO;
using Excel = Microsoft.Office.Interop.Excel;

namespace CYLAVIK
{
    class ClseFile24
    {
        /// <summary>
        /// Excel instance started by NEWFORM24 after the template copy succeeds, and quit and set
        /// back to null at the end of that call.
        /// </summary>
        private Excel.Application oXl;
        /// <summary>
        /// Workbook built from the template. Every filler reads its worksheet from here by 1-based
        /// index, so Owb must be open before any filler runs; outside NEWFORM24 it is null.
        /// </summary>
        private Excel.Workbook Owb;
        /// <summary>
        /// Client TIN loaded by NEWFORM24 from tblClientmaster. FORMCSTMAINFORM writes it to B2 and
        /// FillStaticDetail writes it to column 1 of every detail row. It stays empty on a new
        /// instance when no client row matches.
        /// </summary>
        private string vClientTINNo = "";
        /// <summary>
        /// Database helper used by every query. Execute returns a DataTable whose second argument
        /// is the name later used to find it in DS. ExecuteResult returns a single value as a
        /// string, which many calls pass through ?? "" so that a null result reaches ClsCommon.val
        /// as an empty string.
        /// </summary>
        DbConnection Con = new DbConnection();
        /// <summary>
        /// Used only by NEWFORM24 for the client-master lookup; several fillers declare a local DT
        /// that hides this field.
        /// </summary>
        DataTable DT = new DataTable();
        /// <summary>
        /// Shared result store for all fillers. Each filler merges its query under its own table
        /// name and reads it back by that name, so a new query needs a name no other method uses,
        /// or its rows go into the existing table of that name. The store is never cleared between
        /// calls.
        /// </summary>
        DataSet DS = new DataSet();
        ClsPurchaseSale ObPurchSale = new ClsPurchaseSale();
        /// <summary>
        /// Supplies the purchase and sale turnovers, the RITC total and the earned-ITC figure for
        /// worksheet 1. Each of those calls is passed an extra SQL fragment that limits it to the
        /// selected office.
        /// </summary>
        ClsCompTax ObCompTax = new ClsCompTax();
        /// <summary>
        /// Its AdjustValue feeds both B23 and the B25 formula on worksheet 1.
        /// </summary>
        ClsConFormXXIV New24 = new ClsConFormXXIV();
        /// <summary>
        /// Creates the return file at vFileName from ReturnForm24.xls in vExlTemplatePath. The
        /// template name is appended directly, so the folder path must end with a separator.
        /// Returns true only when copying the template fails, after showing the error. Returns
        /// false after a successful build, and also when vFileName is empty, in which case nothing
        /// is done.
        /// </summary>
        public bool NEWFORM24(string vFileName, string vExlTemplatePath)
        {
            // An empty target name skips the lookup, the copy and Excel entirely, and falls
            // through to return false.
            if (vFileName != "")
            {
                // Reads the client record for the globally selected client code; only the cTINNO
                // column is used from it.
                DT = Con.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + " from tblClientmaster where nCodeNo=" + Forms.Program.nCodeNo, "CLIST");
                // With no matching row, vClientTINNo keeps its previous value, so every TIN cell
                // written later holds that value, which is empty on a fresh instance.
                if (DT.Rows.Count != 0)
                {
                    vClientTINNo = DT.Rows[0]["cTINNO"].ToString();
                }
                try
                {
                    // The copy overwrites any existing file at vFileName. A locked target or a
                    // missing template throws, and the catch shows the message instead of
                    // building.
                    System.IO.File.Copy(vExlTemplatePath + "ReturnForm24.xls", vFileName, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Returning here, before Excel is started, means no hidden Excel process or
                    // open workbook is left behind on this path.
                    return true;
                }

                oXl = new Excel.ApplicationClass();
                // Workbooks.Add opens a new workbook based on the template rather than the file
                // just copied. The copy at vFileName only reserves the path until SaveCopyAs below
                // writes the filled workbook over it.
                Owb = oXl.Workbooks.Add(vExlTemplatePath + "ReturnForm24.xls");
                // Hidden so that the user sees no window while the fillers write thousands of
                // cells.
                oXl.Visible = false;

                // Each filler writes a different worksheet, indices 1 to 15. None reads a cell
                // that another filler writes, so they depend only on vClientTINNo and Owb being
                // set above and on the shared DS.
                FORMCSTMAINFORM();
                VATNONVAT();
                BankDetail();
                TaxDetail();
                TaxDetailPurchase();
                Form24AnnexureA();
                Form24AnnexureA1();
                Form24AnnexureA2();
                Form24AnnexureB();
                Form24AnnexureB1();
                Form24AnnexC();
                CommAgent();
                Form24_AnneuxreD();
                Form24_AnneuxreE();
                Form24_AnneuxreF();
                // Writes the filled book over the copied template. Doubled backslashes in the path
                // are collapsed to single ones first, keeping a leading network-share prefix.
                Owb.SaveCopyAs(ClsCommon.SaveCopyPath(vFileName));
                // SaveChanges is false because the filled data is already in the saved copy.
                // Closing therefore neither saves the workbook again nor asks the user.
                Owb.Close(false, vFileName, Type.Missing);
                Owb = null;
                // Any remaining workbooks are closed before Quit so that the hidden Excel process
                // can exit. The fields are nulled so that no reference outlives this call.
                oXl.Workbooks.Close();
                oXl.Quit();
                oXl = null;
            }
            return false;
        }

        /// <summary>
        /// Fills worksheet 1, a single-record summary written down column B (2) from row 2 to row
        /// 25. Figures come from tbltaxpaycredit and tblitcearned for the selected client, return,
        /// period, year and office, plus totals from ObCompTax and New24.AdjustValue.
        /// </summary>
        private void FORMCSTMAINFORM()
        {
            double vAmt1 = 0;
            double vAmt2 = 0;
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[1]);
            oSheet.Cells[2, 2] = vClientTINNo;
            oSheet.Cells[3, 2] = Forms.Program.cFinYear + "-" + (Convert.ToDouble(Forms.Program.cFinYear) + 1);

            // B4 to B6 encode nPeriod. For 1 to 12, B4 is 2 and B5 is nPeriod+3 up to 9 (1 gives
            // 4, 9 gives 12) or nPeriod-9 from 10 (10 gives 1, 12 gives 3). For 13 to 16, B4 is 3
            // and B6 is nPeriod-12 (13 gives 1, 16 gives 4). For 17, B4 is 1. Any other period
            // leaves B4 to B6 as the template has them.
            if (Forms.Program.nPeriod >= 1 && Forms.Program.nPeriod <= 12)
            {
                oSheet.Cells[4, 2] = 2;
                if (Forms.Program.nPeriod >= 1 && Forms.Program.nPeriod <= 9)
                    oSheet.Cells[5, 2] = Forms.Program.nPeriod + 3;
                if (Forms.Program.nPeriod > 9)
                    oSheet.Cells[5, 2] = Forms.Program.nPeriod - 9;
                oSheet.Cells[6, 2] = 0;
            }
            else if (Forms.Program.nPeriod >= 13 && Forms.Program.nPeriod <= 16)
            {
                oSheet.Cells[4, 2] = 3;
                oSheet.Cells[5, 2] = 0;
                oSheet.Cells[6, 2] = Forms.Program.nPeriod - 12;
            }
            else if (Forms.Program.nPeriod == 17)
            {
                oSheet.Cells[4, 2] = 1;
                oSheet.Cells[5, 2] = 0;
                oSheet.Cells[6, 2] = 0;
            }
            // B7 and B12 run the identical nPayInsSch sum, so both cells show the same figure.
            oSheet.Cells[7, 2] = ClsCommon.val(Con.ExecuteResult("Select sum(nPayInsSch)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' " +
                " and nOfficeID = " + Forms.Program.nOfficeID + "") ?? "");
            // Unlike the other cells, B8 receives the query's result string directly instead of a
            // value from ClsCommon.val. IFNULL makes the query return 0 when no row matches.
            oSheet.Cells[8, 2] = Con.ExecuteResult("Select  IFNULL(sum(nPayTaxSourse),0) From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'" +
                " and nOfficeID = " + Forms.Program.nOfficeID + ""); ;

            oSheet.Cells[10, 2] = ClsCommon.val(Convert.ToString(ObCompTax.TotalTaxTurnPurchase(Forms.Program.nPeriod, "and nOfficeID = " + Forms.Program.nOfficeID)));
            // C# evaluates TotalTaxTurnSaleWithIn before reading ObCompTax.tot, so tot is read
            // only after that call has run, and its value at that moment is what gets subtracted.
            vAmt1 = ClsCommon.val(Convert.ToString(ObCompTax.TotalTaxTurnSaleWithIn(Forms.Program.nPeriod, "and nOfficeID = " + Forms.Program.nOfficeID))) - ObCompTax.tot;
            oSheet.Cells[11, 2] = vAmt1;
            oSheet.Cells[12, 2] = ClsCommon.val(Con.ExecuteResult("Select sum(nPayInsSch)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'" +
                " and nOfficeID = " + Forms.Program.nOfficeID + ""));
            oSheet.Cells[13, 2] = ClsCommon.val(Con.ExecuteResult("Select sum(nPayTaxSourse)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'" +
                " and nOfficeID = " + Forms.Program.nOfficeID + ""));
            // B15 is the sum of nCrdPre. The same sum is fetched again as vAmt3 for the B25
            // formula.
            oSheet.Cells[15, 2] = ClsCommon.val(Con.ExecuteResult("Select sum(nCrdPre)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID + ""));
            // AMT1 to AMT4 combine earned-ITC columns. AMT1 is sold plus manufactured claims and
            // AMT3 is commission plus dealer claims. As an aggregate without GROUP BY, the query
            // returns one row even when nothing matches, with NULL sums in that case.
            DS.Merge(Con.Execute("Select sum(nITCSoldClaim+nITCManuClaim) as `AMT1` ,sum(nITCCommFormIVClm) as `AMT2` ,sum(nITCCommClaim+nITCDealerClaim) as `AMT3`,Sum(nInstallCSClaim) as `AMT4` From tblitcearned where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID + " ", "tblitcearned"));

            // B17 to B20 are written only when the merged table has rows; otherwise they keep
            // whatever the template holds.
            if (DS.Tables["tblitcearned"].Rows.Count > 0)
            {
                oSheet.Cells[17, 2] = ClsCommon.val(DS.Tables["tblitcearned"].Rows[0]["AMT1"].ToString());
                oSheet.Cells[18, 2] = ClsCommon.val(DS.Tables["tblitcearned"].Rows[0]["AMT2"].ToString());
                vAmt1 = ClsCommon.val(DS.Tables["tblitcearned"].Rows[0]["AMT1"].ToString()) + ClsCommon.val(DS.Tables["tblitcearned"].Rows[0]["AMT2"].ToString());
                oSheet.Cells[19, 2] = ClsCommon.val(DS.Tables["tblitcearned"].Rows[0]["AMT3"].ToString());
                oSheet.Cells[20, 2] = ClsCommon.val(DS.Tables["tblitcearned"].Rows[0]["AMT4"].ToString());
                vAmt2 = Convert.ToDouble(vAmt1) + ClsCommon.val(DS.Tables["tblitcearned"].Rows[0]["AMT3"].ToString()) + ClsCommon.val(DS.Tables["tblitcearned"].Rows[0]["AMT4"].ToString());
            }

            // B21 adds ObCompTax.TotalRITC for the period to the stored nAnyRITCClaim of the
            // matching tblitcearned row.
            oSheet.Cells[21, 2] = (ObCompTax.TotalRITC(Forms.Program.nPeriod) + ClsCommon.val(Con.ExecuteResult("Select nAnyRITCClaim From tblitcearned Where nCodeno =" + Forms.Program.nCodeNo + "  and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod =" + Forms.Program.nPeriod + " and nReturnID = " + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " "))); ;
            oSheet.Cells[23, 2] = New24.AdjustValue("and nOfficeID = " + Forms.Program.nOfficeID);

            // B24 is the sum of nCrdAdj. The same sum is fetched again just below as vAmt4.
            oSheet.Cells[24, 2] = ClsCommon.val(Con.ExecuteResult("Select sum(nCrdAdj)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID + " "));
            string vAmt3 = Con.ExecuteResult("Select sum(nCrdPre)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID + " ");
            string vAmt4 = Con.ExecuteResult("Select sum(nCrdAdj)  From tbltaxpaycredit where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID + " ");
            // B25 is earned ITC + nCrdPre − AdjustValue − nCrdAdj, built from the same inputs as
            // B15, B23 and B24. For example, ITCEarned 1000, nCrdPre 200, AdjustValue 50 and
            // nCrdAdj 30 give 1120. AdjustValue is queried again here rather than read back from
            // B23.
            oSheet.Cells[25, 2] = ObCompTax.ITCEarned(Forms.Program.nPeriod, "and nOfficeID = " + Forms.Program.nOfficeID) + ClsCommon.val(vAmt3 ?? "") - New24.AdjustValue("and nOfficeID = " + Forms.Program.nOfficeID) - ClsCommon.val(vAmt4 ?? "");
        }
        /// <summary>
        /// Fills worksheet 2 with one value in column J (10) for each row from 2 to 42. Purchase
        /// lines take rows 2 to 22 and sale lines rows 23 to 42, where j shifts the fixed sale
        /// offsets down by 2. Several rows are totals of other rows read back from the sheet
        /// through Value2, so their source rows must be written first.
        /// </summary>
        private void VATNONVAT()
        {
            // j is the row offset for the sales block; changing it moves every sale row, including
            // the totals read back from the sheet, together.
            short i = 0, j = 2;
            string vAmt1 = "";
            string vAmt2 = "";
            string vAmt3 = "";
            string vAmt4 = "";
            string vAmt5 = "";
            string vAmt6 = "";
            string vAmt7 = "";

            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[2]);
            // Writes identification columns 1 to 5 into all 41 rows, 2 to 42, before any figure.
            // Every row therefore carries them even when its own value turns out empty or zero.
            for (i = 0; i <= 40; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
            }

            // The taxable value strips included tax at the combined rate. With nWTIncluded 1, nAmt
            // 1050, cRate 4 and cAddRate 1, the tax is round(1050*5/105) = 50 and the row counts
            // 1000; with nWTIncluded 0 the full nAmt counts. J2 and J3 split other-than-capital
            // goods by registered and unregistered table, and J18 and J19 do the same for capital
            // goods.
            oSheet.Cells[2, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nAmt-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where cType='Other Than Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='PURREGVATGOODS' ") ?? "");
            oSheet.Cells[3, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nAmt-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where cType='Other Than Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='PURUNREGVATGOODS' ") ?? "");

            // One aggregate row of purchase and sale sums from tbldetailspurreg. IFNULL turns each
            // sum into 0 when nothing matches, so the row exists with zeros for an empty period.
            DS.Merge(Con.Execute("Select IFNULL(sum(nPurExe),0) as `nPurExe`,IFNULL(sum(nPurOth),0) as `nPurOth`,IFNULL(sum(nPurExeN),0) as `nPurExeN`,IFNULL(sum(nPurOthN),0) as `nPurOthN`,IFNULL(sum(nSalOth),0) as `nSalOth`,IFNULL(sum(nSalGoodsN),0) as `nSalGoodsN`,IFNULL(sum(nRPurExe+nRPurOth),0) as `Sum1`,IFNULL(sum(nSalExeN),0) as `nSalExeN`,IFNULL(sum(nSalExe),0) as `nSalExe`,IFNULL(sum(nSalOthN),0) as `nSalOthN` From tbldetailspurreg " +
                " where nCodeNo =" + Forms.Program.nCodeNo + "" +
                " and nReturnID =" + Forms.Program.nReturnID + "" +
                " and nPeriod =" + Forms.Program.nPeriod + "" +
                " and nFinYear ='" + Forms.Program.cFinYear + "' " +
                " and nOfficeID = " + Forms.Program.nOfficeID + " ", "TblVATNVAT"));
            if (DS.Tables["TblVATNVAT"].Rows.Count > 0)
            {
                // Purchase exempt goes to J4 and its N counterpart to J15.
                oSheet.Cells[4, 10] = ClsCommon.val(DS.Tables["TblVATNVAT"].Rows[0]["nPurExe"].ToString());
                // nPurOth, nPurOthN, nSalOth and nSalOthN are kept as strings, to be added below
                // to figures from other tables in J12, J20, J32 and J42.
                vAmt2 = ClsCommon.val(DS.Tables["TblVATNVAT"].Rows[0]["nPurOth"].ToString()).ToString();
                vAmt6 = ClsCommon.val(DS.Tables["TblVATNVAT"].Rows[0]["nPurOthN"].ToString()).ToString();
                oSheet.Cells[15, 10] = ClsCommon.val(DS.Tables["TblVATNVAT"].Rows[0]["nPurExeN"].ToString());
                // nSalExe, nSalExeN and nSalGoodsN go straight to J25, J34 and J35.
                oSheet.Cells[23 + j, 10] = ClsCommon.val(DS.Tables["TblVATNVAT"].Rows[0]["nSalExe"].ToString());
                oSheet.Cells[32 + j, 10] = ClsCommon.val(DS.Tables["TblVATNVAT"].Rows[0]["nSalExeN"].ToString());
                oSheet.Cells[33 + j, 10] = ClsCommon.val(DS.Tables["TblVATNVAT"].Rows[0]["nSalGoodsN"].ToString());
                vAmt1 = ClsCommon.val(DS.Tables["TblVATNVAT"].Rows[0]["nSalOth"].ToString()).ToString();
                vAmt4 = ClsCommon.val(DS.Tables["TblVATNVAT"].Rows[0]["nSalOthN"].ToString()).ToString();
            }
            // Interstate purchase sums. nPurNEXUP and nPurNEXUPN fill J5 and J16, and the VAT and
            // NVAT sums are kept for J12 and J20.
            DS.Merge(Con.Execute("Select  IFNULL(SUM(nPurNEXUP),0) as `nPurNEXUP`, IFNULL(SUM(nPurNEXUPN),0) as `nPurNEXUPN`,IFNULL(SUM(nOther),0) VAT,IFNULL(SUM(nOtherN),0) NVAT From tblpurinterstate where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID + " ", "TblVATNVAT1"));
            if (DS.Tables["TblVATNVAT1"].Rows.Count > 0)
            {
                oSheet.Cells[5, 10] = ClsCommon.val(DS.Tables["TblVATNVAT1"].Rows[0]["nPurNEXUP"].ToString());
                oSheet.Cells[16, 10] = ClsCommon.val(DS.Tables["TblVATNVAT1"].Rows[0]["nPurNEXUPN"].ToString());
                vAmt3 = ClsCommon.val(DS.Tables["TblVATNVAT1"].Rows[0]["VAT"].ToString()).ToString();
                vAmt5 = ClsCommon.val(DS.Tables["TblVATNVAT1"].Rows[0]["NVAT"].ToString()).ToString();
            }
            // J12 is interstate nOther plus nPurOth, and J20 is interstate nOtherN plus nPurOthN.
            // Either string is still empty here when its table had no rows.
            oSheet.Cells[12, 10] = ClsCommon.val(vAmt3) + ClsCommon.val(vAmt2);
            oSheet.Cells[20, 10] = ClsCommon.val(vAmt5) + ClsCommon.val(vAmt6);

            // Principal-account rows (PURPRINCIPALAC) deduct their stored nTax + nATax when tax is
            // included, instead of recomputing it from the commodity rates. J7 and J8 are
            // registered and unregistered UP Principal VAT, and J9 is Ex.UP Principal VAT.
            oSheet.Cells[7, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nAmt-(if(PUR.nWTIncluded=1,(nTax+nATax),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where cUsed='Registered Dealer' and cGType='VAT' and cTraType='UP Principal' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='PURPRINCIPALAC' ") ?? "");
            oSheet.Cells[8, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nAmt-(if(PUR.nWTIncluded=1,(nTax+nATax),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where cUsed='UnRegistered Dealer' and cGType='VAT' and cTraType='UP Principal' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='PURPRINCIPALAC' ") ?? "");
            oSheet.Cells[9, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nAmt-(if(PUR.nWTIncluded=1,(nTax+nATax),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where cGType='VAT' and cTraType='Ex.UP Principal' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='PURPRINCIPALAC' ") ?? "");
            // J6 is J7 + J8 + J9, read back from the sheet, so it must follow those three writes.
            // For example, 100, 200 and 0 give 300.
            oSheet.Cells[6, 10] = ClsCommon.val(Convert.ToString(((Excel.Range)oSheet.Cells[7, 10]).Value2)) + ClsCommon.val(Convert.ToString(((Excel.Range)oSheet.Cells[8, 10]).Value2)) + ClsCommon.val(Convert.ToString(((Excel.Range)oSheet.Cells[9, 10]).Value2));
            // J10 and J11 are the non-VAT counterparts for UP Principal and Ex.UP Principal, with
            // no dealer-type filter.
            oSheet.Cells[10, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nAmt-(if(PUR.nWTIncluded=1,(nTax+nATax),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where cGType='Non VAT' and cTraType='UP Principal' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='PURPRINCIPALAC' ") ?? "");
            oSheet.Cells[11, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nAmt-(if(PUR.nWTIncluded=1,(nTax+nATax),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where cGType='Non VAT' and cTraType='Ex.UP Principal' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='PURPRINCIPALAC' ") ?? "");
            // J13 and J14 are registered and unregistered non-VAT goods, net of included tax as in
            // J2.
            oSheet.Cells[13, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nAmt-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='PURREGNVATGOODS' ") ?? "");
            oSheet.Cells[14, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nAmt-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='PURUNREGNVATGOODS' ") ?? "");

            // J17 is J10 + J11, read back from the sheet after both are written.
            oSheet.Cells[17, 10] = ClsCommon.val(Convert.ToString(((Excel.Range)oSheet.Cells[10, 10]).Value2)) + ClsCommon.val(Convert.ToString(((Excel.Range)oSheet.Cells[11, 10]).Value2));

            oSheet.Cells[18, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nAmt-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where cType='Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='PURREGVATGOODS' ") ?? "");
            oSheet.Cells[19, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nAmt-(if(PUR.nWTIncluded=1,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount` From tblpurunregister as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where cType='Capital Goods' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='PURUNREGVATGOODS' ") ?? "");

            // Interstate purchases against forms C, H and I. When nWtincluded is 0, tax is
            // rate/(100+rate) of the amount; otherwise it is rate/100. For example, 100 at 5 %
            // with the flag set gives round(100 + 5) = 105.
            oSheet.Cells[21, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100))) as 'TaxABleAMt' From tblIntPur IPur Where IPur.nCodeNo=" + Forms.Program.nCodeNo + " and IPur.nFinYear=" + Forms.Program.cFinYear + " and IPur.nPeriod=" + Forms.Program.nPeriod + " and IPur.nReturnID=" + Forms.Program.nReturnID + " and IPur.cFormType in ('Form C','Form H','Form I') and nOfficeID = " + Forms.Program.nOfficeID) ?? "");
            // J22 is the same gross sum as J21, restricted to Form F.
            oSheet.Cells[22, 10] = ClsCommon.val(Con.ExecuteResult("Select sum(round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100))) as 'TaxABleAMt' From tblIntPur IPur Where IPur.nCodeNo=" + Forms.Program.nCodeNo + " and IPur.nFinYear=" + Forms.Program.cFinYear + " and IPur.nPeriod=" + Forms.Program.nPeriod + " and IPur.nReturnID=" + Forms.Program.nReturnID + " and IPur.cFormType='Form F' and nOfficeID = " + Forms.Program.nOfficeID) ?? "");

            // J23 and J24 are registered and unregistered VAT goods sales, net of included tax at
            // the combined rate, as in the purchase queries.
            oSheet.Cells[(21 + j), 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nNetSale-(if(PUR.nWTIncluded=1,round(nNetSale*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount`  From tbltaxinterstatesales as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where cTraType='Registered' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='SaleVatGoods'") ?? "");
            oSheet.Cells[(22 + j), 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nNetSale-(if(PUR.nWTIncluded=1,round(nNetSale*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount`  From tbltaxinterstatesales as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where cTraType='UnRegistered' and PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='SaleVatGoods'") ?? "");
            // J26 and J27 come from the row-by-row helpers for sales with and without the
            // declaration form.
            oSheet.Cells[(24 + j), 10] = ClsCommon.val(InterStateSaleAgWithFormC().ToString());
            oSheet.Cells[(25 + j), 10] = ClsCommon.val(InterStateSaleAgWithoutFormC().ToString());
            // J28 adds nExport and nUFormH, and J29 and J30 take nImport and nOutside from the
            // same table.
            oSheet.Cells[(26 + j), 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nExport + nUFormH) From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID + " ") ?? "");
            oSheet.Cells[(27 + j), 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nImport) From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID + " ") ?? "");
            oSheet.Cells[(28 + j), 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nOutside) From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "' and nOfficeID = " + Forms.Program.nOfficeID + " ") ?? "");
            // J31 is the consignment total, which the helper combines from two tables.
            oSheet.Cells[(29 + j), 10] = ClsCommon.val(ConsignmentSale().ToString());
            
            // nUFormI is kept as a string so that it can be added to nSalOth for J32. A null
            // result is turned into an empty string by ?? below.
            vAmt7 = Con.ExecuteResult("Select sum(nUFormI) From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'  and nOfficeID = " + Forms.Program.nOfficeID + " ");

            oSheet.Cells[(30 + j), 10] = ClsCommon.val(vAmt1 ?? "") + ClsCommon.val(vAmt7 ?? "");

            // J33 is non-VAT goods sales, net of included tax at the combined rate.
            oSheet.Cells[(31 + j), 10] = ClsCommon.val(Con.ExecuteResult("Select sum(nNetSale-(if(PUR.nWTIncluded=1,round(nNetSale*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0))) as `TaxableAmount`  From tbltaxinterstatesales as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId Where  PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod + " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cTableID ='SaleNonVatGoods'") ?? "");

            // J37 to J41 hold principal sales. Only the UP Principal VAT rows are split by dealer
            // type; the other three use the overload without a dealer-type filter.
            oSheet.Cells[(35 + j), 10] = SalePrincipalGACNONVAT("VAT", "UP Principal", "Registered");
            oSheet.Cells[(36 + j), 10] = SalePrincipalGACNONVAT("VAT", "UP Principal", "UnRegistered");
            oSheet.Cells[(37 + j), 10] = SalePrincipalGACNONVAT("VAT", "Ex.UP Principal");
            oSheet.Cells[(38 + j), 10] = SalePrincipalGACNONVAT("Non VAT", "UP Principal");
            oSheet.Cells[(39 + j), 10] = SalePrincipalGACNONVAT("Non VAT", "Ex.UP Principal");

            // J36 is J40 + J41, so it is written after them even though its row sits above them.
            oSheet.Cells[(34 + j), 10] = ClsCommon.val(Convert.ToString(((Excel.Range)oSheet.Cells[(38 + j), 10]).Value2)) + ClsCommon.val(Convert.ToString(((Excel.Range)oSheet.Cells[(39 + j), 10]).Value2));

            // J42 adds the non-VAT interstate goods total from ObPurchSale to nSalOthN.
            oSheet.Cells[(40 + j), 10] = ClsCommon.val(Convert.ToString(ObPurchSale.SaleInterStateGNonVATGoods())) + ClsCommon.val(vAmt4 ?? "");
            oSheet = null;
        }
        /// <summary>
        /// Lists VAT payments on worksheet 5, one row per challan, starting at row 2. The amount
        /// includes interest.
        /// </summary>
        private void BankDetail()
        {
            DataTable DT = new DataTable();
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[5]);

            // The query has no ORDER BY, so payments appear in whatever order the database returns
            // them.
            DT = Con.Execute("Select cChallan,cBank, cBranch , cDatePay , (nCSTVATAmt+nIntAmount) as `nCSTVATAmt` ,cDistrict,cBankCode  from tblvatcstpay" +
                " Where nCodeno =" + Forms.Program.nCodeNo + " and nfinYear ='" + Forms.Program.cFinYear + "' and nPeriod = " + Forms.Program.nPeriod +
                " and nReturnId = " + Forms.Program.nReturnID + " and cType ='VAT' and nOfficeID = " + Forms.Program.nOfficeID, "tblvatcstpay");

            // Payment i goes to sheet row i+2, so row 1 is never written. With no payments the
            // sheet keeps its template contents.
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 7] = DT.Rows[i]["cBranch"];
                oSheet.Cells[(i + 2), 8] = ClsCommon.Txt(DT.Rows[i]["cDistrict"].ToString());
                oSheet.Cells[(i + 2), 9] = DT.Rows[i]["cChallan"];
                oSheet.Cells[(i + 2), 10] = DT.Rows[i]["cDatePay"];
                oSheet.Cells[(i + 2), 11] = ClsCommon.val(DT.Rows[i]["nCSTVATAmt"].ToString());
                oSheet.Cells[(i + 2), 6] = ClsCommon.Txt(DT.Rows[i]["cBankCode"].ToString());
                // Column 12 is "A" when the branch is empty after ClsCommon.Txt and "B" otherwise.
                // The second test is the exact opposite of the first, so every row gets one of the
                // two.
                if (ClsCommon.Txt(DT.Rows[i]["cBranch"].ToString()) == "")
                {
                    oSheet.Cells[(i + 2), 12] = "A";
                }
                else if (ClsCommon.Txt(DT.Rows[i]["cBranch"].ToString()) != "")
                {
                    oSheet.Cells[(i + 2), 12] = "B";
                }
            }
            oSheet = null;
        }        
        /// <summary>
        /// Fills worksheet 3 with VAT sales per commodity in three consecutive blocks: V rows with
        /// the main tax, AT rows with the additional tax for the same commodities, then NV rows for
        /// non-VAT goods. With 3 VAT commodities, V fills rows 2 to 4, AT fills rows 5 to 7 and NV
        /// starts at row 8.
        /// </summary>
        private void TaxDetail()
        {
            DataTable DT = new DataTable();
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[3]);
            double vAmt1 = 0;
            bool vFlag = false;
            int i;

            // Groups tbltaxinterstatesales by commodity, ordered by cRate. The cGoodsType
            // expression maps SaleNonVatGoods to Non VAT and any other table ID to VAT, so
            // together with the WHERE clause this query keeps only SaleVatGoods rows. NTax and
            // ATax split the grouped total by cRate and cAddRate, over 100+cAddRate+cRate when tax
            // is included and over 100 otherwise; TAmt is the total less the combined included
            // tax.
            DS.Merge(Con.Execute("select " +
                " MAS.cCode as `CommCode`" +
                ",SAL.nCommID" +
                ",if(cTableID ='SaleVatGoods','VAT',if(cTableID ='SaleNonVatGoods','Non VAT','VAT')) cGoodsType " +
                ", MAS.cName,COM.cRate,COM.cAddRate,SUM(nNetSale)" +
                ", (if(SAL.nWTIncluded=1,round(SUM(nNetSale)*COM.cRate/(100+COM.cAddRate+COM.cRate)),round(SUM(nNetSale)*COM.cRate/100))) NTax" +
                ", (if(SAL.nWTIncluded=1,round(SUM(nNetSale)*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),round(SUM(nNetSale)*COM.cAddRate/100)))ATax" +
                ", (SUM(nNetSale)-if(SAL.nWTIncluded=1,round(SUM(nNetSale)*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TAmt` " +
                ",SUM(nTaxCollected) as `nTaxCollected` " +
                "from tbltaxinterstatesales SAL left join tblcommoditydetails as `COM` On SAL.nCommID = COM.nRecId" +
                " left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId " +
                "Where (cTableID ='SaleVatGoods' or cTableID ='SaleNonVatGoods') and SAL.nCodeNo =" + Forms.Program.nCodeNo + "  and SAL.nFinYear='" + Forms.Program.cFinYear +
                "' and  SAL.nPeriod = " + Forms.Program.nPeriod + " and SAL.nReturnID = " + Forms.Program.nReturnID + " " +
                "and nOfficeID = " + Forms.Program.nOfficeID + " and if(cTableID ='SaleVatGoods','VAT',if(cTableID ='SaleNonVatGoods','Non VAT','VAT'))='VAT' group by SAL.nCommID order by cRate", "TBLSALEV"));
            for (i = 0; i < DS.Tables["TBLSALEV"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                // vFlag is true when the tax collected exceeds the computed NTax + ATax. In that
                // case column 10 shows collected minus ATax, so the excess stays in the main-tax
                // figure. For example, NTax 40, ATax 10 and collected 55 give 45, while collected
                // 50 gives NTax, 40.
                vAmt1 = ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["NTAX"].ToString()) + ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["ATax"].ToString());
                vFlag = (ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["nTaxCollected"].ToString()) > vAmt1);
                oSheet.Cells[(i + 2), 6] = "V";
                oSheet.Cells[(i + 2), 7] = DS.Tables["TBLSALEV"].Rows[i]["CommCode"];
                oSheet.Cells[(i + 2), 8] = (ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["cRate"].ToString()) * 100) + " %";
                oSheet.Cells[(i + 2), 9] = ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["TAmt"].ToString()).ToString();
                if (vFlag) oSheet.Cells[(i + 2), 10] = (ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["nTaxCollected"].ToString()) - ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["ATAX"].ToString())).ToString();
                else oSheet.Cells[(i + 2), 10] = ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["NTAX"].ToString()).ToString();
            }
            // After the loop, i equals the row count, so j = count + 2 is the first free row below
            // the V block.
            int j = i + 2;
            for (i = 0; i < DS.Tables["TBLSALEV"].Rows.Count; i++)
            {
                // Each AT row repeats the commodity code and TAmt of its V row, with cAddRate in
                // column 8.
                FillStaticDetail(oSheet, j);
                oSheet.Cells[j, 6] = "AT";
                oSheet.Cells[j, 7] = DS.Tables["TBLSALEV"].Rows[i]["CommCode"];
                oSheet.Cells[j, 8] = (ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["cAddRate"].ToString()) * 100) + " %";
                oSheet.Cells[j, 9] = ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["TAmt"].ToString()).ToString();
                oSheet.Cells[j, 10] = ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["nTaxCollected"].ToString()).ToString();
                oSheet.Cells[j, 10] = ClsCommon.val(DS.Tables["TBLSALEV"].Rows[i]["ATAX"].ToString()).ToString();
                j++;
            }
            // k continues from the row after the last AT row, so the NV block follows without a
            // gap.
            int k = j;

            // The same query restricted to Non VAT, which within this WHERE clause means
            // SaleNonVatGoods rows only.
            DS.Merge(Con.Execute("select " +
                "MAS.cCode as `CommCode`" +
                ", SAL.nCommID" +
                ",if(cTableID ='SaleVatGoods','VAT',if(cTableID ='SaleNonVatGoods','Non VAT','VAT')) cGoodsType " +
                ", MAS.cName,COM.cRate,COM.cAddRate,SUM(nNetSale)" +
                ", (if(SAL.nWTIncluded=1,round(SUM(nNetSale)*COM.cRate/(100+COM.cAddRate+COM.cRate)),round(SUM(nNetSale)*COM.cRate/100))) NTax" +
                ", (if(SAL.nWTIncluded=1,round(SUM(nNetSale)*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),round(SUM(nNetSale)*COM.cAddRate/100)))ATax" +
                ", (SUM(nNetSale)-if(SAL.nWTIncluded=1,round(SUM(nNetSale)*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TAmt` " +
                ",SUM(nTaxCollected) as `nTaxCollected` " +
                "from tbltaxinterstatesales SAL left join tblcommoditydetails as `COM` On SAL.nCommID = COM.nRecId" +
                " left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId " +
                "Where (cTableID ='SaleVatGoods' or cTableID ='SaleNonVatGoods') and SAL.nCodeNo =" + Forms.Program.nCodeNo + "  and SAL.nFinYear='" + Forms.Program.cFinYear +
                "' and  SAL.nPeriod = " + Forms.Program.nPeriod + " and SAL.nReturnID = " + Forms.Program.nReturnID + " " +
                " and nOfficeID = " + Forms.Program.nOfficeID + " and if(cTableID ='SaleVatGoods','VAT',if(cTableID ='SaleNonVatGoods','Non VAT','VAT'))='Non VAT' group by SAL.nCommID order by cRate", "TBLSALENV"));
            for (i = 0; i < DS.Tables["TBLSALENV"].Rows.Count; i++)
            {
                // An NV row gets a single tax figure: the collected tax when it exceeds NTax +
                // ATax, otherwise that sum. For example, collected 30 against 25 + 0 gives 30.
                vAmt1 = ClsCommon.val(DS.Tables["TBLSALENV"].Rows[i]["NTAX"].ToString()) + ClsCommon.val(DS.Tables["TBLSALENV"].Rows[i]["ATax"].ToString());
                vFlag = (ClsCommon.val(DS.Tables["TBLSALENV"].Rows[i]["nTaxCollected"].ToString()) > vAmt1);
                FillStaticDetail(oSheet, k);
                oSheet.Cells[k, 6] = "NV";
                oSheet.Cells[k, 7] = DS.Tables["TBLSALENV"].Rows[i]["CommCode"];
                oSheet.Cells[k, 8] = (ClsCommon.val(DS.Tables["TBLSALENV"].Rows[i]["cRate"].ToString()) * 100) + " %";
                oSheet.Cells[k, 9] = ClsCommon.val(DS.Tables["TBLSALENV"].Rows[i]["TAmt"].ToString()).ToString();
                if (vFlag) oSheet.Cells[k, 10] = ClsCommon.val(DS.Tables["TBLSALENV"].Rows[i]["nTaxCollected"].ToString()).ToString();
                else oSheet.Cells[k, 10] = vAmt1.ToString();
                k++;
            }
        }
        /// <summary>
        /// Fills worksheet 4 in the same V, AT and NV block layout as worksheet 3, from
        /// unregistered-dealer purchases in tblpurunregister.
        /// </summary>
        private void TaxDetailPurchase()
        {
            DataTable DT = new DataTable();
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[4]);

            int i = 0;
            // Takes principal-account rows bought from unregistered dealers, plus the two
            // unregistered-goods tables. VATType is VAT or Non VAT for those tables and the row's
            // own cGType for principal-account rows. For principal-account rows, NTax, ATax and
            // the included-tax deduction use the stored nTax and nATax; other rows compute them
            // from the commodity rates. Rows are grouped by commodity and VATType.
            DS.Merge(Con.Execute("select " +
                " MAS.cCode as `CommCode`" +
                ",if(cTableID ='PURUNREGVATGOODS','VAT',if(cTableID ='PURUNREGNVATGOODS','Non VAT',cGType)) VATType " +
                ", MAS.cName,COM.cRate,COM.cAddRate,sum(nAmt), sum(if(cTableID ='PURPRINCIPALAC',nTax,if(PUR.nWTIncluded=1,round(nAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),round(nAmt*COM.cRate/100)))) NTax" +
                ",sum(if(cTableID ='PURPRINCIPALAC',nATax,if(PUR.nWTIncluded=1,round(nAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),round(nAmt*COM.cAddRate/100))))ATax" +
                ",sum(nAmt-if(PUR.nWTIncluded=1,if(cTableID ='PURPRINCIPALAC',nTax+nATax,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate))),0)) as `TAmt` " +
                "from tblpurunregister PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId" +
                " left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId " +
                "Where ((cTableID ='PURPRINCIPALAC' and cUsed='UnRegistered Dealer') or cTableID ='PURUNREGVATGOODS' or cTableID ='PURUNREGNVATGOODS') and PUR.nCodeNo =" +
                Forms.Program.nCodeNo + "  and PUR.nFinYear='" + Forms.Program.cFinYear + "' and  PUR.nPeriod = " + Forms.Program.nPeriod +
                " and PUR.nReturnID = " + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and if(cTableID ='PURUNREGVATGOODS','VAT',if(cTableID ='PURUNREGNVATGOODS','Non VAT',cGType))='VAT'" +
                " group by PUR.nCommID,VATType order by VATType desc,cRate", "TBLP8VAT"));
            // Unlike worksheet 3, column 10 of a V row is always NTax; there is no comparison
            // against collected tax.
            for (i = 0; i < DS.Tables["TBLP8VAT"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 6] = "V";
                oSheet.Cells[(i + 2), 7] = DS.Tables["TBLP8VAT"].Rows[i]["CommCode"];
                oSheet.Cells[(i + 2), 8] = (ClsCommon.val(DS.Tables["TBLP8VAT"].Rows[i]["cRate"].ToString()) * 100) + " %";
                oSheet.Cells[(i + 2), 9] = ClsCommon.val(DS.Tables["TBLP8VAT"].Rows[i]["TAmt"].ToString()).ToString();
                oSheet.Cells[(i + 2), 10] = ClsCommon.val(DS.Tables["TBLP8VAT"].Rows[i]["NTAX"].ToString()).ToString();
            }
            // j starts just below the V block, as on worksheet 3.
            int j = i + 2;
            for (i = 0; i < DS.Tables["TBLP8VAT"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, j);
                oSheet.Cells[j, 6] = "AT";
                oSheet.Cells[j, 7] = DS.Tables["TBLP8VAT"].Rows[i]["CommCode"];
                oSheet.Cells[j, 8] = (ClsCommon.val(DS.Tables["TBLP8VAT"].Rows[i]["cAddRate"].ToString()) * 100) + " %";
                oSheet.Cells[j, 9] = ClsCommon.val(DS.Tables["TBLP8VAT"].Rows[i]["TAmt"].ToString()).ToString();
                oSheet.Cells[j, 10] = ClsCommon.val(DS.Tables["TBLP8VAT"].Rows[i]["ATax"].ToString()).ToString();
                j++;
            }
            // k continues directly after the AT block.
            int k = j;
            DS.Merge(Con.Execute("select " +
                "MAS.cCode as `CommCode`" +
                ",if(cTableID ='PURUNREGVATGOODS','VAT',if(cTableID ='PURUNREGNVATGOODS','Non VAT',cGType)) VATType " +
                ",MAS.cName,COM.cRate,COM.cAddRate,sum(nAmt), sum(if(cTableID ='PURPRINCIPALAC',nTax,if(PUR.nWTIncluded=1,round(nAmt*COM.cRate/(100+COM.cAddRate+COM.cRate)),round(nAmt*COM.cRate/100)))) NTax" +
                ",sum(if(cTableID ='PURPRINCIPALAC',nATax,if(PUR.nWTIncluded=1,round(nAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),round(nAmt*COM.cAddRate/100))))ATax" +
                ",sum(nAmt-if(PUR.nWTIncluded=1,if(cTableID ='PURPRINCIPALAC',nTax+nATax,round(nAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate))),0)) as `TAmt` " +
                "from tblpurunregister PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId" +
                " left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId " +
                "Where ((cTableID ='PURPRINCIPALAC' and cUsed='UnRegistered Dealer') or cTableID ='PURUNREGVATGOODS' or cTableID ='PURUNREGNVATGOODS') and PUR.nCodeNo =" +
                Forms.Program.nCodeNo + "  and PUR.nFinYear='" + Forms.Program.cFinYear + "' and  PUR.nPeriod = " + Forms.Program.nPeriod +
                " and PUR.nReturnID = " + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and if(cTableID ='PURUNREGVATGOODS','VAT',if(cTableID ='PURUNREGNVATGOODS','Non VAT',cGType))='Non VAT'" +
                " group by PUR.nCommID,VATType order by VATType desc,cRate", "TBLP8NVAT"));

            for (i = 0; i < DS.Tables["TBLP8NVAT"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, k);
                oSheet.Cells[k, 6] = "NV";
                oSheet.Cells[k, 7] = DS.Tables["TBLP8NVAT"].Rows[i]["CommCode"];
                oSheet.Cells[k, 8] = (ClsCommon.val(DS.Tables["TBLP8NVAT"].Rows[i]["cRate"].ToString()) * 100) + " %";
                oSheet.Cells[k, 9] = ClsCommon.val(DS.Tables["TBLP8NVAT"].Rows[i]["TAmt"].ToString()).ToString();
                // NV rows show NTax + ATax combined in column 10, e.g. 40 and 10 give 50.
                oSheet.Cells[k, 10] = (ClsCommon.val(DS.Tables["TBLP8NVAT"].Rows[i]["NTAX"].ToString()) + ClsCommon.val(DS.Tables["TBLP8NVAT"].Rows[i]["ATax"].ToString())).ToString();
                k++;
            }
        }
        /// <summary>
        /// Fills worksheet 6 with one row per registered-dealer VAT purchase made on own account or
        /// through a commission agent, from TblPurReg. The seller TIN comes from tblcustomer
        /// through cSName; with the left join, a missing customer leaves cTIN empty.
        /// </summary>
        private void Form24AnnexureA()
        {
            DataTable DT = new DataTable();
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[6]);
            int i;
            // TaxAmount and ATaxAmount split inclusive tax by the combined rate, as
            // rate/(100+rate+addRate), as TaxableAmount removes it.
            DS.Merge(Con.Execute("Select Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,cSaleType as `cSaleType`,MAS.cName as `NameCom`" +
                ", MAS.cCode as `HSNCODE`" +
                ", IF(nQty = '',0,nQty) as `Qty`, " +
                "nRate as `TaxRate`" +
                ", COM.cAddRate as `AddRateTax`" +
                ",cUnit as `cUnit`" +
                ", nWTIncluded as `WTIncluded`" +
                ", nTaxableAmt-(if(PUR.nWTIncluded=1,round(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TaxableAmount`" +
                ", round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cAddRate+COM.cRate)/100))) as `TaxAmount1`" +
                ",round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cRate)/100))) as `TaxAmount`" +
                ",round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cAddRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cAddRate)/100))) as `ATaxAmount`" +
                ",nTaxPaid as `nTaxPaid` From TblPurReg as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId" +
                " left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId" +
                " left join tblcustomer as Cust ON PUR.cSName=Cust.nRecID" +
                " Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod +
                " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cDealerType='Registered' and PUR.cGoodsType='VAT' and (cSaleType = 'Purchase Own A/C' or cSaleType ='Purchase Through Commission Agent')", "tblpurreg"));

            // Record i goes to sheet row i+2, after FillStaticDetail has written its first five
            // columns.
            for (i = 0; i < DS.Tables["tblpurreg"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 6] = Convert.ToString(DS.Tables["tblpurreg"].Rows[i]["InvoiceNo"].ToString().ToUpper());
                oSheet.Cells[(i + 2), 7] = Convert.ToString(DS.Tables["tblpurreg"].Rows[i]["InvoiceDate"].ToString().ToUpper());
                oSheet.Cells[(i + 2), 8] = Convert.ToString(DS.Tables["tblpurreg"].Rows[i]["HSNCODE"].ToString().ToUpper());
                oSheet.Cells[(i + 2), 9] = Convert.ToString(DS.Tables["tblpurreg"].Rows[i]["Qty"].ToString().ToUpper());
                // Columns 10 to 12 split a tax-inclusive amount. For example, 1050 at cRate 4 and
                // cAddRate 1 gives 1000 taxable, 40 tax and 10 additional tax.
                oSheet.Cells[(i + 2), 10] = Convert.ToString(DS.Tables["tblpurreg"].Rows[i]["TaxableAmount"]).ToString();
                oSheet.Cells[(i + 2), 11] = Convert.ToString(DS.Tables["tblpurreg"].Rows[i]["TaxAmount"]).ToString();
                oSheet.Cells[(i + 2), 12] = Convert.ToString(DS.Tables["tblpurreg"].Rows[i]["ATaxAmount"]).ToString();
                // Column 13 adds the recorded nTaxPaid, not the computed tax, to the taxable
                // amount, e.g. 1000 and 52 give 1052.
                oSheet.Cells[(i + 2), 13] = Convert.ToString(ClsCommon.val(DS.Tables["tblpurreg"].Rows[i]["TaxableAmount"].ToString()) + ClsCommon.val(DS.Tables["tblpurreg"].Rows[i]["nTaxPaid"].ToString()));
                oSheet.Cells[(i + 2), 14] = Convert.ToString(DS.Tables["tblpurreg"].Rows[i]["cTIN"].ToString());
                oSheet.Cells[(i + 2), 15] = Convert.ToString(DS.Tables["tblpurreg"].Rows[i]["cUnit"].ToString());
                // Column 16 is "1" for Purchase Own A/C and "2" for the commission-agent case, the
                // only other sale type the query admits.
                oSheet.Cells[(i + 2), 16] = (DS.Tables["tblpurreg"].Rows[i]["cSaleType"].ToString() == "Purchase Own A/C") ? "1" : "2";
            }
        }
        /// <summary>
        /// Fills worksheet 7 with purchase returns of Vat and Non Vat goods from tblpurretdet, one
        /// row per record, taking the dealer TIN through nDealerID.
        /// </summary>
        private void Form24AnnexureA1()
        {
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[7]);
            int i;
            DS.Merge(Con.Execute("Select Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, IF(nQty = '',0,nQty) as `Qty`, " +
                 "nTaxVal,nAmt,nTaxVal+nAmt as 'Total',nReturnQty,nRTaxVal,nRAmt,nRTaxVal+nRAmt as 'RTotal',cDrNote,cDrDate,cCRNote,cCrDate,cGoodsType,PUR.cUnit as `cUnit` From tblpurretdet as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId " +
                " left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId" +
                " left join tblcustomer as Cust ON PUR.nDealerID=Cust.nRecID  Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod +
                " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and  (PUR.cGoodsType = 'Vat' or PUR.cGoodsType = 'Non Vat')", "TblRPurReg"));

            for (i = 0; i < DS.Tables["TblRPurReg"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 6] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["InvoiceNo"].ToString());
                oSheet.Cells[(i + 2), 7] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["InvoiceDate"].ToString());
                oSheet.Cells[(i + 2), 8] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["HSNCODE"].ToString());
                oSheet.Cells[(i + 2), 9] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["nReturnQty"].ToString());
                oSheet.Cells[(i + 2), 10] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["nRTaxVal"]);
                oSheet.Cells[(i + 2), 11] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["nRAmt"]);
                oSheet.Cells[(i + 2), 12] = Convert.ToString("0");
                // Column 13 is RTotal, the returned taxable value plus the returned amount summed
                // in SQL, e.g. 500 and 20 give 520.
                oSheet.Cells[(i + 2), 13] = Convert.ToString(ClsCommon.val(DS.Tables["TblRPurReg"].Rows[i]["RTotal"].ToString()));
                oSheet.Cells[(i + 2), 14] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["cTIN"].ToString());
                oSheet.Cells[(i + 2), 15] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["cUnit"].ToString());
                // "V" is written only when cGoodsType equals "Vat" exactly, since the C#
                // comparison is case-sensitive; any other value gives "NV".
                oSheet.Cells[(i + 2), 20] = (DS.Tables["TblRPurReg"].Rows[i]["cGoodsType"].ToString() == "Vat" ? "V" : "NV");
                // Columns 16 to 19 take the credit note number and date, then the debit note
                // number and date.
                oSheet.Cells[(i + 2), 16] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["cCRNote"]);
                oSheet.Cells[(i + 2), 17] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["cCrDate"]);
                oSheet.Cells[(i + 2), 18] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["cDrNote"]);
                oSheet.Cells[(i + 2), 19] = Convert.ToString(DS.Tables["TblRPurReg"].Rows[i]["cDrDate"]);
            }
        }
        /// <summary>
        /// Fills worksheet 8 with capital-goods purchases from Registered and Non Registered
        /// dealers in TblPurReg, one row per record.
        /// </summary>
        private void Form24AnnexureA2()
        {
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[8]);
            int i;

            DS.Merge(Con.Execute("Select Cust.cTIN,PUR.cDealerType as `cDealerType`, cInvoiceNo as `InvoiceNo`,cUnit as`cUnit`, cInvoiceDate as `InvoiceDate`,MAS.cName as `NameCom`" +
                ", MAS.cCode as `HSNCODE`" +
                ", IF(nQty = '',0,nQty) as `Qty`, " +
                "nRate as `TaxRate`" +
                ", COM.cAddRate as `AddRateTax`" +
                ", nWTIncluded as `WTIncluded`" +
                ", nTaxableAmt-(if(PUR.nWTIncluded=1,round(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TaxableAmount`" +
                ", round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cAddRate+COM.cRate)/100))) as `TaxAmount`" +
                ",nTaxPaid as `nTaxPaid` From TblPurReg as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId" +
                " left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId" +
                " left join tblcustomer as Cust ON PUR.cSName=Cust.nRecID" +
                " Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod +
                " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and (PUR.cDealerType='Registered' or PUR.cDealerType='Non Registered') " +
                " and PUR.cGoodsType='Capital Goods' ", "tblpurregA2"));

            for (i = 0; i < DS.Tables["tblpurregA2"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 6] = Convert.ToString(DS.Tables["tblpurregA2"].Rows[i]["InvoiceNo"].ToString().ToUpper());
                oSheet.Cells[(i + 2), 7] = Convert.ToString(DS.Tables["tblpurregA2"].Rows[i]["InvoiceDate"].ToString().ToUpper());
                oSheet.Cells[(i + 2), 8] = Convert.ToString(DS.Tables["tblpurregA2"].Rows[i]["HSNCODE"].ToString().ToUpper());
                oSheet.Cells[(i + 2), 9] = Convert.ToString(DS.Tables["tblpurregA2"].Rows[i]["Qty"].ToString());
                oSheet.Cells[(i + 2), 10] = Convert.ToString(DS.Tables["tblpurregA2"].Rows[i]["TaxableAmount"]).ToString();
                // The tax column takes the recorded nTaxPaid of the purchase.
                oSheet.Cells[(i + 2), 11] = Convert.ToString(DS.Tables["tblpurregA2"].Rows[i]["nTaxPaid"]).ToString();
                oSheet.Cells[(i + 2), 12] = Convert.ToString("0");
                // Column 13 is TaxableAmount plus nTaxPaid, e.g. 1000 and 50 give 1050.
                oSheet.Cells[(i + 2), 13] = Convert.ToString(ClsCommon.val(DS.Tables["tblpurregA2"].Rows[i]["TaxableAmount"].ToString()) + ClsCommon.val(DS.Tables["tblpurregA2"].Rows[i]["nTaxPaid"].ToString()));
                oSheet.Cells[(i + 2), 14] = Convert.ToString(DS.Tables["tblpurregA2"].Rows[i]["cTIN"].ToString());
                oSheet.Cells[(i + 2), 15] = Convert.ToString(DS.Tables["tblpurregA2"].Rows[i]["cUnit"].ToString());
                // "1" for a Registered dealer and "2" for Non Registered, the only other type the
                // query admits.
                oSheet.Cells[(i + 2), 16] = (DS.Tables["tblpurregA2"].Rows[i]["cDealerType"].ToString() == "Registered") ? "1" : "2";
            }
        }
        /// <summary>
        /// Fills worksheet 9 with registered-dealer VAT sales on own account or through a
        /// commission agent, from tblsalestatedetails, taking the buyer TIN through NcUSTOMERid.
        /// Columns follow worksheet 6, with nTaxCollected in place of nTaxPaid in column 13.
        /// </summary>
        private void Form24AnnexureB()
        {
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[9]);
            int i;
            DS.Merge(Con.Execute("Select Cust.cTIN,cUnit as `cUnit`, cInvoiceNo as `InvoiceNo`,cSaleType as `cSaleType`, cInvoiceDate as `InvoiceDate`,MAS.cName as `NameCom`" +
                ", MAS.cCode as `HSNCODE`" +
                ", IF(nQty = '',0,nQty) as `Qty`, " +
                "nRate as `TaxRate`" +
                ", COM.cAddRate as `AddRateTax`" +
                ", nWTIncluded as `WTIncluded`" +
                ", nTaxableAmt-(if(PUR.nWTIncluded=1,round(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),0)) as `TaxableAmount`" +
                ", round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cAddRate+COM.cRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cAddRate+COM.cRate)/100))) as `TaxAmount1`" +
                ", round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cRate)/100))) as `TaxAmount`" +
                ", round(if(PUR.nWTIncluded=1,(nTaxableAmt*(COM.cAddRate)/(100+COM.cAddRate+COM.cRate)),(nTaxableAmt*(COM.cAddRate)/100))) as `ATaxAmount`" +
                "  ,PUR.nTaxCollected as `nTaxCollected` From tblsalestatedetails as PUR left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId" +
                " left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId" +
                " left join tblcustomer as Cust ON PUR.NcUSTOMERid=Cust.nRecID" +
                " Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod +
                " and PUR.nReturnID=" + Forms.Program.nReturnID + "  and nOfficeID = " + Forms.Program.nOfficeID + " and PUR.cDealerType='Registered' and PUR.cGoodsType='VAT' and (cSaleType = 'Sales Own A/C' or cSaleType = 'Sale Through Commission Agent')", "TblSaleReg"));

            for (i = 0; i < DS.Tables["TblSaleReg"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 6] = Convert.ToString(DS.Tables["TblSaleReg"].Rows[i]["InvoiceNo"].ToString());
                oSheet.Cells[(i + 2), 7] = Convert.ToString(DS.Tables["TblSaleReg"].Rows[i]["InvoiceDate"].ToString());
                oSheet.Cells[(i + 2), 8] = Convert.ToString(DS.Tables["TblSaleReg"].Rows[i]["HSNCODE"].ToString());
                oSheet.Cells[(i + 2), 9] = Convert.ToString(DS.Tables["TblSaleReg"].Rows[i]["Qty"]);
                oSheet.Cells[(i + 2), 10] = Convert.ToString(DS.Tables["TblSaleReg"].Rows[i]["TaxableAmount"]).ToString();
                oSheet.Cells[(i + 2), 11] = Convert.ToString(DS.Tables["TblSaleReg"].Rows[i]["TaxAmount"]).ToString();
                oSheet.Cells[(i + 2), 12] = Convert.ToString(DS.Tables["TblSaleReg"].Rows[i]["ATaxAmount"]).ToString();
                // Column 13 is the taxable amount plus the tax actually collected, e.g. 1000 and
                // 50 give 1050.
                oSheet.Cells[(i + 2), 13] = Convert.ToString(ClsCommon.val(DS.Tables["TblSaleReg"].Rows[i]["TaxableAmount"].ToString()) + ClsCommon.val(DS.Tables["TblSaleReg"].Rows[i]["nTaxCollected"].ToString()));
                oSheet.Cells[(i + 2), 14] = Convert.ToString(DS.Tables["TblSaleReg"].Rows[i]["cTIN"].ToString());
                oSheet.Cells[(i + 2), 15] = Convert.ToString(DS.Tables["TblSaleReg"].Rows[i]["cUnit"].ToString());
                // "1" for Sales Own A/C and "2" for Sale Through Commission Agent.
                oSheet.Cells[(i + 2), 16] = (DS.Tables["TblSaleReg"].Rows[i]["cSaleType"].ToString() == "Sales Own A/C") ? "1" : "2";
            }
        }
        /// <summary>
        /// Fills worksheet 10 with sale returns from tblSaleRetDet in the same column layout as the
        /// purchase returns on worksheet 7; the customer is joined through nPurID.
        /// </summary>
        private void Form24AnnexureB1()
        {
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[10]);
            int i;
            DS.Merge(Con.Execute("Select Cust.cTIN, cInvoiceNo as `InvoiceNo`, cInvoiceDate as `InvoiceDate`,MAS.cName as `NameCom`, MAS.cCode as `HSNCODE`, IF(nQty = '',0,nQty) as `Qty`, " +
                   "nTaxVal,nAmt,nTaxVal+nAmt as 'Total',nReturnQty,nRTaxVal,nRAmt,nRTaxVal+nRAmt as 'RTotal',cDrNote,cDrDate,cCRNote,cCrDate,cGoodsType,PUR.cUnit as `cUnit` From tblSaleRetDet as PUR " +
            " left join tblcommoditydetails as `COM` On PUR.nCommID = COM.nRecId " +
                " left join tblcommoditymaster as `MAS` On  COM.cCommID = MAS.nRecId" +
                " left join tblcustomer as Cust ON PUR.nPurID=Cust.nRecID  Where PUR.nCodeNo=" + Forms.Program.nCodeNo + " and PUR.nFinYear=" + Forms.Program.cFinYear + " and PUR.nPeriod =" + Forms.Program.nPeriod +
                " and PUR.nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " and  (PUR.cGoodsType = 'Vat' or PUR.cGoodsType = 'Non Vat')", "tblSaleRetDet"));

            for (i = 0; i < DS.Tables["tblSaleRetDet"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 6] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["InvoiceNo"].ToString().ToUpper());
                oSheet.Cells[(i + 2), 7] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["InvoiceDate"].ToString().ToUpper());
                oSheet.Cells[(i + 2), 8] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["HSNCODE"].ToString().ToUpper());
                oSheet.Cells[(i + 2), 9] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["nReturnQty"].ToString().ToUpper());
                oSheet.Cells[(i + 2), 10] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["nRTaxVal"]);
                oSheet.Cells[(i + 2), 11] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["nRAmt"]);
                oSheet.Cells[(i + 2), 12] = Convert.ToString("0");
                // Column 13 is the returned taxable value plus the returned amount, summed in SQL.
                oSheet.Cells[(i + 2), 13] = Convert.ToString(ClsCommon.val(DS.Tables["tblSaleRetDet"].Rows[i]["RTotal"].ToString()));
                oSheet.Cells[(i + 2), 14] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["cTIN"].ToString());
                oSheet.Cells[(i + 2), 15] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["cUnit"].ToString());
                // The same case-sensitive test as on worksheet 7: only "Vat" gives "V".
                oSheet.Cells[(i + 2), 20] = (DS.Tables["tblSaleRetDet"].Rows[i]["cGoodsType"].ToString() == "Vat" ? "V" : "NV");
                oSheet.Cells[(i + 2), 16] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["cCRNote"]);
                oSheet.Cells[(i + 2), 17] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["cCrDate"]);
                oSheet.Cells[(i + 2), 18] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["cDrNote"]);
                oSheet.Cells[(i + 2), 19] = Convert.ToString(DS.Tables["tblSaleRetDet"].Rows[i]["cDrDate"]);
            }
        }
        /// <summary>
        /// Fills worksheet 12 with interstate purchases made against Form C from tblintpur, with
        /// seller name, address, state and TIN from tblcustomer. The result stays in the local DT
        /// and is not merged into DS.
        /// </summary>
        private void Form24AnnexC()
        {
            DataTable DT = new DataTable();
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[12]);
            int i = 0;
            DT = Con.Execute("Select tblintpur.cUnit as `cUnit`,tblintpur.cInvoiceNo as `Tax Invoice No`,tblintpur.cInvoiceDate as `Invoice Date`,Cust.cName as `Name of Sellers`" +
                ",Cust.cTin as `TIN No.`,tblcommoditymaster.cName as `Name of Commodity`" +
                ",tblcommoditymaster.cCode as `Code`" +

                ",nSNO38 as `S.NO of Form 38`" +
                ",if(nRate=0,'-',nRate)  as `Rate of Tax`, nTaxableAmt  as `Taxable Amount`" +
                ",round(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),nTaxableAmt*nRate/100)) 'Tax Amount' " +

                ",concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity) as `Address`" +
                ",tblintpur.nPURID as `nPURID`" +
                ",tblintpur.cPOrderNo as `cPOrderNo`" +
                ",tblintpur.cPOrderDate as `cPOrderDate`" +
                ",tblintpur.nQty as `nQty`,Cust.cState as `cState` " +
                "from tblintpur left join tblcommoditydetails on nCommID=tblcommoditydetails.nRecID " +
                "left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID " +
                "left join tblcustomer as `Cust` ON tblintpur.nSuppID=Cust.nRecID " +
                " where tblintpur.nCodeNo = " + Forms.Program.nCodeNo + " and tblintpur.nFinYear = '" + Forms.Program.cFinYear + "'" +
                " and tblintpur.nPeriod = " + Forms.Program.nPeriod + "  and tblintpur.nReturnID = " + Forms.Program.nReturnID + " and tblintpur.nOfficeID = " + Forms.Program.nOfficeID + " and tblintpur.cFormType= 'Form C' ", "tblintpur");
            for (i = 0; i < DT.Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 2] = Forms.Program.cFinYear + "-" + (Convert.ToDouble(Forms.Program.cFinYear) + 1);
                oSheet.Cells[(i + 2), 6] = Convert.ToString(DT.Rows[i]["TIN No."]);
                oSheet.Cells[(i + 2), 7] = Convert.ToString(DT.Rows[i]["Name of Sellers"]).ToUpper();
                oSheet.Cells[(i + 2), 8] = Convert.ToString(DT.Rows[i]["Address"]).ToUpper();
                oSheet.Cells[(i + 2), 9] = Convert.ToString(DT.Rows[i]["cState"]);
                oSheet.Cells[(i + 2), 10] = Convert.ToString(DT.Rows[i]["S.NO of Form 38"]);
                oSheet.Cells[(i + 2), 11] = Convert.ToString(DT.Rows[i]["Tax Invoice No"]);
                oSheet.Cells[(i + 2), 12] = Convert.ToString(DT.Rows[i]["Invoice Date"]);
                oSheet.Cells[(i + 2), 13] = Convert.ToString(DT.Rows[i]["cPOrderNo"]);
                oSheet.Cells[(i + 2), 14] = Convert.ToString(DT.Rows[i]["cPOrderDate"]);
                // RemoveSplChar is applied to the commodity name before it reaches the sheet.
                oSheet.Cells[(i + 2), 15] = ClsCommon.RemoveSplChar(DT.Rows[i]["Name of Commodity"].ToString());
                oSheet.Cells[(i + 2), 16] = Convert.ToString(DT.Rows[i]["nQty"]);
                oSheet.Cells[(i + 2), 17] = Convert.ToString(DT.Rows[i]["cUnit"]);
                oSheet.Cells[(i + 2), 18] = Convert.ToString(DT.Rows[i]["Taxable Amount"]);
                oSheet.Cells[(i + 2), 19] = Convert.ToString(DT.Rows[i]["Tax Amount"]);
                // Column 20 is Tax Amount plus Taxable Amount, e.g. 20 + 1000 = 1020.
                oSheet.Cells[(i + 2), 20] = Convert.ToString(ClsCommon.val(DT.Rows[i]["Tax Amount"].ToString()) + ClsCommon.val(DT.Rows[i]["Taxable Amount"].ToString()));
                oSheet.Cells[(i + 2), 21] = Convert.ToString(DT.Rows[i]["nPURID"]);
            }
        }
        /// <summary>
        /// Fills worksheet 11 with commission-agent records. Sales and purchases are summed by note
        /// number, date and table ID, so two records with the same number and date but different
        /// types give two rows.
        /// </summary>
        private void CommAgent()
        {
            DataTable DT = new DataTable();
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[11]);
            int i = 0;
            DS.Merge(Con.Execute("select cCrNO,cDate,sum(nNet)Net,sum(nAmtPaid)amtPaid,cTblID FROM tblcommagentsalepur" +
            " Where  cTblID  IN('SALE','PUR') and nCodeNo=" + Forms.Program.nCodeNo + " and nFinYear=" + Forms.Program.cFinYear + " and nPeriod =" + Forms.Program.nPeriod + " and nReturnID=" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + "" +
            " group by cCrNO,cDate,cTblID", "TBLDS"));
            for (i = 0; i < DS.Tables["TBLDS"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 2] = Forms.Program.cFinYear + "-" + (Convert.ToDouble(Forms.Program.cFinYear) + 1);
                oSheet.Cells[(i + 2), 6] = Convert.ToString(DS.Tables["TBLDS"].Rows[i]["cCrNO"]);
                oSheet.Cells[(i + 2), 7] = Convert.ToString(DS.Tables["TBLDS"].Rows[i]["cDate"]).ToUpper();
                oSheet.Cells[(i + 2), 8] = Convert.ToString(DS.Tables["TBLDS"].Rows[i]["Net"]);
                oSheet.Cells[(i + 2), 9] = Convert.ToString(DS.Tables["TBLDS"].Rows[i]["amtPaid"]);
                // "S" for SALE and "P" for PUR, the only other table ID the query admits.
                oSheet.Cells[(i + 2), 10] = (DS.Tables["TBLDS"].Rows[i]["cTblID"].ToString() == "SALE") ? "S" : "P";
            }
        }
        /// <summary>
        /// Fills worksheet 13 with Form F transfers from tblintpur. The comma joins act as inner
        /// joins, so a record is listed only when its supplier, commodity detail and commodity
        /// master rows all exist. Its commodity detail must also have the same financial year and
        /// return ID, and its supplier must belong to the selected client code.
        /// </summary>
        private void Form24_AnneuxreD()
        {
            DataTable DT = new DataTable();
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[13]);
            int i = 0;
            // TaxABleAMt is the taxable amount plus tax under the same inclusion rule as on
            // worksheet 2, and it is the amount column 15 shows.
            string vQry = "select CustM.cTINNO as `cTINNo`,Cust.cName as SName,Cust.cTIN as TIN,Cust.cState as cState,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity) as `Address`, IPur.cInvoiceNo as `InvoiceNo`,"+
"IPur.cInvoiceDate as `InvoiceDate`,CommMaster.cName as `CNAME` ,IPur.nQty as nQty   ,IPur.cUnit as nUnit,(IPur.nTaxableAmt) as `TaxABleAMt1`,"+
"IPur.cTransDocuNo as `cTransDocuNo`,IPur.cTransDocuDate as `cTransDocuDate`,IPur.cGoodsDate as `cGoodsDate`,IPur.cNameAirport as `cNameAirport`,"+
"round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxABleAMt'" + 
"  from tblintpur IPur,tblcustomer Cust,tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,tblClientmaster as CustM" +
  " Where CustM.nCodeNo=Cust.nCodeNo and IPur.nCodeNo =CustM.nCodeNo  and Cust.nRecID= IPur.nSuppID  "+ 
  "and CommDetail.cCommID=CommMaster.nRecID   and CommDetail.nRecID=IPur.nCommID and IPur.nFinYear=CommDetail.nFinYear" +
  " and IPur.nReturnID=CommDetail.nReturnID   and Cust.nRecID= IPur.nSuppID   and CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nCodeNo=" + Forms.Program.nCodeNo +
                " and IPur.nFinYear=" + Forms.Program.cFinYear + " and IPur.nPeriod=" + Forms.Program.nPeriod + " and IPur.nReturnID=" + Forms.Program.nReturnID +
                " and IPur.cFormType='Form F' and IPur.nOfficeID = " + Forms.Program.nOfficeID;
            DS.Merge(Con.Execute(vQry, "TBLAnnD"));
            for (i = 0; i < DS.Tables["TBLAnnD"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 2] = Forms.Program.cFinYear + "-" + (Convert.ToDouble(Forms.Program.cFinYear) + 1);
                oSheet.Cells[(i + 2), 6] = Convert.ToString(DS.Tables["TBLAnnD"].Rows[i]["sName"]);
                oSheet.Cells[(i + 2), 7] = Convert.ToString(DS.Tables["TBLAnnD"].Rows[i]["TIN"]).ToUpper();
                oSheet.Cells[(i + 2), 8] = Convert.ToString(DS.Tables["TBLAnnD"].Rows[i]["Address"]);
                oSheet.Cells[(i + 2), 9] = Convert.ToString(DS.Tables["TBLAnnD"].Rows[i]["cState"]);
                oSheet.Cells[(i + 2), 10] = Convert.ToString(DS.Tables["TBLAnnD"].Rows[i]["InvoiceNo"]);
                // Dates are written as dd/MM/yyyy only when present. A non-empty value that
                // Convert.ToDateTime cannot parse throws and stops the whole build.
                if (DS.Tables["TBLAnnD"].Rows[i]["InvoiceDate"].ToString() != "")
                {
                    oSheet.Cells[(i + 2), 11] = Convert.ToDateTime(DS.Tables["TBLAnnD"].Rows[i]["InvoiceDate"]).ToString("dd/MM/yyyy");
                }
                oSheet.Cells[(i + 2), 12] = ClsCommon.RemoveSplChar(DS.Tables["TBLAnnD"].Rows[i]["CNAME"].ToString());
                oSheet.Cells[(i + 2), 13] = Convert.ToString(DS.Tables["TBLAnnD"].Rows[i]["nQty"]);
                oSheet.Cells[(i + 2), 14] = Convert.ToString(DS.Tables["TBLAnnD"].Rows[i]["nUnit"]);
                oSheet.Cells[(i + 2), 15] = Convert.ToString(DS.Tables["TBLAnnD"].Rows[i]["TaxABleAMt"]);
                oSheet.Cells[(i + 2), 16] = Convert.ToString(DS.Tables["TBLAnnD"].Rows[i]["cNameAirport"]);
                oSheet.Cells[(i + 2), 17] = Convert.ToString(DS.Tables["TBLAnnD"].Rows[i]["cTransDocuNo"]);
                // Transport document date and goods date follow the same empty check and format as
                // the invoice date.
                if (DS.Tables["TBLAnnD"].Rows[i]["cTransDocuDate"].ToString() != "")
                {
                    oSheet.Cells[(i + 2), 18] = Convert.ToDateTime(DS.Tables["TBLAnnD"].Rows[i]["cTransDocuDate"]).ToString("dd/MM/yyyy");
                }
                if (DS.Tables["TBLAnnD"].Rows[i]["cGoodsDate"].ToString() != "")
                {
                    oSheet.Cells[(i + 2), 19] = Convert.ToDateTime(DS.Tables["TBLAnnD"].Rows[i]["cGoodsDate"]).ToString("dd/MM/yyyy");
                }
            }
        }
        /// <summary>
        /// Fills worksheet 14 with Form H transfers, using the same joins as worksheet 13. It adds
        /// order details and, for each row, an optional export-commodity record linked by cRecoIdE.
        /// </summary>
        private void Form24_AnneuxreE()
        {
            DataTable DT = new DataTable();
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[14]);
            int i = 0;
            string vQry = "select CustM.cTINNO as `cTINNo`,Cust.cName as SName,Cust.cTIN as TIN,Cust.cState as cState,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity) as `Address`, IPur.cInvoiceNo as `InvoiceNo`,"+
            "IPur.cInvoiceDate as `InvoiceDate`,IPur.cPOrderNo as `POrderNo`,IPur.cPOrderDate as `PDate`,CommMaster.cName as `CNAME` ,IPur.nQty as nQty   ,IPur.cUnit as nUnit,"+
            "round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxABleAMt',"+
            "IPur.cFOrderNo as cFOrderNo,IPur.cFOrderDate as cFOrderDate,IPur.cNameAirport as `cNameAirport`,IPur.cNameAirline as cNameAirline,"+
            "IPur.cTransDocuNo as cTransDocuNo,IPur.cTransDocuDate as `cTransDocuDate`,IPur.cRecoIdE as `cRecoIdE`" +
  " from tblintpur IPur,tblcustomer Cust,tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,tblClientmaster as CustM" +
  " Where CustM.nCodeNo=Cust.nCodeNo and IPur.nCodeNo =CustM.nCodeNo and Cust.nRecID= IPur.nSuppID  and CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nFinYear=CommDetail.nFinYear and IPur.nReturnID=CommDetail.nReturnID and Cust.nRecID= IPur.nSuppID   and  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID" +
                " and IPur.nCodeNo=" + Forms.Program.nCodeNo + " and IPur.nFinYear=" + Forms.Program.cFinYear + " and IPur.nPeriod=" + Forms.Program.nPeriod + " and IPur.nReturnID=" + Forms.Program.nReturnID +
                " and IPur.cFormType='Form H' and IPur.nOfficeID = " + Forms.Program.nOfficeID;
            DS.Merge(Con.Execute(vQry, "TBLAnnE"));

            for (i = 0; i < DS.Tables["TBLAnnE"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 2] = Forms.Program.cFinYear + "-" + (Convert.ToDouble(Forms.Program.cFinYear) + 1);
                oSheet.Cells[(i + 2), 6] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["sName"]);
                oSheet.Cells[(i + 2), 7] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["TIN"]).ToUpper();
                oSheet.Cells[(i + 2), 8] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["Address"]);
                oSheet.Cells[(i + 2), 9] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["cState"]);
                oSheet.Cells[(i + 2), 10] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["POrderNo"]);
                // Order and invoice dates here are written as stored, without the date formatting
                // used on worksheet 13.
                oSheet.Cells[(i + 2), 11] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["PDate"]);
                oSheet.Cells[(i + 2), 12] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["InvoiceNo"]);
                oSheet.Cells[(i + 2), 13] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["InvoiceDate"]);
                oSheet.Cells[(i + 2), 14] = ClsCommon.RemoveSplChar(DS.Tables["TBLAnnE"].Rows[i]["CNAME"].ToString());
                oSheet.Cells[(i + 2), 15] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["nQty"]);
                oSheet.Cells[(i + 2), 16] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["nUnit"]);
                oSheet.Cells[(i + 2), 17] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["TaxABleAMt"]);
                oSheet.Cells[(i + 2), 18] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["cFOrderNo"]);
                oSheet.Cells[(i + 2), 19] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["cFOrderDate"]);
                oSheet.Cells[(i + 2), 20] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["cNameAirport"]);
                oSheet.Cells[(i + 2), 21] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["cNameAirline"]);
                oSheet.Cells[(i + 2), 22] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["cTransDocuNo"]);
                oSheet.Cells[(i + 2), 23] = Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["cTransDocuDate"]);
                // The export lookup runs only when cRecoIdE is not "0". It costs one more query
                // for each such row and fills columns 24 to 27.
                if (Convert.ToString(DS.Tables["TBLAnnE"].Rows[i]["cRecoIdE"]) != "0")
                {
                    // The cRecoIdE value is inserted into the query text as the Export.nRecID to
                    // match.
                    string vStrE = "SELECT CommMaster.cName as  `CNAME1`,Export.cMesQtyWe as `cMesQtyWe`,Export.cUnitExpCom as `cUnitExpCom`,Export.nAmount as `nAmount` " +
                        "FROM tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,TblExporteCommDetail Export" +
                        " Where  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=Export.nCommID and Export.nRecID=" + DS.Tables["TBLAnnE"].Rows[i]["cRecoIdE"];
                    System.Data.DataTable dt = Con.Execute(vStrE, "Export");
                    // Export columns are filled only when the linked commodity name is non-blank.
                    // A lookup that finds no row leaves them blank.
                    if (dt.Rows.Count > 0 && ClsCommon.Txt(dt.Rows[0]["CNAME1"].ToString()) != "")
                    {
                        oSheet.Cells[(i + 2), 24] = ClsCommon.RemoveSplChar(dt.Rows[0]["CNAME1"].ToString());
                        oSheet.Cells[(i + 2), 25] = Convert.ToString(dt.Rows[0]["cMesQtyWe"]);
                        oSheet.Cells[(i + 2), 26] = Convert.ToString(dt.Rows[0]["cUnitExpCom"]);
                        oSheet.Cells[(i + 2), 27] = Convert.ToString(dt.Rows[0]["nAmount"]);
                    }
                }
            }
        }
        private void Form24_AnneuxreF() 
        {
            DataTable DT = new DataTable();
            Excel.Worksheet oSheet = new Excel.WorksheetClass();
            oSheet = ((Excel.Worksheet)Owb.Worksheets[15]);
            int i = 0;
            string vQry = "select CustM.cTINNO as `cTINNo`,Cust.cName as SName,Cust.cTIN as TIN,Cust.cState as cState,concat_ws(',',Cust.cBldNo,Cust.cBldName,Cust.cStreet,Cust.cArea,Cust.cCity) as `Address`, IPur.cInvoiceNo as `InvoiceNo`,"+
"IPur.cInvoiceDate as `InvoiceDate`,IPur.cPOrderNo as `POrderNo`,IPur.cPOrderDate as `PDate`,CommMaster.cName as `CNAME` ,IPur.nQty as nQty" +
  "   ,IPur.cUnit as nUnit,round(IPur.nTaxableAmt + if(IPur.nWtincluded=0,(IPur.nTaxableAmt*IPur.nRate/(100+IPur.nRate)),IPur.nTaxableAmt*IPur.nRate/100)) as 'TaxABleAMt'" +
  " from tblintpur IPur,tblcustomer Cust,tblcommoditydetails CommDetail,tblcommoditymaster CommMaster,tblClientmaster as CustM" +
  " Where CustM.nCodeNo=Cust.nCodeNo and IPur.nCodeNo =CustM.nCodeNo  and Cust.nRecID= IPur.nSuppID"+ 
 "  and CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nFinYear=CommDetail.nFinYear" +
  " and IPur.nReturnID=CommDetail.nReturnID and Cust.nRecID= IPur.nSuppID   and  CommDetail.cCommID=CommMaster.nRecID and CommDetail.nRecID=IPur.nCommID and IPur.nCodeNo=" + Forms.Program.nCodeNo +
                " and IPur.nFinYear=" + Forms.Program.cFinYear + " and IPur.nPeriod=" + Forms.Program.nPeriod + " and IPur.nReturnID=" + Forms.Program.nReturnID +
                " and IPur.cFormType='Form I' and IPur.nOfficeID = " + Forms.Program.nOfficeID;
           

            DS.Merge(Con.Execute(vQry, "TBLAnnF"));
            for (i = 0; i < DS.Tables["TBLAnnF"].Rows.Count; i++)
            {
                FillStaticDetail(oSheet, (i + 2));
                oSheet.Cells[(i + 2), 2] = Forms.Program.cFinYear + "-" + (Convert.ToDouble(Forms.Program.cFinYear) + 1);
                oSheet.Cells[(i + 2), 6] = Convert.ToString(DS.Tables["TBLAnnF"].Rows[i]["sName"]);
                oSheet.Cells[(i + 2), 7] = Convert.ToString(DS.Tables["TBLAnnF"].Rows[i]["TIN"]).ToUpper();
                oSheet.Cells[(i + 2), 8] = Convert.ToString(DS.Tables["TBLAnnF"].Rows[i]["Address"]);
                oSheet.Cells[(i + 2), 9] = Convert.ToString(DS.Tables["TBLAnnF"].Rows[i]["cState"]);
                oSheet.Cells[(i + 2), 10] = Convert.ToString(DS.Tables["TBLAnnF"].Rows[i]["POrderNo"]);
                oSheet.Cells[(i + 2), 11] = Convert.ToString(DS.Tables["TBLAnnF"].Rows[i]["PDate"]);
                oSheet.Cells[(i + 2), 12] = Convert.ToString(DS.Tables["TBLAnnF"].Rows[i]["InvoiceNo"]);
                oSheet.Cells[(i + 2), 13] = Convert.ToString(DS.Tables["TBLAnnF"].Rows[i]["InvoiceDate"]);
                oSheet.Cells[(i + 2), 14] = ClsCommon.RemoveSplChar(DS.Tables["TBLAnnF"].Rows[i]["CNAME"].ToString());
                oSheet.Cells[(i + 2), 15] = Convert.ToString(DS.Tables["TBLAnnF"].Rows[i]["TaxABleAMt"]);
            }
        }
        /// <summary>
        /// Returns the sale value with declaration form for J26 on worksheet 2. Each row adds
        /// nSaleAmt less its included tax, which is round(nNetSale*nRate/(100+nRate)) when
        /// nWTIncluded is 1 and 0 otherwise; the sum of nS56CEI and nS56CEII is then added. For
        /// example, nSaleAmt 1020, nNetSale 1020 and nRate 2 give 1000, and adding 300 gives 1300.
        /// </summary>
        private double InterStateSaleAgWithFormC()
        {
            string vAmt1 = "";
            double vAmt4 = 0;
            double vAmt5 = 0;
            DataTable DT = new DataTable();
            DT = Con.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax'"+
                " From tbltaxinterstatesales   " +
                " Where   nCodeNo = '" + Forms.Program.nCodeNo + "'" +
                "and nFinYear ='" + Forms.Program.cFinYear + "'" +
                " and nPeriod = '" + Forms.Program.nPeriod + "'" +
                " and nOfficeID = " + Forms.Program.nOfficeID + "" +
                " and nReturnID ='" + Forms.Program.nReturnID + "'" +
                " and cTableID = 'GrdTaxInStatesaleVAT' and cTraType ='With Declaration Form' order by nRecID ", "tbltaxinterstatesales");

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // The tax is computed from nNetSale but subtracted from nSaleAmt, so the two
                // columns must hold matching values for the result to be net.
                vAmt5 = vAmt5 + ClsCommon.val(DT.Rows[i]["nSaleAmt"].ToString()) - ClsCommon.val(DT.Rows[i]["Tax"].ToString());
            }
            vAmt1 = Con.ExecuteResult("Select sum(nS56CEI+ nS56CEII)  From tblinterstatesales where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'" +
                " and nOfficeID = " + Forms.Program.nOfficeID + "");

            // A null sum from tblinterstatesales reaches ClsCommon.val as an empty string.
            vAmt4 = ClsCommon.val(vAmt1 ?? "") + ClsCommon.val(vAmt5.ToString());
            return vAmt4;

        }
        /// <summary>
        /// The same per-row sum as the with-form helper, for Without Declaration Form rows, feeding
        /// J27, with nothing further added.
        /// </summary>
        private double InterStateSaleAgWithoutFormC()
        {
            DataTable DT = new DataTable();
            double vAmt4 = 0;
            double vAmt5 = 0;

            DT = Con.Execute("Select nSaleAmt,round(if(nWTIncluded=1,(nNetSale*nRate/(100+nRate)),0)) 'Tax'"+
                " From tbltaxinterstatesales   " +
                " Where   nCodeNo = '" + Forms.Program.nCodeNo + "'" +
                "and nFinYear ='" + Forms.Program.cFinYear + "'" +
                " and nPeriod = '" + Forms.Program.nPeriod + "'" +
                " and nReturnID ='" + Forms.Program.nReturnID + "'" +
                " and nOfficeID = " + Forms.Program.nOfficeID + "" +
                " and cTableID = 'GrdTaxInStatesaleVAT' and cTraType ='Without Declaration Form' order by nRecID ", "tbltaxinterstatesales");

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                vAmt5 = vAmt5 + ClsCommon.val(DT.Rows[i]["nSaleAmt"].ToString()) - ClsCommon.val(DT.Rows[i]["Tax"].ToString());
            }

            vAmt4 = vAmt5;
            return vAmt4;

        }
        /// <summary>
        /// Consignment value for J31: the sum of nUFormF from tblinterstatesales plus the sum of
        /// nSalCon from tbldetailspurreg. A null from either query becomes an empty string before
        /// val.
        /// </summary>
        private double ConsignmentSale()
        {
            string vAmt1 = "";
            string vAmt2 = "";
            double vAmt3 = 0;
            vAmt1 = Con.ExecuteResult("Select sum(nUFormF)  From tblinterstatesales  where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'"+
                " and nOfficeID = " + Forms.Program.nOfficeID + "");
            vAmt2 = Con.ExecuteResult("Select sum(nSalCon)  From tbldetailspurreg where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'"+
                " and nOfficeID = " + Forms.Program.nOfficeID + "");
            vAmt3 = ClsCommon.val(vAmt1 ?? "") + ClsCommon.val(vAmt2 ?? "");
            return vAmt3;
        }
        /// <summary>
        /// Returns the taxable value of principal sales for one goods type, transaction type and
        /// dealer type. Per row, a tax-included amount (amt1) loses nTaxAmt + nAddTaxAmt, clamped
        /// at 0, and a tax-excluded amount (amt2) counts in full. A YES row with nNet 1050 and
        /// taxes 40 + 10 adds 1000, and a NO row with nNet 500 adds 500. Rows with any other
        /// cTaxIncluded add nothing.
        /// </summary>
        private double SalePrincipalGACNONVAT(string GTYPE, string TRATYPE, string DealerType)
        {
            DataTable DT = new DataTable();
            double vAmt = 0;
            double vAmt1 = 0;
            DT = Con.Execute(" Select if(cTaxIncluded ='YES' ,nNet,0) as `amt1` , if(cTaxIncluded = 'NO',nNet,0) as `amt2`, nTaxAmt, nAddTaxAmt " +
                        " From tblsaleprincipal as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID" +
                        " Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "'" +
                        " and a.nPeriod = " + Forms.Program.nPeriod + " and a.nReturnID =" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID +
                        " and a.cTranType =  '" + TRATYPE + "' and a.cGoodsType = '" + GTYPE + "' and a.cDealerType = '" + DealerType + "'"
                        + "", "DATA");
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                vAmt1 = ClsCommon.val(DT.Rows[i]["amt1"].ToString()) - (ClsCommon.val(DT.Rows[i]["nTaxAmt"].ToString()) + ClsCommon.val(DT.Rows[i]["nAddTaxAmt"].ToString()));
                // The clamp stops the taxes of a tax-excluded row, whose amt1 is 0, from reducing
                // the total.
                if (vAmt1 < 0) vAmt1 = 0;
                vAmt = vAmt + vAmt1 + ClsCommon.val(DT.Rows[i]["amt2"].ToString());
            }
            return vAmt;
        }
        /// <summary>
        /// Overload without the dealer-type filter; the per-row rule is identical to the
        /// three-argument version.
        /// </summary>
        private double SalePrincipalGACNONVAT(string GTYPE, string TRATYPE)
        {
            DataTable DT = new DataTable();
            double vAmt = 0;
            double vAmt1 = 0;
            DT = Con.Execute(" Select if(cTaxIncluded ='YES' ,nNet,0) as `amt1` , if(cTaxIncluded = 'NO',nNet,0) as `amt2`, nTaxAmt, nAddTaxAmt"+
                        " From tblsaleprincipal as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID" +
                        " Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "'" +
                        " and a.nPeriod = " + Forms.Program.nPeriod + " and a.nReturnID =" + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID +
                        " and a.cTranType =  '" + TRATYPE + "' and a.cGoodsType = '" + GTYPE  + "' "
                        + "", "DATA");
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                vAmt1 = ClsCommon.val(DT.Rows[i]["amt1"].ToString()) - (ClsCommon.val(DT.Rows[i]["nTaxAmt"].ToString()) + ClsCommon.val(DT.Rows[i]["nAddTaxAmt"].ToString()));
                if (vAmt1 < 0) vAmt1 = 0;
                vAmt = vAmt + vAmt1 + ClsCommon.val(DT.Rows[i]["amt2"].ToString());
            }
            return vAmt;
        }
        /// <summary>
        /// Maps each of the nine listed names to a four-digit code string and an empty name to "0".
        /// Any other name, including one that differs only in spelling or case, returns an empty
        /// string.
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
                case "":
                    vBankCode = "0";
                    break;
            }
            return vBankCode;
        }
        /// <summary>
        /// Writes the five identification columns of one detail row: client TIN, year label, then
        /// three period columns. Columns 3 to 5 start at 0 and are then set from nPeriod with the
        /// same mapping as B4 to B6 on worksheet 1, so unused columns stay 0 and a period outside 1
        /// to 17 leaves all three at 0. For example, nPeriod 14 gives 3, 0 and 2.
        /// </summary>
        private void FillStaticDetail(Excel.Worksheet oSheet, int vRowNo)
        {
            // vClientTINNo must already be loaded, which NEWFORM24 does before any filler runs.
            oSheet.Cells[vRowNo, 1] = vClientTINNo;
            oSheet.Cells[vRowNo, 2] = Forms.Program.cFinYear + "-" + (Convert.ToDouble(Forms.Program.cFinYear) + 1);
            oSheet.Cells[vRowNo, 3] = 0;
            oSheet.Cells[vRowNo, 4] = 0;
            oSheet.Cells[vRowNo, 5] = 0;
            if (Forms.Program.nPeriod >= 1 && Forms.Program.nPeriod <= 12)
            {
                oSheet.Cells[(vRowNo), 3] = 2;

                // For example, nPeriod 5 gives 8 and nPeriod 11 gives 2.
                oSheet.Cells[vRowNo, 4] = (Forms.Program.nPeriod <= 9) ? Forms.Program.nPeriod + 3 : Forms.Program.nPeriod - 9;
            }
            else if (Forms.Program.nPeriod >= 13 && Forms.Program.nPeriod <= 16)
            {
                oSheet.Cells[vRowNo, 3] = 3;
                oSheet.Cells[vRowNo, 5] = Forms.Program.nPeriod - 12;
            }
            else if (Forms.Program.nPeriod == 17)
            {
                oSheet.Cells[vRowNo, 3] = 1;
                oSheet.Cells[vRowNo, 4] = 0;
                oSheet.Cells[vRowNo, 5] = 0;
            }
        }
    }
}
