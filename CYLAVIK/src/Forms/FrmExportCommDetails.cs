/*
 * Edits a single row for an interstate purchase, held in one of two tables chosen by FType. With
 * "FRMC" the row is a received C form (number, date, state); any other value makes it an exported
 * commodity (commodity, quantity, unit, amount). On load the form shows the matching group and
 * fills the commodity and state lists. It takes the supplier's TIN from PURSPID and, if the shared
 * record id is positive, loads that row for the current return. Save checks the one required
 * field, then inserts a row with a new id (written back to the shared id) or updates the existing
 * row, and closes. Callers must set FType and PURSPID before the form loads.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// For an interstate purchase: the commodity exported (FType "FRME", table TblExporteCommDetail)
    /// or the C form received when purchasing against Form E1/E2 ("FRMC", TblCFormAgE1E2). Opened
    /// with ShowDialog from FrmDetailOfInterstatePurchase; the saved row's id is left in
    /// FrmDetailOfInterstatePurchase.cRecoIDE / cRecoIDC.
    /// </summary>
    public partial class FrmExportCommDetails : Form
    {
        /// <summary>
        /// Compared only with "FRMC", so an empty or unknown value is handled as the export case
        /// everywhere.
        /// </summary>
        public string FType = "";
        /// <summary>
        /// Supplier record id: used on load to look up the default TIN, and stored as nSallerID on
        /// both insert and update.
        /// </summary>
        public int PURSPID = 0;
        private DbConnection Con = new DbConnection();

        public FrmExportCommDetails()
        {
            InitializeComponent();
        }

        private string TableName { get { return FType == "FRMC" ? "TblCFormAgE1E2" : "TblExporteCommDetail"; } }

        /// <summary>
        /// Reads and writes static fields of FrmDetailOfInterstatePurchase, so an id assigned here
        /// is still visible to the caller after this form closes; 0 or less means no row yet.
        /// </summary>
        private int RecID
        {
            get { return FType == "FRMC" ? FrmDetailOfInterstatePurchase.cRecoIDC : FrmDetailOfInterstatePurchase.cRecoIDE; }
            set { if (FType == "FRMC") FrmDetailOfInterstatePurchase.cRecoIDC = value; else FrmDetailOfInterstatePurchase.cRecoIDE = value; }
        }

        /// <summary>
        /// Starts with a space and has no leading keyword, so queries append it right after "...
        /// and"; its five placeholders are filled, in order, by the last five values from Keys.
        /// </summary>
        private const string PeriodWhere = " nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ? and nOfficeID = ?";

        // The values of the placeholders: First, then PeriodWhere's (the current return).
        private static object[] Keys(params object[] First)
        {
            // Example: Keys(7) gives {7, nCodeNo, cFinYear, nPeriod, nReturnID, nOfficeID},
            // matching "nRecID = ? and" followed by PeriodWhere.
            return First.Concat(new object[] { Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, Program.nOfficeID }).ToArray();
        }

        private void FrmExportCommDetails_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            GrpExport.Visible = (FType != "FRMC");
            GrpCForm.Visible = (FType == "FRMC");
            // Each item shows "( rate+addrate )name" and has the commodity-detail nRecID as its
            // value, which save stores as nCommID.
            DataTable dt = Con.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From tblcommoditydetails GI Inner join tblcommoditymaster TP on GI.cCommID = TP.nRecID where nCodeNo = ? and nFinYear = ? and nReturnID = ? and nPeriod = ?", "DATA", new object[] { Program.nCodeNo, Program.cFinYear, Program.nReturnID, Program.nPeriod });
            CmbCommodity.DataSource = dt;
            CmbCommodity.DisplayMember = "CNAME";
            CmbCommodity.ValueMember = "cCommID";
            dt = Con.Execute("Select cName as `Name` From tbllistfill where cType='State' order by nID", "tbllistfill");
            CmbState.DataSource = dt;
            CmbState.DisplayMember = "Name";
            CmbState.ValueMember = "Name";
            ClsCommon.ClearSelection(CmbState);
            // Default TIN from the supplier record; a stored row overwrites it below.
            TxtTIN.Text = Con.ExecuteResult("Select cTIN From tblcustomer where nCodeno = ? and nRecID = ? and cType='SUPP'", new object[] { Program.nCodeNo, PURSPID });
            if (RecID > 0)
            {
                // The id alone is not enough: the row must also belong to the current return, or
                // the fields keep their defaults.
                dt = Con.Execute("Select * From " + TableName + " Where nRecID = ? and" + PeriodWhere, "DATA", Keys(RecID));
                if (dt.Rows.Count > 0)
                {
                    TxtTIN.Text = dt.Rows[0]["cTIN"].ToString();
                    if (FType == "FRMC")
                    {
                        TxtCFormNo.Text = dt.Rows[0]["cSlNoofCFornRec"].ToString();
                        TxtCFormDate.Text = dt.Rows[0]["cDate"].ToString();
                        // Set through Text rather than through the bound value, so the stored
                        // state name is shown as saved.
                        CmbState.Text = dt.Rows[0]["cSateName"].ToString();
                    }
                    else
                    {
                        ClsCommon.SetSelectedValue(CmbCommodity, dt.Rows[0]["nCommID"]);
                        TxtQty.Text = dt.Rows[0]["cMesQtyWe"].ToString();
                        TxtUnit.Text = dt.Rows[0]["cUnitExpCom"].ToString();
                        TxtAmount.Text = dt.Rows[0]["nAmount"].ToString();
                    }
                }
            }
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Only the required field of the visible group is checked; every other field may be
            // saved empty.
            if (FType != "FRMC" && CmbCommodity.SelectedIndex == -1)
            {
                MessageBox.Show("Please Select Commodity Name ", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CmbCommodity.Focus();
                return;
            }
            if (FType == "FRMC" && TxtCFormNo.Text == "")
            {
                MessageBox.Show("Please Type Serial No. of C Form", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TxtCFormNo.Focus();
                return;
            }
            // Inserts when there is no id yet, or when the id matches no row of this return; an
            // empty result from the lookup counts as no row.
            if (RecID <= 0 || Con.ExecuteResult("Select nRecID From " + TableName + " Where nRecID = ? and" + PeriodWhere, Keys(RecID)) == "")
            {
                // Next id is the largest nRecID in the whole table plus one, or 1 for an empty
                // table (e.g. max 41 gives 42); assigning through RecID hands it back to the
                // caller.
                RecID = Convert.ToInt32(Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) From " + TableName));
                if (FType == "FRMC")
                    Con.Execute("insert into TblCFormAgE1E2 (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nSallerID,cTIN,cSlNoofCFornRec,cDate,cSateName,nStatusTaxLiID) values (?,?,?,?,?,?,?,?,?,?,?,0)",
                        new object[] { RecID, Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, Program.nOfficeID, PURSPID, TxtTIN.Text, TxtCFormNo.Text, TxtCFormDate.Text, CmbState.Text });
                else
                    Con.Execute("insert into TblExporteCommDetail (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nSallerID,cTIN,nCommID,cMesQtyWe,cUnitExpCom,nAmount) values (?,?,?,?,?,?,?,?,?,?,?,?)",
                        new object[] { RecID, Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, Program.nOfficeID, PURSPID, TxtTIN.Text, ClsCommon.val(CmbCommodity.SelectedValue + ""), TxtQty.Text, TxtUnit.Text, ClsCommon.val(TxtAmount.Text) });
            }
            else if (FType == "FRMC")
                Con.Execute("Update TblCFormAgE1E2 set nSallerID = ?, cTIN = ?, cSlNoofCFornRec = ?, cDate = ?, cSateName = ? Where nRecID = ? and" + PeriodWhere,
                    Keys(PURSPID, TxtTIN.Text, TxtCFormNo.Text, TxtCFormDate.Text, CmbState.Text, RecID));
            else
                Con.Execute("Update TblExporteCommDetail set nSallerID = ?, cTIN = ?, nCommID = ?, cMesQtyWe = ?, cUnitExpCom = ?, nAmount = ? Where nRecID = ? and" + PeriodWhere,
                    Keys(PURSPID, TxtTIN.Text, ClsCommon.val(CmbCommodity.SelectedValue + ""), TxtQty.Text, TxtUnit.Text, ClsCommon.val(TxtAmount.Text), RecID));
            // Both the insert and the update paths close the form without a confirmation message.
            this.Close();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
