#region

using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace CYLAVIK.Forms
{
    public class FrmCommoditySearch : Form
    {
        public static string vTypeC;
        private int vRecID = 0;
        private System.Windows.Forms.DataGridView DGrid;
        private KDKText TEXT1;
        private KDKText TEXT2;
        private System.Windows.Forms.Label lblHSNCode;
        private System.Windows.Forms.Label lblCommodityName;
        private System.Windows.Forms.DataGridView GrdCommoditySearch;
        private KDKText txtCommSearch;
        private KDKText txtHsnCode;
        private System.Windows.Forms.Button cmdcancel;
        private System.Windows.Forms.Button Cmdselect;
        private DbConnection Con = new DbConnection();
        private System.ComponentModel.IContainer components = null;
        public FrmCommoditySearch()
        {
            InitializeComponent();
        }

        public FrmCommoditySearch(DataGridView dt)
        {
            InitializeComponent();
            DGrid = dt;
        }

        public FrmCommoditySearch(KDKText T1, KDKText T2)
        {
            InitializeComponent();
            TEXT1 = T1;
            TEXT2 = T2;
        }

        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void FrmCommoditySearch_Load(object sender, EventArgs e)
        {
            SetGrid(txtCommSearch.Text, txtHsnCode.Text);
        }

        private void SetGrid(string SearchComm, string SearchCode)
        {
            DataTable Dt = new DataTable();
            if (vTypeC == "OLDCOMM")
            {
                if (ClsCommon.val(Program.cFinYear) >= 2010)
                {
                        if (SearchCode == "" && SearchComm == "")
                        {
                            Dt =
                                Con.Execute(
                                    "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster Where (nRecID >=2757 or nRecID <0) order by cName ",
                                    "tblcommoditymaster");
                        }
                        else if (SearchCode != "" && SearchComm != "")
                        {
                            Dt =
                                Con.Execute(
                                    "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster where cName  Like '" +
                                    SqlText(SearchComm) + "%'  and cCode  Like '" + SqlText(SearchCode) +
                                    "%' and (nRecID >=2757 or nRecID <0) order by cName ", "tblcommoditymaster");
                        }
                        else if (SearchCode != "")
                        {
                            Dt =
                                Con.Execute(
                                    "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster where cCode  Like '" +
                                    SqlText(SearchCode) + "%' and (nRecID >=2757 or nRecID <0) order by cName ",
                                    "tblcommoditymaster");
                        }
                        else if (SearchComm != "")
                        {
                            Dt =
                                Con.Execute(
                                    "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster where cName  Like '" +
                                    SqlText(SearchComm) + "%' and (nRecID >=2757 or nRecID <0) order by cName ",
                                    "tblcommoditymaster");
                        }
                }
                else
                {
                        if (SearchCode == "" && SearchComm == "")
                        {
                            Dt =
                                Con.Execute(
                                    "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster Where  nRecID <=2756  order by cName ",
                                    "tblcommoditymaster");
                        }
                        else if (SearchCode != "" && SearchComm != "")
                        {
                            Dt =
                                Con.Execute(
                                    "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster where cName  Like '" +
                                    SqlText(SearchComm) + "%'  and cCode  Like '" + SqlText(SearchCode) +
                                    "%' and nRecID <=2756  order by cName ", "tblcommoditymaster");
                        }
                        else if (SearchCode != "")
                        {
                            Dt =
                                Con.Execute(
                                    "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster where cCode  Like '" +
                                    SqlText(SearchCode) + "%' and nRecID <=2756  order by cName ",
                                    "tblcommoditymaster");
                        }
                        else if (SearchComm != "")
                        {
                            Dt =
                                Con.Execute(
                                    "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster where cName  Like '" +
                                    SqlText(SearchComm) + "%' and nRecID <=2756  order by cName ",
                                    "tblcommoditymaster");
                        }
                    
                }
            }
            else if (vTypeC == "NEWCOMM")
            {
                    if (SearchCode == "" && SearchComm == "")
                    {
                        Dt =
                            Con.Execute(
                                "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster Where  nRecID <=2756  order by cName ",
                                "tblcommoditymaster");
                    }
                    else if (SearchCode != "" && SearchComm != "")
                    {
                        Dt =
                            Con.Execute(
                                "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster where cName  Like '" +
                                SqlText(SearchComm) + "%'  and cCode  Like '" + SqlText(SearchCode) +
                                "%' and nRecID <=2756  order by cName ", "tblcommoditymaster");
                    }
                    else if (SearchCode != "")
                    {
                        Dt =
                            Con.Execute(
                                "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster where cCode  Like '" +
                                SqlText(SearchCode) + "%' and nRecID <=2756  order by cName ",
                                "tblcommoditymaster");
                    }
                    else if (SearchComm != "")
                    {
                        Dt =
                            Con.Execute(
                                "Select distinct cCode as 'Hsn Code/Code No.',cName as 'Commodity Name' From tblcommoditymaster where cName  Like '" +
                                SqlText(SearchComm) + "%' and nRecID <=2756  order by cName ",
                                "tblcommoditymaster");
                    }
            }
            GrdCommoditySearch.DataSource = Dt;
            ClsCommon.SetFontBold(GrdCommoditySearch,
                                  System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.SetNonSort(GrdCommoditySearch);
            GrdCommoditySearch.RowHeadersVisible = false;
            ClsCommon.GrdReadOnlyCol(GrdCommoditySearch, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdCommoditySearch, 1, true);
            GrdCommoditySearch.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void txtHsnCode_Change(object sender, EventArgs e)
        {
            SetGrid(txtCommSearch.Text, txtHsnCode.Text);
        }

        private void txtCommSearch_Change(object sender, EventArgs e)
        {
            SetGrid(txtCommSearch.Text, txtHsnCode.Text);
        }

        private void cmdcancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Cmdselect_Click(object sender, EventArgs e)
        {
            if (GrdCommoditySearch.CurrentRow != null)
            {
                if (vTypeC == "OLDCOMM")
                {
                    // The commodity goes into a row of its own: on the grid's empty entry row one
                    // is added first.
                    if (DGrid.CurrentRow.IsNewRow)
                        DGrid.CurrentCell = DGrid[DGrid.CurrentCell.ColumnIndex, DGrid.Rows.Add()];
                    if (ClsCommon.val(Program.cFinYear) >= 2010)
                    {
                            vRecID =System.Convert.ToInt32(Con.ExecuteResult("Select nRecId From tblCommoditymaster Where cName ='" +                               SqlText(GrdCommoditySearch.Rows[                                   GrdCommoditySearch.CurrentRow.Index].Cells[                                   1].Value) + "' and (nRecID >=2757 or nRecID <0 )"));
                            DGrid[2, DGrid.CurrentRow.Index].Value = vRecID;
                            DGrid[3, DGrid.CurrentRow.Index].Value =                                    GrdCommoditySearch.Rows[                                        GrdCommoditySearch.CurrentRow.Index].Cells[                                        0].Value;
                            DGrid[12, DGrid.CurrentRow.Index].Value = "1";

                    }
                    else
                    {
                            vRecID = System.Convert.ToInt32(Con.ExecuteResult("Select nRecId From tblCommoditymaster Where cName ='" +
                                SqlText(GrdCommoditySearch.Rows[
                                    GrdCommoditySearch.CurrentRow.Index].Cells[
                                        1].Value) + "' and nRecID <=2756 "));
                            DGrid[2, DGrid.CurrentRow.Index].Value = vRecID;
                            DGrid[3, DGrid.CurrentRow.Index].Value =
                                GrdCommoditySearch.Rows[
                                    GrdCommoditySearch.CurrentRow.Index].Cells[
                                        0].Value;
                            DGrid[12, DGrid.CurrentRow.Index].Value = "1";
                    }
                }
                else if (vTypeC == "NEWCOMM")
                {
                    var HSN =
                        System.Convert.ToString(
                            Con.ExecuteResult("Select cName From tblCommoditymaster Where cName ='" +
                                               SqlText(GrdCommoditySearch.Rows[
                                                   GrdCommoditySearch.CurrentRow.Index].Cells[
                                                       1].Value) + "' and nRecID <=2756 "));
                    TEXT1.Text = HSN;
                    TEXT2.Text =
                        System.Convert.ToString(
                            GrdCommoditySearch.Rows[GrdCommoditySearch.CurrentRow.Index].Cells[0].Value);
                }
                Close();
            }
        }

        private void GrdCommoditySearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Cmdselect_Click(null, null);
        }

        private void txtHsnCode_Load(object sender, EventArgs e)
        {

        }

        private void GrdCommoditySearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Cmdselect_Click(null, null);
            }
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblHSNCode = new System.Windows.Forms.Label();
            this.lblCommodityName = new System.Windows.Forms.Label();
            this.GrdCommoditySearch = new System.Windows.Forms.DataGridView();
            this.cmdcancel = new System.Windows.Forms.Button();
            this.Cmdselect = new System.Windows.Forms.Button();
            this.txtHsnCode = new global::CYLAVIK.KDKText();
            this.txtCommSearch = new global::CYLAVIK.KDKText();
            ((System.ComponentModel.ISupportInitialize)(this.GrdCommoditySearch)).BeginInit();
            this.SuspendLayout();
            // 
            // lblHSNCode
            // 
            this.lblHSNCode.AutoSize = true;
            this.lblHSNCode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHSNCode.Location = new System.Drawing.Point(9, 13);
            this.lblHSNCode.Name = "lblHSNCode";
            this.lblHSNCode.Size = new System.Drawing.Size(65, 13);
            this.lblHSNCode.TabIndex = 0;
            this.lblHSNCode.Text = "HSN Code";
            // 
            // lblCommodityName
            // 
            this.lblCommodityName.AutoSize = true;
            this.lblCommodityName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommodityName.Location = new System.Drawing.Point(239, 13);
            this.lblCommodityName.Name = "lblCommodityName";
            this.lblCommodityName.Size = new System.Drawing.Size(110, 13);
            this.lblCommodityName.TabIndex = 1;
            this.lblCommodityName.Text = "Commodity Name";
            // 
            // GrdCommoditySearch
            // 
            this.GrdCommoditySearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdCommoditySearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdCommoditySearch.Location = new System.Drawing.Point(12, 37);
            this.GrdCommoditySearch.Name = "GrdCommoditySearch";
            this.GrdCommoditySearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GrdCommoditySearch.Size = new System.Drawing.Size(645, 325);
            this.GrdCommoditySearch.TabIndex = 2;
            this.GrdCommoditySearch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCommoditySearch_CellDoubleClick);
            this.GrdCommoditySearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdCommoditySearch_KeyDown);
            // 
            // cmdcancel
            // 
            this.cmdcancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdcancel.Location = new System.Drawing.Point(582, 368);
            this.cmdcancel.Name = "cmdcancel";
            this.cmdcancel.Size = new System.Drawing.Size(75, 23);
            this.cmdcancel.TabIndex = 4;
            this.cmdcancel.Text = "&Cancel";
            this.cmdcancel.UseVisualStyleBackColor = true;
            this.cmdcancel.Click += new System.EventHandler(this.cmdcancel_Click);
            // 
            // Cmdselect
            // 
            this.Cmdselect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cmdselect.Location = new System.Drawing.Point(501, 368);
            this.Cmdselect.Name = "Cmdselect";
            this.Cmdselect.Size = new System.Drawing.Size(75, 23);
            this.Cmdselect.TabIndex = 3;
            this.Cmdselect.Text = "&Select";
            this.Cmdselect.UseVisualStyleBackColor = true;
            this.Cmdselect.Click += new System.EventHandler(this.Cmdselect_Click);
            // 
            // txtHsnCode
            // 
            this.txtHsnCode.LimitMax = 99999999999999D;
            this.txtHsnCode.LimitMin = -99999999999999D;
            this.txtHsnCode.Location = new System.Drawing.Point(91, 11);
            this.txtHsnCode.MaxLength = 75;
            this.txtHsnCode.Name = "txtHsnCode";
            this.txtHsnCode.ReadOnly = false;
            this.txtHsnCode.Size = new System.Drawing.Size(122, 20);
            this.txtHsnCode.TabIndex = 0;
            this.txtHsnCode.TextType = global::CYLAVIK.enTextType.typText;
            this.txtHsnCode.TextValue = "";
            this.txtHsnCode.Load += new System.EventHandler(this.txtHsnCode_Load);
            this.txtHsnCode.Change += new System.EventHandler(this.txtHsnCode_Change);
            // 
            // txtCommSearch
            // 
            this.txtCommSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCommSearch.LimitMax = 99999999999999D;
            this.txtCommSearch.LimitMin = -99999999999999D;
            this.txtCommSearch.Location = new System.Drawing.Point(355, 11);
            this.txtCommSearch.MaxLength = 75;
            this.txtCommSearch.Name = "txtCommSearch";
            this.txtCommSearch.ReadOnly = false;
            this.txtCommSearch.Size = new System.Drawing.Size(302, 20);
            this.txtCommSearch.TabIndex = 1;
            this.txtCommSearch.TextType = global::CYLAVIK.enTextType.typText;
            this.txtCommSearch.TextValue = "";
            this.txtCommSearch.Change += new System.EventHandler(this.txtCommSearch_Change);
            // 
            // FrmCommoditySearch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(669, 400);
            this.Controls.Add(this.Cmdselect);
            this.Controls.Add(this.cmdcancel);
            this.Controls.Add(this.txtHsnCode);
            this.Controls.Add(this.txtCommSearch);
            this.Controls.Add(this.GrdCommoditySearch);
            this.Controls.Add(this.lblCommodityName);
            this.Controls.Add(this.lblHSNCode);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCommoditySearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Commodity Search";
            this.Load += new System.EventHandler(this.FrmCommoditySearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrdCommoditySearch)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
