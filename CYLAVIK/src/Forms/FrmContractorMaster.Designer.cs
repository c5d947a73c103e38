namespace CYLAVIK.Forms
{
    partial class FrmContractorMaster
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
            this.TxtConName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtConCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtTIN = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtBldNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtBldName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtStreet = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtArea = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtCity = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtPIN = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TxtDistrict = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.CmbState = new System.Windows.Forms.ComboBox();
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
            this.label1.Text = "Name of Contractor *";
            //
            // TxtConName
            //
            this.TxtConName.Location = new System.Drawing.Point(165, 4);
            this.TxtConName.Name = "TxtConName";
            this.TxtConName.Size = new System.Drawing.Size(210, 20);
            this.TxtConName.TabIndex = 0;
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(390, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 18);
            this.label2.Text = "Contractor Code";
            //
            // TxtConCode
            //
            this.TxtConCode.Location = new System.Drawing.Point(545, 4);
            this.TxtConCode.Name = "TxtConCode";
            this.TxtConCode.Size = new System.Drawing.Size(210, 20);
            this.TxtConCode.TabIndex = 1;
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(10, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 18);
            this.label3.Text = "TIN No.";
            //
            // TxtTIN
            //
            this.TxtTIN.Location = new System.Drawing.Point(165, 30);
            this.TxtTIN.Name = "TxtTIN";
            this.TxtTIN.Size = new System.Drawing.Size(210, 20);
            this.TxtTIN.TabIndex = 2;
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(390, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 18);
            this.label4.Text = "Building No.";
            //
            // TxtBldNo
            //
            this.TxtBldNo.Location = new System.Drawing.Point(545, 30);
            this.TxtBldNo.Name = "TxtBldNo";
            this.TxtBldNo.Size = new System.Drawing.Size(210, 20);
            this.TxtBldNo.TabIndex = 3;
            //
            // label5
            //
            this.label5.Location = new System.Drawing.Point(10, 59);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 18);
            this.label5.Text = "Building Name";
            //
            // TxtBldName
            //
            this.TxtBldName.Location = new System.Drawing.Point(165, 56);
            this.TxtBldName.Name = "TxtBldName";
            this.TxtBldName.Size = new System.Drawing.Size(210, 20);
            this.TxtBldName.TabIndex = 4;
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(390, 59);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 18);
            this.label6.Text = "Street";
            //
            // TxtStreet
            //
            this.TxtStreet.Location = new System.Drawing.Point(545, 56);
            this.TxtStreet.Name = "TxtStreet";
            this.TxtStreet.Size = new System.Drawing.Size(210, 20);
            this.TxtStreet.TabIndex = 5;
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(10, 85);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 18);
            this.label7.Text = "Area";
            //
            // TxtArea
            //
            this.TxtArea.Location = new System.Drawing.Point(165, 82);
            this.TxtArea.Name = "TxtArea";
            this.TxtArea.Size = new System.Drawing.Size(210, 20);
            this.TxtArea.TabIndex = 6;
            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(390, 85);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 18);
            this.label8.Text = "City";
            //
            // TxtCity
            //
            this.TxtCity.Location = new System.Drawing.Point(545, 82);
            this.TxtCity.Name = "TxtCity";
            this.TxtCity.Size = new System.Drawing.Size(210, 20);
            this.TxtCity.TabIndex = 7;
            //
            // label9
            //
            this.label9.Location = new System.Drawing.Point(10, 111);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 18);
            this.label9.Text = "PIN";
            //
            // TxtPIN
            //
            this.TxtPIN.Location = new System.Drawing.Point(165, 108);
            this.TxtPIN.Name = "TxtPIN";
            this.TxtPIN.Size = new System.Drawing.Size(210, 20);
            this.TxtPIN.TabIndex = 8;
            //
            // label10
            //
            this.label10.Location = new System.Drawing.Point(390, 111);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 18);
            this.label10.Text = "District";
            //
            // TxtDistrict
            //
            this.TxtDistrict.Location = new System.Drawing.Point(545, 108);
            this.TxtDistrict.Name = "TxtDistrict";
            this.TxtDistrict.Size = new System.Drawing.Size(210, 20);
            this.TxtDistrict.TabIndex = 9;
            //
            // label11
            //
            this.label11.Location = new System.Drawing.Point(10, 137);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 18);
            this.label11.Text = "State";
            //
            // CmbState
            //
            this.CmbState.Location = new System.Drawing.Point(165, 134);
            this.CmbState.Name = "CmbState";
            this.CmbState.Size = new System.Drawing.Size(210, 21);
            this.CmbState.TabIndex = 10;
            //
            // PanFields
            //
            this.PanFields.Controls.Add(this.label1);
            this.PanFields.Controls.Add(this.TxtConName);
            this.PanFields.Controls.Add(this.label2);
            this.PanFields.Controls.Add(this.TxtConCode);
            this.PanFields.Controls.Add(this.label3);
            this.PanFields.Controls.Add(this.TxtTIN);
            this.PanFields.Controls.Add(this.label4);
            this.PanFields.Controls.Add(this.TxtBldNo);
            this.PanFields.Controls.Add(this.label5);
            this.PanFields.Controls.Add(this.TxtBldName);
            this.PanFields.Controls.Add(this.label6);
            this.PanFields.Controls.Add(this.TxtStreet);
            this.PanFields.Controls.Add(this.label7);
            this.PanFields.Controls.Add(this.TxtArea);
            this.PanFields.Controls.Add(this.label8);
            this.PanFields.Controls.Add(this.TxtCity);
            this.PanFields.Controls.Add(this.label9);
            this.PanFields.Controls.Add(this.TxtPIN);
            this.PanFields.Controls.Add(this.label10);
            this.PanFields.Controls.Add(this.TxtDistrict);
            this.PanFields.Controls.Add(this.label11);
            this.PanFields.Controls.Add(this.CmbState);
            this.PanFields.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanFields.Location = new System.Drawing.Point(0, 0);
            this.PanFields.Name = "PanFields";
            this.PanFields.Size = new System.Drawing.Size(780, 164);
            this.PanFields.TabIndex = 0;
            //
            // GrdList
            //
            this.GrdList.AllowUserToAddRows = false;
            this.GrdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrdList.Location = new System.Drawing.Point(0, 164);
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
            this.PanButtons.Location = new System.Drawing.Point(0, 384);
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
            // FrmContractorMaster
            //
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(780, 424);
            this.Controls.Add(this.GrdList);
            this.Controls.Add(this.PanButtons);
            this.Controls.Add(this.PanFields);
            this.Name = "FrmContractorMaster";
            this.Text = "Contractor Master";
            this.Load += new System.EventHandler(this.FrmContractorMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrdList)).EndInit();
            this.PanFields.ResumeLayout(false);
            this.PanFields.PerformLayout();
            this.PanButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtConName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtConCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TxtTIN;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtBldNo;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TxtBldName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TxtStreet;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TxtArea;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TxtCity;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TxtPIN;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TxtDistrict;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox CmbState;
        private System.Windows.Forms.Panel PanFields;
        internal System.Windows.Forms.DataGridView GrdList;
        private System.Windows.Forms.Panel PanButtons;
        internal System.Windows.Forms.Button CmdNew;
        internal System.Windows.Forms.Button CmdEdit;
        internal System.Windows.Forms.Button CmdDelete;
        internal System.Windows.Forms.Button CmdExit;
    }
}
