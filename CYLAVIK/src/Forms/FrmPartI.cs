/*
 * Hosts an audit-report screen with a task pane of section items on the left and, to its right,
 * either a firm-selection group box or one shared grid, dataGridView2, which is reused for every
 * section. On load it calls SaveData, binds CmbFirm to the consultant table and shows the group
 * box. Clicking a pane item stores the item's name in GrdType and lets SetGrid size the grid and
 * the total boxes for that name. The handler then passes the grid to the matching ClA method, sets
 * the header text and loads rows with GetData1, or with GetData for the verification sections.
 * GrdType is the state that links these steps, so it must be assigned before SetGrid runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;

namespace CYLAVIK.Forms
{
	public partial class FrmPartI : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// One ClsAuditReport instance per form, and every section handler passes it the same
		/// dataGridView2.
		/// </summary>
		ClsAuditReport ClA=new ClsAuditReport();
		DbConnection Con=new DbConnection();
		/// <summary>
		/// Name of the section currently shown. The click handlers compare it with e.Item.Name, and
		/// SetGrid compares it with fixed section names. It starts empty and becomes "Part1" on
		/// load, which none of SetGrid's branches match.
		/// </summary>
		public string GrdType="";
		public string GroupType="";
		long AuditReturnID=0;
		
		public FrmPartI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Runs when the form opens. SaveData is called before any control is reset or bound. The
		/// grid is cleared and hidden and the group box shown, so the user first sees the firm
		/// selection.
		/// </summary>
		private void FrmPartI_Load(object sender, System.EventArgs e)
		{
			this.BackColor=SystemColors.GradientInactiveCaption;

			DbConnection Con=new DbConnection();
			DataTable dtNewFirm=new DataTable();

			SaveData();

			dataGridView2.Rows.Clear();
			CmdImport.Visible=false;
			groupBox1.Visible=true;
			dataGridView2.Visible=false;
			dataGridView2.ColumnHeadersDefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;

			// Unless a pane item is itself named "Part1", GrdType now differs from every item
			// name, so the first pane click passes the same-item guard and builds the grid.
			GrdType="Part1";

			groupBox1.Visible=true;
			dataGridView2.Visible=false;
			// lblheader stays hidden until SetGrid shows it.
			lblheader.Visible=false;

			// The column alias Name is what DisplayMember refers to, so the two must change
			// together. nRecID becomes the combo box's selected value.
			dtNewFirm=Con.Execute("Select cName  as `Name` ,nRecID from tblconsultant","DATA");
			CmbFirm.DataSource=dtNewFirm;
			CmbFirm.DisplayMember="Name";
			CmbFirm.ValueMember="nRecID";

			GetData1();
		}

		private void SetGridLocation(GroupBox Grp)
		{
			// The group box fills the form to the right of the task pane, with 10 pixels of gap on
			// the left and 30 taken off the width for margins. The height is 800 pixels less than
			// the form, but never less than the box's own height.
			Grp.Height=Math.Max(Grp.Height,this.Height-800);
			// For example, a 1200-pixel-wide form with a 200-pixel task pane gives a box 970
			// pixels wide that starts at left 210.
			Grp.Width=this.Width-smartExplorerTaskPane1.Width-30;
			Grp.Left=smartExplorerTaskPane1.Width+10;
			Grp.Top=0;
		}

		/// <summary>
		/// Switches the view from the group box to the grid and lays out the totals row for the
		/// section named in GrdType, so callers must assign GrdType first. Both totals are reset to
		/// "0" on every call, whichever section is shown.
		/// </summary>
		public void SetGrid()
		{
			dataGridView2.Visible=true;
			groupBox1.Visible=false;
			dataGridView2.Top=22;
			txtTotalTax.Text="0";
			txtTotalTurnover.Text="0";
			// The eight tax sections leave 120 pixels below the grid and show both total boxes
			// with their labels. Any other value, including "Part1", leaves 100 pixels and hides
			// them.
			if(GrdType=="RegisteredDealer" || GrdType=="UnderUPVAT" || GrdType=="UnderCST"  || GrdType=="UnderUPVATAct" || GrdType=="WorksContract"|| GrdType=="UnderUPVATAct2008"  || GrdType=="UnderCSTAct1965"  || GrdType=="CompositionMoney" )
			{
				dataGridView2.Height=this.Height-120;
				txtTotalTax.Visible=true;
				txtTotalTurnover.Visible=true;
				label1.Text="Total Tax";
				label1.Visible=true;
				label2.Visible=true;
			}
			else
			{
				dataGridView2.Height=this.Height-100;
				txtTotalTax.Visible=false;
				txtTotalTurnover.Visible=false;
				label1.Visible=false;
				label2.Visible=false;
			}
			// This is checked after the if/else, so for PaymentDetail the else branch has already
			// hidden everything. Only the tax box and label1, captioned "Total Amt", come back,
			// while txtTotalTurnover and label2 stay hidden.
			if(GrdType=="PaymentDetail")
			{
				dataGridView2.Height=this.Height-120;
				txtTotalTax.Visible=true;
				label1.Text="Total Amt";
				label1.Visible=true;
			}
		
			// The header spans the grid's width at top 2, just above the grid, which SetGrid
			// places at top 22.
			lblheader.Width=dataGridView2.Width;
			lblheader.Top=2;
			lblheader.Visible=true;
		}
            		
		/// <summary>
		/// Every pane handler below follows this pattern. A second click on the section already
		/// shown returns at once and leaves the grid and its rows as they are. Otherwise GrdType is
		/// updated first because SetGrid reads it, then the grid goes to ClA, the header text is
		/// set and rows are loaded.
		/// </summary>
		private void ACMaintained_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				 return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.BookAccount(dataGridView2);
			// The label shows "&&" as a single ampersand, because a lone & would be taken as an
			// access-key marker.
			lblheader.Text="1.Books of Account && Document Maintained";
			GetData1();

		}
		
		/// <summary>
		/// Uses the same ClA.BookAccount call as the previous and next handlers, so these three
		/// sections differ only in GrdType and header text.
		/// </summary>
		private void DocumentInSupport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.BookAccount(dataGridView2);
			lblheader.Text="2.Document In Support Of Concession And Deduction Claimed Are";
			GetData1();

		}
		
		private void AnyOtherDocument_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.BookAccount(dataGridView2);
			lblheader.Text="3. Any Other Document";
			GetData1();
		}

		private void SummaryOfResult_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			// Whether CmdImport shows is decided per handler rather than in SetGrid, so each new
			// section has to set it itself.
			CmdImport.Visible=true;
			SetGrid();
			ClA.SummaryResult(dataGridView2);
			lblheader.Text="1.Summary Of The Result Of The Verification Of The Return For The Period Under Verification Regarding Additional Tax Liability And Additional Refund";
			GetData1();
		}
		

		private void ReviseReturn_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.DealerAdvised(dataGridView2);
			lblheader.Text="2.The Dealer Has been Advised TO";
			GetData1();
		}


		private void CommodityDetail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.NameCommodity(dataGridView2);
			lblheader.Text="Name Of Commodity Related To Business";
			GetData1();
		}
		
		private void FormIssuedByDepartment_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.FormIssued1(dataGridView2);
			lblheader.Text="1.Form Of Declaration / Certificate Issued By Department During The Period";
			GetData1();
		}

		
		private void AmounCoveredByForm_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.FormIssued2(dataGridView2);
			lblheader.Text="2.Amount Covered By Different Forms For Exemption Or Reduction In The Rate Of Tax";
			GetData1();
		}

		private void DetailInformation_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.SearchSeizure1(dataGridView2);
			lblheader.Text="1.Detail Of Search,Inspection And Seizure in this year,Preceding Year And Succeeding Year Which Are Related To This Year";
			GetData1();
		}
		
		private void DetailOfPenaltyAppeal_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.SearchSeizure2(dataGridView2);
			lblheader.Text="2.Detail Of Penalty / Provisional Assessment etc And Result In Appeal / Written";
			GetData1();
		}

		
		private void PurchaseDetail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.TurnoverPur(dataGridView2);
			lblheader.Text="1.Turnover Of Purchase";
			GetData1();
		}

		private void SalesDetails_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.TurnoverSale(dataGridView2);
			lblheader.Text="2.Turnover Of Sale";
			GetData1();

		}

		/// <summary>
		/// RegisteredDealer through CompositionMoney are the eight names SetGrid checks. Renaming
		/// any of these pane items therefore also changes which sections get the totals row.
		/// </summary>
		private void RegisteredDealer_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.TaxPayable1(dataGridView2);
			lblheader.Text="1.Tax Payable On The Purchase From Person Other Than Registered Dealer";
			GetData1();
		
		}

		private void UnderUPVAT_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.TaxPayable2(dataGridView2);
			lblheader.Text="2.Tax Payable Under UPVAT";
			GetData1();
		
		}
		
		private void UnderCST_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.TaxPayable3(dataGridView2);
			lblheader.Text="3.Tax Payable Under CST Act,1965";
			GetData1();
		}

		private void UnderUPVATAct_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.TaxPayable4(dataGridView2);
			lblheader.Text="4.Tax Payable On The Turnover Of Sale In Works Contract Under UPVAT Act";
			GetData1();
		}

		private void WorksContract_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.TaxPayable5(dataGridView2);
			lblheader.Text="5.Tax Payable On Sale In The Course Of Inter State Trade Of Commerce In Works Contract";
			GetData1();
		}

		private void UnderUPVATAct2008_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.TaxPayable6(dataGridView2);
			lblheader.Text="6.Tax Payable In Case Of Transfer Of Right To Use Of Any Goods Under UPVAT Act,2008";
			GetData1();
		}

		private void UnderCSTAct1965_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{


			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.TaxPayable7(dataGridView2);
			lblheader.Text="7.Tax Payable In Case Of Transfer Of Right To Use Of Any Goods Under CST Act,1956";
			GetData1();

		}

		private void CompositionMoney_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.TaxPayable8(dataGridView2);
			lblheader.Text="8. Composition Money";
			GetData1();
		}

		private void ITCT_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.ITC(dataGridView2);
			lblheader.Text="ITC";
			GetData1();
		}

		private void FilingDetail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.FilingPayment1(dataGridView2);
			lblheader.Text="Filing Of Return";
			GetData1();
		}
		
		/// <summary>
		/// The PaymentDetail name makes SetGrid use its separate "Total Amt" layout.
		/// </summary>
		private void PaymentDetail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.FilingPayment2(dataGridView2);
			lblheader.Text="Payment Details";
			GetData1();
		}

		private void FormXXXIIIA_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.AdjXXXIII(dataGridView2);
			lblheader.Text="Adjustments In Form XXXIII-A";
			GetData1();
		}
		
		private void FormXXXI_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.TDSXXXI(dataGridView2);
			lblheader.Text="TDS Detail In Form XXXI";
			GetData1();
		}
		/// <summary>
		/// The verification sections from here through VerOfReturnCST1956 load rows with GetData
		/// instead of GetData1.
		/// </summary>
		private void VerOpeningClosingStock_Click_1(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.VerOpeningClocingStock(dataGridView2);
			lblheader.Text="Opening/Closing Stock";
			GetData();
		}
		
		private void VerificationOfPurchase_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.VerOfPurchase(dataGridView2);
			lblheader.Text="Verification Of Purchase";
			GetData();
		}

		private void VerificationOfSales_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.VerOfSale(dataGridView2);
			lblheader.Text="Verification Of Sales";
			GetData();
		}
		private void VerOfPurchasesITC_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.VerOfPurITC(dataGridView2);
			lblheader.Text="Verification Of Purchases ITC";
			GetData();
		}

		private void CompOfITCRITC_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.VerOfPurITCRITC(dataGridView2);
			lblheader.Text="Computation Of ITC /RITC";
			GetData();
		}

		private void VerOfReturnCST1956_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=true;
			SetGrid();
			ClA.VerOfReturn1956(dataGridView2);
			lblheader.Text="Verification Of Return CST Act,1956";
			GetData();
		
		}

		
		/// <summary>
		/// Like the earlier report sections, this one loads rows with GetData1 and hides the import
		/// button.
		/// </summary>
		private void ObservationN_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			if(GrdType==e.Item.Name)
				return;

			GrdType=e.Item.Name;
			CmdImport.Visible=false;
			SetGrid();
			ClA.Observation(dataGridView2);
			lblheader.Text="About Delay In Filing Of Return,Delay In Payment Of Tax, Or Non Payment Of Tax Or Short Payment Of Tax ";
			GetData1();
		}

        /// <summary>
        /// The button doubles as Cancel. When its text is "&amp;Cancel", a click restores the
        /// "E&amp;xit" caption, re-enables the task pane, rebuilds the layout for the current
        /// GrdType and reloads with GetData1 instead of closing. Any other caption closes the form.
        /// The &amp; in each caption marks the access key, so the comparison has to include it.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {
            if (CmdExit.Text == "&Cancel")
            {
                CmdExit.Text = "E&xit";
                this.smartExplorerTaskPane1.Enabled = true;
                this.SetGrid();
                this.GetData1();
            }
            else
                this.Close();
        }


    }
}
