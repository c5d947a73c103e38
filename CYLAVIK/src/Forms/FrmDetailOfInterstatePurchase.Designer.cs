using System;
namespace CYLAVIK.Forms
{
    partial class FrmDetailOfInterstatePurchase
    {
        public static int cRecoIDFrom = 0;
        public static int cRecoIDTo = 0;
        public static int cRecoIDE = 0;
        public static int cRecoIDC = 0;
        private void CmdStateFromW_Click(object sender, EventArgs e)
        {
            FrmStateFromMovementofGoodsComExP FrmStateFromMovementofGoodsComExP = new FrmStateFromMovementofGoodsComExP();
            FrmStateFromMovementofGoodsComExP.FType = "STATEFROM";
            FrmStateFromMovementofGoodsComExP.PURSPID = Convert.ToInt32(CmbNameSeller.SelectedValue);
            FrmStateFromMovementofGoodsComExP.Text = "State from Which Movement of Goods Commenced / Exported";
            FrmStateFromMovementofGoodsComExP.ShowDialog();
            TxtStateFromW.Text = Con.ExecuteResult("Select A.cState From TblStateComExported as A left join  tblIntPur as B on B.cRecoIDFrom = A.nRecID Where A.nCodeNo = " + Program.nCodeNo + "  and A.nFinYear ='" + Program.cFinYear + "' and A.nPeriod ='" + Program.nPeriod + "' and A.nReturnID = '" + Program.nReturnID + "' and A.nOfficeID = " + Program.nOfficeID + " and A.nRecID=" + cRecoIDFrom + "");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FrmStateFromMovementofGoodsComExP FrmStateFromMovementofGoodsComExP = new FrmStateFromMovementofGoodsComExP();
            FrmStateFromMovementofGoodsComExP.FType = "STATETO";
            FrmStateFromMovementofGoodsComExP.PURSPID = Convert.ToInt32(CmbNameSeller.SelectedValue);
            FrmStateFromMovementofGoodsComExP.Text = "State to Which the Goods have been Consigned";
            FrmStateFromMovementofGoodsComExP.ShowDialog();
            TxtStateToW.Text = Con.ExecuteResult("Select A.cState From TblStateComExported as A left join  tblIntPur as B on B.cRecoIDFrom = A.nRecID Where A.nCodeNo = " + Program.nCodeNo + "  and A.nFinYear ='" + Program.cFinYear + "' and A.nPeriod ='" + Program.nPeriod + "' and A.nReturnID = '" + Program.nReturnID + "' and A.nOfficeID = " + Program.nOfficeID + " and A.nRecID=" + cRecoIDTo + "");
        }

        private void CmdExport_Click(object sender, EventArgs e)
        {
            FrmExportCommDetails FrmExportCommDetails = new FrmExportCommDetails();
            FrmExportCommDetails.FType = "FRME";
            FrmExportCommDetails.PURSPID = Convert.ToInt32(CmbNameSeller.SelectedValue);
            FrmExportCommDetails.Text = "Export Commodity Details";
            FrmExportCommDetails.ShowDialog();
            TxtExportComm.Text = Con.ExecuteResult("Select tblcommoditymaster.cName as `NAME` from TblExporteCommDetail AS A left join  tblintpur as M on M.cRecoIDE = A.nRecID  left join tblcommoditydetails on A.nCommID=tblcommoditydetails.nRecID left join tblcommoditymaster on tblcommoditymaster.nRecID=tblcommoditydetails.cCommID Where A.nCodeNo = " + Program.nCodeNo + "  and A.nFinYear ='" + Program.cFinYear + "' and A.nPeriod ='" + Program.nPeriod + "' and A.nReturnID = '" + Program.nReturnID + "' and A.nOfficeID = " + Program.nOfficeID + " and A.nRecID=" + cRecoIDE + "");
        }

        private void CmdCform_Click(object sender, EventArgs e)
        {
            FrmExportCommDetails FrmExportCommDetails = new FrmExportCommDetails();
            FrmExportCommDetails.FType = "FRMC";
            FrmExportCommDetails.PURSPID = Convert.ToInt32(CmbNameSeller.SelectedValue);
            FrmExportCommDetails.Text = "C Form Detail Case of Purchase Against E1 / E2 Form";
            FrmExportCommDetails.ShowDialog();
            TxtCForm.Text = Con.ExecuteResult("Select A.cSlNoofCFornRec From TblCFormAgE1E2 as A left join  tblIntPur as B on B.cRecoIDC = A.nRecID Where A.nCodeNo = " + Program.nCodeNo + "  and A.nFinYear ='" + Program.cFinYear + "' and A.nPeriod ='" + Program.nPeriod + "' and A.nReturnID = '" + Program.nReturnID + "' and A.nOfficeID = " + Program.nOfficeID + " and A.nRecID=" + cRecoIDC + "");
        }
    }
}
