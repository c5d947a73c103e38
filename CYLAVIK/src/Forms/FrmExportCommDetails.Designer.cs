// The view of FrmExportCommDetails, plainly laid out.
namespace CYLAVIK.Forms
{
    partial class FrmExportCommDetails
    {
        private System.Windows.Forms.Label lblTIN;
        private CYLAVIK.KDKText TxtTIN;
        private System.Windows.Forms.GroupBox GrpExport;
        private System.Windows.Forms.Label lblCommodity;
        private System.Windows.Forms.ComboBox CmbCommodity;
        private System.Windows.Forms.Label lblQty;
        private CYLAVIK.KDKText TxtQty;
        private System.Windows.Forms.Label lblUnit;
        private CYLAVIK.KDKText TxtUnit;
        private System.Windows.Forms.Label lblAmount;
        private CYLAVIK.KDKText TxtAmount;
        private System.Windows.Forms.GroupBox GrpCForm;
        private System.Windows.Forms.Label lblCFormNo;
        private CYLAVIK.KDKText TxtCFormNo;
        private System.Windows.Forms.Label lblCFormDate;
        private CYLAVIK.KDKText TxtCFormDate;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox CmbState;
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
            this.GrpExport = new System.Windows.Forms.GroupBox();
            this.lblCommodity = new System.Windows.Forms.Label();
            this.CmbCommodity = new System.Windows.Forms.ComboBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.TxtQty = new CYLAVIK.KDKText();
            this.lblUnit = new System.Windows.Forms.Label();
            this.TxtUnit = new CYLAVIK.KDKText();
            this.lblAmount = new System.Windows.Forms.Label();
            this.TxtAmount = new CYLAVIK.KDKText();
            this.GrpCForm = new System.Windows.Forms.GroupBox();
            this.lblCFormNo = new System.Windows.Forms.Label();
            this.TxtCFormNo = new CYLAVIK.KDKText();
            this.lblCFormDate = new System.Windows.Forms.Label();
            this.TxtCFormDate = new CYLAVIK.KDKText();
            this.lblState = new System.Windows.Forms.Label();
            this.CmbState = new System.Windows.Forms.ComboBox();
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
            this.lblCommodity.Name = "lblCommodity";
            this.lblCommodity.Text = "Name of Commodity";
            this.GrpExport.Controls.Add(this.lblCommodity);
            this.lblCommodity.Location = new System.Drawing.Point(8, 20);
            this.lblCommodity.Size = new System.Drawing.Size(150, 20);
            this.CmbCommodity.Name = "CmbCommodity";
            this.CmbCommodity.FormattingEnabled = true;
            this.CmbCommodity.TabIndex = 1;
            this.GrpExport.Controls.Add(this.CmbCommodity);
            this.CmbCommodity.Location = new System.Drawing.Point(166, 20);
            this.CmbCommodity.Size = new System.Drawing.Size(170, 22);
            this.lblQty.Name = "lblQty";
            this.lblQty.Text = "Measure/Quantity/Weight";
            this.GrpExport.Controls.Add(this.lblQty);
            this.lblQty.Location = new System.Drawing.Point(8, 48);
            this.lblQty.Size = new System.Drawing.Size(150, 20);
            this.TxtQty.Name = "TxtQty";
            this.TxtQty.TabIndex = 2;
            this.GrpExport.Controls.Add(this.TxtQty);
            this.TxtQty.Location = new System.Drawing.Point(166, 48);
            this.TxtQty.Size = new System.Drawing.Size(170, 22);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Text = "Unit";
            this.GrpExport.Controls.Add(this.lblUnit);
            this.lblUnit.Location = new System.Drawing.Point(8, 76);
            this.lblUnit.Size = new System.Drawing.Size(150, 20);
            this.TxtUnit.Name = "TxtUnit";
            this.TxtUnit.TabIndex = 3;
            this.GrpExport.Controls.Add(this.TxtUnit);
            this.TxtUnit.Location = new System.Drawing.Point(166, 76);
            this.TxtUnit.Size = new System.Drawing.Size(170, 22);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Text = "Amount";
            this.GrpExport.Controls.Add(this.lblAmount);
            this.lblAmount.Location = new System.Drawing.Point(8, 104);
            this.lblAmount.Size = new System.Drawing.Size(150, 20);
            this.TxtAmount.Name = "TxtAmount";
            this.TxtAmount.TextType = CYLAVIK.enTextType.typSingedReal;
            this.TxtAmount.TabIndex = 4;
            this.GrpExport.Controls.Add(this.TxtAmount);
            this.TxtAmount.Location = new System.Drawing.Point(166, 104);
            this.TxtAmount.Size = new System.Drawing.Size(170, 22);
            this.GrpExport.Name = "GrpExport";
            this.GrpExport.Text = "Commodity Exported";
            this.GrpExport.Location = new System.Drawing.Point(8, 36);
            this.GrpExport.Size = new System.Drawing.Size(364, 142);
            this.GrpExport.TabIndex = 5;
            this.Controls.Add(this.GrpExport);
            this.lblCFormNo.Name = "lblCFormNo";
            this.lblCFormNo.Text = "Serial No. of C Form";
            this.GrpCForm.Controls.Add(this.lblCFormNo);
            this.lblCFormNo.Location = new System.Drawing.Point(8, 20);
            this.lblCFormNo.Size = new System.Drawing.Size(150, 20);
            this.TxtCFormNo.Name = "TxtCFormNo";
            this.TxtCFormNo.TabIndex = 6;
            this.GrpCForm.Controls.Add(this.TxtCFormNo);
            this.TxtCFormNo.Location = new System.Drawing.Point(166, 20);
            this.TxtCFormNo.Size = new System.Drawing.Size(170, 22);
            this.lblCFormDate.Name = "lblCFormDate";
            this.lblCFormDate.Text = "Date";
            this.GrpCForm.Controls.Add(this.lblCFormDate);
            this.lblCFormDate.Location = new System.Drawing.Point(8, 48);
            this.lblCFormDate.Size = new System.Drawing.Size(150, 20);
            this.TxtCFormDate.Name = "TxtCFormDate";
            this.TxtCFormDate.TextType = CYLAVIK.enTextType.typDate;
            this.TxtCFormDate.TabIndex = 7;
            this.GrpCForm.Controls.Add(this.TxtCFormDate);
            this.TxtCFormDate.Location = new System.Drawing.Point(166, 48);
            this.TxtCFormDate.Size = new System.Drawing.Size(170, 22);
            this.lblState.Name = "lblState";
            this.lblState.Text = "State";
            this.GrpCForm.Controls.Add(this.lblState);
            this.lblState.Location = new System.Drawing.Point(8, 76);
            this.lblState.Size = new System.Drawing.Size(150, 20);
            this.CmbState.Name = "CmbState";
            this.CmbState.FormattingEnabled = true;
            this.CmbState.TabIndex = 8;
            this.GrpCForm.Controls.Add(this.CmbState);
            this.CmbState.Location = new System.Drawing.Point(166, 76);
            this.CmbState.Size = new System.Drawing.Size(170, 22);
            this.GrpCForm.Name = "GrpCForm";
            this.GrpCForm.Text = "C Form Received";
            this.GrpCForm.Location = new System.Drawing.Point(8, 184);
            this.GrpCForm.Size = new System.Drawing.Size(364, 114);
            this.GrpCForm.TabIndex = 9;
            this.Controls.Add(this.GrpCForm);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Text = "&Save";
            this.CmdSave.TabIndex = 10;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            this.Controls.Add(this.CmdSave);
            this.CmdSave.Location = new System.Drawing.Point(8, 304);
            this.CmdSave.Size = new System.Drawing.Size(100, 26);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Text = "E&xit";
            this.CmdExit.TabIndex = 11;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            this.Controls.Add(this.CmdExit);
            this.CmdExit.Location = new System.Drawing.Point(116, 304);
            this.CmdExit.Size = new System.Drawing.Size(100, 26);

            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(380, 346);
            this.Name = "FrmExportCommDetails";
            this.Text = "Export Commodity Details";
            this.Load += new System.EventHandler(this.FrmExportCommDetails_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
