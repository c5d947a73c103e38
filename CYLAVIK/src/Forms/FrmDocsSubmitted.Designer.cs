namespace CYLAVIK.Forms
{
    partial class FrmDocsSubmitted
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.ChkRAD = new System.Windows.Forms.CheckBox();
            this.ChkBPAD = new System.Windows.Forms.CheckBox();
            this.ChkBDAD = new System.Windows.Forms.CheckBox();
            this.ChkBD = new System.Windows.Forms.CheckBox();
            this.ChkRPDD = new System.Windows.Forms.CheckBox();
            this.ChkAM = new System.Windows.Forms.CheckBox();
            this.ChkRSD = new System.Windows.Forms.CheckBox();
            this.ChkRD1 = new System.Windows.Forms.CheckBox();
            this.ChkRD2 = new System.Windows.Forms.CheckBox();
            this.ChkRD3 = new System.Windows.Forms.CheckBox();
            this.GrdDocs = new System.Windows.Forms.DataGridView();
            this.colDocuments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDocs)).BeginInit();
            this.SuspendLayout();
            //
            // ChkRAD
            //
            this.ChkRAD.Location = new System.Drawing.Point(10, 14);
            this.ChkRAD.Name = "ChkRAD";
            this.ChkRAD.Size = new System.Drawing.Size(370, 22);
            this.ChkRAD.TabIndex = 0;
            this.ChkRAD.Text = "Proof of Residential Address";
            //
            // ChkBPAD
            //
            this.ChkBPAD.Location = new System.Drawing.Point(390, 14);
            this.ChkBPAD.Name = "ChkBPAD";
            this.ChkBPAD.Size = new System.Drawing.Size(370, 22);
            this.ChkBPAD.TabIndex = 1;
            this.ChkBPAD.Text = "Proof of Business Place Address";
            //
            // ChkBDAD
            //
            this.ChkBDAD.Location = new System.Drawing.Point(10, 40);
            this.ChkBDAD.Name = "ChkBDAD";
            this.ChkBDAD.Size = new System.Drawing.Size(370, 22);
            this.ChkBDAD.TabIndex = 2;
            this.ChkBDAD.Text = "Proof of Branch/Depot Address";
            //
            // ChkBD
            //
            this.ChkBD.Location = new System.Drawing.Point(390, 40);
            this.ChkBD.Name = "ChkBD";
            this.ChkBD.Size = new System.Drawing.Size(370, 22);
            this.ChkBD.TabIndex = 3;
            this.ChkBD.Text = "Bank Document";
            //
            // ChkRPDD
            //
            this.ChkRPDD.Location = new System.Drawing.Point(10, 66);
            this.ChkRPDD.Name = "ChkRPDD";
            this.ChkRPDD.Size = new System.Drawing.Size(370, 22);
            this.ChkRPDD.TabIndex = 4;
            this.ChkRPDD.Text = "Registered Property Deed";
            //
            // ChkAM
            //
            this.ChkAM.Location = new System.Drawing.Point(390, 66);
            this.ChkAM.Name = "ChkAM";
            this.ChkAM.Size = new System.Drawing.Size(370, 22);
            this.ChkAM.TabIndex = 5;
            this.ChkAM.Text = "Articles/Memorandum";
            //
            // ChkRSD
            //
            this.ChkRSD.Location = new System.Drawing.Point(10, 92);
            this.ChkRSD.Name = "ChkRSD";
            this.ChkRSD.Size = new System.Drawing.Size(370, 22);
            this.ChkRSD.TabIndex = 6;
            this.ChkRSD.Text = "Registered Society Document";
            //
            // ChkRD1
            //
            this.ChkRD1.Location = new System.Drawing.Point(390, 92);
            this.ChkRD1.Name = "ChkRD1";
            this.ChkRD1.Size = new System.Drawing.Size(370, 22);
            this.ChkRD1.TabIndex = 7;
            this.ChkRD1.Text = "Residential Address to be Charged";
            //
            // ChkRD2
            //
            this.ChkRD2.Location = new System.Drawing.Point(10, 118);
            this.ChkRD2.Name = "ChkRD2";
            this.ChkRD2.Size = new System.Drawing.Size(370, 22);
            this.ChkRD2.TabIndex = 8;
            this.ChkRD2.Text = "Business Address to be Charged";
            //
            // ChkRD3
            //
            this.ChkRD3.Location = new System.Drawing.Point(390, 118);
            this.ChkRD3.Name = "ChkRD3";
            this.ChkRD3.Size = new System.Drawing.Size(370, 22);
            this.ChkRD3.TabIndex = 9;
            this.ChkRD3.Text = "Depot Address to be Charged";
            //
            // GrdDocs
            //
            this.GrdDocs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDocuments});
            this.GrdDocs.Location = new System.Drawing.Point(10, 148);
            this.GrdDocs.Name = "GrdDocs";
            this.GrdDocs.RowHeadersVisible = false;
            this.GrdDocs.Size = new System.Drawing.Size(600, 154);
            this.GrdDocs.TabIndex = 10;
            //
            // colDocuments
            //
            this.colDocuments.HeaderText = "Other Documents Submitted";
            this.colDocuments.Name = "colDocuments";
            this.colDocuments.Width = 560;
            //
            // CmdSave
            //
            this.CmdSave.Location = new System.Drawing.Point(270, 314);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(90, 28);
            this.CmdSave.TabIndex = 11;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            //
            // CmdExit
            //
            this.CmdExit.Location = new System.Drawing.Point(370, 314);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(90, 28);
            this.CmdExit.TabIndex = 12;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            //
            // FrmDocsSubmitted
            //
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(780, 354);
            this.Controls.Add(this.ChkRAD);
            this.Controls.Add(this.ChkBPAD);
            this.Controls.Add(this.ChkBDAD);
            this.Controls.Add(this.ChkBD);
            this.Controls.Add(this.ChkRPDD);
            this.Controls.Add(this.ChkAM);
            this.Controls.Add(this.ChkRSD);
            this.Controls.Add(this.ChkRD1);
            this.Controls.Add(this.ChkRD2);
            this.Controls.Add(this.ChkRD3);
            this.Controls.Add(this.GrdDocs);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CmdExit);
            this.Name = "FrmDocsSubmitted";
            this.Text = "Documents Submitted";
            this.Load += new System.EventHandler(this.FrmDocsSubmitted_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrdDocs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.CheckBox ChkRAD;
        private System.Windows.Forms.CheckBox ChkBPAD;
        private System.Windows.Forms.CheckBox ChkBDAD;
        private System.Windows.Forms.CheckBox ChkBD;
        private System.Windows.Forms.CheckBox ChkRPDD;
        private System.Windows.Forms.CheckBox ChkAM;
        private System.Windows.Forms.CheckBox ChkRSD;
        private System.Windows.Forms.CheckBox ChkRD1;
        private System.Windows.Forms.CheckBox ChkRD2;
        private System.Windows.Forms.CheckBox ChkRD3;
        internal System.Windows.Forms.DataGridView GrdDocs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDocuments;
        internal System.Windows.Forms.Button CmdSave;
        internal System.Windows.Forms.Button CmdExit;
    }
}
