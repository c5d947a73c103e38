/*
 * Runs the program's main MDI window and routes every menu and toolbar command to a child form,
 * report class, template or file copy. On load it restores the client, year, period and return
 * saved at the last close. If that exact return is gone it falls back to the saved client alone,
 * and then to the first client in tblclientmaster. It then sets the registration state, the backup
 * reminder and the auto-calculation flag. The handlers share no fields of their own. They read
 * static state on Program, such as nCodeNo, cFinYear, nPeriod, nReturnID, nOfficeID and
 * IsRegister, and closing writes the selection back to the per-user settings store for the next
 * load.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Microsoft.VisualBasic;

using System.IO;

using CYLAVIK.Classes;
using ICSharpCode.SharpZipLib.Zip;

namespace CYLAVIK.Forms
{
    public partial class MDIMain : Form
    {

        public MDIMain()
        {
            // InitializeComponent creates the designer controls, such as toolStripServer,
            // tsRegistration and saveFileDialog1, that the load and menu handlers below write to,
            // so it has to run before any of them.
            InitializeComponent();
        }

        /// <summary>
        /// Escapes text for use inside a single-quoted SQL literal. Each backslash is doubled
        /// first, then each quote is doubled, so "O'Ne\il" becomes "O''Ne\\il". Null becomes an
        /// empty string, so callers never build a literal from null.
        /// </summary>
        private static string SqlText(string value)
        {
            // Neither replacement produces a character that the other one searches for, so the two
            // steps give the same result in either order.
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Runs when the main window loads. It restores the last client, year, period and return
        /// that were saved on closing. It then checks registration, shows the backup reminder and
        /// sets the auto-calculation flag. The order matters because CheckRegistration reads
        /// Program.cFinYear, which the selection steps feed.
        /// </summary>
        private void MDIMain_Load(object sender, EventArgs e)
        {
            // The empty table only gives Ds a value. Each branch below replaces it with the result
            // of Con.Execute before any row is read.
            DataTable Ds = new DataTable();
            string vServer = Program.LenString;
            // Program.LenString must hold at least four comma-separated parts, because the fourth
            // part is shown as the server name. Fewer parts throw an IndexOutOfRangeException
            // here.
            string[] ArServer =vServer.Split(new char[] { ',' });
            string Vr;
            int vCode, vYear, vPeriod, vRetID;
            int nCode;
            string strSQL;
            CYLAVIK.BackupRestore.FrmAutoBackupReminder Frm;
            // The title gets the version and either " LAN Version" or " Localhost", depending on
            // Program.CheckLanVersion.
            Text = Text + " " + Program.Ver + ((Program.CheckLanVersion())? " LAN Version" : " Localhost");
            
            Vr = Con.ExecuteResult("Select Revision From  dbversion");
            // The status-bar text is the fourth comma-separated field. For example, a LenString of
            // "a,b,c,d" puts "d" on the bar.
            toolStripServer.Text = ArServer[3];
            // The stored selection is read from the per-user VB settings store, in the same
            // section and keys that MDIMain_FormClosing writes. Convert.ToInt16 limits each value
            // to -32768..32767, and any other text throws.
            vCode = Convert.ToInt16(Interaction.GetSetting("UPVAT", "Selection", "Code", "1"));
            // Prefixing "0" makes an empty stored value parse as 0 instead of throwing. The
            // default "2009" becomes "02009", which is still 2009.
            vYear = Convert.ToInt16("0"+Interaction.GetSetting("UPVAT", "Selection", "FinYear", "2009")); 
            // Period and ReturnID get no "0" prefix because MDIMain_FormClosing always saves them
            // from a number. FinYear can be saved as an empty string when cFinYear is null, and
            // its prefix absorbs that case.
            vPeriod = Convert.ToInt16(Interaction.GetSetting("UPVAT", "Selection", "Period", "1"));
            vRetID = Convert.ToInt16(Interaction.GetSetting("UPVAT", "Selection", "ReturnID", "0"));
            // OfficeID uses the same "0" prefix, so a blank setting gives office 0. That office id
            // later filters the per-office reports.
            Program.nOfficeID = Convert.ToInt16("0"+ Interaction.GetSetting("UPVAT", "Selection", "OfficeID", "0"));
            
            // The IF turns nDealerType 0 into "VAT Dealer" and anything else into "Composition
            // Dealer". MnuRptFormXXIVA_Click later compares the dealer-type label against that
            // exact text, so the two strings must stay in step. The integers are concatenated
            // straight into the SQL.
            strSQL = "Select *,IF(nDealerType=0,'VAT Dealer','Composition Dealer') as  `TypeofDealer`,cName from tblreturnperiod left join tbllistfill on nperiod=nID and cType='Period' where nCodeNo=" + vCode +
                         " and nFinYear=" + vYear +
                         " and nPeriod=" + vPeriod + " and nReturnID=" + vRetID ;
            // The query carries all four saved keys. If several rows still match, only row 0 is
            // read below, and its nFinYear, nPeriod and nReturnID feed SetClientInfo.
            Ds = Con.Execute(strSQL, "Period");
            // This is the first fallback tier: the exact saved client, year, period and return
            // exist.
            if (Ds.Rows.Count > 0)
            {
                 // The year label is built as "start-(start+1)". For example, nFinYear 2012 gives
                 // "2012-2013".
                 ClsCommon.SetClientInfo(vCode,Convert.ToInt16(Ds.Rows[0]["nFinYear"].ToString()) + "-" + (Convert.ToInt16(Ds.Rows[0]["nFinYear"].ToString()) + 1), Convert.ToInt16(Ds.Rows[0]["nPeriod"].ToString()), Convert.ToInt16(Ds.Rows[0]["nReturnID"].ToString()));
            }
            else if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblclientmaster where nCodeNo=" + vCode)) != 0)
            {
                // This second tier is reached when the saved client still exists but its saved
                // period row does not. The client is selected with an empty year label and period
                // and return both 0, so no period is active.
                ClsCommon.SetClientInfo(vCode, "", 0, 0);
            }
            else
            {
                // This needs at least one row in tblclientmaster. An empty or non-numeric result
                // makes Convert.ToInt16 throw.
                nCode = Convert.ToInt16(Con.ExecuteResult("Select nCodeNo From tblclientmaster"));

                // This repeats the first query's columns and join but filters only on the fallback
                // client, so any of its period rows can qualify.
                strSQL = "Select *,IF(nDealerType=0,'VAT Dealer','Composition Dealer') as  `TypeofDealer`,cName from tblreturnperiod left join tbllistfill on nperiod=nID and cType='Period' where nCodeNo=" + nCode;
                // There is no year, period or return filter here, so the first period row returned
                // for that client is used.
                Ds = Con.Execute(strSQL, "Period");
                if (Ds.Rows.Count > 0)
                {
                    // The label is built the same way as in the first tier. For example, nFinYear
                    // 2014 on the first row gives "2014-2015".
                    ClsCommon.SetClientInfo(nCode, Convert.ToInt16(Ds.Rows[0]["nFinYear"].ToString()) + "-" + (Convert.ToInt16(Ds.Rows[0]["nFinYear"].ToString()) + 1), Convert.ToInt16(Ds.Rows[0]["nPeriod"].ToString()), Convert.ToInt16(Ds.Rows[0]["nReturnID"].ToString()));
                }
                else
                {
                    // The fallback client has no rows in tblreturnperiod, so, as in the second
                    // tier, it is selected without a year label, period or return.
                    ClsCommon.SetClientInfo(nCode, "", 0, 0);
                }
            }
            // When the registration year is older, this shows tsRegistration and calls
            // RegSoft(true) before the backup reminder appears. The IsRegister value it leaves
            // decides which branch the reminder takes just below.
            CheckRegistration();

            // The reminder is suppressed only when the stored REMIND value is exactly "True". Any
            // other value, including none, shows it.
            string bln = Con.ExecuteResult("Select cName from tblListFill where cType ='REMIND'");
            if (bln != "True")
            {
                // Unregistered copies get a message instead of the reminder form.
                if (Program.IsRegister)
                {
                    Frm = new BackupRestore.FrmAutoBackupReminder();
                    // ShowDialog blocks, so the rest of the load, including the AUTOCAL and lock
                    // checks, waits until the reminder form is closed.
                    Frm.ShowDialog(this);
                }
                else
                {
                    // An unregistered copy sees this message on every start unless REMIND is
                    // stored as "True".
                    MessageBox.Show("Auto Backup feature is not allow in Demo Version", "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            // The flag is only ever set to 1 here. Nothing in this method resets it to 0.
            if (Con.ExecuteResult("Select cName from tbllistfill where cType='AUTOCAL'") == "1")
            {
                Program.nAutoCal = 1;
            }
            // An unlocked period also forces auto-calculation on, whatever the AUTOCAL setting
            // says.
            if (!Program.CheckLockPeriod())
            {
                Program.nAutoCal = 1;
            }
          }

        /// <summary>
        /// Marks the copy as unregistered when its registration year is earlier than the selected
        /// financial year. For example, a registration year of 2011 with financial year 2012 shows
        /// the Registration label and starts registration. When cRegisterYear is null or empty,
        /// IsRegister and the label are left unchanged. Both years must parse as Int16.
        /// </summary>
        public void CheckRegistration()
        {
            CheckRegistration Chk = new CYLAVIK.Classes.CheckRegistration();
            // Program.cRegisterYear is read only after ISRegistration has run on this new
            // instance.
            Chk.ISRegistration();
            if ((Program.cRegisterYear ?? "") != "")
            {
                // A registration year equal to or later than the financial year takes the else
                // branch. For example, 2012 against 2012 counts as registered.
                if (Convert.ToInt16(Program.cRegisterYear) < Convert.ToInt16(Program.cFinYear))
                {
                    Program.IsRegister = false;
                    tsRegistration.Visible = true;
                    // RegSoft gets true here. tsRegistration_Click calls it with no argument.
                    Chk.RegSoft(true);
                }
                else
                {
                    Program.IsRegister = true;
                    // CheckRegistration is public and can run again after the year changes, so
                    // this branch also hides a label that an earlier call made visible.
                    tsRegistration.Visible = false;
                }
            }
        }

        /// <summary>
        /// Opens client information and moves the grid selection to the current client. The first
        /// column of GrdClientMaster must hold the client code. The loop stops at the first match.
        /// </summary>
        private void MnuCMaster_Click(object sender, EventArgs e)
        {
            FrmClientInformation fm = new FrmClientInformation();
            fm.MdiParent = this;
           
            // Every MDI-child handler in this class uses the same order: set MdiParent, pass the
            // new form to ClsCommon.CloseAllForm, then call Show.
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
            // Show is called before the scan so that the grid has been filled when its rows are
            // read.
            for (int i = 0; i < fm.GrdClientMaster.Rows.Count ; i++)
            {
                // Convert.ToInt16 turns a null cell value into 0 and throws on non-numeric text.
                // This comparison sits outside the try below, so such a throw is not caught.
                if (Program.nCodeNo == Convert.ToInt16(fm.GrdClientMaster[0, i].Value))
                {
                    // Selection errors are ignored, for example when CurrentRow is null on a grid
                    // with no current row. The form stays open either way.
                    try
                    {
                        fm.GrdClientMaster.ClearSelection();
                        // If CurrentRow is null this line throws, and the catch then also skips
                        // selecting row i and calling SetDefaultRecord.
                        fm.GrdClientMaster.Rows[fm.GrdClientMaster.CurrentRow.Index].Selected  = false;
                        fm.GrdClientMaster.Rows[i].Selected = true;
                        // SetDefaultRecord receives the grid row index, not the client code.
                        fm.SetDefaultRecord(i);
                    }
                    catch { }
                    // When no row matches Program.nCodeNo, the loop ends without a return and the
                    // form keeps whatever selection it opened with.
                    return;
                }
            }
        }

        /// <summary>
        /// The same form serves customers and suppliers. The static vType is set before Show so
        /// that the form loads as a customer list. MnuSuppList_Click sets "SUPP" the same way.
        /// </summary>
        private void MnuReg_Click(object sender, EventArgs e)
        {
            FrmDtlCustomerSupplier fm = new FrmDtlCustomerSupplier();
            // vType is static, so its value is shared by every FrmDtlCustomerSupplier. The one
            // left in place is whichever of "CUST" or "SUPP" was set last.
            FrmDtlCustomerSupplier.vType = "CUST";
            fm.Text = "Detail of Customer";
            fm.MdiParent = this;
           
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
           
        }

        private void MnuVAT_Click(object sender, EventArgs e)
        {
            FrmPartI fm = new FrmPartI();
            fm.MdiParent = this;
           
            // Unlike most handlers here, this one does not call ClsCommon.CloseAllForm before
            // Show.
            fm.Show ();
        }

        private void interstateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sales and purchases each have two register forms, one for interstate trade and one
            // for trade within the state. These four handlers open them with the shared MDI
            // pattern.
            FrmDetailOfInterstateSale fm = new FrmDetailOfInterstateSale();
           
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show();
        }

        private void localToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmDetailOfSaleWithinState fm = new FrmDetailOfSaleWithinState();
           
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        private void interstateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FrmDetailOfInterstatePurchase fm = new FrmDetailOfInterstatePurchase();
           
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show();
        }

        private void localToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FrmPurchaseFromRegUnRegDealer fm = new FrmPurchaseFromRegUnRegDealer();
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        private void MnuPeriodDetail_Click(object sender, EventArgs e)
        {
            // The return-period form edits the tblreturnperiod rows that MDIMain_Load reads to
            // restore the selection.
            FrmReturnPeriod fm = new FrmReturnPeriod();
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        /// <summary>
        /// From year 2010 on, the mapping form opens when the current return already has commodity
        /// ids in the range 1..2756. Otherwise, and for earlier years, the commodity detail form
        /// opens. The period and return ids are concatenated; the year is escaped through SqlText.
        /// </summary>
        private void MnuCommDetail_Click(object sender, EventArgs e)
        {
            DataTable Dt = new DataTable();
            // This local DbConnection hides the Con used by MDIMain_Load and MDIMain_FormClosing,
            // so the query below runs on its own connection object.
            DbConnection Con = new DbConnection();
            if (ClsCommon.val(Program.cFinYear) >= 2010)
            {
             // For example, client 5, year "2011", period 3 and return 0 ask for that single
             // return's detail rows whose commodity id is between 1 and 2756 and which join to
             // tblcommoditymaster. One such row is enough to pick the mapping form.
             Dt = Con.Execute("Select TBL.cCommId as `Comm` from tblcommoditydetails as TBL Inner join  tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where  TBL.nCodeNo=" + Program.nCodeNo + " and TBL.nFinYear='" + SqlText(Program.cFinYear) + "' and TBL.nPeriod =" + Program.nPeriod + " and TBL.nReturnID=" + Program.nReturnID + " and ( TBL.cCommId > 0 and TBL.cCommId <=2756) order By TBL.nRecid", "DATA");
             if (Dt.Rows.Count > 0)
             {
                 FrmCommdityMapping fm1 = new FrmCommdityMapping();
                 fm1.MdiParent = this;
                 ClsCommon.CloseAllForm(fm1);
                 fm1.Show();
             }
             else
             {
                 // No detail row in that id range, or none joined to the master, sends year 2010
                 // and later to the same commodity detail form as earlier years.
                 FrmCommodityDetail fm = new FrmCommodityDetail();
                 fm.MdiParent = this;
                 ClsCommon.CloseAllForm(fm);
                 fm.Show();
             }
            }
            else
            {
                // Years before 2010 open the detail form without running the query at all.
                FrmCommodityDetail fm = new FrmCommodityDetail();
                fm.MdiParent = this;
                ClsCommon.CloseAllForm(fm);
                fm.Show();
            }
        }

        private void MnuSelClient_Click(object sender, EventArgs e)
        {
            // The client-selection form opens modeless as an MDI child. Period selection, by
            // contrast, is modal.
            FrmSelectClient fm = new FrmSelectClient();
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        /// <summary>
        /// Period selection is modal with this window as owner. It is not made an MDI child,
        /// because a modal dialog cannot be one.
        /// </summary>
        private void MnuSelectPrd_Click(object sender, EventArgs e)
        {
            FrmSelectPeriod fm = new FrmSelectPeriod();
            ClsCommon.CloseAllForm(fm);
            // ShowDialog(this) blocks until the period form closes. Anything it changes on Program
            // is therefore in place when this handler returns.
            fm.ShowDialog(this);
        }

        private void MnuSuppList_Click(object sender, EventArgs e)
        {
            FrmDtlCustomerSupplier fm = new FrmDtlCustomerSupplier();
            FrmDtlCustomerSupplier.vType = "SUPP";
            fm.Text = "Detail of Supplier";
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        private void MnuConstDetail_Click(object sender, EventArgs e)
        {
            FrmConsultantInformation fm = new FrmConsultantInformation();
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        private void MnuAuditMis_Click(object sender, EventArgs e)
        {
            FrmApplicableAuditMIS fm = new FrmApplicableAuditMIS();
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        private void MnuReturnMIS_Click(object sender, EventArgs e)
        {
            FrmReturnMIS fm = new FrmReturnMIS();
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        /// <summary>
        /// The audit report opens only for period 17, which the message calls the annual period.
        /// Otherwise the user is sent to period selection.
        /// </summary>
        private void MnuAuditReport_Click(object sender, EventArgs e)
        {
            if (Program.nPeriod != 17)
            {
                MessageBox.Show("Audit Report active in Annual Period, Please change Period and try again.", "Audit Report", MessageBoxButtons.OK, MessageBoxIcon.Information );

                FrmSelectPeriod Frm = new FrmSelectPeriod();
                ClsCommon.CloseAllForm(Frm);
                Frm.ShowDialog(this);
                // After the period dialog closes the handler returns without retrying, so the user
                // has to choose the menu again once the annual period is selected.
                return;
            }
            // As in MnuCommDetail_Click, a local DbConnection is used here instead of the
            // class-level Con.
            DbConnection Con = new DbConnection();
            // The "0" prefix turns an empty result into "0" and keeps "1" as "01", which is still
            // 1. Only a value of 1 opens the report; anything else opens Audit MIS.
            string  strData ="0";
            if (Convert.ToInt16(strData + Con.ExecuteResult("select ifnull(nISAudit,0) from tblauditmis where ncodeNo=" + Program.nCodeNo + " and nFinYear='" + SqlText(Program.cFinYear) + "'")) == 1)
            {
                // A positive audit flag opens FrmPartI, the same form that MnuVAT_Click opens.
                FrmPartI Frm1 = new FrmPartI();
                Frm1.MdiParent = this;
                ClsCommon.CloseAllForm(Frm1);
                Frm1.Show();
            }
            else
            {
                MessageBox.Show("Audit Report not Applicable, Please check Audit MIS(Transaction > Audit MIS) and try again.", "Audit Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The user is sent to the Audit MIS form, where the nISAudit value read above is
                // held.
                FrmApplicableAuditMIS Frm = new FrmApplicableAuditMIS();
                Frm.MdiParent = this;
                ClsCommon.CloseAllForm(Frm);
                Frm.Show();
            }
        }

        private void MnuSaleRetReg_Click(object sender, EventArgs e)
        {
            FrmSalesReturnDetail fm = new FrmSalesReturnDetail();
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show();
        }

        private void MnuCreditNote_Click(object sender, EventArgs e)
        {
            // The credit-note list opens with the same close-then-show pattern as the other
            // registers.
            FrmListOfCerditNoteIssued fm = new FrmListOfCerditNoteIssued();
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show();
        }

        private void MnuDetailDec_Click(object sender, EventArgs e)
        {
            FrmDeclarationForm fm = new FrmDeclarationForm();
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        private void MnuQtanDetail_Click(object sender, EventArgs e)
        {
            FrmQuantitativeTallyOfGoods fm = new FrmQuantitativeTallyOfGoods();
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        /// <summary>
        /// Only year 2008 opens a form. Years 2009 through 2013 show a message, and any other year
        /// does nothing. Convert.ToInt16 throws if cFinYear is not numeric.
        /// </summary>
        private void MnuComRetAccount_Click(object sender, EventArgs e)
        {
            // Each branch parses cFinYear again. A value that matches none of 2008 to 2013 falls
            // through every test and the method ends without feedback.
            if (Convert.ToInt16(Program.cFinYear) == 2008)
            {
                FrmCompOfRtnACVersionOfTurn fm = new FrmCompOfRtnACVersionOfTurn();
                fm.MdiParent = this;
                ClsCommon.CloseAllForm(fm);
                fm.Show();
                return;
            }
            else if (Convert.ToInt16(Program.cFinYear) == 2009)
            {
                // The message shows the span as year-(year+1), the same pattern MDIMain_Load uses
                // for the client label.
                MessageBox.Show("This is Financial Year 2009-2010 \nForm will be Provided Later.", "", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return;
            }
            else if (Convert.ToInt16(Program.cFinYear) == 2010)
            {
                MessageBox.Show("This is Financial Year 2010-2011 \nForm will be Provided Later.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (Convert.ToInt16(Program.cFinYear) == 2011)
            {
                MessageBox.Show("This is Financial Year 2011-2012 \nForm will be Provided Later.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (Convert.ToInt16(Program.cFinYear) == 2012)
            {
                MessageBox.Show("This is Financial Year 2012-2013 \nForm will be Provided Later.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (Convert.ToInt16(Program.cFinYear) == 2013)
            {
                MessageBox.Show("This is Financial Year 2013-2014 \nForm will be Provided Later.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// The VAT and CST menus share one payment form. The static vPayType must be set before
        /// Show.
        /// </summary>
        private void MnuVATDetail_Click(object sender, EventArgs e)
        {
            FrmVATCSTPaymentDetail fm = new FrmVATCSTPaymentDetail();
            // The VAT and CST handlers differ only in the vPayType value and the window title.
            // Because the field is static, the last one set applies to later reads.
            FrmVATCSTPaymentDetail.vPayType = "VAT";
            fm.Text = "VAT Payment Details";
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        private void MnuCSTDetail_Click(object sender, EventArgs e)
        {
            FrmVATCSTPaymentDetail fm = new FrmVATCSTPaymentDetail();
            // "CST" selects the second mode of the shared payment form.
            FrmVATCSTPaymentDetail.vPayType = "CST";
            fm.Text = "CST Payment Details";
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so this menu, the toolbar button and MnuExit_Click all go
            // through the backup reminder, the exit question and the settings save.
            this.Close();
        }

        private void TBSExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The backup reminder runs before the exit question, so it appears even when the user then
        /// cancels.
        /// </summary>
        private void MDIMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            CYLAVIK.BackupRestore.FrmAutoBackupReminder Frm;
            // REMIND is read again on closing, so a change made while the program runs takes
            // effect at exit.
            string bln = Con.ExecuteResult("Select cName from tblListFill where cType ='REMIND'");
            if (bln != "True")
            {
                // Unlike the load step, an unregistered copy gets no demo message at exit. The
                // reminder is skipped silently.
                if (Program.IsRegister)
                {
                    Frm = new CYLAVIK.BackupRestore.FrmAutoBackupReminder();
                    Frm.ShowDialog(this);
                }
            }
            // The dialog result is compared through its enum name. Answering "No" cancels the
            // close.
            if ((MessageBox.Show("Are You sure, Do you want exit?", "UP VAT", MessageBoxButtons.YesNo, MessageBoxIcon.Question)).ToString() == "No")
            {
                // Setting Cancel keeps the window open. The settings below are still written
                // because nothing returns early here.
                e.Cancel = true;
            }
            // The selection is saved even when closing was cancelled. MDIMain_Load reads these
            // keys back, so the key names must match there.
            Interaction.SaveSetting("UPVAT", "Selection", "Code", Program.nCodeNo.ToString());
            // A null cFinYear is saved as an empty string, which the "0" prefix in MDIMain_Load
            // reads back as year 0.
            Interaction.SaveSetting("UPVAT", "Selection", "FinYear", Program.cFinYear ?? "");
            Interaction.SaveSetting("UPVAT", "Selection", "Period", Program.nPeriod.ToString());
            Interaction.SaveSetting("UPVAT", "Selection", "ReturnID", Program.nReturnID.ToString());
            Interaction.SaveSetting("UPVAT", "Selection", "OfficeID", Program.nOfficeID.ToString());
        }

        /// <summary>
        /// Each blank form opens a fixed template from the Reports folder under Program.vDataPath
        /// through ClsCommon.StartKDKWord. This handler has no existence check.
        /// </summary>
        private void formVIIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Refresh repaints the main window before the template is opened, which may take a
            // while.
            this.Refresh();
            // The template path is Program.vDataPath joined with the Reports folder. For example,
            // a data path of C:\Data gives C:\Data\Reports\FormVII.ZEN.
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\FormVII.ZEN");
            oWord.ShowWord();
        }

        private void MnuRptblnkFormXXIII_Click(object sender, EventArgs e)
        {
            this.Refresh();
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\FormXXIII.ZEN");
            oWord.ShowWord();
        }

        private void MnuRptblnkFormXXIV_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // Extension letter case differs between templates here (.zen and .ZEN). File names on
            // Windows are matched without regard to case.
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form24.zen");
            oWord.ShowWord();
        }

        private void MnuRptblnkFormXXIVA_Click(object sender, EventArgs e)
        {
            this.Refresh();
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form24A.zen");
            oWord.ShowWord();
        }

        private void MnuRptblnkFormXXVI_Click(object sender, EventArgs e)
        {
            this.Refresh();
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form26N.ZEN");
            oWord.ShowWord();
        }

        private void formXXVIAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form26AN.ZEN");
            oWord.ShowWord();
        }

        private void kDKWordToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // This overload gets no template path, unlike the blank-form handlers that pass a file
            // under Reports or BlankReports.
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord();
            oWord.ShowWord();
        }

        /// <summary>
        /// Report handlers call Refresh before and after creating the report object so the window
        /// repaints before a possibly long run. A non-empty return string is treated as an error
        /// message.
        /// </summary>
        private void MnuRptFormVIII_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // The report object is created and its method called in the same handler, so each menu
            // click builds a fresh instance.
            ClsFormVII oRpt = new ClsFormVII();
            this.Refresh();
            string strMsg;
            strMsg = oRpt.RptFormVII();
            if (strMsg != "")
            {
                // The error icon is used for any non-empty text the report returns. An empty
                // string means nothing is shown.
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MnuRptFormXXIII_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsFormXXIII oRpt = new ClsFormXXIII();
            this.Refresh();
            string strMsg;
            strMsg = oRpt.RptFormXXIII();
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MnuRptFormXXIV_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // This is the per-office variant. formXXIVConsolidatedToolStripMenuItem_Click runs the
            // same class with an empty filter.
            ClsConFormXXIV Rpt = new ClsConFormXXIV();
            this.Refresh();
            // The string is appended to the report's filter as an extra SQL clause, so it must
            // start with "and". The consolidated variants pass "" to cover every office.
            string wrStr = "and nOfficeID = " + Program.nOfficeID;
            string strMsg = "";
            strMsg = Rpt.RptFormXXIV(wrStr);
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The gate compares the status-bar text set from the TypeofDealer alias, read through
        /// Program.Fm. Changing either string breaks this check.
        /// </summary>
        private void MnuRptFormXXIVA_Click(object sender, EventArgs e)
        {
            // The label is read through Program.Fm rather than through this instance's own field.
            if (Program.Fm.tsDealerType.Text.ToString() != "Composition Dealer")
            {
                // The method returns before any report object is created, so a VAT dealer never
                // reaches ReportXXIVA.
                MessageBox.Show("Applicable Only in Composition Dealer \nPlease change Dealer Type and try again.", "XXIV-A", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.Refresh();
            ClsConFormXXIVA Rpt = new ClsConFormXXIVA();
            this.Refresh();
            // For example, office 3 gives "and nOfficeID = 3". Office 0, the value a blank setting
            // loads as, gives "and nOfficeID = 0", not the unfiltered report.
            string wrStr = "and nOfficeID = " + Program.nOfficeID;
            string strMsg;
            strMsg = Rpt.ReportXXIVA(wrStr);
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MnuRptFormXXVI_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsConFormXXVI Rpt = new ClsConFormXXVI();
            this.Refresh();
            // Same office clause as Form XXIV. The consolidated Form XXVI handler passes an empty
            // string instead.
            string wrStr = "and nOfficeID = " + Program.nOfficeID;
            string strMsg = "";
            strMsg = Rpt.ReportXXVI(wrStr);
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void formXXVIAToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsConFormXXVIA Rpt = new ClsConFormXXVIA();
            this.Refresh();
            // Same office clause. formXXVAConsolidatedToolStripMenuItem_Click runs this report
            // class without it.
            string wrStr = "and nOfficeID = " + Program.nOfficeID;
            string strMsg = "";
            strMsg = Rpt.ReportXXVIA(wrStr);
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MnuRptFormI_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Backup and restore are open only to registered copies.
        /// </summary>
        private void MnuBackup_Click(object sender, EventArgs e)
        {
            // Manual backup has the same gate as the load-time reminder, and both use the same
            // demo message.
            if (Program.IsRegister)
            {

                CYLAVIK.BackupRestore.FrmBackupStart Frm = new BackupRestore.FrmBackupStart();
                // ShowDialog(this) makes the backup form modal over the main window.
                Frm.ShowDialog(this);
            }
            else
            {
                MessageBox.Show("Auto Backup feature is not allow in Demo Version", "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void MnuRestore_Click(object sender, EventArgs e)
        {
            if (Program.IsRegister)
            { 
                 // Restore is modal, like backup, and needs a registered copy.
                 CYLAVIK.BackupRestore.FrmRestore Frm = new BackupRestore.FrmRestore();
                Frm.ShowDialog(this);
            }
            else
            {
                MessageBox.Show("Auto Backup Restore is not allow in Demo Version", "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The label is disabled during RegSoft so that a second click cannot start registration
        /// again while it runs.
        /// </summary>
        private void tsRegistration_Click(object sender, EventArgs e)
        {
            tsRegistration.Enabled = false;
            CYLAVIK.Classes.CheckRegistration Chk = new CYLAVIK.Classes.CheckRegistration();
            Chk.RegSoft();
            tsRegistration.Enabled = true;
        }

        private void calculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The last two arguments make Shell wait, with a timeout of 1 ms, so the call returns
            // almost at once.
            Interaction.Shell("calc", AppWinStyle.NormalFocus ,true , 1);
        }

        private void convertToolStripMenuItem_Click(object sender, EventArgs e)
        
        {
            // Converter.exe is expected in "KDK Support\Utility" under the parent folder of
            // Program.vDataPath, not under the data folder itself.
            if (System.IO.File.Exists(Directory.GetParent(Program.vDataPath ) + "/KDK Support/Utility/Converter.exe"))
            {
                // Directory.GetParent returns a DirectoryInfo, and the concatenation uses its full
                // path. For example, C:\App\Data gives C:\App. A data path ending in a separator
                // would give the data folder itself as the parent.
                Interaction.Shell(Directory.GetParent(Program.vDataPath) + "/KDK Support/Utility/Converter.exe", AppWinStyle.NormalFocus, true, 1);
            }
            else
            {
                // Only the file's existence is checked. The Shell call runs only when it is found.
                MessageBox.Show("File Missing\n\n Please KDK Support update.", "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }

        private void MnuReturnDtl_Click(object sender, EventArgs e)
        {
            FrmDetailOfPurchaseSale Fm = new FrmDetailOfPurchaseSale();

            Fm.MdiParent = this;
            ClsCommon.CloseAllForm(Fm);
            // DoEvents lets pending window messages be processed around opening this form. The
            // same happens after Show.
            Application.DoEvents(); 
            // The detail form is opened like the others, as an MDI child after CloseAllForm.
            Fm.Show();
            Application.DoEvents();
        }

        private void messageBoardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmMessageBoard Frm = new FrmMessageBoard();
            // Show(this) makes the message board a modeless owned window that stays above the main
            // form. It is not an MDI child.
            Frm.Show(this);
        }

        private void MnuLibrary_Click(object sender, EventArgs e)
        {
            // The library form follows the shared MDI-child pattern.
            FrmUPVATLib frmLib = new FrmUPVATLib();
            frmLib.MdiParent = this;
            ClsCommon.CloseAllForm(frmLib);
            frmLib.Show();
        }

        private void MnuRptFormCST_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsCST oCST = new ClsCST();
            this.Refresh();
            string strMsg;
            // CSTComputation returns error text instead of throwing it, and only non-empty text is
            // shown.
            strMsg = oCST.CSTComputation();
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MnuRptFormVAT_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsVAT oVAT = new ClsVAT();
            this.Refresh();
            string strMsg;
            // VATComputation follows the same contract as CSTComputation: an empty return means
            // success.
            strMsg = oVAT.VATComputation();
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void formAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsFormA oFormA = new ClsFormA();
            this.Refresh();
            string strMsg;
            // FormA uses the same empty-string success contract as the other report classes.
            strMsg = oFormA.FormA();
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MnuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void formIToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Refresh();
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form1.ZEN");
            oWord.ShowWord();
        }

        private void MnuHelpAbout_Click(object sender, EventArgs e)
        {
            KDKWIN.ClsInfoClass Info = new KDKWIN.ClsInfoClass();
            // The About box gets the registration flag, so its display follows the value
            // CheckRegistration last set.
            Info.ShowAboutUs("CylaVik", Program.UpdateArguments(), Program.Ver, Program.IsRegister);
        }

        private void formAToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // The blank Form A template is separate from the computed report that
            // formAToolStripMenuItem_Click runs.
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form-A.ZEN");
            oWord.ShowWord();
        }

        private void MnuHelpTopic_Click(object sender, EventArgs e)
        {
            // The help file path is relative, so it resolves against the current working
            // directory.
            Help.ShowHelp(this, "Help\\UPVAT.chm", HelpNavigator.TableOfContents);
        }

        private void MnuHelpMail_Click(object sender, EventArgs e)
        {
            // The bug-report form opens as an MDI child like the data forms.
            FrmRptBug Fm = new FrmRptBug();
            Fm.MdiParent = this;
            ClsCommon.CloseAllForm(Fm);
            Fm.Show ();
        }

        private void form1ConsolidatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void formXXIVConsolidatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsConFormXXIV oRpt = new ClsConFormXXIV();
            this.Refresh();
            string strMsg;
            // Compared with MnuRptFormXXIV_Click, only the argument changes: the same class is run
            // with an empty filter.
            strMsg = oRpt.RptFormXXIV("");
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void formXXIVAConsolidatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsConFormXXIVA oRpt = new ClsConFormXXIVA();
            this.Refresh();
            string strMsg;
            // This is the consolidated counterpart of MnuRptFormXXIVA_Click. It runs without the
            // composition-dealer gate that handler applies.
            strMsg = oRpt.ReportXXIVA("");
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void formXXVIConsolidatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsConFormXXVI oRpt = new ClsConFormXXVI();
            this.Refresh();
            string strMsg;
            // This is the consolidated Form XXVI: the empty filter adds no office clause.
            strMsg = oRpt.ReportXXVI("");
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void formXXVAConsolidatedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsConFormXXVIA oRpt = new ClsConFormXXVIA();
            this.Refresh();
            string strMsg;
            // Whatever the handler's name says, this runs the XXVI-A report class with an empty
            // filter, the consolidated counterpart of formXXVIAToolStripMenuItem1_Click.
            strMsg = oRpt.ReportXXVIA("");
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void formVIIGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // Form VII-G has its own template next to FormVII.ZEN in the Reports folder.
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\FormVIIG.ZEN");
            oWord.ShowWord();
        }

        private void customerSupplierToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void optToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The options form is opened as an MDI child with the shared pattern.
            frmOption Fm = new frmOption();
             Fm.MdiParent = this;
             ClsCommon.CloseAllForm(Fm);
             Fm.Show ();

        }

        private void undertakingFromSuretyToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
            // The surety undertaking form follows the same pattern.
            FrmUndertakingSuretyForm Fm = new FrmUndertakingSuretyForm();
            Fm.MdiParent = this;
            ClsCommon.CloseAllForm(Fm);
            Fm.Show ();
        }

        private void formIVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsFormIV oFormI = new ClsFormIV();
            this.Refresh();
            string strMsg;
            // FormIV returns error text in the same way as the other report classes.
            strMsg = oFormI.FormIV();
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MnuFormeFile_Click(object sender, EventArgs e)
        {
            // The e-filing form opens as an MDI child. MnuEFiling_Click, the other e-filing entry,
            // contains no code.
            FrmEFiling24 Fm = new FrmEFiling24();
            Fm.MdiParent = this;
            ClsCommon.CloseAllForm(Fm);
            Fm.Show ();
        }

        private void remarkMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The remark master is opened with the shared pattern.
            FrmRemarkMaster Fm = new FrmRemarkMaster();
            Fm.MdiParent = this;
            ClsCommon.CloseAllForm(Fm);
            Fm.Show ();
        }

        /// <summary>
        /// This shortcut works only because KeyPreview is true on this form, which lets the form
        /// see keys before the focused child does. Ctrl+Alt+Shift+R opens data restore modally and
        /// is not listed on any menu.
        /// </summary>
        private void MDIMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.Control && e.Shift && e.KeyCode == Keys.R)
            {
                // Unlike the other dialogs here, ShowDialog gets no owner argument.
                FrmDataRestore fm = new FrmDataRestore();fm.ShowDialog();
            }
        }

        private void MnuEFiling_Click(object sender, EventArgs e)
        {
        }

        private void purchaseReturnRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Purchase returns mirror MnuSaleRetReg_Click with their own form.
            FrmPurchaseReturnDetail Fm = new FrmPurchaseReturnDetail();
            Fm.MdiParent = this;
            ClsCommon.CloseAllForm(Fm);
            Fm.Show();
        }

        private void MnuNAdtRpt_Click(object sender, EventArgs e)
        {
            if (Program.nPeriod != 17)
            {
                MessageBox.Show("Audit Report active in Annual Period, Please change Period and try again.", "Audit Report", MessageBoxButtons.OK, MessageBoxIcon.Information);

                FrmSelectPeriod Frm = new FrmSelectPeriod();
                ClsCommon.CloseAllForm(Frm);
                Frm.ShowDialog(this);
                return;
            }

            // This has the same annual-period gate as MnuAuditReport_Click but no Audit MIS check,
            // so period 17 always opens FrmAuditReport.
            FrmAuditReport Frm1 = new FrmAuditReport();
            Frm1.MdiParent = this;
            ClsCommon.CloseAllForm(Frm1);
            Frm1.Show();
            
        }

        private void formXXIIINewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsForm23N oForm23N = new ClsForm23N();
            this.Refresh();
            string strMsg;
            // Form23N follows the same empty-string contract, and it takes no office filter.
            strMsg = oForm23N.Form23N();
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MnuRptNFormXXIV_Click(object sender, EventArgs e)
        {
            this.Refresh();
            CYLAVIK.ReportClass.ClsForm24N oForm24N = new CYLAVIK.ReportClass.ClsForm24N();
            this.Refresh();
            string strMsg;
            // The clause is built inline and is the same string the other per-office handlers
            // pass.
            strMsg = oForm24N.Form24N("and nOfficeID = " + Program.nOfficeID);
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void letterHeadMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The letter-head master is opened with the shared pattern.
            FrmLetterHeadMaster Fm = new FrmLetterHeadMaster();
            Fm.MdiParent = this;
            ClsCommon.CloseAllForm(Fm);
            Fm.Show ();
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // This opens the blank Form 24N template from Reports. MnuRptNFormXXIV_Click and
            // toolStripMenuItem1_Click_1 build the filled report.
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form24N.ZEN");
            oWord.ShowWord();
        }

        private void whatsNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // WhatsNew is public, so the same release notes can be shown from outside this form as
            // well as from this menu.
            WhatsNew();
        }

        /// <summary>
        /// Builds the release notes newest first. Each later block is put in front of the text
        /// gathered so far, so a new release must be added as another block prepended to vNote just
        /// before ShowWhatNew. strMsg holds the block that ends up at the bottom.
        /// </summary>
        public void WhatsNew()
        {
            KDKWIN.ClsInfo Info = new KDKWIN.ClsInfoClass();
            string strMsg="";
            string vNote, vStr;

            // Within one group, blocks are appended in the order written, so each group reads top
            // to bottom as coded.
            vStr = "* CYLAVIK :- Version 3.8.11" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "    (A) Excel Template & Validation Utility Change For CST Return  " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + "* CYLAVIK :- Version 3.8.10" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "    (A) Error of Previous Version Solved  " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + " * CYLAVIK :- Version 3.7.9" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "    (A) New Editable Commodity Master   " + System.Environment.NewLine;
            vStr = vStr + "    (B) Import From Tally In Register(Sale/Purchase) " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + "* CYLAVIK :- Version 3.6.8" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "    (A) Entry Tax Form   " + System.Environment.NewLine;
            vStr = vStr + "    (B)'Tax Paid' Added In Return Detail:-> Purchase From Registered Dealer " + System.Environment.NewLine;
            vStr = vStr + "    (C) New Field 'Units' Added In Excel Template(Sale/Purchase Registers) " + System.Environment.NewLine;
            vStr = vStr + "    (D) NIL/NA Option Provided  For Report 26 And 26A In Tools . " + System.Environment.NewLine;
            vStr = vStr + "    (E) Shortcut Key Form Added In Tools. " + System.Environment.NewLine + System.Environment.NewLine + " ";
            // This first group is set aside in strMsg and is never prepended to, so it stays at
            // the end of the final text.
            strMsg = vStr;

            // Assigning with "=" instead of appending starts a new group. The earlier group
            // survives only in strMsg.
            vStr = "* CYLAVIK :- Version 3.12.16" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "  (A) Excel Template & Validation Utility Change For CST Return and Form 24 Return " + System.Environment.NewLine;
            vStr = vStr + "    (B) Error of Previous Version Solved " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + "* CYLAVIK :- Version 3.12.15" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "  (A) Error of Previous Version Solved " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + "* CYLAVIK :- Version 3.12.14" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "  (A) Implementation of New Commodity Master from Year 2010-2011. " + System.Environment.NewLine;
            vStr = vStr + "  (B) New e-Filling Utility For Return Form24 provided" + System.Environment.NewLine;
            vStr = vStr + "  (C) Error of Previous Version Solved" + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + "* CYLAVIK :- Version 3.11.13" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "    (A) New Auto Period Generation Option In Period Detail  " + System.Environment.NewLine;
            vStr = vStr + "    (B)  New CST Utility Version 3.0.0 provided" + System.Environment.NewLine;
            vStr = vStr + "    (C) Form 24 C added in Blank Reports " + System.Environment.NewLine;
            vStr = vStr + "    (D) Error Solved of Previous Version." + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + "* CYLAVIK :- Version 3.9.12" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "    (A) Add Check List In Form Master -> Client Information -> Registration For Report Form VII." + System.Environment.NewLine + System.Environment.NewLine;
            // This block goes above the earlier one that was kept in strMsg.
            vNote = vStr + strMsg;

            vStr = "* CYLAVIK :- Version 3.12.19" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "  (A) Import from Busy Excel in all registers" + System.Environment.NewLine;
            vStr = vStr + "  (B) print option provided in commodity detail form " + System.Environment.NewLine;
            vStr = vStr + "  (C) Error of previous version solved " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + " * CYLAVIK :- Version 3.12.18" + System.Environment.NewLine + System.Environment.NewLine;          
            vStr = vStr + "  (A) New version of Form 24 Released" + System.Environment.NewLine;
            vStr = vStr + "  (B) Activation of New Year " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + "  * CYLAVIK :- Version 3.12.17" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "  (A) Generation of Form 25(QTRly TDS return)" + System.Environment.NewLine;
            vStr = vStr + "  (B) Generation of Form 27(Yearly TDS return) " + System.Environment.NewLine;
            vStr = vStr + "  (C) Import from Excel provided for data entry for Form 25 and Form 27 " + System.Environment.NewLine;           
            vStr = vStr + "  (D) Generation of Challan for payment of TDS " + System.Environment.NewLine;  
            vStr = vStr + "  (E) New Data input of TDN added in Client master " + System.Environment.NewLine;
            vStr = vStr + "  (F) Notifications and circulars updated till 2010 " + System.Environment.NewLine;
            vStr = vStr + "  (G) Error Solved of Previous Version." + System.Environment.NewLine + System.Environment.NewLine;
            // This group goes in front of everything gathered so far, so it appears above the
            // previous two groups.
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 4.4.4" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "    (A) Error of previous version solved " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + "* CYLAVIK :- Version 4.2.3" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "  (A) Latest new template of form 24 provided " + System.Environment.NewLine;
            vStr = vStr + "  (B) Commodity list Updated as per UP Government Site " + System.Environment.NewLine;
            vStr = vStr + "  (C) Error of previous version solved " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + "* CYLAVIK :- Version 4.1.2" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "  (A) CST efiling template & Validation tool (7.0) updated " + System.Environment.NewLine;
            vStr = vStr + "  (B) Error of previous version solved " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + " * CYLAVIK :- Version 4.1.1" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "  (A) Editable Commodity Master Provided In Excel Template" + System.Environment.NewLine;
            vStr = vStr + "  (B) Activation of New Financial Year 2012-2013 " + System.Environment.NewLine;
            vStr = vStr + "  (C) Error of previous version solved " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + " * CYLAVIK :- Version 3.12.22" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "  (A) latest efiling template of Form 24 & CST-01 provided." + System.Environment.NewLine;
            vStr = vStr + "  (B)Latest physical report of form 24 & CST-01 provided. " + System.Environment.NewLine;
            vStr = vStr + "  (C) Interstate purchase register updated. " + System.Environment.NewLine;
            vStr = vStr + " (D)  Error of previous version solved " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + "* CYLAVIK :- Version 3.12.21" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "    (A) Error of previous version solved " + System.Environment.NewLine + System.Environment.NewLine;

            vStr = vStr + "* CYLAVIK :- Version 3.12.20" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "  (A) Rebuild Import from tally" + System.Environment.NewLine;
            vStr = vStr + "  (B) New circular and notifications added. " + System.Environment.NewLine;
            vStr = vStr + "  (C) Error of previous version solved " + System.Environment.NewLine + System.Environment.NewLine;
            // Prepending again puts this group above the three before it.
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 4.10.5" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "    1. Error of previous version solved " + System.Environment.NewLine + System.Environment.NewLine;
            // From here each single-release block is prepended on its own. Every later assignment
            // ends up nearer the top.
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 5.3.1" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "     1. Revised Rates in Excel Import." + System.Environment.NewLine + System.Environment.NewLine;
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 5.3.2" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "     1. New Year Activation." + System.Environment.NewLine + System.Environment.NewLine;
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 5.5.3" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "     1. Changes in Efiling Utility." + System.Environment.NewLine + System.Environment.NewLine;
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 5.6.4" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "     1. Error of previous version solved " + System.Environment.NewLine + System.Environment.NewLine;
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 5.9.5" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "     1. Error of previous version solved " + System.Environment.NewLine + System.Environment.NewLine;
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 5.11.6" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "     1. New Year Activation. " + System.Environment.NewLine + System.Environment.NewLine;
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 5.12.7" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "     1. Error of previous version solved." + System.Environment.NewLine + System.Environment.NewLine;
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 6.1.1" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "     1. Revised Utility of Form 24 Return and CST Return ." + System.Environment.NewLine;
            vStr = vStr + "    2. Error of previous version solved." + System.Environment.NewLine + System.Environment.NewLine;
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 6.1.2" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "     1. Revised links for uploading Return ." + System.Environment.NewLine + System.Environment.NewLine;
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 6.3.3" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "     1. Error of previous version solved." + System.Environment.NewLine + System.Environment.NewLine;
            vNote = vStr + vNote;

            vStr = "* CYLAVIK :- Version 6.7.4" + System.Environment.NewLine + System.Environment.NewLine;
            vStr = vStr + "     1. E Registration of VAT, CST and Entry Tax." + System.Environment.NewLine;
            vStr = vStr + "     2. Revised Utility of Form 24 and CST." + System.Environment.NewLine;
            vStr = vStr + "     3. Error of previous version solved." + System.Environment.NewLine + System.Environment.NewLine;
            // This block is prepended last, so the text shown opens with it and ends with the
            // group kept in strMsg.
            vNote = vStr + vNote;

            // The whole text goes to ShowWhatNew as one string.
            Info.ShowWhatNew(vNote);
        }

        private void shortCutKeysToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The shortcut-key list is a modal dialog with no owner argument, like the hidden
            // restore dialog.
            FrmShortCutKey frm = new FrmShortCutKey();
            frm.ShowDialog();
        }

        private void importFromTallyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The import form opens as an MDI child with the shared pattern.
            FrmTallyImport Fm = new FrmTallyImport();
            Fm.MdiParent = this;
            ClsCommon.CloseAllForm(Fm);
            Fm.Show ();
        }

        /// <summary>
        /// Entry-tax registration and return detail share a form. The static vType must be set
        /// before Show to choose which view loads.
        /// </summary>
        private void registerationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmDetailOfEntrytax fm = new FrmDetailOfEntrytax();
            FrmDetailOfEntrytax.vType = "ETax";
            fm.Text = "Detail of Entry Tax";
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show();
        }

        private void returnDetailToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmDetailOfEntrytax fm = new FrmDetailOfEntrytax();
            // "RDetail" selects the return-detail view of the same form that "ETax" opens for
            // registration.
            FrmDetailOfEntrytax.vType = "RDetail";
            fm.Text = "Return Detail";
            fm.MdiParent = this;
            ClsCommon.CloseAllForm (fm);
            fm.Show();
        }

        private void fToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsConForm1 Rpt = new ClsConForm1();
            this.Refresh();
            // Form 1 output takes the office filter plus a template name. The old and new variants
            // differ only in the .ZEN file passed.
            string wrStr = "and nOfficeID = " + Program.nOfficeID;
            string strMsg = "";
            // The template name is passed bare, so ClsConForm1 decides the folder it is read from.
            strMsg = Rpt.Form1(wrStr, "Form1.ZEN");
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void form1ConsolidatedOldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsConForm1 Rpt = new ClsConForm1();
            this.Refresh();
            string strMsg = "";
            // This is the consolidated form using the older template: no office clause, with
            // Form1.ZEN.
            strMsg = Rpt.Form1("", "Form1.ZEN");
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void form1NewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsConForm1 Rpt = new ClsConForm1();
            this.Refresh();
            string wrStr = "and nOfficeID = " + Program.nOfficeID;
            string strMsg = "";
            // The newer template's file name includes parentheses, and it is passed exactly as
            // written.
            strMsg = Rpt.Form1(wrStr, "Form1N(CST).ZEN");
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void commodityMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The commodity master form is opened with the shared pattern.
            FrmCommodityMaster Fm = new FrmCommodityMaster();
            Fm.MdiParent = this;
            ClsCommon.CloseAllForm(Fm);
            Fm.Show ();
        }

        private void form1ConsolidatedNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClsConForm1 Rpt = new ClsConForm1();
            this.Refresh();
            string strMsg = "";
            // This is the consolidated form with the newer template: an empty filter and
            // Form1N(CST).ZEN.
            strMsg = Rpt.Form1("", "Form1N(CST).ZEN");
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void MnuReports_Click(object sender, EventArgs e)
        {

        }

        private void form12ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // These blank forms come from the BlankReports folder, not Reports. For example, a
            // data path of C:\Data gives C:\Data\BlankReports\Blank Form12.ZEN.
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\BlankReports\\Blank Form12.ZEN");
            oWord.ShowWord();
        }

        private void form25ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\BlankReports\\Blank Form25.ZEN");
            oWord.ShowWord();
        }

        private void form27ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\BlankReports\\Blank Form27.ZEN");
            oWord.ShowWord();
        }

        private void form29ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\BlankReports\\Blank Form29.ZEN");
            oWord.ShowWord();
        }

        private void form31ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\BlankReports\\Blank Form31.ZEN");
            oWord.ShowWord();
        }

        private void form32ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\BlankReports\\Blank Form32.ZEN");
            oWord.ShowWord();
        }

        private void form34ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\BlankReports\\Blank Form34.ZEN");
            oWord.ShowWord();
        }

        private void form24CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // Form XXIV-C is also read from BlankReports, unlike the Form24.zen and Form24A.zen
            // blanks under Reports.
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Program.vDataPath + "\\BlankReports\\FormXXIVC.zen");
            oWord.ShowWord();
        }

        private void commodityMappingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This menu opens the mapping form directly for any year, without the commodity-id
            // query that MnuCommDetail_Click runs first.
            FrmCommdityMapping fm = new FrmCommdityMapping();
            fm.MdiParent = this;
            ClsCommon.CloseAllForm(fm);
            fm.Show ();
        }

        /// <summary>
        /// FileName is cleared first, so cancelling the dialog leaves it empty and the method
        /// returns. From year 2010 on, the newer template is copied. A missing template returns
        /// without a message, and an existing target is overwritten.
        /// </summary>
        private void salePurchaseRegisterExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();
            
            if (saveFileDialog1.FileName == "") return;
            // For example, a cFinYear of "2011" copies the newer template, while "2009" copies the
            // older one.
            if (ClsCommon.val(Program.cFinYear)>=2010)
            {
                if (!System.IO.File.Exists(Program.vDataPath + "/Excel/New ExlSalePurchase.xls")) return;
                // Passing true as the third argument overwrites a file the user chose that already
                // exists.
                System.IO.File.Copy(Program.vDataPath + "/Excel/New ExlSalePurchase.xls", saveFileDialog1.FileName, true);
            }
            else
            {
                if (!System.IO.File.Exists(Program.vDataPath + "/Excel/ExlSalePurchase.xls")) return;
                System.IO.File.Copy(Program.vDataPath + "/Excel/ExlSalePurchase.xls", saveFileDialog1.FileName, true);
            }
            // Attributes are reset to Normal so the copy does not keep a read-only flag carried
            // over from the source template.
            System.IO.File.SetAttributes(saveFileDialog1.FileName, System.IO.FileAttributes.Normal);
        }

        private void customerSupplierExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing FileName is what lets the check below tell a cancelled dialog apart from a
            // chosen path.
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();

            if (saveFileDialog1.FileName == "") return;
            // There is one customer and supplier template for all years, so no year test is made.
            if (!System.IO.File.Exists(Program.vDataPath + "/Excel/CusSup.xls")) return;
            System.IO.File.Copy(Program.vDataPath + "/Excel/CusSup.xls", saveFileDialog1.FileName, true);
            System.IO.File.SetAttributes(saveFileDialog1.FileName, System.IO.FileAttributes.Normal);
        }

        private void backUpReminderAlertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The reminder opened from this menu has the same registration gate as on load. An
            // unregistered copy gets a more general wording.
            if (Program.IsRegister)
            {
                BackupRestore.FrmAutoBackupReminder Frm = new BackupRestore.FrmAutoBackupReminder();
                Frm.ShowDialog(this);
            }
            else
            {
                MessageBox.Show("This feature is not allow in Demo Version", "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void contractorMasterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The contractor master is opened with the shared pattern.
            FrmContractorMaster Fm = new FrmContractorMaster();
            Fm.MdiParent = this;
            ClsCommon.CloseAllForm(Fm);
            Fm.Show();
        }

        private void guidLiensForEFillingToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Process.Start opens the PDF from the TooltoCheck folder under the executable with its
        /// associated program. A missing file or viewer surfaces as the caught exception's message.
        /// </summary>
        private void forCSTReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process oProcess = new System.Diagnostics.Process();
                // The PDF path is relative to the executable's folder, not to Program.vDataPath
                // like the templates.
                oProcess.StartInfo.FileName = Application.StartupPath + "/TooltoCheck/Guide Lines for Offline Tools for Form-CST V5.0.pdf";
                oProcess.Start();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void forForm24ReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process oProcess = new System.Diagnostics.Process();
                // This is the Form 24 guide. Apart from the file name, it is handled the same way
                // as the CST guide above.
                oProcess.StartInfo.FileName = Application.StartupPath + "/TooltoCheck/Guide Lines for Offline Tools for Form-24 V7.0.pdf";
                oProcess.Start();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Zen UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The static vPayType is set to "TDS" before Show, so the form opens in TDS mode.
        /// </summary>
        private void tDSDepositedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmWCTDSDetail Fm = new FrmWCTDSDetail();
            FrmWCTDSDetail.vPayType = "TDS";
            Fm.MdiParent = this;
            ClsCommon.CloseAllForm(Fm);
            Fm.Show();
        }

        private void contractorworksContractAwardedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This repeats the save-copy pattern of the Excel template handlers above: clear the
            // name, ask, check the source, copy with overwrite, then reset attributes.
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();

            if (saveFileDialog1.FileName == "") return;
            // A missing template ends the handler silently, as in the other Excel template copies.
            if (!System.IO.File.Exists(Program.vDataPath + "/Excel/ContractContractor.xls")) return;
            System.IO.File.Copy(Program.vDataPath + "/Excel/ContractContractor.xls", saveFileDialog1.FileName, true);
            System.IO.File.SetAttributes(saveFileDialog1.FileName, System.IO.FileAttributes.Normal);
        }

        private void salesRegisterLocalToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();

            if (saveFileDialog1.FileName == "") return;
            // The four register templates below differ only in their source file under the Excel
            // folder.
            if (!System.IO.File.Exists(Program.vDataPath + "/Excel/Local sales(Busy).xls")) return;
            System.IO.File.Copy(Program.vDataPath + "/Excel/Local sales(Busy).xls", saveFileDialog1.FileName, true);
            System.IO.File.SetAttributes(saveFileDialog1.FileName, System.IO.FileAttributes.Normal);
        }

        private void salesRegisterInterstateToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();

            if (saveFileDialog1.FileName == "") return;
            // Interstate sales use their own template, copied the same way.
            if (!System.IO.File.Exists(Program.vDataPath + "/Excel/interstate sales(Busy).xls")) return;
            System.IO.File.Copy(Program.vDataPath + "/Excel/interstate sales(Busy).xls", saveFileDialog1.FileName, true);
            System.IO.File.SetAttributes(saveFileDialog1.FileName, System.IO.FileAttributes.Normal);
        }

        private void purchaseRegisterLocalToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();

            if (saveFileDialog1.FileName == "") return;
            // Local purchases use their own template, copied the same way.
            if (!System.IO.File.Exists(Program.vDataPath + "/Excel/Local Purchase(Busy).xls")) return;
            System.IO.File.Copy(Program.vDataPath + "/Excel/Local Purchase(Busy).xls", saveFileDialog1.FileName, true);
            System.IO.File.SetAttributes(saveFileDialog1.FileName, System.IO.FileAttributes.Normal);
        }

        private void purchaseRegisterInterstateToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.ShowDialog();

            if (saveFileDialog1.FileName == "") return;
            // Interstate purchases use the last of the four register templates.
            if (!System.IO.File.Exists(Program.vDataPath + "/Excel/Interstate Purchases(Busy).xls")) return;
            System.IO.File.Copy(Program.vDataPath + "/Excel/Interstate Purchases(Busy).xls", saveFileDialog1.FileName, true);
            System.IO.File.SetAttributes(saveFileDialog1.FileName, System.IO.FileAttributes.Normal);
        }

        /// <summary>
        /// This handler passes "" for all offices, while MnuRptNFormXXIV_Click filters to the
        /// current office.
        /// </summary>
        private void toolStripMenuItem1_Click_1(object sender, EventArgs e)
        {
            this.Refresh();
            CYLAVIK.ReportClass.ClsForm24N oForm24N = new CYLAVIK.ReportClass.ClsForm24N();
            this.Refresh();
            string wrStr = "";
            string strMsg = "";
            strMsg = oForm24N.Form24N(wrStr);
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
