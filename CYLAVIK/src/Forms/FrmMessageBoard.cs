/*
 * Keeps notes in tblMsgBoard. Loading the form, and every add or delete, reloads the whole grid
 * through the shared Con object. Add saves the trimmed subject and text with the current time.
 * Delete finds a row by matching all three of its shown values.
 */
using System;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>Tools > Message Board: notes kept in tblMsgBoard (subject, text, date).</summary>
    public class FrmMessageBoard : Form
    {
        private DataGridView GrdMsg;
        private TextBox TxtSubject;
        private TextBox TxtMessage;
        private Label label1;
        private Label label2;
        private Button CmdAdd;
        private Button CmdDelete;
        private Button CmdExit;
        DbConnection Con = new DbConnection();

        public FrmMessageBoard()
        {
            InitializeComponent();
        }

        private void FillGrid()
        {
            // The aliases set the column order to Subject, Message, Date. The Fill mode on
            // Columns[1] and the cell indexes in CmdDelete_Click depend on this order.
            GrdMsg.DataSource = Con.Execute("select cMsgSub as `Subject`, cMsgText as `Message`, cdate as `Date` from tblMsgBoard", "MSG");
            GrdMsg.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void FrmMessageBoard_Load(object sender, EventArgs e)
        {
            FillGrid();
        }

        private void CmdAdd_Click(object sender, EventArgs e)
        {
            // Text made only of spaces counts as empty.
            if (TxtSubject.Text.Trim() == "" || TxtMessage.Text.Trim() == "")
            {
                MessageBox.Show("Enter the subject and the message.", "Message Board", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The time is stored as text to the minute. Two notes with the same subject and text,
            // added in the same minute, give identical rows.
            Con.Execute("insert into tblMsgBoard (cMsgSub,cMsgText,cdate) values (?,?,?)", new object[] { TxtSubject.Text.Trim(), TxtMessage.Text.Trim(), DateTime.Now.ToString("dd/MM/yyyy HH:mm") });
            TxtSubject.Text = "";
            TxtMessage.Text = "";
            FillGrid();
        }

        private void CmdDelete_Click(object sender, EventArgs e)
        {
            // There is no current row when the grid is empty.
            if (GrdMsg.CurrentRow == null) return;
            DataGridViewRow Row = GrdMsg.CurrentRow;
            // The match uses all three cells. "limit 1" removes only one of any identical rows.
            Con.Execute("delete from tblMsgBoard where cMsgSub=? and cMsgText=? and cdate=? limit 1", new object[] { Row.Cells[0].Value, Row.Cells[1].Value, Row.Cells[2].Value });
            FillGrid();
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.GrdMsg = new DataGridView();
            this.TxtSubject = new TextBox();
            this.TxtMessage = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.CmdAdd = new Button();
            this.CmdDelete = new Button();
            this.CmdExit = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.GrdMsg)).BeginInit();
            this.SuspendLayout();
            this.GrdMsg.AllowUserToAddRows = false;
            this.GrdMsg.ReadOnly = true;
            this.GrdMsg.RowHeadersVisible = false;
            this.GrdMsg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GrdMsg.Location = new System.Drawing.Point(12, 12);
            this.GrdMsg.Name = "GrdMsg";
            this.GrdMsg.Size = new System.Drawing.Size(560, 220);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 244);
            this.label1.Text = "Subject";
            this.TxtSubject.Location = new System.Drawing.Point(80, 241);
            this.TxtSubject.MaxLength = 100;
            this.TxtSubject.Name = "TxtSubject";
            this.TxtSubject.Size = new System.Drawing.Size(492, 20);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 270);
            this.label2.Text = "Message";
            this.TxtMessage.Location = new System.Drawing.Point(80, 267);
            this.TxtMessage.MaxLength = 255;
            this.TxtMessage.Multiline = true;
            this.TxtMessage.Name = "TxtMessage";
            this.TxtMessage.Size = new System.Drawing.Size(492, 50);
            this.CmdAdd.Location = new System.Drawing.Point(335, 327);
            this.CmdAdd.Size = new System.Drawing.Size(75, 23);
            this.CmdAdd.Name = "CmdAdd";
            this.CmdAdd.Text = "&Add";
            this.CmdAdd.Click += new EventHandler(this.CmdAdd_Click);
            this.CmdDelete.Location = new System.Drawing.Point(416, 327);
            this.CmdDelete.Size = new System.Drawing.Size(75, 23);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.Click += new EventHandler(this.CmdDelete_Click);
            this.CmdExit.Location = new System.Drawing.Point(497, 327);
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Text = "E&xit";
            this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.AddRange(new Control[] { this.GrdMsg, this.label1, this.TxtSubject, this.label2, this.TxtMessage, this.CmdAdd, this.CmdDelete, this.CmdExit });
            this.Name = "FrmMessageBoard";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Message Board";
            this.Load += new EventHandler(this.FrmMessageBoard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrdMsg)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
