/*
 * Records the address and state of the place where an interstate purchase's goods started or were
 * sent, for the current return. FType chooses which of two static ids on
 * FrmDetailOfInterstatePurchase the RecID property reads and writes, so FType and PURSPID must be
 * set before the form loads. Load fills the state list, puts INDIA as the country and takes the
 * TIN from the supplier, then overwrites these with the saved row if RecID names one in the
 * current return. Save updates that row, or inserts a new one with the next free id and leaves
 * that id in the shared static field for the caller.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// The state from which the movement of goods commenced (FType "STATEFROM") or to which they
    /// were consigned ("STATETO") for an interstate purchase against Form E1/E2. Opened with
    /// ShowDialog from FrmDetailOfInterstatePurchase; the saved TblStateComExported row's id is
    /// left in FrmDetailOfInterstatePurchase.cRecoIDFrom / cRecoIDTo, which the purchase entry
    /// stores and reads the state back by.
    /// </summary>
    public partial class FrmStateFromMovementofGoodsComExP : Form
    {
        /// <summary>
        /// "STATETO" selects cRecoIDTo. Any other value, including the empty default, selects
        /// cRecoIDFrom. The value is also stored as cFormType.
        /// </summary>
        public string FType = "";
        /// <summary>
        /// The nRecID of the supplier in tblcustomer (cType 'SUPP'). Load takes the default TIN
        /// from it, and Save stores it as nSallerID.
        /// </summary>
        public int PURSPID = 0;
        private DbConnection Con = new DbConnection();

        public FrmStateFromMovementofGoodsComExP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form keeps no id of its own: the value lives in a static field, so it outlasts the
        /// form and is shared with the purchase form. A value of 0 or less means no saved row.
        /// </summary>
        private int RecID
        {
            get { return FType == "STATETO" ? FrmDetailOfInterstatePurchase.cRecoIDTo : FrmDetailOfInterstatePurchase.cRecoIDFrom; }
            set { if (FType == "STATETO") FrmDetailOfInterstatePurchase.cRecoIDTo = value; else FrmDetailOfInterstatePurchase.cRecoIDFrom = value; }
        }

        /// <summary>
        /// Each query appends this after "nRecID = ? and", so the leading space matters. Its five
        /// placeholders take the values that Keys adds, in the same order.
        /// </summary>
        private const string PeriodWhere = " nCodeNo = ? and nFinYear = ? and nPeriod = ? and nReturnID = ? and nOfficeID = ?";

        // The values of the placeholders: First, then PeriodWhere's (the current return).
        private static object[] Keys(params object[] First)
        {
            // Placeholders are positional, so the order matters. Keys(RecID) gives six values for
            // the six ? of the select: the id, then client, year, period, return and office.
            return First.Concat(new object[] { Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, Program.nOfficeID }).ToArray();
        }

        private void FrmStateFromMovementofGoodsComExP_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // Name serves as both display and value, so the state is saved and reloaded as its
            // name text.
            DataTable dt = Con.Execute("Select cName as `Name` From tbllistfill where cType='State' order by nID", "tbllistfill");
            CmbState.DataSource = dt;
            CmbState.DisplayMember = "Name";
            CmbState.ValueMember = "Name";
            ClsCommon.ClearSelection(CmbState);
            TxtCountry.Text = "INDIA";
            // ExecuteResult returns text, and this supplier TIN is only the default; a saved row's
            // cTIN replaces it.
            TxtTIN.Text = Con.ExecuteResult("Select cTIN From tblcustomer where nCodeno = ? and nRecID = ? and cType='SUPP'", new object[] { Program.nCodeNo, PURSPID });
            if (RecID > 0)
            {
                // The row must also belong to the current return. An id saved under another return
                // finds nothing, and the fields keep their defaults.
                dt = Con.Execute("Select * From TblStateComExported Where nRecID = ? and" + PeriodWhere, "DATA", Keys(RecID));
                if (dt.Rows.Count > 0)
                {
                    TxtTIN.Text = dt.Rows[0]["cTIN"].ToString();
                    TxtBldName.Text = dt.Rows[0]["cBldName"].ToString();
                    TxtBldNo.Text = dt.Rows[0]["cBldNo"].ToString();
                    TxtStreet.Text = dt.Rows[0]["cStreet"].ToString();
                    TxtArea.Text = dt.Rows[0]["cArea"].ToString();
                    TxtCity.Text = dt.Rows[0]["cCity"].ToString();
                    TxtDistrict.Text = dt.Rows[0]["cDistrict"].ToString();
                    CmbState.Text = dt.Rows[0]["cState"].ToString();
                    TxtCountry.Text = dt.Rows[0]["cCountry"].ToString();
                }
            }
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // The state is the only field required; all the others may be saved empty.
            if (CmbState.Text == "")
            {
                MessageBox.Show("Please Select State", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CmbState.Focus();
                return;
            }
            // An update happens only when the id exists in the current return. Otherwise a new row
            // is inserted, and RecID is replaced by the new id.
            if (RecID > 0 && Con.ExecuteResult("Select nRecID From TblStateComExported Where nRecID = ? and" + PeriodWhere, Keys(RecID)) != "")
            {
                // Eleven SET values plus RecID make twelve; Keys then adds the five PeriodWhere
                // values, giving seventeen for seventeen ?.
                Con.Execute("Update TblStateComExported set cFormType = ?, nSallerID = ?, cTIN = ?, cBldName = ?, cBldNo = ?, cStreet = ?, cArea = ?, cCity = ?, cDistrict = ?, cState = ?, cCountry = ? Where nRecID = ? and" + PeriodWhere,
                    Keys(FType, PURSPID, TxtTIN.Text, TxtBldName.Text, TxtBldNo.Text, TxtStreet.Text, TxtArea.Text, TxtCity.Text, TxtDistrict.Text, CmbState.Text, TxtCountry.Text, RecID));
            }
            else
            {
                // The id is the highest in the whole table plus one, across all clients and
                // returns; IFNULL gives 1 when the table is empty. For example, ids 1 to 7 give 8.
                // The assignment also writes the id into the shared static field.
                RecID = Convert.ToInt32(Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) From TblStateComExported"));
                // Seventeen values, in the same order as the column list.
                Con.Execute("insert into TblStateComExported (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,nSallerID,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cDistrict,cState,cCountry) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
                    new object[] { RecID, Program.nCodeNo, Program.cFinYear, Program.nPeriod, Program.nReturnID, Program.nOfficeID, FType, PURSPID, TxtTIN.Text, TxtBldName.Text, TxtBldNo.Text, TxtStreet.Text, TxtArea.Text, TxtCity.Text, TxtDistrict.Text, CmbState.Text, TxtCountry.Text });
            }
            // There is no confirmation message; the caller reads the saved id from the static
            // field.
            this.Close();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // Exit leaves the stored id and any saved row unchanged.
            this.Close();
        }
    }
}
