/*
 * Collects a bug description and writes it, with the program version and the current client, year
 * and period, to a new text file in the BugReport folder under Program.vDataPath. Save checks the
 * text, writes the file, reports its path and closes the form. Exit closes without writing
 * anything.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Help > Report A Bug: the user's report, with the program's version and the selected
    /// client and period, written to a text file under the data path's BugReport folder to be sent on.
    /// </summary>
    public class FrmRptBug : Form
    {
        private Label label1;
        private Label label2;
        private TextBox TxtName;
        private TextBox TxtReport;
        private Button CmdSave;
        private Button CmdExit;

        public FrmRptBug()
        {
            InitializeComponent();
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Trimming means a report of only spaces or line breaks is refused; nothing is written
            // and the form stays open.
            if (TxtReport.Text.Trim() == "")
            {
                MessageBox.Show("Describe the problem first.", "Report A Bug", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string Dir = Path.Combine(Program.vDataPath, "BugReport");
            // CreateDirectory does nothing when the folder already exists, so only the first
            // report creates it.
            Directory.CreateDirectory(Dir);
            // The stamp is twelve digits (two-digit year, month, day, hour, minute, second), so
            // reports saved in different seconds get different names.
            string FName = Path.Combine(Dir, "Bug" + DateTime.Now.ToString("yyMMddHHmmss") + ".txt");
            // The name may be left empty; each header field goes on its own CRLF-ended line, and a
            // blank line separates the header from the report text.
            File.WriteAllText(FName, "From: " + TxtName.Text + "\r\nVersion: " + Program.Ver + "\r\nClient: " + Program.nCodeNo + ", Year: " + Program.cFinYear + ", Period: " + Program.nPeriod + "\r\n\r\n" + TxtReport.Text + "\r\n");
            MessageBox.Show("The report is saved as " + FName, "Report A Bug", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.TxtName = new TextBox();
            this.TxtReport = new TextBox();
            this.CmdSave = new Button();
            this.CmdExit = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Your name";
            this.TxtName.Location = new System.Drawing.Point(100, 12);
            this.TxtName.Name = "TxtName";
            this.TxtName.Size = new System.Drawing.Size(370, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Text = "The problem";
            this.TxtReport.Location = new System.Drawing.Point(100, 39);
            this.TxtReport.Multiline = true;
            this.TxtReport.ScrollBars = ScrollBars.Vertical;
            this.TxtReport.Name = "TxtReport";
            this.TxtReport.Size = new System.Drawing.Size(370, 150);
            this.CmdSave.Location = new System.Drawing.Point(314, 200);
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Text = "&Save";
            this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
            this.CmdExit.Location = new System.Drawing.Point(395, 200);
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Text = "E&xit";
            this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
            this.ClientSize = new System.Drawing.Size(482, 235);
            this.Controls.AddRange(new Control[] { this.label1, this.TxtName, this.label2, this.TxtReport, this.CmdSave, this.CmdExit });
            this.Name = "FrmRptBug";
            this.Text = "Report A Bug";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
