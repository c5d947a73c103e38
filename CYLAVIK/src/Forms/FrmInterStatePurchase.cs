/*
 * Edits one inter-state purchase record, keyed by the five Program values nCodeNo, cFinYear,
 * nPeriod, nReturnID and nOfficeID. The record is shown as a grid of seven purchase categories,
 * each with gross, return and net amounts for VAT goods and for non-VAT goods. Loading copies the
 * tblpurinterstate row into the boxes through FillData, and the amount boxes raise Change
 * handlers. Depending on Program.nAutoCal, those handlers re-total one half of the grid and derive
 * net from gross minus return, or gross from return plus net. Save inserts or updates the row, and
 * Import rebuilds it from sums over tblintpur and then reloads it through FillData.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace CYLAVIK.Forms
{
	/// <summary>
	/// The grid has seven columns: the category label, then VAT gross, VAT return and VAT net, then
	/// non-VAT gross, non-VAT return and non-VAT net. Rows 0 and 1 hold headings, rows 2 to 8 hold
	/// the seven categories, and row 9 holds the column totals.
	/// </summary>
	public class FrmInterStatePurchase: Form
	{
		private GroupBox groupBox1;
		private Label label1;
		private Label label2;
		private Label label8;
		private Label label7;
		private Label label6;
		private Label label5;
		private Label label4;
		private Label label3;
		private Label label9;
		/// <summary>
		/// The Txt...VAT and Txt...VATGoods boxes form the VAT gross column, and the matching
		/// ...NVAT and ...NVATGoods boxes form the non-VAT gross column. Their order here does not
		/// follow the grid rows.
		/// </summary>
		private KDKText TxtTotalVATGoods;
		private KDKText TxtpurchaseUPVAT;
		private KDKText TxtAnyOtherPurVAT;
		private KDKText TxtTaxableInterVAT;
		private KDKText TxtPurCourseExportVAT;
		private KDKText TxtPurCourseImportVAT;
		private KDKText TxtPurExUPACVATGoods;
		private KDKText TxtPurDocuVATGoods;
		private KDKText TxtTotalNVATGoods;
		private KDKText TxtpurchaseUPNVAT;
		private KDKText TxtAnyOtherPurNVAT;
		private KDKText TxtTaxableInterNVAT;
		private KDKText TxtPurCourseExportNVAT;
		private KDKText TxtPurCourseImportNVAT;
		private KDKText TxtPurExUPACNVATGoods;
		private KDKText TxtPurDocuNVATGoods;
		private Label label10;
		private Button CmdBack;
		private Button CmdSave;
		private TableLayoutPanel tableLayoutPanel1;
		private Button CmdImport;
		/// <summary>
		/// TxtPR* and TxtR* boxes are return amounts and TxtPN* and TxtN* boxes are net amounts. A
		/// trailing N marks the non-VAT column of the same row, so TxtPRTra pairs with TxtPRTraN.
		/// </summary>
		private KDKText TxtPRTra;
		private KDKText TxtPNTra;
		private KDKText TxtPRTraN;
		private KDKText TxtPNTraN;
		private KDKText TxtPRPrin;
		private KDKText TxtPRImport;
		private KDKText TxtPRExport;
		private KDKText TxtRTaxable;
		private KDKText TxtROth;
		private KDKText TxtRExUP;
		/// <summary>
		/// TxtTotR, TxtNTot, TxtRTotN and TxtNTotN are the row-9 totals. They are disabled in the
		/// designer and only written by TotalVat and TotalNVat.
		/// </summary>
		private KDKText TxtTotR;
		private KDKText TxtPNPrin;
		private KDKText TxtPNImport;
		private KDKText TxtPNExport;
		private KDKText TxtNTaxable;
		private KDKText TxtNOth;
		private KDKText TxtNExUP;
		private KDKText TxtNTot;
		private KDKText TxtPRPrinN;
		private KDKText TxtPRImportN;
		private KDKText TxtPRExportN;
		private KDKText TxtRTaxableN;
		private KDKText TxtROthN;
		private KDKText TxtRExUPN;
		private KDKText TxtRTotN;
		private KDKText TxtPNPrinN;
		private KDKText TxtPNImportN;
		private KDKText TxtPNExportN;
		private KDKText TxtNTaxableN;
		private KDKText TxtNOthN;
		private KDKText TxtNExUPN;
		private KDKText TxtNTotN;
		private Label label11;
		private Label label12;
		private Label label13;
		private Label label14;
		private Label label15;
		private Label label16;
		/// <summary>
		/// Holds designer-created components so that Dispose can release them. It stays null unless
		/// the designer adds any.
		/// </summary>
		private IContainer components = null;

		public FrmInterStatePurchase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// FillData runs here, once, when the form is first shown. Which columns are editable is
		/// decided later, in the Activated handler.
		/// </summary>
		private void FrmInterStatePurchase_Load(object sender, EventArgs e)
		{
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			FillData();
		}

		/// <summary>
		/// Writes every box to a single tblpurinterstate row identified by the five Program key
		/// values. The row is inserted when none exists and updated otherwise, so saving twice
		/// updates rather than duplicates.
		/// </summary>
		private void CmdSave_Click(object sender, EventArgs e)
		{
			// When Program.CheckLock returns false, the handler returns before touching the
			// database and no message is shown.
			if (! Program.CheckLock())
				return;
			
			DbConnection dbPurInter = new DbConnection();
			
			DataTable dt = new DataTable();
			
			// The key columns are matched in the same way in FillData, ImportData and the UPDATE
			// below. A row saved here is therefore the one those methods read and replace.
			dt = dbPurInter.Execute("Select * From tblpurinterstate Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" + Program.cFinYear + "'" + " and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ", "DATA");
			
			if (dt.Rows.Count == 0)
			{
				// The INSERT column list pairs each column with one box, in order. For example,
				// nPurByTr and nPurByTrN take the transfer-of-document gross VAT and non-VAT
				// boxes, and nPurRByTr takes the VAT return box of the same row. Each text is
				// converted by ClsCommon.val before being concatenated into the statement.
				dbPurInter.Execute("INSERT INTO  tblpurinterstate (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurByTr,nPurByTrN,nPurPrin,nPurPrinN,nPurImport,nPurImportN,nPurExport,nPurExportN,nTaxable,nTaxableN,nOther,nOtherN,nPurEx,nPurExN,nPurRByTr,nPurRByTrN,nPurNByTr,nPurNByTrN,nPurRPrin,nPurRPrinN,nPurNPrin,nPurNPrinN,nPurRImport,nPurRImportN,nPurNImport,nPurNImportN,nPurRExport,nPurRExportN,nPurNExport,nPurNExportN,nPurRTaxable,nPurRTaxableN,nPurNTaxable,nPurNTaxableN,nPurRAnyO,nPurRAnyON,nPurNAnyO,nPurNAnyON,nPurREXUP,nPurREXUPN,nPurNEXUP,nPurNEXUPN) values ( " + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + ", " + Program.nOfficeID + " ," + ClsCommon.val(TxtPurDocuVATGoods.Text) + "," + ClsCommon.val(TxtPurDocuNVATGoods.Text) + "," + ClsCommon.val(TxtPurExUPACVATGoods.Text) + "," + ClsCommon.val(TxtPurExUPACNVATGoods.Text) + "," + ClsCommon.val(TxtPurCourseImportVAT.Text) + "," + ClsCommon.val(TxtPurCourseImportNVAT.Text) + "," + ClsCommon.val(TxtPurCourseExportVAT.Text) + "," + ClsCommon.val(TxtPurCourseExportNVAT.Text) + "," + ClsCommon.val(TxtTaxableInterVAT.Text) + "," + ClsCommon.val(TxtTaxableInterNVAT.Text) + "," + ClsCommon.val(TxtAnyOtherPurVAT.Text) + "," + ClsCommon.val(TxtAnyOtherPurNVAT.Text) + "," + ClsCommon.val(TxtpurchaseUPVAT.Text) + "," + ClsCommon.val(TxtpurchaseUPNVAT.Text) + "," + ClsCommon.val(TxtPRTra.Text) + "," + ClsCommon.val(TxtPRTraN.Text) + "," + ClsCommon.val(TxtPNTra.Text) + "," + ClsCommon.val(TxtPNTraN.Text) + "," + ClsCommon.val(TxtPRPrin.Text) + "," + ClsCommon.val(TxtPRPrinN.Text) + "," + ClsCommon.val(TxtPNPrin.Text) + "," + ClsCommon.val(TxtPNPrinN.Text) + "," + ClsCommon.val(TxtPRImport.Text) + "," + ClsCommon.val(TxtPRImportN.Text) + "," + ClsCommon.val(TxtPNImport.Text) + "," + ClsCommon.val(TxtPNImportN.Text) + "," + ClsCommon.val(TxtPRExport.Text) + "," + ClsCommon.val(TxtPRExportN.Text) + "," + ClsCommon.val(TxtPNExport.Text) + "," + ClsCommon.val(TxtPNExportN.Text) + "," + ClsCommon.val(TxtRTaxable.Text) + "," + ClsCommon.val(TxtRTaxableN.Text) + "," + ClsCommon.val(TxtNTaxable.Text) + "," + ClsCommon.val(TxtNTaxableN.Text) + "," + ClsCommon.val(TxtROth.Text) + "," + ClsCommon.val(TxtROthN.Text) + "," + ClsCommon.val(TxtNOth.Text) + "," + ClsCommon.val(TxtNOthN.Text) + "," + ClsCommon.val(TxtRExUP.Text) + "," + ClsCommon.val(TxtRExUPN.Text) + "," + ClsCommon.val(TxtNExUP.Text) + "," + ClsCommon.val(TxtNExUPN.Text) + ")");
				
				MessageBox.Show("Save Successfully  !  ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				// The UPDATE sets the same columns as the INSERT, quoting each box value. A few
				// gross columns are read from TextValue and the rest from Text. When changing a
				// box, keep its column in the INSERT, this UPDATE and FillData in step.
				dbPurInter.Execute("update tblpurinterstate set " + "nPurByTr='" + TxtPurDocuVATGoods.TextValue + "',nPurByTrN='" + TxtPurDocuNVATGoods.TextValue + "',nPurPrin='" + TxtPurExUPACVATGoods.TextValue + "',nPurPrinN='" + TxtPurExUPACNVATGoods.TextValue + "'," + "nPurImport='" + TxtPurCourseImportVAT.Text + "',nPurImportN ='" + TxtPurCourseImportNVAT.Text + "',nPurExport='" + TxtPurCourseExportVAT.TextValue + "',nPurExportN='" + TxtPurCourseExportNVAT.TextValue + "',nTaxable='" + TxtTaxableInterVAT.TextValue + "',nTaxableN='" + TxtTaxableInterNVAT.Text + "',nOther='" + TxtAnyOtherPurVAT.Text + "',nOtherN='" + TxtAnyOtherPurNVAT.Text + "',nPurEx='" + TxtpurchaseUPVAT.Text + "'," + "nPurExN = '" + TxtpurchaseUPNVAT.Text + "' ,nPurRByTr = '" + TxtPRTra.Text + "',nPurRByTrN = '" + TxtPRTraN.Text + "',nPurNByTr = '" + TxtPNTra.Text + "' ,nPurNByTrN = '" + TxtPNTraN.Text + "',nPurRPrin = '" + TxtPRPrin.Text + "',nPurRPrinN = '" + TxtPRPrinN.Text + "' ,nPurNPrin = '" + TxtPNPrin.Text + "',nPurNPrinN = '" + TxtPNPrinN.Text + "',nPurRImport = '" + TxtPRImport.Text + "',nPurRImportN = '" + TxtPRImportN.Text + "',nPurNImport = '" + TxtPNImport.Text + "',nPurNImportN = '" + TxtPNImportN.Text + "',nPurRExport = '" + TxtPRExport.Text + "',nPurRExportN = '" + TxtPRExportN.Text + "',nPurNExport = '" + TxtPNExport.Text + "',nPurNExportN = '" + TxtPNExportN.Text + "',nPurRTaxable = '" + TxtRTaxable.Text + "', nPurRTaxableN = '" + TxtRTaxableN.Text + "',nPurNTaxable = '" + TxtNTaxable.Text + "',nPurNTaxableN = '" + TxtNTaxableN.Text + "' ," + "nPurRAnyO = '" + TxtROth.Text + "' ,nPurRAnyON = '" + TxtROthN.Text + "',nPurNAnyO = '" + TxtNOth.Text + "',nPurNAnyON = '" + TxtNOthN.Text + "',nPurREXUP = '" + TxtRExUP.Text + "',nPurREXUPN = '" + TxtRExUPN.Text + "',nPurNEXUP = '" + TxtNExUP.Text + "',nPurNEXUPN = '" + TxtNExUPN.Text + "' " + "where nCodeNo = " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");
				
				MessageBox.Show("Update Successfully  !  ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Loads the saved row for the current Program key into every amount box and then
		/// recomputes the row-9 totals. When no row exists, the boxes keep whatever they already
		/// show and the totals are not recomputed.
		/// </summary>
		private void FillData()
		{
			DbConnection dbPInter = new DbConnection();
			// Only the first returned row is read below. Any further rows for the same key are
			// ignored.
			DataTable dt = dbPInter.Execute("Select * from tblpurinterstate where nCodeNo = " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID, "List");
			
			if (dt.Rows.Count > 0)
			{
				// The boxes are filled in groups of three per category: gross, return, net. Each
				// box takes its column exactly as the INSERT in CmdSave_Click writes it, so a save
				// followed by a load round-trips the values.
				TxtPurDocuVATGoods.Text = dt.Rows[0]["nPurByTr"].ToString();
				TxtPRTra.Text = dt.Rows[0]["nPurRByTr"].ToString();
				TxtPNTra.Text = dt.Rows[0]["nPurNByTr"].ToString();
				
				TxtPurDocuNVATGoods.Text = dt.Rows[0]["nPurByTrN"].ToString();
				TxtPRTraN.Text = dt.Rows[0]["nPurRByTrN"].ToString();
				TxtPNTraN.Text = dt.Rows[0]["nPurNByTrN"].ToString();
				
				TxtPurExUPACVATGoods.Text = dt.Rows[0]["nPurPrin"].ToString();
				TxtPRPrin.Text = dt.Rows[0]["nPurRPrin"].ToString();
				TxtPNPrin.Text = dt.Rows[0]["nPurNPrin"].ToString();
				
				TxtPurExUPACNVATGoods.Text = dt.Rows[0]["nPurPrinN"].ToString();
				TxtPRPrinN.Text = dt.Rows[0]["nPurRPrinN"].ToString();
				TxtPNPrinN.Text = dt.Rows[0]["nPurNPrinN"].ToString();
				
				TxtPurCourseImportVAT.Text = dt.Rows[0]["nPurImport"].ToString();
				TxtPRImport.Text = dt.Rows[0]["nPurRImport"].ToString();
				TxtPNImport.Text = dt.Rows[0]["nPurNImport"].ToString();
				
				TxtPurCourseImportNVAT.Text = dt.Rows[0]["nPurImportN"].ToString();
				TxtPRImportN.Text = dt.Rows[0]["nPurRImportN"].ToString();
				TxtPNImportN.Text = dt.Rows[0]["nPurNImportN"].ToString();
				
				TxtPurCourseExportVAT.Text = dt.Rows[0]["nPurExport"].ToString();
				TxtPRExport.Text = dt.Rows[0]["nPurRExport"].ToString();
				TxtPNExport.Text = dt.Rows[0]["nPurNExport"].ToString();
				
				TxtPurCourseExportNVAT.Text = dt.Rows[0]["nPurExportN"].ToString();
				TxtPRExportN.Text = dt.Rows[0]["nPurRExportN"].ToString();
				TxtPNExportN.Text = dt.Rows[0]["nPurNExportN"].ToString();
				
				TxtTaxableInterVAT.Text = dt.Rows[0]["nTaxable"].ToString();
				TxtRTaxable.Text = dt.Rows[0]["nPurRTaxable"].ToString();
				TxtNTaxable.Text = dt.Rows[0]["nPurNTaxable"].ToString();
				
				TxtTaxableInterNVAT.Text = dt.Rows[0]["nTaxableN"].ToString();
				TxtRTaxableN.Text = dt.Rows[0]["nPurRTaxableN"].ToString();
				TxtNTaxableN.Text = dt.Rows[0]["nPurNTaxableN"].ToString();
				
				TxtAnyOtherPurVAT.Text = dt.Rows[0]["nOther"].ToString();
				TxtROth.Text = dt.Rows[0]["nPurRAnyO"].ToString();
				TxtNOth.Text = dt.Rows[0]["nPurNAnyO"].ToString();
				
				TxtAnyOtherPurNVAT.Text = dt.Rows[0]["nOtherN"].ToString();
				TxtROthN.Text = dt.Rows[0]["nPurRAnyON"].ToString();
				TxtNOthN.Text = dt.Rows[0]["nPurNAnyON"].ToString();
				
				TxtpurchaseUPVAT.Text = dt.Rows[0]["nPurEx"].ToString();
				TxtRExUP.Text = dt.Rows[0]["nPurREXUP"].ToString();
				TxtNExUP.Text = dt.Rows[0]["nPurNEXUP"].ToString();
				
				TxtpurchaseUPNVAT.Text = dt.Rows[0]["nPurExN"].ToString();
				TxtRExUPN.Text = dt.Rows[0]["nPurREXUPN"].ToString();
				TxtNExUPN.Text = dt.Rows[0]["nPurNEXUPN"].ToString();
				
				// The totals are computed after every box is filled, so each sum sees the loaded
				// values and not a mix of old and new text.
				TotalVat();
				TotalNVat();
			}
		}

		/// <summary>
		/// Sums the seven VAT rows of each column into row 9, using ClsCommon.val on the box text.
		/// For example, gross amounts of 1000 by transfer and 500 in the course of import, with
		/// every other row 0, give a gross total of 1500. The return and net totals are summed the
		/// same way and independently, so the net total is not computed as gross minus return here.
		/// </summary>
		private void TotalVat()
		{
			double PurGrossVat = 0;
			double PurReturnVat = 0;
			double PurNetVat = 0;
			PurGrossVat = ClsCommon.val(TxtPurDocuVATGoods.Text) + ClsCommon.val(TxtPurExUPACVATGoods.Text) + ClsCommon.val(TxtPurCourseImportVAT.Text) + ClsCommon.val(TxtPurCourseExportVAT.Text) + ClsCommon.val(TxtTaxableInterVAT.Text) + ClsCommon.val(TxtAnyOtherPurVAT.Text) + ClsCommon.val(TxtpurchaseUPVAT.Text);
			
			PurReturnVat = ClsCommon.val(TxtPRTra.Text) + ClsCommon.val(TxtPRPrin.Text) + ClsCommon.val(TxtPRImport.Text) + ClsCommon.val(TxtPRExport.Text) + ClsCommon.val(TxtRTaxable.Text) + ClsCommon.val(TxtROth.Text) + ClsCommon.val(TxtRExUP.Text);
			
			PurNetVat = ClsCommon.val(TxtPNTra.Text) + ClsCommon.val(TxtPNPrin.Text) + ClsCommon.val(TxtPNImport.Text) + ClsCommon.val(TxtPNExport.Text) + ClsCommon.val(TxtNTaxable.Text) + ClsCommon.val(TxtNOth.Text) + ClsCommon.val(TxtNExUP.Text);
			
			TxtTotalVATGoods.Text = Convert.ToDouble(PurGrossVat).ToString();
			TxtTotR.Text = Convert.ToDouble(PurReturnVat).ToString();
			TxtNTot.Text = Convert.ToDouble(PurNetVat).ToString();
		}

		/// <summary>
		/// Non-VAT counterpart of TotalVat. It sums the seven non-VAT gross, return and net boxes
		/// into the three non-VAT total boxes of row 9.
		/// </summary>
		private void TotalNVat()
		{
			double PurGNonVat = 0;
			double PurNnonvat = 0;
			double PurNonvatG = 0;
			
			PurGNonVat = ClsCommon.val(TxtPurDocuNVATGoods.Text) + ClsCommon.val(TxtPurExUPACNVATGoods.Text) + ClsCommon.val(TxtPurCourseImportNVAT.Text) + ClsCommon.val(TxtPurCourseExportNVAT.Text) + ClsCommon.val(TxtTaxableInterNVAT.Text) + ClsCommon.val(TxtAnyOtherPurNVAT.Text) + ClsCommon.val(TxtpurchaseUPNVAT.Text);
			PurNnonvat = ClsCommon.val(TxtPRTraN.Text) + ClsCommon.val(TxtPRPrinN.Text) + ClsCommon.val(TxtPRImportN.Text) + ClsCommon.val(TxtPRExportN.Text) + ClsCommon.val(TxtRTaxableN.Text) + ClsCommon.val(TxtROthN.Text) + ClsCommon.val(TxtRExUPN.Text);
			
			PurNonvatG = ClsCommon.val(TxtPNTraN.Text) + ClsCommon.val(TxtPNPrinN.Text) + ClsCommon.val(TxtPNImportN.Text) + ClsCommon.val(TxtPNExportN.Text) + ClsCommon.val(TxtNTaxableN.Text) + ClsCommon.val(TxtNOthN.Text) + ClsCommon.val(TxtNExUPN.Text);
			TxtTotalNVATGoods.Text = Convert.ToDouble(PurGNonVat).ToString();
			TxtRTotN.Text = Convert.ToDouble(PurNnonvat).ToString();
			TxtNTotN.Text = Convert.ToDouble(PurNonvatG).ToString();
		}

		private void CmdBack_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Replaces the saved record for the current key with figures computed from tblintpur. It
		/// is gated by the same lock check as Save, and runs only when the user answers Yes to the
		/// overwrite prompt.
		/// </summary>
		private void CmdImport_Click(object sender, EventArgs e)
		{
			if (! Program.CheckLock())
				return;
			
			// MessageBox.Show returns a DialogResult. Its ToString is "Yes" only for the Yes
			// button, so any other answer skips the import.
			if (MessageBox.Show("Are You Sure...????  You want to Import Data !" + "\n" + "After Importing Data All Current Data is OverWrite", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
			{
				ImportData();
			}
		}

		/// <summary>
		/// Sums the Total column of tblintpur for the current key into twelve accumulators, one per
		/// goods type (VAT or NON VAT) and purchase type. It then deletes the tblpurinterstate row
		/// and inserts a new one from those sums, and finally reloads the form.
		/// </summary>
		private void ImportData()
		{
			DbConnection db1 = new DbConnection();
			DataTable dt = new DataTable();
			double VatGPur = 0;
			double VatPurR = 0;
			double VatPsC_Im = 0;
			double VatPsC_Ex = 0;
			double VatTaxInSTPur = 0;
			double VatInSTPur = 0;
			double NVGoods_P_T = 0;
			double NVGoods_P_CurP = 0;
			double NVGoods_S_CI = 0;
			double NVGoods_S_CE = 0;
			double NVGoods_I_Ex = 0;
			double NVGoods_P_UP = 0;
			
			
			// This first query only tests whether tblintpur has any rows for the key. With none,
			// the method ends without deleting or changing anything.
			dt = db1.Execute("Select * From  tblintpur Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ", "tblpurreg");
			
			if (dt.Rows.Count > 0)
			{
				// For each row, Total is nTaxableAmt when nWtincluded is 0, and otherwise
				// nTaxableAmt plus nTaxableAmt*nRate/100, rounded to 2 places after a small
				// addition. For example, 1000 at rate 5 with nWtincluded set gives 1050.00.
				// TaxAmount and nTaxableAmt are selected too but only Total is summed.
				dt = db1.Execute("Select " + " nWtincluded,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount`," + " round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total` from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='VAT' and cPurType='Movement Of Good By Transfer Of Document' ", "IntPur1");
				
				
				// A purchase type with no matching rows leaves its accumulator at 0, and that 0 is
				// what gets written for the category.
				foreach (DataRow dr in dt.Rows)
					VatGPur += ClsCommon.val(dr["Total"].ToString());
				
				// Rows typed 'In ex UP Principle a/c' are summed into VatPurR. The insert stores
				// that sum in the ex-U.P. purchase column (nPurEx or nPurNEXUP), not in the
				// principle column.
				dt = db1.Execute("Select " + "nWtincluded,round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total`,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount` " + " from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='VAT' and cPurType='In ex UP Principle a/c' ", "IntPur2");
				
				foreach (DataRow dr1 in dt.Rows)
					VatPurR += ClsCommon.val(dr1["Total"].ToString());
				
				dt = db1.Execute("Select " + "nWtincluded,round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total`,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount` " + " from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='VAT' and cPurType='In The Course Of Import' ", "IntPur3");
				
				foreach (DataRow dr2 in dt.Rows)
					VatPsC_Im += ClsCommon.val(dr2["Total"].ToString());
				
				dt = db1.Execute("Select " + "nWtincluded,round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total`,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount` " + " from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='VAT' and cPurType='In The Course Of Export' ", "IntPur4");
				
				foreach (DataRow dr3 in dt.Rows)
					VatPsC_Ex += ClsCommon.val(dr3["Total"].ToString());
				
				dt = db1.Execute("Select " + "nWtincluded,round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total`,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount` " + " from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='VAT' and cPurType='In The Course Of Interstate Trade Or Commerce' ", "IntPur5");
				
				foreach (DataRow dr4 in dt.Rows)
					VatTaxInSTPur += ClsCommon.val(dr4["Total"].ToString());
				
				dt = db1.Execute("Select " + "nWtincluded,round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total`,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount` " + " from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='VAT' and cPurType='In UP Principle a/c' ", "IntPur6");
				
				// Rows typed 'In UP Principle a/c' are summed into VatInSTPur. The insert stores
				// that sum in the principle column (nPurPrin or nPurNPrin).
				foreach (DataRow dr5 in dt.Rows)
					VatInSTPur += ClsCommon.val(dr5["Total"].ToString());
				
				//NON-VAT
				
				dt = db1.Execute("Select " + "nWtincluded,round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total`,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount` " + " from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='NON VAT' and cPurType='Movement Of Good By Transfer Of Document' ", "nonvat1");
				
				
				// The six NON VAT queries repeat the VAT ones with cGoodsType 'NON VAT'. Their
				// sums fill the N-suffixed columns of the same categories.
				foreach (DataRow dr20 in dt.Rows)
					NVGoods_P_T += ClsCommon.val(dr20["Total"].ToString());
				
				dt = db1.Execute("Select " + "nWtincluded,round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total`,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount` " + " from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='NON VAT' and cPurType='In ex UP Principle a/c' ", "nonvat2");
				
				foreach (DataRow dr21 in dt.Rows)
					NVGoods_P_CurP += ClsCommon.val(dr21["Total"].ToString());
				
				dt = db1.Execute("Select " + "nWtincluded,round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total`,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount` " + " from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='NON VAT' and cPurType='In The Course Of Import' ", "nonvat3");
				
				foreach (DataRow dr22 in dt.Rows)
					NVGoods_S_CI += ClsCommon.val(dr22["Total"].ToString());
				
				dt = db1.Execute("Select " + "nWtincluded,round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total`,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount` " + " from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='NON VAT' and cPurType='In The Course Of Export' ", "nonvat4");
				
				foreach (DataRow dr23 in dt.Rows)
					NVGoods_S_CE += ClsCommon.val(dr23["Total"].ToString());
				
				dt = db1.Execute("Select " + "nWtincluded,round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total`,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount` " + " from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='NON VAT' and cPurType='In The Course Of Interstate Trade Or Commerce' ", "nonvat5");
				
				foreach (DataRow dr24 in dt.Rows)
					NVGoods_I_Ex += ClsCommon.val(dr24["Total"].ToString());
				
				dt = db1.Execute("Select " + "nWtincluded,round(.000001+(if(nWtincluded=0,(nTaxableAmt),(nTaxableAmt+(nTaxableAmt*nRate/100)))),2) as `Total`,(nTaxableAmt) as `nTaxableAmt`,round(.000001+(if(nWtincluded=0,(nTaxableAmt*nRate/(100+nRate)),0)),2) as `TaxAmount` " + " from tblintpur " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =  " + Program.nOfficeID + " " + " and cGoodsType ='NON VAT' and cPurType='In UP Principle a/c' ", "nonvat6");
				
				foreach (DataRow dr25 in dt.Rows)
					NVGoods_P_UP += ClsCommon.val(dr25["Total"].ToString());
				
				// The existing row is removed before the insert. Every column not named in the
				// insert therefore comes back as whatever the table supplies by default, and any
				// return or net figures entered earlier are lost.
				db1.ExecuteResult("Delete From tblpurinterstate " + " Where nCodeNo = " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "'" + " and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID);
				
				// With nAutoCal 0 the sums go into the gross columns, and with 1 into the net
				// columns, matching the column each mode leaves editable in Calculation. For any
				// other value the row stays deleted and nothing is inserted.
				if (Program.nAutoCal == 0)
				{
					// Values are listed in column order: transfer, principle, import, export and
					// taxable interstate for VAT then non-VAT. The 'any other purchase' pair is
					// written as '0','0', and the ex-U.P. pair comes from VatPurR and
					// NVGoods_P_CurP.
					db1.Execute("INSERT INTO  tblpurinterstate (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurByTr,nPurByTrN,nPurPrin,nPurPrinN,nPurImport,nPurImportN,nPurExport,nPurExportN,nTaxable,nTaxableN,nOther,nOtherN,nPurEx,nPurExN ) values ( " + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + ", " + Program.nOfficeID + " ," + ClsCommon.val(VatGPur.ToString()) + "," + ClsCommon.val(NVGoods_P_T.ToString()) + "," + ClsCommon.val(VatInSTPur.ToString()) + "," + ClsCommon.val(NVGoods_P_UP.ToString()) + "," + ClsCommon.val(VatPsC_Im.ToString()) + "," + ClsCommon.val(NVGoods_S_CI.ToString()) + "," + ClsCommon.val(VatPsC_Ex.ToString()) + "," + ClsCommon.val(NVGoods_S_CE.ToString()) + ",'" + ClsCommon.val(VatTaxInSTPur.ToString()) + "'," + ClsCommon.val(NVGoods_I_Ex.ToString()) + ",'0','0'," + ClsCommon.val(VatPurR.ToString()) + "," + ClsCommon.val(NVGoods_P_CurP.ToString()) + ")");
				}
				else if (Program.nAutoCal == 1)
				{
					db1.Execute("INSERT INTO  tblpurinterstate (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nPurNByTr,nPurNByTrN,nPurNPrin,nPurNPrinN,nPurNImport,nPurNImportN,nPurNExport,nPurNExportN,nPurNTaxable,nPurNTaxableN,nPurNAnyO,nPurNAnyON,nPurNEXUP,nPurNEXUPN) values ( " + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + ", " + Program.nOfficeID + " ," + ClsCommon.val(VatGPur.ToString()) + "," + ClsCommon.val(NVGoods_P_T.ToString()) + "," + ClsCommon.val(VatInSTPur.ToString()) + "," + ClsCommon.val(NVGoods_P_UP.ToString()) + "," + ClsCommon.val(VatPsC_Im.ToString()) + "," + ClsCommon.val(NVGoods_S_CI.ToString()) + "," + ClsCommon.val(VatPsC_Ex.ToString()) + "," + ClsCommon.val(NVGoods_S_CE.ToString()) + ",'" + ClsCommon.val(VatTaxInSTPur.ToString()) + "'," + ClsCommon.val(NVGoods_I_Ex.ToString()) + ",'0','0'," + ClsCommon.val(VatPurR.ToString()) + "," + ClsCommon.val(NVGoods_P_CurP.ToString()) + ")");
				}
				
				// Reloading copies the new row into the boxes and recomputes the totals. Only the
				// Change handlers triggered by those box updates re-derive the other column.
				FillData();
			}
		}
		
		/// <summary>
		/// Sets which columns the user may edit from Program.nAutoCal. With 1, the gross VAT and
		/// non-VAT boxes are locked and the net boxes are editable. Otherwise, gross is editable
		/// and net is locked. Return boxes are not touched here and remain editable unless the
		/// Activated handler disabled them.
		/// </summary>
		private void Calculation()
		{
			if (Program.nAutoCal == 1)
			{
				//Vat
				TxtPurDocuVATGoods.Enabled = false;
				TxtPurExUPACVATGoods.Enabled = false;
				TxtPurCourseImportVAT.Enabled = false;
				TxtPurCourseExportVAT.Enabled = false;
				TxtTaxableInterVAT.Enabled = false;
				TxtAnyOtherPurVAT.Enabled = false;
				TxtpurchaseUPVAT.Enabled = false;
				
				TxtPNTra.Enabled = true;
				TxtPNPrin.Enabled = true;
				TxtPNImport.Enabled = true;
				TxtPNExport.Enabled = true;
				TxtNTaxable.Enabled = true;
				TxtNOth.Enabled = true;
				TxtNExUP.Enabled = true;
				
				//Non-Vat
				TxtPurDocuNVATGoods.Enabled = false;
				TxtPurExUPACNVATGoods.Enabled = false;
				TxtPurCourseImportNVAT.Enabled = false;
				TxtPurCourseExportNVAT.Enabled = false;
				TxtTaxableInterNVAT.Enabled = false;
				TxtAnyOtherPurNVAT.Enabled = false;
				TxtpurchaseUPNVAT.Enabled = false;
				
				TxtPNTraN.Enabled = true;
				TxtPNPrinN.Enabled = true;
				TxtPNImportN.Enabled = true;
				TxtPNExportN.Enabled = true;
				TxtNTaxableN.Enabled = true;
				TxtNOthN.Enabled = true;
				TxtNExUPN.Enabled = true;
			}
			else
			{
				TxtPurDocuVATGoods.Enabled = true;
				TxtPurExUPACVATGoods.Enabled = true;
				TxtPurCourseImportVAT.Enabled = true;
				TxtPurCourseExportVAT.Enabled = true;
				TxtTaxableInterVAT.Enabled = true;
				TxtAnyOtherPurVAT.Enabled = true;
				TxtpurchaseUPVAT.Enabled = true;
				
				TxtPNTra.Enabled = false;
				TxtPNPrin.Enabled = false;
				TxtPNImport.Enabled = false;
				TxtPNExport.Enabled = false;
				TxtNTaxable.Enabled = false;
				TxtNOth.Enabled = false;
				TxtNExUP.Enabled = false;
				
				//Non-Vat
				TxtPurDocuNVATGoods.Enabled = true;
				TxtPurExUPACNVATGoods.Enabled = true;
				TxtPurCourseImportNVAT.Enabled = true;
				TxtPurCourseExportNVAT.Enabled = true;
				TxtTaxableInterNVAT.Enabled = true;
				TxtAnyOtherPurNVAT.Enabled = true;
				TxtpurchaseUPNVAT.Enabled = true;
				
				TxtPNTraN.Enabled = false;
				TxtPNPrinN.Enabled = false;
				TxtPNImportN.Enabled = false;
				TxtPNExportN.Enabled = false;
				TxtNTaxableN.Enabled = false;
				TxtNOthN.Enabled = false;
				TxtNExUPN.Enabled = false;
			}
		}

		private void AutoGross()
		{
			TxtPurDocuVATGoods.Text = Convert.ToString(Convert.ToDouble(TxtPRTra.Text) + Convert.ToDouble(TxtPNTra.Text));
			TxtPurExUPACVATGoods.Text = Convert.ToString(Convert.ToDouble(TxtPRPrin.Text) + Convert.ToDouble(TxtPNPrin.Text));
			TxtPurCourseImportVAT.Text = Convert.ToString(Convert.ToDouble(TxtPRImport.Text) + Convert.ToDouble(TxtPNImport.Text));
			TxtPurCourseExportVAT.Text = Convert.ToString(Convert.ToDouble(TxtPRExport.Text) + Convert.ToDouble(TxtPNExport.Text));
			TxtTaxableInterVAT.Text = Convert.ToString(Convert.ToDouble(TxtRTaxable.Text) + Convert.ToDouble(TxtNTaxable.Text));
			TxtAnyOtherPurVAT.Text = Convert.ToString(Convert.ToDouble(TxtROth.Text) + Convert.ToDouble(TxtNOth.Text));
			TxtpurchaseUPVAT.Text = Convert.ToString(Convert.ToDouble(TxtRExUP.Text) + Convert.ToDouble(TxtNExUP.Text));
		}

		/// <summary>
		/// Non-VAT counterpart of AutoGross. Each non-VAT gross box is set to its return box plus
		/// its net box.
		/// </summary>
		private void AutoGrossN()
		{
			TxtPurDocuNVATGoods.Text = Convert.ToString(Convert.ToDouble(TxtPRTraN.Text) + Convert.ToDouble(TxtPNTraN.Text));
			TxtPurExUPACNVATGoods.Text = Convert.ToString(Convert.ToDouble(TxtPRPrinN.Text) + Convert.ToDouble(TxtPNPrinN.Text));
			TxtPurCourseImportNVAT.Text = Convert.ToString(Convert.ToDouble(TxtPRImportN.Text) + Convert.ToDouble(TxtPNImportN.Text));
			TxtPurCourseExportNVAT.Text = Convert.ToString(Convert.ToDouble(TxtPRExportN.Text) + Convert.ToDouble(TxtPNExportN.Text));
			TxtTaxableInterNVAT.Text = Convert.ToString(Convert.ToDouble(TxtRTaxableN.Text) + Convert.ToDouble(TxtNTaxableN.Text));
			TxtAnyOtherPurNVAT.Text = Convert.ToString(Convert.ToDouble(TxtROthN.Text) + Convert.ToDouble(TxtNOthN.Text));
			TxtpurchaseUPNVAT.Text = Convert.ToString(Convert.ToDouble(TxtRExUPN.Text) + Convert.ToDouble(TxtNExUPN.Text));
		}

		/// <summary>
		/// Mode-0 derivation for VAT rows: each net box becomes gross minus return. For example, a
		/// gross of 1000 and a return of 200 give a net of 800, and a return larger than gross
		/// gives a negative net. The boxes accept negative values down to their LimitMin.
		/// </summary>
		private void AutoNET()
		{
			TxtPNTra.Text = Convert.ToString(Convert.ToDouble(TxtPurDocuVATGoods.Text) - Convert.ToDouble(TxtPRTra.Text));
			TxtPNPrin.Text = Convert.ToString(Convert.ToDouble(TxtPurExUPACVATGoods.Text) - Convert.ToDouble(TxtPRPrin.Text));
			TxtPNImport.Text = Convert.ToString(Convert.ToDouble(TxtPurCourseImportVAT.Text) - Convert.ToDouble(TxtPRImport.Text));
			TxtPNExport.Text = Convert.ToString(Convert.ToDouble(TxtPurCourseExportVAT.Text) - Convert.ToDouble(TxtPRExport.Text));
			TxtNTaxable.Text = Convert.ToString(Convert.ToDouble(TxtTaxableInterVAT.Text) - Convert.ToDouble(TxtRTaxable.Text));
			TxtNOth.Text = Convert.ToString(Convert.ToDouble(TxtAnyOtherPurVAT.Text) - Convert.ToDouble(TxtROth.Text));
			TxtNExUP.Text = Convert.ToString(Convert.ToDouble(TxtpurchaseUPVAT.Text) - Convert.ToDouble(TxtRExUP.Text));
		}

		/// <summary>
		/// Non-VAT counterpart of AutoNET. Each non-VAT net box is set to its gross box minus its
		/// return box.
		/// </summary>
		private void AutoNetN()
		{
			TxtPNTraN.Text = Convert.ToString(Convert.ToDouble(TxtPurDocuNVATGoods.Text) - Convert.ToDouble(TxtPRTraN.Text));
			TxtPNPrinN.Text = Convert.ToString(Convert.ToDouble(TxtPurExUPACNVATGoods.Text) - Convert.ToDouble(TxtPRPrinN.Text));
			TxtPNImportN.Text = Convert.ToString(Convert.ToDouble(TxtPurCourseImportNVAT.Text) - Convert.ToDouble(TxtPRImportN.Text));
			TxtPNExportN.Text = Convert.ToString(Convert.ToDouble(TxtPurCourseExportNVAT.Text) - Convert.ToDouble(TxtPRExportN.Text));
			TxtNTaxableN.Text = Convert.ToString(Convert.ToDouble(TxtTaxableInterNVAT.Text) - Convert.ToDouble(TxtRTaxableN.Text));
			TxtNOthN.Text = Convert.ToString(Convert.ToDouble(TxtAnyOtherPurNVAT.Text) - Convert.ToDouble(TxtROthN.Text));
			TxtNExUPN.Text = Convert.ToString(Convert.ToDouble(TxtpurchaseUPNVAT.Text) - Convert.ToDouble(TxtRExUPN.Text));
		}

		/// <summary>
		/// Runs each time the form is activated, not only on first show. Calculation therefore
		/// re-applies the editable columns for the current nAutoCal every time the form regains
		/// focus.
		/// </summary>
		private void FrmInterStatePurchase_Activated(object sender, EventArgs e)
		{
			// When Program.CheckLockPeriod returns false, all fourteen return boxes are disabled.
			// Nothing in this form re-enables them.
			if (! Program.CheckLockPeriod())
			{
				TxtPRTra.Enabled = false;
				TxtPRPrin.Enabled = false;
				TxtPRImport.Enabled = false;
				TxtPRExport.Enabled = false;
				TxtRTaxable.Enabled = false;
				TxtROth.Enabled = false;
				TxtRExUP.Enabled = false;
				
				TxtPRTraN.Enabled = false;
				TxtPRPrinN.Enabled = false;
				TxtPRImportN.Enabled = false;
				TxtPRExportN.Enabled = false;
				TxtRTaxableN.Enabled = false;
				TxtROthN.Enabled = false;
				TxtRExUPN.Enabled = false;
			}
			
			Calculation();
		}

		private void TxtPNPrin_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Shared Change handler for the VAT gross, return and net boxes of rows 2 to 8. Totals are
		/// taken from the box text before the derivation rewrites the other column. In mode 0, net
		/// is derived from gross and return; otherwise, gross is derived from return and net.
		/// </summary>
		private void TxtPurDocuVATGoods_Change(object sender, EventArgs e)
		{
			
			TotalVat();
			
			if (Program.nAutoCal == 0)
			{
				AutoNET();
			}
			else
			{
				AutoGross();
			}
		}

		/// <summary>
		/// Shared Change handler for all non-VAT amount boxes, including the three non-VAT total
		/// boxes. It works like the VAT handler, calling TotalNVat and then AutoNetN or AutoGrossN
		/// depending on Program.nAutoCal.
		/// </summary>
		private void TxtPurDocuNVATGoods_Change(object sender, EventArgs e)
		{
			TotalNVat();
			
			if (Program.nAutoCal == 0)
			{
				AutoNetN();
			}
			else
			{
				AutoGrossN();
			}
		}

		/// <summary>
		/// Releases the designer component container, when one exists, before the base Form
		/// disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the grid described on the class. Every VAT box in rows 2 to 8 is wired to
		/// TxtPurDocuVATGoods_Change, and every non-VAT box to TxtPurDocuNVATGoods_Change,
		/// including the non-VAT totals. The VAT total boxes have no handler. All amount boxes use
		/// signed real text, a 15-character limit and a default of 0.00. The form opens maximized
		/// without a control box, so Exit is the close button.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new GroupBox();
			this.CmdImport = new Button();
			this.CmdSave = new Button();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.TxtTotalVATGoods = new KDKText();
			this.label6 = new Label();
			this.label7 = new Label();
			this.TxtpurchaseUPVAT = new KDKText();
			this.label8 = new Label();
			this.label10 = new Label();
			this.TxtAnyOtherPurVAT = new KDKText();
			this.label9 = new Label();
			this.TxtPurDocuVATGoods = new KDKText();
			this.TxtPurExUPACVATGoods = new KDKText();
			this.TxtTaxableInterVAT = new KDKText();
			this.TxtPurCourseImportVAT = new KDKText();
			this.TxtPurCourseExportVAT = new KDKText();
			this.TxtPurDocuNVATGoods = new KDKText();
			this.TxtPurExUPACNVATGoods = new KDKText();
			this.TxtPurCourseImportNVAT = new KDKText();
			this.TxtPurCourseExportNVAT = new KDKText();
			this.TxtTaxableInterNVAT = new KDKText();
			this.TxtAnyOtherPurNVAT = new KDKText();
			this.TxtpurchaseUPNVAT = new KDKText();
			this.TxtTotalNVATGoods = new KDKText();
			this.TxtPRTra = new KDKText();
			this.TxtPNTra = new KDKText();
			this.TxtPRTraN = new KDKText();
			this.TxtPRPrin = new KDKText();
			this.TxtPRImport = new KDKText();
			this.TxtPRExport = new KDKText();
			this.TxtRTaxable = new KDKText();
			this.TxtROth = new KDKText();
			this.TxtRExUP = new KDKText();
			this.TxtTotR = new KDKText();
			this.TxtPNPrin = new KDKText();
			this.TxtPNImport = new KDKText();
			this.TxtPNExport = new KDKText();
			this.TxtNTaxable = new KDKText();
			this.TxtNOth = new KDKText();
			this.TxtNExUP = new KDKText();
			this.TxtNTot = new KDKText();
			this.TxtPRPrinN = new KDKText();
			this.TxtPRImportN = new KDKText();
			this.TxtPRExportN = new KDKText();
			this.TxtRTaxableN = new KDKText();
			this.TxtROthN = new KDKText();
			this.TxtRExUPN = new KDKText();
			this.TxtRTotN = new KDKText();
			this.TxtPNPrinN = new KDKText();
			this.TxtPNImportN = new KDKText();
			this.TxtPNExportN = new KDKText();
			this.TxtNTaxableN = new KDKText();
			this.TxtNOthN = new KDKText();
			this.TxtNExUPN = new KDKText();
			this.TxtNTotN = new KDKText();
			this.label2 = new Label();
			this.label1 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label14 = new Label();
			this.label15 = new Label();
			this.label16 = new Label();
			this.TxtPNTraN = new KDKText();
			this.CmdBack = new Button();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.CmdImport);
			this.groupBox1.Controls.Add(this.CmdSave);
			this.groupBox1.Controls.Add(this.tableLayoutPanel1);
			this.groupBox1.Controls.Add(this.CmdBack);
			this.groupBox1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.groupBox1.Location = new Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(1004, 447);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Inter State Purchase";
			// 
			// CmdImport
			// 
			this.CmdImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.CmdImport.Location = new Point(707, 418);
			this.CmdImport.Name = "CmdImport";
			this.CmdImport.Size = new Size(143, 23);
			this.CmdImport.TabIndex = 0;
			this.CmdImport.Text = "Import From Register";
			this.CmdImport.UseVisualStyleBackColor = true;
			this.CmdImport.Click += new EventHandler(this.CmdImport_Click);
			// 
			// CmdSave
			// 
			this.CmdSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.CmdSave.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.CmdSave.Location = new Point(857, 418);
			this.CmdSave.Name = "CmdSave";
			this.CmdSave.Size = new Size(59, 23);
			this.CmdSave.TabIndex = 1;
			this.CmdSave.Text = "&Save";
			this.CmdSave.UseVisualStyleBackColor = true;
			this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.TxtTotalVATGoods, 1, 9);
			this.tableLayoutPanel1.Controls.Add(this.label6, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.label7, 0, 6);
			this.tableLayoutPanel1.Controls.Add(this.TxtpurchaseUPVAT, 1, 8);
			this.tableLayoutPanel1.Controls.Add(this.label8, 0, 7);
			this.tableLayoutPanel1.Controls.Add(this.label10, 0, 8);
			this.tableLayoutPanel1.Controls.Add(this.TxtAnyOtherPurVAT, 1, 7);
			this.tableLayoutPanel1.Controls.Add(this.label9, 0, 9);
			this.tableLayoutPanel1.Controls.Add(this.TxtPurDocuVATGoods, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.TxtPurExUPACVATGoods, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.TxtTaxableInterVAT, 1, 6);
			this.tableLayoutPanel1.Controls.Add(this.TxtPurCourseImportVAT, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.TxtPurCourseExportVAT, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.TxtPurDocuNVATGoods, 4, 2);
			this.tableLayoutPanel1.Controls.Add(this.TxtPurExUPACNVATGoods, 4, 3);
			this.tableLayoutPanel1.Controls.Add(this.TxtPurCourseImportNVAT, 4, 4);
			this.tableLayoutPanel1.Controls.Add(this.TxtPurCourseExportNVAT, 4, 5);
			this.tableLayoutPanel1.Controls.Add(this.TxtTaxableInterNVAT, 4, 6);
			this.tableLayoutPanel1.Controls.Add(this.TxtAnyOtherPurNVAT, 4, 7);
			this.tableLayoutPanel1.Controls.Add(this.TxtpurchaseUPNVAT, 4, 8);
			this.tableLayoutPanel1.Controls.Add(this.TxtTotalNVATGoods, 4, 9);
			this.tableLayoutPanel1.Controls.Add(this.TxtPRTra, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.TxtPNTra, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.TxtPRTraN, 5, 2);
			this.tableLayoutPanel1.Controls.Add(this.TxtPRPrin, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.TxtPRImport, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.TxtPRExport, 2, 5);
			this.tableLayoutPanel1.Controls.Add(this.TxtRTaxable, 2, 6);
			this.tableLayoutPanel1.Controls.Add(this.TxtROth, 2, 7);
			this.tableLayoutPanel1.Controls.Add(this.TxtRExUP, 2, 8);
			this.tableLayoutPanel1.Controls.Add(this.TxtTotR, 2, 9);
			this.tableLayoutPanel1.Controls.Add(this.TxtPNPrin, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.TxtPNImport, 3, 4);
			this.tableLayoutPanel1.Controls.Add(this.TxtPNExport, 3, 5);
			this.tableLayoutPanel1.Controls.Add(this.TxtNTaxable, 3, 6);
			this.tableLayoutPanel1.Controls.Add(this.TxtNOth, 3, 7);
			this.tableLayoutPanel1.Controls.Add(this.TxtNExUP, 3, 8);
			this.tableLayoutPanel1.Controls.Add(this.TxtNTot, 3, 9);
			this.tableLayoutPanel1.Controls.Add(this.TxtPRPrinN, 5, 3);
			this.tableLayoutPanel1.Controls.Add(this.TxtPRImportN, 5, 4);
			this.tableLayoutPanel1.Controls.Add(this.TxtPRExportN, 5, 5);
			this.tableLayoutPanel1.Controls.Add(this.TxtRTaxableN, 5, 6);
			this.tableLayoutPanel1.Controls.Add(this.TxtROthN, 5, 7);
			this.tableLayoutPanel1.Controls.Add(this.TxtRExUPN, 5, 8);
			this.tableLayoutPanel1.Controls.Add(this.TxtRTotN, 5, 9);
			this.tableLayoutPanel1.Controls.Add(this.TxtPNPrinN, 6, 3);
			this.tableLayoutPanel1.Controls.Add(this.TxtPNImportN, 6, 4);
			this.tableLayoutPanel1.Controls.Add(this.TxtPNExportN, 6, 5);
			this.tableLayoutPanel1.Controls.Add(this.TxtNTaxableN, 6, 6);
			this.tableLayoutPanel1.Controls.Add(this.TxtNOthN, 6, 7);
			this.tableLayoutPanel1.Controls.Add(this.TxtNExUPN, 6, 8);
			this.tableLayoutPanel1.Controls.Add(this.TxtNTotN, 6, 9);
			this.tableLayoutPanel1.Controls.Add(this.label2, 5, 0);
			this.tableLayoutPanel1.Controls.Add(this.label1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label11, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label12, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.label13, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.label14, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.label15, 5, 1);
			this.tableLayoutPanel1.Controls.Add(this.label16, 6, 1);
			this.tableLayoutPanel1.Controls.Add(this.TxtPNTraN, 6, 2);
			this.tableLayoutPanel1.Location = new Point(13, 14);
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 10;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 12.40638F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.117552F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.768805F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.443177F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 8.791924F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.443177F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.443177F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.42006F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.768805F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.39694F));
			this.tableLayoutPanel1.Size = new Size(968, 381);
			this.tableLayoutPanel1.TabIndex = 22;
			// 
			// label3
			// 
			this.label3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label3.Location = new Point(3, 93);
			this.label3.Name = "label3";
			this.label3.Size = new Size(294, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "(I) Purchase By Transfer of Document";
			// 
			// label4
			// 
			this.label4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label4.AutoSize = true;
			this.label4.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label4.Location = new Point(3, 118);
			this.label4.Name = "label4";
			this.label4.Size = new Size(294, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "(II) Purchase in U.P in Ex. U.P. Principle A/C";
			// 
			// label5
			// 
			this.label5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label5.AutoSize = true;
			this.label5.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label5.Location = new Point(3, 153);
			this.label5.Name = "label5";
			this.label5.Size = new Size(294, 13);
			this.label5.TabIndex = 14;
			this.label5.Text = "(III) Purchase in the Course in Import";
			// 
			// TxtTotalVATGoods
			// 
			this.TxtTotalVATGoods.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtTotalVATGoods.Enabled = false;
			this.TxtTotalVATGoods.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtTotalVATGoods.LimitMax = 99999999999999D;
			this.TxtTotalVATGoods.LimitMin = -99999999999999D;
			this.TxtTotalVATGoods.Location = new Point(303, 335);
			this.TxtTotalVATGoods.MaxLength = 15;
			this.TxtTotalVATGoods.Name = "TxtTotalVATGoods";
			this.TxtTotalVATGoods.ReadOnly = false;
			this.TxtTotalVATGoods.Size = new Size(104, 24);
			this.TxtTotalVATGoods.TabIndex = 50;
			this.TxtTotalVATGoods.TextType = enTextType.typSingedReal;
			this.TxtTotalVATGoods.TextValue = "0.00";
			// 
			// label6
			// 
			this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label6.AutoSize = true;
			this.label6.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label6.Location = new Point(3, 186);
			this.label6.Name = "label6";
			this.label6.Size = new Size(294, 13);
			this.label6.TabIndex = 21;
			this.label6.Text = "(IV) Purchase in the Course in Export";
			// 
			// label7
			// 
			this.label7.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label7.AutoSize = true;
			this.label7.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label7.Location = new Point(3, 232);
			this.label7.Name = "label7";
			this.label7.Size = new Size(294, 13);
			this.label7.TabIndex = 28;
			this.label7.Text = "(V) Taxable Interstate Purchase";
			// 
			// TxtpurchaseUPVAT
			// 
			this.TxtpurchaseUPVAT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtpurchaseUPVAT.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtpurchaseUPVAT.LimitMax = 99999999999999D;
			this.TxtpurchaseUPVAT.LimitMin = -99999999999999D;
			this.TxtpurchaseUPVAT.Location = new Point(303, 298);
			this.TxtpurchaseUPVAT.MaxLength = 15;
			this.TxtpurchaseUPVAT.Name = "TxtpurchaseUPVAT";
			this.TxtpurchaseUPVAT.ReadOnly = false;
			this.TxtpurchaseUPVAT.Size = new Size(104, 22);
			this.TxtpurchaseUPVAT.TabIndex = 43;
			this.TxtpurchaseUPVAT.TextType = enTextType.typSingedReal;
			this.TxtpurchaseUPVAT.TextValue = "0.00";
			this.TxtpurchaseUPVAT.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// label8
			// 
			this.label8.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label8.AutoSize = true;
			this.label8.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label8.Location = new Point(3, 256);
			this.label8.Name = "label8";
			this.label8.Size = new Size(294, 13);
			this.label8.TabIndex = 35;
			this.label8.Text = "(VI) Any other Purchase";
			// 
			// label10
			// 
			this.label10.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label10.AutoSize = true;
			this.label10.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label10.Location = new Point(3, 295);
			this.label10.Name = "label10";
			this.label10.Size = new Size(294, 13);
			this.label10.TabIndex = 42;
			this.label10.Text = "(VII) Purchase from Ex.U.P.";
			// 
			// TxtAnyOtherPurVAT
			// 
			this.TxtAnyOtherPurVAT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAnyOtherPurVAT.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtAnyOtherPurVAT.LimitMax = 99999999999999D;
			this.TxtAnyOtherPurVAT.LimitMin = -99999999999999D;
			this.TxtAnyOtherPurVAT.Location = new Point(303, 259);
			this.TxtAnyOtherPurVAT.MaxLength = 15;
			this.TxtAnyOtherPurVAT.Name = "TxtAnyOtherPurVAT";
			this.TxtAnyOtherPurVAT.ReadOnly = false;
			this.TxtAnyOtherPurVAT.Size = new Size(104, 22);
			this.TxtAnyOtherPurVAT.TabIndex = 36;
			this.TxtAnyOtherPurVAT.TextType = enTextType.typSingedReal;
			this.TxtAnyOtherPurVAT.TextValue = "0.00";
			this.TxtAnyOtherPurVAT.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// label9
			// 
			this.label9.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.label9.AutoSize = true;
			this.label9.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label9.Location = new Point(3, 332);
			this.label9.Name = "label9";
			this.label9.Size = new Size(294, 13);
			this.label9.TabIndex = 49;
			this.label9.Text = "Total";
			// 
			// TxtPurDocuVATGoods
			// 
			this.TxtPurDocuVATGoods.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPurDocuVATGoods.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtPurDocuVATGoods.LimitMax = 99999999999999D;
			this.TxtPurDocuVATGoods.LimitMin = -99999999999999D;
			this.TxtPurDocuVATGoods.Location = new Point(303, 84);
			this.TxtPurDocuVATGoods.MaxLength = 15;
			this.TxtPurDocuVATGoods.Name = "TxtPurDocuVATGoods";
			this.TxtPurDocuVATGoods.ReadOnly = false;
			this.TxtPurDocuVATGoods.Size = new Size(104, 22);
			this.TxtPurDocuVATGoods.TabIndex = 1;
			this.TxtPurDocuVATGoods.TextType = enTextType.typSingedReal;
			this.TxtPurDocuVATGoods.TextValue = "0.00";
			this.TxtPurDocuVATGoods.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtPurExUPACVATGoods
			// 
			this.TxtPurExUPACVATGoods.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPurExUPACVATGoods.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtPurExUPACVATGoods.LimitMax = 99999999999999D;
			this.TxtPurExUPACVATGoods.LimitMin = -99999999999999D;
			this.TxtPurExUPACVATGoods.Location = new Point(303, 121);
			this.TxtPurExUPACVATGoods.MaxLength = 15;
			this.TxtPurExUPACVATGoods.Name = "TxtPurExUPACVATGoods";
			this.TxtPurExUPACVATGoods.ReadOnly = false;
			this.TxtPurExUPACVATGoods.Size = new Size(104, 22);
			this.TxtPurExUPACVATGoods.TabIndex = 8;
			this.TxtPurExUPACVATGoods.TextType = enTextType.typSingedReal;
			this.TxtPurExUPACVATGoods.TextValue = "0.00";
			this.TxtPurExUPACVATGoods.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtTaxableInterVAT
			// 
			this.TxtTaxableInterVAT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtTaxableInterVAT.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtTaxableInterVAT.LimitMax = 99999999999999D;
			this.TxtTaxableInterVAT.LimitMin = -99999999999999D;
			this.TxtTaxableInterVAT.Location = new Point(303, 224);
			this.TxtTaxableInterVAT.MaxLength = 15;
			this.TxtTaxableInterVAT.Name = "TxtTaxableInterVAT";
			this.TxtTaxableInterVAT.ReadOnly = false;
			this.TxtTaxableInterVAT.Size = new Size(104, 22);
			this.TxtTaxableInterVAT.TabIndex = 29;
			this.TxtTaxableInterVAT.TextType = enTextType.typSingedReal;
			this.TxtTaxableInterVAT.TextValue = "0.00";
			this.TxtTaxableInterVAT.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtPurCourseImportVAT
			// 
			this.TxtPurCourseImportVAT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPurCourseImportVAT.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtPurCourseImportVAT.LimitMax = 99999999999999D;
			this.TxtPurCourseImportVAT.LimitMin = -99999999999999D;
			this.TxtPurCourseImportVAT.Location = new Point(303, 156);
			this.TxtPurCourseImportVAT.MaxLength = 15;
			this.TxtPurCourseImportVAT.Name = "TxtPurCourseImportVAT";
			this.TxtPurCourseImportVAT.ReadOnly = false;
			this.TxtPurCourseImportVAT.Size = new Size(104, 21);
			this.TxtPurCourseImportVAT.TabIndex = 15;
			this.TxtPurCourseImportVAT.TextType = enTextType.typSingedReal;
			this.TxtPurCourseImportVAT.TextValue = "0.00";
			this.TxtPurCourseImportVAT.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtPurCourseExportVAT
			// 
			this.TxtPurCourseExportVAT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPurCourseExportVAT.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtPurCourseExportVAT.LimitMax = 99999999999999D;
			this.TxtPurCourseExportVAT.LimitMin = -99999999999999D;
			this.TxtPurCourseExportVAT.Location = new Point(303, 189);
			this.TxtPurCourseExportVAT.MaxLength = 15;
			this.TxtPurCourseExportVAT.Name = "TxtPurCourseExportVAT";
			this.TxtPurCourseExportVAT.ReadOnly = false;
			this.TxtPurCourseExportVAT.Size = new Size(104, 22);
			this.TxtPurCourseExportVAT.TabIndex = 22;
			this.TxtPurCourseExportVAT.TextType = enTextType.typSingedReal;
			this.TxtPurCourseExportVAT.TextValue = "0.00";
			this.TxtPurCourseExportVAT.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtPurDocuNVATGoods
			// 
			this.TxtPurDocuNVATGoods.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPurDocuNVATGoods.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtPurDocuNVATGoods.LimitMax = 99999999999999D;
			this.TxtPurDocuNVATGoods.LimitMin = -99999999999999D;
			this.TxtPurDocuNVATGoods.Location = new Point(633, 84);
			this.TxtPurDocuNVATGoods.MaxLength = 15;
			this.TxtPurDocuNVATGoods.Name = "TxtPurDocuNVATGoods";
			this.TxtPurDocuNVATGoods.ReadOnly = false;
			this.TxtPurDocuNVATGoods.Size = new Size(104, 22);
			this.TxtPurDocuNVATGoods.TabIndex = 4;
			this.TxtPurDocuNVATGoods.TextType = enTextType.typSingedReal;
			this.TxtPurDocuNVATGoods.TextValue = "0.00";
			this.TxtPurDocuNVATGoods.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtPurExUPACNVATGoods
			// 
			this.TxtPurExUPACNVATGoods.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPurExUPACNVATGoods.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtPurExUPACNVATGoods.LimitMax = 99999999999999D;
			this.TxtPurExUPACNVATGoods.LimitMin = -99999999999999D;
			this.TxtPurExUPACNVATGoods.Location = new Point(633, 121);
			this.TxtPurExUPACNVATGoods.MaxLength = 15;
			this.TxtPurExUPACNVATGoods.Name = "TxtPurExUPACNVATGoods";
			this.TxtPurExUPACNVATGoods.ReadOnly = false;
			this.TxtPurExUPACNVATGoods.Size = new Size(104, 22);
			this.TxtPurExUPACNVATGoods.TabIndex = 11;
			this.TxtPurExUPACNVATGoods.TextType = enTextType.typSingedReal;
			this.TxtPurExUPACNVATGoods.TextValue = "0.00";
			this.TxtPurExUPACNVATGoods.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtPurCourseImportNVAT
			// 
			this.TxtPurCourseImportNVAT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPurCourseImportNVAT.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtPurCourseImportNVAT.LimitMax = 99999999999999D;
			this.TxtPurCourseImportNVAT.LimitMin = -99999999999999D;
			this.TxtPurCourseImportNVAT.Location = new Point(633, 156);
			this.TxtPurCourseImportNVAT.MaxLength = 15;
			this.TxtPurCourseImportNVAT.Name = "TxtPurCourseImportNVAT";
			this.TxtPurCourseImportNVAT.ReadOnly = false;
			this.TxtPurCourseImportNVAT.Size = new Size(104, 21);
			this.TxtPurCourseImportNVAT.TabIndex = 18;
			this.TxtPurCourseImportNVAT.TextType = enTextType.typSingedReal;
			this.TxtPurCourseImportNVAT.TextValue = "0.00";
			this.TxtPurCourseImportNVAT.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtPurCourseExportNVAT
			// 
			this.TxtPurCourseExportNVAT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPurCourseExportNVAT.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtPurCourseExportNVAT.LimitMax = 99999999999999D;
			this.TxtPurCourseExportNVAT.LimitMin = -99999999999999D;
			this.TxtPurCourseExportNVAT.Location = new Point(633, 189);
			this.TxtPurCourseExportNVAT.MaxLength = 15;
			this.TxtPurCourseExportNVAT.Name = "TxtPurCourseExportNVAT";
			this.TxtPurCourseExportNVAT.ReadOnly = false;
			this.TxtPurCourseExportNVAT.Size = new Size(104, 22);
			this.TxtPurCourseExportNVAT.TabIndex = 25;
			this.TxtPurCourseExportNVAT.TextType = enTextType.typSingedReal;
			this.TxtPurCourseExportNVAT.TextValue = "0.00";
			this.TxtPurCourseExportNVAT.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtTaxableInterNVAT
			// 
			this.TxtTaxableInterNVAT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtTaxableInterNVAT.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtTaxableInterNVAT.LimitMax = 99999999999999D;
			this.TxtTaxableInterNVAT.LimitMin = -99999999999999D;
			this.TxtTaxableInterNVAT.Location = new Point(633, 224);
			this.TxtTaxableInterNVAT.MaxLength = 15;
			this.TxtTaxableInterNVAT.Name = "TxtTaxableInterNVAT";
			this.TxtTaxableInterNVAT.ReadOnly = false;
			this.TxtTaxableInterNVAT.Size = new Size(104, 22);
			this.TxtTaxableInterNVAT.TabIndex = 32;
			this.TxtTaxableInterNVAT.TextType = enTextType.typSingedReal;
			this.TxtTaxableInterNVAT.TextValue = "0.00";
			this.TxtTaxableInterNVAT.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtAnyOtherPurNVAT
			// 
			this.TxtAnyOtherPurNVAT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAnyOtherPurNVAT.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtAnyOtherPurNVAT.LimitMax = 99999999999999D;
			this.TxtAnyOtherPurNVAT.LimitMin = -99999999999999D;
			this.TxtAnyOtherPurNVAT.Location = new Point(633, 259);
			this.TxtAnyOtherPurNVAT.MaxLength = 15;
			this.TxtAnyOtherPurNVAT.Name = "TxtAnyOtherPurNVAT";
			this.TxtAnyOtherPurNVAT.ReadOnly = false;
			this.TxtAnyOtherPurNVAT.Size = new Size(104, 22);
			this.TxtAnyOtherPurNVAT.TabIndex = 39;
			this.TxtAnyOtherPurNVAT.TextType = enTextType.typSingedReal;
			this.TxtAnyOtherPurNVAT.TextValue = "0.00";
			this.TxtAnyOtherPurNVAT.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtpurchaseUPNVAT
			// 
			this.TxtpurchaseUPNVAT.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtpurchaseUPNVAT.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtpurchaseUPNVAT.LimitMax = 99999999999999D;
			this.TxtpurchaseUPNVAT.LimitMin = -99999999999999D;
			this.TxtpurchaseUPNVAT.Location = new Point(633, 298);
			this.TxtpurchaseUPNVAT.MaxLength = 15;
			this.TxtpurchaseUPNVAT.Name = "TxtpurchaseUPNVAT";
			this.TxtpurchaseUPNVAT.ReadOnly = false;
			this.TxtpurchaseUPNVAT.Size = new Size(104, 22);
			this.TxtpurchaseUPNVAT.TabIndex = 46;
			this.TxtpurchaseUPNVAT.TextType = enTextType.typSingedReal;
			this.TxtpurchaseUPNVAT.TextValue = "0.00";
			this.TxtpurchaseUPNVAT.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtTotalNVATGoods
			// 
			this.TxtTotalNVATGoods.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtTotalNVATGoods.Enabled = false;
			this.TxtTotalNVATGoods.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.TxtTotalNVATGoods.LimitMax = 99999999999999D;
			this.TxtTotalNVATGoods.LimitMin = -99999999999999D;
			this.TxtTotalNVATGoods.Location = new Point(633, 335);
			this.TxtTotalNVATGoods.MaxLength = 15;
			this.TxtTotalNVATGoods.Name = "TxtTotalNVATGoods";
			this.TxtTotalNVATGoods.ReadOnly = false;
			this.TxtTotalNVATGoods.Size = new Size(104, 23);
			this.TxtTotalNVATGoods.TabIndex = 53;
			this.TxtTotalNVATGoods.TextType = enTextType.typSingedReal;
			this.TxtTotalNVATGoods.TextValue = "0.00";
			this.TxtTotalNVATGoods.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtPRTra
			// 
			this.TxtPRTra.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPRTra.LimitMax = 99999999999999D;
			this.TxtPRTra.LimitMin = -99999999999999D;
			this.TxtPRTra.Location = new Point(413, 84);
			this.TxtPRTra.MaxLength = 15;
			this.TxtPRTra.Name = "TxtPRTra";
			this.TxtPRTra.ReadOnly = false;
			this.TxtPRTra.Size = new Size(104, 22);
			this.TxtPRTra.TabIndex = 2;
			this.TxtPRTra.TextType = enTextType.typSingedReal;
			this.TxtPRTra.TextValue = "0.00";
			this.TxtPRTra.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtPNTra
			// 
			this.TxtPNTra.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPNTra.LimitMax = 99999999999999D;
			this.TxtPNTra.LimitMin = -99999999999999D;
			this.TxtPNTra.Location = new Point(523, 84);
			this.TxtPNTra.MaxLength = 15;
			this.TxtPNTra.Name = "TxtPNTra";
			this.TxtPNTra.ReadOnly = false;
			this.TxtPNTra.Size = new Size(104, 22);
			this.TxtPNTra.TabIndex = 3;
			this.TxtPNTra.TextType = enTextType.typSingedReal;
			this.TxtPNTra.TextValue = "0.00";
			this.TxtPNTra.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtPRTraN
			// 
			this.TxtPRTraN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPRTraN.LimitMax = 99999999999999D;
			this.TxtPRTraN.LimitMin = -99999999999999D;
			this.TxtPRTraN.Location = new Point(743, 84);
			this.TxtPRTraN.MaxLength = 15;
			this.TxtPRTraN.Name = "TxtPRTraN";
			this.TxtPRTraN.ReadOnly = false;
			this.TxtPRTraN.Size = new Size(104, 22);
			this.TxtPRTraN.TabIndex = 5;
			this.TxtPRTraN.TextType = enTextType.typSingedReal;
			this.TxtPRTraN.TextValue = "0.00";
			this.TxtPRTraN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtPRPrin
			// 
			this.TxtPRPrin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPRPrin.LimitMax = 99999999999999D;
			this.TxtPRPrin.LimitMin = -99999999999999D;
			this.TxtPRPrin.Location = new Point(413, 121);
			this.TxtPRPrin.MaxLength = 15;
			this.TxtPRPrin.Name = "TxtPRPrin";
			this.TxtPRPrin.ReadOnly = false;
			this.TxtPRPrin.Size = new Size(104, 23);
			this.TxtPRPrin.TabIndex = 9;
			this.TxtPRPrin.TextType = enTextType.typSingedReal;
			this.TxtPRPrin.TextValue = "0.00";
			this.TxtPRPrin.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtPRImport
			// 
			this.TxtPRImport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPRImport.LimitMax = 99999999999999D;
			this.TxtPRImport.LimitMin = -99999999999999D;
			this.TxtPRImport.Location = new Point(413, 156);
			this.TxtPRImport.MaxLength = 15;
			this.TxtPRImport.Name = "TxtPRImport";
			this.TxtPRImport.ReadOnly = false;
			this.TxtPRImport.Size = new Size(104, 21);
			this.TxtPRImport.TabIndex = 16;
			this.TxtPRImport.TextType = enTextType.typSingedReal;
			this.TxtPRImport.TextValue = "0.00";
			this.TxtPRImport.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtPRExport
			// 
			this.TxtPRExport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPRExport.LimitMax = 99999999999999D;
			this.TxtPRExport.LimitMin = -99999999999999D;
			this.TxtPRExport.Location = new Point(413, 189);
			this.TxtPRExport.MaxLength = 15;
			this.TxtPRExport.Name = "TxtPRExport";
			this.TxtPRExport.ReadOnly = false;
			this.TxtPRExport.Size = new Size(104, 23);
			this.TxtPRExport.TabIndex = 23;
			this.TxtPRExport.TextType = enTextType.typSingedReal;
			this.TxtPRExport.TextValue = "0.00";
			this.TxtPRExport.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtRTaxable
			// 
			this.TxtRTaxable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtRTaxable.LimitMax = 99999999999999D;
			this.TxtRTaxable.LimitMin = -99999999999999D;
			this.TxtRTaxable.Location = new Point(413, 224);
			this.TxtRTaxable.MaxLength = 15;
			this.TxtRTaxable.Name = "TxtRTaxable";
			this.TxtRTaxable.ReadOnly = false;
			this.TxtRTaxable.Size = new Size(104, 23);
			this.TxtRTaxable.TabIndex = 30;
			this.TxtRTaxable.TextType = enTextType.typSingedReal;
			this.TxtRTaxable.TextValue = "0.00";
			this.TxtRTaxable.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtROth
			// 
			this.TxtROth.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtROth.LimitMax = 99999999999999D;
			this.TxtROth.LimitMin = -99999999999999D;
			this.TxtROth.Location = new Point(413, 259);
			this.TxtROth.MaxLength = 15;
			this.TxtROth.Name = "TxtROth";
			this.TxtROth.ReadOnly = false;
			this.TxtROth.Size = new Size(104, 24);
			this.TxtROth.TabIndex = 37;
			this.TxtROth.TextType = enTextType.typSingedReal;
			this.TxtROth.TextValue = "0.00";
			this.TxtROth.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtRExUP
			// 
			this.TxtRExUP.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtRExUP.LimitMax = 99999999999999D;
			this.TxtRExUP.LimitMin = -99999999999999D;
			this.TxtRExUP.Location = new Point(413, 298);
			this.TxtRExUP.MaxLength = 15;
			this.TxtRExUP.Name = "TxtRExUP";
			this.TxtRExUP.ReadOnly = false;
			this.TxtRExUP.Size = new Size(104, 24);
			this.TxtRExUP.TabIndex = 44;
			this.TxtRExUP.TextType = enTextType.typSingedReal;
			this.TxtRExUP.TextValue = "0.00";
			this.TxtRExUP.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtTotR
			// 
			this.TxtTotR.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtTotR.Enabled = false;
			this.TxtTotR.LimitMax = 99999999999999D;
			this.TxtTotR.LimitMin = -99999999999999D;
			this.TxtTotR.Location = new Point(413, 335);
			this.TxtTotR.MaxLength = 15;
			this.TxtTotR.Name = "TxtTotR";
			this.TxtTotR.ReadOnly = false;
			this.TxtTotR.Size = new Size(104, 24);
			this.TxtTotR.TabIndex = 51;
			this.TxtTotR.TextType = enTextType.typSingedReal;
			this.TxtTotR.TextValue = "0.00";
			// 
			// TxtPNPrin
			// 
			this.TxtPNPrin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPNPrin.LimitMax = 99999999999999D;
			this.TxtPNPrin.LimitMin = -99999999999999D;
			this.TxtPNPrin.Location = new Point(523, 121);
			this.TxtPNPrin.MaxLength = 15;
			this.TxtPNPrin.Name = "TxtPNPrin";
			this.TxtPNPrin.ReadOnly = false;
			this.TxtPNPrin.Size = new Size(104, 23);
			this.TxtPNPrin.TabIndex = 10;
			this.TxtPNPrin.TextType = enTextType.typSingedReal;
			this.TxtPNPrin.TextValue = "0.00";
			this.TxtPNPrin.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			this.TxtPNPrin.Load += new EventHandler(this.TxtPNPrin_Load);
			// 
			// TxtPNImport
			// 
			this.TxtPNImport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPNImport.LimitMax = 99999999999999D;
			this.TxtPNImport.LimitMin = -99999999999999D;
			this.TxtPNImport.Location = new Point(523, 156);
			this.TxtPNImport.MaxLength = 15;
			this.TxtPNImport.Name = "TxtPNImport";
			this.TxtPNImport.ReadOnly = false;
			this.TxtPNImport.Size = new Size(104, 21);
			this.TxtPNImport.TabIndex = 17;
			this.TxtPNImport.TextType = enTextType.typSingedReal;
			this.TxtPNImport.TextValue = "0.00";
			this.TxtPNImport.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtPNExport
			// 
			this.TxtPNExport.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPNExport.LimitMax = 99999999999999D;
			this.TxtPNExport.LimitMin = -99999999999999D;
			this.TxtPNExport.Location = new Point(523, 189);
			this.TxtPNExport.MaxLength = 15;
			this.TxtPNExport.Name = "TxtPNExport";
			this.TxtPNExport.ReadOnly = false;
			this.TxtPNExport.Size = new Size(104, 23);
			this.TxtPNExport.TabIndex = 24;
			this.TxtPNExport.TextType = enTextType.typSingedReal;
			this.TxtPNExport.TextValue = "0.00";
			this.TxtPNExport.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtNTaxable
			// 
			this.TxtNTaxable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtNTaxable.LimitMax = 99999999999999D;
			this.TxtNTaxable.LimitMin = -99999999999999D;
			this.TxtNTaxable.Location = new Point(523, 224);
			this.TxtNTaxable.MaxLength = 15;
			this.TxtNTaxable.Name = "TxtNTaxable";
			this.TxtNTaxable.ReadOnly = false;
			this.TxtNTaxable.Size = new Size(104, 23);
			this.TxtNTaxable.TabIndex = 31;
			this.TxtNTaxable.TextType = enTextType.typSingedReal;
			this.TxtNTaxable.TextValue = "0.00";
			this.TxtNTaxable.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtNOth
			// 
			this.TxtNOth.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtNOth.LimitMax = 99999999999999D;
			this.TxtNOth.LimitMin = -99999999999999D;
			this.TxtNOth.Location = new Point(523, 259);
			this.TxtNOth.MaxLength = 15;
			this.TxtNOth.Name = "TxtNOth";
			this.TxtNOth.ReadOnly = false;
			this.TxtNOth.Size = new Size(104, 24);
			this.TxtNOth.TabIndex = 38;
			this.TxtNOth.TextType = enTextType.typSingedReal;
			this.TxtNOth.TextValue = "0.00";
			this.TxtNOth.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtNExUP
			// 
			this.TxtNExUP.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtNExUP.LimitMax = 99999999999999D;
			this.TxtNExUP.LimitMin = -99999999999999D;
			this.TxtNExUP.Location = new Point(523, 298);
			this.TxtNExUP.MaxLength = 15;
			this.TxtNExUP.Name = "TxtNExUP";
			this.TxtNExUP.ReadOnly = false;
			this.TxtNExUP.Size = new Size(104, 24);
			this.TxtNExUP.TabIndex = 45;
			this.TxtNExUP.TextType = enTextType.typSingedReal;
			this.TxtNExUP.TextValue = "0.00";
			this.TxtNExUP.Change += new EventHandler(this.TxtPurDocuVATGoods_Change);
			// 
			// TxtNTot
			// 
			this.TxtNTot.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtNTot.Enabled = false;
			this.TxtNTot.LimitMax = 99999999999999D;
			this.TxtNTot.LimitMin = -99999999999999D;
			this.TxtNTot.Location = new Point(523, 335);
			this.TxtNTot.MaxLength = 15;
			this.TxtNTot.Name = "TxtNTot";
			this.TxtNTot.ReadOnly = false;
			this.TxtNTot.Size = new Size(104, 22);
			this.TxtNTot.TabIndex = 52;
			this.TxtNTot.TextType = enTextType.typSingedReal;
			this.TxtNTot.TextValue = "0.00";
			// 
			// TxtPRPrinN
			// 
			this.TxtPRPrinN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPRPrinN.LimitMax = 99999999999999D;
			this.TxtPRPrinN.LimitMin = -99999999999999D;
			this.TxtPRPrinN.Location = new Point(743, 121);
			this.TxtPRPrinN.MaxLength = 15;
			this.TxtPRPrinN.Name = "TxtPRPrinN";
			this.TxtPRPrinN.ReadOnly = false;
			this.TxtPRPrinN.Size = new Size(104, 23);
			this.TxtPRPrinN.TabIndex = 12;
			this.TxtPRPrinN.TextType = enTextType.typSingedReal;
			this.TxtPRPrinN.TextValue = "0.00";
			this.TxtPRPrinN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtPRImportN
			// 
			this.TxtPRImportN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPRImportN.LimitMax = 99999999999999D;
			this.TxtPRImportN.LimitMin = -99999999999999D;
			this.TxtPRImportN.Location = new Point(743, 156);
			this.TxtPRImportN.MaxLength = 15;
			this.TxtPRImportN.Name = "TxtPRImportN";
			this.TxtPRImportN.ReadOnly = false;
			this.TxtPRImportN.Size = new Size(104, 21);
			this.TxtPRImportN.TabIndex = 19;
			this.TxtPRImportN.TextType = enTextType.typSingedReal;
			this.TxtPRImportN.TextValue = "0.00";
			this.TxtPRImportN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtPRExportN
			// 
			this.TxtPRExportN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPRExportN.LimitMax = 99999999999999D;
			this.TxtPRExportN.LimitMin = -99999999999999D;
			this.TxtPRExportN.Location = new Point(743, 189);
			this.TxtPRExportN.MaxLength = 15;
			this.TxtPRExportN.Name = "TxtPRExportN";
			this.TxtPRExportN.ReadOnly = false;
			this.TxtPRExportN.Size = new Size(104, 23);
			this.TxtPRExportN.TabIndex = 26;
			this.TxtPRExportN.TextType = enTextType.typSingedReal;
			this.TxtPRExportN.TextValue = "0.00";
			this.TxtPRExportN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtRTaxableN
			// 
			this.TxtRTaxableN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtRTaxableN.LimitMax = 99999999999999D;
			this.TxtRTaxableN.LimitMin = -99999999999999D;
			this.TxtRTaxableN.Location = new Point(743, 224);
			this.TxtRTaxableN.MaxLength = 15;
			this.TxtRTaxableN.Name = "TxtRTaxableN";
			this.TxtRTaxableN.ReadOnly = false;
			this.TxtRTaxableN.Size = new Size(104, 23);
			this.TxtRTaxableN.TabIndex = 33;
			this.TxtRTaxableN.TextType = enTextType.typSingedReal;
			this.TxtRTaxableN.TextValue = "0.00";
			this.TxtRTaxableN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtROthN
			// 
			this.TxtROthN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtROthN.LimitMax = 99999999999999D;
			this.TxtROthN.LimitMin = -99999999999999D;
			this.TxtROthN.Location = new Point(743, 259);
			this.TxtROthN.MaxLength = 15;
			this.TxtROthN.Name = "TxtROthN";
			this.TxtROthN.ReadOnly = false;
			this.TxtROthN.Size = new Size(104, 24);
			this.TxtROthN.TabIndex = 40;
			this.TxtROthN.TextType = enTextType.typSingedReal;
			this.TxtROthN.TextValue = "0.00";
			this.TxtROthN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtRExUPN
			// 
			this.TxtRExUPN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtRExUPN.LimitMax = 99999999999999D;
			this.TxtRExUPN.LimitMin = -99999999999999D;
			this.TxtRExUPN.Location = new Point(743, 298);
			this.TxtRExUPN.MaxLength = 15;
			this.TxtRExUPN.Name = "TxtRExUPN";
			this.TxtRExUPN.ReadOnly = false;
			this.TxtRExUPN.Size = new Size(104, 23);
			this.TxtRExUPN.TabIndex = 47;
			this.TxtRExUPN.TextType = enTextType.typSingedReal;
			this.TxtRExUPN.TextValue = "0.00";
			this.TxtRExUPN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtRTotN
			// 
			this.TxtRTotN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtRTotN.Enabled = false;
			this.TxtRTotN.LimitMax = 99999999999999D;
			this.TxtRTotN.LimitMin = -99999999999999D;
			this.TxtRTotN.Location = new Point(743, 335);
			this.TxtRTotN.MaxLength = 15;
			this.TxtRTotN.Name = "TxtRTotN";
			this.TxtRTotN.ReadOnly = false;
			this.TxtRTotN.Size = new Size(104, 22);
			this.TxtRTotN.TabIndex = 54;
			this.TxtRTotN.TextType = enTextType.typSingedReal;
			this.TxtRTotN.TextValue = "0.00";
			this.TxtRTotN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtPNPrinN
			// 
			this.TxtPNPrinN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPNPrinN.LimitMax = 99999999999999D;
			this.TxtPNPrinN.LimitMin = -99999999999999D;
			this.TxtPNPrinN.Location = new Point(853, 121);
			this.TxtPNPrinN.MaxLength = 15;
			this.TxtPNPrinN.Name = "TxtPNPrinN";
			this.TxtPNPrinN.ReadOnly = false;
			this.TxtPNPrinN.Size = new Size(112, 23);
			this.TxtPNPrinN.TabIndex = 13;
			this.TxtPNPrinN.TextType = enTextType.typSingedReal;
			this.TxtPNPrinN.TextValue = "0.00";
			this.TxtPNPrinN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtPNImportN
			// 
			this.TxtPNImportN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPNImportN.LimitMax = 99999999999999D;
			this.TxtPNImportN.LimitMin = -99999999999999D;
			this.TxtPNImportN.Location = new Point(853, 156);
			this.TxtPNImportN.MaxLength = 15;
			this.TxtPNImportN.Name = "TxtPNImportN";
			this.TxtPNImportN.ReadOnly = false;
			this.TxtPNImportN.Size = new Size(112, 21);
			this.TxtPNImportN.TabIndex = 20;
			this.TxtPNImportN.TextType = enTextType.typSingedReal;
			this.TxtPNImportN.TextValue = "0.00";
			this.TxtPNImportN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtPNExportN
			// 
			this.TxtPNExportN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPNExportN.LimitMax = 99999999999999D;
			this.TxtPNExportN.LimitMin = -99999999999999D;
			this.TxtPNExportN.Location = new Point(853, 189);
			this.TxtPNExportN.MaxLength = 15;
			this.TxtPNExportN.Name = "TxtPNExportN";
			this.TxtPNExportN.ReadOnly = false;
			this.TxtPNExportN.Size = new Size(112, 22);
			this.TxtPNExportN.TabIndex = 27;
			this.TxtPNExportN.TextType = enTextType.typSingedReal;
			this.TxtPNExportN.TextValue = "0.00";
			this.TxtPNExportN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtNTaxableN
			// 
			this.TxtNTaxableN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtNTaxableN.LimitMax = 99999999999999D;
			this.TxtNTaxableN.LimitMin = -99999999999999D;
			this.TxtNTaxableN.Location = new Point(853, 224);
			this.TxtNTaxableN.MaxLength = 15;
			this.TxtNTaxableN.Name = "TxtNTaxableN";
			this.TxtNTaxableN.ReadOnly = false;
			this.TxtNTaxableN.Size = new Size(112, 23);
			this.TxtNTaxableN.TabIndex = 34;
			this.TxtNTaxableN.TextType = enTextType.typSingedReal;
			this.TxtNTaxableN.TextValue = "0.00";
			this.TxtNTaxableN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtNOthN
			// 
			this.TxtNOthN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtNOthN.LimitMax = 99999999999999D;
			this.TxtNOthN.LimitMin = -99999999999999D;
			this.TxtNOthN.Location = new Point(853, 259);
			this.TxtNOthN.MaxLength = 15;
			this.TxtNOthN.Name = "TxtNOthN";
			this.TxtNOthN.ReadOnly = false;
			this.TxtNOthN.Size = new Size(112, 24);
			this.TxtNOthN.TabIndex = 41;
			this.TxtNOthN.TextType = enTextType.typSingedReal;
			this.TxtNOthN.TextValue = "0.00";
			this.TxtNOthN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtNExUPN
			// 
			this.TxtNExUPN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtNExUPN.LimitMax = 99999999999999D;
			this.TxtNExUPN.LimitMin = -99999999999999D;
			this.TxtNExUPN.Location = new Point(853, 298);
			this.TxtNExUPN.MaxLength = 15;
			this.TxtNExUPN.Name = "TxtNExUPN";
			this.TxtNExUPN.ReadOnly = false;
			this.TxtNExUPN.Size = new Size(112, 23);
			this.TxtNExUPN.TabIndex = 48;
			this.TxtNExUPN.TextType = enTextType.typSingedReal;
			this.TxtNExUPN.TextValue = "0.00";
			this.TxtNExUPN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// TxtNTotN
			// 
			this.TxtNTotN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtNTotN.Enabled = false;
			this.TxtNTotN.LimitMax = 99999999999999D;
			this.TxtNTotN.LimitMin = -99999999999999D;
			this.TxtNTotN.Location = new Point(853, 335);
			this.TxtNTotN.MaxLength = 15;
			this.TxtNTotN.Name = "TxtNTotN";
			this.TxtNTotN.ReadOnly = false;
			this.TxtNTotN.Size = new Size(112, 22);
			this.TxtNTotN.TabIndex = 55;
			this.TxtNTotN.TextType = enTextType.typSingedReal;
			this.TxtNTotN.TextValue = "0.00";
			this.TxtNTotN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// label2
			// 
			this.label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label2.AutoSize = true;
			this.label2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label2.Location = new Point(743, 17);
			this.label2.Name = "label2";
			this.label2.Size = new Size(104, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Non VAT Goods";
			this.label2.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.label1.Location = new Point(413, 17);
			this.label1.Name = "label1";
			this.label1.Size = new Size(104, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "VAT Goods";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new Point(303, 47);
			this.label11.Name = "label11";
			this.label11.Size = new Size(96, 13);
			this.label11.TabIndex = 56;
			this.label11.Text = "Gross Purchase";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new Point(413, 47);
			this.label12.Name = "label12";
			this.label12.Size = new Size(101, 13);
			this.label12.TabIndex = 56;
			this.label12.Text = "Purchase Return";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new Point(523, 47);
			this.label13.Name = "label13";
			this.label13.Size = new Size(82, 13);
			this.label13.TabIndex = 56;
			this.label13.Text = "Net Purchase";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new Point(633, 47);
			this.label14.Name = "label14";
			this.label14.Size = new Size(96, 13);
			this.label14.TabIndex = 56;
			this.label14.Text = "Gross Purchase";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new Point(743, 47);
			this.label15.Name = "label15";
			this.label15.Size = new Size(101, 13);
			this.label15.TabIndex = 56;
			this.label15.Text = "Purchase Return ";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new Point(853, 47);
			this.label16.Name = "label16";
			this.label16.Size = new Size(82, 13);
			this.label16.TabIndex = 56;
			this.label16.Text = "Net Purchase";
			// 
			// TxtPNTraN
			// 
			this.TxtPNTraN.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPNTraN.LimitMax = 99999999999999D;
			this.TxtPNTraN.LimitMin = -99999999999999D;
			this.TxtPNTraN.Location = new Point(853, 84);
			this.TxtPNTraN.MaxLength = 15;
			this.TxtPNTraN.Name = "TxtPNTraN";
			this.TxtPNTraN.ReadOnly = false;
			this.TxtPNTraN.Size = new Size(112, 21);
			this.TxtPNTraN.TabIndex = 6;
			this.TxtPNTraN.TextType = enTextType.typSingedReal;
			this.TxtPNTraN.TextValue = "0.00";
			this.TxtPNTraN.Change += new EventHandler(this.TxtPurDocuNVATGoods_Change);
			// 
			// CmdBack
			// 
			this.CmdBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.CmdBack.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.CmdBack.Location = new Point(922, 418);
			this.CmdBack.Name = "CmdBack";
			this.CmdBack.Size = new Size(61, 23);
			this.CmdBack.TabIndex = 2;
			this.CmdBack.Text = "&Exit";
			this.CmdBack.UseVisualStyleBackColor = true;
			this.CmdBack.Click += new EventHandler(this.CmdBack_Click);
			// 
			// FrmInterStatePurchase
			// 
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.ClientSize = new Size(1028, 487);
			this.ControlBox = false;
			this.Controls.Add(this.groupBox1);
			this.Name = "FrmInterStatePurchase";
			this.Text = "Inter State Purchase";
			this.WindowState = FormWindowState.Maximized;
			this.Activated += new EventHandler(this.FrmInterStatePurchase_Activated);
			this.Load += new EventHandler(this.FrmInterStatePurchase_Load);
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
