using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Computation of tax of the current return (Return Detail, CmdNext): the tax and credits that
    /// ClsCompTax works out from the return's tables, the tax paid and credits of tbltaxpaycredit
    /// (one row a return), and the forms of the credits it rests on (RITC, TDS, ITC on capital
    /// goods, adjustment in Form XXXIII-A).
    /// </summary>
    public partial class FrmComputationOfTax : Form
    {
        // The columns of tbltaxpaycredit in the order of their boxes.
        private static readonly string[] Cols = { "nCrdPre", "nCrdAdj", "nCrdUPTTAct", "nCrdUS41", "nCrdUS15", "nPayTaxSourse", "nPayXXVIB", "nPayInsSch", "nPayOther" };
        private KDKText[] TxtPaid;

        public FrmComputationOfTax()
        {
            InitializeComponent();
            TxtPaid = new KDKText[] { TxtCrdPre, TxtCrdAdj, TxtCrdUPTTAct, TxtCrdUS41, TxtCrdUS15, TxtPayTaxSourse, TxtPayXXVIB, TxtPayInsSch, TxtPayOther };
        }

        private const string WhereString = " Where nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ? and nOfficeID = ?";

        // The values of WhereString's placeholders: the current return.
        private static object[] Keys()
        {
            return new object[] { Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, Program.nOfficeID };
        }

        private void FrmComputationOfTax_Load(object sender, EventArgs e)
        {
            this.BackColor = SystemColors.GradientInactiveCaption;
            DbConnection Con = new DbConnection();
            DataTable dt = Con.Execute("Select * from tbltaxpaycredit" + WhereString, "DATA", Keys());
            for (int i = 0; i < Cols.Length; i++)
                TxtPaid[i].Text = dt.Rows.Count > 0 ? dt.Rows[0][Cols[i]].ToString() : "0";
        }

        /// <summary>
        /// Recomputed each time the form comes to the front, and when a credit form it opens
        /// closes (Mono raises no Activated then), so figures changed there show on return.
        /// </summary>
        private void FrmComputationOfTax_Activated(object sender, EventArgs e)
        {
            ClsCompTax CompTax = new ClsCompTax();
            TxtTaxPur.Text = CompTax.TotalTaxTurnPurchase(Program.nPeriod).ToString();
            TxtTaxSale.Text = CompTax.TotalTaxTurnSaleWithIn(Program.nPeriod).ToString();
            TxtTaxComp.Text = CompTax.TotalCompTax(Program.nPeriod).ToString();
            TxtTaxTransfer.Text = CompTax.TotalTaxTransferRight(Program.nPeriod).ToString();
            TxtTaxSP.Text = CompTax.TotalTaxSP().ToString();
            TxtITC.Text = CompTax.ITCEarned(Program.nPeriod).ToString();
            TxtRITC.Text = CompTax.TotalRITC(Program.nPeriod).ToString();
            TxtTDS.Text = CompTax.TdsCalc(Program.nPeriod).ToString();
            TxtAdj.Text = CompTax.TaxDepositAdj(Program.nPeriod).ToString();
            TxtVATDep.Text = CompTax.VatDetails(Program.nPeriod).ToString();
            Total();
        }

        /// <summary>
        /// Total tax is the sum of the five taxes; the balance is the total tax less the ITC, the
        /// TDS, the tax deposited (adjustment and VAT challans) and the tax paid and credits
        /// entered here, never below zero. The reverse ITC is shown only: ITCEarned has taken it
        /// off already.
        /// </summary>
        private void Total()
        {
            double nTax = ClsCommon.val(TxtTaxPur.Text) + ClsCommon.val(TxtTaxSale.Text) + ClsCommon.val(TxtTaxComp.Text) + ClsCommon.val(TxtTaxTransfer.Text) + ClsCommon.val(TxtTaxSP.Text);
            double nCredit = ClsCommon.val(TxtITC.Text) + ClsCommon.val(TxtTDS.Text) + ClsCommon.val(TxtAdj.Text) + ClsCommon.val(TxtVATDep.Text);
            for (int i = 0; i < Cols.Length; i++)
                nCredit += ClsCommon.val(TxtPaid[i].Text);
            TxtTotalTax.Text = nTax.ToString();
            TxtBalance.Text = ClsCommon.CheckNegative(nTax - nCredit).ToString();
        }

        private void TxtPaid_Leave(object sender, EventArgs e)
        {
            Total();
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock())
                return;
            DbConnection Con = new DbConnection();
            string cCols = "", cMarks = "", cSet = "";
            object[] Vals = new object[Cols.Length];
            for (int i = 0; i < Cols.Length; i++)
            {
                cCols += "," + Cols[i];
                cMarks += ",?";
                cSet += (cSet == "" ? "" : ",") + Cols[i] + "=?";
                Vals[i] = ClsCommon.val(TxtPaid[i].Text);
            }
            if (Con.Execute("Select nCodeNo from tbltaxpaycredit" + WhereString, "DATA", Keys()).Rows.Count == 0)
            {
                Con.Execute("INSERT INTO tbltaxpaycredit (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID" + cCols + ") values (?,?,?,?,?" + cMarks + ")", Keys().Concat(Vals).ToArray());
                MessageBox.Show("Save Successfully  !  ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                Con.Execute("update tbltaxpaycredit set " + cSet + WhereString, Vals.Concat(Keys()).ToArray());
                MessageBox.Show("Update Successfully  !  ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            Total();
        }

        private void ShowForm(Form frm)
        {
            frm.MdiParent = Program.Fm;
            frm.Show();
            frm.FormClosed += delegate { FrmComputationOfTax_Activated(this, EventArgs.Empty); };
        }

        private void CmdRITC_Click(object sender, EventArgs e)
        {
            ShowForm(new FrmDetailOfRITC());
        }

        private void CmdTDS_Click(object sender, EventArgs e)
        {
            ShowForm(new FrmDetailOfTDS());
        }

        private void CmdITCCapAft_Click(object sender, EventArgs e)
        {
            ShowForm(new FrmITConCapGoodAft());
        }

        private void CmdITCCapAsOn_Click(object sender, EventArgs e)
        {
            ShowForm(new FrmITConCapGoodsAsOn());
        }

        private void CmdAdjXXXIIIA_Click(object sender, EventArgs e)
        {
            ShowForm(new FrmAdjInFormXXXIIIA());
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
