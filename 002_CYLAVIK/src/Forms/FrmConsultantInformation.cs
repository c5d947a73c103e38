using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Consultant firms (tblConsultant) and their members with membership numbers
    /// (tblConsultantMem), which the audit report offers.
    /// </summary>
    public class FrmConsultantInformation : FrmMasterBase
    {
        internal DataGridView GrdMember;

        public FrmConsultantInformation()
        {
            Text = "Consultant Information";
            Table = "tblconsultant";
            Fields = new[] { "cName|Name of Firm *|text", "cStatus|Status|combo:select cName from tbllistfill where cType='Status' order by nID",
                "cBldNo|Building No.|text", "cBldName|Building Name|text", "cStreet|Street|text", "cArea|Area|text", "cCity|City|text", "cPIN|PIN|text",
                "cDistrict|District|text", "cState|State|combo:select cName from tbllistfill where cType='State' order by nID", "cSTD|STD Code|text", "cPhone|Phone|text" };
            BuildView(130);
            GrdMember = new DataGridView { Location = new Point(0, PanFields.Height - 128), Size = new Size(600, 124), RowHeadersVisible = false };
            GrdMember.Columns.Add("cName", "Name of Member");
            GrdMember.Columns.Add("cMembershipNo", "Membership No.");
            GrdMember.Columns[0].Width = 350;
            GrdMember.Columns[1].Width = 200;
            PanFields.Controls.Add(GrdMember);
        }

        protected override void OnRecordShown()
        {
            GrdMember.Rows.Clear();
            foreach (DataRow r in Con.Execute("select cName,cMembershipNo from tblconsultantmem where nConID=" + nRecid + " order by nRecID", "MEM").Rows)
                GrdMember.Rows.Add(r["cName"].ToString(), r["cMembershipNo"].ToString());
        }

        protected override void OnSaved()
        {
            Con.Execute("delete from tblconsultantmem where nConID=" + nRecid);
            if (Con.ExecuteResult("select count(*) from tblconsultant where nRecID=" + nRecid) == "0")
                return;
            foreach (DataGridViewRow r in GrdMember.Rows)
            {
                if (r.IsNewRow || (r.Cells[0].Value + "").Trim() == "")
                    continue;
                int nMem = Convert.ToInt32(ClsCommon.val(Con.ExecuteResult("select ifnull(max(nRecID),0)+1 from tblconsultantmem")));
                Con.Execute("insert into tblconsultantmem (nRecID,nConID,cName,cMembershipNo) values (" + nMem + "," + nRecid + "," + SqlText(r.Cells[0].Value) + "," + SqlText(r.Cells[1].Value) + ")");
            }
        }
    }
}
