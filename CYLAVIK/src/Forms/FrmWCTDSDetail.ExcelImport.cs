/*
 * Imports rows from an Excel workbook into the database for whichever task the form is showing
 * (Var). Challan deposits go to tbltdsdeposited, and deduction details go to tblannexa, with
 * contractor master and contract award rows created where missing. Each insert gets its id from
 * MAX(nRecID)+1. Its values are built into the SQL text, with quotes doubled by SqlText and month
 * names mapped to a quarter by GetQuarterID. When earlier rows for the current nCodeNo, cFinYear
 * and nReturnID are overwritten, the delete and all inserts share one transaction that is
 * committed after the loop or rolled back on the first failing row. The remaining handlers pick a
 * challan print form by option, check whether a challan is referenced, refresh the challan list
 * when a month changes, and keep the total in step with the interest.
 */
using System;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ExplorerTaskPane;
using TXTextControl;
using KDKWIN;
using System.Data;

namespace CYLAVIK.Forms
{
    public partial class FrmWCTDSDetail : System.Windows.Forms.Form
    {
        private void CmdImportExcel_Click(object sender, EventArgs e)
        {
            double nNewID = 0;
            string cFileName = "";
            string cOverwriteAnswer = "";
            double nContractorID = 0;
            double nContractID = 0;
            string cContractorCode = "";
            // FileName is cleared first so that cancelling the dialog leaves it empty; the dialog
            // result itself is not checked, and the empty-name test below is what skips the
            // import.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Excel Files |*.xls";
            openFileDialog1.ShowDialog();
            cFileName = openFileDialog1.FileName;
            if (cFileName != "")
            {
                // Var selects the target table; a value other than the two handled here imports
                // nothing but still refreshes the annexure grid at the end.
                if (Var == "TaskTDSDeposited")
                {
                    Refresh();
                    // The sheet is read by name, with a condition on the two starred columns
                    // passed as the query filter; a null result ends the handler without any
                    // message.
                    DataTable Dt = Con.OpenExcelSheet((string)cFileName, "TDS Deposited(Challan Details)", "where `Month*`<>Null  and `Challan Number*` <> Null");
                    if (Dt == null) return;
                    if (Dt.Rows.Count == 0)
                    {
                        MessageBox.Show("No Record found for import!", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Existing data is looked up for the same nCodeNo, cFinYear and nReturnID that
                    // the inserts below use, so overwriting replaces exactly that set.
                    DataTable DtMain = Con.Execute("SELECT * from tbltdsdeposited where nCodeno = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + "  and nReturnID = " + Program.nReturnID, "DATA");
                    if (DtMain.Rows.Count > 0)
                    {
                        // DialogResult is turned into text and compared with "Yes" or "No"; when
                        // no rows exist the question is skipped and new rows are simply added.
                        cOverwriteAnswer = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? ", "CYLAVIK", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString();
                        // Existing rows for this client, year and return are deleted before any
                        // row is read from the sheet, in a transaction: if an insert then fails,
                        // the loop stops and the deleted data is restored.
                        if (cOverwriteAnswer == "Yes")
                        {
                            Con.Execute("START TRANSACTION");
                            Con.Execute("delete from tbltdsdeposited where nCodeno = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + "  and nReturnID = " + Program.nReturnID, "DATA");
                        }
                        else if (cOverwriteAnswer == "No")
                        {
                            return;
                        }
                    }
                    int n1 = 0;
                    int j = 0;
                    while (j < Dt.Rows.Count)
                    {
                        try
                        {
                            // The id is read again before every insert, so each row sees the one
                            // inserted before it: with a highest nRecID of 41 the next row gets
                            // 42, and an empty table gives 1 through IFNULL.
                            nNewID = Convert.ToInt32(Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid From  tbltdsdeposited"));
                            // The month name fills both nPeriod (quarter via GetQuarterID) and
                            // nMonthId. Amounts and the cheque number pass through ClsCommon.val,
                            // text goes through SqlText, cDueDate is left empty, and a payment
                            // date longer than 10 characters, such as one carrying a time part,
                            // keeps only its first 10.
                            Con.Execute(("INSERT INTO  tbltdsdeposited(nRecID ,nCodeno,nFinYear,nPeriod,nReturnID,nMonthId,cDueDate,nTDSAmt,nIntAmt,cPayDate,cChallanNo,cDepBank,cChequeNo,cDrwnBank,cBranchName)" + "values(" + nNewID + "," + Program.nCodeNo + "," + Program.cFinYear + ",'" + GetQuarterID(Dt.Rows[j]["Month*"].ToString()) + "'," + Program.nReturnID + ",'" + ClsCommon.GetMonthID(Dt.Rows[j]["Month*"].ToString()) + "','', '" + ClsCommon.val(Dt.Rows[j]["TDS Amount"] + "") + "','" + ClsCommon.val(Dt.Rows[j]["Interest"] + "") + "','" + SqlText(Dt.Rows[j]["Date of payment"].ToString().Length > 10 ? Dt.Rows[j]["Date of payment"].ToString().Substring(0, 10) : Dt.Rows[j]["Date of payment"].ToString()) + "','" + SqlText(Dt.Rows[j]["Challan Number*"]) + "','" + SqlText(Dt.Rows[j]["Deposit bank Name"]) + "','" + ClsCommon.val(Dt.Rows[j]["Cheque No"] + "") + "','" + SqlText(Dt.Rows[j]["Bank Name(Drawn On)"]) + "','" + SqlText(Dt.Rows[j]["Branch"]) + "')"));

                            // Counts only rows whose insert returned without an exception.
                            n1++;
                        }
                        catch (Exception p)
                        {
                            // The first failing row ends the import. When overwriting, the rows
                            // already inserted are undone and the old rows restored; otherwise they
                            // stay in the table. The success count is not shown.
                            Con.Execute("ROLLBACK");
                            MessageBox.Show(p.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        j++;
                    }
                    // COMMIT is sent whether or not a transaction was opened above, that is, also
                    // when nothing was deleted.
                    Con.Execute("COMMIT");
                    // Because any failure returns earlier, n1 here equals the number of sheet rows
                    // read.
                    if (n1 > 0)
                        MessageBox.Show(n1.ToString() + " Record Import Successfully", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("No Record found for import", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    FillGridTDSDeposited();
                }
                else if (Var == "TaskAnnA")
                {
                    Refresh();
                    // All four starred columns are part of the sheet filter, and the row loop
                    // reads each of them.
                    DataTable Dt = Con.OpenExcelSheet((string)cFileName, "TDS details", "where `Contractor ID*`<>NULL and `Name Of Contractor*`<>Null and `Works Contract Ref No*`<>Null and `Month*`<>Null  ");
                    if (Dt == null) return;
                    if (Dt.Rows.Count == 0)
                    {
                        MessageBox.Show("No Record found for import!", "ZEN MVAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    DataTable DtMain = Con.Execute("SELECT * from tblannexa where nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + "  " + "", "DATA");
                    if (DtMain.Rows.Count > 0)
                    {
                        cOverwriteAnswer = MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? ", "ZEN MVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString();
                        if (cOverwriteAnswer == "Yes")
                        {
                            Con.Execute("START TRANSACTION");
                            Con.Execute("delete from tblannexa where nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + " " + "", "DATA");
                        }
                        else if (cOverwriteAnswer == "No")
                        {
                            return;
                        }
                    }
                    // vRowno plays the same role as n1 in the deposit import.
                    int vRowno = 0;
                    int j = 0;
                    while (j < Dt.Rows.Count)
                    {
                        try
                        {
                            // Contractors are matched within the current nCodeNo on both name and
                            // code, so the same code with a different name creates a new
                            // contractor.
                            DataTable DtC = Con.Execute("select nRecID,cConCode from tblcontractormaster where nCodeNo=" + Program.nCodeNo + " and cConName = '" + SqlText(Dt.Rows[j]["Name Of Contractor*"]) + "' and cConCode = '" + SqlText(Dt.Rows[j]["Contractor ID*"]) + "' ", "Data");
                            if (DtC.Rows.Count > 0)
                            {
                                nContractorID = Convert.ToInt32(DtC.Rows[0]["nRecID"].ToString());
                                cContractorCode = Convert.ToString(DtC.Rows[0]["cConCode"].ToString());
                            }
                            else
                            {
                                // A new contractor gets only its code and name from the sheet,
                                // with every address and TIN field stored empty.
                                nNewID = Convert.ToInt32(Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblcontractormaster "));
                                Con.Execute(("INSERT INTO  tblcontractormaster ( nRecID ,nCodeNo,cConCode,cConName ,cTIN ,cBldName, cBldNo ,cStreet ,cArea ,cCity , cPIN ,cDistrict ,cState ) values ( '" + nNewID + "','" + Program.nCodeNo + "','" + SqlText(Dt.Rows[j]["Contractor ID*"]) + "','" + SqlText(Dt.Rows[j]["Name Of Contractor*"]) + "','','','','','','','','','')"));
                                nContractorID = nNewID;
                            }
                            // The contract lookup matches on contractor name and code and on the
                            // contract reference number. An existing contract of that contractor
                            // with that reference is reused, and its contractor id replaces the one
                            // found above.
                            DataTable DtQ = Con.Execute("select a.nRecID,a.cContCode as `Contractor Code`,a.nContId as `nContid`,a.cContRefNo as `cContRefNo`  from tblworkscontaward as a left join  tblcontractormaster as b On b.nRecID =a.nContid  Where   a.nCodeNo = " + Program.nCodeNo + "  and b.cConName = '" + SqlText(Dt.Rows[j]["Name Of Contractor*"]) + "' and b.cConCode = '" + SqlText(Dt.Rows[j]["Contractor ID*"]) + "' and a.cContRefNo = ? ", "DATAW", new object[] { Convert.ToString(Dt.Rows[j]["Works Contract Ref No*"]) });
                            if (DtQ.Rows.Count > 0)
                            {
                                nContractorID = Convert.ToInt32(DtQ.Rows[0]["nContId"].ToString());
                                cContractorCode = Convert.ToString(DtQ.Rows[0]["Contractor Code"].ToString());
                                nContractID = Convert.ToInt32(DtQ.Rows[0]["nRecID"].ToString());
                            }
                            else
                            {
                                // A contract is created only when the contractor has none with this
                                // reference number yet. It gets the sheet's reference number, a zero
                                // amount and the contractor id resolved above.
                                nNewID = Convert.ToInt32(Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid from tblWorksContAward"));
                                Con.Execute(("INSERT INTO  tblworkscontaward ( nRecID ,nCodeNo,cContCode ,nContId  ,cNatContract ,cContRefNo, cContDate ,nAmount ,nWhether ,cCompDate)" + "values(" + nNewID + "," + Program.nCodeNo + ",'" + SqlText(Dt.Rows[j]["Contractor ID*"]) + "','" + nContractorID + "','','" + SqlText(Dt.Rows[j]["Works Contract Ref No*"]) + "','','0','','')"));
                                nContractID = nNewID;
                            }
                            // The annexure id is taken after any contractor or contract insert for
                            // this row, so it reflects all earlier rows of the import.
                            nNewID = Convert.ToInt32(Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid from tblannexa"));
                            // Each deduction row is linked to the resolved contractor (nContractorID) and
                            // contract (nContractID). The challan id is always set to 0 and the certificate
                            // number left empty, so no challan is linked at import.
                            Con.Execute(("INSERT INTO  tblannexa (nRecID ,nCodeno ,nFinYear , nPeriod , nReturnID ,nMonthId ,nContId ,nRefId ,cBillNo ,cBillDate ,nGrossPAmt ,nRate ,nAmtVAT ,cPayDate ,nChallanId ,cTDSCerNo)" + "values(" + nNewID + "," + Program.nCodeNo + "," + Program.cFinYear + ",'" + GetQuarterID(Dt.Rows[j]["Month*"].ToString()) + "'," + Program.nReturnID + ",'" + ClsCommon.GetMonthID(Dt.Rows[j]["Month*"].ToString()) + "','" + nContractorID + "','" + nContractID + "','" + SqlText((Dt.Rows[j]["Contractor Bill no"] + "").ToString()) + "','" + SqlText(Dt.Rows[j]["Bill date"].ToString().Length > 10 ? Dt.Rows[j]["Bill date"].ToString().Substring(0, 10) : Dt.Rows[j]["Bill date"].ToString()) + "','" + ClsCommon.val(Dt.Rows[j]["Amount Paid"] + "") + "','" + ClsCommon.val(Dt.Rows[j]["Rate"] + "") + "','" + ClsCommon.val(Dt.Rows[j]["TDS Deducted"] + "") + "','" + SqlText(Dt.Rows[j]["Date of Deduction"].ToString().Length > 10 ? Dt.Rows[j]["Date of Deduction"].ToString().Substring(0, 10) : Dt.Rows[j]["Date of Deduction"].ToString()) + "','0','')"));

                            // FillCombo and RefNo run once per imported row inside the try, so an
                            // exception from either one also rolls back and ends the import.
                            FillCombo();
                            RefNo();

                            // Incremented only after the contractor, contract and annexure steps
                            // and both refresh calls have all succeeded for the row.
                            vRowno++;
                        }
                        catch (Exception p)
                        {
                            Con.Execute("ROLLBACK");
                            MessageBox.Show(p.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        j++;
                    }
                    Con.Execute("COMMIT");
                    if (vRowno > 0)
                        MessageBox.Show(vRowno.ToString() + " Record Import Successfully", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("No Record found for import", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // Runs after either import branch finishes, but not after any early return; the
                // two search selections are converted to short before being passed.
                FillGridAnnA(System.Convert.ToInt16(CmbConNSearch.SelectedValue), System.Convert.ToInt16(CmbConRSearch.SelectedValue));
            }
        }

        /// <summary>
        /// Convert.ToString turns null or DBNull into an empty string, and every single quote is
        /// doubled so the value can sit inside a quoted SQL literal: a'b becomes a''b.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Maps full English month names to quarters of a year that starts in April: April to June
        /// give 0, July to September 1, October to December 2, January to March 3. Matching is
        /// exact and case-sensitive, so an abbreviation or any other text also yields 0, the same
        /// as the first quarter.
        /// </summary>
        public static int GetQuarterID(string cLocation)
        {
            switch (cLocation)
            {
                case "April":
                    return 0;
                case "May":
                    return 0;
                case "June":
                    return 0;
                case "July":
                    return 1;
                case "August":
                    return 1;
                case "September":
                    return 1;
                case "October":
                    return 2;
                case "November":
                    return 2;
                case "December":
                    return 2;
                case "January":
                    return 3;
                case "February":
                    return 3;
                case "March":
                    return 3;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The print form is chosen by the Opt_PRINT entry of tblListFill: only the exact text
        /// "True" selects ClsFormNI, any other result selects ClsFormIA. Both receive vPayType and
        /// nRecid, which must fit in a short for Convert.ToInt16.
        /// </summary>
        private void CmdGenChalln_Click(object sender, EventArgs e)
        {
            // A separate DbConnection is opened here instead of the form's Con.
            DbConnection Con1 = new DbConnection();
            if (Con1.ExecuteResult("Select cName from tblListFill where cType ='Opt_PRINT'") == "True")
            {
                ClsFormNI objForm = new ClsFormNI();
                objForm.FormI(vPayType, Convert.ToInt16(nRecid));
            }
            else
            {
                ClsFormIA objForm = new ClsFormIA();
                objForm.FormI(vPayType, Convert.ToInt16(nRecid));
            }
        }

        /// <summary>
        /// Returns false when the challan is referenced by any tblannexa row, or else by any
        /// tblannexb row, for the current nCodeNo, cFinYear and nReturnID, and true when neither
        /// table refers to it. The counts use the form's nRecid field in the query.
        /// </summary>
        private bool ContID(DbConnection Con, short nRecID)
        {
            if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblannexa where nChallanId=" + nRecid + " and nCodeNo = " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + "  and nReturnID = " + Program.nReturnID)) > 0)
                return false;
            else if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblannexb where nChallanId=" + nRecid + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + "  and nReturnID = " + Program.nReturnID)) > 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Changing the month here or in CmbChallnMonth reloads the challan list through the same
        /// FillChallanCOMBO call.
        /// </summary>
        private void CmbMonthAnB_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillChallanCOMBO();
        }

        private void CmbChallnMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillChallanCOMBO();
        }

        /// <summary>
        /// TxtTotal is the sum of the two fields after ClsCommon.val, so a TDS amount of 1000 and
        /// interest of 25 show 1025.
        /// </summary>
        private void TxtInterest_Change(object sender, EventArgs e)
        {
            // The total is recalculated on every change of the interest, also when it becomes
            // zero, so it never keeps an old interest.
            TxtTotal.Text = System.Convert.ToString(ClsCommon.val(TxtTDSAmt.Text + "") + ClsCommon.val(TxtInterest.Text + ""));
        }
    }
}
