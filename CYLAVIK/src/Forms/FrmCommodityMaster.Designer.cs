namespace CYLAVIK.Forms
{
    partial class FrmCommodityMaster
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
            this.PanFields = new System.Windows.Forms.Panel();
            this.GrdList = new System.Windows.Forms.DataGridView();
            this.PanButtons = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.TxtName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtCode = new System.Windows.Forms.TextBox();
            this.CmdNew = new System.Windows.Forms.Button();
            this.CmdEdit = new System.Windows.Forms.Button();
            this.CmdDelete = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.PanFields.SuspendLayout();
            this.PanButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdList)).BeginInit();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(10, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 18);
            this.label1.Text = "Name of Commodity *";
            //
            // TxtName
            //
            this.TxtName.Location = new System.Drawing.Point(165, 4);
            this.TxtName.Name = "TxtName";
            this.TxtName.Size = new System.Drawing.Size(210, 20);
            this.TxtName.TabIndex = 0;
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(390, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 18);
            this.label2.Text = "Commodity Code";
            //
            // TxtCode
            //
            this.TxtCode.Location = new System.Drawing.Point(545, 4);
            this.TxtCode.Name = "TxtCode";
            this.TxtCode.Size = new System.Drawing.Size(210, 20);
            this.TxtCode.TabIndex = 1;
            //
            // PanFields
            //
            this.PanFields.Controls.Add(this.label1);
            this.PanFields.Controls.Add(this.TxtName);
            this.PanFields.Controls.Add(this.label2);
            this.PanFields.Controls.Add(this.TxtCode);
            this.PanFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanFields.Location = new System.Drawing.Point(0, 0);
            this.PanFields.Name = "PanFields";
            this.PanFields.Size = new System.Drawing.Size(780, 34);
            this.PanFields.TabIndex = 0;
            //
            // GrdList
            //
            this.GrdList.AllowUserToAddRows = false;
            this.GrdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrdList.Location = new System.Drawing.Point(0, 34);
            this.GrdList.Name = "GrdList";
            this.GrdList.ReadOnly = true;
            this.GrdList.RowHeadersVisible = false;
            this.GrdList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GrdList.Size = new System.Drawing.Size(780, 220);
            this.GrdList.TabIndex = 1;
            this.GrdList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdList_CellClick);
            //
            // PanButtons
            //
            this.PanButtons.Controls.Add(this.CmdNew);
            this.PanButtons.Controls.Add(this.CmdEdit);
            this.PanButtons.Controls.Add(this.CmdDelete);
            this.PanButtons.Controls.Add(this.CmdExit);
            this.PanButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanButtons.Location = new System.Drawing.Point(0, 254);
            this.PanButtons.Name = "PanButtons";
            this.PanButtons.Size = new System.Drawing.Size(780, 40);
            this.PanButtons.TabIndex = 2;
            //
            // CmdNew
            //
            this.CmdNew.Location = new System.Drawing.Point(270, 6);
            this.CmdNew.Name = "CmdNew";
            this.CmdNew.Size = new System.Drawing.Size(90, 28);
            this.CmdNew.TabIndex = 0;
            this.CmdNew.Text = "&New";
            this.CmdNew.UseVisualStyleBackColor = true;
            this.CmdNew.Click += new System.EventHandler(this.CmdNew_Click);
            //
            // CmdEdit
            //
            this.CmdEdit.Location = new System.Drawing.Point(370, 6);
            this.CmdEdit.Name = "CmdEdit";
            this.CmdEdit.Size = new System.Drawing.Size(90, 28);
            this.CmdEdit.TabIndex = 1;
            this.CmdEdit.Text = "&Edit";
            this.CmdEdit.UseVisualStyleBackColor = true;
            this.CmdEdit.Click += new System.EventHandler(this.CmdEdit_Click);
            //
            // CmdDelete
            //
            this.CmdDelete.Location = new System.Drawing.Point(470, 6);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(90, 28);
            this.CmdDelete.TabIndex = 2;
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.UseVisualStyleBackColor = true;
            this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            //
            // CmdExit
            //
            this.CmdExit.Location = new System.Drawing.Point(570, 6);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(90, 28);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            //
            // FrmCommodityMaster
            //
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(780, 294);
            this.Controls.Add(this.GrdList);
            this.Controls.Add(this.PanButtons);
            this.Controls.Add(this.PanFields);
            this.Name = "FrmCommodityMaster";
            this.Text = "Commodity Master";
            this.Load += new System.EventHandler(this.FrmCommodityMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrdList)).EndInit();
            this.PanFields.ResumeLayout(false);
            this.PanFields.PerformLayout();
            this.PanButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtCode;
        private System.Windows.Forms.Panel PanFields;
        internal System.Windows.Forms.DataGridView GrdList;
        private System.Windows.Forms.Panel PanButtons;
        internal System.Windows.Forms.Button CmdNew;
        internal System.Windows.Forms.Button CmdEdit;
        internal System.Windows.Forms.Button CmdDelete;
        internal System.Windows.Forms.Button CmdExit;
    }
}
