namespace CYLAVIK.Forms
{
    partial class FrmPurCommission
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grpPurCom = new System.Windows.Forms.GroupBox();
            this.CmdImportReg = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.CmdImportRegR = new System.Windows.Forms.Button();
            this.CmdBack = new System.Windows.Forms.Button();
            this.DGVPurCom = new System.Windows.Forms.DataGridView();
            this.grpPurCom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVPurCom)).BeginInit();
            this.SuspendLayout();
            // 
            // grpPurCom
            // 
            this.grpPurCom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPurCom.Controls.Add(this.CmdImportReg);
            this.grpPurCom.Controls.Add(this.cmdSave);
            this.grpPurCom.Controls.Add(this.CmdImportRegR);
            this.grpPurCom.Controls.Add(this.CmdBack);
            this.grpPurCom.Controls.Add(this.DGVPurCom);
            this.grpPurCom.Location = new System.Drawing.Point(11, 12);
            this.grpPurCom.Name = "grpPurCom";
            this.grpPurCom.Size = new System.Drawing.Size(828, 437);
            this.grpPurCom.TabIndex = 0;
            this.grpPurCom.TabStop = false;
            this.grpPurCom.Text = "Purchase through Commission agent for which Certificate in form vi has been received";
            // 
            // CmdImportReg
            // 
            this.CmdImportReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdImportReg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdImportReg.Location = new System.Drawing.Point(198, 412);
            this.CmdImportReg.Name = "CmdImportReg";
            this.CmdImportReg.Size = new System.Drawing.Size(147, 23);
            this.CmdImportReg.TabIndex = 9;
            this.CmdImportReg.Text = "&Import From Register";
            this.CmdImportReg.UseVisualStyleBackColor = true;
            this.CmdImportReg.Click += new System.EventHandler(this.CmdImportReg_Click);
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSave.Enabled = false;
            this.cmdSave.Location = new System.Drawing.Point(659, 412);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 23);
            this.cmdSave.TabIndex = 8;
            this.cmdSave.Text = "&Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // CmdImportRegR
            // 
            this.CmdImportRegR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdImportRegR.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdImportRegR.Location = new System.Drawing.Point(11, 412);
            this.CmdImportRegR.Name = "CmdImportRegR";
            this.CmdImportRegR.Size = new System.Drawing.Size(182, 23);
            this.CmdImportRegR.TabIndex = 7;
            this.CmdImportRegR.Text = "&Import From Return Register";
            this.CmdImportRegR.UseVisualStyleBackColor = true;
            this.CmdImportRegR.Click += new System.EventHandler(this.CmdImportRegR_Click);
            // 
            // CmdBack
            // 
            this.CmdBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdBack.Location = new System.Drawing.Point(740, 412);
            this.CmdBack.Name = "CmdBack";
            this.CmdBack.Size = new System.Drawing.Size(75, 23);
            this.CmdBack.TabIndex = 6;
            this.CmdBack.Text = "&Back";
            this.CmdBack.UseVisualStyleBackColor = true;
            this.CmdBack.Click += new System.EventHandler(this.CmdBack_Click);
            // 
            // DGVPurCom
            // 
            this.DGVPurCom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DGVPurCom.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVPurCom.Location = new System.Drawing.Point(13, 27);
            this.DGVPurCom.Name = "DGVPurCom";
            this.DGVPurCom.Size = new System.Drawing.Size(800, 380);
            this.DGVPurCom.TabIndex = 0;
            this.DGVPurCom.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DGVPurCom_CellBeginEdit);
            this.DGVPurCom.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DGVPurCom_RowsAdded);
            this.DGVPurCom.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVPurCom_CellEndEdit);
            this.DGVPurCom.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGVPurCom_CellClick);
            this.DGVPurCom.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.DGVPurCom_EditingControlShowing);
            this.DGVPurCom.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DGVPurCom_DataError);
            // 
            // FrmPurCommission
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(852, 456);
            this.ControlBox = false;
            this.Controls.Add(this.grpPurCom);
            this.Name = "FrmPurCommission";
            this.Text = "Purchase through Commission agent for which Certificate in form vi has been received";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmPurCommission_Load);
            this.grpPurCom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVPurCom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPurCom;
        private System.Windows.Forms.DataGridView DGVPurCom;
        private System.Windows.Forms.Button CmdImportRegR;
        private System.Windows.Forms.Button CmdBack;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.Button CmdImportReg;
    }
}
