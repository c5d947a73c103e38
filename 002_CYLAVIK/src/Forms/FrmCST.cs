namespace CYLAVIK.Forms
{
    /// <summary>
    /// The CST registration detail of the current client and year (TblFormCST), which the
    /// e-filing workbook writes when "Whether applying for CST" is ticked.
    /// </summary>
    public class FrmCST : FrmMasterBase
    {
        public FrmCST()
        {
            Text = "CST Registration Detail";
            Table = "tblformcst";
            SingleRecord = true;
            Where = "nCodeNo=" + Program.nCodeNo + " and cFinYear=" + SqlText(Program.cFinYear);
            Fixed["nCodeNo"] = Program.nCodeNo.ToString();
            Fixed["cFinYear"] = SqlText(Program.cFinYear);
            Fixed["nID"] = "1";
            Fields = new[] { "cUnderSection|Under Section *|list:Select", "nBType|Business Type|num", "cNameMang|Name of Manager|text",
                "cWholly|Goods (Wholly)|text", "cMainly|Goods (Mainly)|text", "cPartly|Goods (Partly)|text", "cForceDealer|Particulars|text",
                "nMember|Member of Commercial Body|check", "cDateInter|Date of First Sale|text", "cAccountSales|Account of Sales|text",
                "cClsGoodsFrmPwr|Class of Goods for Power|text", "nChallanNo|Challan No.|num", "nChlnAmt|Challan Amount|num", "cChlnDate|Challan Date|text" };
            BuildView(0);
        }
    }
}
