/*
 * Shows three settings kept in tblListFill as check boxes and writes them back. Load reads each
 * setting by its cType. Save writes all three through SaveOption and also copies AUTOCAL into
 * Program.nAutoCal. SaveOption is public and static, so it can store any single-row setting with a
 * given connection.
 */
using System;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Tools > Option: the settings kept in tblListFill - AUTOCAL ("1": totals are calculated as
    /// figures are typed), Opt_PRINT ("True": challans print in the new Form I layout) and REMIND
    /// ("True": no backup reminder).
    /// </summary>
    public class frmOption : Form
    {
        private CheckBox ChkAutoCal;
        private CheckBox ChkPrint;
        private CheckBox ChkRemind;
        private Button CmdSave;
        private Button CmdExit;
        DbConnection Con = new DbConnection();

        public frmOption()
        {
            InitializeComponent();
        }

        private void frmOption_Load(object sender, EventArgs e)
        {
            // The comparisons are exact, so a missing row, or any text other than "1" or "True",
            // leaves the box unticked.
            ChkAutoCal.Checked = Con.ExecuteResult("Select cName from tblListFill where cType ='AUTOCAL'") == "1";
            ChkPrint.Checked = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_PRINT'") == "True";
            ChkRemind.Checked = Con.ExecuteResult("Select cName from tblListFill where cType ='REMIND'") == "True";
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Each value is written in the same form that Load compares against: AUTOCAL as "1" or
            // "0", the others as "True" or "False".
            SaveOption(Con, "AUTOCAL", ChkAutoCal.Checked ? "1" : "0");
            SaveOption(Con, "Opt_PRINT", ChkPrint.Checked ? "True" : "False");
            SaveOption(Con, "REMIND", ChkRemind.Checked ? "True" : "False");
            // The saved value only reaches Program.nAutoCal through this assignment.
            Program.nAutoCal = ChkAutoCal.Checked ? 1 : 0;
            MessageBox.Show("Options saved.", "Option", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Stores one setting of tblListFill (one row of that cType).</summary>
        public static void SaveOption(DbConnection Con, string Type, string Value)
        {
            // Deleting first leaves exactly one row of this cType, with nID 0, however many rows
            // there were before.
            Con.Execute("delete from tblListFill where cType=?", new object[] { Type });
            Con.Execute("insert into tblListFill (cType,nID,cName) values (?,0,?)", new object[] { Type, Value });
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            // Exit does not save; changes made since the last Save are lost.
            this.Close();
        }

        private void InitializeComponent()
        {
            this.ChkAutoCal = new CheckBox();
            this.ChkPrint = new CheckBox();
            this.ChkRemind = new CheckBox();
            this.CmdSave = new Button();
            this.CmdExit = new Button();
            this.SuspendLayout();
            this.ChkAutoCal.AutoSize = true;
            this.ChkAutoCal.Location = new System.Drawing.Point(12, 12);
            this.ChkAutoCal.Name = "ChkAutoCal";
            this.ChkAutoCal.Text = "Auto calculation of totals";
            this.ChkPrint.AutoSize = true;
            this.ChkPrint.Location = new System.Drawing.Point(12, 38);
            this.ChkPrint.Name = "ChkPrint";
            this.ChkPrint.Text = "Print challans in the new Form I layout";
            this.ChkRemind.AutoSize = true;
            this.ChkRemind.Location = new System.Drawing.Point(12, 64);
            this.ChkRemind.Name = "ChkRemind";
            this.ChkRemind.Text = "Do not show the backup reminder";
            this.CmdSave.Location = new System.Drawing.Point(150, 96);
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Text = "&Save";
            this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
            this.CmdExit.Location = new System.Drawing.Point(231, 96);
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Text = "E&xit";
            this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
            this.ClientSize = new System.Drawing.Size(318, 131);
            this.Controls.AddRange(new Control[] { this.ChkAutoCal, this.ChkPrint, this.ChkRemind, this.CmdSave, this.CmdExit });
            this.Name = "frmOption";
            this.Text = "Option";
            this.Load += new EventHandler(this.frmOption_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
