namespace CYLAVIK.Forms
{
    partial class FrmCustomerInfo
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
            this.label1 = new System.Windows.Forms.Label();
            this.TxtPersonName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtCompName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtRPhone1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtRPhone2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtMobile = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtEmail = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtOName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtOPhone = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtAddress = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TxtCity = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtState = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtDName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtDContactNo = new System.Windows.Forms.TextBox();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(10, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 18);
            this.label1.Text = "Name of Person *";
            //
            // TxtPersonName
            //
            this.TxtPersonName.Location = new System.Drawing.Point(165, 14);
            this.TxtPersonName.Name = "TxtPersonName";
            this.TxtPersonName.Size = new System.Drawing.Size(210, 20);
            this.TxtPersonName.TabIndex = 0;
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(390, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 18);
            this.label2.Text = "Name of Company *";
            //
            // TxtCompName
            //
            this.TxtCompName.Location = new System.Drawing.Point(545, 14);
            this.TxtCompName.Name = "TxtCompName";
            this.TxtCompName.Size = new System.Drawing.Size(210, 20);
            this.TxtCompName.TabIndex = 1;
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(10, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 18);
            this.label3.Text = "Phone (Res.) 1";
            //
            // TxtRPhone1
            //
            this.TxtRPhone1.Location = new System.Drawing.Point(165, 40);
            this.TxtRPhone1.Name = "TxtRPhone1";
            this.TxtRPhone1.Size = new System.Drawing.Size(210, 20);
            this.TxtRPhone1.TabIndex = 2;
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(390, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 18);
            this.label4.Text = "Phone (Res.) 2";
            //
            // TxtRPhone2
            //
            this.TxtRPhone2.Location = new System.Drawing.Point(545, 40);
            this.TxtRPhone2.Name = "TxtRPhone2";
            this.TxtRPhone2.Size = new System.Drawing.Size(210, 20);
            this.TxtRPhone2.TabIndex = 3;
            //
            // label5
            //
            this.label5.Location = new System.Drawing.Point(10, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 18);
            this.label5.Text = "Mobile No.";
            //
            // TxtMobile
            //
            this.TxtMobile.Location = new System.Drawing.Point(165, 66);
            this.TxtMobile.Name = "TxtMobile";
            this.TxtMobile.Size = new System.Drawing.Size(210, 20);
            this.TxtMobile.TabIndex = 4;
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(390, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 18);
            this.label6.Text = "E-mail";
            //
            // TxtEmail
            //
            this.TxtEmail.Location = new System.Drawing.Point(545, 66);
            this.TxtEmail.Name = "TxtEmail";
            this.TxtEmail.Size = new System.Drawing.Size(210, 20);
            this.TxtEmail.TabIndex = 5;
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(10, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 18);
            this.label7.Text = "Office Name";
            //
            // TxtOName
            //
            this.TxtOName.Location = new System.Drawing.Point(165, 92);
            this.TxtOName.Name = "TxtOName";
            this.TxtOName.Size = new System.Drawing.Size(210, 20);
            this.TxtOName.TabIndex = 6;
            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(390, 95);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 18);
            this.label8.Text = "Office Phone";
            //
            // TxtOPhone
            //
            this.TxtOPhone.Location = new System.Drawing.Point(545, 92);
            this.TxtOPhone.Name = "TxtOPhone";
            this.TxtOPhone.Size = new System.Drawing.Size(210, 20);
            this.TxtOPhone.TabIndex = 7;
            //
            // label9
            //
            this.label9.Location = new System.Drawing.Point(10, 121);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 18);
            this.label9.Text = "Address";
            //
            // TxtAddress
            //
            this.TxtAddress.Location = new System.Drawing.Point(165, 118);
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Size = new System.Drawing.Size(210, 20);
            this.TxtAddress.TabIndex = 8;
            //
            // label10
            //
            this.label10.Location = new System.Drawing.Point(390, 121);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 18);
            this.label10.Text = "City";
            //
            // TxtCity
            //
            this.TxtCity.Location = new System.Drawing.Point(545, 118);
            this.TxtCity.Name = "TxtCity";
            this.TxtCity.Size = new System.Drawing.Size(210, 20);
            this.TxtCity.TabIndex = 9;
            //
            // label11
            //
            this.label11.Location = new System.Drawing.Point(10, 147);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 18);
            this.label11.Text = "State";
            //
            // TxtState
            //
            this.TxtState.Location = new System.Drawing.Point(165, 144);
            this.TxtState.Name = "TxtState";
            this.TxtState.Size = new System.Drawing.Size(210, 20);
            this.TxtState.TabIndex = 10;
            //
            // label12
            //
            this.label12.Location = new System.Drawing.Point(390, 147);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 18);
            this.label12.Text = "Dealer Name";
            //
            // TxtDName
            //
            this.TxtDName.Location = new System.Drawing.Point(545, 144);
            this.TxtDName.Name = "TxtDName";
            this.TxtDName.Size = new System.Drawing.Size(210, 20);
            this.TxtDName.TabIndex = 11;
            //
            // label13
            //
            this.label13.Location = new System.Drawing.Point(10, 173);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 18);
            this.label13.Text = "Dealer Contact No.";
            //
            // TxtDContactNo
            //
            this.TxtDContactNo.Location = new System.Drawing.Point(165, 170);
            this.TxtDContactNo.Name = "TxtDContactNo";
            this.TxtDContactNo.Size = new System.Drawing.Size(210, 20);
            this.TxtDContactNo.TabIndex = 12;
            //
            // CmdSave
            //
            this.CmdSave.Location = new System.Drawing.Point(270, 206);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(90, 28);
            this.CmdSave.TabIndex = 13;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            //
            // CmdExit
            //
            this.CmdExit.Location = new System.Drawing.Point(370, 206);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(90, 28);
            this.CmdExit.TabIndex = 14;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            //
            // FrmCustomerInfo
            //
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(780, 246);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TxtPersonName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TxtCompName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TxtRPhone1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TxtRPhone2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TxtMobile);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TxtEmail);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TxtOName);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TxtOPhone);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TxtAddress);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.TxtCity);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.TxtState);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.TxtDName);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TxtDContactNo);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CmdExit);
            this.Name = "FrmCustomerInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Customer Information";
            this.Load += new System.EventHandler(this.FrmCustomerInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox TxtPersonName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtCompName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TxtRPhone1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtRPhone2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TxtMobile;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TxtEmail;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TxtOName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TxtOPhone;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TxtAddress;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TxtCity;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TxtState;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TxtDName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TxtDContactNo;
        internal System.Windows.Forms.Button CmdSave;
        internal System.Windows.Forms.Button CmdExit;
    }
}
