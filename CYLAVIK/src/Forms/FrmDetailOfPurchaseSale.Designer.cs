using System;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfPurchaseSale
    {
        private void FrmDetailOfPurchaseSale_Activated(object sender, System.EventArgs e)
        {
            var objdbconnection = new DbConnection();
            var objclsPurchaseSale = new ClsPurchaseSale();

            if (Program.nAutoCal == 1)
            {
                TxtPurRegiDealer.Text = Convert.ToString(objclsPurchaseSale.PurchaseRegisteredVAT());
                TxtPurUnRegiDealer.Text = Convert.ToString(objclsPurchaseSale.PurchaseUnRegisteredVAT());
                TxtSaleAgiinstInvoice.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncRegVAT());
            }

            TxtGPur.Text = Convert.ToString(objclsPurchaseSale.PurchaseRegisteredGVAT());
            TxtGPurUN.Text = Convert.ToString(objclsPurchaseSale.PurchaseUnRegisteredGVAT());
            TxtGSalR.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncGRegVAT());

            TxtRPur.Text = Convert.ToString(objclsPurchaseSale.PurchaseRegisteredRVAT());
            TxtPurRegiDealerNVAt.Text = Convert.ToString(objclsPurchaseSale.PurchaseRegisteredNonVAT());
            TxtGPurN.Text = Convert.ToString(objclsPurchaseSale.PurchaseRegisteredGNonVAT());
            TxtRPurN.Text = Convert.ToString(objclsPurchaseSale.PurchaseRegisteredRNonVAT());

            TxtRPurUN.Text = Convert.ToString(objclsPurchaseSale.PurchaseUnRegisteredRVAT());
            TxtPurUnRegiDealerNVAt.Text = Convert.ToString(objclsPurchaseSale.PurchaseUnRegisteredNonVAT());
            TxtGPurUNN.Text = Convert.ToString(objclsPurchaseSale.PurchaseUnRegisteredGNonVAT());
            TxtRPurUNN.Text = Convert.ToString(objclsPurchaseSale.PurchaseUnRegisteredRNonVAT());

            TxtSalesUnRegiDealer.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncRegNonVAT());
            TxtGSalUn.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncRegGNonVAT());
            System.Windows.Forms.Application.DoEvents();

            TxtGPurInt.Text = Convert.ToString(objclsPurchaseSale.InterStatePurchaseVAT());
            TxtRPurInt.Text = Convert.ToString(objclsPurchaseSale.InterStatePurchaseGVAT());
            TxtInterStatePur.Text = Convert.ToString(objclsPurchaseSale.InterStatePurchaseGVATN());
            TxtInterStatePurNVAT.Text = Convert.ToString(objclsPurchaseSale.InterStatePurchaseRVATN());

            TxtGPurIntN.Text = Convert.ToString(objclsPurchaseSale.InterStatePurchaseNONVAT());
            TxtRPurIntN.Text = Convert.ToString(objclsPurchaseSale.InterStatePurchaseRVAT());
            TxtPurInPrincipqalAC.Text = Convert.ToString(objclsPurchaseSale.PurchasePrincipalAC());
            TxtGPurPrin.Text = Convert.ToString(objclsPurchaseSale.PurchasePrincipalGAC());
            TxtRPurPrin.Text = Convert.ToString(objclsPurchaseSale.PurchasePrincipalRAC());
            TxtGPurPrinN.Text = Convert.ToString(objclsPurchaseSale.PurchasePrincipalGACNONVAT());
            TxtRPurPrinN.Text = Convert.ToString(objclsPurchaseSale.PurchasePrincipalRACNONVAT());

            TxtRSalR.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncRRegVAT());
            TxtSaleAgiinstInvoiceNVAT.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncUnRegVAT());
            TxtGSalRN.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncUnGRegVAT());
            TxtRSalRN.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncUnRRegVAT());

            TxtRSalUn.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncRegRNonVAT());
            TxtInterstateSale.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncUnRegNonVAT());
            TxtGSalUnN.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncUnGRegNonVAT());
            TxtRSalUnN.Text = Convert.ToString(objclsPurchaseSale.SalesAgTaxIncUnRRegNonVAT());

            TxtGSalIn.Text = Convert.ToString(objclsPurchaseSale.SaleInterStateGVATGoods());
            TxtRSalIn.Text = Convert.ToString(objclsPurchaseSale.SaleInterStateRVATGoods());
            TxtTotalSale.Text = Convert.ToString(objclsPurchaseSale.SaleInterStateVATGoods());

            TxtGSalInN.Text = Convert.ToString(objclsPurchaseSale.SaleInterStateNonVATGoods());
            TxtRSalInN.Text = Convert.ToString(objclsPurchaseSale.SaleInterStateRNonVATGoods());
            TxtInterstateNonVatSale.Text = Convert.ToString(objclsPurchaseSale.SaleInterStateGNonVATGoods());

            TxtGSalPri.Text = Convert.ToString(objclsPurchaseSale.SalePrincipalGAC());
            TxtRSalPri.Text = Convert.ToString(objclsPurchaseSale.SalePrincipalRAC());
            TxtNSalePrin.Text = Convert.ToString(objclsPurchaseSale.SalePrincipalNAC());

            TxtGSalPriN.Text = Convert.ToString(objclsPurchaseSale.SalePrincipalGACNONVAT());
            TxtRSalPriN.Text = Convert.ToString(objclsPurchaseSale.SalePrincipalRACNONVAT());

            if (Program.CheckLockPeriod())
            {
                TxtSaleInPrinciple.Text = Convert.ToString(objclsPurchaseSale.SalePrincipalNACNONVAT()); 
                TxtPurInPrincipqalACNVAT.Text = Convert.ToString(objclsPurchaseSale.PurchasePrincipalACNONVAT()); 
            }
            
            TotalVatGoodsPur();
            TotalVatGoodsSale();
            TotalNVatGoodsPur();
            TotalNVatGoodsSale();
        }
        private void cmdImport_Click( System.Object sender ,  System.EventArgs e)
		{
		
			if(! Program.CheckLock())
				return;
			
			groupImport.Visible = true;
			groupBox1.Visible = false;
		
		}
	}
}
