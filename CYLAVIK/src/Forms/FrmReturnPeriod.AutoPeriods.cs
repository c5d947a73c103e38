/*
 * Adds the form's Dispose override and its automatic period generation. A click on the auto button
 * runs AutoPeriod, which reads this client's rows in tblreturnperiod for the selected financial
 * year and asks the user to confirm. It then inserts one row per missing period, up to 12, or up
 * to 16 once the highest stored period is past 12. Each insert takes its return type from
 * ReturnType, which reads the row for the period just before, and its free text through EscapeSql.
 * FillReturnDetail reloads the year's details afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Return Period Form for managing returns
    /// </summary>
    public partial class FrmReturnPeriod : Form
    {
        #region PublicMethods
        /// <summary>
        /// Releases the unmanaged resources used by the ReturnPeriod and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is released only on an explicit dispose; when
            // disposing is false, managed objects are left alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Dispose runs last, after the components are freed, for both values of
            // disposing.
            base.Dispose(disposing);
        }
        #endregion
        #region Events
        /// <summary>
        /// Automatically generates remaining periods based on selected financial year and return type
        /// </summary>
        private void AutoPeriod()
        {
            // Each flag is 1 when its checkbox is ticked and 0 otherwise, and is written as a bare
            // number into every inserted row.
            int IsReseller = 0;
            int IsCivil = 0;
            int IsElectrical = 0;
            int IsOther = 0;
            string nReturnID = "0";
            string cNextReturnID = "0";
            if ((ChkReseller.Checked) == true)
            {
                IsReseller = 1;
            }
            if ((ChkCContractor.Checked) == true)
            {
                IsCivil = 1;
            }
            if ((ChkEContractor.Checked) == true)
            {
                IsElectrical = 1;
            }
            if ((ChkOther.Checked) == true)
            {
                IsOther = 1;
                nReturnID = TxtOther.Text;
            }
            DataTable dt = new DataTable();
            // The year is the first four characters of the combo text converted to Int16, so text
            // shorter than four characters makes Substring throw. This lookup only checks that
            // some period row exists, and a result that ClsCommon.val reads as zero stops the
            // method with a message.
            string ConfigValue = Con.ExecuteResult("SELECT nPeriod  from tblreturnperiod  where nCodeNo =" + Program.nCodeNo + "  and nFinYear=" + System.Convert.ToInt16(CmbFinYear.Text.Substring(0, 4)) + "");
            if (ClsCommon.val(ConfigValue ?? "") == 0)
            {
                MessageBox.Show("Please Filed AtLeast One Period !!!!!  ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // N_PerId is the highest period stored for this client and year, or 0 when there is
            // none, and generation starts right after it.
            string N_PerId = Con.ExecuteResult("SELECT if(isnull(max(nPeriod)),0,max(nPeriod)) as `MaxnPeriodId`   from tblreturnperiod  where nCodeNo =" + Program.nCodeNo + "  and nFinYear=" + System.Convert.ToInt16(CmbFinYear.Text.Substring(0, 4)) + "");
            // The dealer type of that highest period is copied into every new row.
            string cLastDealerType = Con.ExecuteResult("SELECT nDealerType  from tblreturnperiod  where nCodeNo =" + Program.nCodeNo + "  and nFinYear=" + System.Convert.ToInt16(CmbFinYear.Text.Substring(0, 4)) + " and  nPeriod = " + N_PerId + "");//set tshe value for  dealer type
            // Period 17 is treated as the final one, so nothing is generated once it exists.
            if (System.Convert.ToInt16(N_PerId) == 17)
            {
                MessageBox.Show("Last Period Already Formed?", "Information", MessageBoxButtons.OK);
                return;
            }
            // The dialog result is compared as upper-case text, so answering No cancels before
            // anything is written.
            if (MessageBox.Show("Allow Period to from auto?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO") return;
            // The query returns the selected type index when a row with the selected return period
            // and type already exists, so generation stops when such a row exists and that index
            // is above zero.
            string Configval2 = Con.ExecuteResult("SELECT nReturnType  from tblreturnperiod  where nCodeNo =" + Program.nCodeNo + "  and nFinYear=" + System.Convert.ToInt16(CmbFinYear.Text.Substring(0, 4)) + " and  nReturnPeriod = '" + CmbRtnPeriod.SelectedIndex + "'  and nReturnType = '" + CmbRtnType.SelectedIndex + "'");
            if (System.Convert.ToInt16(Configval2) > 0) return;
            // Example: with N_PerId 9 the first loop inserts periods 10, 11 and 12. With 14 the
            // second loop inserts 15 and 16. Values above 17 insert nothing, though the details
            // are still reloaded.
            if (!(System.Convert.ToInt16(N_PerId) > 12))
            {
                // Periods are inserted in ascending order so that ReturnType(PerID) finds the row
                // for PerID - 1 written by the previous pass.
                for (int PerID = System.Convert.ToInt16(N_PerId) + 1; PerID < 13; PerID++)
                {
                    // The new return ID is one above the highest nReturnID already stored for this
                    // period, or 0 when the period has none yet.
                    cNextReturnID = Con.ExecuteResult("Select IFNULL(MAX(nReturnID) + 1,0) From  tblreturnperiod Where nCodeNo =" + ClientCode + " and nfinyear ='" + CmbFinYear.SelectedItem.ToString().Substring(0, 4) + "' and nPeriod =" + PerID.ToString() + "");
                    // The checkbox flags go in unquoted, and the Other text and designation pass
                    // through EscapeSql. The remaining values are quoted as they are.
                    Con.Execute("INSERT INTO  tblreturnperiod(nCodeNo ,nReturnID ,nReturnPeriod ,nPeriod ,nFinYear , nDealerType , nReturnType , nIsReseller , nIsCivil , nIsElectrical , nIsOther , cOther , cAuthDesig,nAuthSignID ) values ( '" + ClientCode + "','" + cNextReturnID + "','" + ReturnType(PerID) + "','" + PerID + "','" + CmbFinYear.SelectedItem.ToString().Substring(0, 4) + "','" + cLastDealerType + "','" + CmbRtnType.SelectedIndex + "'," + IsReseller + "," + IsCivil + "," + IsElectrical + "," + IsOther + ",'" + EscapeSql(TxtOther.Text) + "','" + EscapeSql(TxtDesgOfAssAuth.Text) + "','" + CmbAuthSign.SelectedValue + "')");
                }
            }
            else if (System.Convert.ToInt16(N_PerId) > 12 && System.Convert.ToInt16(N_PerId) <= 16)
            {
                // This is the same insert as the first loop, bounded at 16 instead of 12.
                for (int PerID = System.Convert.ToInt16(N_PerId) + 1; PerID < 17; PerID++)
                {
                    cNextReturnID = Con.ExecuteResult("Select IFNULL(MAX(nReturnID) + 1,0) From  tblreturnperiod Where nCodeNo =" + ClientCode + " and nfinyear ='" + CmbFinYear.SelectedItem.ToString().Substring(0, 4) + "' and nPeriod =" + PerID.ToString() + "");
                    Con.Execute("INSERT INTO  tblreturnperiod(nCodeNo ,nReturnID ,nReturnPeriod ,nPeriod ,nFinYear , nDealerType , nReturnType , nIsReseller , nIsCivil , nIsElectrical , nIsOther , cOther , cAuthDesig,nAuthSignID ) values ( '" + ClientCode + "','" + cNextReturnID + "','" + ReturnType(PerID) + "','" + PerID + "','" + CmbFinYear.SelectedItem.ToString().Substring(0, 4) + "','" + cLastDealerType + "','" + CmbRtnType.SelectedIndex + "'," + IsReseller + "," + IsCivil + "," + IsElectrical + "," + IsOther + ",'" + EscapeSql(TxtOther.Text) + "','" + EscapeSql(TxtDesgOfAssAuth.Text) + "','" + CmbAuthSign.SelectedValue + "')");
                }
            }
            // The year's details are reloaded so the new rows appear.
            FillReturnDetail(System.Convert.ToInt16(CmbFinYear.Text.Substring(0, 4)));
        }
        /// <summary>
        /// Handles the cmdAutoG Click event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An object that contains the event data.</param>
        private void CmdAutoG_Click(object sender, System.EventArgs e)
        {
            AutoPeriod();
        }
        #endregion
        #region PrivateMethods
        /// <summary>
        /// Determines return type based on period
        /// </summary>
        /// <param name="Type">Period number</param>
        /// <returns>Return type code</returns>
        private int ReturnType(int Type)
        {
            int N_type = 0;
            // ConfigVal is the period number of the row for Type - 1, read only to learn whether
            // that previous period exists and which it is.
            string ConfigVal = Con.ExecuteResult("SELECT nPeriod  from tblreturnperiod  where nCodeNo =" + Program.nCodeNo + "  and nFinYear=" + System.Convert.ToInt16(CmbFinYear.Text.Substring(0, 4)) + " and  nPeriod = " + System.Convert.ToInt16(Type - 1) + " ");
            // Example: for Type 5 the previous period is 4, giving 0. For Type 13 or 16 it is 12
            // or 15, giving 1. Only a previous period of 16 gives 2.
            if (ClsCommon.val(ConfigVal ?? "") <= 11)
            {
                N_type = 0;
            }
            else if (ClsCommon.val(ConfigVal ?? "") >= 12 && ClsCommon.val(ConfigVal ?? "") <= 15)
            {
                N_type = 1;
            }
            else if (ClsCommon.val(ConfigVal ?? "") == 16)
            {
                N_type = 2;
            }
            return N_type;
        }

        /// <summary>
        /// Escapes text for use inside a quoted SQL literal
        /// </summary>
        /// <param name="Value">Text to escape</param>
        /// <returns>Escaped text</returns>
        private static string EscapeSql(string Value)
        {
            // A null value is returned unchanged.
            if (Value == null) return Value;
            // Each backslash and each single quote is doubled, so a'b\c becomes a''b\\c and can
            // sit inside a quoted literal.
            return Value.Replace("\\", "\\\\").Replace("'", "''");
        }

        #endregion
    }
}
