/*
 * Takes a target .UPV path and a choice of full backup or selected clients. A full backup empties
 * C:/UPVATtemp and has ClsBackupRestore write one xml file per table there. ClsZip then packs that
 * folder into the target and the folder is emptied again. Selected clients hands the path to
 * FrmBKRestoreList in backup mode and closes this form.
 */
using System;
using System.Windows.Forms;

namespace CYLAVIK.BackupRestore
{
    /// <summary>
    /// Tools > Backup: a full backup of the database, or of the clients picked in FrmBKRestoreList,
    /// into a .UPV archive.
    /// </summary>
    public class FrmBackupStart : Form
    {
        private RadioButton OptFull;
        private RadioButton OptSelected;
        private TextBox TxtPath;
        private Button CmdBrowse;
        private Button CmdOk;
        private Button CmdCancel;
        private ProgressBar progressBar;
        private Label lblstatus;
        private Label label1;

        public FrmBackupStart()
        {
            InitializeComponent();
            // The default name ends in a yyMMdd stamp, so a second backup on the same day gets the
            // same name and File.Create overwrites the first.
            TxtPath.Text = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "UPVAT" + DateTime.Now.ToString("yyMMdd") + ".UPV");
        }

        private void CmdBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog Dlg = new SaveFileDialog();
            Dlg.Filter = "Backup Files (*.UPV)|*.UPV";
            Dlg.FileName = TxtPath.Text;
            if (Dlg.ShowDialog(this) == DialogResult.OK) TxtPath.Text = Dlg.FileName;
        }

        private void CmdOk_Click(object sender, EventArgs e)
        {
            // Only a blank path is refused; the file need not exist, since the zip step creates
            // it.
            if (TxtPath.Text.Trim() == "")
            {
                MessageBox.Show("Select the backup file.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (OptSelected.Checked)
            {
                FrmBKRestoreList Frm = new FrmBKRestoreList(TxtPath.Text);
                Frm.isBackup = true;
                Frm.ShowDialog(this);
                this.Close();
                return;
            }
            ClsBackupRestore BackRes = new ClsBackupRestore();
            // Emptied first because the zip step packs every file in the folder, so leftovers from
            // an earlier run would be packed too.
            BackRes.DeleteFiles("C:/UPVATtemp", "*.*");
            progressBar.Visible = true;
            lblstatus.Visible = true;
            lblstatus.Text = "Backup Starting...";
            lblstatus.Refresh();
            if (BackRes.GetFullBackup("C:/UPVATtemp", progressBar))
            {
                lblstatus.Text = "Zip File Making...";
                lblstatus.Refresh();
                // The same bar is reused, and ZipFiles resets its maximum to the file count.
                new ClsZip().ZipFiles("C:/UPVATtemp", TxtPath.Text, "", "*.*", progressBar, lblstatus);
                BackRes.DeleteFiles("C:/UPVATtemp", "*.*");
                MessageBox.Show("Backup successfully Completed.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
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
            this.TxtPath = new TextBox();
            this.CmdBrowse = new Button();
            this.CmdOk = new Button();
            this.CmdCancel = new Button();
            this.progressBar = new ProgressBar();
            this.lblstatus = new Label();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "Backup file:";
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
            this.OptFull.Text = "Full Backup";
            this.OptSelected.AutoSize = true;
            this.OptSelected.Location = new System.Drawing.Point(150, 62);
            this.OptSelected.Name = "OptSelected";
            this.OptSelected.Text = "Selected Clients";
            this.lblstatus.AutoSize = true;
            this.lblstatus.Location = new System.Drawing.Point(12, 92);
            this.lblstatus.Visible = false;
            this.progressBar.Location = new System.Drawing.Point(12, 110);
            this.progressBar.Size = new System.Drawing.Size(249, 20);
            this.progressBar.Visible = false;
            this.CmdOk.Location = new System.Drawing.Point(267, 108);
            this.CmdOk.Size = new System.Drawing.Size(75, 23);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Text = "&Ok";
            this.CmdOk.Click += new EventHandler(this.CmdOk_Click);
            this.CmdCancel.Location = new System.Drawing.Point(348, 108);
            this.CmdCancel.Size = new System.Drawing.Size(75, 23);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Text = "&Cancel";
            this.CmdCancel.Click += new EventHandler(this.CmdCancel_Click);
            this.ClientSize = new System.Drawing.Size(435, 145);
            this.Controls.AddRange(new Control[] { this.label1, this.TxtPath, this.CmdBrowse, this.OptFull, this.OptSelected, this.lblstatus, this.progressBar, this.CmdOk, this.CmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBackupStart";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Backup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
