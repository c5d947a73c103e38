/*
 * Loads and saves the documents submitted for the client code and financial year held in Program.
 * Ten checkbox flags go to one row of tblcheckedsubmit, and the grid's free-text lines go to
 * tbldocstosubmit. Load fills the form from both tables. Save deletes and rewrites both tables,
 * then closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Documents submitted with the registration application of the current client and year:
    /// the proofs ticked (TblCheckedSubmit) and further documents listed (TblDocsToSubmit), both
    /// read by the e-filing workbook.
    /// </summary>
    public partial class FrmDocsSubmitted : Form
    {
        private DbConnection Con = new DbConnection();
        /// <summary>
        /// The order must match Fields() and the insert's column list, because index i pairs each
        /// column with one checkbox.
        /// </summary>
        private static readonly string[] cCols = { "nRAD", "nBPAD", "nBDAD", "nBD", "nRPDD", "nAM", "nRSD", "nRD1", "nRD2", "nRD3" };

        public FrmDocsSubmitted()
        {
            InitializeComponent();
        }

        private CheckBox[] Fields()
        {
            return new CheckBox[] { ChkRAD, ChkBPAD, ChkBDAD, ChkBD, ChkRPDD, ChkAM, ChkRSD, ChkRD1, ChkRD2, ChkRD3 };
        }

        private void FrmDocsSubmitted_Load(object sender, EventArgs e)
        {
            DataTable dt = Con.Execute("select * from tblcheckedsubmit where nCodeNo=? and nFinYear=?", "DATA", new object[] { Program.nCodeNo, Program.cFinYear });
            // Only the first matching row is read. A box is ticked only when its value's text is
            // "1", so 0 or null leaves it unticked.
            if (dt.Rows.Count > 0)
                for (int i = 0; i < cCols.Length; i++)
                    Fields()[i].Checked = dt.Rows[0][cCols[i]].ToString() == "1";
            foreach (DataRow r in Con.Execute("select cDocuments from tbldocstosubmit where nCodeNo=? and nFinYear=? order by nRecID", "DOCS", new object[] { Program.nCodeNo, Program.cFinYear }).Rows)
                GrdDocs.Rows.Add(r["cDocuments"].ToString());
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Holds the ten flags, then code and year, in the order of the insert's placeholders.
            // nID is written as the literal 1.
            object[] Values = new object[cCols.Length + 2];
            for (int i = 0; i < cCols.Length; i++)
                Values[i] = Fields()[i].Checked ? 1 : 0;
            Values[cCols.Length] = Program.nCodeNo;
            Values[cCols.Length + 1] = Program.cFinYear;
            // Deleting first makes Save a replacement, so existing rows are not kept alongside the
            // new ones.
            Con.Execute("delete from tblcheckedsubmit where nCodeNo=? and nFinYear=?", new object[] { Program.nCodeNo, Program.cFinYear });
            Con.Execute("insert into tblcheckedsubmit (nRAD,nBPAD,nBDAD,nBD,nRPDD,nAM,nRSD,nRD1,nRD2,nRD3,nCodeNo,nFinYear,nID) values (?,?,?,?,?,?,?,?,?,?,?,?,1)", Values);
            Con.Execute("delete from tbldocstosubmit where nCodeNo=? and nFinYear=?", new object[] { Program.nCodeNo, Program.cFinYear });
            int nID = 0;
            foreach (DataGridViewRow r in GrdDocs.Rows)
            {
                // Skips the grid's blank new-entry row and blank cells, so numbering stays dense:
                // rows "A", "", "B" are saved as 1 and 2.
                if (r.IsNewRow || (r.Cells[0].Value + "").Trim() == "")
                    continue;
                nID++;
                Con.Execute("insert into tbldocstosubmit (nID,cDocuments,nRecID,nCodeNo,nFinYear,nPeriod,nReturnID) values (?,?,?,?,?,?,?)", new object[] { nID, (r.Cells[0].Value + "").Trim(), nID, Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID });
            }
            Close();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
