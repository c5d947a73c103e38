// TEMPORARY placeholders until ClsCompTax, ClsConFormXXVI, ClsConFormXXVIA, ClsForm23N, ClsCommon.PrintReport (part reports) and FrmAddRemark (part masters) land; delete then.
using System.Windows.Forms;

namespace CYLAVIK
{
    partial class ClsCommon
    {
        public static void PrintReport(DataGridView Grd, string Title, bool a, bool b, bool c) { }
    }

    class ClsCompTax
    {
        public double ITCEarned(short nPrd) { return 0; }
        public double ITCEarned(short nPrd, string WhereString, string cPeriod) { return 0; }
        public double GetAdj(string cFinYear, short nPeriod, string WWhere = "") { return 0; }
        public double TotalTaxTurnPurchase(short nPrd) { return 0; }
        public double TotalTaxTurnPurchase(short nPrd, string WhereString) { return 0; }
        public double TotalTaxTurnSaleWithIn(short nPrd) { return 0; }
        public double TotalTaxTransferRight(short nPrd) { return 0; }
        public double TotalCompTax(short nPrd) { return 0; }
        public double TotalCompTax(short nPrd, string WhereString) { return 0; }
        public double TotalRITC(short nPrd) { return 0; }
        public double TaxDepositAdj(short nPrd) { return 0; }
        public double TdsCalc(short nPrd) { return 0; }
        public double VatDetails(short nPrd) { return 0; }
        public double CSTDetails(short nPrd) { return 0; }
        public double TotalTaxSP() { return 0; }
    }

    partial class ClsConFormXXVI
    {
        public double VATSaleTOTAL(string WhereString) { return 0; }
        public double NonVATSaleTOTAL(string WhereString) { return 0; }
        public double VATPURTOTAL(string WhereString) { return 0; }
        public double NonVATPURTOTAL(string WhereString) { return 0; }
        public double SaleInterStateVATGoods26A(string WhereString) { return 0; }
        public double SaleInterStateNonVATGoods26A(string WhereString) { return 0; }
    }

    internal partial class ClsConFormXXVIA
    {
        public double netPurchaseRegOtherThan(string WhereString) { return 0; }
        public double netPurchaseNonVAT(string WhereString) { return 0; }
        public double netPurchaseUnRegVAT(string WhereString) { return 0; }
        public double netPurchaseUnRegNonVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncRegVAT26A(string WhereString) { return 0; }
        public double SalesAgTaxIncUnRegVAT26A(string WhereString) { return 0; }
        public double SalesAgTaxIncRegNonVAT26A(string WhereString) { return 0; }
        public double SalesAgTaxIncUnRegNonVAT26A(string WhereString) { return 0; }
    }

    class ClsForm23N
    {
        public string Form23N() { return ""; }
    }
}

namespace CYLAVIK.Forms
{
    public class FrmAddRemark : Form
    {
        public FrmAddRemark(DataGridView DT, string tType) { }
    }
}
