/*
 * Lets the user enter one return's purchase and sale figures, split into VAT and non-VAT columns
 * with G and R breakdowns, and keeps them as one row of tbldetailspurreg keyed by the dealer code,
 * financial year, period, return ID and office ID held on Program. On load the form sets the entry
 * option and the lock-based enabling, reads the saved row back through FillRecord and rebuilds
 * four groups of totals. Saving inserts or updates that row. Both load and save copy two combined
 * totals onto ClsConFormXXVI. The detail buttons open related screens as children of Program.Fm
 * and rerun this form's Activated handler when those screens close.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfPurchaseSale : Form
    {
        /// <summary>
        /// Starts as null, so any code that uses it has to allow for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent creates every text box and button that the handlers below touch, so
        /// it must run before any of them.
        /// </summary>
        public FrmDetailOfPurchaseSale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each click creates a new screen, so repeated clicks open more than one copy inside the
        /// main window.
        /// </summary>
        private void CmdNext_Click(object sender, EventArgs e)
        {
            System.GC.Collect();

            FrmComputationOfTax frm = new FrmComputationOfTax();

            // Setting MdiParent before Show makes the screen open as a child of Program.Fm.
            frm.MdiParent = Program.Fm;
            frm.Show();
        }

        private void CmdDetails5_Click(object sender, EventArgs e)
        {
            // Opened the same way as the other detail screens: created fresh, made an MDI child of
            // Program.Fm, then shown without blocking.
            FrmSalesWithinState frm = new FrmSalesWithinState();
            frm.MdiParent = Program.Fm;
            frm.Show();
            // Show returns at once, so the handler is attached before the user can close the
            // child. On closing, this form's Activated handler is called directly with this form
            // as sender, whether or not this form gets focus back.
            frm.FormClosed += delegate { FrmDetailOfPurchaseSale_Activated(this, EventArgs.Empty); };
        }

        private void CmdDetails1_Click(object sender, EventArgs e)
        {
            // Like the other detail buttons, each click makes a new instance, so two clicks open
            // two copies.
            FrmPurchaseFromRegistered frm = new FrmPurchaseFromRegistered();

            frm.MdiParent = Program.Fm;
            frm.Show();
            // Same close hook as the other detail buttons, so closing this child also reruns the
            // Activated handler.
            frm.FormClosed += delegate { FrmDetailOfPurchaseSale_Activated(this, EventArgs.Empty); };
        }

        private void CmdDetails2_Click(object sender, EventArgs e)
        {
            // Opened and hooked exactly like the registered-dealer screen above.
            FrmPurchaseFromUnregistered frm = new FrmPurchaseFromUnregistered();

            frm.MdiParent = Program.Fm;
            frm.Show();
            frm.FormClosed += delegate { FrmDetailOfPurchaseSale_Activated(this, EventArgs.Empty); };
        }

        private void CmdDetails3_Click(object sender, EventArgs e)
        {
            // CmdDetails3 is disabled on load for a composition dealer, so this screen is then
            // reachable only if the button is enabled again.
            FrmInterStatePurchase frm = new FrmInterStatePurchase();

            frm.MdiParent = Program.Fm;
            frm.Show();
            frm.FormClosed += delegate { FrmDetailOfPurchaseSale_Activated(this, EventArgs.Empty); };
        }

        private void CmdDetails6_Click(object sender, EventArgs e)
        {
            // CmdDetails6 gets the same composition-dealer restriction as CmdDetails3.
            FrmInterStateSales frm = new FrmInterStateSales();

            frm.MdiParent = Program.Fm;
            frm.Show();
            frm.FormClosed += delegate { FrmDetailOfPurchaseSale_Activated(this, EventArgs.Empty); };
        }

        /// <summary>
        /// Saves the entry boxes as one row. After the lock check it looks for a row on the
        /// five-part key, inserts or updates, confirms with a message, and then recomputes the two
        /// ClsConFormXXVI totals from the four total boxes.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {
            // A false lock check ends the save before anything is written or totalled.
            if (Program.CheckLock() == false)
                return;

            // One connection object serves both the lookup and the write that follows it.
            DbConnection Dbcon = new DbConnection();
            DataTable dt = new DataTable();

            // Looks up the single row for this dealer, financial year, period, return and office;
            // whether a row exists decides between insert and update below.
            dt = Dbcon.Execute("Select * From tbldetailspurreg Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod +
                    " and nReturnID = " + Program.nReturnID +" and nOfficeID=" + Program.nOfficeID, "DATA");

            // No matching row means this period has never been saved, so a full row is inserted.
            // One or more matching rows take the update branch, which rewrites every row the key
            // matches.
            if (dt.Rows.Count == 0)
            {

                // Values are positional, so each one must stay in the same place as its column in
                // the list above. Adding a column means adding its value at the matching position.
                // Text boxes are read through ClsCommon.val, not parsed directly.
                Dbcon.Execute("INSERT INTO  tbldetailspurreg (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurExe,nPurExeN,nPurPri,nPurPriN,nPurOth,nPurOthN " +
                                         ",nSalUnD,nSalCon,nSalExe,nSalExeN,nSalPriN,nSalGoodsN,nInterStateN,nSalOth,nSalOthN" +
                                         ",nGPurExe,nRPurExe,nGPurExeN,nRPurExeN,nGPurOth,nRPurOth,nGPurOthN,nRPurOthN" +
                                         ",nGSaleCon,nRSaleCon,nGSalExe,nRSalExe,nGSalExeN,nRSalExeN,nGSalGoodsN,nRSalGoodsN" +
                                         ",nGSalOth,nRSalOth,nGSalOthN,nRSalOthN) values (" + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + 
                            ", "+Program.nReturnID +",'"+Program.nOfficeID+"',"+ 
                                        ClsCommon.val(TxtPurExmGoods.Text.ToString()) + "," + ClsCommon.val(TxtPurExmGoodsNVAT.Text.ToString()) + "," +
                                        ClsCommon.val(TxtPurInPrincipqalAC.Text.ToString()) + "," + ClsCommon.val(TxtPurInPrincipqalACNVAT.Text.ToString()) + "," +
                                        ClsCommon.val(TxtAnyOtherPur.Text.ToString()) + "," + ClsCommon.val(TxtAnyOtherPurNVAT.Text.ToString()) + ", " +
                                        ClsCommon.val(TxtInterstateSale.Text.ToString()) + " , " + ClsCommon.val(TxtConsignment.Text.ToString()) + "," +
                                        ClsCommon.val(TxtSaleExGoods.Text.ToString()) + "," + ClsCommon.val(TxtSaleExGoodsNVAT.Text.ToString()) + "," +
                                        ClsCommon.val(TxtSaleInPrinciple.Text.ToString()) + "," + ClsCommon.val(TxtTaxpaidGoods.Text.ToString()) + "," +
                                        ClsCommon.val(TxtInterstateNonVatSale.Text.ToString()) + ", " + ClsCommon.val(TxtAnyOtherSale.Text.ToString()) + "," +
                                        ClsCommon.val(TxtAnyOtherSaleNVAT.Text.ToString()) + "," + ClsCommon.val(TxtGPurEx.Text.ToString()) + "," +
                                        ClsCommon.val(TxtRPurEx.Text.ToString()) + "," + ClsCommon.val(TxtGPurExN.Text.ToString()) + "," +
                                        ClsCommon.val(TxtRPurExN.Text.ToString()) + "," + ClsCommon.val(TxtGPurOth.Text.ToString())+ "," +
                                        ClsCommon.val(TxtRPurOth.Text.ToString()) + "," +ClsCommon.val(TxtGPurOthN.Text.ToString()) + "," +
                                        ClsCommon.val(TxtRPurOthN.Text.ToString()) + "," +ClsCommon.val(TxtGSalCon.Text.ToString())+ "," +
                                        ClsCommon.val(TxtRSalCon.Text.ToString()) + "," +ClsCommon.val(TxtGSalExe.Text.ToString())+ "," +
                                        ClsCommon.val(TxtRSalExe.Text.ToString()) + "," + ClsCommon.val(TxtGSalExeN.Text.ToString()) + "," +
                                        ClsCommon.val(TxtRSalExeN.Text.ToString()) + "," + ClsCommon.val(TxtGSalGDN.Text.ToString()) + "," +
                                        ClsCommon.val(TxtRSalGDN.Text.ToString()) + "," + ClsCommon.val(TxtGSalOth.Text.ToString()) + "," +
                                        ClsCommon.val(TxtRSalOth.Text.ToString()) + "," + ClsCommon.val(TxtGSalOthN.Text.ToString()) + "," +
                                        ClsCommon.val(TxtRSalOthN.Text.ToString()) + 
                                       ")");
                // MessageBox.Show is modal, so the ClsConFormXXVI totals below change only after
                // the user closes this message.
                MessageBox.Show("Save Successfully  !  ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // Writes the same fields as the insert and matches the row on the same five key
                // values, so a period already saved is overwritten, not duplicated.
                Dbcon.Execute("update tbldetailspurreg set cReturnPeriod=" + Program.nReturnID + ",nPurExe='" + ClsCommon.val(TxtPurExmGoods.Text.ToString()) + "',nPurExeN='" + ClsCommon.val(TxtPurExmGoodsNVAT.Text.ToString()) + "',nPurPri='" + ClsCommon.val(TxtPurInPrincipqalAC.Text.ToString()) +
                                "',nPurPriN ='" + ClsCommon.val(TxtPurInPrincipqalACNVAT.Text.ToString()) + "',nPurOth='" + ClsCommon.val(TxtAnyOtherPur.Text.ToString()) + "',nPurOthN='" + ClsCommon.val(TxtAnyOtherPurNVAT.Text.ToString()) +
                                "',nSalUnD='" + ClsCommon.val(TxtInterstateSale.Text.ToString()) + "' ,nSalCon='" + ClsCommon.val(TxtConsignment.Text.ToString()) + "',nSalExe='" + ClsCommon.val(TxtSaleExGoods.Text.ToString()) +
                                "',nSalExeN='" + ClsCommon.val(TxtSaleExGoodsNVAT.Text.ToString()) + "',nSalPriN ='" + ClsCommon.val(TxtSaleInPrinciple.Text.ToString()) + "',nSalGoodsN='" + ClsCommon.val(TxtTaxpaidGoods.Text.ToString()) +
                                "',nInterStateN='" + ClsCommon.val(TxtInterstateNonVatSale.Text.ToString()) + "',nSalOth='" + ClsCommon.val(TxtAnyOtherSale.Text.ToString()) + "',nSalOthN='" + ClsCommon.val(TxtAnyOtherSaleNVAT.Text.ToString()) +
                                "',nGPurExe = '" + ClsCommon.val(TxtGPurEx.Text.ToString()) + "',nRPurExe = '" + ClsCommon.val(TxtRPurEx.Text.ToString()) + "',nGPurExeN = '" + ClsCommon.val(TxtGPurExN.Text.ToString()) + "',nRPurExeN = '" + ClsCommon.val(TxtRPurExN.Text.ToString()) + "',nGPurOth = '" + ClsCommon.val(TxtGPurOth.Text.ToString()) +
                                "',nRPurOth = '" + ClsCommon.val(TxtRPurOth.Text.ToString()) + "' ,nGPurOthN = '" + ClsCommon.val(TxtGPurOthN.Text.ToString()) + "' ,nRPurOthN = '" + ClsCommon.val(TxtRPurOthN.Text.ToString()) + "',nGSaleCon = '" + ClsCommon.val(TxtGSalCon.Text.ToString()) + "',nRSaleCon = '" + ClsCommon.val(TxtRSalCon.Text.ToString()) +
                                "',nGSalExe = '" + ClsCommon.val(TxtGSalExe.Text.ToString()) + "',nRSalExe = '" + ClsCommon.val(TxtRSalExe.Text.ToString()) + "',nGSalExeN = '" + ClsCommon.val(TxtGSalExeN.Text.ToString()) + "',nRSalExeN = '" + ClsCommon.val(TxtRSalExeN.Text.ToString()) + "',nGSalGoodsN = '" + ClsCommon.val(TxtGSalGDN.Text.ToString()) +
                                "',nRSalGoodsN = '" + ClsCommon.val(TxtRSalGDN.Text.ToString()) + "',nGSalOth = '" + ClsCommon.val(TxtGSalOth.Text.ToString()) + "',nRSalOth = '" + ClsCommon.val(TxtRSalOth.Text.ToString()) + "',nGSalOthN = '" + ClsCommon.val(TxtGSalOthN.Text.ToString()) + "',nRSalOthN = '" + ClsCommon.val(TxtRSalOthN.Text.ToString()) +
                                "' where nCodeNo = " + Program.nCodeNo+" and nOfficeID='"+Program.nOfficeID+"' and nFinYear = '" + Program.cFinYear + "' and nReturnID ='" + Program.nReturnID + "' and nPeriod =" + Program.nPeriod +" ");

                // Either branch shows a message only after its Execute call returns. The wording,
                // save versus update, is the only sign of which branch ran.
                MessageBox.Show("Update Successfully  !  ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Adds the VAT and non-VAT purchase net totals, e.g. 775 in TxtTotalPurVAT and 300 in
            // TxtTotalPurVATNVAT give 1075. Nothing here recalculates, so the boxes reflect only
            // edits whose Leave recalculation has already run.
            ClsConFormXXVI.TotalPurVAT = Convert.ToDouble(TxtTotalPurVAT.Text) + Convert.ToDouble(TxtTotalPurVATNVAT.Text);
            // Receives the two sale totals: the VAT sale net held in TxtSalesUnRegiDealerNVAT plus
            // the non-VAT sale net, e.g. 4900 + 2220 = 7120.
            ClsConFormXXVI.TotalPurNetVAT = Convert.ToDouble(TxtSalesUnRegiDealerNVAT.Text) + Convert.ToDouble(TxtTotalSaleNVAT.Text);
          
            System.GC.Collect();
        }

        /// <summary>
        /// Empties only the boxes it names. A box not named here, such as TxtRSalCon or TxtGSalTot,
        /// keeps its text, so a new field that should be cleared has to be added to this list.
        /// </summary>
        private void ClearRecord()
        {
            TxtPurExmGoods.Text = "";
            TxtPurExmGoodsNVAT.Text = "";
            TxtPurInPrincipqalAC.Text = "";
            TxtPurInPrincipqalACNVAT.Text = "";
            TxtAnyOtherPur.Text = "";
            TxtAnyOtherPurNVAT.Text = "";
            TxtInterstateSale.Text = "";
            TxtConsignment.Text = "";
            TxtSaleExGoods.Text = "";
            TxtSaleExGoodsNVAT.Text = "";
            TxtSaleInPrinciple.Text = "";
            TxtTaxpaidGoods.Text = "";
            TxtInterstateNonVatSale.Text = "";
            TxtAnyOtherSale.Text = "";
            TxtAnyOtherSaleNVAT.Text = "";
            TxtPurRegiDealer.Text = "";
            TxtPurRegiDealerNVAt.Text = "";
            TxtPurUnRegiDealer.Text = "";
            TxtPurUnRegiDealerNVAt.Text = "";
            TxtInterStatePur.Text = "";
            TxtSaleAgiinstInvoice.Text = "";
            TxtTotalSale.Text = "";
            TxtInterstateNonVatSale.Text = "";
            TxtSaleAgiinstInvoiceNVAT.Text = "";
            TxtSalesUnRegiDealerNVAT.Text = "";
            TxtTotalSaleNVAT.Text = "";
            TxtTotalPurVAT.Text = "";
            TxtTotalPurVATNVAT.Text = "";
            TxtInterStatePurNVAT.Text = "";
            // From here on the G and R purchase boxes, VAT and non-VAT, are cleared, followed by
            // the VAT G sale boxes. The non-VAT G sale boxes such as TxtGSalExeN are not in the
            // list.
            TxtGPur.Text  = "";
            TxtGPurUN.Text  = "";
            TxtGPurEx.Text = "";
            TxtGPurPrin.Text  = "";
            TxtGPurInt.Text  = "";
            TxtGPurOth.Text = "";
            TxtGPurTot.Text  = "";
            TxtRPur.Text  = "";
            TxtRPurUN.Text  = "";
            TxtRPurEx.Text = "";
            TxtRPurPrin.Text = "";
            TxtRPurInt.Text  = "";
            TxtRPurOth.Text = "";
            TxtRPurTot.Text  = "";
            TxtGPurN.Text  = "";
            TxtGPurUNN.Text  = "";
            TxtGPurExN.Text = "";
            TxtGPurPrinN.Text  = "";
            TxtGPurIntN.Text  = "";
            TxtGPurOthN.Text = "";
            TxtGPurTotN.Text  = "";
            TxtRPurN.Text  = "";
            TxtRPurUNN.Text  = "";
            TxtRPurExN.Text = "";
            TxtRPurPrinN.Text  = "";
            TxtRPurIntN.Text  = "";
            TxtRPurOthN.Text = "";
            TxtRPurTotN.Text  = "";
            TxtGSalR.Text  = "";
            TxtGSalUn.Text  = "";
            TxtGSalCon.Text = "";
            TxtGSalExe.Text  = "";
            TxtGSalPri.Text  = "";
            TxtGSalIn.Text  = "";
            TxtGSalOth.Text = "";
        }

        /// <summary>
        /// Loads the saved figures for the current return, using the same key as the save. Only the
        /// first row is used, and with no row the boxes keep their current text.
        /// </summary>
        private void FillRecord()
        {
            DbConnection dbcon = new DbConnection();
            DataTable dt = new DataTable();

            // Uses the same five-part key as the lookup in CmdSave_Click, so the row read here is
            // the one a save would update.
            dt = dbcon.Execute("Select * From tbldetailspurreg Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod +
                    " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
            // With no row, the four total methods are not called either, so the total boxes keep
            // whatever text they already had.
            if (dt.Rows.Count > 0)
            {
                // Each column is written back to the box the save reads it from, e.g. nSalPriN to
                // TxtSaleInPrinciple and nGSalGoodsN to TxtGSalGDN. ToString gives the column's
                // text form, and a database null becomes an empty string.
                TxtPurExmGoods.Text = dt.Rows[0]["nPurExe"].ToString();
                TxtPurExmGoodsNVAT.Text = dt.Rows[0]["nPurExeN"].ToString();
                TxtPurInPrincipqalAC.Text = dt.Rows[0]["nPurPri"].ToString();
                TxtPurInPrincipqalACNVAT.Text = dt.Rows[0]["nPurPriN"].ToString();
                TxtAnyOtherPur.Text = dt.Rows[0]["nPurOth"].ToString();
                TxtAnyOtherPurNVAT.Text = dt.Rows[0]["nPurOthN"].ToString();
                TxtConsignment.Text = dt.Rows[0]["nSalCon"].ToString();
                TxtSaleExGoods.Text = dt.Rows[0]["nSalExe"].ToString();
                TxtSaleExGoodsNVAT.Text = dt.Rows[0]["nSalExeN"].ToString();
                TxtSaleInPrinciple.Text = dt.Rows[0]["nSalPriN"].ToString();
                TxtTaxpaidGoods.Text = dt.Rows[0]["nSalGoodsN"].ToString();
                TxtInterstateNonVatSale.Text = dt.Rows[0]["nInterStateN"].ToString();
                TxtAnyOtherSale.Text = dt.Rows[0]["nSalOth"].ToString();
                TxtAnyOtherSaleNVAT.Text = dt.Rows[0]["nSalOthN"].ToString();
                TxtGPurEx.Text = dt.Rows[0]["nGPurExe"].ToString();
                TxtRPurEx.Text = dt.Rows[0]["nRPurExe"].ToString();
                TxtGPurExN.Text = dt.Rows[0]["nGPurExeN"].ToString();
                TxtRPurExN.Text = dt.Rows[0]["nRPurExeN"].ToString();
                TxtGPurOth.Text = dt.Rows[0]["nGPurOth"].ToString();
                TxtRPurOth.Text = dt.Rows[0]["nRPurOth"].ToString();
                TxtGPurOthN.Text = dt.Rows[0]["nGPurOthN"].ToString();
                TxtRPurOthN.Text = dt.Rows[0]["nRPurOthN"].ToString();
                // These two columns spell out "Sale" while the other sale columns use "Sal". The
                // names here must match the table exactly.
                TxtGSalCon.Text = dt.Rows[0]["nGSaleCon"].ToString();
                TxtRSalCon.Text = dt.Rows[0]["nRSaleCon"].ToString();
                TxtGSalExe.Text = dt.Rows[0]["nGSalExe"].ToString();
                TxtRSalExe.Text = dt.Rows[0]["nRSalExe"].ToString();
                TxtGSalExeN.Text = dt.Rows[0]["nGSalExeN"].ToString();
                TxtRSalExeN.Text = dt.Rows[0]["nRSalExeN"].ToString();
                TxtGSalOth.Text = dt.Rows[0]["nGSalOth"].ToString();
                TxtRSalOth.Text = dt.Rows[0]["nRSalOth"].ToString();
                TxtGSalOthN.Text = dt.Rows[0]["nGSalOthN"].ToString();
                TxtRSalOthN.Text = dt.Rows[0]["nRSalOthN"].ToString();
                // The goods columns are loaded last, but TotalNVatGoodsSale reads them through
                // TxtGSalGDN and TxtRSalGDN, so they must be set before the total calls below.
                TxtGSalGDN.Text = dt.Rows[0]["nGSalGoodsN"].ToString();
                TxtRSalGDN.Text = dt.Rows[0]["nRSalGoodsN"].ToString();

                // The total boxes are not stored in the table, so they are rebuilt from the loaded
                // fields. Each method reads only its own group of boxes, so the order of the four
                // calls does not matter.
                TotalVatGoodsPur();
                TotalNVatGoodsPur();
                TotalVatGoodsSale();
                TotalNVatGoodsSale();
            }
        }

        private void TxtPurRegiDealerNVAt_Load(object sender, EventArgs e)
        {
            // Visibility is assigned on every call, true only when Program.nPeriod is 17. Any
            // other period hides cmdImport even if it was shown before.
            cmdImport.Visible = Program.nPeriod == 17;
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // Closes only this screen. The detail screens have Program.Fm as their MDI parent, not
            // this form, so they are not closed with it.
            this.Close();
        }

        /// <summary>
        /// Steps run in this order: entry option, lock enabling, CalculationAGross, saved row and
        /// totals, dealer-type restrictions, then the shared totals. The last step reads boxes that
        /// the earlier steps fill.
        /// </summary>
        private void FrmDetailOfPurchaseSale_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

            // Zero selects net entry. Any other value selects gross.
            if (Program.nAutoCal == 0)
                OptNet.Checked = true;
            else
                OptGross.Checked = true;

            // With the period locked, the option buttons, the return (R) boxes and the listed
            // buttons are disabled, while the two principal-account boxes are switched on.
            if (Program.CheckLockPeriod() == false)
            {
                // Both options are locked after one of them was checked above, so the mode chosen
                // from Program.nAutoCal stays fixed for a locked period.
                OptNet.Enabled = OptGross.Enabled = false;
                // In this chained assignment every box in the chain receives false. TxtRSalGDN
                // gets the same value in a separate statement.
                TxtRPurEx.Enabled = TxtRPurExN.Enabled = TxtRPurOth.Enabled = TxtRPurOthN.Enabled = TxtRSalCon.Enabled = TxtRSalExe.Enabled =
                     TxtRSalExeN.Enabled = TxtRSalOth.Enabled = TxtRSalOthN.Enabled = false;
                CmdSalePAC.Enabled = checkBox7.Enabled = checkBox10.Enabled = checkBox9.Enabled =  false;
                TxtPurInPrincipqalACNVAT.Enabled = true;
                TxtSaleInPrinciple.Enabled = true;
                TxtRSalGDN.Enabled = false;
            }

            // Runs before FillRecord, so the totals recomputed from the saved row are the ones
            // left on screen.
            CalculationAGross();
            MDIMain frm = new MDIMain();
            FillRecord();

            // Exact text match on the status bar label. Because this runs after the lock block, it
            // disables the principal-account boxes again even when that block enabled them.
            if (Program.Fm.tsDealerType.Text.ToString() == "Composition Dealer")
            {
                // CmdDetails3 and CmdDetails6 open the interstate purchase and interstate sales
                // screens, so a composition dealer cannot reach either from here.
                CmdDetails3.Enabled = false;
                CmdDetails6.Enabled = false;
                CmdACdetail.Enabled = false;
                // TxtConsignment, TxtSaleInPrinciple and TxtTaxpaidGoods feed the sale totals.
                // Disabling them only stops editing, and the values loaded by FillRecord still
                // count in the sums.
                TxtConsignment.Enabled = false;
                TxtSaleInPrinciple.Enabled = false;
                TxtTaxpaidGoods.Enabled = false;
                TxtPurInPrincipqalAC.Enabled = false;
                TxtPurInPrincipqalACNVAT.Enabled = false;
            }

            // Same rule as after saving: the four total boxes must hold numeric text by this
            // point.
            ClsConFormXXVI.TotalPurVAT = Convert.ToDouble(TxtTotalPurVAT.Text) + Convert.ToDouble(TxtTotalPurVATNVAT.Text);
            // Running this on load means ClsConFormXXVI holds this return's figures as soon as the
            // form opens, not only after a save.
            ClsConFormXXVI.TotalPurNetVAT = Convert.ToDouble(TxtSalesUnRegiDealerNVAT.Text) + Convert.ToDouble(TxtTotalSaleNVAT.Text);
        }

        /// <summary>
        /// VAT purchase totals. The net figure is registered plus unregistered, less exempt,
        /// principal-account and interstate, plus other. Example: 1000 + 200 − 100 − 50 − 300 + 25
        /// = 775. The gross and return columns are plain sums. Each result goes through
        /// ClsCommon.CheckNegative before display.
        /// </summary>
        private void TotalVatGoodsPur()
        {
            // z holds the net figure for TxtTotalPurVAT, y the G column for TxtGPurTot and x the R
            // column for TxtRPurTot. The zero start is overwritten on the next lines.
            double z, y, x;
            z = y = x = 0;
            z = ClsCommon.val(TxtPurRegiDealer.Text) + ClsCommon.val(TxtPurUnRegiDealer.Text) - ClsCommon.val(TxtPurExmGoods.Text) - ClsCommon.val(TxtPurInPrincipqalAC.Text) - ClsCommon.val(TxtInterStatePur.Text) + ClsCommon.val(TxtAnyOtherPur.Text);
            // Every G term is added, exempt and interstate included, e.g. 400 + 100 + 50 + 30 + 20
            // + 10 = 610.
            y = ClsCommon.val(TxtGPur.Text) + ClsCommon.val(TxtGPurUN.Text) + ClsCommon.val(TxtGPurEx.Text) + ClsCommon.val(TxtGPurPrin.Text) + ClsCommon.val(TxtGPurInt.Text) + ClsCommon.val(TxtGPurOth.Text);
            x = ClsCommon.val(TxtRPur.Text) + ClsCommon.val(TxtRPurUN.Text) + ClsCommon.val(TxtRPurEx.Text) + ClsCommon.val(TxtRPurPrin.Text) + ClsCommon.val(TxtRPurInt.Text) + ClsCommon.val(TxtRPurOth.Text);
            TxtTotalPurVAT.Text = Convert.ToDouble(ClsCommon.CheckNegative(z)).ToString();
            TxtGPurTot.Text = Convert.ToDouble(ClsCommon.CheckNegative(y)).ToString();
            TxtRPurTot.Text = Convert.ToDouble(ClsCommon.CheckNegative(x)).ToString();
        }

        /// <summary>
        /// Same calculation as TotalVatGoodsPur, applied to the non-VAT purchase boxes.
        /// </summary>
        private void TotalNVatGoodsPur()
        {
            double z, y, x;
            z = y = x = 0;
            // TxtPurInPrincipqalACNVAT is subtracted here. For a composition dealer it is disabled
            // on load, but its text still enters the sum.
            z = ClsCommon.val(TxtPurRegiDealerNVAt.Text) + ClsCommon.val(TxtPurUnRegiDealerNVAt.Text) - ClsCommon.val(TxtPurExmGoodsNVAT.Text) - ClsCommon.val(TxtPurInPrincipqalACNVAT.Text) - ClsCommon.val(TxtInterStatePurNVAT.Text) + ClsCommon.val(TxtAnyOtherPurNVAT.Text);
            y = ClsCommon.val(TxtGPurN.Text) + ClsCommon.val(TxtGPurUNN.Text) + ClsCommon.val(TxtGPurExN.Text) + ClsCommon.val(TxtGPurPrinN.Text) + ClsCommon.val(TxtGPurIntN.Text) + ClsCommon.val(TxtGPurOthN.Text);
            x = ClsCommon.val(TxtRPurN.Text) + ClsCommon.val(TxtRPurUNN.Text) + ClsCommon.val(TxtRPurExN.Text) + ClsCommon.val(TxtRPurPrinN.Text) + ClsCommon.val(TxtRPurIntN.Text) + ClsCommon.val(TxtRPurOthN.Text);
            // TxtTotalPurVATNVAT is the second addend of ClsConFormXXVI.TotalPurVAT, both on load
            // and after a save.
            TxtTotalPurVATNVAT.Text =Convert.ToDouble(ClsCommon.CheckNegative(z)).ToString();
            TxtGPurTotN.Text = Convert.ToDouble(ClsCommon.CheckNegative(y)).ToString();
            TxtRPurTotN.Text = Convert.ToDouble(ClsCommon.CheckNegative(x)).ToString();
        }

        /// <summary>
        /// VAT sale totals. The net figure is invoice plus unregistered plus consignment, less
        /// exempt, TxtNSalePrin and TxtTotalSale, plus other. Example: 5000 + 1000 + 400 − 600 −
        /// 200 − 800 + 100 = 4900. It is written to TxtSalesUnRegiDealerNVAT, which the save reads
        /// as a sale total.
        /// </summary>
        private void TotalVatGoodsSale()
        {
            double z, y, x;
            z = y = x = 0;
            // TxtNSalePrin and TxtTotalSale are not among the columns this form saves or loads, so
            // their terms come only from whatever text those boxes hold.
            z = ClsCommon.val(TxtSaleAgiinstInvoice.Text) + ClsCommon.val(TxtSalesUnRegiDealer.Text) + ClsCommon.val(TxtConsignment.Text) - ClsCommon.val(TxtSaleExGoods.Text) - ClsCommon.val(TxtNSalePrin.Text) - ClsCommon.val(TxtTotalSale.Text) + ClsCommon.val(TxtAnyOtherSale.Text);
            // Seven G sale boxes are summed, one more than on the purchase side, e.g. 100 in each
            // gives 700.
            y = ClsCommon.val(TxtGSalR.Text) + ClsCommon.val(TxtGSalUn.Text) + ClsCommon.val(TxtGSalCon.Text) + ClsCommon.val(TxtGSalExe.Text) + ClsCommon.val(TxtGSalPri.Text) + ClsCommon.val(TxtGSalIn.Text) + ClsCommon.val(TxtGSalOth.Text);
            x = ClsCommon.val(TxtRSalR.Text) + ClsCommon.val(TxtRSalUn.Text) + ClsCommon.val(TxtRSalCon.Text) + ClsCommon.val(TxtRSalExe.Text) + ClsCommon.val(TxtRSalPri.Text) + ClsCommon.val(TxtRSalIn.Text) + ClsCommon.val(TxtRSalOth.Text);
            TxtSalesUnRegiDealerNVAT.Text = Convert.ToDouble(ClsCommon.CheckNegative(z)).ToString();
            TxtGSalTot.Text = Convert.ToDouble(ClsCommon.CheckNegative(y)).ToString();
            TxtRSalTot.Text = Convert.ToDouble(ClsCommon.CheckNegative(x)).ToString();
        }

        /// <summary>
        /// Non-VAT sale totals. Here exempt goods and tax-paid goods are added, while
        /// principal-account and interstate non-VAT sales are subtracted. Example: 2000 + 300 + 100
        /// − 50 + 150 − 300 + 20 = 2220.
        /// </summary>
        private void TotalNVatGoodsSale()
        {
            double z, y, x;
            z = y = x = 0;
            // TxtInterstateSale, which the save stores as nSalUnD, is added here.
            // TxtSaleInPrinciple and TxtInterstateNonVatSale are the only terms subtracted.
            z = ClsCommon.val(TxtSaleAgiinstInvoiceNVAT.Text) + ClsCommon.val(TxtInterstateSale.Text) + ClsCommon.val(TxtSaleExGoodsNVAT.Text) - ClsCommon.val(TxtSaleInPrinciple.Text) + ClsCommon.val(TxtTaxpaidGoods.Text) - ClsCommon.val(TxtInterstateNonVatSale.Text) + ClsCommon.val(TxtAnyOtherSaleNVAT.Text);
            // TxtGSalGDN is part of this sum, so the goods value loaded from nGSalGoodsN changes
            // TxtGSalTotN.
            y = ClsCommon.val(TxtGSalRN.Text) + ClsCommon.val(TxtGSalUnN.Text) + ClsCommon.val(TxtGSalExeN.Text) + ClsCommon.val(TxtGSalPriN.Text) + ClsCommon.val(TxtGSalGDN.Text) + ClsCommon.val(TxtGSalInN.Text) + ClsCommon.val(TxtGSalOthN.Text);
            x = ClsCommon.val(TxtRSalRN.Text) + ClsCommon.val(TxtRSalUnN.Text) + ClsCommon.val(TxtRSalExeN.Text) + ClsCommon.val(TxtRSalPriN.Text) + ClsCommon.val(TxtRSalGDN.Text) + ClsCommon.val(TxtRSalInN.Text) + ClsCommon.val(TxtRSalOthN.Text);
            // TxtTotalSaleNVAT is added to TxtSalesUnRegiDealerNVAT to give
            // ClsConFormXXVI.TotalPurNetVAT.
            TxtTotalSaleNVAT.Text = Convert.ToDouble(ClsCommon.CheckNegative(z)).ToString();
            TxtGSalTotN.Text = Convert.ToDouble(ClsCommon.CheckNegative(y)).ToString();
            TxtRSalTotN.Text = Convert.ToDouble(ClsCommon.CheckNegative(x)).ToString();
        }

        /// <summary>
        /// Totals refresh only when focus leaves the box, not on each keystroke.
        /// </summary>
        private void TxtPurRegiDealer_Leave(object sender, EventArgs e)
        {
            // Only the VAT purchase group is recomputed. The sale and non-VAT totals keep their
            // previous text until their own handlers or FillRecord run.
            TotalVatGoodsPur();
        }

        private void TxtPurRegiDealerNVAt_Leave(object sender, EventArgs e)
        {
            // Recomputes only the non-VAT purchase totals, including TxtTotalPurVATNVAT, which the
            // save adds into TotalPurVAT.
            TotalNVatGoodsPur();
        }

        private void TxtSaleAgiinstInvoice_Leave(object sender, EventArgs e)
        {
            // TxtSalesUnRegiDealerNVAT changes here, so a later save uses the new value for
            // TotalPurNetVAT.
            TotalVatGoodsSale();
        }

        private void TxtSaleAgiinstInvoiceNVAT_Leave(object sender, EventArgs e)
        {
            // Refreshes TxtTotalSaleNVAT and the non-VAT G and R sale totals, the other half of
            // TotalPurNetVAT at the next save.
            TotalNVatGoodsSale();
        }
    }
}
