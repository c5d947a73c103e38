// TEMPORARY placeholders until ClsPurchaseSale (part retdetail), ClsCompTax, ClsConFormXXIV, ClsFormXXIV, ClsConForm1 and ClsConFormXXVI (part reports), ClsAuditReport (part audit), ClsCommon.StartKDKWord (part reports) land; delete then.
using System;

namespace CYLAVIK
{
    class ClsPurchaseSale
    {
        public double PurchaseRegisteredVAT() { return 0; }
        public double PurchaseRegisteredVAT(string WhereString) { return 0; }
        public double PurchaseRegisteredVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchaseRegisteredNonVAT() { return 0; }
        public double PurchaseRegisteredNonVAT(string WhereString) { return 0; }
        public double PurchaseRegisteredNonVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchaseUnRegisteredVAT() { return 0; }
        public double PurchaseUnRegisteredVAT(string WhereString) { return 0; }
        public double PurchaseUnRegisteredVAT(string WhereString, int nPeriod) { return 0; }
        public double PurchaseUnRegisteredNonVAT() { return 0; }
        public double PurchaseUnRegisteredNonVAT(string WhereString) { return 0; }
        public double PurchaseUnRegisteredNonVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncRegVAT() { return 0; }
        public double SalesAgTaxIncRegVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncRegVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncRegNonVAT() { return 0; }
        public double SalesAgTaxIncRegNonVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncRegNonVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncRegGNonVAT() { return 0; }
        public double SalesAgTaxIncRegGNonVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncRegGNonVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncUnRegVAT() { return 0; }
        public double SalesAgTaxIncUnRegVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncUnRegVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncUnGRegVAT() { return 0; }
        public double SalesAgTaxIncUnGRegVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncUnGRegVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncUnRegNonVAT() { return 0; }
        public double SalesAgTaxIncUnRegNonVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncUnRegNonVAT(string WhereString, int nPeriod) { return 0; }
        public double SalesAgTaxIncUnGRegNonVAT() { return 0; }
        public double SalesAgTaxIncUnGRegNonVAT(string WhereString) { return 0; }
        public double SalesAgTaxIncUnGRegNonVAT(string WhereString, int nPeriod) { return 0; }
        public double SaleInterStateGVATGoods() { return 0; }
        public double SaleInterStateGVATGoods(string WhereString) { return 0; }
        public double SaleInterStateGVATGoods(string WhereString, int nPeriod) { return 0; }
        public double SaleInterStateNonVATGoods() { return 0; }
        public double SaleInterStateNonVATGoods(string WhereString) { return 0; }
        public double SaleInterStateNonVATGoods(string WhereString, int nPeriod) { return 0; }
        public double SaleInterStateGNonVATGoods() { return 0; }
        public double SaleInterStateGNonVATGoods(string WhereString) { return 0; }
        public double SaleInterStateGNonVATGoods(string WhereString, int nPeriod) { return 0; }
        public double SalePrincipalGAC() { return 0; }
        public double SalePrincipalGAC(string WhereString) { return 0; }
        public double SalePrincipalGAC(string WhereString, int nPeriod) { return 0; }
        public double SalePrincipalNAC() { return 0; }
        public double SalePrincipalNAC(string WhereString) { return 0; }
        public double SalePrincipalNAC(string WhereString, int nPeriod) { return 0; }
        public double SalePrincipalGACNONVAT() { return 0; }
        public double SalePrincipalGACNONVAT(string WhereString) { return 0; }
        public double SalePrincipalGACNONVAT(string WhereString, int nPeriod) { return 0; }
    }

    class ClsCompTax
    {
        public double TotalTaxTurnPurchase(Int16 nPrd) { return 0; }
        public double TotalTaxTurnPurchase(Int16 nPrd, string WhereString) { return 0; }
        public double TotalTaxTurnPurchase(Int16 nPrd,string WhereString, string cFinYear) { return 0; }
        public double TotalTaxTurnSaleWithIn(Int16 nPrd) { return 0; }
        public double TotalTaxTurnSaleWithIn(Int16 nPrd,string WhereString) { return 0; }
        public double TotalTaxTurnSaleWithIn(Int16 nPrd, string WhereString, string cFinYear) { return 0; }
        public double TotalRITC(Int16 nPrd) { return 0; }
        public double TotalRITC(Int16 nPrd, string WhereString) { return 0; }
        public double ITCEarned(Int16 nPrd) { return 0; }
        public double ITCEarned(Int16 nPrd, string WhereString) { return 0; }
        public double ITCEarned(Int16 nPrd, string WhereString, string cPeriod) { return 0; }
        public double tot = 0.00;
    }

    class ClsConFormXXIV
    {
        public double PurchExmptGoods(string WhereString) { return 0; }
        public double PurchNonExmptGoods(string WhereString) { return 0; }
        public double OtherPurch(string WhereString) { return 0; }
        public double OtherNonPurch(string WhereString) { return 0; }
        public double TurnOverSaleExGoodsVAT(string WhereString) { return 0; }
        public double InterStateSaleAgWithFormC(string WhereString) { return 0; }
        public double InterStateSaleAgWithoutFormC(string WhereString) { return 0; }
        public double ConsignmentSale(string WhereString) { return 0; }
        public double AnyOtherSaleAmountNonVAT(string WhereString) { return 0; }
        public double AdjustValue(string WhereString) { return 0; }
    }

    class ClsFormXXIV
    {
        public double PurchExmptGoods() { return 0; }
        public double PurchNonExmptGoods() { return 0; }
        public double OtherPurch() { return 0; }
        public double OtherNonPurch() { return 0; }
        public double TurnOverSaleExGoodsVAT() { return 0; }
        public double InterStateSaleAgWithFormC() { return 0; }
        public double InterStateSaleAgWithoutFormC() { return 0; }
        public double ConsignmentSale() { return 0; }
        public double AnyOtherSaleAmountNonVAT() { return 0; }
        public double AdjustValue() { return 0; }
    }

    class ClsConForm1
    {
    }

    partial class ClsConFormXXVI
    {
    }

    partial class ClsAuditReport
    {
    }

    public partial class ClsCommon
    {
        public static KDKWord.KDKWord StartKDKWord(string Template) { return null; }
    }
}
