/*
 * Lists one client's return periods in a grid and makes the chosen one current. The parameterless
 * constructor uses the current client, Program.nCodeNo. Load fills the grid from tblreturnperiod,
 * joined to the Period names in tbllistfill, and preselects the current return. Select, or a
 * double-click on a row, passes that row's year, period and return id to ClsCommon.SetClientInfo
 * and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Lists the return periods of a client (the current one by default); Select makes the chosen
    /// year, period and return current (ClsCommon.SetClientInfo).
    /// </summary>
    public class FrmSelectPeriod : Form
    {
        internal DataGridView GrdPeriod;
        internal Button CmdSelect, CmdExit;
        private DbConnection Con = new DbConnection();
        /// <summary>
        /// The client whose periods are listed, fixed at construction; a period is only preselected
        /// when it is also the current client.
        /// </summary>
        private short ClientCode;

        public FrmSelectPeriod() : this(Program.nCodeNo)
        {
        }

        public FrmSelectPeriod(short clientCode)
        {
            ClientCode = clientCode;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.GrdPeriod = new DataGridView();
            this.CmdSelect = new Button();
            this.CmdExit = new Button();
            this.SuspendLayout();
            this.GrdPeriod.Location = new Point(12, 12);
            this.GrdPeriod.Size = new Size(560, 300);
            this.GrdPeriod.ReadOnly = true;
            this.GrdPeriod.AllowUserToAddRows = false;
            this.GrdPeriod.RowHeadersVisible = false;
            this.GrdPeriod.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GrdPeriod.MultiSelect = false;
            this.GrdPeriod.CellDoubleClick += new DataGridViewCellEventHandler(this.GrdPeriod_CellDoubleClick);
            this.CmdSelect.Location = new Point(380, 322);
            this.CmdSelect.Size = new Size(90, 28);
            this.CmdSelect.Text = "&Select";
            this.CmdSelect.Click += new EventHandler(this.CmdSelect_Click);
            this.CmdExit.Location = new Point(480, 322);
            this.CmdExit.Size = new Size(90, 28);
            this.CmdExit.Text = "E&xit";
            this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
            this.Controls.AddRange(new Control[] { this.GrdPeriod, this.CmdSelect, this.CmdExit });
            this.ClientSize = new Size(584, 362);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Period";
            this.Load += new EventHandler(this.FrmSelectPeriod_Load);
            this.ResumeLayout(false);
        }

        private void FrmSelectPeriod_Load(object sender, EventArgs e)
        {
            BackColor = SystemColors.GradientInactiveCaption;
            // The first three columns must stay nFinYear, nPeriod and nReturnID in that order,
            // because Load and CmdSelect_Click read them by index 0 to 2. The left join keeps
            // periods that have no matching name row; their Period cell is empty.
            GrdPeriod.DataSource = Con.Execute("Select nFinYear,nPeriod,nReturnID,concat(nFinYear,'-',nFinYear+1) as `Financial Year`,cName as `Period`,IF(nReturnType=0,'Original','Revised') as `Type of Return`,IF(nDealerType=0,'VAT Dealer','Composition Dealer') as `Type of Dealer` from tblreturnperiod left join tbllistfill on nPeriod=nID and cType='Period' where nCodeNo=? order by nFinYear,nPeriod,nReturnID", "Period", new object[] { ClientCode });
            // The key columns are only hidden, so their values stay in each row for the selection
            // code to read.
            for (int i = 0; i < 3; i++)
                GrdPeriod.Columns[i].Visible = false;
            // Fill spreads the visible columns over the grid's width. In the loop below, cFinYear
            // is matched by prefix because it holds text of the form N-(N+1), built in
            // CmdSelect_Click. The current cell goes to column 3, the first visible one, because
            // DataGridView will not make a hidden cell current.
            GrdPeriod.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // The current year, period and return start selected.
            foreach (DataGridViewRow r in GrdPeriod.Rows)
                if (ClientCode == Program.nCodeNo && (Program.cFinYear ?? "").StartsWith(r.Cells[0].Value + "") && Convert.ToInt16(r.Cells[1].Value) == Program.nPeriod && Convert.ToInt16(r.Cells[2].Value) == Program.nReturnID)
                    GrdPeriod.CurrentCell = r.Cells[3];
        }

        private void CmdSelect_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty, for example for a client with no periods;
            // the current selection then stays as it was.
            if (GrdPeriod.CurrentRow == null)
                return;
            DataGridViewRow r = GrdPeriod.CurrentRow;
            short nYear = Convert.ToInt16(r.Cells[0].Value);
            // A stored year N becomes the text "N-(N+1)", the same form as the Financial Year
            // column and the prefix that Load matches.
            ClsCommon.SetClientInfo(ClientCode, nYear + "-" + (nYear + 1), Convert.ToInt16(r.Cells[1].Value), Convert.ToInt16(r.Cells[2].Value));
            Close();
        }

        private void GrdPeriod_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the column header, so only double-clicks on data rows make a
            // selection.
            if (e.RowIndex >= 0)
                CmdSelect_Click(sender, e);
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
