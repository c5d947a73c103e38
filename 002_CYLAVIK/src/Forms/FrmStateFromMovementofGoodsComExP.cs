using System;
using System.Data;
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
        public string FType = "";
        public int PURSPID = 0;
        private DbConnection Con = new DbConnection();

        public FrmStateFromMovementofGoodsComExP()
        {
            InitializeComponent();
        }

        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        private int RecID
        {
            get { return FType == "STATETO" ? FrmDetailOfInterstatePurchase.cRecoIDTo : FrmDetailOfInterstatePurchase.cRecoIDFrom; }
            set { if (FType == "STATETO") FrmDetailOfInterstatePurchase.cRecoIDTo = value; else FrmDetailOfInterstatePurchase.cRecoIDFrom = value; }
        }

        private string PeriodWhere()
        {
            return " nCodeNo = " + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID;
        }

        private void FrmStateFromMovementofGoodsComExP_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            DataTable dt = Con.Execute("Select cName as `Name` From tbllistfill where cType='State' order by nID", "tbllistfill");
            CmbState.DataSource = dt;
            CmbState.DisplayMember = "Name";
            CmbState.ValueMember = "Name";
            CmbState.SelectedIndex = -1;
            TxtCountry.Text = "INDIA";
            TxtTIN.Text = Con.ExecuteResult("Select cTIN From tblcustomer where nCodeno =" + Program.nCodeNo + " and nRecID =" + PURSPID + " and cType='SUPP'");
            if (RecID > 0)
            {
                dt = Con.Execute("Select * From TblStateComExported Where nRecID=" + RecID + " and " + PeriodWhere(), "DATA");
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
            if (CmbState.Text == "")
            {
                MessageBox.Show("Please Select State", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                CmbState.Focus();
                return;
            }
            if (RecID > 0 && Con.ExecuteResult("Select nRecID From TblStateComExported Where nRecID=" + RecID + " and " + PeriodWhere()) != "")
            {
                Con.Execute("Update TblStateComExported set cFormType='" + SqlText(FType) + "',nSallerID=" + PURSPID + ",cTIN='" + SqlText(TxtTIN.Text) + "',cBldName='" + SqlText(TxtBldName.Text) + "',cBldNo='" + SqlText(TxtBldNo.Text) + "',cStreet='" + SqlText(TxtStreet.Text) + "',cArea='" + SqlText(TxtArea.Text) + "',cCity='" + SqlText(TxtCity.Text) + "',cDistrict='" + SqlText(TxtDistrict.Text) + "',cState='" + SqlText(CmbState.Text) + "',cCountry='" + SqlText(TxtCountry.Text) + "' Where nRecID=" + RecID + " and " + PeriodWhere());
            }
            else
            {
                RecID = Convert.ToInt32(Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) From TblStateComExported"));
                Con.Execute("insert into TblStateComExported (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,nSallerID,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cDistrict,cState,cCountry) values (" + RecID + "," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + "," + Program.nReturnID + "," + Program.nOfficeID + ",'" + SqlText(FType) + "'," + PURSPID + ",'" + SqlText(TxtTIN.Text) + "','" + SqlText(TxtBldName.Text) + "','" + SqlText(TxtBldNo.Text) + "','" + SqlText(TxtStreet.Text) + "','" + SqlText(TxtArea.Text) + "','" + SqlText(TxtCity.Text) + "','" + SqlText(TxtDistrict.Text) + "','" + SqlText(CmbState.Text) + "','" + SqlText(TxtCountry.Text) + "')");
            }
            this.Close();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
