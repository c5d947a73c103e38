namespace CYLAVIK.Forms
{
    partial class FrmCheckList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.GrdCheckList = new System.Windows.Forms.DataGridView();
            this.GrpCheckList = new System.Windows.Forms.GroupBox();
            this.CmdOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GrdCheckList)).BeginInit();
            this.GrpCheckList.SuspendLayout();
            this.SuspendLayout();
            // 
            // GrdCheckList
            // 
            this.GrdCheckList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdCheckList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdCheckList.Location = new System.Drawing.Point(10, 14);
            this.GrdCheckList.Name = "GrdCheckList";
            this.GrdCheckList.Size = new System.Drawing.Size(527, 382);
            this.GrdCheckList.TabIndex = 0;
            this.GrdCheckList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCheckList_CellEndEdit);
            // 
            // GrpCheckList
            // 
            this.GrpCheckList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpCheckList.Controls.Add(this.GrdCheckList);
            this.GrpCheckList.Location = new System.Drawing.Point(3, 3);
            this.GrpCheckList.Name = "GrpCheckList";
            this.GrpCheckList.Size = new System.Drawing.Size(549, 402);
            this.GrpCheckList.TabIndex = 1;
            this.GrpCheckList.TabStop = false;
            this.GrpCheckList.Text = "Check List";
            // 
            // CmdOk
            // 
            this.CmdOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdOk.Location = new System.Drawing.Point(255, 405);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new System.Drawing.Size(40, 23);
            this.CmdOk.TabIndex = 2;
            this.CmdOk.Text = "Ok";
            this.CmdOk.UseVisualStyleBackColor = true;
            this.CmdOk.Click += new System.EventHandler(this.CmdOk_Click);
            // 
            // FrmCheckList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 432);
            this.Controls.Add(this.CmdOk);
            this.Controls.Add(this.GrpCheckList);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCheckList";
            this.Text = "Check List";
            this.Load += new System.EventHandler(this.FrmCheckList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrdCheckList)).EndInit();
            this.GrpCheckList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView GrdCheckList;
        private System.Windows.Forms.GroupBox GrpCheckList;
        private System.Windows.Forms.Button CmdOk;
    }
}
