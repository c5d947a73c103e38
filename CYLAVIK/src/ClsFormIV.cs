/*
 * Fills a Form IV word-processor template for the current client and shows it, returning an empty
 * string on success or a message when no client row exists. Client master data, a separately
 * queried first address line, today's date and the first authorised signatory row are written into
 * numbered template fields, then the letterhead header is applied before display.
 */
using KDKWord;
using System;
using System.Data;
using System.Linq;
using CYLAVIK.Forms;

namespace CYLAVIK
{
    class ClsFormIV
    {
        DbConnection Con = new DbConnection();
        /// <summary>
        /// Reused: holds the client master row first, then is replaced by the signatory rows.
        /// </summary>
        DataTable DT = new DataTable();
        public string FormIV()
        {
            KDKWord.KDKWord objWord = ClsCommon.StartKDKWord(CYLAVIK.Forms.Program.vDataPath + @"\Reports\FormIV.ZEN");
            // Only the first matching row is read below.
            DT = Con.Execute("Select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fAll) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo, "CM");

            if (DT.Rows.Count == 0)
                return "Please Create a client in Client Master, and try again";

            objWord.SetFieldText(100, " " + DT.Rows[0]["cClientName"].ToString() + " ");
            // This value is written without the spaces that pad the other fields.
            objWord.SetFieldText(101, Con.ExecuteResult("Select " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + " from tblClientmaster where nCodeNo = '" + CYLAVIK.Forms.Program.nCodeNo + "'"));
            objWord.SetFieldText(102, " " + DT.Rows[0]["cCircle"].ToString() + " ");
            objWord.SetFieldText(104, " " + DT.Rows[0]["cStatus"].ToString().ToUpper() + " ");

            ClsCommon.FillBlockText(objWord, DT.Rows[0]["cTINNO"].ToString().ToUpper(), 100, 1, 2, 12, false);

            objWord.SetFieldText(105, DateTime.Now.Date.ToString("dd/MM/yyyy"));
            objWord.SetFieldText(106, DateTime.Now.Date.ToString("dd/MM/yyyy"));
            objWord.SetFieldText(107, DateTime.Now.Date.ToString("dd/MM/yyyy"));

            DT = Con.Execute("Select * from tblauthsignatory where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo, "tblauthsignatory");
            if (DT.Rows.Count > 0)
            {
                objWord.SetFieldText(108, " " + DT.Rows[0]["cName"].ToString() + " ");
                // Overwrites the date written to field 107 above, so that field shows the
                // signatory's city whenever a signatory row exists.
                objWord.SetFieldText(107, " " + DT.Rows[0]["cCity"].ToString() + " ");
                // Only an exact "Any other" status prints the free-text cSAnyother value instead
                // of the status.
                if (DT.Rows[0]["cStatus"].ToString() == "Any other")
                {
                    objWord.SetFieldText(110, " " + DT.Rows[0]["cSAnyother"].ToString().ToUpper() + " ");
                }
                else
                {
                    objWord.SetFieldText(110, " " + DT.Rows[0]["cStatus"].ToString().ToUpper() + " ");
                }
            }

            FrmLetterHeadMaster objLetterHeadMaster = new FrmLetterHeadMaster();
            // The header is applied after every field is filled, just before the document is
            // shown.
            objLetterHeadMaster.SetHeader(objWord);

            objWord.ShowWord();
            return "";
        }
    }
}
