/*
 * Deletes one return revision for the code in Program.nCodeNo and the selected financial year and
 * period, and offers a helper that carries a commodity row forward into the next revision. The
 * Delete button handler refuses the revision the program currently has open. It also refuses any
 * revision that is not the highest nReturnID for that year and period. After the user confirms, it
 * removes the tblreturnperiod row and calls DeleteRecord to clear the detail tables keyed by the
 * same four values. checkCommBackRestore copies one commodity row from a return into the following
 * return unless a matching row already exists there, and returns the record ID either way. All SQL
 * is built as text from Program's static values, the form's combo boxes and its nRecid field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using KDKWIN;
using Microsoft.Office.Interop.Excel;

namespace CYLAVIK.Forms
{
    public partial class FrmReturnPeriod : System.Windows.Forms.Form
    {
        #region Methods
        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling each apostrophe, so a
        /// stored text it's is written as 'it''s'; Convert.ToString turns a null object into an
        /// empty string, so the result is never null.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }
        /// <summary>
        /// Given the nRecID of a commodity row in return nReturnID, makes sure an equivalent row
        /// exists in return nReturnID plus one for the same code, year and period, and returns that
        /// row's nRecID, or 0 when the source row is not found. Example: CommID 15 in return 2 is
        /// read, then return 3 is searched for the same commodity, rate and additional rate.
        /// </summary>
        private int checkCommBackRestore(int CommID,int nPeriod,int nReturnID)
        {
            DbConnection Connection = new DbConnection();
            int functionReturnValue = 0;
            // To Backup the earlier Present Changes in the Same Return Period
            System.Data.DataTable dsChk;
            // The source row must match the record ID together with code, year, period and return,
            // so a record ID from another return or year yields no rows and the method returns 0.
            dsChk = Connection.Execute("select * from tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "'" + " and  nPeriod = " + nPeriod + " and nReturnID = " + nReturnID + "  and nRecID = " + CommID + "", "CM");
            // No source row means nothing to carry forward, so functionReturnValue stays 0.
            if (dsChk.Rows.Count == 0)
            {
            }
            else
            {
                System.Data.DataTable dsChk1;
                // Matching in the next return uses commodity, rate and additional rate instead of
                // record ID, because a copied row gets a new nRecID; only the first source row is
                // used.
                dsChk1 = Connection.Execute("select * from tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "'" + " and  nPeriod = " + nPeriod + " and nReturnID = " + (ClsCommon.val(((int)(nReturnID)).ToString()) + 1) + "  and cCommID = " + dsChk.Rows[0]["cCommID"] + "  and cRate = " + dsChk.Rows[0]["cRate"] + "  and cAddRate = " + dsChk.Rows[0]["cAddRate"] + "", "CM");
                if (dsChk1.Rows.Count == 0)
                {
                    // To Avoid Duplicate
                    functionReturnValue = (Convert.ToInt32(Connection.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails")));
                    // Copies the descriptive columns unchanged and stamps the row with the current
                    // code and year, the same period and the next return ID; text values pass
                    // through SqlText so embedded apostrophes stay inside their literals.
                    Connection.Execute("insert into tblcommoditydetails( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID , cRate , cTrType , cGdsType , cCommNature , cTradeMark , cISIMark,cAddRate ) values ( '" + functionReturnValue + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + nPeriod + "'," + (ClsCommon.val(((int)(nReturnID)).ToString()) + 1) + ",'" + SqlText(dsChk.Rows[0]["cCommID"]) + "','" + SqlText(dsChk.Rows[0]["cRate"]) + "','" + SqlText(dsChk.Rows[0]["cTrType"]) + "','" + SqlText(dsChk.Rows[0]["cGdsType"]) + "','" + SqlText(dsChk.Rows[0]["cCommNature"]) + "','" + SqlText(dsChk.Rows[0]["cTradeMark"]) + "','" + SqlText(dsChk.Rows[0]["cISIMark"]) + "','" + SqlText(dsChk.Rows[0]["cAddRate"]) + "')");
                }
                else
                {
                    // To Avoid Duplicate Name....
                    functionReturnValue = Convert.ToInt32(Convert.ToString(dsChk1.Rows[0]["nRecID"]));
                }
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Deletes the revision shown on the form, identified by nRecid, the selected period and
        /// the first four characters of the financial-year combo, only after two guards and a
        /// confirmation.
        /// </summary>
        private void CmdDelete_Click(object sender, EventArgs e)
        {
            DbConnection Connection = new DbConnection();
            // The revision that Program holds as its working period, return and year cannot be
            // removed; this exit disables the controls but does not clear them or reload the list.
            if (Program.nPeriod == Convert.ToInt32(CmbPeriod.SelectedValue) && Program.nReturnID == nRecid && Program.cFinYear == CmbFinYear.Text.ToString().Substring(0, 4))
            {
                MessageBox.Show(" Selected Period Cannot Delete !", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ContEnable(false);
                SetButton(false, 0);
                return;
            }
            string maxReturnID;
            // Finds the highest revision number stored for this code, year and period; IFNULL
            // yields 0 when no rows exist.
            maxReturnID = Connection.ExecuteResult("Select IFNULL(MAX(nReturnID),0) From tblreturnperiod Where nCodeNo = " + Program.nCodeNo + " and nFinYear=" + CmbFinYear.Text.ToString().Substring(0, 4) + " and nPeriod = " + CmbPeriod.SelectedValue + " ");
            // Only the newest revision may be deleted. Example: with revisions 0, 1 and 2 stored
            // and nRecid 1, the maximum 2 differs, so the user is told to delete the latest
            // revised return first.
            if (Convert.ToInt32(maxReturnID) != nRecid)
            {
                MessageBox.Show("First Delete Latest Revised Return!", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                ContEnable(false);
                SetButton(false, 0);
                return;
            }
            // MessageBox.Show returns a DialogResult, and converting it to a string gives the
            // member name, so the Yes button produces "Yes".
            if (Convert.ToString(MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)) == "Yes")
            {
                // The return-period row is removed first, then DeleteRecord clears the detail rows
                // using the same four keys.
                Connection.Execute("Delete  From tblreturnperiod where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ", "");
                DeleteRecord();
            }
            // Runs whether or not the user confirmed, resetting the controls and reloading the
            // revision list for the selected year.
            ClearCont();
            ContEnable(false);
            // Convert.ToInt16 parses the four-character year prefix, so the combo text must start
            // with a four-digit year or this call throws.
            FillReturnDetail(Convert.ToInt16(CmbFinYear.Text.Substring(0, 4)));
            SetButton(false, 0);
        }
        /// <summary>
        /// Removes the detail rows of the revision being deleted from 37 tables. Each row is
        /// matched on Program.nCodeNo, nRecid, the selected period and the year prefix, read at
        /// call time, so the caller must not change those controls before calling. The statements
        /// run one after another in this order, and none uses another's result.
        /// </summary>
        private void DeleteRecord()
        {
            DbConnection Connection = new DbConnection();
            Connection.ExecuteResult(" Delete From  tblAdjXXXIII where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblComparision where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblCompTax where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblCompTaxable where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + "  ");
            Connection.ExecuteResult(" Delete From tblDetailsPurReg where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4));
            Connection.ExecuteResult(" Delete From tblFormC where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblFormE where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblFormFH where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblFormIssued where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblFormIssuedCov where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblFormXXI where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblFormXXXVIII where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblInterStateDetails where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblInterStateSales where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblTaxInterStateSales where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblIntPur where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblITCEarned where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblListCredit where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblPurInterState where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblPurReg where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblQuantitative where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblRITC where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblRITCDetails where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblSalesReturn where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblSaleStateDetails where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblTaxPayCredit where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblTDSDetail where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblVATCSTPay where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblPurUnRegister where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            // Commodity rows of this revision go too, including any that checkCommBackRestore
            // copied into it from the revision before.
            Connection.ExecuteResult(" Delete From tblcommoditydetails where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblsaleretdet where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblpurretdet where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblcommagentsalepur where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblauditreportnew where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblsaleprincipal where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            Connection.ExecuteResult(" Delete From tblitccgaft where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
            // The value returned by ExecuteResult is not used for these deletes; each call only
            // runs its statement.
            Connection.ExecuteResult(" Delete From tblitccgason where nCodeNo =  " + Program.nCodeNo + " and nReturnID= " + nRecid + " and nPeriod= " + CmbPeriod.SelectedValue + " and nFinYear= " + CmbFinYear.Text.ToString().Substring(0, 4) + " ");
        }
        #endregion
    }
}
