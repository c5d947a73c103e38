/*
 * Lets the user pick one stored description of a single type from tbldescription and copies it
 * into the current cell of the calling grid. SetGrid builds the listing, filtered by the program's
 * nCodeNo and cFinYear, by the type and by a prefix of the search text. Load runs SetGrid once,
 * and every Change of the search box runs it again. Double-clicking a row, pressing Select or
 * pressing Enter in the grid all reach the same handler, which writes the value back and closes
 * the form.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using TXTextControl;

namespace CYLAVIK.Forms
{
    public class FrmAddRemark : Form
    {
        /// <summary>
        /// Caller's grid; the chosen description goes into its current cell, and column 6 of its
        /// current row is flagged.
        /// </summary>
        DataGridView DGrid;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.DataGridView GrdRemark;
        private System.Windows.Forms.Button CmdSelect;
        private System.Windows.Forms.Button CmdExit;
        private KDKText TxtSearch;
        /// <summary>
        /// Stays empty unless the two-argument constructor sets it, so the parameterless
        /// constructor queries an empty cTableID.
        /// </summary>
        private string sType = "";
        /// <summary>
        /// One connection object per form, reused by every SetGrid call.
        /// </summary>
        DbConnection Con = new DbConnection();
        private System.ComponentModel.IContainer components = null;

        public FrmAddRemark()
        {
            InitializeComponent();
        }
        /// <summary>
        /// DT is the grid that receives the chosen description; tType is both the column caption
        /// and the cTableID filter.
        /// </summary>
        public FrmAddRemark(DataGridView DT,string tType)
        {
            InitializeComponent();
            DGrid = DT;
            sType = tType;
        }

        /// <summary>
        /// Doubles backslashes and single quotes so the value can sit inside a quoted MySQL string
        /// literal.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        private void FrmAddRemark_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // Runs the same query the search box triggers, using whatever text the box holds at
            // load.
            SetGrid(TxtSearch.Text);
        }
        private void SetGrid(string SearchComm)
        {
            DataTable dt = new DataTable();
            // Backticks in the type are doubled so it can be used as a quoted column alias; the
            // search text is a prefix match, and an empty search lists every description of this
            // type.
            dt = Con.Execute("Select cDescription as `" + sType.Replace("`", "``") + "`" + 
                " From tbldescription " + 
                "where  nCodeNo = '" + Program.nCodeNo + "'" +
                " and nFinYear = '" + Program.cFinYear + "'" + 
                " And cTableID='"+SqlText(sType)+"'" +
                " and  cDescription Like '" + SqlText(SearchComm) + "%'" +
                " order by cDescription ",
                "tbldescription");

            // Rebinding replaces the previous table, so the column setup below is redone on every
            // search.
            GrdRemark.DataSource = dt;

            ClsCommon.SetNonSort(GrdRemark);
            ClsCommon.SetFontBold(GrdRemark, DataGridViewContentAlignment.MiddleCenter);
            // Column 0 is the only column, the description, and is made read-only so the listing
            // can't be edited in place.
            ClsCommon.GrdReadOnlyCol(GrdRemark, 0, true);

            GrdRemark.RowHeadersVisible = false;

            // Fill stretches that single column across the grid's width.
            GrdRemark.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void GrdRemark_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // No current row exists when the search matches nothing, so nothing is written then.
            if (GrdRemark.CurrentRow != null)
            {
                if (GrdRemark.CurrentRow.Index >= 0)
                {
                    // Writes into whichever cell is current in the calling grid, so the caller
                    // must put the focus on the target cell before opening this form.
                    DGrid[DGrid.CurrentCell.ColumnIndex, DGrid.CurrentRow.Index].Value = GrdRemark.Rows[GrdRemark.CurrentRow.Index].Cells[0].Value;
                    // Column 6 of the calling grid is set to "1", which assumes that grid uses
                    // column 6 as its edited flag.
                    DGrid[6, DGrid.CurrentRow.Index].Value = "1";
                    // Closes after a single selection; the caller reads its grid once this form is
                    // gone.
                    this.Close();
                }
            }
        }

        private void CmdSelect_Click(object sender, EventArgs e)
        {
            // Passes null arguments; the double-click handler reads only the current rows, never
            // its event arguments.
            GrdRemark_CellDoubleClick(null, null);
        }

        private void GrdRemark_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the grid selects the current row, the same as the Select button.
                CmdSelect_Click(null, null);
            }
        }

        private void TxtSearch_Change(object sender, EventArgs e)
        {
            // Each keystroke re-queries the database; typing "Pa" lists only descriptions starting
            // with "Pa".
            SetGrid(TxtSearch.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires Load, the grid's double-click and key handlers, the search box's Change event and
        /// both button clicks, and caps the search text at 75 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblType = new System.Windows.Forms.Label();
            this.GrdRemark = new System.Windows.Forms.DataGridView();
            this.CmdSelect = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.TxtSearch = new KDKText();
            ((System.ComponentModel.ISupportInitialize)(this.GrdRemark)).BeginInit();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(15, 26);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(47, 13);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "Search";
            // 
            // GrdRemark
            // 
            this.GrdRemark.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right);
            this.GrdRemark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdRemark.Location = new System.Drawing.Point(16, 50);
            this.GrdRemark.Name = "GrdRemark";
            this.GrdRemark.Size = new System.Drawing.Size(558, 204);
            this.GrdRemark.TabIndex = 2;
            this.GrdRemark.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdRemark_CellDoubleClick);
            this.GrdRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GrdRemark_KeyDown);
            // 
            // CmdSelect
            // 
            this.CmdSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSelect.Location = new System.Drawing.Point(447, 260);
            this.CmdSelect.Name = "CmdSelect";
            this.CmdSelect.Size = new System.Drawing.Size(62, 23);
            this.CmdSelect.TabIndex = 3;
            this.CmdSelect.Text = "&Select";
            this.CmdSelect.UseVisualStyleBackColor = true;
            this.CmdSelect.Click += new System.EventHandler(this.CmdSelect_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(516, 260);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(64, 23);
            this.CmdExit.TabIndex = 4;
            this.CmdExit.Text = "&Exit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // TxtSearch
            // 
            this.TxtSearch.LimitMax = 9.9999999999999E+13;
            this.TxtSearch.LimitMin = -9.9999999999999E+13;
            this.TxtSearch.Location = new System.Drawing.Point(67, 24);
            this.TxtSearch.MaxLength = 75;
            this.TxtSearch.Name = "TxtSearch";
            this.TxtSearch.ReadOnly = false;
            this.TxtSearch.Size = new System.Drawing.Size(507, 20);
            this.TxtSearch.TabIndex = 1;
            this.TxtSearch.TextType = enTextType.typText;
            this.TxtSearch.TextValue = "";
            this.TxtSearch.Change += new System.EventHandler(this.TxtSearch_Change);
            // 
            // FrmAddRemark
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(586, 291);
            this.Controls.Add(this.TxtSearch);
            this.Controls.Add(this.CmdExit);
            this.Controls.Add(this.CmdSelect);
            this.Controls.Add(this.GrdRemark);
            this.Controls.Add(this.lblType);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAddRemark";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Remark";
            this.Load += new System.EventHandler(this.FrmAddRemark_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrdRemark)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
   }
