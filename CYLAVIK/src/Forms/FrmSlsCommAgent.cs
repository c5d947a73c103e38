/*
 * Shows, edits and saves rows of sales made through a commission agent in tblcommagentsalepur, for
 * the return chosen by Program.nCodeNo, cFinYear, nPeriod, nReturnID and nOfficeID, with cTblID
 * set to 'SALE'. On load, SetGrid builds the grid columns and FillRecords fills them from the
 * table. Editing a cell marks the row in the hidden Edit column and recomputes gross or net and
 * tax; btnSave_Click then writes only marked rows, inserting or updating according to the hidden
 * id column. The two import buttons merge grouped rows from the sales register and the sales
 * return register into the same table, then reload the grid. Handlers read cells by column index,
 * so the constants below must match the order in which SetGrid adds columns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
	/// <summary>
	/// Summary description for FrmSlsCommAgent.
	/// </summary>
	public class FrmSlsCommAgent : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpSComm;
		private System.Windows.Forms.DataGridView DGVslsCom;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button CmdImportReg;
		private System.Windows.Forms.Button CmdImportRReg;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Shared connection used by the two import handlers; the other methods create their own
		/// local DbConnection.
		/// </summary>
		private DbConnection Con = new DbConnection();

		/// <summary>
		/// Column indexes, in the order SetGrid adds the columns. Many statements use the bare
		/// numbers 2 to 14 instead, so reordering columns means changing both the constants and
		/// those literals.
		/// </summary>
		const int enumID = 0;
		const int enumSNo = 1;
		const int enumCrNo = 2;
		const int enumDate = 3;
		const int enumCom = 4;
		const int enumRtOfTx = 5;
		const int enumARtOfTx = 6;
		const int enumQty = 7;
		const int enumGVofGS = 8;
		const int enumSRet = 9;
		const int enumVlofGS = 10;
		const int enumAmtOfTx = 11;
		const int enumAmtOfTxP = 12;
		const int enumTcNo = 13;
		const int enumTcDt = 14;
		/// <summary>
		/// The hidden Edit column holds "1" once a row has been changed since it was loaded or
		/// saved; btnSave_Click writes only rows carrying that mark.
		/// </summary>
		const int enumEdit = 15;
		const int enumDel = 16;
		public FrmSlsCommAgent()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Save starts disabled and is enabled only by DGVslsCom_CellBeginEdit. The five grid
		/// events wired below carry all of the form's editing behaviour.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpSComm = new System.Windows.Forms.GroupBox();
			this.CmdImportReg = new System.Windows.Forms.Button();
			this.CmdImportRReg = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.DGVslsCom = new System.Windows.Forms.DataGridView();
			this.grpSComm.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.DGVslsCom)).BeginInit();
			this.SuspendLayout();
			// 
			// grpSComm
			// 
			this.grpSComm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpSComm.Controls.Add(this.CmdImportReg);
			this.grpSComm.Controls.Add(this.CmdImportRReg);
			this.grpSComm.Controls.Add(this.btnSave);
			this.grpSComm.Controls.Add(this.btnBack);
			this.grpSComm.Controls.Add(this.DGVslsCom);
			this.grpSComm.Location = new System.Drawing.Point(7, 7);
			this.grpSComm.Name = "grpSComm";
			this.grpSComm.Size = new System.Drawing.Size(739, 289);
			this.grpSComm.TabIndex = 0;
			this.grpSComm.TabStop = false;
			this.grpSComm.Text = "Sales Through Commission agent for which Certificate in Form V has been Received";
			// 
			// CmdImportReg
			// 
			this.CmdImportReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CmdImportReg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CmdImportReg.Location = new System.Drawing.Point(196, 262);
			this.CmdImportReg.Name = "CmdImportReg";
			this.CmdImportReg.Size = new System.Drawing.Size(139, 23);
			this.CmdImportReg.TabIndex = 4;
			this.CmdImportReg.Text = "&Import From Register";
			this.CmdImportReg.UseVisualStyleBackColor = true;
			this.CmdImportReg.Click += new System.EventHandler(this.CmdImportReg_Click);
			// 
			// CmdImportRReg
			// 
			this.CmdImportRReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.CmdImportRReg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CmdImportRReg.Location = new System.Drawing.Point(7, 262);
			this.CmdImportRReg.Name = "CmdImportRReg";
			this.CmdImportRReg.Size = new System.Drawing.Size(184, 23);
			this.CmdImportRReg.TabIndex = 3;
			this.CmdImportRReg.Text = "&Import From Return Register";
			this.CmdImportRReg.UseVisualStyleBackColor = true;
			this.CmdImportRReg.Click += new System.EventHandler(this.CmdImportRReg_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Enabled = false;
			this.btnSave.Location = new System.Drawing.Point(593, 262);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(68, 23);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "&Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBack.Location = new System.Drawing.Point(666, 262);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(68, 23);
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = "&Back";
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// DGVslsCom
			// 
			this.DGVslsCom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.DGVslsCom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.DGVslsCom.Location = new System.Drawing.Point(6, 19);
			this.DGVslsCom.Name = "DGVslsCom";
			this.DGVslsCom.Size = new System.Drawing.Size(727, 239);
			this.DGVslsCom.TabIndex = 0;
			this.DGVslsCom.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DGVslsCom_CellBeginEdit);
			this.DGVslsCom.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DGVslsCom_RowsAdded);
			this.DGVslsCom.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVslsCom_CellEndEdit);
			this.DGVslsCom.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVslsCom_CellClick);
			this.DGVslsCom.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGVslsCom_EditingControlShowing);
			// 
			// FrmSlsCommAgent
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(758, 308);
			this.ControlBox = false;
			this.Controls.Add(this.grpSComm);
			this.Name = "FrmSlsCommAgent";
			this.Text = "Sales Through Commission agent for which Certificate in Form V has been Received";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.FrmSlsCommAgent_Load);
			this.grpSComm.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.DGVslsCom)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// SetGrid must run before FillRecords, because FillRecords writes cells by column index
		/// into the columns SetGrid creates.
		/// </summary>
		private void FrmSlsCommAgent_Load(object sender, System.EventArgs e)
		{
			this.BackColor=System.Drawing.SystemColors.GradientInactiveCaption;
			SetGrid();
			FillRecords();
		}

		/// <summary>
		/// Doubles backslashes and single quotes so a value can sit inside a quoted SQL literal,
		/// for example O'Neil becomes O''Neil. Callers pass Convert.ToString or DataRow ToString
		/// output, which gives "" rather than null for empty cells.
		/// </summary>
		private static string SqlText(string sValue)
		{
			return sValue.Replace("\\", "\\\\").Replace("'", "''");
		}

		/// <summary>
		/// Rebuilds the grid from scratch. The Commodity combo lists only commodity detail rows of
		/// the current return, and its stored value is the tblcommoditydetails nRecID;
		/// DGVslsCom_CellEndEdit and FillRecords depend on that.
		/// </summary>
		private void SetGrid()
		{
			DbConnection Con = new DbConnection();
			DGVslsCom.RowHeadersVisible=false;
			DGVslsCom.ColumnHeadersVisible=true;
			DGVslsCom.Rows.Clear();
			DGVslsCom.Columns.Clear();
			ClsCommon.AddColumnText(DGVslsCom,"id");
			ClsCommon.AddColumnText(DGVslsCom,"S.No");
			ClsCommon.AddColumnText(DGVslsCom,"Certificate No");
			ClsCommon.AddColumnText(DGVslsCom,"Date");

			// Display text is built as "(rate+additional rate)name", so rate 5, additional rate 1
			// and name Rice show as "(5+1)Rice".
			System.Data.DataTable dt = Con.Execute("select Concat('(', GI.cRate,'+',GI.cAddRate,')',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '" + Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ","DATA");
			ClsCommon.AddColumnCombo(DGVslsCom,"Commodity",dt,"CNAME","cCommID");
			ClsCommon.AddColumnText(DGVslsCom,"Rate Of Tax",14);
			ClsCommon.AddColumnText(DGVslsCom,"Add.Rate Of Tax",14);
			ClsCommon.AddColumnText(DGVslsCom,"Quantity",14);
			ClsCommon.AddColumnText(DGVslsCom,"Gross Value Of Goods Sold*",14);
			ClsCommon.AddColumnText(DGVslsCom,"Sales Return",14);
			ClsCommon.AddColumnText(DGVslsCom,"Value Of Good Sold",14);
			ClsCommon.AddColumnText(DGVslsCom,"Amount Of Tax",14);
			ClsCommon.AddColumnText(DGVslsCom,"Amount Of Tax Paid*",14);
			ClsCommon.AddColumnText(DGVslsCom,"T.C No");
			ClsCommon.AddColumnText(DGVslsCom,"T.C Date");
			ClsCommon.AddColumnText(DGVslsCom,"Edit");
			ClsCommon.AddColumnDelBtn(DGVslsCom,"Delete");
			// The id and Edit columns are hidden bookkeeping. S.No and the two rate columns are
			// filled by code, so they are read-only and shaded.
			DGVslsCom.Columns[0].Visible=false;
			DGVslsCom.Columns[enumEdit].Visible=false;
			DGVslsCom.Columns[1].ReadOnly=true;
			DGVslsCom.Columns[1].DefaultCellStyle.BackColor=Color.Beige;
			DGVslsCom.Columns[5].ReadOnly=true;
			DGVslsCom.Columns[5].DefaultCellStyle.BackColor=Color.Beige;
			DGVslsCom.Columns[6].ReadOnly=true;
			DGVslsCom.Columns[6].DefaultCellStyle.BackColor=Color.Beige;
			// Whichever of gross (8) or net (10) PerformCal derives is locked: nAutoCal 1 derives
			// gross, nAutoCal 0 derives net. Any other value leaves both editable and PerformCal
			// computes neither.
			if(Program.nAutoCal==1)
			{
				DGVslsCom.Columns[8].ReadOnly=true;
				DGVslsCom.Columns[8].DefaultCellStyle.BackColor=Color.Beige;
			}
			if(Program.nAutoCal==0)
			{
				DGVslsCom.Columns[enumVlofGS].ReadOnly=true;
				DGVslsCom.Columns[enumVlofGS].DefaultCellStyle.BackColor=Color.Beige;
			}
			DGVslsCom.Columns[5].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
			DGVslsCom.Columns[6].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
			DGVslsCom.Columns[7].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
			DGVslsCom.Columns[8].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
			DGVslsCom.Columns[9].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
			DGVslsCom.Columns[enumVlofGS].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
			DGVslsCom.Columns[enumAmtOfTx].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;
			DGVslsCom.Columns[enumAmtOfTxP].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleRight;

		}
		/// <summary>
		/// Runs in a fixed order: mark the row edited, refresh rates if the commodity changed,
		/// derive gross or net, recompute tax, normalise date text, then check the required
		/// columns. Tax is recomputed after editing any column except the two tax columns, so a
		/// hand-typed tax amount survives only until another column in that row is edited.
		/// </summary>
		private void DGVslsCom_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			DbConnection Con = new DbConnection();

			DGVslsCom.Rows[e.RowIndex].Cells[enumEdit].Value="1";
			if(e.ColumnIndex==4)
			{
				// Column 4 holds the tblcommoditydetails nRecID chosen in the combo. When no row
				// matches, the old rates stay in columns 5 and 6.
				System.Data.DataTable dt=Con.Execute("select cRate,cAddRate from tblcommoditydetails Where nrecId="+ClsCommon.val(System.Convert.ToString(DGVslsCom[4, e.RowIndex].Value)),"tblcommoditydetails");
				if(dt.Rows.Count>0)
				{
					DGVslsCom[5, e.RowIndex].Value=dt.Rows[0]["cRate"];
					DGVslsCom[6, e.RowIndex].Value=dt.Rows[0]["cAddRate"];
				}
			}
			// PerformCal must come before TaxCalculate, because tax is taken from the net value in
			// column 10 that PerformCal may have just set.
			PerformCal(e.RowIndex);
			if(e.ColumnIndex!=enumAmtOfTx && e.ColumnIndex!=enumAmtOfTxP)
				TaxCalculate(e.RowIndex);
			if(e.ColumnIndex==3)
				{
					DGVslsCom[3, e.RowIndex].Value=ClsCommon.GetDate(System.Convert.ToString(DGVslsCom[3, e.RowIndex].Value));
				}
			if(e.ColumnIndex==enumTcDt)
			{
				DGVslsCom[enumTcDt, e.RowIndex].Value=ClsCommon.GetDate(System.Convert.ToString(DGVslsCom[enumTcDt, e.RowIndex].Value));
			}
			// The list expands to "8,12", the gross and tax-paid columns marked with * in their
			// headers; btnSave_Click also skips rows where either is empty.
			ClsCommon.CheckFields("8,"+enumAmtOfTxP,e.RowIndex,DGVslsCom);	
		}
		/// <summary>
		/// Renumbers the S.No column after every added row, including each row FillRecords adds.
		/// </summary>
		private void DGVslsCom_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
		{
			ClsCommon.SetReIndex(DGVslsCom,1);		
		}

		/// <summary>
		/// Deletes immediately, without waiting for Save. The check against Rows.Count-1 excludes
		/// the grid's blank new-entry row at the bottom.
		/// </summary>
		private void DGVslsCom_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			DbConnection Con = new DbConnection();

			if(e.RowIndex==-1)
				return;
			if(e.ColumnIndex==enumDel && DGVslsCom.Rows.Count-1 !=e.RowIndex && e.RowIndex!=-1)
			{
				if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record",Program.cPrjTitle,System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) ==System.Windows.Forms.DialogResult.Yes)
				{
					// Nothing is deleted when Program.CheckLock returns false.
					if(!Program.CheckLock())
						return;
					// A row with an empty id was never saved, so it is only removed from the grid.
					if(System.Convert.ToString(DGVslsCom[0, e.RowIndex].Value)!="")
					{
						Con.Execute("Delete From tblcommagentsalepur where nRecId =" + System.Convert.ToString(DGVslsCom[0, e.RowIndex].Value));
					}
					DGVslsCom.Rows.RemoveAt(e.RowIndex);
					ClsCommon.SetReIndex(DGVslsCom,1);
				}
			}

		}
		/// <summary>
		/// In Cancel mode this discards unsaved grid edits by reloading from the database;
		/// otherwise it closes the form.
		/// </summary>
		private void btnBack_Click(object sender, System.EventArgs e)
		{
			if(btnBack.Text=="&Cancel")
			{
				btnBack.Text="&Back";
				btnSave.Enabled=false;
				FillRecords();
			}
			else
				Close();
		}

		private void btnImport_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Example: with nAutoCal 1, net 1000 and return 100 give gross 1100. With nAutoCal 0,
		/// gross 1100 and return 100 give net 1000.
		/// </summary>
		private void PerformCal(int iRow)
		{
			if(Program.nAutoCal==1)
			{
				DGVslsCom[8,iRow].Value=ClsCommon.val(System.Convert.ToString(DGVslsCom[enumVlofGS, iRow].Value)) + ClsCommon.val(System.Convert.ToString(DGVslsCom[9, iRow].Value));
			}
			if(Program.nAutoCal==0)
			{
				DGVslsCom[enumVlofGS,iRow].Value=ClsCommon.val(System.Convert.ToString(DGVslsCom[8, iRow].Value)) - ClsCommon.val(System.Convert.ToString(DGVslsCom[9, iRow].Value));

			}
		}
		/// <summary>
		/// Tax is net × (rate + additional rate) / 100, rounded to two places; net 1000 at 5 + 1
		/// gives 60. The same figure is written to both Amount Of Tax and Amount Of Tax Paid.
		/// Math.Round rounds exact midpoints to the even digit.
		/// </summary>
		private void TaxCalculate(int iRow)
		{
			DGVslsCom[enumAmtOfTx,iRow].Value=Math.Round(ClsCommon.val(System.Convert.ToString(DGVslsCom[enumVlofGS, iRow].Value)) * (ClsCommon.val(System.Convert.ToString(DGVslsCom[5, iRow].Value))/100 +
				ClsCommon.val(System.Convert.ToString(DGVslsCom[6, iRow].Value))/100),2);
			DGVslsCom[enumAmtOfTxP,iRow].Value=Math.Round(ClsCommon.val(System.Convert.ToString(DGVslsCom[enumVlofGS, iRow].Value)) * (ClsCommon.val(System.Convert.ToString(DGVslsCom[5, iRow].Value))/100 +
				ClsCommon.val(System.Convert.ToString(DGVslsCom[6, iRow].Value))/100),2);
		}
		/// <summary>
		/// Walks every row except the last, which is the grid's new-entry row. Rows lacking gross
		/// or tax paid, or without the Edit mark, are skipped silently and keep their mark.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			string sSQLCommand=string.Empty;
			if(!Program.CheckLock())
				return;
			DbConnection Con = new DbConnection();
			
			double dRecID=0;
			for(int i=0; i<DGVslsCom.Rows.Count-1;i++)
			{
				if(System.Convert.ToString(DGVslsCom[8, i].Value)!="" && System.Convert.ToString(DGVslsCom[12, i].Value)!="" && System.Convert.ToString(DGVslsCom[enumEdit, i].Value)=="1")
				{
					if(System.Convert.ToString(DGVslsCom[enumID, i].Value)=="")
					{
						// A new id is taken as the table's current maximum plus one. It is written
						// back to column 0 after the statement runs, so a later save of the same
						// row updates it instead of inserting it again.
						dRecID=Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommagentsalepur"));
					}
					else
					{
						dRecID=ClsCommon.val(System.Convert.ToString(DGVslsCom[enumID, i].Value));
					}
					if(System.Convert.ToString(DGVslsCom[enumID, i].Value)=="")
					{
					// New rows always get cTblID 'SALE' and an empty cDealerType; values come from
					// columns 2 to 14 in order.
					sSQLCommand="insert into tblcommagentsalepur";

					sSQLCommand+="(nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID, cDealerType,cCRNo,cDate,";
					sSQLCommand+="nCommID,nQty,nGross,nReturn,nNet,nAmtTax,nAmtPaid,";
					sSQLCommand+="cTCNO,cTCDAte) values (";
					sSQLCommand+=dRecID + "," + Program.nCodeNo + ",'" + Program.cFinYear + "'," +
					Program.nPeriod + "," + Program.nReturnID + "," + Program.nOfficeID + ",'SALE',''";
					sSQLCommand+=",'" + SqlText(System.Convert.ToString(DGVslsCom[2, i].Value)) + "','" + SqlText(System.Convert.ToString(DGVslsCom[3, i].Value));
					sSQLCommand+="'," + ClsCommon.val(System.Convert.ToString(DGVslsCom[4, i].Value)) + "," + 
					ClsCommon.val(System.Convert.ToString(DGVslsCom[7, i].Value));
					sSQLCommand+="," + ClsCommon.val(System.Convert.ToString(DGVslsCom[8, i].Value)) + "," + 
					ClsCommon.val(System.Convert.ToString(DGVslsCom[9, i].Value));
					sSQLCommand+="," + ClsCommon.val(System.Convert.ToString(DGVslsCom[10, i].Value)) + "," + 
					ClsCommon.val(System.Convert.ToString(DGVslsCom[11, i].Value)) + "," + 
					ClsCommon.val(System.Convert.ToString(DGVslsCom[12, i].Value));
					sSQLCommand+=",'" + SqlText(System.Convert.ToString(DGVslsCom[enumTcNo, i].Value)) + "','" + SqlText(System.Convert.ToString(DGVslsCom[14, i].Value)) + "')";	
					}
					else
					{
						sSQLCommand="UPDATE tblcommagentsalepur set cTblID='SALE',cDealerType='',cCRNo='" + SqlText(System.Convert.ToString(DGVslsCom[2, i].Value)) + "'";
						sSQLCommand+=",cDate='" + SqlText(System.Convert.ToString(DGVslsCom[3, i].Value)) + "',nCommID=" + ClsCommon.val(System.Convert.ToString(DGVslsCom[4, i].Value));
						sSQLCommand+=",nQty=" + ClsCommon.val(System.Convert.ToString(DGVslsCom[7, i].Value));
						sSQLCommand+=",nGross=" + ClsCommon.val(System.Convert.ToString(DGVslsCom[8, i].Value));
						sSQLCommand+=",nReturn=" + ClsCommon.val(System.Convert.ToString(DGVslsCom[9, i].Value));
						sSQLCommand+=",nNet=" + ClsCommon.val(System.Convert.ToString(DGVslsCom[10, i].Value));
						sSQLCommand+=",nAmtTax=" + ClsCommon.val(System.Convert.ToString(DGVslsCom[11, i].Value));
						sSQLCommand+=",nAmtPaid=" + ClsCommon.val(System.Convert.ToString(DGVslsCom[12, i].Value));
						sSQLCommand+=",cTCNO='" + SqlText(System.Convert.ToString(DGVslsCom[13, i].Value)) +"'";
						sSQLCommand+=",cTCDAte='" + SqlText(System.Convert.ToString(DGVslsCom[14, i].Value)) + "'";
						// The update also matches the current return fields, so a row id from
						// another return is not changed.
						sSQLCommand+=" where nRecID=" + dRecID + " and nCodeNo= " + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " And nOfficeID=" + Program.nOfficeID;
					}
					Con.Execute(sSQLCommand);
					// Clearing the mark stops the next save from writing this row again unless it
					// is edited.
					DGVslsCom.Rows[i].Cells[enumEdit].Value="";
					DGVslsCom.Rows[i].Cells[0].Value=dRecID;
					
				}
			}
			// Leaves Cancel mode even when some rows were skipped above.
			btnBack.Text="&Back";
			btnSave.Enabled=false;
		}
		/// <summary>
		/// The grid reuses one TextBox editing control for all text cells. The key filter is
		/// therefore removed first, then attached only for the numeric columns 7 to 12; otherwise
		/// handlers would pile up or the filter would stay on text columns such as Certificate No.
		/// </summary>
		private void DGVslsCom_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
		{
			if (e.Control.GetType().BaseType.Name == "TextBox")
			{
				TextBox tb = e.Control as TextBox;
				tb.KeyPress -= new KeyPressEventHandler(this.txtEdit_KeyPress);
				if (DGVslsCom.CurrentCell.ColumnIndex == 7 || DGVslsCom.CurrentCell.ColumnIndex == 8 || DGVslsCom.CurrentCell.ColumnIndex == 9 || DGVslsCom.CurrentCell.ColumnIndex == enumVlofGS || DGVslsCom.CurrentCell.ColumnIndex == enumAmtOfTx || DGVslsCom.CurrentCell.ColumnIndex == enumAmtOfTxP)
				{
					tb.KeyPress += new KeyPressEventHandler(this.txtEdit_KeyPress);
				}
			}
		}

		/// <summary>
		/// Accepts digits, '.', and backspace (character 8). Any other key, including '-', shows a
		/// message and is discarded.
		/// </summary>
		private void txtEdit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ((!(e.KeyChar >= '0' & e.KeyChar <= '9')) & e.KeyChar != '.' & e.KeyChar != 8)
			{
				MessageBox.Show("Value Must be Numeric",Program.cPrjTitle,System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				e.Handled = true;
			}
			else
			{
				e.Handled = false;
			}
		}

		/// <summary>
		/// Clears the grid and reloads only 'SALE' rows of the current return. The join supplies
		/// the current rates from tblcommoditydetails. Loaded rows carry no Edit mark, so saving
		/// right after loading writes nothing.
		/// </summary>
		private void FillRecords()
		{
			DGVslsCom.Rows.Clear();
			DbConnection Con = new DbConnection();
			string sSQLCommand=string.Empty;
			sSQLCommand="select TCA.*,COM.cRate,COM.cAddRate from tblcommagentsalepur";
			sSQLCommand+=" TCA left join tblcommoditydetails as COM on nCommID=COM.nRecID ";
			sSQLCommand+=" Where TCA.nCodeNo=" + Program.nCodeNo + " and TCA.nFinYear='" + Program.cFinYear + "' and TCA.nPeriod = " + Program.nPeriod + " and TCA.nReturnID=" + Program.nReturnID + " and TCA.nOfficeID=" + Program.nOfficeID + " and TCA.cTblID='SALE'";

			System.Data.DataTable dt=Con.Execute(sSQLCommand ,"tblcommagentsalepur" );
		
			if(dt.Rows.Count>0)
			{
				for(int i=0; i<dt.Rows.Count;i++)
				{
					DGVslsCom.Rows.Add();
					DGVslsCom[0, i].Value=dt.Rows[i]["nRecID"];
					DGVslsCom[1, i].Value=i+1;
					DGVslsCom[2, i].Value=dt.Rows[i]["cCRNo"];
					DGVslsCom[3, i].Value=dt.Rows[i]["cDate"];
					DGVslsCom[4, i].Value=dt.Rows[i]["nCommID"];
					DGVslsCom[5, i].Value=dt.Rows[i]["cRate"];
					DGVslsCom[6, i].Value=dt.Rows[i]["cAddRate"];
					DGVslsCom[7, i].Value=dt.Rows[i]["nQty"];
					DGVslsCom[8, i].Value=dt.Rows[i]["nGross"];
					DGVslsCom[9, i].Value=dt.Rows[i]["nReturn"];
					DGVslsCom[enumVlofGS, i].Value=dt.Rows[i]["nNet"];
					DGVslsCom[enumAmtOfTx, i].Value=dt.Rows[i]["nAmtTax"];
					DGVslsCom[enumAmtOfTxP, i].Value=dt.Rows[i]["nAmtPaid"];
					DGVslsCom[enumTcNo, i].Value=dt.Rows[i]["cTCNO"];
					DGVslsCom[enumTcDt, i].Value=dt.Rows[i]["cTCDAte"];
				}
			}
		}

		/// <summary>
		/// Imports sales register rows of type 'Sale Through Commission Agent', grouped by
		/// commodity, rates, certificate, invoice date, sale type and dealer type. Each group is
		/// matched to an existing row on commodity, dealer type, certificate number and date, then
		/// inserted or updated. FillRecords at the end discards any unsaved grid edits.
		/// </summary>
		private void CmdImportReg_Click(object sender, System.EventArgs e)
		{
			System.Data.DataTable dtStateTypeRegList = new System.Data.DataTable();
			double dLastID=0;

			if (MessageBox.Show("Are You Sure...????  You want to Import Data !",Program.cPrjTitle,System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.No ) {
				return;
			}
			// When nWTIncluded is 1, the amount already includes tax, so each part is taken out as
			// amount × rate / (100 + rate + additional rate). For example, 1060 at 5 + 1 gives
			// 1060 × 5 / 106 = 50. Otherwise it is amount × rate / 100. The added .000001 pushes
			// values stored just under a half-cent up before rounding.
			dtStateTypeRegList = Con.Execute("Select SAL.nCommID,SAL.nRecID as `Unid`, MAS.cName as `NameCom` ,cGoodsType as " +
				"`GoodsType`, cDealerType as `DealerType`, cInvoiceNo as `InvoiceNo`, " +
				" cInvoiceDate as `InvoiceDate`, sum(nQty) as `Qty`, sum(nGAmount) as `GrossAmt`,COM.cRate as `TaxRate`, " +
				"COM.cAddRate as `AddRateTax`, nWTIncluded , sum(nTaxableAmt) as `TaxableAmount`, sum(round(.000001+if(SAL.nWTIncluded=1,(nTaxableAmt*" +
				"COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)) as `TaxAmount`," +
				"sum(round(.000001+if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cAddRate+COM.cRate)),nTaxableAmt*COM.cAddRate/100),2)) as `AdditionalTaxAmount`," +
				"sum(round(.000001+if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cRate/100),2)+round(.000001+if(SAL.nWTIncluded=1,(nTaxableAmt*COM.cAddRate/(100+COM.cRate+COM.cAddRate)),nTaxableAmt*COM.cAddRate/100),2)) as `TotalTax`," +
				" sum(nTaxCollected) as `nTaxCollected`,cSaleType as`cSaleType`,cCertificateNo as `cCertificateNo`" +
				" From tblsalestatedetails as SAL left join tblcommoditydetails as `COM` " +
				"ON COM.nRecID=SAL.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID=SAL.nCommID " +
				"Where SAL.nCodeNo=" + Program.nCodeNo + " and SAL.nFinYear=" +  Program.cFinYear + " and SAL.nPeriod =" + Program.nPeriod + " and SAL.nReturnID=" + Program.nReturnID + " and" +
				" SAL.nOfficeID = " + Program.nOfficeID + " and cSaleType = 'Sale Through Commission Agent' " +
				"Group by SAL.nCommID,cRate,cAddRate,cCertificateNo,cInvoiceDate,cSaleType,cDealerType order By SAL.nRecid ","tblsalestatedetails");
			
			for(int i = 0; i < dtStateTypeRegList.Rows.Count; i++)
			{
			if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblcommagentsalepur where "+
					" nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "'" +
					" and nReturnID = '" + Program.nReturnID +"' and nOfficeID = '" + Program.nOfficeID + "' " +
					" and nCommID = '" + SqlText(dtStateTypeRegList.Rows[i]["nCommID"].ToString()) +"' and cDealerType = '" + SqlText(dtStateTypeRegList.Rows[i]["DealerType"].ToString()) + "' and cCRNo = '" + SqlText(dtStateTypeRegList.Rows[i]["cCertificateNo"].ToString()) + "' and cDate = '" + SqlText(dtStateTypeRegList.Rows[i]["InvoiceDate"].ToString()) + "' " +
					" and cTblID = 'SALE' ")) == 0)
				{
					dLastID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommagentsalepur"));
					// A new row stores the taxable amount as both gross and net, TotalTax as tax,
					// nTaxCollected as tax paid, and leaves return and the T.C fields empty.
					Con.Execute("insert into "+
						" tblcommagentsalepur  (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID, cDealerType,cCRNo,cDate,"+
						"nCommID,nQty,nGross,nReturn,nNet,nAmtTax,nAmtPaid,cTCNO,cTCDAte) values "+
						" ( '" + dLastID + "','" + Program.nCodeNo + "','" + Program.cFinYear+ "','" +
						Program.nPeriod +"','" + Program.nReturnID +"'," + Program.nOfficeID + ",'SALE','"+ SqlText(dtStateTypeRegList.Rows[i]["DealerType"].ToString())+"'" +
						",'" + SqlText(dtStateTypeRegList.Rows[i]["cCertificateNo"].ToString())+"','" + SqlText(dtStateTypeRegList.Rows[i]["InvoiceDate"].ToString())+
						"','"+ SqlText(dtStateTypeRegList.Rows[i]["nCommID"].ToString())+"','" + SqlText(dtStateTypeRegList.Rows[i]["Qty"].ToString())+"','"+
						""+ SqlText(dtStateTypeRegList.Rows[i]["TaxableAmount"].ToString())+"','','"+ SqlText(dtStateTypeRegList.Rows[i]["TaxableAmount"].ToString())+
						"','"+ SqlText(dtStateTypeRegList.Rows[i]["TotalTax"].ToString())+"','"+ SqlText(dtStateTypeRegList.Rows[i]["nTaxCollected"].ToString())+"'" +
						",'','')"
						);
				}
				else
			{
				int iID=Convert.ToInt32(Con.ExecuteResult("select nRecID from tblcommagentsalepur where "+
					" nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "'" +
					" and nReturnID = '" + Program.nReturnID +"' and nOfficeID = '" + Program.nOfficeID + "' " +
					" and nCommID = '" + SqlText(dtStateTypeRegList.Rows[i]["nCommID"].ToString()) +
					"' and cDealerType = '" + SqlText(dtStateTypeRegList.Rows[i]["DealerType"].ToString()) + "' and cCRNo = '" +
					SqlText(dtStateTypeRegList.Rows[i]["cCertificateNo"].ToString()) + "' and cDate = '" + SqlText(dtStateTypeRegList.Rows[i]["InvoiceDate"].ToString()) + "' " +
					" and cTblID = 'SALE' "));
					

				// An existing row gets only its descriptive fields, quantity, gross and net
				// refreshed; its tax, tax paid and return values are kept.
				Con.Execute("UPDATE tblcommagentsalepur SET cDealerType ='" + SqlText(dtStateTypeRegList.Rows[i]["DealerType"].ToString()) + "', cCRNo='" + SqlText(dtStateTypeRegList.Rows[i]["cCertificateNo"].ToString()) + "', cDate='" +
					SqlText(dtStateTypeRegList.Rows[i]["InvoiceDate"].ToString())+ "', nQty ='" + SqlText(dtStateTypeRegList.Rows[i]["Qty"].ToString()) + "', nGross='" + SqlText(dtStateTypeRegList.Rows[i]["TaxableAmount"].ToString()) + 
					"', nNet='" + SqlText(dtStateTypeRegList.Rows[i]["TaxableAmount"].ToString()) + "' where  nRecID=" + iID + " and nCodeNo = '"+Program.nCodeNo+"' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "'" +
					" and nReturnID = '" + Program.nReturnID +"' and nOfficeID = '" + Program.nOfficeID + "' " +
					" and cTblID = 'SALE' ");
			
			}
		
			}
			FillRecords();
		}

		/// <summary>
		/// Imports sales returns described as 'Sales Through Commission agent', summing nRTaxVal
		/// per commodity. Rows are matched on commodity alone. A new row gets dealer type
		/// 'Registered' and only the return value; an existing row gets its return replaced and its
		/// net recomputed in the database.
		/// </summary>
		private void CmdImportRReg_Click(object sender, System.EventArgs e)
		{
			
			System.Data.DataTable dtStateTypeRegList = new System.Data.DataTable();
			double dLastID=0;

			if (MessageBox.Show("Are You Sure...????  You want to Import Data !",Program.cPrjTitle,System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == DialogResult.No ) {
				return;
			}
			dtStateTypeRegList = Con.Execute("select PRD.nRecID,cGoodsType,nCommID,Sum(nRTaxVal) as `nRTaxVal`"+
				" from tblSaleRetDet PRD left "+
				"join tblcommoditydetails as COM on nCommID=COM.nRecID  left "+
				"join tblcustomer as Cust ON PRD.nPurID=Cust.nRecID  " +
				" Where PRD.nCodeNo = " + Program.nCodeNo + " and PRD.nFinYear=" + Program.cFinYear + " and PRD.nPeriod =" + Program.nPeriod + " and PRD.nReturnID=" + Program.nReturnID + " and" + 
				" PRD.nOfficeID = " + Program.nOfficeID + " and cSaleDes = 'Sales Through Commission agent' Group By nCommID " ,"tblpurretdet");

			for(int i = 0; i < dtStateTypeRegList.Rows.Count; i++)
			{
				if (Convert.ToInt16(Con.ExecuteResult("select count(*) from tblcommagentsalepur where "+
					" nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "'" +
					" and nReturnID = '" + Program.nReturnID +"' and nOfficeID = '" + Program.nOfficeID + "' " +
					" and nCommID = '" + SqlText(dtStateTypeRegList.Rows[i][2].ToString()) + "' and cTblID = 'SALE' ")) == 0)
				{
					dLastID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommagentsalepur"));
					Con.Execute("insert into "+
						" tblcommagentsalepur  (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTblID,cDealerType,nCommID,nReturn) values "+
					" ( '" + dLastID + "','" + Program.nCodeNo + "','" + Program.cFinYear+ "','" +
					Program.nPeriod +"','" + Program.nReturnID +"'," + Program.nOfficeID + ",'SALE','Registered'" +
					",'" + SqlText(dtStateTypeRegList.Rows[i]["nCommID"].ToString())+"','" + SqlText(dtStateTypeRegList.Rows[i]["nRTaxVal"].ToString())+"')"
					);
				}
				else
				{
					int iID=Convert.ToInt32(Con.ExecuteResult("select nRecID from tblcommagentsalepur where "+
						" nCodeNo = '" + Program.nCodeNo + "' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "'" +
						" and nReturnID = '" + Program.nReturnID +"' and nOfficeID = '" + Program.nOfficeID + "' " +
						" and nCommID = '" + SqlText(dtStateTypeRegList.Rows[i]["nCommID"].ToString()) + 
						"'  and cTblID = 'SALE' "));
					// Either setting of nAutoCal builds the same SET clause. For example, stored
					// gross 1100 with a return of 100 leaves net at 1000; gross itself is not
					// changed.
					string sFld="";
					if(Program.nAutoCal==0)
					{
						sFld="nReturn =" + ClsCommon.val(dtStateTypeRegList.Rows[i]["nRTaxVal"].ToString()) +
						", nNet = nGross-" + ClsCommon.val(dtStateTypeRegList.Rows[i]["nRTaxVal"].ToString());
					}
					else
					{
						sFld="nReturn =" + ClsCommon.val(dtStateTypeRegList.Rows[i]["nRTaxVal"].ToString()) +
							", nNet = nGross-" + ClsCommon.val(dtStateTypeRegList.Rows[i]["nRTaxVal"].ToString());
					}
					Con.Execute("UPDATE tblcommagentsalepur SET " + sFld+ 
						"  where  nRecID=" + iID + " and nCodeNo = '"+Program.nCodeNo+"' and nFinYear = " + Program.cFinYear + " and nPeriod = '" + Program.nPeriod + "'" +
						" and nReturnID = '" + Program.nReturnID +"' and nOfficeID = '" + Program.nOfficeID + "' " +
						" and cTblID = 'SALE' ");
					
				}
			}
			FillRecords();
		}

		/// <summary>
		/// Starting to edit any cell puts the form in Cancel mode and enables Save until
		/// btnSave_Click or a Cancel reload resets both.
		/// </summary>
		private void DGVslsCom_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			btnBack.Text="&Cancel";
			btnSave.Enabled=true;
		}
	}
}
