/*
 * Saves whatever the form is currently editing, chosen by GrdType, into the table that matches
 * that grid type. "Part1" saves the header controls as one row per code and year. Most grid types
 * walk dataGridView2, pick rows whose flag cell holds "1", reuse the record id kept in a hidden
 * cell or allocate Max(nRecID)+1, then delete and re-insert that record scoped to Program.nCodeNo
 * and Program.cFinYear. Some types also scope by Program.nPeriod and AuditReturnID. Each branch
 * relies on its own fixed column layout in dataGridView2, and writing the flag and id back into
 * the grid is what lets a later save replace rows rather than add them.
 */
using System;
using System.Windows.Forms;
using System.Windows;
namespace CYLAVIK.Forms
{
    public partial class FrmPartI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs at most one branch: the "Part1" test is a separate if, and the rest form one
        /// else-if chain whose GrdType values are all different from "Part1". Every statement goes
        /// through a new DbConnection with no transaction shown, so an exception part way through
        /// leaves earlier rows written. The closing lines restore the exit caption and re-enable
        /// the task pane only if no query throws.
        /// </summary>
        private void SaveData()
        {
            // GRecID and GRecIDRow are doubles filled from Convert.ToInt32, so a whole id such as
            // 12 concatenates into SQL as "12" with no decimal part. ID holds the raw string that
            // ExecuteResult returns.
            DbConnection objDB = new DbConnection(); string ID; double GRecID; double GRecIDRow;
            // The header keeps a single row per code and financial year: the old row is deleted
            // outright and a new one inserted, with no flag or stored id involved.
            if (GrdType == "Part1")
            {
                objDB.Execute("Delete From tblarpart1 where nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "' ");
                // Runs after the delete, so the new id is the table-wide maximum plus one. With
                // rows up to nRecID 7 this gives 8; on an empty table IFNULL turns the NULL
                // maximum into 1. If the deleted row held the maximum, its id comes back.
                ID = objDB.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblarpart1 ");
                // Each checkbox is written as '1' or '0'. Free-text boxes pass through
                // ClsCommon.Txt, but the combo SelectedValue objects are concatenated directly, so
                // a combo with no selection (null) contributes an empty string.
                objDB.Execute("insert into tblarpart1 (nRecID,nCodeNo,nFinYear,cEntiNo,nFirmID,nConID,cAuditReportDate,cPeriodFrom,cPeriodTo,nIsAct2008,nIsAct1956,nIsChBusiness,nIsChStock,nIsChSystem,nIsChOther,cOther) values ( '" + ID + "' ,' " + Program.nCodeNo + "','" + Program.cFinYear + " ','" + ClsCommon.Txt(TxtCertificateEntitleNo.Text) + "','" + CmbFirm.SelectedValue + "','" + CmbConsultant.SelectedValue + "' , '" + ClsCommon.Txt(TxtAuditReport.Text) + "','" + ClsCommon.Txt(TxtxRtnVerifiedFrom.Text) + "','" + ClsCommon.Txt(TxtRtnVerifiedTo.Text) + "','" + (ChlUnUPVATAct8.Checked ? "1" : "0") + "','" + (ChkUnCSTAct56.Checked ? "1" : "0") + "','" + (ChkConstOfBus.Checked ? "1" : "0") + "','" + (ChkMethOfValOfStock.Checked ? "1" : "0") + "','" + (ChkAccSystem.Checked ? "1" : "0") + "','" + (ChkOther.Checked ? "1" : "0") + " ','" + ClsCommon.Txt(TxtOther.Text) + "')");
            }
            // These three grid types share tbldescription and are told apart only by cTableID =
            // GrdType. Layout: cell 1 text, cell 3 flag, cell 4 stored id.
            if (GrdType == "ACMaintained" || GrdType == "DocumentInSupport" || GrdType == "AnyOtherDocument")
            {
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Convert.ToString turns null and DBNull cells into "", so a blank description
                    // never saves even when flagged. Any flag value other than exactly "1" also
                    // skips the row.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[3].Value) == "1")
                    {
                        // An empty id cell marks a row never saved: it gets the table maximum plus
                        // one (max 41 gives 42). Otherwise the id written back by an earlier save
                        // is reused so the record is replaced in place.
                        if (Convert.ToString(dataGridView2[4, i].Value) == "")
                            GRecIDRow = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbldescription"));
                        else
                            GRecIDRow = Convert.ToInt32(dataGridView2[4, i].Value);
                        // The delete matches code, id and cTableID but not the financial year.
                        objDB.Execute("Delete From tbldescription where nCodeNo = '" + Program.nCodeNo + "' and nRecID=" + GRecIDRow + " and cTableID  = '" + GrdType + "' ");
                        objDB.Execute("insert into tbldescription (nRecID,nCodeNo, nFinYear ,cTableID,cDescription) values ( '" + GRecIDRow + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + GrdType + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[1].Value)) + "')");
                        // Clearing the flag stops this row from being written again on the next
                        // save unless it is edited and flagged anew.
                        dataGridView2.Rows[i].Cells[3].Value = "";
                        // Storing the id in the hidden cell is what makes the next save take the
                        // reuse path above instead of allocating another id.
                        dataGridView2.Rows[i].Cells[4].Value = GRecIDRow;
                    }
                }
            }
            else if (GrdType == "CommodityDetail")
            {
                // CommodityDetail rows: cell 1 class of goods, cell 2 commodity id, cells 3 and 4
                // rates, cell 6 flag, cell 7 stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // A row needs both a commodity (cell 2) and a tax rate (cell 3) besides the
                    // flag; the additional rate in cell 4 may be blank.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[3].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[6].Value) == "1")
                    {
                        if (Convert.ToString(dataGridView2[7, i].Value) == "")
                            GRecIDRow = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblgeninfocomm"));
                        else
                            GRecIDRow = Convert.ToInt32(dataGridView2[7, i].Value);
                        objDB.Execute("Delete From tblgeninfocomm where nCodeNo = '" + Program.nCodeNo + "' and nFinYear  = '" + Program.cFinYear + "'and nRecID=" + GRecIDRow + " ");
                        // Cell 2 is concatenated as its raw value, while the two rates go through
                        // ClsCommon.val before being quoted.
                        objDB.Execute("insert into tblgeninfocomm (nRecID,nCodeNo,nFinYear,cClassGoods,nCommID,nTaxRate,nAddTaxRate) values ( '" + GRecIDRow + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[1].Value)) + "','" + dataGridView2.Rows[i].Cells[2].Value + "' ,'" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "' ,'" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "')");
                        dataGridView2.Rows[i].Cells[6].Value = "";
                        dataGridView2.Rows[i].Cells[7].Value = GRecIDRow;
                    }
                }
            }
            else if (GrdType == "SummaryOfResult")
            {
                // Starts at 1, so row 0 of this grid is never saved.
                for (int i = 1; i < dataGridView2.Rows.Count; i++)
                {
                    // Either amount column (cell 2 as per return, cell 3 as per accounts) is
                    // enough for the row to qualify. Cell 0 supplies the cRowID written with it.
                    if ((Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[3].Value) != "") && Convert.ToString(dataGridView2.Rows[i].Cells[5].Value) == "1")
                    {
                        if (Convert.ToString(dataGridView2[6, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblarpartsummary"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[6, i].Value);
                        objDB.Execute("Delete From tblarpartsummary where nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "' and nRecID = '" + GRecID + "' ");
                        objDB.Execute(" insert into tblarpartsummary (nRecID,nCodeNo,nFinYear,cRowID,nAsReturnAmt,nAsAcAmt) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[i].Cells[0].Value + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "')");
                        dataGridView2.Rows[i].Cells[5].Value = "";
                        dataGridView2.Rows[i].Cells[6].Value = GRecID;
                    }
                }
            }
            else if (GrdType == "ReviseReturn")
            {
                // ReviseReturn rows: cells 1 and 2 are from/to text, cells 3 and 4 amounts, cell 6
                // flag, cell 7 stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Any one of the four data cells being non-empty qualifies the row when it is
                    // flagged.
                    if ((Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[3].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[4].Value) != "") && Convert.ToString(dataGridView2.Rows[i].Cells[6].Value) == "1")
                    {
                        if (Convert.ToString(dataGridView2[7, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblarpartadvised"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[7, i].Value);
                        objDB.Execute("Delete From tblarpartadvised where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nRecID = '" + GRecID + "' ");
                        // The two period cells go through ClsCommon.Txt as text; the difference
                        // and claim amounts go through ClsCommon.val.
                        objDB.Execute("insert into tblarpartadvised (nRecID,nCodeNo,nFinYear,cReturnFrom,cReturnTo,nDifAmt,nClaimAmt) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[1].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "')");
                        dataGridView2.Rows[i].Cells[6].Value = "";
                        dataGridView2.Rows[i].Cells[7].Value = GRecID;
                    }
                }
            }
            else if (GrdType == "FormIssuedByDepartment")
            {
                // Stops at Count-1, so the last grid row is never saved here.
                for (int i = 0; i < dataGridView2.Rows.Count-1; i++)
                {
                    // The id comes straight from cell 0 rather than from a Max(nRecID)+1 lookup,
                    // so rows must already carry their id. The flag lives in cell 9.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[9].Value) == "1")
                    {

                        // Besides code and year, the delete also matches period, AuditReturnID and
                        // cFormType. This keeps forms saved for one return separate from another
                        // return's forms.
                        objDB.Execute("Delete From tblformissued where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + AuditReturnID + "'and cFormType = '" + GrdType + "' and nRecID=" + dataGridView2.Rows[i].Cells[0].Value + "");
                        objDB.Execute("insert into tblformissued (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cFormType,cFormName,nOpBalance,nRecevied,nUsed,nUsedAmt,nLostDestroy,nSurrended) values ( '" + dataGridView2.Rows[i].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','" + dataGridView2.Rows[i].Cells[1].Value + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[5].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[6].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[7].Value)) + "')");
                        // The flag is reset to "0" here rather than to "".
                        dataGridView2.Rows[i].Cells[9].Value = "0";

                    }
                }
            }
            else if (GrdType == "AmounCoveredByForm")
            {
                // Cell 0 holds the record key, stored in the cRecID column. Cells 2 and 3 are the
                // declaration number and covered amount, and cell 4 is the flag.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[4].Value) == "1")
                    {
                        // Scoped like the issued-forms delete above: code, year, period,
                        // AuditReturnID, form type and key.
                        objDB.Execute("Delete From tblformissuedcov where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + AuditReturnID + "'and cFormType = '" + GrdType + "' and cRecID=" + dataGridView2.Rows[i].Cells[0].Value + "");
                        objDB.Execute("insert into tblformissuedcov (cRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cFormType,nDecNo,nCovAmt) values ( '" + dataGridView2.Rows[i].Cells[0].Value + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "  ','" + AuditReturnID + " ','" + GrdType + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "')");
                        // Reset to "0", matching the issued-forms branch rather than the "" used
                        // elsewhere.
                        dataGridView2.Rows[i].Cells[4].Value = "0";
                        
                    }
                }
            }
            else if (GrdType == "DetailInformation")
            {

                // DetailInformation rows: cell 1 date, cell 2 name, cell 3 result, cell 5 flag,
                // cell 6 stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Only the name in cell 2 is required; date and result may be blank.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[5].Value) == "1")
                    {

                        if (Convert.ToString(dataGridView2[6, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblsearchseizure"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[6, i].Value);
                        objDB.Execute("Delete From tblsearchseizure where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nRecID = '" + GRecID + "'  ");
                        objDB.Execute("insert into tblsearchseizure (nRecID,nCodeNo,nFinYear,cDate,cName,cResult) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[1].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "')");
                        dataGridView2.Rows[i].Cells[5].Value = "";
                        dataGridView2.Rows[i].Cells[6].Value = GRecID;
                    }

                }
            }
            else if (GrdType == "DetailOfPenaltyAppeal")
            {
                // Penalty and appeal rows use cells 1 to 7 for data, 9 for the flag and 10 for the
                // stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // The row qualifies when flagged and at least one of cells 1 to 7 holds text.
                    if ((Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[3].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[4].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[5].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[6].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[7].Value) != "") && Convert.ToString(dataGridView2.Rows[i].Cells[9].Value) == "1")
                    {

                        if (Convert.ToString(dataGridView2[10, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblsearchseizuredetails"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[10, i].Value);
                        objDB.Execute("Delete From tblsearchseizuredetails where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nRecID = '" + GRecID + "' ");
                        // Cell 3, the penalty amount, is the only value converted with
                        // ClsCommon.val. The other six cells are stored as text through
                        // ClsCommon.Txt.
                        objDB.Execute("insert into tblsearchseizuredetails (nRecID,nCodeNo,nFinYear,cDate,cOrder,cPenaltyAmt,c1stAppeal,cTribunal,cSettlement,cHighCourt) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[1].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[5].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[6].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[7].Value)) + "')");
                        dataGridView2.Rows[i].Cells[9].Value = "";
                        dataGridView2.Rows[i].Cells[10].Value = GRecID;
                    }
                }
            }
            else if (GrdType == "InvestmentT")
            {
                // Investment rows: cell 1 description, cells 2 to 11 quantities and values, cell
                // 13 flag, cell 14 stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Any of cells 1 to 11 counts as data for the row to qualify.
                    if ((Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[3].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[4].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[5].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[6].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[7].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[8].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[9].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[10].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[11].Value) != "") && Convert.ToString(dataGridView2.Rows[i].Cells[13].Value) == "1")
                    {

                        if (Convert.ToString(dataGridView2[14, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcapitalgoodsinv"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[14, i].Value);
                        objDB.Execute("Delete From tblcapitalgoodsinv where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "'and nRecID = '" + GRecID + "' ");
                        // Cells 2 to 9 map in order to the opening, purchase, sale and transfer
                        // quantity/value pairs. Cell 11 becomes nClosingValue, and cell 10 is not
                        // written.
                        objDB.Execute("insert into tblcapitalgoodsinv (nRecID,nCodeNo,nFinYear,cDescription ,nOpQty,nOpValue,nPurQty,nPurValue,nSaleQty,nSaleValue,nTranQty,nTranValue,nClosingValue) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[1].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[5].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[6].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[7].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[8].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[9].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[11].Value)) + "')");
                        dataGridView2.Rows[i].Cells[13].Value = "";
                        dataGridView2.Rows[i].Cells[14].Value = GRecID;
                    }
                }
            }
            else if (GrdType == "CapitalI")
            {
                // CapitalI keeps one row per code and year built from fixed positions: row 0 cell
                // 2 is working capital and row 1 cell 2 is fixed assets. The grid therefore needs
                // at least two rows.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Each row with a value in cell 2 repeats the whole delete-and-insert. With
                    // both rows filled the loop runs it twice and the second pass replaces the
                    // first, leaving one row.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "")
                    {
                        objDB.Execute("Delete From tblcapitalgoodscapital where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' ");
                        ID = objDB.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblcapitalgoodscapital ");
                        objDB.Execute("insert into tblcapitalgoodscapital (nRecID,nCodeNo,nFinYear , nWorkingCap ,nFixedAsset) values ( '" + ID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[0].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[1].Cells[2].Value)) + "')");
                    }
                }
            }
            else if (GrdType == "OP" || GrdType == "PUR" || GrdType == "RECTR" || GrdType == "RECOTH" || GrdType == "SALEST" || GrdType == "INSALE" || GrdType == "SALEEX" || GrdType == "SALEIM" || GrdType == "SALEOUT" || GrdType == "MAN" || GrdType == "CPRO" || GrdType == "CPAC")
            {
                // The twelve quantitative grid types share tblquantitative and are distinguished
                // by cFieldType = GrdType. Layout: cell 1 commodity, 2 quantity, 3 value, 5 flag,
                // 6 stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // A commodity in cell 1 is required; quantity and value may be blank.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[5].Value) == "1")
                    {

                        if (Convert.ToString(dataGridView2[6, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[6, i].Value);
                        // The delete is scoped by code, year, period, return and id; the insert
                        // stores GrdType in cFieldType.
                        objDB.Execute("Delete From tblquantitative where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + AuditReturnID + "' and nRecID = '" + GRecID + "' ");
                        objDB.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nCommID,cFieldType,nQty,nValue) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "  ','" + AuditReturnID + "','" + dataGridView2.Rows[i].Cells[1].Value + "','" + GrdType + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "')");
                        dataGridView2.Rows[i].Cells[5].Value = "";
                        dataGridView2.Rows[i].Cells[6].Value = GRecID;
                    }
                }
            }
            else if (GrdType == "CS")
            {
                // CS rows use the same table and fields, but the flag is in cell 4 and the stored
                // id in cell 5, and no data cell is required.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Any flagged row is saved, even one whose commodity cell is empty.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[4].Value) == "1")
                    {

                        if (Convert.ToString(dataGridView2[5, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[5, i].Value);
                        // The delete takes its id from ClsCommon.val of cell 5 rather than from
                        // GRecID. For a row that already carries an id, the two are the same
                        // record.
                        objDB.Execute("Delete From tblquantitative where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + AuditReturnID + "' and nRecID = " + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[5].Value)) + " ");
                        objDB.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nCommID,cFieldType,nQty,nValue) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "  ','" + AuditReturnID + "','" + dataGridView2.Rows[i].Cells[1].Value + "','" + GrdType + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "')");
                        dataGridView2.Rows[i].Cells[4].Value = "";
                        dataGridView2.Rows[i].Cells[5].Value = GRecID;
                    }
                }
            }
            else if (GrdType == "PurchaseDetail" || GrdType == "SalesDetails")
            {


                // Purchase and sales detail rows share tblturnoverdetails under cTableID =
                // GrdType. Cell 0 is the row key, cells 2 to 4 are VAT, non-VAT and exempt
                // amounts, cell 6 is the flag and cell 7 the stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Only the flag is checked, so a flagged row with all amounts blank is still
                    // written.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[6].Value) == "1")
                    {
                        if (Convert.ToString(dataGridView2[7, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblturnoverdetails"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[7, i].Value);
                        objDB.Execute("Delete From tblturnoverdetails where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "'  and cTableID = '" + GrdType + "' and nRecID = '" + GRecID + "'");
                        objDB.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods,nNonVatGoods,nExemptGoods) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', '" + GrdType + "', '" + dataGridView2.Rows[i].Cells[0].Value + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "')");
                        dataGridView2.Rows[i].Cells[6].Value = "";
                        dataGridView2.Rows[i].Cells[7].Value = GRecID;
                    }
                }
            }
            else if (GrdType == "RegisteredDealer" || GrdType == "UnderUPVAT" || GrdType == "UnderUPVATAct" || GrdType == "UnderUPVATAct2008")
            {
                // The four tax-payable types share tbltaxpayable under cTableID. Layout: cell 1
                // commodity, 2 turnover, 3 rate, 8 flag, 9 stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Commodity and turnover must both be present for a flagged row to save.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[8].Value) == "1")
                    {


                        // A freshly allocated id is written into cell 9 before the insert, then
                        // read back as GRecID. A stored id therefore reaches the grid even if a
                        // later statement throws.
                        if (string.IsNullOrEmpty(Convert.ToString(dataGridView2[9, i].Value)))
                            dataGridView2[9, i].Value = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxpayable"));

                        GRecID= Convert.ToInt32(dataGridView2[9,i].Value);
                        
                        objDB.Execute("Delete From tbltaxpayable where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "'and cTableID = '" + GrdType + "'and nRecID = '" + GRecID + "' ");
                        // Commodity and turnover go through ClsCommon.val, while the rate in cell
                        // 3 is concatenated raw.
                        objDB.Execute("insert into tbltaxpayable (nRecID,nCodeNo,nFinYear,cTableID,nCommID,nTurnOver,nRate) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + GrdType + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[1].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + dataGridView2.Rows[i].Cells[3].Value + "')");
                        // Only the flag is cleared; the id was already placed in cell 9 above.
                        dataGridView2.Rows[i].Cells[8].Value = "";
                        
                    }

                }
            }
            else if (GrdType == "UnderCST")
            {
                // UnderCST rows: cell 1 commodity, 2 particulars, 3 turnover, 4 rate, 7 flag, 8
                // stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // A commodity in cell 1 and a rate in cell 4 are required.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[4].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[7].Value) == "1")
                    {


                        if (string.IsNullOrEmpty(Convert.ToString(dataGridView2[8, i].Value)))
                            dataGridView2[8, i].Value = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxpayable"));
                        
                        GRecID= Convert.ToInt32(dataGridView2[8,i].Value);

                        objDB.Execute("Delete From tbltaxpayable where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and cTableID = '" + GrdType + "' and nRecID = '" + GRecID + "' ");
                        // The rate uses cell 4's FormattedValue, the text the grid displays,
                        // rather than its underlying Value.
                        objDB.Execute("insert into tbltaxpayable (nRecID,nCodeNo,nFinYear,cTableID,nCommID,cParticular,nTurnOver,nRate) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', '" + GrdType + "','" + dataGridView2.Rows[i].Cells[1].Value + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "','" + dataGridView2.Rows[i].Cells[4].FormattedValue + "')");
                        dataGridView2.Rows[i].Cells[7].Value = "";
                        
                    }

                }

            }
            else if (GrdType == "WorksContract" || GrdType == "UnderCSTAct1965")
            {
                // These two types save to tbltaxpayable1. Layout: cell 1 commodity, cell 2 rate,
                // cell 3 sale type, cell 4 amount, cell 7 flag, cell 8 stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Commodity, rate and sale type must all be filled.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[3].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[7].Value) == "1")
                    {

                        // As in the tax-payable branches, a new id is placed in cell 8 first and
                        // read back on the next line.
                        if (string.IsNullOrEmpty(Convert.ToString(dataGridView2[8, i].Value)))
                            dataGridView2[8, i].Value = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxpayable1"));

                        GRecID = Convert.ToInt32(dataGridView2[8, i].Value);
                       

                        objDB.Execute("Delete From tbltaxpayable1 where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and cTableID = '" + GrdType + "' and nRecID = '" + GRecID + "' ");
                        // The sale type decides which column receives cell 4's amount. With
                        // "Against C Form" and an amount of 5000, nTurnoverC gets 5000 and
                        // nTurnOver gets 0; any other text reverses this. The comparison is an
                        // exact string match.
                        if (Convert.ToString(dataGridView2.Rows[i].Cells[3].Value) == "Against C Form")
                            objDB.Execute("insert into tbltaxpayable1 (nRecID,nCodeNo,nFinYear,cTableID,nCommID,nRate,nTurnoverC,nTurnOver) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + GrdType + "','" + dataGridView2.Rows[i].Cells[1].Value + "','" + dataGridView2.Rows[i].Cells[2].Value + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "','0')");
                        else
                            objDB.Execute("insert into tbltaxpayable1 (nRecID,nCodeNo,nFinYear,cTableID,nCommID,nRate,nTurnoverC,nTurnOver) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + GrdType + "','" + dataGridView2.Rows[i].Cells[1].Value + "','" + dataGridView2.Rows[i].Cells[2].Value + "','0','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "')");
                        
                        // Clears the flag only; the id already sits in cell 8.
                        dataGridView2.Rows[i].Cells[7].Value = "";
                    }

                }

            }
            else if (GrdType == "CompositionMoney")
            {
                // Composition rows: cell 1 nature, cells 2 to 4 amounts, cell 5 rate, cell 8 flag,
                // cell 9 stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Nature and rate are both required for a flagged row.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[5].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[8].Value) == "1")
                    {


                        if (Convert.ToString(dataGridView2[9, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxpayablecom"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[9, i].Value);
                        objDB.Execute("Delete From tbltaxpayablecom where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nRecID = '" + GRecID + "' ");
                        // The rate in cell 5 is concatenated raw, while the three amounts go
                        // through ClsCommon.val.
                        objDB.Execute("insert into tbltaxpayablecom (nRecID,nCodeNo,nFinYear,cNature,nTotalAmotRec,cDeduction,nAmtLiable,nRate) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[1].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "','" + dataGridView2.Rows[i].Cells[5].Value + "')");
                        dataGridView2.Rows[i].Cells[8].Value = "";
                        dataGridView2.Rows[i].Cells[9].Value = GRecID;
                    }
                }
            }
            else if (GrdType == "ITCT")
            {
                // Excludes the last grid row, like the issued-forms and observation loops. Rows
                // save into tblturnoverdetails under cTableID "ITCT" with only nVatGoods filled
                // from cell 2.
                for (int i = 0; i < dataGridView2.Rows.Count-1; i++)
                {
                    // Flag in cell 3, stored id in cell 4; no data cell is required.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[3].Value) == "1")
                    {
                        if (Convert.ToString(dataGridView2[4, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblturnoverdetails"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[4, i].Value);
                        objDB.Execute("Delete From tblturnoverdetails where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "'  and cTableID = '" + GrdType + "'and nRecID = '" + GRecID + "'");
                        objDB.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "', '" + GrdType + "', '" + dataGridView2.Rows[i].Cells[0].Value + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "')");
                        dataGridView2.Rows[i].Cells[3].Value = "";
                        dataGridView2.Rows[i].Cells[4].Value = GRecID;
                    }

                }

            }
            else if (GrdType == "FilingDetail")
            {
                // Filing rows: cell 1 period, 2 due date, 3 filing date, 5 flag, 6 stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[5].Value) == "1")
                    {

                        if (Convert.ToString(dataGridView2[6, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblFillingDetails"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[6, i].Value);
                        objDB.Execute("Delete From tblFillingDetails where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nRecID = '" + GRecID + "'");
                        // Cell 1 fills nPeriod as its raw value, unlike the branches that use
                        // Program.nPeriod. Both dates are stored as text through ClsCommon.Txt.
                        objDB.Execute("insert into tblFillingDetails (nRecID,nCodeNo,nFinYear,nPeriod,cFillingDueDate,cFilingDate) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[i].Cells[1].Value + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "')");
                        dataGridView2.Rows[i].Cells[5].Value = "";
                        dataGridView2.Rows[i].Cells[6].Value = GRecID;
                    }
                }
            }
            else if (GrdType == "PaymentDetail")
            {
                // Payment rows: cell 1 period, 2 due date, 3 payment date, 4 amount, 5 to 7
                // challan and bank details, 9 flag, 10 stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Both the period and the amount must be present.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[4].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[9].Value) == "1")
                    {

                        if (Convert.ToString(dataGridView2[10, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblPayDetails"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[10, i].Value);
                        objDB.Execute("Delete From tblPayDetails where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "'  and nRecID = '" + GRecID + "' ");
                        objDB.Execute("insert into tblPayDetails (nRecID,nCodeNo,nFinYear,nPeriod,cPayDueDate,cPayDate,nPayAmt,cTCNo,cBankName,cBranch) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + dataGridView2.Rows[i].Cells[1].Value + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[5].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[6].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[7].Value)) + "')");
                        dataGridView2.Rows[i].Cells[9].Value = "";
                        dataGridView2.Rows[i].Cells[10].Value = GRecID;

                    }
                }
            }
            else if (GrdType == "ObservationN")
            {
                // Observations are fully rewritten: every row for this code, year and cTableID is
                // deleted first, then each non-empty line is inserted. A line cleared in the grid
                // therefore disappears from the table.
                objDB.Execute("Delete From tbldescription where nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "' and cTableID = '" + GrdType + "'  ");
                // Stops at Count-1, and no flag column is consulted, so every remaining non-empty
                // line is re-inserted.
                for (int i = 0; i < dataGridView2.Rows.Count-1; i++)
                {
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[0].Value) != "")
                    {
                        // Keyed by the financial year, the key Form XXIII reads the note by.
                        objDB.Execute("insert into tbldescription (nRecID,nCodeNo, nFinYear,cTableID,cDescription) values (  '" + Program.cFinYear + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + GrdType + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[0].Value)) + "')");
                    }
                }
            }
            else if (GrdType == "FormXXXIIIA")
            {
                // Adjustment rows: cell 1 order number, 2 month, 3 amount, 4 year, 6 flag, 7
                // stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Order number and month must both be filled.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "" && Convert.ToString(dataGridView2.Rows[i].Cells[6].Value) == "1")
                    {

                        if (Convert.ToString(dataGridView2[7, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbladjustments"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[7, i].Value);
                        objDB.Execute("Delete From tbladjustments where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "'and nRecID = '" + GRecID + "' ");
                        // The month in cell 2 is concatenated raw, while the year in cell 4 goes
                        // through ClsCommon.val like the amount.
                        objDB.Execute("insert into tbladjustments (nRecID,nCodeNo,nFinYear,cOrderNo,nMonth,nAmount,cYear) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[1].Value)) + " ','" + dataGridView2.Rows[i].Cells[2].Value + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "')");
                        dataGridView2.Rows[i].Cells[6].Value = "";
                        dataGridView2.Rows[i].Cells[7].Value = GRecID;
                    }
                }
            }
            else if (GrdType == "FormXXXI")
            {
                // TDS rows: cells 1 to 6 are dealer name, address, contact, date, TDS amount and
                // form number, cell 8 is the flag and cell 9 the stored id.
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // Any one of the six data cells qualifies a flagged row.
                    if ((Convert.ToString(dataGridView2.Rows[i].Cells[1].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[3].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[4].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[5].Value) != "" || Convert.ToString(dataGridView2.Rows[i].Cells[6].Value) != "") && Convert.ToString(dataGridView2.Rows[i].Cells[8].Value) == "1")
                    {

                        if (Convert.ToString(dataGridView2[9, i].Value) == "")
                            GRecID = Convert.ToInt32(objDB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltdsdetailsxxxi"));
                        else
                            GRecID = Convert.ToInt32(dataGridView2[9, i].Value);
                        objDB.Execute("Delete From tbltdsdetailsxxxi where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "'and nRecID = '" + GRecID + "' ");
                        // Contact number, amount and form number are converted with ClsCommon.val;
                        // name, address and date are stored as text.
                        objDB.Execute("insert into tbltdsdetailsxxxi (nRecID,nCodeNo,nFinYear,cDealerName,cAddress,cContactNo,cDate,nTDSAmt,cFormNo) values ( '" + GRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[1].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "','" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[5].Value)) + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[6].Value)) + "')");
                        dataGridView2.Rows[i].Cells[8].Value = "";
                        dataGridView2.Rows[i].Cells[9].Value = GRecID;
                    }
                }
            }
            else if (GrdType == "VerOpeningClosingStock" || GrdType == "VerificationOfPurchase" || GrdType == "VerificationOfSales" || GrdType == "VerOfPurchasesITC" || GrdType == "CompOfITCRITC" || GrdType == "VerOfReturnCST1956")
            {
                // Verification grids write to tblvarification keyed by code, year, period, return,
                // cTableID and the row key in cell 4; no nRecID is involved. The loop starts at 1,
                // so row 0 is skipped.
                for (int i = 1; i < dataGridView2.Rows.Count; i++)
                {
                    // The insert is assembled column by column so that only the fields this row
                    // allows and actually holds are written. Column list and value list grow in
                    // step.
                    string InsQry = "insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID";
                    string strValue = " values ( '" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + AuditReturnID + "','" + GrdType + "','" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[4].Value)) + "'";

                    // Stays false unless some field is appended, which suppresses an insert with
                    // no data columns.
                    bool blnHasFieldToSave = false;
                    // Only flagged rows are touched. This branch never clears the flag, so a later
                    // save repeats the delete and insert for the same row.
                    if (Convert.ToString(dataGridView2.Rows[i].Cells[6].Value) == "1")
                    {

                        // The old row is removed before the code knows whether anything will be
                        // inserted. A flagged row with no savable fields therefore ends with no
                        // stored row.
                        objDB.Execute("Delete From tblvarification where nCodeNo = '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and nPeriod='" + Program.nPeriod + "' and nReturnID='" + AuditReturnID + "' and cTableID='" + GrdType + "' and cRowID='" + dataGridView2.Rows[i].Cells[4].Value + "'");
                        // Cell 5 is a field mask: 4 allows a description from cell 2 and 2 allows
                        // an amount from cell 2. Convert.ToInt16 of a null cell gives 0, which
                        // allows neither.
                        int nFieldMask = Convert.ToInt16(dataGridView2.Rows[i].Cells[5].Value);
                        // With mask 6, 6/4 is 1, so the description is allowed and the mask drops
                        // to 2. Then 2/2 is 1, so the amount is allowed too. Mask 3 skips the
                        // description, allows the amount and leaves 1, which nothing reads.
                        if (nFieldMask / 4 >= 1)
                        {
                            nFieldMask = nFieldMask - 4;
                            // A description is written only when cell 2 holds text.
                            if (Convert.ToString(dataGridView2.Rows[i].Cells[2].Value) != "")
                            {
                                blnHasFieldToSave = true;
                                InsQry = InsQry + ",cDescription";
                                strValue = strValue + ",'" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "'";
                            }
                        }
                        // Checks the remaining mask after the 4 was removed, so the 2 is tested
                        // independently of the description.
                        if (nFieldMask / 2 >= 1)
                        {
                            nFieldMask = nFieldMask - 2;
                            // The amount reads the same cell 2 as the description and is written
                            // only when ClsCommon.val gives zero or more; a negative result omits
                            // the column.
                            if (ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) >= 0)
                            {
                                blnHasFieldToSave = true;
                                InsQry = InsQry + ",nAmount";
                                strValue = strValue + ",'" + ClsCommon.val(Convert.ToString(dataGridView2.Rows[i].Cells[2].Value)) + "'";
                            }
                        }
                        // Remarks in cell 3 are not governed by the mask and are added whenever
                        // present.
                        if (Convert.ToString(dataGridView2.Rows[i].Cells[3].Value) != "")
                        {
                            blnHasFieldToSave = true;
                            InsQry = InsQry + ",cRemarks";
                            strValue = strValue + ",'" + ClsCommon.Txt(Convert.ToString(dataGridView2.Rows[i].Cells[3].Value)) + "'";
                        }
                        if (blnHasFieldToSave == true)
                        {
                            // Closes both lists and runs the statement, giving, for example, a
                            // column list ending in ",nAmount,cRemarks" with the two matching
                            // values.
                            objDB.Execute(InsQry + ")" + strValue + ")");
                        }

                    }
                }
            }
            // Puts the button caption back to Exit; the & makes x its keyboard access key.
            CmdExit.Text = "E&xit";
            // Re-enables the explorer task pane once the save has finished.
            this.smartExplorerTaskPane1.Enabled = true;

        }
    }
}
