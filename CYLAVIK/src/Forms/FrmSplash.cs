using System.Drawing;
using System.Windows.Forms;
using CYLAVIK.Classes;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// The start-up window. It shows itself while the program prepares: it reads the config.lan
    /// settings (which sets Program.LenString and vDataPath) and builds or upgrades the database
    /// schema. Program.Main closes it once the main window is built.
    /// </summary>
    public class FrmSplash : Form
    {
        private Label lblTitle;
        private Label lblStatus;

        public FrmSplash()
        {
            lblTitle = new Label();
            lblStatus = new Label();
            lblTitle.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            lblTitle.Location = new Point(12, 30);
            lblTitle.Size = new Size(376, 40);
            lblTitle.Text = "CylaVik";
            lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            lblStatus.Location = new Point(12, 100);
            lblStatus.Size = new Size(376, 20);
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            ClientSize = new Size(400, 150);
            Controls.AddRange(new Control[] { lblTitle, lblStatus });
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Show();
            lblStatus.Text = "Checking settings...";
            Application.DoEvents();
            if (new LanSetting().CheckLanSetting())
            {
                lblStatus.Text = "Preparing database...";
                Application.DoEvents();
                new clsDataBase().CreatDB();
            }
        }
    }
}
