/*
 * Edits one CST registration row, the one for the client and financial year in Program.nCodeNo and
 * Program.cFinYear. Load copies that row's columns into the controls by position. Save checks
 * Under Section, rebuilds the values in the same order, deletes the existing row for that client
 * and year, inserts a fresh one, then closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// The CST registration detail of the current client and year (TblFormCST), which the
    /// e-filing workbook writes when "Whether applying for CST" is ticked.
    /// </summary>
    public partial class FrmCST : Form
    {
        private DbConnection Con = new DbConnection();
        /// <summary>
        /// These are the column names, paired by index with Fields(). The two arrays must keep the
        /// same order and length (13); otherwise Load and Save put values into the wrong columns.
        /// </summary>
        private static readonly string[] cCols = { "cUnderSection", "nBType", "cNameMang", "cWholly", "cMainly", "cPartly", "cForceDealer", "cDateInter", "cAccountSales", "cClsGoodsFrmPwr", "nChallanNo", "nChlnAmt", "cChlnDate" };

        public FrmCST()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new array is built on each call, so every lookup by index sees the current controls in
        /// cCols order.
        /// </summary>
        private Control[] Fields()
        {
            return new Control[] { CmbUnderSection, TxtBType, TxtNameMang, TxtWholly, TxtMainly, TxtPartly, TxtForceDealer, TxtDateInter, TxtAccountSales, TxtClsGoodsFrmPwr, TxtChallanNo, TxtChlnAmt, TxtChlnDate };
        }

        private void FrmCST_Load(object sender, EventArgs e)
        {
            DataTable dt = Con.Execute("select * from tblformcst where nCodeNo=? and cFinYear=?", "DATA", new object[] { Program.nCodeNo, Program.cFinYear });
            // With no saved row, the controls keep their designer defaults. With several rows,
            // only the first is shown.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < cCols.Length; i++)
                    Fields()[i].Text = dt.Rows[0][cCols[i]].ToString();
                // nMember is stored as 1 or 0; any other value leaves the box unticked.
                ChkMember.Checked = dt.Rows[0]["nMember"].ToString() == "1";
            }
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Under Section is the only field that must be filled before saving.
            if (CmbUnderSection.Text.Trim() == "")
            {
                MessageBox.Show("Under Section can't Blank, Please check and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                CmbUnderSection.Focus();
                return;
            }
            // The slots are the 13 fields, then nMember, nCodeNo and cFinYear: 16 values for the
            // 16 "?" marks in the insert. nID is written as the literal 1.
            object[] Values = new object[cCols.Length + 3];
            // Columns whose names start with "n" go through ClsCommon.val. All other columns get
            // the trimmed text.
            for (int i = 0; i < cCols.Length; i++)
                Values[i] = cCols[i].StartsWith("n") ? (object)ClsCommon.val(Fields()[i].Text) : Fields()[i].Text.Trim();
            Values[cCols.Length] = ChkMember.Checked ? 1 : 0;
            Values[cCols.Length + 1] = Program.nCodeNo;
            Values[cCols.Length + 2] = Program.cFinYear;
            // Deleting before inserting keeps one row per client and year, whether the form is
            // adding or changing.
            Con.Execute("delete from tblformcst where nCodeNo=? and cFinYear=?", new object[] { Program.nCodeNo, Program.cFinYear });
            Con.Execute("insert into tblformcst (cUnderSection,nBType,cNameMang,cWholly,cMainly,cPartly,cForceDealer,cDateInter,cAccountSales,cClsGoodsFrmPwr,nChallanNo,nChlnAmt,cChlnDate,nMember,nCodeNo,cFinYear,nID) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,1)", Values);
            Close();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
