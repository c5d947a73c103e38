/*
 * Fills a form template with one client's tax payment details and opens the finished document for
 * viewing. FormI loads the template and writes the financial year, a period-end date, the client
 * details and the authorised signatory. It then hands the same document to one Fill method chosen
 * by vType, which writes the amounts, the bank and branch, a total and that total in words. Every
 * value is written four times, into blocks numbered 1xx, 2xx, 3xx and 4xx, so the four blocks stay
 * identical. All queries go through the shared Con field and take the client, return, period and
 * financial year from Forms.Program, so those must be set before FormI is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using KDKWord;
using System.Data;
namespace CYLAVIK
{
    /// <summary>
    /// Holds no state besides the connection. Each FormI call builds and shows a new document from
    /// the template, so one instance can produce several forms one after another.
    /// </summary>
    class ClsFormIA
    {
        /// <summary>
        /// The single connection object used by every query in the class. It is created together
        /// with the instance.
        /// </summary>
        DbConnection Con = new DbConnection();
        /// <summary>
        /// Writes registration fee totals. These are not tied to a deposit record, which is why
        /// this method takes no nRecID. The summed fee goes into each copy's amount table, the
        /// total and its words go into the x09 tables, and the bank line comes from a second query
        /// on the same table.
        /// </summary>
        private void FillRegistration(KDKWord.KDKWord kd)
        {
            DataTable DTClient = new DataTable();

            // Sums registration plus late fee of this client's rows of tblregistration. With no
            // row SUM yields NULL, which ToString writes as an empty cell.
            DTClient = Con.Execute("select sum(nCHRegFee+nCHLateFee) Total from tblregistration where nCodeNo = ?", "TOTAL", new object[] { Forms.Program.nCodeNo });

            // The fee total is placed at position (3, 17) of each amount table. The GetSum call
            // below receives the same 108 and 17 with the bounds 3 and 20.
            kd.TableText(108, 3, 17, DTClient.Rows[0]["Total"].ToString());
            kd.TableText(109, 1, 4, System.Convert.ToString(kd.GetSum(108, 17, 3, 20)));
            // The words line reads the total back from cell (1, 4), which was written just above.
            // It does not reuse the GetSum value, so within each copy the total line must come
            // before the words line.
            kd.TableText(109, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(109, 4, 1, 1)), true)));

            kd.TableText(208, 3, 17, DTClient.Rows[0]["Total"].ToString());
            kd.TableText(209, 1, 4, System.Convert.ToString(kd.GetSum(208, 17, 3, 20)));
            kd.TableText(209, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(209, 4, 1, 1)), true)));

            kd.TableText(308, 3, 17, DTClient.Rows[0]["Total"].ToString());
            kd.TableText(309, 1, 4, System.Convert.ToString(kd.GetSum(308, 17, 3, 20)));
            kd.TableText(309, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(309, 4, 1, 1)), true)));

            kd.TableText(408, 3, 17, DTClient.Rows[0]["Total"].ToString());
            kd.TableText(409, 1, 4, System.Convert.ToString(kd.GetSum(408, 17, 3, 20)));
            kd.TableText(409, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(409, 4, 1, 1)), true)));

            // Only the first registration row supplies the bank and branch, written as upper-cased
            // "BANK - BRANCH". With no rows, block x02 keeps whatever the template holds.
            DTClient = Con.Execute("Select * from tblregistration where nCodeNo = " + Forms.Program.nCodeNo + "", "List");
            if (DTClient.Rows.Count > 0)
            {
                ClsCommon.FillBlockText(kd, DTClient.Rows[0]["cCHBankName"].ToString().ToUpper() + " - " + DTClient.Rows[0]["cCHBranch"].ToString().ToUpper(), 102, 1, 24, false);
                ClsCommon.FillBlockText(kd, DTClient.Rows[0]["cCHBankName"].ToString().ToUpper() + " - " + DTClient.Rows[0]["cCHBranch"].ToString().ToUpper(), 202, 1, 24, false);
                ClsCommon.FillBlockText(kd, DTClient.Rows[0]["cCHBankName"].ToString().ToUpper() + " - " + DTClient.Rows[0]["cCHBranch"].ToString().ToUpper(), 302, 1, 24, false);
                ClsCommon.FillBlockText(kd, DTClient.Rows[0]["cCHBankName"].ToString().ToUpper() + " - " + DTClient.Rows[0]["cCHBranch"].ToString().ToUpper(), 402, 1, 24, false);
            }
        }

        /// <summary>
        /// Writes the VAT payment with record nRecID for the current client, return, period and
        /// financial year, then recomputes each copy's total. The left join takes nDealerType from
        /// the matching return-period row. The totals are recomputed even when no payment row is
        /// found, so they then cover only what the template already holds.
        /// </summary>
        private void FillVAT(KDKWord.KDKWord kd, short nRecID)
        {
            DataTable DtVat = new DataTable();
            // nVVal stays 0, so only the first row of the result is ever read.
            int nVVal = 0;

            DtVat = Con.Execute(" select RP.nDealerType ,VC.* from tblvatcstpay VC left join tblreturnperiod RP on RP.nCodeNo = VC.nCodeNo and RP.nFinYear = VC.nFinYear and RP.nPeriod = VC.nPeriod and RP.nReturnID = VC.nReturnID where nRecID=" + nRecID + " and VC.cType='VAT' and VC.nCodeNo=" + Forms.Program.nCodeNo + " and VC.nReturnID =" + Forms.Program.nReturnID + " and VC.nPeriod =" + Forms.Program.nPeriod + " and VC.nFinYear ='" + Forms.Program.cFinYear + "'", "Data");


            if (DtVat.Rows.Count > 0)
            {
                // A dealer type of "0" puts the tax at (6, 17); any other value goes to (8, 17).
                // That includes a missing return-period row, whose DBNull nDealerType turns into
                // an empty string rather than "0". Interest always goes to (10, 17).
                if (DtVat.Rows[nVVal]["nDealerType"].ToString() == "0")
                {
                    kd.TableText(108, 6, 17, DtVat.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(208, 6, 17, DtVat.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(308, 6, 17, DtVat.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(408, 6, 17, DtVat.Rows[nVVal]["nCSTVATAmt"].ToString());
                }
                else
                {
                    kd.TableText(108, 8, 17, DtVat.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(208, 8, 17, DtVat.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(308, 8, 17, DtVat.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(408, 8, 17, DtVat.Rows[nVVal]["nCSTVATAmt"].ToString());
                }
                // This overwrites block x02 with the payment's "BANK - BRANCH" in upper case.
                ClsCommon.FillBlockText(kd, DtVat.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtVat.Rows[nVVal]["cBranch"].ToString().ToUpper(), 102, 1, 24, false);
                ClsCommon.FillBlockText(kd, DtVat.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtVat.Rows[nVVal]["cBranch"].ToString().ToUpper(), 202, 1, 24, false);
                ClsCommon.FillBlockText(kd, DtVat.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtVat.Rows[nVVal]["cBranch"].ToString().ToUpper(), 302, 1, 24, false);
                ClsCommon.FillBlockText(kd, DtVat.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtVat.Rows[nVVal]["cBranch"].ToString().ToUpper(), 402, 1, 24, false);

                kd.TableText(108, 10, 17, DtVat.Rows[0]["nIntAmount"].ToString());
                kd.TableText(208, 10, 17, DtVat.Rows[0]["nIntAmount"].ToString());
                kd.TableText(308, 10, 17, DtVat.Rows[0]["nIntAmount"].ToString());
                kd.TableText(408, 10, 17, DtVat.Rows[0]["nIntAmount"].ToString());

            }

            // The bounds 1 to 20 on 17 take in the tax at 6 or 8 and the interest at 10. For
            // example, 5000 tax plus 200 interest gives 5200 at (1, 4), and that sum in words goes
            // at (1, 2).
            kd.TableText(109, 1, 4, System.Convert.ToString(kd.GetSum(108, 17, 1, 20)));
            kd.TableText(109, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(109, 4, 1, 1)), true)));

            kd.TableText(209, 1, 4, System.Convert.ToString(kd.GetSum(208, 17, 1, 20)));
            kd.TableText(209, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(209, 4, 1, 1)), true)));

            kd.TableText(309, 1, 4, System.Convert.ToString(kd.GetSum(308, 17, 1, 20)));
            kd.TableText(309, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(309, 4, 1, 1)), true)));

            kd.TableText(409, 1, 4, System.Convert.ToString(kd.GetSum(408, 17, 1, 20)));
            kd.TableText(409, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(409, 4, 1, 1)), true)));

        }
        /// <summary>
        /// Writes one TDS deposit, with TDS and interest combined into a single amount at (20, 17),
        /// plus the deposit bank and branch. Unlike the VAT, CST and ETAX fillers, it reads
        /// tbltdsdeposited, filtered by nRecID but not by period.
        /// </summary>
        private void FillTDS(KDKWord.KDKWord kd, short nRecID)
        {
            DataTable DT = new DataTable();
            // nVVal stays 0, so the bank comes from the first row, the same row as the amount.
            int nVVal = 0;
            DT = Con.Execute("Select * from tbltdsdeposited Where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear = " + Forms.Program.cFinYear + " and nReturnID = " + Forms.Program.nReturnID + " and  nRecID = '" + nRecID + "'", "tbltdsdeposited");
            if (DT.Rows.Count > 0)
            {
                // Appending "" turns a DBNull column into an empty string before val is applied,
                // and the two results are added as numbers. For example, nTDSAmt 1000 and nIntAmt
                // 50 give "1050", not the two texts joined.
                kd.TableText(108, 20, 17, Convert.ToString(ClsCommon.val(DT.Rows[0]["nTDSAmt"] + "") + ClsCommon.val(DT.Rows[0]["nIntAmt"] + "")));
                kd.TableText(208, 20, 17, Convert.ToString(ClsCommon.val(DT.Rows[0]["nTDSAmt"] + "") + ClsCommon.val(DT.Rows[0]["nIntAmt"] + "")));
                kd.TableText(308, 20, 17, Convert.ToString(ClsCommon.val(DT.Rows[0]["nTDSAmt"] + "") + ClsCommon.val(DT.Rows[0]["nIntAmt"] + "")));
                kd.TableText(408, 20, 17, Convert.ToString(ClsCommon.val(DT.Rows[0]["nTDSAmt"] + "") + ClsCommon.val(DT.Rows[0]["nIntAmt"] + "")));
                ClsCommon.FillBlockText(kd, DT.Rows[nVVal]["cDepBank"].ToString().ToUpper() + " - " + DT.Rows[nVVal]["cBranchName"].ToString().ToUpper(), 102, 1, 24, false);
                ClsCommon.FillBlockText(kd, DT.Rows[nVVal]["cDepBank"].ToString().ToUpper() + " - " + DT.Rows[nVVal]["cBranchName"].ToString().ToUpper(), 202, 1, 24, false);
                ClsCommon.FillBlockText(kd, DT.Rows[nVVal]["cDepBank"].ToString().ToUpper() + " - " + DT.Rows[nVVal]["cBranchName"].ToString().ToUpper(), 302, 1, 24, false);
                ClsCommon.FillBlockText(kd, DT.Rows[nVVal]["cDepBank"].ToString().ToUpper() + " - " + DT.Rows[nVVal]["cBranchName"].ToString().ToUpper(), 402, 1, 24, false);
            }
            // Each copy's total and words follow the same order as in the other fillers: sum into
            // (1, 4), then read that cell back for the words.
            kd.TableText(109, 1, 4, System.Convert.ToString(kd.GetSum(108, 17, 1, 20)));
            kd.TableText(109, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(109, 4, 1, 1)), true)));

            kd.TableText(209, 1, 4, System.Convert.ToString(kd.GetSum(208, 17, 1, 20)));
            kd.TableText(209, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(209, 4, 1, 1)), true)));

            kd.TableText(309, 1, 4, System.Convert.ToString(kd.GetSum(308, 17, 1, 20)));
            kd.TableText(309, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(309, 4, 1, 1)), true)));

            kd.TableText(409, 1, 4, System.Convert.ToString(kd.GetSum(408, 17, 1, 20)));
            kd.TableText(409, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(409, 4, 1, 1)), true)));
        }

        /// <summary>
        /// Writes the CST payment with record nRecID. Unlike VAT and ETAX, there is no dealer-type
        /// split: the amount always goes to (1, 17) and the interest to (4, 17).
        /// </summary>
        private void FillCST(KDKWord.KDKWord kd, short nRecID)
        {
            DataTable DtCst = new DataTable();
            // nVVal stays 0, so only the first row of the result is read.
            int nVVal = 0;

            DtCst = Con.Execute(" select RP.nDealerType ,VC.* from tblvatcstpay VC left join tblreturnperiod RP on RP.nCodeNo = VC.nCodeNo where nRecID=" + nRecID + " and VC.cType='CST' and VC.nCodeNo=" + Forms.Program.nCodeNo + " and VC.nReturnID =" + Forms.Program.nReturnID + " and VC.nPeriod =" + Forms.Program.nPeriod + " and VC.nFinYear ='" + Forms.Program.cFinYear + "'", "Data");

            if (DtCst.Rows.Count > 0)
            {

                // The amount and interest are written together for each copy, both inside the 1 to
                // 20 range that the totals below add up.
                kd.TableText(108, 1, 17, DtCst.Rows[nVVal]["nCSTVATAmt"].ToString());
                kd.TableText(108, 4, 17, DtCst.Rows[nVVal]["nIntAmount"].ToString());
                kd.TableText(208, 1, 17, DtCst.Rows[nVVal]["nCSTVATAmt"].ToString());
                kd.TableText(208, 4, 17, DtCst.Rows[nVVal]["nIntAmount"].ToString());
                kd.TableText(308, 1, 17, DtCst.Rows[nVVal]["nCSTVATAmt"].ToString());
                kd.TableText(308, 4, 17, DtCst.Rows[nVVal]["nIntAmount"].ToString());
                kd.TableText(408, 1, 17, DtCst.Rows[nVVal]["nCSTVATAmt"].ToString());
                kd.TableText(408, 4, 17, DtCst.Rows[nVVal]["nIntAmount"].ToString());

                ClsCommon.FillBlockText(kd, DtCst.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtCst.Rows[nVVal]["cBranch"].ToString().ToUpper(), 102, 1, 24, false);
                ClsCommon.FillBlockText(kd, DtCst.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtCst.Rows[nVVal]["cBranch"].ToString().ToUpper(), 202, 1, 24, false);
                ClsCommon.FillBlockText(kd, DtCst.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtCst.Rows[nVVal]["cBranch"].ToString().ToUpper(), 302, 1, 24, false);
                ClsCommon.FillBlockText(kd, DtCst.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtCst.Rows[nVVal]["cBranch"].ToString().ToUpper(), 402, 1, 24, false);


            }

            // The totals are recomputed whether or not a CST row was found.
            kd.TableText(109, 1, 4, System.Convert.ToString(kd.GetSum(108, 17, 1, 20)));
            kd.TableText(109, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(109, 4, 1, 1)), true)));

            kd.TableText(209, 1, 4, System.Convert.ToString(kd.GetSum(208, 17, 1, 20)));
            kd.TableText(209, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(209, 4, 1, 1)), true)));

            kd.TableText(309, 1, 4, System.Convert.ToString(kd.GetSum(308, 17, 1, 20)));
            kd.TableText(309, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(309, 4, 1, 1)), true)));

            kd.TableText(409, 1, 4, System.Convert.ToString(kd.GetSum(408, 17, 1, 20)));
            kd.TableText(409, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(409, 4, 1, 1)), true)));

        }

        /// <summary>
        /// Writes the entry-tax payment with record nRecID. It follows the VAT layout, shifted to
        /// positions 14, 16 and 18 of column 17.
        /// </summary>
        private void FillETAX(KDKWord.KDKWord kd, short nRecID)
        {
            DataTable DtETAX = new DataTable();
            // nVVal stays 0, so only the first row of the result is read.
            int nVVal = 0;

            DtETAX = Con.Execute(" select RP.nDealerType ,VC.* from tblvatcstpay VC left join tblreturnperiod RP on RP.nCodeNo = VC.nCodeNo and RP.nFinYear = VC.nFinYear and RP.nPeriod = VC.nPeriod and RP.nReturnID = VC.nReturnID where nRecID=" + nRecID + " and VC.cType='ETAX' and VC.nCodeNo=" + Forms.Program.nCodeNo + " and VC.nReturnID =" + Forms.Program.nReturnID + " and VC.nPeriod =" + Forms.Program.nPeriod + " and VC.nFinYear ='" + Forms.Program.cFinYear + "'", "Data");


            if (DtETAX.Rows.Count > 0)
            {
                // Dealer type "0" puts the amount at (14, 17); any other value, including a
                // missing period row, puts it at (16, 17). Interest goes to (18, 17) either way.
                if (DtETAX.Rows[nVVal]["nDealerType"].ToString() == "0")
                {
                    kd.TableText(108, 14, 17, DtETAX.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(208, 14, 17, DtETAX.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(308, 14, 17, DtETAX.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(408, 14, 17, DtETAX.Rows[nVVal]["nCSTVATAmt"].ToString());
                }
                else
                {
                    kd.TableText(108, 16, 17, DtETAX.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(208, 16, 17, DtETAX.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(308, 16, 17, DtETAX.Rows[nVVal]["nCSTVATAmt"].ToString());
                    kd.TableText(408, 16, 17, DtETAX.Rows[nVVal]["nCSTVATAmt"].ToString());
                }
                ClsCommon.FillBlockText(kd, DtETAX.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtETAX.Rows[nVVal]["cBranch"].ToString().ToUpper(), 102, 1, 24, false);
                ClsCommon.FillBlockText(kd, DtETAX.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtETAX.Rows[nVVal]["cBranch"].ToString().ToUpper(), 202, 1, 24, false);
                ClsCommon.FillBlockText(kd, DtETAX.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtETAX.Rows[nVVal]["cBranch"].ToString().ToUpper(), 302, 1, 24, false);
                ClsCommon.FillBlockText(kd, DtETAX.Rows[nVVal]["cBank"].ToString().ToUpper() + " - " + DtETAX.Rows[nVVal]["cBranch"].ToString().ToUpper(), 402, 1, 24, false);

                kd.TableText(108, 18, 17, DtETAX.Rows[0]["nIntAmount"].ToString());
                kd.TableText(208, 18, 17, DtETAX.Rows[0]["nIntAmount"].ToString());
                kd.TableText(308, 18, 17, DtETAX.Rows[0]["nIntAmount"].ToString());
                kd.TableText(408, 18, 17, DtETAX.Rows[0]["nIntAmount"].ToString());

            }

            // The totals over 1 to 20 include the entry tax at 14 or 16 and the interest at 18.
            kd.TableText(109, 1, 4, System.Convert.ToString(kd.GetSum(108, 17, 1, 20)));
            kd.TableText(109, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(109, 4, 1, 1)), true)));

            kd.TableText(209, 1, 4, System.Convert.ToString(kd.GetSum(208, 17, 1, 20)));
            kd.TableText(209, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(209, 4, 1, 1)), true)));

            kd.TableText(309, 1, 4, System.Convert.ToString(kd.GetSum(308, 17, 1, 20)));
            kd.TableText(309, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(309, 4, 1, 1)), true)));

            kd.TableText(409, 1, 4, System.Convert.ToString(kd.GetSum(408, 17, 1, 20)));
            kd.TableText(409, 1, 2, System.Convert.ToString(ClsCommon.No_To_Word(System.Convert.ToInt32(kd.GetSum(409, 4, 1, 1)), true)));
        }

        /// <summary>
        /// Shortcut for forms that need no deposit record; it passes nRecID 0.
        /// </summary>
        public string FormI(string vType)
        {
            return FormI(vType, 0);
        }

        /// <summary>
        /// Builds and shows the form for vType "VAT", "CST", "ETAX" or "TDS", with any other value
        /// producing the registration form, and always returns an empty string. The steps run in
        /// order: header, client, signatory, type-specific amounts, letterhead, display. The Fill
        /// method writes into the same kd, so it must run after StartKDKWord and before ShowWord.
        /// </summary>
        public string FormI(string vType, short nRecID)
        {
            DataTable DtClient = new DataTable();
            ClsCompTax aCTax = new ClsCompTax();
            // Reads the period of the TDS deposit before the document is opened. It is used only
            // when vType is "TDS", and an empty result leaves the period-end date unwritten.
            var r = Con.ExecuteResult("Select nPeriod from tbltdsdeposited Where nCodeNo = " + Forms.Program.nCodeNo + " and nFinYear = " + Forms.Program.cFinYear + " and nReturnID = " + Forms.Program.nReturnID + " and  nRecID = '" + nRecID + "'");

            // The template comes from the Reports folder under Forms.Program.vDataPath.
            KDKWord.KDKWord kd = ClsCommon.StartKDKWord(Forms.Program.vDataPath + "\\Reports\\FormI.ZEN");

            // The financial year label turns a cFinYear of N into "N-(N+1)". This needs cFinYear
            // to parse as a 16-bit integer.
            ClsCommon.FillBlockText(kd, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString(), 100, 2, 10, false);
            ClsCommon.FillBlockText(kd, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString(), 200, 2, 10, false);
            ClsCommon.FillBlockText(kd, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString(), 300, 2, 10, false);
            ClsCommon.FillBlockText(kd, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString(), 400, 2, 10, false);

            // TDS takes its period from the deposit row and passes it to this class's
            // SetMonthDate. Other types pass the current Forms.Program.nPeriod to ClsCompTax's
            // version. Dashes are removed from the result, so this class's "dd-MM-yyyy" becomes
            // eight digits.
            if (vType == "TDS")
            {
                if (r != "")
                {
                    ClsCommon.FillBlockText(kd, SetMonthDate(Convert.ToInt16(r)).ToString().Replace("-", ""), 100, 12, 19, false);
                    ClsCommon.FillBlockText(kd, SetMonthDate(Convert.ToInt16(r)).ToString().Replace("-", ""), 200, 12, 19, false);
                    ClsCommon.FillBlockText(kd, SetMonthDate(Convert.ToInt16(r)).ToString().Replace("-", ""), 300, 12, 19, false);
                    ClsCommon.FillBlockText(kd, SetMonthDate(Convert.ToInt16(r)).ToString().Replace("-", ""), 400, 12, 19, false);
                }
            }
            else
            {
                ClsCommon.FillBlockText(kd, aCTax.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 100, 12, 19, false);
                ClsCommon.FillBlockText(kd, aCTax.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 200, 12, 19, false);
                ClsCommon.FillBlockText(kd, aCTax.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 300, 12, 19, false);
                ClsCommon.FillBlockText(kd, aCTax.SetMonthDate(Forms.Program.nPeriod).ToString().Replace("-", ""), 400, 12, 19, false);
            }


            // The columns cCircle, cClientName, Address, cTINNO and cTDNNO are read below, so the
            // field lists from ClsSecurity.GFSFields must supply them. With no client row, every
            // client block is left unwritten.
            DtClient = Con.Execute("select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fBasic) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd1) + " from tblclientmaster where nCodeNo=" + Forms.Program.nCodeNo, "DATA1");

            if (DtClient.Rows.Count > 0)
            {
                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cCircle"].ToString().ToUpper(), 101, 1, 24, true);
                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cCircle"].ToString().ToUpper(), 201, 1, 24, true);
                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cCircle"].ToString().ToUpper(), 301, 1, 24, true);
                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cCircle"].ToString().ToUpper(), 401, 1, 24, true);

                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cClientName"].ToString().ToUpper(), 103, 1, 24, true);
                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cClientName"].ToString().ToUpper(), 203, 1, 24, true);
                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cClientName"].ToString().ToUpper(), 303, 1, 24, true);
                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cClientName"].ToString().ToUpper(), 403, 1, 24, true);

                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["Address"].ToString().ToUpper(), 104, 1, 24, true);
                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["Address"].ToString().ToUpper(), 204, 1, 24, true);
                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["Address"].ToString().ToUpper(), 304, 1, 24, true);
                ClsCommon.FillBlockText(kd, DtClient.Rows[0]["Address"].ToString().ToUpper(), 404, 1, 24, true);

                // TDS forms show the TIN, or the TDN when the TIN is empty; the else-if condition
                // is the exact complement, so one branch always runs. Other types always show the
                // TIN, even when it is empty.
                if (vType == "TDS")
                {
                    if (DtClient.Rows[0]["cTINNO"].ToString() != "")
                    {
                        ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTINNO"].ToString().ToUpper(), 105, 3, 24, false);
                        ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTINNO"].ToString().ToUpper(), 205, 3, 24, false);
                        ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTINNO"].ToString().ToUpper(), 305, 3, 24, false);
                        ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTINNO"].ToString().ToUpper(), 405, 3, 24, false);
                    }
                    else if (DtClient.Rows[0]["cTINNO"].ToString() == "")
                    {
                        ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTDNNO"].ToString().ToUpper(), 105, 3, 24, false);
                        ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTDNNO"].ToString().ToUpper(), 205, 3, 24, false);
                        ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTDNNO"].ToString().ToUpper(), 305, 3, 24, false);
                        ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTDNNO"].ToString().ToUpper(), 405, 3, 24, false);
                    }

                }
                else
                {
                    ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTINNO"].ToString().ToUpper(), 105, 3, 24, false);
                    ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTINNO"].ToString().ToUpper(), 205, 3, 24, false);
                    ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTINNO"].ToString().ToUpper(), 305, 3, 24, false);
                    ClsCommon.FillBlockText(kd, DtClient.Rows[0]["cTINNO"].ToString().ToUpper(), 405, 3, 24, false);
                }
            }


            // Looks up the signatory chosen for the current return period. Every lookup below
            // reads only the first such row.
            DataTable DtAtuh = new DataTable();
            DtAtuh = Con.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = " + Forms.Program.nPeriod + " and nReturnID = '" + Forms.Program.nReturnID + "'", "AtuhSignatory");

            if (DtAtuh.Rows.Count > 0)
            {
                // The sign of nAuthSignID picks the source. Negative ids look in tblownerdetails
                // with the minus sign removed, so -5 looks up nRecID 5. Positive ids look in
                // tblauthsignatory unchanged. Zero leaves every signatory field as the template
                // has it.
                if (ClsCommon.val(DtAtuh.Rows[0]["nAuthSignID"] + "") < 0)
                {
                    // Names go to fields 100, 107, 114 and 121 and statuses to 102, 109, 116 and
                    // 123, one pair per copy. Each value is fetched by its own query.
                    kd.SetFieldText(100, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));
                    kd.SetFieldText(102, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));
                    kd.SetFieldText(107, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));
                    kd.SetFieldText(109, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));

                    kd.SetFieldText(114, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));
                    kd.SetFieldText(116, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));

                    kd.SetFieldText(121, Con.ExecuteResult("Select cName From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));
                    kd.SetFieldText(123, Con.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper().Replace("-", "")));

                }
                else if (ClsCommon.val(DtAtuh.Rows[0]["nAuthSignID"] + "") > 0)
                {
                    kd.SetFieldText(100, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper()));
                    kd.SetFieldText(102, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper()));
                    kd.SetFieldText(107, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper()));
                    kd.SetFieldText(109, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper()));

                    kd.SetFieldText(114, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper()));
                    kd.SetFieldText(116, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper()));

                    kd.SetFieldText(121, Con.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper()));
                    kd.SetFieldText(123, Con.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + DtAtuh.Rows[0]["nAuthSignID"].ToString().ToUpper()));
                }
            }


            // Any vType not listed, including a misspelt one or null, falls through to the
            // registration filler, which ignores nRecID.
            if (vType == "VAT")
                FillVAT(kd, nRecID);
            else if (vType == "CST")
                FillCST(kd, nRecID);
            else if (vType == "ETAX")
                FillETAX(kd, nRecID);
            else if (vType == "TDS")
                FillTDS(kd, nRecID);
            else
                FillRegistration(kd);

            // The letterhead form is created only to write its header into kd; it is not shown
            // here.
            Forms.FrmLetterHeadMaster frm = new Forms.FrmLetterHeadMaster();

            frm.SetHeader(kd);
            // The document is displayed last, after every block and field has been filled.
            kd.ShowWord();
            return "";
        }

        /// <summary>
        /// Returns the last day of the month that a period stands for, formatted "dd-MM-yyyy".
        /// Period values 0 to 3 are first mapped to 3, 6, 9 and 12; any other value is used as it
        /// stands.
        /// </summary>
        public string SetMonthDate(int nPeriod)
        {
            // The chain uses else-if so each value is mapped only once. Written as separate ifs, 0
            // would become 3 and then 12.
            if (nPeriod == 0)
            {
                nPeriod = 3;
            }
            else if (nPeriod == 1)
            {
                nPeriod = 6;
            }
            else if (nPeriod == 2)
            {
                nPeriod = 9;
            }
            else if (nPeriod == 3)
            {
                nPeriod = 12;
            }

            // The month name comes from the tblListFill rows of type "Period", keyed by the mapped
            // id. It becomes the middle of a "1-<name>-<year>" string, which Convert.ToDateTime
            // parses under the current culture.
            string list = Con.ExecuteResult("Select cName From tblListFill where cType='Period' and nID=" + nPeriod + "");
            DateTime nMonthDate;
            // Ids below 10 take the starting year cFinYear, and ids 10 and up take the next year.
            // So 9 (from period 2) uses cFinYear, and 12 (from period 3) uses cFinYear + 1.
            if (Convert.ToInt16(nPeriod ) < 10)
                nMonthDate = Convert.ToDateTime("1-" + list + "-" + Forms.Program.cFinYear);
            else
                nMonthDate = Convert.ToDateTime("1-" + list + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString() + "");
            // Moving to the first of the next month and then stepping back one day gives the
            // month's last day. For example, the first of a 30-day month becomes its 30th, and
            // February comes out right in leap years too.
            nMonthDate = nMonthDate.AddMonths(1);
            nMonthDate = nMonthDate.AddDays(-1);

            // Date drops any time part, so the string holds only day, month and year.
            return nMonthDate.Date.ToString("dd-MM-yyyy");
        }
    }
}
