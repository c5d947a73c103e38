// The view of FrmStateFromMovementofGoodsComExP, plainly laid out.
namespace CYLAVIK.Forms
{
    partial class FrmStateFromMovementofGoodsComExP
    {
        private System.Windows.Forms.Label lblTIN;
        private CYLAVIK.KDKText TxtTIN;
        private System.Windows.Forms.Label lblBldName;
        private CYLAVIK.KDKText TxtBldName;
        private System.Windows.Forms.Label lblBldNo;
        private CYLAVIK.KDKText TxtBldNo;
        private System.Windows.Forms.Label lblStreet;
        private CYLAVIK.KDKText TxtStreet;
        private System.Windows.Forms.Label lblArea;
        private CYLAVIK.KDKText TxtArea;
        private System.Windows.Forms.Label lblCity;
        private CYLAVIK.KDKText TxtCity;
        private System.Windows.Forms.Label lblDistrict;
        private CYLAVIK.KDKText TxtDistrict;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox CmbState;
        private System.Windows.Forms.Label lblCountry;
        private CYLAVIK.KDKText TxtCountry;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button CmdExit;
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
            this.components = new System.ComponentModel.Container();
            this.lblTIN = new System.Windows.Forms.Label();
            this.TxtTIN = new CYLAVIK.KDKText();
            this.lblBldName = new System.Windows.Forms.Label();
            this.TxtBldName = new CYLAVIK.KDKText();
            this.lblBldNo = new System.Windows.Forms.Label();
            this.TxtBldNo = new CYLAVIK.KDKText();
            this.lblStreet = new System.Windows.Forms.Label();
            this.TxtStreet = new CYLAVIK.KDKText();
            this.lblArea = new System.Windows.Forms.Label();
            this.TxtArea = new CYLAVIK.KDKText();
            this.lblCity = new System.Windows.Forms.Label();
            this.TxtCity = new CYLAVIK.KDKText();
            this.lblDistrict = new System.Windows.Forms.Label();
            this.TxtDistrict = new CYLAVIK.KDKText();
            this.lblState = new System.Windows.Forms.Label();
            this.CmbState = new System.Windows.Forms.ComboBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.TxtCountry = new CYLAVIK.KDKText();
            this.CmdSave = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblTIN.Name = "lblTIN";
            this.lblTIN.Text = "TIN";
            this.Controls.Add(this.lblTIN);
            this.lblTIN.Location = new System.Drawing.Point(8, 8);
            this.lblTIN.Size = new System.Drawing.Size(150, 20);
            this.TxtTIN.Name = "TxtTIN";
            this.TxtTIN.TabIndex = 0;
            this.Controls.Add(this.TxtTIN);
            this.TxtTIN.Location = new System.Drawing.Point(166, 8);
            this.TxtTIN.Size = new System.Drawing.Size(170, 22);
            this.lblBldName.Name = "lblBldName";
            this.lblBldName.Text = "Building Name";
            this.Controls.Add(this.lblBldName);
            this.lblBldName.Location = new System.Drawing.Point(8, 36);
            this.lblBldName.Size = new System.Drawing.Size(150, 20);
            this.TxtBldName.Name = "TxtBldName";
            this.TxtBldName.TabIndex = 1;
            this.Controls.Add(this.TxtBldName);
            this.TxtBldName.Location = new System.Drawing.Point(166, 36);
            this.TxtBldName.Size = new System.Drawing.Size(170, 22);
            this.lblBldNo.Name = "lblBldNo";
            this.lblBldNo.Text = "Building No.";
            this.Controls.Add(this.lblBldNo);
            this.lblBldNo.Location = new System.Drawing.Point(8, 64);
            this.lblBldNo.Size = new System.Drawing.Size(150, 20);
            this.TxtBldNo.Name = "TxtBldNo";
            this.TxtBldNo.TabIndex = 2;
            this.Controls.Add(this.TxtBldNo);
            this.TxtBldNo.Location = new System.Drawing.Point(166, 64);
            this.TxtBldNo.Size = new System.Drawing.Size(170, 22);
            this.lblStreet.Name = "lblStreet";
            this.lblStreet.Text = "Street";
            this.Controls.Add(this.lblStreet);
            this.lblStreet.Location = new System.Drawing.Point(8, 92);
            this.lblStreet.Size = new System.Drawing.Size(150, 20);
            this.TxtStreet.Name = "TxtStreet";
            this.TxtStreet.TabIndex = 3;
            this.Controls.Add(this.TxtStreet);
            this.TxtStreet.Location = new System.Drawing.Point(166, 92);
            this.TxtStreet.Size = new System.Drawing.Size(170, 22);
            this.lblArea.Name = "lblArea";
            this.lblArea.Text = "Area";
            this.Controls.Add(this.lblArea);
            this.lblArea.Location = new System.Drawing.Point(8, 120);
            this.lblArea.Size = new System.Drawing.Size(150, 20);
            this.TxtArea.Name = "TxtArea";
            this.TxtArea.TabIndex = 4;
            this.Controls.Add(this.TxtArea);
            this.TxtArea.Location = new System.Drawing.Point(166, 120);
            this.TxtArea.Size = new System.Drawing.Size(170, 22);
            this.lblCity.Name = "lblCity";
            this.lblCity.Text = "City";
            this.Controls.Add(this.lblCity);
            this.lblCity.Location = new System.Drawing.Point(8, 148);
            this.lblCity.Size = new System.Drawing.Size(150, 20);
            this.TxtCity.Name = "TxtCity";
            this.TxtCity.TabIndex = 5;
            this.Controls.Add(this.TxtCity);
            this.TxtCity.Location = new System.Drawing.Point(166, 148);
            this.TxtCity.Size = new System.Drawing.Size(170, 22);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Text = "District";
            this.Controls.Add(this.lblDistrict);
            this.lblDistrict.Location = new System.Drawing.Point(8, 176);
            this.lblDistrict.Size = new System.Drawing.Size(150, 20);
            this.TxtDistrict.Name = "TxtDistrict";
            this.TxtDistrict.TabIndex = 6;
            this.Controls.Add(this.TxtDistrict);
            this.TxtDistrict.Location = new System.Drawing.Point(166, 176);
            this.TxtDistrict.Size = new System.Drawing.Size(170, 22);
            this.lblState.Name = "lblState";
            this.lblState.Text = "State";
            this.Controls.Add(this.lblState);
            this.lblState.Location = new System.Drawing.Point(8, 204);
            this.lblState.Size = new System.Drawing.Size(150, 20);
            this.CmbState.Name = "CmbState";
            this.CmbState.FormattingEnabled = true;
            this.CmbState.TabIndex = 7;
            this.Controls.Add(this.CmbState);
            this.CmbState.Location = new System.Drawing.Point(166, 204);
            this.CmbState.Size = new System.Drawing.Size(170, 22);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Text = "Country";
            this.Controls.Add(this.lblCountry);
            this.lblCountry.Location = new System.Drawing.Point(8, 232);
            this.lblCountry.Size = new System.Drawing.Size(150, 20);
            this.TxtCountry.Name = "TxtCountry";
            this.TxtCountry.TabIndex = 8;
            this.Controls.Add(this.TxtCountry);
            this.TxtCountry.Location = new System.Drawing.Point(166, 232);
            this.TxtCountry.Size = new System.Drawing.Size(170, 22);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Text = "&Save";
            this.CmdSave.TabIndex = 9;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            this.Controls.Add(this.CmdSave);
            this.CmdSave.Location = new System.Drawing.Point(8, 260);
            this.CmdSave.Size = new System.Drawing.Size(100, 26);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Text = "E&xit";
            this.CmdExit.TabIndex = 10;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            this.Controls.Add(this.CmdExit);
            this.CmdExit.Location = new System.Drawing.Point(116, 260);
            this.CmdExit.Size = new System.Drawing.Size(100, 26);

            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(380, 302);
            this.Name = "FrmStateFromMovementofGoodsComExP";
            this.Text = "State from Which Movement of Goods Commenced";
            this.Load += new System.EventHandler(this.FrmStateFromMovementofGoodsComExP_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
