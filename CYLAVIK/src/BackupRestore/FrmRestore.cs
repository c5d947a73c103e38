/*
 * Restores a chosen .UPV archive, either whole or by the clients picked in FrmBKRestoreList. A
 * whole restore asks for confirmation, then RestoreFull unpacks the archive into C:/UPVATtemp.
 * GetFullRestore empties and refills each table named by an xml file, and the folder is emptied
 * afterwards. For selected clients the tick box chooses whether an existing client's rows are
 * replaced or kept.
 */
using System;
using System.Windows.Forms;

namespace CYLAVIK.BackupRestore
{
    /// <summary>
    /// Tools > Restore: a .UPV archive restored whole into the working database, or the clients
    /// picked from it in FrmBKRestoreList.
    /// </summary>
    public class FrmRestore : Form
    {
        private RadioButton OptFull;
        private RadioButton OptSelected;
        private CheckBox ChkNewClient;
        private TextBox TxtPath;
        private Button CmdBrowse;
        private Button CmdOk;
        private Button CmdCancel;
        private ProgressBar progressBar;
        private Label lblstatus;
        private Label label1;

        public FrmRestore()
        {
            InitializeComponent();
        }

        private void CmdBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog Dlg = new OpenFileDialog();
            Dlg.Filter = "Backup Files (*.UPV)|*.UPV";
            if (Dlg.ShowDialog(this) == DialogResult.OK) TxtPath.Text = Dlg.FileName;
        }

        private void CmdOk_Click(object sender, EventArgs e)
        {
            // Unlike the backup form, the archive must already exist.
            if (!System.IO.File.Exists(TxtPath.Text))
            {
                MessageBox.Show("Select the backup file.", "Restore", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (OptSelected.Checked)
            {
                FrmBKRestoreList Frm = new FrmBKRestoreList(TxtPath.Text);
                Frm.isBackup = false;
                // DuplicateID 0 makes a restored client replace a client with the same code; 1
                // keeps that client and restores under the next free code.
                Frm.DuplicateID = ChkNewClient.Checked ? 1 : 0;
                Frm.ShowDialog(this);
                this.Close();
                return;
            }
            // Asked because every table named in the archive has its rows deleted before the
            // backup rows go in.
            if (MessageBox.Show("All present data will be replaced by the backup. Continue?", "Restore", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            RestoreFull(TxtPath.Text, progressBar, lblstatus);
            MessageBox.Show("Restore successfully Completed.", "Restore", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.Close();
        }

        /// <summary>Unpacks the archive and loads every table of it into the working database.</summary>
        public static void RestoreFull(string ZipPath, ProgressBar PB, Label LB)
        {
            // Static, so it needs no form instance; the caller supplies the bar and label it shows
            // and hides.
            ClsBackupRestore Res = new ClsBackupRestore();
            Res.DeleteFiles("C:/UPVATtemp", "*.*");
            PB.Visible = true;
            LB.Visible = true;
            LB.Text = "Restore Starting...";
            LB.Refresh();
            // Overwrite true replaces any file left from before, and the returned list is what
            // GetFullRestore loads, skipping entries that are not .xml.
            System.Collections.ArrayList Files = new ClsZip().UnzipFile(ZipPath, "C:/UPVATtemp", true, PB);
            if (Res.GetFullRestore(new DbConnection(), "C:/UPVATtemp", Files, PB))
                Res.DeleteFiles("C:/UPVATtemp", "*.*");
            PB.Visible = false;
            LB.Visible = false;
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.OptFull = new RadioButton();
            this.OptSelected = new RadioButton();
            this.ChkNewClient = new CheckBox();
            this.TxtPath = new TextBox();
            this.CmdBrowse = new Button();
            this.CmdOk = new Button();
            this.CmdCancel = new Button();
            this.progressBar = new ProgressBar();
            this.lblstatus = new Label();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "Backup file to restore:";
            this.TxtPath.Location = new System.Drawing.Point(12, 30);
            this.TxtPath.Size = new System.Drawing.Size(330, 20);
            this.TxtPath.Name = "TxtPath";
            this.CmdBrowse.Location = new System.Drawing.Point(348, 28);
            this.CmdBrowse.Size = new System.Drawing.Size(75, 23);
            this.CmdBrowse.Name = "CmdBrowse";
            this.CmdBrowse.Text = "&Browse";
            this.CmdBrowse.Click += new EventHandler(this.CmdBrowse_Click);
            this.OptFull.AutoSize = true;
            this.OptFull.Checked = true;
            this.OptFull.Location = new System.Drawing.Point(12, 62);
            this.OptFull.Name = "OptFull";
            this.OptFull.Text = "Full Restore";
            this.OptSelected.AutoSize = true;
            this.OptSelected.Location = new System.Drawing.Point(150, 62);
            this.OptSelected.Name = "OptSelected";
            this.OptSelected.Text = "Selected Clients";
            this.ChkNewClient.AutoSize = true;
            this.ChkNewClient.Location = new System.Drawing.Point(12, 86);
            this.ChkNewClient.Name = "ChkNewClient";
            this.ChkNewClient.Text = "Keep an existing client and restore as a new client";
            this.lblstatus.AutoSize = true;
            this.lblstatus.Location = new System.Drawing.Point(12, 112);
            this.lblstatus.Visible = false;
            this.progressBar.Location = new System.Drawing.Point(12, 130);
            this.progressBar.Size = new System.Drawing.Size(249, 20);
            this.progressBar.Visible = false;
            this.CmdOk.Location = new System.Drawing.Point(267, 128);
            this.CmdOk.Size = new System.Drawing.Size(75, 23);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Text = "&Ok";
            this.CmdOk.Click += new EventHandler(this.CmdOk_Click);
            this.CmdCancel.Location = new System.Drawing.Point(348, 128);
            this.CmdCancel.Size = new System.Drawing.Size(75, 23);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Text = "&Cancel";
            this.CmdCancel.Click += new EventHandler(this.CmdCancel_Click);
            this.ClientSize = new System.Drawing.Size(435, 165);
            this.Controls.AddRange(new Control[] { this.label1, this.TxtPath, this.CmdBrowse, this.OptFull, this.OptSelected, this.ChkNewClient, this.lblstatus, this.progressBar, this.CmdOk, this.CmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRestore";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Restore";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
