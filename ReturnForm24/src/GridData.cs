using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ReturnForm24
{
    // "Remove Errors": shows a sheet's rows with the cells found wrong marked in red, for correction
    // in the workbook (then the sheet is checked again).
    public partial class GridData : Form
    {
        internal DataGridView DataGridView1;
        internal Label Label1;

        public GridData()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            DataGridView1 = new DataGridView();
            Label1 = new Label();
            Label1.Dock = DockStyle.Top;
            Label1.Height = 36;
            DataGridView1.Dock = DockStyle.Fill;
            DataGridView1.AllowUserToAddRows = false;
            DataGridView1.ReadOnly = true;
            DataGridView1.DataBindingComplete += DataGridView1_DataBindingComplete;
            ClientSize = new Size(800, 450);
            Controls.Add(DataGridView1);
            Controls.Add(Label1);
            Name = "GridData";
            Text = "Remove Errors";
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// These lists are read in pairs by index: entry i marks row RowErr[i], column ColErr[i],
        /// so both need the same length.
        /// </summary>
        private ArrayList RowErr = new ArrayList();
        private ArrayList ColErr = new ArrayList();

        public void LoadDatagrid(DataTable dt, string tableName, ArrayList rowErr, ArrayList colErr)
        {
            RowErr = rowErr;
            ColErr = colErr;
            Text = "Remove Errors - " + tableName;
            Label1.Text = RowErr.Count + " error(s) marked in red. Correct them in the Excel sheet and check the sheet again.";
            // Binding a copy keeps the grid filled after the caller clears or disposes its own
            // table, as the sheet links do on their next load.
            DataGridView1.DataSource = dt.Copy();
            MarkErrors();
        }

        /// <summary>
        /// Rebinding rebuilds the rows and drops their cell styles, so the marks are applied again
        /// whenever binding completes.
        /// </summary>
        private void DataGridView1_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            MarkErrors();
        }

        private void MarkErrors()
        {
            for (int i = 0; i < RowErr.Count; i++)
            {
                int r = (int)RowErr[i], c = (int)ColErr[i];
                // Pairs beyond the rows or columns shown are skipped instead of throwing, e.g.
                // after blank rows were dropped on load.
                if (r < DataGridView1.Rows.Count && c < DataGridView1.Columns.Count)
                {
                    DataGridView1.Rows[r].Cells[c].Style.BackColor = Color.Red;
                    DataGridView1.Rows[r].Cells[c].Style.ForeColor = Color.White;
                }
            }
        }
    }
}
