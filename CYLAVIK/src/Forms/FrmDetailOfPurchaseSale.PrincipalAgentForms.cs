using System;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfPurchaseSale
    {
        /// <summary>
        /// Rebuilds the four groups of totals, so that the total boxes hold numbers before Load
        /// reads them (FillRecord rebuilds them again from a saved row).
        /// </summary>
        private void CalculationAGross()
        {
            TotalVatGoodsPur();
            TotalNVatGoodsPur();
            TotalVatGoodsSale();
            TotalNVatGoodsSale();
        }

        /// <summary>
        /// The latest return period of the client in strFinYear (with blnCurYear, only periods
        /// before the current one), ordered as FrmITConCapGoodAft orders them; 0 when there is none.
        /// </summary>
        private int GetLastPeriod(string strFinYear, bool blnCurYear, DbConnection Con)
        {
            int iPeriod = 0;
            string sqry = "Select if(nPeriod<13,nPeriod*10,if(nPeriod<17,(nPeriod-12)*30+1,121))Last ,nFinYear,nPeriod from tblreturnperiod";
            sqry = sqry + " Where nCodeNo = ? and (nFinYear = ?) ";
            if (blnCurYear)
                sqry = sqry + " And nPeriod < ?";
            sqry += " order by 2 desc,1 desc";
            DataTable dt = Con.Execute(sqry, "Data", blnCurYear ? new object[] { Program.nCodeNo, strFinYear, Program.nPeriod } : new object[] { Program.nCodeNo, strFinYear });
            if (dt.Rows.Count > 0)
                iPeriod = Convert.ToInt32(dt.Rows[0]["nPeriod"]);
            return iPeriod;
        }

        /// <summary>
        /// The highest return id of the client's period iPeriod in strFYear, -1 when there is none.
        /// </summary>
        private int GetLastReturnID(string strFYear, int iPeriod, DbConnection Con)
        {
            return Convert.ToInt32(Con.ExecuteResult("Select ifnull(max(nReturnId),-1) As maxRid from tblreturnperiod Where nFinYear = ? And nPeriod = ? And nCodeNo = ?",
                        new object[] { strFYear, iPeriod, Program.nCodeNo }));
        }

        private void CmdDetails4_Click(object sender, EventArgs e)
        {
            FrmPurCommission frm = new FrmPurCommission();
            frm.MdiParent = Program.Fm;
            frm.Show();
            frm.FormClosed += delegate { FrmDetailOfPurchaseSale_Activated(this, EventArgs.Empty); };
        }

        private void CmdACdetail_Click(object sender, EventArgs e)
        {
            FrmPurInPrincipalAC frm = new FrmPurInPrincipalAC();
            frm.MdiParent = Program.Fm;
            frm.Show();
            frm.FormClosed += delegate { FrmDetailOfPurchaseSale_Activated(this, EventArgs.Empty); };
        }

        private void CmdSalePAC_Click(object sender, EventArgs e)
        {
            FrmSalesPrincipalAC frm = new FrmSalesPrincipalAC();
            frm.MdiParent = Program.Fm;
            frm.Show();
            frm.FormClosed += delegate { FrmDetailOfPurchaseSale_Activated(this, EventArgs.Empty); };
        }
    }
}
