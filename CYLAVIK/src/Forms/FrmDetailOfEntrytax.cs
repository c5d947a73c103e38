/*
 * Shows one of two group boxes according to vType and reads and writes through one DbConnection,
 * keyed throughout by Program.nCodeNo and Program.cFinYear. In registration mode the periodicity
 * combo decides which periods the checklist offers, and Save rewrites both tables for the code and
 * year by deleting and reinserting. In return-detail mode the purchase-receipt, computation,
 * deduction, Form C and Form F handlers first pass through SelectPeriod, so Program.EReturnID
 * holds the current choice before a detail form opens or a form prints; the Form A handler does
 * not.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Entry tax. vType "ETax" (Transaction > Entry Tax > Registration) keeps the year's three
    /// names printed on Form A (tblEntryTaxDetail) and the periods for which entry-tax returns are
    /// filed (tblRPEntryTax); vType "RDetail" (Return Detail) picks one of those periods
    /// (Program.EReturnID) and opens its details, computation and annexures and prints Forms C and F.
    /// vType is static and is set by the caller before Show.
    /// </summary>
    public partial class FrmDetailOfEntrytax : Form
    {
        public static string vType = "ETax";
        private DbConnection Con = new DbConnection();

        public FrmDetailOfEntrytax()
        {
            InitializeComponent();
        }

        private void FrmDetailOfEntrytax_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            GrpRegistration.Visible = (vType == "ETax");
            GrpReturnDetail.Visible = (vType != "ETax");
            // The three entries are inserted here, so their indexes 0, 1 and 2 are the nRPeriod
            // values Save stores and this load reads back.
            cmbPeriod.Items.Insert(0, "Monthly");
            cmbPeriod.Items.Insert(1, "Quarterly");
            cmbPeriod.Items.Insert(2, "Annual");
            if (vType == "ETax")
            {
                DataTable dt = Con.Execute("Select * From tblEntryTaxDetail Where nCodeNo = ? and nFinYear = ?", "tblEntryTaxDetail", new object[] { Program.nCodeNo, Program.cFinYear });
                if (dt.Rows.Count > 0)
                {
                    TxtName1.Text = dt.Rows[0]["cName1"].ToString();
                    TxtName2.Text = dt.Rows[0]["cName2"].ToString();
                    TxtName3.Text = dt.Rows[0]["cName3"].ToString();
                }
                dt = Con.Execute("Select nRPeriod, nPeriod From tblRPEntryTax Where nCodeNo = ? and nFinYear = ? order by nPeriod", "tblRPEntryTax", new object[] { Program.nCodeNo, Program.cFinYear });
                // Setting SelectedIndex from -1 raises cmbPeriod_SelectedIndexChanged, which binds
                // ChkPeriods to the matching periods; the checking loop below needs that list
                // filled first. Save writes the same nRPeriod on every row, so the first row's
                // value is used; with no rows Monthly is chosen.
                cmbPeriod.SelectedIndex = dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0]["nRPeriod"]) : 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    for (int j = 0; j < ChkPeriods.Items.Count; j++)
                    {
                        // Compares saved nPeriod with each list item's nID as strings; for
                        // example, a saved row with nPeriod 14 checks the Quarterly item whose nID
                        // is 14.
                        if (((DataRowView)ChkPeriods.Items[j])["nID"].ToString() == dt.Rows[i]["nPeriod"].ToString())
                            ChkPeriods.SetItemChecked(j, true);
                    }
                }
            }
            else
            {
                // The left join onto tbllistfill supplies each period's display name, and distinct
                // leaves one entry per saved period, ordered by period number.
                DataTable dt = Con.Execute("Select distinct cName,nPeriod from tblrpentrytax left join tbllistfill on nPeriod=nID and cType='Period' where nCodeNo = ? and nFinYear = ? order by nPeriod", "Period", new object[] { Program.nCodeNo, Program.cFinYear });
                CmbSPeriod.DataSource = dt;
                CmbSPeriod.ValueMember = "nPeriod";
                CmbSPeriod.DisplayMember = "cName";
                if (Program.EReturnID > 0)
                    ClsCommon.SetSelectedValue(CmbSPeriod, Program.EReturnID);
            }
        }

        /// <summary>
        /// Lists the periods of the chosen periodicity, as FrmCompTaxAndDeductions.FillPeriod does:
        /// 0 monthly (periods 1-12), 1 quarterly (13-16), 2 annual (17).
        /// </summary>
        private void cmbPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Example: index 1 builds "nid between 13 and 16", the four quarters; any index other
            // than 0 or 1 gives "=17".
            string cRange = cmbPeriod.SelectedIndex == 0 ? "between 1 and 12" : cmbPeriod.SelectedIndex == 1 ? "between 13 and 16" : "=17";
            ChkPeriods.DataSource = Con.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid " + cRange + " order by nID", "tbllistfill");
            ChkPeriods.DisplayMember = "cName";
            ChkPeriods.ValueMember = "nID";
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            if (!Program.CheckLock()) return;
            if (ChkPeriods.CheckedItems.Count == 0)
            {
                MessageBox.Show("Please Select Return Period", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ChkPeriods.Focus();
                return;
            }
            // Deletes then reinserts both tables for this code and year, so unchecking a period
            // removes it. Example: Quarterly with 13 and 14 checked writes two tblRPEntryTax rows,
            // each with nRPeriod 1.
            Con.Execute("Delete From tblEntryTaxDetail Where nCodeNo = ? and nFinYear = ?", new object[] { Program.nCodeNo, Program.cFinYear });
            Con.Execute("Insert into tblEntryTaxDetail (nCodeNo,nFinYear,cName1,cName2,cName3) values (?,?,?,?,?)", new object[] { Program.nCodeNo, Program.cFinYear, TxtName1.Text, TxtName2.Text, TxtName3.Text });
            Con.Execute("Delete From tblRPEntryTax Where nCodeNo = ? and nFinYear = ?", new object[] { Program.nCodeNo, Program.cFinYear });
            foreach (DataRowView Row in ChkPeriods.CheckedItems)
                Con.Execute("Insert into tblRPEntryTax (nCodeNo,nFinYear,nRPeriod,nPeriod) values (?,?,?,?)", new object[] { Program.nCodeNo, Program.cFinYear, cmbPeriod.SelectedIndex, Row["nID"] });
            MessageBox.Show("Record Saved Successfully", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void CmdFormA_Click(object sender, EventArgs e)
        {
            ClsFormAEntryTax ObjForm = new ClsFormAEntryTax();
            string cResult = ObjForm.FormAET("");
            // An empty result means nothing to report; any other text is shown to the user.
            if (cResult != "") MessageBox.Show(cResult, "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The detail forms take the return period from Program.EReturnID; false when none is chosen.
        /// </summary>
        private bool SelectPeriod()
        {
            if (CmbSPeriod.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Return Period (Entry Tax > Registration)", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // SelectedValue is the nPeriod column bound as ValueMember in Load, converted to Int16
            // here.
            Program.EReturnID = Convert.ToInt16(CmbSPeriod.SelectedValue);
            return true;
        }

        private void CmdPurReceipt_Click(object sender, EventArgs e)
        {
            if (!SelectPeriod()) return;
            // The receipt form takes the period as a constructor argument, read from
            // Program.EReturnID just after SelectPeriod stored it.
            FrmDetailofPurReceiptIntolocalarea fm = new FrmDetailofPurReceiptIntolocalarea(Program.EReturnID);
            fm.MdiParent = Program.Fm;
            ClsCommon.CloseAllForm(fm);
            fm.Show();
        }

        private void CmdCompTax_Click(object sender, EventArgs e)
        {
            if (!SelectPeriod()) return;
            // Set before the form is created, so the new instance finds its mode already in place;
            // the caption is set separately below.
            FrmCompTaxAndDeductions.vType = "CTAX";
            FrmCompTaxAndDeductions fm = new FrmCompTaxAndDeductions(Program.EReturnID);
            fm.Text = "Computation of Tax";
            fm.MdiParent = Program.Fm;
            ClsCommon.CloseAllForm(fm);
            fm.Show();
        }

        private void CmdDeductions_Click(object sender, EventArgs e)
        {
            if (!SelectPeriod()) return;
            FrmCompTaxAndDeductions.vType = "DEDUCTION";
            FrmCompTaxAndDeductions fm = new FrmCompTaxAndDeductions(Program.EReturnID);
            fm.Text = "Deductions";
            fm.MdiParent = Program.Fm;
            ClsCommon.CloseAllForm(fm);
            fm.Show();
        }

        private void CmdFormC_Click(object sender, EventArgs e)
        {
            if (!SelectPeriod()) return;
            ClsFormCETax ObjForm = new ClsFormCETax();
            string cResult = ObjForm.FormCET("");
            if (cResult != "") MessageBox.Show(cResult, "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void CmdFormF_Click(object sender, EventArgs e)
        {
            if (!SelectPeriod()) return;
            ClsETFormF ObjForm = new ClsETFormF();
            string cResult = ObjForm.FormFET("");
            if (cResult != "") MessageBox.Show(cResult, "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
