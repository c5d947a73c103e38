/*
 * Edits the descriptions stored in tbldescription for the current code number and financial year,
 * one list per type chosen in the combo box ("Remark" or "Observation"). Choosing a type rebuilds
 * the grid and reloads its rows. Starting an edit flags the row in a hidden column, locks the type
 * and turns Exit into Cancel. Save writes only the flagged rows and restores the buttons, while
 * Cancel reloads from the database and drops unsaved edits. Delete clicks remove a row from the
 * table at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.VisualBasic;

namespace CYLAVIK.Forms
{
	public class FrmRemarkMaster : Form
	{
		#region "Constructor & Destructor "

        /// <summary>
        /// Shared by the load, save and delete handlers for every query this form runs.
        /// </summary>
        private DbConnection Con = new DbConnection();
		#endregion

		#region "Main"
		private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox CmbType;
		private System.Windows.Forms.GroupBox GrpRMaster;
		private System.Windows.Forms.Button CmdExit;
		private System.Windows.Forms.Button CmdSave;
		/// <summary>
		/// Columns are fixed by DesignGrid: 0 holds nRecID, 1 the serial number, 2 the text, 3 the
		/// delete button and 4 the edit flag.
		/// </summary>
		private System.Windows.Forms.DataGridView GrdRemarkMaster;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		public FrmRemarkMaster()
		{
            InitializeComponent();
		}

		#region "ControlEvents"		

		/// <summary>
		/// The button's caption is the mode flag: CellBeginEdit sets "&amp;Cancel", and any other
		/// caption, including the designer's "&amp;Exit", closes the form.
		/// </summary>
		private void CmdExit_Click(object sender, System.EventArgs e)
		{
			if(CmdExit.Text == "&Cancel")
			{
				CmdExit.Text = "E&xit";
				CmbType.Enabled = true;
				// Reloading rebuilds the grid from the database, so unsaved text and edit flags
				// are lost.
				getDataFromGrid();
			}
			else
			{
				Close();
			}
		}

		/// <summary>
		/// Clears and recreates all five columns, headed by Type for the text column, so the grid
		/// must be rebuilt whenever the type changes.
		/// </summary>
		private void DesignGrid(DataGridView GrdRemarkMaster,string Type)
		{
			//Setup Grid for Data
			GrdRemarkMaster.RowHeadersVisible = false;
			GrdRemarkMaster.ColumnHeadersVisible = true;
			GrdRemarkMaster.Rows.Clear();
			GrdRemarkMaster.Columns.Clear();
            ClsCommon.AddColumnText(GrdRemarkMaster, "Unid");
            ClsCommon.AddColumnText(GrdRemarkMaster, "Sr.No");
            ClsCommon.AddColumnText(GrdRemarkMaster, Type, 255);
            ClsCommon.AddColumnDelBtn(GrdRemarkMaster, "Delete");
            ClsCommon.AddColumnText(GrdRemarkMaster, "EditId");
			GrdRemarkMaster.Columns[0].Visible = false;
			GrdRemarkMaster.Columns[1].Visible = false;
			GrdRemarkMaster.Columns[4].Visible=false;
			// Widths scale with the current grid width, e.g. a 746-pixel grid gives the serial
			// column 0.07 × 746 ≈ 52 pixels.
			GrdRemarkMaster.Columns[1].Width = Convert.ToInt16(0.07 * GrdRemarkMaster.Width);
            GrdRemarkMaster.Columns[2].Width = Convert.ToInt16(0.20 * GrdRemarkMaster.Width);
			GrdRemarkMaster.Columns[3].Width = Convert.ToInt16(0.08 * GrdRemarkMaster.Width);
			GrdRemarkMaster.Columns[4].Width = Convert.ToInt16(0.08 * GrdRemarkMaster.Width);

            ClsCommon.SetFontBold(GrdRemarkMaster,DataGridViewContentAlignment.MiddleCenter);
            GrdRemarkMaster.Columns[1].ReadOnly = true;
            ClsCommon.GrdReadOnlyCol(GrdRemarkMaster,1,true);


            GrdRemarkMaster.Columns[2].MinimumWidth = 100;
            GrdRemarkMaster.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

          
            GrdRemarkMaster.Rows.Add(1); 
			
		}

		/// <summary>
		/// Setting SelectedIndex raises SelectedIndexChanged, which performs the first load, so the
		/// items must be added first.
		/// </summary>
		private void FrmRemarkMaster_Load(object sender, System.EventArgs e)
		{
			this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            CmbType.Items.Add("Remark");
            CmbType.Items.Add("Observation");
            CmbType.SelectedIndex = 0;				
		}

	
		/// <summary>
		/// Renumbers the serial column whenever rows are added, so numbers stay in sequence.
		/// </summary>
		private void GrdRemarkMaster_RowsAdded(object sender, System.Windows.Forms.DataGridViewRowsAddedEventArgs e)
		{
			ClsCommon.SetReIndex(GrdRemarkMaster,1);   			
		}
		private void getDataFromGrid()
		{
			int nCount = 0;
			DataTable dt = new DataTable();
			
			DesignGrid(GrdRemarkMaster,CmbType.Text);

			// Filters by code number, financial year and the selected type, ordered by nRecID, so
			// each type keeps its own list.
			dt = Con.Execute("Select * From tbldescription  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "' and cTableID='" + CmbType.Text + "'order by nRecID","DATA");
			GrdRemarkMaster.Rows.Clear();
			if (dt.Rows.Count > 0)
			{
				nCount = dt.Rows.Count;
				int i=0;
				for(i=0;i<dt.Rows.Count;i++)
				{					
					GrdRemarkMaster.Rows.Add(1);                    
                    CmbType.SelectedValue = dt.Rows[i]["cTableID"].ToString(); 
                    GrdRemarkMaster.Rows[i].Cells[2].Value = dt.Rows[i]["cDescription"].ToString(); 
                    GrdRemarkMaster.Rows[i].Cells[0].Value = dt.Rows[i]["nRecID"].ToString();
				}				
				// Row nCount is the row after the last loaded record; with 3 records, rows 0 to 2
				// are filled and row 3 gets serial 4.
				GrdRemarkMaster.Rows[nCount].Cells[1].Value = (object)(nCount+1);
			}
			// Save stays off until CellBeginEdit turns it on.
			CmdSave.Enabled = false;
			
		}

		
		private void CmdSave_Click(object sender, System.EventArgs e)
		{
			double nID = 0;
			for (int myCtr = 0;myCtr<GrdRemarkMaster.Rows.Count;myCtr++)
			{
				// A row is written only if its text is non-empty and its edit flag is "1", so
				// untouched and blank rows are skipped.
				if(GrdRemarkMaster.Rows[myCtr].Cells[2].Value + "" != "" && GrdRemarkMaster.Rows[myCtr].Cells[4].Value + "" == "1")
				{	
 					if (GrdRemarkMaster[0,myCtr].Value + "" == "")
					{
						// A row with no nRecID gets the table-wide maximum plus one, taken again
						// for each row, e.g. with maximum 7 two new rows get 8 then 9.
						nID = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbldescription"));
					}
					else
					{
						nID = Convert.ToInt32(GrdRemarkMaster[0,myCtr].Value);
					}
  				
					// An update is done as delete then insert under the same nRecID, so the record
					// keeps its id.
					Con.Execute("Delete From tbldescription where nCodeNo = '" + Program.nCodeNo + "' and nRecID=" + nID + " and cTableID  = '" + CmbType.Text + "' ");
					Con.Execute("insert into tbldescription (nRecID,nCodeNo, nFinYear ,cTableID,cDescription) " +
						"values ( '" + nID + "','" + Program.nCodeNo +"','" + Program.cFinYear  +
						"','" + CmbType.Text +"','" + ClsCommon.Txt(GrdRemarkMaster.Rows[myCtr].Cells[2].Value + "") +  "')");

					// Clearing the flag and keeping the id means a later save updates this row
					// instead of adding it again.
					GrdRemarkMaster.Rows[myCtr].Cells[4].Value = "";
					GrdRemarkMaster.Rows[myCtr].Cells[0].Value = nID;
				}
			}
			CmbType.Enabled=true;
			CmdSave.Enabled = false;
			CmdExit.Text="E&xit";
		}

		
		private void GrdRemarkMaster_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// Only the delete column acts, and the header and the last row are excluded, so the
			// empty entry row is never deleted.
			if(e.ColumnIndex==3 && GrdRemarkMaster.Rows.Count-1!=e.RowIndex && e.RowIndex!=-1)
			{	 
				if(MessageBox.Show("Are You Sure...???? You want to Delete Current Record","CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString()=="Yes")
				{
					// The database row goes at once, without waiting for Save.
					Con.Execute("Delete From tbldescription where  nCodeNo = '" + Program.nCodeNo + "' and nRecId =" + ClsCommon.val(GrdRemarkMaster[0, e.RowIndex].Value + "") + " and cTableID  = '" + CmbType.Text + "' ");
					GrdRemarkMaster.Rows.RemoveAt(e.RowIndex); 
					ClsCommon.SetReIndex(GrdRemarkMaster,1);
				}

			}
		}

		private void GrdRemarkMaster_CellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
		}

		private void CmbType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			getDataFromGrid();
		}
		/// <summary>
		/// Any edit starts edit mode: the type cannot change and Exit becomes Cancel until Save or
		/// Cancel.
		/// </summary>
		private void GrdRemarkMaster_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
		{
			CmbType.Enabled=false;
			CmdSave.Enabled = true;
			CmdExit.Text="&Cancel";
			// Marks the row for CmdSave_Click, which writes only rows flagged "1".
			GrdRemarkMaster.Rows[e.RowIndex].Cells[4].Value = "1";		
		}

		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblType = new System.Windows.Forms.Label();
            this.CmbType = new System.Windows.Forms.ComboBox();
            this.GrpRMaster = new System.Windows.Forms.GroupBox();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.GrdRemarkMaster = new System.Windows.Forms.DataGridView();
            this.GrpRMaster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdRemarkMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(19, 23);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(35, 13);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Type";
            // 
            // CmbType
            // 
            this.CmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbType.FormattingEnabled = true;
            this.CmbType.Location = new System.Drawing.Point(78, 22);
            this.CmbType.Name = "CmbType";
            this.CmbType.Size = new System.Drawing.Size(159, 21);
            this.CmbType.TabIndex = 1;
            this.CmbType.SelectedIndexChanged += new System.EventHandler(this.CmbType_SelectedIndexChanged);
            // 
            // GrpRMaster
            // 
            this.GrpRMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpRMaster.Controls.Add(this.CmdExit);
            this.GrpRMaster.Controls.Add(this.CmdSave);
            this.GrpRMaster.Controls.Add(this.GrdRemarkMaster);
            this.GrpRMaster.Controls.Add(this.CmbType);
            this.GrpRMaster.Controls.Add(this.lblType);
            this.GrpRMaster.Location = new System.Drawing.Point(22, 12);
            this.GrpRMaster.Name = "GrpRMaster";
            this.GrpRMaster.Size = new System.Drawing.Size(774, 244);
            this.GrpRMaster.TabIndex = 2;
            this.GrpRMaster.TabStop = false;
            this.GrpRMaster.Text = "Remark Master";
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(708, 215);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(60, 23);
            this.CmdExit.TabIndex = 4;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Location = new System.Drawing.Point(641, 215);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(59, 23);
            this.CmdSave.TabIndex = 3;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // GrdRemarkMaster
            // 
            this.GrdRemarkMaster.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdRemarkMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdRemarkMaster.Location = new System.Drawing.Point(22, 53);
            this.GrdRemarkMaster.Name = "GrdRemarkMaster";
            this.GrdRemarkMaster.Size = new System.Drawing.Size(746, 156);
            this.GrdRemarkMaster.TabIndex = 2;
            this.GrdRemarkMaster.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.GrdRemarkMaster_CellBeginEdit);
            this.GrdRemarkMaster.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdRemarkMaster_RowsAdded);
            this.GrdRemarkMaster.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdRemarkMaster_CellEndEdit);
            this.GrdRemarkMaster.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdRemarkMaster_CellClick);
            // 
            // FrmRemarkMaster
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(821, 268);
            this.ControlBox = false;
            this.Controls.Add(this.GrpRMaster);
            this.Name = "FrmRemarkMaster";
            this.Text = "Remark Master";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmRemarkMaster_Load);
            this.GrpRMaster.ResumeLayout(false);
            this.GrpRMaster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdRemarkMaster)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

	}
}
