// TEMPORARY placeholders until ClsPurchaseSale (part retdetail), FrmLetterHeadMaster (part masters) and FrmEFiling24 (part efiling) land; delete then.
namespace CYLAVIK
{
    public class ClsPurchaseSale
    {
        public double PurchaseRegisteredVAT() { return 0; }
        public double PurchaseRegisteredVAT(string WhereString) { return 0; }
        public double PurchaseRegisteredVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchaseRegisteredRVAT() { return 0; }
        public double PurchaseRegisteredRVAT(string WhereString) { return 0; }
        public double PurchaseRegisteredRVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchaseRegisteredNonVAT() { return 0; }
        public double PurchaseRegisteredNonVAT(string WhereString) { return 0; }
        public double PurchaseRegisteredNonVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchaseRegisteredGNonVAT() { return 0; }
        public double PurchaseRegisteredGNonVAT(string WhereString) { return 0; }
        public double PurchaseRegisteredGNonVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchaseRegisteredRNonVAT() { return 0; }
        public double PurchaseRegisteredRNonVAT(string WhereString) { return 0; }
        public double PurchaseRegisteredRNonVAT(string WhereString, int nPeriod) { return 0; }
        public string InterStatePurchaseGVAT() { return ""; }
        public string InterStatePurchaseGVAT(string WhereString) { return ""; }
        public string InterStatePurchaseGVAT(string WhereString, int nPeriod) { return ""; }
        public string InterStatePurchaseRVAT() { return ""; }
        public string InterStatePurchaseRVAT(string WhereString) { return ""; }
        public string InterStatePurchaseRVAT(string WhereString, int nPeriod) { return ""; }
        public double PurchaseUnRegisteredVAT() { return 0; }
        public double PurchaseUnRegisteredVAT(string WhereString) { return 0; }
        public double PurchaseUnRegisteredVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchaseUnRegisteredRVAT() { return 0; }
        public double PurchaseUnRegisteredRVAT(string WhereString) { return 0; }
        public double PurchaseUnRegisteredRVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchasePrincipalGAC() { return 0; }
        public double PurchasePrincipalGAC(string WhereString) { return 0; }
        public double PurchasePrincipalGAC(string WhereString, int nPeriod) { return 0; }
        public double PurchasePrincipalRAC() { return 0; }
        public double PurchasePrincipalRAC(string WhereString) { return 0; }
        public double PurchasePrincipalRAC(string WhereString, int nPeriod) { return 0; }
        public double PurchasePrincipalGACNONVAT() { return 0; }
        public double PurchasePrincipalGACNONVAT(string WhereString) { return 0; }
        public double PurchasePrincipalGACNONVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchasePrincipalRACNONVAT() { return 0; }
        public double PurchasePrincipalRACNONVAT(string WhereString) { return 0; }
        public double PurchasePrincipalRACNONVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchaseUnRegisteredNonVAT() { return 0; }
        public double PurchaseUnRegisteredNonVAT(string WhereString) { return 0; }
        public double PurchaseUnRegisteredNonVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchaseUnRegisteredGNonVAT() { return 0; }
        public double PurchaseUnRegisteredGNonVAT(string WhereString) { return 0; }
        public double PurchaseUnRegisteredGNonVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchaseUnRegisteredRNonVAT() { return 0; }
        public double PurchaseUnRegisteredRNonVAT(string WhereString) { return 0; }
        public double PurchaseUnRegisteredRNonVAT(string WhereString, int nPeriod) { return 0; }
        public string InterStatePurchaseVAT() { return ""; }
        public string InterStatePurchaseVAT(string WhereString) { return ""; }
        public string InterStatePurchaseVAT(string WhereString, int nPeriod) { return ""; }
        public string InterStatePurchaseNONVAT() { return ""; }
        public string InterStatePurchaseNONVAT(string WhereString) { return ""; }
        public string InterStatePurchaseNONVAT(string WhereString, int nPeriod) { return ""; }
        public double SalesAgTaxIncRegVAT() { return 0; }
        public double SalesAgTaxIncRegVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncRegVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncGRegVAT() { return 0; }
        public double SalesAgTaxIncGRegVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncGRegVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncRRegVAT() { return 0; }
        public double SalesAgTaxIncRRegVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncRRegVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncRegNonVAT() { return 0; }
        public double SalesAgTaxIncRegNonVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncRegNonVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncRegGNonVAT() { return 0; }
        public double SalesAgTaxIncRegGNonVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncRegGNonVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncRegRNonVAT() { return 0; }
        public double SalesAgTaxIncRegRNonVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncRegRNonVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncUnRegVAT() { return 0; }
        public double SalesAgTaxIncUnRegVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncUnRegVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncUnGRegVAT() { return 0; }
        public double SalesAgTaxIncUnGRegVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncUnGRegVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncUnRRegVAT() { return 0; }
        public double SalesAgTaxIncUnRRegVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncUnRRegVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncUnRegNonVAT() { return 0; }
        public double SalesAgTaxIncUnRegNonVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncUnRegNonVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncUnGRegNonVAT() { return 0; }
        public double SalesAgTaxIncUnGRegNonVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncUnGRegNonVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncUnRRegNonVAT() { return 0; }
        public double SalesAgTaxIncUnRRegNonVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncUnRRegNonVAT(string WhereString, int nPeriod) { return 0; }
        public double SaleInterStateVATGoods() { return 0; }
        public double SaleInterStateVATGoods(string WhereString) { return 0; }
        public double SaleInterStateVATGoods(string WhereString, int nPeriod) { return 0; }
        public double SaleInterStateGVATGoods() { return 0; }
        public double SaleInterStateGVATGoods(string WhereString) { return 0; }
        public double SaleInterStateGVATGoods(string WhereString, int nPeriod) { return 0; }
        public double SaleInterStateRVATGoods() { return 0; }
        public double SaleInterStateRVATGoods(string WhereString) { return 0; }
        public double SaleInterStateRVATGoods(string WhereString, int nPeriod) { return 0; }
        public double SaleInterStateNonVATGoods() { return 0; }
        public double SaleInterStateNonVATGoods(string WhereString) { return 0; }
        public double SaleInterStateNonVATGoods(string WhereString, int nPeriod) { return 0; }
        public double SaleInterStateGNonVATGoods() { return 0; }
        public double SaleInterStateGNonVATGoods(string WhereString) { return 0; }
        public double SaleInterStateGNonVATGoods(string WhereString, int nPeriod) { return 0; }
        public double SaleInterStateRNonVATGoods() { return 0; }
        public double SaleInterStateRNonVATGoods(string WhereString) { return 0; }
        public double SaleInterStateRNonVATGoods(string WhereString, int nPeriod) { return 0; }
        public double SalePrincipalGAC() { return 0; }
        public double SalePrincipalGAC(string WhereString) { return 0; }
        public double SalePrincipalGAC(string WhereString, int nPeriod) { return 0; }
        public double SalePrincipalRAC() { return 0; }
        public double SalePrincipalRAC(string WhereString) { return 0; }
        public double SalePrincipalRAC(string WhereString, int nPeriod) { return 0; }
        public double SalePrincipalGACNONVAT() { return 0; }
        public double SalePrincipalGACNONVAT(string WhereString) { return 0; }
        public double SalePrincipalGACNONVAT(string WhereString, int nPeriod) { return 0; }
        public double SalePrincipalRACNONVAT() { return 0; }
        public double SalePrincipalRACNONVAT(string WhereString) { return 0; }
        public double SalePrincipalRACNONVAT(string WhereString, int nPeriod) { return 0; }
    }
}

namespace CYLAVIK.Forms
{
    public partial class FrmLetterHeadMaster : System.Windows.Forms.Form
    {
        public void SetHeader(KDKWord.KDKWord Reportkd) { }
    }

    public partial class FrmEFiling24 : System.Windows.Forms.Form
    {
        public double VATSaleTOTAL(string WhereString) { return 0; }
        public double NonVATSaleTOTAL(string WhereString) { return 0; }
        public double NETVATPURTOTAL26(string WhereString) { return 0; }
        public double NETNonVATPURTOTAL(string WhereString) { return 0; }
    }
}
