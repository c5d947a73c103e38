namespace CYLAVIK.Forms
{
    partial class FrmShortCutKey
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
            this.DGSKey = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.DGSKey)).BeginInit();
            this.SuspendLayout();
            // 
            // DGSKey
            // 
            this.DGSKey.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DGSKey.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.DGSKey.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGSKey.Location = new System.Drawing.Point(3, 5);
            this.DGSKey.Name = "DGSKey";
            this.DGSKey.Size = new System.Drawing.Size(679, 412);
            this.DGSKey.TabIndex = 0;
            // 
            // FrmShortCutKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(683, 420);
            this.Controls.Add(this.DGSKey);
            this.Name = "FrmShortCutKey";
            this.Text = "Short Cut Key";
            this.Load += new System.EventHandler(this.FrmShortCutKey_Load);
            ((System.ComponentModel.ISupportInitialize)(this.DGSKey)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView DGSKey;
    }
}
