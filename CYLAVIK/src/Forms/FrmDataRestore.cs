/*
 * Lets the user pick a folder, lists the .UPV files in it and hands the chosen file to
 * FrmRestore.RestoreFull, passing the form's progress bar and status label. Those two controls
 * start hidden. The folder box is read-only, so the folder changes only through Browse, and every
 * change refills the list.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CYLAVIK.BackupRestore;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Ctrl+Alt+Shift+R: restores one of the automatic backups (tmp*.UPV) that Program.GetBackup
    /// writes, whole, into the working database.
    /// </summary>
    public class FrmDataRestore : Form
    {
        private TextBox TxtFolder;
        private ListBox LstFiles;
        private Button CmdBrowse;
        private Button CmdRestore;
        private Button CmdExit;
        private ProgressBar progressBar;
        private Label lblstatus;

        public FrmDataRestore()
        {
            InitializeComponent();
            string Sys = Environment.GetFolderPath(Environment.SpecialFolder.System);
            // Starts in the parent of the system folder, for example C:\Windows\System32 gives
            // C:\Windows; when the system folder path comes back empty, the Personal folder is
            // used instead.
            TxtFolder.Text = Sys == "" ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : Directory.GetParent(Sys).ToString();
            FillList();
        }

        private void FillList()
        {
            LstFiles.Items.Clear();
            if (Directory.Exists(TxtFolder.Text))
                foreach (string FName in Directory.GetFiles(TxtFolder.Text, "*.UPV"))
                    LstFiles.Items.Add(Path.GetFileName(FName));
        }

        private void CmdBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog Dlg = new FolderBrowserDialog();
            if (Dlg.ShowDialog(this) != DialogResult.OK) return;
            TxtFolder.Text = Dlg.SelectedPath;
            FillList();
        }

        private void CmdRestore_Click(object sender, EventArgs e)
        {
            // With nothing selected there is no prompt and no restore.
            if (LstFiles.SelectedItem == null) return;
            if (MessageBox.Show("All present data will be replaced by the backup. Continue?", "Data Restore", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            FrmRestore.RestoreFull(Path.Combine(TxtFolder.Text, LstFiles.SelectedItem.ToString()), progressBar, lblstatus);
            MessageBox.Show("Restore successfully Completed.", "Data Restore", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.Close();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.TxtFolder = new TextBox();
            this.LstFiles = new ListBox();
            this.CmdBrowse = new Button();
            this.CmdRestore = new Button();
            this.CmdExit = new Button();
            this.progressBar = new ProgressBar();
            this.lblstatus = new Label();
            this.SuspendLayout();
            this.TxtFolder.Location = new System.Drawing.Point(12, 12);
            this.TxtFolder.Name = "TxtFolder";
            this.TxtFolder.ReadOnly = true;
            this.TxtFolder.Size = new System.Drawing.Size(300, 20);
            this.CmdBrowse.Location = new System.Drawing.Point(318, 10);
            this.CmdBrowse.Size = new System.Drawing.Size(75, 23);
            this.CmdBrowse.Name = "CmdBrowse";
            this.CmdBrowse.Text = "&Browse";
            this.CmdBrowse.Click += new EventHandler(this.CmdBrowse_Click);
            this.LstFiles.Location = new System.Drawing.Point(12, 40);
            this.LstFiles.Name = "LstFiles";
            this.LstFiles.Size = new System.Drawing.Size(381, 160);
            this.lblstatus.AutoSize = true;
            this.lblstatus.Location = new System.Drawing.Point(12, 206);
            this.lblstatus.Visible = false;
            this.progressBar.Location = new System.Drawing.Point(12, 224);
            this.progressBar.Size = new System.Drawing.Size(200, 20);
            this.progressBar.Visible = false;
            this.CmdRestore.Location = new System.Drawing.Point(237, 222);
            this.CmdRestore.Size = new System.Drawing.Size(75, 23);
            this.CmdRestore.Name = "CmdRestore";
            this.CmdRestore.Text = "&Restore";
            this.CmdRestore.Click += new EventHandler(this.CmdRestore_Click);
            this.CmdExit.Location = new System.Drawing.Point(318, 222);
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Text = "E&xit";
            this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
            this.ClientSize = new System.Drawing.Size(405, 257);
            this.Controls.AddRange(new Control[] { this.TxtFolder, this.CmdBrowse, this.LstFiles, this.lblstatus, this.progressBar, this.CmdRestore, this.CmdExit });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDataRestore";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Data Restore";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
