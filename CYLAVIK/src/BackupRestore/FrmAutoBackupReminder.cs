/*
 * Asks the user to back up now or later. Either button first stores REMIND = True through
 * frmOption.SaveOption when "Do not remind me again" is ticked, then closes the form; Backup Now
 * closes only after the backup dialog returns.
 */
using System;
using System.Windows.Forms;
using CYLAVIK.Forms;

namespace CYLAVIK.BackupRestore
{
    /// <summary>
    /// The backup reminder shown at start, on closing and from Tools > BackUp Reminder Alert.
    /// "Do not remind me again" stores REMIND = True in tblListFill, which MDIMain reads.
    /// </summary>
    public class FrmAutoBackupReminder : Form
    {
        private Label label1;
        private CheckBox ChkNoRemind;
        private Button CmdBackup;
        private Button CmdLater;

        public FrmAutoBackupReminder()
        {
            InitializeComponent();
        }

        private void CmdBackup_Click(object sender, EventArgs e)
        {
            // Saved before the backup dialog opens, so the choice holds even if that backup is
            // cancelled.
            SaveRemind();
            new FrmBackupStart().ShowDialog(this);
            this.Close();
        }

        private void CmdLater_Click(object sender, EventArgs e)
        {
            SaveRemind();
            this.Close();
        }

        private void SaveRemind()
        {
            // An unticked box writes nothing, so it never clears a REMIND already stored.
            if (ChkNoRemind.Checked)
                frmOption.SaveOption(new DbConnection(), "REMIND", "True");
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.ChkNoRemind = new CheckBox();
            this.CmdBackup = new Button();
            this.CmdLater = new Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(330, 40);
            this.label1.Text = "Take a backup of your data regularly. Do you want to take a backup now?";
            this.ChkNoRemind.AutoSize = true;
            this.ChkNoRemind.Location = new System.Drawing.Point(12, 58);
            this.ChkNoRemind.Name = "ChkNoRemind";
            this.ChkNoRemind.Text = "Do not remind me again";
            this.CmdBackup.Location = new System.Drawing.Point(180, 86);
            this.CmdBackup.Size = new System.Drawing.Size(80, 23);
            this.CmdBackup.Name = "CmdBackup";
            this.CmdBackup.Text = "&Backup Now";
            this.CmdBackup.Click += new EventHandler(this.CmdBackup_Click);
            this.CmdLater.Location = new System.Drawing.Point(266, 86);
            this.CmdLater.Size = new System.Drawing.Size(80, 23);
            this.CmdLater.Name = "CmdLater";
            this.CmdLater.Text = "&Later";
            this.CmdLater.Click += new EventHandler(this.CmdLater_Click);
            this.ClientSize = new System.Drawing.Size(358, 121);
            this.Controls.AddRange(new Control[] { this.label1, this.ChkNoRemind, this.CmdBackup, this.CmdLater });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAutoBackupReminder";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Backup Reminder";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
