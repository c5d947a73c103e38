/*
 * Fills the purchase and sale boxes of the detail form from ClsPurchaseSale each time the form is
 * activated, then recomputes the VAT and non-VAT row and column totals from the text boxes. The
 * total methods only read the current box text through ClsCommon.val, so they must run after the
 * boxes are loaded, as Activated does at its end. Leaving a few key boxes triggers a
 * recalculation, and the import button swaps the visible group once Program.CheckLock passes.
 */
using System;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
	public partial class FrmDetailOfPurchaseSale : Form
	{
        private void TotalVatGoodsSale()
		{
			double num = 0.0;
			double num2 = 0.0;
			double num3 = 0.0;
			// Exempt goods, principal sales and the value in TxtTotalSale are subtracted, and the
			// rest are added. For example, invoice 1000, unregistered 200, consignment 0, exempt
			// 100, principal 50, TxtTotalSale 300 and other 0 give 750. The result is stored in
			// TxtSalesUnRegiDealerNVAT.
			num = ClsCommon.val(this.TxtSaleAgiinstInvoice.Text) + ClsCommon.val(this.TxtSalesUnRegiDealer.Text) + ClsCommon.val(this.TxtConsignment.Text) - ClsCommon.val(this.TxtSaleExGoods.Text) - ClsCommon.val(this.TxtNSalePrin.Text) - ClsCommon.val(this.TxtTotalSale.Text) + ClsCommon.val(this.TxtAnyOtherSale.Text);
			// Adds up the seven G columns of VAT sales. All terms are added, with none subtracted.
			num2 = ClsCommon.val(this.TxtGSalR.Text) + ClsCommon.val(this.TxtGSalUn.Text) + ClsCommon.val(this.TxtGSalCon.Text) + ClsCommon.val(this.TxtGSalExe.Text) + ClsCommon.val(this.TxtGSalPri.Text) + ClsCommon.val(this.TxtGSalIn.Text) + ClsCommon.val(this.TxtGSalOth.Text);
			num3 = ClsCommon.val(this.TxtRSalR.Text) + ClsCommon.val(this.TxtRSalUn.Text) + ClsCommon.val(this.TxtRSalCon.Text) + ClsCommon.val(this.TxtRSalExe.Text) + ClsCommon.val(this.TxtRSalPri.Text) + ClsCommon.val(this.TxtRSalIn.Text) + ClsCommon.val(this.TxtRSalOth.Text);
			TxtSalesUnRegiDealerNVAT.Text = Convert.ToDouble(ClsCommon.CheckNegative(num)).ToString();
			TxtGSalTot.Text = Convert.ToDouble(ClsCommon.CheckNegative(num2)).ToString();
			TxtRSalTot.Text = Convert.ToDouble(ClsCommon.CheckNegative(num3)).ToString();
		}
		/// <summary>
		/// Does the same as TotalVatGoodsSale for the non-VAT sale boxes, with a different mix of
		/// signs in the first figure.
		/// </summary>
		private void TotalNVatGoodsSale()
		{
			double num = 0.0;
			double num2 = 0.0;
			double num3 = 0.0;
			// Sales in principle and interstate non-VAT sales are subtracted, and the other five
			// boxes are added. For example, 500 + 100 + 0 − 50 + 20 − 30 + 0 gives 540 in
			// TxtTotalSaleNVAT.
			num = ClsCommon.val(TxtSaleAgiinstInvoiceNVAT.Text) + ClsCommon.val(TxtInterstateSale.Text) + ClsCommon.val(TxtSaleExGoodsNVAT.Text) - ClsCommon.val(TxtSaleInPrinciple.Text) + ClsCommon.val(TxtTaxpaidGoods.Text) - ClsCommon.val(TxtInterstateNonVatSale.Text) + ClsCommon.val(TxtAnyOtherSaleNVAT.Text);
			num2 = ClsCommon.val(TxtGSalRN.Text) + ClsCommon.val(TxtGSalUnN.Text) + ClsCommon.val(TxtGSalExeN.Text) + ClsCommon.val(TxtGSalPriN.Text) + ClsCommon.val(TxtGSalGDN.Text) + ClsCommon.val(TxtGSalInN.Text) + ClsCommon.val(TxtGSalOthN.Text);
			num3 = ClsCommon.val(TxtRSalRN.Text) + ClsCommon.val(TxtRSalUnN.Text) + ClsCommon.val(TxtRSalExeN.Text) + ClsCommon.val(TxtRSalPriN.Text) + ClsCommon.val(TxtRSalGDN.Text) + ClsCommon.val(TxtRSalInN.Text) + ClsCommon.val(TxtRSalOthN.Text);
			TxtTotalSaleNVAT.Text = Convert.ToDouble(ClsCommon.CheckNegative(num)).ToString();
			TxtGSalTotN.Text = Convert.ToDouble(ClsCommon.CheckNegative(num2)).ToString();
			TxtRSalTotN.Text = Convert.ToDouble(ClsCommon.CheckNegative(num3)).ToString();
		}
		/// <summary>
		/// Only leaving these four boxes triggers a recalculation. Editing any other box leaves the
		/// totals stale until one of them loses focus or the form is activated again.
		/// </summary>
		private void TxtPurRegiDealer_Leave(object sender, EventArgs e)
		{
			TotalVatGoodsPur();
		}
		private void TxtPurRegiDealerNVAt_Leave(object sender, EventArgs e)
		{
			TotalNVatGoodsPur();
		}
		private void TxtSaleAgiinstInvoice_Leave(object sender, EventArgs e)
		{
			TotalVatGoodsSale();
		}
		private void TxtSaleAgiinstInvoiceNVAT_Leave(object sender, EventArgs e)
		{
			TotalNVatGoodsSale();
		}
		/// <summary>
		/// Runs on every activation, so any value typed into a box it fills is overwritten when the
		/// user switches back to the form.
		/// </summary>
		private void FrmDetailOfPurchaseSale_Activated(object sender, EventArgs e)
		{
            DbConnection connection = new DbConnection();
			ClsPurchaseSale clsPurchaseSale = new ClsPurchaseSale();
			// Three dealer and invoice boxes are reloaded only when auto-calculation is on
			// (Program.nAutoCal equals 1). Otherwise, whatever is already in them is kept and
			// still feeds the totals.
			if (Program.nAutoCal == 1)
			{
				TxtPurRegiDealer.Text = Convert.ToString(clsPurchaseSale.PurchaseRegisteredVAT());
				TxtPurUnRegiDealer.Text = Convert.ToString(clsPurchaseSale.PurchaseUnRegisteredVAT());
				TxtSaleAgiinstInvoice.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncRegVAT());
			}
			TxtGPur.Text = Convert.ToString(clsPurchaseSale.PurchaseRegisteredGVAT());
			TxtGPurUN.Text = Convert.ToString(clsPurchaseSale.PurchaseUnRegisteredGVAT());
			TxtGSalR.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncGRegVAT());
			TxtRPur.Text = Convert.ToString(clsPurchaseSale.PurchaseRegisteredRVAT());
			TxtPurRegiDealerNVAt.Text = Convert.ToString(clsPurchaseSale.PurchaseRegisteredNonVAT());
			TxtGPurN.Text = Convert.ToString(clsPurchaseSale.PurchaseRegisteredGNonVAT());
			TxtRPurN.Text = Convert.ToString(clsPurchaseSale.PurchaseRegisteredRNonVAT());
			TxtRPurUN.Text = Convert.ToString(clsPurchaseSale.PurchaseUnRegisteredRVAT());
			TxtPurUnRegiDealerNVAt.Text = Convert.ToString(clsPurchaseSale.PurchaseUnRegisteredNonVAT());
			TxtGPurUNN.Text = Convert.ToString(clsPurchaseSale.PurchaseUnRegisteredGNonVAT());
			TxtRPurUNN.Text = Convert.ToString(clsPurchaseSale.PurchaseUnRegisteredRNonVAT());
			TxtSalesUnRegiDealer.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncRegNonVAT());
			TxtGSalUn.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncRegGNonVAT());
			// Handles pending window messages partway through loading, so the boxes filled so far
			// can repaint before the interstate and principal values are fetched.
			Application.DoEvents();
			TxtGPurInt.Text = Convert.ToString(clsPurchaseSale.InterStatePurchaseVAT());
			TxtRPurInt.Text = Convert.ToString(clsPurchaseSale.InterStatePurchaseGVAT());
			TxtInterStatePur.Text = Convert.ToString(clsPurchaseSale.InterStatePurchaseGVATN());
			TxtInterStatePurNVAT.Text = Convert.ToString(clsPurchaseSale.InterStatePurchaseRVATN());
			TxtGPurIntN.Text = Convert.ToString(clsPurchaseSale.InterStatePurchaseNONVAT());
			TxtRPurIntN.Text = Convert.ToString(clsPurchaseSale.InterStatePurchaseRVAT());
			TxtPurInPrincipqalAC.Text = Convert.ToString(clsPurchaseSale.PurchasePrincipalAC());
			TxtGPurPrin.Text = Convert.ToString(clsPurchaseSale.PurchasePrincipalGAC());
			TxtRPurPrin.Text = Convert.ToString(clsPurchaseSale.PurchasePrincipalRAC());
			TxtGPurPrinN.Text = Convert.ToString(clsPurchaseSale.PurchasePrincipalGACNONVAT());
			TxtRPurPrinN.Text = Convert.ToString(clsPurchaseSale.PurchasePrincipalRACNONVAT());
			TxtRSalR.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncRRegVAT());
			TxtSaleAgiinstInvoiceNVAT.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncUnRegVAT());
			TxtGSalRN.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncUnGRegVAT());
			TxtRSalRN.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncUnRRegVAT());
			TxtRSalUn.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncRegRNonVAT());
			TxtInterstateSale.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncUnRegNonVAT());
			TxtGSalUnN.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncUnGRegNonVAT());
			TxtRSalUnN.Text = Convert.ToString(clsPurchaseSale.SalesAgTaxIncUnRRegNonVAT());
			TxtGSalIn.Text = Convert.ToString(clsPurchaseSale.SaleInterStateGVATGoods());
			TxtRSalIn.Text = Convert.ToString(clsPurchaseSale.SaleInterStateRVATGoods());
			TxtTotalSale.Text = Convert.ToString(clsPurchaseSale.SaleInterStateVATGoods());
			TxtGSalInN.Text = Convert.ToString(clsPurchaseSale.SaleInterStateNonVATGoods());
			TxtRSalInN.Text = Convert.ToString(clsPurchaseSale.SaleInterStateRNonVATGoods());
			TxtInterstateNonVatSale.Text = Convert.ToString(clsPurchaseSale.SaleInterStateGNonVATGoods());
			TxtGSalPri.Text = Convert.ToString(clsPurchaseSale.SalePrincipalGAC());
			TxtRSalPri.Text = Convert.ToString(clsPurchaseSale.SalePrincipalRAC());
			TxtNSalePrin.Text = Convert.ToString(clsPurchaseSale.SalePrincipalNAC());
			TxtGSalPriN.Text = Convert.ToString(clsPurchaseSale.SalePrincipalGACNONVAT());
			TxtRSalPriN.Text = Convert.ToString(clsPurchaseSale.SalePrincipalRACNONVAT());
			// Two principal-account non-VAT boxes are refreshed only when Program.CheckLockPeriod
			// returns true. Otherwise, their earlier text still takes part in the non-VAT totals.
			if (Program.CheckLockPeriod())
			{
				TxtSaleInPrinciple.Text = Convert.ToString(clsPurchaseSale.SalePrincipalNACNONVAT());
				TxtPurInPrincipqalACNVAT.Text = Convert.ToString(clsPurchaseSale.PurchasePrincipalACNONVAT());
			}
			// The totals come last because they read the text boxes that have just been filled.
			TotalVatGoodsPur();
			TotalVatGoodsSale();
			TotalNVatGoodsPur();
			TotalNVatGoodsSale();
		}
		/// <summary>
		/// When Program.CheckLock returns false, nothing changes. Otherwise, the import group
		/// replaces groupBox1 on screen.
		/// </summary>
		private void cmdImport_Click(object sender, EventArgs e)
		{
			if (!Program.CheckLock()) return;
			groupImport.Visible = true;
			groupBox1.Visible = false;
		}
	}
}
