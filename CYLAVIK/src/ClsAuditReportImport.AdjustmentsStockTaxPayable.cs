/*
 * Copies one client's figures for the current financial year from the return tables into
 * audit-report tables, with one public import method per target table, each run after a Yes/No
 * confirmation. Each import reads its source rows with the period value 17 and the current return
 * ID, and deletes the target rows for the same code number and year. It then inserts the source
 * rows one at a time, giving each a record ID of the table's current maximum plus one. All methods
 * share the DT field, which holds the rows being copied, and the Con connection; the stock, tax
 * payable and ITC imports also pass commodity IDs through checkComm before writing.
 */
using System;
using System.Windows.Forms;

namespace CYLAVIK
{
    partial class ClsAuditReportImport
    {
        /// <summary>
        /// Rebuilds tbladjustments from tbladjxxxiii, mapping order number, month, amount and year
        /// column by column.
        /// </summary>
        public void ImportAdjXXXIIIA(DataGridView dataGridView2)
        {
            // MessageBox.Show returns a DialogResult, and its ToString gives "No" when the user
            // declines, so nothing is read or deleted in that case.
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No") return;

            // The source is ordered by nRecID, so rows are inserted in their original order; DT is
            // the shared field, not a local.
            DT = Con.Execute("Select cOrderNo,cMonth,nAmt,cYearFrom From tbladjxxxiii where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '17'  and nReturnID = '" + Forms.Program.nReturnID + "' order by nRecID", "DATA");

            // This delete covers every period and return ID for this code and year, unlike the
            // select above, which is limited to one of each.
            Con.Execute("Delete From tbladjustments where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' ");

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // Because the target was just cleared, this count only finds rows inserted earlier
                // in this loop, so a source row repeating order number, month, amount and year is
                // written once. Quotes in text fields are doubled so the literal stays valid.
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tbladjustments where  nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear = " + Forms.Program.cFinYear + "  and cOrderNo ='" + DT.Rows[i][0].ToString().Replace("'", "''") + "' and nMonth='" + DT.Rows[i][1].ToString().Replace("'", "''") + "' and nAmount='" + ClsCommon.val(DT.Rows[i][2].ToString()) + "' and cYear = '" + ClsCommon.val(DT.Rows[i][3].ToString()) + "'")) == 0)
                {
                    // On an empty table ifnull turns the NULL maximum into 0, so the first ID is
                    // 1; the maximum is read again for each row, so IDs follow one another.
                    int nNextRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbladjustments"));

                    Con.Execute("insert into tbladjustments (nRecID,nCodeNo,nFinYear,cOrderNo,nMonth,nAmount,cYear) values ( '" + nNextRecID + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "','" + DT.Rows[i][0].ToString().Replace("'", "''") + "','" + DT.Rows[i][1].ToString().Replace("'", "''") + "','" + ClsCommon.val(DT.Rows[i][2].ToString()) + "','" + ClsCommon.val(DT.Rows[i][3].ToString()) + "')");
                }

            }


        }
        /// <summary>
        /// Rebuilds tbltdsdetailsxxxi from tbltdsdetail. Source columns map by position: name to
        /// cDealerName, contract to cContactNo, printed to cFormNo.
        /// </summary>
        public void ImportAdjXXXIII(DataGridView dataGridView2)
        {
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No") return;

            // Unlike the other selects, code number and return ID are written here without quotes.
            DT = Con.Execute("Select cName, cAddress,cContract ,cDate,nAmtTDS,cPrinted  from tbltdsdetail where nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '17' and nReturnID =" + Forms.Program.nReturnID + "  order By nRecid ", "DATA");

            Con.Execute("Delete From tbltdsdetailsxxxi where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' ");

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // Same in-loop duplicate check as the adjustments import: a source row whose six
                // mapped values match one already inserted is skipped. Contract and printed values
                // pass through ClsCommon.val before the compare and the insert.
                if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tbltdsdetailsxxxi where  nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear = " + Forms.Program.cFinYear + "  and cDealerName ='" + ClsCommon.Txt(DT.Rows[i][0].ToString()) + "' and cAddress='" + DT.Rows[i][1].ToString().Replace("'", "''") + "' and cContactNo='" + ClsCommon.val(DT.Rows[i][2].ToString()) + "' and cDate = '" + ClsCommon.Txt(DT.Rows[i][3].ToString()) + "' and nTDSAmt = '" + ClsCommon.val(DT.Rows[i][4].ToString()) + "' and cFormNo = '" + ClsCommon.val(DT.Rows[i][5].ToString()) + "'")) == 0)
                {
                    int nNextRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltdsdetailsxxxi"));

                    Con.Execute("insert into tbltdsdetailsxxxi (nRecID,nCodeNo,nFinYear,cDealerName,cAddress,cContactNo,cDate,nTDSAmt,cFormNo) values ( '" + nNextRecID + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "','" + ClsCommon.Txt(DT.Rows[i][0].ToString()) + "','" + DT.Rows[i][1].ToString().Replace("'", "''") + "','" + ClsCommon.val(DT.Rows[i][2].ToString()) + "','" + ClsCommon.Txt(DT.Rows[i][3].ToString()) + "','" + ClsCommon.val(DT.Rows[i][4].ToString()) + "','" + ClsCommon.val(DT.Rows[i][5].ToString()) + "')");
                }

            }


        }
        /// <summary>
        /// Runs OpeningClosing only when GrdType is one of the listed grid codes; any other value
        /// makes the method return after the confirmation without touching data.
        /// </summary>
        public void ImportOpeningClosingStock(DataGridView dataGridView2)
        {
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No") return;

            if (GrdType == "OP" || GrdType == "PUR" || GrdType == "RECTR" || GrdType == "RECOTH" || GrdType == "SALEST" || GrdType == "INSALE" || GrdType == "SALEEX" || GrdType == "SALEIM" || GrdType == "SALEOUT" || GrdType == "MAN" || GrdType == "CPRO" || GrdType == "CPAC" || GrdType == "SALEST")
            {
                // The stored type becomes the target field type, and the same type prefixed with
                // "Q" is the source field type, so for "OP" rows tagged "QOP" are copied as "OP".
                OpeningClosing(GrdType.ToUpper(), "Q" + GrdType.ToUpper());

            }



        }

        /// <summary>
        /// Copies quantity and value per commodity within tblquantitative itself, reading rows
        /// tagged FieldType2 and writing them back tagged FieldType. The rows are read before the
        /// delete, and DT keeps them, so removing the FieldType rows cannot lose source data.
        /// </summary>
        public void OpeningClosing(string FieldType, string FieldType2)
        {
            // The two left joins add no selected columns; only TQ columns are read, by position 1
            // and 2 below.
            DT = Con.Execute("Select TQ.nCommID, TQ.nQty ,TQ.nValue  from tblquantitative TQ  " +
            "left join tblcommoditydetails as b On TQ.nCommId =b.nRecID left join tblcommoditymaster as MAS On b.cCommId = MAS.nRecID " +
            " where TQ.nCodeNo=" + Forms.Program.nCodeNo + " and  TQ.nFinYear  ='" + Forms.Program.cFinYear + "' and " +
            "TQ.nPeriod = '17' and " +
            "TQ.nReturnID =" + Forms.Program.nReturnID + " and " +
            "TQ.cFieldType = '" + FieldType2 + "' ", "tblquantitative");

            // This delete is limited to code number, year and field type, so it removes FieldType
            // rows for every period and return.
            Con.Execute("Delete From tblquantitative where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' and cFieldType = '" + FieldType + "'  ");

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                int nNextRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblquantitative"));

                // nCommID is converted with Convert.ToInt16, so a value outside the Int16 range
                // raises an OverflowException and stops the loop after earlier rows were inserted.
                int commid = checkComm(Convert.ToInt16(DT.Rows[i]["nCommID"]));

                // Written rows carry period 17 and AuditReturnID instead of the program's return
                // ID that the select used.
                Con.Execute("insert into tblquantitative (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nCommID, cFieldType , nQty ,nValue) values ( '" + nNextRecID + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "','17','" + AuditReturnID + "','" + commid + "','" + FieldType + "','" + ClsCommon.val(DT.Rows[i][1].ToString()) + "','" + ClsCommon.val(DT.Rows[i][2].ToString()) + "')");

            }
        }

        /// <summary>
        /// Fills tbltaxpayable rows tagged 'RegisteredDealer' with a taxable turnover per commodity
        /// from tblpurunregister. The source rows are those with one of the two table IDs, or
        /// principal-account rows whose cUsed equals 'UnRegistered Dealer'.
        /// </summary>
        public void ImportTaxpayableReg(DataGridView dataGridView2)
        {
            // Holds the rate first and the tax amount next inside the tax-included branch, then
            // the final turnover.
            double taxableturnover = 0;
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No") return;

            DT = Con.Execute("Select * from tblpurunregister PR left join tblcommoditydetails CD on PR.nCommID=CD.nRecID" +
            " Where  (cTableID='PURUNREGNVATGOODS' or cTableID='PURUNREGVATGOODS' or " +
            "(cTableID='PURPRINCIPALAC' and cUsed='UnRegistered Dealer')) and PR.nCodeNo=" + Forms.Program.nCodeNo + " and  PR.nFinYear  ='" + Forms.Program.cFinYear + "'" +
            " and PR.nPeriod = '17' and PR.nReturnID =" + Forms.Program.nReturnID + " order By PR.nRecid ", "DATA");

            Con.Execute("Delete From tbltaxpayable where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' and cTableID = 'RegisteredDealer'");

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                int nNextRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxpayable"));

                int commid = checkComm(Convert.ToInt16(DT.Rows[i]["nCommID"]));

                // By default the whole amount is the turnover; it is reduced only when the row
                // says tax is included.
                taxableturnover = ClsCommon.val(DT.Rows[i]["nAmt"].ToString());

                // Tax-included amounts are split back into net and tax. With nAmt 1120, cRate 10
                // and cAddRate 2, rate is 12, tax is round(1120 / 112 * 12, 2) = 120, and turnover
                // is 1000. A combined rate of 0 leaves the full amount.
                if (DT.Rows[i]["nWTIncluded"].ToString() == "1")
                {
                    taxableturnover = (ClsCommon.val(DT.Rows[i]["cRate"].ToString()) + ClsCommon.val(DT.Rows[i]["cAddRate"].ToString()));

                    taxableturnover = Math.Round(((ClsCommon.val(DT.Rows[i]["nAmt"].ToString()) / (100 + taxableturnover)) * taxableturnover), 2);

                    taxableturnover = ClsCommon.val(DT.Rows[i]["nAmt"].ToString()) - taxableturnover;

                }

                // A negative turnover is stored as 0.
                if (taxableturnover < 0) taxableturnover = 0;

                Con.Execute("insert into tbltaxpayable (nRecID,nCodeNo,nFinYear,cTableID,nCommID,nTurnOver) values ( '" + nNextRecID + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "', 'RegisteredDealer','" + commid + "','" + taxableturnover + "')");

            }
        }

        /// <summary>
        /// Same calculation as ImportTaxpayableReg, but reads tbltaxinterstatesales rows of
        /// 'SaleVatGoods' and 'SaleNonVatGoods', uses nNetSale as the amount, and tags the rows
        /// 'UnderUPVAT'.
        /// </summary>
        public void ImportTaxpayableReg1(DataGridView dataGridView2)
        {
            double taxableturnover = 0;
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No") return;

            // Select * over the join returns columns of both tables; the later lookups by name
            // read nNetSale, nWTIncluded, cRate and cAddRate from this combined row.
            DT = Con.Execute("Select * from tbltaxinterstatesales PR left join tblcommoditydetails CD" +
" on PR.nCommID=CD.nRecID" +
" Where  PR.nCodeNo=" + Forms.Program.nCodeNo + " and  PR.nFinYear  ='" + Forms.Program.cFinYear + "'" +
" and PR.nPeriod = '17' and PR.nReturnID =" + Forms.Program.nReturnID + " and  cTableID  In('SaleVatGoods','SaleNonVatGoods') order By PR.nRecid ", "DATA");

            Con.Execute("Delete From tbltaxpayable where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' and cTableID = 'UnderUPVAT'");

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                int nNextRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxpayable"));

                int commid = checkComm(Convert.ToInt16(DT.Rows[i]["nCommID"]));

                taxableturnover = ClsCommon.val(DT.Rows[i]["nNetSale"].ToString());

                // With nNetSale 2100 and a combined rate of 5, tax is round(2100 / 105 * 5, 2) =
                // 100, so 2000 is stored.
                if (DT.Rows[i]["nWTIncluded"].ToString() == "1")
                {
                    taxableturnover = (ClsCommon.val(DT.Rows[i]["cRate"].ToString()) + ClsCommon.val(DT.Rows[i]["cAddRate"].ToString()));

                    taxableturnover = Math.Round(((ClsCommon.val(DT.Rows[i]["nNetSale"].ToString()) / (100 + taxableturnover)) * taxableturnover), 2);

                    taxableturnover = ClsCommon.val(DT.Rows[i]["nNetSale"].ToString()) - taxableturnover;

                }

                if (taxableturnover < 0) taxableturnover = 0;

                Con.Execute("insert into tbltaxpayable (nRecID,nCodeNo,nFinYear,cTableID,nCommID,nTurnOver) values ( '" + nNextRecID + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "', 'UnderUPVAT','" + commid + "','" + taxableturnover + "')");

            }
        }

        /// <summary>
        /// Writes a fixed set of 'ITCT' rows into tblturnoverdetails, each with a row label in
        /// cRowId and a figure in nVatGoods, using only the first tbltaxpaycredit row. The filter
        /// also checks the program's office ID.
        /// </summary>
        public void ImportITCT(DataGridView dataGridView2)
        {
            int nNextRecID = 0;
            ClsCompTax CompTax = new ClsCompTax();
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No") return;

            DT = Con.Execute("Select * From tbltaxpaycredit Where nCodeno =" + Forms.Program.nCodeNo + " and nFinYear = '" + Forms.Program.cFinYear + "'  " +
                "and nPeriod  = 17 and nReturnID = " + Forms.Program.nReturnID + " and nOfficeID = " + Forms.Program.nOfficeID + " ", "DATA");

            // The old 'ITCT' rows are deleted even when no source row exists, so an empty source
            // leaves the section empty.
            Con.Execute("Delete From tblturnoverdetails where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' and cTableID = 'ITCT'");

            if (DT.Rows.Count > 0)
            {
                // The ID is read once; each insert but the last uses nNextRecID++, so the eight
                // rows get consecutive IDs starting at the maximum plus one.
                nNextRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblturnoverdetails"));

                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods) values ( '" + nNextRecID++ + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "', " +
                    "'ITCT', '1.','" + ClsCommon.val(DT.Rows[0]["nCrdPre"].ToString()) + "')");

                // Row '2.' comes from CompTax.ITCEarned for the program's current period, not from
                // the selected credit row.
                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods) values ( '" + nNextRecID++ + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "', " +
                    "'ITCT', '2.','" + Convert.ToString(CompTax.ITCEarned(Forms.Program.nPeriod)) + "')");

                // No row is written for '3.'; the labels go from '2.' to '4.'.
                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods) values ( '" + nNextRecID++ + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "', " +
                    "'ITCT', '4.','" + ClsCommon.val(DT.Rows[0]["nCrdAdj"].ToString()) + "')");

                // Row '5.' takes the value CompTax.GetAdj returns for the current year and period,
                // with an empty third argument.
                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods) values ( '" + nNextRecID++ + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "', " +
                "'ITCT', '5.','" + CompTax.GetAdj(Forms.Program.cFinYear, Forms.Program.nPeriod, "") + "')");

                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods) values ( '" + nNextRecID++ + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "', " +
                    "'ITCT', '6.','" + ClsCommon.val(DT.Rows[0]["nCrdUPTTAct"].ToString()) + "')");

                // Row '7.' is always written as 0.
                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods) values ( '" + nNextRecID++ + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "', " +
                    "'ITCT', '7.','0')");

                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods) values ( '" + nNextRecID++ + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "', " +
                    "'ITCT', '8.','" + ClsCommon.val(DT.Rows[0]["nCrdUS41"].ToString()) + "')");

                Con.Execute("insert into tblturnoverdetails (nRecID,nCodeNo,nFinYear,cTableID ,cRowId,nVatGoods) values ( '" + nNextRecID + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "', " +
                    "'ITCT', '9.','" + ClsCommon.val(DT.Rows[0]["nCrdUS15"].ToString()) + "')");

            }
        }

        /// <summary>
        /// Fills tbltaxpayable rows tagged 'UnderCST' from the two interstate sale table IDs, also
        /// keeping the transaction type and rate of each source row.
        /// </summary>
        public void ImportTaxpayableReg2(DataGridView dataGridView2)
        {
            double taxableturnover = 0;
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "No") return;

            // Only PR columns are selected here, so the join adds no fields, and the tax-included
            // case uses the stored nTax rather than a rate.
            DT = Con.Execute("Select PR.* from tbltaxinterstatesales PR left join tblcommoditydetails CD" +
" on PR.nCommID=CD.nRecID" +
" Where  PR.nCodeNo=" + Forms.Program.nCodeNo + " and  PR.nFinYear  ='" + Forms.Program.cFinYear + "'" +
" and PR.nPeriod = '17' and PR.nReturnID =" + Forms.Program.nReturnID + " and  cTableID  In('GrdTaxInStatesaleVAT','GrdTaxInStatesaleNVAT') order By PR.nRecid ", "DATA");

            Con.Execute("Delete From tbltaxpayable where nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' and cTableID = 'UnderCST'");

            for (int i = 0; i < DT.Rows.Count; i++)
            {
                int nNextRecID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbltaxpayable"));

                int commid = checkComm(Convert.ToInt16(DT.Rows[i]["nCommID"]));

                taxableturnover = ClsCommon.val(DT.Rows[i]["nNetSale"].ToString());

                // For a tax-included row the stored tax is subtracted directly: nNetSale 1050 with
                // nTax 50 gives 1000. Other rows keep the full net sale.
                if (DT.Rows[i]["nWTIncluded"].ToString() == "1") taxableturnover = taxableturnover - ClsCommon.val(DT.Rows[i]["nTax"].ToString());

                if (taxableturnover < 0) taxableturnover = 0;

                // cTraType has its quotes doubled and goes into cParticular; nRate is stored as
                // read from the source.
                Con.Execute("insert into tbltaxpayable (nRecID,nCodeNo,nFinYear,cTableID,nCommID,cParticular,nTurnOver,nRate) values ( '" + nNextRecID + "','" + Forms.Program.nCodeNo + "','" + Forms.Program.cFinYear + "', " +
                    "'UnderCST','" + commid + "','" + DT.Rows[i]["cTraType"].ToString().Replace("'", "''") + "','" + taxableturnover + "','" + ClsCommon.val(DT.Rows[i]["nRate"].ToString()) + "')");

            }
        }
    }





}
