using System;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfPurchaseSale : System.Windows.Forms.Form
    {


        //**********************************************************
        //PURCASE/SALE SUMMARY
        //**********************************************************

        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            // One connection serves every select, delete, insert and next-id lookup below, and
            // nothing in this handler closes or disposes it.
            DbConnection cn = new DbConnection();
            // dt is overwritten by each query in turn. A block's delete and insert use the rows of
            // its own select, so a block must finish with dt before the next select replaces it.
            System.Data.DataTable dt = new System.Data.DataTable();
            // Holds the period filter built below. It stays empty, and no block runs, when no
            // earlier period has data.
            string strPeriod = "";
            // All eleven import checkboxes are tested here, and each one guards one block below. A
            // new option needs both its own block and a term in this condition.
            if (checkBox1.Checked == false && checkBox2.Checked == false && checkBox3.Checked == false && checkBox4.Checked == false && checkBox5.Checked == false && checkBox6.Checked == false && checkBox8.Checked == false && checkBox10.Checked == false && checkBox7.Checked == false && checkBox9.Checked == false && checkBox11.Checked == false)
            {
                // Nothing is read or written on this path, and the import group stays visible
                // because the panel swap at the end sits in the else branch.
                MessageBox.Show("Please select atleast one option and try again.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Question);
            }
            else
            {
                // The dialog result is turned into text and compared with NO, so only an explicit
                // No leaves here. Yes goes on to delete and rewrite the target period's rows.
                // Returning here also skips the panel swap at the end.
                if (MessageBox.Show("Are you sure do you want overwrite existing Data?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                    return;

                // For each period below 17 in this code number and financial year, the latest
                // return is the one with the largest nReturnID. For example, stored pairs (1,1),
                // (1,2) and (2,1) give the pairs (1,2) and (2,1). nOfficeID plays no part in this
                // lookup, though every block filters on it. Each block reads with these pairs but
                // deletes and inserts with Program.nPeriod and Program.nReturnID.
                dt = cn.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod", "DTP");
                // With no earlier period found, no block runs, the form is not reloaded, and only
                // the panel swap below happens.
                if (dt.Rows.Count > 0)
                {
                    // Each row adds one bracketed condition. Column 0 is the period and column 1
                    // the max return id, and both go into the SQL as their ToString text without
                    // quotes.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The ternary puts Or only between terms, never before the first. For the
                        // pairs (1,2) and (2,1), the first pass gives ' (A.nPeriod=1 and
                        // A.nReturnID=2)'. The second pass appends ' Or  (A.nPeriod=2 and
                        // A.nReturnID=1)'.
                        strPeriod = strPeriod + (strPeriod == "" ? "" : " Or ") + " (A.nPeriod=" + dt.Rows[i][0] + " and A.nReturnID=" + dt.Rows[i][1] + ")";
                    }
                    // The whole chain is wrapped in brackets after 'and' so its Or terms cannot
                    // mix with the AND conditions of each query. Because of the A. prefix, every
                    // query that appends strPeriod must alias its source table as A, and each one
                    // below does.
                    strPeriod = " and(" + strPeriod + ")";

                    // Purchase and sales summary sums 35 columns of tbldetailspurreg over the
                    // chosen periods into one row. Values are inserted by position, so select
                    // column k feeds the k-th value of the insert. Adding or moving a column means
                    // changing both lists at the same place.
                    if (checkBox1.Checked == true)
                    {
                        //*************************
                        //Purchase and Sales Summary
                        //*************************
                        dt = cn.Execute("select sum(nPurExe),sum(nPurExeN),sum(nPurPri),sum(nPurPriN),sum(nPurOth),sum(nPurOthN),sum(nSalUnD),sum(nSalCon), sum(nSalExe),sum(nSalExeN),sum(nSalPriN),sum(nSalGoodsN),sum(nInterStateN),sum(nSalOth),sum(nSalOthN),Sum(nGPurExe),Sum(nRPurExe),Sum(nGPurExeN),Sum(nRPurExeN),Sum(nGPurOth),Sum(nRPurOth),Sum(nGPurOthN),Sum(nRPurOthN),Sum(nGSaleCon),Sum(nRSaleCon),Sum(nGSalExe),Sum(nRSalExe),Sum(nGSalExeN),Sum(nRSalExeN),Sum(nGSalGoodsN),Sum(nRSalGoodsN),Sum(nGSalOth),Sum(nRSalOth),Sum(nGSalOthN),Sum(nRSalOthN) from tbldetailspurreg A Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and nOfficeID = " + Program.nOfficeID, "DT");
                        // A SUM query without GROUP BY returns one row even when nothing matches,
                        // with NULL sums. So this test passes whenever the query succeeds, and the
                        // NULLs reach the insert through ClsCommon.val like every other value.
                        if (dt.Rows.Count > 0)
                        {
                            // The select has already run, so if the target period and return are
                            // among the source pairs, their values are already in dt before being
                            // deleted here. Only rows for the target code, year, period, return
                            // and office are removed.
                            cn.Execute("delete from tbldetailspurreg Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                            // cFinYear and nOfficeID are written as quoted literals and the other
                            // keys without quotes. The 35 sums, indices 0 to 34 in select order,
                            // each pass through ClsCommon.val and are written unquoted.
                            cn.Execute("INSERT INTO  tbldetailspurreg (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurExe,nPurExeN,nPurPri,nPurPriN,nPurOth,nPurOthN " +
                                        ",nSalUnD,nSalCon,nSalExe,nSalExeN,nSalPriN,nSalGoodsN,nInterStateN,nSalOth,nSalOthN,nGPurExe,nRPurExe,nGPurExeN,nRPurExeN" +
                                        ",nGPurOth,nRPurOth,nGPurOthN,nRPurOthN,nGSaleCon,nRSaleCon,nGSalExe,nRSalExe,nGSalExeN,nRSalExeN" +
                                        ",nGSalGoodsN,nRSalGoodsN,nGSalOth,nRSalOth,nGSalOthN,nRSalOthN) values (" + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + "," +
                                         " " + Program.nReturnID + ",'" + Program.nOfficeID + "'," + ClsCommon.val(dt.Rows[0][0].ToString()) + "," + ClsCommon.val(dt.Rows[0][1].ToString()) + "," + ClsCommon.val(dt.Rows[0][2].ToString()) + "," + ClsCommon.val(dt.Rows[0][3].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][4].ToString()) + "," + ClsCommon.val(dt.Rows[0][5].ToString()) + ", " + ClsCommon.val(dt.Rows[0][6].ToString()) + " , " + ClsCommon.val(dt.Rows[0][7].ToString()) + "," + ClsCommon.val(dt.Rows[0][8].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][9].ToString()) + "," + ClsCommon.val(dt.Rows[0][10].ToString()) + "," + ClsCommon.val(dt.Rows[0][11].ToString()) + "," + ClsCommon.val(dt.Rows[0][12].ToString()) + ", " + ClsCommon.val(dt.Rows[0][13].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][14].ToString()) + "," + ClsCommon.val(dt.Rows[0][15].ToString()) + "," + ClsCommon.val(dt.Rows[0][16].ToString()) + "," + ClsCommon.val(dt.Rows[0][17].ToString()) + "," + ClsCommon.val(dt.Rows[0][18].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][19].ToString()) + "," + ClsCommon.val(dt.Rows[0][20].ToString()) + "," + ClsCommon.val(dt.Rows[0][21].ToString()) + "," + ClsCommon.val(dt.Rows[0][22].ToString()) + "," + ClsCommon.val(dt.Rows[0][23].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][24].ToString()) + "," + ClsCommon.val(dt.Rows[0][25].ToString()) + "," + ClsCommon.val(dt.Rows[0][26].ToString()) + "," + ClsCommon.val(dt.Rows[0][27].ToString()) + "," + ClsCommon.val(dt.Rows[0][28].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][29].ToString()) + "," + ClsCommon.val(dt.Rows[0][30].ToString()) + "," + ClsCommon.val(dt.Rows[0][31].ToString()) + "," + ClsCommon.val(dt.Rows[0][32].ToString()) + "," + ClsCommon.val(dt.Rows[0][33].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][34].ToString()) + ")");
                        }
                    }

                    // Purchase summary reads tblpurunregister for the three table ids
                    // PURREGVATGOODS, PURREGNVATGOODS and PURPRINCIPALAC only. Quantity, amount,
                    // tax and additional tax are summed inside IFNULL, so a group of NULLs yields
                    // 0. Rows are grouped by cType, cUsed, cGType, nRate, commodity detail id,
                    // nWTIncluded, cTableID and cTraType, and each distinct combination becomes
                    // one new row. The commodity master join supplies cName, which the insert does
                    // not use.
                    if (checkBox2.Checked == true)
                    {
                        //*********************
                        //PURCHASE SUMMARY
                        //*********************
                        dt = cn.Execute("select A.nCodeNo,A.nFinYear,A.nPeriod,A.nReturnID,A.nOfficeID,A.cTableID,A.cType,A.cUsed,A.nRate,IFNULL(SUM(A.nQty),0) as nQty,IFNULL(SUM(A.nAmt),0) as nAmt,A.nWTIncluded,IFNULL(SUM(A.nTax),0) as nTax,IFNULL(SUM(A.nATax),0) as nATax,C.cName,A.nCommID ,A.nGPurchase ,A.nRPurchase,A.nTaxPaid,A.cGType,A.cTraType from  tblpurunregister A left join tblcommoditydetails B on A.nCommID = B.nRecID left join tblcommoditymaster C on B.cCommID = C.nRecID Where (A.cTableID ='PURREGVATGOODS' or A.cTableID ='PURREGNVATGOODS' or A.cTableID = 'PURPRINCIPALAC') and A.nCodeno =" + Program.nCodeNo + " and A.nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and A.nOfficeID = " + Program.nOfficeID + " Group by cType ,cUsed,cGType ,nRate,B.nRecID,nWTIncluded,cTableID,cTraType ", "DT");
                        // A grouped query returns no rows when nothing matches. In that case the
                        // target's rows are left untouched rather than cleared.
                        if (dt.Rows.Count > 0)
                        {
                            // The delete carries the same three table ids as the select. Rows with
                            // other table ids in tblpurunregister, including those written by the
                            // unregistered purchase block, are kept.
                            cn.ExecuteResult("Delete From  tblpurunregister Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and (cTableID ='PURREGVATGOODS' or cTableID ='PURREGNVATGOODS' or cTableID = 'PURPRINCIPALAC') and nOfficeID = " + Program.nOfficeID + " ");
                            // Both initial values are replaced on every pass before use.
                            int nRecID1 = 1, nCommID = 0;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // The next id is read again on each pass because the previous
                                // insert raised the maximum. With a current max of 40, three
                                // groups get ids 41, 42 and 43, and IFNULL makes the first id 1 on
                                // an empty table. The max is taken over the whole table, not only
                                // this company's rows.
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                                // The stored commodity id is passed with the source row's own
                                // period and return, not the target's, and whatever CheckComm
                                // returns is what gets written. Convert.ToInt16 requires both the
                                // period and the return id to fit in a short.
                                nCommID = ClsCommon.CheckComm(Convert.ToInt32(dt.Rows[i]["nCommID"]), Convert.ToInt16(dt.Rows[i]["nPeriod"]), Convert.ToInt16(dt.Rows[i]["nReturnID"]), cn);
                                // Every value, numeric ones included, is written as a quoted
                                // literal. Keys come from Program and the rest come by column name
                                // from the grouped row.
                                cn.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cType,cUsed,nRate,nCommID,nQty,nAmt,nWTIncluded,nTax,nATax,nGPurchase,nRPurchase,nTaxPaid,cGType,cTraType) values ( '" + nRecID1 + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + dt.Rows[i]["cTableID"] + "','" + dt.Rows[i]["cType"] + "','" + dt.Rows[i]["cUsed"] + "','" + dt.Rows[i]["nRate"] + "','" + nCommID + "','" + dt.Rows[i]["nQty"] + "','" + dt.Rows[i]["nAmt"] + "','" + dt.Rows[i]["nWTIncluded"] + "','" + dt.Rows[i]["nTax"] + "','" + dt.Rows[i]["nATax"] + "','" + dt.Rows[i]["nGPurchase"] + "','" + dt.Rows[i]["nRPurchase"] + "','" + dt.Rows[i]["nTaxPaid"] + "','" + dt.Rows[i]["cGType"] + "','" + dt.Rows[i]["cTraType"] + "')");
                            }
                        }

                    }
                    // Unregistered purchases read the same table as the purchase summary, but only
                    // PURUNREGVATGOODS and PURUNREGNVATGOODS rows. Grouping here leaves out cGType
                    // and cTraType. nATax is read as a plain column rather than summed as in the
                    // purchase summary.
                    if (checkBox3.Checked == true)
                    {
                        //**************************
                        // Unregister Purchase
                        //**************************

                        dt = cn.Execute("select A.nCodeNo,A.nFinYear,A.nPeriod,A.nReturnID,A.nOfficeID,A.cTableID,A.cType,A.nRate,A.cUsed,A.nCommID,IFNULL(SUM(A.nQty),0) as nQty,IFNULL(SUM(A.nAmt),0) as nAmt,A.nWTIncluded,IFNULL(SUM(A.nTax),0) as nTax,C.cName ,A.nATax,A.nGPurchase,A.nRPurchase,A.nTaxPaid,A.cGType,A.cTraType from  tblpurunregister A left join tblcommoditydetails B on A.nCommID = B.nRecID left join tblcommoditymaster C on B.cCommID = C.nRecID Where (A.cTableID ='PURUNREGVATGOODS' or A.cTableID ='PURUNREGNVATGOODS') and A.nCodeno =" + Program.nCodeNo + " and A.nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and A.nOfficeID = " + Program.nOfficeID + " Group by cType ,cUsed ,nRate,B.nRecID,nWTIncluded,cTableID", "DT");
                        // With no matching groups there is no delete, so the target's unregistered
                        // rows remain.
                        if (dt.Rows.Count > 0)
                        {
                            // Limited to the two unregistered table ids, so registered purchase
                            // rows written by the block above stay in place.
                            cn.ExecuteResult("Delete From  tblpurunregister Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and (cTableID ='PURUNREGVATGOODS' or cTableID ='PURUNREGNVATGOODS') and nOfficeID = " + Program.nOfficeID + " ");
                            int nRecID1 = 1, nCommID = 0;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblpurunregister"));
                                nCommID = ClsCommon.CheckComm(Convert.ToInt32(dt.Rows[i]["nCommID"]), Convert.ToInt16(dt.Rows[i]["nPeriod"]), Convert.ToInt16(dt.Rows[i]["nReturnID"]), cn);
                                // Same insert shape as the purchase summary, with ids again taken
                                // from the max over the whole tblpurunregister table.
                                cn.Execute("INSERT INTO tblpurunregister(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cType,cUsed,nRate,nCommID,nQty,nAmt,nWTIncluded,nTax,nATax,nGPurchase,nRPurchase,nTaxPaid,cGType,cTraType) values ( '" + nRecID1 + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + dt.Rows[i]["cTableID"] + "','" + dt.Rows[i]["cType"] + "','" + dt.Rows[i]["cUsed"] + "','" + dt.Rows[i]["nRate"] + "','" + nCommID + "','" + dt.Rows[i]["nQty"] + "','" + dt.Rows[i]["nAmt"] + "','" + dt.Rows[i]["nWTIncluded"] + "','" + dt.Rows[i]["nTax"] + "','" + dt.Rows[i]["nATax"] + "','" + dt.Rows[i]["nGPurchase"] + "','" + dt.Rows[i]["nRPurchase"] + "','" + dt.Rows[i]["nTaxPaid"] + "','" + dt.Rows[i]["cGType"] + "','" + dt.Rows[i]["cTraType"] + "')");
                            }
                        }

                    }
                    // Interstate purchases sum 42 columns of tblpurinterstate into one row. It is
                    // written back by position, indices 0 to 41, in the same order as the insert's
                    // column list.
                    if (checkBox4.Checked == true)
                    {
                        //**************************
                        // Interstate Purchase
                        //**************************

                        dt = cn.Execute("select sum(nPurByTr),sum(nPurByTrN),sum(nPurPrin),sum(nPurPrinN),sum(nPurImport),sum(nPurImportN),sum(nPurExport),sum(nPurExportN), sum(nTaxable),sum(nTaxableN),sum(nOther),sum(nOtherN),sum(nPurEx),sum(nPurExN),Sum(nPurRByTr),Sum(nPurRByTrN),Sum(nPurNByTr),Sum(nPurNByTrN),Sum(nPurRPrin),Sum(nPurRPrinN),Sum(nPurNPrin),Sum(nPurNPrinN),Sum(nPurRImport),Sum(nPurRImportN),Sum(nPurNImport),Sum(nPurNImportN),Sum(nPurRExport),Sum(nPurRExportN),Sum(nPurNExport),Sum(nPurNExportN),Sum(nPurRTaxable),Sum(nPurRTaxableN),Sum(nPurNTaxable),Sum(nPurNTaxableN),Sum(nPurRAnyO),Sum(nPurRAnyON),Sum(nPurNAnyO),Sum(nPurNAnyON),Sum(nPurREXUP),Sum(nPurREXUPN),Sum(nPurNEXUP),Sum(nPurNEXUPN) from tblpurinterstate A Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and nOfficeID = " + Program.nOfficeID, "DT");
                        // An ungrouped SUM returns one row, as in the summary block, so whenever
                        // the query succeeds the target row is replaced.
                        if (dt.Rows.Count > 0)
                        {
                            // Removes the target's interstate purchase row before the single
                            // summed row is added.
                            cn.Execute("delete from tblpurinterstate Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                            // The column and value lists are each split over several string
                            // pieces. The first 14 sums cover nPurByTr to nPurExN and the
                            // remaining 28 cover the R and N pairs, in select order.
                            cn.Execute("INSERT INTO  tblpurinterstate (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurByTr,nPurByTrN,nPurPrin,nPurPrinN,nPurImport,nPurImportN,nPurExport,nPurExportN,nTaxable,nTaxableN,nOther,nOtherN,nPurEx,nPurExN " +
                                            ",nPurRByTr,nPurRByTrN,nPurNByTr,nPurNByTrN,nPurRPrin,nPurRPrinN,nPurNPrin,nPurNPrinN,nPurRImport,nPurRImportN,nPurNImport,nPurNImportN,nPurRExport,nPurRExportN,nPurNExport,nPurNExportN,nPurRTaxable,nPurRTaxableN,nPurNTaxable,nPurNTaxableN,nPurRAnyO,nPurRAnyON,nPurNAnyO,nPurNAnyON,nPurREXUP,nPurREXUPN,nPurNEXUP,nPurNEXUPN) values (" + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + "," +
                                        " " + Program.nReturnID + ",'" + Program.nOfficeID + "'," + ClsCommon.val(dt.Rows[0][0].ToString()) + "," + ClsCommon.val(dt.Rows[0][1].ToString()) + "," + ClsCommon.val(dt.Rows[0][2].ToString()) + "," + ClsCommon.val(dt.Rows[0][3].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][4].ToString()) + "," + ClsCommon.val(dt.Rows[0][5].ToString()) + ", " + ClsCommon.val(dt.Rows[0][6].ToString()) + " , " + ClsCommon.val(dt.Rows[0][7].ToString()) + "," + ClsCommon.val(dt.Rows[0][8].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][9].ToString()) + "," + ClsCommon.val(dt.Rows[0][10].ToString()) + "," + ClsCommon.val(dt.Rows[0][11].ToString()) + "," + ClsCommon.val(dt.Rows[0][12].ToString()) + "," + ClsCommon.val(dt.Rows[0][13].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][14].ToString()) + "," + ClsCommon.val(dt.Rows[0][15].ToString()) + "," + ClsCommon.val(dt.Rows[0][16].ToString()) + "," + ClsCommon.val(dt.Rows[0][17].ToString()) + "," + ClsCommon.val(dt.Rows[0][18].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][19].ToString()) + "," + ClsCommon.val(dt.Rows[0][20].ToString()) + "," + ClsCommon.val(dt.Rows[0][21].ToString()) + "," + ClsCommon.val(dt.Rows[0][22].ToString()) + "," + ClsCommon.val(dt.Rows[0][23].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][24].ToString()) + "," + ClsCommon.val(dt.Rows[0][25].ToString()) + "," + ClsCommon.val(dt.Rows[0][26].ToString()) + "," + ClsCommon.val(dt.Rows[0][27].ToString()) + "," + ClsCommon.val(dt.Rows[0][28].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][29].ToString()) + "," + ClsCommon.val(dt.Rows[0][30].ToString()) + "," + ClsCommon.val(dt.Rows[0][31].ToString()) + "," + ClsCommon.val(dt.Rows[0][32].ToString()) + "," + ClsCommon.val(dt.Rows[0][33].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][34].ToString()) + "," + ClsCommon.val(dt.Rows[0][35].ToString()) + "," + ClsCommon.val(dt.Rows[0][36].ToString()) + "," + ClsCommon.val(dt.Rows[0][37].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][38].ToString()) + "," + ClsCommon.val(dt.Rows[0][39].ToString()) + "," + ClsCommon.val(dt.Rows[0][40].ToString()) + "," + ClsCommon.val(dt.Rows[0][41].ToString()) + ")");
                        }
                    }

                    // Registered interstate sales read tbltaxinterstatesales rows with cTableID
                    // SaleVatGoods or SaleNonVatGoods. Rows are grouped by cTraType, commodity
                    // detail id, nRate, nWTIncluded and cTableID. Sale amount, return, net sale,
                    // tax and tax collected are summed, with NULL sums turned into 0.
                    if (checkBox5.Checked == true)
                    {
                        //**************************
                        // Register Interstate Sales
                        //**************************

                        dt = cn.Execute("select A.nRecID,A.nCodeNo,A.nFinYear,A.nPeriod,A.nReturnID,A.nOfficeID, A.cTableID,A.cTraType,A.nCommID,A.nRate,IFNULL(SUM(A.nSaleAmt),0) as nSaleAmt,IFNULL(SUM(A.nSaleReturn),0) as nSaleReturn,IFNULL(SUM(A.nNetSale),0)as nNetSale ,A.nWTIncluded,IFNULL(SUM(A.nTax),0) as nTax,IFNULL(SUM(A.nTaxCollected),0) as nTaxCollected,C.cName,A.cDealerType from tbltaxinterstatesales A left join tblcommoditydetails B on A.nCommID = B.nRecID left join tblcommoditymaster C on B.cCommID = C.nRecID  where A.nCodeNo = " + Program.nCodeNo + " and A.nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and A.nOfficeID = " + Program.nOfficeID + " and (A.cTableID='SaleVatGoods' or A.cTableID='SaleNonVatGoods') Group By cTraType,B.nRecID,nRate,nWTIncluded,cTableID", "DT");
                        // An empty result leaves the target's sale rows as they are.
                        if (dt.Rows.Count > 0)
                        {
                            // Only the two table ids read above are deleted. Rows with the
                            // GrdTaxInStatesale ids, handled in the next block, stay.
                            cn.Execute("Delete From tbltaxinterstatesales where nCodeNo = " + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and (cTableID='SaleVatGoods' or cTableID='SaleNonVatGoods')");
                            int nRecID1 = 1, nCommID = 0;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // nRecID is shared across all table ids of tbltaxinterstatesales,
                                // so this block and the next draw their ids from one sequence.
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                                nCommID = ClsCommon.CheckComm(Convert.ToInt32(dt.Rows[i]["nCommID"]), Convert.ToInt16(dt.Rows[i]["nPeriod"]), Convert.ToInt16(dt.Rows[i]["nReturnID"]), cn);
                                // nSaleAmt is written as read. Return, net sale, nWTIncluded, tax
                                // and tax collected go through ClsCommon.val and cDealerType
                                // through ClsCommon.Txt, all inside quotes.
                                cn.Execute("insert into tbltaxinterstatesales (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cTraType,nCommID,nRate,nSaleAmt,nSaleReturn,nNetSale,nWTIncluded,nTax,nTaxCollected,cDealerType) values ( '" + nRecID1 + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + dt.Rows[i]["cTableID"] + "','" + dt.Rows[i]["cTraType"] + "','" + nCommID + "','" + dt.Rows[i]["nRate"] + "','" + dt.Rows[i]["nSaleAmt"] + "','" + ClsCommon.val(dt.Rows[i]["nSaleReturn"].ToString()) + "','" + ClsCommon.val(dt.Rows[i]["nNetSale"].ToString()) + "','" + ClsCommon.val(dt.Rows[i]["nWTIncluded"].ToString()) + "','" + ClsCommon.val(dt.Rows[i]["nTax"].ToString()) + "','" + ClsCommon.val(dt.Rows[i]["nTaxCollected"].ToString()) + "','" + ClsCommon.Txt(dt.Rows[i]["cDealerType"].ToString()) + "')");
                            }
                        }
                    }
                    // Unregistered interstate sales run in two parts. The first sums 27 columns of
                    // tblinterstatesales into one row. The second copies grouped rows of
                    // tbltaxinterstatesales under the GrdTaxInStatesale table ids.
                    if (checkBox6.Checked == true)
                    {
                        //**************************
                        // Unregister Interstate Sales
                        //**************************

                        dt = cn.Execute("select sum(nExport),sum(nImport),sum(nOutside),sum(nUFormH),sum(nUFormI),sum(nUFormF),sum(nS56CEI),sum(nS56CEII),sum(nRExport),Sum(nNExport),Sum(nRImort),Sum(nNImort),Sum(nROutside),Sum(nNOutside),Sum(nRUnderH),Sum(nNUnderH),Sum(nRUnderI),Sum(nNUnderI),Sum(nRUnderF),Sum(nNUnderF),Sum(nRUSCEI),Sum(nNUSCEI),Sum(nRUSCEII),Sum(nNUSCEII),Sum(nGEXUPAC),Sum(nREXUPAC),Sum(nNEXUPAC) from tblinterstatesales A Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and nOfficeID = " + Program.nOfficeID + "", "DT");
                        // As with the other ungrouped sums, this holds whenever the query
                        // succeeds, and the summed row replaces the target's tblinterstatesales
                        // row.
                        if (dt.Rows.Count > 0)
                        {
                            cn.Execute("delete from tblinterstatesales Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                            // Indices 0 to 26 map in order onto the columns from nExport to
                            // nNEXUPAC, so the select list and the insert list must stay aligned.
                            cn.Execute("INSERT INTO  tblinterstatesales ( nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nExport , nImport , nOutside , nUFormH , nUFormI , nUFormF , nS56CEI , nS56CEII ,nRExport,nNExport,nRImort,nNImort,nROutside,nNOutside,nRUnderH,nNUnderH,nRUnderI,nNUnderI,nRUnderF,nNUnderF,nRUSCEI,nNUSCEI,nRUSCEII,nNUSCEII,nGEXUPAC,nREXUPAC,nNEXUPAC) values (" + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + "," +
                                        " " + Program.nReturnID + ",'" + Program.nOfficeID + "'," + ClsCommon.val(dt.Rows[0][0].ToString()) + "," + ClsCommon.val(dt.Rows[0][1].ToString()) + "," + ClsCommon.val(dt.Rows[0][2].ToString()) + "," + ClsCommon.val(dt.Rows[0][3].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][4].ToString()) + "," + ClsCommon.val(dt.Rows[0][5].ToString()) + ", " + ClsCommon.val(dt.Rows[0][6].ToString()) + " , " + ClsCommon.val(dt.Rows[0][7].ToString()) + ", " + ClsCommon.val(dt.Rows[0][8].ToString()) + ", " + ClsCommon.val(dt.Rows[0][9].ToString()) + "," + ClsCommon.val(dt.Rows[0][10].ToString()) + "" +
                                        ", " + ClsCommon.val(dt.Rows[0][11].ToString()) + "," + ClsCommon.val(dt.Rows[0][12].ToString()) + ", " + ClsCommon.val(dt.Rows[0][13].ToString()) + ", " + ClsCommon.val(dt.Rows[0][14].ToString()) + ", " + ClsCommon.val(dt.Rows[0][15].ToString()) + "" +
                                        ", " + ClsCommon.val(dt.Rows[0][16].ToString()) + ", " + ClsCommon.val(dt.Rows[0][17].ToString()) + ", " + ClsCommon.val(dt.Rows[0][18].ToString()) + ", " + ClsCommon.val(dt.Rows[0][19].ToString()) + ", " + ClsCommon.val(dt.Rows[0][20].ToString()) + "" +
                                        ", " + ClsCommon.val(dt.Rows[0][21].ToString()) + "," + ClsCommon.val(dt.Rows[0][22].ToString()) + ", " + ClsCommon.val(dt.Rows[0][23].ToString()) + ", " + ClsCommon.val(dt.Rows[0][24].ToString()) + ", " + ClsCommon.val(dt.Rows[0][25].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][26].ToString()) + ")");
                        }

                        // The second part reads GrdTaxInStatesaleVAT and GrdTaxInStatesaleNVAT
                        // rows. Unlike the registered block, cDealerType is also a grouping key,
                        // so sales that differ only in dealer type stay as separate rows.
                        dt = cn.Execute("select A.nRecID,A.nCodeNo,A.nFinYear,A.nPeriod,A.nReturnID,A.nOfficeID,A.cTableID,A.cTraType,A.nCommID,A.nRate,IFNULL(SUM(A.nSaleAmt),0) as nSaleAmt,IFNULL(SUM(A.nSaleReturn),0) as nSaleReturn,IFNULL(SUM(A.nNetSale),0) as nNetSale,A.nWTIncluded,IFNULL(SUM(A.nTax),0) as nTax,IFNULL(SUM(A.nTaxCollected),0) as nTaxCollected,C.cName,A.cDealerType from tbltaxinterstatesales A left join tblcommoditydetails B on A.nCommID = B.nRecID left join tblcommoditymaster C on B.cCommID = C.nRecID  where A.nCodeNo = " + Program.nCodeNo + " and A.nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and A.nOfficeID = " + Program.nOfficeID + " and (A.cTableID='GrdTaxInStatesaleVAT' or  A.cTableID='GrdTaxInStatesaleNVAT') Group By cTraType,B.nRecID,nRate,nWTIncluded,cDealerType,cTableID", "DT");
                        if (dt.Rows.Count > 0)
                        {
                            // Scoped to the two GrdTaxInStatesale ids, so the registered sale rows
                            // written above are not removed.
                            cn.Execute("Delete From tbltaxinterstatesales where nCodeNo = " + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and (cTableID='GrdTaxInStatesaleVAT' or  cTableID='GrdTaxInStatesaleNVAT')");
                            int nRecID1 = 1, nCommID = 0;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxinterstatesales"));
                                nCommID = ClsCommon.CheckComm(Convert.ToInt32(dt.Rows[i]["nCommID"]), Convert.ToInt16(dt.Rows[i]["nPeriod"]), Convert.ToInt16(dt.Rows[i]["nReturnID"]), cn);
                                // Unlike the registered insert, net sale, nWTIncluded, tax and tax
                                // collected are written unquoted after ClsCommon.val. nSaleReturn
                                // stays quoted.
                                cn.Execute("insert into tbltaxinterstatesales (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cTraType,nCommID,nRate,nSaleAmt,nSaleReturn,nNetSale,nWTIncluded,nTax ,nTaxCollected,cDealerType) values ( '" + nRecID1 + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + dt.Rows[i]["cTableID"] + "','" + dt.Rows[i]["cTraType"] + "','" + nCommID + "','" + dt.Rows[i]["nRate"] + "','" + dt.Rows[i]["nSaleAmt"] + "','" + ClsCommon.val(dt.Rows[i]["nSaleReturn"].ToString()) + "'," + ClsCommon.val(dt.Rows[i]["nNetSale"].ToString()) + "," + ClsCommon.val(dt.Rows[i]["nWTIncluded"].ToString()) + "," + ClsCommon.val(dt.Rows[i]["nTax"].ToString()) + "," + ClsCommon.val(dt.Rows[i]["nTaxCollected"].ToString()) + ",'" + ClsCommon.Txt(dt.Rows[i]["cDealerType"].ToString()) + "')");
                            }
                        }
                    }
                    // Tax paid and credit details also carry ITC earned, RITC details, RITC and
                    // the two last-return copies. All seven table steps run under this one
                    // checkbox.
                    if (checkBox8.Checked == true)
                    {
                        //**************************
                        // TAX Paid Details
                        //**************************

                        dt = cn.Execute("select sum(nPayTaxSourse),sum(nPayXXVIB),sum(nPayInsSch),sum(nPayOther),if(min(nPeriod)=nPeriod,nCrdPre,0),sum(nCrdAdj),sum(nCrdUPTTAct),sum(nCrdUS41),sum(nCrdUS15) from tbltaxpaycredit A Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and nOfficeID = " + Program.nOfficeID + "", "DT");
                        // Nine columns come back in one row: eight sums plus a fifth value from
                        // if(min(nPeriod)=nPeriod, nCrdPre, 0). That value is nCrdPre when the
                        // comparison holds and 0 otherwise, rather than a sum of nCrdPre.
                        if (dt.Rows.Count > 0)
                        {
                            cn.Execute("Delete From tbltaxpaycredit Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                            // Index 4 lands in nCrdPre, and all nine values pass through
                            // ClsCommon.val.
                            cn.Execute("INSERT INTO tbltaxpaycredit (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPayTaxSourse,nPayXXVIB,nPayInsSch,nPayOther,nCrdPre,nCrdAdj,nCrdUPTTAct,nCrdUS41,nCrdUS15 ) values ( " + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + "," +
                                        " " + Program.nReturnID + ",'" + Program.nOfficeID + "'," + ClsCommon.val(dt.Rows[0][0].ToString()) + "," + ClsCommon.val(dt.Rows[0][1].ToString()) + "," + ClsCommon.val(dt.Rows[0][2].ToString()) + "," + ClsCommon.val(dt.Rows[0][3].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][4].ToString()) + "," + ClsCommon.val(dt.Rows[0][5].ToString()) + ", " + ClsCommon.val(dt.Rows[0][6].ToString()) + " , " + ClsCommon.val(dt.Rows[0][7].ToString()) + " , " + ClsCommon.val(dt.Rows[0][8].ToString()) + ")");
                        }

                        // Payment rows of tblvatcstpay are copied one for one with no grouping.
                        // Every payment line of every source return appears again under the target
                        // period.
                        dt = cn.Execute("select nRecID, nCodeNo, nFinYear, nPeriod, nReturnID, nOfficeID, cType, cTaxLiability, nPayPeriod, cBank, cBranch, cChallan, cTCNo, cDueDate, cDatePay, nIntAmount, nCSTVATAmt from tblvatcstpay A Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and nOfficeID = " + Program.nOfficeID + "", "DT");
                        if (dt.Rows.Count > 0)
                        {
                            // The target's payment rows are deleted only after the source rows
                            // have been read, so any target rows among the source pairs are
                            // already held in dt.
                            cn.Execute("Delete From tblvatcstpay where nCodeNo = " + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                            int nRecID1 = 1;

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // A fresh id per row is taken from the whole tblvatcstpay table,
                                // starting at 1 on an empty table.
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblvatcstpay"));

                                // Type, liability, bank, branch, challan, certificate number and
                                // both date columns are copied as quoted text. Only nIntAmount and
                                // nCSTVATAmt go through ClsCommon.val and are left unquoted.
                                cn.Execute("insert into tblvatcstpay (nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID,cType, cTaxLiability , nPayPeriod , cBank , cBranch , cChallan , cTCNo , cDueDate , cDatePay , nIntAmount , nCSTVATAmt ) values ( '" + nRecID1 + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + dt.Rows[i]["cType"] + "','" + dt.Rows[i]["cTaxLiability"] + "','" + dt.Rows[i]["nPayPeriod"] + "','" + dt.Rows[i]["cBank"] + "','" + dt.Rows[i]["cBranch"] + "','" + dt.Rows[i]["cChallan"] + "','" + dt.Rows[i]["cTCNo"] + "','" + dt.Rows[i]["cDueDate"] + "','" + dt.Rows[i]["cDatePay"] + "'," + ClsCommon.val(dt.Rows[i]["nIntAmount"].ToString()) + "," + ClsCommon.val(dt.Rows[i]["nCSTVATAmt"].ToString()) + ")");
                            }
                        }

                        //**************************
                        // ITC Earned
                        //**************************

                        dt = cn.Execute("Select ifnull(sum(nITCSold),0),ifnull(sum(nITCSoldClaim),0),ifnull(sum(nITCManu),0),ifnull(sum(nITCManuClaim),0),ifnull(sum(nITCComm),0),ifnull(sum(nITCCommClaim),0),ifnull(sum(nITCDealer),0),ifnull(sum(nITCDealerClaim),0),ifnull(max(cDateLiable),''),ifnull(sum(nInstallCS),0),ifnull(sum(nInstallCSClaim),0),ifnull(sum(nInstallPreYr),0),ifnull(sum(nInstallPreYrClaim),0),ifnull(sum(nInstallCurrYr),0),ifnull(sum(nInstallCurrYrClaim),0),ifnull(sum(nInstallAnyYr),0),ifnull(sum(nInstallAnyYrClaim),0),ifnull(sum(nAnyRITC),0),ifnull(sum(nAnyRITCClaim),0),ifnull(sum(nITCCommFormIVAmt),0),ifnull(sum(nITCCommFormIVClm),0),ifnull(sum(nITCCG2010),0),ifnull(sum(nITCCG2011),0) From tblitcearned A Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and nOfficeID = " + Program.nOfficeID + " ", "DT");
                        // ITC earned wraps every sum in IFNULL, so an empty match gives zeros, and
                        // cDateLiable takes the largest value or an empty string. The ungrouped
                        // query returns one row, so this test holds whenever the query succeeds.
                        if (dt.Rows.Count > 0)
                        {
                            cn.Execute("Delete From tblitcearned Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                            // Index 8, cDateLiable, goes in as quoted text straight from the row
                            // without ClsCommon.val. The other 22 values pass through it.
                            cn.Execute("INSERT INTO  tblitcearned (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nITCSold,nITCSoldClaim,nITCManu,nITCManuClaim,nITCComm,nITCCommClaim,nITCDealer,nITCDealerClaim,cDateLiable,nInstallCS,nInstallCSClaim,nInstallPreYr,nInstallPreYrClaim,nInstallCurrYr,nInstallCurrYrClaim,nInstallAnyYr,nInstallAnyYrClaim,nAnyRITC,nAnyRITCClaim,nITCCommFormIVAmt,nITCCommFormIVClm,nITCCG2010,nITCCG2011) values ( " + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + "," +
                                        " " + Program.nReturnID + ",'" + Program.nOfficeID + "'," + ClsCommon.val(dt.Rows[0][0].ToString()) + "," + ClsCommon.val(dt.Rows[0][1].ToString()) + "," + ClsCommon.val(dt.Rows[0][2].ToString()) + "," + ClsCommon.val(dt.Rows[0][3].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][4].ToString()) + "," + ClsCommon.val(dt.Rows[0][5].ToString()) + ", " + ClsCommon.val(dt.Rows[0][6].ToString()) + " , " + ClsCommon.val(dt.Rows[0][7].ToString()) + " , '" + dt.Rows[0][8] + "' , " + ClsCommon.val(dt.Rows[0][9].ToString()) + " , " + ClsCommon.val(dt.Rows[0][10].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[0][11].ToString()) + "," + ClsCommon.val(dt.Rows[0][12].ToString()) + "," + ClsCommon.val(dt.Rows[0][13].ToString()) + "," + ClsCommon.val(dt.Rows[0][14].ToString()) + "," + ClsCommon.val(dt.Rows[0][15].ToString()) + "" +
                                        ", " + ClsCommon.val(dt.Rows[0][16].ToString()) + " , " + ClsCommon.val(dt.Rows[0][17].ToString()) + " , " + ClsCommon.val(dt.Rows[0][18].ToString()) + ", " + ClsCommon.val(dt.Rows[0][19].ToString()) + ", " + ClsCommon.val(dt.Rows[0][20].ToString()) + "" +
                                        ", " + ClsCommon.val(dt.Rows[0][21].ToString()) + ", " + ClsCommon.val(dt.Rows[0][22].ToString()) + ")");
                        }

                        //**************************
                        // RITC Details
                        //**************************

                        dt = cn.Execute("select A.nRecID,A.nCodeNo,A.nFinYear,A.nPeriod,A.nReturnID,A.nOfficeID,A.cTableId , A.nCommID , IFNULL(SUM(A.nQty),0) as nQty , IFNULL(SUM(A.nPurValue),0) as nPurValue , A.nRate , IFNULL(SUM(A.nAdmAmt),0) as nAdmAmt , IFNULL(SUM(A.nClaAmt),0) as nClaAmt,C.cName from tblritcdetails A left join tblcommoditydetails B on A.nCommID = B.nRecID left join tblcommoditymaster C on B.cCommID = C.nRecID   Where A.nCodeno =" + Program.nCodeNo + " and A.nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and A.nOfficeID = " + Program.nOfficeID + " Group By C.nRecID,nRate", "DT");
                        // RITC details are grouped by commodity master id and nRate, summing
                        // quantity, purchase value, admissible amount and claimed amount. The
                        // grouping key C.nRecID comes from a left join. Rows with no matching
                        // commodity master share a NULL key and fall into one group per rate.
                        if (dt.Rows.Count > 0)
                        {
                            // All of the target's tblritcdetails rows are removed, since the
                            // select has no table-id filter either.
                            cn.Execute("Delete  From tblritcdetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + "");
                            int nRecID1 = 1, nCommID = 0;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblritcdetails"));
                                // CheckComm gets the source row's period and return id, as in the
                                // other commodity blocks.
                                nCommID = ClsCommon.CheckComm(Convert.ToInt32(dt.Rows[i]["nCommID"]), Convert.ToInt16(dt.Rows[i]["nPeriod"]), Convert.ToInt16(dt.Rows[i]["nReturnID"]), cn);
                                // Reads are by position: index 6 is cTableId, 8 nQty, 9 nPurValue,
                                // 10 nRate, 11 nAdmAmt and 12 nClaAmt. Index 7, the raw nCommID,
                                // is replaced by the CheckComm result. Any change to the select's
                                // column order must follow these indices.
                                cn.Execute("insert into  tblritcdetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, cTableId , nCommID , nQty , nPurValue , nRate , nAdmAmt , nClaAmt ) values ( '" + nRecID1 + "','" + Program.nCodeNo + "','" + Program.cFinYear + "'," + Program.nPeriod + "," +
                                        " " + Program.nReturnID + ",'" + Program.nOfficeID + "','" + dt.Rows[i][6].ToString() + "','" + nCommID + "','" + dt.Rows[i][8].ToString() + "'," + ClsCommon.val(dt.Rows[i][9].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[i][10].ToString()) + "," + ClsCommon.val(dt.Rows[i][11].ToString()) + ", " + ClsCommon.val(dt.Rows[i][12].ToString()) + ")");
                            }
                        }

                        //**************************
                        // RITC
                        //**************************

                        dt = cn.Execute("select cDescription , nQTY , nExcTax , nREgAmt , nTreaAmt , nDisQty , nDisValue , nIntupTax , nRITCAmt , nInsAmt from tblritc A Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and nOfficeID = " + Program.nOfficeID + "", "DT");
                        // RITC rows are copied one for one, like payments, so lines from every
                        // source return are kept separately.
                        if (dt.Rows.Count > 0)
                        {
                            // Removes every tblritc row of the target code, year, period, return
                            // and office once source rows exist.
                            cn.Execute("Delete  From tblritc Where nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + "  and nReturnID = " + Program.nReturnID + "  and nOfficeID = " + Program.nOfficeID + "");
                            int nRecID1 = 1;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblritc"));
                                // cDescription, index 0, goes in as quoted text. Indices 1 to 9
                                // pass through ClsCommon.val in select order.
                                cn.Execute("insert into  tblritc  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, cDescription , nQTY , nExcTax , nREgAmt , nTreaAmt , nDisQty , nDisValue , nIntupTax , nRITCAmt , nInsAmt ) values ( '" + nRecID1 + "','" + Program.nCodeNo + "','" + Program.cFinYear + "'," + Program.nPeriod + "," +
                                        " " + Program.nReturnID + ",'" + Program.nOfficeID + "','" + dt.Rows[i][0].ToString() + "'," + ClsCommon.val(dt.Rows[i][1].ToString()) + "" +
                                        "," + ClsCommon.val(dt.Rows[i][2].ToString()) + "," + ClsCommon.val(dt.Rows[i][3].ToString()) + "," + ClsCommon.val(dt.Rows[i][4].ToString()) + "," + ClsCommon.val(dt.Rows[i][5].ToString()) + "" +
                                        ", " + ClsCommon.val(dt.Rows[i][6].ToString()) + ", " + ClsCommon.val(dt.Rows[i][7].ToString()) + ", " + ClsCommon.val(dt.Rows[i][8].ToString()) + ", " + ClsCommon.val(dt.Rows[i][9].ToString()) + ")");
                            }
                        }

                        //**************************
                        // RITC From Last Return
                        //**************************
                        int nLPeriod = 0;
                        // The last two copies read from one earlier return found through
                        // GetLastPeriod and GetLastReturnID, not from the strPeriod pairs. Their
                        // rows are therefore not summed across periods.
                        nLPeriod = GetLastPeriod(Program.cFinYear, true, cn);

                        // GetLastReturnID is called with the period just found, and its result
                        // chooses the single return whose tblitccgaft rows are copied.
                        dt = cn.Execute("Select * from tblitccgaft Where nCodeNo=" + Program.nCodeNo + " And nFinYear='" + Program.cFinYear + "' And nPeriod = " + nLPeriod + " And nReturnID=" + GetLastReturnID(Program.cFinYear, nLPeriod, cn) + " And nOfficeID = " + Program.nOfficeID + "", "Data");
                        // If nothing is found, the target's rows in tblitccgaft are left
                        // untouched.
                        if (dt.Rows.Count > 0)
                        {
                            // Deletes by the target keys. The source rows were read into dt first,
                            // so they are reinserted even when the last return is the target
                            // itself.
                            cn.Execute("Delete From tblitccgaft Where nCodeNo=" + Program.nCodeNo + " And nFinYear='" + Program.cFinYear + "' And nPeriod=" + Program.nPeriod + " And nReturnID=" + Program.nReturnID + " And nOfficeID=" + Program.nOfficeID + "", "Data");
                            int nRecID1 = 1;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // The next id is taken from the whole tblitccgaft table on each
                                // pass.
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblitccgaft"));
                                // Each source value is prefixed with a space before ClsCommon.Txt
                                // or ClsCommon.val. The string concatenation turns DBNull or null
                                // into empty text, so the helpers always receive a string.
                                cn.Execute("Insert into tblitccgaft(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTFinYear,nPurAmt,nITCErnCG,nITCClmLP,nITCClmDy) " +
                                            "Values('" + nRecID1 + "'" + "," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + "" + "," + Program.nReturnID + "" + "," + Program.nOfficeID + "" + ",'" + ClsCommon.Txt(" " + dt.Rows[i]["cTFinYear"]) + "'" +
                                            "," + ClsCommon.val(" " + dt.Rows[i]["nPurAmt"]) + "" + "," + ClsCommon.val(" " + dt.Rows[i]["nITCErnCG"]) + "" + "," + ClsCommon.val(" " + dt.Rows[i]["nITCClmLP"]) + "" + "," + ClsCommon.val(" " + dt.Rows[i]["nITCClmDy"]) + "" + ")", "Data");
                            }
                        }

                        //**************************
                        // INSURENCE From Last Return
                        //**************************

                        dt = cn.Execute("Select * from tblitccgason Where nCodeNo=" + Program.nCodeNo + " And nFinYear='" + Program.cFinYear + "' And nPeriod = " + nLPeriod + " And nReturnID=" + GetLastReturnID(Program.cFinYear, nLPeriod, cn) + " And nOfficeID=" + Program.nOfficeID + "", "Data");
                        // Removes the target's tblitccgason rows only when the last return has
                        // rows. GetLastReturnID is called again with the same nLPeriod.
                        if (dt.Rows.Count > 0)
                        {
                            cn.Execute("Delete From tblitccgason Where nCodeNo=" + Program.nCodeNo + " And nFinYear='" + Program.cFinYear + "' And nPeriod=" + Program.nPeriod + " And nReturnID=" + Program.nReturnID + " And nOfficeID=" + Program.nOfficeID + "", "Data");
                            int nRecID1 = 1;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblitccgason"));

                                // cTFinYear and five numeric columns are copied with the same
                                // space-prefix pattern as the block above.
                                cn.Execute("Insert into tblitccgason(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTFinYear,nNoIns,nErnCap,nClaUp,nClaDur,nInsPeriod) " +
                                            "Values('" + nRecID1 + "'" + "," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + "" + "," + Program.nReturnID + "" + "," + Program.nOfficeID + "" + ",'" + ClsCommon.Txt(" " + dt.Rows[i]["cTFinYear"]) + "'" +
                                            "," + ClsCommon.val(" " + dt.Rows[i]["nNoIns"]) + "" + "," + ClsCommon.val(" " + dt.Rows[i]["nErnCap"]) + "" + "," + ClsCommon.val(" " + dt.Rows[i]["nClaUp"]) + "" + "," + ClsCommon.val(" " + dt.Rows[i]["nClaDur"]) + "" + "," + ClsCommon.val(" " + dt.Rows[i]["nInsPeriod"]) + "" + ")", "Data");
                            }
                        }
                    }
                    // Sales through principal groups tblsaleprincipal rows by commodity id, goods
                    // type, transaction type and dealer type. Quantity, gross, return, net, tax
                    // and additional tax are summed, with NULL sums turned into 0.
                    if (checkBox7.Checked == true)
                    {
                        //**************************
                        // Sale Through Principal
                        //**************************

                        dt = cn.Execute("select A.nRecID,A.nCodeNo,A.nFinYear,A.nPeriod,A.nReturnID,A.nOfficeID,A.cTranType,A.cGoodsType,A.cDealerType,A.nCommID,IFNULL(SUM(A.nQty),0) as nQty,IFNULL(SUM(A.nGross),0) as nGross,IFNULL(SUM(A.nReturn),0)as nReturn ,A.cTaxIncluded,IFNULL(SUM(A.nNet),0) as nNet,IFNULL(SUM(A.nTaxAmt),0) as nTaxAmt,IFNULL(SUM(A.nAddTaxAmt),0) as nAddTaxAmt,C.cName,A.cTranType from tblsaleprincipal A left join tblcommoditydetails B on A.nCommID = B.nRecID left join tblcommoditymaster C on B.cCommID = C.nRecID  where A.nCodeNo = " + Program.nCodeNo + " and A.nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and A.nOfficeID = " + Program.nOfficeID + "  Group By  A.nCommID,cGoodsType,cTranType,cDealerType", "DT");
                        // With no groups the target's rows stay.
                        if (dt.Rows.Count > 0)
                        {
                            // Every target row of tblsaleprincipal is removed, since the source
                            // query has no table-id filter.
                            cn.Execute("Delete From tblsaleprincipal where nCodeNo = " + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
                            int nRecID1 = 1, nCommID = 0;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblsaleprincipal"));
                                // The commodity id is resolved with the source period and return
                                // before the insert.
                                nCommID = ClsCommon.CheckComm(Convert.ToInt32(dt.Rows[i]["nCommID"]), Convert.ToInt16(dt.Rows[i]["nPeriod"]), Convert.ToInt16(dt.Rows[i]["nReturnID"]), cn);
                                // Quantity and gross are written as read, and return goes through
                                // ClsCommon.val, all three quoted. Net, tax and additional tax go
                                // through ClsCommon.val unquoted, while cTaxIncluded and cTranType
                                // are quoted text.
                                cn.Execute("INSERT into tblsaleprincipal (nRecID,nCodeNo, nFinYear,nPeriod,nReturnID, nOfficeID,cGoodsType, cDealerType,nCommID,nQty,nGross,nReturn,nNet,cTaxIncluded,nTaxAmt,nAddTaxAmt,cTranType) values ( '" + nRecID1 + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','" + dt.Rows[i]["cGoodsType"] + "','" + dt.Rows[i]["cDealerType"] + "','" + nCommID + "','" + dt.Rows[i]["nQty"] + "','" + dt.Rows[i]["nGross"] + "','" + ClsCommon.val(dt.Rows[i]["nReturn"].ToString()) + "'," + ClsCommon.val(dt.Rows[i]["nNet"].ToString()) + ",'" + dt.Rows[i]["cTaxIncluded"] + "'," + ClsCommon.val(dt.Rows[i]["nTaxAmt"].ToString()) + "," + ClsCommon.val(dt.Rows[i]["nAddTaxAmt"].ToString()) + ",'" + dt.Rows[i]["cTranType"] + "')");
                            }
                        }
                    }
                    // Commission agent sales read tblcommagentsalepur rows with cTblID SALE,
                    // grouped by commodity id and dealer type, with the money columns summed.
                    // cCRNo, cDate, cUsedType, cTCNO and cTCDAte are not grouped, so one value of
                    // each is carried into the new row.
                    if (checkBox9.Checked == true)
                    {
                        //*************************
                        // Commission Agents Sold
                        //*************************

                        dt = cn.Execute("select A.nRecID,A.nCodeNo,A.nFinYear,A.nPeriod,A.nReturnID,A.nOfficeID,A.cDealerType,A.cCRNo,A.cDate,A.nCommID,A.cUsedType,IFNULL(SUM(A.nQty),0) as nQty,IFNULL(SUM(A.nGross),0) as nGross,IFNULL(SUM(A.nReturn),0)as nReturn ,IFNULL(SUM(A.nNet),0) as nNet,IFNULL(SUM(A.nAmtTax),0) as nAmtTax,IFNULL(SUM(A.nAmtPaid),0) as nAmtPaid,A.cTCNO,A.cTCDAte,C.cName from tblcommagentsalepur A left join tblcommoditydetails B on A.nCommID = B.nRecID left join tblcommoditymaster C on B.cCommID = C.nRecID  where A.nCodeNo = " + Program.nCodeNo + " and A.nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and A.nOfficeID = " + Program.nOfficeID + " and cTblID = 'SALE' Group By A.nCommID,cDealerType", "DT");
                        // An empty result keeps the target's SALE rows.
                        if (dt.Rows.Count > 0)
                        {
                            // The cTblID filter keeps the PUR rows, handled in the next block, out
                            // of this delete.
                            cn.Execute("Delete From tblcommagentsalepur where nCodeNo = " + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cTblID = 'SALE' ");
                            int nRecID1 = 1, nCommID = 0;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Ids come from one sequence across both the SALE and PUR rows of
                                // tblcommagentsalepur.
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommagentsalepur"));
                                nCommID = ClsCommon.CheckComm(Convert.ToInt32(dt.Rows[i]["nCommID"]), Convert.ToInt16(dt.Rows[i]["nPeriod"]), Convert.ToInt16(dt.Rows[i]["nReturnID"]), cn);
                                // cTblID is written as the literal SALE, matching the filter used
                                // to read and delete.
                                cn.Execute("INSERT into tblcommagentsalepur (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID, cDealerType,cCRNo,cDate,nCommID,nQty,nGross,nReturn,nNet,nAmtTax,nAmtPaid,cTCNO,cTCDAte,cUsedType) values ( '" + nRecID1 + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','SALE','" + dt.Rows[i]["cDealerType"] + "','" + dt.Rows[i]["cCRNo"] + "','" + dt.Rows[i]["cDate"] + "','" + nCommID + "','" + dt.Rows[i]["nQty"] + "','" + dt.Rows[i]["nGross"] + "','" + ClsCommon.val(dt.Rows[i]["nReturn"].ToString()) + "'," + ClsCommon.val(dt.Rows[i]["nNet"].ToString()) + "," + ClsCommon.val(dt.Rows[i]["nAmtTax"].ToString()) + "," + ClsCommon.val(dt.Rows[i]["nAmtPaid"].ToString()) + ",'" + dt.Rows[i]["cTCNO"] + "','" + dt.Rows[i]["cTCDAte"] + "','" + dt.Rows[i]["cUsedType"] + "')");
                            }
                        }
                    }
                    // Commission agent purchases use the same table and columns as the sales
                    // block, restricted to cTblID PUR. cUsedType is added to the grouping, so
                    // different used types stay apart.
                    if (checkBox10.Checked == true)
                    {
                        //******************************
                        // Commission Agents Purchased
                        //******************************

                        dt = cn.Execute("select A.nRecID,A.nCodeNo,A.nFinYear,A.nPeriod,A.nReturnID,A.nOfficeID,A.cDealerType,A.cCRNo,A.cDate,A.nCommID,A.cUsedType,IFNULL(SUM(A.nQty),0) as nQty,IFNULL(SUM(A.nGross),0) as nGross,IFNULL(SUM(A.nReturn),0)as nReturn ,IFNULL(SUM(A.nNet),0) as nNet,IFNULL(SUM(A.nAmtTax),0) as nAmtTax,IFNULL(SUM(A.nAmtPaid),0) as nAmtPaid,A.cTCNO,A.cTCDAte,C.cName from tblcommagentsalepur A left join tblcommoditydetails B on A.nCommID = B.nRecID left join tblcommoditymaster C on B.cCommID = C.nRecID  where A.nCodeNo = " + Program.nCodeNo + " and A.nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and A.nOfficeID = " + Program.nOfficeID + " and cTblID = 'PUR' Group By A.nCommID,cDealerType,cUsedType", "DT");
                        // With no PUR groups the target's purchase rows are unchanged.
                        if (dt.Rows.Count > 0)
                        {
                            // Only the target's PUR rows are deleted, leaving the SALE rows
                            // written above.
                            cn.Execute("Delete From tblcommagentsalepur where nCodeNo = " + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " and cTblID = 'PUR' ");
                            int nRecID1 = 1, nCommID = 0;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommagentsalepur"));
                                nCommID = ClsCommon.CheckComm(Convert.ToInt32(dt.Rows[i]["nCommID"]), Convert.ToInt16(dt.Rows[i]["nPeriod"]), Convert.ToInt16(dt.Rows[i]["nReturnID"]), cn);
                                // Same insert as the sales block, with cTblID written as the
                                // literal PUR.
                                cn.Execute("INSERT into tblcommagentsalepur (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID, cDealerType,cCRNo,cDate,nCommID,nQty,nGross,nReturn,nNet,nAmtTax,nAmtPaid,cTCNO,cTCDAte,cUsedType) values ( '" + nRecID1 + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + Program.nOfficeID + "','PUR','" + dt.Rows[i]["cDealerType"] + "','" + dt.Rows[i]["cCRNo"] + "','" + dt.Rows[i]["cDate"] + "','" + nCommID + "','" + dt.Rows[i]["nQty"] + "','" + dt.Rows[i]["nGross"] + "','" + ClsCommon.val(dt.Rows[i]["nReturn"].ToString()) + "'," + ClsCommon.val(dt.Rows[i]["nNet"].ToString()) + "," + ClsCommon.val(dt.Rows[i]["nAmtTax"].ToString()) + "," + ClsCommon.val(dt.Rows[i]["nAmtPaid"].ToString()) + ",'" + dt.Rows[i]["cTCNO"] + "','" + dt.Rows[i]["cTCDAte"] + "','" + dt.Rows[i]["cUsedType"] + "')");
                            }
                        }
                    }
                    // Adjustments from tbladjxxxiii convert cMonth to a signed integer named
                    // nMonth. Rows are grouped by that month, cYearFrom and cOrderNo, and nAmt is
                    // summed. Ordering by nRecID decides the order in which new ids are handed
                    // out.
                    if (checkBox11.Checked == true)
                    {
                        //*****************************
                        // Annexxure-III 
                        //*****************************

                        dt = cn.Execute("Select A.nRecid ,A.cOrderNo,convert(A.cMonth,SIGNED) as `nMonth`,SUM(A.nAmt) as `nAmt`,A.cYearFrom From tbladjxxxiii as A where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' " + strPeriod + " and nOfficeID = " + Program.nOfficeID + " Group By nMonth,cYearFrom,cOrderNo order by nRecID ", "DATA");
                        // With no groups the target's rows are left alone.
                        if (dt.Rows.Count > 0)
                        {
                            // Removes every tbladjxxxiii row of the target before the grouped rows
                            // are added.
                            cn.Execute("Delete From tbladjxxxiii where nCodeNo = " + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "  ");
                            int nRecID1 = 1;
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // The max is read over nRecid. Each pass adds one to the highest
                                // id left by the previous insert.
                                nRecID1 = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecid),0)+1 from tbladjxxxiii"));
                                // The integer nMonth is written back into the text column cMonth
                                // in quotes, so a stored '03' comes back as '3' after the
                                // conversion.
                                cn.Execute("insert into tbladjxxxiii (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cOrderNo,cMonth,nAmt,cYearFrom) values ( '" + nRecID1 + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + dt.Rows[i]["cOrderNo"] + "','" + dt.Rows[i]["nMonth"] + "','" + dt.Rows[i]["nAmt"] + "','" + dt.Rows[i]["cYearFrom"] + "')");
                            }
                        }
                    }

                    // Runs only when source periods were found. The click's sender and event args
                    // are handed on to the Activated handler.
                    ClearRecord();
                    FillRecord();
                    FrmDetailOfPurchaseSale_Activated(sender, e);
                    
                }
                // Reached after a confirmed import whether or not any period had data. groupImport
                // is hidden and groupBox1 shown.
                groupImport.Visible = false;
                groupBox1.Visible = true;
            }

        }
    }
}
