namespace CYLAVIK.Forms
{
    public partial class FrmTAGSeeting : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox GrpSeetings;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTAGSeeting));
            this.GrpSeetings = new System.Windows.Forms.GroupBox();
            this.GRdTally9 = new System.Windows.Forms.DataGridView();
            this.GrdSeeting = new System.Windows.Forms.DataGridView();
            this.RptTally9 = new System.Windows.Forms.RadioButton();
            this.RptTally7 = new System.Windows.Forms.RadioButton();
            this.CmdUpdate = new System.Windows.Forms.Button();
            this.GrpSeetings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GRdTally9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdSeeting)).BeginInit();
            this.SuspendLayout();
            // 
            // GrpSeetings
            // 
            this.GrpSeetings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpSeetings.Controls.Add(this.GRdTally9);
            this.GrpSeetings.Controls.Add(this.GrdSeeting);
            this.GrpSeetings.Controls.Add(this.RptTally9);
            this.GrpSeetings.Controls.Add(this.RptTally7);
            this.GrpSeetings.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GrpSeetings.Location = new System.Drawing.Point(6, 3);
            this.GrpSeetings.Name = "GrpSeetings";
            this.GrpSeetings.Size = new System.Drawing.Size(605, 302);
            this.GrpSeetings.TabIndex = 8;
            this.GrpSeetings.TabStop = false;
            // 
            // GRdTally9
            // 
            this.GRdTally9.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GRdTally9.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GRdTally9.Location = new System.Drawing.Point(6, 35);
            this.GRdTally9.Name = "GRdTally9";
            this.GRdTally9.Size = new System.Drawing.Size(591, 267);
            this.GRdTally9.TabIndex = 1;
            this.GRdTally9.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GRdTally9_CellClick);
            this.GRdTally9.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GRdTally9_CellContentClick);
            this.GRdTally9.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GRdTally9_CellEndEdit);
            // 
            // GrdSeeting
            // 
            this.GrdSeeting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdSeeting.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle1;
            this.GrdSeeting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdSeeting.Location = new System.Drawing.Point(6, 35);
            this.GrdSeeting.Name = "GrdSeeting";
            DataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            DataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            DataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            DataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            DataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdSeeting.RowHeadersDefaultCellStyle = DataGridViewCellStyle2;
            this.GrdSeeting.Size = new System.Drawing.Size(593, 261);
            this.GrdSeeting.TabIndex = 0;
            this.GrdSeeting.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdSeeting_CellClick);
            this.GrdSeeting.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdSeeting_CellEndEdit);
            // 
            // RptTally9
            // 
            this.RptTally9.AutoSize = true;
            this.RptTally9.Location = new System.Drawing.Point(6, 12);
            this.RptTally9.Name = "RptTally9";
            this.RptTally9.Size = new System.Drawing.Size(168, 17);
            this.RptTally9.TabIndex = 3;
            this.RptTally9.TabStop = true;
            this.RptTally9.Text = "TAG Setting For Tally 9.2";
            this.RptTally9.UseVisualStyleBackColor = true;
            this.RptTally9.CheckedChanged += new System.EventHandler(this.RptTally9_CheckedChanged);
            // 
            // RptTally7
            // 
            this.RptTally7.AutoSize = true;
            this.RptTally7.Location = new System.Drawing.Point(184, 12);
            this.RptTally7.Name = "RptTally7";
            this.RptTally7.Size = new System.Drawing.Size(172, 17);
            this.RptTally7.TabIndex = 2;
            this.RptTally7.TabStop = true;
            this.RptTally7.Text = "TAG Setting For Tally 7.2 ";
            this.RptTally7.UseVisualStyleBackColor = true;
            // 
            // CmdUpdate
            // 
            this.CmdUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdUpdate.Enabled = false;
            this.CmdUpdate.Location = new System.Drawing.Point(540, 306);
            this.CmdUpdate.Name = "CmdUpdate";
            this.CmdUpdate.Size = new System.Drawing.Size(65, 23);
            this.CmdUpdate.TabIndex = 9;
            this.CmdUpdate.Text = "&Update";
            this.CmdUpdate.UseVisualStyleBackColor = true;
            this.CmdUpdate.Click += new System.EventHandler(this.CmdUpdate_Click);
            // 
            // FrmTAGSeeting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(616, 331);
            this.Controls.Add(this.CmdUpdate);
            this.Controls.Add(this.GrpSeetings);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTAGSeeting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tag Settings";
            this.Load += new System.EventHandler(this.FrmTAGSeeting_Load);
            this.GrpSeetings.ResumeLayout(false);
            this.GrpSeetings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GRdTally9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdSeeting)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.DataGridView GrdSeeting;
        private System.Windows.Forms.Button CmdUpdate;
        private System.Windows.Forms.RadioButton RptTally7;
        private System.Windows.Forms.DataGridView GRdTally9;
        private System.Windows.Forms.RadioButton RptTally9;
    }
}
