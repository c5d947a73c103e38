namespace CYLAVIK.Forms
{
    /// <summary>
    /// The commodity list (tblCommodityMaster) that commodity details and the registers pick from.
    /// </summary>
    public class FrmCommodityMaster : FrmMasterBase
    {
        public FrmCommodityMaster()
        {
            Text = "Commodity Master";
            Table = "tblcommoditymaster";
            Fields = new[] { "cName|Name of Commodity *|text", "cCode|Commodity Code|text" };
            BuildView(0);
        }
    }
}
