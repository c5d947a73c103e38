/*
 * Copies one client's figures for the current financial year out of the return tables into the
 * audit report tables. Each public method handles one section: it asks for Yes/No confirmation,
 * reads source rows into the shared DT field through Con, then writes rows into the target table,
 * keyed by Program.nCodeNo and Program.cFinYear. Most sources are read from period 17 of
 * Program.nReturnID. The declaration and amount-covered sections are written under AuditReturnID.
 * Text columns pass through ClsCommon.Txt and rates or amounts through ClsCommon.val before being
 * spliced into the SQL strings.
 */
using System;
using System.Windows.Forms;
using System.Data;
using KDKWIN;
using TXTextControl;
using ICSharpCode.SharpZipLib.Zip;
using CYLAVIK.Forms;
namespace CYLAVIK
{
    partial class ClsAuditReportImport
    {

        /// <summary>
        /// Adds commodity and tax-rate combinations without deleting anything first, so running it
        /// again adds only combinations not already stored for this client and year.
        /// </summary>
        public void ImportCommodity(DataGridView dataGridView2)
        {

            // Answering No returns before any query runs; DialogResult.No.ToString() gives "No".
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\n", "Nimbus e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "No")
                return;
            DT = Con.Execute("Select cCommID,cRate,cAddRate from tblcommoditydetails  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + 17 + "' and nReturnID = " + Program.nReturnID + " ", "tblcommoditydetails");
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // A row is inserted only if no row for this client and year already has the same
                // commodity, tax rate and additional tax rate.
                if (System.Convert.ToInt16(Con.ExecuteResult("select count(*) from tblgeninfocomm where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + "  and nCommID ='" + ClsCommon.Txt(DT.Rows[i][0].ToString()) + "' and nTaxRate='" + ClsCommon.val(DT.Rows[i][1].ToString()) + "' and nAddTaxRate='" + ClsCommon.val(DT.Rows[i][2].ToString()) + "'")) == 0)
                {
                    // The new nRecID is one more than the largest across the whole table, not just
                    // this client's rows. An empty table gives 0+1 = 1, and a maximum of 41 gives
                    // 42.
                    int nOpResult = System.Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblgeninfocomm"));
                    Con.Execute("insert into tblgeninfocomm (nRecID,nCodeNo,nFinYear,cClassGoods,nCommID,nTaxRate,nAddTaxRate) values ( '" + nOpResult + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','','" + ClsCommon.Txt(DT.Rows[i][0].ToString()) + "' ,'" + ClsCommon.val(DT.Rows[i][1].ToString()) + "' ,'" + ClsCommon.val(DT.Rows[i][2].ToString()) + "')");
                }
            }
        }


        /// <summary>
        /// Replaces the department-issued form rows for the audit return with per-form totals from
        /// the 'taskPart1' rows.
        /// </summary>
        public void ImportDeclaration(DataGridView dataGridView2)
        {
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Nimbus e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "No")
                return;
            // Rows are grouped by cFormName, so each form name yields one row with summed opening
            // balance, received, used, used amount, lost and surrendered counts.
            DT = Con.Execute("Select nRecID, cFormName,IFNULL(sum(nOpBalance),0),IFNULL(sum(nRecevied),0) ,IFNULL(sum(nUsed),0),IFNULL(sum(nUsedAmt),0),IFNULL(sum(nLostDestroy),0),IFNULL(sum(nSurrended),0) from tblformissued  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + "  and nPeriod = '17' and nReturnID = " + Program.nReturnID + " and cFormType = 'taskPart1'   group by cFormName " + "", "tblformissued");
            // Removes every 'FormIssuedByDepartment' row for the audit return in this year,
            // whatever its period. The select above runs first, and its 'taskPart1' rows are
            // outside this delete.
            Con.Execute("Delete from tblformissued where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + "  and nReturnID = " + AuditReturnID + " and cFormType = 'FormIssuedByDepartment'");
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // Stores each total under Program.nPeriod and AuditReturnID, reusing the nRecID
                // returned by the grouped select.
                Con.Execute("insert into tblformissued (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cFormType,cFormName,nOpBalance,nRecevied,nUsed,nUsedAmt,nLostDestroy,nSurrended) values ( '" + ClsCommon.Txt(DT.Rows[i][0].ToString()) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + AuditReturnID + "','FormIssuedByDepartment','" + ClsCommon.Txt(DT.Rows[i][1].ToString()) + "','" + ClsCommon.val(DT.Rows[i][2].ToString()) + "','" + ClsCommon.val(DT.Rows[i][3].ToString()) + "','" + ClsCommon.val(DT.Rows[i][4].ToString()) + "','" + ClsCommon.val(DT.Rows[i][5].ToString()) + "','" + ClsCommon.val(DT.Rows[i][6].ToString()) + "','" + ClsCommon.val(DT.Rows[i][7].ToString()) + "')");
            }
        }

        /// <summary>
        /// Replaces amount-covered rows one cRecID at a time, from summed 'taskPart2' figures.
        /// </summary>
        public void ImportAmountCovered(DataGridView dataGridView2)
        {
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Nimbus e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "No")
                return;

            DT = Con.Execute("Select cRecID, IFNULL(sum(nDecNo),0),IFNULL(sum(nCovAmt),0)  from tblformissuedcov  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + "  and nPeriod = '" + 17 + "' and nReturnID = " + Program.nReturnID + " and cFormType = 'taskPart2'   group by cRecID " + "", "tblformissuedcov");
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // Deletes only the row whose cRecID matches the one about to be inserted, so audit
                // rows with cRecIDs absent from the source stay in place.
                Con.Execute("Delete From tblformissuedcov where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + AuditReturnID + "'and cFormType = 'AmounCoveredByForm' and cRecID = '" + ClsCommon.val(DT.Rows[i][0].ToString()) + "'");
                Con.Execute("insert into tblformissuedcov (cRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cFormType,nDecNo,nCovAmt) values ('" + ClsCommon.val(DT.Rows[i][0].ToString()) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "  ','" + AuditReturnID + " ','AmounCoveredByForm','" + ClsCommon.val(DT.Rows[i][1].ToString()) + "','" + ClsCommon.val(DT.Rows[i][2].ToString()) + "')");
            }
        }

        /// <summary>
        /// Rebuilds the e-filing date list for the client and year from the return summary table.
        /// </summary>
        public void ImportReturnFiling(DataGridView dataGridView2)
        {
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Nimbus e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "No")
                return;
            // Clears all filing rows for this client and year before the select, so each run
            // starts from an empty set.
            Con.Execute("delete from tblFillingDetails where nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + "");
            // Only periods with a non-empty cEFileDate are returned. The result gives the period
            // and its e-filing date.
            DT = Con.Execute("select RP.nPeriod as nPeriod,cEFileDate as 'DateofeFiling' from tblclientmaster CM left join tblreturnperiod RP on CM.nCodeNo=RP.nCodeNo and RP.nFinYear=" + Program.cFinYear + " left join tblreturnmis RM on RP.nCodeNo=RM.nCodeNo and RP.nPeriod=RM.nPeriod and RP.nReturnID=RM.nReturnID and RM.nFinYear=" + Program.cFinYear + " where CM.nCodeNo='" + Program.nCodeNo + "' and RM.cEFileDate<>''", "tblreturnmis");
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // The maximum is read again on every pass, so consecutive inserts get consecutive
                // nRecIDs.
                int nOpResult = System.Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblFillingDetails"));
                // The filing due date is written as an empty string; only the filing date comes
                // from the source.
                Con.Execute("insert into tblFillingDetails (nRecID,nCodeNo,nFinYear,nPeriod,cFillingDueDate,cFilingDate) values ( '" + nOpResult + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.val(DT.Rows[i][0].ToString()) + "','','" + ClsCommon.Txt(DT.Rows[i][1].ToString()) + "')");
            }
        }

        /// <summary>
        /// Rebuilds the tax payment list from VAT/CST payment rows, grouped by nRecID.
        /// </summary>
        public void ImportPaymentOfTax(DataGridView dataGridView2)
        {
            if (MessageBox.Show("Are You Sure...????  You want to Import Data !\nAfter Importing Data All Current Data is OverWrite", "Nimbus e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Information).ToString() == "No")
                return;
            DT = Con.Execute("select nPayPeriod,cDueDate,cDatePay,IFNULL(sum(nCSTVATAmt),0),cTCNo,cBank,cBranch from tblvatcstpay  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + "  and nPeriod = '" + 17 + "' and nReturnID = " + Program.nReturnID + "   group by nRecID " + "", "tblvatcstpay");
            // Every payment row for this client and year is deleted before the loop.
            Con.Execute("Delete From tblPayDetails where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "'   ");
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                // After the delete, this check only stops duplicates within the source rows
                // themselves. Two source rows with the same period, dates, amount, challan number,
                // bank and branch are stored once.
                if (System.Convert.ToInt16(Con.ExecuteResult("select count(*) from tblPayDetails where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + "  and nPeriod = '" + ClsCommon.Txt(DT.Rows[i][0].ToString()) + "'  and cPayDueDate = '" + ClsCommon.Txt(DT.Rows[i][1].ToString()) + "'  and cPayDate ='" + ClsCommon.Txt(DT.Rows[i][2].ToString()) + "' and nPayAmt ='" + ClsCommon.val(DT.Rows[i][3].ToString()) + "'and cTCNo ='" + ClsCommon.Txt(DT.Rows[i][4].ToString()) + "'and cBankName ='" + ClsCommon.Txt(DT.Rows[i][5].ToString()) + "'and cBranch ='" + ClsCommon.Txt(DT.Rows[i][6].ToString()) + "'")) == 0)
                {
                    int nOpResult = System.Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblPayDetails"));
                    Con.Execute("insert into tblPayDetails (nRecID,nCodeNo,nFinYear,nPeriod,cPayDueDate,cPayDate,nPayAmt,cTCNo,cBankName,cBranch) values ( '" + nOpResult + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.Txt(DT.Rows[i][0].ToString()) + "','" + ClsCommon.Txt(DT.Rows[i][1].ToString()) + "','" + ClsCommon.Txt(DT.Rows[i][2].ToString()) + "','" + ClsCommon.val(DT.Rows[i][3].ToString()) + "','" + ClsCommon.Txt(DT.Rows[i][4].ToString()) + "','" + ClsCommon.Txt(DT.Rows[i][5].ToString()) + "','" + ClsCommon.Txt(DT.Rows[i][6].ToString()) + "')");
                }
            }
        }

    }
}
