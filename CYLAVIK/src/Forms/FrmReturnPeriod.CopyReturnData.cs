/*
 * Copies every record that belongs to the previous return into a new return, for one dealer code,
 * financial year, period and office. The source is the return numbered nRetID - 1; the target is
 * nRetID. The method walks a fixed list of tables in a fixed order. For each table it reads the
 * matching rows into a DataTable, then inserts one new row per source row. Each new row takes its
 * identifying columns from Program and the form's combo boxes, and the rest of its columns from
 * the source row. For tables that hold a commodity, the commodity ID first passes through
 * checkCommBackRestore. For tables keyed by nRecID, each new key is fetched from the database just
 * before its own insert.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xceed.SmartUI;

namespace CYLAVIK.Forms {
    public partial class FrmReturnPeriod : System.Windows.Forms.Form {
        /// <summary>
        /// Duplicates the previous return's data under return ID nRetID and returns nothing. The
        /// caller is expected to pass a value one above an existing return ID, because every source
        /// query filters on nRetID - 1. If that return has no rows in a table, the loop for that
        /// table does nothing and the method moves to the next table. No step checks whether target
        /// rows for nRetID already exist. A failing query or conversion throws out of the method
        /// part-way, and the tables copied before that point keep their new rows.
        /// </summary>
        private void ExportData(int nRetID) {
        #region Copy Data
            // One connection object serves every select, ID lookup and insert in the method. So
            // each insert has run before the next MAX(nRecID) lookup on the same table is sent.
            DbConnection Con1 = new DbConnection();
            // Reused for each table in turn: every block overwrites it with that table's
            // previous-return rows before its loop reads them. The rows stay in memory, so rows
            // inserted during a loop are never read back by that same loop.
            System.Data.DataTable MyDataTable = new System.Data.DataTable();
            // Shared row index for all the loops below; each for statement resets it to 0 before
            // use.
            int ik = 0;
            // Holds the text returned by the MAX(nRecID) + 1 query. It is concatenated unquoted
            // into the insert as the new row's nRecID. Blocks whose target table has no nRecID
            // column leave it untouched.
            string cNewRecID = "";
            //Adjusment tax
            MyDataTable = Con1.Execute("Select * From  tblAdjXXXIII Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            // One pass per adjustment row of the previous return. If MyDataTable has zero rows,
            // nothing is inserted for this table.
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                // Gets the next free record ID across the whole table, not just this dealer's
                // rows. MAX over an empty table is NULL, NULL + 1 stays NULL, and IFNULL turns
                // that into 0, so the first row ever gets ID 0. With a current maximum of 41 and
                // three source rows, the loop assigns 42, 43 and 44, because each insert lands
                // before the next lookup.
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblAdjXXXIII ");

                // Writes the copied row under the new return. The dealer code and office come from
                // Program, the year from the first four characters of CmbFinYear.Text, and the
                // period from CmbPeriod.SelectedValue. If the combo text is shorter than four
                // characters, Substring throws ArgumentOutOfRangeException. Order number, month,
                // amount and start year are copied from the source as quoted text.
                Con1.ExecuteResult(" Insert Into tblAdjXXXIII(nRecID ,nCodeNo ,nFinYear,nPeriod ,nReturnID , nOfficeID, cOrderNo,cMonth,nAmt,cYearFrom) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  ," + (nRetID) + " , " + Program.nOfficeID
                    + ", '" + MyDataTable.Rows[ik]["cOrderNo"] + "','" + MyDataTable.Rows[ik]["cMonth"] + "','" + MyDataTable.Rows[ik]["nAmt"] + "','" + MyDataTable.Rows[ik]["cYearFrom"] + "')");
            }



            // The comparison rows are selected with the same five filters as every other block
            // here: dealer code, year, period, office, and the previous return ID.
            MyDataTable = Con1.Execute("Select * From tblComparision Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                // Each comparison row gets its own next nRecID from tblComparision, computed the
                // same way as for the adjustment table.
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblComparision ");

                // Copies the month and the eight turnover and profit figures unchanged; only the
                // key columns and the return ID differ from the source row.
                Con1.ExecuteResult(" Insert Into tblComparision( nRecID ,nCodeNo ,nFinYear,nPeriod ,nReturnID ,nOfficeID ,cMonth,nGTOR,nGTOB,nNTOR,nNTOB,nGPTOR,nGPTOB,nNPTOR,nNPTOB)Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID
                    + ", '" + MyDataTable.Rows[ik]["cMonth"] + "','" + MyDataTable.Rows[ik]["nGTOR"] + "','" + MyDataTable.Rows[ik]["nGTOB"] + "','" + MyDataTable.Rows[ik]["nNTOR"] + "','" + MyDataTable.Rows[ik]["nNTOB"] + "','" + MyDataTable.Rows[ik]["nGPTOR"] + "','"
                    + MyDataTable.Rows[ik]["nGPTOB"] + "','" + MyDataTable.Rows[ik]["nNPTOR"] + "','" + MyDataTable.Rows[ik]["nNPTOB"] + "')");
            }


            // Tax computation rows are the first rows here that carry a commodity reference. That
            // reference has to be translated before the copy is written.
            MyDataTable = Con1.Execute("Select * From tblCompTax  Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                // The source row's nCommID goes through checkCommBackRestore together with the
                // row's own nPeriod and the previous return ID. Whatever it returns is stored in
                // the new row in place of the original commodity ID. Convert.ToInt32 and
                // Convert.ToInt16 throw on DBNull or on values outside their range, which stops
                // the whole copy at this row.
                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Here the ID lookup runs after the commodity translation. The reverse order used
                // in some later blocks gives the same result, since neither step touches the
                // other's table.
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblCompTax ");

                // This insert goes through Con1.Execute rather than ExecuteResult, which the other
                // insert blocks use; its return value is discarded. The commodity value written is
                // the translated nCommID, not the source column.
                Con1.Execute(" Insert Into tblCompTax(nRecID ,nCodeNo ,nFinYear,nPeriod,nReturnID , nOfficeID, nCommID ,nRate,nTaxableTO,nTaxAmt)Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  ," + (nRetID) + " , " + Program.nOfficeID
                    + ", '" + nCommID + "' ,'" + MyDataTable.Rows[ik]["nRate"] + "','" + MyDataTable.Rows[ik]["nTaxableTO"] + "','" + MyDataTable.Rows[ik]["nTaxAmt"] + "')");

            }



            // The taxable turnover rows have no nRecID column in the insert, so this block makes
            // no ID lookup and leaves cNewRecID unchanged.
            MyDataTable = Con1.Execute("Select * From tblCompTaxable Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                // Copies gross turnover and the five deduction figures as quoted text under the
                // new return's key columns.
                Con1.ExecuteResult(" Insert Into tblCompTaxable(nCodeNo ,nFinYear,nPeriod ,nReturnID , nOfficeID, nGrossTO,nDeductI,nDeductII,nDeductIIA,nDeductIIB,nDeductIIC)" +
                "Values (" + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "," + (nRetID) + " , " + Program.nOfficeID + ",'" + MyDataTable.Rows[ik]["nGrossTO"] + "','" + MyDataTable.Rows[ik]["nDeductI"] + "','" + MyDataTable.Rows[ik]["nDeductII"] + "','" + MyDataTable.Rows[ik]["nDeductIIA"] + "','" + MyDataTable.Rows[ik]["nDeductIIB"] + "','" + MyDataTable.Rows[ik]["nDeductIIC"] + "' )");
            }


            // The purchase and sale summary register is copied row for row. Like the taxable
            // turnover block, it needs no record ID.
            MyDataTable = Con1.Execute("Select * From tblDetailsPurReg Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                // All 25 register amounts after the key columns are copied straight from the
                // source row, in the same order as the column list. Adding a column to the list
                // therefore also needs a matching value at the same position, or the insert fails
                // on a count mismatch.
                Con1.ExecuteResult(" Insert Into tblDetailsPurReg(nCodeNo ,nFinYear,nPeriod ,nReturnID ,nOfficeID ,nPurExe,nPurExeN,nPurPri,nPurPriN,nPurOth,nPurOthN,nSalUnD,nSalCon,nSalExe,nSalExeN,nSalPriN,nSalGoodsN ,nInterStateN,nSalOth,nSalOthN,nRPurExe,nRPurExeN,nRPurOth,nRPurOthN,nRSaleCon,nRSalExe,nRSalExeN,nRSalGoodsN,nRSalOth,nRSalOthN)" +
                "Values (" + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " , " + (nRetID) + " , " + Program.nOfficeID + ",'"

                    + MyDataTable.Rows[ik]["nPurExe"] + "' ,'"
                    + MyDataTable.Rows[ik]["nPurExeN"] + "','"
                    + MyDataTable.Rows[ik]["nPurPri"] + "','"
                    + MyDataTable.Rows[ik]["nPurPriN"] + "','"
                    + MyDataTable.Rows[ik]["nPurOth"] + "','"
                    + MyDataTable.Rows[ik]["nPurOthN"] + "','"
                    + MyDataTable.Rows[ik]["nSalUnD"] + "','"
                    + MyDataTable.Rows[ik]["nSalCon"] + "','"
                    + MyDataTable.Rows[ik]["nSalExe"] + "','"
                    + MyDataTable.Rows[ik]["nSalExeN"] + "','"
                    + MyDataTable.Rows[ik]["nSalPriN"] + "','"
                    + MyDataTable.Rows[ik]["nSalGoodsN"] + "','"
                    + MyDataTable.Rows[ik]["nInterStateN"] + "' ,'"
                    + MyDataTable.Rows[ik]["nSalOth"] + "','" 
                    + MyDataTable.Rows[ik]["nSalOthN"] + "','" 
                    + MyDataTable.Rows[ik]["nRPurExe"] + "','" 
                    + MyDataTable.Rows[ik]["nRPurExeN"] + "','" 
                    + MyDataTable.Rows[ik]["nRPurOth"] + "','" 
                    + MyDataTable.Rows[ik]["nRPurOthN"] + "','" 
                    + MyDataTable.Rows[ik]["nRSaleCon"] + "','" 
                    + MyDataTable.Rows[ik]["nRSalExe"] + "','" 
                    + MyDataTable.Rows[ik]["nRSalExeN"] + "','" 
                    + MyDataTable.Rows[ik]["nRSalGoodsN"] + "','" 
                    + MyDataTable.Rows[ik]["nRSalOth"] + "','" 
                    + MyDataTable.Rows[ik]["nRSalOthN"] + "')" );
            }

            // Form C declaration rows are copied with a new record ID and a translated commodity
            // ID.
            MyDataTable = Con1.Execute("Select * From tblFormC Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                // The next ID is taken before the commodity translation in this block; both values
                // are only used by the insert that follows.
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblFormC ");
                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Dealer ID, invoice number and date, quantity, tax amount and form numbers are
                // copied as they are. Only nCommID is replaced by the checkCommBackRestore result.
                Con1.ExecuteResult(" Insert Into tblFormC(nRecID ,nCodeNo ,nFinYear,nPeriod,nReturnID , nOfficeID, cDecNo,nDealerID ,nCommID ,cInvoiceNo,cDate,nQty,nTaxAmt,cDecFormNo) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "," + (nRetID) + " , " + Program.nOfficeID
                    + ", '" + MyDataTable.Rows[ik]["cDecNo"] + "', '"
                    + MyDataTable.Rows[ik]["nDealerID"] + "','"
                    + nCommID + "' ,'"
                    + MyDataTable.Rows[ik]["cInvoiceNo"] + "' ,'"
                    + MyDataTable.Rows[ik]["cDate"] + "','"
                    + MyDataTable.Rows[ik]["nQty"] + "','"
                    + MyDataTable.Rows[ik]["nTaxAmt"] + "','"
                    + MyDataTable.Rows[ik]["cDecFormNo"] + "')");
            }




            // Form E rows follow the same pattern: a new nRecID, a translated commodity, and all
            // other fields copied.
            MyDataTable = Con1.Execute("Select * From tblFormE Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblFormE ");

                // The period passed for translation is the source row's nPeriod column, not
                // CmbPeriod. Both are equal here, because the select already filtered on
                // CmbPeriod.SelectedValue.
                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // The free-text place names and the Form C dealer name go through SqlText after
                // Convert.ToString before they are embedded between quotes. Convert.ToString turns
                // DBNull into an empty string, so a null column reaches SqlText as empty text.
                // Other text columns here are embedded without that step.
                Con1.ExecuteResult(" Insert Into tblFormE(nRecID ,nCodeNo ,nFinYear,nPeriod ,nReturnID , nOfficeID, cFormType,cCertNo,nDealerID ,cPlaceFrom,cPlaceTo,cInvoiceNo,cDate,nCommID ,nQty,nGoodsValue,cGRError,cFormCDealer,cFormCState)" +
                    "Values (" + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " , " + (nRetID) + " , " + Program.nOfficeID + ",'"
                    + MyDataTable.Rows[ik]["cFormType"] + "','" + MyDataTable.Rows[ik]["cCertNo"] + "','" + MyDataTable.Rows[ik]["nDealerID"] + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cPlaceFrom"])) + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cPlaceTo"])) + "','" + MyDataTable.Rows[ik]["cInvoiceNo"] + "','" + MyDataTable.Rows[ik]["cDate"] + "','"
                    + nCommID + "' ,'" + MyDataTable.Rows[ik]["nQty"] + "','" + MyDataTable.Rows[ik]["nGoodsValue"] + "','" + MyDataTable.Rows[ik]["cGRError"] + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cFormCDealer"])) + "','" + MyDataTable.Rows[ik]["cFormCState"] + "')");
            }


            // Form F and H rows carry export and sale-settlement details and get a new nRecID and
            // a translated commodity like the blocks above.
            MyDataTable = Con1.Execute("Select * From tblFormFH Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblFormFH ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Copies 18 columns after the key columns. Of them, only exporter name and airline
                // name go through SqlText; the certificate, consignment and amount fields are
                // copied as they stand.
                Con1.ExecuteResult(" Insert Into tblFormFH(nRecID ,nCodeNo ,nFinYear,nPeriod ,nReturnID , nOfficeID, cFormType,cCertNo,nDealerID ,cIssueDate,cDate,nCommID ,nQty,nGoodsValue,cExpoName,cAirlineName,cConsNo,cConDate,nQtySold,nAmtSold,nQtyRemain,nAmtCheque,nAmtCash,nAmtBalance) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID
                    + ",'" + MyDataTable.Rows[ik]["cFormType"] + "','"
                    + MyDataTable.Rows[ik]["cCertNo"] + "','" + MyDataTable.Rows[ik]["nDealerID"] + "' ,'"
                    + MyDataTable.Rows[ik]["cIssueDate"] + "','" + MyDataTable.Rows[ik]["cDate"] + "','" + nCommID + "' ,'"
                    + MyDataTable.Rows[ik]["nQty"] + "','" + MyDataTable.Rows[ik]["nGoodsValue"] + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cExpoName"])) + "','"
                    + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cAirlineName"])) + "','" + MyDataTable.Rows[ik]["cConsNo"] + "','" + MyDataTable.Rows[ik]["cConDate"] + "','"
                    + MyDataTable.Rows[ik]["nQtySold"] + "','" + MyDataTable.Rows[ik]["nAmtSold"] + "','" + MyDataTable.Rows[ik]["nQtyRemain"] + "','"
                    + MyDataTable.Rows[ik]["nAmtCheque"] + "','" + MyDataTable.Rows[ik]["nAmtCash"] + "','" + MyDataTable.Rows[ik]["nAmtBalance"] + "')");

            }




            // Form issue rows of the previous return are read with the usual five filters; each
            // one becomes one new row under nRetID.
            MyDataTable = Con1.Execute("Select * From tblFormIssued Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblFormIssued ");

                // The key value in the first position is taken from the source row's nRecID
                // column. The form type and name and the opening, received, used, lost,
                // surrendered and closing figures are copied unchanged.
                Con1.ExecuteResult(" Insert Into tblFormIssued(nRecID ,nCodeNo ,nFinYear,nPeriod ,nReturnID , nOfficeID, cFormType,cFormName,nOpBalance ,nRecevied ,nUsed ,nUsedAmt,nLostDestroy ,nSurrended ,nClBalance) Values ("
                    + MyDataTable.Rows[ik]["nRecID"] + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID + ",'"
                    + MyDataTable.Rows[ik]["cFormType"] + "','"
                    + MyDataTable.Rows[ik]["cFormName"] + "','" + MyDataTable.Rows[ik]["nOpBalance"] + "' ,'"
                    + MyDataTable.Rows[ik]["nRecevied"] + "' ,'" + MyDataTable.Rows[ik]["nUsed"] + "' ,'"
                    + MyDataTable.Rows[ik]["nUsedAmt"] + "','" + MyDataTable.Rows[ik]["nLostDestroy"] + "' ,'"
                    + MyDataTable.Rows[ik]["nSurrended"] + "' ,'" + MyDataTable.Rows[ik]["nClBalance"] + "')");
            }



            // Form issue coverage rows have no nRecID column, so only the key columns change on
            // copy.
            MyDataTable = Con1.Execute("Select * From tblFormIssuedCov Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                // Form type, cRecID, declaration number and covered amount are copied unchanged as
                // quoted text.
                Con1.ExecuteResult(" Insert Into tblFormIssuedCov(nCodeNo ,nFinYear,nPeriod,nReturnID , nOfficeID, cFormType,cRecID,nDecNo ,nCovAmt) Values ("
                    + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID + ",'"
                    + MyDataTable.Rows[ik]["cFormType"] + "','"
                    + MyDataTable.Rows[ik]["cRecID"] + "','" + MyDataTable.Rows[ik]["nDecNo"] + "' ,'"
                    + MyDataTable.Rows[ik]["nCovAmt"] + "')");
            }


            // Form XXI rows hold their commodity in a column named cCommID rather than nCommID;
            // both the read and the insert use that name.
            MyDataTable = Con1.Execute("Select * From tblFormXXI Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                // The next record ID for tblFormXXI is computed per row, so rows copied in one
                // call get consecutive IDs.
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblFormXXI ");

                // The source column cCommID is converted with Convert.ToInt32, so a value that is
                // not numeric text throws FormatException here.
                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["cCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // The translated commodity is written back into cCommID. Form number, consignor
                // ID, bill, date, quantity and amount are copied unchanged.
                Con1.ExecuteResult(" Insert Into tblFormXXI(nRecID ,nCodeNo ,nFinYear,nPeriod ,nReturnID , nOfficeID, cFormNo,cConID ,cCommID ,cBillNo,cDate,cQty,cAmount) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID
                    + ", '" + MyDataTable.Rows[ik]["cFormNo"] + "','"
                    + MyDataTable.Rows[ik]["cConID"] + "' ,'"
                    + nCommID + "' ,'"
                    + MyDataTable.Rows[ik]["cBillNo"] + "','"
                    + MyDataTable.Rows[ik]["cDate"] + "','"
                    + MyDataTable.Rows[ik]["cQty"] + "','"
                    + MyDataTable.Rows[ik]["cAmount"] + "')");
            }


            // Form XXXVIII rows are copied with a new record ID and a translated commodity.
            MyDataTable = Con1.Execute("Select * From tblFormXXXVIII Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblFormXXXVIII ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // The two reason texts pass through SqlText; the form number, consignor, invoice
                // date, quantities and amounts are copied as they are.
                Con1.ExecuteResult(" Insert Into tblFormXXXVIII(nRecID ,nCodeNo ,nFinYear,nPeriod ,nReturnID , nOfficeID, cDecFormNo,cConID ,nCommID ,cInvoiceDate,nQty,nQtyPerInvoice,nAmt,nAmtTaxSale,cReason,cReason1) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  ," + (nRetID) + " , " + Program.nOfficeID
                    + ", '" + MyDataTable.Rows[ik]["cDecFormNo"] + "','" + MyDataTable.Rows[ik]["cConID"] + "' , '" + nCommID + "','"
                    + MyDataTable.Rows[ik]["cInvoiceDate"] + "' ,'"
                    + MyDataTable.Rows[ik]["nQty"] + "','"
                    + MyDataTable.Rows[ik]["nQtyPerInvoice"] + "','"
                    + MyDataTable.Rows[ik]["nAmt"] + "','"
                    + MyDataTable.Rows[ik]["nAmtTaxSale"] + "','" 
                    + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cReason"])) + "','" 
                    + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cReason1"])) + "')");
            }


            // Inter-state sale detail rows are copied one by one with a fresh nRecID and a
            // translated commodity ID.
            MyDataTable = Con1.Execute("Select * From tblInterStateDetails Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblInterStateDetails ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Sale type, goods and dealer type, supplier, invoice data, amounts, rate,
                // certificate, unit, CST collected and cSnoC are all taken from the source row.
                // Only nRecID, nReturnID and nCommID differ from it.
                Con1.ExecuteResult(" Insert Into tblInterStateDetails(nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, nCommID ,cSaleType,cGoodsType,cDealerType,nSuppID ,cInvoiceNo,cInvoiceDate,cQty,nPrintdForm,nGAmount,nNonTaxCharge,nRate,nWTIncluded,cCertificateNo,cUnit,nCSTCollected,cSnoC) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  ," + (nRetID) + " ,  " + Program.nOfficeID
                    + ",'" + nCommID + "'  ,'" + MyDataTable.Rows[ik]["cSaleType"] + "','"
                    + MyDataTable.Rows[ik]["cGoodsType"] + "','" + MyDataTable.Rows[ik]["cDealerType"] + "','"
                    + MyDataTable.Rows[ik]["nSuppID"] + "' ,'"
                    + MyDataTable.Rows[ik]["cInvoiceNo"] + "','"
                    + MyDataTable.Rows[ik]["cInvoiceDate"] + "','"
                    + MyDataTable.Rows[ik]["cQty"] + "','"
                    + MyDataTable.Rows[ik]["nPrintdForm"] + "','"
                    + MyDataTable.Rows[ik]["nGAmount"] + "','"
                    + MyDataTable.Rows[ik]["nNonTaxCharge"] + "','"
                    + MyDataTable.Rows[ik]["nRate"] + "','"
                    + MyDataTable.Rows[ik]["nWTIncluded"] + "','"
                    + MyDataTable.Rows[ik]["cCertificateNo"] + "','"
                    + MyDataTable.Rows[ik]["cUnit"] + "','"
                    + MyDataTable.Rows[ik]["nCSTCollected"] + "','"
                    + MyDataTable.Rows[ik]["cSnoC"] + "')");
            }


            // The inter-state sales summary has no nRecID and no commodity column, so each source
            // row is re-inserted with only the key columns changed.
            MyDataTable = Con1.Execute("Select * From tblInterStateSales Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                // The 27 values follow the column list position by position. For example, the
                // ninth value after the office is nRExport, matching the ninth listed summary
                // column.
                Con1.ExecuteResult(" Insert Into tblInterStateSales(nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nExport , nImport , nOutside , nUFormH , nUFormI , nUFormF , nS56CEI , nS56CEII,nRExport,nNExport,nRImort,nNImort,nROutside,nNOutside,nRUnderH,nNUnderH,nRUnderI,nNUnderI,nRUnderF,nNUnderF,nRUSCEI,nNUSCEI,nRUSCEII,nNUSCEII,nGEXUPAC,nREXUPAC,nNEXUPAC) Values ("
                    + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " , " + (nRetID) + " , " + Program.nOfficeID + ",   '"
                    + MyDataTable.Rows[ik]["nExport"] + "','"
                    + MyDataTable.Rows[ik]["nImport"] + "','"
                    + MyDataTable.Rows[ik]["nOutside"] + "','"
                    + MyDataTable.Rows[ik]["nUFormH"] + "','"
                    + MyDataTable.Rows[ik]["nUFormI"] + "','"
                    + MyDataTable.Rows[ik]["nUFormF"] + "','"
                    + MyDataTable.Rows[ik]["nS56CEI"] + "','"
                    + MyDataTable.Rows[ik]["nS56CEII"] + "','" 
                    + MyDataTable.Rows[ik]["nRExport"] + "','" 
                    + MyDataTable.Rows[ik]["nNExport"] + "','"
                    + MyDataTable.Rows[ik]["nRImort"] + "','"
                    + MyDataTable.Rows[ik]["nNImort"] + "','"
                    + MyDataTable.Rows[ik]["nROutside"] + "','"
                    + MyDataTable.Rows[ik]["nNOutside"] + "','"
                    + MyDataTable.Rows[ik]["nRUnderH"] + "','"
                    + MyDataTable.Rows[ik]["nNUnderH"] + "','"
                    + MyDataTable.Rows[ik]["nRUnderI"] + "','"
                    + MyDataTable.Rows[ik]["nNUnderI"] + "','"
                    + MyDataTable.Rows[ik]["nRUnderF"] + "','"
                    + MyDataTable.Rows[ik]["nNUnderF"] + "','"
                    + MyDataTable.Rows[ik]["nRUSCEI"] + "','"
                    + MyDataTable.Rows[ik]["nNUSCEI"] + "','"
                    + MyDataTable.Rows[ik]["nRUSCEII"] + "','"
                    + MyDataTable.Rows[ik]["nNUSCEII"] + "','" 
                    + MyDataTable.Rows[ik]["nGEXUPAC"] + "','" 
                    + MyDataTable.Rows[ik]["nREXUPAC"] + "','" 
                    + MyDataTable.Rows[ik]["nNEXUPAC"] + "')");
                
            }


            // Tax-on-inter-state-sale rows get a new record ID and have their commodity translated
            // before insert.
            MyDataTable = Con1.Execute("Select * From tblTaxInterStateSales Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblTaxInterStateSales ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Table ID, dealer and transaction type, rate, sale amount, sale return, net sale,
                // tax-inclusion flag, tax and tax collected are copied. nCommID is the translated
                // value.
                Con1.ExecuteResult(" Insert Into tblTaxInterStateSales(nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, cTableID,cDealerType,cTraType,nRate,nCommID ,nSaleAmt,nSaleReturn,nNetSale,nWTIncluded,nTax,nTaxCollected) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " ,  " + Program.nOfficeID
                    + ",'" + MyDataTable.Rows[ik]["cTableID"] + "','"
                    + MyDataTable.Rows[ik]["cDealerType"] + "','"
                    + MyDataTable.Rows[ik]["cTraType"] + "','"
                    + MyDataTable.Rows[ik]["nRate"] + "','"
                    + nCommID + "' ,'"
                    + MyDataTable.Rows[ik]["nSaleAmt"] + "','"
                    + MyDataTable.Rows[ik]["nSaleReturn"] + "','"
                    + MyDataTable.Rows[ik]["nNetSale"] + "','"
                    + MyDataTable.Rows[ik]["nWTIncluded"] + "','"
                    + MyDataTable.Rows[ik]["nTax"] + "','"
                    + MyDataTable.Rows[ik]["nTaxCollected"] + "')");
            }



            #region Purchase Registter

            // Inter-state purchase rows are the widest per-row copy here. The commodity is
            // translated first and the next ID fetched second.
            MyDataTable = Con1.Execute("Select * From tblIntPur Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblIntPur ");

                // Of the 28 copied columns, only the airport and airline names pass through
                // SqlText. nPURID is copied from the source row unchanged, so the new row keeps
                // whatever purchase reference the old one had.
                Con1.ExecuteResult(" Insert Into tblIntPur(nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, nCommID ,cGoodsType,cPurType,nSuppID ,cInvoiceNo,cInvoiceDate,nQty,nRate,nTaxableAmt,nWTIncluded,cFormType,cCertificateNo,nSNO38,cUnit,cPOrderNo,cPOrderDate,cFOrderNo,cFOrderDate,cNameAirport,cNameAirline,cTransDocuNo,cTransDocuDate,cGoodsDate,cRecoIDFrom,cRecoIDTo,cRecoIDE,cRecoIDC,nPURID)" +
                " Values (" + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " , " + (nRetID) + " , " + Program.nOfficeID
                + ",'" + nCommID + "'  ,'"
                + MyDataTable.Rows[ik]["cGoodsType"] + "','"
                + MyDataTable.Rows[ik]["cPurType"] + "','"
                + MyDataTable.Rows[ik]["nSuppID"] + "' ,'"
                + MyDataTable.Rows[ik]["cInvoiceNo"] + "','"
                + MyDataTable.Rows[ik]["cInvoiceDate"] + "','"
                + MyDataTable.Rows[ik]["nQty"] + "','"
                + MyDataTable.Rows[ik]["nRate"] + "','"
                + MyDataTable.Rows[ik]["nTaxableAmt"] + "','"
                + MyDataTable.Rows[ik]["nWTIncluded"] + "','"
                + MyDataTable.Rows[ik]["cFormType"] + "','"
                + MyDataTable.Rows[ik]["cCertificateNo"] + "','"
                + MyDataTable.Rows[ik]["nSNO38"] + "','"
                + MyDataTable.Rows[ik]["cUnit"] + "','"
                + MyDataTable.Rows[ik]["cPOrderNo"] + "','"
                + MyDataTable.Rows[ik]["cPOrderDate"] + "','"
                + MyDataTable.Rows[ik]["cFOrderNo"] + "','"
                + MyDataTable.Rows[ik]["cFOrderDate"] + "','"
                + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cNameAirport"])) + "','"
                + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cNameAirline"])) + "','"
                + MyDataTable.Rows[ik]["cTransDocuNo"] + "','"
                + MyDataTable.Rows[ik]["cTransDocuDate"] + "','"
                + MyDataTable.Rows[ik]["cGoodsDate"] + "','"
                + MyDataTable.Rows[ik]["cRecoIDFrom"] + "','"
                + MyDataTable.Rows[ik]["cRecoIDTo"] + "','"
                + MyDataTable.Rows[ik]["cRecoIDE"] + "','"
                + MyDataTable.Rows[ik]["cRecoIDC"] + "','" 
                + MyDataTable.Rows[ik]["nPURID"] + "')");
            }


            // Input tax credit earned rows have no nRecID, so this block only re-keys each row to
            // the new return.
            MyDataTable = Con1.Execute("Select * From tblITCEarned Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                // Each earned and claimed credit pair, the two liability dates and the instalment
                // figures are copied unchanged, in the order of the column list.
                Con1.ExecuteResult(" Insert Into tblITCEarned(nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, nITCSold,nITCSoldClaim,nITCManu,nITCManuClaim,nITCComm,nITCCommClaim,nITCDealer,nITCDealerClaim,cDateLiable,cDateLiableClaim,nInstallCS,nInstallCSClaim,nInstallPreYr,nInstallPreYrClaim,nInstallCurrYr,nInstallCurrYrClaim,nInstallAnyYr,nInstallAnyYrClaim,nAnyRITC,nAnyRITCClaim,nITCCommFormIVAmt,nITCCommFormIVClm)Values ("
                    + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " ,  " + Program.nOfficeID
                    + ",'" + MyDataTable.Rows[ik]["nITCSold"] + "','"
                    + MyDataTable.Rows[ik]["nITCSoldClaim"] + "','"
                    + MyDataTable.Rows[ik]["nITCManu"] + "','"
                    + MyDataTable.Rows[ik]["nITCManuClaim"] + "','"
                    + MyDataTable.Rows[ik]["nITCComm"] + "','"
                    + MyDataTable.Rows[ik]["nITCCommClaim"] + "','"
                    + MyDataTable.Rows[ik]["nITCDealer"] + "','"
                    + MyDataTable.Rows[ik]["nITCDealerClaim"] + "','"
                    + MyDataTable.Rows[ik]["cDateLiable"] + "','"
                    + MyDataTable.Rows[ik]["cDateLiableClaim"] + "','"
                    + MyDataTable.Rows[ik]["nInstallCS"] + "','"
                    + MyDataTable.Rows[ik]["nInstallCSClaim"] + "','"
                    + MyDataTable.Rows[ik]["nInstallPreYr"] + "','"
                    + MyDataTable.Rows[ik]["nInstallPreYrClaim"] + "','"
                    + MyDataTable.Rows[ik]["nInstallCurrYr"] + "','"
                    + MyDataTable.Rows[ik]["nInstallCurrYrClaim"] + "','"
                    + MyDataTable.Rows[ik]["nInstallAnyYr"] + "','"
                    + MyDataTable.Rows[ik]["nInstallAnyYrClaim"] + "','"
                    + MyDataTable.Rows[ik]["nAnyRITC"] + "','"
                    + MyDataTable.Rows[ik]["nAnyRITCClaim"] + "','" 
                    + MyDataTable.Rows[ik]["nITCCommFormIVAmt"] + "','" 
                    + MyDataTable.Rows[ik]["nITCCommFormIVClm"] + "')" );
            }


            // Credit list rows get a new nRecID and a translated commodity. The ID is fetched
            // before the translation.
            MyDataTable = Con1.Execute("Select * From tblListCredit Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblListCredit ");
                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Date, purchase ID, number, invoice date and the four tax and credit amounts are
                // copied unchanged; only nRecID, nReturnID and nCommID are new.
                Con1.ExecuteResult(" Insert Into tblListCredit( nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, cDate,nPurID ,nCommID ,nNo,cDateInvoice,nExcAmtSale,nAmountTax,nAmountExTaxCr,nAmountTaxCr)Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  , " + (nRetID) + " ,  " + Program.nOfficeID
                    + ",'" + MyDataTable.Rows[ik]["cDate"] + "' ,'" + MyDataTable.Rows[ik]["nPurID"] + "', '"
                    + nCommID + "', '" + MyDataTable.Rows[ik]["nNo"] + "','"
                    + MyDataTable.Rows[ik]["cDateInvoice"] + "','"
                    + MyDataTable.Rows[ik]["nExcAmtSale"] + "','"
                    + MyDataTable.Rows[ik]["nAmountTax"] + "','"
                    + MyDataTable.Rows[ik]["nAmountExTaxCr"] + "','"
                    + MyDataTable.Rows[ik]["nAmountTaxCr"] + "')");
            }


            // Inter-state purchase summary rows carry no record ID or commodity, so each is copied
            // with only the return ID changed.
            MyDataTable = Con1.Execute("Select * From tblPurInterState Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                // The 42 values after the key columns are listed in the same order as the columns,
                // pairing each amount with its N-suffixed partner. A missing or swapped line would
                // shift every later value into the wrong column.
                Con1.ExecuteResult("Insert Into tblPurInterState(nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurByTr,nPurByTrN,nPurPrin,nPurPrinN,nPurImport,nPurImportN,nPurExport,nPurExportN,nTaxable,nTaxableN,nOther,nOtherN,nPurEx,nPurExN,nPurRByTr,nPurRByTrN,nPurNByTr,nPurNByTrN,nPurRPrin,nPurRPrinN,nPurNPrin,nPurNPrinN,nPurRImport,nPurRImportN,nPurNImport,nPurNImportN,nPurRExport,nPurRExportN,nPurNExport,nPurNExportN,nPurRTaxable,nPurRTaxableN,nPurNTaxable,nPurNTaxableN,nPurRAnyO,nPurRAnyON,nPurNAnyO,nPurNAnyON,nPurREXUP,nPurREXUPN,nPurNEXUP,nPurNEXUPN)Values ("
                    + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  ," + (nRetID) + " ,  " + Program.nOfficeID
                    + ",'" + MyDataTable.Rows[ik]["nPurByTr"] + "','"
                    + MyDataTable.Rows[ik]["nPurByTrN"] + "','"
                    + MyDataTable.Rows[ik]["nPurPrin"] + "','"
                    + MyDataTable.Rows[ik]["nPurPrinN"] + "','"
                    + MyDataTable.Rows[ik]["nPurImport"] + "','"
                    + MyDataTable.Rows[ik]["nPurImportN"] + "','"
                    + MyDataTable.Rows[ik]["nPurExport"] + "','"
                    + MyDataTable.Rows[ik]["nPurExportN"] + "','"
                    + MyDataTable.Rows[ik]["nTaxable"] + "','"
                    + MyDataTable.Rows[ik]["nTaxableN"] + "','"
                    + MyDataTable.Rows[ik]["nOther"] + "','"
                    + MyDataTable.Rows[ik]["nOtherN"] + "','"
                    + MyDataTable.Rows[ik]["nPurEx"] + "','"
                    + MyDataTable.Rows[ik]["nPurExN"] + "','"
                    + MyDataTable.Rows[ik]["nPurRByTr"] + "','"
                    + MyDataTable.Rows[ik]["nPurRByTrN"] + "','"
                    + MyDataTable.Rows[ik]["nPurNByTr"] + "','"
                    + MyDataTable.Rows[ik]["nPurNByTrN"] + "','"
                    + MyDataTable.Rows[ik]["nPurRPrin"] + "','"
                    + MyDataTable.Rows[ik]["nPurRPrinN"] + "','"
                    + MyDataTable.Rows[ik]["nPurNPrin"] + "','"
                    + MyDataTable.Rows[ik]["nPurNPrinN"] + "','"
                    + MyDataTable.Rows[ik]["nPurRImport"] + "','"
                    + MyDataTable.Rows[ik]["nPurRImportN"] + "','"
                    + MyDataTable.Rows[ik]["nPurNImport"] + "','"
                    + MyDataTable.Rows[ik]["nPurNImportN"] + "','"
                    + MyDataTable.Rows[ik]["nPurRExport"] + "','"
                    + MyDataTable.Rows[ik]["nPurRExportN"] + "','"
                    + MyDataTable.Rows[ik]["nPurNExport"] + "','"
                    + MyDataTable.Rows[ik]["nPurNExportN"] + "','"
                    + MyDataTable.Rows[ik]["nPurRTaxable"] + "','"
                    + MyDataTable.Rows[ik]["nPurRTaxableN"] + "','"
                    + MyDataTable.Rows[ik]["nPurNTaxable"] + "','"
                    + MyDataTable.Rows[ik]["nPurNTaxableN"] + "','"
                    + MyDataTable.Rows[ik]["nPurRAnyO"] + "','"
                    + MyDataTable.Rows[ik]["nPurRAnyON"] + "','"
                    + MyDataTable.Rows[ik]["nPurNAnyO"] + "','"
                    + MyDataTable.Rows[ik]["nPurNAnyON"] + "','"
                    + MyDataTable.Rows[ik]["nPurREXUP"] + "','"
                    + MyDataTable.Rows[ik]["nPurREXUPN"] + "','"
                    + MyDataTable.Rows[ik]["nPurNEXUP"] + "','"
                    + MyDataTable.Rows[ik]["nPurNEXUPN"] + "')");
            }
            #endregion






            // Purchase register rows are copied with a new nRecID and a translated commodity ID.
            MyDataTable = Con1.Execute("Select * From tblPurReg Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblPurReg ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // The supplier name is the only column passed through SqlText. Goods and dealer
                // type, dates, STIN, invoice, amounts, sale type, certificate, tax paid and unit
                // are copied unchanged.
                Con1.ExecuteResult(" Insert Into tblPurReg(nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, nCommID ,cGoodsType,cDealerType,cSName,cVGUsed,cDatePur,cSTIN,cInvoiceNo,cInvoiceDate,nQty,nRate,nTaxableAmt,nWTIncluded,cSaleType,cCertificateNo,nTaxPaid,cUnit) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  ," + (nRetID) + " , " + Program.nOfficeID
                    + ",'" + nCommID + "' ,'"
                    + MyDataTable.Rows[ik]["cGoodsType"] + "','"
                    + MyDataTable.Rows[ik]["cDealerType"] + "','"
                    + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cSName"])) + "','"
                    + MyDataTable.Rows[ik]["cVGUsed"] + "','"
                    + MyDataTable.Rows[ik]["cDatePur"] + "','"
                    + MyDataTable.Rows[ik]["cSTIN"] + "','"
                    + MyDataTable.Rows[ik]["cInvoiceNo"] + "','"
                    + MyDataTable.Rows[ik]["cInvoiceDate"] + "','"
                    + MyDataTable.Rows[ik]["nQty"] + "','"
                    + MyDataTable.Rows[ik]["nRate"] + "','"
                    + MyDataTable.Rows[ik]["nTaxableAmt"] + "','"
                    + MyDataTable.Rows[ik]["nWTIncluded"] + "','"
                    + MyDataTable.Rows[ik]["cSaleType"] + "','"
                    + MyDataTable.Rows[ik]["cCertificateNo"] + "','"
                    + MyDataTable.Rows[ik]["nTaxPaid"] + "' ,'"
                    + MyDataTable.Rows[ik]["cUnit"] + "' )");
            }





            // Quantitative account rows get a fresh record ID and a translated commodity.
            MyDataTable = Con1.Execute("Select * From tblQuantitative Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblQuantitative ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Type, field type, quantity, value and closing value are copied as quoted text
                // next to the translated commodity.
                Con1.ExecuteResult(" Insert Into tblQuantitative(nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, nCommID ,cType, cFieldType, nQty,nValue,nClosingValue)Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  ," + (nRetID) + " , " + Program.nOfficeID
                    + ",'" + nCommID + "' ,'" + MyDataTable.Rows[ik]["cType"] + "','" + MyDataTable.Rows[ik]["cFieldType"] + "' ,'" + MyDataTable.Rows[ik]["nQty"] + "' ,'" + MyDataTable.Rows[ik]["nValue"] + "','" + MyDataTable.Rows[ik]["nClosingValue"] + "')");
            }


            // Reverse input tax credit rows get a new nRecID but no commodity translation, since
            // the insert has no commodity column.
            MyDataTable = Con1.Execute("Select * From tblRITC Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblRITC ");

                // The description is the only field passed through SqlText; the quantity and the
                // eight amount columns are copied unchanged.
                Con1.ExecuteResult(" Insert Into tblRITC(nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, cDescription,nQTY,nExcTax,nREgAmt,nTreaAmt,nDisQty,nDisValue,nIntupTax,nRITCAmt,nInsAmt) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  ," + (nRetID) + " , " + Program.nOfficeID
                    + ",'" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cDescription"])) + "' ,'" + MyDataTable.Rows[ik]["nQTY"] + "','"
                    + MyDataTable.Rows[ik]["nExcTax"] + "','" + MyDataTable.Rows[ik]["nREgAmt"] + "','"
                    + MyDataTable.Rows[ik]["nTreaAmt"] + "','"
                    + MyDataTable.Rows[ik]["nDisQty"] + "','"
                    + MyDataTable.Rows[ik]["nDisValue"] + "','"
                    + MyDataTable.Rows[ik]["nIntupTax"] + "','"
                    + MyDataTable.Rows[ik]["nRITCAmt"] + "','"
                    + MyDataTable.Rows[ik]["nInsAmt"] + "')");
            }


            // Reverse input tax credit detail rows do carry a commodity, so each is translated as
            // well as given a new record ID.
            MyDataTable = Con1.Execute("Select * From tblRITCDetails Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblRITCDetails ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Table ID, quantity, purchase value, rate and the admitted and claimed amounts
                // are copied beside the translated commodity.
                Con1.ExecuteResult(" Insert Into tblRITCDetails(nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, cTableId,nCommID,nQty,nPurValue,nRate,nAdmAmt,nClaAmt) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID
                    + ", '" + MyDataTable.Rows[ik]["cTableId"] + "','"
                    + nCommID + "','" + MyDataTable.Rows[ik]["nQty"] + "','"
                    + MyDataTable.Rows[ik]["nPurValue"] + "','"
                    + MyDataTable.Rows[ik]["nRate"] + "','"
                    + MyDataTable.Rows[ik]["nAdmAmt"] + "','"
                    + MyDataTable.Rows[ik]["nClaAmt"] + "')" );
            }



            // Sales return rows are re-keyed with a new nRecID and a translated commodity.
            MyDataTable = Con1.Execute("Select * From tblSalesReturn Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblSalesReturn ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Receipt date, purchase ID, document number and date, quantity, amount and tax
                // amount are copied unchanged.
                Con1.ExecuteResult(" Insert Into tblSalesReturn(nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, cDateRec,nPurID ,nCommID ,cNo,cDate,nQty,nAmount,nTaxAmt) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " ,  " + Program.nOfficeID
                    + ",'" + MyDataTable.Rows[ik]["cDateRec"] + "' ,'" + MyDataTable.Rows[ik]["nPurID"] + "' ,'" + nCommID + "' ,'"
                    + MyDataTable.Rows[ik]["cNo"] + "','"
                    + MyDataTable.Rows[ik]["cDate"] + "','"
                    + MyDataTable.Rows[ik]["nQty"] + "','"
                    + MyDataTable.Rows[ik]["nAmount"] + "','"
                    + MyDataTable.Rows[ik]["nTaxAmt"] + "')");

            }




            // State sale detail rows get a fresh record ID and a translated commodity like the
            // purchase register.
            MyDataTable = Con1.Execute("Select * From tblSaleStateDetails Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblSaleStateDetails ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Customer, invoice data, gross and taxable amounts, rate, inclusion flag, other
                // reduction, unit, tax collected, sale type and certificate are copied as quoted
                // text.
                Con1.ExecuteResult(" Insert Into tblSaleStateDetails(nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, nCommID ,cGoodsType,cDealerType,nCustomerID ,cInvoiceNo,cInvoiceDate,nQty,nGAmount,nTaxableAmt,nRate,nWTIncluded,nAnyOtherRed,cUnit,nTaxCollected,cSaleType,cCertificateNo) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  ," + (nRetID) + " , " + Program.nOfficeID + ",'"
                    + nCommID + "' ,'" + MyDataTable.Rows[ik]["cGoodsType"] + "','" + MyDataTable.Rows[ik]["cDealerType"] + "','" + MyDataTable.Rows[ik]["nCustomerID"] + "', '"
                    + MyDataTable.Rows[ik]["cInvoiceNo"] + "','" + MyDataTable.Rows[ik]["cInvoiceDate"] + "','" + MyDataTable.Rows[ik]["nQty"] + "','" + MyDataTable.Rows[ik]["nGAmount"] + "','" + MyDataTable.Rows[ik]["nTaxableAmt"] + "','" + MyDataTable.Rows[ik]["nRate"]
                    + "','" + MyDataTable.Rows[ik]["nWTIncluded"] + "','" + MyDataTable.Rows[ik]["nAnyOtherRed"] + "','" + MyDataTable.Rows[ik]["cUnit"] + "','" + MyDataTable.Rows[ik]["nTaxCollected"] + "','" + MyDataTable.Rows[ik]["cSaleType"] + "','" + MyDataTable.Rows[ik]["cCertificateNo"]
                    + "')");
            }

            // Tax payment and credit rows have no nRecID, so only the key columns change.
            MyDataTable = Con1.Execute("Select * From tblTaxPayCredit Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                // The four payment figures and five credit figures are copied unchanged in
                // column-list order.
                Con1.ExecuteResult(" Insert Into tblTaxPayCredit(nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, nPayTaxSourse,nPayXXVIB,nPayInsSch,nPayOther,nCrdPre,nCrdAdj,nCrdUPTTAct,nCrdUS41,nCrdUS15) Values ("
                    + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  , " + (nRetID) + " ," + Program.nOfficeID + ", '"
                    + MyDataTable.Rows[ik]["nPayTaxSourse"] + "','"
                    + MyDataTable.Rows[ik]["nPayXXVIB"] + "','"
                    + MyDataTable.Rows[ik]["nPayInsSch"] + "','"
                    + MyDataTable.Rows[ik]["nPayOther"] + "','"
                    + MyDataTable.Rows[ik]["nCrdPre"] + "','"
                    + MyDataTable.Rows[ik]["nCrdAdj"] + "','"
                    + MyDataTable.Rows[ik]["nCrdUPTTAct"] + "','"
                    + MyDataTable.Rows[ik]["nCrdUS41"] + "','"
                    + MyDataTable.Rows[ik]["nCrdUS15"] + "')");
            }

            // TDS detail rows get a new record ID; they carry no commodity.
            MyDataTable = Con1.Execute("Select * From tblTDSDetail Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                // The ID query targets tblTDSDetail itself, so the numbering is independent of
                // every other table's nRecID.
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblTDSDetail ");

                // Name, address, contract, date and printed flag pass through SqlText; the
                // received and deducted amounts are embedded as they are.
                Con1.ExecuteResult(" Insert Into tblTDSDetail (nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, cName,cAddress,cContract,cDate,nAmtRec,nAmtTDS,cPrinted) Values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + "  ," + (nRetID) + " , " + Program.nOfficeID
                    + ", '" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cName"])) + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cAddress"])) + "', '" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cContract"])) + "', '" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cDate"])) + "', '" + MyDataTable.Rows[ik]["nAmtRec"] + "', '" + MyDataTable.Rows[ik]["nAmtTDS"] + "', '" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cPrinted"])) + "')" );
            }




            // The verification table is filtered differently from the other blocks. It uses
            // Program.cFinYear, Program.nPeriod and Program.nReturnID instead of the combo boxes
            // and nRetID - 1, and it has no office condition. What it copies therefore depends on
            // those Program values at call time.
            MyDataTable = Con1.Execute("Select * From tblVArification Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + "  ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                // The new rows take year and period from Program and return ID from nRetID, and
                // there is no nOfficeID column. Description and remarks pass through SqlText.
                Con1.ExecuteResult(" Insert Into tblVArification(nCodeNo ,nFinYear,nPeriod   ,nReturnID ,cTableID,cRowID,nRate,cDescription,nAmount,cRemarks) Values ("
                    + Program.nCodeNo + "," + Program.cFinYear + "," + Program.nPeriod + " , " + (nRetID) + " , '" + MyDataTable.Rows[ik]["cTableID"] + "','" + MyDataTable.Rows[ik]["cRowID"] + "', '" + MyDataTable.Rows[ik]["nRate"] + "', '" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cDescription"])) + "', '" + MyDataTable.Rows[ik]["nAmount"] + "', '" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cRemarks"])) + "')");
            }


            // VAT and CST payment rows get a new record ID and no commodity translation.
            MyDataTable = Con1.Execute("Select * From tblVATCSTPay Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblVATCSTPay ");

                // Bank, branch and district pass through SqlText. Type, liability, pay period,
                // challan, certificate number, due and paid dates, and the two amounts are copied
                // unchanged.
                Con1.ExecuteResult(" Insert Into tblVATCSTPay(nRecID ,nCodeNo ,nFinYear,nPeriod   ,nReturnID , nOfficeID, cType,cTaxLiability,nPayPeriod ,cBank,cBranch,cChallan,cTCNo,cDueDate,cDatePay,nIntAmount,nCSTVATAmt,cDistrict) Values ("
                    + cNewRecID.ToString() + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID
                    + ", '" + MyDataTable.Rows[ik]["cType"] + "','" + MyDataTable.Rows[ik]["cTaxLiability"] + "','" + MyDataTable.Rows[ik]["nPayPeriod"] + "', '" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cBank"])) + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cBranch"])) + "','" + MyDataTable.Rows[ik]["cChallan"] + "','" + MyDataTable.Rows[ik]["cTCNo"] + "'"
                    + ",'" + MyDataTable.Rows[ik]["cDueDate"] + "','" + MyDataTable.Rows[ik]["cDatePay"] + "','" + MyDataTable.Rows[ik]["nIntAmount"] + "','" + MyDataTable.Rows[ik]["nCSTVATAmt"] + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cDistrict"])) + "')");
            }

            // Unregistered purchase rows are copied with a new nRecID and a translated commodity.
            MyDataTable = Con1.Execute("Select * From tblPurUnRegister Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblPurUnRegister ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Table ID, type, used flag, rate, quantity, amounts, tax figures, gross and
                // returned purchase, tax paid, goods type and transaction type are copied beside
                // the translated commodity.
                Con1.ExecuteResult("Insert Into tblPurUnRegister (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID, cTableID,cType,cUsed,nRate,nCommID,nQty,nAmt,nWTIncluded,nTax,nATax,nGPurchase,nRPurchase,nTaxPaid,cGType,cTraType) Values ("
                    + cNewRecID.ToString() + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID + ",  '"
                    + MyDataTable.Rows[ik]["cTableID"] + "','"
                    + MyDataTable.Rows[ik]["cType"] + "','"
                    + MyDataTable.Rows[ik]["cUsed"] + "','"
                    + MyDataTable.Rows[ik]["nRate"] + "','"
                    + nCommID + "','"
                    + MyDataTable.Rows[ik]["nQty"] + "','"
                    + MyDataTable.Rows[ik]["nAmt"] + "','"
                    + MyDataTable.Rows[ik]["nWTIncluded"] + "','"
                    + MyDataTable.Rows[ik]["nTax"] + "','"
                    + MyDataTable.Rows[ik]["nATax"] + "','"
                    + MyDataTable.Rows[ik]["nGPurchase"] + "','"
                    + MyDataTable.Rows[ik]["nRPurchase"] + "','" 
                    + MyDataTable.Rows[ik]["nTaxPaid"] + "','" 
                    + MyDataTable.Rows[ik]["cGType"] + "','" 
                    + MyDataTable.Rows[ik]["cTraType"] + "')");
            }

            // Sale return detail rows get a fresh record ID and a translated commodity.
            MyDataTable = Con1.Execute("Select * From tblSaleRetDet Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblSaleRetDet ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // The sale description is the only field passed through SqlText. The original
                // invoice data, the return data and the debit and credit note references are
                // copied unchanged.
                Con1.ExecuteResult(" Insert Into tblSaleRetDet (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurID,cSaleType,cSaleDes,cGoodsType,nCommID,nQty,cInvoiceNo,cInvoiceDate,nTaxVal,nAmt,cReturnDate,nReturnQty,nRTaxVal,nRAmt,cDrNote,cDrDate,cCrNote,cCrDate) Values ("
                    + cNewRecID.ToString() + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID + ",  '"
                    + MyDataTable.Rows[ik]["nPurID"] + "','"
                    + MyDataTable.Rows[ik]["cSaleType"] + "','"
                    + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cSaleDes"])) + "','"
                    + MyDataTable.Rows[ik]["cGoodsType"] + "','"
                    + nCommID + "','"
                    + MyDataTable.Rows[ik]["nQty"] + "','"
                    + MyDataTable.Rows[ik]["cInvoiceNo"] + "','"
                    + MyDataTable.Rows[ik]["cInvoiceDate"] + "','"
                    + MyDataTable.Rows[ik]["nTaxVal"] + "','"
                    + MyDataTable.Rows[ik]["nAmt"] + "','"
                    + MyDataTable.Rows[ik]["cReturnDate"] + "','"
                    + MyDataTable.Rows[ik]["nReturnQty"] + "','"
                    + MyDataTable.Rows[ik]["nRTaxVal"] + "','"
                    + MyDataTable.Rows[ik]["nRAmt"] + "','"
                    + MyDataTable.Rows[ik]["cDrNote"] + "','"
                    + MyDataTable.Rows[ik]["cDrDate"] + "','"
                    + MyDataTable.Rows[ik]["cCrNote"] + "','"
                    + MyDataTable.Rows[ik]["cCrDate"] + "')");
            }

            // Purchase Return
            MyDataTable = Con1.Execute("Select * From TblPurRetDet Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            // The purchase return detail table name is spelled with a leading capital; the select,
            // the ID lookup and the insert all use that same spelling.
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  TblPurRetDet ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Mirrors the sale return copy, but with dealer ID, purchase type and the cUsed
                // flag. The purchase description is the only field passed through SqlText.
                Con1.ExecuteResult(" Insert Into TblPurRetDet (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nDealerID,cPurType,cPurDes,cGoodsType,nCommID,cUsed,nQty,cInvoiceNo,cInvoiceDate,nTaxVal,nAmt,cReturnDate,nReturnQty,nRTaxVal,nRAmt,cDrNote,cDrDate,cCrNote,cCrDate) Values ("
                    + cNewRecID.ToString() + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID + ",  '"
                    + MyDataTable.Rows[ik]["nDealerID"] + "','"
                    + MyDataTable.Rows[ik]["cPurType"] + "','"
                    + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cPurDes"])) + "','"
                    + MyDataTable.Rows[ik]["cGoodsType"] + "','"
                    + nCommID + "','"
                    + MyDataTable.Rows[ik]["cUsed"] + "','"
                    + MyDataTable.Rows[ik]["nQty"] + "','"
                    + MyDataTable.Rows[ik]["cInvoiceNo"] + "','"
                    + MyDataTable.Rows[ik]["cInvoiceDate"] + "','"
                    + MyDataTable.Rows[ik]["nTaxVal"] + "','"
                    + MyDataTable.Rows[ik]["nAmt"] + "','"
                    + MyDataTable.Rows[ik]["cReturnDate"] + "','"
                    + MyDataTable.Rows[ik]["nReturnQty"] + "','"
                    + MyDataTable.Rows[ik]["nRTaxVal"] + "','"
                    + MyDataTable.Rows[ik]["nRAmt"] + "','"
                    + MyDataTable.Rows[ik]["cDrNote"] + "','"
                    + MyDataTable.Rows[ik]["cDrDate"] + "','"
                    + MyDataTable.Rows[ik]["cCrNote"] + "','"
                    + MyDataTable.Rows[ik]["cCrDate"] + "')");
            }

            // Sale Local
            MyDataTable = Con1.Execute("Select * From tblcommagentsalepur Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            // Commission agent sale and purchase rows get a new record ID and a translated
            // commodity.
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblcommagentsalepur ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Table ID, dealer type, receipt number and date, quantity, gross, return, net,
                // tax, paid amount, certificate number and date, and use type are copied
                // unchanged.
                Con1.ExecuteResult(" Insert Into tblcommagentsalepur (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID, cDealerType,cCRNo,cDate,nCommID,nQty,nGross,nReturn,nNet,nAmtTax,nAmtPaid,cTCNO,cTCDAte,cUsedType) Values ("
                    + cNewRecID.ToString() + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID + ",  '"
                    + MyDataTable.Rows[ik]["cTblID"] + "','"
                    + MyDataTable.Rows[ik]["cDealerType"] + "','"
                    + MyDataTable.Rows[ik]["cCRNo"] + "','"
                    + MyDataTable.Rows[ik]["cDate"] + "','"
                    + nCommID + "','"
                    + MyDataTable.Rows[ik]["nQty"] + "','"
                    + MyDataTable.Rows[ik]["nGross"] + "','"
                    + MyDataTable.Rows[ik]["nReturn"] + "','"
                    + MyDataTable.Rows[ik]["nNet"] + "','"
                    + MyDataTable.Rows[ik]["nAmtTax"] + "','"
                    + MyDataTable.Rows[ik]["nAmtPaid"] + "','"
                    + MyDataTable.Rows[ik]["cTCNO"] + "','"
                    + MyDataTable.Rows[ik]["cTCDAte"] + "','"
                    + MyDataTable.Rows[ik]["cUsedType"] + "')");
            }

            // Principal Sale
            MyDataTable = Con1.Execute("Select * From tblsaleprincipal Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            // Principal sale rows are copied with a fresh nRecID and a translated commodity.
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {
                int nCommID = 0;
                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblsaleprincipal ");

                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Goods and dealer type, quantity, gross, return, net, tax-included flag, tax,
                // additional tax and transaction type are copied as quoted text.
                Con1.ExecuteResult(" Insert Into tblsaleprincipal (nRecID,nCodeNo, nFinYear,nPeriod,nReturnID, nOfficeID,cGoodsType, cDealerType,nCommID,nQty,nGross,nReturn,nNet,cTaxIncluded,nTaxAmt,nAddTaxAmt,cTranType) Values ("
                    + cNewRecID.ToString() + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID + ",  '"
                    + MyDataTable.Rows[ik]["cGoodsType"] + "','"
                    + MyDataTable.Rows[ik]["cDealerType"] + "','"
                    + nCommID + "','"
                    + MyDataTable.Rows[ik]["nQty"] + "','"
                    + MyDataTable.Rows[ik]["nGross"] + "','"
                    + MyDataTable.Rows[ik]["nReturn"] + "','"
                    + MyDataTable.Rows[ik]["nNet"] + "','"
                    + MyDataTable.Rows[ik]["cTaxIncluded"] + "','"
                    + MyDataTable.Rows[ik]["nTaxAmt"] + "','"
                    + MyDataTable.Rows[ik]["nAddTaxAmt"] + "','"
                    + MyDataTable.Rows[ik]["cTranType"] + "')");
            }




            // Capital goods credit rows for periods after the start get a new record ID and no
            // commodity translation.
            MyDataTable = Con1.Execute("Select * From tblitccgaft Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblitccgaft ");

                // Only cTFinYear is quoted. The four amounts are concatenated without quotes, so
                // each value's text from the row goes into the statement as a bare literal.
                Con1.ExecuteResult(" insert into tblitccgaft (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTFinYear,nPurAmt,nITCErnCG,nITCClmLP,nITCClmDy) values ("
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID + ",  '"
                    + MyDataTable.Rows[ik]["cTFinYear"] + "'," + MyDataTable.Rows[ik]["nPurAmt"] + "," + MyDataTable.Rows[ik]["nITCErnCG"] + "," + MyDataTable.Rows[ik]["nITCClmLP"] + "," + MyDataTable.Rows[ik]["nITCClmDy"] + ")");

            }

            // Capital goods credit rows for the start period are copied the same way as the block
            // above.
            MyDataTable = Con1.Execute("Select * From tblitccgason Where nCodeNo= " + Program.nCodeNo + " and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                cNewRecID = Con1.ExecuteResult("Select IFNULL(MAX(nRecID) + 1,0) From  tblitccgason ");

                // The instalment count and the three credit figures are embedded unquoted, while
                // cTFinYear is quoted. This matches the previous block's pattern.
                Con1.ExecuteResult(" insert into tblitccgason (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTFinYear,nNoIns,nErnCap,nClaUp,nClaDur) values ( "
                    + cNewRecID + " ," + Program.nCodeNo + " ," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + " , " + Program.nOfficeID + ",  '"
                    + MyDataTable.Rows[ik]["cTFinYear"] + "'," + MyDataTable.Rows[ik]["nNoIns"] + "," + MyDataTable.Rows[ik]["nErnCap"] + "," + MyDataTable.Rows[ik]["nClaUp"] + "," + MyDataTable.Rows[ik]["nClaDur"] + ")");

            }

            // Inter State Seller Export tanle 
            MyDataTable = Con1.Execute("Select * From TblStateComExported Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            // In this and the two following blocks, nCodeNo is compared and inserted as a quoted
            // value rather than a bare number.
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                // Inserts through Con1.Execute, and keeps the source row's nRecID instead of
                // fetching a new one. All the address parts pass through SqlText; form type,
                // seller ID and TIN do not.
                Con1.Execute("insert into  TblStateComExported  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, nOfficeID,cFormType,nSallerID,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cDistrict,cState,cCountry) values ( '" + MyDataTable.Rows[ik]["nRecID"] + "','"
                   + Program.nCodeNo + "'," + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + "," + Program.nOfficeID + ",'" +
                   MyDataTable.Rows[ik]["cFormType"] + "','" + MyDataTable.Rows[ik]["nSallerID"] + "','" + MyDataTable.Rows[ik]["cTIN"] + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cBldName"])) + "','" +
                   SqlText(Convert.ToString(MyDataTable.Rows[ik]["cBldNo"])) + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cStreet"])) + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cArea"])) + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cCity"])) + "','" +
                   SqlText(Convert.ToString(MyDataTable.Rows[ik]["cDistrict"])) + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cState"])) + "','" + SqlText(Convert.ToString(MyDataTable.Rows[ik]["cCountry"])) + "')");

            }

            // Inter State taxable and exempted COmmodity Export
            MyDataTable = Con1.Execute("Select * From TblExporteCommDetail Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            // Exported commodity rows keep their source nRecID but still have their commodity
            // translated before insert.
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                int nCommID = 0;
                // The commodity is translated with the same three arguments used in the other
                // blocks: the stored ID, the row's period and the previous return ID.
                nCommID = checkCommBackRestore(Convert.ToInt32(MyDataTable.Rows[ik]["nCommID"]), Convert.ToInt16(MyDataTable.Rows[ik]["nPeriod"]), Convert.ToInt16(nRetID - 1));

                // Seller ID, TIN, measure, unit and amount are copied unchanged next to the
                // translated commodity. nRecID is quoted and taken from the source row.
                Con1.Execute("insert into  TblExporteCommDetail  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, nOfficeID,nSallerID,cTIN,nCommID,cMesQtyWe,cUnitExpCom,nAmount) values ( '" + MyDataTable.Rows[ik]["nRecID"] + "','" + Program.nCodeNo + "',"
                    + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + "," + Program.nOfficeID + ",'" + MyDataTable.Rows[ik]["nSallerID"] + "','" + MyDataTable.Rows[ik]["cTIN"] + "','" + nCommID + "','" + MyDataTable.Rows[ik]["cMesQtyWe"] + "','" + MyDataTable.Rows[ik]["cUnitExpCom"]
                    + "','" + MyDataTable.Rows[ik]["nAmount"] + "')");

            }


            // Part Table E1 E2 Export
            MyDataTable = Con1.Execute("Select * From TblCFormAgE1E2 Where nCodeNo= '" + Program.nCodeNo + "'and nFinYear = " + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " and nReturnID = " + (nRetID - 1) + "  and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            // There is no space between the quoted nCodeNo and the following "and" in this select.
            // The rows read are Form C entries for the previous return.
            for (ik = 0; ik < MyDataTable.Rows.Count; ik++) {

                // The last copy keeps the source nRecID and copies seller, TIN, form serial, date,
                // state name and status ID unchanged. Nothing runs after it, so the method ends
                // once this table's rows are inserted.
                Con1.Execute("insert into  TblCFormAgE1E2  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, nOfficeID,nSallerID,cTIN,cSlNoofCFornRec,cDate,cSateName,nStatusTaxLiID) values ( '" + MyDataTable.Rows[ik]["nRecID"] + "','" + Program.nCodeNo + "',"
                    + CmbFinYear.Text.ToString().Substring(0, 4) + ", " + CmbPeriod.SelectedValue + " ," + (nRetID) + "," + Program.nOfficeID + ",'" + MyDataTable.Rows[ik]["nSallerID"] + "','" + MyDataTable.Rows[ik]["cTIN"] + "','" + MyDataTable.Rows[ik]["cSlNoofCFornRec"] + "','" + MyDataTable.Rows[ik]["cDate"] + "','" + MyDataTable.Rows[ik]["cSateName"] + "','" + MyDataTable.Rows[ik]["nStatusTaxLiID"]
                    + "')");

            }
            #endregion
        }
    }
}
