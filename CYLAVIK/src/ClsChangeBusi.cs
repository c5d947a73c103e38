/*
 * Builds a change-of-business form from the FormXII.ZEN template for one client, then opens it for
 * the user. Client name, address and TIN come from tblClientmaster. The first tblbusinesschange
 * row for the current financial year supplies the event date, an optional note and a numbered list
 * of the events flagged in that row. The first authorised-signatory row fills the place, name and
 * status fields. Today's date and the letterhead header are added before the document is shown.
 */
using System;
using System.Data;
using System.Windows.Forms;
using KDKWord;
using CYLAVIK.Forms;
using TXTextControl;


namespace CYLAVIK
{
    class ClsChangeBusi
    {
        /// <summary>
        /// DS is an instance field, so each query result is merged into it under its table name and
        /// stays there for later calls on the same object.
        /// </summary>
        DbConnection Con = new DbConnection();
        DataSet DS = new DataSet();
        DataTable DT = new DataTable();

        /// <summary>
        /// Returns an empty string once the filled document has been shown, or a message if no
        /// client row matches nCodeNo.
        /// </summary>
        public string FormChangeBusi(long nCodeNo)
        {
            KDKWord.KDKWord word;
            int k = 1;
            FrmLetterHeadMaster fl;
            word = ClsCommon.StartKDKWord(Program.vDataPath + @"\Reports\FormXII.ZEN");
            // Merged as table "CM"; the cClientName and cTINNO columns read below must come back
            // from the GFSFields lists.
            DS.Merge(Con.Execute("Select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fAll) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + nCodeNo + "", "CM"));
            // Returning here skips every later query, and the started document is never shown.
            if (DS.Tables["CM"].Rows.Count == 0)
            {
                return "Please Create a client in Client Master, and try again";
            }
            ClsCommon.FillBlockText(word, DS.Tables["CM"].Rows[0]["cClientName"].ToString(), 100, 1, 2, 30, false);
            // The address is read by a separate scalar query rather than from the "CM" row. The
            // key is quoted here but not in the query above.
            ClsCommon.FillBlockText(word, Con.ExecuteResult("Select " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + " from tblClientmaster where nCodeNo = '" + nCodeNo + "'"), 104, 1, 2, 30, true);
            ClsCommon.FillBlockText(word, DS.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 101, 1, 2, 12, false);
            // Only records for Program.cFinYear are loaded, and only the first one is read.
            DS.Merge(Con.Execute(" select * from tblbusinesschange where nCodeNo = " + nCodeNo + " and nFinYear = " + Program.cFinYear + "", "tblbusinesschange"));

            if (DS.Tables["tblbusinesschange"].Rows.Count > 0)
            {
                word.SetFieldText(100, " " + DS.Tables["tblbusinesschange"].Rows[0]["cDateEvent"].ToString() + " ");

                // A null note converts to "" through ToString, so it is skipped just like an empty
                // one.
                if (DS.Tables["tblbusinesschange"].Rows[0]["cNote"].ToString() != "")
                {
                        word.TableText(103, 1, 1, "Note :- ");
                        word.TableText(103, 1, 2, DS.Tables["tblbusinesschange"].Rows[0]["cNote"].ToString());
                }
                // Each event flag is compared as the string "1"; null or any other value leaves
                // that event out.
                if (DS.Tables["tblbusinesschange"].Rows[0]["nEventA"].ToString() == "1")
                {

                    // A row is added whenever k reaches the table's current row count. For a
                    // one-row table, event 1 inserts a row after row 1 (count becomes 2) and
                    // writes row 1. Event 2 then sees 2 >= 2, inserts after row 1 again, and
                    // writes row 2.
                    if (k >= word.ctl.Tables.GetItem(102).Rows.Count)
                        word.AddTableRow(102, k <= 1 ? 1 : k - 1, 1, TableAddPosition.After);
                    // Column 1 holds the serial number and column 2 the event wording.
                    word.TableText(102, k, 1, Convert.ToString(k));
                    word.TableText(102, k, 2, "Transfer his business or any part there of by sale, lease, leave, license, hire or in any other manner whatsoever ,or otherwise disposes of his business or any part thereof; or");

                    // k advances only for printed events, so numbering has no gaps: flags A and C
                    // alone appear as items 1 and 2.
                    k = k + 1;
                }
                if (DS.Tables["tblbusinesschange"].Rows[0]["nEventB"].ToString() == "1")
                {

                    if (k >= word.ctl.Tables.GetItem(102).Rows.Count)
                        word.AddTableRow(102, k <= 1 ? 1 : k - 1, 1, TableAddPosition.After);
                    word.TableText(102, k, 1, Convert.ToString(k));
                    word.TableText(102, k, 2, "Acquires any business, whether by purchase or otherwise: or");

                    k = k + 1;
                }
                if (DS.Tables["tblbusinesschange"].Rows[0]["nEventC"].ToString() == "1")
                {

                    if (k >= word.ctl.Tables.GetItem(102).Rows.Count)
                        word.AddTableRow(102, k <= 1 ? 1 : k - 1, 1, TableAddPosition.After);
                    word.TableText(102, k, 1, Convert.ToString(k));
                    word.TableText(102, k, 2, "Effects of comes to know of any other change in the ownership or constitution of his business; or");

                    k = k + 1;
                }
                if (DS.Tables["tblbusinesschange"].Rows[0]["nEventD"].ToString() == "1")
                {

                    if (k >= word.ctl.Tables.GetItem(102).Rows.Count)
                        word.AddTableRow(102, k <= 1 ? 1 : k - 1, 1, TableAddPosition.After);
                    word.TableText(102, k, 1, Convert.ToString(k));
                    word.TableText(102, k, 2, "Discontinues his business or change his place of business or warehouse or opens a new place of business or  warehouse; or");

                    k = k + 1;
                }
                if (DS.Tables["tblbusinesschange"].Rows[0]["nEventE"].ToString() == "1")
                {


                    if (k >= word.ctl.Tables.GetItem(102).Rows.Count)
                        word.AddTableRow(102, k <= 1 ? 1 : k - 1, 1, TableAddPosition.After);
                    word.TableText(102, k, 1, Convert.ToString(k));
                    word.TableText(102, k, 2, "Changes the name, Style or nature of his business or effects any change in the class or description of goods in which  he carries on his business, as specified in his certificate of registration ; or ");

                    k = k + 1;
                }
                if (DS.Tables["tblbusinesschange"].Rows[0]["nEventF"].ToString() == "1")
                {


                    if (k >= word.ctl.Tables.GetItem(102).Rows.Count)
                        word.AddTableRow(102, k <= 1 ? 1 : k - 1, 1, TableAddPosition.After);
                    word.TableText(102, k, 1, Convert.ToString(k));
                    word.TableText(102, k, 2, "Enters into partnership or other association in regard to his business; or");

                    k = k + 1;
                }
                if (DS.Tables["tblbusinesschange"].Rows[0]["nEventG"].ToString() == "1")
                {

                    if (k >= word.ctl.Tables.GetItem(102).Rows.Count)
                        word.AddTableRow(102, k <= 1 ? 1 : k - 1, 1, TableAddPosition.After);
                    word.TableText(102, k, 1, Convert.ToString(k));
                    word.TableText(102, k, 2, "Starts a new business or joins another business either singly or jointly with other persons; or");

                    k = k + 1;
                }
                if (DS.Tables["tblbusinesschange"].Rows[0]["nEventH"].ToString() == "1")
                {

                    if (k >= word.ctl.Tables.GetItem(102).Rows.Count)
                        word.AddTableRow(102, k <= 1 ? 1 : k - 1, 1, TableAddPosition.After);
                    word.TableText(102, k, 1, Convert.ToString(k));
                    word.TableText(102, k, 2, " In the case of a company incorporated under a statute effects any change in the Constitution of Board of Directors ;or");

                    k = k + 1;
                }
                if (DS.Tables["tblbusinesschange"].Rows[0]["nEventI"].ToString() == "1")
                {


                    if (k >= word.ctl.Tables.GetItem(102).Rows.Count)
                        word.AddTableRow(102, k <= 1 ? 1 : k - 1, 1, TableAddPosition.After);
                    word.TableText(102, k, 1, Convert.ToString(k));
                    word.TableText(102, k, 2, " Effects any change in the particulars furnished in application for grant of registration certificate under sec – 17]");

                    k = k + 1;
                }
            }

            // Without a signatory row, fields 102, 103 and 105 keep their template content.
            DS.Merge(Con.Execute("Select * from tblauthsignatory where nCodeNo=" + nCodeNo + " ", "tblauthsignatory"));
            if (DS.Tables["tblauthsignatory"].Rows.Count > 0)
            {
                word.SetFieldText(102, " " + DS.Tables["tblauthsignatory"].Rows[0]["cCity"].ToString() + " ");
                word.SetFieldText(103, " " + DS.Tables["tblauthsignatory"].Rows[0]["cName"].ToString() + " ");
                word.SetFieldText(105, " " + DS.Tables["tblauthsignatory"].Rows[0]["cStatus"].ToString() + " ");
            }
            // The print date comes from the local clock in day/month/year form.
            word.SetFieldText(104,DateTime.Now.Date.ToString("dd/MM/yyyy"));

            // The form is created only so it can write the letterhead header into the document.
            fl = new FrmLetterHeadMaster();
            fl.SetHeader(word);

            word.ShowWord();

            return "";
        }
    }
}
