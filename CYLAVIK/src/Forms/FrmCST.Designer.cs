namespace CYLAVIK.Forms
{
    partial class FrmCST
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
            this.CmbUnderSection = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TxtBType = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtNameMang = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtWholly = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtMainly = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtPartly = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtForceDealer = new System.Windows.Forms.TextBox();
            this.ChkMember = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.TxtDateInter = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtAccountSales = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.TxtClsGoodsFrmPwr = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtChallanNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.TxtChlnAmt = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.TxtChlnDate = new System.Windows.Forms.TextBox();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(10, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 18);
            this.label1.Text = "Under Section *";
            //
            // CmbUnderSection
            //
            this.CmbUnderSection.Items.AddRange(new object[] {
            "Select"});
            this.CmbUnderSection.Location = new System.Drawing.Point(165, 14);
            this.CmbUnderSection.Name = "CmbUnderSection";
            this.CmbUnderSection.Size = new System.Drawing.Size(210, 21);
            this.CmbUnderSection.TabIndex = 0;
            //
            // label2
            //
            this.label2.Location = new System.Drawing.Point(390, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 18);
            this.label2.Text = "Business Type";
            //
            // TxtBType
            //
            this.TxtBType.Location = new System.Drawing.Point(545, 14);
            this.TxtBType.Name = "TxtBType";
            this.TxtBType.Size = new System.Drawing.Size(210, 20);
            this.TxtBType.TabIndex = 1;
            //
            // label3
            //
            this.label3.Location = new System.Drawing.Point(10, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 18);
            this.label3.Text = "Name of Manager";
            //
            // TxtNameMang
            //
            this.TxtNameMang.Location = new System.Drawing.Point(165, 40);
            this.TxtNameMang.Name = "TxtNameMang";
            this.TxtNameMang.Size = new System.Drawing.Size(210, 20);
            this.TxtNameMang.TabIndex = 2;
            //
            // label4
            //
            this.label4.Location = new System.Drawing.Point(390, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 18);
            this.label4.Text = "Goods (Wholly)";
            //
            // TxtWholly
            //
            this.TxtWholly.Location = new System.Drawing.Point(545, 40);
            this.TxtWholly.Name = "TxtWholly";
            this.TxtWholly.Size = new System.Drawing.Size(210, 20);
            this.TxtWholly.TabIndex = 3;
            //
            // label5
            //
            this.label5.Location = new System.Drawing.Point(10, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 18);
            this.label5.Text = "Goods (Mainly)";
            //
            // TxtMainly
            //
            this.TxtMainly.Location = new System.Drawing.Point(165, 66);
            this.TxtMainly.Name = "TxtMainly";
            this.TxtMainly.Size = new System.Drawing.Size(210, 20);
            this.TxtMainly.TabIndex = 4;
            //
            // label6
            //
            this.label6.Location = new System.Drawing.Point(390, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 18);
            this.label6.Text = "Goods (Partly)";
            //
            // TxtPartly
            //
            this.TxtPartly.Location = new System.Drawing.Point(545, 66);
            this.TxtPartly.Name = "TxtPartly";
            this.TxtPartly.Size = new System.Drawing.Size(210, 20);
            this.TxtPartly.TabIndex = 5;
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(10, 95);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 18);
            this.label7.Text = "Particulars";
            //
            // TxtForceDealer
            //
            this.TxtForceDealer.Location = new System.Drawing.Point(165, 92);
            this.TxtForceDealer.Name = "TxtForceDealer";
            this.TxtForceDealer.Size = new System.Drawing.Size(210, 20);
            this.TxtForceDealer.TabIndex = 6;
            //
            // ChkMember
            //
            this.ChkMember.Location = new System.Drawing.Point(390, 92);
            this.ChkMember.Name = "ChkMember";
            this.ChkMember.Size = new System.Drawing.Size(370, 22);
            this.ChkMember.TabIndex = 7;
            this.ChkMember.Text = "Member of Commercial Body";
            //
            // label8
            //
            this.label8.Location = new System.Drawing.Point(10, 121);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 18);
            this.label8.Text = "Date of First Sale";
            //
            // TxtDateInter
            //
            this.TxtDateInter.Location = new System.Drawing.Point(165, 118);
            this.TxtDateInter.Name = "TxtDateInter";
            this.TxtDateInter.Size = new System.Drawing.Size(210, 20);
            this.TxtDateInter.TabIndex = 8;
            //
            // label9
            //
            this.label9.Location = new System.Drawing.Point(390, 121);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 18);
            this.label9.Text = "Account of Sales";
            //
            // TxtAccountSales
            //
            this.TxtAccountSales.Location = new System.Drawing.Point(545, 118);
            this.TxtAccountSales.Name = "TxtAccountSales";
            this.TxtAccountSales.Size = new System.Drawing.Size(210, 20);
            this.TxtAccountSales.TabIndex = 9;
            //
            // label10
            //
            this.label10.Location = new System.Drawing.Point(10, 147);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(150, 18);
            this.label10.Text = "Class of Goods for Power";
            //
            // TxtClsGoodsFrmPwr
            //
            this.TxtClsGoodsFrmPwr.Location = new System.Drawing.Point(165, 144);
            this.TxtClsGoodsFrmPwr.Name = "TxtClsGoodsFrmPwr";
            this.TxtClsGoodsFrmPwr.Size = new System.Drawing.Size(210, 20);
            this.TxtClsGoodsFrmPwr.TabIndex = 10;
            //
            // label11
            //
            this.label11.Location = new System.Drawing.Point(390, 147);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(150, 18);
            this.label11.Text = "Challan No.";
            //
            // TxtChallanNo
            //
            this.TxtChallanNo.Location = new System.Drawing.Point(545, 144);
            this.TxtChallanNo.Name = "TxtChallanNo";
            this.TxtChallanNo.Size = new System.Drawing.Size(210, 20);
            this.TxtChallanNo.TabIndex = 11;
            //
            // label12
            //
            this.label12.Location = new System.Drawing.Point(10, 173);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 18);
            this.label12.Text = "Challan Amount";
            //
            // TxtChlnAmt
            //
            this.TxtChlnAmt.Location = new System.Drawing.Point(165, 170);
            this.TxtChlnAmt.Name = "TxtChlnAmt";
            this.TxtChlnAmt.Size = new System.Drawing.Size(210, 20);
            this.TxtChlnAmt.TabIndex = 12;
            //
            // label13
            //
            this.label13.Location = new System.Drawing.Point(390, 173);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 18);
            this.label13.Text = "Challan Date";
            //
            // TxtChlnDate
            //
            this.TxtChlnDate.Location = new System.Drawing.Point(545, 170);
            this.TxtChlnDate.Name = "TxtChlnDate";
            this.TxtChlnDate.Size = new System.Drawing.Size(210, 20);
            this.TxtChlnDate.TabIndex = 13;
            //
            // CmdSave
            //
            this.CmdSave.Location = new System.Drawing.Point(270, 206);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(90, 28);
            this.CmdSave.TabIndex = 14;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            //
            // CmdExit
            //
            this.CmdExit.Location = new System.Drawing.Point(370, 206);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(90, 28);
            this.CmdExit.TabIndex = 15;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            //
            // FrmCST
            //
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ClientSize = new System.Drawing.Size(780, 246);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CmbUnderSection);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.TxtBType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.TxtNameMang);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.TxtWholly);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.TxtMainly);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.TxtPartly);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.TxtForceDealer);
            this.Controls.Add(this.ChkMember);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.TxtDateInter);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.TxtAccountSales);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.TxtClsGoodsFrmPwr);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.TxtChallanNo);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.TxtChlnAmt);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.TxtChlnDate);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.CmdExit);
            this.Name = "FrmCST";
            this.Text = "CST Registration Detail";
            this.Load += new System.EventHandler(this.FrmCST_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CmbUnderSection;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox TxtBType;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TxtNameMang;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtWholly;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TxtMainly;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox TxtPartly;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TxtForceDealer;
        private System.Windows.Forms.CheckBox ChkMember;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox TxtDateInter;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TxtAccountSales;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox TxtClsGoodsFrmPwr;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TxtChallanNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox TxtChlnAmt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox TxtChlnDate;
        internal System.Windows.Forms.Button CmdSave;
        internal System.Windows.Forms.Button CmdExit;
    }
}
