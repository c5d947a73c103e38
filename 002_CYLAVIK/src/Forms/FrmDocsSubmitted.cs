using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Documents submitted with the registration application of the current client and year:
    /// the proofs ticked (TblCheckedSubmit) and further documents listed (TblDocsToSubmit), both
    /// read by the e-filing workbook.
    /// </summary>
    public class FrmDocsSubmitted : FrmMasterBase
    {
        internal DataGridView GrdDocs;

        public FrmDocsSubmitted()
        {
            Text = "Documents Submitted";
            Table = "tblcheckedsubmit";
            SingleRecord = true;
            Where = "nCodeNo=" + Program.nCodeNo + " and nFinYear=" + SqlText(Program.cFinYear);
            Fixed["nCodeNo"] = Program.nCodeNo.ToString();
            Fixed["nFinYear"] = SqlText(Program.cFinYear);
            Fixed["nID"] = "1";
            Fields = new[] { "nRAD|Proof of Residential Address|check", "nBPAD|Proof of Business Place Address|check", "nBDAD|Proof of Branch/Depot Address|check",
                "nBD|Bank Document|check", "nRPDD|Registered Property Deed|check", "nAM|Articles/Memorandum|check", "nRSD|Registered Society Document|check",
                "nRD1|Residential Address to be Charged|check", "nRD2|Business Address to be Charged|check", "nRD3|Depot Address to be Charged|check" };
            BuildView(160);
            GrdDocs = new DataGridView { Location = new Point(0, PanFields.Height - 158), Size = new Size(600, 154), RowHeadersVisible = false };
            GrdDocs.Columns.Add("cDocuments", "Other Documents Submitted");
            GrdDocs.Columns[0].Width = 560;
            PanFields.Controls.Add(GrdDocs);
        }

        protected override void OnRecordShown()
        {
            GrdDocs.Rows.Clear();
            foreach (DataRow r in Con.Execute("select cDocuments from tbldocstosubmit where " + Where + " order by nRecID", "DOCS").Rows)
                GrdDocs.Rows.Add(r["cDocuments"].ToString());
        }

        protected override bool Validation()
        {
            return true;
        }

        protected override void OnSaved()
        {
            Con.Execute("delete from tbldocstosubmit where " + Where);
            int i = 0;
            foreach (DataGridViewRow r in GrdDocs.Rows)
            {
                if (r.IsNewRow || (r.Cells[0].Value + "").Trim() == "")
                    continue;
                i++;
                Con.Execute("insert into tbldocstosubmit (nID,cDocuments,nRecID,nCodeNo,nFinYear,nPeriod,nReturnID) values (" + i + "," + SqlText(r.Cells[0].Value) + "," + i + "," + Program.nCodeNo + "," + SqlText(Program.cFinYear) + "," + Program.nPeriod + "," + Program.nReturnID + ")");
            }
        }
    }
}
