/*
 * Shows a screen for sales through a commission agent, with a grid inside a group box plus Import
 * and Back buttons. When the form loads, SetGrid empties the grid and builds nine text columns.
 * Import asks for confirmation before calling DoImport, and Back closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public class FrmSalesCommission : Form
    {
        private GroupBox grBSlComm;
        private DataGridView DGVSlsCom;
        private Button CmdImport;
        private Button CmdBack;
        private IContainer components = null;

        public FrmSalesCommission()
        {
            InitializeComponent();
        }
        DbConnection Con = new DbConnection();
        /// <summary>
        /// The nine members follow the same order as the columns SetGrid adds, so each member's
        /// integer value matches a column index; for example, enumAmtOfTx is 5, the "Amount Of Tax"
        /// column.
        /// </summary>
        enum enumComSl
        {
            enumCno,
            enumdate,
            enumQty,
            enumVlOfGS,
            enumROfTx,
            enumAmtOfTx,
            enumAmtTxCh,
            enumTCno,
            enumTCDt
        }

        private void FrmSalesCommission_Load(object sender, EventArgs e)
        {
            SetGrid();
        }

        /// <summary>
        /// Rows are cleared before columns and all nine columns are re-added through
        /// ClsCommon.AddColumnText, so calling this again gives an empty grid with the same layout
        /// instead of duplicate columns.
        /// </summary>
        private void SetGrid()
        {
            this.DGVSlsCom.RowHeadersVisible = false;
            this.DGVSlsCom.ColumnHeadersVisible = true;
            this.DGVSlsCom.Rows.Clear();
            this.DGVSlsCom.Columns.Clear();
            ClsCommon.AddColumnText(this.DGVSlsCom, "Certificate No");
            ClsCommon.AddColumnText(this.DGVSlsCom, "Date");
            ClsCommon.AddColumnText(this.DGVSlsCom, "Quantity");
            ClsCommon.AddColumnText(this.DGVSlsCom, "Value Of Goods Sold");
            ClsCommon.AddColumnText(this.DGVSlsCom, "Rate Of Tax");
            ClsCommon.AddColumnText(this.DGVSlsCom, "Amount Of Tax");
            ClsCommon.AddColumnText(this.DGVSlsCom, "Amount Of Tax Charged");
            ClsCommon.AddColumnText(this.DGVSlsCom, "T.C No");
            ClsCommon.AddColumnText(this.DGVSlsCom, "T.C Date");
        }
        private void CmdBack_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void CmdImport_Click(object sender, EventArgs e)
        {
            // DoImport runs only if the user answers Yes; answering No does nothing else.
            if (MessageBox.Show("Are You Sure, You Want To Import ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DoImport();
            }
        }

        private void DoImport()
        {
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, not from the finalizer,
        /// and then the base Form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are added and positioned, and the Click and Load
        /// handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.grBSlComm = new GroupBox();
            this.DGVSlsCom = new DataGridView();
            this.CmdImport = new Button();
            this.CmdBack = new Button();
            this.grBSlComm.SuspendLayout();
            ((ISupportInitialize)(this.DGVSlsCom)).BeginInit();
            this.SuspendLayout();
            // 
            // grBSlComm
            // 
            this.grBSlComm.Controls.Add(this.CmdImport);
            this.grBSlComm.Controls.Add(this.CmdBack);
            this.grBSlComm.Controls.Add(this.DGVSlsCom);
            this.grBSlComm.Location = new Point(10, 10);
            this.grBSlComm.Name = "grBSlComm";
            this.grBSlComm.Size = new Size(819, 369);
            this.grBSlComm.TabIndex = 0;
            this.grBSlComm.TabStop = false;
            this.grBSlComm.Text = "Sales through Commission agent for which certificate in form v has been received";
            // 
            // DGVSlsCom
            // 
            this.DGVSlsCom.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVSlsCom.Location = new Point(9, 22);
            this.DGVSlsCom.Name = "DGVSlsCom";
            this.DGVSlsCom.Size = new Size(797, 312);
            this.DGVSlsCom.TabIndex = 0;
            // 
            // CmdImport
            // 
            this.CmdImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdImport.Location = new Point(728, 340);
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.Size = new Size(75, 23);
            this.CmdImport.TabIndex = 5;
            this.CmdImport.Text = "&Import";
            this.CmdImport.UseVisualStyleBackColor = true;
            this.CmdImport.Click += new EventHandler(this.CmdImport_Click);
            // 
            // CmdBack
            // 
            this.CmdBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdBack.Location = new Point(647, 340);
            this.CmdBack.Name = "CmdBack";
            this.CmdBack.Size = new Size(75, 23);
            this.CmdBack.TabIndex = 4;
            this.CmdBack.Text = "&Back";
            this.CmdBack.UseVisualStyleBackColor = true;
            this.CmdBack.Click += new EventHandler(this.CmdBack_Click);
            // 
            // FrmSalesCommission
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(837, 394);
            this.Controls.Add(this.grBSlComm);
            this.Name = "FrmSalesCommission";
            this.Text = "Sales through Commission agent for which certificate in form v has been received";
            this.Load += new EventHandler(this.FrmSalesCommission_Load);
            this.grBSlComm.ResumeLayout(false);
            ((ISupportInitialize)(this.DGVSlsCom)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
