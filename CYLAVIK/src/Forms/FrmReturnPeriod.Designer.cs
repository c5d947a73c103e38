using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmReturnPeriod
    {
        private void InitializeComponent()
        {
            this.label7 = new System.Windows.Forms.Label();
            this.CmbFinYear = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.CmbRtnPeriod = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CmbPeriod = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CmbDealerType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CmbRtnType = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ChkReseller = new System.Windows.Forms.CheckBox();
            this.ChkCContractor = new System.Windows.Forms.CheckBox();
            this.ChkEContractor = new System.Windows.Forms.CheckBox();
            this.ChkOther = new System.Windows.Forms.CheckBox();
            this.TxtOther = new KDKText();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.TxtDesgOfAssAuth = new KDKText();
            this.label8 = new System.Windows.Forms.Label();
            this.CmbAuthSign = new System.Windows.Forms.ComboBox();
            this.GrdReturnPeriod = new System.Windows.Forms.DataGridView();
            this.CmdNew = new System.Windows.Forms.Button();
            this.CmdEdit = new System.Windows.Forms.Button();
            this.CmdDelete = new System.Windows.Forms.Button();
            this.CmdAutoG = new System.Windows.Forms.Button();
            this.CmdExit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // label7
            this.label7.Location = new System.Drawing.Point(12, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 18);
            this.label7.Text = "Financial Year";
            // CmbFinYear
            this.CmbFinYear.Location = new System.Drawing.Point(125, 12);
            this.CmbFinYear.Name = "CmbFinYear";
            this.CmbFinYear.Size = new System.Drawing.Size(150, 21);
            this.CmbFinYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // groupBox1
            this.groupBox1.Location = new System.Drawing.Point(12, 40);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(760, 230);
            this.groupBox1.Text = "Return Period Detail";
            // tableLayoutPanel1
            this.tableLayoutPanel1.Location = new System.Drawing.Point(10, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(740, 60);
            this.label1.Text = "Return Period";
            this.label1.AutoSize = true;
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.Text = "Period";
            this.label2.AutoSize = true;
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.Text = "Dealer Type";
            this.label3.AutoSize = true;
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.Text = "Type of Return";
            this.label4.AutoSize = true;
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.Controls.Add(this.label1);
            this.tableLayoutPanel1.Controls.Add(this.CmbRtnPeriod);
            this.CmbRtnPeriod.Name = "CmbRtnPeriod";
            this.CmbRtnPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRtnPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.label2);
            this.tableLayoutPanel1.Controls.Add(this.CmbPeriod);
            this.CmbPeriod.Name = "CmbPeriod";
            this.CmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.label3);
            this.tableLayoutPanel1.Controls.Add(this.CmbDealerType);
            this.CmbDealerType.Name = "CmbDealerType";
            this.CmbDealerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbDealerType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.Controls.Add(this.label4);
            this.tableLayoutPanel1.Controls.Add(this.CmbRtnType);
            this.CmbRtnType.Name = "CmbRtnType";
            this.CmbRtnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRtnType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // tableLayoutPanel2
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 85);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Size = new System.Drawing.Size(740, 135);
            this.tableLayoutPanel2.ColumnCount = 1;
            this.label5.Text = "Category of Dealer";
            this.label5.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 5;
            this.tableLayoutPanel3.Size = new System.Drawing.Size(730, 30);
            this.ChkReseller.Name = "ChkReseller";
            this.ChkReseller.Text = "Reseller";
            this.ChkReseller.AutoSize = true;
            this.ChkCContractor.Name = "ChkCContractor";
            this.ChkCContractor.Text = "Civil Contractor";
            this.ChkCContractor.AutoSize = true;
            this.ChkEContractor.Name = "ChkEContractor";
            this.ChkEContractor.Text = "Electrical Contractor";
            this.ChkEContractor.AutoSize = true;
            this.ChkOther.Name = "ChkOther";
            this.ChkOther.Text = "Other";
            this.ChkOther.AutoSize = true;
            this.TxtOther.Name = "TxtOther";
            this.TxtOther.Width = 200;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.Size = new System.Drawing.Size(730, 60);
            this.label6.Text = "Designation of Assessing Authority";
            this.label6.AutoSize = true;
            this.TxtDesgOfAssAuth.Name = "TxtDesgOfAssAuth";
            this.TxtDesgOfAssAuth.Width = 300;
            this.label8.Text = "Authorised Signatory";
            this.label8.AutoSize = true;
            this.CmbAuthSign.Name = "CmbAuthSign";
            this.CmbAuthSign.Width = 300;
            this.CmbAuthSign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // GrdReturnPeriod
            this.GrdReturnPeriod.Location = new System.Drawing.Point(12, 280);
            this.GrdReturnPeriod.Name = "GrdReturnPeriod";
            this.GrdReturnPeriod.Size = new System.Drawing.Size(760, 220);
            this.GrdReturnPeriod.AllowUserToAddRows = false;
            this.GrdReturnPeriod.ReadOnly = true;
            this.GrdReturnPeriod.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // CmdNew
            this.CmdNew.Location = new System.Drawing.Point(180, 510);
            this.CmdNew.Name = "CmdNew";
            this.CmdNew.Size = new System.Drawing.Size(95, 28);
            this.CmdNew.Text = "&New";
            this.CmdNew.Click += new System.EventHandler(this.CmdNew_Click);
            // CmdEdit
            this.CmdEdit.Location = new System.Drawing.Point(280, 510);
            this.CmdEdit.Name = "CmdEdit";
            this.CmdEdit.Size = new System.Drawing.Size(95, 28);
            this.CmdEdit.Text = "&Edit";
            this.CmdEdit.Click += new System.EventHandler(this.CmdEdit_Click);
            // CmdDelete
            this.CmdDelete.Location = new System.Drawing.Point(380, 510);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(95, 28);
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.Click += new System.EventHandler(this.CmdDelete_Click);
            // CmdAutoG
            this.CmdAutoG.Location = new System.Drawing.Point(480, 510);
            this.CmdAutoG.Name = "CmdAutoG";
            this.CmdAutoG.Size = new System.Drawing.Size(95, 28);
            this.CmdAutoG.Text = "&Auto Generate";
            this.CmdAutoG.Click += new System.EventHandler(this.CmdAutoG_Click);
            // CmdExit
            this.CmdExit.Location = new System.Drawing.Point(580, 510);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(95, 28);
            this.CmdExit.Text = "E&xit";
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            this.CmbFinYear.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbFinYear_KeyDown);
            this.CmbRtnPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbRtnPeriod_KeyDown);
            this.CmbPeriod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbPeriod_KeyDown);
            this.CmbDealerType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbDealerType_KeyDown);
            this.CmbRtnType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CmbRtnType_KeyDown);
            this.CmbRtnPeriod.SelectedIndexChanged += new System.EventHandler(this.CmbRtnPeriod_SelectedIndexChanged);
            this.CmbFinYear.SelectedIndexChanged += new System.EventHandler(this.CmbFinYear_SelectedIndexChanged);
            this.CmbDealerType.SelectedIndexChanged += new System.EventHandler(this.CmbDealerType_SelectedIndexChanged);
            this.ChkOther.CheckedChanged += new System.EventHandler(this.ChkOther_CheckedChanged);
            this.GrdReturnPeriod.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdReturnPeriod_RowEnter);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.CmbFinYear);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.GrdReturnPeriod);
            this.Controls.Add(this.CmdNew);
            this.Controls.Add(this.CmdEdit);
            this.Controls.Add(this.CmdDelete);
            this.Controls.Add(this.CmdAutoG);
            this.Controls.Add(this.CmdExit);
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            this.tableLayoutPanel2.Controls.Add(this.label5);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4);
            this.tableLayoutPanel3.Controls.Add(this.ChkReseller);
            this.tableLayoutPanel3.Controls.Add(this.ChkCContractor);
            this.tableLayoutPanel3.Controls.Add(this.ChkEContractor);
            this.tableLayoutPanel3.Controls.Add(this.ChkOther);
            this.tableLayoutPanel3.Controls.Add(this.TxtOther);
            this.tableLayoutPanel4.Controls.Add(this.label6);
            this.tableLayoutPanel4.Controls.Add(this.TxtDesgOfAssAuth);
            this.tableLayoutPanel4.Controls.Add(this.label8);
            this.tableLayoutPanel4.Controls.Add(this.CmbAuthSign);
            this.ClientSize = new System.Drawing.Size(790, 550);
            this.Name = "FrmReturnPeriod";
            this.Text = "Period Detail";
            this.Load += new System.EventHandler(this.FrmReturnPeriod_Load);
            this.ResumeLayout(false);
        }
    }
}
