// TEMPORARY placeholders until ClsConFormXXVI and ClsCompTax (part reports) and ClsAuditReport (part audit) land; delete then.
namespace CYLAVIK
{
    partial class ClsConFormXXVI
    {
        public static double TotalPurVAT = 0;
        public static double TotalPurNetVAT = 0;
    }

    internal partial class ClsAuditReport
    {
    }

    class ClsCompTax
    {
        public double TotalTaxTurnPurchase(System.Int16 nPrd) { return 0; }
        public double TotalTaxTurnSaleWithIn(System.Int16 nPrd) { return 0; }
        public double TotalCompTax(System.Int16 nPrd) { return 0; }
        public double TotalTaxTransferRight(System.Int16 nPrd) { return 0; }
        public double TotalTaxSP() { return 0; }
        public double ITCEarned(System.Int16 nPrd) { return 0; }
        public double TotalRITC(System.Int16 nPrd) { return 0; }
        public double TdsCalc(System.Int16 nPrd) { return 0; }
        public double TaxDepositAdj(System.Int16 nPrd) { return 0; }
        public double VatDetails(System.Int16 nPrd) { return 0; }
    }
}
