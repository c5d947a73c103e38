/*
 * Edits the single tblinterstatesales row of the current return as a nine-by-three grid of text
 * boxes holding gross, return and net values. Load makes the derived column read-only according to
 * Program.nAutoCal and fills the grid, using zeros when no row exists. Leaving any box recomputes
 * the derived column and the three totals. Save recomputes as well, then inserts or updates the
 * row with all 27 values. Cols and Txt must list rows and columns in the same order, because index
 * [i, j] pairs a database column with its box.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Interstate sales of the current return (Return Detail, CmdDetails6): one row of
    /// tblinterstatesales, a gross, return and net figure for each kind of sale, as
    /// FrmInterStatePurchase keeps tblpurinterstate. Taxable interstate sales are entered in
    /// FrmTaxableInterstateSales.
    /// </summary>
    public partial class FrmInterStateSales : Form
    {
        // The columns of tblinterstatesales: gross, return and net, a row for each kind of sale.
        private static readonly string[,] Cols = {
            { "nExport", "nRExport", "nNExport" }, { "nImport", "nRImort", "nNImort" }, { "nOutside", "nROutside", "nNOutside" },
            { "nUFormH", "nRUnderH", "nNUnderH" }, { "nUFormI", "nRUnderI", "nNUnderI" }, { "nUFormF", "nRUnderF", "nNUnderF" },
            { "nS56CEI", "nRUSCEI", "nNUSCEI" }, { "nS56CEII", "nRUSCEII", "nNUSCEII" }, { "nGEXUPAC", "nREXUPAC", "nNEXUPAC" } };
        private KDKText[,] Txt;
        private const string cWhere = " Where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ? and nOfficeID = ?";

        public FrmInterStateSales()
        {
            InitializeComponent();
            // Built after InitializeComponent because the boxes only exist once it has run.
            Txt = new KDKText[,] {
                { TxtGExport, TxtRExport, TxtNExport }, { TxtGImport, TxtRImport, TxtNImport }, { TxtGOutside, TxtROutside, TxtNOutside },
                { TxtGFormH, TxtRFormH, TxtNFormH }, { TxtGFormI, TxtRFormI, TxtNFormI }, { TxtGFormF, TxtRFormF, TxtNFormF },
                { TxtGSCEI, TxtRSCEI, TxtNSCEI }, { TxtGSCEII, TxtRSCEII, TxtNSCEII }, { TxtGExUPAC, TxtRExUPAC, TxtNExUPAC } };
        }

        private void FrmInterStateSales_Load(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            // As in the other detail forms: with nAutoCal 1 the gross is net plus return, with 0
            // the net is gross less return; the derived column is not typed.
            for (int i = 0; i < Cols.GetLength(0); i++)
            {
                // If nAutoCal is neither 0 nor 1, all boxes stay editable and Calculation changes
                // only the totals.
                Txt[i, 0].ReadOnly = Program.nAutoCal == 1;
                Txt[i, 2].ReadOnly = Program.nAutoCal == 0;
            }
            FillData();
        }

        private void FillData()
        {
            DbConnection Con = new DbConnection();
            DataTable dt = Con.Execute("Select * from tblinterstatesales" + cWhere, "List", Keys());
            for (int i = 0; i < Cols.GetLength(0); i++)
                for (int j = 0; j < 3; j++)
                    Txt[i, j].Text = dt.Rows.Count > 0 ? dt.Rows[0][Cols[i, j]].ToString() : "0";
            Total();
        }

        // The values of cWhere's placeholders: the current return.
        private static object[] Keys()
        {
            return new object[] { Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, Program.nOfficeID };
        }

        private void Calculation()
        {
            for (int i = 0; i < Cols.GetLength(0); i++)
            {
                // Example: with nAutoCal 0, gross 1000 and return 150 give net 850; with 1, net
                // 850 and return 150 give gross 1000.
                if (Program.nAutoCal == 0)
                    Txt[i, 2].Text = (ClsCommon.val(Txt[i, 0].Text) - ClsCommon.val(Txt[i, 1].Text)).ToString();
                else if (Program.nAutoCal == 1)
                    Txt[i, 0].Text = (ClsCommon.val(Txt[i, 2].Text) + ClsCommon.val(Txt[i, 1].Text)).ToString();
            }
            Total();
        }

        private void Total()
        {
            // Sums each column over all nine kinds of sale; the read-only total boxes are filled
            // only here.
            double[] tot = new double[3];
            for (int i = 0; i < Cols.GetLength(0); i++)
                for (int j = 0; j < 3; j++)
                    tot[j] += ClsCommon.val(Txt[i, j].Text);
            TxtGTot.Text = tot[0].ToString();
            TxtRTot.Text = tot[1].ToString();
            TxtNTot.Text = tot[2].ToString();
        }

        private void Txt_Leave(object sender, EventArgs e)
        {
            // Recomputes the whole grid, not just the row of the box that was left.
            Calculation();
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // When CheckLock returns false, nothing is recalculated or saved.
            if (!Program.CheckLock())
                return;
            // Recomputing here keeps the derived column consistent even if the last edited box was
            // never left.
            Calculation();
            DbConnection Con = new DbConnection();
            string cCols = "", cMarks = "", cSet = "";
            // Filled row by row at i*3+j, the same order as cCols and cSet; e.g. i=2, j=1 is index
            // 7, nROutside.
            object[] Vals = new object[Txt.Length];
            for (int i = 0; i < Cols.GetLength(0); i++)
                for (int j = 0; j < 3; j++)
                {
                    cCols += "," + Cols[i, j];
                    cMarks += ",?";
                    // cSet has no leading comma, while cCols and cMarks do, because they follow
                    // the five fixed key columns.
                    cSet += (cSet == "" ? "" : ",") + Cols[i, j] + "=?";
                    Vals[i * 3 + j] = ClsCommon.val(Txt[i, j].Text);
                }
            if (Con.Execute("Select nCodeNo from tblinterstatesales" + cWhere, "DATA", Keys()).Rows.Count == 0)
            {
                // The key values come first, matching the column list; the update below puts them
                // last, after the SET values.
                Con.Execute("INSERT INTO tblinterstatesales (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID" + cCols + ") values (?,?,?,?,?" + cMarks + ")", Keys().Concat(Vals).ToArray());
                MessageBox.Show("Save Successfully  !  ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                Con.Execute("update tblinterstatesales set " + cSet + cWhere, Vals.Concat(Keys()).ToArray());
                MessageBox.Show("Update Successfully  !  ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void CmdTaxable_Click(object sender, EventArgs e)
        {
            // Opened as a non-modal MDI child, so this form stays open and unsaved edits here are
            // kept.
            FrmTaxableInterstateSales frm = new FrmTaxableInterstateSales();
            frm.MdiParent = Program.Fm;
            frm.Show();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
