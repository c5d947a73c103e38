namespace CYLAVIK.Forms
{
    /// <summary>
    /// Contractors of the current client (TblContractorMaster), listed by the TDS detail form.
    /// </summary>
    public class FrmContractorMaster : FrmMasterBase
    {
        public FrmContractorMaster()
        {
            Text = "Contractor Master";
            Table = "tblcontractormaster";
            Where = "nCodeNo=" + Program.nCodeNo;
            Fixed["nCodeNo"] = Program.nCodeNo.ToString();
            Fields = new[] { "cConName|Name of Contractor *|text", "cConCode|Contractor Code|text", "cTIN|TIN No.|text", "cBldNo|Building No.|text", "cBldName|Building Name|text",
                "cStreet|Street|text", "cArea|Area|text", "cCity|City|text", "cPIN|PIN|text", "cDistrict|District|text",
                "cState|State|combo:select cName from tbllistfill where cType='State' order by nID" };
            BuildView(0);
        }
    }
}
